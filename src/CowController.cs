/*
 * A Unity MonoBehaviour with the same layout as ChickenController: state, path and rope fields for
 * a NavMeshAgent character, plus an extra isCurral flag. It also holds a Merge reference for the
 * corral and a ScritableSaveData asset. Its Unity message and helper methods have empty bodies and
 * its coroutine methods return null, so at runtime it only stores the values assigned to its
 * fields.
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
    public class CowController : MonoBehaviour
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
        /// Header only labels the inspector group; the fields below up to CORRAL are serialized or
        /// runtime state.
        /// </summary>
        [Header("STATES")]
        [SerializeField]
        private Animator anim;

        [SerializeField]
        private float minDist;

        [SerializeField]
        private float timeNextPatrol;

        /// <summary>
        /// A public field, so Unity serializes it and shows it in the inspector.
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

        private bool isCurral;

        [Header("CORRAL")]
        [SerializeField]
        private Merge cowCorral;

        /// <summary>
        /// A serialized reference assigned in the inspector.
        /// </summary>
        [SerializeField]
        private ScritableSaveData scritable;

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
        /// HideInInspector hides this public flag from the inspector while leaving it writable from
        /// other scripts.
        /// </summary>
        [HideInInspector]
        public bool isCapture;

        /// <summary>
        /// Static members belong to their own class, so this is separate from
        /// ChickenController.Instance and shared by every CowController.
        /// </summary>
        public static CowController Instance;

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
