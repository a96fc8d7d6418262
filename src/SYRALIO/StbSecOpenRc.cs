/*
 * Holds an RC opening section as an id, Guid, name and a list of StbSecBarArrangementOpenWall
 * entries. Each entry is a position string with a rebar, a count and a length. Both classes only
 * store values through get/set properties.
 */
using System;
using System.Collections.Generic;
using SYRALIO;

namespace SYRALIO
{
    /// <summary>
    /// Rc開口断面
    /// </summary>
    public class StbSecOpenRc
    {
        #region privateメンバ
        private int m_Id = 0;
        private string m_Guid = string.Empty;
        private string m_Name = string.Empty;
        /// <summary>
        /// Created empty with the section; callers add entries through the BarArrangement getter.
        /// </summary>
        private List<StbSecBarArrangementOpenWall> m_BarArrangement = new List<StbSecBarArrangementOpenWall>();
        #endregion

        public StbSecOpenRc() { }
        /// <summary>
        /// Takes only the id; Name stays empty until set.
        /// </summary>
        public StbSecOpenRc(int id)
        {
            m_Id = id;
        }

        #region publicプロパティ
        public int Id { get { return m_Id; } set {  m_Id = value; } }
        public string Guid { get { return m_Guid; } set {  m_Guid = value; } }
        public string Name { get { return m_Name; } set {  m_Name = value; } }
        public List<StbSecBarArrangementOpenWall> BarArrangement { get { return m_BarArrangement; } set {  m_BarArrangement = value; } }
        #endregion
    }

    /// <summary>
    /// Rc開口部の配筋
    /// </summary>
    public class StbSecBarArrangementOpenWall
    {
        #region privateメンバ
        private string m_Pos = string.Empty;
        private StbRebar m_Rebar = new StbRebar();
        private int m_N = 0;
        private double m_Length = 0.0;
        #endregion

        public StbSecBarArrangementOpenWall() { }
        /// <summary>
        /// Sets position, rebar and count; Length stays 0 until set.
        /// </summary>
        public StbSecBarArrangementOpenWall(string pos, StbRebar rebar, int n)
        {
            m_Pos = pos;
            m_Rebar = rebar;
            m_N = n;
        }

        #region publicプロパティ
        public string Pos { get { return m_Pos; } set {  m_Pos = value; } }
        public StbRebar Rebar { get { return m_Rebar; } set {  m_Rebar = value; } }
        public int N { get { return m_N; } set {  m_N = value; } }
        public double Length { get { return m_Length; } set {  m_Length = value; } }
        #endregion
    }
}
