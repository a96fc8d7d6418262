/*
 * Applies bulk settings to the five shared section lists (m_SecColumns, m_SecBeams, m_SecWalls,
 * m_SecSlabs, m_SecFootings) and to the Info tables of drawing objects in a DrawingPanel. The
 * settings are concrete strength per floor, steel grade per bar diameter, cover depth, thickness
 * additions and slab bar form. Anchorage data is read from an XML file into a DataTable and then a
 * Fix list. Each column, beam, wall and slab end is matched against that list, and the match is
 * written into the object's Info as a comma-joined string. The five section lists are written to
 * one XML file and read back in the same fixed order, so the writer and reader must keep that
 * order in step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using SYRALIO;

namespace RcDesigner
{
    /// <summary>
    /// グローバルクラスです(一括設定、定着、断面ファイル)
    /// </summary>
    public partial class Rcd : IDisposable
    {
        #region 一括設定

        /// <summary>
        /// 部材種別("柱"、"梁"、"壁"、"スラブ"、"基礎")の断面のFcを設定する。柱・梁は階ごと、階を持たない断面は先頭の行のFcを全てに設定する
        /// </summary>
        /// <param name="part">部材種別</param>
        /// <param name="fcArray">[0]:階 [1]:Fc</param>
        /// <returns>設定した断面の数</returns>
        public int SetFc(string part, List<string[]> fcArray)
        {
            try
            {
                // n counts assignments, not distinct sections: if fcArray holds the same floor
                // twice, each column or beam on that floor is counted twice.
                int n = 0;
                for (int i = 0; i < fcArray.Count; i++)
                {
                    string floor = fcArray[i][0];
                    string fc = fcArray[i][1];
                    // Columns and beams are matched by exact Floor string equality, and sections
                    // on floors with no row keep their Fc; an unknown part changes nothing and
                    // returns 0.
                    if (part == "柱")
                        m_SecColumns.FindAll(s => s.Floor == floor).ForEach(s => { s.Fc = fc; n++; });
                    else if (part == "梁")
                        m_SecBeams.FindAll(s => s.Floor == floor).ForEach(s => { s.Fc = fc; n++; });
                    else if (i == 0)
                    {
                        // Only the first row is used for walls, slabs and footings, and its floor
                        // value is ignored; for example, rows {"1F","24"},{"2F","27"} give every
                        // wall "24".
                        if (part == "壁") m_SecWalls.ForEach(s => { s.Fc = fc; n++; });
                        else if (part == "スラブ") m_SecSlabs.ForEach(s => { s.Fc = fc; n++; });
                        else if (part == "基礎") m_SecFootings.ForEach(s => { s.Fc = fc; n++; });
                    }
                }
                return n;
            }
            catch (Exception e)
            {
                // Only the message is carried over, with the class and method name appended so the
                // caller can tell which bulk operation failed; the same pattern is used by every
                // public method here.
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".SetFc)");
            }
        }

        /// <summary>
        /// 部材種別の断面のFc(柱・梁は指定した階の断面、他は先頭の断面)を返す
        /// </summary>
        /// <param name="part">部材種別</param>
        /// <param name="floor">階</param>
        public string GetFc(string part, string floor)
        {
            string fc = null;
            // FirstOrDefault returns the first matching section, so differing Fc values on one
            // floor are not reported.
            if (part == "柱") fc = m_SecColumns.Where(s => s.Floor == floor).Select(s => s.Fc).FirstOrDefault();
            else if (part == "梁") fc = m_SecBeams.Where(s => s.Floor == floor).Select(s => s.Fc).FirstOrDefault();
            else if (part == "壁") fc = m_SecWalls.Select(s => s.Fc).FirstOrDefault();
            else if (part == "スラブ") fc = m_SecSlabs.Select(s => s.Fc).FirstOrDefault();
            else if (part == "基礎") fc = m_SecFootings.Select(s => s.Fc).FirstOrDefault();
            // A missing match, a null Fc or an unknown part all come back as an empty string
            // rather than null.
            return fc ?? string.Empty;
        }

        /// <summary>
        /// 部材種別の断面で使われている鉄筋径(細い順)を返す
        /// </summary>
        /// <param name="part">部材種別</param>
        public string[] GetUsedBars(string part)
        {
            // Rebars are gathered through GetRebars, including those nested in Bar* properties;
            // empty bar names are dropped and duplicates merged before sorting by GetBarDiameter;
            // an unknown part yields an empty array.
            return GetSections(part).SelectMany(s => GetRebars(s, true)).Select(r => r.Value.Bar)
                .Where(b => b != string.Empty).Distinct().OrderBy(b => GetBarDiameter(b)).ToArray();
        }

        /// <summary>
        /// 部材種別の断面の鋼種を鉄筋径ごとに設定する
        /// </summary>
        /// <param name="part">部材種別</param>
        /// <param name="strengthArray">[0]:鉄筋径 [1]～[4]:鋼種(柱:主筋,帯筋,巾止筋 梁:主筋,肋筋,腹筋,巾止筋 壁・スラブ:共通 基礎:上端筋,下端筋,横筋)</param>
        /// <returns>設定した断面の数</returns>
        public int SetStrength(string part, List<string[]> strengthArray)
        {
            try
            {
                // With no slots (wall, slab, or any other part), every rebar uses column 1 of the
                // row.
                string[] slots = { };
                if (part == "柱") slots = new string[] { "MainBar", "BandBar", "SpacingBar" };
                else if (part == "梁") slots = new string[] { "MainBar", "StirrupBar", "WebBar", "SpacingBar" };
                else if (part == "基礎") slots = new string[] { "TopBar", "BottomBar", "MidBar" };

                int n = 0;
                foreach (object sec in GetSections(part))
                {
                    bool isUpd = false;
                    // GetRebars returns the Rebar objects held by the section, so setting Strength
                    // below changes the section itself.
                    foreach (KeyValuePair<string, Rebar> slot in GetRebars(sec, true))
                    {
                        // The row is chosen by bar diameter in column 0; if several rows share a
                        // diameter, the first one wins.
                        string[] row = strengthArray.Find(r => r[0] == slot.Value.Bar);
                        if (row == null) continue;
                        // 壁・スラブは共通の1列、他は鉄筋の種類の列
                        int col = 1;
                        // The slot is picked by property-name prefix, so "StirrupBar…" on a beam
                        // gives index 1 and col 2; FindIndex returns -1 for no prefix match,
                        // making col 0, which the next check skips. A row shorter than col+1
                        // throws, and the catch below rethrows it.
                        if (slots.Length > 0) col = Array.FindIndex(slots, s => slot.Key.StartsWith(s)) + 1;
                        // An empty cell leaves that rebar's existing strength unchanged.
                        if (col > 0 && row[col] != string.Empty)
                        {
                            slot.Value.Strength = row[col];
                            isUpd = true;
                        }
                    }
                    // n counts sections with at least one rebar changed, not rebars.
                    if (isUpd) n++;
                }
                return n;
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".SetStrength)");
            }
        }

        /// <summary>
        /// 指定した階の部材の断面にかぶりを設定する(柱:北,東,南,西 梁:上,右,下,左 壁:外,内 スラブ:上,下 基礎:上,下,横)
        /// </summary>
        /// <param name="dp">DrawingPanel</param>
        /// <param name="part">部材種別</param>
        /// <param name="floor">階(基礎は基礎の属する階のみ)</param>
        /// <param name="depth">かぶり</param>
        public void SetDepthCover(DrawingPanel dp, string part, string floor, float[] depth)
        {
            try
            {
                if (part == "柱")
                {
                    for (int i = 0; i < dp.Points.Count; i++)
                    {
                        // Columns on a floor are found by the layer name "Column_"+floor; points
                        // mapped to no section are skipped, and points sharing a section write the
                        // same values again.
                        SecColumn sec = (dp.Points[i].Layer == "Column_" + floor) ? GetSecColumn(dp.Points[i]) : null;
                        if (sec == null) continue;
                        // depth needs four entries here and for beams, two for walls and slabs,
                        // and three for footings; a shorter array throws, and the throw is
                        // rethrown below.
                        sec.Kn = depth[0]; sec.Ke = depth[1]; sec.Ks = depth[2]; sec.Kw = depth[3];
                    }
                }
                else if (part == "梁" || part == "壁")
                {
                    for (int i = 0; i < dp.Lines.Count; i++)
                    {
                        LineObject lo = dp.Lines[i];
                        // Beams and walls share one loop over lines; because part holds a single
                        // value, at most one of beam or wall can be non-null.
                        SecBeam beam = (part == "梁" && lo.Layer == "Beam_" + floor) ? GetSecBeam(lo) : null;
                        if (beam != null) { beam.Kt = depth[0]; beam.Kr = depth[1]; beam.Kb = depth[2]; beam.Kl = depth[3]; }
                        SecWall wall = (part == "壁" && lo.Layer == "Wall_" + floor) ? GetSecWall(lo) : null;
                        if (wall != null) { wall.Ko = depth[0]; wall.Ki = depth[1]; }
                    }
                }
                else
                {
                    // Any part other than column, beam or wall reaches this loop, and an
                    // unrecognised part matches nothing.
                    for (int i = 0; i < dp.Polygons.Count; i++)
                    {
                        PolygonObject po = dp.Polygons[i];
                        SecSlab slab = (part == "スラブ" && po.Layer == "Slab_" + floor) ? GetSecSlab(po) : null;
                        if (slab != null) { slab.Ku = depth[0]; slab.Kl = depth[1]; }
                        // Footings sit on the layer "Footing" with no floor suffix, so they are
                        // changed only when floor equals BaseFloor; for any other floor, nothing
                        // happens.
                        SecFooting footing = (part == "基礎" && po.Layer == "Footing" && floor == BaseFloor) ? GetSecFooting(po) : null;
                        if (footing != null) { footing.Kt = depth[0]; footing.Kb = depth[1]; footing.Ks = depth[2]; }
                    }
                }
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".SetDepthCover)");
            }
        }

        /// <summary>
        /// 指定した階の部材にふかしを設定する(柱:北,東,南,西 梁:上,右,下,左 壁:外,内)
        /// </summary>
        /// <param name="dp">DrawingPanel</param>
        /// <param name="part">部材種別</param>
        /// <param name="floor">階</param>
        /// <param name="depth">ふかし</param>
        public void SetThicknessAdd(DrawingPanel dp, string part, string floor, float[] depth)
        {
            try
            {
                if (part == "柱")
                {
                    for (int i = 0; i < dp.Points.Count; i++)
                    {
                        if (dp.Points[i].Layer != "Column_" + floor) continue;
                        // Unlike SetDepthCover, this writes per drawing object into its Info
                        // table, not into the section, so objects that share a section can differ.
                        InfoTable info = dp.Points[i].Info;
                        info.Set("AddNorth", depth[0]); info.Set("AddEast", depth[1]); info.Set("AddSouth", depth[2]); info.Set("AddWest", depth[3]);
                    }
                }
                // The line loop also runs for column and other parts, but only beam or wall layers
                // with the matching floor are changed.
                for (int i = 0; i < dp.Lines.Count; i++)
                {
                    InfoTable info = dp.Lines[i].Info;
                    if (part == "梁" && dp.Lines[i].Layer == "Beam_" + floor)
                    {
                        info.Set("AddTop", depth[0]); info.Set("AddRight", depth[1]); info.Set("AddBottom", depth[2]); info.Set("AddLeft", depth[3]);
                    }
                    else if (part == "壁" && dp.Lines[i].Layer == "Wall_" + floor)
                    {
                        // 外側は"Outside"の指定側(指定なしは左･上)
                        bool isRightOut = info.ContainsKey("Outside") && info["Outside"].ToString() == "右･下が外";
                        // depth[0] is always the outside value; for example, with Outside set to
                        // "右･下が外" and depth {50,20}, AddLeft becomes 20 and AddRight 50, and
                        // without it AddLeft is 50 and AddRight 20.
                        info.Set("AddLeft", isRightOut ? depth[1] : depth[0]);
                        info.Set("AddRight", isRightOut ? depth[0] : depth[1]);
                    }
                }
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".SetThicknessAdd)");
            }
        }

        /// <summary>
        /// スラブ筋を分割無しに変更できるか("標準"、"1方向2分割")
        /// </summary>
        /// <param name="sec">スラブ断面</param>
        public bool IsPossibleChangeSlab(SecSlab sec)
        {
            // Only these two forms have a split layout that ChangeSlabBarForm knows how to
            // collapse.
            return sec.BarForm == "標準" || sec.BarForm == "1方向2分割";
        }

        /// <summary>
        /// スラブ筋を分割無しに変更する("標準"は端部の配筋で"2方向"、"1方向2分割"は元端の配筋で"1方向")
        /// </summary>
        /// <param name="sec">スラブ断面</param>
        /// <param name="barForm">変更後の配筋形式(空文字は分割無しの形式)</param>
        public void ChangeSlabBarForm(SecSlab sec, string barForm)
        {
            try
            {
                // Any other bar form returns without changes, so callers can call this without
                // checking first.
                if (!IsPossibleChangeSlab(sec)) return;
                // isOneWay must be read before BarForm is overwritten below, because both the bar
                // copy and the default form depend on the old value.
                bool isOneWay = sec.BarForm == "1方向2分割";
                // The single layout takes BarBase from a one-way split and BarEdge from the
                // standard form.
                sec.BarDouble = isOneWay ? sec.BarBase : sec.BarEdge;
                // An empty barForm chooses "1方向" or "2方向" from the old form; a non-empty value is
                // stored as given.
                if (barForm == string.Empty) barForm = isOneWay ? "1方向" : "2方向";
                sec.BarForm = barForm;
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".ChangeSlabBarForm)");
            }
        }

        /// <summary>部材種別の断面のリスト</summary>
        private IEnumerable<object> GetSections(string part)
        {
            // The live lists are returned, so callers that change the items change the stored
            // sections.
            if (part == "柱") return m_SecColumns;
            if (part == "梁") return m_SecBeams;
            if (part == "壁") return m_SecWalls;
            if (part == "スラブ") return m_SecSlabs;
            if (part == "基礎") return m_SecFootings;
            // An unknown part gives an empty sequence, so callers loop over nothing instead of
            // failing.
            return new object[0];
        }

        /// <summary>断面(および配筋のプロパティ)の鉄筋をプロパティ名とともに返す</summary>
        private static List<KeyValuePair<string, Rebar>> GetRebars(object sec, bool withBar)
        {
            List<KeyValuePair<string, Rebar>> result = new List<KeyValuePair<string, Rebar>>();
            // Public instance properties are scanned by reflection, so a new Rebar property on a
            // section class is picked up without changing this method.
            foreach (PropertyInfo p in sec.GetType().GetProperties())
            {
                // Indexed properties are skipped, because GetValue with no index arguments cannot
                // read them.
                if (p.GetIndexParameters().Length > 0) continue;
                if (p.PropertyType == typeof(Rebar))
                {
                    Rebar bar = p.GetValue(sec, null) as Rebar;
                    if (bar != null) result.Add(new KeyValuePair<string, Rebar>(p.Name, bar));
                }
                else if (withBar && p.PropertyType.Namespace == "RcDesigner" && p.PropertyType.Name.StartsWith("Bar"))
                {
                    object bar = p.GetValue(sec, null);
                    if (bar != null) result.AddRange(GetRebars(bar, false));
                }
            }
            return result;
        }

        #endregion

        #region 定着

        /// <summary>
        /// 定着ファイル(*.Fix.xml)を読み込んだ表("Fix")を返す
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        public DataTable GetFixTable(string fileName)
        {
            DataSet ds = null;
            try
            {
                // The table schema is built before reading, so every column is a string and
                // ReadXml fills only these columns.
                ds = new DataSet("Rcd");
                DataTable dt = new DataTable("Fix");
                string[] cols = { "Member", "Position", "Destination", "Part", "Type", "A", "B", "C", "ReinforcedBar", "Order" };
                for (int i = 0; i < cols.Length; i++)
                {
                    DataColumn col = new DataColumn(cols[i], typeof(string));
                    // Only A, B and C have one-letter names; they default to "0" when a row leaves
                    // them out.
                    if (cols[i].Length == 1) col.DefaultValue = "0";
                    dt.Columns.Add(col);
                }
                ds.Tables.Add(dt);
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                using (XmlTextReader reader = new XmlTextReader(fs))
                {
                    // Without a resolver, the reader does not fetch external DTDs or entities
                    // named in the file.
                    reader.XmlResolver = null;
                    // IgnoreSchema loads data into the predefined "Fix" table and drops any inline
                    // schema and any data that does not fit it.
                    ds.ReadXml(reader, XmlReadMode.IgnoreSchema);
                }
                // The table is detached so it outlives the DataSet disposed in finally; a table
                // can belong to only one DataSet.
                ds.Tables.Remove(dt);
                return dt;
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".GetFixTable)");
            }
            finally
            {
                if (ds != null) ds.Dispose();
            }
        }

        /// <summary>
        /// 定着ファイル(*.Fix.xml)の定着のリストを返す
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        public List<Fix> GetFixList(string fileName)
        {
            List<Fix> list = new List<Fix>();
            DataTable dt = GetFixTable(fileName);
            // Missing non-default cells are DBNull, whose ToString gives an empty string, so every
            // Fix field is non-null.
            foreach (DataRow row in dt.Rows)
            {
                Fix fix = new Fix();
                fix.Member = row["Member"].ToString();
                fix.Position = row["Position"].ToString();
                fix.Destination = row["Destination"].ToString();
                fix.Part = row["Part"].ToString();
                fix.Type = row["Type"].ToString();
                fix.A = row["A"].ToString();
                fix.B = row["B"].ToString();
                fix.C = row["C"].ToString();
                fix.ReinforcedBar = row["ReinforcedBar"].ToString();
                list.Add(fix);
            }
            return list;
        }

        /// <summary>
        /// 全ての柱に定着(FixTop、FixBottom)を設定する
        /// </summary>
        /// <returns>設定した柱の数</returns>
        public int SetColumnFix(DrawingPanel dp, List<Fix> fixList)
        {
            try
            {
                int n = 0;
                for (int i = 0; i < dp.Points.Count; i++)
                {
                    PointObject po = dp.Points[i];
                    // Any layer containing "Column_" matches, so columns on all floors are
                    // processed in one call.
                    if (po.Layer.IndexOf("Column_") == -1) continue;
                    // The bool passed to GetColumnJoint picks the end (false for top, true for
                    // bottom); part is null, so Fix.Part is ignored for columns, and start/end are
                    // the literal markers "Start" and "End".
                    bool isUpd = SetFix(po, "FixTop", fixList, "柱", "上端", GetColumnJoint(dp, po, false), null, "Start", "End");
                    // A compound |= always evaluates its right side, so the bottom is set even
                    // when the top already matched.
                    isUpd |= SetFix(po, "FixBottom", fixList, "柱", "下端", GetColumnJoint(dp, po, true), null, "Start", "End");
                    if (isUpd) n++;
                }
                return n;
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".SetColumnFix)");
            }
        }

        /// <summary>
        /// 全ての梁に定着(FixLeftTop、FixLeftBottom、FixRightTop、FixRightBottom)を設定する
        /// </summary>
        /// <returns>設定した梁の数</returns>
        public int SetBeamFix(DrawingPanel dp, List<Fix> fixList)
        {
            try
            {
                int n = 0;
                for (int i = 0; i < dp.Lines.Count; i++)
                {
                    LineObject lo = dp.Lines[i];
                    if (lo.Layer.IndexOf("Beam_") == -1) continue;
                    bool isUpd = false;
                    // j == 0 is the left end, asking GetBeamJoint with true; both ends use the
                    // position "左右端", and top and bottom bars are told apart only by part.
                    for (int j = 0; j < 2; j++)
                    {
                        string key = (j == 0) ? "FixLeft" : "FixRight";
                        string destination = GetBeamJoint(dp, lo, j == 0);
                        isUpd |= SetFix(lo, key + "Top", fixList, "梁", "左右端", destination, "上端筋", "Start", "End");
                        isUpd |= SetFix(lo, key + "Bottom", fixList, "梁", "左右端", destination, "下端筋", "Start", "End");
                    }
                    if (isUpd) n++;
                }
                return n;
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".SetBeamFix)");
            }
        }

        /// <summary>
        /// 全ての壁に定着(FixTopOut～FixRightIn)を設定する
        /// </summary>
        /// <returns>設定した壁の数</returns>
        public int SetWallFix(DrawingPanel dp, List<Fix> fixList)
        {
            try
            {
                int n = 0;
                for (int i = 0; i < dp.Lines.Count; i++)
                {
                    LineObject lo = dp.Lines[i];
                    if (lo.Layer.IndexOf("Wall_") == -1) continue;
                    SecWall sec = GetSecWall(lo);
                    // A wall with no section is treated as double-layered, so it gets both outside
                    // and inside fixes.
                    bool isSingle = sec != null && sec.IsSingle;
                    string length = lo.GetLength().ToString();
                    string height = "0";
                    // Height is Z3 minus Z0 when both are present, for example 3000 - 0 gives
                    // "3000"; otherwise it stays "0".
                    if (lo.Info.ContainsKey("Z0") && lo.Info.ContainsKey("Z3"))
                        height = (Convert.ToSingle(lo.Info["Z3"]) - Convert.ToSingle(lo.Info["Z0"])).ToString();

                    string[] keys = { "FixTop", "FixBottom", "FixLeft", "FixRight" };
                    string[] positions = { "上端", "下端", "左右端", "左右端" };
                    string[] destinations = new string[4];
                    // The top edge asks GetWallJointBeams with false and the bottom with true; an
                    // edge with no beam is recorded as "無し".
                    destinations[0] = GetWallJointBeams(dp, lo, false).Count > 0 ? "梁" : "無し";
                    destinations[1] = GetWallJointBeams(dp, lo, true).Count > 0 ? "梁" : "無し";
                    for (int j = 2; j < 4; j++)
                    {
                        destinations[j] = "無し";
                        // Columns are checked before walls, so an end touching both is recorded as
                        // "柱".
                        if (GetWallJointColumn(dp, lo, j == 2) != null) destinations[j] = "柱";
                        else if (GetWallJointWall(dp, lo, j == 2).Count > 0) destinations[j] = "壁";
                    }

                    bool isUpd = false;
                    for (int j = 0; j < 4; j++)
                    {
                        // Top and bottom fixes run along the wall's length, and left and right
                        // fixes along its height, so the end value is chosen by edge.
                        string end = (j < 2) ? length : height;
                        isUpd |= SetFix(lo, keys[j] + "Out", fixList, "壁", positions[j], destinations[j], "外側筋", "0", end);
                        if (!isSingle)
                            isUpd |= SetFix(lo, keys[j] + "In", fixList, "壁", positions[j], destinations[j], "内側筋", "0", end);
                    }
                    if (isUpd) n++;
                }
                return n;
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".SetWallFix)");
            }
        }

        /// <summary>
        /// 全てのスラブに定着(FixNorthUpper～FixWestLower)を設定する。梁の向こうにスラブがない場合は"端梁"
        /// </summary>
        /// <returns>設定したスラブの数</returns>
        public int SetSlabFix(DrawingPanel dp, List<Fix> fixList)
        {
            try
            {
                int n = 0;
                for (int i = 0; i < dp.Polygons.Count; i++)
                {
                    PolygonObject po = dp.Polygons[i];
                    if (po.Layer.IndexOf("Slab_") == -1) continue;
                    SecSlab sec = GetSecSlab(po);
                    bool isSingle = sec != null && sec.IsSingle;
                    string[] directions = { "North", "South", "East", "West" };
                    // sides lines up with directions: North is TopSide, South BottomSide, East
                    // RightSide and West LeftSide.
                    LineObject[] sides = { po.TopSide, po.BottomSide, po.RightSide, po.LeftSide };
                    bool isUpd = false;
                    for (int j = 0; j < 4; j++)
                    {
                        string destination = "無し";
                        // With a beam on that side, a neighbouring slab beyond it gives "梁" and no
                        // neighbour gives "端梁"; with no beam, the value stays "無し".
                        if (GetSlabJointBeams(dp, po, directions[j]).Count > 0)
                            destination = GetNeighborSlabs(dp, po, directions[j]).Count > 0 ? "梁" : "端梁";
                        // The bounding size is the fallback (Width for north and south, Height for
                        // east and west); a side line, when present, replaces it with its length
                        // rounded by the "0" format, for example 3600.4 becomes "3600".
                        string end = (j < 2) ? po.MaxSize.Width.ToString() : po.MaxSize.Height.ToString();
                        if (sides[j] != null) end = sides[j].GetLength().ToString("0");
                        isUpd |= SetFix(po, "Fix" + directions[j] + "Upper", fixList, "スラブ", "端部", destination, "上端筋", "0", end);
                        if (!isSingle)
                            isUpd |= SetFix(po, "Fix" + directions[j] + "Lower", fixList, "スラブ", "端部", destination, "下端筋", "0", end);
                    }
                    if (isUpd) n++;
                }
                return n;
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".SetSlabFix)");
            }
        }

        /// <summary>
        /// 一致する定着があれば"定着先,始点,終点,形式,a,b,c,補強筋"をInfoに設定する
        /// </summary>
        /// <param name="part">部位(nullは部位を問わない)</param>
        private static bool SetFix(DrawingObject obj, string key, List<Fix> fixList, string member, string position, string destination, string part, string start, string end)
        {
            // The first matching entry in file order wins; a null part matches any Fix.Part.
            Fix fix = fixList.Find(f => f.Member == member && f.Position == position && f.Destination == destination && (part == null || f.Part == part));
            // With no match, the key is left as it was, so an earlier value stays in Info.
            if (fix == null) return false;
            // The stored value is a positional CSV string: destination, start, end, type, a, b, c,
            // reinforcing bar; any existing value for the key is overwritten.
            obj.Info.Set(key, destination + "," + start + "," + end + "," + fix.Type + "," + fix.A + "," + fix.B + "," + fix.C + "," + fix.ReinforcedBar);
            return true;
        }

        #endregion

        #region 断面ファイル

        /// <summary>
        /// 断面ファイル(&lt;名前&gt;_sec.xml)に全ての断面リストを書き込む
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        public void WriteSection(string fileName)
        {
            try
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                // FileMode.Create truncates an existing file, so the file holds only what this
                // call writes.
                using (FileStream fs = new FileStream(fileName, FileMode.Create))
                using (XmlWriter writer = XmlWriter.Create(fs, settings))
                {
                    // The five lists are serialized one after another inside a "Sections" wrapper
                    // element; ReadSection depends on exactly this order.
                    writer.WriteStartElement("Sections");
                    new XmlSerializer(typeof(List<SecColumn>)).Serialize(writer, m_SecColumns);
                    new XmlSerializer(typeof(List<SecBeam>)).Serialize(writer, m_SecBeams);
                    new XmlSerializer(typeof(List<SecWall>)).Serialize(writer, m_SecWalls);
                    new XmlSerializer(typeof(List<SecSlab>)).Serialize(writer, m_SecSlabs);
                    new XmlSerializer(typeof(List<SecFooting>)).Serialize(writer, m_SecFootings);
                    writer.WriteEndElement();
                }
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".WriteSection)");
            }
        }

        /// <summary>
        /// 断面ファイル(&lt;名前&gt;_sec.xml)から全ての断面リストを読み込む
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        public void ReadSection(string fileName)
        {
            try
            {
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                using (XmlReader reader = XmlReader.Create(fs))
                {
                    // ReadStartElement throws if the root is not "Sections", before any list is
                    // touched.
                    reader.ReadStartElement("Sections");
                    // The order must match WriteSection; if a later list fails, the earlier lists
                    // are already replaced and the later ones keep their old content.
                    ReadSectionList(reader, m_SecColumns);
                    ReadSectionList(reader, m_SecBeams);
                    ReadSectionList(reader, m_SecWalls);
                    ReadSectionList(reader, m_SecSlabs);
                    ReadSectionList(reader, m_SecFootings);
                }
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".ReadSection)");
            }
        }

        /// <summary>断面リストを読み込んで置き換える</summary>
        private static void ReadSectionList<T>(XmlReader reader, List<T> list)
        {
            // MoveToContent skips whitespace between lists, so the deserializer starts on the next
            // list's element.
            reader.MoveToContent();
            // Deserialization finishes before the list is cleared, so a failure leaves this list
            // unchanged.
            List<T> secs = (List<T>)new XmlSerializer(typeof(List<T>)).Deserialize(reader);
            // Clearing and refilling keeps the same list instance, so other code holding the m_Sec
            // lists sees the new sections.
            list.Clear();
            list.AddRange(secs);
        }

        #endregion
    }
}
