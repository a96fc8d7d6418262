/*
 * Checks the geometry and file handling of the drawing objects directly, without a shown panel.
 * Distance, crossing, containment, bounds and rotation are tested on LineObject, PolygonObject,
 * PointObject and RectangleObject, with the static helpers of DrawingPanel measuring between them.
 * Save and Load are checked by round-tripping an object of every collection through a temporary
 * file, and SaveZip and LoadZip through a temporary folder. The last test pins which ModeEnum
 * members share a value.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using SYRALIO;
using Xunit;

namespace RcDesigner.Tests
{
    public class DrawingTests
    {
        /// <summary>
        /// Builds a LineObject from its end coordinates only, leaving every other property at its
        /// constructor default.
        /// </summary>
        static LineObject Line(float sx, float sy, float ex, float ey)
        {
            return new LineObject(new PointF(sx, sy), new PointF(ex, ey));
        }

        [Fact]
        public void ParallelMemberLinesGiveTheirDistance()
        {
            // A slab edge beside a beam, drawn the other way round, lies half the beam width away.
            LineObject beam = Line(0, 0, 6000, 0);
            // Thickness 300 makes the beam's band 300 wide, so its faces lie 150 from its line.
            beam.Thickness = 300;
            // The second line runs from x 5000 back to 1000, opposite to the beam, and the
            // distance is still 150 to three decimals, so direction does not matter.
            Assert.Equal(150f, DrawingPanel.GetDistanceFromLtoL(beam, Line(5000, 150, 1000, 150)), 3);
            // Lines that are not parallel give -1 (the measuring handler asks for parallel lines).
            Assert.Equal(-1f, DrawingPanel.GetDistanceFromLtoL(beam, Line(0, 0, 100, 100)));
            // The band of a member line has two long faces, each half its thickness from the line.
            LineObject[] faces = beam.ToPolygonObject(0).Side.Where(s => s.GetLength() > beam.Thickness).ToArray();
            // The filter on length greater than the thickness drops the two 300-long end sides of
            // the band and keeps the two 6000-long faces.
            Assert.Equal(2, faces.Length);
            Assert.All(faces, f => Assert.Equal(150f, DrawingPanel.GetDistanceFromLtoL(beam, f), 3));
        }

        [Fact]
        public void CrossingLinesGiveTheirIntersection()
        {
            LineObject a = Line(0, 0, 1000, 0);
            LineObject b = Line(2000, -500, 2000, 500);
            // b stands at x 2000, past a's end at 1000, and b already spans y 0, so the two meet
            // only when the first flag lets a be taken beyond its end.
            Assert.False(a.HasCrossPoint(b, false, false));
            Assert.True(a.HasCrossPoint(b, true, false));
            Assert.Equal(new PointF(2000, 0), a.GetCrossPoint(b, true));
            // Without extension, and for parallel lines, there is no crossing point.
            Assert.Equal(new PointF(float.MaxValue, float.MaxValue), a.GetCrossPoint(b, false));
            Assert.Equal(new PointF(float.MaxValue, float.MaxValue), a.GetCrossPoint(Line(0, 10, 1000, 10), true));
            // The beam end at a 600x600 column snaps to the column face nearest the beam's far end.
            LineObject beam = Line(0, 0, 6000, 0);
            // The 600 x 600 column centred at the origin has its faces at x = -300 and x = 300.
            PolygonObject column = new PointObject(new PointF(0, 0), "", PointShapeEnum.Rectangle, new SizeF(600, 600), Color.Black).ToPolygonObject();
            // Only the two vertical sides of the column are not parallel to the beam. Measured
            // from the beam's far end at x 6000, the face at x 300 is 5700 away and the face at x
            // -300 is 6300 away, so the first one is chosen.
            LineObject face = column.Side.Where(s => !s.IsParallel(beam)).OrderBy(s => DrawingPanel.GetDistanceFromPtoL(beam.Right, s)).First();
            // Setting Bottom moves the start end, as the asserts show, which trims the beam to
            // 6000 - 300 = 5700.
            beam.Bottom = face.GetCrossPoint(beam, true);
            Assert.Equal(new PointF(300, 0), beam.Start);
            Assert.Equal(5700f, beam.GetLength(), 3);
        }

        [Fact]
        public void PointInsideOutsideAndOnTheEdgeOfAPolygon()
        {
            PolygonObject slab = new PolygonObject(new[] { new PointF(0, 0), new PointF(6000, 0), new PointF(6000, 5000), new PointF(0, 5000) });
            // Wraps a single point in a one-vertex polygon so that IsInsideOrOnline can test it.
            Func<float, float, bool> at = (x, y) => slab.IsInsideOrOnline(new PolygonObject(new[] { new PointF(x, y) }));
            Assert.True(at(3000, 2500));
            Assert.False(at(7000, 2500));
            // A point on an edge and a point on a corner both count as inside.
            Assert.True(at(6000, 2500));
            Assert.True(at(0, 0));
            // An opening sharing the slab edge is inside or on line; one reaching past it is not.
            Assert.True(slab.IsInsideOrOnline(new RectangleObject(new PointF(0, 1000), new SizeF(1000, 1000)).ToPolygonObject()));
            // This opening spans x 5500 to 6500 and passes the slab edge at 6000 by 500.
            Assert.False(slab.IsInsideOrOnline(new RectangleObject(new PointF(5500, 1000), new SizeF(1000, 1000)).ToPolygonObject()));
        }

        [Fact]
        public void BoundsAndSidesOfARotatedRectangle()
        {
            // A 600x400 column turned by 90 degrees stands 400 wide and 600 high.
            PolygonObject column = new PointObject(new PointF(1000, 1000), 90, "", PointShapeEnum.Rectangle, new SizeF(600, 400), Color.Black, 1, DashStyle.Solid, "Column_1").ToPolygonObject();
            // The centre is (1000, 1000) with the 600 side turned upright, so x runs 1000 ± 200
            // and y runs 1000 ± 300.
            Assert.Equal(800f, column.Xmin, 2);
            Assert.Equal(1200f, column.Xmax, 2);
            Assert.Equal(700f, column.Ymin, 2);
            Assert.Equal(1300f, column.Ymax, 2);
            // TopSide is the side at y 1300, and after the turn it is a 400 side.
            Assert.Equal(1300f, column.TopSide.Sy, 2);
            Assert.Equal(400f, column.TopSide.GetLength(), 2);
            Assert.Equal(800f, column.LeftSide.Sx, 2);
            // Turned by 30 degrees about its centre: sides keep their lengths, the bounds grow.
            PolygonObject slab = new RectangleObject(new PointF(-300, -200), new SizeF(600, 400)).ToPolygonObject();
            // The rectangle is centred on the origin, so turning it about (0, 0) keeps its
            // centroid there (Gx = 0).
            slab.Rotate(new PointF(0, 0), 30);
            Assert.Equal(new[] { 600f, 400f, 600f, 400f }, slab.Side.Select(s => (float)Math.Round(s.GetLength(), 2)));
            // Bounds after 30 degrees: width = 600 cos 30 + 400 sin 30 = 519.6 + 200 = 719.6;
            // height = 600 sin 30 + 400 cos 30 = 300 + 346.4 = 646.4.
            Assert.Equal(719.6f, slab.MaxSize.Width, 1);
            Assert.Equal(646.4f, slab.MaxSize.Height, 1);
            // TopSide and BottomSide stay the 600 sides, one with its midpoint above the centre
            // and one below, and the area stays 600 x 400 = 240000.
            Assert.Equal(600f, slab.TopSide.GetLength(), 2);
            Assert.True(slab.TopSide.MidPoint.Y > 0 && slab.BottomSide.MidPoint.Y < 0);
            Assert.Equal(240000f, slab.GetArea(), 0);
            Assert.Equal(0f, slab.Gx, 2);
        }

        [Fact]
        public void SaveThenLoadGivesBackEveryKindOfObject()
        {
            DrawingPanel dp = new DrawingPanel();
            Font font = new Font("Arial", 9f, FontStyle.Bold);
            // The JobInfo values are a string and a float, to check that each comes back with its
            // type.
            dp.JobInfo.Set("JobTitle", "P");
            dp.JobInfo.Set("DrawingAreaX", 12000.5f);
            dp.BaseLines.Add(new LineObject(new PointF(0, 0), new PointF(0, 9000), "X1", Color.SkyBlue, 0.5f, DashStyle.DashDot, "BaseLine"));
            LineObject wall = new LineObject(new PointF(0, 0), new PointF(6000, 0), "W18", Color.Red, 1, DashStyle.Solid, "Wall_1");
            wall.Thickness = 180;
            wall.SubLayer = "Wall_2";
            // Info holds a double, an int and a non-ASCII string; each must come back with the
            // same type for the object array comparison below to pass.
            wall.Info.Set("SZ", 3000.25);
            wall.Info.Set("IdSection", 3);
            wall.Info.Set("Outside", "左･上が外");
            // The opening's Tag contains '|' and ',' and must survive the file unchanged.
            wall.Opens.Add(new OpenObject("WO1", 1000, 900, 180) { Tag = "a|1000,900,0,2000,0|x|y|z" });
            dp.Lines.Add(wall);
            dp.Points.Add(new PointObject(new PointF(0, 0), 15, "", PointShapeEnum.Circle, new SizeF(600, 600), Color.Blue, 1, DashStyle.Solid, "Column_1") { Id = 7 });
            dp.Polygons.Add(new PolygonObject(new[] { new PointF(0, 0), new PointF(6000, 0), new PointF(6000, 5000) }, "S1", Color.Green, 1, DashStyle.Solid, "Slab_1") { ShowCrossLine = true });
            dp.Rectangles.Add(new RectangleObject(new PointF(10, 20), new SizeF(30, 40)));
            dp.Strings.Add(new StringObject("G1", new PointF(100, 200), 90, font, Color.Black, "Text_1"));
            dp.Arcs.Add(new ArcObject(new PointF(1, 2), 30, 270, 0));
            dp.Circles.Add(new CircleObject(new PointF(3, 4), 5, "", Color.Black, 1, DashStyle.Solid, "MainBar"));
            dp.Dimensions.Add(new DimensionObject(new PointF(0, 0), new PointF(0, 500), "500", DimLayoutEnum.Vertical, DimTextLocationEnum.Front, 100, 20, "Dim"));
            string file = Path.GetTempFileName();
            try
            {
                dp.Save(file);
                DrawingPanel loaded = new DrawingPanel();
                // Loading into a fresh panel shows that the data came from the file; Changed is
                // expected to be false right after a load.
                loaded.Load(file, false, false);
                Assert.False(loaded.Changed);
                Assert.Equal("P", loaded.JobInfo["JobTitle"]);
                Assert.Equal(12000.5f, loaded.JobInfo["DrawingAreaX"]);
                Assert.Equal("X1", loaded.BaseLines[0].Name);
                Assert.Equal(DashStyle.DashDot, loaded.BaseLines[0].Style);
                LineObject w = loaded.Lines[0];
                // Comparing as object arrays makes each value compare with its own type's Equals,
                // so 180f must come back as a float, not as a double.
                Assert.Equal(new object[] { "Wall_1", "Wall_2", 180f, Color.Red, new PointF(6000, 0) }, new object[] { w.Layer, w.SubLayer, w.Thickness, w.Color, w.End });
                Assert.Equal(new object[] { 3000.25, 3, "左･上が外" }, new[] { w.Info["SZ"], w.Info["IdSection"], w.Info["Outside"] });
                Assert.Equal(new object[] { 1000f, 900f, 180f, wall.Opens[0].Tag }, new object[] { w.Opens[0].Start, w.Opens[0].Length, w.Opens[0].Thickness, w.Opens[0].Tag });
                PointObject p = loaded.Points[0];
                Assert.Equal(new object[] { 7, PointShapeEnum.Circle, new SizeF(600, 600), "Column_1" }, new object[] { p.Id, p.Shape, p.Size, p.Layer });
                Assert.Equal(3, loaded.Polygons[0].Side.Length);
                Assert.True(loaded.Polygons[0].ShowCrossLine);
                Assert.Equal(new SizeF(30, 40), loaded.Rectangles[0].Size);
                StringObject s = loaded.Strings[0];
                Assert.Equal(new object[] { "G1", 90f, "Text_1", 9f, FontStyle.Bold }, new object[] { s.Text, s.Angle, s.Layer, s.Font.Size, s.Font.Style });
                Assert.Equal(new[] { 270f, 0f }, new[] { loaded.Arcs[0].StartAngle, loaded.Arcs[0].EndAngle });
                Assert.Equal(5f, loaded.Circles[0].Radius);
                DimensionObject d = loaded.Dimensions[0];
                Assert.Equal(new object[] { "500", DimLayoutEnum.Vertical, 100f, "Dim" }, new object[] { d.Text, d.Layout, d.LineOffset, d.Layer });
                // The column's Id is 7 and no other object was given a larger one.
                Assert.Equal(7, loaded.GetMaxId());
            }
            finally
            {
                // This runs even when an assertion fails, so the temporary file is removed.
                File.Delete(file);
            }
        }

        [Fact]
        public void SaveZipThenLoadZipGivesBackTheFiles()
        {
            // A fresh folder named by a Guid, so the archive and its files cannot clash with other
            // runs.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            try
            {
                string xml = Path.Combine(folder, "plan.xml");
                string sec = Path.Combine(folder, "plan_sec.xml");
                File.WriteAllText(xml, "<DrawingPanel/>");
                File.WriteAllText(sec, "<Section/>");
                DrawingPanel dp = new DrawingPanel();
                dp.SaveZip(Path.Combine(folder, "plan.rcds"), new[] { xml, sec });
                // Deleting one file and overwriting the other before LoadZip shows that it both
                // recreates missing files and replaces existing ones with the archived content, at
                // their saved paths.
                File.Delete(xml);
                File.WriteAllText(sec, "old");
                dp.LoadZip(Path.Combine(folder, "plan.rcds"), "");
                Assert.Equal("<DrawingPanel/>", File.ReadAllText(xml));
                Assert.Equal("<Section/>", File.ReadAllText(sec));
            }
            finally
            {
                // The recursive delete removes the folder together with the archive and the
                // extracted files.
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void TheModeACommandButtonSetsIsTheOneItsHandlerTests()
        {
            // Set by frmDesigner's buttons and menus (left) and tested by its event handlers (right).
            Assert.Equal(new[] { ModeEnum.EditPoint, ModeEnum.MovePoints, ModeEnum.CopyPoints, ModeEnum.DeletePoints },
                new[] { ModeEnum.SelectPoint, ModeEnum.MovePoint, ModeEnum.CopyPoint, ModeEnum.RemovePoint });
            // Each pair of arrays compares element by element, so every left-hand member must have
            // the same value as the right-hand one at its position; the two names are aliases of
            // one value.
            Assert.Equal(new[] { ModeEnum.EditMemberLine, ModeEnum.SelectLeft, ModeEnum.MoveMemberLines, ModeEnum.CopyMemberLines, ModeEnum.DeleteMemberLines },
                new[] { ModeEnum.SelectLine, ModeEnum.SelectLine, ModeEnum.MoveLine, ModeEnum.CopyLine, ModeEnum.RemoveLine });
            Assert.Equal(new[] { ModeEnum.EditPolygon, ModeEnum.MovePolygons, ModeEnum.CopyPolygons, ModeEnum.DeletePolygons },
                new[] { ModeEnum.SelectPolygon, ModeEnum.MovePolygon, ModeEnum.CopyPolygon, ModeEnum.RemovePolygon });
            Assert.Equal(new[] { ModeEnum.EditLine, ModeEnum.MoveLines, ModeEnum.CopyLines, ModeEnum.DeleteLines },
                new[] { ModeEnum.LeftSelectLeft, ModeEnum.MoveLeft, ModeEnum.CopyLeft, ModeEnum.DeleteLeft });
            Assert.Equal(new[] { ModeEnum.DistanceLeft, ModeEnum.DistanceFromLayerLeft, ModeEnum.AngleLeft, ModeEnum.AreaLeft },
                new[] { ModeEnum.MeasurePointPoint, ModeEnum.MeasureLineLine, ModeEnum.MeasureAngle, ModeEnum.Area });
            // Each group stays apart from the others, so every handler tells its cases apart.
            Assert.NotEqual(ModeEnum.SelectLine, ModeEnum.MoveLine);
            // These members must stay distinct values, or a handler could not tell the two cases
            // apart.
            Assert.NotEqual(ModeEnum.Move, ModeEnum.MovePoint);
        }
    }
}
