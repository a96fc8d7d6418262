/*
 * Maps real coordinates in millimetres to panel pixels and back. Every conversion goes through
 * GetScale, which fits the grid span into the panel minus its margins and multiplies by
 * ZoomingRatio, and then shifts by the offsets X and Y. Zoom, ZoomArea, Shift and the arrow and
 * Home keys change only ZoomingRatio, X and Y, then invalidate so OnPaint redraws with the new
 * mapping. Most of the remaining properties are settings held here for other code and the
 * designer.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SYRALIO
{
    /// <summary>
    /// 描画パネルの表示・作図の設定(フォームのデザイナが設定する値)と座標変換、拡大縮小、移動。
    /// 実寸座標(WCS)はmm、Y上向き。パネル座標(UCS)はピクセル、Y下向き。
    /// 原点はパネルの左からLeftMargin、下からBottomMarginの位置で、X、Yだけ表示をずらす。
    /// 等倍(ZoomingRatio=1)はグリッド全体(XGrid×XPitch、YGrid×YPitch)が余白を除いたパネルに収まる縮尺
    /// </summary>
    public partial class DrawingPanel
    {
        #region 座標変換
        /// <summary>
        /// 実寸1mmあたりのピクセル数
        /// </summary>
        private float GetScale()
        {
            // Taking the smaller ratio makes both axes fit. Example: width and height 1000, all
            // margins 50, 10 × 1000 mm grids give 900 / 10000 = 0.09 px/mm.
            float scale = Math.Min((Width - LeftMargin - RightMargin) / (XGrid * XPitch), (Height - BottomMargin - TopMargin) / (YGrid * YPitch));
            // パネルの大きさが決まる前はデザイナが設定した縮尺を使う
            if (!(scale > 0) || float.IsInfinity(scale)) scale = Ratio;
            // ZoomingRatio multiplies the fitted scale, so 1 shows the whole grid and 2 shows it
            // twice as large.
            return scale * ZoomingRatio;
        }
        /// <summary>
        /// 実寸座標をパネル座標(小数)にする
        /// </summary>
        private PointF ToUcs(PointF p)
        {
            float scale = GetScale();
            // The Y axis is flipped by subtracting from the panel height. With scale 0.09, margins
            // 50, height 1000 and X = Y = 0, (1000,2000) maps to (140, 770).
            return new PointF(LeftMargin + (p.X + X) * scale, Height - BottomMargin - (p.Y + Y) * scale);
        }
        private PointF[] ToUcs(PointF[] points)
        {
            return Array.ConvertAll(points, ToUcs);
        }
        /// <summary>
        /// 実寸の矩形(Locationは左上、Y上向き)をパネルの矩形(小数)にする
        /// </summary>
        private RectangleF ToUcs(RectangleF r)
        {
            float scale = GetScale();
            // The location is converted as a point and the size is only scaled, not flipped,
            // because in Y-up coordinates the rectangle's Location is already its top-left corner.
            return new RectangleF(ToUcs(r.Location), new SizeF(r.Width * scale, r.Height * scale));
        }
        /// <summary>
        /// パネル座標を実寸座標にする
        /// </summary>
        private PointF ToWcs(PointF p)
        {
            float scale = GetScale();
            // Algebraic inverse of ToUcs: (140, 770) goes back to (1000, 2000) under the example
            // settings.
            return new PointF((p.X - LeftMargin) / scale - X, (Height - BottomMargin - p.Y) / scale - Y);
        }
        /// <summary>
        /// 実寸座標をパネル座標にする
        /// </summary>
        public Point ConvertToUcs(PointF p)
        {
            // Rounds to the nearest pixel, so repeated round trips through ToWcs can drift by up
            // to half a pixel.
            return Point.Round(ToUcs(p));
        }
        /// <summary>
        /// 実寸の長さをピクセル数にする
        /// </summary>
        public int ConvertToUcs(float length)
        {
            // Lengths under half a pixel become 0; DrawAll adds 1 px, so thin lines still show.
            return (int)Math.Round(length * GetScale());
        }
        /// <summary>
        /// 実寸の矩形(Locationは左上、Y上向き)をパネルの矩形にする
        /// </summary>
        public Rectangle ConvertToUcs(RectangleF r)
        {
            return Rectangle.Round(ToUcs(r));
        }
        /// <summary>
        /// パネル座標を実寸座標にする
        /// </summary>
        public PointF ConvertToWcs(Point p)
        {
            // The Point converts implicitly to PointF, so the result is not rounded.
            return ToWcs(p);
        }
        /// <summary>
        /// ピクセルの大きさを実寸にする
        /// </summary>
        public SizeF ConvertToWcs(Size size)
        {
            return new SizeF(ConvertToWcs(size.Width), ConvertToWcs(size.Height));
        }
        /// <summary>
        /// ピクセル数を実寸の長さにする
        /// </summary>
        public float ConvertToWcs(int length)
        {
            // Not rounded, unlike the opposite conversion; 9 px at 0.09 px/mm is 100 mm.
            return length / GetScale();
        }
        /// <summary>
        /// パネル座標の点の実寸座標の文字列(状態表示用)
        /// </summary>
        public string GetWcsPointString(Point p)
        {
            PointF w = ToWcs(p);
            // The "0" format rounds each coordinate to whole millimetres, such as (1000,2000).
            return "(" + w.X.ToString("0") + "," + w.Y.ToString("0") + ")";
        }
        #endregion

        #region 拡大縮小・移動
        /// <summary>
        /// centerの点を動かさずに拡大縮小する(zoomIn、zoomOutは使わない)。
        /// DrawingModeがFitToPanel、Adaptive、Fit(伏図、立面図)ならratioは等倍に対する倍率で、0は等倍に戻す。
        /// それ以外(断面図)ならratioは今の表示に掛ける倍率で、1は等倍に戻す。等倍に戻すとX、Yも0にする
        /// </summary>
        public void Zoom(Point center, float ratio, float zoomIn, float zoomOut)
        {
            bool absolute = (DrawingMode == DrawingModeEnum.FitToPanel || DrawingMode == DrawingModeEnum.Adaptive || DrawingMode == DrawingModeEnum.Fit);
            // In absolute modes ratio 0 resets; in other modes ratio 1 resets, since multiplying
            // by 1 would change nothing. A reset also clears the pan.
            if (ratio == 0 || (!absolute && ratio == 1))
            {
                ZoomingRatio = 1.0f;
                X = 0;
                Y = 0;
            }
            else
            {
                // The real point under center is taken before the scale changes, and MoveTo then
                // sets X and Y so that point stays under the cursor.
                PointF w = ToWcs(center);
                // Relative example: current 1.5 and ratio 2 give 3; absolute mode with ratio 2
                // gives 2 whatever the current value.
                ZoomingRatio = absolute ? ratio : ZoomingRatio * ratio;
                MoveTo(w, center);
            }
            Invalidate();
        }
        /// <summary>
        /// 表示を実寸で(dx, dy)ずらす(図形が右・上へ動く向きが正)
        /// </summary>
        public void Shift(float dx, float dy)
        {
            // X and Y are added before scaling in ToUcs, so the shift is in millimetres and
            // independent of the zoom.
            X += dx;
            Y += dy;
            Invalidate();
        }
        /// <summary>
        /// 矢印キーをパネルで受ける
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            // The four arrow keys are consecutive Keys values. keyData carries modifier bits, so
            // Shift+Left falls outside this range and is left to the base class.
            return (keyData >= Keys.Left && keyData <= Keys.Down) || base.IsInputKey(keyData);
        }
        /// <summary>
        /// Home: 全画面表示(等倍、原点)、矢印: 表示をグリッド1つ分ずらす(左キーで図形が右へ動く)
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Ratio 0 resets in every drawing mode, since it is the reset value for absolute
                // modes and is not 1 for relative ones.
                case Keys.Home: Zoom(Point.Empty, 0, 1.2f, 0.833f); break;
                // Increasing X moves the drawing right, so Left shows more of what lies to the
                // left, one grid pitch at a time.
                case Keys.Left: Shift(XPitch, 0); break;
                case Keys.Right: Shift(-XPitch, 0); break;
                case Keys.Up: Shift(0, -YPitch); break;
                case Keys.Down: Shift(0, YPitch); break;
            }
            // The base call still raises KeyDown for the form after the view has moved.
            base.OnKeyDown(e);
        }
        /// <summary>
        /// 実寸の範囲(左下と大きさ)がパネルいっぱいになるように拡大する
        /// </summary>
        private void ZoomArea(RectangleF area)
        {
            float scale = GetScale();
            // The factor compares the full panel, margins included, with the area's current pixel
            // size: a 2000 × 2000 mm area at 0.09 px/mm is 180 px, so a 1000 px panel zooms by
            // about 5.56.
            ZoomingRatio *= Math.Min(Width / (area.Width * scale), Height / (area.Height * scale));
            // Area X and Y are the lower-left corner, so adding half the size gives the centre,
            // which is placed at the panel centre.
            MoveTo(new PointF(area.X + area.Width / 2, area.Y + area.Height / 2), new PointF(Width / 2.0f, Height / 2.0f));
            Invalidate();
        }
        /// <summary>
        /// 実寸の点wがパネルの点pに来るようにX、Yを決める
        /// </summary>
        private void MoveTo(PointF w, PointF p)
        {
            float scale = GetScale();
            // Solves the ToUcs equations for X and Y using the scale in effect after any
            // ZoomingRatio change made before the call.
            X = (p.X - LeftMargin) / scale - w.X;
            Y = (Height - BottomMargin - p.Y) / scale - w.Y;
        }
        #endregion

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
        /// <summary>
        /// The grid counts set both the span GetScale fits into the panel and how many grid lines
        /// DrawGrid draws on the positive side.
        /// </summary>
        public int XGrid { get; set; } = 10;
        public int YGrid { get; set; } = 10;
        /// <summary>
        /// 原点の左・下余白(ピクセル)
        /// </summary>
        public int LeftMargin { get; set; }
        /// <summary>
        /// Measured up from the panel's bottom edge, because ToUcs subtracts it from Height.
        /// </summary>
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
        /// <summary>
        /// In the scale calculation the right and top margins only shrink the area the grid is
        /// fitted into; they do not move the origin.
        /// </summary>
        public int RightMargin { get; set; }
        public int TopMargin { get; set; }
        /// <summary>
        /// The negative grid counts extend the drawn grid left and down but are not part of the
        /// span GetScale fits.
        /// </summary>
        public int MinusXGrid { get; set; }
        public int MinusYGrid { get; set; }
        /// <summary>
        /// GetScale does not read XMax or YMax; the fit comes from the grid counts and pitches.
        /// </summary>
        public float XMax { get; set; } = 1000.0f;
        public float YMax { get; set; } = 1000.0f;
        public Point Origin { get; set; }
        /// <summary>
        /// Fallback pixels per millimetre, used before the panel has a usable size.
        /// </summary>
        public float Ratio { get; set; } = 1.0f;
        public float ZoomingRatio { get; set; } = 1.0f;
        public float OffsetX { get; set; }
        public float OffsetY { get; set; }
        public float DrawingRatio { get; set; }
        public float DrawingScale { get; set; }
        public float TextRatio { get; set; } = 0.75f;
        /// <summary>
        /// Zoom uses DrawingMode to treat ratio as an absolute zoom or as a factor on the current
        /// one.
        /// </summary>
        public DrawingModeEnum DrawingMode { get; set; }
        public SnapModeEnum SnapMode { get; set; }
        public bool AddGridLine { get; set; } = true;
        /// <summary>
        /// DrawObjects draws the grid only when this is true, using the colour, dash style and
        /// width below.
        /// </summary>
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
