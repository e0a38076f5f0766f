/*
 * A MonoBehaviour that holds an arrow object, an upward particle system and a UITargetBarn
 * reference, and receives Unity's trigger enter and exit callbacks.
 */
using UnityEngine;

namespace FarmMerge
{
	public class AtiveStoreBarn : MonoBehaviour
	{
		private void OnTriggerEnter(Collider other)
		{
		}

		private void OnTriggerExit(Collider other)
		{
		}

		private bool ativeStore;

		[SerializeField]
		private GameObject arrow;

		[SerializeField]
		private ParticleSystem myParticleUp;

		[SerializeField]
		private UITargetBarn UITarget;
	}
}
