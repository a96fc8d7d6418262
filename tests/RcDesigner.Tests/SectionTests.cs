/*
 * Checks the bar geometry that the column, beam, wall and slab section classes produce, and the
 * copying of parsed STB sections into them. Each geometry test builds a section in code, then
 * compares the generated points, lines and arcs with positions worked out from the covers, bar
 * diameters and bend radius. The STB test writes a small XML file to the temp folder and loads it
 * with Stb.Load, deleting the file whether or not loading throws. It then copies each parsed
 * section into a fresh section object and reads the result back through fields and getter methods.
 * Near gives the sequence assertions a 0.01 tolerance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using SYRALIO;
using Xunit;

namespace RcDesigner.Tests
{
    public class SectionTests
    {
        [Fact]
        public void Column_MainBarsSitOnTheHoopAtEqualSpacing_AndTheHoopCloses()
        {
            // A 600 square column with 40 cover on all four faces and four D25 bars per face in
            // each direction, so every face has a bar at each corner.
            SecColumn sec = new SecColumn();
            sec.Size = new SizeF(600, 600);
            sec.Ks = sec.Ke = sec.Kn = sec.Kw = 40;
            sec.Bar.MainBar = new Rebar("D25", "SD345");
            sec.Bar.NofMainX1 = 4;
            sec.Bar.NofMainY1 = 4;
            sec.Bar.BandBar = new Rebar("D13", "SD295");
            sec.Bar.BandPitch = 100;
            sec.Bar.BandShape = "O型";

            // The bars run along the bend centres of the hoop: cover + half the hoop + bend radius.
            float c = 300 - 40 - 13 / 2f - Rcd.GetBarBendR("D13", "SD295");
            // Coordinates are taken from the section centre, which is why c is measured from half
            // of 600, so the bars must lie at |X| = c or |Y| = c.
            List<PointF> bars = sec.GetMainBarList(true).ConvertAll(b => b.Point);
            // Four bars on each of four faces share the four corners, giving 4 × 4 − 4 = 12
            // distinct points, and Distinct folds any corner listed twice.
            Assert.Equal(12, bars.Distinct().Count());
            Assert.All(bars, p => Assert.True(Math.Abs(Math.Abs(p.X) - c) < 0.01 || Math.Abs(Math.Abs(p.Y) - c) < 0.01));
            // The outer edge of each bar (centre plus half of 25) must stay within the inner face
            // of the hoop, 300 − 40 − 13 = 247 from the centre.
            Assert.All(bars, p => Assert.True(Math.Max(Math.Abs(p.X), Math.Abs(p.Y)) + 25 / 2f <= 300 - 40 - 13));
            // Picks the bars on the bottom face, Y = −c, and sorts them by X.
            float[] bottom = bars.Where(p => Math.Abs(p.Y + c) < 0.01).Select(p => p.X).OrderBy(x => x).ToArray();
            // Four bars across a width of 2c leave three equal gaps of 2c/3, which puts them at
            // −c, −c/3, c/3 and c.
            Assert.Equal(new[] { -c, -c / 3, c / 3, c }, bottom, new Near());

            // Four legs and four quarter bends meet end to end; O型 adds two hook lines.
            ArrayList hoop = sec.GetBandSingle(true, "RightTop");
            List<LineObject> lines = hoop.OfType<LineObject>().ToList();
            List<ArcObject> arcs = hoop.OfType<ArcObject>().ToList();
            Assert.Equal(6, lines.Count);
            Assert.Equal(4, arcs.Count);
            // Only the first four lines are legs; the last two are the hook lines, so their ends
            // are left out of the match.
            List<PointF> ends = lines.Take(4).SelectMany(l => new[] { l.Start, l.End }).ToList();
            foreach (ArcObject a in arcs)
                foreach (float angle in new[] { a.StartAngle, a.EndAngle })
                {
                    // Turns each arc end angle from degrees into a point: the centre plus the
                    // radius times (cos, sin).
                    PointF p = new PointF(a.Cx + a.Radius * (float)Math.Cos(angle * Math.PI / 180), a.Cy + a.Radius * (float)Math.Sin(angle * Math.PI / 180));
                    // Each arc end has to meet a leg end within 0.01, which keeps the hoop
                    // continuous.
                    Assert.Contains(ends, e => Math.Abs(e.X - p.X) < 0.01 && Math.Abs(e.Y - p.Y) < 0.01);
                }
        }

        [Fact]
        public void Beam_MainBarsRunTheSpanAtTheCovers_AndStirrupsAtThePitch()
        {
            // A 300 × 600 beam with 40 covers, three D22 bars top and bottom, D10 stirrups with
            // NofStirrup 2 at a pitch of 200.
            SecBeam sec = new SecBeam();
            sec.Size = new SizeF(300, 600);
            sec.Kt = sec.Kb = sec.Kl = sec.Kr = 40;
            sec.Bar.MainBar = new Rebar("D22", "SD345");
            sec.Bar.NofMainTop1 = 3;
            sec.Bar.NofMainBottom1 = 3;
            sec.Bar.StirrupBar = new Rebar("D10", "SD295");
            sec.Bar.NofStirrup = 2;
            sec.Bar.StirrupPitch = 200;
            // The member runs 6000 along x in plan, and the 3D bars come out along y from 0 to
            // 6000; SZ and EZ give both ends the same level.
            LineObject beam = new LineObject(new PointF(0, 0), new PointF(6000, 0));
            beam.Info.Set("SZ", 3000f);
            beam.Info.Set("EZ", 3000f);

            // Depth of the main bar centre below the face: cover 40 + half of D10 (5) + the bend
            // radius.
            float k = 40 + 10 / 2f + Rcd.GetBarBendR("D10", "SD295");
            List<Line3D[]> bars = sec.GetLinearBar3D(beam);
            // One Line3D[] per main bar, 3 + 3 = 6, each a single straight piece.
            Assert.Equal(6, bars.Count);
            Assert.All(bars, b => Assert.True(b.Length == 1 && b[0].Sy == 0 && b[0].Ey == 6000 && b[0].Tag == "主筋" && b[0].Info1 == "D22"));
            // Three bars sit at z = −k and three at z = k − 600, i.e. k in from each face of the
            // 600 depth.
            Assert.Equal(3, bars.Count(b => Math.Abs(b[0].Sz + k) < 0.01));
            Assert.Equal(3, bars.Count(b => Math.Abs(b[0].Sz + 600 - k) < 0.01));

            // Stirrups from 50 at the 200 pitch over the 6 m span: 50, 250, ..., 5850.
            float[] stirrups = sec.GetElevationBars(beam).Select(l => l[0]).Where(l => l.IsVertical).Select(l => l.Sx).ToArray();
            // Thirty positions: the last is 50 + 200 × 29 = 5850, and the next, 6050, would pass
            // the 6000 span.
            Assert.Equal(Enumerable.Range(0, 30).Select(i => 50f + 200 * i).ToArray(), stirrups);
            Assert.Equal(6000, sec.GetBarEndPoint(beam));
        }

        [Fact]
        public void Wall_BarsStopAtTheOpening_AndOpeningBarsSurroundIt()
        {
            SecWall sec = new SecWall();
            // A 180 wall with 30 cover on both faces and D10 bars at 200 in both directions.
            sec.t = 180;
            sec.Ko = sec.Ki = 30;
            sec.Bar.BarV = new Rebar("D10", "SD295");
            sec.Bar.BarV.Pitch = 200;
            sec.Bar.BarH = new Rebar("D10", "SD295");
            sec.Bar.BarH.Pitch = 200;
            LineObject wall = new LineObject(new PointF(0, 0), new PointF(4000, 0));
            // Z0 and Z3 give the wall a base at 0 and a top at 3000.
            wall.Info.Set("Z0", 0f);
            wall.Info.Set("Z3", 3000f);
            OpenObject open = new OpenObject("W1", 1000, 1200, 180);
            open.Tag = "矩形,壁始端,壁下端|1000,1200,800,1000,0|1,D13,SD295,2000|1,D13,SD295,2400|1,D13,SD295,1000";
            wall.Opens.Add(open);

            // The opening as it should appear in the wall: y from 1000 to 2200 and z from 800 to
            // 1800.
            RectangleF hole = new RectangleF(1000, 800, 1200, 1000);
            List<Line3D> bars = sec.GetVerticalBar3D(wall, new PointF(50, 50), true).Concat(sec.GetHorizontalBar3D(wall, new PointF(50, 50), true)).Select(b => b[0]).ToList();
            // Fails if any bar's y and z ranges both reach strictly inside the opening; a bar that
            // ends exactly on an edge still passes.
            Assert.DoesNotContain(bars, l => Math.Max(l.Sy, l.Ey) > hole.Left && Math.Min(l.Sy, l.Ey) < hole.Right && Math.Max(l.Sz, l.Ez) > hole.Top && Math.Min(l.Sz, l.Ez) < hole.Bottom);
            // y 1050 falls inside the opening width, so that vertical line is cut into a piece
            // ending at the bottom edge 800 and one starting at the top edge 1800.
            Assert.Contains(bars, l => l.Sy == 1050 && l.Ez == 800);
            Assert.Contains(bars, l => l.Sy == 1050 && l.Sz == 1800);
            // Bars are made for both faces; an ordinal sort puts 内 before 外.
            Assert.Equal(new[] { "内", "外" }, bars.Select(l => l.Tag).Distinct().OrderBy(t => t, StringComparer.Ordinal));

            // One bar on each side, above and below, and one across each corner.
            List<Line3D> opens = sec.GetOpenBar3D(wall);
            Assert.Equal(8, opens.Count);
            // The left side bar at y 950, 50 outside the edge at 1000, runs from z 300 to 2300,
            // which is 500 past each of the edges 800 and 1800.
            Assert.Contains(opens, l => l.Sy == 950 && l.Ey == 950 && l.Sz == 300 && l.Ez == 2300);
            // The bar above, at z 1850, 50 over the top edge, runs from y 400 to 2800, which is
            // 600 past each of the edges 1000 and 2200.
            Assert.Contains(opens, l => l.Sz == 1850 && l.Ez == 1850 && l.Sy == 400 && l.Ey == 2800);
            // The plan version GetOpenBar yields the same eight bars.
            Assert.Equal(8, sec.GetOpenBar(wall).Count);
        }

        [Fact]
        public void Slab_BarsCoverThePolygonAtThePitchInEachDirection()
        {
            SecSlab sec = new SecSlab();
            // A 150 slab with D10 at 200 for the short-direction top bars and at 250 for the
            // long-direction top bars.
            sec.t = 150;
            sec.BarDouble.SUpper = new Rebar("D10", "SD295");
            sec.BarDouble.SUpper.Pitch = 200;
            sec.BarDouble.LUpper = new Rebar("D10", "SD295");
            sec.BarDouble.LUpper.Pitch = 250;
            // An L shape, 6 m wide below y = 2000 and 3 m wide above; main (short) bars run along x.
            PolygonObject slab = new PolygonObject(new[] { new PointF(0, 0), new PointF(6000, 0), new PointF(6000, 2000), new PointF(3000, 2000), new PointF(3000, 4000), new PointF(0, 4000) });
            slab.Layer = "Slab_1";
            slab.Info.Set("Direction", "水平");

            // Called with a null first argument and an empty DrawingPanel.
            List<LineObject> x = sec.GetHorizontalBar(null, new DrawingPanel(), slab, true);
            // Bars start half a pitch in and repeat every 200: 100, 300, …, 3900; twenty of them
            // fit under 4000.
            Assert.Equal(Enumerable.Range(0, 20).Select(i => 100f + 200 * i), x.Select(l => l.Sy));
            // Below y = 2000 the polygon is 6000 wide and above it only 3000, so each bar is
            // clipped to the width at its own y.
            Assert.All(x, l => Assert.Equal(l.Sy < 2000 ? 6000 : 3000, l.GetLength(), 2));
            List<LineObject> y = sec.GetVerticalBar(null, new DrawingPanel(), slab, true);
            // Twenty-four bars at 125 + 250i; the last, at 5875, stays inside 6000.
            Assert.Equal(Enumerable.Range(0, 24).Select(i => 125f + 250 * i), y.Select(l => l.Sx));
            // Left of x = 3000 the polygon is 4000 tall and right of it 2000.
            Assert.All(y, l => Assert.Equal(l.Sx < 3000 ? 4000 : 2000, l.GetLength(), 2));
        }

        [Fact]
        public void CopyStb_KeepsSectionsReadByStbLoad()
        {
            // A unique name in the temp folder keeps repeated or concurrent runs from sharing a
            // file.
            string path = Path.Combine(Path.GetTempPath(), "sec_" + Guid.NewGuid().ToString("N") + ".stb");
            File.WriteAllText(path, @"<?xml version=""1.0"" encoding=""utf-8""?>
<ST_BRIDGE version=""2.0.2""><StbCommon/><StbModel><StbSections>
 <StbSecColumn_RC id=""1"" name=""C1"" floor=""2FL"" kind_column=""POST"" strength_concrete=""Fc24"">
  <StbSecFigureColumn_RC><StbSecColumn_RC_Rect width_X=""600"" width_Y=""700""/></StbSecFigureColumn_RC>
  <StbSecBarArrangementColumn_RC depth_cover_start_X=""40"" depth_cover_end_Y=""50"">
   <StbSecBarColumn_RC_RectSame D_main=""D25"" strength_main=""SD345"" N_main_X_1st=""5"" N_main_Y_1st=""4"" D_band=""D13"" strength_band=""SD295"" pitch_band=""100"" N_band_direction_X=""2"" N_band_direction_Y=""3""/>
  </StbSecBarArrangementColumn_RC></StbSecColumn_RC>
 <StbSecBeam_RC id=""2"" name=""G1"" floor=""2FL"" kind_beam=""GIRDER"">
  <StbSecFigureBeam_RC><StbSecBeam_RC_Taper pos=""START"" width=""400"" depth=""900""/><StbSecBeam_RC_Taper pos=""END"" width=""400"" depth=""800""/></StbSecFigureBeam_RC>
  <StbSecBarArrangementBeam_RC depth_cover_top=""50"">
   <StbSecBarBeam_RC_StartEnd pos=""START"" D_main=""D22"" strength_main=""SD345"" N_main_top_1st=""4"" N_main_bottom_1st=""3"" D_stirrup=""D10"" strength_stirrup=""SD295"" N_stirrup=""3"" pitch_stirrup=""150""/>
   <StbSecBarBeam_RC_StartEnd pos=""END"" D_main=""D22"" strength_main=""SD345"" N_main_top_1st=""3"" N_main_bottom_1st=""3"" D_stirrup=""D10"" strength_stirrup=""SD295"" N_stirrup=""2"" pitch_stirrup=""200""/>
  </StbSecBarArrangementBeam_RC></StbSecBeam_RC>
 <StbSecWall_RC id=""3"" name=""W18""><StbSecFigureWall_RC><StbSecWall_RC_Straight t=""180""/></StbSecFigureWall_RC>
  <StbSecBarArrangementWall_RC depth_cover_outside=""30""><StbSecBarWall_RC_DoubleNet pos=""VERTICAL"" D=""D10"" strength=""SD295"" pitch=""200""/></StbSecBarArrangementWall_RC></StbSecWall_RC>
 <StbSecSlab_RC id=""4"" name=""S1""><StbSecFigureSlab_RC><StbSecSlab_RC_Straight depth=""150""/></StbSecFigureSlab_RC>
  <StbSecBarArrangementSlab_RC><StbSecBarSlab_RC_Standard pos=""MAIN_TOP"" D=""D13"" strength=""SD295"" pitch=""250""/><StbSecBarSlab_RC_Standard pos=""MAIN_BOTTOM"" D=""D10"" strength=""SD295"" pitch=""200""/></StbSecBarArrangementSlab_RC></StbSecSlab_RC>
 <StbSecFoundation_RC id=""5"" name=""F1""><StbSecFigureFoundation_RC><StbSecFoundation_RC_TaperedRect width_X=""2000"" width_Y=""2400"" depth_base=""900"" depth_tip=""600""/></StbSecFigureFoundation_RC>
  <StbSecBarArrangementFoundation_RC><StbSecBarFoundation_RC_Rect pos=""X"" D=""D19"" strength=""SD345"" N=""10""/></StbSecBarArrangementFoundation_RC></StbSecFoundation_RC>
</StbSections></StbModel></ST_BRIDGE>");
            Stb stb = new Stb();
            // The finally deletes the file even when Load throws.
            try { stb.Load(path); } finally { File.Delete(path); }

            SecColumn c = new SecColumn();
            // With "FL" passed, the floor 2FL reads back as "2".
            c.CopyStb(stb.SecColumnsRc[0], "FL");
            // kind_column POST becomes 間柱 and Rect becomes 矩形; depth_cover_start_X 40 lands in Kw
            // and depth_cover_end_Y 50 in Kn.
            Assert.Equal(new object[] { 1, "C1", "2", "間柱", "矩形", "Fc24", new SizeF(600, 700), 40f, 50f }, new object[] { c.Id, c.Name, c.Floor, c.Kind, c.Shape, c.Fc, c.Size, c.Kw, c.Kn });
            // The band bar, pitch and core count are read through the getters with true rather
            // than from the fields.
            Assert.Equal(new object[] { "D25", "SD345", 5, 4, "D13", 100f, 1 }, new object[] { c.Bar.MainBar.Bar, c.Bar.MainBar.Strength, c.Bar.NofMainX1, c.Bar.NofMainY1, c.GetBandBar(true).Bar, c.GetBandPitch(true), c.GetNofCoreBar(true)[1] });

            SecBeam b = new SecBeam();
            b.CopyStb(stb.SecBeamsRc[0], "FL");
            // Two taper entries with depths 900 and 800 give different start and end sizes.
            Assert.Equal(new object[] { "大梁", "２種形状＋２種配筋", "２種形状", 50f, new SizeF(400, 900), new SizeF(400, 800) }, new object[] { b.Kind, b.Section, b.SectionType, b.Kt, b.GetSize("START"), b.GetSize("END") });
            // The START and END arrangements are kept apart: 4 top bars at a 150 pitch at the
            // start, 3 at 200 at the end.
            Assert.Equal(new object[] { 4, 150f, 1, 3, 200f, 0 }, new object[] { b.BarStart.NofMainTop1, b.GetStirrupPitch("START"), b.GetNofCoreBar("START"), b.BarEnd.NofMainTop1, b.GetStirrupPitch("END"), b.GetNofCoreBar("END") });

            SecWall w = new SecWall();
            w.CopyStb(stb.SecWallsRc[0]);
            // depth_cover_outside 30 becomes Ko, and the DoubleNet element gives ﾀﾞﾌﾞﾙ.
            Assert.Equal(new object[] { 180f, 30f, "ﾀﾞﾌﾞﾙ", "D10", 200f, "SD295" }, new object[] { w.t, w.Ko, w.BarType, w.GetRebar(true, false, "MIDDLE").Bar, w.Bar.BarV.Pitch, w.BarStrength });

            SecSlab s = new SecSlab();
            s.CopyStb(stb.SecSlabsRc[0]);
            // MAIN_TOP D13 at 250 and MAIN_BOTTOM D10 reach the bars of both strips, centre and
            // edge.
            Assert.Equal(new object[] { 150f, "標準", "ﾀﾞﾌﾞﾙ", "D13", 250f, "D10", "D10" }, new object[] { s.t, s.BarForm, s.BarType, s.GetRebar(true, true, true, "柱列帯").Bar, s.GetRebar(true, true, false, "柱間帯").Pitch, s.BarCenter.SLower.Bar, s.BarEdge.SLower.Bar });

            SecFooting f = new SecFooting();
            f.CopyStb(stb.SecFoundationsRc[0]);
            // The tapered footing gives H1 = depth_tip 600 and H2 = 900 − 600 = 300.
            Assert.Equal(new object[] { "矩形(ﾃｰﾊﾟｰ)", 2000f, 600f, 300f, "D19", 10, "コ形" }, new object[] { f.Shape, f.Size.Dx, f.Size.H1, f.Size.H2, f.Bar.BottomBarX.Bar, f.Bar.BottomBarX.N, f.Bar.BottomBarShapeX });
        }

        /// <summary>Compares floats to 0.01.</summary>
        class Near : IEqualityComparer<float>
        {
            public bool Equals(float a, float b) { return Math.Abs(a - b) < 0.01; }
            /// <summary>
            /// Every value returns the same hash, so hashing never keeps apart two floats that
            /// Equals counts as equal within 0.01.
            /// </summary>
            public int GetHashCode(float a) { return 0; }
        }
    }
}
