/*
 * Declares a Unity component whose Awake, Start, Update and OnDestroy methods the engine calls as
 * lifecycle messages. It also holds static members shared by every instance and fields that are
 * set in the Inspector.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace FarmMerge
{
	public class PigManager : MonoBehaviour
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

		private void FeedCow()
		{
		}

		private void SpwanBacon()
		{
		}

		private void PigCollect()
		{
		}

		private void OnDestroy()
		{
		}

		/// <summary>
		/// This static delegate is shared by all instances and stays null until a handler is
		/// assigned or added.
		/// </summary>
		public static Action OnCowsCollect;

		public static PigManager Istance;

		[SerializeField]
		private GameObject objectMilk;

		[SerializeField]
		private Transform[] posiitonSpwan;

		[HideInInspector]
		public int numberSpwan;

		[HideInInspector]
		public int numberPigCollect;

		[HideInInspector]
		public bool cowIsHungry;

		[HideInInspector]
		public bool stopTutorialCows;

		[SerializeField]
		private float fireBacon;

		public float timeFeed;

		public float saveFeed;

		private float nextBacon;

		public static List<GameObject> pigsCaptured;
	}
}
