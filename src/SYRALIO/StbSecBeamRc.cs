/*
 * Holds the data for one reinforced-concrete beam section. StbSecBeamRc keeps identity, flags,
 * cover depths, four StbSizeRectRc sizes and four StbSecBarArrangementBeam bar sets: one general
 * set and one each for start, center and end. Every field starts at a default and changes only
 * through a plain get/set property, so neither class checks or derives anything. The size and bar
 * objects are created with the section, so a new section hands out none of them as null unless a
 * caller assigns null through a setter. Bar sets hold rebar objects plus counts and pitches,
 * filled by the six-argument constructor or by setters.
 */
using System;

namespace SYRALIO
{
    /// <summary>
    /// 梁断面
    /// </summary>
    public class StbSecBeamRc
    {
        #region privateメンバ
        /// <summary>
        /// Identity fields. Only Id and Name can be given through the constructor; Guid and Floor
        /// stay empty until set.
        /// </summary>
        private int m_Id = 0;
        private string m_Guid = string.Empty;
        private string m_Name = string.Empty;
        private string m_Floor = string.Empty;
        /// <summary>
        /// Kind starts as "GIRDER" rather than empty, so a section built without setting it still
        /// reports that kind.
        /// </summary>
        private string m_Kind = "GIRDER";
        /// <summary>
        /// The three flags default to false and are never read or changed inside this class.
        /// </summary>
        private bool m_IsFoundation = false;
        private bool m_IsCanti = false;
        private bool m_IsOutin = false;
        /// <summary>
        /// Fc is kept as a string, not a number, and starts empty.
        /// </summary>
        private string m_Fc = string.Empty;
        /// <summary>
        /// The cover depths, and the spacing, center and length values below, are plain doubles
        /// starting at 0. Nothing here checks their sign or their relation to the size.
        /// </summary>
        private double m_DepthCoverLeft = 0;
        private double m_DepthCoverRight = 0;
        private double m_DepthCoverBottom = 0;
        private double m_DepthCoverTop = 0;
        private double m_Interval = 0.0;
        private double m_CenterTop = 0.0;
        private double m_CenterBottom = 0.0;
        private double m_CenterSide = 0.0;
        private double m_CenterInterval = 0.0;
        private double m_LengthBarStart = 0.0;
        private double m_LengthBarEnd = 0.0;
        /// <summary>
        /// SectionType and BarArrangementType are free strings. This class never reads them to
        /// choose between the single object and the start/center/end objects, so callers make that
        /// choice.
        /// </summary>
        private string m_SectionType = string.Empty;
        /// <summary>
        /// Size is the single rectangle and the other three are per position. All four are separate
        /// instances, so changing one's W or D leaves the others untouched.
        /// </summary>
        private StbSizeRectRc m_Size = new StbSizeRectRc();
        private StbSizeRectRc m_SizeStart =  new StbSizeRectRc();
        private StbSizeRectRc m_SizeCenter = new StbSizeRectRc();
        private StbSizeRectRc m_SizeEnd = new StbSizeRectRc();
        private string m_BarArrangementType = string.Empty;
        /// <summary>
        /// Bar sets follow the same pattern: one general set plus start, center and end, each its
        /// own instance.
        /// </summary>
        private StbSecBarArrangementBeam m_Bar = new StbSecBarArrangementBeam();
        private StbSecBarArrangementBeam m_BarStart = new StbSecBarArrangementBeam();
        private StbSecBarArrangementBeam m_BarCenter = new StbSecBarArrangementBeam();
        private StbSecBarArrangementBeam m_BarEnd = new StbSecBarArrangementBeam();
        #endregion

