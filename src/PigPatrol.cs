/*
 * A MonoBehaviour with fields for patrolling a set of path points, a BoxCollider, and TapToMerge
 * and Merge references. It also declares IEnumerator methods that Unity can run as coroutines,
 * along with Start and Update callbacks.
 */
using System.Collections;
using UnityEngine;

namespace FarmMerge
{
	public class PigPatrol : MonoBehaviour
	{
		private void Start()
		{
		}

		private IEnumerator AtiveTapToMerge()
		{
			return null;
		}

		private void Update()
		{
		}

		private void ErrorNull()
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

		private Transform[] paths;

		[SerializeField]
		private BoxCollider box;

		[SerializeField]
		private float minDist;

		[SerializeField]
		private float timeNextPatrol;

		[SerializeField]
		private TapToMerge tm;

		[SerializeField]
		private Merge mr;

		/// <summary>
		/// Public but hidden from the Inspector, so other scripts can set it while designers
		/// cannot.
		/// </summary>
		[HideInInspector]
		public bool ativePosition;

		private bool stop;

		private float nextPatrol;

		private int pathIndice;

		private bool startIdle;

		private bool startErrorNull;

		private float distanceMePigs;

		/// <summary>
		/// Static, so one count is shared by every PigPatrol rather than held per instance.
		/// </summary>
		public static int limitForeach;

		public bool canStop;

		public float timeChargeTarget;

		public float limitTimeChangeTarget;
	}
}
