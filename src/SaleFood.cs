/*
 * Unity component that receives a trigger-stay message on each physics step while a collider
 * overlaps its trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace FarmMerge
{
	public class SaleFood : MonoBehaviour
	{
		private void OnTriggerStay(Collider other)
		{
		}

		[SerializeField]
		private ParticleSystem coinsVFX;
	}
}
