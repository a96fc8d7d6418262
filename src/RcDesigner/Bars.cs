/*
 * Holds the reinforcement layout of columns, beams, slabs, footings and walls as plain mutable
 * objects with no logic or validation of their own. Every Rebar field starts as a new Rebar, and
 * every count, pitch and length starts at zero, so a freshly constructed object never returns a
 * null Rebar unless a caller assigns one. Setters store the given reference, so if one Rebar
 * instance is assigned to two properties, a later edit through either is visible through both.
 * BarSlab and BarWall keep their pitches inside each Rebar, and BarFooting keeps its bar counts
 * there, rather than in fields of their own.
 */
using System;

namespace RcDesigner
{
    /// <summary>柱の配筋のクラスです</summary>
    public class BarColumn
    {
        //Fields ------------------------------------------------------------
        private Rebar m_MainBar = new Rebar();
        /// <summary>
        /// One Rebar describes both the hoops and the core ties of a column, so a different bar for
        /// the core ties cannot be expressed in this class.
        /// </summary>
        private Rebar m_BandBar = new Rebar();
        private Rebar m_SpacingBar = new Rebar();
        /// <summary>
        /// Used for a circular section; the rectangular face counts below are separate fields, and
        /// nothing here keeps the two sets consistent, so both can be nonzero at once.
        /// </summary>
        private int m_NofMain = 0;
        /// <summary>
        /// The summaries say both first-layer counts include the corner bars, so each corner bar is
        /// counted once in X1 and once in Y1; if each count applies to both opposite faces, X1 = 4
        /// and Y1 = 4 give 2 × 4 + 2 × 4 − 4 = 12 bars in that layer, not 16.
        /// </summary>
        private int m_NofMainX1 = 0;
        /// <summary>
        /// The second-layer counts carry no corner-bar note, so they are plain counts of the bars
        /// in that layer.
        /// </summary>
        private int m_NofMainX2 = 0;
        private int m_NofMainY1 = 0;
        private int m_NofMainY2 = 0;
        /// <summary>
        /// This is the circular counterpart of NofBandX and NofBandY, held in its own field.
        /// </summary>
        private int m_NofBand = 0;
        /// <summary>
        /// Each directional count covers hoop legs and core-tie legs together, while their shapes
        /// are kept apart in BandShape and CoreShape.
        /// </summary>
        private int m_NofBandX = 0;
        private int m_NofBandY = 0;
        /// <summary>
        /// Spacing bars are counted per direction here, whereas BarBeam stores a number of tiers
        /// for the same kind of bar.
        /// </summary>
        private int m_NofSpacingX = 0;
        private int m_NofSpacingY = 0;
        /// <summary>
        /// Pitches are in millimetres per the summaries; zero is the default and nothing here
        /// rejects zero or negative values.
        /// </summary>
        private float m_BandPitch = 0f;
        private float m_SpacingPitch = 0f;
        /// <summary>
        /// Shape fields are free text that this class never compares or checks; they start empty,
        /// unlike BarFooting, whose shapes start as "無し".
        /// </summary>
        private string m_BandShape = string.Empty;
        private string m_CoreShape = string.Empty;
        private string m_SpacingShape = string.Empty;

