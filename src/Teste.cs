/*
 * Holds a serialized Transform reference, but Start and Update are empty, so it does nothing at
 * runtime.
 */
using UnityEngine;

namespace FarmMerge;

public class Teste : MonoBehaviour
{
	[SerializeField]
	private Transform teste;

	private void Start()
	{
	}

	private void Update()
	{
	}
}
