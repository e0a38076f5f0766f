using System;
using System.Collections.Generic;
using UnityEngine;

namespace FarmMerge
{
    /// <summary>
    /// The cows and pigs unlocked so far.
    /// </summary>
    [Serializable]
    public class DataCenter
    {
        public List<int> unlockedCows = new List<int>();
        public List<int> unlockedpigs = new List<int>();

        /// <summary>
        /// Writes both lists to PlayerPrefs; saveToDisk also flushes them to disk.
        /// </summary>
        public void Save(bool saveToDisk)
        {
            PlayerPrefs.SetString(nameof(unlockedCows), string.Join(",", unlockedCows));
            PlayerPrefs.SetString(nameof(unlockedpigs), string.Join(",", unlockedpigs));
            if (saveToDisk)
            {
                PlayerPrefs.Save();
            }
        }
    }
}
