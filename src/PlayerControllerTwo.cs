using UnityEngine;

namespace FarmMerge
{
    public class PlayerControllerTwo : MonoBehaviour
    {
        public bool targetPoint, inBarn;
    }
}
