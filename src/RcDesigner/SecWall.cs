/*
 * Holds one wall section and turns its rebar settings into bar geometry for a given wall line:
 * plan points and lines, elevation lines and 3D segments. The drawing methods share one chain:
 * GetLayers picks one or two layers, GetRebar picks the bar for a layer, GetLayerX gives its
 * offset from the wall centre, and GetPositions spaces bars by pitch. GetBars then trims each bar
 * around the openings parsed from the line's OpenObject tags, through GetHoles and Cut. Elevation
 * output is that 3D result flattened by ToElevation. CopyStb fills the section from an ST-Bridge
 * wall section, and the BarStrength setter pushes one strength into every bar of Bar.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using SYRALIO;

namespace RcDesigner
{
    /// <summary>
    /// 壁断面のクラスです
    /// 部材の座標はLineObject.Bottomを原点とし、厚さ方向をx(壁心から)、壁長さ方向をy、高さ方向をz(Z0から)とする。
    /// かぶりは躯体面から外側の壁筋の外面まで。LeftTopMarkerがtrueの時は左・上側(x負)を外側とする。
    /// 開口はOpenObject.Tagの"形状|位置,幅,高さ位置,高さ,角度|たて|よこ|斜め"(各筋は"本数,径,強度,長さ")による。
    /// </summary>
    public class SecWall
    {
        #region 変数定義
        /// <summary>
        /// Appended to the message of every rethrown exception, so the failing method can be told
        /// from the text.
        /// </summary>
        private static string m_ClassName = "SecWall";
        private int m_Id = 0;
        private string m_Name = string.Empty;
        private string m_Fc = string.Empty;
        private float m_t = 0f;
        private float m_Ko = 0f;
        private float m_Ki = 0f;
        /// <summary>
        /// Form, type and layout are compared as literal strings throughout, so any other text
        /// falls into the default branches; for BarLayout, anything but ﾖｺ筋が外 puts the vertical
        /// bars outside.
        /// </summary>
        private string m_BarForm = "ﾓﾁｱﾐ";
        private string m_BarType = "ﾀﾞﾌﾞﾙ";
        private string m_BarLayout = "ﾀﾃ筋が外";
        private string m_BarStrength = string.Empty;
        private BarWall m_Bar = new BarWall();
        #endregion

        #region プロパティ
        /// <summary>断面Id</summary>
        public int Id { get { return m_Id; } set { m_Id = value; } }
        /// <summary>符号</summary>
        public string Name { get { return m_Name; } set { m_Name = value; } }
        /// <summary>コンクリート強度</summary>
        public string Fc { get { return m_Fc; } set { m_Fc = value; } }
        /// <summary>壁厚</summary>
        public float t { get { return m_t; } set { m_t = value; } }
        /// <summary>外側のかぶり</summary>
        public float Ko { get { return m_Ko; } set { m_Ko = value; } }
        /// <summary>内側のかぶり</summary>
        public float Ki { get { return m_Ki; } set { m_Ki = value; } }
        /// <summary>配筋形式(ﾓﾁｱﾐ、ﾓﾁｱﾐ内外、分割)</summary>
        public string BarForm { get { return m_BarForm; } set { m_BarForm = value; } }
        /// <summary>配筋の種類(ｼﾝｸﾞﾙ、ﾀﾞﾌﾞﾙ、ﾁﾄﾞﾘ)</summary>
        public string BarType { get { return m_BarType; } set { m_BarType = value; } }
        /// <summary>配筋の並び(ﾀﾃ筋が外、ﾖｺ筋が外)</summary>
        public string BarLayout { get { return m_BarLayout; } set { m_BarLayout = value; } }
        /// <summary>鉄筋の強度(全ての壁筋に設定する)</summary>
        public string BarStrength
        {
            get { return m_BarStrength; }
            set
            {
                m_BarStrength = value;
                // Reflection walks every public property of BarWall and casts each value to Rebar,
                // so the strength goes into each bar object held at this moment, even bars the
                // current BarForm does not use; a Rebar assigned to Bar afterwards keeps its own
                // strength.
                foreach (PropertyInfo p in typeof(BarWall).GetProperties()) ((Rebar)p.GetValue(m_Bar, null)).Strength = value;
            }
        }
        /// <summary>シングル配筋か</summary>
        public bool IsSingle { get { return m_BarType == "ｼﾝｸﾞﾙ"; } }
        /// <summary>配筋</summary>
        public BarWall Bar { get { return m_Bar; } set { m_Bar = value; } }
        #endregion

        #region コンストラクタ
        /// <summary>SecWallクラスのコンストラクタ</summary>
        public SecWall() { }
        #endregion

        #region 配筋情報
        /// <summary>壁筋を返す</summary>
        /// <param name="isVertical">たて筋？</param>
        /// <param name="isOuter">外側？</param>
        /// <param name="pos">分割の位置(たて筋はBOTTOM、MIDDLE、TOP、よこ筋はSTART、MIDDLE、END)</param>
        public Rebar GetRebar(bool isVertical, bool isOuter, string pos)
        {
            BarWall b = m_Bar;
            // In ﾓﾁｱﾐ内外 the position argument is ignored, and only direction and layer choose the
            // bar.
            if (m_BarForm == "ﾓﾁｱﾐ内外")
                return isVertical ? (isOuter ? b.BarVOuter : b.BarVInner) : (isOuter ? b.BarHOuter : b.BarHInner);
            // Every form other than ﾓﾁｱﾐ内外 and 分割 uses one bar per direction for both layers.
            if (m_BarForm != "分割") return isVertical ? b.BarV : b.BarH;
            // BOTTOM or START gives index 0, TOP or END gives 2, and any other text, MIDDLE
            // included, gives 1.
            int k = (pos == "BOTTOM" || pos == "START") ? 0 : ((pos == "TOP" || pos == "END") ? 2 : 1);
            if (isVertical) return isOuter ? new Rebar[] { b.BarVOuterBottom, b.BarVOuterMiddle, b.BarVOuterTop }[k] : new Rebar[] { b.BarVInnerBottom, b.BarVInnerMiddle, b.BarVInnerTop }[k];
            return isOuter ? new Rebar[] { b.BarHOuterStart, b.BarHOuterMiddle, b.BarHOuterEnd }[k] : new Rebar[] { b.BarHInnerStart, b.BarHInnerMiddle, b.BarHInnerEnd }[k];
        }
        #endregion

        #region 伏図(壁のBottomからの相対座標)
        /// <summary>伏図のたて筋(点)を返す</summary>
        /// <param name="baseX">最初のたて筋の始端からの距離</param>
        /// <param name="marker">左・上側が外側？</param>
        public List<PointObject> GetVerticalBar(LineObject lo, float baseX, bool marker)
        {
            try
            {
                List<PointObject> result = new List<PointObject>();
                // Gives one circle per bar per layer, sized by SecColumn.Dia of the middle bar; x
                // is the layer offset and y the distance along the wall.
                foreach (bool isOuter in GetLayers())
                {
                    Rebar bar = GetRebar(true, isOuter, "MIDDLE");
                    float d = SecColumn.Dia(bar);
                    // Positions run from baseX to the wall length minus baseX, so the first and
                    // last bars sit the same distance in from each end.
                    foreach (float s in GetPositions(true, isOuter, lo.GetLength(), baseX))
                        result.Add(new PointObject(new PointF(GetLayerX(true, isOuter, marker), s), string.Empty, PointShapeEnum.Circle, new SizeF(d, d), SecColumn.GetColor(bar), 1f, DashStyle.Solid, "WallBar"));
                }
                return result;
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".GetVerticalBar)");
            }
        }

        /// <summary>伏図のよこ筋(層ごとに1本)を返す</summary>
        public List<LineObject[]> GetHorizontalBar(LineObject lo, bool marker)
        {
            List<LineObject[]> result = new List<LineObject[]>();
            foreach (bool isOuter in GetLayers())
            {
                float x = GetLayerX(false, isOuter, marker);
                // In plan each layer gets a single line along the full length, not cut by
                // openings.
                result.Add(new LineObject[] { SecColumn.NewLine(new PointF(x, 0f), new PointF(x, lo.GetLength()), GetRebar(false, isOuter, "MIDDLE")) });
            }
            return result;
        }
        #endregion

        #region 軸組図(横は通り方向の座標、縦はZ)
        /// <summary>軸組図のたて筋を返す(開口で止める)</summary>
        /// <param name="isFront">外側(手前)の層？</param>
        public List<LineObject> GetVerticalBar(LineObject lo, bool marker, bool isFront)
        {
            // Unlike the 3D methods, the elevation methods take the base point from the line's
            // BasePoint info, defaulting to 50,50.
            return ToElevation(lo, GetBars(lo, GetBasePoint(lo), marker, true), isFront);
        }

        /// <summary>軸組図のよこ筋を返す(開口で止める)</summary>
        public List<LineObject> GetHorizontalBar(LineObject lo, bool marker, bool isFront)
        {
            return ToElevation(lo, GetBars(lo, GetBasePoint(lo), marker, false), isFront);
        }

        /// <summary>軸組図の開口補強筋を返す</summary>
        public List<LineObject> GetOpenBar(LineObject lo)
        {
            // Opening bars are tagged 開口補強筋 rather than 外 or 内, so ToElevation keeps all of them
            // whatever isFront is.
            return ToElevation(lo, GetOpenBar3D(lo), true);
        }
        #endregion

        #region ３次元(壁のBottomとZ0からの相対座標)
        /// <summary>たて筋の３次元線を返す(開口で止める)</summary>
        /// <param name="basePoint">最初のたて筋・よこ筋の位置(始端から、下端から)</param>
        public List<Line3D[]> GetVerticalBar3D(LineObject lo, PointF basePoint, bool marker)
        {
            // Each segment is wrapped in a one-element array.
            return GetBars(lo, basePoint, marker, true).ConvertAll(l => new Line3D[] { l });
        }

        /// <summary>よこ筋の３次元線を返す(開口で止める)</summary>
        public List<Line3D[]> GetHorizontalBar3D(LineObject lo, PointF basePoint, bool marker)
        {
            return GetBars(lo, basePoint, marker, false).ConvertAll(l => new Line3D[] { l });
        }

        /// <summary>開口補強筋の３次元線を返す(壁心に置く)。たて・よこ筋は開口の両側、斜め筋は四隅に本数分並べる</summary>
        public List<Line3D> GetOpenBar3D(LineObject lo)
        {
            try
            {
                List<Line3D> result = new List<Line3D>();
                foreach (string[] tag in GetOpenTags(lo))
                {
                    RectangleF r = GetOpenRect(tag);
                    for (int i = 0; i < 3; i++)
                    {
                        // With i at 0, 1 and 2 this reads tag[2], tag[3] and tag[4], the vertical,
                        // horizontal and diagonal groups, each "count,size,strength,length"; a
                        // group with fewer than four fields or an empty size is skipped.
                        string[] s = tag[i + 2].Split(',');
                        if (s.Length < 4 || s[1] == string.Empty) continue;
                        Rebar bar = new Rebar(s[1], s[2]);
                        float len = Convert.ToSingle(s[3]);
                        // A length of zero or less becomes the opening height (vertical), width
                        // (horizontal) or 0 (diagonal) plus 80 times the bar size; for example, a
                        // 1000 high opening with size 13 gives 2040, centred on the opening and
                        // reaching 520 beyond each edge.
                        if (len <= 0) len = (i == 0 ? r.Height : (i == 1 ? r.Width : 0f)) + 80f * SecColumn.Dia(bar);
                        Action<float, float, float, float> add = (s0, z0, s1, z1) =>
                            result.Add(SecColumn.NewLine3D(new Point3D(0f, s0, z0), new Point3D(0f, s1, z1), bar, "開口補強筋"));
                        for (int k = 1; k <= Convert.ToInt32(s[0]); k++)
                        {
                            // Bar k sits 50·k outside the opening edge, so a count of 2 puts bars
                            // at 50 and 100.
                            float g = 50f * k;
                            if (i == 0)
                            {
                                add(r.Left - g, r.Top + (r.Height - len) / 2, r.Left - g, r.Top + (r.Height + len) / 2);
                                add(r.Right + g, r.Top + (r.Height - len) / 2, r.Right + g, r.Top + (r.Height + len) / 2);
                            }
                            else if (i == 1)
                            {
                                add(r.Left + (r.Width - len) / 2, r.Top - g, r.Left + (r.Width + len) / 2, r.Top - g);
                                add(r.Left + (r.Width - len) / 2, r.Bottom + g, r.Left + (r.Width + len) / 2, r.Bottom + g);
                            }
                            else
                            {
                                // 隅から外へ対角方向にgの位置を中心に、対角線と直交する向き
                                foreach (PointF c in SecColumn.GetCorners(r))
                                {
                                    float sx = c.X == r.Left ? -1f : 1f;
                                    float sz = c.Y == r.Top ? -1f : 1f;
                                    // m moves the bar's centre g along the diagonal away from the
                                    // corner, and h is half the length projected on each axis, so
                                    // the segment runs at right angles to the diagonal.
                                    float m = g / (float)Math.Sqrt(2);
                                    float h = len / 2 / (float)Math.Sqrt(2);
                                    add(c.X + sx * m - sx * h, c.Y + sz * m + sz * h, c.X + sx * m + sx * h, c.Y + sz * m - sz * h);
                                }
                            }
                        }
                    }
                }
                return result;
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".GetOpenBar3D)");
            }
        }
        #endregion

        #region ST-Bridge
        /// <summary>ST-Bridgeの壁断面を写す</summary>
        public void CopyStb(StbSecWallRc sec)
        {
            try
            {
                m_Id = sec.Id;
                m_Name = sec.Name;
                m_Fc = sec.Fc;
                m_t = (float)sec.t;
                m_Ko = (float)sec.DepthCoverOutside;
                m_Ki = (float)sec.DepthCoverInside;
                // The arrangement type is matched by substring after upper-casing: SINGLE wins
                // over ZIGZAG, and anything else is treated as double.
                string type = sec.BarArrangementType.ToUpper();
                m_BarType = type.IndexOf("SINGLE") != -1 ? "ｼﾝｸﾞﾙ" : (type.IndexOf("ZIGZAG") != -1 ? "ﾁﾄﾞﾘ" : "ﾀﾞﾌﾞﾙ");
                // Any Pos or Pos2 containing SIDE (as INSIDE and OUTSIDE both do) switches to
                // separate inner and outer bars; this method only ever sets ﾓﾁｱﾐ or ﾓﾁｱﾐ内外.
                m_BarForm = sec.BarArrangement.Exists(b => (b.Pos + b.Pos2).ToUpper().IndexOf("SIDE") != -1) ? "ﾓﾁｱﾐ内外" : "ﾓﾁｱﾐ";
                foreach (StbSecBarArrangementWall b in sec.BarArrangement)
                {
                    string pos = (b.Pos + "," + b.Pos2).ToUpper();
                    bool isV = pos.IndexOf("VERTICAL") != -1;
                    bool isIn = pos.IndexOf("INSIDE") != -1;
                    Rebar r = SecColumn.ToRebar(b.Rebar);
                    r.Pitch = (float)b.Pitch;
                    // Set on each loop, so the strength of the last arrangement in the list is the
                    // one that remains.
                    m_BarStrength = r.Strength;
                    if (m_BarForm == "ﾓﾁｱﾐ")
                    {
                        // In ﾓﾁｱﾐ a later entry in the same direction overwrites an earlier one,
                        // whatever its layer.
                        if (isV) m_Bar.BarV = r; else m_Bar.BarH = r;
                    }
                    else if (isV)
                    {
                        if (isIn) m_Bar.BarVInner = r; else m_Bar.BarVOuter = r;
                    }
                    else if (isIn) m_Bar.BarHInner = r;
                    else m_Bar.BarHOuter = r;
                }
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".CopyStb)");
            }
        }
        #endregion

        #region 壁筋の計算
        /// <summary>層(外、内)。シングルは外のみ</summary>
        private bool[] GetLayers()
        {
            // Outer is always first, so in double and zigzag the outer layer is produced before
            // the inner one.
            return IsSingle ? new bool[] { true } : new bool[] { true, false };
        }

        /// <summary>層の壁心からの位置を返す(シングルは壁心)</summary>
        private float GetLayerX(bool isVertical, bool isOuter, bool marker)
        {
            if (IsSingle) return 0f;
            float dv = SecColumn.Dia(GetRebar(true, isOuter, "MIDDLE"));
            float dh = SecColumn.Dia(GetRebar(false, isOuter, "MIDDLE"));
            bool vOut = m_BarLayout != "ﾖｺ筋が外";
            // The offset runs from the cover face to the bar centre: the outside bar needs half
            // its own size, and the inside bar adds the full size of the other bar.
            float off = isVertical ? (vOut ? dv / 2 : dh + dv / 2) : (vOut ? dv + dh / 2 : dh / 2);
            float x = m_t / 2 - (isOuter ? m_Ko : m_Ki) - off;
            // Example: t 200, cover 30, vertical size 13 and vertical outside gives 100-30-6.5 =
            // 63.5, and the sign turns negative when the layer side matches marker.
            return isOuter == marker ? -x : x;
        }

        /// <summary>基点からピッチで並べた位置(長さから基点を引いた位置まで)。ﾁﾄﾞﾘの内側は半ピッチずらす</summary>
        private List<float> GetPositions(bool isVertical, bool isOuter, float length, float start)
        {
            List<float> result = new List<float>();
            float p = GetRebar(isVertical, isOuter, "MIDDLE").Pitch;
            // The half-pitch shift also lowers the end limit, because the loop stops at length
            // minus the shifted start.
            if (m_BarType == "ﾁﾄﾞﾘ" && !isOuter) start += p / 2;
            // Example: length 3000, start 50, pitch 200 gives 50, 250 … 2850; the small tolerance
            // keeps a bar that lands exactly on the limit, and a pitch of zero or less yields no
            // positions.
            for (float s = start; s <= length - start + 0.001f && p > 0; s += p) result.Add(s);
            return result;
        }

        /// <summary>たて筋またはよこ筋の線分を返す(開口で切る)</summary>
        private List<Line3D> GetBars(LineObject lo, PointF basePoint, bool marker, bool isVertical)
        {
            try
            {
                List<Line3D> result = new List<Line3D>();
                float length = lo.GetLength();
                // Height is Z3 minus Z0 from the line info, each defaulting to 0 when absent.
                float height = SecColumn.GetInfo(lo.Info, "Z3", 0f) - SecColumn.GetInfo(lo.Info, "Z0", 0f);
                List<string[]> opens = GetOpenTags(lo);
                foreach (bool isOuter in GetLayers())
                {
                    Rebar bar = GetRebar(isVertical, isOuter, "MIDDLE");
                    float x = GetLayerX(isVertical, isOuter, marker);
                    string tag = isOuter ? "外" : "内";
                    // Vertical bars are spaced along the length from basePoint.X and span the
                    // height; horizontal bars are spaced up the height from basePoint.Y and span
                    // the length.
                    foreach (float u in GetPositions(isVertical, isOuter, isVertical ? length : height, isVertical ? basePoint.X : basePoint.Y))
                    {
                        // Each bar becomes one segment per uncut stretch between openings.
                        foreach (float[] v in Cut(0f, isVertical ? height : length, GetHoles(opens, u, isVertical)))
                        {
                            if (isVertical) result.Add(SecColumn.NewLine3D(new Point3D(x, u, v[0]), new Point3D(x, u, v[1]), bar, tag));
                            else result.Add(SecColumn.NewLine3D(new Point3D(x, v[0], u), new Point3D(x, v[1], u), bar, tag));
                        }
                    }
                }
                return result;
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".GetBars)");
            }
        }

        /// <summary>３次元線を軸組図の線にする(isFrontは外側の層、シングルは全て)</summary>
        private List<LineObject> ToElevation(LineObject lo, List<Line3D> lines, bool isFront)
        {
            List<LineObject> result = new List<LineObject>();
            float z0 = SecColumn.GetInfo(lo.Info, "Z0", 0f);
            foreach (Line3D l in lines)
            {
                // In double or zigzag, front keeps only 外 lines and back keeps only 内 lines; other
                // tags always pass.
                if (!IsSingle && l.Tag == (isFront ? "内" : "外")) continue;
                result.Add(SecColumn.NewLine(new PointF(SecColumn.GetElevationX(lo, l.Sy), z0 + l.Sz), new PointF(SecColumn.GetElevationX(lo, l.Ey), z0 + l.Ez), new Rebar(l.Info1, l.Info2)));
            }
            return result;
        }

        /// <summary>基点(BasePoint、無い時は50,50)を返す</summary>
        private static PointF GetBasePoint(LineObject lo)
        {
            if (!lo.Info.ContainsKey("BasePoint")) return new PointF(50f, 50f);
            string[] s = lo.Info["BasePoint"].ToString().Split(',');
            // BasePoint is read as "x,y"; a value without a comma makes s[1] fail.
            return new PointF(Convert.ToSingle(s[0]), Convert.ToSingle(s[1]));
        }

        /// <summary>開口のTag(5項目のもの)を返す</summary>
        private static List<string[]> GetOpenTags(LineObject lo)
        {
            List<string[]> result = new List<string[]>();
            foreach (OpenObject oo in lo.Opens)
            {
                string[] s = oo.Tag.Split('|');
                // Only tags that split into exactly five parts are treated as openings; all others
                // are ignored.
                if (s.Length == 5) result.Add(s);
            }
            return result;
        }

        /// <summary>開口の範囲(X:始端からの位置、Y:下端からの高さ)を返す</summary>
        private static RectangleF GetOpenRect(string[] tag)
        {
            string[] s = tag[1].Split(',');
            // Reads position, width, height position and height from tag[1] into X, Width, Y and
            // Height; any fifth field is not read.
            return new RectangleF(Convert.ToSingle(s[0]), Convert.ToSingle(s[2]), Convert.ToSingle(s[1]), Convert.ToSingle(s[3]));
        }

        /// <summary>位置uの筋が横切る開口の範囲を返す</summary>
        private static List<float[]> GetHoles(List<string[]> opens, float u, bool isVertical)
        {
            List<float[]> result = new List<float[]>();
            foreach (string[] tag in opens)
            {
                RectangleF r = GetOpenRect(tag);
                // The comparison is strict, so a bar lying exactly on an opening edge is not cut.
                if (isVertical && r.Left < u && u < r.Right) result.Add(new float[] { r.Top, r.Bottom });
                if (!isVertical && r.Top < u && u < r.Bottom) result.Add(new float[] { r.Left, r.Right });
            }
            return result;
        }

        /// <summary>a～bから穴の範囲を除いた区間を返す</summary>
        private static List<float[]> Cut(float a, float b, List<float[]> holes)
        {
            List<float[]> result = new List<float[]>();
            // Example: span 0 to 3000 with holes 1000–1800 and 500–700 sorts to 500–700, 1000–1800
            // and gives 0–500, 700–1000 and 1800–3000; Math.Max lets overlapping holes merge, and
            // holes outside the span are skipped.
            holes.Sort((p, q) => p[0].CompareTo(q[0]));
            foreach (float[] h in holes)
            {
                if (h[1] <= a || h[0] >= b) continue;
                if (h[0] > a) result.Add(new float[] { a, h[0] });
                a = Math.Max(a, h[1]);
            }
            if (b > a) result.Add(new float[] { a, b });
            return result;
        }
        #endregion
    }
}
