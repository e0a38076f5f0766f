/*
 * Declares a MonoBehaviour holding an attack flag and Inspector-assigned references to a tutorial
 * arrow, a seed particle object and a spawn point. Its static Instance and Action fields can be
 * reached by class name from any script.
 */
using UnityEngine;
namespace FarmMerge
{
	public class AtiveAttack : MonoBehaviour
	{
		private void Awake()
		{
		}

		public void Ative()
		{
		}

		public void Desative()
		{
		}

		public void Return()
		{
		}

		public void AtiveEffectSeed()
		{
		}

		private void AtiveArrow()
		{
		}

		public void TargetFood()
		{
		}

		private void DesativeArrow()
		{
		}

		public void Save()
		{
		}

		private void Load()
		{
		}

		private void OnDestroy()
		{
		}

		/// <summary>
		/// HideInInspector keeps this public flag out of the Inspector, but Unity still serializes
		/// it and other scripts can set it.
		/// </summary>
		[HideInInspector]
		public bool isAttack;

		/// <summary>
		/// Being static, these delegates are shared by every AtiveAttack component rather than held
		/// per instance.
		/// </summary>
		public static global::System.Action OnAtiveArrow;

		public static global::System.Action OnDesativeArrow;

		public static AtiveAttack Instance;

		/// <summary>
		/// SerializeField lets this private reference be assigned in the Inspector.
		/// </summary>
		[SerializeField]
		private GameObject arrowTutorial;

		[SerializeField]
		private GameObject particleSeeds;

		[SerializeField]
		private Transform positionSpwan;

		/// <summary>
		/// Private and not marked SerializeField, so Unity does not serialize these and they start
		/// at 0 and false on each new component.
		/// </summary>
		private int saveTutorialArrow;

		private bool stopArrow;
	}
}
