using UnityEngine;

namespace Sakura
{
    /// <summary>
    /// Roulette spins left and the skin packs won, kept in PlayerPrefs.
    /// </summary>
    public class DataAndPlayerPref : MonoBehaviour
    {
        public static DataAndPlayerPref ins;

        /// <summary>
        /// Spins left, the "getSkins" count that the roulette spends.
        /// </summary>
        public int spinCount
        {
            get { return PlayerPrefs.GetInt("getSkins"); }
        }

        private void Awake()
        {
            ins = this;
        }

        /// <summary>
        /// Marks the won pack as owned under its key.
        /// </summary>
        public void WinSkin(string skinName, string key, int value, SkinType skinType, SkinType_Roulette skinRoulette)
        {
            PlayerPrefs.SetInt(key, 1);
            PlayerPrefs.Save();
        }
    }
}
