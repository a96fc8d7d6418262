/*
 * Models one reinforced-concrete column section: its outline, covers and bar arrangements, and the
 * bar geometry and lengths derived from them. Instance methods first choose an arrangement through
 * GetBar, then pass the stored fields to static methods, so the same geometry can be computed from
 * any arrangement. The geometry is built in a chain: GetHoopRect gives the hoop centre line,
 * shrinking that by the bend radius gives the bend centres where the corner main bars sit,
 * GetMainPoints places all main bars, and GetTiePairs with PickTiePairs picks the bars that ties
 * hook onto. CopyStb fills every field from an ST-Bridge section, and the internal helpers at the
 * end are shared with other members.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using SYRALIO;

namespace RcDesigner
{
    /// <summary>
    /// 柱断面のクラスです
    /// 断面の座標は柱心を原点(xは東、yは北)とし、かぶりは躯体面から帯筋の外面までとする。
    /// 帯筋の芯はかぶり＋帯筋径/2、隅の主筋は帯筋の曲げ中心に置く。
    /// </summary>
    public class SecColumn
    {
        #region 変数定義
        /// <summary>
        /// Appended to exception messages so a failure can be traced to this class and method.
        /// </summary>
        private static string m_ClassName = "SecColumn";
        private int m_Id = 0;
        private string m_Name = string.Empty;
        private string m_Floor = string.Empty;
        private string m_Kind = "主柱";
        private string m_KindCorner = "無";
        private string m_Shape = "矩形";
        private string m_Fc = string.Empty;
        /// <summary>
        /// For a circular section only Width is read, as the diameter.
        /// </summary>
        private SizeF m_Size = SizeF.Empty;
        /// <summary>
        /// The four covers feed GetHoopRect; a circular section reads only Kn.
        /// </summary>
        private float m_Ke = 0f;
        private float m_Kn = 0f;
        private float m_Ks = 0f;
        private float m_Kw = 0f;
        /// <summary>
        /// Read only when KindCorner contains "X" or "Y", and then only where Spread gets four or
        /// more bars.
        /// </summary>
        private float m_Interval = 0f;
        /// <summary>
        /// When true, GetBar ignores BaseBar and TopBar and returns Bar for both column top and
        /// column base.
        /// </summary>
        private bool m_IsSameBarArrangement = true;
        /// <summary>
        /// Initialised with empty objects so the GetBar callers never get null before CopyStb runs.
        /// </summary>
        private BarColumn m_Bar = new BarColumn();
        private BarColumn m_BaseBar = new BarColumn();
        private BarColumn m_TopBar = new BarColumn();
        #endregion

        #region プロパティ
        /// <summary>断面Id</summary>
        public int Id { get { return m_Id; } set { m_Id = value; } }
        /// <summary>符号</summary>
        public string Name { get { return m_Name; } set { m_Name = value; } }
        /// <summary>階</summary>
        public string Floor { get { return m_Floor; } set { m_Floor = value; } }
        /// <summary>種別(主柱、間柱)</summary>
        public string Kind { get { return m_Kind; } set { m_Kind = value; } }
        /// <summary>寄筋(無、X、Y、XY)</summary>
        public string KindCorner { get { return m_KindCorner; } set { m_KindCorner = value; } }
        /// <summary>形状(矩形、円形)</summary>
        public string Shape { get { return m_Shape; } set { m_Shape = value; } }
        /// <summary>コンクリート強度</summary>
        public string Fc { get { return m_Fc; } set { m_Fc = value; } }
        /// <summary>寸法(円形は直径×直径)</summary>
        public SizeF Size { get { return m_Size; } set { m_Size = value; } }
        /// <summary>東面のかぶり</summary>
        public float Ke { get { return m_Ke; } set { m_Ke = value; } }
        /// <summary>北面のかぶり(円形のかぶり)</summary>
        public float Kn { get { return m_Kn; } set { m_Kn = value; } }
        /// <summary>南面のかぶり</summary>
        public float Ks { get { return m_Ks; } set { m_Ks = value; } }
        /// <summary>西面のかぶり</summary>
        public float Kw { get { return m_Kw; } set { m_Kw = value; } }
        /// <summary>寄筋の間隔(mm)</summary>
        public float Interval { get { return m_Interval; } set { m_Interval = value; } }
        /// <summary>柱頭と柱脚が同じ配筋か</summary>
        public bool IsSameBarArrangement { get { return m_IsSameBarArrangement; } set { m_IsSameBarArrangement = value; } }
        /// <summary>配筋(全断面)</summary>
        public BarColumn Bar { get { return m_Bar; } set { m_Bar = value; } }
        /// <summary>配筋(柱脚)</summary>
        public BarColumn BaseBar { get { return m_BaseBar; } set { m_BaseBar = value; } }
        /// <summary>配筋(柱頭)</summary>
        public BarColumn TopBar { get { return m_TopBar; } set { m_TopBar = value; } }
        #endregion

        #region コンストラクタ
        /// <summary>SecColumnクラスのコンストラクタ</summary>
        public SecColumn() { }
        #endregion

        #region 配筋情報
        /// <summary>配筋を返す(同一配筋はBar)</summary>
        /// <param name="isBottom">柱脚？</param>
        private BarColumn GetBar(bool isBottom)
        {
            // The same arrangement is returned for isBottom true and false.
            if (m_IsSameBarArrangement) return m_Bar;
            return isBottom ? m_BaseBar : m_TopBar;
        }
        /// <summary>主筋を返す</summary>
        public Rebar GetMainBar(bool isBottom) { return GetBar(isBottom).MainBar; }
        /// <summary>帯筋を返す</summary>
        public Rebar GetBandBar(bool isBottom) { return GetBar(isBottom).BandBar; }
        /// <summary>帯筋のピッチを返す</summary>
        public float GetBandPitch(bool isBottom) { return GetBar(isBottom).BandPitch; }
        /// <summary>中子筋の形状を返す</summary>
        public string GetCoreShape(bool isBottom) { return GetBar(isBottom).CoreShape; }
        /// <summary>巾止筋を返す</summary>
        public Rebar GetSpacingBar(bool isBottom) { return GetBar(isBottom).SpacingBar; }
        /// <summary>巾止筋の形状を返す</summary>
        public string GetSpacingShape(bool isBottom) { return GetBar(isBottom).SpacingShape; }
        /// <summary>巾止筋のピッチを返す</summary>
        public float GetSpacingPitch(bool isBottom) { return GetBar(isBottom).SpacingPitch; }
        /// <summary>中子筋の本数(X方向、Y方向)を返す</summary>
        public int[] GetNofCoreBar(bool isBottom) { return GetNofTie(GetBar(isBottom), m_Shape, false); }
        /// <summary>巾止筋の本数(X方向、Y方向)を返す</summary>
        public int[] GetNofSpacingBar(bool isBottom) { return GetNofTie(GetBar(isBottom), m_Shape, true); }
        /// <summary>帯筋の芯の寸法を返す(円形は直径)</summary>
        public SizeF GetBandSize(bool isBottom) { return GetHoopRect(GetBar(isBottom), m_Shape, m_Size, m_Ks, m_Ke, m_Kn, m_Kw).Size; }
        /// <summary>帯筋の曲げ中心(左下、右下、右上、左上)を返す</summary>
        public PointF[] GetBandBarPoints(bool isBottom)
        {
            // The base arrangement is used when isBottom is true and the top arrangement
            // otherwise, unless the flag makes both the same.
            BarColumn bar = GetBar(isBottom);
            // The bend radius comes from the hoop bar's name and strength, not from the main bar.
            float r = Rcd.GetBarBendR(bar.BandBar.Bar, bar.BandBar.Strength);
            // Shrinking the hoop centre rectangle by r on every side leaves the four bend centres,
            // which are also the corner main bar centres.
            return GetCorners(RectangleF.Inflate(GetHoopRect(bar, m_Shape, m_Size, m_Ks, m_Ke, m_Kn, m_Kw), -r, -r));
        }

        /// <summary>円形帯筋のフック角度を返す(溶接閉鎖は0)</summary>
        public float[] GetHookAngle(bool isBottom)
        {
            // Both hook ends share one angle; the same angles are returned for a rectangular
            // section.
            if (GetBar(isBottom).BandShape == "溶接閉鎖") return new float[] { 0f, 0f };
            return new float[] { 135f, 135f };
        }

        /// <summary>帯筋1本の長さを返す(曲げ部、フックを含む)</summary>
        public float GetBandLength(bool isBottom)
        {
            try
            {
                BarColumn bar = GetBar(isBottom);
                // For a circle, Width equals the diameter of the hoop centre line.
                RectangleF h = GetHoopRect(bar, m_Shape, m_Size, m_Ks, m_Ke, m_Kn, m_Kw);
                // Rectangular hoops use the straight-plus-arc formula in GetHoopLength, which
                // already adds the two 135° hooks.
                if (m_Shape == "矩形") return GetHoopLength(h, bar.BandBar, bar.BandShape);
                // Circumference of the centre line: a 507 mm diameter gives about 1592.8 mm.
                float len = (float)Math.PI * h.Width;
                // Each shape other than "溶接閉鎖" gets two 135° hooks, priced by GetHookLength.
                if (bar.BandShape != "溶接閉鎖") len += GetHookLength("135,135", bar.BandBar);
                return len;
            }
            catch (Exception e)
            {
                // Only the message is carried over, with the method name appended; the original
                // exception is not attached.
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".GetBandLength)");
            }
        }

        /// <summary>中子筋・巾止筋1本の長さを返す(フックを含む)</summary>
        /// <param name="isSpacing">巾止筋？</param>
        /// <param name="isX">X方向？</param>
        /// <param name="isBottom">柱脚？</param>
        public float GetCoreLength(bool isSpacing, bool isX, bool isBottom)
        {
            try
            {
                // The pairs come from the same selection that drawing uses, so length and drawing
                // stay in step.
                List<PointF[]> pairs = isX ? GetCoreXPoints(isSpacing, isBottom) : GetCoreYPoints(isSpacing, isBottom);
                // Zero ties in that direction gives zero length instead of an index error.
                if (pairs.Count == 0) return 0f;
                BarColumn bar = GetBar(isBottom);
                // Only the first pair is measured; every tie in one direction spans the same
                // bend-centre rectangle, so each has this length.
                if (isSpacing) return GetLength(pairs[0][0], pairs[0][1]) + GetHookLength(bar.SpacingShape, bar.SpacingBar);
                // Core ties are cut from the hoop bar, so the hoop bar sets their diameter and
                // bend radius.
                return GetLength(pairs[0][0], pairs[0][1]) + GetHookLength(bar.CoreShape, bar.BandBar);
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".GetCoreLength)");
            }
        }

        /// <summary>X方向の中子筋・巾止筋の両端(主筋位置)を返す</summary>
        public List<PointF[]> GetCoreXPoints(bool isSpacing, bool isBottom)
        {
            BarColumn bar = GetBar(isBottom);
            // Index 0 of GetNofTie is the X-direction count.
            return GetTiePairs(bar, m_Shape, m_Size, m_Ks, m_Ke, m_Kn, m_Kw, m_KindCorner, m_Interval, true, GetNofTie(bar, m_Shape, isSpacing)[0]);
        }
        /// <summary>Y方向の中子筋・巾止筋の両端(主筋位置)を返す</summary>
        public List<PointF[]> GetCoreYPoints(bool isSpacing, bool isBottom)
        {
            BarColumn bar = GetBar(isBottom);
            // Index 1 of GetNofTie is the Y-direction count.
            return GetTiePairs(bar, m_Shape, m_Size, m_Ks, m_Ke, m_Kn, m_Kw, m_KindCorner, m_Interval, false, GetNofTie(bar, m_Shape, isSpacing)[1]);
        }
        #endregion

        #region 断面の配筋図
        /// <summary>主筋の位置を返す(柱心からの相対座標)</summary>
        public List<PointObject> GetMainBarList(bool isBottom)
        {
            return GetMainBarList(GetBar(isBottom), m_Shape, m_Size, m_Ks, m_Ke, m_Kn, m_Kw, m_KindCorner, m_Interval, isBottom);
        }
        /// <summary>帯筋(LineObject、ArcObject、CircleObject)を返す</summary>
        /// <param name="corner">フックの位置(RightTopなど)</param>
        public ArrayList GetBandSingle(bool isBottom, string corner)
        {
            return GetBandSingle(GetBar(isBottom), m_Shape, m_Size, m_Ks, m_Ke, m_Kn, m_Kw, isBottom, corner);
        }
        /// <summary>X方向の中子筋・巾止筋を1本ずつ返す</summary>
        public List<ArrayList> GetCoreXSingle(bool isSpacing, bool isHook, bool isBottom, int nx, int ny)
        {
            return GetCoreXSingle(GetBar(isBottom), m_Shape, m_Size, m_Ks, m_Ke, m_Kn, m_Kw, m_KindCorner, m_Interval, isSpacing, isHook, isBottom, nx, ny);
        }
        /// <summary>Y方向の中子筋・巾止筋を1本ずつ返す</summary>
        public List<ArrayList> GetCoreYSingle(bool isSpacing, bool isHook, bool isBottom, int nx, int ny)
        {
            return GetCoreYSingle(GetBar(isBottom), m_Shape, m_Size, m_Ks, m_Ke, m_Kn, m_Kw, m_KindCorner, m_Interval, isSpacing, isHook, isBottom, nx, ny);
        }

        /// <summary>主筋の位置を返す</summary>
        /// <param name="bar">配筋</param>
        /// <param name="shape">形状</param>
        /// <param name="size">寸法</param>
        /// <param name="ks">南面のかぶり</param>
        /// <param name="ke">東面のかぶり</param>
        /// <param name="kn">北面のかぶり</param>
        /// <param name="kw">西面のかぶり</param>
        /// <param name="corner">寄筋</param>
        /// <param name="interval">寄筋の間隔</param>
        /// <param name="isBottom">柱脚？</param>
        public static List<PointObject> GetMainBarList(BarColumn bar, string shape, SizeF size, float ks, float ke, float kn, float kw, string corner, float interval, bool isBottom)
        {
            try
            {
                List<PointObject> result = new List<PointObject>();
                // Dia gives the marker size, so each circle is drawn at the bar's diameter.
                float d = Dia(bar.MainBar);
                // Points are relative to the column centre, as GetMainPoints returns them.
                foreach (PointF p in GetMainPoints(bar, shape, size, ks, ke, kn, kw, corner, interval))
                    result.Add(new PointObject(p, string.Empty, PointShapeEnum.Circle, new SizeF(d, d), GetColor(bar.MainBar), 1f, DashStyle.Solid, "MainBar"));
                return result;
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".GetMainBarList)");
            }
        }

        /// <summary>帯筋を返す(矩形は直線4本と曲げ4箇所、O型は指定の隅に135°フック、円形は円)</summary>
        public static ArrayList GetBandSingle(BarColumn bar, string shape, SizeF size, float ks, float ke, float kn, float kw, bool isBottom, string corner)
        {
            try
            {
                ArrayList result = new ArrayList();
                Rebar band = bar.BandBar;
                float d = Dia(band);
                RectangleF h = GetHoopRect(bar, shape, size, ks, ke, kn, kw);
                // Any shape other than "矩形" is drawn as one circle with no hook.
                if (shape != "矩形")
                {
                    // The stroke width is the bar diameter, so the circle covers the bar's full
                    // thickness.
                    result.Add(new CircleObject(PointF.Empty, h.Width / 2, string.Empty, GetColor(band), d, DashStyle.Solid, string.Empty));
                    return result;
                }
                // Bend radius of the hoop bar; c holds the bend centres.
                float r = Rcd.GetBarBendR(band.Bar, band.Strength);
                RectangleF c = RectangleF.Inflate(h, -r, -r);
                // The straight legs run along the hoop centre rectangle and stop where each corner
                // arc begins, at the bend centres' level.
                result.Add(NewLine(new PointF(h.Left, c.Top), new PointF(h.Left, c.Bottom), band));
                result.Add(NewLine(new PointF(c.Left, h.Top), new PointF(c.Right, h.Top), band));
                result.Add(NewLine(new PointF(h.Right, c.Top), new PointF(h.Right, c.Bottom), band));
                result.Add(NewLine(new PointF(c.Left, h.Bottom), new PointF(c.Right, h.Bottom), band));
                // Corner order follows GetCorners: (Left,Top), (Right,Top), (Right,Bottom),
                // (Left,Bottom).
                PointF[] centers = GetCorners(c);
                // Corner i gets the 90° arc from 180+90i to 270+90i, taken mod 360: 180→270,
                // 270→0, 0→90, 90→180.
                for (int i = 0; i < 4; i++)
                    result.Add(new ArcObject(centers[i], r, (180f + 90f * i) % 360f, (270f + 90f * i) % 360f, string.Empty, GetColor(band), d, DashStyle.Solid, string.Empty));
                // Welded closed hoops have no hook, so drawing stops after the closed outline.
                if (bar.BandShape == "溶接閉鎖") return result;

                // フックは曲げの終わりから帯筋径だけ離れた位置から内側へ45°
                float sx = corner.StartsWith("Left") ? -1f : 1f;
                // "Left…" gives sx = -1 and every other prefix +1; "…Bottom" gives sy = -1 and
                // every other suffix +1. Because Top is the smaller y here, "RightTop" selects
                // h.Right and h.Bottom, the largest x and largest y.
                float sy = corner.EndsWith("Bottom") ? -1f : 1f;
                // hx, hy are the hoop lines at the chosen corner, and cx, cy its bend centre.
                float hx = sx > 0 ? h.Right : h.Left;
                float hy = sy > 0 ? h.Bottom : h.Top;
                float cx = sx > 0 ? c.Right : c.Left;
                float cy = sy > 0 ? c.Bottom : c.Top;
                // A 6d hook leg at 45° moves 6d/√2 along each axis; for d = 13 that is about
                // 55.15.
                float k = 6f * d / (float)Math.Sqrt(2);
                // This leg starts on the vertical side, d past the end of the bend, and runs
                // inward at 45°.
                result.Add(NewLine(new PointF(hx, cy - sy * d), new PointF(hx - sx * k, cy - sy * (d + k)), band));
                // This leg starts on the horizontal side, d past the bend, and runs inward at 45°.
                result.Add(NewLine(new PointF(cx - sx * d, hy), new PointF(cx - sx * (d + k), hy - sy * k), band));
                return result;
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".GetBandSingle)");
            }
        }

        /// <summary>X方向(y方向に延びる)中子筋・巾止筋を1本ずつ返す</summary>
        /// <param name="isSpacing">巾止筋？</param>
        /// <param name="isHook">フックを描く？(falseは直線のみ)</param>
        /// <param name="nx">本数(0は配筋情報から)</param>
        /// <param name="ny">Y方向の本数(未使用)</param>
        public static List<ArrayList> GetCoreXSingle(BarColumn bar, string shape, SizeF size, float ks, float ke, float kn, float kw, string corner, float interval, bool isSpacing, bool isHook, bool isBottom, int nx, int ny)
        {
            // A positive nx overrides the arrangement count; 0 or less falls back to GetNofTie.
            int n = nx > 0 ? nx : GetNofTie(bar, shape, isSpacing)[0];
            // X-direction ties are passed angle 90 and Y-direction ties angle 0.
            return GetTieObjects(GetTiePairs(bar, shape, size, ks, ke, kn, kw, corner, interval, true, n), bar, isSpacing, 90f, isHook);
        }
        /// <summary>Y方向(x方向に延びる)中子筋・巾止筋を1本ずつ返す</summary>
        /// <param name="nx">X方向の本数(未使用)</param>
        /// <param name="ny">本数(0は配筋情報から)</param>
        public static List<ArrayList> GetCoreYSingle(BarColumn bar, string shape, SizeF size, float ks, float ke, float kn, float kw, string corner, float interval, bool isSpacing, bool isHook, bool isBottom, int nx, int ny)
        {
            // Mirrors GetCoreXSingle but uses ny and GetNofTie index 1; nx is ignored.
            int n = ny > 0 ? ny : GetNofTie(bar, shape, isSpacing)[1];
            return GetTieObjects(GetTiePairs(bar, shape, size, ks, ke, kn, kw, corner, interval, false, n), bar, isSpacing, 0f, isHook);
        }
        #endregion

        #region 平面・立面・３次元の配筋
        /// <summary>帯筋を配置する上端の高さ(柱脚からの距離)を返す</summary>
        public float GetBarTopLevel(PointObject po)
        {
            // A missing key counts as 0, so with neither "EZ" nor "SZ" the height is 0.
            return GetInfo(po.Info, "EZ", 0f) - GetInfo(po.Info, "SZ", 0f);
        }

        /// <summary>主筋の３次元線を返す(xyは柱心から、zは柱脚から)</summary>
        public List<Line3D[]> GetLinearBar3D(PointObject po)
        {
            try
            {
                List<Line3D[]> result = new List<Line3D[]>();
                float h = GetBarTopLevel(po);
                // The base arrangement runs up the full height; TopBar is not used here.
                BarColumn bar = GetBar(true);
                foreach (PointF p in GetMainPoints(bar, m_Shape, m_Size, m_Ks, m_Ke, m_Kn, m_Kw, m_KindCorner, m_Interval))
                {
                    // Each main bar becomes one vertical segment from z = 0 to the clear height,
                    // at its section position.
                    Line3D line = NewLine3D(new Point3D(p.X, p.Y, 0f), new Point3D(p.X, p.Y, h), bar.MainBar, "主筋");
                    // The rotation is stored on the line, and the xy stay unrotated.
                    line.Angle = GetInfo(po.Info, "Rotate", 0f);
                    result.Add(new Line3D[] { line });
                }
                return result;
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".GetLinearBar3D)");
            }
        }

        /// <summary>立面の配筋(主筋、帯筋)を返す(横は通り方向の座標、縦はZ)</summary>
        /// <param name="horizontal">X方向の通り？</param>
        public List<LineObject[]> GetElevationBars(PointObject po, bool horizontal)
        {
            try
            {
                List<LineObject[]> result = new List<LineObject[]>();
                // Unlike GetLinearBar3D, elevations use absolute z from SZ to EZ.
                float sz = GetInfo(po.Info, "SZ", 0f);
                float ez = GetInfo(po.Info, "EZ", 0f);
                // The column's plan coordinate along the grid line shifts the section offsets into
                // elevation coordinates.
                float c = horizontal ? po.X : po.Y;
                BarColumn bar = GetBar(true);
                // Bars at one projected coordinate (top and bottom rows share an x) would overlap,
                // so each coordinate is drawn once; the test is exact float equality.
                List<float> done = new List<float>();
                foreach (PointF p in GetMainPoints(bar, m_Shape, m_Size, m_Ks, m_Ke, m_Kn, m_Kw, m_KindCorner, m_Interval))
                {
                    float u = horizontal ? p.X : p.Y;
                    if (done.Contains(u)) continue;
                    done.Add(u);
                    result.Add(new LineObject[] { NewLine(new PointF(c + u, sz), new PointF(c + u, ez), bar.MainBar) });
                }
                RectangleF h = GetHoopRect(bar, m_Shape, m_Size, m_Ks, m_Ke, m_Kn, m_Kw);
                float u0 = horizontal ? h.Left : h.Top;
                float u1 = horizontal ? h.Right : h.Bottom;
                // The first hoop sits "BandStart" above SZ (default 50), then one every BandPitch
                // while below EZ; SZ = 0, EZ = 3000, pitch 100 gives 50, 150, …, 2950, 30 lines. A
                // pitch of 0 or less draws no hoops and keeps the loop from running forever.
                for (float z = sz + GetInfo(po.Info, "BandStart", 50f); z < ez && bar.BandPitch > 0; z += bar.BandPitch)
                    result.Add(new LineObject[] { NewLine(new PointF(c + u0, z), new PointF(c + u1, z), bar.BandBar) });
                return result;
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".GetElevationBars)");
            }
        }
        #endregion

        #region ST-Bridge
        /// <summary>ST-Bridgeの柱断面を写す</summary>
        /// <param name="sec">ST-Bridgeの柱断面</param>
        /// <param name="floorName">階名の接尾語(FL、SL、F)</param>
        public void CopyStb(StbSecColumnRc sec, string floorName)
        {
            try
            {
                m_Id = sec.Id;
                m_Name = sec.Name;
                // Replace strips every occurrence of the suffix, not only a trailing one.
                m_Floor = floorName != string.Empty ? sec.Floor.Replace(floorName, "") : sec.Floor;
                // Only "POST" maps to the intermediate column; any other kind becomes a main
                // column.
                m_Kind = sec.Kind == "POST" ? "間柱" : "主柱";
                // Every shape other than "円形" is treated as rectangular.
                m_Shape = sec.Shape == "円形" ? "円形" : "矩形";
                m_Fc = sec.Fc;
                m_Size = sec.Size;
                // Start/end in x map to west/east, and start/end in y to south/north.
                m_Kw = (float)sec.DepthCoverSx;
                m_Ke = (float)sec.DepthCoverEx;
                m_Ks = (float)sec.DepthCoverSy;
                // A circular section reads its cover from Kn, so Kn takes the x-start cover.
                m_Kn = m_Shape == "円形" ? m_Kw : (float)sec.DepthCoverEy;
                m_Interval = (float)sec.Interval;
                // Unknown values become "無", so no bar grouping is applied.
                m_KindCorner = (sec.KindCorner == "X" || sec.KindCorner == "Y" || sec.KindCorner == "XY") ? sec.KindCorner : "無";
                m_IsSameBarArrangement = sec.IsSameBarArrangement;
                // All three arrangements are copied whatever IsSameBarArrangement says, so
                // switching the flag later has data.
                m_Bar = CopyStb(sec.BarArrangement);
                m_BaseBar = CopyStb(sec.BaseBarArrangement);
                m_TopBar = CopyStb(sec.TopBarArrangement);
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".CopyStb)");
            }
        }

        /// <summary>ST-Bridgeの柱配筋を写す(形状は標準のO型、135,135、90,135)</summary>
        private static BarColumn CopyStb(StbSecBarArrangementColumn stb)
        {
            // The shapes below are set to the fixed defaults named in the summary, not read from
            // ST-Bridge.
            BarColumn bar = new BarColumn();
            bar.MainBar = ToRebar(stb.MainBar);
            bar.BandBar = ToRebar(stb.BandBar);
            bar.SpacingBar = ToRebar(stb.SpacingBar);
            bar.NofMain = stb.NofMain;
            bar.NofMainX1 = stb.NofMainX1;
            bar.NofMainX2 = stb.NofMainX2;
            bar.NofMainY1 = stb.NofMainY1;
            bar.NofMainY2 = stb.NofMainY2;
            bar.NofBand = stb.NofBand;
            bar.NofBandX = stb.NofBandX;
            bar.NofBandY = stb.NofBandY;
            bar.NofSpacingX = stb.NofSpacingX;
            bar.NofSpacingY = stb.NofSpacingY;
            bar.BandPitch = (float)stb.PitchBand;
            bar.SpacingPitch = (float)stb.PitchSpacing;
            bar.BandShape = "O型";
            bar.CoreShape = "135,135";
            bar.SpacingShape = "90,135";
            return bar;
        }
        #endregion

        #region 断面の計算
        /// <summary>帯筋の芯の矩形を返す(円形は芯の円に外接する正方形、Topがyの最小)</summary>
        private static RectangleF GetHoopRect(BarColumn bar, string shape, SizeF size, float ks, float ke, float kn, float kw)
        {
            float d = Dia(bar.BandBar);
            if (shape != "矩形")
            {
                // Radius of the hoop centre line: for 600 diameter, 40 cover and a 13 mm bar, 300
                // − 40 − 6.5 = 253.5.
                float r = size.Width / 2 - kn - d / 2;
                // Inflating an empty rectangle at the origin gives a square from −r to r, centred
                // on the column.
                return RectangleF.Inflate(RectangleF.Empty, r, r);
            }
            // Each side moves in by its cover plus half the hoop bar, so the edges lie on the
            // hoop's centre line. Top is the south side (smallest y) and Bottom the north side.
            return RectangleF.FromLTRB(-size.Width / 2 + kw + d / 2, -size.Height / 2 + ks + d / 2, size.Width / 2 - ke - d / 2, size.Height / 2 - kn - d / 2);
        }

        /// <summary>主筋の中心を返す(矩形は曲げ中心を隅とする1段目と2段目、円形は等分)</summary>
        private static List<PointF> GetMainPoints(BarColumn bar, string shape, SizeF size, float ks, float ke, float kn, float kw, string corner, float interval)
        {
            List<PointF> pts = new List<PointF>();
            float d = Dia(bar.MainBar);
            RectangleF h = GetHoopRect(bar, shape, size, ks, ke, kn, kw);
            if (shape != "矩形")
            {
                // Main bar centres sit inside the hoop by half of each bar's diameter.
                float rm = h.Width / 2 - Dia(bar.BandBar) / 2 - d / 2;
                for (int i = 0; i < bar.NofMain; i++)
                {
                    // The first bar is at π/2 (due north), then the bars go counterclockwise at
                    // equal angles; 8 bars are 45° apart. NofMain of 0 or less gives no bars.
                    double a = Math.PI / 2 + 2 * Math.PI * i / bar.NofMain;
                    pts.Add(new PointF((float)(rm * Math.Cos(a)), (float)(rm * Math.Sin(a))));
                }
                return pts;
            }
            // Corner main bars sit on the hoop's bend centres, so the first layer runs along the
            // bend-centre rectangle.
            float r = Rcd.GetBarBendR(bar.BandBar.Bar, bar.BandBar.Strength);
            RectangleF c = RectangleF.Inflate(h, -r, -r);
            // X1 bars go on both the south (c.Top) and north (c.Bottom) rows, including both
            // corners.
            foreach (float x in Spread(c.Left, c.Right, bar.NofMainX1, corner.IndexOf("X") != -1 ? interval : 0f))
            {
                pts.Add(new PointF(x, c.Top));
                pts.Add(new PointF(x, c.Bottom));
            }
            // Corners are already placed, so only the interior Y1 positions are added on the west
            // and east sides; Y1 of 2 or less adds none.
            float[] ys = Spread(c.Top, c.Bottom, bar.NofMainY1, corner.IndexOf("Y") != -1 ? interval : 0f);
            for (int i = 1; i < ys.Length - 1; i++)
            {
                pts.Add(new PointF(c.Left, ys[i]));
                pts.Add(new PointF(c.Right, ys[i]));
            }
            // 2段目は1段目から主筋径＋あき(1.5d以上かつ25mm以上)だけ内側に、隅を除いて等間隔
            float g = d + Math.Max(1.5f * d, 25f);
            // X2 + 2 points minus the two ends leave exactly X2 evenly spaced inner positions.
            // With d = 25, g = 25 + max(37.5, 25) = 62.5.
            float[] xs = Spread(c.Left, c.Right, bar.NofMainX2 + 2, 0f);
            for (int i = 1; i < xs.Length - 1; i++)
            {
                pts.Add(new PointF(xs[i], c.Top + g));
                pts.Add(new PointF(xs[i], c.Bottom - g));
            }
            // Same scheme for the Y2 second-layer bars on the west and east faces.
            ys = Spread(c.Top, c.Bottom, bar.NofMainY2 + 2, 0f);
            for (int i = 1; i < ys.Length - 1; i++)
            {
                pts.Add(new PointF(c.Left + g, ys[i]));
                pts.Add(new PointF(c.Right - g, ys[i]));
            }
            return pts;
        }

        /// <summary>中子筋(巾止筋)の本数(X方向、Y方向)を返す。円形は帯筋本数4で両方向、3でX方向のみ</summary>
        private static int[] GetNofTie(BarColumn bar, string shape, bool isSpacing)
        {
            // Spacing bar counts are taken directly from the arrangement.
            if (isSpacing) return new int[] { bar.NofSpacingX, bar.NofSpacingY };
            // The outer hoop already supplies two legs per direction, so the core ties are the
            // count minus 2, floored at 0: NofBandX = 4 gives 2.
            if (shape == "矩形") return new int[] { Math.Max(bar.NofBandX - 2, 0), Math.Max(bar.NofBandY - 2, 0) };
            // Circular: 3 or more hoop bars give one X tie, 4 or more add one Y tie.
            return new int[] { bar.NofBand >= 3 ? 1 : 0, bar.NofBand >= 4 ? 1 : 0 };
        }

        /// <summary>中子筋を掛ける主筋と反対側の端を返す(X方向は下面の中間主筋から上面まで)</summary>
        private static List<PointF[]> GetTiePairs(BarColumn bar, string shape, SizeF size, float ks, float ke, float kn, float kw, string corner, float interval, bool isX, int n)
        {
            // A count of 0 or less returns an empty list, so GetCoreLength returns 0.
            if (n <= 0) return new List<PointF[]>();
            List<PointF> pts = GetMainPoints(bar, shape, size, ks, ke, kn, kw, corner, interval);
            // 矩形は曲げ中心、円形は主筋の円に外接する矩形
            float r = shape == "矩形" ? Rcd.GetBarBendR(bar.BandBar.Bar, bar.BandBar.Strength) : Dia(bar.BandBar) / 2 + Dia(bar.MainBar) / 2;
            RectangleF c = RectangleF.Inflate(GetHoopRect(bar, shape, size, ks, ke, kn, kw), -r, -r);
            // A circular section gets one tie through the centre, from its south or west point on
            // the bar circle.
            if (shape != "矩形") pts = new List<PointF> { new PointF(isX ? 0f : c.Left, isX ? c.Top : 0f) };
            else if (isX) pts = pts.FindAll(p => p.Y == c.Top && c.Left < p.X && p.X < c.Right);
            else pts = pts.FindAll(p => p.X == c.Left && c.Top < p.Y && p.Y < c.Bottom);
            // Rectangular bars are kept only on the south (X) or west (Y) face, excluding corners,
            // by exact match with the coordinates GetMainPoints built from the same rectangle.
            // Sorting orders them along the face for PickTiePairs.
            pts.Sort((p, q) => isX ? p.X.CompareTo(q.X) : p.Y.CompareTo(q.Y));
            // Each tie runs to the opposite face at the same coordinate: c.Bottom for X, c.Right
            // for Y.
            return PickTiePairs(pts, n, isX, isX ? c.Bottom : c.Right);
        }

        /// <summary>中子筋・巾止筋の図形をRcd.GetCoreObjectで作る</summary>
        private static List<ArrayList> GetTieObjects(List<PointF[]> pairs, BarColumn bar, bool isSpacing, float angle, bool isHook)
        {
            List<ArrayList> result = new List<ArrayList>();
            // Spacing bars use their own bar and shape; core ties use the hoop bar with CoreShape.
            Rebar rb = isSpacing ? bar.SpacingBar : bar.BandBar;
            string shape = isSpacing ? bar.SpacingShape : bar.CoreShape;
            for (int i = 0; i < pairs.Count; i++)
            {
                ArrayList objs = new ArrayList();
                // Hook extension 4 × diameter is passed, and odd-numbered ties get the last
                // argument set to true.
                if (isHook) objs = Rcd.GetCoreObject(shape, rb.Bar, rb.Strength, pairs[i][0], pairs[i][1], 4f * Dia(rb), angle, i % 2 == 1);
                else objs.Add(NewLine(pairs[i][0], pairs[i][1], rb));
                result.Add(objs);
            }
            return result;
        }
        #endregion

        #region 共通の計算(梁、壁、スラブ、基礎も使う)
        /// <summary>鉄筋径(最外径)を返す</summary>
        internal static float Dia(Rebar bar)
        {
            // Used for stroke widths, marker sizes and hook lengths across the section.
            return Rcd.GetBarDiameter(bar.Bar, true, false);
        }

        /// <summary>鉄筋の表示色を返す</summary>
        internal static Color GetColor(Rebar bar)
        {
            // Colour depends on the bar name and on whether its strength counts as high strength.
            return Rcd.GetBarColor(bar.Bar, Rcd.IsHighStrengthBar(bar.Strength));
        }

        /// <summary>鉄筋の線を作る(太さは鉄筋径)</summary>
        internal static LineObject NewLine(PointF start, PointF end, Rebar bar)
        {
            // Line width equals the bar diameter, so drawings show the bar's thickness.
            return new LineObject(start, end, string.Empty, GetColor(bar), Dia(bar), DashStyle.Solid, string.Empty);
        }

        /// <summary>鉄筋の３次元線を作る</summary>
        internal static Line3D NewLine3D(Point3D start, Point3D end, Rebar bar, string tag)
        {
            Line3D line = new Line3D(start, end);
            line.Color = GetColor(bar);
            // Bar name and strength are stored on the line for later use by consumers of Line3D.
            line.Info1 = bar.Bar;
            line.Info2 = bar.Strength;
            line.Tag = tag;
            return line;
        }

        /// <summary>ST-Bridgeの鉄筋をRebarにする(nullは空)</summary>
        internal static Rebar ToRebar(StbRebar bar)
        {
            // A missing ST-Bridge bar becomes a default Rebar, so later Dia and GetColor calls
            // receive an object.
            if (bar == null) return new Rebar();
            // Null name or strength is replaced by an empty string.
            return new Rebar(bar.Bar ?? string.Empty, bar.Strength ?? string.Empty);
        }

        /// <summary>部材情報の数値を返す(無い時は既定値)</summary>
        internal static float GetInfo(Hashtable info, string key, float value)
        {
            // A present key is passed to Convert.ToSingle, which throws if the value cannot be
            // converted.
            return info.ContainsKey(key) ? Convert.ToSingle(info[key]) : value;
        }

        /// <summary>2点間の距離</summary>
        internal static float GetLength(PointF p1, PointF p2)
        {
            return (float)Math.Sqrt((p2.X - p1.X) * (p2.X - p1.X) + (p2.Y - p1.Y) * (p2.Y - p1.Y));
        }

        /// <summary>線材の始端(Bottom)からsの位置の軸組図の横座標を返す(縦の線はY、以外はX)</summary>
        internal static float GetElevationX(LineObject lo, float s)
        {
            // Vertical lines measure along Y, other lines along X; s moves from Bottom toward Top.
            // Bottom.X = 1000, Top.X = 0, s = 200 gives 800.
            if (lo.IsVertical) return lo.Bottom.Y + (lo.Top.Y < lo.Bottom.Y ? -s : s);
            return lo.Bottom.X + (lo.Top.X < lo.Bottom.X ? -s : s);
        }

        /// <summary>矩形の隅(左下、右下、右上、左上)を返す(Topがyの最小)</summary>
        internal static PointF[] GetCorners(RectangleF r)
        {
            // "Bottom" in these names means the smaller y (Top), matching GetHoopRect.
            return new PointF[] { new PointF(r.Left, r.Top), new PointF(r.Right, r.Top), new PointF(r.Right, r.Bottom), new PointF(r.Left, r.Bottom) };
        }

        /// <summary>a～bにn本を等間隔に並べる。gapがあれば両端の隣をgapだけ寄せる</summary>
        internal static float[] Spread(float a, float b, int n, float gap)
        {
            // Zero or negative counts give no positions.
            if (n <= 0) return new float[0];
            // A single bar sits at the midpoint.
            if (n == 1) return new float[] { (a + b) / 2 };
            // Grouping needs at least four bars, two ends plus inner bars; with fewer, gap is
            // ignored.
            if (gap > 0 && n >= 4)
            {
                List<float> list = new List<float> { a };
                // The ends stay fixed and the inner bars spread between a+gap and b−gap: 0..600, n
                // = 5, gap 100 gives 0, 100, 300, 500, 600.
                list.AddRange(Spread(a + gap, b - gap, n - 2, 0f));
                list.Add(b);
                return list.ToArray();
            }
            float[] result = new float[n];
            // Plain even spacing: 0..600, n = 5 gives 0, 150, 300, 450, 600.
            for (int i = 0; i < n; i++) result[i] = a + (b - a) * i / (n - 1);
            return result;
        }

        /// <summary>並んだ主筋からn本を選び(1本は中央、2本は両端、3本以上は両端と等分)、反対側の端と組にする</summary>
        /// <param name="end">反対側の端の座標(isXはy、以外はx)</param>
        internal static List<PointF[]> PickTiePairs(List<PointF> bars, int n, bool isX, float end)
        {
            List<PointF[]> result = new List<PointF[]>();
            // More ties than bars are capped, and no bars give no ties.
            n = Math.Min(n, bars.Count);
            for (int i = 0; i < n; i++)
            {
                // Integer division picks the indices: 5 bars and n = 3 give 0, 5/2 = 2 and 4; n =
                // 1 takes index Count/2.
                int k = n == 1 ? bars.Count / 2 : (i == n - 1 ? bars.Count - 1 : i * bars.Count / (n - 1));
                PointF p = bars[k];
                // The partner point keeps the bar's coordinate along the face and takes the
                // opposite face's coordinate.
                result.Add(new PointF[] { p, isX ? new PointF(p.X, end) : new PointF(end, p.Y) });
            }
            return result;
        }

        /// <summary>フックの長さ(余長＋曲げ部)を返す。形状は"135,180"のような角度の並び</summary>
        internal static float GetHookLength(string shape, Rebar bar)
        {
            float d = Dia(bar);
            float r = Rcd.GetBarBendR(bar.Bar, bar.Strength);
            float len = 0f;
            foreach (string s in shape.Split(','))
            {
                float a;
                // Parts that are not numbers, such as "O型", add nothing.
                if (!float.TryParse(s, out a)) continue;
                // Straight extension: 4d at 180° or more, 6d from 135°, otherwise 8d.
                float ext = a >= 180f ? 4f : (a >= 135f ? 6f : 8f);
                // Each end adds its extension plus its bend arc πra/180; d = 14, r = 20, 135°
                // gives 84 + 47.12 = 131.12.
                len += ext * d + (float)Math.PI * r * a / 180f;
            }
            return len;
        }

        /// <summary>矩形の閉鎖型の鉄筋(帯筋、あばら筋)1本の長さを返す</summary>
        /// <param name="h">芯の矩形</param>
        /// <param name="shape">形状(溶接閉鎖以外は135°フック2箇所)</param>
        internal static float GetHoopLength(RectangleF h, Rebar bar, string shape)
        {
            float r = Rcd.GetBarBendR(bar.Bar, bar.Strength);
            // Each of the four corners cuts 2r from the straight perimeter and adds a quarter arc;
            // 400 × 500 with r = 20 gives 1800 − 160 + 125.66 ≈ 1765.7.
            float len = 2 * (h.Width + h.Height) - 8 * r + 2 * (float)Math.PI * r;
            // Every shape other than "溶接閉鎖" adds two 135° hooks.
            if (shape != "溶接閉鎖") len += GetHookLength("135,135", bar);
            return len;
        }
        #endregion
    }
}
