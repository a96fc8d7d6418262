/*
 * Stores a closed outline as a vertex array, with an implied edge from the last vertex back to the
 * first. It keeps a matching array of LineObject sides that is rebuilt whenever Points is
 * assigned. Bounds, centroid and area are recomputed from the vertices on every access. Move,
 * Rotate and CopyParts all replace the array through Points so the sides stay in step.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace SYRALIO
{
    /// <summary>
    /// 多角形オブジェクト(スラブ、開口、基礎、柱・梁の外形)
    /// </summary>
    public class PolygonObject : DrawingObject
    {
        private PointF[] m_Points;
        /// <summary>
        /// Marked NonSerialized; it is derived entirely from m_Points by SetSide.
        /// </summary>
        [NonSerialized]
        private LineObject[] m_Side;
        private bool m_ShowCrossLine = false;
        private Color m_CrossColor = Color.Black;
        private DashStyle m_CrossStyle = DashStyle.Solid;
        private float m_CrossWidth = 1.0f;
        private bool m_IsFill = false;
        private Color m_FillColor = Color.White;

        public PolygonObject(PointF[] points)
        {
            this.Points = points;
        }
        public PolygonObject(PointF[] points, string name, Color color, float width, DashStyle style, string layer) : this(points)
        {
            SetStyle(name, color, width, style, layer);
        }

        #region プロパティ
        /// <summary>
        /// 頂点(要素を直接書き換えた場合はSetSideを呼ぶ)
        /// </summary>
        public PointF[] Points
        {
            get { return m_Points; }
            set
            {
                m_Points = value;
                SetSide();
            }
        }
        /// <summary>
        /// 辺(頂点i→i+1)
        /// </summary>
        public LineObject[] Side
        {
            get { return m_Side; }
        }
        /// <summary>
        /// Each bound scans all vertices on every call, and an empty vertex array makes Min and Max
        /// throw.
        /// </summary>
        public float Xmin { get { return m_Points.Min(p => p.X); } }
        public float Xmax { get { return m_Points.Max(p => p.X); } }
        public float Ymin { get { return m_Points.Min(p => p.Y); } }
        public float Ymax { get { return m_Points.Max(p => p.Y); } }
        /// <summary>
        /// 外接矩形の大きさ
        /// </summary>
        public SizeF MaxSize
        {
            get { return new SizeF(Xmax - Xmin, Ymax - Ymin); }
        }
        /// <summary>
        /// 外接矩形が横長か
        /// </summary>
        public bool IsLandscape
        {
            get { return MaxSize.Width > MaxSize.Height; }
        }
        public PointF LeftBottom
        {
            get { return new PointF(Xmin, Ymin); }
        }
        /// <summary>
        /// 外接矩形の中心
        /// </summary>
        public PointF Center
        {
            get { return new PointF((Xmin + Xmax) / 2.0f, (Ymin + Ymax) / 2.0f); }
        }
        public float Cx { get { return Center.X; } }
        public float Cy { get { return Center.Y; } }
        /// <summary>
        /// 図心(面積0の場合は頂点の平均)
        /// </summary>
        public PointF GravityCenter
        {
            get
            {
                // Shoelace sums: a collects twice the signed area, so gx/(3a) equals the usual sum
                // divided by 6A. The square (0,0),(2,0),(2,2),(0,2) gives a 8, gx 24 and gy 24,
                // hence (1,1). The sign cancels, so vertex order does not matter.
                double a = 0.0, gx = 0.0, gy = 0.0;
                for (int i = 0; i < m_Points.Length; i++)
                {
                    PointF p = m_Points[i];
                    PointF q = m_Points[(i + 1) % m_Points.Length];
                    double c = (double)p.X * q.Y - (double)q.X * p.Y;
                    a += c;
                    gx += (p.X + q.X) * c;
                    gy += (p.Y + q.Y) * c;
                }
                if (Math.Abs(a) < 1.0e-9) return new PointF(m_Points.Average(p => p.X), m_Points.Average(p => p.Y));
                return new PointF((float)(gx / (3.0 * a)), (float)(gy / (3.0 * a)));
            }
        }
        public float Gx { get { return GravityCenter.X; } }
        public float Gy { get { return GravityCenter.Y; } }
        public string GravityCenterString
        {
            // Format "0" rounds each coordinate to a whole number, so (1.6, 2.4) becomes "(2,2)".
            get { return "(" + Gx.ToString("0") + "," + Gy.ToString("0") + ")"; }
        }
        /// <summary>
        /// 上辺(水平に近い辺のうち最も上、なければnull)
        /// </summary>
        public LineObject TopSide
        {
            get { return GetSide(true, true); }
        }
        public LineObject BottomSide
        {
            get { return GetSide(true, false); }
        }
        /// <summary>
        /// 右辺(鉛直に近い辺のうち最も右、なければnull)
        /// </summary>
        public LineObject RightSide
        {
            get { return GetSide(false, true); }
        }
        public LineObject LeftSide
        {
            get { return GetSide(false, false); }
        }
        public LineObject Top { get { return TopSide; } }
        public LineObject Bottom { get { return BottomSide; } }
        public LineObject Right { get { return RightSide; } }
        public LineObject Left { get { return LeftSide; } }
        public bool ShowCrossLine
        {
            get { return m_ShowCrossLine; }
            set { m_ShowCrossLine = value; }
        }
        public Color CrossColor
        {
            get { return m_CrossColor; }
            set { m_CrossColor = value; }
        }
        public DashStyle CrossStyle
        {
            get { return m_CrossStyle; }
            set { m_CrossStyle = value; }
        }
        public float CrossWidth
        {
            get { return m_CrossWidth; }
            set { m_CrossWidth = value; }
        }
        public bool IsFill
        {
            get { return m_IsFill; }
            set { m_IsFill = value; }
        }
        public Color FillColor
        {
            get { return m_FillColor; }
            set { m_FillColor = value; }
        }
        #endregion

        #region メソッド
        public PolygonObject Clone()
        {
            return (PolygonObject)CloneObject();
        }
        /// <summary>
        /// Reassigning through Points gives the copy its own vertex array and, through SetSide, its
        /// own side objects.
        /// </summary>
        protected override void CopyParts()
        {
            this.Points = (PointF[])m_Points.Clone();
        }
        /// <summary>
        /// 頂点から辺を作り直す
        /// </summary>
        public void SetSide()
        {
            // Side i runs from vertex i to vertex i+1, with the last side wrapping to vertex 0, so
            // n vertices give n sides. Each side copies the polygon's current name and style, so
            // later style changes reach the sides only after another SetSide.
            m_Side = new LineObject[m_Points.Length];
            for (int i = 0; i < m_Points.Length; i++)
            {
                m_Side[i] = new LineObject(m_Points[i], m_Points[(i + 1) % m_Points.Length], this.Name, this.Color, this.Width, this.Style, this.Layer);
            }
        }
        public override void Move(float dx, float dy)
        {
            // Builds a new array instead of editing in place, so arrays read earlier from Points
            // keep the old coordinates.
            this.Points = m_Points.Select(p => Offset(p, dx, dy)).ToArray();
        }
        /// <summary>
        /// 中心点周りに回転する(度、反時計回り)
        /// </summary>
        public void Rotate(PointF center, float angle)
        {
            this.Points = DrawingPanel.GetRotatedPoint(m_Points, center, angle);
        }
        /// <summary>
        /// 面積
        /// </summary>
        public float GetArea()
        {
            return Math.Abs(GetSignedArea());
        }
        /// <summary>
        /// 左下の頂点から反時計回りに並べた頂点
        /// </summary>
        public PointF[] GetOrderedPoints()
        {
            PointF[] points = (PointF[])m_Points.Clone();
            // A negative signed area means clockwise order in Y-up coordinates, so reversing makes
            // the order counterclockwise.
            if (GetSignedArea() < 0) Array.Reverse(points);
            int first = 0;
            for (int i = 1; i < points.Length; i++)
            {
                // The lowest Y wins, then the lowest X; on a full tie the earlier index is kept.
                if (points[i].Y < points[first].Y || (points[i].Y == points[first].Y && points[i].X < points[first].X)) first = i;
            }
            // Rotates the array to start at that vertex without changing the cyclic order:
            // (2,0),(2,2),(0,2),(0,0) becomes (0,0),(2,0),(2,2),(0,2).
            return points.Skip(first).Concat(points.Take(first)).ToArray();
        }
        /// <summary>
        /// 他の多角形の頂点がすべてこの多角形の内部または辺上にあるか
        /// </summary>
        public bool IsInsideOrOnline(PolygonObject polygon)
        {
            // Only the other polygon's vertices are tested. A polygon with no vertices passes,
            // because All returns true on an empty sequence.
            return polygon.m_Points.All(p => IsInsideOrOnline(p));
        }
        /// <summary>
        /// 点が内部または辺上にあるか
        /// </summary>
        internal bool IsInsideOrOnline(PointF p)
        {
            // A point within Tolerance of any side counts as inside before the crossing test, so
            // boundary points are accepted whatever the test below would decide.
            if (m_Side.Any(s => s.GetDistanceFromPoint(p, false) < Tolerance)) return true;
            bool inside = false;
            for (int i = 0, j = m_Points.Length - 1; i < m_Points.Length; j = i++)
            {
                PointF a = m_Points[i];
                PointF b = m_Points[j];
                // Even-odd ray cast toward +X. The first test keeps only edges that straddle p's
                // horizontal line, which also keeps b.Y − a.Y nonzero, and each crossing to the
                // right of p flips the result. For the 0..2 square and p at (1,1), only the edge
                // at x 2 lies to the right, so p is inside.
                if ((a.Y > p.Y) != (b.Y > p.Y) && p.X < (b.X - a.X) * (p.Y - a.Y) / (b.Y - a.Y) + a.X) inside = !inside;
            }
            return inside;
        }
        private float GetSignedArea()
        {
            double a = 0.0;
            for (int i = 0; i < m_Points.Length; i++)
            {
                PointF p = m_Points[i];
                PointF q = m_Points[(i + 1) % m_Points.Length];
                // Accumulates twice the signed area in double; the result is positive for
                // counterclockwise order in Y-up coordinates.
                a += (double)p.X * q.Y - (double)q.X * p.Y;
            }
            return (float)(a / 2.0);
        }
        /// <summary>
        /// 水平に近い辺(horizontal)または鉛直に近い辺のうち、最も上・右(max)または下・左の辺
        /// </summary>
        private LineObject GetSide(bool horizontal, bool max)
        {
            // A side counts as horizontal when |dx| ≥ |dy|, so 45-degree sides join the horizontal
            // group. Zero-length sides are dropped.
            LineObject[] sides = m_Side.Where(s => (Math.Abs(s.Ex - s.Sx) >= Math.Abs(s.Ey - s.Sy)) == horizontal && s.GetLength() > 0).ToArray();
            if (sides.Length == 0) return null;
            Func<LineObject, float> key = s => horizontal ? s.MidPoint.Y : s.MidPoint.X;
            // OrderBy is stable, so among sides with equal midpoint keys the max case returns the
            // last in vertex order and the min case the first.
            return max ? sides.OrderBy(key).Last() : sides.OrderBy(key).First();
        }
        #endregion
    }
}
