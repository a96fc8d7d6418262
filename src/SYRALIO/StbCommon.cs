/*
 * Holds header strings, global offsets and rotation, a list of rebar strength entries by diameter,
 * and bar-placement conditions for columns, beams, slabs, walls and foundations. All members are
 * plain get/set pairs with no validation. Strings start empty, numbers start at zero, and every
 * nested object starts as a fresh instance.
 */
using System.Collections.Generic;

namespace SYRALIO
{
    /// <summary>
    /// 共通情報(ヘッダ、鉄筋強度の一覧、配筋の適用条件)
    /// </summary>
    public class StbCommon
    {
        #region privateメンバ
        private string m_ProjectName = string.Empty;
        private string m_AppName = string.Empty;
        private string m_AppVersion = string.Empty;
        private string m_ConvertAppName = string.Empty;
        private string m_ConvertAppVersion = string.Empty;
        /// <summary>
        /// Kept as a string and not parsed into a number here.
        /// </summary>
        private string m_Fc = string.Empty;
        private double m_GlobalOffsetX = 0.0;
        private double m_GlobalOffsetY = 0.0;
        private double m_GlobalOffsetZ = 0.0;
        /// <summary>
        /// Stored without unit conversion or range checks; any double is accepted.
        /// </summary>
        private double m_GlobalRotation = 0.0;
        /// <summary>
        /// 鉄筋径ごとの強度
        /// </summary>
        private List<StbRebar> m_Rebars = new List<StbRebar>();
        private StbColumnBarApply m_RcColumnBar = new StbColumnBarApply();
        private StbBeamBarApply m_RcBeamBar = new StbBeamBarApply();
        /// <summary>
        /// Slab, wall and foundation each get their own StbCoverApply instance, so changing one
        /// cover value does not affect the others.
        /// </summary>
        private StbCoverApply m_RcSlabBar = new StbCoverApply();
        private StbCoverApply m_RcWallBar = new StbCoverApply();
        private StbCoverApply m_RcFoundationBar = new StbCoverApply();
        #endregion

        public StbCommon() { }

        #region publicプロパティ
        public string ProjectName { get { return m_ProjectName; } set { m_ProjectName = value; } }
        public string AppName { get { return m_AppName; } set { m_AppName = value; } }
        public string AppVersion { get { return m_AppVersion; } set { m_AppVersion = value; } }
        public string ConvertAppName { get { return m_ConvertAppName; } set { m_ConvertAppName = value; } }
        public string ConvertAppVersion { get { return m_ConvertAppVersion; } set { m_ConvertAppVersion = value; } }
        public string Fc { get { return m_Fc; } set { m_Fc = value; } }
        public double GlobalOffsetX { get { return m_GlobalOffsetX; } set { m_GlobalOffsetX = value; } }
        public double GlobalOffsetY { get { return m_GlobalOffsetY; } set { m_GlobalOffsetY = value; } }
        public double GlobalOffsetZ { get { return m_GlobalOffsetZ; } set { m_GlobalOffsetZ = value; } }
        public double GlobalRotation { get { return m_GlobalRotation; } set { m_GlobalRotation = value; } }
        /// <summary>
        /// The getter hands out the live list, so callers that add entries change this object's
        /// list. The setter replaces the reference and can set it to null.
        /// </summary>
        public List<StbRebar> Rebars { get { return m_Rebars; } set { m_Rebars = value; } }
        /// <summary>
        /// These setters replace the nested object outright, so a null assigned here is later
        /// returned as null.
        /// </summary>
        public StbColumnBarApply RcColumnBar { get { return m_RcColumnBar; } set { m_RcColumnBar = value; } }
        public StbBeamBarApply RcBeamBar { get { return m_RcBeamBar; } set { m_RcBeamBar = value; } }
        public StbCoverApply RcSlabBar { get { return m_RcSlabBar; } set { m_RcSlabBar = value; } }
        public StbCoverApply RcWallBar { get { return m_RcWallBar; } set { m_RcWallBar = value; } }
        public StbCoverApply RcFoundationBar { get { return m_RcFoundationBar; } set { m_RcFoundationBar = value; } }
        #endregion
    }

