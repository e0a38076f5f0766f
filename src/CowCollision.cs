/*
 * A MonoBehaviour holding a serialized GameObject, a CowController reference, an object list and
 * two flags. Only DestroyCube has a body; it asks Unity to destroy objectCollision, and the other
 * methods are empty.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;

namespace FarmMerge
{
    public class CowCollision : MonoBehaviour
    {
        private void Awake()
        {
        }

        private void Update()
        {
        }

        private void Spwan()
        {
        }

        private void CheckObject()
        {
        }

        public void StartCollision()
        {
        }

        /// <summary>
        /// Unity also calls a method with this name in the editor when the component is first added
        /// or reset from its context menu.
        /// </summary>
        public void Reset()
        {
        }

        private void OnTriggerEnter(Collider other)
        {
        }

        /// <summary>
        /// Unity's Destroy completes after the current Update loop, so objectCollision still
        /// compares as non-null until then.
        /// </summary>
        public void DestroyCube()
        {
            Destroy(objectCollision);
        }

        [SerializeField]
        private GameObject objectCollision;

        private Transform player;

        private GameObject var;

        [SerializeField]
        private CowController cw;

        private List<GameObject> objects;

        private bool startSpwan;

        private bool startCheck;

        [HideInInspector]
        public int numbersCollision;
    }
}
