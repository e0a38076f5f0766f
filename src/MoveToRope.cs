/*
 * In each LateUpdate, this object snaps to the closest point on a smoothed rope path, and its
 * normalized coordinate along the path is stored.
 */
using Obi;
using UnityEngine;

namespace FarmMerge;

public class MoveToRope : MonoBehaviour
{
	public float normalizedCoord;

	public ObiPathSmoother path;

	private void LateUpdate()
	{
		path.GetClosestPointOnPath(path.GetCoordinateFromPosition(base.transform.position), out var position, out var _, out var _, out normalizedCoord);
		base.transform.position = position;
	}
}
