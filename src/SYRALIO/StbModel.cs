/*
 * Defines the model's geometry holders: nodes with coordinates, axes and stories that keep lists
 * of node ids, and a planar line segment that can be shifted sideways. StbNode, StbAxis and
 * StbStory are plain data classes filled through read-write properties. StbLine works on
 * System.Drawing.PointF values in single precision and has no setters, so GetTranslated returns a
 * new line instead of moving this one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace SYRALIO
{
    /// <summary>
    /// 節点
    /// </summary>
    public class StbNode
    {
        #region privateメンバ
        private int m_Id = 0;
        private double m_X = 0.0;
        private double m_Y = 0.0;
        private double m_Z = 0.0;
        /// <summary>
        /// Defaults to 0; the constructor does not set it.
        /// </summary>
        private int m_IdMember = 0;
        #endregion

        public StbNode(int id, double x, double y, double z, string kind)
        {
            m_Id = id;
            m_X = x;
            m_Y = y;
            m_Z = z;
        }

        #region publicプロパティ
        public int Id { get { return m_Id; } set { m_Id = value; } }
        public double X { get { return m_X; } set { m_X = value; } }
        public double Y { get { return m_Y; } set { m_Y = value; } }
        public double Z { get { return m_Z; } set { m_Z = value; } }
        public int IdMember { get { return m_IdMember; } set { m_IdMember = value; } }
        #endregion
    }

    /// <summary>
    /// 通り芯
    /// </summary>
    public class StbAxis
    {
        #region privateメンバ
        private string m_Guid = string.Empty;
        private string m_Name = string.Empty;
        private double m_Distance = 0.0;
        /// <summary>
        /// 通り芯上の節点ID
        /// </summary>
        private List<int> m_Nodes = new List<int>();
        #endregion

        public StbAxis(int id, string name, double distance)
        {
            m_Name = name;
            m_Distance = distance;
        }

        #region publicプロパティ
        public string Guid { get { return m_Guid; } set { m_Guid = value; } }
        public string Name { get { return m_Name; } set { m_Name = value; } }
        public double Distance { get { return m_Distance; } set { m_Distance = value; } }
        public List<int> Nodes { get { return m_Nodes; } set { m_Nodes = value; } }
        #endregion
    }

    /// <summary>
    /// 階
    /// </summary>
    public class StbStory
    {
        #region privateメンバ
        private string m_Guid = string.Empty;
        private string m_Name = string.Empty;
        private double m_Height = 0.0;
        private string m_Kind = string.Empty;
        /// <summary>
        /// IdDependence defaults to 0 and Fc defaults to empty.
        /// </summary>
        private int m_IdDependence = 0;
        private string m_Fc = string.Empty;
        /// <summary>
        /// 階に属する節点ID
        /// </summary>
        private List<int> m_Nodes = new List<int>();
        #endregion

        public StbStory(int id, string name, double height, string kind)
        {
            m_Name = name;
            m_Height = height;
            m_Kind = kind;
        }

        #region publicプロパティ
        public string Guid { get { return m_Guid; } set { m_Guid = value; } }
        public string Name { get { return m_Name; } set { m_Name = value; } }
        public double Height { get { return m_Height; } set { m_Height = value; } }
        public string Kind { get { return m_Kind; } set { m_Kind = value; } }
        public int IdDependence { get { return m_IdDependence; } set { m_IdDependence = value; } }
        public string Fc { get { return m_Fc; } set { m_Fc = value; } }
        public List<int> Nodes { get { return m_Nodes; } set { m_Nodes = value; } }
        #endregion
    }

    /// <summary>
    /// 平面上の線分(偏心の平行移動用)
    /// </summary>
    public class StbLine
    {
        #region privateメンバ
        /// <summary>
        /// PointF is a struct, so the line holds its own copies of the start and end points.
        /// </summary>
        private PointF m_Start;
        private PointF m_End;
        #endregion

        public StbLine(PointF start, PointF end)
        {
            m_Start = start;
            m_End = end;
        }

        #region publicプロパティ
        public float Sx { get { return m_Start.X; } }
        public float Sy { get { return m_Start.Y; } }
        public float Ex { get { return m_End.X; } }
        public float Ey { get { return m_End.Y; } }
        #endregion

        /// <summary>
        /// 線分に直交する方向へoffsetだけ平行移動した線分を返す(正は始点から終点を見て左側)
        /// </summary>
        /// <param name="offset">移動量</param>
        public StbLine GetTranslated(float offset)
        {
            // Worked case: start (0,0), end (10,0) and offset 5 give dx 10, dy 0 and len 10, then
            // ox 0 and oy 5, so the result runs from (0,5) to (10,5).
            float dx = m_End.X - m_Start.X;
            float dy = m_End.Y - m_Start.Y;
            float len = (float)Math.Sqrt(dx * dx + dy * dy);
            // A zero-length segment has no direction, so the division by len is skipped and an
            // unshifted copy is returned.
            if (len == 0) return new StbLine(m_Start, m_End);

            // (-dy, dx) divided by len is the unit direction turned a quarter turn
            // counterclockwise, then scaled by offset; a negative offset moves the line the other
            // way.
            float ox = -dy / len * offset;
            float oy = dx / len * offset;
            return new StbLine(new PointF(m_Start.X + ox, m_Start.Y + oy), new PointF(m_End.X + ox, m_End.Y + oy));
        }
    }
}
