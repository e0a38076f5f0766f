/*
 * Declares a Unity component that receives trigger enter and exit messages when another collider
 * overlaps its trigger collider.
 */
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace FarmMerge
{
	public class Portal : MonoBehaviour
	{
		private void OnTriggerEnter(Collider other)
		{
		}

		private void OnTriggerExit(Collider other)
		{
		}

		[SerializeField]
		private Transform position;

		[SerializeField]
		private GameObject loadingUI;

		[SerializeField]
		private Portal pt;

		public bool isPortal;

		public TMP_Text ativePortalText;
	}
}
