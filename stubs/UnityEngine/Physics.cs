// Stand-in for Unity's physics and input pieces: colliders (as boxes), Rigidbody (integrated in
// the fixed step, no gravity), Collision, Camera (pinhole ScreenPointToRay), Screen,
// Physics.Raycast, Ray, RaycastHit, Bounds, LayerMask and the legacy Input's mouse.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        [SerializeField] private bool colliderEnabled = true;

        public bool enabled
        {
            get { return colliderEnabled; }
            set { colliderEnabled = value; }
        }

        /// <summary>The collider's box in its transform's local space.</summary>
        internal virtual void LocalBox(out Vector3 center, out Vector3 size)
        {
            center = Vector3.zero;
            size = Vector3.one;
        }

        public Bounds bounds
        {
            get
            {
                LocalBox(out Vector3 c, out Vector3 s);
                Vector3 h = s * 0.5f;
                Bounds b = new Bounds(transform.TransformPoint(c), Vector3.zero);
                for (int i = 0; i < 8; i++)
                {
                    Vector3 corner = new Vector3((i & 1) == 0 ? -h.x : h.x, (i & 2) == 0 ? -h.y : h.y, (i & 4) == 0 ? -h.z : h.z);
                    b.Encapsulate(transform.TransformPoint(c + corner));
                }
                return b;
            }
        }
    }

    public class BoxCollider : Collider
    {
        [SerializeField] private Vector3 boxCenter = Vector3.zero;
        [SerializeField] private Vector3 boxSize = Vector3.one;

        public Vector3 size
        {
            get { return boxSize; }
            set { boxSize = value; }
        }

        internal override void LocalBox(out Vector3 c, out Vector3 s)
        {
            c = boxCenter;
            s = boxSize;
        }
    }

    public class CapsuleCollider : Collider
    {
        [SerializeField] private Vector3 capsuleCenter = Vector3.zero;
        [SerializeField] private float capsuleRadius = 0.5f;
        [SerializeField] private float capsuleHeight = 2f;

        /// <summary>
        /// A capsule is treated as its bounding box, both for bounds and for raycasts, unlike
        /// Unity, which tests the rounded capsule shape.
        /// </summary>
        internal override void LocalBox(out Vector3 c, out Vector3 s)
        {
            c = capsuleCenter;
            float d = 2f * capsuleRadius;
            s = new Vector3(d, Math.Max(d, capsuleHeight), d);
        }
    }

    public enum ForceMode
    {
        VelocityChange = 2
    }

    public class Rigidbody : Component
    {
        [SerializeField] private Vector3 linearVelocity;

        public Vector3 velocity
        {
            get { return linearVelocity; }
            set { linearVelocity = value; }
        }

        /// <summary>
        /// The mode is ignored and the force is always added straight to velocity; for
        /// VelocityChange, the only member here, that matches Unity, which also ignores mass in
        /// that mode.
        /// </summary>
        public void AddForce(Vector3 force, ForceMode mode)
        {
            linearVelocity += force;
        }
    }

    /// <summary>The argument of OnCollisionEnter/Stay/Exit; the host builds it.</summary>
    public class Collision
    {
        public Collision(Collider collider)
        {
            this.collider = collider;
        }

        internal Collider collider { get; }

        public GameObject gameObject
        {
            get { return collider == null ? null : collider.gameObject; }
        }

        public Transform transform
        {
            get { return collider == null ? null : collider.transform; }
        }
    }

    public static class Screen
    {
        /// <summary>
        /// The screen is always 1080 by 1920 in this stub, unlike Unity, where width and height
        /// follow the actual window or display.
        /// </summary>
        public static int width { get; } = 1080;
        public static int height { get; } = 1920;
    }

    public class Camera : Behaviour
    {
        [SerializeField] private float fov = 60f;

        public float fieldOfView
        {
            get { return fov; }
            set { fov = value; }
        }

        public float aspect
        {
            get { return Screen.height == 0 ? 1f : (float)Screen.width / Screen.height; }
        }

        /// <summary>The first enabled camera on an active object tagged "MainCamera".</summary>
        public static Camera main
        {
            get
            {
                foreach (Camera c in Engine.AllComponents<Camera>())
                {
                    if (c.enabled && c.gameObject.activeInHierarchy && c.CompareTag("MainCamera"))
                    {
                        return c;
                    }
                }
                return null;
            }
        }

        public Ray ScreenPointToRay(Vector3 pos)
        {
            float nx = pos.x / Math.Max(1, Screen.width) * 2f - 1f;
            float ny = pos.y / Math.Max(1, Screen.height) * 2f - 1f;
            float tanHalf = (float)Math.Tan(fov * 0.5f * Mathf.Deg2Rad);
            Vector3 local = new Vector3(nx * tanHalf * aspect, ny * tanHalf, 1f);
            // The ray starts at the camera's position, unlike Unity, where ScreenPointToRay starts
            // the ray on the near clip plane; only perspective projection is modelled.
            return new Ray(transform.position, transform.rotation * local);
        }

        /// <summary>Screen pixel of a world point (z is the depth along the camera's forward).</summary>
        public Vector3 WorldToScreenPoint(Vector3 world)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (world - transform.position);
            float tanHalf = (float)Math.Tan(fov * 0.5f * Mathf.Deg2Rad);
            float depth = local.z == 0f ? 1e-6f : local.z;
            float nx = local.x / (depth * tanHalf * aspect);
            float ny = local.y / (depth * tanHalf);
            return new Vector3((nx + 1f) * 0.5f * Screen.width, (ny + 1f) * 0.5f * Screen.height, local.z);
        }
    }

    public struct Ray
    {
        private Vector3 dir;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            dir = direction.normalized;
        }

        internal Vector3 origin { get; set; }

        internal Vector3 direction
        {
            get { return dir; }
            set { dir = value.normalized; }
        }

        public Vector3 GetPoint(float distance)
        {
            return origin + dir * distance;
        }
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
    }

    public struct Bounds
    {
        public Bounds(Vector3 center, Vector3 size)
        {
            this.center = center;
            extents = size * 0.5f;
        }

        internal Vector3 center { get; set; }
        internal Vector3 extents { get; set; }

        internal Vector3 min => center - extents;
        internal Vector3 max => center + extents;

        internal void Encapsulate(Vector3 p)
        {
            Vector3 mn = Min(min, p);
            Vector3 mx = Max(max, p);
            center = (mn + mx) * 0.5f;
            extents = (mx - mn) * 0.5f;
        }

        public bool Contains(Vector3 p)
        {
            Vector3 mn = min;
            Vector3 mx = max;
            return p.x >= mn.x && p.x <= mx.x && p.y >= mn.y && p.y <= mx.y && p.z >= mn.z && p.z <= mx.z;
        }

        private static Vector3 Min(Vector3 a, Vector3 b) => new Vector3(Math.Min(a.x, b.x), Math.Min(a.y, b.y), Math.Min(a.z, b.z));
        private static Vector3 Max(Vector3 a, Vector3 b) => new Vector3(Math.Max(a.x, b.x), Math.Max(a.y, b.y), Math.Max(a.z, b.z));
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            return Raycast(ray, out hitInfo, float.PositiveInfinity);
        }

        /// <summary>Nearest hit among enabled colliders of active objects, each seen as its box.</summary>
        internal static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default(RaycastHit);
            float best = maxDistance;
            bool found = false;
            foreach (Collider c in Engine.AllComponents<Collider>())
            {
                if (!c.enabled || !c.gameObject.activeInHierarchy)
                {
                    continue;
                }
                if (Intersect(c, ray, out float t) && t <= best)
                {
                    best = t;
                    found = true;
                    hitInfo = new RaycastHit { collider = c };
                }
            }
            return found;
        }

        private static bool Intersect(Collider c, Ray ray, out float distance)
        {
            distance = 0f;
            c.LocalBox(out Vector3 center, out Vector3 size);
            Transform tr = c.transform;
            Vector3 o = tr.InverseTransformPoint(ray.origin);
            Vector3 far = tr.InverseTransformPoint(ray.origin + ray.direction);
            Vector3 d = far - o;
            Vector3 mn = center - size * 0.5f;
            Vector3 mx = center + size * 0.5f;
            float tmin = float.NegativeInfinity;
            float tmax = float.PositiveInfinity;
            for (int axis = 0; axis < 3; axis++)
            {
                float oa = axis == 0 ? o.x : (axis == 1 ? o.y : o.z);
                float da = axis == 0 ? d.x : (axis == 1 ? d.y : d.z);
                float lo = axis == 0 ? mn.x : (axis == 1 ? mn.y : mn.z);
                float hi = axis == 0 ? mx.x : (axis == 1 ? mx.y : mx.z);
                if (Math.Abs(da) < 1e-9f)
                {
                    if (oa < lo || oa > hi)
                    {
                        return false;
                    }
                    continue;
                }
                float t1 = (lo - oa) / da;
                float t2 = (hi - oa) / da;
                if (t1 > t2)
                {
                    (t1, t2) = (t2, t1);
                }
                tmin = Math.Max(tmin, t1);
                tmax = Math.Min(tmax, t2);
                if (tmin > tmax)
                {
                    return false;
                }
            }
            if (tmax < 0f)
            {
                return false;
            }
            // a ray starting inside a box does not hit it, as in Unity
            if (tmin < 0f)
            {
                return false;
            }
            distance = tmin;
            return true;
        }
    }

    public struct LayerMask
    {
        private static readonly Dictionary<string, int> layers = new Dictionary<string, int>
        {
            { "Default", 0 },
            { "Grab", 8 }
        };

        public static int NameToLayer(string layerName)
        {
            // Only Default and Grab are known, so Unity's built-in layers such as UI or Water give
            // -1 here, while Unity returns their numbers.
            return layerName != null && layers.TryGetValue(layerName, out int l) ? l : -1;
        }
    }

    /// <summary>Unity's legacy Input: the host sets the mouse position.</summary>
    public static class Input
    {
        public static Vector3 mousePosition { get; set; }
    }
}
