/*
 * Declares a MonoBehaviour for player accessories. It holds GameObject arrays assigned in the
 * Inspector for independent accessories, hats, boots and a supreme set, with an int field per item
 * kind. It also declares one static Action per accessory change and a static Instance. Because the
 * statics are shared across all instances, any script can reach them by class name.
 */
using UnityEngine;
namespace FarmMerge
{
	public class AtiveUpgradesPlayer : MonoBehaviour
	{
		private void Awake()
		{
		}

		private void Start()
		{
		}

		private void AtiveBelt()
		{
		}

		private void AtiveGlasses()
		{
		}

		private void AtiveHatMagicSkin()
		{
		}

		private void AtiveHatMinerSkin()
		{
		}

		private void AtiveHatFarmSkin()
		{
		}

		private void AtiveBootBlack()
		{
		}

		private void AtiveBootFarm()
		{
		}

		private void AtiveSupreme()
		{
		}

		private void DesativeSupreme()
		{
		}

		private void SaveSkinSupreme()
		{
		}

		private void SaveHatMagic()
		{
		}

		private void SaveHatMiner()
		{
		}

		private void SaveBoot()
		{
		}

		private void SaveBootFarm()
		{
		}

		private void SaveGlasses()
		{
		}

		private void SaveHat()
		{
		}

		private void SaveFarmHat()
		{
		}

		private void SaveNumberBoot()
		{
		}

		private void SaveBelt()
		{
		}

		private void Load()
		{
		}

		private void OnDestroy()
		{
		}

		/// <summary>
		/// Public so other scripts can read and set it, while HideInInspector hides it from the
		/// Inspector; Unity still serializes the value.
		/// </summary>
		[HideInInspector]
		public int numberBoot;

		[HideInInspector]
		public int saveHat;

		/// <summary>
		/// Header only adds a label above the field in the Inspector and has no effect at runtime.
		/// </summary>
		[Header("Evento Altei Players")]
		[SerializeField]
		private GameObject[] independentAccessoriesObjects;

		/// <summary>
		/// Private and not serialized, so each of these counters starts at 0 whenever the component
		/// is created.
		/// </summary>
		private int numberGlasses;

		private int numberBelt;

		/// <summary>
		/// The array length and entries come from the Inspector, so an unassigned slot holds null.
		/// </summary>
		[Header("Hat")]
		[SerializeField]
		private GameObject[] hatSkinObjects;

		private int numberHatFarm;

		private int numberHatMiner;

		private int numberHatMagic;

		[Header("Boot")]
		[SerializeField]
		private GameObject[] bootSkinObject;

		private int numberBootSkin;

		private int numberBootFarmSkin;

		[Header("Obj")]
		[SerializeField]
		private GameObject[] objSupreme;

		private int saveSkin;

		/// <summary>
		/// Static, so a single reference is shared by every AtiveUpgradesPlayer in the running
		/// game.
		/// </summary>
		public static AtiveUpgradesPlayer Instance;

		/// <summary>
		/// Static delegates outlive any one component, so a handler added by an object stays
		/// attached until it is removed with -=.
		/// </summary>
		public static global::System.Action OnAtiveAcessoriesGlasses;

		public static global::System.Action OnAtiveBelt;

		public static global::System.Action OnAtiveHatMagicSkin;

		public static global::System.Action OnAtiveHatMinerSkin;

		public static global::System.Action OnAtiveHatFarmSkin;

		public static global::System.Action OnAtiveBootBlack;

		public static global::System.Action OnAtiveSkinSupreme;

		public static global::System.Action OnAtiveBootFarm;
	}
}