        //Property ----------------------------------------------------------
        /// <summary>主筋</summary>
        public Rebar MainBar { get { return m_MainBar; } set { m_MainBar = value; } }
        /// <summary>帯筋(中子筋も同じ鉄筋)</summary>
        public Rebar BandBar { get { return m_BandBar; } set { m_BandBar = value; } }
        /// <summary>巾止筋</summary>
        public Rebar SpacingBar { get { return m_SpacingBar; } set { m_SpacingBar = value; } }
        /// <summary>主筋本数(円形)</summary>
        public int NofMain { get { return m_NofMain; } set { m_NofMain = value; } }
        /// <summary>X面の1段目主筋本数(隅筋を含む)</summary>
        public int NofMainX1 { get { return m_NofMainX1; } set { m_NofMainX1 = value; } }
        /// <summary>X面の2段目主筋本数</summary>
        public int NofMainX2 { get { return m_NofMainX2; } set { m_NofMainX2 = value; } }
        /// <summary>Y面の1段目主筋本数(隅筋を含む)</summary>
        public int NofMainY1 { get { return m_NofMainY1; } set { m_NofMainY1 = value; } }
        /// <summary>Y面の2段目主筋本数</summary>
        public int NofMainY2 { get { return m_NofMainY2; } set { m_NofMainY2 = value; } }
        /// <summary>帯筋本数(円形)</summary>
        public int NofBand { get { return m_NofBand; } set { m_NofBand = value; } }
        /// <summary>X方向の帯筋・中子筋の本数</summary>
        public int NofBandX { get { return m_NofBandX; } set { m_NofBandX = value; } }
        /// <summary>Y方向の帯筋・中子筋の本数</summary>
        public int NofBandY { get { return m_NofBandY; } set { m_NofBandY = value; } }
        /// <summary>X方向の巾止筋の本数</summary>
        public int NofSpacingX { get { return m_NofSpacingX; } set { m_NofSpacingX = value; } }
        /// <summary>Y方向の巾止筋の本数</summary>
        public int NofSpacingY { get { return m_NofSpacingY; } set { m_NofSpacingY = value; } }
        /// <summary>帯筋のピッチ(mm)</summary>
        public float BandPitch { get { return m_BandPitch; } set { m_BandPitch = value; } }
        /// <summary>巾止筋のピッチ(mm)</summary>
        public float SpacingPitch { get { return m_SpacingPitch; } set { m_SpacingPitch = value; } }
        /// <summary>帯筋の形状(O型、溶接閉鎖)</summary>
        public string BandShape { get { return m_BandShape; } set { m_BandShape = value; } }
        /// <summary>中子筋の形状(135,135など)</summary>
        public string CoreShape { get { return m_CoreShape; } set { m_CoreShape = value; } }
        /// <summary>巾止筋の形状(90,135など)</summary>
        public string SpacingShape { get { return m_SpacingShape; } set { m_SpacingShape = value; } }

        //Constructor -------------------------------------------------------
        /// <summary>BarColumnクラスのコンストラクタ</summary>
        public BarColumn() { }
    }

    /// <summary>梁の配筋のクラスです</summary>
    public class BarBeam
    {
        //Fields ------------------------------------------------------------
        private Rebar m_MainBar = new Rebar();
        /// <summary>
        /// As with BarColumn.BandBar, one Rebar covers both stirrups and core ties.
        /// </summary>
        private Rebar m_StirrupBar = new Rebar();
        /// <summary>
        /// The web bar and the spacing bar are separate Rebar objects, so each can be given its own
        /// size.
        /// </summary>
        private Rebar m_WebBar = new Rebar();
        private Rebar m_SpacingBar = new Rebar();
        /// <summary>
        /// Top main bars are split into three layer counts, and the total is their sum, e.g. 4 + 2
        /// + 0 = 6 top bars.
        /// </summary>
        private int m_NofMainTop1 = 0;
        private int m_NofMainTop2 = 0;
        private int m_NofMainTop3 = 0;
        /// <summary>
        /// Bottom counts are independent of top counts, so an unsymmetrical top and bottom
        /// arrangement is stored directly.
        /// </summary>
        private int m_NofMainBottom1 = 0;
        private int m_NofMainBottom2 = 0;
        private int m_NofMainBottom3 = 0;
        /// <summary>
        /// A single count covers stirrup legs and core-tie legs together.
        /// </summary>
        private int m_NofStirrup = 0;
        private int m_NofWeb = 0;
        /// <summary>
        /// Unlike the other counts, this one is a number of tiers (段数) per its summary, not a
        /// number of bars.
        /// </summary>
        private int m_NofSpacing = 0;
        /// <summary>
        /// Millimetres per the summaries; the default of zero is not distinguished from an entered
        /// zero.
        /// </summary>
        private float m_StirrupPitch = 0f;
        private float m_SpacingPitch = 0f;
        /// <summary>
        /// Shape strings start empty; the accepted forms appear only in the summaries, e.g. "O型" or
        /// "135,135".
        /// </summary>
        private string m_StirrupShape = string.Empty;
        private string m_CoreShape = string.Empty;
        private string m_SpacingShape = string.Empty;

