/*
 * Exposes a stop flag and a GameManager reference through a static Instance that Awake assigns.
 */
using UnityEngine;

namespace FarmMerge
{
    public class StoreDeliveryController : MonoBehaviour
    {
        public static StoreDeliveryController Instance;

        public bool stopTarget;
        public GameManager gm;

        private void Awake()
        {
            Instance = this;
        }
    }
}
