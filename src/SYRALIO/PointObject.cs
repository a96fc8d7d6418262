/*
 * Represents a shape placed at a 2D point, with a size, a rotation angle and a fill flag, on top
 * of the style held by DrawingObject. Moving and rotating change the point, and rotating and
 * mirroring also update the angle. ToPolygonObject turns the current shape, size and angle into an
 * outline polygon with the same style.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SYRALIO
{
    /// <summary>
    /// 点オブジェクト(柱、基礎の配置点、断面の鉄筋)。形状・大きさ・回転角を持つ
    /// </summary>
    public class PointObject : DrawingObject
    {
        private PointF m_Point;
        /// <summary>
        /// In degrees. Rotate adds to it without wrapping, so it can grow past 360.
        /// </summary>
        private float m_Angle = 0.0f;
        private PointShapeEnum m_Shape = PointShapeEnum.Square;
        private SizeF m_Size = new SizeF(1.0f, 1.0f);
        private bool m_IsFill = false;

        /// <summary>
        /// Keeps the defaults: Square shape, 1 by 1 size, angle 0 and no fill. SetStyle is not
        /// called.
        /// </summary>
        public PointObject(PointF point)
        {
            m_Point = point;
        }
        public PointObject(PointF point, string name, PointShapeEnum shape, SizeF size, Color color) : this(point, name, shape, size, color, 1.0f, DashStyle.Solid, string.Empty)
        {
        }
        public PointObject(PointF point, string name, PointShapeEnum shape, SizeF size, Color color, float width, DashStyle style) : this(point, name, shape, size, color, width, style, string.Empty)
        {
        }
        /// <summary>
        /// Chains to the point-only constructor first, then applies the style and overrides the
        /// shape and size.
        /// </summary>
        public PointObject(PointF point, string name, PointShapeEnum shape, SizeF size, Color color, float width, DashStyle style, string layer) : this(point)
        {
            SetStyle(name, color, width, style, layer);
            m_Shape = shape;
            m_Size = size;
        }
        public PointObject(PointF point, float angle, string name, PointShapeEnum shape, SizeF size, Color color, float width, DashStyle style, string layer) : this(point, name, shape, size, color, width, style, layer)
        {
            m_Angle = angle;
        }

        #region プロパティ
        public PointF Point
        {
            get { return m_Point; }
            set { m_Point = value; }
        }
        public float X { get { return m_Point.X; } }
        public float Y { get { return m_Point.Y; } }
        public PointShapeEnum Shape
        {
            get { return m_Shape; }
        }
        /// <summary>
        /// 形状の大きさ(実寸)
        /// </summary>
        public SizeF Size
        {
            get { return m_Size; }
            set { m_Size = value; }
        }
        public bool IsFill
        {
            get { return m_IsFill; }
            set { m_IsFill = value; }
        }
        /// <summary>
        /// 点を中心とする大きさSizeの矩形(Locationは左上、Y上向き。回転は含まない)
        /// </summary>
        public RectangleF Rectangle
        {
            // Because Y points up, the rectangle's Y is its top edge. For example, center (10,20)
            // with size (4,6) gives X 8, Y 23, width 4, height 6.
            get { return new RectangleF(m_Point.X - m_Size.Width / 2.0f, m_Point.Y + m_Size.Height / 2.0f, m_Size.Width, m_Size.Height); }
        }
        #endregion

        #region メソッド
        public PointObject Clone()
        {
            return (PointObject)CloneObject();
        }
        public override void Move(float dx, float dy)
        {
            m_Point = Offset(m_Point, dx, dy);
        }
        /// <summary>
        /// 中心点周りに回転する(度、反時計回り)。形状の回転角も加える
        /// </summary>
        public void Rotate(PointF center, float angle)
        {
            m_Point = DrawingPanel.GetRotatedPoint(m_Point, center, angle);
            m_Angle += angle;
        }
        /// <summary>
        /// 軸線に対して反転する
        /// </summary>
        public void Invert(LineObject axis)
        {
            m_Point = axis.GetMirrorPoint(m_Point);
            // Mirroring a direction across a line at angle θ maps angle α to 2θ − α. For example,
            // an axis at 90 and a shape angle of 30 give 150.
            m_Angle = 2.0f * axis.GetAngle(axis.Start) - m_Angle;
        }
        /// <summary>
        /// 形状の外形の多角形(円は16角形、その他は矩形)。回転角を含む
        /// </summary>
        public PolygonObject ToPolygonObject()
        {
            PointF[] points;
            // Only Circle gets a curved outline; every other shape takes the rectangle branch.
            if (m_Shape == PointShapeEnum.Circle)
            {
                points = new PointF[16];
                for (int i = 0; i < points.Length; i++)
                {
                    double a = 2.0 * Math.PI * i / points.Length;
                    // Starts at the point's right side and goes counterclockwise. Width and height
                    // are applied separately, so a non-square size gives an ellipse.
                    points[i] = new PointF(m_Point.X + (float)(m_Size.Width / 2.0 * Math.Cos(a)), m_Point.Y + (float)(m_Size.Height / 2.0 * Math.Sin(a)));
                }
            }
            else
            {
                RectangleF r = this.Rectangle;
                // r.Top − r.Height is the bottom edge in Y-up terms, so the corners run
                // bottom-left, bottom-right, top-right, top-left. The earlier example gives
                // (8,17), (12,17), (12,23), (8,23).
                points = new PointF[] { new PointF(r.Left, r.Top - r.Height), new PointF(r.Right, r.Top - r.Height), new PointF(r.Right, r.Top), new PointF(r.Left, r.Top) };
            }
            // The outline is rotated about the point itself by the accumulated angle, and rotation
            // is skipped when the angle is exactly zero.
            if (m_Angle != 0.0f) points = DrawingPanel.GetRotatedPoint(points, m_Point, m_Angle);
            return new PolygonObject(points, this.Name, this.Color, this.Width, this.Style, this.Layer);
        }
        #endregion
    }
}
