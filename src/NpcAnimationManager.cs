using UnityEngine;

namespace FarmMerge
{
    public class NpcAnimationManager : MonoBehaviour
    {
        public bool normalMove;
    }
}
