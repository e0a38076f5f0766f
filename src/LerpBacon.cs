/*
 * Hands a bacon item over when the player touches it. An uncarried item disables its CollectBacon,
 * stops falling and leaves the collector's list. Any touched item is then untagged and moved to
 * the Default layer. OnDestroy also removes it from the list.
 */
using System.Collections.Generic;
using UnityEngine;




namespace FarmMerge
{
    public class LerpBacon : MonoBehaviour
    {
        private Transform player;
        private bool isMove;
        [SerializeField][Header("Components")] private AudioSource audioSource;

        void Start()
        {
            player = GameObject.FindGameObjectWithTag("Player").transform;
        }


        private void OnTriggerEnter(Collider other)
        {
            if (other.CompareTag("Player"))
            {
               
                    if (!this.GetComponent<TapToMerge>().active)
                    {
                        this.GetComponent<CollectBacon>().enabled = false;
                        this.GetComponent<TapToMerge>().fall = false;
                        CollectBacon.Instance.baconObject.Remove(this.gameObject);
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
            try
            {
                // If CollectBacon.Instance is not set, the exception is caught and ignored.
                CollectBacon.Instance.baconObject.Remove(this.gameObject);
            }
            catch
            {

            }
        }
    }
}
