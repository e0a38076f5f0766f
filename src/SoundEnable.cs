/*
 * Toggles sound and haptic settings from UI buttons, storing each choice in PlayerPrefs as 1 or 0
 * and showing or hiding a matching indicator object.
 */
using UnityEngine;
using Lofelt.NiceVibrations;

namespace FarmMerge
{

    public class SoundEnable : MonoBehaviour
    {
        [SerializeField]
        private GameObject[] buttons;


        public void SoundDesative()
        {
            GraphicsController.OffSom?.Invoke();
            buttons[0].SetActive(true);
            PlayerPrefs.SetInt("Sound", 0);
        }

        public void Enable()
        {
            GraphicsController.OnSom?.Invoke();
            // The click plays only after OnSom has been raised.
            SoundManager.Play("Botao");
            buttons[0].SetActive(false);
            PlayerPrefs.SetInt("Sound", 1);
        }

        public void HapticDesative()
        {
            buttons[1].SetActive(true);
            PlayerPrefs.SetInt("Haptic", 0);
        }

        public void HapticEnable()
        {
            buttons[1].SetActive(false);
            PlayerPrefs.SetInt("Haptic", 1);
            // The haptic preset plays only after the setting is saved as on.
            HapticPatterns.PlayPreset(HapticPatterns.PresetType.MediumImpact);
        }

    }
}
