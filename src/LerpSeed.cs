using System.Collections;
using UnityEngine;

namespace FarmMerge
{
    public partial class LerpSeed : MonoBehaviour
    {
        private Rigidbody rb;

        /// <summary>
        /// The Rigidbody is fetched in Awake so it is ready before Start runs Move.
        /// </summary>
        void Awake()
        {
            rb = GetComponent<Rigidbody>();
        }
        void Start()
        {
            StartCoroutine(Move());
        }

        /// <summary>
        /// A short throw: the seed flies forward, up for a quarter second and down for another.
        /// </summary>
        private IEnumerator Move()
        {
            rb.velocity = Vector3.forward * 2f + Vector3.up * 3f;
            yield return new WaitForSeconds(0.25f);
            rb.velocity = Vector3.forward * 2f - Vector3.up * 3f;
            yield return new WaitForSeconds(0.25f);
            rb.velocity = Vector3.zero;
        }
    }
}
