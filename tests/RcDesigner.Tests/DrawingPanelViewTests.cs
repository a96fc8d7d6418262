/*
 * Drives a DrawingPanel through its mouse handlers and checks the objects, events, coordinate
 * conversions and image that result. The nested Panel fixes a 400 by 300 mm world on a 400 by 300
 * pixel control. It turns world points into screen points with ConvertToUcs and feeds them to
 * OnMouseDown, OnMouseMove and OnMouseUp, so each test can speak in millimetres. The tests set
 * Mode or DrawingMode before clicking, because the same clicks add lines, polygons or rectangles,
 * select points or measure depending on it. Events are collected into lists so that both their
 * order and their indexes can be checked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SYRALIO;
using Xunit;

namespace RcDesigner.Tests
{
    public class DrawingPanelViewTests
    {
        /// <summary>
        /// A 400x300 panel on a form, grid 4x100 by 3x100 and origin at the bottom-left, so one pixel is 1 mm.
        /// Mouse work is sent at world points.
        /// </summary>
        class Panel : DrawingPanel
        {
            public Panel()
            {
                Size = new Size(400, 300);
                XGrid = 4;
                YGrid = 3;
                XPitch = 100;
                YPitch = 100;
                new Form().Controls.Add(this);
            }
            public void ClickAt(float x, float y)
            {
                // A click is sent as a zero-length drag, so down, move and up all land on the same
                // screen pixel.
                Drag(x, y, x, y);
            }
            public void Drag(float x1, float y1, float x2, float y2)
            {
                // With one pixel per millimetre and the origin at the bottom-left, world (100,
                // 100) becomes screen (100, 200), since screen Y runs down from the top: 300 - 100
                // = 200.
                Point a = ConvertToUcs(new PointF(x1, y1));
                Point b = ConvertToUcs(new PointF(x2, y2));
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, a.X, a.Y, 0));
                // The move carries the left button, so the panel sees a drag to the end point
                // before the button is released there.
                OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, b.X, b.Y, 0));
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, b.X, b.Y, 0));
            }
        }

        [Fact]
        public void DrawingLinesPolygonsAndRectangles()
        {
            Panel dp = new Panel();
            List<string> drawn = new List<string>();
            dp.LineDrawn += (s, e) => drawn.Add("line " + e.Index);
            dp.PolygonDrawn += (s, e) => drawn.Add("polygon " + e.Index);
            dp.RectangleDrawn += (s, e) => drawn.Add("rectangle " + e.Index);

            // A member line takes the collection's layer; a base line goes to BaseLines without LineDrawn.
            dp.Lines.Add(new PointF(0, 0), new PointF(10, 0));
            dp.Lines.Layer = "Beam_1F";
            dp.Mode = ModeEnum.AddMemberLine;
            dp.ClickAt(100, 100);
            dp.ClickAt(300, 200);
            Assert.Equal(new PointF(100, 100), dp.Lines[1].Start);
            Assert.Equal(new PointF(300, 200), dp.Lines[1].End);
            Assert.Equal("Beam_1F", dp.Lines[1].Layer);
            dp.Mode = ModeEnum.AddLine;
            dp.ClickAt(0, 50);
            dp.ClickAt(400, 50);
            // BaseLines started empty, so a count of 1 shows that the two clicks made exactly one
            // base line.
            Assert.Equal(1, dp.BaseLines.Count);

            // Clicking the first vertex again closes the polygon; a drag draws a rectangle.
            dp.Mode = ModeEnum.AddPolygon;
            // The fifth click, (102, 101), is about 2 mm from the first vertex and counts as
            // hitting it: it closes the polygon and is not kept as a vertex, which leaves four
            // points.
            foreach (PointF p in new[] { new PointF(100, 100), new PointF(300, 100), new PointF(300, 200), new PointF(100, 200), new PointF(102, 101) }) dp.ClickAt(p.X, p.Y);
            Assert.Equal(new[] { new PointF(100, 100), new PointF(300, 100), new PointF(300, 200), new PointF(100, 200) }, dp.Polygons[0].Points);
            // The drag runs from upper-right to lower-left, and the rectangle is normalized: Left
            // = min(300, 50) = 50 and Size = (300 - 50, 250 - 50) = (250, 200).
            dp.Drag(300, 50, 50, 250);
            Assert.Equal(50f, dp.Rectangles[0].Left);
            Assert.Equal(new SizeF(250, 200), dp.Rectangles[0].Size);
            // The events arrive in drawing order, each carrying the index of the new object in its
            // own collection.
            Assert.Equal(new[] { "line 1", "polygon 0", "rectangle 0" }, drawn);
        }

        [Fact]
        public void SelectingAColumnOnlyOnAVisibleEnabledLayer()
        {
            Panel dp = new Panel();
            // Two 50 x 50 squares 200 mm apart, each on its own floor layer: index 0 is on
            // Column_2F and index 1 is on Column_1F.
            dp.Points.Add(new PointObject(new PointF(100, 100), "", PointShapeEnum.Square, new SizeF(50, 50), Color.Black, 1, System.Drawing.Drawing2D.DashStyle.Solid, "Column_2F"));
            dp.Points.Add(new PointObject(new PointF(300, 100), "", PointShapeEnum.Square, new SizeF(50, 50), Color.Black, 1, System.Drawing.Drawing2D.DashStyle.Solid, "Column_1F"));
            // Disabling every layer and then enabling one leaves only Column_1F selectable.
            dp.Points.SetEnabled(false);
            dp.Points.SetEnabled("Column_1F", true);
            List<int> selected = new List<int>();
            bool cancel = false;
            // The handler records each index the panel offers and then sets Cancel from the outer
            // flag, so the same handler first accepts a selection and later refuses one.
            dp.PointSelected += (s, e) => { selected.Add(e.Index); e.Cancel = cancel; };
            dp.Mode = ModeEnum.SelectPoint;

            // (320, 80) is 20 mm from the centre (300, 100) on each axis, within the square's
            // half-size of 25, so the click hits point 1.
            dp.ClickAt(320, 80);
            Assert.Equal(new[] { 1 }, selected);
            Assert.Same(dp.Points[1], dp.SelectedPoints[0]);
            // A cancelled follow-up drops the selection.
            cancel = true;
            // The event is still raised here, which is the second 1 in selected, but setting
            // Cancel leaves SelectedPoints empty.
            dp.ClickAt(300, 100);
            Assert.Empty(dp.SelectedPoints);
            // The disabled layer, a miss and the hidden layer raise nothing.
            dp.ClickAt(100, 100);
            // (360, 100) is 60 mm from the nearest centre, beyond the 25 mm half-size.
            dp.ClickAt(360, 100);
            dp.Points.HideLayer("Column_1F");
            dp.ClickAt(300, 100);
            // Only the first two clicks reached the handler.
            Assert.Equal(new[] { 1, 1 }, selected);
        }

        [Fact]
        public void MeasuringDistanceAndArea()
        {
            Panel dp = new Panel();
            List<float> results = new List<float>();
            dp.FinishMeasuring += (s, e) => results.Add(e.Result);

            dp.Mode = ModeEnum.MeasurePointPoint;
            // The two points are 240 mm apart in X and 180 mm apart in Y, so the distance is
            // sqrt(240 * 240 + 180 * 180) = 300.
            dp.ClickAt(40, 30);
            dp.ClickAt(280, 210);
            dp.Mode = ModeEnum.Area;
            // The last click repeats the first vertex, which ends the area; the 200 by 100
            // rectangle gives 20000.
            foreach (PointF p in new[] { new PointF(100, 100), new PointF(300, 100), new PointF(300, 200), new PointF(100, 200), new PointF(100, 100) }) dp.ClickAt(p.X, p.Y);
            // FinishMeasuring fires once per finished measurement, in the order the measurements
            // were made.
            Assert.Equal(new[] { 300f, 20000f }, results);
        }

        [Fact]
        public void ZoomAndShiftKeepTheConversionsInverse()
        {
            Panel dp = new Panel();
            Point anchor = new Point(100, 200);
            // Section forms pass a step ratio (1 = home); the point under the mouse stays put.
            dp.Zoom(anchor, 2, 1.2f, 0.833f);
            // Anchor (100, 200) on screen is world (100, 100) in the home view. Two steps of ratio
            // 2 take the scale to 4 pixels per mm, so 100 mm measures 400 pixels, while the anchor
            // still maps to world (100, 100).
            dp.Zoom(anchor, 2, 1.2f, 0.833f);
            Assert.Equal(400, dp.ConvertToUcs(100f));
            Assert.Equal(new PointF(100, 100), dp.ConvertToWcs(anchor));
            // Shift moves the drawing right and up by world millimetres.
            dp.Shift(10, -20);
            // At 4 pixels per mm the shift moves world (100, 100) from screen (100, 200) by 10 * 4
            // = 40 pixels right and 20 * 4 = 80 pixels down, giving (140, 280).
            Assert.Equal(new Point(140, 280), dp.ConvertToUcs(new PointF(100, 100)));
            PointF p = new PointF(123.25f, -45.5f);
            // A world-to-screen-to-world round trip gives the point back to one decimal place, the
            // precision lost to integer pixels.
            PointF back = dp.ConvertToWcs(dp.ConvertToUcs(p));
            Assert.Equal(p.X, back.X, 1);
            Assert.Equal(p.Y, back.Y, 1);
            // Ratio 1 in this mode returns to the home view: scale 1 and the world origin at the
            // bottom-left pixel (0, 300), which undoes the shift as well.
            dp.Zoom(anchor, 1, 1.2f, 0.833f);
            Assert.Equal(new Point(0, 300), dp.ConvertToUcs(PointF.Empty));

            // The plan and elevation windows pass the absolute ratio, 0 for the whole view.
            dp.DrawingMode = DrawingModeEnum.FitToPanel;
            // Here the ratio is absolute, so two calls with 2 still give 2 pixels per mm, not 4.
            dp.Zoom(anchor, 2, 1.2f, 0.833f);
            dp.Zoom(anchor, 2, 1.2f, 0.833f);
            Assert.Equal(200, dp.ConvertToUcs(100f));
            // Ratio 0 restores the whole 400 by 300 mm view at 1 pixel per mm.
            dp.Zoom(anchor, 0, 1.2f, 0.833f);
            Assert.Equal(new Point(0, 300), dp.ConvertToUcs(PointF.Empty));
            Assert.Equal(100, dp.ConvertToUcs(100f));
        }

        [Fact]
        public void ImageHoldsTheDrawingAndThePaintOverlay()
        {
            Panel dp = new Panel();
            dp.BackColor = Color.White;
            dp.Lines.Add(new LineObject(new PointF(50, 150), new PointF(350, 150), "", Color.Blue, 3, System.Drawing.Drawing2D.DashStyle.Solid, "Beam_1F"));
            // The Paint handler draws after the panel's own drawing, and GetImage is expected to
            // include what it draws.
            dp.Paint += (s, e) => e.Graphics.FillRectangle(Brushes.Red, dp.ConvertToUcs(new RectangleF(10, 290, 10, 10)));

            // World y 150 maps to screen row 300 - 150 = 150, so pixel (200, 150) sits on the
            // 3-wide blue line, while row 100 is 50 px away on the background.
            Bitmap image = (Bitmap)dp.GetImage();
            Assert.Equal(Color.Blue.ToArgb(), image.GetPixel(200, 150).ToArgb());
            Assert.Equal(Color.White.ToArgb(), image.GetPixel(200, 100).ToArgb());
            // The red square, 10 mm wide at x 10 near the top edge of the world, is expected to
            // cover pixel (15, 15).
            Assert.Equal(Color.Red.ToArgb(), image.GetPixel(15, 15).ToArgb());
        }
    }
}
