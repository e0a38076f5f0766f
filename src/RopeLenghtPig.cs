/*
 * A MonoBehaviour that holds an ObiRopeCursor, a PigController, the rope's end Transform and a
 * player Transform, plus two timing flags. It declares Awake and Update callbacks and an
 * IEnumerator method that Unity can run as a coroutine.
 */
using System.Collections;
using Obi;
using UnityEngine;

namespace FarmMerge
{
	public class RopeLenghtPig : MonoBehaviour
	{
		private void Awake()
		{
		}

		private void Update()
		{
		}

		private void TargetSize()
		{
		}

		private IEnumerator DeleyRope()
		{
			return null;
		}

		[SerializeField]
		private ObiRopeCursor cursor;

		[SerializeField]
		private PigController cw;

		[SerializeField]
		private Transform endRope;

		private Transform player;

		private bool ativeTime;

		private bool stopTime;
	}
}
