// Stand-in for the Obi rope physics engine (outside physics engine): a plain stand-in.
// The rope's smoothed path is a polyline whose points the host sets; coordinates along it run
// from 0 at the first point to 1 at the last, in proportion to length.
using System.Collections.Generic;
using UnityEngine;

namespace Obi
{
    /// <summary>
    /// The path along a rope, for placing things on it.
    /// </summary>
    public class ObiPathSmoother : MonoBehaviour
    {
        /// <summary>
        /// World positions of the path, in order; set by the host.
        /// </summary>
        public List<Vector3> points = new List<Vector3>();

        /// <summary>
        /// The coordinate (0..1 along the length) of the path point closest to a position.
        /// </summary>
        public float GetCoordinateFromPosition(Vector3 position)
        {
            float total = TotalLength();
            if (points.Count < 2 || total <= 0f)
            {
                return 0f;
            }
            float bestDistance = float.MaxValue;
            float bestLength = 0f;
            float walked = 0f;
            for (int i = 1; i < points.Count; i++)
            {
                Vector3 a = points[i - 1];
                Vector3 b = points[i];
                float segment = Vector3.Distance(a, b);
                float t = 0f;
                if (segment > 0f)
                {
                    Vector3 ab = b - a;
                    Vector3 ap = position - a;
                    t = Mathf.Clamp01(Dot(ap, ab) / (segment * segment));
                }
                float distance = Vector3.Distance(position, a + (b - a) * t);
                if (distance < bestDistance)
                {
                    bestDistance = distance;
                    bestLength = walked + segment * t;
                }
                walked += segment;
            }
            return bestLength / total;
        }

        /// <summary>
        /// The point at coordinate mu (clamped to 0..1): its position, the unit tangent (toward
        /// the path's end), a unit normal (the side of the tangent nearest to world up), and the
        /// clamped coordinate itself.
        /// </summary>
        public void GetClosestPointOnPath(float mu, out Vector3 position, out Vector3 tangent, out Vector3 normal, out float coordinate)
        {
            coordinate = Mathf.Clamp01(mu);
            position = points.Count > 0 ? points[0] : Vector3.zero;
            tangent = Vector3.forward;
            float total = TotalLength();
            if (points.Count >= 2 && total > 0f)
            {
                float target = coordinate * total;
                float walked = 0f;
                for (int i = 1; i < points.Count; i++)
                {
                    Vector3 a = points[i - 1];
                    Vector3 b = points[i];
                    float segment = Vector3.Distance(a, b);
                    if (segment <= 0f)
                    {
                        continue;
                    }
                    tangent = (b - a) * (1f / segment);
                    if (walked + segment >= target || i == points.Count - 1)
                    {
                        position = a + (b - a) * Mathf.Clamp01((target - walked) / segment);
                        break;
                    }
                    walked += segment;
                }
            }
            normal = Perpendicular(tangent, Vector3.up);
            if (normal == Vector3.zero)
            {
                normal = Perpendicular(tangent, Vector3.forward);
            }
        }

        private float TotalLength()
        {
            float total = 0f;
            for (int i = 1; i < points.Count; i++)
            {
                total += Vector3.Distance(points[i - 1], points[i]);
            }
            return total;
        }

        private static float Dot(Vector3 a, Vector3 b)
        {
            return a.x * b.x + a.y * b.y + a.z * b.z;
        }

        /// <summary>
        /// The part of direction at right angles to the unit tangent, made unit length; zero if
        /// direction runs along the tangent.
        /// </summary>
        private static Vector3 Perpendicular(Vector3 tangent, Vector3 direction)
        {
            Vector3 side = direction - tangent * Dot(direction, tangent);
            float length = side.magnitude;
            return length > 1e-5f ? side * (1f / length) : Vector3.zero;
        }
    }
}
