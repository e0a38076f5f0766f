/*
 * Shows iconUI while a collider tagged SeedIcon overlaps this object's trigger and hides it again
 * when that collider leaves, keeping the same state in startUi.
 */
using UnityEngine;

namespace FarmMerge
{
    public class IconSeed : MonoBehaviour
    {
        private Camera cam;
        public GameObject iconUI;
        private bool startUi;

        void Start()
        {
        }

        void Update()
        {
        }

        private void TargetUi()
        {
        }

        private void OnTriggerEnter(Collider other)
        {
            if (other.gameObject.CompareTag("SeedIcon"))
            {
                iconUI.SetActive(true);
                startUi = true;
            }
        }
        private void OnTriggerExit(Collider other)
        {
            if (other.gameObject.CompareTag("SeedIcon"))
            {
                // Any SeedIcon exit hides the icon, even if a second SeedIcon collider still
                // overlaps.
                iconUI.SetActive(false);
                startUi = false;
            }
        }
    }
}
