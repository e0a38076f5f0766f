/*
 * Declares a Unity component with a Start method that the engine runs once, and OnApplicationPause
 * and OnApplicationQuit hooks that fire when the app pauses or quits. It also has public Save and
 * Load methods and static lists shared across all instances.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace FarmMerge
{
	public class SaveDataAnimals : MonoBehaviour
	{
		private void Start()
		{
		}

		private void OnApplicationQuit()
		{
		}

		private void OnApplicationPause(bool pause)
		{
		}

		public void Save()
		{
		}

		public void SavePig()
		{
		}

		public void Load()
		{
		}

		public void LoadPig()
		{
		}

		private const string ANIMALS_KEY = "/Animals";

		private const string ANIMALS_KEY_PIG = "/AnimalsPig";

		private const string ANIMALS_COUNT_KEY_PIG = "/Animals.countPig";

		private const string ANIMALS_COUNT_KEY = "/Animals.count";

		public static List<Merge> cows;

		public static List<Merge> pig;

		private int countPig;

		private int count;

		[SerializeField]
		private Merge animals;

		[SerializeField]
		private Merge animalsPig;
	}
}
