using UnityEngine;

namespace FarmMerge
{
    public class AtiveStorePlayer : MonoBehaviour
    {
        private void OnTriggerEnter(Collider other)
        {
            // Each entry flips the store object's active state, so entering twice restores it.
            if (other.gameObject.tag == "Player")
            {
                GameObject store;
                // GameObject.Find only returns active objects, so once the store is hidden a later
                // lookup returns null.
                store = GameObject.Find("CellingLoja");
                store.SetActive(!store.activeInHierarchy);
            }
        }
    }
}
