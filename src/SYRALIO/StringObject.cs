/*
 * Keeps one text label for drawing: the string, its anchor, rotation angle and font, with colour
 * and layer set through base-class properties by the chained constructors. Move shifts the anchor
 * with the inherited Offset helper. Invert mirrors the label about a LineObject by moving its text
 * box, not by reversing the glyphs, and leaves the angle as given.
 */
using System;
using System.Drawing;

namespace SYRALIO
{
    /// <summary>
    /// 文字列オブジェクト。Pointは文字列の左上(実寸座標、Y上向き)
    /// </summary>
    public class StringObject : DrawingObject
    {
        private string m_Text = string.Empty;
        private PointF m_Point;
        private float m_Angle = 0.0f;
        private Font m_Font;

        public StringObject(string text, PointF point, float angle, Font font)
        {
            m_Text = text;
            m_Point = point;
            m_Angle = angle;
            m_Font = font;
        }
        public StringObject(string text, PointF point, float angle, Font font, Color color) : this(text, point, angle, font)
        {
            this.Color = color;
        }
        public StringObject(string text, PointF point, float angle, Font font, Color color, string layer) : this(text, point, angle, font, color)
        {
            this.Layer = layer;
        }

        #region プロパティ
        public string Text
        {
            get { return m_Text; }
            set { m_Text = value; }
        }
        public PointF Point
        {
            get { return m_Point; }
        }
        /// <summary>
        /// 角度(度、反時計回り)
        /// </summary>
        public float Angle
        {
            get { return m_Angle; }
        }
        public Font Font
        {
            get { return m_Font; }
        }
        #endregion

        #region メソッド
        public override void Move(float dx, float dy)
        {
            m_Point = Offset(m_Point, dx, dy);
        }
        /// <summary>
        /// 軸線に対して反転する。文字は裏返さず、大きさsize(実寸)の文字枠の中心を反転する
        /// </summary>
        public void Invert(LineObject axis, SizeF size)
        {
            // Y grows upward, so the box centre is half a height below the top-left anchor: anchor
            // (10, 20) with size 4 × 2 gives centre (12, 19).
            PointF center = axis.GetMirrorPoint(new PointF(m_Point.X + size.Width / 2.0f, m_Point.Y - size.Height / 2.0f));
            // The top-left is rebuilt from the mirrored centre with the opposite offsets, so the
            // box keeps its size and only changes place.
            m_Point = new PointF(center.X - size.Width / 2.0f, center.Y + size.Height / 2.0f);
        }
        #endregion
    }
}
