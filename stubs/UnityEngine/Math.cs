// Stand-in for UnityEngine's math types (Vector2, Vector3, Quaternion, Color, Mathf, Random).
// Quaternion keeps the Euler angles it was made from, so eulerAngles gives them back exactly.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public static Vector2 zero => new Vector2(0, 0);
        public static Vector2 one => new Vector2(1, 1);
        public static Vector2 up => new Vector2(0, 1);
        public static Vector2 down => new Vector2(0, -1);
        public static Vector2 left => new Vector2(-1, 0);
        public static Vector2 right => new Vector2(1, 0);

        public float magnitude => (float)Math.Sqrt(x * x + y * y);
        public Vector2 normalized => magnitude > 1e-5f ? this / magnitude : zero;

        public static float Distance(Vector2 a, Vector2 b) => (a - b).magnitude;

        public static Vector2 MoveTowards(Vector2 current, Vector2 target, float maxDistanceDelta)
        {
            Vector2 delta = target - current;
            float distance = delta.magnitude;
            return distance <= maxDistanceDelta || distance == 0 ? target : current + delta / distance * maxDistanceDelta;
        }

        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
        public static Vector2 operator -(Vector2 a) => new Vector2(-a.x, -a.y);
        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
        public static Vector2 operator *(float d, Vector2 a) => new Vector2(a.x * d, a.y * d);
        public static Vector2 operator /(Vector2 a, float d) => new Vector2(a.x / d, a.y / d);
        public static bool operator ==(Vector2 a, Vector2 b) => (a - b).magnitude < 1e-5f;
        public static bool operator !=(Vector2 a, Vector2 b) => !(a == b);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);

        public override bool Equals(object other) => other is Vector2 v && this == v;
        public override int GetHashCode() => x.GetHashCode() ^ y.GetHashCode() << 2;
        public override string ToString() => $"({x:F2}, {y:F2})";
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 one => new Vector3(1, 1, 1);
        public static Vector3 left => new Vector3(-1, 0, 0);
        public static Vector3 right => new Vector3(1, 0, 0);

        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

        public static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
        public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
        /// <summary>
        /// The t argument is not clamped in this stub, unlike Unity's Vector3.Lerp, which clamps t
        /// to 0..1; for example, t = 2 gives a + 2(b - a).
        /// </summary>
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * t;

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator *(float d, Vector3 a) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static bool operator ==(Vector3 a, Vector3 b) => (a - b).magnitude < 1e-5f;
        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);

        public override bool Equals(object other) => other is Vector3 v && this == v;
        public override int GetHashCode() => x.GetHashCode() ^ y.GetHashCode() << 2 ^ z.GetHashCode() >> 2;
        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;
        private Vector3 euler;
        private bool exact;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x; this.y = y; this.z = z; this.w = w;
            euler = Vector3.zero;
            exact = false;
        }

        public static Quaternion identity => Euler(0, 0, 0);

        public static Quaternion Euler(Vector3 angles) => Euler(angles.x, angles.y, angles.z);

        public static Quaternion Euler(float x, float y, float z)
        {
            Quaternion q = Axis(0, 1, 0, y) * Axis(1, 0, 0, x) * Axis(0, 0, 1, z);
            q.euler = new Vector3(Normalize(x), Normalize(y), Normalize(z));
            q.exact = true;
            return q;
        }

        public static Quaternion FromToRotation(Vector3 from, Vector3 to)
        {
            Vector3 axis = Vector3.Cross(from, to);
            float angle = (float)(Math.Atan2(axis.magnitude, Vector3.Dot(from, to)) * 180 / Math.PI);
            if (axis.magnitude < 1e-6f)
            {
                axis = Math.Abs(from.x) < 0.9f ? Vector3.Cross(from, Vector3.right) : Vector3.Cross(from, new Vector3(0, 1));
            }
            axis = axis * (1 / axis.magnitude);
            return Axis(axis.x, axis.y, axis.z, angle);
        }

        public Vector3 eulerAngles
        {
            get
            {
                if (exact)
                {
                    return euler;
                }
                float ex = (float)Math.Asin(Math.Clamp(-2 * (y * z - w * x), -1, 1));
                float ey = (float)Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
                float ez = (float)Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
                const float deg = (float)(180 / Math.PI);
                return new Vector3(Normalize(ex * deg), Normalize(ey * deg), Normalize(ez * deg));
            }
        }

        private bool IsIdentity => exact && euler == Vector3.zero;

        private static float Normalize(float angle)
        {
            angle %= 360;
            return angle < 0 ? angle + 360 : angle;
        }

        private static Quaternion Axis(float ax, float ay, float az, float degrees)
        {
            double half = degrees * Math.PI / 360;
            float s = (float)Math.Sin(half);
            return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
        }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            if (a.IsIdentity)
            {
                return b;
            }
            if (b.IsIdentity)
            {
                return a;
            }
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
                a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Vector3 u = new Vector3(q.x, q.y, q.z);
            Vector3 t = Vector3.Cross(u, v) * 2;
            return v + t * q.w + Vector3.Cross(u, t);
        }

        internal Quaternion Inverse() => IsIdentity ? this : new Quaternion(-x, -y, -z, w);

        /// <summary>
        /// This stub prints the Euler angles, while Unity's Quaternion.ToString prints the x, y, z
        /// and w components.
        /// </summary>
        public override string ToString() => eulerAngles.ToString();
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color white => new Color(1, 1, 1, 1);
        public static Color red => new Color(1, 0, 0, 1);

        /// <summary>
        /// The t argument is not clamped in this stub, unlike Unity's Color.Lerp, which clamps t to
        /// 0..1.
        /// </summary>
        public static Color Lerp(Color a, Color b, float t) => new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);

        /// <summary>
        /// Here colours are equal when the sum of the absolute channel differences is under 1e-4.
        /// Unity instead compares them as Vector4, with a Euclidean distance under about 1e-5.
        /// </summary>
        public static bool operator ==(Color a, Color b) => Math.Abs(a.r - b.r) + Math.Abs(a.g - b.g) + Math.Abs(a.b - b.b) + Math.Abs(a.a - b.a) < 1e-4f;
        public static bool operator !=(Color a, Color b) => !(a == b);
        public override bool Equals(object other) => other is Color c && this == c;
        public override int GetHashCode() => r.GetHashCode() ^ g.GetHashCode() ^ b.GetHashCode() ^ a.GetHashCode();
        public override string ToString() => $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
    }

    public static class Mathf
    {
        public static float Abs(float f) => Math.Abs(f);
        /// <summary>
        /// Math.Clamp throws ArgumentException when min &gt; max. Unity's Mathf.Clamp does not
        /// throw in that case.
        /// </summary>
        public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
    }

    public static class Random
    {
        private static System.Random random = new System.Random();

        /// <summary>Seeds the generator, as UnityEngine.Random.InitState does.</summary>
        public static void InitState(int seed) => random = new System.Random(seed);

        /// <summary>
        /// NextDouble never returns 1, so this value is in [0, 1). Unity's Random.value includes
        /// 1.0.
        /// </summary>
        public static float value => (float)random.NextDouble();

        /// <summary>
        /// The result is never max here, because NextDouble is below 1. Unity's float Range
        /// includes max.
        /// </summary>
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);

        public static int Range(int min, int max) => max <= min ? min : random.Next(min, max);
    }
}
