/*
 * Describes one splash logo: a CanvasGroup to fade, fade and display times in seconds, a loading
 * object, and a public Run coroutine callers can start.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Beaver
{
	public class SplashLogo : MonoBehaviour
	{
		[SerializeField]
		private CanvasGroup canvas;

		[SerializeField]
		private float fadeDuration;

		[SerializeField]
		private float duration;

		[SerializeField]
		private GameObject loading;

		private void Start() { }

		public IEnumerator Run()
		{
			return null;
		}
	}
}
