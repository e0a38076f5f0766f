// Stand-in for Nice Vibrations' haptic patterns (device vibration): a plain stand-in. Nothing
// vibrates; each call is recorded in Played for the host or a test to read.
using System.Collections.Generic;
using System.Globalization;

namespace Lofelt.NiceVibrations
{
    /// <summary>
    /// Plays vibrations on the device.
    /// </summary>
    public static class HapticPatterns
    {
        /// <summary>
        /// Ready-made vibrations.
        /// </summary>
        public enum PresetType
        {
            Selection,
            MediumImpact
        }

        /// <summary>
        /// What was played, oldest first: a preset's name (e.g. "MediumImpact"), or
        /// "Constant amplitude frequency duration" (e.g. "Constant 0.8 0.5 10").
        /// </summary>
        public static readonly List<string> Played = new List<string>();

        public static void PlayConstant(float amplitude, float frequency, float duration)
        {
            Played.Add(string.Format(CultureInfo.InvariantCulture, "Constant {0} {1} {2}", amplitude, frequency, duration));
        }

        public static void PlayPreset(PresetType presetType)
        {
            Played.Add(presetType.ToString());
        }
    }
}
