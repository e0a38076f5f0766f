/*
 * Start and Update are empty, so attaching this component adds no behavior.
 */
using UnityEngine;

namespace FarmMerge;

public class RopeCrossingDetector : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}
}
