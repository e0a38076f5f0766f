/*
 * A MonoBehaviour for a pig, with fields for an Animator, a NavMeshAgent, patrol path points, a
 * capture rope built on Obi, finish path points, a corral, audio and an EnemyStates value. Its
 * three IEnumerator methods have the shape Unity runs as coroutines through StartCoroutine. It
 * also receives Unity's Awake, Start, Update, trigger and destroy callbacks.
 */
using System.Collections;
using Obi;
using TMPro;
using UnityEngine;
using UnityEngine.AI;

namespace FarmMerge
{
	public class PigController : MonoBehaviour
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

		public EnemyStates myStates;

		/// <summary>
		/// Static, so one reference is shared by every PigController in the scene.
		/// </summary>
		public static PigController Instance;

		/// <summary>
		/// Header only groups the serialized fields below it under a label in the Inspector and has
		/// no effect at runtime.
		/// </summary>
		[Header("------Configurations------")]
		[SerializeField]
		private Animator anim;

		[SerializeField]
		private float minDist;

		[SerializeField]
		private float timeNextPatrol;

		[SerializeField]
		private ScritableSaveData scritable;

		private Transform pathDad;

		private Transform[] paths;

		private NavMeshAgent agent;

		private float vertical;

		private float nextPatrol;

		private int pathIndice;

		private int pathIndiceFinish;

		private bool startIdle;

		/// <summary>
		/// Starts a second Inspector group for the fields used once the pig is captured.
		/// </summary>
		[Header("------Captured Reference------")]
		[SerializeField]
		private Merge cowCorral;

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
		/// Public so other scripts can read or set it, but hidden from the Inspector so it cannot
		/// be edited there.
		/// </summary>
		[HideInInspector]
		public bool isCapture;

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
