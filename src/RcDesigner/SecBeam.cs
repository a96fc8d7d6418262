/*
 * Models one reinforced concrete beam section: its sizes, covers and up to four bar arrangements,
 * with "START", "CENTER" or "END" resolved by GetBar and GetSize according to m_BarType and the
 * shape label inside m_Section. From the chosen size, covers and bars it derives the stirrup
 * centreline rectangle, bend-centre corners and main, web, core-tie and spacing-tie positions in
 * section coordinates. The member methods split a LineObject's length into one, two or three
 * segments by GetPositions and GetBounds, and turn each segment's bar points into 3D lines, plan
 * lines or elevation lines. CopyStb fills every field from an ST-Bridge section, so it or the
 * setters must run before any geometry call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SYRALIO;

namespace RcDesigner
{
    /// <summary>
    /// 梁断面のクラスです
    /// 断面の座標は梁心(x)と梁天端(y=0、下向きに負)を原点とし、かぶりは躯体面からあばら筋の外面までとする。
    /// 部材の座標はLineObject.Bottomを原点とし、材軸方向をy(0～長さ)、せい方向をzとする。
    /// 位置(pos)は"START"、"CENTER"、"END"。
    /// </summary>
    public class SecBeam
    {
        #region 変数定義
        /// <summary>
        /// Used only to tag the message of the ApplicationException rethrown by the public methods,
        /// so a caught error names the class and method it came from.
        /// </summary>
        private static string m_ClassName = "SecBeam";
        private int m_Id = 0;
        private string m_Name = string.Empty;
        private string m_Floor = string.Empty;
        private string m_Kind = "大梁";
        private string m_Fc = string.Empty;
        /// <summary>
        /// Holds the shape label and the bar label joined by "＋"; SectionType reads the shape back
        /// by substring, while the bar label is read from m_BarType instead.
        /// </summary>
        private string m_Section = "同一形状＋同一配筋";
        /// <summary>
        /// Compared by exact string in GetBar, GetPositions and IsSameBarArrangement; any value
        /// other than "２種配筋" or "３種配筋" falls back to the single arrangement m_Bar.
        /// </summary>
        private string m_BarType = "同一配筋";
        private bool m_IsCanti = false;
        private bool m_IsFoundation = false;
        private SizeF m_Size = SizeF.Empty;
        private SizeF m_SizeStart = SizeF.Empty;
        private SizeF m_SizeCenter = SizeF.Empty;
        private SizeF m_SizeEnd = SizeF.Empty;
        /// <summary>
        /// The four covers are applied in GetStirrupRect, each adding half the stirrup diameter to
        /// reach the stirrup centreline.
        /// </summary>
        private float m_Kt = 0f;
        private float m_Kb = 0f;
        private float m_Kl = 0f;
        private float m_Kr = 0f;
        private float m_HaunchStart = 0f;
        private float m_HaunchEnd = 0f;
        /// <summary>
        /// Passed to Rcd.GetBeamMainBarPoint as the spacing between main bar layers.
        /// </summary>
        private float m_Interval = 0f;
        private BarBeam m_Bar = new BarBeam();
        private BarBeam m_BarStart = new BarBeam();
        private BarBeam m_BarCenter = new BarBeam();
        private BarBeam m_BarEnd = new BarBeam();
        #endregion

        #region プロパティ
        /// <summary>断面Id</summary>
        public int Id { get { return m_Id; } set { m_Id = value; } }
        /// <summary>符号</summary>
        public string Name { get { return m_Name; } set { m_Name = value; } }
        /// <summary>階</summary>
        public string Floor { get { return m_Floor; } set { m_Floor = value; } }
        /// <summary>種別(大梁、小梁)</summary>
        public string Kind { get { return m_Kind; } set { m_Kind = value; } }
        /// <summary>コンクリート強度</summary>
        public string Fc { get { return m_Fc; } set { m_Fc = value; } }
        /// <summary>断面の種類(同一形状＋同一配筋など)</summary>
        public string Section { get { return m_Section; } set { m_Section = value; } }
        /// <summary>配筋の種類(同一配筋、２種配筋、３種配筋)</summary>
        public string BarType { get { return m_BarType; } set { m_BarType = value; } }
        /// <summary>形状の種類(同一形状、２種形状、３種形状)</summary>
        public string SectionType
        {
            get
            {
                // "２種形状" is tested first, so a label holding both markers reports two shapes; an
                // empty or unrelated label reports "同一形状".
                if (m_Section.IndexOf("２種形状") != -1) return "２種形状";
                if (m_Section.IndexOf("３種形状") != -1) return "３種形状";
                return "同一形状";
            }
        }
        /// <summary>全長で同じ配筋か</summary>
        public bool IsSameBarArrangement { get { return m_BarType != "２種配筋" && m_BarType != "３種配筋"; } }
        /// <summary>片持ち梁か</summary>
        public bool IsCanti { get { return m_IsCanti; } set { m_IsCanti = value; } }
        /// <summary>基礎梁か</summary>
        public bool IsFoundation { get { return m_IsFoundation; } set { m_IsFoundation = value; } }
        /// <summary>寸法(幅×せい)</summary>
        public SizeF Size { get { return m_Size; } set { m_Size = value; } }
        /// <summary>始端の寸法</summary>
        public SizeF SizeStart { get { return m_SizeStart; } set { m_SizeStart = value; } }
        /// <summary>中央の寸法</summary>
        public SizeF SizeCenter { get { return m_SizeCenter; } set { m_SizeCenter = value; } }
        /// <summary>終端の寸法</summary>
        public SizeF SizeEnd { get { return m_SizeEnd; } set { m_SizeEnd = value; } }
        /// <summary>上端のかぶり</summary>
        public float Kt { get { return m_Kt; } set { m_Kt = value; } }
        /// <summary>下端のかぶり</summary>
        public float Kb { get { return m_Kb; } set { m_Kb = value; } }
        /// <summary>左側のかぶり</summary>
        public float Kl { get { return m_Kl; } set { m_Kl = value; } }
        /// <summary>右側のかぶり</summary>
        public float Kr { get { return m_Kr; } set { m_Kr = value; } }
        /// <summary>始端のハンチ長さ</summary>
        public float HaunchStart { get { return m_HaunchStart; } set { m_HaunchStart = value; } }
        /// <summary>終端のハンチ長さ</summary>
        public float HaunchEnd { get { return m_HaunchEnd; } set { m_HaunchEnd = value; } }
        /// <summary>主筋の段の間隔(mm)</summary>
        public float Interval { get { return m_Interval; } set { m_Interval = value; } }
        /// <summary>配筋(同一配筋)</summary>
        public BarBeam Bar { get { return m_Bar; } set { m_Bar = value; } }
        /// <summary>始端の配筋</summary>
        public BarBeam BarStart { get { return m_BarStart; } set { m_BarStart = value; } }
        /// <summary>中央の配筋</summary>
        public BarBeam BarCenter { get { return m_BarCenter; } set { m_BarCenter = value; } }
        /// <summary>終端の配筋</summary>
        public BarBeam BarEnd { get { return m_BarEnd; } set { m_BarEnd = value; } }
        #endregion

        #region コンストラクタ
        /// <summary>SecBeamクラスのコンストラクタ</summary>
        public SecBeam() { }
        #endregion

        #region 位置ごとの断面と配筋
        /// <summary>位置の配筋を返す(２種配筋の中央は始端)</summary>
        private BarBeam GetBar(string pos)
        {
            // With three arrangements any pos that is neither "START" nor "END", including an
            // unexpected string, gets the centre arrangement.
            if (m_BarType == "３種配筋") return pos == "START" ? m_BarStart : (pos == "END" ? m_BarEnd : m_BarCenter);
            // With two arrangements "CENTER" shares the start arrangement.
            if (m_BarType == "２種配筋") return pos == "END" ? m_BarEnd : m_BarStart;
            return m_Bar;
        }
        /// <summary>位置の寸法を返す(２種形状の中央は始端)</summary>
        public SizeF GetSize(string pos)
        {
            // Shape and bar arrangement are chosen independently, so "３種形状＋同一配筋" yields three
            // sizes but m_Bar everywhere.
            if (SectionType == "３種形状") return pos == "START" ? m_SizeStart : (pos == "END" ? m_SizeEnd : m_SizeCenter);
            if (SectionType == "２種形状") return pos == "END" ? m_SizeEnd : m_SizeStart;
            return m_Size;
        }
        /// <summary>主筋を返す</summary>
        public Rebar GetMainBar(string pos) { return GetBar(pos).MainBar; }
        /// <summary>あばら筋を返す</summary>
        public Rebar GetStirrupBar(string pos) { return GetBar(pos).StirrupBar; }
        /// <summary>あばら筋のピッチを返す</summary>
        public float GetStirrupPitch(string pos) { return GetBar(pos).StirrupPitch; }
        /// <summary>中子筋の本数を返す</summary>
        public int GetNofCoreBar(string pos) { return Math.Max(GetBar(pos).NofStirrup - 2, 0); }
        /// <summary>中子筋の形状を返す</summary>
        public string GetCoreShape(string pos) { return GetBar(pos).CoreShape; }
        /// <summary>巾止筋の段数を返す</summary>
        public int GetNofSpacingBar(string pos) { return GetBar(pos).NofSpacing; }
        /// <summary>巾止筋を返す</summary>
        public Rebar GetSpacingBar(string pos) { return GetBar(pos).SpacingBar; }
        /// <summary>巾止筋の形状を返す</summary>
        public string GetSpacingShape(string pos) { return GetBar(pos).SpacingShape; }
        /// <summary>巾止筋のピッチを返す</summary>
        public float GetSpacingPitch(string pos) { return GetBar(pos).SpacingPitch; }

        /// <summary>あばら筋の曲げ中心(左下、右下、右上、左上)を返す。隅の主筋もこの位置</summary>
        public PointF[] GetStirrupBarPoints(string pos)
        {
            // Shrinking the centreline rectangle by the bend radius on every side puts each corner
            // at the centre of the stirrup bend, where GetMainPoints also seats the corner main
            // bars.
            Rebar bar = GetBar(pos).StirrupBar;
            float r = Rcd.GetBarBendR(bar.Bar, bar.Strength);
            return SecColumn.GetCorners(RectangleF.Inflate(GetStirrupRect(pos), -r, -r));
        }

        /// <summary>あばら筋1本の長さを返す(曲げ部、フックを含む)</summary>
        public float GetStirrupLength(string pos)
        {
            BarBeam bar = GetBar(pos);
            // Length is left to SecColumn.GetHoopLength from the centreline rectangle and the
            // stirrup shape string.
            return SecColumn.GetHoopLength(GetStirrupRect(pos), bar.StirrupBar, bar.StirrupShape);
        }

        /// <summary>中子筋の両端(下端1段目の中間主筋から上端の隅筋の高さまで)を返す</summary>
        public List<PointF[]> GetCorePoints(string pos)
        {
            PointF[] c = GetStirrupBarPoints(pos);
            // Keeps main bars at the height of the bottom-left corner and strictly between the two
            // bottom corners, i.e. the intermediate bars of bottom layer 1; e.g. bars at x = -150,
            // -50, 50, 150 with corners at ±150 leave -50 and 50.
            List<PointF> pts = GetMainPoints(pos).FindAll(p => p.Y == c[0].Y && c[0].X < p.X && p.X < c[1].X);
            pts.Sort((p, q) => p.X.CompareTo(q.X));
            // Sorting by X lets PickTiePairs choose bars from left to right, and c[3].Y, the
            // top-left corner height, is passed as the upper end of each tie.
            return SecColumn.PickTiePairs(pts, GetNofCoreBar(pos), true, c[3].Y);
        }

        /// <summary>中子筋1本の長さを返す(フックを含む)</summary>
        public float GetCoreLength(string pos)
        {
            List<PointF[]> pairs = GetCorePoints(pos);
            // No pair means no core tie, so the length is zero rather than an index error.
            if (pairs.Count == 0) return 0f;
            BarBeam bar = GetBar(pos);
            // Only the first pair is measured; the straight length plus the hook for the core
            // shape is returned.
            return SecColumn.GetLength(pairs[0][0], pairs[0][1]) + SecColumn.GetHookLength(bar.CoreShape, bar.StirrupBar);
        }

        /// <summary>巾止筋の両端(左側の腹筋から右側の腹筋まで)を返す</summary>
        public List<PointF[]> GetSpacingPoints(string pos)
        {
            PointF[] c = GetStirrupBarPoints(pos);
            // Web bars at or left of the bottom-left corner are the left-side web bars; sorting by
            // Y orders them from the bottom up.
            List<PointF> pts = GetWebPoints(pos).FindAll(p => p.X <= c[0].X);
            pts.Sort((p, q) => p.Y.CompareTo(q.Y));
            // The far end mirrors the first left web bar about the centre of the corners: with
            // corners at -150 and 150 and a web bar at -160, end = -150 + 150 + 160 = 160.
            float end = pts.Count > 0 ? c[0].X + c[1].X - pts[0].X : 0f;
            return SecColumn.PickTiePairs(pts, GetNofSpacingBar(pos), false, end);
        }

        /// <summary>巾止筋1本の長さを返す(フックを含む)</summary>
        public float GetSpacingLength(string pos)
        {
            List<PointF[]> pairs = GetSpacingPoints(pos);
            if (pairs.Count == 0) return 0f;
            BarBeam bar = GetBar(pos);
            return SecColumn.GetLength(pairs[0][0], pairs[0][1]) + SecColumn.GetHookLength(bar.SpacingShape, bar.SpacingBar);
        }
        #endregion

        #region 平面・立面・３次元の配筋
        /// <summary>あばら筋を配置する終わりの位置(材軸方向の始端からの距離)を返す</summary>
        public float GetBarEndPoint(LineObject lo)
        {
            // The stirrup loop in GetElevationBars places stirrups only while the position is
            // below this value, so none is placed at the member end itself.
            return lo.GetLength();
        }

        /// <summary>主筋と腹筋の３次元線を返す。同じ位置で続く筋は始端から終端まで1本とする</summary>
        public List<Line3D[]> GetLinearBar3D(LineObject lo)
        {
            try
            {
                List<Line3D[]> result = new List<Line3D[]>();
                // Lengths split per GetBounds: for 8000 with three positions, segments are 0–2000,
                // 2000–6000 and 6000–8000.
                string[] pos = GetPositions();
                float[] ys = GetBounds(pos.Length, lo.GetLength());
                // open maps a bar key to the index in result of a line ending at the previous
                // boundary; next gathers the keys of the current segment.
                Dictionary<string, int> open = new Dictionary<string, int>();
                for (int i = 0; i < pos.Length; i++)
                {
                    Dictionary<string, int> next = new Dictionary<string, int>();
                    BarBeam bar = GetBar(pos[i]);
                    AddBar3D(result, open, next, GetMainPoints(pos[i]), bar.MainBar, "主筋", ys[i], ys[i + 1]);
                    AddBar3D(result, open, next, GetWebPoints(pos[i]), bar.WebBar, "腹筋", ys[i], ys[i + 1]);
                    // Swapping in next means only bars present in the immediately preceding
                    // segment are extended; a bar missing from one segment starts a new line after
                    // it.
                    open = next;
                }
                return result;
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".GetLinearBar3D)");
            }
        }

        /// <summary>伏図の主筋(上端または下端のlayer段目)を返す</summary>
        /// <param name="isTop">上端筋？</param>
        /// <param name="layer">段(1～3)</param>
        public List<LineObject> GetPlaneBars(LineObject lo, bool isTop, int layer)
        {
            try
            {
                List<LineObject> result = new List<LineObject>();
                string[] pos = GetPositions();
                float[] ys = GetBounds(pos.Length, lo.GetLength());
                for (int i = 0; i < pos.Length; i++)
                {
                    // Section y is negative downward, so bars above mid-depth are top bars; a bar
                    // exactly at mid-depth counts as bottom.
                    float half = -GetSize(pos[i]).Height / 2;
                    List<PointF> pts = GetMainPoints(pos[i]).FindAll(p => isTop ? p.Y > half : p.Y <= half);
                    List<float> levels = new List<float>();
                    // Distinct bar heights are the layers; ascending order puts the lowest first,
                    // and reversing for top bars makes layer 1 the outermost layer on either face.
                    foreach (PointF p in pts) if (!levels.Contains(p.Y)) levels.Add(p.Y);
                    levels.Sort();
                    if (isTop) levels.Reverse();
                    // A layer number outside the segment's range skips that segment instead of
                    // throwing.
                    if (layer < 1 || layer > levels.Count) continue;
                    foreach (PointF p in pts.FindAll(q => q.Y == levels[layer - 1]))
                        result.Add(SecColumn.NewLine(new PointF(p.X, ys[i]), new PointF(p.X, ys[i + 1]), GetBar(pos[i]).MainBar));
                }
                return result;
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".GetPlaneBars)");
            }
        }

        /// <summary>軸組図の主筋とあばら筋を返す(横は通り方向の座標、縦はZ)</summary>
        public List<LineObject[]> GetElevationBars(LineObject lo)
        {
            try
            {
                List<LineObject[]> result = new List<LineObject[]>();
                float length = lo.GetLength();
                float sz = SecColumn.GetInfo(lo.Info, "SZ", 0f);
                // EZ defaults to SZ, giving a level beam; otherwise heights are interpolated
                // linearly, e.g. sz = 0, ez = 300, length 6000, y = 3000 gives z = 150.
                float ez = SecColumn.GetInfo(lo.Info, "EZ", sz);
                string[] pos = GetPositions();
                float[] ys = GetBounds(pos.Length, length);
                for (int i = 0; i < pos.Length; i++)
                {
                    float z0 = sz + (ez - sz) * ys[i] / length;
                    float z1 = sz + (ez - sz) * ys[i + 1] / length;
                    List<float> levels = new List<float>();
                    // Bars sharing a height overlap in elevation, so only one line is added per
                    // layer height.
                    foreach (PointF p in GetMainPoints(pos[i]))
                    {
                        if (levels.Contains(p.Y)) continue;
                        levels.Add(p.Y);
                        result.Add(new LineObject[] { SecColumn.NewLine(new PointF(SecColumn.GetElevationX(lo, ys[i]), z0 + p.Y), new PointF(SecColumn.GetElevationX(lo, ys[i + 1]), z1 + p.Y), GetBar(pos[i]).MainBar) });
                    }
                }
                // The first stirrup sits at the StirrupStart info value, 50 when absent.
                float s = SecColumn.GetInfo(lo.Info, "StirrupStart", 50f);
                while (s < GetBarEndPoint(lo))
                {
                    // Picks the segment whose lower boundary is the last one not above s, clamped
                    // into the position array; e.g. bounds 0, 4000, 8000 and s = 4000 choose
                    // "END".
                    string p = pos[Math.Min(Math.Max(Array.FindLastIndex(ys, y => y <= s), 0), pos.Length - 1)];
                    RectangleF r = GetStirrupRect(p);
                    float z = sz + (ez - sz) * s / length;
                    // The stirrup is drawn vertically from the rectangle's lower edge (Top,
                    // minimum y) to its upper edge, both shifted by the interpolated member
                    // height.
                    result.Add(new LineObject[] { SecColumn.NewLine(new PointF(SecColumn.GetElevationX(lo, s), z + r.Top), new PointF(SecColumn.GetElevationX(lo, s), z + r.Bottom), GetBar(p).StirrupBar) });
                    // A zero or negative pitch stops after one stirrup, since adding it would
                    // never advance s past the end.
                    if (GetStirrupPitch(p) <= 0) break;
                    s += GetStirrupPitch(p);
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
        /// <summary>ST-Bridgeの梁断面を写す</summary>
        /// <param name="sec">ST-Bridgeの梁断面</param>
        /// <param name="floorName">階名の接尾語(FL、SL、F)</param>
        public void CopyStb(StbSecBeamRc sec, string floorName)
        {
            try
            {
                m_Id = sec.Id;
                m_Name = sec.Name;
                // Strips the floor suffix from the floor name, e.g. "3FL" with "FL" becomes "3";
                // an empty suffix keeps the name unchanged.
                m_Floor = floorName != string.Empty ? sec.Floor.Replace(floorName, string.Empty) : sec.Floor;
                m_Kind = sec.Kind == "BEAM" ? "小梁" : "大梁";
                m_Fc = sec.Fc;
                m_IsCanti = sec.IsCanti;
                m_IsFoundation = sec.IsFoundation;
                m_Kt = (float)sec.DepthCoverTop;
                m_Kb = (float)sec.DepthCoverBottom;
                m_Kl = (float)sec.DepthCoverLeft;
                m_Kr = (float)sec.DepthCoverRight;
                m_Interval = (float)sec.Interval;
                m_Size = new SizeF((float)sec.Size.W, (float)sec.Size.D);
                m_SizeStart = new SizeF((float)sec.SizeStart.W, (float)sec.SizeStart.D);
                m_SizeCenter = new SizeF((float)sec.SizeCenter.W, (float)sec.SizeCenter.D);
                m_SizeEnd = new SizeF((float)sec.SizeEnd.W, (float)sec.SizeEnd.D);
                // "Taper" maps to two shapes, "Haunch" to three, anything else to one; the
                // combined label is rebuilt so SectionType can parse it back.
                string shape = sec.SectionType == "Taper" ? "２種形状" : (sec.SectionType == "Haunch" ? "３種形状" : "同一形状");
                m_BarType = sec.BarArrangementType == "StartEnd" ? "２種配筋" : (sec.BarArrangementType == "ThreeTypes" ? "３種配筋" : "同一配筋");
                m_Section = shape + "＋" + m_BarType;
                // All four arrangements are copied regardless of type; GetBar alone decides which
                // are used.
                m_Bar = CopyStb(sec.Bar);
                m_BarStart = CopyStb(sec.BarStart);
                m_BarCenter = CopyStb(sec.BarCenter);
                m_BarEnd = CopyStb(sec.BarEnd);
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".CopyStb)");
            }
        }

        /// <summary>ST-Bridgeの梁配筋を写す(形状は標準のO型、135,135、90,135)</summary>
        private static BarBeam CopyStb(StbSecBarArrangementBeam stb)
        {
            // Stirrup, core and spacing tie shapes are fixed here rather than read from the
            // ST-Bridge data.
            BarBeam bar = new BarBeam();
            bar.MainBar = SecColumn.ToRebar(stb.MainBar);
            bar.StirrupBar = SecColumn.ToRebar(stb.StirrupBar);
            bar.WebBar = SecColumn.ToRebar(stb.WebBar);
            bar.SpacingBar = SecColumn.ToRebar(stb.SpacingBar);
            bar.NofMainTop1 = stb.NofMainTop1;
            bar.NofMainTop2 = stb.NofMainTop2;
            bar.NofMainTop3 = stb.NofMainTop3;
            bar.NofMainBottom1 = stb.NofMainBottom1;
            bar.NofMainBottom2 = stb.NofMainBottom2;
            bar.NofMainBottom3 = stb.NofMainBottom3;
            bar.NofStirrup = stb.NofStirrup;
            bar.NofWeb = stb.NofWeb;
            bar.NofSpacing = stb.NofSpacing;
            bar.StirrupPitch = (float)stb.PitchStirrup;
            bar.SpacingPitch = (float)stb.PitchSpacing;
            bar.StirrupShape = "O型";
            bar.CoreShape = "135,135";
            bar.SpacingShape = "90,135";
            return bar;
        }
        #endregion

        #region 断面の計算
        /// <summary>あばら筋の芯の矩形(Topがyの最小＝下端側)</summary>
        private RectangleF GetStirrupRect(string pos)
        {
            SizeF s = GetSize(pos);
            float d = SecColumn.Dia(GetBar(pos).StirrupBar);
            // Example: width 400, depth 700, all covers 40, stirrup diameter 13 gives left -153.5,
            // right 153.5, Top -653.5 and Bottom -46.5.
            return RectangleF.FromLTRB(-s.Width / 2 + m_Kl + d / 2, -s.Height + m_Kb + d / 2, s.Width / 2 - m_Kr - d / 2, -m_Kt - d / 2);
        }

        /// <summary>主筋の中心(Rcd.GetBeamMainBarPoint)</summary>
        private List<PointF> GetMainPoints(string pos)
        {
            BarBeam bar = GetBar(pos);
            return Rcd.GetBeamMainBarPoint(bar.MainBar.Bar, GetStirrupBarPoints(pos), bar.NofMainTop1, bar.NofMainBottom1, m_Interval, bar.NofMainTop2, bar.NofMainBottom2, bar.NofMainTop3, bar.NofMainBottom3);
        }

        /// <summary>腹筋の中心(2本以上の時、Rcd.GetBeamWebBarPoint)</summary>
        private List<PointF> GetWebPoints(string pos)
        {
            BarBeam bar = GetBar(pos);
            // With fewer than two web bars the list is empty, so no spacing ties and no 3D web
            // lines are produced.
            if (bar.NofWeb < 2) return new List<PointF>();
            return Rcd.GetBeamWebBarPoint(bar.MainBar.Bar, bar.WebBar.Bar, GetStirrupBarPoints(pos), bar.NofWeb);
        }

        /// <summary>材軸方向に配筋を分ける位置(３種は始端、中央、終端、２種は始端、終端)</summary>
        private string[] GetPositions()
        {
            // Three types in either bars or shape give three positions, e.g. "２種形状＋３種配筋" uses
            // three segments with GetSize mapping "CENTER" to the start size.
            if (m_BarType == "３種配筋" || SectionType == "３種形状") return new string[] { "START", "CENTER", "END" };
            if (m_BarType == "２種配筋" || SectionType == "２種形状") return new string[] { "START", "END" };
            return new string[] { "CENTER" };
        }

        /// <summary>配筋を分ける境界(３種は1/4と3/4、２種は1/2)</summary>
        private static float[] GetBounds(int n, float length)
        {
            // Three segments split at quarter points, e.g. 8000 gives 0, 2000, 6000, 8000; two
            // split at mid-length.
            if (n == 3) return new float[] { 0f, length / 4, length * 3 / 4, length };
            if (n == 2) return new float[] { 0f, length / 2, length };
            return new float[] { 0f, length };
        }

        /// <summary>区間の筋を加える。前の区間の同じ位置の筋は延ばす</summary>
        private static void AddBar3D(List<Line3D[]> result, Dictionary<string, int> open, Dictionary<string, int> next, List<PointF> pts, Rebar bar, string tag, float y0, float y1)
        {
            foreach (PointF p in pts)
            {
                // The key joins section position, tag and the bar's string, so a bar continues
                // into the next segment only when all of these match.
                string key = p.X.ToString() + "," + p.Y.ToString() + "," + tag + "," + bar.ToString();
                Point3D start = new Point3D(p.X, y0, p.Y);
                int k;
                // A continued bar keeps the start of its existing line and replaces that line, so
                // one line spans both segments.
                if (open.TryGetValue(key, out k)) start = result[k][0].Start;
                else k = result.Count;
                Line3D[] line = new Line3D[] { SecColumn.NewLine3D(start, new Point3D(p.X, y1, p.Y), bar, tag) };
                if (k < result.Count) result[k] = line; else result.Add(line);
                // Records the index for this key so the following segment can extend the same
                // line.
                next[key] = k;
            }
        }
        #endregion
    }
}
