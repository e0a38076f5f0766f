/*
 * A MonoBehaviour holding patrol data: a public Transform array, a Rigidbody, an inspector-set
 * BoxCollider, distance and timing settings and a Merge reference. Its Unity messages and helper
 * methods have empty bodies and its coroutine methods return null.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.AI;

namespace FarmMerge
{
    public class CowPatrol : MonoBehaviour
    {
        private void Awake()
        {
        }

        private void Start()
        {
        }

        private void Update()
        {
        }

        private void Idle()
        {
        }

        private IEnumerator ChangePathWhenLocked()
        {
            return null;
        }

        private void Patrol()
        {
        }

        private IEnumerator LookAt()
        {
            return null;
        }

        private IEnumerator IdleCow()
        {
            return null;
        }

        private Transform pathDad;

        /// <summary>
        /// A public array, so Unity serializes it and lets it be filled in the inspector.
        /// </summary>
        public Transform[] paths;

        private Rigidbody rb;

        [SerializeField]
        private BoxCollider box;

        [SerializeField]
        private float minDist;

        [SerializeField]
        private float timeNextPatrol;

        [SerializeField]
        private Merge mr;

        public bool stop;

        private float nextPatrol;

        private int pathIndice;

        public bool startIdle;

        private float distanceMeCows;

        /// <summary>
        /// Static, so one count is shared across every CowPatrol instance instead of being kept per
        /// component.
        /// </summary>
        public static int limitForeach;

        private bool canStop;

        private float timeChargeTarget;

        private float limitTimeChangeTarget;
    }
}
