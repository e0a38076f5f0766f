/*
 * Holds public fireRate and nextFire floats, serialized milk and cow GameObjects, and a per-frame
 * Update callback.
 */
using UnityEngine;

namespace FarmMerge
{
	public class TextFire : MonoBehaviour
	{
		private void Update()
		{
		}

		public float fireRate;

		public float nextFire;

		[SerializeField]
		private GameObject milk;

		[SerializeField]
		private GameObject cow;
	}
}
