/*
 * Holds a single shared Haptic instance that pairs a Nice Vibrations HapticSource with an
 * AudioSource. The first instance plays a constant vibration on Start, and SetPitch changes both
 * sources together. The static OnHapticAction event is raised by other scripts such as
 * ManagerGrid.
 */
using Lofelt.NiceVibrations;
using System;
using UnityEngine;

namespace FarmMerge
{
    /// <summary>
    /// Resposble Haptic vibration and audio together
    /// </summary>
    public class Haptic : MonoBehaviour
    {
        public static Haptic Instance;
        public HapticSource SpringHapticSource = null;
        public static Action OnHapticAction;
        public AudioSource SpringAudioSource = null;
        public bool stopHaptic;

        private void Awake()
        {
            if (Instance == null)
            {
                Instance = this;
            }
            else
            {
                // Destroying the duplicate also runs its OnDestroy, which clears OnHapticAction
                // for the listeners of the surviving instance.
                Destroy(this.gameObject);
            }
        }
        // Start is called before the first frame update
        void Start()
        {
            // In the library's PlayConstant order: amplitude 0.8, frequency 0.5, for 10 seconds.
            HapticPatterns.PlayConstant(0.8f, 0.5f, 10f);
        }

        private void HapticAction()
        {
            OnHapticAction?.Invoke();
        }

        public virtual void SetPitch(float newPitch)
        {
            // Both sources must be assigned; the haptic source gets the same pitch as the audio so
            // that sound and vibration stay in step.
            SpringHapticSource.audioPitch = newPitch;
            SpringAudioSource.pitch = newPitch;
        }

        private void OnDestroy()
        {
            OnHapticAction = null;
            stopHaptic = false;
        }
    }
}
