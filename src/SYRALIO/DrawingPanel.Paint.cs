/*
 * Draws the panel: OnPaint paints the visible objects and then calls base.OnPaint, so Paint
 * handlers draw on top of them. DrawObjects layers the content back to front: grid, each layer
 * collection in a fixed order, red highlights for selected objects, then rubber bands. DrawObject
 * dispatches on the object's runtime type to the shape helpers, which convert real millimetre
 * coordinates to pixels through ToUcs. GetImage reuses the same OnPaint path on a bitmap's
 * Graphics, so a printed image matches the screen.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace SYRALIO
{
    /// <summary>
    /// 描画パネルの描画。表示中のレイヤのオブジェクト、選択の強調、ラバーバンドを描いてからPaintイベントを起こす
    /// (フォームはPaintイベントでConvertToUcsを使って配筋を重ねて描く)
    /// </summary>
    public partial class DrawingPanel
    {
        /// <summary>
        /// 選択したオブジェクトの色
        /// </summary>
        private static readonly Color SelectedColor = Color.Red;
        /// <summary>
        /// 点の形状、寸法の端部記号の最小の大きさ(ピクセル)
        /// </summary>
        private const float MinShapeSize = 3.0f;

        #region 描画
        protected override void OnPaint(PaintEventArgs e)
        {
            // The panel's own content goes first so that anything drawn by Paint handlers lands
            // over it rather than under it.
            DrawObjects(e.Graphics);
            base.OnPaint(e);
        }
        /// <summary>
        /// 描いた図の画像(印刷用)。Paintイベントで描くものも含む
        /// </summary>
        public Image GetImage()
        {
            // Bitmap rejects zero or negative sizes, so a collapsed or unsized panel still yields
            // a 1×1 image instead of throwing.
            Bitmap image = new Bitmap(Math.Max(1, Width), Math.Max(1, Height));
            using (Graphics g = Graphics.FromImage(image))
            {
                // A new bitmap starts transparent, so it is filled with the background colour as
                // the screen would show it.
                g.Clear(BackColor);
                // Calling OnPaint directly also raises Paint, so overlays drawn by the form appear
                // in the image. The caller owns the returned Bitmap and must dispose it.
                OnPaint(new PaintEventArgs(g, ClientRectangle));
            }
            return image;
        }
        /// <summary>
        /// Later calls paint over earlier ones, so this order sets the stacking: strings over
        /// dimensions over points, and so on down to the grid.
        /// </summary>
        private void DrawObjects(Graphics g)
        {
            if (GridLineVisible) DrawGrid(g);
            DrawAll(g, m_BaseLines);
            DrawBaseLineNames(g);
            DrawAll(g, m_GuideLines);
            DrawAll(g, m_Polygons);
            DrawAll(g, m_Rectangles);
            DrawAll(g, m_Lines);
            DrawAll(g, m_Arcs);
            DrawAll(g, m_Circles);
            DrawAll(g, m_GuidePoints);
            DrawAll(g, m_Points);
            DrawAll(g, m_Dimensions);
            DrawAll(g, m_GuideStrings);
            DrawAll(g, m_Strings);
            // Highlights are drawn for every object GetSelectedObjects returns, without the layer
            // visibility check DrawAll uses. The pen is 2 px wider than the normal one: a 10 mm
            // width at 0.1 px/mm rounds to 1, giving a 4 px red pen over the usual 2 px.
            foreach (DrawingObject obj in GetSelectedObjects()) DrawObject(g, obj, SelectedColor, ConvertToUcs(obj.Width) + 3.0f);
            DrawRubberBands(g);
        }
        /// <summary>
        /// コレクションのうち表示するオブジェクトを描く(線幅は実寸(mm)をピクセルにして1を足す)
        /// </summary>
        private void DrawAll<T>(Graphics g, DrawingObjects<T> objects) where T : DrawingObject
        {
            // ConvertToUcs rounds to whole pixels, so an object of width 0 still gets a 1 px pen.
            foreach (T obj in objects) if (objects.IsVisible(obj)) DrawObject(g, obj, obj.Color, ConvertToUcs(obj.Width) + 1.0f);
        }
        /// <summary>
        /// グリッド線を描く
        /// </summary>
        private void DrawGrid(Graphics g)
        {
            using (Pen pen = new Pen(GridLineColor, GridLineWidth))
            {
                pen.DashStyle = GridLineStyle;
                // Both bounds are inclusive: MinusXGrid 0 and XGrid 10 with XPitch 1000 give 11
                // vertical lines at X = 0, 1000, …, 10000, each spanning the full Y range.
                for (int i = -MinusXGrid; i <= XGrid; i++) g.DrawLine(pen, ToUcs(new PointF(i * XPitch, -MinusYGrid * YPitch)), ToUcs(new PointF(i * XPitch, YGrid * YPitch)));
                for (int i = -MinusYGrid; i <= YGrid; i++) g.DrawLine(pen, ToUcs(new PointF(-MinusXGrid * XPitch, i * YPitch)), ToUcs(new PointF(XGrid * XPitch, i * YPitch)));
            }
        }
        /// <summary>
        /// 通り芯の符号を始点に丸囲みで描く
        /// </summary>
        private void DrawBaseLineNames(Graphics g)
        {
            using (StringFormat format = new StringFormat())
            using (SolidBrush brush = new SolidBrush(ForeColor))
            {
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                // The radius is one font line height, so the circle's diameter is twice the text
                // height and centres on the line's start.
                float r = Font.Height;
                foreach (LineObject line in m_BaseLines.Where(l => l.Name != string.Empty && m_BaseLines.IsVisible(l)))
                {
                    PointF p = ToUcs(line.Start);
                    // The circle takes the line's colour while the label uses the panel's
                    // ForeColor.
                    using (Pen pen = new Pen(line.Color)) g.DrawEllipse(pen, p.X - r, p.Y - r, 2 * r, 2 * r);
                    g.DrawString(line.Name, Font, brush, p, format);
                }
            }
        }
        /// <summary>
        /// オブジェクトを色color、線幅width(ピクセル)で描く
        /// </summary>
        private void DrawObject(Graphics g, DrawingObject obj, Color color, float width)
        {
            // Pen and brush are created per object and disposed after drawing; types with no
            // matching case below draw nothing.
            using (Pen pen = new Pen(color, width))
            using (SolidBrush brush = new SolidBrush(color))
            {
                pen.DashStyle = obj.Style;
                switch (obj)
                {
                    case LineObject line:
                        DrawLine(g, pen, line);
                        break;
                    case PointObject point:
                        DrawPoint(g, pen, brush, point);
                        break;
                    case PolygonObject polygon:
                        DrawPolygon(g, pen, polygon.Points, polygon.IsFill, polygon.FillColor);
                        if (polygon.ShowCrossLine) DrawCross(g, polygon.CrossColor, polygon.CrossWidth, polygon.CrossStyle, polygon.Points);
                        break;
                    case RectangleObject rectangle:
                        PointF[] corners = rectangle.ToPolygonObject().Points;
                        DrawPolygon(g, pen, corners, false, color);
                        // Rectangles take the cross-line switch, colour and style from the
                        // collection, with a fixed 1 px width, rather than from each rectangle.
                        if (m_Rectangles.ShowCrossLine) DrawCross(g, m_Rectangles.CrossColor, 1.0f, m_Rectangles.CrossStyle, corners);
                        break;
                    case StringObject text:
                        // A string with no font of its own falls back to the panel's Font.
                        DrawString(g, brush, text.Text, text.Font ?? Font, ToUcs(text.Point), text.Angle, StringFormat.GenericDefault);
                        break;
                    case ArcObject arc:
                        // 反時計回り(Y上向き)の開始角～終了角を、時計回り(Y下向き)の-終了角からの掃引角にする
                        float sweep = arc.EndAngle - arc.StartAngle;
                        // Example: start 30°, end 90° gives 60; start 300°, end 30° gives −270 +
                        // 360 = 90; equal angles give 360, a full circle. GDI+ then starts at −90°
                        // (screen) and sweeps 60° clockwise, covering the same arc.
                        if (sweep <= 0) sweep += 360.0f;
                        // A zero radius is skipped so DrawArc is never given an empty rectangle.
                        if (arc.Radius > 0) g.DrawArc(pen, ToUcs(arc.Rectangle), -arc.EndAngle, sweep);
                        break;
                    case CircleObject circle:
                        g.DrawEllipse(pen, ToUcs(circle.Rectangle));
                        break;
                    case DimensionObject dimension:
                        DrawDimension(g, dimension);
                        break;
                }
            }
        }
        /// <summary>
        /// 線を描く。厚さがあれば帯(塗りつぶし、開口、外側のマーカー)にする
        /// </summary>
        private void DrawLine(Graphics g, Pen pen, LineObject line)
        {
            // A line with no thickness, or with zero length, is drawn as a plain one-pixel-path
            // line and skips the band, openings and marker.
            if (line.Thickness <= 0 || line.GetLength() == 0)
            {
                g.DrawLine(pen, ToUcs(line.Start), ToUcs(line.End));
                return;
            }
            DrawPolygon(g, pen, line.ToPolygonObject().Points, line.IsFill, line.FillColor);
            foreach (OpenObject open in line.Opens.Where(o => o.Length > 0))
            {
                // 開口は壁線の始点からStartの位置から長さLengthの帯
                LineObject part = line.GetExtendedLine(-open.Start, open.Start + open.Length - line.GetLength(), true);
                // The copy takes the opening's own thickness, so an opening can be narrower or
                // wider than the wall band.
                part.Thickness = open.Thickness;
                PointF[] band = part.ToPolygonObject().Points;
                // Opening outlines use a default 1 px solid pen, not the wall's width or dash
                // style.
                using (Pen openPen = new Pen(open.Color)) DrawPolygon(g, openPen, band, open.IsFill, open.FillColor);
                if (open.ShowCrossLine) DrawCross(g, open.Color, 1.0f, DashStyle.Solid, band);
            }
            if (line.ShowMarker)
            {
                // 左(鉛直線)・上の面はLeftからRightへの向きの左側
                LineObject side = new LineObject(line.Left, line.Right).GetTranslated(line.LeftTopMarker ? line.Thickness / 2.0f : -line.Thickness / 2.0f);
                using (Pen marker = new Pen(line.MarkerColor, line.MarkerWidth)) g.DrawLine(marker, ToUcs(side.Start), ToUcs(side.End));
            }
        }
        /// <summary>
        /// 点を形状に合わせて描く(●は塗りつぶし、◎は二重丸、その他は回転した矩形)
        /// </summary>
        private void DrawPoint(Graphics g, Pen pen, Brush brush, PointObject point)
        {
            RectangleF r = ToUcs(point.Rectangle);
            // Each side grows by half the shortfall: a 1 px wide shape inflates by 1 on each side
            // to reach 3 px; shapes already 3 px or more are unchanged.
            r.Inflate(Math.Max(0, (MinShapeSize - r.Width) / 2), Math.Max(0, (MinShapeSize - r.Height) / 2));
            // Circle01, PointCircle and Solid are always filled; other shapes fill only when
            // IsFill is set.
            bool fill = point.IsFill || point.Shape == PointShapeEnum.Circle01 || point.Shape == PointShapeEnum.PointCircle || point.Shape == PointShapeEnum.Solid;
            switch (point.Shape)
            {
                case PointShapeEnum.Circle:
                case PointShapeEnum.Circle01:
                case PointShapeEnum.PointCircle:
                case PointShapeEnum.Solid:
                case PointShapeEnum.HollowDoubleCircle03:
                    if (fill) g.FillEllipse(brush, r);
                    g.DrawEllipse(pen, r);
                    // Only HollowDoubleCircle03 goes on to the inner ring; Circle gets just its
                    // outline unless IsFill is set.
                    if (point.Shape != PointShapeEnum.HollowDoubleCircle03) break;
                    // Insetting a quarter of the width on each side halves the diameter: a 12 px
                    // ring gets a 6 px inner ring.
                    r.Inflate(-r.Width / 4, -r.Height / 4);
                    g.DrawEllipse(pen, r);
                    break;
                case PointShapeEnum.Arrow_Cone:
                    // A triangle with its apex at the top centre and its base along the bottom
                    // edge, filled only.
                    g.FillPolygon(brush, new PointF[] { new PointF(r.X + r.Width / 2, r.Top), new PointF(r.Right, r.Bottom), new PointF(r.Left, r.Bottom) });
                    break;
                default:
                    // The fill colour here is the pen colour, so filled shapes appear solid in the
                    // object or highlight colour.
                    DrawPolygon(g, pen, point.ToPolygonObject().Points, fill, pen.Color);
                    break;
            }
        }
        /// <summary>
        /// 多角形(実寸の頂点)を描く
        /// </summary>
        private void DrawPolygon(Graphics g, Pen pen, PointF[] points, bool fill, Color fillColor)
        {
            // Fewer than two vertices cannot form an outline, so nothing is drawn.
            if (points.Length < 2) return;
            PointF[] p = ToUcs(points);
            if (fill)
            {
                using (SolidBrush brush = new SolidBrush(fillColor)) g.FillPolygon(brush, p);
            }
            // The outline is drawn after the fill so the fill cannot cover the edge.
            g.DrawPolygon(pen, p);
        }
        /// <summary>
        /// 多角形に対角線を描く(4頂点でなければ外接矩形の対角線)
        /// </summary>
        private void DrawCross(Graphics g, Color color, float width, DashStyle style, PointF[] points)
        {
            // The diagonals need corners 0–2 and 1–3, so anything other than four vertices is
            // replaced by its bounding rectangle's corners first.
            if (points.Length < 3) return;
            if (points.Length != 4)
            {
                PolygonObject box = new PolygonObject(points);
                points = new RectangleObject(box.LeftBottom, box.MaxSize).ToPolygonObject().Points;
            }
            PointF[] p = ToUcs(points);
            using (Pen pen = new Pen(color, width))
            {
                pen.DashStyle = style;
                g.DrawLine(pen, p[0], p[2]);
                g.DrawLine(pen, p[1], p[3]);
            }
        }
        /// <summary>
        /// 文字列をpの位置に角度angle(度、反時計回り)で描く
        /// </summary>
        private void DrawString(Graphics g, Brush brush, string text, Font font, PointF p, float angle, StringFormat format)
        {
            // Save and Restore keep the translation and rotation from leaking into the drawing
            // that follows.
            GraphicsState state = g.Save();
            g.TranslateTransform(p.X, p.Y);
            // GDI+ rotates clockwise on a Y-down surface, so the angle is negated: 90 makes text
            // read upward.
            g.RotateTransform(-angle);
            g.DrawString(text, font, brush, PointF.Empty, format);
            g.Restore(state);
        }
        /// <summary>
        /// 寸法を描く。寸法線は測点からLineOffsetだけ外側、寸法値はその中央からさらにTextOffsetだけ外側。
        /// 外側は水平寸法が下(Top、横向きのLeftTopは上)、鉛直寸法が左(縦向きのRightBottomは右)、斜め寸法が始点から終点へ向かって左
        /// </summary>
        private void DrawDimension(Graphics g, DimensionObject dimension)
        {
            PointF s = dimension.Start;
            PointF e = dimension.End;
            float length = GetDistanceFromPtoP(s, e);
            // A zero-length dimension is skipped; it would also divide by zero when building the
            // slope direction.
            if (length == 0) return;
            DimLayoutEnum layout = dimension.Layout;
            bool slope = (layout == DimLayoutEnum.Slope || layout == DimLayoutEnum.Slope2);
            // LeftTop and RightBottom become vertical only when the Y extent is strictly larger; a
            // tie stays horizontal.
            bool vertical = (layout == DimLayoutEnum.Vertical || layout == DimLayoutEnum.Left || layout == DimLayoutEnum.WholeHeightDim)
                || ((layout == DimLayoutEnum.LeftTop || layout == DimLayoutEnum.RightBottom) && Math.Abs(e.Y - s.Y) > Math.Abs(e.X - s.X));
            // +1 for Top, horizontal LeftTop and vertical RightBottom; every other layout gets −1.
            float side = (layout == DimLayoutEnum.Top || (layout == DimLayoutEnum.LeftTop && !vertical) || (layout == DimLayoutEnum.RightBottom && vertical)) ? 1.0f : -1.0f;
            // d: 寸法線の向き、n: 外側の向き
            PointF d = slope ? new PointF((e.X - s.X) / length, (e.Y - s.Y) / length) : (vertical ? new PointF(0, 1) : new PointF(1, 0));
            // For sloped dimensions n is d turned 90° counterclockwise, which in Y-up coordinates
            // is the left of the start-to-end direction.
            PointF n = slope ? new PointF(-d.Y, d.X) : (vertical ? new PointF(side, 0) : new PointF(0, side));
            PointF a = new PointF(s.X + n.X * dimension.LineOffset, s.Y + n.Y * dimension.LineOffset);
            float t = (e.X - s.X) * d.X + (e.Y - s.Y) * d.Y;
            // t is the projection of e − s onto d. Example: Top layout, s = (0,0), e = (3000,500),
            // LineOffset 800 gives d = (1,0), n = (0,1), a = (0,800), t = 3000, b = (3000,800).
            PointF b = new PointF(a.X + d.X * t, a.Y + d.Y * t);
            // The label point is the middle of a–b moved a further TextOffset along n; with the
            // example above and TextOffset 200 it is (1500,1000).
            PointF m = new PointF((a.X + b.X) / 2 + n.X * dimension.TextOffset, (a.Y + b.Y) / 2 + n.Y * dimension.TextOffset);
            using (Pen pen = new Pen(m_Dimensions.Color))
            using (SolidBrush brush = new SolidBrush(m_Dimensions.Color))
            using (StringFormat format = new StringFormat())
            {
                PointF ua = ToUcs(a);
                PointF ub = ToUcs(b);
                // The two extension lines run from the measured points to the dimension line's
                // ends.
                g.DrawLine(pen, ToUcs(s), ua);
                g.DrawLine(pen, ToUcs(e), ub);
                g.DrawLine(pen, ua, ub);
                DrawEndMark(g, brush, ua, m_Dimensions.StartSize);
                DrawEndMark(g, brush, ub, m_Dimensions.EndSize);
                format.Alignment = StringAlignment.Center;
                // Far line alignment puts the bottom of the text at the anchor, so in the rotated
                // frame the text sits just beyond m.
                format.LineAlignment = StringAlignment.Far;
                // The text angle follows d: horizontal gives 0°, vertical (0,1) gives 90° so the
                // value reads upward.
                DrawString(g, brush, dimension.Text, m_Dimensions.Font, ToUcs(m), (float)(Math.Atan2(d.Y, d.X) * 180.0 / Math.PI), format);
            }
        }
        /// <summary>
        /// 寸法の端部記号(大きさsizeの黒丸)
        /// </summary>
        private void DrawEndMark(Graphics g, Brush brush, PointF p, SizeF size)
        {
            // Only the width of size sets the dot; the diameter never drops below MinShapeSize
            // pixels.
            float r = Math.Max(MinShapeSize, ConvertToUcs(size.Width)) / 2;
            g.FillEllipse(brush, p.X - r, p.Y - r, 2 * r, 2 * r);
        }
        /// <summary>
        /// 作図・計測中の点と線、範囲のラバーバンドを描く
        /// </summary>
        private void DrawRubberBands(Graphics g)
        {
            using (Pen pen = new Pen(Color.Gray))
            {
                pen.DashStyle = DashStyle.Dash;
                // The buffered points are joined and extended to the current mouse point; because
                // at least one point is buffered, DrawLines always gets two or more.
                if (m_PointBuffer.Count > 0) g.DrawLines(pen, ToUcs(m_PointBuffer.Concat(new PointF[] { m_MousePoint }).ToArray()));
                foreach (LineObject line in m_LineBuffer) g.DrawLine(pen, ToUcs(line.Start), ToUcs(line.End));
                // The range rectangle's bounds are already in pixels, so it is drawn without
                // conversion.
                if (m_RectRubberBand.Visible) g.DrawRectangle(pen, m_RectRubberBand.Bounds);
            }
        }
        #endregion
    }
}
