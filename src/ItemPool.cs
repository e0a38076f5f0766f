using UnityEngine;

namespace FarmMerge
{
    public class ItemPool : MonoBehaviour
    {
        public GameObject canHit;
    }
}
