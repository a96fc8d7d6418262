/*
 * Holds a steel column section and turns its shape text into a width and height. StbSecColumnS
 * keeps identity, base and joint data, plus either one StbSteel for the whole column or separate
 * bottom, center and top ones. GetSize calls GetMember, which calls GetSteel, so all three share
 * one rule for which steel applies at a position. The steel and base-related fields start as null,
 * so the chosen steel must be assigned before GetMember or GetSize is called.
 */
using System;
using System.Drawing;

namespace SYRALIO
{
    /// <summary>
    /// 柱断面(S)
    /// </summary>
    public class StbSecColumnS
    {
        #region privateメンバ
        private int m_Id = 0;
        private string m_Guid = string.Empty;
        private string m_Name = string.Empty;
        private string m_Floor = string.Empty;
        /// <summary>
        /// Defaults are kind "COLUMN", reference direction true and base type "NONE". The joint ids
        /// start at 0.
        /// </summary>
        private string m_Kind = "COLUMN";
        private bool m_IsReferenceDirection = true;
        private string m_BaseType = "NONE";
        private int m_JointIdBottom = 0;
        private int m_JointIdTop = 0;
        private string m_SectionType = string.Empty;
        /// <summary>
        /// Steel is used when SectionType is exactly "Same"; otherwise the position-specific steels
        /// are used. All four are null until set.
        /// </summary>
        private StbSteel m_Steel = null;
        private StbSteel m_SteelBottom = null;
        private StbSteel m_SteelCenter = null;
        private StbSteel m_SteelTop = null;
        /// <summary>
        /// The base plate, rib plate and anchor bolt objects are only stored and handed back here.
        /// </summary>
        private StbSecBasePlateProductS m_BasePlateProduct = null;
        private StbSecBasePlateS m_BasePlate = null;
        private StbSecRibPlateS m_RibPlate = null;
        private StbSecAnchorBoltS m_AnchorBolt = null;
        #endregion
        /// <summary>
        /// This is the only constructor, so every column section gets an id and name; other fields
        /// keep their defaults.
        /// </summary>
        public StbSecColumnS(int id, string name)
        {
            m_Id = id;
            m_Name = name;
        }

        #region publicプロパティ
        public int Id { get { return m_Id; } set {  m_Id = value; } }
        public string Guid { get { return m_Guid; } set {  m_Guid = value; } }
        public string Name { get { return m_Name; } set {  m_Name = value; } }
        public string Floor { get { return m_Floor; } set {  m_Floor = value; } }
        public string Kind { get { return m_Kind; } set {  m_Kind = value; } }
        public bool IsReferenceDirection { get { return m_IsReferenceDirection; } set {  m_IsReferenceDirection = value; } }
        public string BaseType {  get { return m_BaseType; } set {  m_BaseType = value; } }
        public int JointIdBottom { get { return m_JointIdBottom; } set {  m_JointIdBottom = value; } }
        public int JointIdTop { get { return m_JointIdTop; } set {  m_JointIdTop = value; } }

        public string SectionType { get { return m_SectionType; } set {  m_SectionType = value; } }
        public StbSteel Steel { get { return m_Steel; } set {  m_Steel = value; } }
        public StbSteel SteelBottom { get { return m_SteelBottom; } set { m_SteelBottom = value; } }
        public StbSteel SteelCenter { get { return m_SteelCenter; } set {  m_SteelCenter = value; } }
        public StbSteel SteelTop { get { return m_SteelTop; } set {  m_SteelTop = value; } }
        public StbSecBasePlateProductS BasePlateProduct { get { return m_BasePlateProduct; } set { m_BasePlateProduct = value;} }
        public StbSecBasePlateS BasePlate { get { return m_BasePlate; } set { m_BasePlate = value; } }
        public StbSecRibPlateS RibPlate { get { return m_RibPlate; } set {  m_RibPlate = value; } }
        public StbSecAnchorBoltS AnchorBolt { get { return m_AnchorBolt; } set {  m_AnchorBolt = value; } }
        #endregion
        /// <summary>
        /// Picks the steel for a position. With SectionType "Same", the single Steel is returned
        /// whatever pos says. Otherwise "TOP" and "CENTER" select those steels, and any other text,
        /// including the default "BOTTOM" or a lower-case "top", gives SteelBottom. The result is
        /// null if that field was never set.
        /// </summary>
        public StbSteel GetSteel(string pos = "BOTTOM")
        {
            if (m_SectionType == "Same")
            {
                return m_Steel;
            }
            else
            {
                if (pos == "TOP") return m_SteelTop;
                else if (pos == "CENTER") return m_SteelCenter;
                else return m_SteelBottom;
            }
        }
        public string GetMember(string pos = "BOTTOM")
        {
            StbSteel sec = GetSteel(pos);
            // Reads the shape text of the chosen steel; a null steel throws here.
            return sec.Shape;
        }
        /// <summary>
        /// Parses the shape text into SizeF(width, height). For "H-400x200x8x13" the dash is at
        /// index 1 and the name is "H". Splitting the part after the dash on 'x' gives h = 400 and
        /// x = 200, so the result is (200, 400).
        /// </summary>
        public SizeF GetSize(string pos = "BOTTOM")
        {
            float x = 0.0f;
            float h = 0.0f;
            string strShape = GetMember(pos);
            // Text without a dash skips all parsing and returns (0, 0).
            int iShape = strShape.IndexOf("-");
            if (iShape != -1)
            {
                // The φ mark is dropped before the size part is split, so it does not reach
                // Convert.ToSingle.
                strShape = strShape.Replace("φ", "");
                string strShapeName = strShape.Substring(0, iShape);
                string[] strShapeSize = strShape.Substring(iShape + 1).Split('x');
                // These seven names read height, then width, from the first two size parts, so
                // they need at least two parts.
                if (strShapeName == "H" || strShapeName == "BH" || strShapeName == "□" || strShapeName == "CT" ||
                    strShapeName == "[" || strShapeName == "L" || strShapeName == "C")
                {
                    h = Convert.ToSingle(strShapeSize[0]);
                    x = Convert.ToSingle(strShapeSize[1]);
                }
                else if (strShapeName == "○")
                {
                    // For "○" only one size is read and used for both, so "○-216.3x8.2" gives
                    // (216.3, 216.3). Any other name leaves (0, 0).
                    h = Convert.ToSingle(strShapeSize[0]);
                    x = Convert.ToSingle(strShapeSize[0]);
                }
            }
            return new SizeF(x, h);
        }
    }
}
