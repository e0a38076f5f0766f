/*
 * Declares a Unity component with lifecycle messages, a static delegate and a static instance
 * field shared across instances. Inspector-set fields give X and Z bounds, timing ranges and enemy
 * counts.
 */
using System;
using UnityEngine;

namespace FarmMerge
{
	public class SpwanCow : MonoBehaviour
	{
		private void Awake()
		{
		}

		private void Start()
		{
		}

		private void CheckPostion()
		{
		}

		private void SpawnCows()
		{
		}

		private void OnDestroy()
		{
		}

		/// <summary>
		/// This static delegate stays null until a handler is assigned or added.
		/// </summary>
		public static Action OnSpwanCow;

		public static SpwanCow Instance;

		/// <summary>
		/// Header draws a labelled section above this field in the Inspector.
		/// </summary>
		[Header("Enter the Player")]
		[SerializeField]
		private Transform player;

		[SerializeField]
		private GameObject[] cowPrefab;

		[SerializeField]
		private float maxX;

		[SerializeField]
		private float minX;

		[SerializeField]
		private float maxZ;

		[SerializeField]
		private float minZ;

		[HideInInspector]
		public int numberCowInScene;

		public int numberCow;

		private int stopInvoke;

		private GameObject spawnedCow;

		/// <summary>
		/// The order of the attributes does not matter, so Header still draws its label above this
		/// field in the Inspector.
		/// </summary>
		[SerializeField]
		[Header("Enter the Enemy")]
		private GameObject enemyPrefab;

		private float timeSpwan;

		[SerializeField]
		private float maxTime;

		[SerializeField]
		private float minTime;

		[SerializeField]
		private int maxEnemy;

		[SerializeField]
		private int minEnemy;

		[HideInInspector]
		public int numberEnemyInScene;

		public int numberEnemy;

		private int stopInvokeEnemy;

		private float nextSpwan;
	}
}
