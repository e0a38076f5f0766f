/*
 * A MonoBehaviour that holds an ObiRopeCursor, a CowController, the rope's end Transform and a
 * player Transform, with Awake and Update callbacks.
 */
using Obi;
using UnityEngine;

namespace FarmMerge
{
	public class RopeLenghtCow : MonoBehaviour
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

		public ObiRopeCursor cursor;

		[SerializeField]
		private CowController cw;

		[SerializeField]
		private Transform endRope;

		private Transform player;
	}
}
