using UnityEngine;

namespace FarmMerge
{
    public class Spin : MonoBehaviour
    {
        public static Spin Instance;

        public GameObject buttonArrow;

        private void Awake()
        {
            // Static reference set in Awake; the last Spin awoken wins.
            Instance = this;
        }
    }
}
