/*
 * Hides up to three optional scene objects at Start and restores the saveTutorial flag from
 * PlayerPrefs in Awake, so the stored value is in place before Start methods run.
 */
using UnityEngine;

namespace FarmMerge
{
    public class DesativeLocked : MonoBehaviour
    {
        [SerializeField] private GameObject desativeObjectUI;
        [SerializeField] private GameObject desativeObjectUITwo;
        [SerializeField] private GameObject arrow;
        /// <summary>
        /// Set to 1 by ManagerGrid when a player enters a priced block, and written to PlayerPrefs
        /// only through Save.
        /// </summary>
        public int saveTutorial;

        void Awake()
        {
            Load();
        }
        void Start()
        {
            if (desativeObjectUI)
            {
                desativeObjectUI.SetActive(false);
            }
            if (desativeObjectUITwo)
            {
                desativeObjectUITwo.SetActive(false);
            }
            if (arrow)
            {
                arrow.SetActive(false);
            }
        }
        void Save()
        {
            PlayerPrefs.SetInt(nameof(saveTutorial), saveTutorial);
            PlayerPrefs.Save();
        }
        void Load()
        {
            // Without a stored key, the value set in the Inspector is kept instead of being reset
            // to 0.
            if (PlayerPrefs.HasKey(nameof(saveTutorial)))
            {
                saveTutorial = PlayerPrefs.GetInt(nameof(saveTutorial), 0);
            }
        }
    }
}
