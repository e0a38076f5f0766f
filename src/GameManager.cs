/*
 * Drives game startup and a one-shot timed message. On Start it raises OnProgressionPlayer,
 * restores the static progressionPlayer count, hides buttons for the AB flags and rolls whether
 * ads are stopped. Each frame, while saveD0 is 0 and counting is not stopped, countableMensseger
 * grows until it reaches timeMenssager; then Save is called and counting halts. SaveMensseger
 * marks the message as saved and persists that, while CloseMensseger resets the count so it can
 * run again. OnDestroy clears the static event so handlers from a destroyed scene are not invoked.
 */
using Obi;
using System;
using System.Diagnostics;
using UnityEngine;
using static UnityEngine.ParticleSystem;
using Debug = UnityEngine.Debug;
using Random = UnityEngine.Random;

namespace FarmMerge
{
    /// <summary>
    /// Responsible game systems, menssagers, progression, HUD and others
    /// </summary>
    public partial class GameManager : MonoBehaviour
    {
        /// <summary>
        /// Static event raised once from Start and cleared in OnDestroy, so subscribers must
        /// register again after each load of the scene.
        /// </summary>
        public static Action OnProgressionPlayer;
        /// <summary>
        /// Static, so ManagerGrid reads and writes it without a reference; it keeps its value
        /// across scene loads until LoadProgressionPlayer overwrites it from PlayerPrefs.
        /// </summary>
        public static int progressionPlayer;

        [Header("UI Buttons")]
        [SerializeField] private GameObject buttonIventory;
        [SerializeField] private GameObject buttonExitCurral;
        [SerializeField] private Haptic haptic;
        [SerializeField] private CollisionPlayer collisonPlayer;
        public bool versionABTwo, versionABFor;
        [HideInInspector] public bool stopAds;

        [Header("Win UI")]
        [SerializeField] GameObject UIWinSkin;

        /// <summary>
        /// Seconds the timer runs before it calls Save; at 0 it fires on the first frame.
        /// </summary>
        [SerializeField] private float timeMenssager;
        public float countableMensseger;
        private int saveD0;
        private bool stopCountable;

        private void Awake()
        {
            // From here on only errors reach the Unity log, so Debug.Log messages such as "Salvo"
            // and "Carregando" are dropped.
            Debug.unityLogger.filterLogType = LogType.Error;
            Instance = this;
            numbCoins = PlayerPrefs.GetInt("Money");
        }

        // Start is called before the first frame update
        void Start()
        {
            Progression();
            LoadProgressionPlayer();
            VersionAB();
            ADSCall();
        }

        void Update()
        {
            CountableTime();
        }

        private void CountableTime()
        {
            // saveD0 is 1 once SaveMensseger has run, which stops the timer until CloseMensseger
            // sets it back to 0.
            if (saveD0 == 0)
            {
                if (!stopCountable)
                {
                    countableMensseger += Time.deltaTime;
                    // Example: with timeMenssager 5 at 60 fps the limit is reached after about 300
                    // frames; the count is then zeroed and stopCountable blocks further calls
                    // until CloseMensseger.
                    if (countableMensseger >= timeMenssager)
                    {
                        Save();
                        countableMensseger = 0;
                        stopCountable = true;
                    }
                }
            }
        }

        private void ADSCall()
        {
            // Random.Range with int arguments excludes the upper bound, so adsPerc is 0 to 99;
            // with perEnd 30, the 30 values 0 to 29 set stopAds.
            DataManager.Instance.adsPerc = Random.Range(0, 100);
            DataManager.Instance.perExit = DataManager.Instance.perEnd;
            if (DataManager.Instance.adsPerc < DataManager.Instance.perExit)
            {
                stopAds = true;
            }
            else
            {
                stopAds = false;
            }
        }

        /// <summary>
        /// Only hides buttons; clearing a flag later does not show them again.
        /// </summary>
        public void VersionAB()
        {
            if (versionABTwo)
            {
                if (buttonIventory)
                {
                    buttonIventory.SetActive(false);
                }
            }

            if (versionABFor)
            {
                if (buttonExitCurral)
                {
                    buttonExitCurral.SetActive(false);
                }
            }
        }
        private void Progression()
        {
            OnProgressionPlayer?.Invoke();
        }

        /// <summary>
        /// Stores saveD0 = 1 under the key "saveD0", so SaveRetencion can restore the stopped state
        /// on a later run.
        /// </summary>
        public void SaveMensseger()
        {
            saveD0 = 1;
            PlayerPrefs.SetInt(nameof(saveD0), saveD0);
            PlayerPrefs.Save();
            stopCountable = true;
            Debug.Log("Salvo");
        }

        public void CloseMensseger()
        {
            countableMensseger = 0;
            saveD0 = 0;
            stopCountable = false;
        }

        /// <summary>
        /// Any stored value other than 1 is read as 0, which leaves the timer free to run.
        /// </summary>
        private void SaveRetencion()
        {
            saveD0 = PlayerPrefs.GetInt(nameof(saveD0), 0);
            if (saveD0 == 1)
            {
                SaveMensseger();
            }
            else
            {
                saveD0 = 0;
            }
        }

        private void LoadProgressionPlayer()
        {
            // Without a stored key, the static value from the current session is kept.
            if (PlayerPrefs.HasKey(nameof(progressionPlayer)))
            {
                progressionPlayer = PlayerPrefs.GetInt(nameof(progressionPlayer), 0);
                Debug.Log("Carregando: " + progressionPlayer.ToString());
            }
        }

        private void OnDestroy()
        {
            OnProgressionPlayer = null;
        }
    }
}
