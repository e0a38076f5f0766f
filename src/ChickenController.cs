/*
 * A Unity MonoBehaviour that holds inspector-set references for an animated NavMeshAgent
 * character: Obi rope parts, a skinned mesh, audio and a solver object. It also keeps runtime
 * fields for paths, path indices, timers and flags. Its Unity message and helper methods have
 * empty bodies and its coroutine methods return null, so at runtime it only stores what is
 * assigned to its fields.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Obi;
using DG.Tweening;

namespace FarmMerge
{
    public class ChickenController : MonoBehaviour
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

        private void MyStates()
        {
        }

        private void Stop()
        {
        }

        private void SetMove(bool rm, bool ag, float v)
        {
        }

        private void Patrol()
        {
        }

        private void Captured()
        {
        }

        private IEnumerator ChangeColor()
        {
            return null;
        }

        private IEnumerator AtiveRope()
        {
            return null;
        }

        private IEnumerator IdleCow()
        {
            return null;
        }

        private void OnTriggerEnter(Collider collision)
        {
        }

        private void OnDestroy()
        {
        }

        /// <summary>
        /// Header only adds a label in the inspector; the fields from here up to the CORRAL header
        /// form the state group.
        /// </summary>
        [Header("STATES")]
        [SerializeField]
        private Animator anim;

        [SerializeField]
        private float minDist;

        [SerializeField]
        private float timeNextPatrol;

        /// <summary>
        /// A public field without HideInInspector, so Unity serializes it and shows it in the
        /// inspector like the SerializeField fields.
        /// </summary>
        public EnemyStates myStates;

        private Transform pathDad;

        private Transform[] paths;

        private NavMeshAgent agent;

        private float vertical;

        private float nextPatrol;

        private int pathIndice;

        private int pathIndiceFinish;

        private bool startIdle;

        [Header("CORRAL")]
        [SerializeField]
        private GameObject cowCorral;

        [SerializeField]
        private MeshRenderer targetRope;

        [SerializeField]
        private GameObject ropeNeck;

        [SerializeField]
        private SkinnedMeshRenderer skr;

        private Transform pathFinish;

        private Transform[] pathsFinish;

        private Transform corral;

        private Transform player;

        private ObiCollider oc;

        private BoxCollider col;

        /// <summary>
        /// HideInInspector keeps this public flag out of the inspector, while other scripts can
        /// still read and set it.
        /// </summary>
        [HideInInspector]
        public bool isCapture;

        /// <summary>
        /// Static, so one reference is shared by every ChickenController rather than kept per
        /// component.
        /// </summary>
        public static ChickenController Instance;

        private float valueGreen;

        public bool finishCow;

        [SerializeField]
        private AudioSource audioSource;

        [SerializeField]
        private AudioClip capturedSound;

        [SerializeField]
        private GameObject obiSolver;
    }
}
