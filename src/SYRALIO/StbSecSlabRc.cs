/*
 * Holds an RC slab section and its bar arrangements. StbSecSlabRc stores identity, three flags,
 * concrete strength text, top and bottom cover, a shape string with depth values, and a list of
 * StbSecBarArrangementSlab entries. Each entry pairs a position string with a rebar and a pitch.
 * Nothing in either class checks or derives values, so callers decide which depth fields are
 * meaningful for a given Shape.
 */
using System;
using System.Collections.Generic;
using SYRALIO;

namespace SYRALIO
{
    /// <summary>
    /// Rcスラブ断面
    /// </summary>
    public class StbSecSlabRc
    {
        #region privateメンバ
        private int m_Id = 0;
        private string m_Guid = string.Empty;
        private string m_Name = string.Empty;
        private bool m_IsFoundation = false;
        private bool m_IsEarthen = false;
        private bool m_IsCanti = false;
        private string m_Fc = string.Empty;
        private double m_DepthCoverTop = 0.0;
        private double m_DepthCoverBottom = 0.0;
        /// <summary>
        /// Shape starts as "Straight", so a slab never given a shape still reports that value
        /// instead of an empty one.
        /// </summary>
        private string m_Shape = "Straight";
        /// <summary>
        /// Depth, DepthBase, DepthCenter, DepthTip and LengthHaunch all start at 0, and none is
        /// computed from another.
        /// </summary>
        private double m_Depth = 0.0;
        private double m_DepthBase = 0.0;
        private double m_DepthCenter = 0.0;
        private double m_DepthTip = 0.0;
        private double m_LengthHaunch = 0.0;
        private string m_BarArrangementType = string.Empty;
        /// <summary>
        /// The list is created with the section, so it is empty, not null, on a new slab.
        /// </summary>
        private List<StbSecBarArrangementSlab> m_BarArrangement = new List<StbSecBarArrangementSlab>();
        #endregion

        public StbSecSlabRc() { }
        public StbSecSlabRc(int id, string name)
        {
            m_Id = id;
            m_Name = name;
        }

        #region publicプロパティ
        public int Id { get { return m_Id; } set { m_Id = value; } }
        public string Guid { get { return m_Guid; } set { m_Guid = value; } }
        public string Name { get { return m_Name; } set { m_Name = value; } }
        public bool IsFoundation { get { return m_IsFoundation; } set { m_IsFoundation = value; } }
        public bool IsEarthen { get { return m_IsEarthen; } set { m_IsEarthen = value; } }
        public bool IsCanti { get { return m_IsCanti; } set { m_IsCanti = value; } }
        public string Fc { get { return m_Fc; } set { m_Fc = value; } }
        /// <summary>
        /// The cover properties are listed bottom before top, but each reads its own field.
        /// </summary>
        public double DepthCoverBottom { get { return m_DepthCoverBottom; } set { m_DepthCoverBottom = value; } }
        public double DepthCoverTop { get { return m_DepthCoverTop; } set { m_DepthCoverTop = value; } }
        public string Shape { get { return m_Shape; } set { m_Shape = value; } }
        public double Depth { get { return m_Depth; } set { m_Depth = value; } }
        public double DepthBase { get { return m_DepthBase; } set { m_DepthBase = value; } }
        public double DepthCenter { get { return m_DepthCenter; } set { m_DepthCenter = value; } }
        public double DepthTip { get { return m_DepthTip; } set { m_DepthTip = value; } }
        public double LengthHaunch { get { return m_LengthHaunch; } set { m_LengthHaunch = value; } }
        public string BarArrangementType { get { return m_BarArrangementType; } set { m_BarArrangementType = value; } }
        public List<StbSecBarArrangementSlab> BarArrangement{ get { return m_BarArrangement; } set {  m_BarArrangement = value; } }
        #endregion
    }

    /// <summary>
    /// Rcスラブの配筋
    /// </summary>
    public class StbSecBarArrangementSlab
    {
        #region privateメンバ
        private string m_Pos = string.Empty;
        private StbRebar m_Rebar = new StbRebar();
        private double m_Pitch = 0.0;
        #endregion

        public StbSecBarArrangementSlab() { }
        /// <summary>
        /// Gives all three values at once; the parameterless constructor leaves Pos empty and Pitch
        /// at 0.
        /// </summary>
        public StbSecBarArrangementSlab(string pos, StbRebar rebar, double pitch)
        {
            m_Pos = pos;
            m_Rebar = rebar;
            m_Pitch = pitch;
        }

        #region publicプロパティ
        public string Pos { get { return m_Pos; } set { m_Pos = value; } }
        public StbRebar Rebar { get { return m_Rebar; } set { m_Rebar = value; } }
        public double Pitch { get {  return  m_Pitch; } set {  m_Pitch = value; } }
        #endregion
    }
}
