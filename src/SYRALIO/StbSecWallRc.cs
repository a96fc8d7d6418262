/*
 * Holds an RC wall section: id, name, concrete strength text, thickness t, outside and inside
 * cover, and three lists of StbSecBarArrangementWall entries for general, edge and opening bars.
 * Each entry carries two position strings, a rebar, a pitch, a length and a count. Which of these
 * are filled depends on the constructor and setters a caller uses.
 */
using System;
using System.Collections.Generic;
using SYRALIO;

namespace SYRALIO
{
    /// <summary>
    /// Rc壁断面
    /// </summary>
    public class StbSecWallRc
    {
        #region privateメンバ
        private int m_Id = 0;
        private string m_Guid = string.Empty;
        private string m_Name = string.Empty;
        private string m_Fc = string.Empty;
        private double m_t = 0.0;
        private double m_DepthCoverOutside = 0.0;
        private double m_DepthCoverInside = 0.0;
        private string m_BarArrangementType = string.Empty;
        /// <summary>
        /// Three separate lists, each created empty with the wall, so adding to one never affects
        /// the others.
        /// </summary>
        private List<StbSecBarArrangementWall> m_BarArrangement = new List<StbSecBarArrangementWall>();
        private List<StbSecBarArrangementWall> m_BarArrangementEdge = new List<StbSecBarArrangementWall>();
        private List<StbSecBarArrangementWall> m_BarArrangementOpen = new List<StbSecBarArrangementWall>();
        #endregion

        /// <summary>
        /// This is the only constructor, so a wall section always gets an id and name at creation.
        /// </summary>
        public StbSecWallRc(int id, string name)
        {
            m_Id = id;
            m_Name = name;
        }

        #region publicプロパティ
        public int Id { get { return m_Id; } set { m_Id = value; } }
        public string Guid { get { return m_Guid; } set { m_Guid = value; } }
        public string Name { get { return m_Name; } set { m_Name = value; } }
        public string Fc { get { return m_Fc; } set { m_Fc = value; } }
        public double t { get { return m_t; } set { m_t = value; } }
        public double DepthCoverOutside { get { return m_DepthCoverOutside; } set { m_DepthCoverOutside = value; } }
        public double DepthCoverInside { get { return m_DepthCoverInside; } set { m_DepthCoverInside = value; } }
        public string BarArrangementType { get { return m_BarArrangementType; } set { m_BarArrangementType = value; } }
        public List<StbSecBarArrangementWall> BarArrangement { get { return m_BarArrangement; } set { m_BarArrangement = value; } }
        public List<StbSecBarArrangementWall> BarArrangementEdge { get { return m_BarArrangementEdge; } set { m_BarArrangementEdge = value; } }
        public List<StbSecBarArrangementWall> BarArrangementOpen { get { return m_BarArrangementOpen; } set { m_BarArrangementOpen = value; } }
        #endregion
    }

    /// <summary>
    /// Rc壁の配筋
    /// </summary>
    public class StbSecBarArrangementWall
    {
        #region privateメンバ
        private string m_Pos = string.Empty;
        /// <summary>
        /// Pos2 is a second position string that no constructor sets; it stays empty unless
        /// assigned.
        /// </summary>
        private string m_Pos2 = string.Empty;
        private StbRebar m_Rebar = new StbRebar();
        private double m_Pitch = 0.0;
        private double m_Length = 0.0;
        private int m_N = 0;
        #endregion

        public StbSecBarArrangementWall() { }
        /// <summary>
        /// Sets position and rebar only; Pitch, Length and N stay 0.
        /// </summary>
        public StbSecBarArrangementWall(string pos, StbRebar rebar)
        {
            m_Pos = pos;
            m_Rebar = rebar;
        }
        /// <summary>
        /// Also sets a count; Pitch and Length still stay 0.
        /// </summary>
        public StbSecBarArrangementWall(string pos, StbRebar rebar, int n)
        {
            m_Pos = pos;
            m_Rebar = rebar;
            m_N = n;
        }

        #region publicプロパティ
        public string Pos { get { return m_Pos; } set { m_Pos = value; } }
        public string Pos2 { get { return m_Pos2; } set { m_Pos2 = value; } }
        public StbRebar Rebar { get { return m_Rebar; } set { m_Rebar = value; } }
        public double Pitch { get { return m_Pitch; } set { m_Pitch = value; } }
        public double Length { get { return m_Length; } set { m_Length = value;} }
        public int N { get { return m_N; } set { m_N = value;} }
        #endregion
    }
}
