// Stand-in for Unity's 2D physics: Rigidbody2D moves by its velocity each fixed step (a Dynamic
// body also falls), BoxCollider2D is an axis-aligned box, and Physics2D answers line and ray
// queries against the enabled colliders of active objects. Trigger messages are sent by Engine.cs.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum RigidbodyType2D { Dynamic, Kinematic, Static }

    public sealed class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public RigidbodyType2D bodyType = RigidbodyType2D.Dynamic;
        public float gravityScale = 1f;
    }

    public abstract class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;

        internal abstract (Vector2 min, Vector2 max) Box();

        internal bool Overlaps(Collider2D other)
        {
            var (a0, a1) = Box();
            var (b0, b1) = other.Box();
            return a0.x < b1.x && b0.x < a1.x && a0.y < b1.y && b0.y < a1.y;
        }

        /// <summary>Where along from→to the segment enters the box (0 when it starts inside), or null.</summary>
        internal float? Intersect(Vector2 from, Vector2 to)
        {
            var (min, max) = Box();
            float t0 = 0f, t1 = 1f;
            float[] start = { from.x, from.y }, delta = { to.x - from.x, to.y - from.y };
            float[] lo = { min.x, min.y }, hi = { max.x, max.y };
            for (int i = 0; i < 2; i++)
            {
                if (delta[i] == 0f)
                {
                    if (start[i] < lo[i] || start[i] > hi[i]) return null;
                    continue;
                }
                float a = (lo[i] - start[i]) / delta[i], b = (hi[i] - start[i]) / delta[i];
                if (a > b) (a, b) = (b, a);
                t0 = Math.Max(t0, a);
                t1 = Math.Min(t1, b);
                if (t0 > t1) return null;
            }
            return t0 * new Vector2(delta[0], delta[1]).magnitude;
        }
    }

    public sealed class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1f, 1f);

        internal override (Vector2 min, Vector2 max) Box()
        {
            Vector2 centre = (Vector2)transform.position + offset;
            Vector2 half = size * 0.5f;
            return (centre - half, centre + half);
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
    }

    public static class Physics2D
    {
        /// <summary>Every collider the segment crosses, nearest first.</summary>
        public static RaycastHit2D[] LinecastAll(Vector2 start, Vector2 end)
        {
            var hits = new List<RaycastHit2D>();
            foreach (var (c, _) in Engine.Cast(start, end)) hits.Add(new RaycastHit2D { collider = c });
            return hits.ToArray();
        }

        /// <summary>The nearest collider along the ray, or a hit whose collider is null.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance = float.PositiveInfinity)
        {
            float length = direction.magnitude;
            if (length == 0f) return default;
            if (float.IsInfinity(distance)) distance = 1e6f;
            var hits = Engine.Cast(origin, origin + direction * (distance / length));
            return hits.Count == 0 ? default : new RaycastHit2D { collider = hits[0].collider };
        }
    }
}