        public StbSecBeamRc() { }
        /// <summary>
        /// Sets only id and name; every other field keeps the default shown above.
        /// </summary>
        public StbSecBeamRc(int id, string name)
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
        public bool IsFoundation { get { return m_IsFoundation; } set {  m_IsFoundation = value; } }
        public bool IsCanti { get { return m_IsCanti; } set {  m_IsCanti = value; } }
        public bool IsOutin { get { return m_IsOutin; } set {  m_IsOutin = value; } }
        public string Fc { get { return m_Fc; } set {  m_Fc = value; } }
        public double DepthCoverLeft { get { return m_DepthCoverLeft; } set {  m_DepthCoverLeft = value; } }
        public double DepthCoverRight { get { return m_DepthCoverRight; } set {  m_DepthCoverRight = value; } }
        public double DepthCoverBottom { get { return m_DepthCoverBottom; } set {  m_DepthCoverBottom = value; } }
        public double DepthCoverTop { get { return m_DepthCoverTop; } set {  m_DepthCoverTop = value; } }
        public double Interval { get { return m_Interval; } set {  m_Interval = value; } }
        public double CenterTop { get { return m_CenterTop; } set {  m_CenterTop = value; } }
        public double CenterBottom { get { return m_CenterBottom; } set {  m_CenterBottom = value; } }
        public double CenterSide { get { return m_CenterSide; } set {  m_CenterSide = value; } }
        public double CenterInterval { get { return m_CenterInterval; } set {  m_CenterInterval = value; } }
        public double LengthBarStart { get { return m_LengthBarStart; } set {  m_LengthBarStart = value; } }
        public double LengthBarEnd { get { return m_LengthBarEnd; } set {  m_LengthBarEnd = value; } }
        public string SectionType { get { return m_SectionType; } set {  m_SectionType = value; } }
        /// <summary>
        /// Getters return the held object itself, so writing Size.W through this property changes
        /// this section's data. Setters replace the reference without copying.
        /// </summary>
        public StbSizeRectRc Size { get { return m_Size; } set {  m_Size = value; } }
        public StbSizeRectRc SizeStart { get { return m_SizeStart; } set {  m_SizeStart = value; } }
        public StbSizeRectRc SizeCenter { get { return m_SizeCenter; } set {  m_SizeCenter = value; } }
        public StbSizeRectRc SizeEnd { get { return m_SizeEnd; } set {  m_SizeEnd = value; } }
        public string BarArrangementType { get { return m_BarArrangementType; } set {  m_BarArrangementType = value; } }
        public StbSecBarArrangementBeam Bar { get { return m_Bar; } set {  m_Bar = value; } }
        public StbSecBarArrangementBeam BarStart { get { return m_BarStart; } set {  m_BarStart = value; } }
        public StbSecBarArrangementBeam BarCenter { get { return m_BarCenter; } set {  m_BarCenter = value; } }
        public StbSecBarArrangementBeam BarEnd { get { return m_BarEnd; } set {  m_BarEnd = value; } }
        #endregion
    }

    /// <summary>
    /// 梁配筋
    /// </summary>
    public class StbSecBarArrangementBeam
    {
        #region privateメンバ
        /// <summary>
        /// All five rebar objects are created up front, so a new bar set starts with none of them
        /// null. MainBar and StirrupBar are the only ones the constructor can replace.
        /// </summary>
        private StbRebar m_MainBar = new StbRebar();
        private StbRebar m_Main2ndBar = new StbRebar();
        private StbRebar m_StirrupBar = new StbRebar();
        private StbRebar m_WebBar = new StbRebar();
        private StbRebar m_SpacingBar = new StbRebar();
        /// <summary>
        /// These are main-bar counts for top and bottom with suffixes 1 to 3, followed by the same
        /// six for the second main bar. All start at 0 and are independent of each other; no total
        /// is kept.
        /// </summary>
        private int m_NofMainTop1 = 0;
        private int m_NofMainTop2 = 0;
        private int m_NofMainTop3 = 0;
        private int m_NofMainBottom1 = 0;
        private int m_NofMainBottom2 = 0;
        private int m_NofMainBottom3 = 0;
        private int m_Nof2ndMainTop1 = 0;
        private int m_Nof2ndMainTop2 = 0;
        private int m_Nof2ndMainTop3 = 0;
        private int m_Nof2ndMainBottom1 = 0;
        private int m_Nof2ndMainBottom2 = 0;
        private int m_Nof2ndMainBottom3 = 0;
        /// <summary>
        /// Stirrup, web and spacing counts and pitches. A pitch of 0 is the untouched default.
        /// </summary>
        private int m_NofStirrup = 0;
        private double m_PitchStirrup = 0.0;
        private int m_NofWeb = 0;
        private int m_NofSpacing = 0;
        private double m_PitchSpacing = 0.0;
        #endregion

