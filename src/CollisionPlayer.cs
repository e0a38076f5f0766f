/*
 * Declares a partial MonoBehaviour that receives Unity trigger callbacks from colliders touching
 * its object. It holds flags, a GameManager reference, UI buttons, inventory transforms, a rope
 * renderer, a static Instance and three static Action fields. Because the class is partial, other
 * declarations can add members to it.
 */
using System.Collections;
using Obi;
using UnityEngine;
namespace FarmMerge
{
	public partial class CollisionPlayer : MonoBehaviour
	{
		private void Awake()
		{
		}

		private void Start()
		{
		}

		/// <summary>
		/// Unity calls the trigger methods only when one of the two colliders is a trigger and at
		/// least one object has a Rigidbody; OnTriggerStay runs once per physics step while the
		/// overlap lasts.
		/// </summary>
		private void OnTriggerStay(Collider other)
		{
		}

		private void PlayerEnter()
		{
		}

		private void MomentAttack()
		{
		}

		private void PlayerExit()
		{
		}

		public void ReturnCam()
		{
		}

		private void OnTriggerEnter(Collider other)
		{
		}

		private void OnTriggerExit(Collider other)
		{
		}

		private IEnumerator TimeForActiveAreaCorral()
		{
			return null;
		}

		private void OnDestroy()
		{
		}

		/// <summary>
		/// Static members are shared by every CollisionPlayer, so handlers added to these Actions
		/// stay attached until removed with -=.
		/// </summary>
		public static CollisionPlayer Instance;

		public static global::System.Action OnPlayerExit;

		public static global::System.Action OnPlayerEnter;

		public static global::System.Action OnMomentAttack;

		/// <summary>
		/// Unity serializes public fields, so a value saved in the scene or set in the Inspector
		/// replaces the false initializer.
		/// </summary>
		public bool dragReleased = false;

		public bool blockMerge = false;

		/// <summary>
		/// Unity serializes this public field and shows it in the Inspector; it stays null if left
		/// unassigned.
		/// </summary>
		public GameManager gm;

		[SerializeField]
		private ManagerUnlockArea manager;

		[SerializeField]
		private MeshRenderer rope;

		public GameObject targetRope;

		public bool isAreaAttack = false;

		public bool stopArrow = false;

		public bool stopCollisionStay = false;

		[SerializeField]
		private GameObject[] objectsActiveCowScreen;

		/// <summary>
		/// Private fields without SerializeField, so Unity does not serialize them and they begin
		/// as false.
		/// </summary>
		private bool notActiveScrool;

		private bool stopSpwan;

		private bool outAreaCorral = false;

		[SerializeField]
		private GameObject buttonExitCorral;

		[SerializeField]
		private GameObject buttonInventoryCow;

		[SerializeField]
		private GameObject buttonInventoryPig;

		[SerializeField]
		private Transform cowsInventory;

		[SerializeField]
		private Transform pigsInventory;

		/// <summary>
		/// Header only labels these fields in the Inspector and does not change behaviour.
		/// </summary>
		[Header("Pro Alpha Test")]
		[SerializeField]
		private GameObject doorCorralTwo;

		[Header("Game Feel Test")]
		public bool testA;
	}
}
