using UnityEngine;

namespace FarmMerge
{
    /// <summary>
    /// Coin balance (GameManager.numbCoins, saved under "Money") and the barn stock kept in
    /// PlayerPrefs.
    /// </summary>
    public static class GamePlayerPreference
    {
        public static int GetCoins()
        {
            return GameManager.Instance.numbCoins;
        }

        /// <summary>
        /// Adds the value to the balance; the ad rewards grant coins through here.
        /// </summary>
        public static void SetCoins(int value)
        {
            GameManager.Instance.numbCoins += value;
            GameManager.Instance.SaveCoins();
        }

        public static void RemoveCoins(int value)
        {
            GameManager.Instance.numbCoins -= value;
            GameManager.Instance.SaveCoins();
        }

        public static int GetNumberSeeds()
        {
            return PlayerPrefs.GetInt("TotalSeeds");
        }

        public static void RemoveSeeds(int value)
        {
            PlayerPrefs.SetInt("TotalSeeds", GetNumberSeeds() - value);
            PlayerPrefs.Save();
        }

        public static int GetNumberMilk()
        {
            return PlayerPrefs.GetInt("SaveMilk");
        }

        public static int GetNumberGram()
        {
            return PlayerPrefs.GetInt("SaveCorn");
        }
    }
}