    /// <summary>
    /// RC柱の配筋適用条件
    /// </summary>
    public class StbColumnBarApply
    {
        #region privateメンバ
        /// <summary>
        /// All doubles default to 0, SpacingBar to an empty string and the two counts to 0; nothing
        /// checks signs or ranges.
        /// </summary>
        private double m_MainDepthCover = 0.0;
        private double m_MainInterval = 0.0;
        private double m_MainCenter = 0.0;
        private double m_MainLengthToCenter = 0.0;
        private string m_SpacingBar = string.Empty;
        private double m_SpacingPitch = 0.0;
        private int m_SpacingNx = 0;
        private int m_SpacingNy = 0;
        #endregion

        #region publicプロパティ
        public double MainDepthCover { get { return m_MainDepthCover; } set { m_MainDepthCover = value; } }
        public double MainInterval { get { return m_MainInterval; } set { m_MainInterval = value; } }
        public double MainCenter { get { return m_MainCenter; } set { m_MainCenter = value; } }
        public double MainLengthToCenter { get { return m_MainLengthToCenter; } set { m_MainLengthToCenter = value; } }
        public string SpacingBar { get { return m_SpacingBar; } set { m_SpacingBar = value; } }
        public double SpacingPitch { get { return m_SpacingPitch; } set { m_SpacingPitch = value; } }
        public int SpacingNx { get { return m_SpacingNx; } set { m_SpacingNx = value; } }
        public int SpacingNy { get { return m_SpacingNy; } set { m_SpacingNy = value; } }
        #endregion
    }

    /// <summary>
    /// RC梁の配筋適用条件
    /// </summary>
    public class StbBeamBarApply
    {
        #region privateメンバ
        /// <summary>
        /// MainDepthCover and MainCenter are split into Side and TopBottom variants, while
        /// MainInterval and MainLengthToCenter stay single values. All default to 0.
        /// </summary>
        private double m_MainDepthCoverSide = 0.0;
        private double m_MainDepthCoverTopBottom = 0.0;
        private double m_MainInterval = 0.0;
        private double m_MainCenterSide = 0.0;
        private double m_MainCenterTopBottom = 0.0;
        private double m_MainLengthToCenter = 0.0;
        /// <summary>
        /// WebBar and SpacingBar are strings and WebN and SpacingN are ints, starting empty and 0,
        /// so an unset bar reads as an empty string rather than null.
        /// </summary>
        private string m_WebBar = string.Empty;
        private int m_WebN = 0;
        private string m_SpacingBar = string.Empty;
        private double m_SpacingPitch = 0.0;
        private int m_SpacingN = 0;
        #endregion

        #region publicプロパティ
        public double MainDepthCoverSide { get { return m_MainDepthCoverSide; } set { m_MainDepthCoverSide = value; } }
        public double MainDepthCoverTopBottom { get { return m_MainDepthCoverTopBottom; } set { m_MainDepthCoverTopBottom = value; } }
        public double MainInterval { get { return m_MainInterval; } set { m_MainInterval = value; } }
        public double MainCenterSide { get { return m_MainCenterSide; } set { m_MainCenterSide = value; } }
        public double MainCenterTopBottom { get { return m_MainCenterTopBottom; } set { m_MainCenterTopBottom = value; } }
        public double MainLengthToCenter { get { return m_MainLengthToCenter; } set { m_MainLengthToCenter = value; } }
        public string WebBar { get { return m_WebBar; } set { m_WebBar = value; } }
        public int WebN { get { return m_WebN; } set { m_WebN = value; } }
        public string SpacingBar { get { return m_SpacingBar; } set { m_SpacingBar = value; } }
        public double SpacingPitch { get { return m_SpacingPitch; } set { m_SpacingPitch = value; } }
        public int SpacingN { get { return m_SpacingN; } set { m_SpacingN = value; } }
        #endregion
    }

    /// <summary>
    /// スラブ、壁、基礎のかぶり厚さ
    /// </summary>
    public class StbCoverApply
    {
        /// <summary>
        /// Starts at 0 and accepts any double, including negative values.
        /// </summary>
        private double m_DepthCover = 0.0;

        public double DepthCover { get { return m_DepthCover; } set { m_DepthCover = value; } }
    }
}
