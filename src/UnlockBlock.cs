using UnityEngine;

namespace FarmMerge;

/// <summary>
/// Turns on one property per child of the player's first child; with 3 children, entries 0 to 2 are
/// shown.
/// </summary>
public class UnlockBlock : MonoBehaviour
{
	private void OnCollisionStay(Collision collision)
	{
		if (!collision.gameObject.CompareTag("Player"))
		{
			return;
		}
		// lastIndex is -1 when the first child has no children, and then nothing is turned on.
		int lastIndex = collision.transform.GetChild(0).childCount - 1;
		for (int i = 0; i < gameObject.GetComponent<ItensAtiveBlock>().property.Length; i++)
		{
			if (i <= lastIndex)
			{
				gameObject.GetComponent<ItensAtiveBlock>().property[i].SetActive(value: true);
			}
		}
	}
}
