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
    }
}
