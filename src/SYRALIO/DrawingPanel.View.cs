using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SYRALIO
{
    /// <summary>
    /// 描画パネルの表示・作図の設定(フォームのデザイナが設定する値)。
    /// 座標変換、拡大縮小、描画とマウス操作はこの部分に加える
    /// </summary>
    public partial class DrawingPanel
    {
        #region 表示位置・グリッド
        /// <summary>
        /// 表示の移動量(実寸)
        /// </summary>
        public float X { get; set; }
        public float Y { get; set; }
        /// <summary>
        /// グリッドの間隔(実寸)と数
        /// </summary>
        public float XPitch { get; set; } = 1000.0f;
        public float YPitch { get; set; } = 1000.0f;
        public int XGrid { get; set; } = 10;
        public int YGrid { get; set; } = 10;
        /// <summary>
        /// 原点の左・下余白(ピクセル)
        /// </summary>
        public int LeftMargin { get; set; }
        public int BottomMargin { get; set; }
        /// <summary>
        /// trueなら次にドラッグした範囲を拡大表示する
        /// </summary>
        public bool AreaZoom { get; set; }
        /// <summary>
        /// グリッドにスナップしない
        /// </summary>
        public bool IsSnapFree { get; set; }
        #endregion

        #region デザイナが設定する値
        public int RightMargin { get; set; }
        public int TopMargin { get; set; }
        public int MinusXGrid { get; set; }
        public int MinusYGrid { get; set; }
        public float XMax { get; set; } = 1000.0f;
        public float YMax { get; set; } = 1000.0f;
        public Point Origin { get; set; }
        public float Ratio { get; set; } = 1.0f;
        public float ZoomingRatio { get; set; } = 1.0f;
        public float OffsetX { get; set; }
        public float OffsetY { get; set; }
        public float DrawingRatio { get; set; }
        public float DrawingScale { get; set; }
        public float TextRatio { get; set; } = 0.75f;
        public DrawingModeEnum DrawingMode { get; set; }
        public SnapModeEnum SnapMode { get; set; }
        public bool AddGridLine { get; set; } = true;
        public bool GridLineVisible { get; set; }
        public Color GridLineColor { get; set; } = Color.White;
        public DashStyle GridLineStyle { get; set; }
        public float GridLineWidth { get; set; } = 1.0f;
        public Color GridShadowColor { get; set; } = Color.DarkGray;
        public bool ShowCenterMarker { get; set; }
        public bool ShowConerMarker { get; set; }
        public bool ShowMidMarker { get; set; }
        public Color MarkerColor { get; set; } = Color.Black;
        public bool MarkerFill { get; set; } = true;
        public Rectangle[] MarkerRect { get; set; }
        public PointShapeEnum MarkerShape { get; set; }
        public Size MarkerSize { get; set; } = new Size(10, 10);
        public DashStyle MarkerStyle { get; set; }
        public float MarkerWidth { get; set; } = 1.0f;
        public bool HighSpeedSnap { get; set; } = true;
        public bool SnapCrossPoint { get; set; }
        public bool SnapDimensionEnd { get; set; }
        public bool SnapGuideRectangleVertex { get; set; }
        public bool SnapLineEnd { get; set; }
        public bool SnapPointObject { get; set; }
        public bool SnapPolygonSideCrossPoint { get; set; }
        public bool SnapPolygonVertex { get; set; }
        public bool SnapRectangleVertex { get; set; }
        public bool RightAngleOnly { get; set; }
        public bool UseRightClick { get; set; }
        public bool AllowMove { get; set; }
        public bool AllowObjectMove { get; set; }
        public bool AllowResize { get; set; }
        public bool IsMoving { get; set; }
        public bool IsResizing { get; set; }
        public bool Redraw { get; set; } = true;
        public float[] DashPattern { get; set; }
        public float[] DashDotPattern { get; set; }
        public float[] DashDotDotPattern { get; set; }
        public float[] DotPattern { get; set; }
        public float DeformLine { get; set; }
        public float DeformPoint { get; set; }
        public string[] DeformLineLayers { get; set; }
        public string[] DeformPointLayers { get; set; }
        public string[] LastDrawArcLayers { get; set; }
        public string[] LastDrawBaseLineLayers { get; set; }
        public string[] LastDrawCircleLayers { get; set; }
        public string[] LastDrawDimensionLayers { get; set; }
        public string[] LastDrawLineLayers { get; set; }
        public string[] LastDrawPointLayers { get; set; }
        public string[] LastDrawPolygonLayers { get; set; }
        public string[] LastDrawPolylineLayers { get; set; }
        public string[] LastDrawRectangleLayers { get; set; }
        public string[] LastDrawStringLayers { get; set; }
        public string[] LastDrawTableLayers { get; set; }
        public byte[] ImageData { get; set; }
        public float ImageDensity { get; set; } = 1.0f;
        public PointF ImageOrigin { get; set; }
        public Size ImageSize { get; set; }
        public bool ImageVisible { get; set; } = true;
        public bool IsImageLast { get; set; }
        public SizeF StretchPointSize { get; set; } = new SizeF(50.0f, 50.0f);
        public Rectangle[] StretchRect { get; set; }
        public float TrimR { get; set; } = 500.0f;
        public int MaxUndo { get; set; } = 100;
        public int MaxVertex { get; set; } = 100;
        public string UndoFileName { get; set; } = string.Empty;
        public string RedoFileName { get; set; } = string.Empty;
        public object TableTemp { get; set; }
        public string Object { get; set; } = string.Empty;
        public string LicenseKey { get; set; } = string.Empty;
        public string OfflineCode { get; set; } = string.Empty;
        public string SerialCode { get; set; } = string.Empty;
        public bool CheckApplicationName { get; set; }
        #endregion
    }
}
