/*
 * Holds the geometry of a base line for 3D display: a segment, a circle at each end sharing one
 * radius, and a label, all set once in the constructor and read-only afterwards.
 */
using System.Drawing;

namespace SYRALIO
{
    /// <summary>
    /// 3D表示の基準線(線分、両端の円、符号)
    /// </summary>
    public class BaseLineGLX
    {
        #region privateメンバ
        private Point3D m_Start = Point3D.Empty;    // 始点
        private Point3D m_End = Point3D.Empty;      // 終点
        /// <summary>
        /// The circle centres start as Point3D.Null, while the ends start as Point3D.Empty.
        /// </summary>
        private Point3D m_Center1 = Point3D.Null;   // 始点側の円の中心
        private Point3D m_Center2 = Point3D.Null;   // 終点側の円の中心
        private float m_Radius = 0;                 // 円の半径
        private string m_Text = string.Empty;       // 符号
        /// <summary>
        /// Nothing assigns the colour, so every instance reports Color.Black.
        /// </summary>
        private Color m_Color = Color.Black;        // 色
        #endregion

        public BaseLineGLX(Point3D start, Point3D end, Point3D center1, Point3D center2, float radius, string text)
        {
            m_Start = start;
            m_End = end;
            m_Center1 = center1;
            m_Center2 = center2;
            m_Radius = radius;
            m_Text = text;
        }

        #region プロパティ
        public Point3D Start { get { return m_Start; } }
        public Point3D End { get { return m_End; } }
        public Point3D Center1 { get { return m_Center1; } }
        public Point3D Center2 { get { return m_Center2; } }
        public float Radius { get { return m_Radius; } }
        public string Text { get { return m_Text; } }
        public Color Color { get { return m_Color; } }
        #endregion
    }
}
