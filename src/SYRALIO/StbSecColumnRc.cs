/*
 * Holds the data of an RC column section and its bar arrangement. StbSecColumnRc keeps the
 * outline, cover depths and other section values, and owns three StbSecBarArrangementColumn
 * objects for the general, base and top arrangements. Each is built at construction, so none
 * starts null. Size and SizeString derive the plan size from Shape: a "円形" shape uses D for both
 * sides, and any other shape uses Dx and Dy. StbSecBarArrangementColumn is a plain holder of
 * StbRebar specs, bar counts and pitches, all empty or zero until set.
 */
using System.Drawing;

namespace SYRALIO
{
    /// <summary>
    /// 柱断面
    /// </summary>
    public class StbSecColumnRc
    {
        #region privateメンバ
        /// <summary>
        /// The id and name come from the constructor; the other strings start empty.
        /// </summary>
        private int m_Id = 0;
        private string m_Guid = string.Empty;
        private string m_Name = string.Empty;
        private string m_Floor = string.Empty;
        private string m_Kind = string.Empty;
        private string m_Fc = string.Empty;
        /// <summary>
        /// 形状("矩形"、"円形")。図形の無い断面はどちらでもない空文字のまま
        /// </summary>
        private string m_Shape = string.Empty;
        /// <summary>
        /// Dx and Dy feed Size for any shape other than "円形", and D feeds it only for "円形".
        /// </summary>
        private double m_Dx = 0.0;
        private double m_Dy = 0.0;
        private double m_D = 0.0;
        /// <summary>
        /// Cover depths at the start and end sides in X and Y, 0.0 until set.
        /// </summary>
        private double m_DepthCoverSx = 0.0;
        private double m_DepthCoverEx = 0.0;
        private double m_DepthCoverSy = 0.0;
        private double m_DepthCoverEy = 0.0;
        /// <summary>
        /// Interval, corner kind and spiral flag, defaulting to 0.0, empty and false.
        /// </summary>
        private double m_Interval = 0.0;
        private string m_KindCorner = string.Empty;
        private bool m_IsSpiral = false;
        /// <summary>
        /// CSx, CEx, CSy, CEy and CenterInterval all start at 0.0 and change only through their
        /// properties.
        /// </summary>
        private double m_CSx = 0.0;
        private double m_CEx = 0.0;
        private double m_CSy = 0.0;
        private double m_CEy = 0.0;
        private double m_CenterInterval = 0.0;
        /// <summary>
        /// 柱脚・柱頭で配筋が同じか(NotSameの配筋を読んだときだけfalse)
        /// </summary>
        private bool m_IsSameBarArrangement = true;
        /// <summary>
        /// Each arrangement is its own instance, so filling BaseBarArrangement leaves
        /// BarArrangement and TopBarArrangement unchanged.
        /// </summary>
        private StbSecBarArrangementColumn m_BarArrangement = new StbSecBarArrangementColumn();
        private StbSecBarArrangementColumn m_BaseBarArrangement = new StbSecBarArrangementColumn();
        private StbSecBarArrangementColumn m_TopBarArrangement = new StbSecBarArrangementColumn();
        #endregion

        /// <summary>
        /// Stores the id and name only; everything else keeps its default, including the three
        /// empty arrangements.
        /// </summary>
        public StbSecColumnRc(int id, string name)
        {
            m_Id = id;
            m_Name = name;
        }

        #region publicプロパティ
        /// <summary>
        /// Direct get/set over the fields above; nothing blocks setting an arrangement to null.
        /// </summary>
        public int Id { get { return m_Id; } set { m_Id = value; } }
        public string Guid { get { return m_Guid; } set { m_Guid = value; } }
        public string Name { get { return m_Name; } set { m_Name = value; } }
        public string Floor { get { return m_Floor; } set { m_Floor = value; } }
        public string Kind { get { return m_Kind; } set { m_Kind = value; } }
        public string Fc { get { return m_Fc; } set { m_Fc = value; } }
        public string Shape { get { return m_Shape; } set { m_Shape = value; } }
        public double Dx { get { return m_Dx; } set { m_Dx = value; } }
        public double Dy { get { return m_Dy; } set { m_Dy = value; } }
        public double D { get { return m_D; } set { m_D = value; } }
        public double DepthCoverSx { get { return m_DepthCoverSx; } set { m_DepthCoverSx = value; } }
        public double DepthCoverEx { get { return m_DepthCoverEx; } set { m_DepthCoverEx = value; } }
        public double DepthCoverSy { get { return m_DepthCoverSy; } set { m_DepthCoverSy = value; } }
        public double DepthCoverEy { get { return m_DepthCoverEy; } set { m_DepthCoverEy = value; } }
        public double Interval { get { return m_Interval; } set { m_Interval = value; } }
        public string KindCorner { get { return m_KindCorner; } set { m_KindCorner = value; } }
        public bool IsSpiral { get { return m_IsSpiral; } set { m_IsSpiral = value; } }
        public double CSx { get { return m_CSx; } set { m_CSx = value; } }
        public double CEx { get { return m_CEx; } set { m_CEx = value; } }
        public double CSy { get { return m_CSy; } set { m_CSy = value; } }
        public double CEy { get { return m_CEy; } set { m_CEy = value; } }
        public double CenterInterval { get { return m_CenterInterval; } set { m_CenterInterval = value; } }
        public bool IsSameBarArrangement { get { return m_IsSameBarArrangement; } set { m_IsSameBarArrangement = value; } }
        public StbSecBarArrangementColumn BarArrangement { get { return m_BarArrangement; } set { m_BarArrangement = value; } }
        public StbSecBarArrangementColumn BaseBarArrangement { get { return m_BaseBarArrangement; } set { m_BaseBarArrangement = value; } }
        public StbSecBarArrangementColumn TopBarArrangement { get { return m_TopBarArrangement; } set { m_TopBarArrangement = value; } }

