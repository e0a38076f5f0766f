// Stand-in for Nice Vibrations' haptic source component (device vibration): a plain stand-in
// that only keeps its settings.
using UnityEngine;

namespace Lofelt.NiceVibrations
{
    /// <summary>
    /// A vibration clip attached to an object, played together with its audio.
    /// </summary>
    public class HapticSource : MonoBehaviour
    {
        /// <summary>
        /// The pitch of the audio the vibration follows.
        /// </summary>
        public float audioPitch { get; set; } = 1f;
    }
}
