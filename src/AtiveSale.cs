/*
 * Shows a UI bar while this object's collider overlaps one tagged SaleHouse, and hides it on exit,
 * when it also starts a coroutine that waits half a second.
 */
using System.Collections;
using UnityEngine;

namespace FarmMerge
{
    public class AtiveSale : MonoBehaviour
    {

        [SerializeField] private GameObject UIBar;

        private void OnTriggerEnter(Collider other)
        {
            if (other.gameObject.CompareTag("SaleHouse"))
            {
                UIBar.SetActive(true);
            }
        }

        private void OnTriggerExit(Collider other)
        {
            if (other.gameObject.CompareTag("SaleHouse"))
            {
                UIBar.SetActive(false);
                StartCoroutine(DesativeObject());
            }
        }
        /// <summary>
        /// Suspends for 0.5 s and then ends.
        /// </summary>
        IEnumerator DesativeObject()
        {
            yield return new WaitForSeconds(0.5f);
            StopCoroutine(DesativeObject());
        }
    }
}
