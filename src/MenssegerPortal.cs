/*
 * While a Player-tagged collider is inside this trigger, shows an info panel whose portal text
 * gives the current PlayerProfile.levelPortal, and hides the panel when the player leaves.
 */
using UnityEngine;

namespace FarmMerge
{
    public class MenssegerPortal : MonoBehaviour
    {
        [SerializeField] private GameObject UIinfomer;
        [SerializeField] private Portal pt;

        private void OnTriggerEnter(Collider other)
        {
            if (other.gameObject.tag == "Player")
            {
                // Rebuilt on each entry, so the text shows the level at that moment, e.g. "Ative
                // Portal Lvl: 3".
                pt.ativePortalText.text = "Ative Portal " + "Lvl: " + PlayerProfile.levelPortal;
                UIinfomer.SetActive(true);
            }
        }

        private void OnTriggerExit(Collider other)
        {
            if (other.gameObject.tag == "Player")
            {
                UIinfomer.SetActive(false);
            }
        }
    }
}
