/*
 * Central UI hub for a farm level, holding references to HUD texts for level, coins, milk, bacon,
 * seeds and food, tutorial panels, the barn notice, particle effects and the win and lose screens.
 * Static Action fields are hooks any script can invoke or subscribe to without a reference, and
 * the static Instance field gives direct access to the component. Public text fields and public
 * coroutines let other classes update the screen and step the tutorial messages.
 */
using System;
using System.Collections;
using Beaver;
using FarmMerge;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace BeaverUI
{
	public class ManagerUI : MonoBehaviour
	{
		/// <summary>
		/// Static, so the whole program has one slot; a second ManagerUI cannot hold its own value
		/// here.
		/// </summary>
		public static ManagerUI Instance;

		/// <summary>
		/// Static delegates outlive this object and the scene, so a subscriber left attached after
		/// its target is destroyed would still be called.
		/// </summary>
		public static Action OnWinLevel;

		public static Action OnLoseLevel;

		public static Action OnDesativeTutorial;

		public static Action OnMenssageTwoTutorial;

		public static Action OnFinishTutorialCapture;

		[SerializeField]
		[Header("---- UI Player ----")]
		private TextMeshProUGUI levelText;

		/// <summary>
		/// Public fields are serialized by Unity without SerializeField and can also be written by
		/// other classes.
		/// </summary>
		public TextMeshProUGUI coinsText;

		[SerializeField]
		private GameManager gm;

		[SerializeField]
		[Header("---- Configurations ----")]
		private GameObject callToAction;

		[SerializeField]
		private GameObject[] tutorialCapture;

		[SerializeField]
		private GameObject obejctArrow;

		[SerializeField]
		private GameObject[] tutorialPig;

		[SerializeField]
		private SpwanCow sc;

		[SerializeField]
		[Header("---- Tutorial ----")]
		private GameObject[] tutorialMerge;

		/// <summary>
		/// Static, so unlike stopTutorialMerge it keeps its value when the scene reloads and a new
		/// ManagerUI is created.
		/// </summary>
		public static bool finishTutorialMerge;

		/// <summary>
		/// Still serialized, only hidden from the Inspector, so a value saved in the scene still
		/// loads.
		/// </summary>
		[HideInInspector]
		public bool stopTutorialMerge;

		private bool chengeMessage;

		[SerializeField]
		[Header("---- Barn panel ----")]
		private GameObject tutorialBarn;

		[SerializeField]
		[Space]
		[Header("---- Animations components ----")]
		private ParticleSystem coinsPlay;

		[SerializeField]
		private ParticleSystem conffetiPlay;

		[SerializeField]
		[Space]
		[Header("---- Screens ----")]
		private GameObject winScreen;

		[SerializeField]
		private GameObject loseScreen;

		[Header("---- Screen Player ----")]
		public TextMeshProUGUI milkText;

		[Header("---- Screen Store ----")]
		public GameObject textStoreSkill;

		[Header("Store Corral Bacon And Gram")]
		public TextMeshProUGUI baconText;

		public TextMeshProUGUI GramText;

		[SerializeField]
		private GameObject visualMilk;

		[Header("Plantation Panel Text")]
		public TextMeshProUGUI SeedText;

		public TextMeshProUGUI SeedSaleFoodText;

		[SerializeField]
		private GameObject plantations;

		[Header("---- Solid Food Panel ----")]
		public TextMeshProUGUI FoodSaleText;

		[SerializeField]
		private GameObject coins;

		[SerializeField]
		private GameObject generalScreen;

		[Header("Barn Menunger")]
		public GameObject barnIsFull;

		[HideInInspector]
		public bool isMenssegerBarn;

		[Header("Battery Player")]
		public Image fillImagePlayer;

		private bool finishLevel;

		private void Awake() { }

		private void Start() { }

		private void WinLevelScreen() { }

		private void LoseLevelScreen() { }

		private void DesativeTutorial() { }

		private void FinishTutorialCapture() { }

		public void NextLevel() { }

		public void ReloadLevel() { }

		public void MessageBarn() { }

		public void AtiveTutorialMerge() { }

		public void ChangeTutorialMerge() { }

		public void DesativeTutorialMerge() { }

		public void FinishTutorialPig() { }

		/// <summary>
		/// Public, so any script holding the instance can pass it to StartCoroutine.
		/// </summary>
		public IEnumerator ChangeMensseger()
		{
			return null;
		}

		public IEnumerator ChangeMenssegerTwo()
		{
			return null;
		}

		public IEnumerator ChangeMenssegerFor()
		{
			return null;
		}

		public IEnumerator ChangeMenssegerFive()
		{
			return null;
		}

		public IEnumerator ChangeMenssegerSix()
		{
			return null;
		}

		public IEnumerator ChangeMenssegerSeven()
		{
			return null;
		}

		public IEnumerator TutotialPig()
		{
			return null;
		}

		public IEnumerator TutotialPigFinish()
		{
			return null;
		}

		private void MessageTwoTutorial() { }

		private IEnumerator AtiveTutorialCorral()
		{
			return null;
		}

		private IEnumerator DesativeTutorialCapture()
		{
			return null;
		}

		private IEnumerator Barn()
		{
			return null;
		}

		private IEnumerator WinLevel()
		{
			return null;
		}

		private IEnumerator LoseLevel()
		{
			return null;
		}

		private void OnDestroy() { }
	}
}