        public StbSecBarArrangementBeam() { }
        /// <summary>
        /// Fills the main and stirrup bars, the suffix-1 top and bottom counts, and the stirrup
        /// count and pitch. For example, (main, stirrup, 4, 3, 2, 200) gives NofMainTop1 = 4,
        /// NofMainBottom1 = 3, NofStirrup = 2 and PitchStirrup = 200. It leaves the suffix-2 and
        /// suffix-3 counts, the second main bar, web and spacing at their defaults.
        /// </summary>
        public StbSecBarArrangementBeam(StbRebar mainBar, StbRebar stirrupBar,
            int nofMainTop1, int nofMainBottom1, int nofStirrup, double pitchStirrup)
        {
            m_MainBar = mainBar;
            m_StirrupBar = stirrupBar;
            m_NofMainTop1 = nofMainTop1;
            m_NofMainBottom1 = nofMainBottom1;
            m_NofStirrup = nofStirrup;
            m_PitchStirrup = pitchStirrup;
        }

        #region publicプロパティ
        public StbRebar MainBar { get { return m_MainBar; } set {  m_MainBar = value; } }
        public StbRebar Main2ndBar { get { return m_Main2ndBar; } set {  m_Main2ndBar = value; } }
        public StbRebar StirrupBar { get { return m_StirrupBar; } set {  m_StirrupBar = value; } }
        public StbRebar WebBar { get { return m_WebBar; } set {  m_WebBar = value; } }
        public StbRebar SpacingBar { get { return m_SpacingBar; } set {  m_SpacingBar = value; } }
        public int NofMainTop1 { get { return m_NofMainTop1; } set {  m_NofMainTop1 = value; } }
        public int NofMainTop2 { get { return m_NofMainTop2; } set {  m_NofMainTop2 = value; } }
        public int NofMainTop3 { get { return m_NofMainTop3; } set {  m_NofMainTop3 = value; } }
        public int NofMainBottom1 { get { return m_NofMainBottom1; } set {  m_NofMainBottom1 = value; } }
        public int NofMainBottom2 { get { return m_NofMainBottom2; } set {  m_NofMainBottom2 = value; } }
        public int NofMainBottom3 { get { return m_NofMainBottom3; } set {  m_NofMainBottom3 = value; } }
        public int Nof2ndMainTop1 { get { return m_Nof2ndMainTop1; } set {  m_Nof2ndMainTop1 = value; } }
        public int Nof2ndMainTop2 { get { return m_Nof2ndMainTop2; } set {  m_Nof2ndMainTop2 = value; } }
        public int Nof2ndMainTop3 { get { return m_Nof2ndMainTop3; } set {  m_Nof2ndMainTop3 = value; } }
        public int Nof2ndMainBottom1 { get { return m_Nof2ndMainBottom1; } set {  m_Nof2ndMainBottom1 = value; } }
        public int Nof2ndMainBottom2 { get { return m_Nof2ndMainBottom2; } set {  m_Nof2ndMainBottom2 = value; } }
        public int Nof2ndMainBottom3 { get { return m_Nof2ndMainBottom3; } set {  m_Nof2ndMainBottom3 = value; } }
        public int NofStirrup { get { return m_NofStirrup; } set {  m_NofStirrup = value; } }
        public double PitchStirrup { get { return m_PitchStirrup; } set {  m_PitchStirrup = value; } }
        public int NofWeb { get { return m_NofWeb; } set {  m_NofWeb = value; } }
        public int NofSpacing { get { return m_NofSpacing; } set {  m_NofSpacing = value; } }
        public double PitchSpacing { get { return m_PitchSpacing; } set {  m_PitchSpacing = value; } }
        #endregion
    }
}
