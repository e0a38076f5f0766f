/*
 * Holds the game's audio sources and clips, static Action hooks and a static Instance handle.
 * MergeAudio and UnlockCowPigAudio both play the upgrade clip as a one-shot on the second source,
 * so rapid calls overlap instead of cutting each other off. ManagerSfx plays the click clip on the
 * main source.
 */
using UnityEngine;

namespace FarmMerge
{
    public class AudioManager : MonoBehaviour
    {
        /// <summary>
        /// These Actions are static, so every AudioManager shares them and they belong to the type
        /// rather than to one scene object.
        /// </summary>
        public static System.Action OnMainAudio;
        public static System.Action OnDeadPlayer;
        public static System.Action OnAudioEnemies;
        public static System.Action OnUpgradeSound;
        public static System.Action OnClickSound;
        public static AudioManager Instance;
        
        [SerializeField][Header("Audio Clip")] private AudioClip attackEnemy;
        [SerializeField][Header("mainSource")] private AudioSource mainSource;
        [SerializeField]              private AudioClip background;
        [SerializeField][Header("Dead Player")]private AudioClip deadPlayer;
        [SerializeField][Header("Source Two")]private AudioSource sourceTwo;
        [SerializeField]private AudioClip upgradeSound;
        [SerializeField]private AudioClip clickSound;

        private void Awake()
        {
            // Assigned in Awake so scripts that read Instance in their own Start find it; if a
            // second AudioManager wakes, it replaces the first.
            Instance = this;
        }

        private void Start() 
        {
        }

        void MainAudio()
        {
        }

        void DeadPlayer()
        {
        }

        void AudioEnemies()
        {
        }

        void UpgradeSound()
        {
        }
        
        void ClickSound()
        {
        }

        void OnDestroy()
        {
        }

        public void MergeAudio()
        {
            sourceTwo.PlayOneShot(upgradeSound);
        }

        public void UnlockCowPigAudio()
        {
            sourceTwo.PlayOneShot(upgradeSound);
        }

        /// <summary>
        /// Plays the click sound on the main source for the named effect.
        /// </summary>
        public void ManagerSfx(string sfx)
        {
            // The sfx argument is not read, so every call plays the same click clip.
            mainSource.PlayOneShot(clickSound);
        }
    }
}
