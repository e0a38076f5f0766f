/*
 * Has the same shape as CowUnlock but for pigs: Inspector-set pig objects, pig materials and coin
 * particle systems sit beside static events and counters shared by every PigUnlock. The static
 * fields are declared on this class, so PigUnlock.OnShowNewCow and PigUnlock.changeCowMaterial are
 * distinct from CowUnlock's fields of the same name, and raising one never reaches handlers
 * attached to the other. Unity drives the component through Start and OnDestroy, and other scripts
 * call ShowNewCow, SaveNewCow and DesableShadowOne.
 */
using Il2CppDummyDll;
using System;
using System.Collections;
using UnityEngine;

namespace FarmMerge
{
	// Token: 0x020000FC RID: 252
	[Token(Token = "0x20000FC")]
	public partial class PigUnlock : MonoBehaviour
	{
		/// <summary>
		/// Unity calls this once, after every Awake in the loaded scene and before this component's
		/// first Update.
		/// </summary>
		[Token(Token = "0x600058B")]
		[Address(RVA = "0x8B1EC8", Offset = "0x8B1EC8", VA = "0x8B1EC8")]
		private void Start()
		{
		}

		[Token(Token = "0x600058C")]
		[Address(RVA = "0x8B2178", Offset = "0x8B2178", VA = "0x8B2178")]
		public void ShowNewCow()
		{
		}

		[Token(Token = "0x600058D")]
		[Address(RVA = "0x8B2220", Offset = "0x8B2220", VA = "0x8B2220")]
		public void SaveNewCow()
		{
		}

		[Token(Token = "0x600058E")]
		[Address(RVA = "0x8B2244", Offset = "0x8B2244", VA = "0x8B2244")]
		[Attribute(Name = "IteratorStateMachineAttribute", RVA = "0x3F6B80", Offset = "0x3F6B80")]
		private IEnumerator TimeForSave()
		{
			return null;
		}

		[Token(Token = "0x600058F")]
		[Address(RVA = "0x8B22C8", Offset = "0x8B22C8", VA = "0x8B22C8")]
		private void Save()
		{
		}

		[Token(Token = "0x6000590")]
		[Address(RVA = "0x8B20FC", Offset = "0x8B20FC", VA = "0x8B20FC")]
		private void Load()
		{
		}

		[Token(Token = "0x6000591")]
		[Address(RVA = "0x8B219C", Offset = "0x8B219C", VA = "0x8B219C")]
		[Attribute(Name = "IteratorStateMachineAttribute", RVA = "0x3F6BEC", Offset = "0x3F6BEC")]
		private IEnumerator Cow2DMerge()
		{
			return null;
		}

		[Token(Token = "0x6000592")]
		[Address(RVA = "0x8B234C", Offset = "0x8B234C", VA = "0x8B234C")]
		public void DesableShadowOne()
		{
		}

		/// <summary>
		/// Unity calls this on destruction or scene unload; the static Actions and counters on this
		/// class keep their values and handlers after the instance is gone.
		/// </summary>
		[Token(Token = "0x6000593")]
		[Address(RVA = "0x8B2350", Offset = "0x8B2350", VA = "0x8B2350")]
		private void OnDestroy()
		{
		}

		[Token(Token = "0x40004A0")]
		[FieldOffset(Offset = "0x0")]
		public static Action OnShowNewCow;

		/// <summary>
		/// Named for pigs while the other two events keep cow names, so subscribers must use
		/// OnSaveNewPig here; OnSaveNewCow exists only on CowUnlock.
		/// </summary>
		[Token(Token = "0x40004A1")]
		[FieldOffset(Offset = "0x4")]
		public static Action OnSaveNewPig;

		[Token(Token = "0x40004A2")]
		[FieldOffset(Offset = "0x8")]
		public static Action OnDesableShadowOne;

		[Token(Token = "0x40004A3")]
		[FieldOffset(Offset = "0xC")]
		[SerializeField]
		private GameObject[] pigs;

		[Token(Token = "0x40004A4")]
		[FieldOffset(Offset = "0x10")]
		[SerializeField]
		private Material[] pigMat;

		[Token(Token = "0x40004A5")]
		[FieldOffset(Offset = "0x14")]
		[SerializeField]
		private ParticleSystem[] coinInventory;

		/// <summary>
		/// Static and shared by all PigUnlock objects, yet separate from
		/// CowUnlock.changeCowMaterial.
		/// </summary>
		[Token(Token = "0x40004A6")]
		[FieldOffset(Offset = "0xC")]
		public static int changeCowMaterial;

		/// <summary>
		/// Static, so one level value serves every PigUnlock and survives any single instance being
		/// destroyed.
		/// </summary>
		[Token(Token = "0x40004A7")]
		[FieldOffset(Offset = "0x10")]
		public static int levelPig;

		[Token(Token = "0x40004A8")]
		[FieldOffset(Offset = "0x18")]
		private bool desableShadow;
	}
}
