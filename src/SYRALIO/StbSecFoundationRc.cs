/*
 * Holds an RC foundation section: identity, concrete strength text, cover depths, a shape string,
 * one StbSizeFoundationRc size and a list of bar arrangements. Each StbSecBarArrangementFoundation
 * in the list pairs a position string with a rebar, a count and a pitch. The only derived value is
 * IsSymmetryOctagon, which asks the size object whether its four chamfers match.
 */
using System;
using System.Collections.Generic;
using SYRALIO;

namespace SYRALIO
{
    /// <summary>
    /// Rc基礎断面
    /// </summary>
    public class StbSecFoundationRc
    {
        #region privateメンバ
        private int m_Id = 0;
        private string m_Guid = string.Empty;
        private string m_Name = string.Empty;
        private string m_Fc = string.Empty;
        private double m_DepthCoverTop = 0.0;
        private double m_DepthCoverBottom = 0.0;
        private double m_DepthCoverSide = 0.0;
        private string m_Shape = string.Empty;
        /// <summary>
        /// Size and the list are created with the section, so a new section has an empty list
        /// rather than null.
        /// </summary>
        private StbSizeFoundationRc m_Size = new StbSizeFoundationRc();
        private string m_BarArrangementType = string.Empty;
        private List<StbSecBarArrangementFoundation> m_BarArrangement = new List<StbSecBarArrangementFoundation>();
        #endregion

        public StbSecFoundationRc() { }
        public StbSecFoundationRc(int id, string name)
        {
            m_Id = id;
            m_Name = name;
        }

        #region publicプロパティ
        public int Id { get { return m_Id; } set {  m_Id = value; } }
        public string Guid { get { return m_Guid; } set {  m_Guid = value; } }
        public string Name { get { return m_Name; } set {  m_Name = value; } }
        public string Fc { get { return m_Fc; } set {  m_Fc = value; } }
        public double DepthCoverTop { get { return m_DepthCoverTop; } set {  m_DepthCoverTop = value; } }
        public double DepthCoverBottom { get { return m_DepthCoverBottom; } set {  m_DepthCoverBottom = value; } }
        public double DepthCoverSide { get { return m_DepthCoverSide; } set {  m_DepthCoverSide = value; } }
        public string Shape { get { return m_Shape; } set {  m_Shape = value; } }
        /// <summary>
        /// False unless Shape is exactly "八角形". In that case it defers to Size.IsSymmetry, which is
        /// true when all chamfers are left at 0.
        /// </summary>
        public bool IsSymmetryOctagon { get { if (m_Shape == "八角形") return m_Size.IsSymmetry; else return false; } }
        public StbSizeFoundationRc Size { get { return m_Size; } set {  m_Size = value; } }
        public string BarArrangementType { get { return m_BarArrangementType; } set {  m_BarArrangementType = value; } }
        /// <summary>
        /// The list itself is handed out, so callers add entries to it directly; the setter
        /// replaces it.
        /// </summary>
        public List<StbSecBarArrangementFoundation> BarArrangement { get { return m_BarArrangement; } set {  m_BarArrangement = value; } }
        #endregion
    }

    /// <summary>
    /// Rc基礎の配筋
    /// </summary>
    public class StbSecBarArrangementFoundation
    {
        #region privateメンバ
        /// <summary>
        /// Pos is free text, and nothing checks for duplicate positions within a section's list.
        /// </summary>
        private string m_Pos = string.Empty;
        private StbRebar m_Rebar = new StbRebar();
        private int m_N = 0;
        private double m_Pitch = 0.0;
        #endregion
        public StbSecBarArrangementFoundation() { }
        /// <summary>
        /// Leaves N and Pitch at 0; set them afterwards where they apply.
        /// </summary>
        public StbSecBarArrangementFoundation(string pos, StbRebar rebar)
        {
            m_Pos = pos;
            m_Rebar = rebar;
        }

        #region publicプロパティ
        public string Pos { get { return m_Pos; } set {  m_Pos = value; } }
        public StbRebar Rebar { get { return m_Rebar; } set {  m_Rebar = value; } }
        public int N { get { return m_N; } set {  m_N = value; } }
        public double Pitch { get { return m_Pitch; } set {  m_Pitch = value; } }
        #endregion
    }
}
