/*
 * Stores a skin index and a day value in PlayerPrefs, with a serialized skin cap set in the
 * Inspector.
 */
using UnityEngine;

namespace FarmMerge
{
    public class DataSaveSystemPerson : MonoBehaviour
    {
        [SerializeField] private int numberSkinMaximun = 0;
        private int saveDay;
        private int dayUS;
        private int saveSkin;

        private void Awake() 
        {
            
        }

        private void Start() 
        {
            
        }

        void CompareDays()
        {
            
        }

        void SaveSkinDay()
        {
            // No PlayerPrefs.Save follows, so unlike BarnManager's savers, this value is only
            // written to disk when Unity flushes prefs, for example on a normal quit.
            PlayerPrefs.SetInt("SaveSkin", saveSkin);
        }

        void SaveDay()
        {
            // The SaveDay key stores dayUS, not the separate saveDay field.
            PlayerPrefs.SetInt("SaveDay", dayUS);
        }
        void LoadDay()
        {
         
        }

        private void OnApplicationQuit() 
        {
            
        }

        void OnApplicationPause(bool pause) 
        {
        }
    }
}