        /// <summary>
        /// 平面の大きさ(矩形はX,Y方向の幅、円形は直径)
        /// </summary>
        public SizeF Size
        {
            get
            {
                // For example, Shape "円形" with D 600 gives 600 by 600; Dx and Dy are ignored in
                // this case.
                if (m_Shape == "円形") return new SizeF((float)m_D, (float)m_D);
                // Every other Shape, including the empty default, lands here; Dx 800 and Dy 700
                // give 800 by 700, and an unset section gives 0 by 0. Values are narrowed from
                // double to float.
                return new SizeF((float)m_Dx, (float)m_Dy);
            }
        }

        /// <summary>
        /// 大きさの文字列("X幅xY幅")
        /// </summary>
        public string SizeString
        {
            // Reads Size twice and joins the float widths with "x", so the 800 by 700 case gives
            // "800x700"; the numbers use float ToString under the current culture.
            get { return Size.Width.ToString() + "x" + Size.Height.ToString(); }
        }
        #endregion
    }

    /// <summary>
    /// 柱配筋
    /// </summary>
    public class StbSecBarArrangementColumn
    {
        #region privateメンバ
        /// <summary>
        /// Shape string of the arrangement, empty by default.
        /// </summary>
        private string m_Shape = string.Empty;
        /// <summary>
        /// All four rebar specs start as separate StbRebar instances with an empty bar and
        /// strength, so none is null until a setter assigns null.
        /// </summary>
        private StbRebar m_MainBar = new StbRebar();
        private StbRebar m_Main2ndBar = new StbRebar();
        private StbRebar m_BandBar = new StbRebar();
        private StbRebar m_SpacingBar = new StbRebar();
        /// <summary>
        /// Main bar counts in total and per side, then second-main counts per side, all 0 until
        /// set.
        /// </summary>
        private int m_NofMain = 0;
        private int m_NofMainX1 = 0;
        private int m_NofMainY1 = 0;
        private int m_NofMainX2 = 0;
        private int m_NofMainY2 = 0;
        private int m_Nof2ndMainX1 = 0;
        private int m_Nof2ndMainY1 = 0;
        private int m_Nof2ndMainX2 = 0;
        private int m_Nof2ndMainY2 = 0;
        /// <summary>
        /// Band and spacing counts with their pitches, 0 and 0.0 by default.
        /// </summary>
        private int m_NofBand = 0;
        private int m_NofBandX = 0;
        private int m_NofBandY = 0;
        private double m_PitchBand = 0.0;
        private int m_NofSpacingX = 0;
        private int m_NofSpacingY = 0;
        private double m_PitchSpacing = 0.0;
        #endregion

        /// <summary>
        /// Builds an empty arrangement; every value is set through the properties afterwards.
        /// </summary>
        public StbSecBarArrangementColumn() { }

        #region publicプロパティ
        public string Shape { get { return m_Shape; } set { m_Shape = value; } }
        public StbRebar MainBar { get { return m_MainBar; } set { m_MainBar = value; } }
        public StbRebar Main2ndBar { get { return m_Main2ndBar; } set { m_Main2ndBar = value; } }
        public StbRebar BandBar { get { return m_BandBar; } set { m_BandBar = value; } }
        public StbRebar SpacingBar { get { return m_SpacingBar; } set { m_SpacingBar = value; } }
        public int NofMain { get { return m_NofMain; } set { m_NofMain = value; } }
        public int NofMainX1 { get { return m_NofMainX1; } set { m_NofMainX1 = value; } }
        public int NofMainY1 { get { return m_NofMainY1; } set { m_NofMainY1 = value; } }
        public int NofMainX2 { get { return m_NofMainX2; } set { m_NofMainX2 = value; } }
        public int NofMainY2 { get { return m_NofMainY2; } set { m_NofMainY2 = value; } }
        public int Nof2ndMainX1 { get { return m_Nof2ndMainX1; } set { m_Nof2ndMainX1 = value; } }
        public int Nof2ndMainY1 { get { return m_Nof2ndMainY1; } set { m_Nof2ndMainY1 = value; } }
        public int Nof2ndMainX2 { get { return m_Nof2ndMainX2; } set { m_Nof2ndMainX2 = value; } }
        public int Nof2ndMainY2 { get { return m_Nof2ndMainY2; } set { m_Nof2ndMainY2 = value; } }
        public int NofBand { get { return m_NofBand; } set { m_NofBand = value; } }
        public int NofBandX { get { return m_NofBandX; } set { m_NofBandX = value; } }
        public int NofBandY { get { return m_NofBandY; } set { m_NofBandY = value; } }
        public double PitchBand { get { return m_PitchBand; } set { m_PitchBand = value; } }
        public int NofSpacingX { get { return m_NofSpacingX; } set { m_NofSpacingX = value; } }
        public int NofSpacingY { get { return m_NofSpacingY; } set { m_NofSpacingY = value; } }
        public double PitchSpacing { get { return m_PitchSpacing; } set { m_PitchSpacing = value; } }
        #endregion
    }
}
