/*
 * Lights neons to match the stored count of speed upgrades; other code calls CheckSpeed through
 * the static instance that Awake sets.
 */
using UnityEngine;

namespace FarmMerge
{
    /// <summary>
    /// Lights one neon object per speed upgrade bought ("UpgradeVelocityPlayer").
    /// </summary>
    public class StooreNeon : MonoBehaviour
    {
        public static StooreNeon instance;

        [SerializeField] private GameObject[] neons;

        private void Awake()
        {
            instance = this;
        }

        public void CheckSpeed()
        {
            int upgrades = PlayerPrefs.GetInt("UpgradeVelocityPlayer");
            for (int i = 0; i < neons.Length; i++)
            {
                // With 2 upgrades neons 0 and 1 light; an unset key reads 0, so all stay off.
                neons[i].SetActive(i < upgrades);
            }
        }
    }
}
