// Stand-in for the Unity engine's physics, with no simulation: bodies keep their velocity, forces add
// to it, and a ray is tested against the enabled box colliders of active objects.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 size { get; set; } = new Vector3(1f, 1f, 1f);
    }

    public enum ForceMode
    {
        Acceleration
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public Vector3 angularVelocity { get; set; }
        public bool isKinematic { get; set; }

        Vector3 pending;

        // An acceleration over one physics step, of 1/60 s, taken into the velocity at the next step.
        public void AddForce(Vector3 force, ForceMode mode) => pending += force * (1f / 60f);

        internal void Step()
        {
            if (!isKinematic)
                velocity += pending;
            pending = new Vector3();
        }
    }

    public struct LayerMask
    {
        public int value;

        public static implicit operator int(LayerMask mask) => mask.value;
        public static implicit operator LayerMask(int value) => new LayerMask { value = value };
    }

    public static class Physics
    {
        const int DefaultRaycastLayers = ~(1 << 2);

        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance) =>
            Raycast(origin, direction, maxDistance, DefaultRaycastLayers);

        /// <summary>True when the ray meets a box within maxDistance; a box the ray starts in is skipped.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance, int layerMask)
        {
            var dir = direction.normalized;
            return Engine.Live<BoxCollider>().Any(box =>
                box.enabled && box.gameObject.activeInHierarchy && (layerMask & (1 << box.gameObject.layer)) != 0
                && Hits(origin, dir, maxDistance, box.transform.position, box.size * 0.5f));
        }

        static bool Hits(Vector3 o, Vector3 d, float max, Vector3 c, Vector3 h)
        {
            float[] oo = { o.x - c.x, o.y - c.y, o.z - c.z }, dd = { d.x, d.y, d.z }, hh = { h.x, h.y, h.z };
            if (Enumerable.Range(0, 3).All(i => Math.Abs(oo[i]) <= hh[i]))
                return false;
            float near = 0f, far = max;
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(dd[i]) < 1e-9f)
                {
                    if (Math.Abs(oo[i]) > hh[i])
                        return false;
                    continue;
                }
                float t1 = (-hh[i] - oo[i]) / dd[i], t2 = (hh[i] - oo[i]) / dd[i];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            return near <= far;
        }
    }
}
