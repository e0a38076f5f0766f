/*
 * Declares a Unity component that receives trigger stay and exit messages and holds
 * Inspector-assigned references to two other components.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using FarmMerge;

namespace FarmMerge
{
	public class SaleStory : MonoBehaviour
	{
		private void OnTriggerStay(Collider other)
		{
		}

		private void OnTriggerExit(Collider other)
		{
		}

		[SerializeField]
		private ManagerUnlockArea manager;

		[SerializeField]
		private GameManager gm;
	}
}
