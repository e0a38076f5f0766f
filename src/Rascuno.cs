using UnityEngine;

namespace FarmMerge
{
    public class Rascuno : MonoBehaviour
    {
        public static Rascuno instance;

        public GameObject magiciansHat, minersHelmet, farmerHat;

        private void Awake()
        {
            // Lowercase static instance; the last Rascuno awoken owns it.
            instance = this;
        }
    }
}
