/*
 * Keeps the drawing's object collections, the current selection, the edit mode, the change flag
 * and the undo and redo stacks for a WinForms control, and offers static 2D geometry helpers. The
 * collections that are saved get this panel as owner, and the guide collections get null.
 * GetCollections builds a name-to-collection map on each call, and ClearAll, GetMaxId and
 * GetCollection all work from that map. Move, copy and delete act on a snapshot of the five
 * selection lists and find each object's home collection by searching that map. Setting Changed to
 * true is what asks for a repaint: OnDrawingChanged invalidates the control only when Redraw is
 * on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SYRALIO
{
    /// <summary>
    /// 描画パネル。伏図・立面図・断面図の図形オブジェクトをコレクションに持ち、ファイルに保存する。
    /// 表示・作図の設定はDrawingPanel.View.cs、ファイルの入出力はDrawingPanel.File.csにある
    /// </summary>
    public partial class DrawingPanel : UserControl, ISupportInitialize
    {
        private string m_ClassName = "DrawingPanel";

        #region コレクション
        /// <summary>
        /// Saved collections. Each is built with this panel as owner in the constructor, and each
        /// is listed in GetCollections under a fixed name.
        /// </summary>
        private Lines m_Lines;
        private Lines m_BaseLines;
        private Lines m_GuideLines;
        private Points m_Points;
        private Points m_GuidePoints;
        private Polygons m_Polygons;
        private Rectangles m_Rectangles;
        private StringObjects m_Strings;
        private StringObjects m_GuideStrings;
        private Arcs m_Arcs;
        private Circles m_Circles;
        private Dimensions m_Dimensions;
        private StringBuffer m_StringBuffer = new StringBuffer();
        private InfoTable m_JobInfo = new InfoTable();

        /// <summary>
        /// Selection lists hold references to objects that stay in their collections.
        /// GetSelectedObjects joins them in this order: lines, points, polygons, rectangles,
        /// strings.
        /// </summary>
        private List<LineObject> m_SelectedLines = new List<LineObject>();
        private List<PointObject> m_SelectedPoints = new List<PointObject>();
        private List<PolygonObject> m_SelectedPolygons = new List<PolygonObject>();
        private List<RectangleObject> m_SelectedRectangles = new List<RectangleObject>();
        private List<StringObject> m_SelectedStrings = new List<StringObject>();
        #endregion

        /// <summary>
        /// Assigning a new value through the Mode property also clears the point buffer.
        /// </summary>
        private ModeEnum m_Mode = ModeEnum.None;
        private SelectModeEnum m_SelectMode = SelectModeEnum.None;
        /// <summary>
        /// Read through Changed. New resets this field directly, so no repaint is requested.
        /// </summary>
        private bool m_Changed = false;
        private bool m_AvoidUndo = false;
        /// <summary>
        /// Undo entries are file names, going by the UndoStack summary. They are kept as untyped
        /// ArrayLists, so callers cast what they read back.
        /// </summary>
        private ArrayList m_UndoStack = new ArrayList();
        private ArrayList m_RedoStack = new ArrayList();

        #region イベント
        /// <summary>通り芯を選択した(e.IndexはBaseLines内の位置)</summary>
        public event EventHandler<ObjectSelectedEventArgs> BaseLineSelected;
        /// <summary>点を選択した(e.IndexはPoints内の位置)</summary>
        public event EventHandler<ObjectSelectedEventArgs> PointSelected;
        /// <summary>線を選択した(e.IndexはLines内の位置)</summary>
        public event EventHandler<ObjectSelectedEventArgs> LineSelected;
        /// <summary>多角形を選択した(e.IndexはPolygons内の位置)</summary>
        public event EventHandler<ObjectSelectedEventArgs> PolygonSelected;
        /// <summary>移動・複写・削除・ストレッチのモードでオブジェクトを選択した</summary>
        public event EventHandler<ObjectSelectedEventArgs> ObjectSelected;
        /// <summary>点を描いた(e.IndexはPoints内の位置)</summary>
        public event EventHandler<ObjectDrawnEventArgs> PointDrawn;
        /// <summary>線を描いた(e.IndexはLines内の位置)</summary>
        public event EventHandler<ObjectDrawnEventArgs> LineDrawn;
        /// <summary>多角形を描いた(e.IndexはPolygons内の位置)</summary>
        public event EventHandler<ObjectDrawnEventArgs> PolygonDrawn;
        /// <summary>矩形を描いた(e.IndexはRectangles内の位置)</summary>
        public event EventHandler<ObjectDrawnEventArgs> RectangleDrawn;
        /// <summary>計測が終わった</summary>
        public event EventHandler<FinishMeasuringEventArgs> FinishMeasuring;
        #endregion

        /// <summary>
        /// Saved collections get this panel as owner, and the three guide collections get null. The
        /// rubber band is created here as well.
        /// </summary>
        public DrawingPanel()
        {
            m_Lines = new Lines(this);
            m_BaseLines = new Lines(this);
            m_GuideLines = new Lines(null);
            m_Points = new Points(this);
            m_GuidePoints = new Points(null);
            m_Polygons = new Polygons(this);
            m_Rectangles = new Rectangles(this);
            m_Strings = new StringObjects(this);
            m_GuideStrings = new StringObjects(null);
            m_Arcs = new Arcs(this);
            m_Circles = new Circles(this);
            m_Dimensions = new Dimensions(this);
            m_RectRubberBand = new RubberBand(this);
            // WinForms paints into an off-screen buffer, so the repaints caused by Invalidate in
            // OnDrawingChanged do not flicker.
            this.DoubleBuffered = true;
        }

        #region プロパティ
        /// <summary>部材線(梁、壁)、断面図の鉄筋線</summary>
        public Lines Lines { get { return m_Lines; } }
        /// <summary>通り芯(レイヤBaseLine)・補助線(SubLine)</summary>
        public Lines BaseLines { get { return m_BaseLines; } }
        /// <summary>ガイド線(保存しない)</summary>
        public Lines GuideLines { get { return m_GuideLines; } }
        /// <summary>柱、基礎の配置点、断面図の鉄筋</summary>
        public Points Points { get { return m_Points; } }
        /// <summary>ガイド点(保存しない)</summary>
        public Points GuidePoints { get { return m_GuidePoints; } }
        /// <summary>スラブ、開口、基礎</summary>
        public Polygons Polygons { get { return m_Polygons; } }
        public Rectangles Rectangles { get { return m_Rectangles; } }
        public StringObjects Strings { get { return m_Strings; } }
        /// <summary>ガイド文字列(保存しない)</summary>
        public StringObjects GuideStrings { get { return m_GuideStrings; } }
        public Arcs Arcs { get { return m_Arcs; } }
        public Circles Circles { get { return m_Circles; } }
        public Dimensions Dimensions { get { return m_Dimensions; } }
        /// <summary>文字列追加モードで置く文字列</summary>
        public StringBuffer StringBuffer { get { return m_StringBuffer; } }
        /// <summary>物件情報(FloorList、JobTitleなど)</summary>
        public InfoTable JobInfo { get { return m_JobInfo; } }

        public List<LineObject> SelectedLines { get { return m_SelectedLines; } }
        public List<PointObject> SelectedPoints { get { return m_SelectedPoints; } }
        public List<PolygonObject> SelectedPolygons { get { return m_SelectedPolygons; } }
        public List<RectangleObject> SelectedRectangles { get { return m_SelectedRectangles; } }
        public List<StringObject> SelectedStrings { get { return m_SelectedStrings; } }

        /// <summary>
        /// 操作モード
        /// </summary>
        public ModeEnum Mode
        {
            get { return m_Mode; }
            set
            {
                m_Mode = value;
                // This runs on every assignment, even when the same mode is assigned again, so
                // leftover picked points never carry into the next operation.
                ClearPointBuffer();
            }
        }
        public SelectModeEnum SelectMode
        {
            get { return m_SelectMode; }
            set { m_SelectMode = value; }
        }
        /// <summary>
        /// オブジェクトが変更されたか(保存・読込・新規で戻す)。変更されたらRedrawのとき描き直す
        /// </summary>
        public bool Changed
        {
            get { return m_Changed; }
            set
            {
                m_Changed = value;
                // Only true triggers a repaint request. Setting false, for example after a save,
                // just clears the flag.
                if (value) OnDrawingChanged();
            }
        }
        /// <summary>
        /// 呼び出し側が元に戻す用の保存をしている間true
        /// </summary>
        public bool AvoidUndo
        {
            get { return m_AvoidUndo; }
            set { m_AvoidUndo = value; }
        }
        /// <summary>
        /// 元に戻す用に保存したファイル名
        /// </summary>
        public ArrayList UndoStack { get { return m_UndoStack; } }
        public ArrayList RedoStack { get { return m_RedoStack; } }
        #endregion

        #region メソッド
        public void BeginInit()
        {
        }
        public void EndInit()
        {
        }
        /// <summary>
        /// オブジェクトかレイヤの表示が変わった時、Redrawなら描き直す
        /// </summary>
        internal void OnDrawingChanged()
        {
            // While Redraw is false, changes mark nothing for repainting, so the screen keeps the
            // old picture until something else invalidates it.
            if (Redraw) Invalidate();
        }
        /// <summary>
        /// 新規にする(すべてのオブジェクトと物件情報を消す)
        /// </summary>
        public void New()
        {
            // ClearAll(true) also clears the job info. The flag is then reset through the field
            // rather than the property, so clearing does not request a repaint by itself.
            ClearAll(true);
            m_Changed = false;
        }
        /// <summary>
        /// すべてのオブジェクトと選択を消す(allなら物件情報も消す)
        /// </summary>
        public void ClearAll(bool all = false)
        {
            // Passing true includes the guide collections, so guides are emptied too. The
            // selection is cleared so it holds no references to removed objects.
            foreach (IDrawingObjects objects in GetCollections(true).Values) objects.Clear();
            ClearSelectedObject();
            if (all) m_JobInfo.Clear();
        }
        /// <summary>
        /// すべてのオブジェクトの最大ID
        /// </summary>
        public int GetMaxId()
        {
            // Starts at 0, so empty collections give 0, and negative ids never lower the result.
            // Guide collections are excluded. For example, ids 3, 7 and 5 across two collections
            // give 7.
            int max = 0;
            foreach (IDrawingObjects objects in GetCollections(false).Values)
            {
                foreach (DrawingObject obj in objects) max = Math.Max(max, obj.Id);
            }
            return max;
        }
        /// <summary>
        /// 保存するコレクション(名前→コレクション)。guidesならガイドも含む
        /// </summary>
        private Dictionary<string, IDrawingObjects> GetCollections(bool guides)
        {
            // A new dictionary on every call. Its keys are the collection names and its insertion
            // order is the order used by every caller.
            Dictionary<string, IDrawingObjects> collections = new Dictionary<string, IDrawingObjects>();
            collections.Add("BaseLines", m_BaseLines);
            collections.Add("Lines", m_Lines);
            collections.Add("Points", m_Points);
            collections.Add("Polygons", m_Polygons);
            collections.Add("Rectangles", m_Rectangles);
            collections.Add("Strings", m_Strings);
            collections.Add("Arcs", m_Arcs);
            collections.Add("Circles", m_Circles);
            collections.Add("Dimensions", m_Dimensions);
            // Guide collections are added only on request, so GetMaxId ignores them while ClearAll
            // and GetCollection include them.
            if (guides)
            {
                collections.Add("GuideLines", m_GuideLines);
                collections.Add("GuidePoints", m_GuidePoints);
                collections.Add("GuideStrings", m_GuideStrings);
            }
            return collections;
        }
        #endregion

        #region 選択
        /// <summary>
        /// 選択をすべて解除する
        /// </summary>
        public void ClearSelectedObject()
        {
            m_SelectedLines.Clear();
            m_SelectedPoints.Clear();
            m_SelectedPolygons.Clear();
            m_SelectedRectangles.Clear();
            m_SelectedStrings.Clear();
        }
        /// <summary>
        /// 他の選択を解除し、指定した点だけを選択する
        /// </summary>
        public void ClearSelectedPoints(PointObject point)
        {
            // Despite the name, this leaves exactly one selected object: the given point. The same
            // pattern applies to ClearSelectedLines and ClearSelectedPolygons.
            ClearSelectedObject();
            m_SelectedPoints.Add(point);
        }
        /// <summary>
        /// 他の選択を解除し、指定した線だけを選択する
        /// </summary>
        public void ClearSelectedLines(LineObject line)
        {
            ClearSelectedObject();
            m_SelectedLines.Add(line);
        }
        /// <summary>
        /// 他の選択を解除し、指定した多角形だけを選択する
        /// </summary>
        public void ClearSelectedPolygons(PolygonObject polygon)
        {
            ClearSelectedObject();
            m_SelectedPolygons.Add(polygon);
        }
        /// <summary>
        /// 選択したオブジェクトを移動する
        /// </summary>
        public void MoveSelectedObjects(float dx, float dy)
        {
            // Each object moves by the same offset. Setting Changed afterwards requests a single
            // repaint for the whole move, not one per object.
            foreach (DrawingObject obj in GetSelectedObjects()) obj.Move(dx, dy);
            Changed = true;
        }
        /// <summary>
        /// 選択したオブジェクトを複写して(dx, dy)移動し、元と同じコレクションに追加する。追加したものを返す
        /// </summary>
        public List<object> CopySelectedObjects(float dx, float dy)
        {
            // Copies go into the same collection as their originals, in selection order, and each
            // is shifted by (dx, dy). The selection itself is not changed, and Changed is not set
            // here.
            List<object> copies = new List<object>();
            foreach (DrawingObject obj in GetSelectedObjects())
            {
                DrawingObject copy = obj.CloneObject();
                copy.Move(dx, dy);
                // The collection is looked up from the original, because the fresh copy is not yet
                // in any collection.
                GetCollection(obj).AddObject(copy);
                copies.Add(copy);
            }
            return copies;
        }
        /// <summary>
        /// 選択したオブジェクトを削除する
        /// </summary>
        public void RemoveSelectedObject()
        {
            // Iterates over the list built by GetSelectedObjects, not over a collection, so
            // removing objects does not disturb the loop. The selection is cleared afterwards so
            // it holds no removed objects.
            foreach (DrawingObject obj in GetSelectedObjects()) GetCollection(obj).RemoveObject(obj);
            ClearSelectedObject();
        }
        private List<DrawingObject> GetSelectedObjects()
        {
            // Cast gives the first sequence the DrawingObject type, and the other lists join
            // through IEnumerable covariance. ToList makes an independent snapshot.
            return m_SelectedLines.Cast<DrawingObject>().Concat(m_SelectedPoints).Concat(m_SelectedPolygons).Concat(m_SelectedRectangles).Concat(m_SelectedStrings).ToList();
        }
        /// <summary>
        /// オブジェクトを持つコレクション
        /// </summary>
        private IDrawingObjects GetCollection(DrawingObject obj)
        {
            // Searches every collection, guides included, with default equality. The first
            // collection holding the object wins. First throws InvalidOperationException when no
            // collection contains it.
            return GetCollections(true).Values.First(c => c.Cast<object>().Contains(obj));
        }
        #endregion

        #region 幾何計算
        /// <summary>
        /// 2点間の距離
        /// </summary>
        public static float GetDistanceFromPtoP(PointF p1, PointF p2)
        {
            float dx = p2.X - p1.X;
            float dy = p2.Y - p1.Y;
            // Euclidean distance. For example, (0,0) to (3,4) gives 5.
            return (float)Math.Sqrt(dx * dx + dy * dy);
        }
        /// <summary>
        /// 点から線分までの距離
        /// </summary>
        public static float GetDistanceFromPtoL(PointF p, LineObject line)
        {
            return line.GetDistanceFromPoint(p, false);
        }
        /// <summary>
        /// 平行な2線間の距離(平行でなければ-1)
        /// </summary>
        public static float GetDistanceFromLtoL(LineObject line1, LineObject line2)
        {
            // Non-parallel lines give -1 instead of a distance. Otherwise the distance is measured
            // from line1 to line2's start point.
            if (!line1.IsParallel(line2)) return -1.0f;
            return line1.GetDistanceFromPoint(line2.Start, true);
        }
        /// <summary>
        /// 2線の方向のなす角(度、0～180)
        /// </summary>
        public static float GetAngleOfLines(LineObject line1, LineObject line2)
        {
            // The dot product of the two direction vectors divided by the product of their lengths
            // gives the cosine. The clamp keeps float rounding just outside [-1, 1] from making
            // Acos return NaN. For example, directions (1,0) and (0,2) give 0, which is 90
            // degrees, and opposite directions give 180.
            double dot = (line1.Ex - line1.Sx) * (line2.Ex - line2.Sx) + (line1.Ey - line1.Sy) * (line2.Ey - line2.Sy);
            double cos = dot / (line1.GetLength() * line2.GetLength());
            return (float)(Math.Acos(Math.Max(-1.0, Math.Min(1.0, cos))) * 180.0 / Math.PI);
        }
        /// <summary>
        /// 中心点周りに回転した点(度、反時計回り)
        /// </summary>
        public static PointF GetRotatedPoint(PointF p, PointF center, float angle)
        {
            // Standard 2D rotation of the offset from the center. For example, (1,0) about (0,0)
            // by 90 gives about (0,1), with float rounding near zero in X.
            double a = angle * Math.PI / 180.0;
            double dx = p.X - center.X;
            double dy = p.Y - center.Y;
            return new PointF((float)(center.X + dx * Math.Cos(a) - dy * Math.Sin(a)), (float)(center.Y + dx * Math.Sin(a) + dy * Math.Cos(a)));
        }
        public static PointF[] GetRotatedPoint(PointF[] points, PointF center, float angle)
        {
            // Returns a new array with each point rotated. The input array is left unchanged.
            return points.Select(p => GetRotatedPoint(p, center, angle)).ToArray();
        }
        #endregion
    }
}
