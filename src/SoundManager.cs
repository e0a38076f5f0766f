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
