/*
 * Represents a 2D segment that gives its length and the direction angle from either end.
 */
using System;
using System.Drawing;

namespace SYRALIO
{
    /// <summary>
    /// 2次元の線分
    /// </summary>
    public class Line2D
    {
        private PointF m_Start;
        private PointF m_End;

        public Line2D(PointF start, PointF end)
        {
            m_Start = start;
            m_End = end;
        }
        /// <summary>
        /// 長さ
        /// </summary>
        public float GetLength()
        {
            float dx = m_End.X - m_Start.X;
            float dy = m_End.Y - m_Start.Y;
            return (float)Math.Sqrt(dx * dx + dy * dy);
        }
        /// <summary>
        /// 基点から他端へ向かう方向のX軸からの角度(度)
        /// </summary>
        public float GetAngle(PointF basePoint)
        {
            // Exact PointF equality: a base point equal to the start measures toward the end, and
            // any other point measures toward the start. For example, start (0,0), end (0,1) and
            // base (0,0) give 90.
            PointF other = (basePoint == m_Start) ? m_End : m_Start;
            return (float)(Math.Atan2(other.Y - basePoint.Y, other.X - basePoint.X) * 180.0 / Math.PI);
        }
    }
}
