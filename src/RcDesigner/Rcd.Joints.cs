/*
 * Answers geometric questions about the members in a DrawingPanel: which members lie on or cross a
 * base line, which floors a member spans, and which columns, beams, walls, footings and slabs
 * meet. Members are told apart by layer name ("Column_", "Beam_", "Wall_" plus a floor, or
 * "Footing"), and floor-bound searches also accept a matching entry in the comma-separated
 * SubLayer. Floor neighbours come from GetFloorList, GetFloor and GetFloorLevel, so the floor list
 * must be set before these searches give floor-aware results. The geometry helpers at the end
 * measure in drawing units, and most tests allow 1 unit of tolerance. GetColumnJoint and
 * GetBeamJoint summarise the joint searches as a single word, checked in a fixed priority.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SYRALIO;

namespace RcDesigner
{
    /// <summary>
    /// グローバルクラスです(通り芯上の部材と部材の取合い)
    /// </summary>
    public partial class Rcd : IDisposable
    {
        #region 通り芯上の部材

        /// <summary>
        /// 通り芯に掛かる柱(全ての階)を返す
        /// </summary>
        /// <param name="dp">DrawingPanel</param>
        /// <param name="baseLine">通り芯</param>
        public List<PointObject> GetColumns(DrawingPanel dp, LineObject baseLine)
        {
            List<PointObject> result = new List<PointObject>();
            for (int i = 0; i < dp.Points.Count; i++)
            {
                PointObject po = dp.Points[i];
                // Matches columns on every floor; the base line counts as an infinite line, so its
                // own ends do not limit the test.
                if (po.Layer.IndexOf("Column_") != -1 && IsCrossed(po.ToPolygonObject().Points, baseLine, 1f))
                    result.Add(po);
            }
            return result;
        }

        /// <summary>
        /// 通り芯上の梁(isCrossがTrueの場合は通り芯と交差する梁)を返す
        /// </summary>
        /// <param name="dp">DrawingPanel</param>
        /// <param name="baseLine">通り芯</param>
        /// <param name="isCross">交差する梁の場合True</param>
        public List<LineObject> GetBeams(DrawingPanel dp, LineObject baseLine, bool isCross)
        {
            List<LineObject> result = new List<LineObject>();
            for (int i = 0; i < dp.Lines.Count; i++)
            {
                LineObject lo = dp.Lines[i];
                if (lo.Layer.IndexOf("Beam_") == -1) continue;
                // A parallel beam counts as on the line when its midpoint is within half its
                // thickness, or within 1 when thinner than 2; a beam 300 thick qualifies up to 150
                // away.
                if (!isCross && lo.IsParallel(baseLine) && Math.Abs(GetSignedDistance(lo.MidPoint, baseLine)) <= Math.Max(lo.Thickness / 2f, 1f))
                    result.Add(lo);
                else if (isCross && !lo.IsParallel(baseLine) && IsCrossed(new PointF[] { lo.Start, lo.End }, baseLine, 1f))
                    result.Add(lo);
            }
            return result;
        }

        /// <summary>
        /// 通り芯からtolerance以内にある通り芯方向の壁を返す
        /// </summary>
        /// <param name="dp">DrawingPanel</param>
        /// <param name="baseLine">通り芯</param>
        /// <param name="tolerance">通り芯からの距離</param>
        public List<LineObject> GetWalls(DrawingPanel dp, LineObject baseLine, float tolerance)
        {
            List<LineObject> result = new List<LineObject>();
            for (int i = 0; i < dp.Lines.Count; i++)
            {
                LineObject lo = dp.Lines[i];
                // Unlike GetBeams, the caller sets the distance limit, and walls crossing the line
                // are not returned.
                if (lo.Layer.IndexOf("Wall_") != -1 && lo.IsParallel(baseLine) && Math.Abs(GetSignedDistance(lo.MidPoint, baseLine)) <= tolerance)
                    result.Add(lo);
            }
            return result;
        }

        /// <summary>
        /// 通り芯に掛かる基礎を返す
        /// </summary>
        /// <param name="dp">DrawingPanel</param>
        /// <param name="baseLine">通り芯</param>
        public List<PolygonObject> GetFootings(DrawingPanel dp, LineObject baseLine)
        {
            List<PolygonObject> result = new List<PolygonObject>();
            for (int i = 0; i < dp.Polygons.Count; i++)
            {
                PolygonObject po = dp.Polygons[i];
                // The layer must equal "Footing" exactly; footings are not split by floor.
                if (po.Layer == "Footing" && IsCrossed(po.Points, baseLine, 1f))
                    result.Add(po);
            }
            return result;
        }

        /// <summary>
        /// スラブの周囲(distance以内)の通り芯を、スラブの左下の頂点を原点とする座標に移して返す
        /// </summary>
        /// <param name="dp">DrawingPanel</param>
        /// <param name="slab">スラブ</param>
        /// <param name="distance">スラブからの距離</param>
        public List<LineObject> GetBaseLineOfSlab(DrawingPanel dp, PolygonObject slab, float distance)
        {
            List<LineObject> result = new List<LineObject>();
            // The first point of GetOrderedPoints becomes the origin of the returned lines.
            PointF origin = slab.GetOrderedPoints()[0];
            for (int i = 0; i < dp.BaseLines.Count; i++)
            {
                LineObject lo = dp.BaseLines[i];
                if (lo.Layer != "BaseLine") continue;
                // Only horizontal and vertical base lines qualify, within distance of the slab's
                // bounding box; inclined lines are never returned.
                bool near = (lo.IsHorizontal && slab.Ymin - distance <= lo.Sy && lo.Sy <= slab.Ymax + distance)
                    || (lo.IsVertical && slab.Xmin - distance <= lo.Sx && lo.Sx <= slab.Xmax + distance);
                if (near)
                {
                    // The clone is moved so the panel's own base lines stay where they are.
                    LineObject line = lo.Clone();
                    line.Move(-origin.X, -origin.Y);
                    result.Add(line);
                }
            }
            return result;
        }

        #endregion

        #region 部材の階

        /// <summary>
        /// 柱が通る階(下から順)を返す
        /// </summary>
        /// <param name="column">柱</param>
        public string[] GetColumnFloor(PointObject column)
        {
            return GetMemberFloors(column, "SZ", "EZ");
        }

        /// <summary>
        /// 壁が通る階(下から順)を返す
        /// </summary>
        /// <param name="wall">壁</param>
        public string[] GetWallFloor(LineObject wall)
        {
            return GetMemberFloors(wall, "Z0", "Z3");
        }

        /// <summary>下端と上端のレベル("階|高さ"、なければzBottom、zTopの値)の間にある階</summary>
        private string[] GetMemberFloors(DrawingObject obj, string zBottom, string zTop)
        {
            // Each level comes from "階|高さ" text if present, otherwise from the numeric key given.
            float? zb = GetInfoLevel(obj, "BottomLevel", zBottom);
            float? zt = GetInfoLevel(obj, "TopLevel", zTop);
            // Without both levels or any floors, the member reports its single floor from Info or
            // layer.
            if (zb == null || zt == null || m_FloorList.Count == 0) return new string[] { GetMemberFloor(obj) };
            float lb = GetFloorLevel(GetFloor(zb.Value));
            float lt = GetFloorLevel(GetFloor(zt.Value));
            // Both levels snap to their nearest floors and every floor between them is returned in
            // ascending order; with floors at 0, 3.5 and 7, levels 0.1 and 6.8 give all three, and
            // a bottom above the top gives an empty array.
            return m_FloorList.Where(f => lb <= f.Level && f.Level <= lt).OrderBy(f => f.Level).Select(f => f.Name).ToArray();
        }

        /// <summary>Infoのレベル("階|高さ"の文字列、なければ数値のキー)</summary>
        private float? GetInfoLevel(DrawingObject obj, string key, string zKey)
        {
            if (obj.Info.ContainsKey(key))
            {
                // "2F|-50" yields the level of 2F plus -50; text that does not split into exactly
                // two parts falls through to the numeric key.
                string[] s = obj.Info[key].ToString().Split('|');
                if (s.Length == 2) return GetLevel(s[0], s[1]);
            }
            if (obj.Info.ContainsKey(zKey)) return Convert.ToSingle(obj.Info[zKey]);
            return null;
        }

        /// <summary>一つ上(isUpperがFalseの場合は一つ下)の階。ない場合は空文字</summary>
        private string GetNextFloor(string floor, bool isUpper)
        {
            // Steps through floors in ascending level; an unknown floor or a step past either end
            // gives an empty string.
            List<string> floors = GetFloorList(SortOrder.Ascending);
            int index = floors.IndexOf(floor);
            if (index == -1) return string.Empty;
            index += isUpper ? 1 : -1;
            if (index < 0 || index >= floors.Count) return string.Empty;
            return floors[index];
        }

        /// <summary>柱の上の階(柱頭の取合いの階)</summary>
        private string GetColumnTopFloor(PointObject column)
        {
            string[] floors = GetColumnFloor(column);
            // A column spanning several floors meets the next structure at the highest floor of
            // its span; a single-floor column meets it on the floor above its own.
            if (floors.Length > 1) return floors[floors.Length - 1];
            return GetNextFloor(GetMemberFloor(column), true);
        }

        /// <summary>部材が指定した階に表示されるか(レイヤまたはサブレイヤ)</summary>
        private static bool IsOnFloor(DrawingObject obj, string prefix, string floor)
        {
            if (obj.Layer == prefix + floor) return true;
            // Commas are wrapped round both sides so "Beam_1" does not match inside
            // ",Beam_12,Beam_2,".
            return ("," + obj.SubLayer + ",").IndexOf("," + prefix + floor + ",") != -1;
        }

        #endregion

        #region 部材の取合い

        /// <summary>
        /// 柱頭(isBottomがTrueの場合は柱脚)に取り合う梁を返す
        /// </summary>
        /// <param name="dp">DrawingPanel</param>
        /// <param name="column">柱</param>
        /// <param name="isBottom">柱脚の場合True</param>
        public LineObject GetColumnJointBeam(DrawingPanel dp, PointObject column, bool isBottom)
        {
            // Only the first beam found in panel order is returned.
            string floor = isBottom ? GetMemberFloor(column) : GetColumnTopFloor(column);
            PolygonObject pc = column.ToPolygonObject();
            for (int i = 0; i < dp.Lines.Count; i++)
            {
                LineObject lo = dp.Lines[i];
                if (IsOnFloor(lo, "Beam_", floor) && IsJoint(pc, column.Point, lo))
                    return lo;
            }
            return null;
        }

        /// <summary>
        /// 柱の上(isBottomがTrueの場合は下)の階の柱を返す
        /// </summary>
        /// <param name="dp">DrawingPanel</param>
        /// <param name="column">柱</param>
        /// <param name="isBottom">下の柱の場合True</param>
        public PointObject GetColumnJointColumn(DrawingPanel dp, PointObject column, bool isBottom)
        {
            // Below means the floor under the column's own floor; above uses the same top floor as
            // GetColumnJointBeam.
            string floor = isBottom ? GetNextFloor(GetMemberFloor(column), false) : GetColumnTopFloor(column);
            PolygonObject pc = column.ToPolygonObject();
            for (int i = 0; i < dp.Points.Count; i++)
            {
                PointObject po = dp.Points[i];
                // The column itself is skipped, and overlap is tested both ways, so either centre
                // lying within 1 of the other column counts.
                if (po != column && IsOnFloor(po, "Column_", floor)
                    && (IsInside(pc, po.Point, 1f) || IsInside(po.ToPolygonObject(), column.Point, 1f)))
                    return po;
            }
            return null;
        }

        /// <summary>
        /// 柱脚の基礎を返す
        /// </summary>
        /// <param name="dp">DrawingPanel</param>
        /// <param name="column">柱</param>
        public PolygonObject GetColumnJointFooting(DrawingPanel dp, PointObject column)
        {
            for (int i = 0; i < dp.Polygons.Count; i++)
            {
                PolygonObject po = dp.Polygons[i];
                if (po.Layer == "Footing" && IsInside(po, column.Point, 1f))
                    return po;
            }
            return null;
        }

        /// <summary>
        /// 柱に取り合う梁(柱の通る階の全て)を返す
        /// </summary>
        /// <param name="dp">DrawingPanel</param>
        /// <param name="column">柱</param>
        public List<LineObject> GetBeamsJointColumn(DrawingPanel dp, PointObject column)
        {
            List<LineObject> result = new List<LineObject>();
            List<string> floors = GetColumnFloor(column).ToList();
            // Adds the floor the top meets; for a multi-floor column that name is already in the
            // list, which does not affect Exists.
            floors.Add(GetColumnTopFloor(column));
            PolygonObject pc = column.ToPolygonObject();
            for (int i = 0; i < dp.Lines.Count; i++)
            {
                LineObject lo = dp.Lines[i];
                if (floors.Exists(f => IsOnFloor(lo, "Beam_", f)) && IsJoint(pc, column.Point, lo))
                    result.Add(lo);
            }
            return result;
        }

        /// <summary>
        /// 梁の左端(isLeftがFalseの場合は右端)の柱を返す(梁の下の階の柱を優先)
        /// </summary>
        /// <param name="dp">DrawingPanel</param>
        /// <param name="beam">梁(壁も可)</param>
        /// <param name="isLeft">左端の場合True</param>
        public PointObject GetBeamJointColumn(DrawingPanel dp, LineObject beam, bool isLeft)
        {
            string floor = GetMemberFloor(beam);
            // The floor below is searched first, so a beam sitting on a column below is preferred
            // over one hanging from a column above; walls search only their own floor.
            string[] floors = { GetNextFloor(floor, false), floor };
            if (beam.Layer.IndexOf("Wall_") != -1) floors = new string[] { floor };
            PointF end = isLeft ? beam.Left : beam.Right;
            for (int j = 0; j < floors.Length; j++)
            {
                for (int i = 0; i < dp.Points.Count; i++)
                {
                    PointObject po = dp.Points[i];
                    // The first column whose outline holds the chosen end within 1 unit is
                    // returned.
                    if (IsOnFloor(po, "Column_", floors[j]) && IsInside(po.ToPolygonObject(), end, 1f))
                        return po;
                }
            }
            return null;
        }

        /// <summary>
        /// 梁の左端(isLeftがFalseの場合は右端)に取り合う同じ階の梁を返す
        /// </summary>
        /// <param name="dp">DrawingPanel</param>
        /// <param name="beam">梁</param>
        /// <param name="isLeft">左端の場合True</param>
        public List<LineObject> GetBeamJointBeam(DrawingPanel dp, LineObject beam, bool isLeft)
        {
            return GetEndJointLines(dp, beam, isLeft);
        }

        /// <summary>
        /// 壁の左端(isLeftがFalseの場合は右端)の柱を返す
        /// </summary>
        /// <param name="dp">DrawingPanel</param>
        /// <param name="wall">壁</param>
        /// <param name="isLeft">左端の場合True</param>
        public PointObject GetWallJointColumn(DrawingPanel dp, LineObject wall, bool isLeft)
        {
            return GetBeamJointColumn(dp, wall, isLeft);
        }

        /// <summary>
        /// 壁の左端(isLeftがFalseの場合は右端)に取り合う同じ階の壁を返す
        /// </summary>
        /// <param name="dp">DrawingPanel</param>
        /// <param name="wall">壁</param>
        /// <param name="isLeft">左端の場合True</param>
        public List<LineObject> GetWallJointWall(DrawingPanel dp, LineObject wall, bool isLeft)
        {
            return GetEndJointLines(dp, wall, isLeft);
        }

        /// <summary>
        /// 壁の下端(isLowerがFalseの場合は上端)に沿う梁を返す
        /// </summary>
        /// <param name="dp">DrawingPanel</param>
        /// <param name="wall">壁</param>
        /// <param name="isLower">下端の場合True</param>
        public List<LineObject> GetWallJointBeams(DrawingPanel dp, LineObject wall, bool isLower)
        {
            List<LineObject> result = new List<LineObject>();
            string floor = GetMemberFloor(wall);
            // The upper edge uses the beams one floor up.
            if (!isLower) floor = GetNextFloor(floor, true);
            for (int i = 0; i < dp.Lines.Count; i++)
            {
                LineObject lo = dp.Lines[i];
                if (!IsOnFloor(lo, "Beam_", floor) || !lo.IsParallel(wall)) continue;
                float d = GetDistance(wall.MidPoint, lo.Start, lo.End, false);
                // The first test keeps the beam within half the summed thicknesses (beam 300, wall
                // 180 gives 240); the second keeps the wall midpoint's projection on the beam
                // segment, since segment and line distances then agree within 1.
                if (d <= (lo.Thickness + wall.Thickness) / 2f && Math.Abs(d - GetDistance(wall.MidPoint, lo.Start, lo.End, true)) < 1f)
                    result.Add(lo);
            }
            return result;
        }

        /// <summary>
        /// スラブの指定した方向("North"、"South"、"East"、"West")の辺に沿う同じ階の梁を返す
        /// </summary>
        /// <param name="dp">DrawingPanel</param>
        /// <param name="slab">スラブ</param>
        /// <param name="direction">方向</param>
        public List<LineObject> GetSlabJointBeams(DrawingPanel dp, PolygonObject slab, string direction)
        {
            List<LineObject> result = new List<LineObject>();
            string floor = GetMemberFloor(slab);
            for (int i = 0; i < dp.Lines.Count; i++)
            {
                LineObject lo = dp.Lines[i];
                if (!IsOnFloor(lo, "Beam_", floor)) continue;
                // The edge may be off the beam axis by half the beam width plus 1.
                float tol = lo.Thickness / 2f + 1f;
                bool chk = false;
                // Only horizontal or vertical beams are tested, so inclined beams and unknown
                // direction strings give no match.
                if (lo.IsHorizontal && (direction == "North" || direction == "South"))
                {
                    float y = (direction == "North") ? slab.Ymax : slab.Ymin;
                    // Needs more than 1 unit of overlap along the edge; slab x 0 to 6000 and beam
                    // x 5000 to 9000 overlap by 1000.
                    chk = Math.Abs(lo.Sy - y) <= tol && Math.Min(Math.Max(lo.Sx, lo.Ex), slab.Xmax) - Math.Max(Math.Min(lo.Sx, lo.Ex), slab.Xmin) > 1f;
                }
                else if (lo.IsVertical && (direction == "East" || direction == "West"))
                {
                    float x = (direction == "East") ? slab.Xmax : slab.Xmin;
                    chk = Math.Abs(lo.Sx - x) <= tol && Math.Min(Math.Max(lo.Sy, lo.Ey), slab.Ymax) - Math.Max(Math.Min(lo.Sy, lo.Ey), slab.Ymin) > 1f;
                }
                if (chk) result.Add(lo);
            }
            return result;
        }

        /// <summary>
        /// 柱頭(isBottomがTrueの場合は柱脚)の取合い("柱"、"梁"、"基礎"、"無し")を返す
        /// </summary>
        /// <param name="dp">DrawingPanel</param>
        /// <param name="column">柱</param>
        /// <param name="isBottom">柱脚の場合True</param>
        public string GetColumnJoint(DrawingPanel dp, PointObject column, bool isBottom)
        {
            // Priority is column, then footing (foot only), then beam; a column base over both a
            // footing and a column below reports "柱".
            if (GetColumnJointColumn(dp, column, isBottom) != null) return "柱";
            if (isBottom && GetColumnJointFooting(dp, column) != null) return "基礎";
            if (GetColumnJointBeam(dp, column, isBottom) != null) return "梁";
            return "無し";
        }

        /// <summary>
        /// 梁の左端(isLeftがFalseの場合は右端)の取合い("柱"、"梁"、"無し")を返す
        /// </summary>
        /// <param name="dp">DrawingPanel</param>
        /// <param name="beam">梁</param>
        /// <param name="isLeft">左端の場合True</param>
        public string GetBeamJoint(DrawingPanel dp, LineObject beam, bool isLeft)
        {
            if (GetBeamJointColumn(dp, beam, isLeft) != null) return "柱";
            // A column at the end wins over a beam meeting it there.
            if (GetBeamJointBeam(dp, beam, isLeft).Count > 0) return "梁";
            return "無し";
        }

        /// <summary>線部材の端部が幅の中にある同じレイヤの線部材</summary>
        private List<LineObject> GetEndJointLines(DrawingPanel dp, LineObject line, bool isLeft)
        {
            List<LineObject> result = new List<LineObject>();
            PointF end = isLeft ? line.Left : line.Right;
            for (int i = 0; i < dp.Lines.Count; i++)
            {
                LineObject lo = dp.Lines[i];
                // Only the exact same layer counts, not SubLayer; any line whose segment passes
                // within half its thickness plus 1 of the end is included, not just lines ending
                // there.
                if (lo != line && lo.Layer == line.Layer && GetDistance(end, lo.Start, lo.End, false) <= lo.Thickness / 2f + 1f)
                    result.Add(lo);
            }
            return result;
        }

        /// <summary>梁が柱に取り合うか(梁端が柱の中にあるか、柱芯が梁幅の中にある)</summary>
        private static bool IsJoint(PolygonObject column, PointF center, LineObject beam)
        {
            // Also catches beams passing through the column, whose ends lie outside it but whose
            // width covers the column centre.
            return IsInside(column, beam.Start, 1f) || IsInside(column, beam.End, 1f)
                || GetDistance(center, beam.Start, beam.End, false) <= beam.Thickness / 2f;
        }

        #endregion

        #region 幾何

        /// <summary>点と線分(infiniteがTrueの場合は直線)の距離</summary>
        private static float GetDistance(PointF p, PointF a, PointF b, bool infinite)
        {
            float dx = b.X - a.X;
            float dy = b.Y - a.Y;
            float len2 = dx * dx + dy * dy;
            // t is the projection of p onto a-b as a fraction of the segment; a zero-length
            // segment uses t = 0, giving the distance to a.
            float t = (len2 == 0) ? 0 : ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / len2;
            // Clamping to 0 to 1 measures to the segment; for a (0,0), b (10,0), p (15,3) the
            // segment gives about 5.83 and the infinite line gives 3.
            if (!infinite) t = Math.Max(0f, Math.Min(1f, t));
            float qx = a.X + dx * t - p.X;
            float qy = a.Y + dy * t - p.Y;
            return (float)Math.Sqrt(qx * qx + qy * qy);
        }

        /// <summary>点の直線からの符号付き距離(線の左側が正)</summary>
        private static float GetSignedDistance(PointF p, LineObject line)
        {
            float dx = line.Ex - line.Sx;
            float dy = line.Ey - line.Sy;
            // The cross product divided by the line length is positive on the left going Start to
            // End; line (0,0) to (10,0) and p (3,2) give +2.
            return (dx * (p.Y - line.Sy) - dy * (p.X - line.Sx)) / (float)Math.Sqrt(dx * dx + dy * dy);
        }

        /// <summary>点群が直線の両側に(tolerance以内で)掛かるか</summary>
        private static bool IsCrossed(PointF[] points, LineObject line, float tolerance)
        {
            float[] d = points.Select(p => GetSignedDistance(p, line)).ToArray();
            // True when points lie on both sides or any point is within tolerance; distances {-5,
            // 3} cross, but {2, 6} with tolerance 1 do not.
            return d.Min() <= tolerance && d.Max() >= -tolerance;
        }

        /// <summary>点が多角形の中または辺からtolerance以内にあるか</summary>
        private static bool IsInside(PolygonObject polygon, PointF p, float tolerance)
        {
            PointF[] ps = polygon.Points;
            bool inside = false;
            for (int i = 0, j = ps.Length - 1; i < ps.Length; j = i++)
            {
                // Points within tolerance of any edge count as inside before the even-odd test.
                if (GetDistance(p, ps[i], ps[j], false) <= tolerance) return true;
                // Even-odd ray cast toward +X; the division runs only when the edge's ends are on
                // opposite sides of p.Y, so its divisor is never zero.
                if ((ps[i].Y > p.Y) != (ps[j].Y > p.Y) && p.X < (ps[j].X - ps[i].X) * (p.Y - ps[i].Y) / (ps[j].Y - ps[i].Y) + ps[i].X)
                    inside = !inside;
            }
            return inside;
        }

        #endregion
    }
}
