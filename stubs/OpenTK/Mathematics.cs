// Stand-in for OpenTK 4's OpenTK.Mathematics (Vector3, Matrix4, Color4, MathHelper): only the
// members the 3D view and the bar meshes use, computed with the standard formulas.
using System;

namespace OpenTK.Mathematics
{
    /// <summary>
    /// 3次元ベクトル
    /// </summary>
    public struct Vector3
    {
        public float X;
        public float Y;
        public float Z;

        public Vector3(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public static readonly Vector3 Zero = new Vector3(0, 0, 0);
        public static readonly Vector3 UnitZ = new Vector3(0, 0, 1);

        public float LengthSquared
        {
            get { return X * X + Y * Y + Z * Z; }
        }

        public float Length
        {
            get { return (float)Math.Sqrt(LengthSquared); }
        }

        /// <summary>
        /// 長さ1にする(自身を変更)
        /// </summary>
        public void Normalize()
        {
            this = this * (1.0f / Length);
        }

        public static Vector3 Normalize(Vector3 v)
        {
            v.Normalize();
            return v;
        }

        public static Vector3 Cross(Vector3 a, Vector3 b)
        {
            return new Vector3(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
        }

        internal static float Dot(Vector3 a, Vector3 b)
        {
            return a.X * b.X + a.Y * b.Y + a.Z * b.Z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        }

        public static Vector3 operator -(Vector3 v)
        {
            return new Vector3(-v.X, -v.Y, -v.Z);
        }

        public static Vector3 operator *(Vector3 v, float s)
        {
            return new Vector3(v.X * s, v.Y * s, v.Z * s);
        }
    }

    /// <summary>
    /// 4x4行列(行ベクトル形式: 並びはそのまま glLoadMatrixf に渡せる)
    /// </summary>
    public struct Matrix4
    {
        // 行0..3 の順に16要素
        private readonly float[] m_Values;

        private Matrix4(params float[] values)
        {
            m_Values = values;
        }

        public static Matrix4 Identity
        {
            get { return new Matrix4(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1); }
        }

        /// <summary>
        /// 16要素(行0から順)。既定値の行列は単位行列とする
        /// </summary>
        internal float[] ToArray()
        {
            // A default Matrix4 (null array) reads as the identity in this stub, whereas in OpenTK
            // a default Matrix4 has all sixteen elements zero.
            return m_Values ?? Identity.m_Values;
        }

        /// <summary>
        /// 視点eyeからtargetを見るビュー行列
        /// </summary>
        public static Matrix4 LookAt(Vector3 eye, Vector3 target, Vector3 up)
        {
            Vector3 z = Vector3.Normalize(eye - target);
            Vector3 x = Vector3.Normalize(Vector3.Cross(up, z));
            Vector3 y = Vector3.Normalize(Vector3.Cross(z, x));
            return new Matrix4(
                x.X, y.X, z.X, 0,
                x.Y, y.Y, z.Y, 0,
                x.Z, y.Z, z.Z, 0,
                -Vector3.Dot(x, eye), -Vector3.Dot(y, eye), -Vector3.Dot(z, eye), 1);
        }

        /// <summary>
        /// 透視投影行列(fovyはラジアン)
        /// </summary>
        public static Matrix4 CreatePerspectiveFieldOfView(float fovy, float aspect, float depthNear, float depthFar)
        {
            if (fovy <= 0 || fovy > Math.PI) throw new ArgumentOutOfRangeException("fovy");
            if (aspect <= 0) throw new ArgumentOutOfRangeException("aspect");
            if (depthNear <= 0) throw new ArgumentOutOfRangeException("depthNear");
            if (depthFar <= 0 || depthNear >= depthFar) throw new ArgumentOutOfRangeException("depthFar");

            float f = 1.0f / (float)Math.Tan(fovy / 2);
            float d = depthNear - depthFar;
            return new Matrix4(
                f / aspect, 0, 0, 0,
                0, f, 0, 0,
                0, 0, (depthFar + depthNear) / d, -1,
                0, 0, 2 * depthFar * depthNear / d, 0);
        }
    }

    /// <summary>
    /// RGBA色(各成分 0～1)
    /// </summary>
    public struct Color4
    {
        public float R;
        public float G;
        public float B;
        public float A;

        public Color4(byte r, byte g, byte b, byte a)
        {
            R = r / 255f;
            G = g / 255f;
            B = b / 255f;
            A = a / 255f;
        }
    }

    public static class MathHelper
    {
        public static float Clamp(float n, float min, float max)
        {
            return Math.Max(Math.Min(n, max), min);
        }

        public static float DegreesToRadians(float degrees)
        {
            return degrees * (float)Math.PI / 180f;
        }
    }
}