        //Property ----------------------------------------------------------
        /// <summary>主筋</summary>
        public Rebar MainBar { get { return m_MainBar; } set { m_MainBar = value; } }
        /// <summary>あばら筋(中子筋も同じ鉄筋)</summary>
        public Rebar StirrupBar { get { return m_StirrupBar; } set { m_StirrupBar = value; } }
        /// <summary>腹筋</summary>
        public Rebar WebBar { get { return m_WebBar; } set { m_WebBar = value; } }
        /// <summary>巾止筋</summary>
        public Rebar SpacingBar { get { return m_SpacingBar; } set { m_SpacingBar = value; } }
        /// <summary>上端1段目の主筋本数</summary>
        public int NofMainTop1 { get { return m_NofMainTop1; } set { m_NofMainTop1 = value; } }
        /// <summary>上端2段目の主筋本数</summary>
        public int NofMainTop2 { get { return m_NofMainTop2; } set { m_NofMainTop2 = value; } }
        /// <summary>上端3段目の主筋本数</summary>
        public int NofMainTop3 { get { return m_NofMainTop3; } set { m_NofMainTop3 = value; } }
        /// <summary>下端1段目の主筋本数</summary>
        public int NofMainBottom1 { get { return m_NofMainBottom1; } set { m_NofMainBottom1 = value; } }
        /// <summary>下端2段目の主筋本数</summary>
        public int NofMainBottom2 { get { return m_NofMainBottom2; } set { m_NofMainBottom2 = value; } }
        /// <summary>下端3段目の主筋本数</summary>
        public int NofMainBottom3 { get { return m_NofMainBottom3; } set { m_NofMainBottom3 = value; } }
        /// <summary>あばら筋・中子筋の本数</summary>
        public int NofStirrup { get { return m_NofStirrup; } set { m_NofStirrup = value; } }
        /// <summary>腹筋の本数</summary>
        public int NofWeb { get { return m_NofWeb; } set { m_NofWeb = value; } }
        /// <summary>巾止筋の段数</summary>
        public int NofSpacing { get { return m_NofSpacing; } set { m_NofSpacing = value; } }
        /// <summary>あばら筋のピッチ(mm)</summary>
        public float StirrupPitch { get { return m_StirrupPitch; } set { m_StirrupPitch = value; } }
        /// <summary>巾止筋のピッチ(mm)</summary>
        public float SpacingPitch { get { return m_SpacingPitch; } set { m_SpacingPitch = value; } }
        /// <summary>あばら筋の形状(O型、溶接閉鎖)</summary>
        public string StirrupShape { get { return m_StirrupShape; } set { m_StirrupShape = value; } }
        /// <summary>中子筋の形状(135,135など)</summary>
        public string CoreShape { get { return m_CoreShape; } set { m_CoreShape = value; } }
        /// <summary>巾止筋の形状(90,135など)</summary>
        public string SpacingShape { get { return m_SpacingShape; } set { m_SpacingShape = value; } }

        //Constructor -------------------------------------------------------
        /// <summary>BarBeamクラスのコンストラクタ</summary>
        public BarBeam() { }
    }

    /// <summary>スラブの配筋のクラスです(ピッチはRebar.Pitch)</summary>
    public class BarSlab
    {
        //Fields ------------------------------------------------------------
        private Rebar m_SUpper = new Rebar();
        /// <summary>
        /// Each direction and face has its own Rebar, so the short and long bars, and the upper and
        /// lower bars, may differ in size and in pitch, which lives in Rebar.Pitch.
        /// </summary>
        private Rebar m_SLower = new Rebar();
        private Rebar m_LUpper = new Rebar();
        private Rebar m_LLower = new Rebar();

