/*
 * Holds a float 3D coordinate plus a flag that marks "no point". Null and Empty have the same
 * coordinates (0,0,0) and differ only in that flag, and struct equality compares all four fields.
 */
using System;

namespace SYRALIO
{
    /// <summary>
    /// 3次元の点(float)。「点なし」を原点と区別する。
    /// 値型なので、Equals(Point3D.Null)で未設定を判定できる。
    /// </summary>
    public struct Point3D
    {
        private float m_X;
        private float m_Y;
        private float m_Z;
        /// <summary>
        /// Set only through the constructor; the X, Y and Z setters leave it unchanged.
        /// default(Point3D) has it false and so equals Empty.
        /// </summary>
        private bool m_IsNull;

        public Point3D(float x, float y, float z, bool isNull = false)
        {
            m_X = x;
            m_Y = y;
            m_Z = z;
            m_IsNull = isNull;
        }
        public float X
        {
            get { return m_X; }
            set { m_X = value; }
        }
        public float Y
        {
            get { return m_Y; }
            set { m_Y = value; }
        }
        public float Z
        {
            get { return m_Z; }
            set { m_Z = value; }
        }
        /// <summary>
        /// 原点(実在する点)
        /// </summary>
        public static Point3D Empty
        {
            get { return new Point3D(0.0f, 0.0f, 0.0f, false); }
        }
        /// <summary>
        /// 点なし
        /// </summary>
        public static Point3D Null
        {
            get { return new Point3D(0.0f, 0.0f, 0.0f, true); }
        }
        /// <summary>
        /// 2点の中点
        /// </summary>
        public static Point3D GetMidPoint(Point3D p1, Point3D p2)
        {
            // The midpoint is always created with the flag false, even when either input is Null.
            return new Point3D((p1.X + p2.X) / 2.0f, (p1.Y + p2.Y) / 2.0f, (p1.Z + p2.Z) / 2.0f);
        }
    }
}
