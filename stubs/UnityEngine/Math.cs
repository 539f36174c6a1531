// Part of the stand-in for the Unity engine: the math types (Vector2, Vector3, Quaternion,
// Mathf, Random, Rect). It was written from what the project's scripts (src/*.cs) call, plus
// what the rest of the stand-in needs, and it works from the math rather than from Unity's
// source. Only those members are here.
//
// Conventions kept from Unity:
// - Left-handed axes: right = +x, up = +y, forward = +z.
// - Quaternion.Euler takes degrees and rotates about Z first, then X, then Y (all about fixed
//   axes), so Euler(x, y, z) = Euler(0, y, 0) * Euler(x, 0, 0) * Euler(0, 0, z).
// - Quaternion.eulerAngles gives degrees, each in [0, 360).
// - Vector3 == Vector3 is true when the two points are less than 1e-5 apart.
// - ToString prints one decimal place with '.' as the separator, e.g. "(1.0, 2.0, 3.0)".

using System;
using System.Globalization;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 operator +(Vector2 a, Vector2 b)
        {
            return new Vector2(a.x + b.x, a.y + b.y);
        }

        public static Vector2 operator -(Vector2 a, Vector2 b)
        {
            return new Vector2(a.x - b.x, a.y - b.y);
        }

        public static Vector2 operator *(float d, Vector2 a)
        {
            return new Vector2(a.x * d, a.y * d);
        }

        /// <summary>Drops z, as in Unity (used when a screen point is stored in a Vector2).</summary>
        public static implicit operator Vector2(Vector3 v)
        {
            return new Vector2(v.x, v.y);
        }

        /// <summary>Adds z = 0.</summary>
        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0f);
        }

        public override string ToString()
        {
            return "(" + MathFormat.F1(x) + ", " + MathFormat.F1(y) + ")";
        }
    }

    public struct Vector3
    {
        /// <summary>Distance under which two vectors compare equal with ==.</summary>
        private const float EqualityTolerance = 1e-5f;

        /// <summary>Vectors shorter than this normalize to zero.</summary>
        private const float NormalizeEpsilon = 1e-5f;

        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
        public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }
        public static Vector3 up { get { return new Vector3(0f, 1f, 0f); } }
        public static Vector3 down { get { return new Vector3(0f, -1f, 0f); } }
        public static Vector3 left { get { return new Vector3(-1f, 0f, 0f); } }
        public static Vector3 right { get { return new Vector3(1f, 0f, 0f); } }
        public static Vector3 forward { get { return new Vector3(0f, 0f, 1f); } }

        public float magnitude
        {
            get { return (float)Math.Sqrt((double)x * x + (double)y * y + (double)z * z); }
        }

        /// <summary>This vector scaled to length 1, or zero if it is (nearly) zero.</summary>
        public Vector3 normalized
        {
            get { return Normalize(this); }
        }

        public static Vector3 Normalize(Vector3 value)
        {
            float m = value.magnitude;
            if (m > NormalizeEpsilon)
                return value / m;
            return zero;
        }

        public static float Distance(Vector3 a, Vector3 b)
        {
            return (a - b).magnitude;
        }

        public static float Dot(Vector3 a, Vector3 b)
        {
            return a.x * b.x + a.y * b.y + a.z * b.z;
        }

        public static Vector3 Cross(Vector3 a, Vector3 b)
        {
            return new Vector3(
                a.y * b.z - a.z * b.y,
                a.z * b.x - a.x * b.z,
                a.x * b.y - a.y * b.x);
        }

        /// <summary>Component-wise product.</summary>
        public static Vector3 Scale(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator -(Vector3 a)
        {
            return new Vector3(-a.x, -a.y, -a.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        public static Vector3 operator *(float d, Vector3 a)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        public static Vector3 operator /(Vector3 a, float d)
        {
            return new Vector3(a.x / d, a.y / d, a.z / d);
        }

        /// <summary>True when a and b are less than 1e-5 apart (not exact equality).</summary>
        public static bool operator ==(Vector3 a, Vector3 b)
        {
            float dx = a.x - b.x;
            float dy = a.y - b.y;
            float dz = a.z - b.z;
            return dx * dx + dy * dy + dz * dz < EqualityTolerance * EqualityTolerance;
        }

        public static bool operator !=(Vector3 a, Vector3 b)
        {
            return !(a == b);
        }

        /// <summary>Exact component equality (unlike ==), so it agrees with GetHashCode.</summary>
        public override bool Equals(object other)
        {
            if (!(other is Vector3))
                return false;
            Vector3 v = (Vector3)other;
            return x.Equals(v.x) && y.Equals(v.y) && z.Equals(v.z);
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(x, y, z);
        }

        public override string ToString()
        {
            return "(" + MathFormat.F1(x) + ", " + MathFormat.F1(y) + ", " + MathFormat.F1(z) + ")";
        }
    }

    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity { get { return new Quaternion(0f, 0f, 0f, 1f); } }

        /// <summary>
        /// Rotation of z degrees about the z axis, then x degrees about the x axis, then y
        /// degrees about the y axis.
        /// </summary>
        public static Quaternion Euler(float x, float y, float z)
        {
            return AxisRotation(0, y) * AxisRotation(1, x) * AxisRotation(2, z);
        }

        public static Quaternion Euler(Vector3 euler)
        {
            return Euler(euler.x, euler.y, euler.z);
        }

        /// <summary>
        /// The angles in degrees, each in [0, 360), that Euler turns back into this rotation.
        /// x is kept in [0, 90] or [270, 360); at exactly x = 90 or 270 (gimbal lock) z is
        /// reported as 0 and y carries the whole turn.
        /// </summary>
        public Vector3 eulerAngles
        {
            get
            {
                // Rotation matrix entries of the normalized quaternion. For R = Ry(b) Rx(a) Rz(c):
                //   m12 = -sin a,  m02 = sin b cos a,  m22 = cos b cos a,
                //   m10 = cos a sin c,  m11 = cos a cos c,
                // and when cos a = 0: m00 = cos(b -/+ c), m20 = -sin(b -/+ c).
                double qx = x, qy = y, qz = z, qw = w;
                double n = Math.Sqrt(qx * qx + qy * qy + qz * qz + qw * qw);
                if (n < 1e-12)
                    return Vector3.zero;
                qx /= n; qy /= n; qz /= n; qw /= n;

                double m12 = 2.0 * (qy * qz - qw * qx);
                double m02 = 2.0 * (qx * qz + qw * qy);
                double m22 = 1.0 - 2.0 * (qx * qx + qy * qy);
                double sinA = -m12;
                double cosA = Math.Sqrt(m02 * m02 + m22 * m22); // |cos a|, and a is in [-90, 90]
                double a, b, c;
                if (cosA > 1e-6)
                {
                    double m10 = 2.0 * (qx * qy + qw * qz);
                    double m11 = 1.0 - 2.0 * (qx * qx + qz * qz);
                    a = Math.Atan2(sinA, cosA);
                    b = Math.Atan2(m02, m22);
                    c = Math.Atan2(m10, m11);
                }
                else
                {
                    // Gimbal lock: only b -/+ c is determined, so c is taken as 0.
                    double m00 = 1.0 - 2.0 * (qy * qy + qz * qz);
                    double m20 = 2.0 * (qx * qz - qw * qy);
                    a = sinA > 0 ? Math.PI / 2 : -Math.PI / 2;
                    b = Math.Atan2(-m20, m00);
                    c = 0.0;
                }
                const double toDeg = 180.0 / Math.PI;
                return new Vector3(
                    WrapDegrees(a * toDeg),
                    WrapDegrees(b * toDeg),
                    WrapDegrees(c * toDeg));
            }
        }

        /// <summary>
        /// Rotation whose forward (+z) points along forward and whose up (+y) lies in the plane
        /// of forward and upwards. A zero forward gives identity. If upwards is parallel to
        /// forward, the shortest rotation taking +z onto forward is returned.
        /// </summary>
        public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
        {
            Vector3 f = forward.normalized;
            if (f.x == 0f && f.y == 0f && f.z == 0f)
                return identity;
            Vector3 r = Vector3.Cross(upwards, f);
            if (r.magnitude < 1e-6f)
                return FromForward(f);
            r = r.normalized;
            Vector3 u = Vector3.Cross(f, r);
            // Columns of the rotation matrix are r (x axis), u (y axis), f (z axis).
            return FromBasis(r, u, f);
        }

        /// <summary>The inverse rotation (conjugate divided by the squared norm).</summary>
        public static Quaternion Inverse(Quaternion q)
        {
            float n = q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w;
            if (n <= 0f)
                return identity;
            return new Quaternion(-q.x / n, -q.y / n, -q.z / n, q.w / n);
        }

        /// <summary>Composition: (a * b) applies b first, then a.</summary>
        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
                a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }

        /// <summary>Rotates the point v by q.</summary>
        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            // v' = v + w t + u x t, with u = (x, y, z) and t = 2 (u x v).
            Vector3 u = new Vector3(q.x, q.y, q.z);
            Vector3 t = 2f * Vector3.Cross(u, v);
            return v + q.w * t + Vector3.Cross(u, t);
        }

        public override string ToString()
        {
            return "(" + MathFormat.F1(x) + ", " + MathFormat.F1(y) + ", " + MathFormat.F1(z) + ", "
                + MathFormat.F1(w) + ")";
        }

        /// <summary>Rotation of degrees about axis 0 = y, 1 = x, 2 = z.</summary>
        private static Quaternion AxisRotation(int axis, float degrees)
        {
            double half = degrees * (Math.PI / 180.0) * 0.5;
            float s = (float)Math.Sin(half);
            float c = (float)Math.Cos(half);
            switch (axis)
            {
                case 0: return new Quaternion(0f, s, 0f, c);
                case 1: return new Quaternion(s, 0f, 0f, c);
                default: return new Quaternion(0f, 0f, s, c);
            }
        }

        private static float WrapDegrees(double degrees)
        {
            double d = degrees % 360.0;
            if (d < 0)
                d += 360.0;
            float f = (float)d;
            // Values a hair under 360 round to 360 in float; report them as 0.
            return f >= 360f ? 0f : f;
        }

        /// <summary>Shortest rotation taking +z onto the unit vector f.</summary>
        private static Quaternion FromForward(Vector3 f)
        {
            Vector3 z = new Vector3(0f, 0f, 1f);
            float d = Vector3.Dot(z, f);
            if (d < -0.999999f)
                return new Quaternion(0f, 1f, 0f, 0f); // half turn about y
            Vector3 axis = Vector3.Cross(z, f);
            // q = (axis, 1 + d) normalized is the rotation by the angle between z and f.
            Quaternion q = new Quaternion(axis.x, axis.y, axis.z, 1f + d);
            float n = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
            return new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n);
        }

        /// <summary>Quaternion of the rotation matrix whose columns are the unit vectors c0, c1, c2.</summary>
        private static Quaternion FromBasis(Vector3 c0, Vector3 c1, Vector3 c2)
        {
            double m00 = c0.x, m10 = c0.y, m20 = c0.z;
            double m01 = c1.x, m11 = c1.y, m21 = c1.z;
            double m02 = c2.x, m12 = c2.y, m22 = c2.z;
            double trace = m00 + m11 + m22;
            double qx, qy, qz, qw;
            if (trace > 0)
            {
                double s = Math.Sqrt(trace + 1.0) * 2.0; // s = 4w
                qw = 0.25 * s;
                qx = (m21 - m12) / s;
                qy = (m02 - m20) / s;
                qz = (m10 - m01) / s;
            }
            else if (m00 > m11 && m00 > m22)
            {
                double s = Math.Sqrt(1.0 + m00 - m11 - m22) * 2.0; // s = 4x
                qw = (m21 - m12) / s;
                qx = 0.25 * s;
                qy = (m01 + m10) / s;
                qz = (m02 + m20) / s;
            }
            else if (m11 > m22)
            {
                double s = Math.Sqrt(1.0 + m11 - m00 - m22) * 2.0; // s = 4y
                qw = (m02 - m20) / s;
                qx = (m01 + m10) / s;
                qy = 0.25 * s;
                qz = (m12 + m21) / s;
            }
            else
            {
                double s = Math.Sqrt(1.0 + m22 - m00 - m11) * 2.0; // s = 4z
                qw = (m10 - m01) / s;
                qx = (m02 + m20) / s;
                qy = (m12 + m21) / s;
                qz = 0.25 * s;
            }
            double n = Math.Sqrt(qx * qx + qy * qy + qz * qz + qw * qw);
            return new Quaternion((float)(qx / n), (float)(qy / n), (float)(qz / n), (float)(qw / n));
        }
    }

    public static class Mathf
    {
        public const float PI = (float)Math.PI;
        public const float Deg2Rad = (float)(Math.PI / 180.0);

        public static float Abs(float f) { return Math.Abs(f); }
        public static int Abs(int value) { return Math.Abs(value); }

        public static float Floor(float f) { return (float)Math.Floor(f); }
        public static int FloorToInt(float f) { return (int)Math.Floor(f); }

        public static float Sqrt(float f) { return (float)Math.Sqrt(f); }

        public static float Max(float a, float b) { return a > b ? a : b; }
        public static int Max(int a, int b) { return a > b ? a : b; }

        public static float Clamp(float value, float min, float max)
        {
            if (value < min) return min;
            if (value > max) return max;
            return value;
        }
    }

    /// <summary>Shared random source, unseeded.</summary>
    public static class Random
    {
        private static System.Random rng = new System.Random();

        /// <summary>An int in [min, max): max is excluded. Returns min when max &lt;= min.</summary>
        public static int Range(int min, int max)
        {
            if (max <= min)
                return min;
            return rng.Next(min, max);
        }
    }

    public struct Rect
    {
        private float m_x;
        private float m_y;
        private float m_width;
        private float m_height;

        public Rect(float x, float y, float width, float height)
        {
            m_x = x;
            m_y = y;
            m_width = width;
            m_height = height;
        }

        public float x { get { return m_x; } set { m_x = value; } }
        public float y { get { return m_y; } set { m_y = value; } }
        public float width { get { return m_width; } set { m_width = value; } }
        public float height { get { return m_height; } set { m_height = value; } }
    }

    internal static class MathFormat
    {
        /// <summary>One decimal place, invariant culture: 1 -> "1.0", -0.25 -> "-0.3".</summary>
        internal static string F1(float f)
        {
            return f.ToString("F1", CultureInfo.InvariantCulture);
        }
    }
}
