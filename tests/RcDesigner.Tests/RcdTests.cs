/*
 * Tests Rcd against real files and in-memory plans: sections written to a temporary XML file and
 * read back, config and parameters kept in the per-user AppData\Rcd folder, filling bars into
 * empty sections, joint and grid-line queries on a four-column plan, bar length and bar tables,
 * and anchorage set from the Default.Fix.xml template. KeepUserFiles snapshots the user's files
 * before a test overwrites them and puts them back afterwards. SmallPlan sets the floor list on
 * the Rcd it is given before building the panel, so both come from one call. Static Rcd settings
 * that a test changes are saved in locals first and restored in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using SYRALIO;
using Xunit;

namespace RcDesigner.Tests
{
    public class RcdTests
    {
        /// <summary>
        /// Per-user folder whose Config.xml and Parameter.xml the config test overwrites;
        /// KeepUserFiles restores the files in it.
        /// </summary>
        private static readonly string AppData = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Rcd");

        /// <summary>AppData\Rcd のファイルを退避して test を実行し、元に戻す</summary>
        internal static void KeepUserFiles(string[] names, Action test)
        {
            // Each named file is snapshot as bytes before the test runs. A null value records that
            // the file did not exist, so the restore can delete a file the test created. Duplicate
            // names make ToDictionary throw before the test starts.
            Dictionary<string, byte[]> saved = names.ToDictionary(n => n, n => File.Exists(Path.Combine(AppData, n)) ? File.ReadAllBytes(Path.Combine(AppData, n)) : null);
            // The restore is in finally, so a failing assertion still leaves the user's files as
            // they were, and the test's exception still propagates.
            try { test(); }
            finally
            {
                foreach (var s in saved)
                {
                    string file = Path.Combine(AppData, s.Key);
                    // Files that existed are rewritten with their saved bytes. Files that were
                    // absent are deleted only if the test left one behind.
                    if (s.Value != null) File.WriteAllBytes(file, s.Value);
                    else if (File.Exists(file)) File.Delete(file);
                }
            }
        }

        /// <summary>
        /// 階1(0)、2(3500)。通り芯X1(x=0)、X2(x=6000)、Y1(y=0)、Y2(y=5000)。1階の柱4本(600角)、2階の梁4本(幅300)、2階のスラブ1枚
        /// </summary>
        private static DrawingPanel SmallPlan(Rcd rcd)
        {
            // The two '|' separated entries give the floors from the summary, floor 2 at 3500
            // first. GetColumnFloor later relies on these floors.
            rcd.SetFloorList("2,3500,一般階|1,0,一般階");
            DrawingPanel dp = new DrawingPanel();
            // Corners run counter-clockwise from the origin. Beams and the slab reuse them, so all
            // members share exact endpoints.
            PointF[] p = { new PointF(0, 0), new PointF(6000, 0), new PointF(6000, 5000), new PointF(0, 5000) };
            // Grid lines reach 1000 past the plan on each side, so every corner lies on one X line
            // and one Y line: X1 at x=0, X2 at x=6000, Y1 at y=0, Y2 at y=5000.
            dp.BaseLines.Add(new LineObject(new PointF(0, -1000), new PointF(0, 6000), "X1", Color.SkyBlue, 1, DashStyle.DashDot, "BaseLine"));
            dp.BaseLines.Add(new LineObject(new PointF(6000, -1000), new PointF(6000, 6000), "X2", Color.SkyBlue, 1, DashStyle.DashDot, "BaseLine"));
            dp.BaseLines.Add(new LineObject(new PointF(-1000, 0), new PointF(7000, 0), "Y1", Color.SkyBlue, 1, DashStyle.DashDot, "BaseLine"));
            dp.BaseLines.Add(new LineObject(new PointF(-1000, 5000), new PointF(7000, 5000), "Y2", Color.SkyBlue, 1, DashStyle.DashDot, "BaseLine"));
            for (int i = 0; i < 4; i++)
            {
                // Columns are 600 squares centred on the corners. The suffix of the last argument
                // follows the summary's floors: 1 for columns, 2 for beams and slab.
                PointObject column = new PointObject(p[i], "", PointShapeEnum.Rectangle, new SizeF(600, 600), Color.Red, 1, DashStyle.Solid, "Column_1");
                column.Info.Set("Code", "C1");
                // Bottom on floor 1 and top on floor 2; the joint test expects GetColumnFloor to
                // return {"1","2"} from these values.
                column.Info.Set("BottomLevel", "1|0");
                column.Info.Set("TopLevel", "2|0");
                dp.Points.Add(column);
                // Beam i runs from corner i to corner (i+1)%4, and the modulo closes the ring with
                // a last beam from (0,5000) back to (0,0). So Lines[0] lies on Y1, Lines[1] on X2,
                // Lines[2] on Y2 and Lines[3] on X1, an order the tests below rely on.
                LineObject beam = new LineObject(p[i], p[(i + 1) % 4], "", Color.Blue, 1, DashStyle.Solid, "Beam_2");
                beam.Thickness = 300;
                beam.Info.Set("Code", "G1");
                dp.Lines.Add(beam);
            }
            // The slab reuses the same corners, so each of its edges coincides with one beam.
            PolygonObject slab = new PolygonObject(p, "", Color.Purple, 1, DashStyle.Solid, "Slab_2");
            slab.Info.Set("Code", "S1");
            dp.Polygons.Add(slab);
            return dp;
        }

        [Fact]
        public void WriteSectionThenReadSectionGivesBackEverySectionWithItsBars()
        {
            using (Rcd rcd = new Rcd())
            {
                // The five sections carry distinct Ids 1 to 5, so GetMaxSectionId is expected to
                // be 5 after reading.
                SecColumn column = new SecColumn { Id = 1, Name = "C1", Floor = "1", Size = new SizeF(600, 600) };
                column.Bar.MainBar = new Rebar("D25", "SD345");
                column.Bar.NofMainX1 = 4;
                rcd.SecColumns.Add(column);
                SecBeam beam = new SecBeam { Id = 2, Name = "G1", Floor = "2" };
                beam.Bar.StirrupBar = new Rebar("D13", "SD295") { Pitch = 200 };
                rcd.SecBeams.Add(beam);
                SecWall wall = new SecWall { Id = 3, Name = "W18", t = 180 };
                wall.Bar.BarV = new Rebar("D10", "SD295") { Pitch = 200 };
                rcd.SecWalls.Add(wall);
                SecSlab slab = new SecSlab { Id = 4, Name = "S1", t = 150 };
                slab.BarDouble.SUpper = new Rebar("D13", "SD295") { Pitch = 150 };
                rcd.SecSlabs.Add(slab);
                SecFooting footing = new SecFooting { Id = 5, Name = "F1" };
                footing.Bar.BottomBarX = new Rebar("D19", "SD345") { N = 6 };
                rcd.SecFootings.Add(footing);

                // A Guid in the name keeps parallel runs apart; the file is deleted in finally
                // whatever the assertions do.
                string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + "_sec.xml");
                try
                {
                    rcd.WriteSection(file);
                    using (Rcd read = new Rcd())
                    {
                        // The pre-seeded "old" column checks that ReadSection replaces the list
                        // rather than appending to it; Assert.Single fails if it is kept.
                        read.SecColumns.Add(new SecColumn { Name = "old" });
                        read.ReadSection(file);

                        SecColumn c = Assert.Single(read.SecColumns);
                        // Comparing value tuples checks every field in one assertion; one mismatch
                        // fails it.
                        Assert.Equal(("C1", "1", new SizeF(600, 600), "D25", "SD345", 4), (c.Name, c.Floor, c.Size, c.Bar.MainBar.Bar, c.Bar.MainBar.Strength, c.Bar.NofMainX1));
                        SecBeam b = Assert.Single(read.SecBeams);
                        Assert.Equal(("G1", "D13", 200f), (b.Name, b.Bar.StirrupBar.Bar, b.Bar.StirrupBar.Pitch));
                        SecWall w = Assert.Single(read.SecWalls);
                        Assert.Equal(("W18", 180f, "D10", 200f), (w.Name, w.t, w.Bar.BarV.Bar, w.Bar.BarV.Pitch));
                        SecSlab s = Assert.Single(read.SecSlabs);
                        Assert.Equal(("S1", "D13", 150f), (s.Name, s.BarDouble.SUpper.Bar, s.BarDouble.SUpper.Pitch));
                        SecFooting f = Assert.Single(read.SecFootings);
                        Assert.Equal(("F1", "D19", 6), (f.Name, f.Bar.BottomBarX.Bar, f.Bar.BottomBarX.N));
                        // The maximum Id across all five section kinds that were read back.
                        Assert.Equal(5, read.GetMaxSectionId());
                    }
                }
                finally
                {
                    File.Delete(file);
                }
            }
        }

        [Fact]
        public void ConfigAndParameterWrittenAreReadBackByANewRcd()
        {
            // The static settings are captured so the finally block can restore them for later
            // tests in the same process.
            float[] cover = Rcd.CoverDefaultBeam;
            float minLength = Rcd.MinLengthBar;
            KeepUserFiles(new[] { "Config.xml", "Parameter.xml" }, () =>
            {
                try
                {
                    // With the trailing separator removed, the stored value is a plain folder
                    // path, compared verbatim after reading back.
                    string folder = Path.GetTempPath().TrimEnd(Path.DirectorySeparatorChar);
                    using (Rcd rcd = new Rcd())
                    {
                        rcd.CompanyName = "構造設計室";
                        rcd.UserName = "担当";
                        rcd.JobFolder = folder;
                        rcd.Cad = CadEnum.AutoCad;
                        rcd.WriteConfig();
                        // The statics are changed before WriteParameter, so the file holds the new
                        // values.
                        Rcd.CoverDefaultBeam = new float[] { 50, 45, 40, 35 };
                        Rcd.MinLengthBar = 350;
                        rcd.WriteParameter();
                    }
                    // Other values are put into the statics before the second Rcd is built. The
                    // assertions then pass only if its constructor reloads them from
                    // Parameter.xml.
                    Rcd.CoverDefaultBeam = new float[] { 40, 40, 40, 40 };
                    Rcd.MinLengthBar = 300;

                    using (Rcd rcd = new Rcd())
                    {
                        Assert.Equal(("構造設計室", "担当", folder, CadEnum.AutoCad), (rcd.CompanyName, rcd.UserName, rcd.JobFolder, rcd.Cad));
                        Assert.Equal(new float[] { 50, 45, 40, 35 }, Rcd.CoverDefaultBeam);
                        Assert.Equal(350f, Rcd.MinLengthBar);
                        // ParameterTable is expected to hold the array as comma-joined text.
                        Assert.Equal("50,45,40,35", rcd.ParameterTable.Select("Item = 'CoverDefaultBeam'")[0]["Value"]);
                    }
                }
                finally
                {
                    Rcd.CoverDefaultBeam = cover;
                    Rcd.MinLengthBar = minLength;
                }
            });
        }

        [Fact]
        public void SetBarFillsOnlySectionsWithoutBarsAndCountsThem()
        {
            using (Rcd rcd = new Rcd())
            {
                SecColumn column = new SecColumn();
                column.Bar.MainBar = new Rebar("D22", "SD345");
                column.Bar.NofMainX1 = 3; column.Bar.NofMainY1 = 3;
                column.Bar.BandBar = new Rebar("D10", "SD295");
                column.Bar.NofBandX = 2; column.Bar.NofBandY = 2;
                // Each kind gets one section with bars and empty ones. Slabs get two empty ones,
                // so the expected count of 2 differs from the other kinds.
                rcd.SecColumns.AddRange(new[] { column, new SecColumn() });
                SecBeam beam = new SecBeam();
                beam.Bar.MainBar = new Rebar("D22", "SD345");
                beam.Bar.NofMainTop1 = 3; beam.Bar.NofMainBottom1 = 3;
                beam.Bar.StirrupBar = new Rebar("D10", "SD295");
                beam.Bar.NofStirrup = 2; beam.Bar.StirrupPitch = 200;
                rcd.SecBeams.AddRange(new[] { beam, new SecBeam() });
                SecWall wall = new SecWall();
                wall.Bar.BarV = new Rebar("D13", "SD295") { Pitch = 150 };
                wall.Bar.BarH = new Rebar("D13", "SD295") { Pitch = 150 };
                rcd.SecWalls.AddRange(new[] { wall, new SecWall() });
                SecSlab slab = new SecSlab();
                // All four slab layers get a bar name and a pitch in place, which is enough for
                // this slab to count as already barred.
                foreach (Rebar r in new[] { slab.BarDouble.SUpper, slab.BarDouble.SLower, slab.BarDouble.LUpper, slab.BarDouble.LLower }) { r.Bar = "D13"; r.Pitch = 150; }
                rcd.SecSlabs.AddRange(new[] { slab, new SecSlab(), new SecSlab() });

                // Each setter returns how many sections it filled: only the empty ones, one per
                // kind here and two for slabs.
                Assert.Equal(1, rcd.SetColumnBar(new Rebar("D25", "SD345"), 4, 4, new Rebar("D13", "SD295"), "O型", "135,135", 2, 2, 100));
                Assert.Equal(1, rcd.SetBeamBar(new Rebar("D25", "SD345"), 4, 3, new Rebar("D13", "SD295"), "O型", "135,135", 2, 200));
                Assert.Equal(1, rcd.SetWallBar(new Rebar("D10", "SD295"), 200, new Rebar("D10", "SD295"), 200));
                Assert.Equal(2, rcd.SetSlabBar(new Rebar("D10", "SD295"), 200, new Rebar("D10", "SD295"), 250));

                // The barred section keeps D22, while the empty one takes the new D25 and the
                // count of 4.
                Assert.Equal(("D22", "D25", 4), (column.Bar.MainBar.Bar, rcd.SecColumns[1].Bar.MainBar.Bar, rcd.SecColumns[1].Bar.NofMainX1));
                Assert.Equal(("D22", "D25", 200f), (beam.Bar.MainBar.Bar, rcd.SecBeams[1].Bar.MainBar.Bar, rcd.SecBeams[1].Bar.StirrupPitch));
                Assert.Equal(("D13", "D10", 200f), (wall.Bar.BarV.Bar, rcd.SecWalls[1].Bar.BarV.Bar, rcd.SecWalls[1].Bar.BarV.Pitch));
                Assert.Equal(("D13", "D10", 250f), (slab.BarDouble.LUpper.Bar, rcd.SecSlabs[1].BarDouble.LUpper.Bar, rcd.SecSlabs[1].BarDouble.LUpper.Pitch));
                // 設定した鉄筋は断面ごと、段ごとの別のもの: 1つのピッチを変えても他は変わらない
                rcd.SecSlabs[1].BarDouble.LUpper.Pitch = 150;
                // The other layer of the same slab and the same layer of the other slab still read
                // 250, so each layer got its own Rebar.
                Assert.Equal((250f, 250f), (rcd.SecSlabs[1].BarDouble.LLower.Pitch, rcd.SecSlabs[2].BarDouble.LUpper.Pitch));
            }
        }

        [Fact]
        public void JointsAndGridLineMembersOnASmallPlan()
        {
            using (Rcd rcd = new Rcd())
            using (DrawingPanel dp = SmallPlan(rcd))
            {
                LineObject beamY1 = dp.Lines[0];
                // With true the column at the beam's start (0,0) is expected, with false the one
                // at its end (6000,0).
                Assert.Same(dp.Points[0], rcd.GetBeamJointColumn(dp, beamY1, true));
                Assert.Same(dp.Points[1], rcd.GetBeamJointColumn(dp, beamY1, false));
                Assert.Equal("柱", rcd.GetBeamJoint(dp, beamY1, true));

                PolygonObject slab = dp.Polygons[0];
                // North is the edge at y=5000 (Lines[2]), south y=0 (Lines[0]), east x=6000
                // (Lines[1]), west x=0 (Lines[3]); each edge meets exactly one beam.
                Assert.Same(dp.Lines[2], Assert.Single(rcd.GetSlabJointBeams(dp, slab, "North")));
                Assert.Same(dp.Lines[0], Assert.Single(rcd.GetSlabJointBeams(dp, slab, "South")));
                Assert.Same(dp.Lines[1], Assert.Single(rcd.GetSlabJointBeams(dp, slab, "East")));
                Assert.Same(dp.Lines[3], Assert.Single(rcd.GetSlabJointBeams(dp, slab, "West")));

                LineObject x1 = dp.BaseLines[0];
                // X1 at x=0 passes through corners 0 and 3, in that order.
                Assert.Equal(new[] { dp.Points[0], dp.Points[3] }, rcd.GetColumns(dp, x1));
                // With false only the beam lying along X1 is returned; with true, the beams
                // meeting X1 at one end, Lines[0] and Lines[2].
                Assert.Same(dp.Lines[3], Assert.Single(rcd.GetBeams(dp, x1, false)));
                Assert.Equal(new[] { dp.Lines[0], dp.Lines[2] }, rcd.GetBeams(dp, x1, true));

                // Comes from the BottomLevel and TopLevel values set in SmallPlan.
                Assert.Equal(new[] { "1", "2" }, rcd.GetColumnFloor(dp.Points[0]));
                // The false end is expected to meet the floor-2 beams (梁) and the true end nothing
                // (無し).
                Assert.Equal("梁", rcd.GetColumnJoint(dp, dp.Points[0], false));
                Assert.Equal("無し", rcd.GetColumnJoint(dp, dp.Points[0], true));
            }
        }

        [Fact]
        public void BarLengthCountsTheBendArcAndTheBarTablesGiveD25()
        {
            // Two legs of 1000 and 500 meet at a right angle at (1000,0,0).
            Line3D l1 = new Line3D(new Point3D(0, 0, 0), new Point3D(1000, 0, 0)) { Info1 = "D25", Info2 = "SD345" };
            Line3D l2 = new Line3D(new Point3D(1000, 0, 0), new Point3D(1000, 500, 0)) { Info1 = "D25", Info2 = "SD345" };
            using (Rcd rcd = new Rcd())
            {
                float r = Rcd.GetBarBendR("D25", "SD345");
                Assert.Equal(50f, r);
                // Worked numbers: r=50 and the straight total is 1500. Each leg loses r at the
                // bend (100 in all) and a quarter arc πr/2 ≈ 78.54 is added, so 1500−100+78.54 ≈
                // 1478.54, compared to one decimal place.
                Assert.Equal(1500f - 2 * r + (float)Math.PI * r / 2, rcd.GetBarLength(new[] { l1, l2 }), 1);
                // With the flag set, the expected result is the plain sum of leg lengths.
                Assert.Equal(1500f, rcd.GetBarLength(new[] { l1, l2 }, true));

                Assert.Equal(875f, rcd.GetL2("D25", "SD345", "FC24", false));
                Assert.Equal(625f, rcd.GetL2("D25", "SD345", "FC24", true));
            }
            Assert.Equal((25f, 25.4f, 28f), (Rcd.GetBarDiameter("D25"), Rcd.GetBarDiameter("D25", false), Rcd.GetBarDiameter("D25", true, true)));
            Assert.Equal((3.98f, 506.7f), (Rcd.GetBarWeight("D25"), Rcd.GetBarSectionArea("D25")));
            Assert.Equal(("SD345", false, true), (Rcd.GetDefaultBarStrength("D25"), Rcd.IsHighStrengthBar("SD345"), Rcd.IsHighStrengthBar("SD390")));
            Assert.Equal((Rcd.D25Color, Rcd.HighStrengthColor), (Rcd.GetBarColor("D25", false), Rcd.GetBarColor("D25", true)));
        }

        [Fact]
        public void FixFromTheDefaultFileSetsTheAnchorageOfColumnsAndBeams()
        {
            using (Rcd rcd = new Rcd())
            using (DrawingPanel dp = SmallPlan(rcd))
            {
                // The template path is relative to the test assembly's base directory, so
                // Template\Default.Fix.xml must be in the output folder.
                List<Fix> fixList = rcd.GetFixList(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Template", "Default.Fix.xml"));
                Assert.Equal(37, fixList.Count);
                // Without the 無し entries, the test can check which keys only those entries set.
                List<Fix> withoutNone = fixList.FindAll(f => f.Destination != "無し");

                // Four columns are counted; column 0 gets FixTop but, from this list, no
                // FixBottom.
                Assert.Equal(4, rcd.SetColumnFix(dp, withoutNone));
                Assert.Equal("梁,Start,End,直線,L2,0,0,", dp.Points[0].Info["FixTop"]);
                Assert.False(dp.Points[0].Info.ContainsKey("FixBottom"));
                // With the full list, the same four columns are counted and FixBottom is now set
                // from a 無し entry.
                Assert.Equal(4, rcd.SetColumnFix(dp, fixList));
                Assert.Equal("無し,Start,End,直線,0,0,0,", dp.Points[0].Info["FixBottom"]);

                // 柱のない階の梁は両端とも"無し"で、無しの定着がなければ数えない
                dp.Lines.Add(new LineObject(new PointF(0, 0), new PointF(6000, 0), "", Color.Blue, 1, DashStyle.Solid, "Beam_9"));
                // Still 4: only the four original beams are counted, and Lines[4] gets no
                // FixLeftTop.
                Assert.Equal(4, rcd.SetBeamFix(dp, withoutNone));
                // Both ends of beam 0 are anchored into columns, but the left-top and right-bottom
                // values differ in their fifth field.
                Assert.Equal("柱,Start,End,直線,L2,0,0,", dp.Lines[0].Info["FixLeftTop"]);
                Assert.Equal("柱,Start,End,直線,L3,0,0,", dp.Lines[0].Info["FixRightBottom"]);
                Assert.False(dp.Lines[4].Info.ContainsKey("FixLeftTop"));
            }
        }
    }
}
