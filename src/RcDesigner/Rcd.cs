/*
 * Finds slab, beam and wall neighbours on a drawing panel, measures rebar and builds 3D rebar
 * solids from bent polylines, and fills default rebar settings into section and drawing data in
 * bulk. GetBarLength and GetBar3D share one geometry pass: each Line3D polyline is projected onto
 * one plane, every corner is rounded with a bend radius taken from the first segment, and straight
 * parts are trimmed by the tangent length of each bend. The Set* methods walk the section lists
 * (m_SecColumns, m_SecBeams, m_SecWalls, m_SecSlabs, m_SecFootings) or the panel's wall lines,
 * change the stored objects, and return how many sections or walls were touched. SetBeamSpacingBar
 * only acts where NofWeb is already positive, so running SetBeamWebBar first decides which beam
 * positions get spacing bars. Most methods rethrow failures as ApplicationException, some with the
 * class and method name added, while GetBar3D returns an empty list instead.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Text;

namespace RcDesigner
{
	public partial class Rcd : IDisposable
	{
        /// <summary>
        /// 指定された床が指定された方向へ接しているか調べる
        /// </summary>
        /// <param name="dp">DrawingPanel</param>
        /// <param name="slab">床</param>
        /// <param name="direction">方向</param>
        /// <param name="minDistance">最小距離</param>
        public List<SYRALIO.PolygonObject> GetNeighborSlabs(SYRALIO.DrawingPanel dp, SYRALIO.PolygonObject slab, string direction, float minDistance = 10)
        {
            try
            {
                // Stays empty, and is returned as is, when the slab has no joint beam on the
                // requested side.
                List<SYRALIO.PolygonObject> result = new List<SYRALIO.PolygonObject>();

                SYRALIO.LineObject seLine = null;
                // Only the first joint beam on that side is used as the reference line for the
                // distance test below; any further beams returned are ignored.
                List<SYRALIO.LineObject> seLines = GetSlabJointBeams(dp, slab, direction);
                if (seLines.Count > 0)
                {
                    seLine = seLines[0];
                    for (int i = 0; i < dp.Polygons.Count; i++)
                    {
                        // Skips the slab itself and any polygon on a different layer, so only
                        // slabs on the same layer can be neighbours.
                        if (!dp.Polygons[i].Equals(slab) && dp.Polygons[i].Layer == slab.Layer)
                        {
                            SYRALIO.PolygonObject pol = dp.Polygons[i];
                            // The candidate must lie wholly beyond the slab's bounding box on the
                            // requested side; "North" means larger Y here. Any direction string
                            // other than the four names leaves chk false, so the result stays
                            // empty.
                            bool chk = (direction == "North" && pol.Ymin >= slab.Ymax)
                                || (direction == "South" && pol.Ymax <= slab.Ymin)
                                || (direction == "East" && pol.Xmin >= slab.Xmax)
                                || (direction == "West" && pol.Xmax <= slab.Xmin);
                            if (chk)
                            {
                                for (int j = 0; j < pol.Side.Length; j++)
                                {
                                    SYRALIO.LineObject polLine = pol.Side[j];
                                    // Only sides parallel to the reference beam are measured,
                                    // since a distance between lines is only compared for that
                                    // case.
                                    if (polLine.IsParallel(seLine))
                                    {
                                        float distance = SYRALIO.DrawingPanel.GetDistanceFromLtoL(seLine, polLine);
                                        // The side must sit about half the beam thickness from the
                                        // beam line, i.e. on the beam's far face. Example:
                                        // thickness 300 and distance 155 give |155 - 150| = 5,
                                        // which is within the default 10, so the polygon counts.
                                        if (Math.Abs(distance - seLine.Thickness / 2) <= minDistance)
                                        {
                                            result.Add(pol);
                                            // Stops at the first matching side so each polygon is
                                            // added at most once.
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                // Callers get an ApplicationException that carries only the original message.
                throw new ApplicationException(ex.Message);
            }
        }

        /// <summary>
        /// 梁端が何もないかを調べる
        /// </summary>
        /// <param name="dp">DrawingPanel</param>
        /// <param name="beam">梁</param>
        /// <param name="isLeft">左端？</param>
        public bool IsBeamEndNothing(SYRALIO.DrawingPanel dp, SYRALIO.LineObject beam, bool isLeft)
        {
            try
            {
                // A column at this end means the end is held, so the answer is false without
                // looking at beams.
                SYRALIO.PointObject joPoint = GetBeamJointColumn(dp, beam, isLeft);
                if (joPoint != null)
                    return false;
                // With no beam joined at this end and no column, the end is free.
                List<SYRALIO.LineObject> joLines = GetBeamJointBeam(dp, beam, isLeft);
                if (joLines.Count == 0)
                    return true;
                for (int i = 0; i < joLines.Count; i++)
                {
                    // Each joined beam is turned into its outline polygon; if any outline side
                    // crosses the beam line, the beam runs into that member and the end is not
                    // free.
                    SYRALIO.PolygonObject joPolygon = joLines[i].ToPolygonObject();
                    for (int j = 0; j < joPolygon.Side.Length; j++)
                    {
                        SYRALIO.LineObject joLine = joPolygon.Side[j];
                        if (joLine.HasCrossPoint(beam, false, false))
                            return false;
                    }
                }
                // Beams were found near the end, but none of their outlines crosses this beam, so
                // it is still treated as free.
                return true;
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message);
            }
        }

        /// <summary>
        /// 壁端が何もないかを調べる
        /// </summary>
        /// <param name="dp">DrawingPanel</param>
        /// <param name="wall">壁</param>
        /// <param name="isLeft">左端？</param>
        public bool IsWallEndNothing(SYRALIO.DrawingPanel dp, SYRALIO.LineObject wall, bool isLeft)
        {
            try
            {
                // The same column lookup used for beam ends also decides whether a column holds
                // the wall end.
                SYRALIO.PointObject joPoint = GetBeamJointColumn(dp, wall, isLeft);
                if (joPoint != null)
                    return false;
                // Same test as IsBeamEndNothing, but the joined members come from the wall-to-wall
                // lookup.
                List<SYRALIO.LineObject> joLines = GetWallJointWall(dp, wall, isLeft);
                if (joLines.Count == 0)
                    return true;
                for (int i = 0; i < joLines.Count; i++)
                {
                    SYRALIO.PolygonObject joPolygon = joLines[i].ToPolygonObject();
                    for (int j = 0; j < joPolygon.Side.Length; j++)
                    {
                        SYRALIO.LineObject joLine = joPolygon.Side[j];
                        // A crossing between any outline side of a joined wall and this wall line
                        // marks the end as connected.
                        if (joLine.HasCrossPoint(wall, false, false))
                            return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message);
            }
        }

        /// <summary>
        /// 配筋の長さを求める
        /// </summary>
        /// <param name="isSimple">簡易計算</param>
        public float GetBarLength(SYRALIO.Line3D[] lines, bool isSimple = false)
        {
            try
            {
                // ３次元で表現した配筋を一覧で入力し、直線長＋曲がり分の長さを返す
                if (lines.Length == 0)
                    return 0f;
                // A single straight segment has no bend, so its own length is the answer.
                if (lines.Length == 1)
                    return lines[0].GetLength();

                float result = 0f;
                // The simple mode adds up raw segment lengths and ignores the rounding at corners,
                // so it gives the longer figure.
                if (isSimple)
                {
                    for (int i = 0; i < lines.Length; i++)
                    {
                        result += lines[i].GetLength();
                    }
                    return result;
                }

                string info1 = lines[0].Info1;
                string info2 = lines[0].Info2;
                // One bend radius, taken from the first segment's Info1 and Info2, is used for
                // every corner of the bar.
                float r = GetBarBendR(info1, info2);

                // Chooses the working plane: XY if every segment lies on it, else XZ if every
                // segment does; anything else falls back to the YZ projection.
                bool isXY = lines.Where(l => l.IsOnXY).Count() == lines.Length;
                bool isXZ = false;
                if (!isXY)
                    isXZ = lines.Where(l => l.IsOnXZ).Count() == lines.Length;

                float backC1 = 0;
                for (int i = 0; i < lines.Length - 1; i++)
                {
                    SYRALIO.Line3D ln1 = lines[i];
                    SYRALIO.Line3D ln2 = lines[i + 1];
                    // Each pair of neighbouring segments is projected to 2D so that the plane
                    // helpers (angle, arc, extension) can be used.
                    SYRALIO.LineObject line1 = new SYRALIO.LineObject(new PointF(ln1.Sx, ln1.Sy), new PointF(ln1.Ex, ln1.Ey));
                    SYRALIO.LineObject line2 = new SYRALIO.LineObject(new PointF(ln2.Sx, ln2.Sy), new PointF(ln2.Ex, ln2.Ey));
                    if (!isXY)
                    {
                        if (isXZ)
                        {
                            line1 = new SYRALIO.LineObject(new PointF(ln1.Sx, ln1.Sz), new PointF(ln1.Ex, ln1.Ez));
                            line2 = new SYRALIO.LineObject(new PointF(ln2.Sx, ln2.Sz), new PointF(ln2.Ex, ln2.Ez));
                        }
                        else
                        {
                            line1 = new SYRALIO.LineObject(new PointF(ln1.Sy, ln1.Sz), new PointF(ln1.Ey, ln1.Ez));
                            line2 = new SYRALIO.LineObject(new PointF(ln2.Sy, ln2.Sz), new PointF(ln2.Ey, ln2.Ez));
                        }
                    }
                    // Element 3 of the returned array is used below as the arc sweep in degrees.
                    float[] arcParm = GetArcParameter(line1, line2, r, true);
                    SYRALIO.LineObject org = line1.Clone();

                    // backC1 still holds the tangent length of the previous bend, so the start of
                    // this segment is shortened by it and that stretch is not counted twice.
                    if (backC1 != 0)
                        line1 = line1.GetExtendedLine(-backC1, 0, true);
                    // The tangent length is r / tan(angle / 2), using the angle between the two
                    // lines. Example: r = 30 at 90 degrees gives tan 45 = 1, so 30 is cut from the
                    // end of this segment and later from the start of the next.
                    float ar = SYRALIO.DrawingPanel.GetAngleOfLines(line1, line2);
                    double d = Math.PI * ar / 180;
                    double dd = Math.Tan(d / 2);
                    backC1 = r / (float)dd;
                    // A negative extension shortens the line; here its end is cut back to where
                    // the arc begins.
                    line1 = line1.GetExtendedLine(0, -backC1, true);

                    // Adds only the straight part that remains after both trims.
                    result += line1.GetLength();

                    // 鉄筋の曲がり部の論の長さを加える
                    result += 2 * (float)Math.PI * r * (arcParm[3] / 360);

                    // 次の線の端部
                    // バーの伸び部
                    if (i == lines.Length - 2)
                    {
                        // The last segment is only trimmed at its start by the final bend and then
                        // added. Example: two 100-long legs at 90 degrees with r = 30 give 70 +
                        // 47.1 + 70 = 187.1, against 200 in simple mode.
                        line2 = line2.GetExtendedLine(-backC1, 0, true);
                        result += line2.GetLength();
                    }
                }

                // Arc length is the full circumference scaled by the sweep, e.g. 2 × π × 30 ×
                // 90/360 ≈ 47.1 for the example above.
                return result;
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message);
            }
        }

        /// <summary>
        /// ３次元で表現した配筋からＧＬＸを求める
        /// </summary>
        public List<object> GetBar3D(SYRALIO.Line3D[] lines)
        {
            // Any failure below ends in an empty list, not an exception, so callers cannot tell an
            // error from empty input.
            List<object> result;
            try
            {
                result = new List<object>();
                if (lines.Length == 0)
                    return result;

                // Colour, pipe diameter and bend radius all come from the first segment and apply
                // to the whole bar.
                Color clr = lines[0].Color;

                string info1 = lines[0].Info1;
                string info2 = lines[0].Info2;

                float d = GetBarDiameter(info1);
                float r = GetBarBendR(info1, info2);

                // A straight bar becomes one pipe with both ends closed.
                if (lines.Length == 1)
                {
                    SYRALIO.Point3D p1 = new SYRALIO.Point3D(lines[0].Sx, lines[0].Sy, lines[0].Sz, false);
                    SYRALIO.Point3D p2 = new SYRALIO.Point3D(lines[0].Ex, lines[0].Ey, lines[0].Ez, false);

                    SYRALIO.PipeGLX p3 = new SYRALIO.PipeGLX(p1, p2, d, clr, true, true);
                    result.Add(p3);
                    return result;
                }

                // Uses the same plane choice as GetBarLength (XY, else XZ, else YZ), so both
                // methods trim segments the same way.
                bool isXY = lines.Where(l => l.IsOnXY).Count() == lines.Length;
                bool isXZ = false;
                if (!isXY)
                    isXZ = lines.Where(l => l.IsOnXZ).Count() == lines.Length;
                float backC1 = 0;
                for (int i = 0; i < lines.Length - 1; i++)
                {
                    SYRALIO.Line3D ln1 = lines[i];
                    SYRALIO.Line3D ln2 = lines[i + 1];
                    SYRALIO.LineObject line1 = new SYRALIO.LineObject(new PointF(ln1.Sx, ln1.Sy), new PointF(ln1.Ex, ln1.Ey));
                    SYRALIO.LineObject line2 = new SYRALIO.LineObject(new PointF(ln2.Sx, ln2.Sy), new PointF(ln2.Ex, ln2.Ey));
                    if (!isXY)
                    {
                        if (isXZ)
                        {
                            line1 = new SYRALIO.LineObject(new PointF(ln1.Sx, ln1.Sz), new PointF(ln1.Ex, ln1.Ez));
                            line2 = new SYRALIO.LineObject(new PointF(ln2.Sx, ln2.Sz), new PointF(ln2.Ex, ln2.Ez));
                        }
                        else
                        {
                            line1 = new SYRALIO.LineObject(new PointF(ln1.Sy, ln1.Sz), new PointF(ln1.Ey, ln1.Ez));
                            line2 = new SYRALIO.LineObject(new PointF(ln2.Sy, ln2.Sz), new PointF(ln2.Ey, ln2.Ez));
                        }
                    }
                    // Element 0 and 1 are used below as the arc centre in plane coordinates, and
                    // elements 2 and 3 as the arc's start and sweep angles.
                    float[] arcParm = GetArcParameter(line1, line2, r, false);
                    SYRALIO.LineObject org = line1.Clone();

                    // The trimming here matches GetBarLength, so pipe ends meet the torus ends at
                    // the tangent points.
                    if (backC1 != 0)
                        line1 = line1.GetExtendedLine(-backC1, 0, true);
                    float ar = SYRALIO.DrawingPanel.GetAngleOfLines(line1, line2);
                    double dr = Math.PI * ar / 180;
                    double dd = Math.Tan(dr / 2);
                    backC1 = r / (float)dd;
                    line1 = line1.GetExtendedLine(0, -backC1, true);

                    // The trimmed 2D line is mapped back to 3D: for XY the Z values come from the
                    // original segment; for XZ the line's Y slot holds Z and Y comes from the
                    // original; for YZ the line holds (Y, Z) and X comes from the original.
                    SYRALIO.Point3D p1 = SYRALIO.Point3D.Null;
                    SYRALIO.Point3D p2 = SYRALIO.Point3D.Null;
                    SYRALIO.Point3D ps = SYRALIO.Point3D.Null;
                    float xr = 0;
                    float yr = 0;
                    float zr = 0;
                    if (isXY)
                    {
                        p1 = new SYRALIO.Point3D(line1.Sx, line1.Sy, ln1.Sz, false);
                        p2 = new SYRALIO.Point3D(line1.Ex, line1.Ey, ln1.Ez, false);
                        ps = new SYRALIO.Point3D(arcParm[0], arcParm[1], ln1.Sz, false);
                    }
                    else
                    {
                        if (isXZ)
                        {
                            p1 = new SYRALIO.Point3D(line1.Sx, ln1.Sy, line1.Sy, false);
                            p2 = new SYRALIO.Point3D(line1.Ex, ln1.Ey, line1.Ey, false);
                            ps = new SYRALIO.Point3D(arcParm[0], ln1.Sy, arcParm[1], false);
                            // The torus is built in a default plane and rotated to match: -90
                            // about X for the XZ case, and -90 about X plus 90 about Z for the YZ
                            // case.
                            xr = -90;
                        }
                        else
                        {
                            p1 = new SYRALIO.Point3D(ln1.Sx, line1.Sx, line1.Sy, false);
                            p2 = new SYRALIO.Point3D(ln1.Ex, line1.Ex, line1.Ey, false);
                            ps = new SYRALIO.Point3D(ln1.Sx, arcParm[0], arcParm[1], false);
                            xr = -90;
                            zr = 90;
                        }
                    }
                    // Pipes are open at both ends by default; only the first pipe gets a closed
                    // start and the final pipe a closed end, so only the two outer ends of the bar
                    // are capped.
                    SYRALIO.PipeGLX linePipe1 = new SYRALIO.PipeGLX(p1, p2, d, clr, false, false);
                    if (i == 0)
                        linePipe1.CloseStart = true;
                    result.Add(linePipe1);

                    // One torus per corner, centred at the arc centre, with bend radius r and tube
                    // diameter d, so n segments give n pipes and n - 1 tori in pipe, torus, pipe
                    // order.
                    SYRALIO.TaurusGLX arcPipe = new SYRALIO.TaurusGLX(ps, r, d, clr, xr, yr, zr, arcParm[2], arcParm[3], false, false);
                    result.Add(arcPipe);

                    if (i == lines.Length - 2)
                    {
                        // The last leg is trimmed only at its start by the final bend's tangent
                        // length.
                        line2 = line2.GetExtendedLine(-backC1, 0, true);
                        if (isXY)
                        {
                            p1 = new SYRALIO.Point3D(line2.Sx, line2.Sy, ln2.Sz, false);
                            p2 = new SYRALIO.Point3D(line2.Ex, line2.Ey, ln2.Ez, false);
                        }
                        else
                        {
                            if (isXZ)
                            {
                                p1 = new SYRALIO.Point3D(line2.Sx, ln2.Sy, line2.Sy, false);
                                p2 = new SYRALIO.Point3D(line2.Ex, ln2.Ey, line2.Ey, false);
                            }
                            else
                            {
                                p1 = new SYRALIO.Point3D(ln2.Sx, line2.Sx, line2.Sy, false);
                                p2 = new SYRALIO.Point3D(ln2.Ex, line2.Ex, line2.Ey, false);
                            }
                        }
                        SYRALIO.PipeGLX linePipe2 = new SYRALIO.PipeGLX(p1, p2, d, clr, false, false);
                        linePipe2.CloseEnd = true;
                        result.Add(linePipe2);
                    }
                }
            }
            catch
            {
                // Any partial output is dropped when an error occurs.
                result = new List<object>();
            }
            return result;
        }

        /// <summary>
        /// 柱に配筋情報を設定する
        /// </summary>
        /// <param name="main">主筋の配筋情報(グループ)</param>
        /// <param name="mainNx">主筋の本数X</param>
        /// <param name="mainNy">主筋の本数Y</param>
        /// <param name="band">帯筋の配筋情報(グループ)</param>
        /// <param name="bandShape">帯筋の形状</param>
        /// <param name="coreShape">中子筋の形状</param>
        /// <param name="bandNx">帯筋，中子筋の本数X</param>
        /// <param name="bandNy">帯筋，中子筋の本数Y</param>
        /// <param name="bandPitch">帯筋のピッチ</param>
        public int SetColumnBar(Rebar main, int mainNx, int mainNy, Rebar band, string bandShape, string coreShape, int bandNx, int bandNy, float bandPitch)
        {
            try
            {
                int n = 0;
                // With no column sections loaded the method returns 0 and changes nothing.
                if (m_SecColumns != null)
                {
                    for (int i = 0; i < m_SecColumns.Count; i++)
                    {
                        bool isUpd = false;
                        SecColumn sec = m_SecColumns[i];
                        // One bar set per section, unless base and top are arranged differently,
                        // in which case both are filled.
                        BarColumn[] bars = { sec.Bar };
                        if (!sec.IsSameBarArrangement)
                            bars = new BarColumn[] { sec.BaseBar, sec.TopBar };
                        for (int j = 0; j < bars.Length; j++)
                        {
                            // Rectangular columns keep separate X and Y counts; other shapes use
                            // single counts filled from mainNx and bandNx.
                            if (sec.Shape == "矩形")
                            {
                                // Main bar, X count and Y count are replaced together when the bar
                                // name is empty or either count is zero, so a partial setting is
                                // overwritten as a whole.
                                if ((bars[j].MainBar.Bar == string.Empty || bars[j].NofMainX1 == 0) || bars[j].NofMainY1 == 0)
                                {
                                    bars[j].MainBar = main.Clone();
                                    bars[j].NofMainX1 = mainNx;
                                    bars[j].NofMainY1 = mainNy;
                                    isUpd = true;
                                }
                                // Band bar, its shape, the core shape and both counts are likewise
                                // replaced as one group.
                                if ((bars[j].BandBar.Bar == string.Empty || bars[j].NofBandX == 0) || bars[j].NofBandY == 0)
                                {
                                    bars[j].BandBar = band.Clone();
                                    bars[j].BandShape = bandShape;
                                    bars[j].CoreShape = coreShape;
                                    bars[j].NofBandX = bandNx;
                                    bars[j].NofBandY = bandNy;
                                    isUpd = true;
                                }
                            }
                            else
                            {
                                if (bars[j].MainBar.Bar == string.Empty || bars[j].NofMain == 0)
                                {
                                    bars[j].MainBar = main.Clone();
                                    bars[j].NofMain = mainNx;
                                    isUpd = true;
                                }
                                if (bars[j].BandBar.Bar == string.Empty || bars[j].NofBand == 0)
                                {
                                    bars[j].BandBar = band.Clone();
                                    bars[j].BandShape = bandShape;
                                    bars[j].CoreShape = coreShape;
                                    bars[j].NofBand = bandNx;
                                    isUpd = true;
                                }
                            }

                        }
                        // Counts sections, not bar sets: a section whose base and top were both
                        // filled adds one.
                        if (isUpd)
                            n++;
                    }
                }
                return n;
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".SetColumnBar)");
            }
        }


        /// <summary>
        /// 梁に配筋情報を設定する
        /// </summary>
        /// <param name="main">主筋の配筋情報(グループ)</param>
        /// <param name="mainTop">主筋の本数(上部)</param>
        /// <param name="mainBottom">主筋の本数(下部)</param>
        /// <param name="stirrup">あばら筋の配筋情報(グループ)</param>
        /// <param name="stirrupShape">あばら筋の形状</param>
        /// <param name="coreShape">コアの形状</param>
        /// <param name="stirrupN">あばら筋，コアの本数</param>
        /// <param name="stirrupPitch">あばら筋のピッチ</param>
        public int SetBeamBar(Rebar main, int mainTop, int mainBottom, Rebar stirrup, string stirrupShape, string coreShape, int stirrupN, float stirrupPitch)
        {
            try
            {
                int n = 0;
                // With no beam sections loaded the method returns 0.
                if (m_SecBeams != null)
                {
                    for (int i = 0; i < m_SecBeams.Count; i++)
                    {
                        bool isUpd = false;
                        SecBeam sec = m_SecBeams[i];
                        BarBeam[] bars = { sec.Bar };
                        // The Section text picks the positions: "２種配筋" gives start and end, "３種配筋"
                        // gives start, centre and end, otherwise the single Bar.
                        if (sec.Section.IndexOf("２種配筋") != -1)
                            bars = new BarBeam[] { sec.BarStart, sec.BarEnd };
                        else if (sec.Section.IndexOf("３種配筋") != -1)
                            bars = new BarBeam[] { sec.BarStart, sec.BarCenter, sec.BarEnd };
                        for (int j = 0; j < bars.Length; j++)
                        {
                            // Main bar and both top and bottom counts are replaced together when
                            // any of the three is unset.
                            if ((bars[j].MainBar.Bar == string.Empty || bars[j].NofMainTop1 == 0) || bars[j].NofMainBottom1 == 0)
                            {
                                bars[j].MainBar = main.Clone();
                                bars[j].NofMainTop1 = mainTop;
                                bars[j].NofMainBottom1 = mainBottom;
                                isUpd = true;
                            }
                            // A zero stirrup pitch also counts as unset, so stirrup bar, shapes,
                            // count and pitch are all replaced.
                            if ((bars[j].StirrupBar.Bar == string.Empty || bars[j].NofStirrup == 0) || bars[j].StirrupPitch == 0)
                            {
                                bars[j].StirrupBar = stirrup.Clone();
                                bars[j].StirrupShape = stirrupShape;
                                bars[j].CoreShape = coreShape;
                                bars[j].NofStirrup = stirrupN;
                                bars[j].StirrupPitch = stirrupPitch;
                                isUpd = true;
                            }
                        }
                        if (isUpd)
                            n++;
                    }
                }
                return n;
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".SetBeamBar)");
            }
        }


        /// <summary>
        /// 壁に配筋情報を設定する
        /// </summary>
        /// <param name="vBar">縦筋の配筋情報(グループ)</param>
        /// <param name="vPitch">縦筋のピッチ</param>
        /// <param name="hBar">横筋の配筋情報(グループ)</param>
        /// <param name="hPitch">横筋のピッチ</param>
        public int SetWallBar(Rebar vBar, float vPitch, Rebar hBar, float hPitch)
        {
            try
            {
                int n = 0;
                if (m_SecWalls != null)
                {
                    for (int i = 0; i < m_SecWalls.Count; i++)
                    {
                        bool isUpd = false;
                        SecWall sec = m_SecWalls[i];
                        Rebar[] vBars = { sec.Bar.BarV };
                        // BarForm selects which vertical bar entries exist: one by default, outer
                        // and inner for "ﾓﾁｱﾐ内外", or six outer and inner bottom, middle and top
                        // entries for "分割".
                        if (sec.BarForm == "ﾓﾁｱﾐ内外")
                            vBars = new Rebar[] { sec.Bar.BarVOuter, sec.Bar.BarVInner };
                        else if (sec.BarForm == "分割")
                            vBars = new Rebar[] { sec.Bar.BarVOuterBottom, sec.Bar.BarVOuterMiddle, sec.Bar.BarVOuterTop, sec.Bar.BarVInnerBottom, sec.Bar.BarVInnerMiddle, sec.Bar.BarVInnerTop };

                        // Horizontal entries follow the same BarForm choice, with start, middle
                        // and end instead of bottom, middle and top for "分割".
                        Rebar[] hBars = { sec.Bar.BarH };
                        if (sec.BarForm == "ﾓﾁｱﾐ内外")
                            hBars = new Rebar[] { sec.Bar.BarHOuter, sec.Bar.BarHInner };
                        else if (sec.BarForm == "分割")
                            hBars = new Rebar[] { sec.Bar.BarHOuterStart, sec.Bar.BarHOuterMiddle, sec.Bar.BarHOuterEnd, sec.Bar.BarHInnerStart, sec.Bar.BarHInnerMiddle, sec.Bar.BarHInnerEnd };

                        for (int j = 0; j < vBars.Length; j++)
                        {
                            if (vBars[j].Bar == string.Empty || vBars[j].Pitch == 0)
                            {
                                // Only the bar name, strength and pitch are written into the
                                // existing entry; no Clone is used here, unlike the other Set
                                // methods.
                                vBars[j].Bar = vBar.Bar; vBars[j].Strength = vBar.Strength;
                                vBars[j].Pitch = vPitch;
                                isUpd = true;
                            }
                        }

                        for (int j = 0; j < hBars.Length; j++)
                        {
                            if (hBars[j].Bar == string.Empty || hBars[j].Pitch == 0)
                            {
                                hBars[j].Bar = hBar.Bar; hBars[j].Strength = hBar.Strength;
                                hBars[j].Pitch = hPitch;
                                isUpd = true;
                            }
                        }

                        // A wall section counts once however many of its entries were filled.
                        if (isUpd)
                            n++;
                    }
                }
                return n;
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".SetWallBar)");
            }
        }


        /// <summary>
        /// 床に配筋情報を設定する
        /// </summary>
        /// <param name="sBar">主筋の配筋情報(グループ)</param>
        /// <param name="sPitch">主筋のピッチ</param>
        /// <param name="lBar">配力筋の配筋情報(グループ)</param>
        /// <param name="lPitch">配力筋のピッチ</param>
        public int SetSlabBar(Rebar sBar, float sPitch, Rebar lBar, float lPitch)
        {
            try
            {
                int n = 0;
                if (m_SecSlabs != null)
                {
                    for (int i = 0; i < m_SecSlabs.Count; i++)
                    {
                        bool isUpd = false;
                        SecSlab sec = m_SecSlabs[i];
                        // BarForm picks the slab regions: three edge, end and centre sets for
                        // "標準", three base, tip and transverse sets for "1方向2分割", otherwise the
                        // single BarDouble set.
                        BarSlab[] bars = { sec.BarDouble };
                        if (sec.BarForm == "標準")
                            bars = new BarSlab[] { sec.BarEdge, sec.BarEnd, sec.BarCenter };
                        else if (sec.BarForm == "1方向2分割")
                            bars = new BarSlab[] { sec.BarBase, sec.BarTip, sec.BarTransverse };

                        for (int j = 0; j < bars.Length; j++)
                        {
                            // Each of the four layers (upper and lower for both bar groups) is
                            // checked and filled on its own, so an already set layer keeps its
                            // values.
                            if (bars[j].SUpper.Bar == string.Empty || bars[j].SUpper.Pitch == 0)
                            {
                                // The pitch is set on the clone after it is made.
                                bars[j].SUpper = sBar.Clone();
                                bars[j].SUpper.Pitch = sPitch;
                                isUpd = true;
                            }
                            if (bars[j].SLower.Bar == string.Empty || bars[j].SLower.Pitch == 0)
                            {
                                bars[j].SLower = sBar.Clone();
                                bars[j].SLower.Pitch = sPitch;
                                isUpd = true;
                            }
                            if (bars[j].LUpper.Bar == string.Empty || bars[j].LUpper.Pitch == 0)
                            {
                                bars[j].LUpper = lBar.Clone();
                                bars[j].LUpper.Pitch = lPitch;
                                isUpd = true;
                            }
                            if (bars[j].LLower.Bar == string.Empty || bars[j].LLower.Pitch == 0)
                            {
                                bars[j].LLower = lBar.Clone();
                                bars[j].LLower.Pitch = lPitch;
                                isUpd = true;
                            }
                        }
                        if (isUpd)
                            n++;
                    }
                }
                return n;
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".SetSlabBar)");
            }
        }

        /// <summary>
        /// 柱に配筋情報を設定する
        /// </summary>
        /// <param name="rebar">配筋情報(グループ)</param>
        /// <param name="shape">形状</param>
        /// <param name="pitch">ピッチ</param>
        /// <param name="overWrite">上書き</param>
        public int SetColumnSpacingBar(Rebar rebar, string shape, float pitch, bool overWrite)
        {
            try
            {
                int n = 0;
                if (m_SecColumns != null)
                {
                    for (int i = 0; i < m_SecColumns.Count; i++)
                    {
                        bool isUpd = false;
                        SecColumn sec = m_SecColumns[i];
                        BarColumn[] bars = { sec.Bar };
                        if (!sec.IsSameBarArrangement)
                            bars = new BarColumn[] { sec.BaseBar, sec.TopBar };
                        for (int j = 0; j < bars.Length; j++)
                        {
                            BarColumn barColumn = bars[j];
                            // Any set other than TopBar, including the single shared Bar, is
                            // treated as the base when asking for core bar counts.
                            bool isBase = barColumn != sec.TopBar;
                            // Element 0 is tested against the X spacing count and element 1
                            // against the Y count; spacing bars go only where no core bars exist
                            // in that direction.
                            int[] coreN = sec.GetNofCoreBar(isBase);
                            if (coreN[0] == 0)
                            {
                                if (overWrite || barColumn.NofSpacingX == 0)
                                {
                                    // When both directions are filled in one pass, the Y branch
                                    // below assigns SpacingBar again; shape and pitch receive the
                                    // same values either way.
                                    barColumn.SpacingBar = new Rebar(rebar.Bar, rebar.Strength);
                                    barColumn.SpacingShape = shape;
                                    barColumn.SpacingPitch = pitch;
                                    // The spacing count is always set to 1 rather than derived
                                    // from the section.
                                    barColumn.NofSpacingX = 1;
                                    isUpd = true;
                                }
                            }
                            if (coreN[1] == 0)
                            {
                                if (overWrite || barColumn.NofSpacingY == 0)
                                {
                                    barColumn.SpacingBar = rebar.Clone();
                                    barColumn.SpacingShape = shape;
                                    barColumn.SpacingPitch = pitch;
                                    barColumn.NofSpacingY = 1;
                                    isUpd = true;
                                }
                            }
                        }
                        if (isUpd)
                            n++;
                    }
                }
                return n;
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".SetColumnSpacingBar)");
            }
        }

        /// <summary>
        /// 梁に配筋情報を設定する
        /// </summary>
        /// <param name="rebar">配筋情報(グループ)</param>
        /// <param name="beamMinHeight">ウエブを配筋する梁の最低梁せい</param>
        /// <param name="pitch">配筋のピッチ</param>
        /// <param name="overWrite">上書き</param>
        public int SetBeamWebBar(Rebar rebar, float beamMinHeight, float pitch, bool overWrite)
        {
            try
            {
                int n = 0;
                if (this.m_SecBeams != null)
                {
                    for (int i = 0; i < this.m_SecBeams.Count; ++i)
                    {
                        bool isUpd = false;

                        SecBeam secBeam = this.m_SecBeams[i];
                        BarBeam[] barBeams = { secBeam.Bar };
                        // Heights are kept in step with the bar positions, so each position is
                        // judged by its own depth.
                        float[] heights = { secBeam.Size.Height };
                        if (secBeam.Section.IndexOf("２種配筋") != -1)
                        {
                            barBeams = new[] { secBeam.BarStart, secBeam.BarEnd };
                            heights = new[] { secBeam.SizeStart.Height, secBeam.SizeEnd.Height };
                        }
                        else if (secBeam.Section.IndexOf("３種配筋") != -1)
                        {
                            barBeams = new[] { secBeam.BarStart, secBeam.BarCenter, secBeam.BarEnd };
                            heights = new[] { secBeam.SizeStart.Height, secBeam.SizeCenter.Height, secBeam.SizeEnd.Height };
                        }

                        for (int j = 0; j < barBeams.Length; ++j)
                        {
                            BarBeam barBeam = barBeams[j];
                            float height = heights[j];
                            // Only positions strictly taller than beamMinHeight get web bars;
                            // shorter ones are left unchanged.
                            if (height > beamMinHeight)
                            {
                                // Counts how many pitch intervals fit inside the height, minus one
                                // when the height is an exact multiple, so no bar falls on the top
                                // or bottom. Example: height 900 with pitch 300 gives 3, reduced
                                // to 2; height 1000 gives 3.
                                int count = (int)(height / pitch);
                                if (height % pitch == 0)
                                    --count;

                                if (count > 0)
                                {
                                    // 上書きしない場合は、ウエブ筋が指定されていないもの
                                    if (overWrite || barBeam.NofWeb == 0)
                                    {
                                        // 上部，下部それぞれ count であり，左右でその2倍
                                        barBeam.WebBar = rebar.Clone();
                                        // Example: count 2 gives NofWeb 4, two bars on each side
                                        // face.
                                        barBeam.NofWeb = 2 * count;
                                        isUpd = true;
                                    }
                                }
                            }
                        }

                        if (isUpd)
                            n++;
                    }
                }
                return n;
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + this.m_ClassName + ".SetBeamWebBar)");
            }
        }

        /// <summary>
        /// 梁に配筋情報を設定する
        /// </summary>
        /// <param name="rebar">配筋情報(グループ)</param>
        /// <param name="shape">形状</param>
        /// <param name="pitch">ピッチ</param>
        /// <param name="overWrite">上書き</param>
        public int SetBeamSpacingBar(Rebar rebar, string shape, float pitch, bool overWrite)
        {
            try
            {
                int n = 0;
                if (this.m_SecBeams != null)
                {
                    for (int i = 0; i < this.m_SecBeams.Count; ++i)
                    {
                        bool isUpd = false;
                        SecBeam secBeam = this.m_SecBeams[i];
                        BarBeam[] barBeams = new[] { secBeam.Bar };
                        if (secBeam.Section.IndexOf("２種配筋") != -1)
                            barBeams = new[] { secBeam.BarStart, secBeam.BarEnd };
                        else if (secBeam.Section.IndexOf("３種配筋") != -1)
                            barBeams = new[] { secBeam.BarStart, secBeam.BarCenter, secBeam.BarEnd };

                        for (int j = 0; j < barBeams.Length; ++j)
                        {
                            BarBeam barBeam = barBeams[j];
                            // Positions without web bars are skipped, so this method only has an
                            // effect after web counts exist.
                            if (barBeam.NofWeb > 0)
                            {
                                // 上書きしない場合は、繋ぎ筋が指定されていないもの
                                if (overWrite || barBeam.NofSpacing == 0)
                                {
                                    barBeam.SpacingBar = rebar.Clone();
                                    barBeam.SpacingShape = shape;
                                    barBeam.SpacingPitch = pitch;
                                    // One spacing bar per web bar pair, e.g. NofWeb 4 gives 2;
                                    // integer division drops an odd remainder.
                                    barBeam.NofSpacing = barBeam.NofWeb / 2;
                                    isUpd = true;
                                }
                            }
                        }

                        if (isUpd)
                            n++;
                    }
                }
                return n;
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + this.m_ClassName + ".SetBeamSpacingBar)");
            }
        }

        /// <summary>
        /// 壁端部に配筋情報を設定する
        /// </summary>
        /// <param name="dp">DrawingPanel</param>
        /// <param name="rebar">配筋情報(グループ)</param>
        /// <param name="pitch">データ</param>
        /// <param name="length">長さ</param>
        /// <param name="overWrite">上書き</param>
        public int SetWallEdgeBar(SYRALIO.DrawingPanel dp, Rebar rebar, string pitch, float length, bool overWrite)
        {
            try
            {
                int n = 0;
                // Works on the drawing lines directly, not on the section lists, and counts walls
                // rather than sections.
                for (int i = 0; i < dp.Lines.Count; i++)
                {
                    // Any line whose layer name contains "Wall_" is treated as a wall.
                    if (dp.Lines[i].Layer.IndexOf("Wall_") != -1)
                    {
                        SYRALIO.LineObject wall = dp.Lines[i];
                        // Edge bars go on walls that have openings or have a free end on either
                        // side.
                        if (wall.Opens.Count > 0 || IsWallEndNothing(dp, wall, true) || IsWallEndNothing(dp, wall, false))
                        {
                            // 上書きしない場合は、設定が存在しないもの
                            if (overWrite || !wall.Info.ContainsKey("Edge"))
                            {
                                StringBuilder sb = new StringBuilder();
                                // Each record is bar, strength, length and pitch joined by commas;
                                // four identical records are joined by "|". Example: "D13",
                                // "SD295", 600 and "200" give "D13,SD295,600,200" repeated four
                                // times.
                                string s = rebar.Bar + "," + rebar.Strength + "," + length.ToString() + "," + pitch;
                                for (int j = 0; j < 4; j++)
                                {
                                    sb.Append(s);
                                    if (j < 3)
                                        sb.Append("|");
                                }
                                // Set stores the joined text under the "Edge" key, which the
                                // ContainsKey check above reads on later runs without overWrite.
                                wall.Info.Set("Edge", sb.ToString());
                                n++;
                            }
                        }
                    }
                }
                return n;
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + this.m_ClassName + ".SetWallEdgeBar)");
            }
        }

        /// <summary>
        /// 壁開口部に配筋情報を設定する
        /// </summary>
        /// <param name="dp">DrawingPanel</param>
        /// <param name="rebar">配筋情報(グループ)</param>
        /// <param name="nofBar">本数</param>
        /// <param name="length">開口補強筋長さ</param>
        /// <param name="overWrite">上書き</param>
        public int SetWallOpenBar(SYRALIO.DrawingPanel dp, Rebar rebar, int nofBar, string length, bool overWrite)
        {
            try
            {
                int n = 0;
                for (int i = 0; i < dp.Lines.Count; i++)
                {
                    if (dp.Lines[i].Layer.IndexOf("Wall_") != -1)
                    {
                        bool isUpd = false;
                        SYRALIO.LineObject wall = dp.Lines[i];
                        bool isSingle = false;
                        // Without a matching wall section, the wall is treated as double layered
                        // and "FC24" is used for the anchorage lookup.
                        string fc = "FC24";
                        SecWall sec = GetSecWall(wall);
                        if (sec != null)
                        {
                            isSingle = sec.IsSingle;
                            if (sec.Fc != string.Empty)
                                fc = sec.Fc;
                        }

                        for (int j = 0; j < wall.Opens.Count; j++)
                        {
                            SYRALIO.OpenObject open = wall.Opens[j];
                            // Only tags with exactly five "|"-separated parts are handled; part 1
                            // holds the opening rectangle and parts 2 to 4 are replaced with three
                            // reinforcement records.
                            string[] openInfo = open.Tag.Split('|');
                            // x,y,width,height
                            if (openInfo.Length == 5)
                            {
                                string[] rect = openInfo[1].Split(',');
                                float wx = System.Convert.ToSingle(rect[0]);
                                float wy = System.Convert.ToSingle(rect[1]);
                                float ww = System.Convert.ToSingle(rect[2]);
                                float wh = System.Convert.ToSingle(rect[3]);

                                int n1 = nofBar;
                                int n2 = nofBar;
                                int n3 = nofBar;
                                if (isSingle)
                                {
                                    // Single-layer walls get half the bars by integer division, so
                                    // nofBar 3 gives 1 and nofBar 1 gives 0.
                                    n1 /= 2;
                                    n2 /= 2;
                                    n3 /= 2;
                                }

                                float c1 = 0;
                                float c2 = 0;
                                float c3 = 0;
                                // "L2" adds the anchorage length from GetL2 at both ends: c1 spans
                                // the opening height, c2 the width, and c3 is the two anchorages
                                // alone. Example: height 1000 and dl 400 give c1 = 1800.
                                if (length == "L2")
                                {
                                    float dl = GetL2(rebar.Bar, rebar.Strength, fc, false);
                                    c1 = wh + 2 * dl;
                                    c2 = ww + 2 * dl;
                                    c3 = 2 * dl;
                                }
                                else if (Microsoft.VisualBasic.Information.IsNumeric(length))
                                {
                                    c1 = Convert.ToSingle(length);
                                    c2 = Convert.ToSingle(length);
                                    c3 = Convert.ToSingle(length);
                                }

                                // The second field of the first stored record is the bar name,
                                // matching the order "count,bar,strength,length" used when writing
                                // below.
                                string[] otherInfo = openInfo[2].Split(',');
                                // 上書きしない場合は、設定が存在しないもの
                                if (overWrite || otherInfo[1] == string.Empty)
                                {
                                    string u1 = (n1).ToString() + "," + rebar.Bar + "," + rebar.Strength + "," + c1.ToString();
                                    string u2 = (n2).ToString() + "," + rebar.Bar + "," + rebar.Strength + "," + c2.ToString();
                                    string u3 = (n3).ToString() + "," + rebar.Bar + "," + rebar.Strength + "," + c3.ToString();

                                    // Parts 0 and 1 are kept as they were, so the opening position
                                    // and size are not changed.
                                    string upd = openInfo[0] + "|" + openInfo[1] + "|" + u1 + "|" + u2 + "|" + u3;

                                    open.Tag = upd;
                                    isUpd = true;
                                }
                            }
                        }
                        // A wall counts once however many of its openings were updated.
                        if (isUpd)
                            n++;
                    }
                }
                return n;
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + this.m_ClassName + ".SetWallOpenBar)");
            }
        }

        /// <summary>
        /// 布基礎情報を元に上端筋情報を設定する
        /// </summary>
        public int SetFootingTopBar(Rebar rebar, string shape, float hookLength, bool overWrite)
        {
            try
            {
                int n = 0;
                if (m_SecFootings != null)
                {
                    for (int i = 0; i < m_SecFootings.Count; i++)
                    {
                        bool isUpd = false;
                        SecFooting sec = m_SecFootings[i];
                        BarFooting bar = sec.Bar;
                        // X and Y top bars are filled on their own, each when overWrite is set or
                        // that bar has no name.
                        if (overWrite || bar.TopBarX.Bar == string.Empty)
                        {
                            float dv1 = GetBarDiameter(sec.Bar.BottomBarX.Bar);
                            float dh1 = GetBarDiameter(sec.Bar.BottomBarY.Bar);
                            float dt1 = GetBarDiameter(rebar.Bar);

                            bar.TopBarX = rebar.Clone();
                            // The top bar count in each direction copies the bottom bar count of
                            // that same direction.
                            bar.TopBarX.N = sec.Bar.BottomBarX.N;
                            bar.TopBarShapeX = shape;

                            if (shape == "コ形" || shape == "Ｃ形")
                                bar.TopBarHeightX = sec.Size.Depth - sec.Kt - sec.Kb - dv1 - dh1 - dt1;
                            if (shape == "Ｃ形")
                                bar.TopBarHookLengthX = hookLength;
                            isUpd = true;
                        }
                        if (overWrite || bar.TopBarY.Bar == string.Empty)
                        {
                            float dv2 = GetBarDiameter(sec.Bar.BottomBarX.Bar);
                            float dh2 = GetBarDiameter(sec.Bar.BottomBarY.Bar);
                            float dt2 = GetBarDiameter(rebar.Bar);

                            bar.TopBarY = rebar.Clone();
                            bar.TopBarY.N = sec.Bar.BottomBarY.N;
                            bar.TopBarShapeY = shape;

                            if (shape == "コ形" || shape == "Ｃ形")
                                bar.TopBarHeightY = sec.Size.Depth - sec.Kt - sec.Kb - dv2 - dh2 - dt2;
                            if (shape == "Ｃ形")
                                bar.TopBarHookLengthY = hookLength;

                            isUpd = true;
                        }
                        if (isUpd)
                            n++;
                    }
                }
                return n;
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".SetFootingTopBar)");
            }
        }

    }
}
