/*
 * A dimension between two measured points, with its value text, layout, text location and the
 * offsets from the points to the line and from the line to the text. After construction only the
 * two points change, either translated by Move or mirrored across an axis line by Invert.
 */
using System;
using System.Drawing;

namespace SYRALIO
{
    /// <summary>
    /// 寸法オブジェクト(始点、終点、寸法値の文字列、配置、文字位置、寸法線と文字のずれ)
    /// </summary>
    public class DimensionObject : DrawingObject
    {
        private PointF m_Start;
        private PointF m_End;
        private string m_Text = string.Empty;
        private DimLayoutEnum m_Layout;
        private DimTextLocationEnum m_TextLocation;
        private float m_LineOffset = 0.0f;
        private float m_TextOffset = 0.0f;

        public DimensionObject(PointF start, PointF end, string text, DimLayoutEnum layout, DimTextLocationEnum textLocation, float lineOffset, float textOffset)
        {
            m_Start = start;
            m_End = end;
            m_Text = text;
            m_Layout = layout;
            m_TextLocation = textLocation;
            m_LineOffset = lineOffset;
            m_TextOffset = textOffset;
        }
        /// <summary>
        /// Only the layer is set beyond the geometry; color and line style are left at the base
        /// defaults.
        /// </summary>
        public DimensionObject(PointF start, PointF end, string text, DimLayoutEnum layout, DimTextLocationEnum textLocation, float lineOffset, float textOffset, string layer) : this(start, end, text, layout, textLocation, lineOffset, textOffset)
        {
            this.Layer = layer;
        }

        #region プロパティ
        public PointF Start { get { return m_Start; } }
        public PointF End { get { return m_End; } }
        public string Text { get { return m_Text; } }
        public DimLayoutEnum Layout { get { return m_Layout; } }
        /// <summary>
        /// 測点から寸法線までの距離
        /// </summary>
        public float LineOffset { get { return m_LineOffset; } }
        /// <summary>
        /// 寸法線から文字までの距離
        /// </summary>
        public float TextOffset { get { return m_TextOffset; } }
        #endregion

        #region メソッド
        /// <summary>
        /// Both points move by the same amount, so the measured length and direction stay the same.
        /// </summary>
        public override void Move(float dx, float dy)
        {
            m_Start = Offset(m_Start, dx, dy);
            m_End = Offset(m_End, dx, dy);
        }
        /// <summary>
        /// 軸線に対して反転する
        /// </summary>
        public void Invert(LineObject axis)
        {
            // Each end is mirrored on its own through the axis line, and start and end keep their
            // roles. The offsets, text and layout are not changed.
            m_Start = axis.GetMirrorPoint(m_Start);
            m_End = axis.GetMirrorPoint(m_End);
        }
        #endregion
    }
}
