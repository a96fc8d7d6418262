/*
 * Defines the enumerations for panel modes, selection, snapping, drawing, point shapes and
 * dimension layout. No member has an explicit number, so each takes the previous value plus one
 * starting at 0, and inserting a member shifts every later value. An assignment like SelectPoint =
 * EditPoint makes an alias with the same value, and the next member continues from that value.
 */
using System;

namespace SYRALIO
{
    /// <summary>
    /// 描画パネルの操作モード。
    /// frmDesignerのコマンドボタン・メニューが設定する値と、イベント処理が判定する値は名前が違うため、
    /// 判定側の名前を設定側の値の別名にしている(例: SelectPoint = EditPoint)。
    /// </summary>
    public enum ModeEnum
    {
        /// <summary>
        /// default(ModeEnum) is None, the first member.
        /// </summary>
        None,
        Normal,
        NormalMode,
        Default,
        Initial,
        Ready,
        CREATE,
        Line,
        Delete,
        Click,

        #region 追加(コマンドボタン)
        AddLine,
        AddPoint,
        AddMemberLine,
        AddPolygon,
        AddString,
        #endregion

        #region 編集・選択(コマンドボタン)と選択時の処理
        /// <summary>通り芯・補助線を選択(BaseLineSelected)</summary>
        EditLine,
        /// <summary>
        /// Since EditLine's alias repeats its value, EditPoint still becomes EditLine + 1.
        /// </summary>
        LeftSelectLeft = EditLine,
        /// <summary>柱・基礎配置点を選択(PointSelected)</summary>
        EditPoint,
        SelectPoint = EditPoint,
        /// <summary>梁・壁を選択(LineSelected)。壁の内外指定メニューも同じ</summary>
        EditMemberLine,
        /// <summary>
        /// Two aliases share EditMemberLine's value, so a switch cannot list them as separate
        /// cases.
        /// </summary>
        SelectLine = EditMemberLine,
        SelectLeft = EditMemberLine,
        /// <summary>スラブ・基礎を選択(PolygonSelected)</summary>
        EditPolygon,
        SelectPolygon = EditPolygon,
        EditString,
        #endregion

        #region 移動
        MoveLines,
        MoveLeft = MoveLines,
        MovePoints,
        MovePoint = MovePoints,
        MoveMemberLines,
        MoveLine = MoveMemberLines,
        MovePolygons,
        MovePolygon = MovePolygons,
        /// <summary>文字列は範囲選択して移動する(ObjectSelected)</summary>
        MoveStrings,
        /// <summary>
        /// Move equals MoveStrings, not a general move mode.
        /// </summary>
        Move = MoveStrings,
        #endregion

        #region 複写
        CopyLines,
        CopyLeft = CopyLines,
        CopyPoints,
        CopyPoint = CopyPoints,
        CopyMemberLines,
        CopyLine = CopyMemberLines,
        CopyPolygons,
        CopyPolygon = CopyPolygons,
        CopyStrings,
        Copy = CopyStrings,
        #endregion

        #region 削除
        DeleteLines,
        DeleteLeft = DeleteLines,
        DeletePoints,
        RemovePoint = DeletePoints,
        DeleteMemberLines,
        RemoveLine = DeleteMemberLines,
        DeletePolygons,
        RemovePolygon = DeletePolygons,
        DeleteStrings,
        Remove = DeleteStrings,
        #endregion

        #region 計測(メニュー)と計測終了時の処理
        /// <summary>2点間距離</summary>
        DistanceLeft,
        MeasurePointPoint = DistanceLeft,
        /// <summary>平行2線間距離</summary>
        DistanceFromLayerLeft,
        MeasureLineLine = DistanceFromLayerLeft,
        /// <summary>2線間角度</summary>
        AngleLeft,
        MeasureAngle = AngleLeft,
        /// <summary>面積</summary>
        AreaLeft,
        Area = AreaLeft,
        #endregion

        #region 選択オブジェクトの移動・複写・削除(Move、Copy、Removeは上)・ストレッチ(ObjectSelected)
        /// <summary>
        /// Follows the AreaLeft alias, so Stretch equals AreaLeft + 1.
        /// </summary>
        Stretch,
        #endregion

        #region 立面図(frmElevation)
        DistanceMeasure,
        DistanceMeasureLL,
        AngleMeasureLL,
        MeasureArea,
        #endregion

        #region 開口(frmSlabOpen)
        RectangleDraw,
        PolygonSelect,
        ObjectDelete,
        #endregion
    }

    /// <summary>
    /// 点の形状
    /// </summary>
    public enum PointShapeEnum
    {
        /// <summary>
        /// Case-differing names such as Circle and CIRCLE, or x and X, are separate members with
        /// their own values.
        /// </summary>
        Square,
        Rectangle,
        Circle,
        CIRCLE,
        Circle01,
        PointCircle,
        HollowDoubleCircle03,
        PointOctagon,
        FilledSquare,
        Sq,
        Cross,
        x,
        X,
        Solid,
        Arrow_Cone,
    }

    /// <summary>
    /// 選択モード
    /// </summary>
    public enum SelectModeEnum
    {
        /// <summary>
        /// Every member here has its own value; there are no aliases.
        /// </summary>
        None,
        Normal,
        Initial,
        Single,
        One,
        SelectOne,
        SELECT_MOUSEDOWN,
        Area,
        AddData,
    }

    /// <summary>
    /// スナップモード
    /// </summary>
    public enum SnapModeEnum
    {
        /// <summary>
        /// None is 0 and NONE is 1; they are different values.
        /// </summary>
        None,
        NONE,
        Disable,
        Free,
        Normal,
        All,
        Start,
        StartPointAndLine,
        OneGridSnap,
    }

    /// <summary>
    /// 作図モード
    /// </summary>
    public enum DrawingModeEnum
    {
        Normal,
        Adaptive,
        AssemblingMode,
        DrawingZoom,
        Fit,
        FitToPanel,
        Manual,
        ModelMode,
        Planning,
        Ratio,
        WorldStyle,
    }

    /// <summary>
    /// 寸法の配置
    /// </summary>
    public enum DimLayoutEnum
    {
        /// <summary>
        /// Horizontal and Horizon are separate values, unlike the aliases in ModeEnum.
        /// </summary>
        Horizontal,
        Horizon,
        Vertical,
        Slope,
        Slope2,
        Left,
        Top,
        LeftTop,
        RightBottom,
        WholeWidthDim,
        WholeHeightDim,
    }

    /// <summary>
    /// 寸法値の文字の位置
    /// </summary>
    public enum DimTextLocationEnum
    {
        /// <summary>
        /// Center is the default value.
        /// </summary>
        Center,
        Top,
        Up,
        UpperPos,
        Front,
        FirstPitchCenterLine,
    }
}
