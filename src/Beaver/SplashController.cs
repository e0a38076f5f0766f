/*
 * Configures a splash sequence: an Inspector-filled list of SplashLogo components, a delay in
 * seconds after them, and two coroutines for Unity's StartCoroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Beaver
{
	public class SplashController : MonoBehaviour
	{
		[SerializeField]
		private List<SplashLogo> splashLogos;

		[SerializeField]
		private float secondsAfterLogosToLoad;

		private void Start() { }

		private IEnumerator ShowLogos()
		{
			return null;
		}

		private IEnumerator LoadFirstScene()
		{
			return null;
		}
	}
}
