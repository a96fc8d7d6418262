/*
 * A circle kept as a center and a radius. The radius is fixed once constructed, and Move only
 * shifts the center through the base Offset helper.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SYRALIO
{
    /// <summary>
    /// 円オブジェクト(中心、半径)
    /// </summary>
    public class CircleObject : DrawingObject
    {
        private PointF m_Center;
        private float m_Radius = 0.0f;

        public CircleObject(PointF center, float radius)
        {
            m_Center = center;
            m_Radius = radius;
        }
        /// <summary>
        /// Applies name, color, line width, dash style and layer through the base SetStyle after
        /// the geometry is set.
        /// </summary>
        public CircleObject(PointF center, float radius, string name, Color color, float width, DashStyle style, string layer) : this(center, radius)
        {
            SetStyle(name, color, width, style, layer);
        }

        #region プロパティ
        public PointF Center
        {
            get { return m_Center; }
            set { m_Center = value; }
        }
        public float Cx { get { return m_Center.X; } }
        public float Cy { get { return m_Center.Y; } }
        public float Radius
        {
            get { return m_Radius; }
        }
        /// <summary>
        /// 外接する正方形(実寸座標、Locationは左上、Y上向き)
        /// </summary>
        public RectangleF Rectangle
        {
            // Example: center (10, 20) and radius 5 give Location (5, 25) with size 10×10. The top
            // edge uses +radius because Y grows upward here, unlike the GDI top-left.
            get { return new RectangleF(m_Center.X - m_Radius, m_Center.Y + m_Radius, 2.0f * m_Radius, 2.0f * m_Radius); }
        }
        #endregion

        public override void Move(float dx, float dy)
        {
            m_Center = Offset(m_Center, dx, dy);
        }
    }
}
