/*
 * Drives a prize wheel screen. The spin button either opens an unlock menu when both spin counters
 * in PlayerPrefs are zero, or spends one counted spin and spins the wheel. Two spin-end callbacks
 * are registered before Spin. The first maps piece indices 20–29 to a skin pack reward through
 * DataAndPlayerPref. The second restores the button, hides the feedback objects and shows the won
 * skin, and skinValue carries the index between them. Pressing while the wheel still turns shows a
 * rewarded ad once, then plays a button animation or resets MoveToPoint.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Sakura;
using EasyUI.PickerWheelUI;
using EasyMobile;

public class Demo : MonoBehaviour
{
	[SerializeField]
	private Button uiSpinButton;

	[SerializeField]
	private TMPro.TextMeshProUGUI uiSpinButtonText;

    /// <summary>
    /// Set on the first press during a spin so the rewarded ad is shown only once; nothing here
    /// clears it.
    /// </summary>
    bool stopReward = false;

	// The rewarded ad's listener, removed again when the roulette is destroyed.
	Action<bool> adCompleted;

	/// <summary>
	/// Reference to the picker wheel
	/// </summary>
	[SerializeField]
	private PickerWheel pickerWheel;

	[SerializeField]
	private GameObject[] skinsFeedback;

	[SerializeField]
	private GameObject[] skinsFeedbackRoulette;

	[SerializeField]
	private GameObject winSkinFather;

	[SerializeField]
	private GameObject[] winSkins;

	[SerializeField]
	private GameObject newSpinText;

	[SerializeField]
	private Animator animButton;
	
	/// <summary>
	/// Piece index of the last spin, written by the first spin-end callback and read by the second;
	/// indices outside 20–29 award nothing and light no win skin.
	/// </summary>
	int skinValue;
	
	private void Start()
	{
		uiSpinButton.onClick.AddListener(() =>
		{
			// A spin is allowed when either counter is nonzero; getSkinsInfinite is only read, so
			// when it is set and getSkins is 0, spins cost nothing.
			if ((PlayerPrefs.GetInt("getSkinsInfinite") == 0) && (PlayerPrefs.GetInt("getSkins") == 0)) {
				MoveToPoint.ins.menus [1].SetActive (true);
				MoveToPoint.ins.description.text = "SPIN_UNLOCK".LocalizeString ();
			} else {
				// The count is only lowered while positive, so it never goes below zero.
				if (PlayerPrefs.GetInt("getSkins") > 0) PlayerPrefs.SetInt("getSkins", PlayerPrefs.GetInt("getSkins") - 1);
				CheckSpin ();
			}
		});
	}
	
	private void CheckSpin () {
		// A press during a spin never starts a second spin; it goes to the ad branch instead.
		if (!pickerWheel.Spinning) {
			newSpinText.SetActive (false);
			animButton.Play ("New_Spin");
		
			uiSpinButton.interactable = false;
			uiSpinButtonText.text = "...";

			pickerWheel.OnSpinEnd(wheelPiece =>
			{
				// A null piece skips the reward and leaves skinValue at its previous value, which
				// the second callback then displays.
				if (wheelPiece != null)
				{
					skinValue = wheelPiece.Index;
					
					// Each case passes the pack's roulette name, pack key, the same amount 420 and
					// the matching enum values; for example, index 24 grants Hot_Dogs with
					// Pack_Dog.
					switch (skinValue) {
							case 20:
								DataAndPlayerPref.ins.WinSkin("Bunnies", "Pack_Bunny", 420, SkinType.Pack_Bunny, SkinType_Roulette.Bunnies);
								break;
				
							case 21:
								DataAndPlayerPref.ins.WinSkin("Classic", "Pack_Classic", 420, SkinType.Pack_Classic, SkinType_Roulette.Classic);
								break;
							
							case 22:
								DataAndPlayerPref.ins.WinSkin("Desert", "Pack_Desert", 420, SkinType.Pack_Desert, SkinType_Roulette.Desert);
								break;
							
							case 23:
								DataAndPlayerPref.ins.WinSkin("Galaxy", "Pack_Galaxy", 420, SkinType.Pack_Galaxy, SkinType_Roulette.Galaxy);
								break;
							
							case 24:
								DataAndPlayerPref.ins.WinSkin("Hot_Dogs", "Pack_Dog", 420, SkinType.Pack_Dog, SkinType_Roulette.Hot_Dogs);
								break;
							
							case 25:
								DataAndPlayerPref.ins.WinSkin("Math", "Pack_Math", 420, SkinType.Pack_Math, SkinType_Roulette.Math);
								break;
							
							case 26:
								DataAndPlayerPref.ins.WinSkin("Music", "Pack_Music", 420, SkinType.Pack_Music, SkinType_Roulette.Music);
								break;
							
							case 27:
								DataAndPlayerPref.ins.WinSkin("Portugal", "Pack_Portugal", 420, SkinType.Pack_Portugal, SkinType_Roulette.Portugal);
								break;
							
							case 28:
								DataAndPlayerPref.ins.WinSkin("Robot", "Pack_Robot", 420, SkinType.Pack_Robot, SkinType_Roulette.Robot);
								break;
							
							case 29:
								DataAndPlayerPref.ins.WinSkin("Tiki", "Pack_Tiki", 420, SkinType.Pack_Tiki, SkinType_Roulette.Tiki);
								break;
					}
				}
			});

			pickerWheel.OnSpinEnd(wheelPiece =>
			{
				uiSpinButton.interactable = true;
				uiSpinButtonText.text = DataAndPlayerPref.ins.spinCount.ToString ();
				// Green while spins remain, red at zero.
				uiSpinButtonText.color = DataAndPlayerPref.ins.spinCount > 0 ? new Color32(110, 220, 70, 255) : new Color32(255, 112, 112, 255);
							
				// Requires skinsFeedback and skinsFeedbackRoulette to hold at least as many
				// entries as SkinType_Roulette has values.
				for (int i = 0; i < Enum.GetValues(typeof(SkinType_Roulette)).Length; i ++) {
					skinsFeedback[i].SetActive (false);
					skinsFeedbackRoulette[i].SetActive (false);
				}
							
				winSkinFather.SetActive (true);
				newSpinText.SetActive (true);
							
				// Requires winSkins to hold at least as many entries as SkinType has values.
				for (int i = 0; i < Enum.GetValues(typeof(SkinType)).Length; i ++) {
					winSkins[i].SetActive (false);
				}
							
				// The slot is skinValue minus 20, so index 23 lights winSkins[3].
				if (skinValue == 20) winSkins[0].SetActive (true);
				else if (skinValue == 21) winSkins[1].SetActive (true);
				else if (skinValue == 22) winSkins[2].SetActive (true);
				else if (skinValue == 23) winSkins[3].SetActive (true);
				else if (skinValue == 24) winSkins[4].SetActive (true);
				else if (skinValue == 25) winSkins[5].SetActive (true);
				else if (skinValue == 26) winSkins[6].SetActive (true);
				else if (skinValue == 27) winSkins[7].SetActive (true);
				else if (skinValue == 28) winSkins[8].SetActive (true);
				else if (skinValue == 29) winSkins[9].SetActive (true);
			});

			pickerWheel.Spin ();
		} else {
			if (stopReward == false) {
				stopReward = true;
				RewardedAds.Show ();
				
				// Assigning inside += keeps the handler in adCompleted so OnDestroy removes the
				// same delegate; the ok flag is ignored.
				RewardedAds.Completed += adCompleted = (ok) => {
					if (animButton.gameObject.activeSelf == false)
					{
						MoveToPoint.ins.ResetPoint();
					}
					else
					{
						animButton.Play("Make_Roulette");
					}
				};
			} else {
				if (animButton.gameObject.activeSelf == false)
				{
					MoveToPoint.ins.ResetPoint();
				}
				else
				{
					animButton.Play("Make_Roulette");
				}
			}
		}
	}

	private void OnDestroy()
	{
		RewardedAds.Completed -= adCompleted;
	}
}
