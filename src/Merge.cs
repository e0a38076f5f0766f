/*
 * Holds the state of one animal object: an int level, a Rigidbody, serialized save-data assets, a
 * tap script, a merge particle system, an audio source and UI blockers, plus flags marking it as
 * cow or pig. Unity calls Start and, when a collider enters a trigger on this object,
 * OnTriggerEnter, while other scripts call Initialized, Load with an AnimalsData and the three
 * animator methods. UpLevel returns IEnumerator, the form Unity's StartCoroutine runs across
 * frames. The static Instance field gives other code one shared reference to a Merge.
 */
using Il2CppDummyDll;
using System;
using System.Collections;
using UnityEngine;

namespace FarmMerge
{
	// Token: 0x020000FA RID: 250
	[Token(Token = "0x20000FA")]
	public partial class Merge : MonoBehaviour
	{
		[Token(Token = "0x600057C")]
		[Address(RVA = "0x8A91DC", Offset = "0x8A91DC", VA = "0x8A91DC")]
		private void Start()
		{
		}

		[Token(Token = "0x600057D")]
		[Address(RVA = "0x8A9358", Offset = "0x8A9358", VA = "0x8A9358")]
		public void Initialized()
		{
		}

		[Token(Token = "0x600057E")]
		[Address(RVA = "0x8A9578", Offset = "0x8A9578", VA = "0x8A9578")]
		public void Load(AnimalsData data)
		{
		}

		/// <summary>
		/// Unity raises this only when one of the two colliders is marked as a trigger and at least
		/// one of the objects has a Rigidbody; the argument is the other object's collider.
		/// </summary>
		[Token(Token = "0x600057F")]
		[Address(RVA = "0x8A96F0", Offset = "0x8A96F0", VA = "0x8A96F0")]
		private void OnTriggerEnter(Collider other)
		{
		}

		[Token(Token = "0x6000580")]
		[Address(RVA = "0x8AA0F4", Offset = "0x8AA0F4", VA = "0x8AA0F4")]
		public void MergeAnimator()
		{
		}

		[Token(Token = "0x6000581")]
		[Address(RVA = "0x8AA1C8", Offset = "0x8AA1C8", VA = "0x8AA1C8")]
		public void MoveAnimator()
		{
		}

		[Token(Token = "0x6000582")]
		[Address(RVA = "0x8AA2A0", Offset = "0x8AA2A0", VA = "0x8AA2A0")]
		public void StopAnimator()
		{
		}

		[Token(Token = "0x6000583")]
		[Address(RVA = "0x8AA070", Offset = "0x8AA070", VA = "0x8AA070")]
		[Attribute(Name = "IteratorStateMachineAttribute", RVA = "0x3F6AC4", Offset = "0x3F6AC4")]
		private IEnumerator UpLevel()
		{
			return null;
		}

		/// <summary>
		/// A single static slot for the whole class: with several Merge components alive they all
		/// share it, so the last assignment is the one every reader sees.
		/// </summary>
		[Token(Token = "0x400048F")]
		[FieldOffset(Offset = "0x0")]
		public static Merge Instance;

		[Token(Token = "0x4000490")]
		[FieldOffset(Offset = "0xC")]
		private Rigidbody rb;

		[Token(Token = "0x4000491")]
		[FieldOffset(Offset = "0x10")]
		public GameObject[] cows;

		[Token(Token = "0x4000492")]
		[FieldOffset(Offset = "0x14")]
		[SerializeField]
		private ScritableSaveData[] objects;

		[Token(Token = "0x4000493")]
		[FieldOffset(Offset = "0x18")]
		public ScritableSaveData scriptedCow;

		[Token(Token = "0x4000494")]
		[FieldOffset(Offset = "0x1C")]
		[SerializeField]
		private TapToMerge myScriptTap;

		[Token(Token = "0x4000495")]
		[FieldOffset(Offset = "0x20")]
		[SerializeField]
		private ParticleSystem particleMerge;

		[Token(Token = "0x4000496")]
		[FieldOffset(Offset = "0x24")]
		[SerializeField]
		private GameObject[] blockButtonSlider;

		/// <summary>
		/// Independent serialized flags, so nothing in the type stops both, or neither, being
		/// ticked in the Inspector.
		/// </summary>
		[Token(Token = "0x4000497")]
		[FieldOffset(Offset = "0x28")]
		[SerializeField]
		private bool isCow;

		[Token(Token = "0x4000498")]
		[FieldOffset(Offset = "0x29")]
		[SerializeField]
		private bool isPig;

		/// <summary>
		/// Its length is set in the Inspector; indexing with a value outside 0 to Length minus 1
		/// throws IndexOutOfRangeException.
		/// </summary>
		[Token(Token = "0x4000499")]
		[FieldOffset(Offset = "0x2C")]
		[SerializeField]
		private float[] valueCow;

		[Token(Token = "0x400049A")]
		[FieldOffset(Offset = "0x30")]
		public bool activeBack;

		/// <summary>
		/// Public and per instance, so each Merge carries its own level and any script holding a
		/// reference can read or change it.
		/// </summary>
		[Token(Token = "0x400049B")]
		[FieldOffset(Offset = "0x34")]
		public int myLevel;

		[Token(Token = "0x400049C")]
		[FieldOffset(Offset = "0x38")]
		[SerializeField]
		[Attribute(Name = "HeaderAttribute", RVA = "0x3F2C58", Offset = "0x3F2C58")]
		private AudioSource audioSource;
	}
}
