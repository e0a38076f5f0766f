/*
 * Groups the objects and progress state a tutorial sequence uses: GameObject arrays for UI, scene
 * objects and objects to turn off, merge and food area objects, an arrow, coin and item UI, and a
 * locked helper, with counters and flags for progress. Unity calls Awake, then Start, then Update
 * every frame; private steps such as StartGame, SpwanObects, AtiveArrow and TutorialVersionAB sit
 * behind those. AtiveUI, AtiveMerge, DesativeMerge and Save are public, so other scripts or UI
 * events can call them. A static Instance gives other code one shared reference, and the hidden
 * public fields carry state scripts read and write without showing it in the Inspector.
 */
using Il2CppDummyDll;
using System;
using UnityEngine;

namespace FarmMerge
{
	// Token: 0x020000F4 RID: 244
	[Token(Token = "0x20000F4")]
	public class TutorialManager : MonoBehaviour
	{
		/// <summary>
		/// Unity runs every Awake in a loaded scene before any Start, so state set up here is ready
		/// for Start below and for other components' Start.
		/// </summary>
		[Token(Token = "0x6000556")]
		[Address(RVA = "0xAD3938", Offset = "0xAD3938", VA = "0xAD3938")]
		private void Awake()
		{
		}

		[Token(Token = "0x6000557")]
		[Address(RVA = "0xAD3A24", Offset = "0xAD3A24", VA = "0xAD3A24")]
		private void Start()
		{
		}

		/// <summary>
		/// Runs once per rendered frame while the component is enabled, so work here repeats at
		/// frame rate; the private bool flags of this class start false until code sets them.
		/// </summary>
		[Token(Token = "0x6000558")]
		[Address(RVA = "0xAD3D3C", Offset = "0xAD3D3C", VA = "0xAD3D3C")]
		private void Update()
		{
		}

		[Token(Token = "0x6000559")]
		[Address(RVA = "0xAD4050", Offset = "0xAD4050", VA = "0xAD4050")]
		private void TutorialVersionAB()
		{
		}

		[Token(Token = "0x600055A")]
		[Address(RVA = "0xAD3D58", Offset = "0xAD3D58", VA = "0xAD3D58")]
		private void AtiveArrow()
		{
		}

		[Token(Token = "0x600055B")]
		[Address(RVA = "0xAD3AF0", Offset = "0xAD3AF0", VA = "0xAD3AF0")]
		private void StartGame()
		{
		}

		[Token(Token = "0x600055C")]
		[Address(RVA = "0xAD4394", Offset = "0xAD4394", VA = "0xAD4394")]
		private void SpwanObects()
		{
		}

		/// <summary>
		/// Public and void with no parameters, so it can be called from other scripts or wired to a
		/// UI event such as a button click in the Inspector.
		/// </summary>
		[Token(Token = "0x600055D")]
		[Address(RVA = "0xAD42F4", Offset = "0xAD42F4", VA = "0xAD42F4")]
		public void AtiveUI()
		{
		}

		[Token(Token = "0x600055E")]
		[Address(RVA = "0xAD4434", Offset = "0xAD4434", VA = "0xAD4434")]
		private void DesativeObjects()
		{
		}

		[Token(Token = "0x600055F")]
		[Address(RVA = "0xAD44D4", Offset = "0xAD44D4", VA = "0xAD44D4")]
		public void AtiveMerge()
		{
		}

		[Token(Token = "0x6000560")]
		[Address(RVA = "0xAD4500", Offset = "0xAD4500", VA = "0xAD4500")]
		public void DesativeMerge()
		{
		}

		/// <summary>
		/// Public, while Load below is private, so other scripts can trigger a save but loading
		/// stays inside this class.
		/// </summary>
		[Token(Token = "0x6000561")]
		[Address(RVA = "0xAD4290", Offset = "0xAD4290", VA = "0xAD4290")]
		public void Save()
		{
		}

		[Token(Token = "0x6000562")]
		[Address(RVA = "0xAD39C8", Offset = "0xAD39C8", VA = "0xAD39C8")]
		private void Load()
		{
		}

		/// <summary>
		/// One static slot shared across the class; if more than one TutorialManager exists, the
		/// last assignment is the one all readers get.
		/// </summary>
		[Token(Token = "0x4000465")]
		[FieldOffset(Offset = "0x0")]
		public static TutorialManager Instance;

