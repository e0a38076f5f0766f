/*
 * Holds level-flow state shared across the game: three static Action hooks any script can invoke
 * or subscribe to without a reference, and a static saved level index.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Beaver
{
	public class LevelManagement : MonoBehaviour
	{
		public static Action OnNextLevel;

		public static Action OnReloadLevel;

		public static Action OnLoadLevel;

		/// <summary>
		/// Static, so its value is kept when scenes load and is visible to every class without an
		/// instance.
		/// </summary>
		public static int saveLevel;

		[SerializeField]
		[Header("Antes de liberar o game, va em Build Settings e adicione as cenas")]
		private int numberTotalLevels;

		[SerializeField]
		[Header("Apenas se estiver testando infinito")]
		private int numberLevelMin;

		/// <summary>
		/// Used together with numberLevelMin as a range for the infinite-test setup.
		/// </summary>
		[SerializeField]
		private int numberLevelMax;

		private void Start() { }

		private void LoadGame() { }

		private void Save() { }

		private void StartGame() { }

		private void LoadLevel() { }

		private void NextLevel() { }

		private void RealoadLevel() { }

		private void OnDestroy() { }
	}
}
