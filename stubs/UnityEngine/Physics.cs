// Stand-in for the Unity engine's 2D and 3D physics: rays against box and circle (sphere) colliders that do not
// rotate, Rigidbody2D moved by its velocity, and OnCollisionEnter2D when two enabled Collider2D first touch.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Raycasts check every enabled collider on a live object whose layer passes the mask, and keep
    /// the nearest entry distance, using the shared box and sphere entry functions. Each
    /// Physics2D.Step moves all Rigidbody2D bodies first, then tests every pair of colliders on
    /// different objects, and sends OnCollisionEnter2D only for pairs that were not touching on the
    /// previous step.
    /// </summary>
    public class Collider2D : Behaviour
    {
        internal virtual Vector2 half => Vector2.zero;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
        internal override Vector2 half => size * 0.5f;
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        private Vector2 force;
        public void AddForce(Vector2 f) => force += f;

        /// <summary>
        /// Unlike Unity, the force is added as an acceleration without dividing by mass, and no
        /// gravity is applied.
        /// </summary>
        internal void Step(float dt)
        {
            velocity += force * dt;
            force = Vector2.zero;
            transform.position += (Vector3)(velocity * dt);
        }
    }

    public class Collision2D
    {
        public Collider2D collider;
        public GameObject gameObject => collider.gameObject;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
        public Vector2 point;
        public float distance;
        public Transform transform => collider?.transform;
        public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
    }

    public static class Physics2D
    {
        private static readonly HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance = float.PositiveInfinity, int layerMask = ~4)
        {
            Vector2 d = direction.normalized;
            var best = new RaycastHit2D { distance = float.PositiveInfinity };
            foreach (var c in Colliders().Where(c => (layerMask & (1 << c.gameObject.layer)) != 0))
            {
                Vector2 centre = c.transform.position;
                float t = c is CircleCollider2D circle
                    ? Physics.SphereEntry(origin, d, centre, circle.radius)
                    : Physics.BoxEntry(origin, d, centre, c.half);
                if (t <= distance && t < best.distance) best = new RaycastHit2D { collider = c, distance = t, point = origin + d * t };
            }
            return best.collider is null ? default : best;
        }

        private static List<Collider2D> Colliders()
            => Host.Live().SelectMany(g => g.components.OfType<Collider2D>()).Where(c => c.enabled).ToList();

        internal static void Step(float dt)
        {
            foreach (var body in Host.Live().SelectMany(g => g.components.OfType<Rigidbody2D>()).ToList()) body.Step(dt);
            var colliders = Colliders();
            var now = new HashSet<(Collider2D, Collider2D)>();
            // Pairs are found even when neither object has a Rigidbody2D, which Unity needs before
            // it reports a collision.
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                    if (colliders[i].gameObject != colliders[j].gameObject && Touch(colliders[i], colliders[j]))
                        now.Add((colliders[i], colliders[j]));
            var began = now.Where(p => !touching.Contains(p)).ToList();
            touching.Clear();
            touching.UnionWith(now);
            foreach (var (a, b) in began)
            {
                Tell(a, b);
                Tell(b, a);
            }
        }

        /// <summary>
        /// Disabled MonoBehaviours are skipped here, whereas Unity also sends collision messages to
        /// disabled ones.
        /// </summary>
        private static void Tell(Collider2D self, Collider2D other)
        {
            foreach (var m in self.gameObject.components.OfType<MonoBehaviour>().ToList())
                if (m.enabled) Host.Send(m, "OnCollisionEnter2D", new Collision2D { collider = other });
        }

        private static bool Touch(Collider2D a, Collider2D b)
        {
            Vector2 pa = a.transform.position, pb = b.transform.position;
            if (a is CircleCollider2D ca && b is CircleCollider2D cb) return (pa - pb).magnitude <= ca.radius + cb.radius;
            if (a is CircleCollider2D) return Touch(b, a);
            if (b is CircleCollider2D c)
            {
                var nearest = new Vector2(Math.Clamp(pb.x, pa.x - a.half.x, pa.x + a.half.x), Math.Clamp(pb.y, pa.y - a.half.y, pa.y + a.half.y));
                return (nearest - pb).magnitude <= c.radius;
            }
            return Math.Abs(pa.x - pb.x) <= a.half.x + b.half.x && Math.Abs(pa.y - pb.y) <= a.half.y + b.half.y;
        }
    }

    public class Collider : Behaviour
    {
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
        public float distance;
        public Transform transform => collider?.transform;
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = ~4)
        {
            hitInfo = new RaycastHit { distance = float.PositiveInfinity };
            foreach (var c in Host.Live().Where(g => (layerMask & (1 << g.layer)) != 0).SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled))
            {
                float t = c is SphereCollider s
                    ? SphereEntry(ray.origin, ray.direction, c.transform.position, s.radius)
                    : BoxEntry(ray.origin, ray.direction, c.transform.position, ((c as BoxCollider)?.size ?? Vector3.zero) * 0.5f);
                if (t <= maxDistance && t < hitInfo.distance) hitInfo = new RaycastHit { collider = c, distance = t, point = ray.origin + ray.direction * t };
            }
            return hitInfo.collider is not null;
        }

        // Distance along a unit direction to where the ray enters the box (0 when it starts inside), or infinity.
        internal static float BoxEntry(Vector3 o, Vector3 d, Vector3 centre, Vector3 half)
        {
            float near = 0, far = float.PositiveInfinity;
            float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, lo = { centre.x - half.x, centre.y - half.y, centre.z - half.z }, hi = { centre.x + half.x, centre.y + half.y, centre.z + half.z };
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(ds[i]) < 1e-9f)
                {
                    if (os[i] < lo[i] || os[i] > hi[i]) return float.PositiveInfinity;
                    continue;
                }
                float t1 = (lo[i] - os[i]) / ds[i], t2 = (hi[i] - os[i]) / ds[i];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            return near <= far ? near : float.PositiveInfinity;
        }

        internal static float SphereEntry(Vector3 o, Vector3 d, Vector3 centre, float radius)
        {
            Vector3 m = o - centre;
            float b = Vector3.Dot(m, d), c = Vector3.Dot(m, m) - radius * radius;
            if (c <= 0) return 0;
            float disc = b * b - c;
            if (b > 0 || disc < 0) return float.PositiveInfinity;
            return -b - (float)Math.Sqrt(disc);
        }
    }
}
