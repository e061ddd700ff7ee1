// Stand-in for UnityEngine's 2D physics: box colliders as the axis-aligned bounds of their scaled and turned
// corners, box casts and simple rigidbodies.
using System.Linq;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        public bool isTrigger;

        internal virtual (Vector2 min, Vector2 max) Bounds() => (transform.position, transform.position);

        internal bool Overlaps((Vector2 min, Vector2 max) box)
        {
            (Vector2 min, Vector2 max) = Bounds();
            return min.x <= box.max.x && box.min.x <= max.x && min.y <= box.max.y && box.min.y <= max.y;
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 offset;
        public Vector2 size = Vector2.one;

        internal override (Vector2 min, Vector2 max) Bounds()
        {
            Vector2[] corners = new[] { new Vector2(-1, -1), new Vector2(-1, 1), new Vector2(1, -1), new Vector2(1, 1) }
                .Select(corner => (Vector2)transform.TransformPoint(offset + new Vector2(corner.x * size.x, corner.y * size.y) / 2))
                .ToArray();
            return (new Vector2(corners.Min(c => c.x), corners.Min(c => c.y)), new Vector2(corners.Max(c => c.x), corners.Max(c => c.y)));
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
    }

    public static class Physics2D
    {
        /// <summary>The colliders that a box swept from origin along direction for distance meets.</summary>
        public static RaycastHit2D[] BoxCastAll(Vector2 origin, Vector2 size, float angle, Vector2 direction, float distance, int layerMask = ~0)
        {
            // The angle is ignored in this stub: the swept area is one axis-aligned box, whereas
            // Unity turns the cast box by angle.
            Vector2 end = origin + direction.normalized * distance;
            Vector2 min = new Vector2(System.Math.Min(origin.x, end.x), System.Math.Min(origin.y, end.y)) - size / 2;
            Vector2 max = new Vector2(System.Math.Max(origin.x, end.x), System.Math.Max(origin.y, end.y)) + size / 2;
            return Engine.Behaviours<Collider2D>()
                .Where(c => c.enabled && (layerMask & 1 << c.gameObject.layer) != 0 && c.Overlaps((min, max)))
                .Select(c => new RaycastHit2D { collider = c })
                .ToArray();
        }
    }

    public class Rigidbody2D : Component
    {
        public bool isKinematic;
        private Vector2 currentVelocity;
        private bool sleeping;

        public Vector2 position
        {
            get => transform.position;
            set => transform.position = value;
        }

        public float rotation
        {
            get => transform.rotation.eulerAngles.z;
            set
            {
                Vector3 euler = transform.rotation.eulerAngles;
                transform.rotation = Quaternion.Euler(euler.x, euler.y, value);
            }
        }

        public Vector2 velocity
        {
            get => currentVelocity;
            set
            {
                currentVelocity = value;
                sleeping = false;
            }
        }

        /// <summary>
        /// Moves at once in this stub; Unity's MovePosition moves the body during the next physics
        /// step.
        /// </summary>
        public void MovePosition(Vector2 position) => this.position = position;

        public void MoveRotation(float angle) => rotation = angle;

        public void Sleep() => sleeping = true;

        public void WakeUp() => sleeping = false;

        /// <summary>
        /// Only velocity moves the body in this stub, with no gravity, which Unity applies to
        /// dynamic bodies.
        /// </summary>
        internal void Simulate(float deltaTime)
        {
            if (!sleeping)
            {
                position += currentVelocity * deltaTime;
            }
        }
    }
}
