// Stand-in for Unity's math, time and log types (not the engine): only what the game's scripts use.
using System;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero
        {
            get { return new Vector3(0, 0, 0); }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        /// <summary>
        /// t is clamped to 0..1.
        /// </summary>
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            return a + (b - a) * Math.Clamp(t, 0f, 1f);
        }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        /// <summary>
        /// Private here, unlike Unity, where this constructor is public.
        /// </summary>
        Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity
        {
            get { return new Quaternion(0, 0, 0, 1); }
        }

        /// <summary>
        /// Unity's order: z first, then x, then y.
        /// </summary>
        public static Quaternion Euler(float x, float y, float z)
        {
            return AngleAxis(y, new Vector3(0, 1, 0)) * AngleAxis(x, new Vector3(1, 0, 0)) * AngleAxis(z, new Vector3(0, 0, 1));
        }

        /// <summary>
        /// Internal here, unlike Unity, where AngleAxis is public.
        /// </summary>
        internal static Quaternion AngleAxis(float angle, Vector3 axis)
        {
            float length = (float)Math.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
            double half = angle * Math.PI / 360;
            float s = (float)Math.Sin(half) / length;
            return new Quaternion(axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos(half));
        }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
                a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Vector3 u = new Vector3(q.x, q.y, q.z);
            Vector3 t = Cross(u, v) * 2;
            return v + t * q.w + Cross(u, t);
        }

        static Vector3 Cross(Vector3 a, Vector3 b)
        {
            return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public static class Mathf
    {
        public const float Infinity = float.PositiveInfinity;
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        /// <summary>
        /// max is excluded; min when max is not above it.
        /// </summary>
        public static int Range(int min, int max)
        {
            return min < max ? random.Next(min, max) : min;
        }

        public static Vector3 insideUnitSphere
        {
            get
            {
                while (true)
                {
                    Vector3 p = new Vector3((float)random.NextDouble() * 2 - 1, (float)random.NextDouble() * 2 - 1, (float)random.NextDouble() * 2 - 1);
                    if (p.x * p.x + p.y * p.y + p.z * p.z <= 1)
                    {
                        return p;
                    }
                }
            }
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Debug
    {
        /// <summary>
        /// Writes the message to standard output with Console.WriteLine, unlike Unity, which sends
        /// it to its log and Console window.
        /// </summary>
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}
