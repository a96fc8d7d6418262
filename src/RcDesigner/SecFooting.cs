/*
 * Holds one footing section (shape, covers, sizes and bar arrangement) and turns it into plan
 * outlines, elevation outlines and footing bar lines. The private GetBars(isX, isTop) is the core:
 * it spreads bar positions across the plan outline from Vertices and cuts each bar where it
 * crosses that outline using SecSlab.GetCrossings. Each bar is a polyline in coordinates relative
 * to the footing centre (centroid for triangles), with heights measured from the footing bottom.
 * GetBar3D rotates and moves these to global positions, GetGetPlaneBars keeps each bar's main
 * horizontal run for plans, and GetElevationBars projects the middle bar of each layer. CopyStb
 * fills the shape, covers, sizes and bars from an ST-Bridge section, and the bar methods read that
 * state through m_Shape, m_Size and m_Bar.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SYRALIO;

namespace RcDesigner
{
    /// <summary>
    /// 基礎断面のクラスです
    /// 平面の座標は基礎の中心(三角形は重心)を原点とし、高さは基礎底からとする。
    /// 基礎筋はX方向を外側とし、本数分を側面のかぶりの内側に等間隔で並べる。
    /// コ形は立上り、Ｃ形は立上りとフックを付ける(下端筋は上へ、上端筋は下へ)。
    /// </summary>
    public class SecFooting
    {
        #region 変数定義
        /// <summary>
        /// Appended to every rethrown exception message together with the method name, so the
        /// failing method can be identified from the message alone.
        /// </summary>
        private static string m_ClassName = "SecFooting";
        private int m_Id = 0;
        private string m_Name = string.Empty;
        private string m_Fc = string.Empty;
        /// <summary>
        /// Vertices treats any shape it does not match, including 矩形(ﾃｰﾊﾟｰ) and 連続, as a plain
        /// rectangle of Dx by Dy.
        /// </summary>
        private string m_Shape = "矩形";
        private float m_Kt = 0f;
        private float m_Kb = 0f;
        private float m_Ks = 0f;
        /// <summary>
        /// Created up front so the bar calculations can read sizes at once; CopyStb writes into
        /// this instance rather than replacing it.
        /// </summary>
        private SizeFooting m_Size = new SizeFooting();
        /// <summary>
        /// CopyStb assigns bars into this existing object, so positions not named in an import keep
        /// their earlier values.
        /// </summary>
        private BarFooting m_Bar = new BarFooting();
        #endregion

        #region プロパティ
        /// <summary>断面Id</summary>
        public int Id { get { return m_Id; } set { m_Id = value; } }
        /// <summary>符号</summary>
        public string Name { get { return m_Name; } set { m_Name = value; } }
        /// <summary>コンクリート強度</summary>
        public string Fc { get { return m_Fc; } set { m_Fc = value; } }
        /// <summary>形状(矩形、矩形(ﾃｰﾊﾟｰ)、直角三角形、正三角形、八角形)</summary>
        public string Shape { get { return m_Shape; } set { m_Shape = value; } }
        /// <summary>上端のかぶり</summary>
        public float Kt { get { return m_Kt; } set { m_Kt = value; } }
        /// <summary>下端のかぶり</summary>
        public float Kb { get { return m_Kb; } set { m_Kb = value; } }
        /// <summary>側面のかぶり</summary>
        public float Ks { get { return m_Ks; } set { m_Ks = value; } }
        /// <summary>寸法</summary>
        public SizeFooting Size { get { return m_Size; } set { m_Size = value; } }
        /// <summary>配筋</summary>
        public BarFooting Bar { get { return m_Bar; } set { m_Bar = value; } }
        /// <summary>平面の頂点(中心からの相対座標)</summary>
        public PointF[] Vertices
        {
            // Built fresh on each read from m_Shape and m_Size around the origin, so GetBars
            // always sees the current sizes. Triangles are placed with their centroid at the
            // origin and every other shape with its centre there.
            get
            {
                SizeFooting s = m_Size;
                if (m_Shape == "直角三角形") return GetTriangleVertices(PointF.Empty, s.Dx, s.Dy);
                if (m_Shape == "正三角形") return GetEquiTriangleVertices(PointF.Empty, s.Dbase, s.Chamfer);
                if (m_Shape == "八角形") return GetOctagonVertices(PointF.Empty, s.Dx, s.Dy, s.ChamferX1, s.ChamferY1, s.ChamferX2, s.ChamferY2, s.ChamferX3, s.ChamferY3, s.ChamferX4, s.ChamferY4);
                return GetRectVertices(PointF.Empty, s.Dx, s.Dy);
            }
        }
        #endregion

        #region コンストラクタ
        /// <summary>SecFootingクラスのコンストラクタ</summary>
        public SecFooting() { }
        #endregion

        #region 配筋
        /// <summary>基礎筋の３次元線(全体座標)を返す</summary>
        public List<Line3D[]> GetBar3D(PolygonObject po)
        {
            try
            {
                List<Line3D[]> result = new List<Line3D[]>();
                // Both 直角三角形 and 正三角形 contain 三角形, and their local vertices are centred on the
                // centroid, so the polygon's centroid is used as the origin; other shapes use its
                // centre.
                PointF c = m_Shape.IndexOf("三角形") != -1 ? new PointF(po.Gx, po.Gy) : new PointF(po.Cx, po.Cy);
                // Bars are rotated about the local origin before being moved, so the bar layout
                // turns with the footing polygon; a missing Rotate gives no rotation.
                float angle = SecColumn.GetInfo(po.Info, "Rotate", 0f);
                // Local bar heights are measured from the footing bottom, so BottomLevel is added
                // to turn them into global heights.
                float bottom = SecColumn.GetInfo(po.Info, "BottomLevel", 0f);
                foreach (Line3D[] bar in GetBars())
                {
                    result.Add(Array.ConvertAll(bar, l =>
                    {
                        // Only the plan coordinates are rotated; heights pass through unchanged.
                        PointF s = DrawingPanel.GetRotatedPoint(new PointF(l.Sx, l.Sy), PointF.Empty, angle);
                        PointF e = DrawingPanel.GetRotatedPoint(new PointF(l.Ex, l.Ey), PointF.Empty, angle);
                        // The Rebar is rebuilt from the segment's Info1 and Info2, and the tag
                        // (上端筋 or 下端筋) is kept so callers can still tell top bars from bottom
                        // bars.
                        return SecColumn.NewLine3D(new Point3D(c.X + s.X, c.Y + s.Y, bottom + l.Sz), new Point3D(c.X + e.X, c.Y + e.Y, bottom + l.Ez), new Rebar(l.Info1, l.Info2), l.Tag);
                    }));
                }
                return result;
            }
            catch (Exception e)
            {
                // Only the message text is carried into the new exception, with the class and
                // method name appended.
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".GetBar3D)");
            }
        }

        /// <summary>伏図の基礎筋(上端または下端の水平部分、中心からの相対座標で回転済み)を返す</summary>
        public List<LineObject> GetGetPlaneBars(PolygonObject po, bool isTop)
        {
            try
            {
                List<LineObject> result = new List<LineObject>();
                float angle = SecColumn.GetInfo(po.Info, "Rotate", 0f);
                foreach (Line3D[] bar in GetBars())
                {
                    // GetBars gives every segment of a bar the same tag, so the first segment's
                    // tag is enough to classify the whole bar.
                    if (bar[0].Tag != (isTop ? "上端筋" : "下端筋")) continue;
                    Line3D l = null;
                    // Keeps the longest segment with equal start and end heights. Hooks are also
                    // horizontal, so length decides: with a 1800 main run and 200 hooks, the main
                    // run wins. Rises are excluded because their heights differ.
                    foreach (Line3D b in bar) if (b.Sz == b.Ez && (l == null || b.GetLength() > l.GetLength())) l = b;
                    // Rotated but not translated, so the plan lines stay relative to the footing
                    // centre.
                    result.Add(SecColumn.NewLine(DrawingPanel.GetRotatedPoint(new PointF(l.Sx, l.Sy), PointF.Empty, angle), DrawingPanel.GetRotatedPoint(new PointF(l.Ex, l.Ey), PointF.Empty, angle), new Rebar(l.Info1, l.Info2)));
                }
                return result;
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".GetGetPlaneBars)");
            }
        }

        /// <summary>立面の基礎筋(見る方向に延びる筋の中央の1本、上端と下端)を返す</summary>
        /// <param name="gc">基礎の中心の横座標と基礎底の高さ</param>
        /// <param name="h">X方向(水平)の立面？</param>
        public List<LineObject[]> GetElevationBars(PointF gc, bool h)
        {
            try
            {
                List<LineObject[]> result = new List<LineObject[]>();
                // Top is handled first, so when both layers exist the top bar is element 0 of the
                // result.
                foreach (bool isTop in new bool[] { true, false })
                {
                    // For an X-direction elevation (h true) the X-direction bars are taken,
                    // because those are the ones running along the view.
                    List<Line3D[]> bars = GetBars(h, isTop);
                    // Layers with no bars (shape 無し, empty shape or no bar name) are skipped, so
                    // the result can hold zero, one or two entries.
                    if (bars.Count == 0) continue;
                    // Takes the middle bar: with 5 bars index 2, with 4 bars also index 2, the
                    // upper of the two middle ones. The horizontal coordinate is the bar's X (or
                    // Y) offset from gc.X, and the height is its Z above gc.Y.
                    result.Add(Array.ConvertAll(bars[bars.Count / 2], l => SecColumn.NewLine(
                        new PointF(gc.X + (h ? l.Sx : l.Sy), gc.Y + l.Sz), new PointF(gc.X + (h ? l.Ex : l.Ey), gc.Y + l.Ez), new Rebar(l.Info1, l.Info2))));
                }
                return result;
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".GetElevationBars)");
            }
        }
        #endregion

        #region ST-Bridge
        /// <summary>ST-Bridgeの基礎断面を写す(基礎筋はコ形で立上り無し)</summary>
        public void CopyStb(StbSecFoundationRc sec)
        {
            try
            {
                m_Id = sec.Id;
                m_Name = sec.Name;
                m_Fc = sec.Fc;
                m_Kt = (float)sec.DepthCoverTop;
                m_Kb = (float)sec.DepthCoverBottom;
                m_Ks = (float)sec.DepthCoverSide;
                // Pairs of ST-Bridge name and internal name: even indices are ST-Bridge names and
                // the following odd entries are their internal names.
                string[] shapes = { "Rect", "矩形", "TaperedRect", "矩形(ﾃｰﾊﾟｰ)", "Triangle", "直角三角形", "EquiTriangle", "正三角形", "Octagon", "八角形", "Continuous", "連続" };
                int k = Array.IndexOf(shapes, sec.Shape);
                // Only an even index (an ST-Bridge name) maps across. For example, Octagon is at
                // k=8 and gives 八角形, while an unknown value or an internal name such as 矩形(ﾃｰﾊﾟｰ)
                // at k=3 gives 矩形.
                m_Shape = k >= 0 && k % 2 == 0 ? shapes[k + 1] : "矩形";
                StbSizeFoundationRc s = sec.Size;
                // The sizes are read as doubles and narrowed to float.
                m_Size.Dx = (float)s.Dx;
                m_Size.Dy = (float)s.Dy;
                m_Size.Depth = (float)s.Depth;
                m_Size.DepthBase = (float)s.DepthBase;
                m_Size.DepthTip = (float)s.DepthTip;
                m_Size.Dbase = (float)s.Dbase;
                m_Size.Chamfer = (float)s.Chamfer;
                m_Size.ChamferX1 = (float)s.Chamfer1X;
                m_Size.ChamferY1 = (float)s.Chamfer1Y;
                m_Size.ChamferX2 = (float)s.Chamfer2X;
                m_Size.ChamferY2 = (float)s.Chamfer2Y;
                m_Size.ChamferX3 = (float)s.Chamfer3X;
                m_Size.ChamferY3 = (float)s.Chamfer3Y;
                m_Size.ChamferX4 = (float)s.Chamfer4X;
                m_Size.ChamferY4 = (float)s.Chamfer4Y;
                // For a tapered footing the top dimensions are set to half of the base: Dx=2000
                // gives Tx=1000.
                if (m_Shape == "矩形(ﾃｰﾊﾟｰ)")
                {
                    m_Size.Tx = m_Size.Dx / 2;
                    m_Size.Ty = m_Size.Dy / 2;
                }
                // Each arrangement entry overwrites one slot of m_Bar, so a repeated position
                // keeps the last entry and positions that are never named keep their previous
                // values.
                foreach (StbSecBarArrangementFoundation b in sec.BarArrangement)
                {
                    // Uppercased so the substring tests below ignore case.
                    string pos = b.Pos.ToUpper();
                    Rebar r = SecColumn.ToRebar(b.Rebar);
                    // Count and pitch come from the arrangement entry, not from the converted
                    // rebar.
                    r.N = b.N;
                    r.Pitch = (float)b.Pitch;
                    // Any position containing TOP counts as top; everything else is treated as
                    // bottom.
                    bool isTop = pos.IndexOf("TOP") != -1;
                    // Order matters: a position containing SIDE always goes to MidBar, then any
                    // containing Y goes to a Y slot, and anything left goes to an X slot. Every
                    // bar slot set here gets shape コ形, while rise heights and hook lengths are not
                    // touched.
                    if (pos.IndexOf("SIDE") != -1) m_Bar.MidBar = r;
                    else if (pos.IndexOf("Y") != -1 && isTop) { m_Bar.TopBarY = r; m_Bar.TopBarShapeY = "コ形"; }
                    else if (pos.IndexOf("Y") != -1) { m_Bar.BottomBarY = r; m_Bar.BottomBarShapeY = "コ形"; }
                    else if (isTop) { m_Bar.TopBarX = r; m_Bar.TopBarShapeX = "コ形"; }
                    else { m_Bar.BottomBarX = r; m_Bar.BottomBarShapeX = "コ形"; }
                }
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".CopyStb)");
            }
        }
        #endregion

        #region 基礎の形(平面)
        /// <summary>矩形の基礎(伏図)を返す</summary>
        public static PolygonObject GetRectFooting(PointF c, float x, float y, float depth)
        {
            // Depth is stored on the polygon as its H value.
            return NewFooting(GetRectVertices(c, x, y), depth);
        }
        /// <summary>矩形(ﾃｰﾊﾟｰ)の基礎(伏図)を返す</summary>
        /// <param name="ix">上面のX方向の半分(未使用)</param>
        /// <param name="iy">上面のY方向の半分(未使用)</param>
        /// <param name="d1">ﾍﾞｰｽ部分の高さ</param>
        /// <param name="d2">ﾃｰﾊﾟｰ部分の高さ</param>
        public static PolygonObject GetTaperedRectFooting(PointF c, float x, float y, float ix, float iy, float d1, float d2)
        {
            // The stored height is the total of the base and taper parts; the outline is just the
            // base rectangle.
            return NewFooting(GetRectVertices(c, x, y), d1 + d2);
        }
        /// <summary>直角三角形の基礎(伏図、cは重心)を返す</summary>
        public static PolygonObject GetTriangleFooting(PointF c, float x, float y, float depth)
        {
            return NewFooting(GetTriangleVertices(c, x, y), depth);
        }
        /// <summary>正三角形の基礎(伏図、cは重心)を返す</summary>
        public static PolygonObject GetEquiTriangleFooting(PointF c, float x, float chamfer, float depth)
        {
            return NewFooting(GetEquiTriangleVertices(c, x, chamfer), depth);
        }
        /// <summary>八角形の基礎(伏図)を返す</summary>
        public static PolygonObject GetOctagonFooting(PointF c, float x, float y, float cx1, float cy1, float cx2, float cy2, float cx3, float cy3, float cx4, float cy4, float depth)
        {
            return NewFooting(GetOctagonVertices(c, x, y, cx1, cy1, cx2, cy2, cx3, cy3, cx4, cy4), depth);
        }

        /// <summary>矩形の頂点(左下から反時計回り)を返す</summary>
        public static PointF[] GetRectVertices(PointF p, float dx, float dy)
        {
            // The rectangle's top-left argument is the lower-left corner, so the rectangle is
            // centred on p.
            return SecColumn.GetCorners(new RectangleF(p.X - dx / 2, p.Y - dy / 2, dx, dy));
        }
        /// <summary>直角三角形(直角は左下)の頂点を返す(pは重心)</summary>
        public static PointF[] GetTriangleVertices(PointF p, float dx, float dy)
        {
            // The right angle is at the lower left, and with the centroid at p the legs run from
            // -1/3 to +2/3 of each size. For dx=900 and dy=600 at the origin this gives
            // (-300,-200), (600,-200) and (-300,400), whose average is (0,0).
            return new PointF[] { new PointF(p.X - dx / 3, p.Y - dy / 3), new PointF(p.X + dx * 2 / 3, p.Y - dy / 3), new PointF(p.X - dx / 3, p.Y + dy * 2 / 3) };
        }
        /// <summary>正三角形の頂点を返す(pは重心、辺の長さはdbase＋2c、各隅を辺に沿ってcだけ面取り)</summary>
        public static PointF[] GetEquiTriangleVertices(PointF p, float dbase, float c)
        {
            // s is the side of the unchamfered triangle and h its height. For dbase=1000 and
            // c=100: s=1200 and h≈1039.2, so the base sits at y≈-346.4 and the apex at y≈692.8.
            float s = dbase + 2 * c;
            float h = s * (float)Math.Sqrt(3) / 2;
            PointF[] t = { new PointF(p.X - s / 2, p.Y - h / 3), new PointF(p.X + s / 2, p.Y - h / 3), new PointF(p.X, p.Y + h * 2 / 3) };
            // With no chamfer the 3 corners are returned; otherwise each corner is replaced by two
            // points, giving 6.
            if (c <= 0) return t;
            List<PointF> pts = new List<PointF>();
            for (int i = 0; i < 3; i++)
            {
                PointF a = t[i];
                PointF b = t[(i + 1) % 3];
                // The point lies c along the edge from a and the next point lies c back from b. On
                // the base edge from (-600,-346.4) to (600,-346.4) this gives x=-500 and x=500,
                // leaving dbase=1000 between them.
                pts.Add(new PointF(a.X + (b.X - a.X) * c / s, a.Y + (b.Y - a.Y) * c / s));
                pts.Add(new PointF(b.X - (b.X - a.X) * c / s, b.Y - (b.Y - a.Y) * c / s));
            }
            return pts.ToArray();
        }
        /// <summary>八角形の頂点を返す(面取りは1左下、2右下、3右上、4左上)</summary>
        public static PointF[] GetOctagonVertices(PointF p, float dx, float dy, float cx1, float cy1, float cx2, float cy2, float cx3, float cy3, float cx4, float cy4)
        {
            // Bounding box of the octagon around p, which the chamfers are cut from.
            float l = p.X - dx / 2;
            float r = p.X + dx / 2;
            float b = p.Y - dy / 2;
            float t = p.Y + dy / 2;
            // Counter-clockwise from the bottom edge; each corner is cut by its X chamfer along
            // the horizontal edge and its Y chamfer along the vertical edge. A zero chamfer leaves
            // two equal points at that corner.
            return new PointF[] { new PointF(l + cx1, b), new PointF(r - cx2, b), new PointF(r, b + cy2), new PointF(r, t - cy3),
                new PointF(r - cx3, t), new PointF(l + cx4, t), new PointF(l, t - cy4), new PointF(l, b + cy1) };
        }
        #endregion

        #region 基礎の形(立面、横は通り方向の座標、縦は高さ)
        /// <summary>矩形の基礎の立面を返す(gcは中心の横座標と基礎底、hはX方向の立面)</summary>
        public static PointF[] GetRectPoints(PointF gc, float dx, float dy, float depth, bool h)
        {
            // Half of Dx for an X-direction elevation, otherwise half of Dy.
            float w = (h ? dx : dy) / 2;
            // gc.Y is the footing bottom, so the outline spans from gc.Y to gc.Y + depth.
            return SecColumn.GetCorners(RectangleF.FromLTRB(gc.X - w, gc.Y, gc.X + w, gc.Y + depth));
        }
        /// <summary>矩形(ﾃｰﾊﾟｰ)の基礎の立面(6点)を返す</summary>
        public static PointF[] GetTaperedRectPoints(PointF gc, float dx, float dy, float tx, float ty, float h1, float h2, bool h)
        {
            // Half base width and half top width for the viewing direction.
            float w = (h ? dx : dy) / 2;
            float tw = (h ? tx : ty) / 2;
            // The base runs straight up to h1, then tapers to the top width at h1+h2. For Dx=2000,
            // Tx=1000, h1=500 and h2=300 this gives (-1000,0), (1000,0), (1000,500), (500,800),
            // (-500,800) and (-1000,500) relative to gc.
            return new PointF[] { new PointF(gc.X - w, gc.Y), new PointF(gc.X + w, gc.Y), new PointF(gc.X + w, gc.Y + h1),
                new PointF(gc.X + tw, gc.Y + h1 + h2), new PointF(gc.X - tw, gc.Y + h1 + h2), new PointF(gc.X - w, gc.Y + h1) };
        }
        /// <summary>直角三角形の基礎の立面を返す(gcは重心)</summary>
        public static PointF[] GetTrianglePoints(PointF gc, float dx, float dy, float depth, bool h)
        {
            // The extent from -w/3 to +2w/3 matches the centroid-based vertices of
            // GetTriangleVertices.
            float w = h ? dx : dy;
            // The extent from -w/3 to +2w/3 matches the centroid-based vertices of
            // GetTriangleVertices.
            return SecColumn.GetCorners(RectangleF.FromLTRB(gc.X - w / 3, gc.Y, gc.X + w * 2 / 3, gc.Y + depth));
        }
        /// <summary>正三角形の基礎の立面を返す(gcは重心)</summary>
        public static PointF[] GetEquiTrianglePoints(PointF gc, float dbase, float c, float depth, bool h)
        {
            // Here s is the height of the unchamfered triangle, not its side.
            float s = (dbase + 2 * c) * (float)Math.Sqrt(3) / 2;
            // Seen along X, the widest extent runs across the chamfered base corners and equals
            // dbase+c, for example 1100 for dbase=1000 and c=100.
            if (h) return GetRectPoints(gc, dbase + c, 0f, depth, true);
            // Seen along Y, the extent runs from base (-s/3) to apex (2s/3), and the apex is
            // lowered by c·√3/2 because of its chamfer. For s≈1039.2 and c=100 this gives -346.4
            // to about 606.2.
            return SecColumn.GetCorners(RectangleF.FromLTRB(gc.X - s / 3, gc.Y, gc.X + s * 2 / 3 - c * (float)Math.Sqrt(3) / 2, gc.Y + depth));
        }
        /// <summary>八角形の基礎の立面を返す</summary>
        public static PointF[] GetOctagonPoints(PointF gc, float dx, float dy, float depth, bool h)
        {
            // The chamfers do not change the elevation, so the full bounding rectangle is used.
            return GetRectPoints(gc, dx, dy, depth, h);
        }

        /// <summary>基礎の多角形(レイヤFooting、InfoのHに高さ)を作る</summary>
        private static PolygonObject NewFooting(PointF[] pts, float depth)
        {
            PolygonObject po = new PolygonObject(pts);
            po.Layer = "Footing";
            po.Color = Rcd.ColorFooting;
            // The footing height is stored in Info under H.
            po.Info.Set("H", depth);
            return po;
        }
        #endregion

        #region 基礎筋の計算(中心からの相対座標、基礎底から)
        /// <summary>全ての基礎筋を返す</summary>
        private List<Line3D[]> GetBars()
        {
            List<Line3D[]> result = new List<Line3D[]>();
            // The order is top X, top Y, bottom X, bottom Y.
            foreach (bool isTop in new bool[] { true, false })
            {
                result.AddRange(GetBars(true, isTop));
                result.AddRange(GetBars(false, isTop));
            }
            return result;
        }

        /// <summary>X方向またはY方向、上端または下端の基礎筋を返す</summary>
        private List<Line3D[]> GetBars(bool isX, bool isTop)
        {
            List<Line3D[]> result = new List<Line3D[]>();
            BarFooting b = m_Bar;
            // Picks the bar slot, shape, rise and hook for this direction and layer.
            Rebar bar = isTop ? (isX ? b.TopBarX : b.TopBarY) : (isX ? b.BottomBarX : b.BottomBarY);
            string shape = isTop ? (isX ? b.TopBarShapeX : b.TopBarShapeY) : (isX ? b.BottomBarShapeX : b.BottomBarShapeY);
            float rise = isTop ? (isX ? b.TopBarHeightX : b.TopBarHeightY) : (isX ? b.BottomBarHeightX : b.BottomBarHeightY);
            float hook = isTop ? (isX ? b.TopBarHookLengthX : b.TopBarHookLengthY) : (isX ? b.BottomBarHookLengthX : b.BottomBarHookLengthY);
            // No bars are made when the shape is 無し or empty, or when no bar name is set.
            if (shape == "無し" || shape == string.Empty || bar.Bar == string.Empty) return result;

            // The bar diameter here sets the offset from the cover face.
            float d = SecColumn.Dia(bar);
            // X bars lie outermost, so their centre sits d/2 inside the cover. Y bars lie inside
            // the X bars of the same layer: with an X diameter of 19 and a Y diameter of 16, the
            // offset is 19+8=27.
            float off = isX ? d / 2 : SecColumn.Dia(isTop ? b.TopBarX : b.BottomBarX) + d / 2;
            // Top bars hang down from the footing top (H1, the base part, for a tapered footing);
            // bottom bars sit up from the bottom. For Depth=800, Kt=70 and off=9.5, z=720.5.
            float z = isTop ? (m_Shape == "矩形(ﾃｰﾊﾟｰ)" ? m_Size.H1 : m_Size.Depth) - m_Kt - off : m_Kb + off;
            // The sign makes rises point down for top bars and up for bottom bars.
            float sg = isTop ? -1f : 1f;
            // Wrapped in a list so the polygon-list crossing routine from SecSlab can be reused.
            List<PointF[]> outline = new List<PointF[]> { Vertices };
            float min = float.MaxValue;
            float max = float.MinValue;
            // Finds the range across the bars: X-direction bars are spread in Y, and Y-direction
            // bars are spread in X.
            foreach (PointF p in outline[0])
            {
                min = Math.Min(min, isX ? p.Y : p.X);
                max = Math.Max(max, isX ? p.Y : p.X);
            }
            // Only the Ｃ形 shape keeps its hook length.
            if (shape != "Ｃ形") hook = 0f;
            int n = bar.N;
            // With no count but a positive pitch, the count comes from the clear width. For a
            // range of 2000, Ks=70, d=19 and pitch=200: (2000-140-19)/200=9.2, so 9+1=10 bars.
            if (n == 0 && bar.Pitch > 0) n = (int)((max - min - 2 * m_Ks - d) / bar.Pitch) + 1;
            // Bar centres are spread from the first to the last position inside the side cover on
            // both edges.
            foreach (float w in SecColumn.Spread(min + m_Ks + d / 2, max - m_Ks - d / 2, n, 0f))
            {
                // Cutting the line at each position lets the bar length follow sloped edges of
                // triangles and octagons.
                List<float> c = SecSlab.GetCrossings(outline, w, isX);
                // A position that does not cross the outline twice gets no bar.
                if (c.Count < 2) continue;
                // The side cover is taken along the bar from the first and last crossings, not
                // square to a sloping edge.
                float u0 = c[0] + m_Ks;
                float u1 = c[c.Count - 1] - m_Ks;
                List<PointF> pts = new List<PointF> { new PointF(u0, z), new PointF(u1, z) };
                // A rise is added at both ends whenever rise is positive, whatever the shape other
                // than 無し.
                if (rise > 0)
                {
                    pts.Insert(0, new PointF(u0, z + sg * rise));
                    pts.Add(new PointF(u1, z + sg * rise));
                }
                // Hooks turn inward from the rise tips. The points then run hook tip, rise tip,
                // run start, run end, rise tip, hook tip, which gives 5 segments.
                if (rise > 0 && hook > 0)
                {
                    pts.Insert(0, new PointF(u0 + hook, z + sg * rise));
                    pts.Add(new PointF(u1 - hook, z + sg * rise));
                }
                Line3D[] lines = new Line3D[pts.Count - 1];
                for (int i = 0; i < lines.Length; i++)
                {
                    // Local (along, height) pairs map back to 3D: X bars become (u, w, z) and Y
                    // bars become (w, u, z).
                    Point3D s = isX ? new Point3D(pts[i].X, w, pts[i].Y) : new Point3D(w, pts[i].X, pts[i].Y);
                    Point3D e = isX ? new Point3D(pts[i + 1].X, w, pts[i + 1].Y) : new Point3D(w, pts[i + 1].X, pts[i + 1].Y);
                    // Every segment gets the same layer tag, which GetGetPlaneBars relies on.
                    lines[i] = SecColumn.NewLine3D(s, e, bar, isTop ? "上端筋" : "下端筋");
                }
                result.Add(lines);
            }
            return result;
        }
        #endregion
    }

    /// <summary>基礎の寸法のクラスです</summary>
    public class SizeFooting
    {
        //Fields ------------------------------------------------------------
        private float m_Dx = 0f;
        /// <summary>
        /// Y-direction size.
        /// </summary>
        private float m_Dy = 0f;
        private float m_Depth = 0f;
        /// <summary>
        /// H2 is DepthBase minus DepthTip.
        /// </summary>
        private float m_DepthBase = 0f;
        /// <summary>
        /// H1 returns this value, and GetBars uses H1 as the top for top bars of a tapered footing.
        /// </summary>
        private float m_DepthTip = 0f;
        private float m_Dbase = 0f;
        /// <summary>
        /// CopyStb sets this to half of Dx for a tapered footing.
        /// </summary>
        private float m_Tx = 0f;
        private float m_Ty = 0f;
        /// <summary>
        /// Used with Dbase by the equilateral triangle shape; GetEquiTriangleVertices cuts each
        /// corner by this length along both edges.
        /// </summary>
        private float m_Chamfer = 0f;
        /// <summary>
        /// The ChamferX1 to ChamferY4 values are used only by the octagon shape: 1 is lower left, 2
        /// lower right, 3 upper right, 4 upper left.
        /// </summary>
        private float m_ChamferX1 = 0f;
        private float m_ChamferY1 = 0f;
        private float m_ChamferX2 = 0f;
        private float m_ChamferY2 = 0f;
        private float m_ChamferX3 = 0f;
        private float m_ChamferY3 = 0f;
        private float m_ChamferX4 = 0f;
        private float m_ChamferY4 = 0f;

        //Property ----------------------------------------------------------
        /// <summary>X方向寸法</summary>
        public float Dx { get { return m_Dx; } set { m_Dx = value; } }
        /// <summary>Y方向寸法</summary>
        public float Dy { get { return m_Dy; } set { m_Dy = value; } }
        /// <summary>高さ</summary>
        public float Depth { get { return m_Depth; } set { m_Depth = value; } }
        /// <summary>全体の高さ(矩形(ﾃｰﾊﾟｰ))</summary>
        public float DepthBase { get { return m_DepthBase; } set { m_DepthBase = value; } }
        /// <summary>ﾍﾞｰｽ部分の高さ(矩形(ﾃｰﾊﾟｰ))</summary>
        public float DepthTip { get { return m_DepthTip; } set { m_DepthTip = value; } }
        /// <summary>ﾍﾞｰｽ部分の高さ(DepthTip)</summary>
        public float H1 { get { return m_DepthTip; } }
        /// <summary>ﾃｰﾊﾟｰ部分の高さ(DepthBase－DepthTip)</summary>
        public float H2 { get { return m_DepthBase - m_DepthTip; } }
        /// <summary>辺の長さ(正三角形)</summary>
        public float Dbase { get { return m_Dbase; } set { m_Dbase = value; } }
        /// <summary>上端部のX方向寸法(矩形(ﾃｰﾊﾟｰ))</summary>
        public float Tx { get { return m_Tx; } set { m_Tx = value; } }
        /// <summary>上端部のY方向寸法(矩形(ﾃｰﾊﾟｰ))</summary>
        public float Ty { get { return m_Ty; } set { m_Ty = value; } }
        /// <summary>面取寸法(正三角形)</summary>
        public float Chamfer { get { return m_Chamfer; } set { m_Chamfer = value; } }
        /// <summary>左下面取のX方向寸法</summary>
        public float ChamferX1 { get { return m_ChamferX1; } set { m_ChamferX1 = value; } }
        /// <summary>左下面取のY方向寸法</summary>
        public float ChamferY1 { get { return m_ChamferY1; } set { m_ChamferY1 = value; } }
        /// <summary>右下面取のX方向寸法</summary>
        public float ChamferX2 { get { return m_ChamferX2; } set { m_ChamferX2 = value; } }
        /// <summary>右下面取のY方向寸法</summary>
        public float ChamferY2 { get { return m_ChamferY2; } set { m_ChamferY2 = value; } }
        /// <summary>右上面取のX方向寸法</summary>
        public float ChamferX3 { get { return m_ChamferX3; } set { m_ChamferX3 = value; } }
        /// <summary>右上面取のY方向寸法</summary>
        public float ChamferY3 { get { return m_ChamferY3; } set { m_ChamferY3 = value; } }
        /// <summary>左上面取のX方向寸法</summary>
        public float ChamferX4 { get { return m_ChamferX4; } set { m_ChamferX4 = value; } }
        /// <summary>左上面取のY方向寸法</summary>
        public float ChamferY4 { get { return m_ChamferY4; } set { m_ChamferY4 = value; } }

        //Constructor -------------------------------------------------------
        /// <summary>SizeFootingクラスのコンストラクタ</summary>
        public SizeFooting() { }
    }
}
