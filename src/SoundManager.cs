using UnityEngine;

namespace FarmMerge
{
    /// <summary>
    /// Plays interface sounds by clip name; silent while sound is switched off under "Sound".
    /// </summary>
    public class SoundManager : MonoBehaviour
    {
        private static SoundManager Instance;

        [SerializeField] private AudioSource source;
        [SerializeField] private AudioClip[] clips;

        private void Awake()
        {
            Instance = this;
        }

        private void OnEnable()
        {
            GraphicsController.OnSom += SoundOn;
        }

        private void OnDisable()
        {
            GraphicsController.OnSom -= SoundOn;
        }

        /// <summary>
        /// SoundEnable.Enable raises OnSom, plays its click, then stores "Sound" = 1: sound is
        /// back on from OnSom, so that click is heard.
        /// </summary>
        private static void SoundOn()
        {
            PlayerPrefs.SetInt("Sound", 1);
        }

        public static void Play(string name)
        {
            if (PlayerPrefs.GetInt("Sound", 1) == 0)
            {
                return;
            }

            foreach (AudioClip clip in Instance.clips)
            {
                if (clip.name == name)
                {
                    Instance.source.PlayOneShot(clip);
                    return;
                }
            }
        }
    }
}
