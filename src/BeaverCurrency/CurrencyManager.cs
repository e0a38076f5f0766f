/*
 * Keeps the coin total in a static float, so it lasts across scene loads, plus a static
 * OnSaveCoins hook.
 */
using System;
using UnityEngine;

namespace BeaverCurrency
{
	public class CurrencyManager : MonoBehaviour
	{
		public static Action OnSaveCoins;

		public static float coins;

		private void Awake() { }

		private void Start() { }

		private void Save() { }

		private void OnApplicationPause(bool pause) { }

		private void OnDestroy() { }
	}
}
