using UnityEngine;

namespace FarmMerge
{
	/// <summary>
	/// Shows a camera-facing icon while a collider tagged Score is inside this trigger.
	/// </summary>
	public class UIHelper : MonoBehaviour
	{
		private Camera cam;
		public GameObject iconUI;
		bool startUi;

		// Use this for initialization
		void Start()
		{
			cam = Camera.main;
		}

		// Update is called once per frame
		void Update()
		{
			if (startUi)
			{
				TargetUi();
			}
		}
		
		void TargetUi()
		{
			// Looking at a point behind the object along the camera's rotation makes the icon face
			// the camera's direction rather than its position, so all icons stay parallel to the
			// screen.
			iconUI.transform.LookAt(transform.position + cam.transform.rotation * Vector3.back, cam.transform.rotation * Vector3.up);
		}

		void OnTriggerEnter(Collider other)
		{
			if (other.CompareTag("Score"))
			{
				iconUI.SetActive(true);
				startUi = true;
				
				// Turned on entry, then every frame while inside, so it keeps facing a moving camera.
				TargetUi();
			}
		}

		void OnTriggerExit(Collider other)
		{
			if (other.CompareTag("Score"))
			{
				iconUI.SetActive(false);
				startUi = false;
			}
		}

	}
}
