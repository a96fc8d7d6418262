/*
 * Turns left clicks and drags on the panel into drawing, measuring, selection or area zoom
 * according to Mode, and raises the matching Drawn, FinishMeasuring and ObjectSelected events.
 * OnMouseDown records the press. OnMouseMove shows the rubber band once the cursor leaves a
 * PickSize square, in modes that accept areas. OnMouseUp sends the release to DragArea when the
 * band is showing and to ClickAt otherwise. Multi-click tasks collect points in m_PointBuffer or
 * lines in m_LineBuffer, and Stretch-mode area selection fills m_StretchPoints for Stretch to
 * apply later.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace SYRALIO
{
    /// <summary>
    /// 描画パネルのマウス操作。Modeに応じて作図、選択、計測をしてイベントを起こす。
    /// 左ボタンを押して離すとクリック、押したまま動かすと範囲(ドラッグ)になる。右ボタンは作図・計測の途中と範囲拡大を取り消す
    /// </summary>
    public partial class DrawingPanel
    {
        /// <summary>
        /// 選択、多角形を閉じる点、ドラッグの判定の距離(ピクセル)
        /// </summary>
        private const int PickSize = 5;

        /// <summary>
        /// Real-coordinate points clicked so far for the current line, polygon or measurement;
        /// emptied when a result is taken, or by ClearPointBuffer, which a right click calls.
        /// </summary>
        private List<PointF> m_PointBuffer = new List<PointF>();
        private List<LineObject> m_LineBuffer = new List<LineObject>();
        /// <summary>
        /// Filled only during Stretch-mode area selection, with one action per selected object;
        /// each action moves the whole object or only its vertices that fell inside the area.
        /// </summary>
        private List<Action<float, float>> m_StretchPoints = new List<Action<float, float>>();
        private RubberBand m_RectRubberBand;
        private PointF m_MousePoint;
        private Point m_DownPoint;
        /// <summary>
        /// Set only by a left press on this panel, so a release whose press happened elsewhere is
        /// ignored.
        /// </summary>
        private bool m_IsDown = false;

        /// <summary>
        /// 範囲のラバーバンド(範囲拡大、矩形の作図、範囲選択)
        /// </summary>
        public RubberBand RectRubberBand
        {
            get { return m_RectRubberBand; }
        }

        #region マウス
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Home、矢印キーを受ける
            Focus();
            if (e.Button == MouseButtons.Left)
            {
                m_DownPoint = e.Location;
                m_IsDown = true;
            }
            base.OnMouseDown(e);
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            m_MousePoint = Snap(e.Location);
            // Modes in which a drag means an area. AddPolygon counts only before the first vertex,
            // so once a polygon has started, every release counts as a vertex click.
            bool area = AreaZoom || m_Mode == ModeEnum.Move || m_Mode == ModeEnum.Copy || m_Mode == ModeEnum.Remove || m_Mode == ModeEnum.Stretch
                || m_Mode == ModeEnum.RectangleDraw || (m_Mode == ModeEnum.AddPolygon && m_PointBuffer.Count == 0);
            // The band appears once the cursor moves more than PickSize pixels on either axis:
            // pressed at (100, 100), a move to (104, 106) shows it because 6 > 5.
            if (m_IsDown && area && (Math.Abs(e.X - m_DownPoint.X) > PickSize || Math.Abs(e.Y - m_DownPoint.Y) > PickSize)) m_RectRubberBand.Show(m_DownPoint, e.Location);
            if (m_PointBuffer.Count > 0 || m_RectRubberBand.Visible) Invalidate();
            base.OnMouseMove(e);
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A right release cancels everything in progress: the pending press, area zoom,
                // buffered points and the band.
                m_IsDown = false;
                AreaZoom = false;
                ClearPointBuffer();
                m_RectRubberBand.Erase();
            }
            else if (e.Button == MouseButtons.Left && m_IsDown)
            {
                m_IsDown = false;
                // A visible band means the press moved far enough to count as a drag; otherwise
                // the release is a click at its own location.
                if (m_RectRubberBand.Visible)
                {
                    m_RectRubberBand.Erase();
                    DragArea(m_DownPoint, e.Location);
                }
                else
                {
                    ClickAt(e.Location);
                }
                Invalidate();
            }
            base.OnMouseUp(e);
        }
        /// <summary>
        /// クリックした時の作図、計測、選択
        /// </summary>
        private void ClickAt(Point p)
        {
            // w is snapped for drawing and shape measuring, while selection and line picking below
            // use the raw ToWcs point; pick is a square of PickSize pixels around the click, in
            // real coordinates.
            PointF w = Snap(p);
            PointF[] points;
            RectangleF pick = GetArea(ToWcs(p - new Size(PickSize, PickSize)), ToWcs(p + new Size(PickSize, PickSize)));
            switch (m_Mode)
            {
                case ModeEnum.AddLine:
                case ModeEnum.AddMemberLine:
                    // 通り芯・補助線はBaseLinesに加える(LineDrawnの受け手はLinesを見るので起こさない)
                    points = TakePoints(w, 2);
                    if (points == null) break;
                    if (m_Mode == ModeEnum.AddLine)
                    {
                        m_BaseLines.Add(points[0], points[1]);
                        break;
                    }
                    m_Lines.Add(points[0], points[1]);
                    // RaiseDrawn passes Count - 1, the index of the object just appended.
                    RaiseDrawn(LineDrawn, m_Lines.Count);
                    break;
                case ModeEnum.AddPoint:
                    m_Points.Add(new PointObject(w, string.Empty, m_Points.Shape, m_Points.Size, m_Points.Color, m_Points.Width, m_Points.Style, m_Points.Layer));
                    RaiseDrawn(PointDrawn, m_Points.Count);
                    break;
                case ModeEnum.AddPolygon:
                    points = TakePolygon(w, p);
                    if (points == null) break;
                    PolygonObject polygon = new PolygonObject(points);
                    m_Polygons.SetDefault(polygon);
                    m_Polygons.Add(polygon);
                    RaiseDrawn(PolygonDrawn, m_Polygons.Count);
                    break;
                case ModeEnum.AddString:
                    // 文字列の位置(0, 0)をクリックした点へ移す
                    if (m_StringBuffer.Count == 0) break;
                    // Takes the next queued string; with none queued, the click does nothing. Its
                    // Layer is set to the strings collection's layer, its color and style stay as
                    // queued, and no Drawn event is raised.
                    StringObject text = m_StringBuffer.Take();
                    text.Move(w.X, w.Y);
                    text.Layer = m_Strings.Layer;
                    m_Strings.Add(text);
                    break;
                case ModeEnum.DistanceLeft:
                case ModeEnum.DistanceMeasure:
                    points = TakePoints(w, 2);
                    if (points != null) RaiseMeasured(GetDistanceFromPtoP(points[0], points[1]));
                    break;
                case ModeEnum.AreaLeft:
                case ModeEnum.MeasureArea:
                    points = TakePolygon(w, p);
                    if (points != null) RaiseMeasured(new PolygonObject(points).GetArea());
                    break;
                case ModeEnum.DistanceFromLayerLeft:
                case ModeEnum.DistanceMeasureLL:
                case ModeEnum.AngleLeft:
                case ModeEnum.AngleMeasureLL:
                    MeasureLines(ToWcs(p));
                    break;
                case ModeEnum.EditLine:
                case ModeEnum.MoveLines:
                case ModeEnum.CopyLines:
                case ModeEnum.DeleteLines:
                    Select(m_BaseLines, m_SelectedLines, GetDistance(ToWcs(p)), BaseLineSelected);
                    break;
                case ModeEnum.EditMemberLine:
                case ModeEnum.MoveMemberLines:
                case ModeEnum.CopyMemberLines:
                case ModeEnum.DeleteMemberLines:
                    Select(m_Lines, m_SelectedLines, GetDistance(ToWcs(p)), LineSelected);
                    break;
                case ModeEnum.EditPoint:
                case ModeEnum.MovePoints:
                case ModeEnum.CopyPoints:
                case ModeEnum.DeletePoints:
                    w = ToWcs(p);
                    // Distance to the point's box, negative inside it. For a point at (0, 0) sized
                    // 10 by 10, a click at (3, 1) gives max(3 - 5, 1 - 5) = -2, so the point is
                    // picked.
                    Select(m_Points, m_SelectedPoints, o => Math.Max(Math.Abs(o.X - w.X) - o.Size.Width / 2, Math.Abs(o.Y - w.Y) - o.Size.Height / 2), PointSelected);
                    break;
                case ModeEnum.EditPolygon:
                case ModeEnum.MovePolygons:
                case ModeEnum.CopyPolygons:
                case ModeEnum.DeletePolygons:
                case ModeEnum.Click:
                case ModeEnum.PolygonSelect:
                case ModeEnum.ObjectDelete:
                    w = ToWcs(p);
                    // A click inside or on a polygon counts as distance 0; outside, the band
                    // distance of the nearest side decides.
                    Select(m_Polygons, m_SelectedPolygons, o => o.IsInsideOrOnline(w) ? 0 : o.Side.Min(GetDistance(w)), PolygonSelected);
                    break;
                case ModeEnum.Move:
                case ModeEnum.Copy:
                case ModeEnum.Remove:
                    // クリックした点の周り(選択の距離)を範囲選択する
                    SelectArea(pick, false);
                    break;
                case ModeEnum.EditString:
                    // クリックした文字列を入力ボックスで書き換える(キャンセル、空なら元のまま)
                    StringObject picked = m_Strings.LastOrDefault(o => m_Strings.IsEnabled(o) && IsInArea(o, pick, false));
                    string edited = (picked == null) ? string.Empty : Interaction.InputBox("文字列を入力して下さい。", Application.ProductName, picked.Text);
                    if (edited == string.Empty) break;
                    picked.Text = edited;
                    Changed = true;
                    break;
            }
        }
        /// <summary>
        /// 範囲をドラッグした時の範囲拡大、矩形の作図、範囲選択
        /// </summary>
        private void DragArea(Point from, Point to)
        {
            // Area zoom takes priority over the mode and switches off after one use.
            if (AreaZoom)
            {
                AreaZoom = false;
                ZoomArea(GetArea(ToWcs(from), ToWcs(to)));
                return;
            }
            switch (m_Mode)
            {
                case ModeEnum.AddPolygon:
                case ModeEnum.RectangleDraw:
                    // Both corners are snapped, so a drag that snaps to one grid line on either
                    // axis gives zero width or height and draws nothing: with XPitch 5, x = 11 and
                    // x = 12 both snap to 10.
                    RectangleF area = GetArea(Snap(from), Snap(to));
                    if (area.Width == 0 || area.Height == 0) break;
                    RectangleObject rectangle = new RectangleObject(area.Location, area.Size);
                    m_Rectangles.SetDefault(rectangle);
                    m_Rectangles.Add(rectangle);
                    RaiseDrawn(RectangleDrawn, m_Rectangles.Count);
                    break;
                case ModeEnum.Move:
                case ModeEnum.Copy:
                case ModeEnum.Remove:
                case ModeEnum.Stretch:
                    // Only Stretch mode selects on partial coverage and records stretch points.
                    SelectArea(GetArea(ToWcs(from), ToWcs(to)), m_Mode == ModeEnum.Stretch);
                    break;
            }
        }
        #endregion

        #region 作図・計測
        /// <summary>
        /// 作図・計測中の点と線を消す
        /// </summary>
        public void ClearPointBuffer()
        {
            m_PointBuffer.Clear();
            m_LineBuffer.Clear();
            Invalidate();
        }
        /// <summary>
        /// パネル座標の点の実寸座標。IsSnapFreeでなくSnapModeがFree、None、NONE、Disable以外ならグリッドの交点に合わせる
        /// </summary>
        private PointF Snap(Point p)
        {
            PointF w = ToWcs(p);
            if (IsSnapFree || SnapMode == SnapModeEnum.Free || SnapMode == SnapModeEnum.None || SnapMode == SnapModeEnum.NONE || SnapMode == SnapModeEnum.Disable) return w;
            // Rounds to the nearest multiple of the grid pitch: with XPitch 5, 12.4 gives 10 and
            // 12.6 gives 15. Math.Round sends a tie to the even multiple, so 12.5 (2.5 pitches)
            // gives 10.
            return new PointF((float)Math.Round(w.X / XPitch) * XPitch, (float)Math.Round(w.Y / YPitch) * YPitch);
        }
        /// <summary>
        /// 点をバッファに加え、count点になったら取り出す(まだならnull)
        /// </summary>
        private PointF[] TakePoints(PointF w, int count)
        {
            m_PointBuffer.Add(w);
            // With count 2, the first click returns null and the second returns both points and
            // empties the buffer.
            return (m_PointBuffer.Count < count) ? null : TakeBuffer();
        }
        /// <summary>
        /// 多角形の頂点をバッファに加える。3点以上あって最初の点(パネル座標p)をクリックしたら閉じて取り出す(まだならnull)
        /// </summary>
        private PointF[] TakePolygon(PointF w, Point p)
        {
            // Closing is tested before adding, so the closing click is not stored as a vertex. The
            // first vertex is converted back to pixels, so the tolerance is PickSize on screen at
            // any zoom. A triangle needs three clicks plus the closing one.
            if (m_PointBuffer.Count >= 3 && GetDistanceFromPtoP(ToUcs(m_PointBuffer[0]), p) <= PickSize) return TakeBuffer();
            m_PointBuffer.Add(w);
            return null;
        }
        private PointF[] TakeBuffer()
        {
            PointF[] points = m_PointBuffer.ToArray();
            m_PointBuffer.Clear();
            return points;
        }
        /// <summary>
        /// 計測する線(表示中の部材線、通り芯、多角形の辺)を選び、2本目で平行2線間の距離または角度を求める
        /// </summary>
        private void MeasureLines(PointF w)
        {
            Func<LineObject, float> distance = GetDistance(w);
            // Candidates are visible member lines, visible base lines and the sides of visible
            // polygons; they are filtered by the PickSize tolerance in real units and ordered by
            // distance, so the nearest wins.
            LineObject line = m_Lines.Where(m_Lines.IsVisible).Concat(m_BaseLines.Where(m_BaseLines.IsVisible)).Concat(m_Polygons.Where(m_Polygons.IsVisible).SelectMany(o => o.Side))
                .Where(l => distance(l) <= ConvertToWcs(PickSize)).OrderBy(distance).FirstOrDefault();
            if (line == null) return;
            m_LineBuffer.Add(line);
            if (m_LineBuffer.Count < 2) return;
            LineObject first = m_LineBuffer[0];
            m_LineBuffer.Clear();
            bool angle = (m_Mode == ModeEnum.AngleLeft || m_Mode == ModeEnum.AngleMeasureLL);
            // The two lines are passed in click order; the buffer is emptied first, so the next
            // pick starts a new pair.
            RaiseMeasured(angle ? GetAngleOfLines(first, line) : GetDistanceFromLtoL(first, line));
        }
        private void RaiseDrawn(EventHandler<ObjectDrawnEventArgs> handler, int count)
        {
            if (handler != null) handler(this, new ObjectDrawnEventArgs(count - 1));
        }
        private void RaiseMeasured(float result)
        {
            if (FinishMeasuring != null) FinishMeasuring(this, new FinishMeasuringEventArgs(result));
        }
        /// <summary>
        /// 範囲拡大・範囲選択用の、2点を対角とする実寸の範囲(Locationは左下)
        /// </summary>
        private static RectangleF GetArea(PointF p1, PointF p2)
        {
            // Normalizes two opposite corners: (10, 20) and (4, 8) give X 4, Y 8, width 6 and
            // height 12.
            return RectangleF.FromLTRB(Math.Min(p1.X, p2.X), Math.Min(p1.Y, p2.Y), Math.Max(p1.X, p2.X), Math.Max(p1.Y, p2.Y));
        }
        #endregion

        #region 選択
        /// <summary>
        /// 点から線の帯(厚さの半分)までの距離
        /// </summary>
        private static Func<LineObject, float> GetDistance(PointF w)
        {
            // Subtracts half the line's thickness, so a click anywhere on the drawn band scores 0
            // or less: with thickness 4, a click 3 units off the center line gives 1.
            return l => l.GetDistanceFromPoint(w, false) - l.Thickness / 2;
        }
        /// <summary>
        /// 選択できるオブジェクトのうちクリックした位置までの距離が最小のもの(同じなら後のもの)を選択してイベントを起こす。
        /// 受け手がe.Cancelをtrueにしたら選択を解除する
        /// </summary>
        private void Select<T>(DrawingObjects<T> objects, List<T> selected, Func<T, float> distance, EventHandler<ObjectSelectedEventArgs> handler) where T : DrawingObject
        {
            int index = -1;
            // Starts at the tolerance, so only objects within PickSize pixels qualify; <= lets a
            // later object at an equal distance replace an earlier one.
            float min = ConvertToWcs(PickSize);
            for (int i = 0; i < objects.Count; i++)
            {
                float d = distance(objects[i]);
                if (d <= min && objects.IsEnabled(objects[i]))
                {
                    min = d;
                    index = i;
                }
            }
            if (index < 0) return;
            // Any previous selection, of every kind, is dropped before the new object is added.
            ClearSelectedObject();
            selected.Add(objects[index]);
            Refresh();
            ObjectSelectedEventArgs e = new ObjectSelectedEventArgs(index);
            if (handler != null) handler(this, e);
            if (e.Cancel) ClearSelectedObject();
        }
        /// <summary>
        /// 範囲内の選択できる線、点、多角形、矩形、文字列を選択してObjectSelectedを起こす(e.Indexは選択した数)。
        /// stretchなら頂点が1つでも範囲に入るものを選び、範囲内の頂点をストレッチ点にする
        /// </summary>
        private void SelectArea(RectangleF area, bool stretch)
        {
            // Both lists are reset first because IsInArea appends stretch actions as a side
            // effect.
            ClearSelectedObject();
            ClearStretchPoints();
            m_SelectedLines.AddRange(SelectArea(m_Lines, area, stretch));
            m_SelectedPoints.AddRange(SelectArea(m_Points, area, stretch));
            m_SelectedPolygons.AddRange(SelectArea(m_Polygons, area, stretch));
            m_SelectedRectangles.AddRange(SelectArea(m_Rectangles, area, stretch));
            m_SelectedStrings.AddRange(SelectArea(m_Strings, area, stretch));
            int count = GetSelectedObjects().Count;
            if (count == 0) return;
            Refresh();
            ObjectSelectedEventArgs e = new ObjectSelectedEventArgs(count);
            if (ObjectSelected != null) ObjectSelected(this, e);
            if (e.Cancel)
            {
                ClearSelectedObject();
                ClearStretchPoints();
            }
        }
        private IEnumerable<T> SelectArea<T>(DrawingObjects<T> objects, RectangleF area, bool stretch) where T : DrawingObject
        {
            // ToList runs IsInArea once per object right away, so stretch actions are recorded
            // exactly once however often the result is enumerated.
            return objects.Where(o => objects.IsEnabled(o) && IsInArea(o, area, stretch)).ToList();
        }
        /// <summary>
        /// オブジェクトが範囲内にあるか。stretchなら頂点が1つでも入るかで、入る頂点(全部なら全体)をストレッチ点にする
        /// </summary>
        private bool IsInArea(DrawingObject obj, RectangleF area, bool stretch)
        {
            // 文字列は描かれる枠が範囲にかかれば全体
            if (obj is StringObject)
            {
                // The string's whole frame is tested for overlap, so even a partial touch selects
                // it, and in stretch mode the whole string moves.
                bool hit = GetStringArea((StringObject)obj).IntersectsWith(area);
                if (hit && stretch) m_StretchPoints.Add(obj.Move);
                return hit;
            }
            PointF[] vertices;
            LineObject line = obj as LineObject;
            PolygonObject polygon = obj as PolygonObject;
            if (line != null) vertices = new PointF[] { line.Start, line.End };
            else if (polygon != null) vertices = polygon.Points;
            else if (obj is PointObject) vertices = new PointF[] { ((PointObject)obj).Point };
            else vertices = ((RectangleObject)obj).ToPolygonObject().Points;
            // RectangleF.Contains excludes the right and bottom edges (x equal to X + Width), so a
            // vertex lying exactly there counts as outside.
            bool[] inside = Array.ConvertAll(vertices, area.Contains);
            // A fully covered object is selected in both modes and, when stretching, moves as a
            // whole.
            if (inside.All(b => b))
            {
                if (stretch) m_StretchPoints.Add(obj.Move);
                return true;
            }
            // Points and rectangles need full coverage; partial coverage selects only lines and
            // polygons, and only when stretching.
            if (!stretch || !inside.Contains(true)) return false;
            if (line != null)
            {
                // The closure keeps the inside array, so for a line with only its start in the
                // area, each Stretch moves only Start.
                m_StretchPoints.Add((dx, dy) =>
                {
                    if (inside[0]) line.Start += new SizeF(dx, dy);
                    if (inside[1]) line.End += new SizeF(dx, dy);
                });
                return true;
            }
            if (polygon == null) return false;
            m_StretchPoints.Add((dx, dy) => polygon.Points = polygon.Points.Select((v, i) => inside[i] ? v + new SizeF(dx, dy) : v).ToArray());
            return true;
        }
        /// <summary>
        /// 文字列が描かれる枠(DrawStringと同じく位置を左上にして回転した枠)を囲む実寸の範囲
        /// </summary>
        private RectangleF GetStringArea(StringObject text)
        {
            SizeF size;
            using (Graphics g = CreateGraphics()) size = g.MeasureString(text.Text, text.Font ?? Font, PointF.Empty, StringFormat.GenericDefault);
            PointF[] corners = { PointF.Empty, new PointF(size.Width, 0), new PointF(size.Width, size.Height), new PointF(0, size.Height) };
            using (Matrix m = new Matrix())
            {
                PointF p = ToUcs(text.Point);
                m.Translate(p.X, p.Y);
                // Rotates by -Angle about the anchor in pixel space; the four corners then go back
                // to real coordinates and are boxed.
                m.Rotate(-text.Angle);
                m.TransformPoints(corners);
            }
            corners = Array.ConvertAll(corners, ToWcs);
            return RectangleF.FromLTRB(corners.Min(c => c.X), corners.Min(c => c.Y), corners.Max(c => c.X), corners.Max(c => c.Y));
        }
        /// <summary>
        /// 選択したオブジェクトのストレッチ点を(dx, dy)移動する(redrawなら再描画する)
        /// </summary>
        public void Stretch(float dx, float dy, bool redraw)
        {
            // Each action adds (dx, dy) to what it moves and the actions stay registered, so
            // repeated calls accumulate; callers pass increments.
            foreach (Action<float, float> move in m_StretchPoints) move(dx, dy);
            m_Changed = true;
            if (redraw) Invalidate();
        }
        public void ClearStretchPoints()
        {
            m_StretchPoints.Clear();
        }
        #endregion
    }

    /// <summary>
    /// 矩形のラバーバンド(パネル座標)
    /// </summary>
    public class RubberBand
    {
        private Control m_Owner;

        internal RubberBand(Control owner)
        {
            m_Owner = owner;
        }
        internal Rectangle Bounds { get; private set; }
        internal bool Visible { get; private set; }

        /// <summary>
        /// 2点を対角とする矩形を表示する
        /// </summary>
        internal void Show(Point p1, Point p2)
        {
            // Only stores the normalized bounds and the flag; the repaint comes from OnMouseMove's
            // Invalidate.
            Bounds = Rectangle.FromLTRB(Math.Min(p1.X, p2.X), Math.Min(p1.Y, p2.Y), Math.Max(p1.X, p2.X), Math.Max(p1.Y, p2.Y));
            Visible = true;
        }
        /// <summary>
        /// 消す
        /// </summary>
        public void Erase()
        {
            Visible = false;
            m_Owner.Invalidate();
        }
    }
}
