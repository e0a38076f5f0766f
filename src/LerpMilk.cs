/*
 * Milk counterpart of LerpBacon: on touching the player, an uncarried item disables its
 * CollectMilk, stops falling and leaves the collector's list, and then any touched item is
 * untagged and moved to Default.
 */
using System.Collections.Generic;
using UnityEngine;


namespace FarmMerge
{
    public class LerpMilk : MonoBehaviour
    {
        [SerializeField][Header("Components")] private AudioSource audioSource;
        void Start()
        {
            
        }

        private void OnTriggerEnter(Collider other)
        {
            if (other.CompareTag("Player"))
            {                                
                    if (!this.GetComponent<TapToMerge>().active)
                    {
                        this.GetComponent<CollectMilk>().enabled = false;
                        this.GetComponent<TapToMerge>().fall = false;
                        CollectMilk.Instance.milkObject.Remove(this.gameObject);
                    }

                    if (gameObject != null)
                    {
                        gameObject.tag = "Untagged";
                        gameObject.layer = LayerMask.NameToLayer("Default");
                    }
                
            }
        }

        void OnDestroy()
        {
            // Removal on destroy keeps this item out of CollectMilk.Instance's list; it expects
            // Instance to be set.
            CollectMilk.Instance.milkObject.Remove(this.gameObject);
        }

    }
}
