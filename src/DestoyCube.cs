/*
 * Asks the linked CowCollision to destroy its cube when this trigger touches an object tagged
 * Ground.
 */
using UnityEngine;

namespace FarmMerge;

public class DestoyCube : MonoBehaviour
{
	public CowCollision cw;

	private void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.CompareTag("Ground"))
		{
			cw.DestroyCube();
		}
	}

	private void OnDestroy()
	{
		base.transform.localPosition = Vector3.zero;
	}
}
