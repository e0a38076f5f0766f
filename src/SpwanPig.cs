/*
 * Holds what a spawner in this scene works with: a player Transform, a cowPrefab array,
 * Inspector-set minimum and maximum X and Z values, and int counters for objects in the scene.
 * Unity calls Awake when the object loads and Start later, before its first Update, so anything
 * Awake prepares is ready when Start runs. SpawnPig and CheckPostion are private, so only this
 * class calls them. The static Instance and OnSpwanCow fields are shared by every SpwanPig and
 * reachable from any script.
 */
using Il2CppDummyDll;
using System;
using UnityEngine;

namespace FarmMerge
{
	// Token: 0x020000F3 RID: 243
	[Token(Token = "0x20000F3")]
	public class SpwanPig : MonoBehaviour
	{
		/// <summary>
		/// Every Awake in a loaded scene runs before any Start, so a static reference assigned here
		/// is already visible to other components' Start methods.
		/// </summary>
		[Token(Token = "0x6000550")]
		[Address(RVA = "0xAC8308", Offset = "0xAC8308", VA = "0xAC8308")]
		private void Awake()
		{
		}

		[Token(Token = "0x6000551")]
		[Address(RVA = "0xAC8390", Offset = "0xAC8390", VA = "0xAC8390")]
		private void Start()
		{
		}

		[Token(Token = "0x6000552")]
		[Address(RVA = "0xAC8694", Offset = "0xAC8694", VA = "0xAC8694")]
		private void CheckPostion()
		{
		}

		[Token(Token = "0x6000553")]
		[Address(RVA = "0xAC84A0", Offset = "0xAC84A0", VA = "0xAC84A0")]
		private void SpawnPig()
		{
		}

		/// <summary>
		/// Destroying the object does not clear static fields; Instance would still hold the
		/// reference, which then compares equal to null under Unity's overloaded == while the C#
		/// reference stays in place.
		/// </summary>
		[Token(Token = "0x6000554")]
		[Address(RVA = "0xAC8808", Offset = "0xAC8808", VA = "0xAC8808")]
		private void OnDestroy()
		{
		}

		// Token: 0x04000459 RID: 1113
		[Token(Token = "0x4000459")]
		[FieldOffset(Offset = "0x0")]
		public static Action OnSpwanCow;

		// Token: 0x0400045A RID: 1114
		[Token(Token = "0x400045A")]
		[FieldOffset(Offset = "0x4")]
		public static SpwanPig Instance;

		// Token: 0x0400045B RID: 1115
		[Token(Token = "0x400045B")]
		[FieldOffset(Offset = "0xC")]
		[SerializeField]
		[Attribute(Name = "HeaderAttribute", RVA = "0x3F2968", Offset = "0x3F2968")]
		private Transform player;

		// Token: 0x0400045C RID: 1116
		[Token(Token = "0x400045C")]
		[FieldOffset(Offset = "0x10")]
		[SerializeField]
		private GameObject[] cowPrefab;

		// Token: 0x0400045D RID: 1117
		[Token(Token = "0x400045D")]
		[FieldOffset(Offset = "0x14")]
		[SerializeField]
		private float maxX;

		// Token: 0x0400045E RID: 1118
		[Token(Token = "0x400045E")]
		[FieldOffset(Offset = "0x18")]
		[SerializeField]
		private float minX;

		// Token: 0x0400045F RID: 1119
		[Token(Token = "0x400045F")]
		[FieldOffset(Offset = "0x1C")]
		[SerializeField]
		private float maxZ;

		// Token: 0x04000460 RID: 1120
		[Token(Token = "0x4000460")]
		[FieldOffset(Offset = "0x20")]
		[SerializeField]
		private float minZ;

		// Token: 0x04000461 RID: 1121
		[Token(Token = "0x4000461")]
		[FieldOffset(Offset = "0x24")]
		[HideInInspector]
		public int numberCowInScene;

		// Token: 0x04000462 RID: 1122
		[Token(Token = "0x4000462")]
		[FieldOffset(Offset = "0x28")]
		public int numberCow;

		// Token: 0x04000463 RID: 1123
		[Token(Token = "0x4000463")]
		[FieldOffset(Offset = "0x2C")]
		private int stopInvoke;

		// Token: 0x04000464 RID: 1124
		[Token(Token = "0x4000464")]
		[FieldOffset(Offset = "0x30")]
		private GameObject var;
	}
}
