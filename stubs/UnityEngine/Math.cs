// Stand-in for Unity's vectors, rotations, colours and Random.
using System;

namespace UnityEngine
{
    public struct Vector2(float x, float y)
    {
        public float x = x, y = y;
        public static Vector2 zero => new(0, 0);
        public static Vector2 operator +(Vector2 a, Vector2 b) => new(a.x + b.x, a.y + b.y);
    }

    public struct Vector3(float x, float y, float z)
    {
        public float x = x, y = y, z = z;
        public static Vector3 zero => new(0, 0, 0);
        public static Vector3 one => new(1, 1, 1);
        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator /(Vector3 a, float d) => new(a.x / d, a.y / d, a.z / d);
        public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            float distance = Distance(current, target);
            return distance <= maxDistanceDelta ? target : current + (target - current) / distance * maxDistanceDelta;
        }
    }

    /// <summary>Holds only the Euler angles.</summary>
    public struct Quaternion
    {
        public Vector3 eulerAngles;
        public static Quaternion Euler(float x, float y, float z) => new() { eulerAngles = new Vector3(x, y, z) };
        public static Quaternion identity => Euler(0, 0, 0);
    }

    public struct Color(float r, float g, float b, float a)
    {
        public float r = r, g = g, b = b, a = a;
        public static Color white => new(1, 1, 1, 1);
        public static Color red => new(1, 0, 0, 1);
        public static Color gray => new(0.5f, 0.5f, 0.5f, 1);
        public static Color operator *(Color c, float f) => new(c.r * f, c.g * f, c.b * f, c.a * f);
    }

    public static class Random
    {
        static readonly System.Random random = new();
        /// <summary>max is excluded; min is returned when they are equal.</summary>
        public static int Range(int min, int max) => min >= max ? min : random.Next(min, max);
        /// <summary>
        /// max is never returned here, while Unity's float Range includes max.
        /// </summary>
        public static float Range(float min, float max) => min + (max - min) * random.NextSingle();
    }
}
