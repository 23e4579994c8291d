// Stand-in for the Unity engine (Unity itself can't be had here): its vector, rotation and matrix
// types, handing on to System.Numerics where it fits. Matrices apply to column vectors, as Unity's do.
using System;
using System.Linq;
using N = System.Numerics;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 zero => new Vector2(0, 0);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        internal Vector3(N.Vector3 v) : this(v.X, v.Y, v.Z) { }

        internal N.Vector3 n => new N.Vector3(x, y, z);

        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 forward => new Vector3(0, 0, 1);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.n + b.n);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.n - b.n);
        public static Vector3 operator -(Vector3 a) => new Vector3(-a.n);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.n * d);
        public static Vector3 operator *(float d, Vector3 a) => a * d;
        public static implicit operator Vector4(Vector3 v) => new Vector4(v.x, v.y, v.z, 0);

        public static float Distance(Vector3 a, Vector3 b) => N.Vector3.Distance(a.n, b.n);

        public static float Dot(Vector3 a, Vector3 b) => N.Vector3.Dot(a.n, b.n);

        public void Normalize() => this = n.Length() > 1e-5f ? new Vector3(N.Vector3.Normalize(n)) : zero;

        /// <summary>
        /// Trailing zeros are dropped here, so a forward of +x prints as "(1, 0, 0)". Unity instead
        /// prints a fixed number of decimals.
        /// </summary>
        public override string ToString() => $"({x:0.###}, {y:0.###}, {z:0.###})";
    }

    public struct Vector4
    {
        public float x, y, z, w;

        public Vector4(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Vector4 operator *(Vector4 a, float d) => new Vector4(a.x * d, a.y * d, a.z * d, a.w * d);

        public static float Dot(Vector4 a, Vector4 b) => a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;

        public override string ToString() => $"({x:0.###}, {y:0.###}, {z:0.###}, {w:0.###})";
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        Quaternion(N.Quaternion q) : this(q.X, q.Y, q.Z, q.W) { }

        internal N.Quaternion n => new N.Quaternion(x, y, z, w);

        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        /// <summary>The rotation that turns Vector3.forward (+z) to forward, keeping Vector3.up up.</summary>
        public static Quaternion LookRotation(Vector3 forward)
        {
            if (forward.n.Length() < 1e-5f)
                return identity;
            var z = N.Vector3.Normalize(forward.n);
            var x = N.Vector3.Normalize(N.Vector3.Cross(N.Vector3.UnitY, z));
            var y = N.Vector3.Cross(z, x);
            return new Quaternion(N.Quaternion.CreateFromRotationMatrix(
                new N.Matrix4x4(x.X, x.Y, x.Z, 0, y.X, y.Y, y.Z, 0, z.X, z.Y, z.Z, 0, 0, 0, 0, 1)));
        }

        public static Quaternion Slerp(Quaternion a, Quaternion b, float t) =>
            new Quaternion(N.Quaternion.Slerp(a.n, b.n, Math.Clamp(t, 0, 1)));

        public static Vector3 operator *(Quaternion rotation, Vector3 point) =>
            new Vector3(N.Vector3.Transform(point.n, rotation.n));

        public override string ToString() => $"({x:0.###}, {y:0.###}, {z:0.###}, {w:0.###})";
    }

    public struct Matrix4x4
    {
        internal N.Matrix4x4 m;

        /// <summary>Column-major, as in Unity: index = row + 4 * column.</summary>
        public float this[int index]
        {
            get => m[index % 4, index / 4];
            set => m[index % 4, index / 4] = value;
        }

        public Matrix4x4 inverse
        {
            get
            {
                N.Matrix4x4.Invert(m, out var result);
                return new Matrix4x4 { m = result };
            }
        }

        public static Vector4 operator *(Matrix4x4 a, Vector4 v)
        {
            var r = N.Vector4.Transform(new N.Vector4(v.x, v.y, v.z, v.w), N.Matrix4x4.Transpose(a.m));
            return new Vector4(r.X, r.Y, r.Z, r.W);
        }

        public Vector3 MultiplyPoint(Vector3 point)
        {
            var r = this * new Vector4(point.x, point.y, point.z, 1);
            return new Vector3(r.x, r.y, r.z) * (1 / r.w);
        }

        public Vector3 MultiplyVector(Vector3 vector)
        {
            var r = this * (Vector4)vector;
            return new Vector3(r.x, r.y, r.z);
        }

        public override string ToString()
        {
            var m = this.m;
            return "[" + string.Join("; ", Enumerable.Range(0, 4).Select(row =>
                string.Join(" ", Enumerable.Range(0, 4).Select(column => m[row, column].ToString("0.###"))))) + "]";
        }
    }

    public static class Mathf
    {
        public static float Sign(float f) => f >= 0 ? 1 : -1;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>Maximum excluded.</summary>
        public static int Range(int min, int max) => random.Next(min, max);

        /// <summary>
        /// NextDouble stays below 1, so the result is never max. Unity's float Range can return its
        /// maximum.
        /// </summary>
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            a = 1;
        }

        /// <summary>
        /// Each channel prints with default float formatting, as in RGBA(1, 5, 1, 1). Unity prints
        /// each with three decimals.
        /// </summary>
        public override string ToString() => $"RGBA({r}, {g}, {b}, {a})";
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public override string ToString() => $"({x}, {y}, {width}, {height})";
    }
}