		/// <summary>
		/// Array length and order come from the Inspector; an empty array is valid and simply gives
		/// a loop over it nothing to visit.
		/// </summary>
		[Token(Token = "0x4000466")]
		[FieldOffset(Offset = "0xC")]
		[SerializeField]
		[Attribute(Name = "HeaderAttribute", RVA = "0x3F2A10", Offset = "0x3F2A10")]
		private GameObject[] objectUI;

		[Token(Token = "0x4000467")]
		[FieldOffset(Offset = "0x10")]
		[SerializeField]
		private GameObject[] objectScene;

		[Token(Token = "0x4000468")]
		[FieldOffset(Offset = "0x14")]
		[SerializeField]
		private GameObject[] desativeObjects;

		[Token(Token = "0x4000469")]
		[FieldOffset(Offset = "0x18")]
		[SerializeField]
		private GameObject coinUI;

		[Token(Token = "0x400046A")]
		[FieldOffset(Offset = "0x1C")]
		[SerializeField]
		private GameObject itensUI;

		[Token(Token = "0x400046B")]
		[FieldOffset(Offset = "0x20")]
		[SerializeField]
		private SpwanCow sc;

		/// <summary>
		/// HideInInspector only hides the field; Unity still serializes public fields, so a value
		/// stored in the scene or prefab can replace the zero default at load.
		/// </summary>
		[Token(Token = "0x400046C")]
		[FieldOffset(Offset = "0x24")]
		[HideInInspector]
		public int countableTutorial;

		[Token(Token = "0x400046D")]
		[FieldOffset(Offset = "0x28")]
		private bool stopTutorial;

		[Token(Token = "0x400046E")]
		[FieldOffset(Offset = "0x2C")]
		[SerializeField]
		[Attribute(Name = "HeaderAttribute", RVA = "0x3F2AB8", Offset = "0x3F2AB8")]
		private GameObject areaMerge;

		[Token(Token = "0x400046F")]
		[FieldOffset(Offset = "0x30")]
		[SerializeField]
		private GameObject arrowAreaMerge;

		[Token(Token = "0x4000470")]
		[FieldOffset(Offset = "0x34")]
		public GameObject areaFood;

		/// <summary>
		/// These three flags are independent bools, each false by default, so any combination of
		/// them can be true at once.
		/// </summary>
		[Token(Token = "0x4000471")]
		[FieldOffset(Offset = "0x38")]
		[HideInInspector]
		public bool startLoadGame;

		[Token(Token = "0x4000472")]
		[FieldOffset(Offset = "0x39")]
		[HideInInspector]
		public bool finsihTutotial;

		[Token(Token = "0x4000473")]
		[FieldOffset(Offset = "0x3A")]
		[HideInInspector]
		public bool finsihTutotialUnlockArea;

		[Token(Token = "0x4000474")]
		[FieldOffset(Offset = "0x3B")]
		private bool stopArrow;

		/// <summary>
		/// An int rather than a bool, so it can hold more than two states.
		/// </summary>
		[Token(Token = "0x4000475")]
		[FieldOffset(Offset = "0x3C")]
		[HideInInspector]
		public int saveGame;

		[Token(Token = "0x4000476")]
		[FieldOffset(Offset = "0x40")]
		[SerializeField]
		private DesativeLocked dl;

		[Token(Token = "0x4000477")]
		[FieldOffset(Offset = "0x44")]
		[SerializeField]
		private GameManager gm;

		[Token(Token = "0x4000478")]
		[FieldOffset(Offset = "0x48")]
		[SerializeField]
		[Attribute(Name = "HeaderAttribute", RVA = "0x3F2B70", Offset = "0x3F2B70")]
		private GameObject lockedWalkerHelper;

		[Token(Token = "0x4000479")]
		[FieldOffset(Offset = "0x4C")]
		private bool stopCheckHelper;

		[Token(Token = "0x400047A")]
		[FieldOffset(Offset = "0x4D")]
		private bool stopTutorialAB;

		/// <summary>
		/// A float, unlike the int countableTutorial, so it can hold fractions; compare it against
		/// thresholds with &lt; or &gt;, since == on accumulated floats is unreliable.
		/// </summary>
		[Token(Token = "0x400047B")]
		[FieldOffset(Offset = "0x50")]
		private float countableTutorialAB;
	}
}