        //Property ----------------------------------------------------------
        /// <summary>短辺方向の上端筋</summary>
        public Rebar SUpper { get { return m_SUpper; } set { m_SUpper = value; } }
        /// <summary>短辺方向の下端筋</summary>
        public Rebar SLower { get { return m_SLower; } set { m_SLower = value; } }
        /// <summary>長辺方向の上端筋</summary>
        public Rebar LUpper { get { return m_LUpper; } set { m_LUpper = value; } }
        /// <summary>長辺方向の下端筋</summary>
        public Rebar LLower { get { return m_LLower; } set { m_LLower = value; } }

        //Constructor -------------------------------------------------------
        /// <summary>BarSlabクラスのコンストラクタ</summary>
        public BarSlab() { }
    }

    /// <summary>基礎の配筋のクラスです(本数はRebar.N)</summary>
    public class BarFooting
    {
        //Fields ------------------------------------------------------------
        private Rebar m_TopBarX = new Rebar();
        /// <summary>
        /// Each of the four main-bar groups carries its own count in Rebar.N, so the X and Y bars
        /// and the top and bottom bars can differ.
        /// </summary>
        private Rebar m_TopBarY = new Rebar();
        private Rebar m_BottomBarX = new Rebar();
        private Rebar m_BottomBarY = new Rebar();
        /// <summary>
        /// The side bar (はかま筋) has no shape, rise-height or hook-length fields of its own.
        /// </summary>
        private Rebar m_MidBar = new Rebar();
        /// <summary>
        /// Rise heights and hook lengths are kept per direction and per face, and all start at
        /// zero.
        /// </summary>
        private float m_TopBarHeightX = 0f;
        private float m_TopBarHeightY = 0f;
        private float m_BottomBarHeightX = 0f;
        private float m_BottomBarHeightY = 0f;
        /// <summary>
        /// Hook lengths are independent of the shape strings; nothing here ties a nonzero hook
        /// length to a particular shape.
        /// </summary>
        private float m_TopBarHookLengthX = 0f;
        private float m_TopBarHookLengthY = 0f;
        private float m_BottomBarHookLengthX = 0f;
        private float m_BottomBarHookLengthY = 0f;
        /// <summary>
        /// Footing shapes start as "無し" rather than empty, so a new footing reads as having no bent
        /// shape; the summaries list "無し", "コ形" and "Ｃ形".
        /// </summary>
        private string m_TopBarShapeX = "無し";
        private string m_TopBarShapeY = "無し";
        private string m_BottomBarShapeX = "無し";
        private string m_BottomBarShapeY = "無し";

        //Property ----------------------------------------------------------
        /// <summary>X方向の上端筋</summary>
        public Rebar TopBarX { get { return m_TopBarX; } set { m_TopBarX = value; } }
        /// <summary>Y方向の上端筋</summary>
        public Rebar TopBarY { get { return m_TopBarY; } set { m_TopBarY = value; } }
        /// <summary>X方向の下端筋</summary>
        public Rebar BottomBarX { get { return m_BottomBarX; } set { m_BottomBarX = value; } }
        /// <summary>Y方向の下端筋</summary>
        public Rebar BottomBarY { get { return m_BottomBarY; } set { m_BottomBarY = value; } }
        /// <summary>側面筋(はかま筋)</summary>
        public Rebar MidBar { get { return m_MidBar; } set { m_MidBar = value; } }
        /// <summary>X方向の上端筋の立上り高さ</summary>
        public float TopBarHeightX { get { return m_TopBarHeightX; } set { m_TopBarHeightX = value; } }
        /// <summary>Y方向の上端筋の立上り高さ</summary>
        public float TopBarHeightY { get { return m_TopBarHeightY; } set { m_TopBarHeightY = value; } }
        /// <summary>X方向の下端筋の立上り高さ</summary>
        public float BottomBarHeightX { get { return m_BottomBarHeightX; } set { m_BottomBarHeightX = value; } }
        /// <summary>Y方向の下端筋の立上り高さ</summary>
        public float BottomBarHeightY { get { return m_BottomBarHeightY; } set { m_BottomBarHeightY = value; } }
        /// <summary>X方向の上端筋のフック長さ</summary>
        public float TopBarHookLengthX { get { return m_TopBarHookLengthX; } set { m_TopBarHookLengthX = value; } }
        /// <summary>Y方向の上端筋のフック長さ</summary>
        public float TopBarHookLengthY { get { return m_TopBarHookLengthY; } set { m_TopBarHookLengthY = value; } }
        /// <summary>X方向の下端筋のフック長さ</summary>
        public float BottomBarHookLengthX { get { return m_BottomBarHookLengthX; } set { m_BottomBarHookLengthX = value; } }
        /// <summary>Y方向の下端筋のフック長さ</summary>
        public float BottomBarHookLengthY { get { return m_BottomBarHookLengthY; } set { m_BottomBarHookLengthY = value; } }
        /// <summary>X方向の上端筋の形状(無し、コ形、Ｃ形)</summary>
        public string TopBarShapeX { get { return m_TopBarShapeX; } set { m_TopBarShapeX = value; } }
        /// <summary>Y方向の上端筋の形状(無し、コ形、Ｃ形)</summary>
        public string TopBarShapeY { get { return m_TopBarShapeY; } set { m_TopBarShapeY = value; } }
        /// <summary>X方向の下端筋の形状(無し、コ形、Ｃ形)</summary>
        public string BottomBarShapeX { get { return m_BottomBarShapeX; } set { m_BottomBarShapeX = value; } }
        /// <summary>Y方向の下端筋の形状(無し、コ形、Ｃ形)</summary>
        public string BottomBarShapeY { get { return m_BottomBarShapeY; } set { m_BottomBarShapeY = value; } }

