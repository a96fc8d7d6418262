/*
 * Holds one slab section (thickness, covers, bar form and several BarSlab sets) and produces slab
 * bar lines in global coordinates for plans and 3D. GetRebar picks the rebar from single or
 * double, the bar form, direction, layer and position. The plan and 3D methods always ask for the
 * end / 柱列帯 bar, then lay lines through GetBarLines. GetBarLines steps at pitch across the slab's
 * bounding range and cuts each line at crossings with the slab outline and any contained openings.
 * CopyStb fills everything from an ST-Bridge section, and GetCrossings is also used by the footing
 * bar calculation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using SYRALIO;

namespace RcDesigner
{
    /// <summary>
    /// スラブ断面のクラスです
    /// スラブ筋はスラブの多角形の中に、端から半ピッチの位置からピッチで並べ、スラブ開口(SlabOpen_階)で切る。
    /// 短辺方向(主筋)はInfoのDirection(水平はX方向)による。高さはInfoのLevel(スラブ天端)から。
    /// </summary>
    public class SecSlab
    {
        #region 変数定義
        /// <summary>
        /// Appended to rethrown exception messages along with the method name.
        /// </summary>
        private static string m_ClassName = "SecSlab";
        private int m_Id = 0;
        private string m_Name = string.Empty;
        private string m_Fc = string.Empty;
        /// <summary>
        /// Used for the height of single bars (mid-depth) and of bottom bars.
        /// </summary>
        private float m_t = 0f;
        private float m_Ku = 0f;
        private float m_Kl = 0f;
        private bool m_IsFoundation = false;
        private bool m_IsEarthen = false;
        private bool m_IsCanti = false;
        /// <summary>
        /// Any BarForm other than 標準 or 1方向2分割 reads from m_BarDouble in GetRebar.
        /// </summary>
        private string m_BarForm = "2方向";
        private string m_BarType = "ﾀﾞﾌﾞﾙ";
        private string m_BarStrength = string.Empty;
        /// <summary>
        /// All eight sets are created up front, so GetRebar and the BarStrength setter always have
        /// an object to read.
        /// </summary>
        private BarSlab m_BarDouble = new BarSlab();
        private BarSlab m_BarSingle = new BarSlab();
        private BarSlab m_BarEdge = new BarSlab();
        private BarSlab m_BarEnd = new BarSlab();
        private BarSlab m_BarCenter = new BarSlab();
        private BarSlab m_BarBase = new BarSlab();
        private BarSlab m_BarTip = new BarSlab();
        private BarSlab m_BarTransverse = new BarSlab();
        #endregion

        #region プロパティ
        /// <summary>断面Id</summary>
        public int Id { get { return m_Id; } set { m_Id = value; } }
        /// <summary>符号</summary>
        public string Name { get { return m_Name; } set { m_Name = value; } }
        /// <summary>コンクリート強度</summary>
        public string Fc { get { return m_Fc; } set { m_Fc = value; } }
        /// <summary>スラブ厚</summary>
        public float t { get { return m_t; } set { m_t = value; } }
        /// <summary>上端のかぶり</summary>
        public float Ku { get { return m_Ku; } set { m_Ku = value; } }
        /// <summary>下端のかぶり</summary>
        public float Kl { get { return m_Kl; } set { m_Kl = value; } }
        /// <summary>基礎スラブか</summary>
        public bool IsFoundation { get { return m_IsFoundation; } set { m_IsFoundation = value; } }
        /// <summary>土間スラブか</summary>
        public bool IsEarthen { get { return m_IsEarthen; } set { m_IsEarthen = value; } }
        /// <summary>片持ちスラブか</summary>
        public bool IsCanti { get { return m_IsCanti; } set { m_IsCanti = value; } }
        /// <summary>配筋形式(標準、2方向、1方向、1方向2分割)</summary>
        public string BarForm { get { return m_BarForm; } set { m_BarForm = value; } }
        /// <summary>配筋の種類(ｼﾝｸﾞﾙ、ﾀﾞﾌﾞﾙ)</summary>
        public string BarType { get { return m_BarType; } set { m_BarType = value; } }
        /// <summary>鉄筋の強度(全てのスラブ筋に設定する)</summary>
        public string BarStrength
        {
            // Reads the stored value only; CopyStb writes the field directly, so that value is not
            // spread to the bar sets.
            get { return m_BarStrength; }
            // The setter writes the strength into every rebar of all eight bar sets.
            set
            {
                m_BarStrength = value;
                // Every public property of BarSlab is cast to Rebar, so each must be a non-null
                // Rebar or the cast fails.
                foreach (BarSlab b in new BarSlab[] { m_BarDouble, m_BarSingle, m_BarEdge, m_BarEnd, m_BarCenter, m_BarBase, m_BarTip, m_BarTransverse })
                    foreach (PropertyInfo p in typeof(BarSlab).GetProperties()) ((Rebar)p.GetValue(b, null)).Strength = value;
            }
        }
        /// <summary>シングル配筋か</summary>
        public bool IsSingle { get { return m_BarType == "ｼﾝｸﾞﾙ"; } }
        /// <summary>配筋(2方向、1方向)</summary>
        public BarSlab BarDouble { get { return m_BarDouble; } set { m_BarDouble = value; } }
        /// <summary>配筋(ｼﾝｸﾞﾙ)</summary>
        public BarSlab BarSingle { get { return m_BarSingle; } set { m_BarSingle = value; } }
        /// <summary>柱列帯の配筋(標準)</summary>
        public BarSlab BarEdge { get { return m_BarEdge; } set { m_BarEdge = value; } }
        /// <summary>柱間帯の端部の配筋(標準)</summary>
        public BarSlab BarEnd { get { return m_BarEnd; } set { m_BarEnd = value; } }
        /// <summary>柱間帯の中央の配筋(標準)</summary>
        public BarSlab BarCenter { get { return m_BarCenter; } set { m_BarCenter = value; } }
        /// <summary>根元の配筋(1方向2分割)</summary>
        public BarSlab BarBase { get { return m_BarBase; } set { m_BarBase = value; } }
        /// <summary>先端の配筋(1方向2分割)</summary>
        public BarSlab BarTip { get { return m_BarTip; } set { m_BarTip = value; } }
        /// <summary>配力筋(1方向2分割)</summary>
        public BarSlab BarTransverse { get { return m_BarTransverse; } set { m_BarTransverse = value; } }
        #endregion

        #region コンストラクタ
        /// <summary>SecSlabクラスのコンストラクタ</summary>
        public SecSlab() { }
        #endregion

        #region 配筋情報
        /// <summary>スラブ筋を返す</summary>
        /// <param name="isShort">短辺方向(主筋)？</param>
        /// <param name="isUpper">上端筋？</param>
        /// <param name="isEnd">端部(根元)？</param>
        /// <param name="strip">柱列帯、柱間帯</param>
        public Rebar GetRebar(bool isShort, bool isUpper, bool isEnd, string strip)
        {
            // Single slabs use only the upper bars of m_BarSingle, so the layer, position and
            // strip are ignored.
            if (IsSingle) return isShort ? m_BarSingle.SUpper : m_BarSingle.LUpper;
            BarSlab b = m_BarDouble;
            // In 標準, 柱列帯 always uses the edge set; otherwise isEnd chooses end or centre. In
            // 1方向2分割, long-direction bars use the transverse set, and short bars use base at the
            // end and tip elsewhere.
            if (m_BarForm == "標準") b = strip == "柱列帯" ? m_BarEdge : (isEnd ? m_BarEnd : m_BarCenter);
            else if (m_BarForm == "1方向2分割") b = !isShort ? m_BarTransverse : (isEnd ? m_BarBase : m_BarTip);
            // S bars are the short direction and L bars the long direction, each with its own
            // upper and lower rebar.
            return isShort ? (isUpper ? b.SUpper : b.SLower) : (isUpper ? b.LUpper : b.LLower);
        }
        #endregion

        #region 伏図・３次元(全体座標)
        /// <summary>X方向のスラブ筋(伏図)を返す</summary>
        public List<LineObject> GetHorizontalBar(Rcd rcd, DrawingPanel dp, PolygonObject slab, bool isTop)
        {
            // X-direction plan bars.
            return GetPlaneBars(dp, slab, true, isTop);
        }
        /// <summary>Y方向のスラブ筋(伏図)を返す</summary>
        public List<LineObject> GetVerticalBar(Rcd rcd, DrawingPanel dp, PolygonObject slab, bool isTop)
        {
            // Y-direction plan bars.
            return GetPlaneBars(dp, slab, false, isTop);
        }
        /// <summary>X方向のスラブ筋(上端筋、下端筋)の３次元線を返す</summary>
        public List<Line3D[]> GetHorizontalBar3D(Rcd rcd, DrawingPanel dp, PolygonObject slab)
        {
            return GetBar3D(dp, slab, true);
        }
        /// <summary>Y方向のスラブ筋(上端筋、下端筋)の３次元線を返す</summary>
        public List<Line3D[]> GetVerticalBar3D(Rcd rcd, DrawingPanel dp, PolygonObject slab)
        {
            return GetBar3D(dp, slab, false);
        }
        #endregion

        #region ST-Bridge
        /// <summary>ST-Bridgeのスラブ断面を写す</summary>
        public void CopyStb(StbSecSlabRc sec)
        {
            try
            {
                m_Id = sec.Id;
                m_Name = sec.Name;
                m_Fc = sec.Fc;
                // The thicker of the two depths is used: Depth=150 and DepthBase=200 give 200.
                m_t = (float)Math.Max(sec.Depth, sec.DepthBase);
                m_Ku = (float)sec.DepthCoverTop;
                m_Kl = (float)sec.DepthCoverBottom;
                m_IsFoundation = sec.IsFoundation;
                m_IsEarthen = sec.IsEarthen;
                m_IsCanti = sec.IsCanti;
                string type = sec.BarArrangementType.ToUpper();
                // Unrecognised types fall back to 2方向.
                m_BarForm = type == "STANDARD" ? "標準" : (type == "1WAY1" ? "1方向" : (type == "1WAY2" ? "1方向2分割" : "2方向"));
                // The slab is double if any entry mentions BOTTOM, otherwise single. This is
                // decided before the loop because IsSingle chooses the target sets inside it.
                m_BarType = sec.BarArrangement.Exists(b => b.Pos.ToUpper().IndexOf("BOTTOM") != -1) ? "ﾀﾞﾌﾞﾙ" : "ｼﾝｸﾞﾙ";
                foreach (StbSecBarArrangementSlab b in sec.BarArrangement)
                {
                    string pos = b.Pos.ToUpper();
                    // An entry is short-direction unless it mentions TRANSVERSE, and upper unless
                    // it mentions BOTTOM.
                    bool isShort = pos.IndexOf("TRANSVERSE") == -1;
                    bool isUpper = pos.IndexOf("BOTTOM") == -1;
                    Rebar r = SecColumn.ToRebar(b.Rebar);
                    // Only the pitch is copied from the entry; the count is not.
                    r.Pitch = (float)b.Pitch;
                    // Writes the field directly, bypassing the setter, so the last entry's
                    // strength is kept and the bar sets are not rewritten.
                    m_BarStrength = r.Strength;
                    // 位置の指定が無い筋は、その形式の全ての位置に写す
                    BarSlab[] bars = { IsSingle ? m_BarSingle : m_BarDouble };
                    // The substring tests run in order, so a position containing both EDGE and
                    // CENTER goes to the edge set.
                    if (!IsSingle && m_BarForm == "標準")
                    {
                        if (pos.IndexOf("EDGE") != -1) bars = new BarSlab[] { m_BarEdge };
                        else if (pos.IndexOf("CENTER") != -1) bars = new BarSlab[] { m_BarCenter };
                        else if (pos.IndexOf("END") != -1 || pos.IndexOf("INTERMEDIATE") != -1) bars = new BarSlab[] { m_BarEnd };
                        else bars = new BarSlab[] { m_BarEdge, m_BarEnd, m_BarCenter };
                    }
                    else if (!IsSingle && m_BarForm == "1方向2分割")
                    {
                        // In 1方向2分割, long-direction bars always go to the transverse set.
                        if (!isShort) bars = new BarSlab[] { m_BarTransverse };
                        else if (pos.IndexOf("TIP") != -1) bars = new BarSlab[] { m_BarTip };
                        else if (pos.IndexOf("BASE") != -1) bars = new BarSlab[] { m_BarBase };
                        else bars = new BarSlab[] { m_BarBase, m_BarTip };
                    }
                    // Each target gets its own clone, so later changes to one set do not affect
                    // another.
                    foreach (BarSlab bar in bars)
                    {
                        if (isShort && isUpper) bar.SUpper = r.Clone();
                        else if (isShort) bar.SLower = r.Clone();
                        else if (isUpper) bar.LUpper = r.Clone();
                        else bar.LLower = r.Clone();
                    }
                }
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".CopyStb)");
            }
        }
        #endregion

        #region スラブ筋の計算
        /// <summary>短辺方向がX方向か(InfoのDirectionが水平、無い時は縦長)</summary>
        private static bool IsShortX(PolygonObject slab)
        {
            // Only the value 水平 makes X the short direction; any other value makes Y the short
            // direction.
            if (slab.Info.ContainsKey("Direction")) return slab.Info["Direction"].ToString() == "水平";
            // With no Direction, X is the short direction when the slab is not landscape.
            return !slab.IsLandscape;
        }

        /// <summary>伏図のスラブ筋(柱列帯の筋)を返す。ｼﾝｸﾞﾙの下端は無し</summary>
        private List<LineObject> GetPlaneBars(DrawingPanel dp, PolygonObject slab, bool isX, bool isTop)
        {
            try
            {
                List<LineObject> result = new List<LineObject>();
                // Single slabs have no bottom bars, so none are drawn.
                if (IsSingle && !isTop) return result;
                // The short flag is true when the bar direction matches the short direction. The
                // end / 柱列帯 slot is always used, so 標準 slabs show their edge bars.
                Rebar bar = GetRebar(IsShortX(slab) == isX, isTop, true, "柱列帯");
                foreach (PointF[] line in GetBarLines(dp, slab, isX, bar.Pitch))
                    result.Add(SecColumn.NewLine(line[0], line[1], bar));
                return result;
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".GetPlaneBars)");
            }
        }

        /// <summary>スラブ筋の３次元線(上端筋、下端筋)を返す。短辺方向の筋を外側に置く</summary>
        private List<Line3D[]> GetBar3D(DrawingPanel dp, PolygonObject slab, bool isX)
        {
            try
            {
                List<Line3D[]> result = new List<Line3D[]>();
                // Level is the slab top and defaults to 0.
                float level = SecColumn.GetInfo(slab.Info, "Level", 0f);
                bool isShort = IsShortX(slab) == isX;
                // A single slab has only one layer.
                foreach (bool isTop in IsSingle ? new bool[] { true } : new bool[] { true, false })
                {
                    Rebar bar = GetRebar(isShort, isTop, true, "柱列帯");
                    // Short-direction bars lie outermost. ds is the short bar's diameter on this
                    // layer: short bars sit ds/2 in, long bars ds + d/2. With ds=13 and a long
                    // diameter of 10, the long offset is 18.
                    float ds = SecColumn.Dia(GetRebar(true, isTop, true, "柱列帯"));
                    float off = isShort ? ds / 2 : ds + SecColumn.Dia(bar) / 2;
                    // Single bars sit at mid-thickness. Otherwise top bars are measured down from
                    // the level, and bottom bars up from the slab underside. For level 0, t=200,
                    // Kl=30 and off=6.5, z=-163.5.
                    float z = IsSingle ? level - m_t / 2 : (isTop ? level - m_Ku - off : level - m_t + m_Kl + off);
                    foreach (PointF[] l in GetBarLines(dp, slab, isX, bar.Pitch))
                        result.Add(new Line3D[] { SecColumn.NewLine3D(new Point3D(l[0].X, l[0].Y, z), new Point3D(l[1].X, l[1].Y, z), bar, isTop ? "上端筋" : "下端筋") });
                }
                return result;
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".GetBar3D)");
            }
        }

        /// <summary>スラブ筋の線(始点、終点)を返す。X方向の筋はyを半ピッチからピッチで、外形と開口との交点で切る</summary>
        private static List<PointF[]> GetBarLines(DrawingPanel dp, PolygonObject slab, bool isX, float pitch)
        {
            List<PointF[]> result = new List<PointF[]>();
            // A pitch of zero or less returns no lines; it also keeps the stepping loop below from
            // running forever.
            if (pitch <= 0) return result;
            List<PointF[]> outlines = new List<PointF[]> { slab.Points };
            // The openings layer comes from the slab layer: Slab_2F gives SlabOpen_2F.
            var opens = dp.Polygons.SearchByLayer("SlabOpen_" + slab.Layer.Replace("Slab_", ""));
            for (int i = 0; i < opens.Count; i++)
                if (slab.IsInsideOrOnline(opens[i])) outlines.Add(opens[i].Points);
            float max = isX ? slab.Ymax : slab.Xmax;
            // Lines start half a pitch in and stop before the maximum. For Ymin 0, Ymax 1000 and
            // pitch 200, the lines fall at 100, 300, 500, 700 and 900.
            for (float v = (isX ? slab.Ymin : slab.Xmin) + pitch / 2; v < max; v += pitch)
            {
                // The sorted crossings alternate between entering and leaving concrete, so pairs
                // (0,1), (2,3) and so on are bar pieces; an opening adds two crossings that split
                // a line.
                List<float> c = GetCrossings(outlines, v, isX);
                // A trailing unpaired crossing is ignored.
                for (int i = 0; i + 1 < c.Count; i += 2)
                    result.Add(isX ? new PointF[] { new PointF(c[i], v), new PointF(c[i + 1], v) } : new PointF[] { new PointF(v, c[i]), new PointF(v, c[i + 1]) });
            }
            return result;
        }

        /// <summary>水平線y=v(isXでない時は鉛直線x=v)と多角形の辺との交点を小さい順に返す</summary>
        internal static List<float> GetCrossings(List<PointF[]> outlines, float v, bool isX)
        {
            List<float> result = new List<float>();
            foreach (PointF[] poly in outlines)
            {
                // Each edge joins a vertex to the next one, wrapping from the last vertex back to
                // the first.
                for (int i = 0; i < poly.Length; i++)
                {
                    PointF p = poly[i];
                    PointF q = poly[(i + 1) % poly.Length];
                    float pv = isX ? p.Y : p.X;
                    float qv = isX ? q.Y : q.X;
                    // An edge counts only when its ends lie on opposite sides under a ≤ test, so a
                    // vertex on the line is counted once. Edges parallel to the line are skipped,
                    // which also avoids dividing by zero.
                    if ((pv <= v) == (qv <= v)) continue;
                    float pu = isX ? p.X : p.Y;
                    float qu = isX ? q.X : q.Y;
                    // Linear interpolation along the edge: p(0,0), q(100,200) and v=50 give
                    // 0+100·50/200=25.
                    result.Add(pu + (qu - pu) * (v - pv) / (qv - pv));
                }
            }
            // The crossings from all polygons are sorted together into one ascending list.
            result.Sort();
            return result;
        }
        #endregion
    }
}
