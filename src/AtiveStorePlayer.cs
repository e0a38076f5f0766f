using UnityEngine;

namespace FarmMerge
{
    public class AtiveStorePlayer : MonoBehaviour
    {
        private GameObject store;

        private void OnTriggerEnter(Collider other)
        {
            // Each entry flips the store object's active state, so entering twice restores it.
            if (other.gameObject.tag == "Player")
            {
                // GameObject.Find only returns active objects, so the ceiling is found on the first
                // entry, while it is shown, and kept.
                if (store == null)
                {
                    store = GameObject.Find("CellingLoja");
                }
                store.SetActive(!store.activeInHierarchy);
            }
        }
    }
}