        //Constructor -------------------------------------------------------
        /// <summary>BarFootingクラスのコンストラクタ</summary>
        public BarFooting() { }
    }

    /// <summary>壁の配筋のクラスです(ピッチはRebar.Pitch)</summary>
    public class BarWall
    {
        //Fields ------------------------------------------------------------
        private Rebar m_BarV = new Rebar();
        /// <summary>
        /// The wall holds 22 Rebar fields in four families: single-layer bars (BarV, BarH), outer
        /// and inner bars, the same outer and inner bars split into three parts along their length,
        /// and edge reinforcement on four sides.
        /// </summary>
        private Rebar m_BarH = new Rebar();
        /// <summary>
        /// Outer and inner pairs serve the double-layer case (ﾓﾁｱﾐ内外), while BarV and BarH serve
        /// the single-layer case.
        /// </summary>
        private Rebar m_BarVOuter = new Rebar();
        private Rebar m_BarVInner = new Rebar();
        private Rebar m_BarHOuter = new Rebar();
        private Rebar m_BarHInner = new Rebar();
        /// <summary>
        /// Vertical bars are split into bottom, middle and top parts, each with its own Rebar, so
        /// size or pitch can change over the wall height.
        /// </summary>
        private Rebar m_BarVOuterBottom = new Rebar();
        private Rebar m_BarVOuterMiddle = new Rebar();
        private Rebar m_BarVOuterTop = new Rebar();
        private Rebar m_BarVInnerBottom = new Rebar();
        private Rebar m_BarVInnerMiddle = new Rebar();
        private Rebar m_BarVInnerTop = new Rebar();
        /// <summary>
        /// Horizontal bars are split into start, middle and end parts along the wall length, on
        /// each face.
        /// </summary>
        private Rebar m_BarHOuterStart = new Rebar();
        private Rebar m_BarHOuterMiddle = new Rebar();
        private Rebar m_BarHOuterEnd = new Rebar();
        private Rebar m_BarHInnerStart = new Rebar();
        private Rebar m_BarHInnerMiddle = new Rebar();
        private Rebar m_BarHInnerEnd = new Rebar();
        /// <summary>
        /// Edge reinforcement is kept per side (start, end, top and bottom), so each edge can take
        /// a different bar.
        /// </summary>
        private Rebar m_BarEdgeStart = new Rebar();
        private Rebar m_BarEdgeEnd = new Rebar();
        private Rebar m_BarEdgeTop = new Rebar();
        private Rebar m_BarEdgeBottom = new Rebar();

