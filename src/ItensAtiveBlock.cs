using UnityEngine;

namespace FarmMerge
{
    public class ItensAtiveBlock : MonoBehaviour
    {
        public GameObject[] property;
    }
}
