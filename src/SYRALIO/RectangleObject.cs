/*
 * Holds an axis-aligned rectangle as its lower-left corner and size. Move shifts only that corner,
 * and ToPolygonObject expands it into four corners with the same style.
 */
using System;
using System.Drawing;

namespace SYRALIO
{
    /// <summary>
    /// 矩形オブジェクト(左下の点と大きさ、実寸座標)
    /// </summary>
    public class RectangleObject : DrawingObject
    {
        private PointF m_LeftBottom;
        private SizeF m_Size;

        public RectangleObject(PointF leftBottom, SizeF size)
        {
            m_LeftBottom = leftBottom;
            m_Size = size;
        }

        #region プロパティ
        public float Left { get { return m_LeftBottom.X; } }
        public float Bottom { get { return m_LeftBottom.Y; } }
        public SizeF Size
        {
            // There is no setter, so Move is the only mutation.
            get { return m_Size; }
        }
        #endregion

        #region メソッド
        public override void Move(float dx, float dy)
        {
            m_LeftBottom = Offset(m_LeftBottom, dx, dy);
        }
        /// <summary>
        /// 多角形に変換する(左下から反時計回り)
        /// </summary>
        public PolygonObject ToPolygonObject()
        {
            float l = m_LeftBottom.X, b = m_LeftBottom.Y, r = l + m_Size.Width, t = b + m_Size.Height;
            // Corners run counterclockwise in Y-up terms: corner (0,0) with size (3,2) gives
            // (0,0), (3,0), (3,2), (0,2).
            PointF[] points = new PointF[] { new PointF(l, b), new PointF(r, b), new PointF(r, t), new PointF(l, t) };
            return new PolygonObject(points, this.Name, this.Color, this.Width, this.Style, this.Layer);
        }
        #endregion
    }
}