        //Property ----------------------------------------------------------
        /// <summary>たて筋(ﾓﾁｱﾐ)</summary>
        public Rebar BarV { get { return m_BarV; } set { m_BarV = value; } }
        /// <summary>よこ筋(ﾓﾁｱﾐ)</summary>
        public Rebar BarH { get { return m_BarH; } set { m_BarH = value; } }
        /// <summary>外側たて筋(ﾓﾁｱﾐ内外)</summary>
        public Rebar BarVOuter { get { return m_BarVOuter; } set { m_BarVOuter = value; } }
        /// <summary>内側たて筋(ﾓﾁｱﾐ内外)</summary>
        public Rebar BarVInner { get { return m_BarVInner; } set { m_BarVInner = value; } }
        /// <summary>外側よこ筋(ﾓﾁｱﾐ内外)</summary>
        public Rebar BarHOuter { get { return m_BarHOuter; } set { m_BarHOuter = value; } }
        /// <summary>内側よこ筋(ﾓﾁｱﾐ内外)</summary>
        public Rebar BarHInner { get { return m_BarHInner; } set { m_BarHInner = value; } }
        /// <summary>外側たて筋の下部(分割)</summary>
        public Rebar BarVOuterBottom { get { return m_BarVOuterBottom; } set { m_BarVOuterBottom = value; } }
        /// <summary>外側たて筋の中央部(分割)</summary>
        public Rebar BarVOuterMiddle { get { return m_BarVOuterMiddle; } set { m_BarVOuterMiddle = value; } }
        /// <summary>外側たて筋の上部(分割)</summary>
        public Rebar BarVOuterTop { get { return m_BarVOuterTop; } set { m_BarVOuterTop = value; } }
        /// <summary>内側たて筋の下部(分割)</summary>
        public Rebar BarVInnerBottom { get { return m_BarVInnerBottom; } set { m_BarVInnerBottom = value; } }
        /// <summary>内側たて筋の中央部(分割)</summary>
        public Rebar BarVInnerMiddle { get { return m_BarVInnerMiddle; } set { m_BarVInnerMiddle = value; } }
        /// <summary>内側たて筋の上部(分割)</summary>
        public Rebar BarVInnerTop { get { return m_BarVInnerTop; } set { m_BarVInnerTop = value; } }
        /// <summary>外側よこ筋の始端部(分割)</summary>
        public Rebar BarHOuterStart { get { return m_BarHOuterStart; } set { m_BarHOuterStart = value; } }
        /// <summary>外側よこ筋の中央部(分割)</summary>
        public Rebar BarHOuterMiddle { get { return m_BarHOuterMiddle; } set { m_BarHOuterMiddle = value; } }
        /// <summary>外側よこ筋の終端部(分割)</summary>
        public Rebar BarHOuterEnd { get { return m_BarHOuterEnd; } set { m_BarHOuterEnd = value; } }
        /// <summary>内側よこ筋の始端部(分割)</summary>
        public Rebar BarHInnerStart { get { return m_BarHInnerStart; } set { m_BarHInnerStart = value; } }
        /// <summary>内側よこ筋の中央部(分割)</summary>
        public Rebar BarHInnerMiddle { get { return m_BarHInnerMiddle; } set { m_BarHInnerMiddle = value; } }
        /// <summary>内側よこ筋の終端部(分割)</summary>
        public Rebar BarHInnerEnd { get { return m_BarHInnerEnd; } set { m_BarHInnerEnd = value; } }
        /// <summary>始端の端部補強筋</summary>
        public Rebar BarEdgeStart { get { return m_BarEdgeStart; } set { m_BarEdgeStart = value; } }
        /// <summary>終端の端部補強筋</summary>
        public Rebar BarEdgeEnd { get { return m_BarEdgeEnd; } set { m_BarEdgeEnd = value; } }
        /// <summary>上端の端部補強筋</summary>
        public Rebar BarEdgeTop { get { return m_BarEdgeTop; } set { m_BarEdgeTop = value; } }
        /// <summary>下端の端部補強筋</summary>
        public Rebar BarEdgeBottom { get { return m_BarEdgeBottom; } set { m_BarEdgeBottom = value; } }

        //Constructor -------------------------------------------------------
        /// <summary>BarWallクラスのコンストラクタ</summary>
        public BarWall() { }
    }
}
