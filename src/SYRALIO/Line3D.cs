/*
 * Represents one reinforcing bar as a 3D segment. Alongside the segment it carries a color, two
 * info strings, a tag and a plan rotation given as a base point and an angle, and it can report
 * its length and whether it lies flat in the XY or XZ plane.
 */
using System;
using System.Drawing;

namespace SYRALIO
{
    /// <summary>
    /// 3次元の線分(鉄筋の1本分)と、その属性
    /// </summary>
    public class Line3D
    {
        #region privateメンバ
        private Point3D m_Start = Point3D.Empty;
        private Point3D m_End = Point3D.Empty;
        private Color m_Color = Color.Black;
        private string m_Info1 = string.Empty;      // 鉄筋径
        private string m_Info2 = string.Empty;      // 鉄筋材質
        private string m_Tag = string.Empty;        // 部位
        private PointF m_Point = PointF.Empty;      // 平面上の回転の基点
        private float m_Angle = 0.0f;               // 平面上の回転角(度)
        #endregion

        public Line3D(Point3D start, Point3D end)
        {
            m_Start = start;
            m_End = end;
        }

        #region プロパティ
        /// <summary>
        /// Coordinate accessors exist for both ends, but only the start is also exposed as a whole
        /// Point3D.
        /// </summary>
        public float Sx { get { return m_Start.X; } }
        public float Sy { get { return m_Start.Y; } }
        public float Sz { get { return m_Start.Z; } }
        public float Ex { get { return m_End.X; } }
        public float Ey { get { return m_End.Y; } }
        public float Ez { get { return m_End.Z; } }
        public Point3D Start { get { return m_Start; } }
        public Color Color
        {
            get { return m_Color; }
            set { m_Color = value; }
        }
        public string Info1
        {
            get { return m_Info1; }
            set { m_Info1 = value; }
        }
        public string Info2
        {
            get { return m_Info2; }
            set { m_Info2 = value; }
        }
        public string Tag
        {
            get { return m_Tag; }
            set { m_Tag = value; }
        }
        /// <summary>
        /// Together with Angle this describes a rotation in the plan. Neither is applied to the
        /// stored coordinates by anything in this class.
        /// </summary>
        public PointF Point
        {
            get { return m_Point; }
            set { m_Point = value; }
        }
        public float Angle
        {
            get { return m_Angle; }
            set { m_Angle = value; }
        }
        /// <summary>
        /// XY平面に平行(高さが一定)
        /// </summary>
        public bool IsOnXY
        {
            // Exact float comparison, so tiny height differences make the bar count as sloped. A
            // zero-length bar counts as lying in both planes.
            get { return m_Start.Z == m_End.Z; }
        }
        /// <summary>
        /// XZ平面に平行(Yが一定)
        /// </summary>
        public bool IsOnXZ
        {
            get { return m_Start.Y == m_End.Y; }
        }
        #endregion

        /// <summary>
        /// 長さ
        /// </summary>
        public float GetLength()
        {
            // Full 3D length. For example, (0,0,0) to (1,2,2) gives 3.
            float dx = m_End.X - m_Start.X;
            float dy = m_End.Y - m_Start.Y;
            float dz = m_End.Z - m_Start.Z;
            return (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }
    }
}
