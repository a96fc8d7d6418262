using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SYRALIO
{
    /// <summary>
    /// 円弧オブジェクト。開始角から終了角まで反時計回り(度)
    /// </summary>
    public class ArcObject : CircleObject
    {
        private float m_StartAngle = 0.0f;
        private float m_EndAngle = 0.0f;

        public ArcObject(PointF center, float radius, float startAngle, float endAngle) : base(center, radius)
        {
            m_StartAngle = startAngle;
            m_EndAngle = endAngle;
        }
        public ArcObject(PointF center, float radius, float startAngle, float endAngle, string name, Color color, float width, DashStyle style, string layer) : base(center, radius, name, color, width, style, layer)
        {
            m_StartAngle = startAngle;
            m_EndAngle = endAngle;
        }

        #region プロパティ
        public float StartAngle
        {
            get { return m_StartAngle; }
        }
        public float EndAngle
        {
            get { return m_EndAngle; }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 中心点周りに回転する(度、反時計回り)
        /// </summary>
        public void Rotate(PointF center, float angle)
        {
            this.Center = DrawingPanel.GetRotatedPoint(this.Center, center, angle);
            // Normalizing keeps both angles in 0..360.
            m_StartAngle = Normalize(m_StartAngle + angle);
            m_EndAngle = Normalize(m_EndAngle + angle);
        }
        /// <summary>
        /// 軸線に対して反転する(向きが逆になるので開始角と終了角を入れ替える)
        /// </summary>
        public void Invert(LineObject axis)
        {
            // Reflecting a direction θ across an axis at angle φ gives 2φ−θ, and because the
            // reflection reverses the sweep, the new start comes from the old end and the reverse;
            // the start is saved first because m_StartAngle is overwritten before it is used. For
            // an axis at 0° an arc from 30° to 90° becomes 270° to 330°.
            float a = 2.0f * axis.GetAngle(axis.Start);
            float start = m_StartAngle;
            this.Center = axis.GetMirrorPoint(this.Center);
            m_StartAngle = Normalize(a - m_EndAngle);
            m_EndAngle = Normalize(a - start);
        }
        private static float Normalize(float angle)
        {
            // The remainder keeps the sign of the angle, so −30 becomes 330 and 725 becomes 5.
            angle %= 360.0f;
            return (angle < 0) ? angle + 360.0f : angle;
        }
        #endregion
    }
}
