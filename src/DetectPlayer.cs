/*
 * A MonoBehaviour that tracks a player object, a distance and a block flag, and exposes two static
 * Action delegates that other code can subscribe to or invoke.
 */
using System;
using UnityEngine;

namespace FarmMerge
{
	public class DetectPlayer : MonoBehaviour
	{
		private void Start()
		{
		}

		private void Update()
		{
		}

		private void CheckPlayer()
		{
		}

		private void BlockDetection()
		{
		}

		private void ActiveDetection()
		{
		}

		private void OnDestroy()
		{
		}

		/// <summary>
		/// Static, so a single delegate is shared by every DetectPlayer and needs no instance
		/// reference to reach.
		/// </summary>
		public static Action OnBlockDetection;

		public static Action OnActiveDetection;

		private GameObject player;

		private float distPlayer;

		private bool blockDetection;
	}
}
