/*
 * Shows the player's milk, gram and seed totals and a barn inventory figure on UI labels when the
 * component starts. Start reads the totals from GamePlayerPreference, raises
 * GameEvents.OnSvValueBarn, then picks one of two PlayerPrefs integers and writes the same
 * formatted text to four inventory labels. StoreBarn writes the "CheckBarnUpdate" flag that
 * decides which integer is shown, so this reads whatever that flag holds when Start runs.
 */
using TMPro;
using UnityEngine;

namespace FarmMerge
{
    public class PoweUPBarn : MonoBehaviour
    {
        /// <summary>
        /// Static and shared by every instance; this class never assigns it and only clears it in
        /// OnDestroy.
        /// </summary>
        public static System.Action OnAddText;
        [SerializeField]
        private TextMeshProUGUI numberMilk;
        [SerializeField]
        private TextMeshProUGUI numberGram;
        [SerializeField]
        private TextMeshProUGUI numberSeeds;
        [SerializeField]
        private TextMeshProUGUI[] numberInvetary;

        private void Start()
        {
            numberMilk.text = GamePlayerPreference.GetNumberMilk().ToString();
            numberGram.text = GamePlayerPreference.GetNumberGram().ToString();
            numberSeeds.text = GamePlayerPreference.GetNumberSeeds().ToString();
            // Raised after the three totals are shown and before the inventory labels are chosen;
            // with no subscribers the ?. call does nothing.
            SaveValueBarn();

            // Only the exact string "False" selects "CheckBarn"; "True" or any other value falls
            // to the "CheckBarnStore" branch.
            if (PlayerPrefs.GetString("CheckBarnUpdate") == "False")
            {

                // Two digits use size 22, and one digit gets a leading zero at size 24: 12 gives
                // "Inv <size=22>12</size>" and 7 gives "Inv <size=24>07</size>".
                if (PlayerPrefs.GetInt("CheckBarn") >= 10)
                {
                    numberInvetary[0].text = "Inv <size=22>" + PlayerPrefs.GetInt("CheckBarn").ToString() + "</size>";
                    numberInvetary[1].text = "Inv <size=22>" + PlayerPrefs.GetInt("CheckBarn").ToString() + "</size>";
                    numberInvetary[2].text = "Inv <size=22>" + PlayerPrefs.GetInt("CheckBarn").ToString() + "</size>";
                    numberInvetary[3].text = "Inv <size=22>" + PlayerPrefs.GetInt("CheckBarn").ToString() + "</size>";
                }
                else
                {
                    numberInvetary[0].text = "Inv <size=24>0" + PlayerPrefs.GetInt("CheckBarn").ToString() + "</size>";
                    numberInvetary[1].text = "Inv <size=24>0" + PlayerPrefs.GetInt("CheckBarn").ToString() + "</size>";
                    numberInvetary[2].text = "Inv <size=24>0" + PlayerPrefs.GetInt("CheckBarn").ToString() + "</size>";
                    numberInvetary[3].text = "Inv <size=24>0" + PlayerPrefs.GetInt("CheckBarn").ToString() + "</size>";
                }
            }
            else
            {
                // Same two-width formatting as above, applied to the "CheckBarnStore" value.
                if (PlayerPrefs.GetInt("CheckBarnStore") >= 10)
                {
                    numberInvetary[0].text = "Inv <size=22>" + PlayerPrefs.GetInt("CheckBarnStore").ToString() + "</size>";
                    numberInvetary[1].text = "Inv <size=22>" + PlayerPrefs.GetInt("CheckBarnStore").ToString() + "</size>";
                    numberInvetary[2].text = "Inv <size=22>" + PlayerPrefs.GetInt("CheckBarnStore").ToString() + "</size>";
                    numberInvetary[3].text = "Inv <size=22>" + PlayerPrefs.GetInt("CheckBarnStore").ToString() + "</size>";
                }
                else
                {
                    numberInvetary[0].text = "Inv <size=24>0" + PlayerPrefs.GetInt("CheckBarnStore").ToString() + "</size>";
                    numberInvetary[1].text = "Inv <size=24>0" + PlayerPrefs.GetInt("CheckBarnStore").ToString() + "</size>";
                    numberInvetary[2].text = "Inv <size=24>0" + PlayerPrefs.GetInt("CheckBarnStore").ToString() + "</size>";
                    numberInvetary[3].text = "Inv <size=24>0" + PlayerPrefs.GetInt("CheckBarnStore").ToString() + "</size>";
                }
            }

        }

        private void SaveValueBarn()
        {
            GameEvents.OnSvValueBarn?.Invoke();
        }

        /// <summary>
        /// Drops every handler on the static OnAddText so none outlives this component.
        /// </summary>
        private void OnDestroy()
        {
            OnAddText = null;
        }


    }
}
