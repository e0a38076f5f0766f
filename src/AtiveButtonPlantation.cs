/*
 * Shows and hides three action buttons (plantation, water, cut) from UI calls, keeping one bool
 * per button that mirrors whether it is active. The Ative methods flip a single button and leave
 * the others alone. The Button methods flip one button and force the other two off, so after any
 * of them at most one of the three is showing. DesativeButtons hides all three, and other scripts
 * reach the component through the static Instance.
 */
using UnityEngine;

namespace FarmMerge
{
    public class AtiveButtonPlantation : MonoBehaviour
    {
        /// <summary>
        /// Assigned in Start, so it is still null for any caller that runs before this component's
        /// Start.
        /// </summary>
        public static AtiveButtonPlantation Instance;
        public GameObject buttonAtivePlantation;
        public GameObject buttonAtiveWater;
        public GameObject buttonAtiveCut;

        private bool ativePlantation;
        private bool ativeWater;
        private bool ativeCut;

        void Start()
        {
            Instance = this;
        }

        /// <summary>
        /// Hides the buttons and clears their flags, so the next toggle shows a button again.
        /// </summary>
        public void DesativeButtons()
        {
            ativePlantation = false;
            ativeWater = false;
            ativeCut = false;
            buttonAtivePlantation.SetActive(false);
            buttonAtiveWater.SetActive(false);
            buttonAtiveCut.SetActive(false);
        }

        public void AtivePlantation()
        {
            // Flips only this flag and applies it, so water or cut stay as they were; e.g. false
            // becomes true and the plantation button appears.
            ativePlantation = !ativePlantation;
            buttonAtivePlantation.SetActive(ativePlantation);
        }

        public void AtiveWater()
        {
            ativeWater = !ativeWater;
            buttonAtiveWater.SetActive(ativeWater);
        }

        public void AtiveCut()
        {
            ativeCut = !ativeCut;
            buttonAtiveCut.SetActive(ativeCut);
        }

        public void ButtonPlantaion()
        {
            // Toggles plantation, then clears water and cut. Pressing it while water shows
            // switches to plantation, and pressing it again hides all three.
            ativePlantation = !ativePlantation;
            buttonAtivePlantation.SetActive(ativePlantation);

            ativeWater = false;
            buttonAtiveWater.SetActive(ativeWater);

            ativeCut = false;
            buttonAtiveCut.SetActive(ativeCut);
        }

        public void ButtoneWater()
        {
            ativeWater = !ativeWater;
            buttonAtiveWater.SetActive(ativeWater);

            ativePlantation = false;
            buttonAtivePlantation.SetActive(ativePlantation);

            ativeCut = false;
            buttonAtiveCut.SetActive(ativeCut);

        }

        public void ButonCut()
        {
            ativeCut = !ativeCut;
            buttonAtiveCut.SetActive(ativeCut);

            ativePlantation = false;
            buttonAtivePlantation.SetActive(ativePlantation);

            ativeWater = false;
            buttonAtiveWater.SetActive(ativeWater);
        }

    }
}
