/*
 * Declares a MonoBehaviour that pairs a SkinnedMeshRenderer with an array of Materials. It keeps
 * an int colour index, two int purchase markers and static Action fields for the yellow and
 * Psicodelic colour changes.
 */
using UnityEngine;
namespace FarmMerge
{
	public class ChangeColorPlayer : MonoBehaviour
	{
		private void Awake()
		{
		}

		private void Start()
		{
		}

		private void ChangeColorPlayerYellow()
		{
		}

		private void ChangeColorPlayerPsicodelic()
		{
		}

		private void Save()
		{
		}

		private void SaveBuyYellow()
		{
		}

		private void SavePsicodelic()
		{
		}

		private void Load()
		{
		}

		private void OnDestroy()
		{
		}

		/// <summary>
		/// Hidden from the Inspector but still serialized, and public so other scripts can read or
		/// set it.
		/// </summary>
		[HideInInspector]
		public int numberColorPlayer;

		[SerializeField]
		private SkinnedMeshRenderer sr;

		[SerializeField]
		private Material[] changeColorPlayer;

		/// <summary>
		/// Plain private ints that Unity does not serialize, so both start at 0 on each component.
		/// </summary>
		private int confirmedBuyYellow;

		private int confirmedBuyPsicodelic;

		public static ChangeColorPlayer Instance;

		public static global::System.Action OnChangeColorYellow;

		public static global::System.Action OnChangeColorPsicodelic;
	}
}
