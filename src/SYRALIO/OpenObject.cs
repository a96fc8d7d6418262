/*
 * Represents a wall opening by its position along the wall line, its length and its thickness,
 * together with drawing settings for outline color, fill and cross lines, and it can make an
 * independent copy of itself.
 */
using System;
using System.Drawing;

namespace SYRALIO
{
    /// <summary>
    /// 壁の開口(壁線の始点からの位置、長さ、厚さ)
    /// </summary>
    public class OpenObject
    {
        private string m_Name = string.Empty;
        private float m_Start = 0.0f;
        private float m_Length = 0.0f;
        private float m_Thickness = 0.0f;
        private Color m_Color = Color.Black;
        private Color m_FillColor = Color.White;
        private bool m_IsFill = false;
        private bool m_ShowCrossLine = false;
        private string m_Tag = string.Empty;

        public OpenObject(string name, float start, float length, float thickness)
        {
            m_Name = name;
            m_Start = start;
            m_Length = length;
            m_Thickness = thickness;
        }

        #region プロパティ
        /// <summary>
        /// 壁線の始点からの位置
        /// </summary>
        public float Start { get { return m_Start; } set { m_Start = value; } }
        /// <summary>
        /// Length and Thickness are read-only and can be set only through the constructor, while
        /// Start can be moved later.
        /// </summary>
        public float Length { get { return m_Length; } }
        public float Thickness { get { return m_Thickness; } }
        public Color Color { get { return m_Color; } set { m_Color = value; } }
        public Color FillColor { get { return m_FillColor; } set { m_FillColor = value; } }
        public bool IsFill { get { return m_IsFill; } set { m_IsFill = value; } }
        public bool ShowCrossLine { get { return m_ShowCrossLine; } set { m_ShowCrossLine = value; } }
        public string Tag { get { return m_Tag; } set { m_Tag = value; } }
        #endregion

        public OpenObject Clone()
        {
            // MemberwiseClone makes a shallow copy. Every field is a value type or a string, so
            // changing the copy's properties leaves the original as it was.
            return (OpenObject)this.MemberwiseClone();
        }
    }
}
