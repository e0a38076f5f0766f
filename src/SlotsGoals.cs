using UnityEngine;

namespace FarmMerge
{
    public class SlotsGoals : MonoBehaviour
    {
        public bool isFree;
    }
}
