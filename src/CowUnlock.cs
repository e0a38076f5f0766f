/*
 * Ties cow objects, cow materials and coin particle systems, all set in the Unity Inspector, to
 * static events and counters that every CowUnlock shares. Unity drives the component through Start
 * and OnDestroy, and other scripts call the public ShowNewCow, SaveNewCow and DesableShadowOne
 * methods or use the three static Action fields. The events and the two int counters are static,
 * so they belong to the class rather than to one instance, outlive any single CowUnlock and keep
 * their values across scene loads until the domain reloads.
 */
using Il2CppDummyDll;
using System;
using System.Collections;
using UnityEngine;

namespace FarmMerge
{
	// Token: 0x020000F7 RID: 247
	[Token(Token = "0x20000F7")]
	public partial class CowUnlock : MonoBehaviour
	{
		/// <summary>
		/// Unity calls this once, before the component's first Update and after every Awake in the
		/// loaded scene has run.
		/// </summary>
		[Token(Token = "0x6000566")]
		[Address(RVA = "0x893464", Offset = "0x893464", VA = "0x893464")]
		private void Start()
		{
		}

		[Token(Token = "0x6000567")]
		[Address(RVA = "0x893714", Offset = "0x893714", VA = "0x893714")]
		public void ShowNewCow()
		{
		}

		[Token(Token = "0x6000568")]
		[Address(RVA = "0x8937BC", Offset = "0x8937BC", VA = "0x8937BC")]
		public void SaveNewCow()
		{
		}

		[Token(Token = "0x6000569")]
		[Address(RVA = "0x8937E0", Offset = "0x8937E0", VA = "0x8937E0")]
		[Attribute(Name = "IteratorStateMachineAttribute", RVA = "0x3F694C", Offset = "0x3F694C")]
		private IEnumerator TimeForSave()
		{
			return null;
		}

		[Token(Token = "0x600056A")]
		[Address(RVA = "0x893864", Offset = "0x893864", VA = "0x893864")]
		private void Save()
		{
		}

		[Token(Token = "0x600056B")]
		[Address(RVA = "0x893698", Offset = "0x893698", VA = "0x893698")]
		private void Load()
		{
		}

		[Token(Token = "0x600056C")]
		[Address(RVA = "0x893738", Offset = "0x893738", VA = "0x893738")]
		[Attribute(Name = "IteratorStateMachineAttribute", RVA = "0x3F69B8", Offset = "0x3F69B8")]
		private IEnumerator Cow2DMerge()
		{
			return null;
		}

		[Token(Token = "0x600056D")]
		[Address(RVA = "0x8938E8", Offset = "0x8938E8", VA = "0x8938E8")]
		public void DesableShadowOne()
		{
		}

		/// <summary>
		/// Unity calls this when the component or its GameObject is destroyed, including on scene
		/// unload; a delegate held in a static Action keeps a reference to its target, so a handler
		/// left attached there keeps pointing at this instance afterwards.
		/// </summary>
		[Token(Token = "0x600056E")]
		[Address(RVA = "0x8938EC", Offset = "0x8938EC", VA = "0x8938EC")]
		private void OnDestroy()
		{
		}

		/// <summary>
		/// One delegate shared by every CowUnlock; it is null until something subscribes, so raise
		/// it with ?.Invoke() or check it first.
		/// </summary>
		[Token(Token = "0x4000480")]
		[FieldOffset(Offset = "0x0")]
		public static Action OnShowNewCow;

		[Token(Token = "0x4000481")]
		[FieldOffset(Offset = "0x4")]
		public static Action OnSaveNewCow;

		[Token(Token = "0x4000482")]
		[FieldOffset(Offset = "0x8")]
		public static Action OnDesableShadowOne;

		/// <summary>
		/// Private but filled through SerializeField in the Inspector, so its length and order come
		/// from the scene or prefab, not from code.
		/// </summary>
		[Token(Token = "0x4000483")]
		[FieldOffset(Offset = "0xC")]
		[SerializeField]
		private GameObject[] cows;

		[Token(Token = "0x4000484")]
		[FieldOffset(Offset = "0x10")]
		[SerializeField]
		private Material[] cowsMat;

		[Token(Token = "0x4000485")]
		[FieldOffset(Offset = "0x14")]
		[SerializeField]
		private ParticleSystem[] coinInventory;

		/// <summary>
		/// Static, so one value serves all CowUnlock instances, and it is a separate field from
		/// PigUnlock.changeCowMaterial despite the shared name.
		/// </summary>
		[Token(Token = "0x4000486")]
		[FieldOffset(Offset = "0xC")]
		public static int changeCowMaterial;

		[Token(Token = "0x4000487")]
		[FieldOffset(Offset = "0x10")]
		public static int levelCow;

		/// <summary>
		/// Per instance, unlike the static counters above, so each CowUnlock keeps its own flag; it
		/// starts false.
		/// </summary>
		[Token(Token = "0x4000488")]
		[FieldOffset(Offset = "0x18")]
		private bool desableShadow;
	}
}
