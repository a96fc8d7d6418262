/*
 * Tests the 3D view by building a small model of two columns, one beam and one slab, showing frm3D
 * on it and inspecting the GL vertex buffers the form builds while it loads. The private buffer
 * lists are read by reflection and checked for member ids, pick ids and, where a GL context
 * exists, vertex extents. A click is simulated by calling the GL control's protected mouse
 * handlers, and the ObjectPicked event is checked. Checks that need GL are skipped when no current
 * graphics context exists after the form is shown.
 */
extern alias TK2;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SYRALIO;
using Xunit;
using G = TK2::OpenTK.Graphics.OpenGL;

namespace RcDesigner.Tests
{
    public class View3DTests
    {
        /// <summary>
        /// 階1(0)、2(3500)。1階の柱2本(600角、x=0とx=6000、Id 1と2)、その上の2階の梁(300x700、Id 3)、
        /// 2階のスラブ(t150、Id 4)。柱と梁の両端はST-Bridgeの読み込みと同じくInfoのSX～EZ
        /// </summary>
        private static DrawingPanel SmallModel(Rcd rcd)
        {
            // Floor 2 is at level 3500 and floor 1 at 0, which matches the SZ/EZ and Level values
            // set on the drawing objects below.
            rcd.SetFloorList("2,3500,一般階|1,0,一般階");
            rcd.SecColumns.Add(new SecColumn
            {
                Id = 1, Name = "C1", Floor = "1", Size = new SizeF(600, 600), Ks = 40, Ke = 40, Kn = 40, Kw = 40,
                Bar = new BarColumn { MainBar = new Rebar("D25", "SD345"), NofMainX1 = 4, NofMainY1 = 4, BandBar = new Rebar("D13", "SD295"), BandPitch = 100 }
            });
            rcd.SecBeams.Add(new SecBeam
            {
                Id = 2, Name = "G1", Floor = "2", Size = new SizeF(300, 700), Kt = 40, Kb = 40, Kl = 40, Kr = 40,
                Bar = new BarBeam { MainBar = new Rebar("D22", "SD345"), NofMainTop1 = 3, NofMainBottom1 = 3, StirrupBar = new Rebar("D13", "SD295"), StirrupPitch = 200, NofStirrup = 2 }
            });
            SecSlab s1 = new SecSlab { Id = 3, Name = "S1", t = 150, Ku = 30, Kl = 30 };
            s1.BarDouble.SUpper = s1.BarDouble.SLower = s1.BarDouble.LUpper = s1.BarDouble.LLower = new Rebar("D13", "SD295") { Pitch = 200 };
            rcd.SecSlabs.Add(s1);

            DrawingPanel dp = new DrawingPanel();
            // i = 0 gives column Id 1 at x = 0, and i = 1 gives Id 2 at x = 6000; EZ 3500 makes
            // each column rise from floor 1 to floor 2.
            for (int i = 0; i < 2; i++)
            {
                PointObject column = new PointObject(new PointF(6000 * i, 0), "", PointShapeEnum.Rectangle, new SizeF(600, 600), Color.Red, 1, DashStyle.Solid, "Column_1");
                column.Id = i + 1;
                SetInfo(column, "Code", "C1", "Floor", "1", "SX", 6000 * i, "SY", 0, "SZ", 0, "EX", 6000 * i, "EY", 0, "EZ", 3500);
                dp.Points.Add(column);
            }
            LineObject beam = new LineObject(new PointF(0, 0), new PointF(6000, 0), "", Color.Blue, 1, DashStyle.Solid, "Beam_2");
            beam.Id = 3;
            beam.Thickness = 300;
            // The beam's Code "G1" matches the Name of the beam section above, while its object Id
            // 3 differs from the section Id 2.
            SetInfo(beam, "Code", "G1", "Floor", "2", "SX", 0, "SY", 0, "SZ", 3500, "EX", 6000, "EY", 0, "EZ", 3500);
            dp.Lines.Add(beam);
            // The outline is 6000 by 5000, so the slab's expected extent is x 0..6000 and y
            // 0..5000.
            PointF[] outline = { new PointF(0, 0), new PointF(6000, 0), new PointF(6000, 5000), new PointF(0, 5000) };
            PolygonObject slab = new PolygonObject(outline, "", Color.Purple, 1, DashStyle.Solid, "Slab_2");
            slab.Id = 4;
            SetInfo(slab, "Code", "S1", "Floor", "2", "Level", 3500);
            dp.Polygons.Add(slab);
            return dp;
        }

        private static void SetInfo(DrawingObject obj, params object[] keyValues)
        {
            // Arguments are read as key/value pairs, so an odd count throws
            // IndexOutOfRangeException on keyValues[i + 1], and a non-string key throws
            // InvalidCastException.
            for (int i = 0; i < keyValues.Length; i += 2) obj.Info.Set((string)keyValues[i], keyValues[i + 1]);
        }

        private static List<BufferGLX> Buffers(frm3D frm, string field)
        {
            // The field is looked up by its private name; if no such field exists, GetField
            // returns null and GetValue throws.
            return (List<BufferGLX>)typeof(frm3D).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
        }

        /// <summary>
        /// GLのバッファ(x,y,z,nx,ny,nz)を読み、位置の範囲 {xmin,xmax,ymin,ymax,zmin,zmax} を0.1単位で返す
        /// </summary>
        private static float[] Extent(IEnumerable<BufferGLX> buffers)
        {
            // Each min starts at MaxValue and each max at MinValue, so the first vertex replaces
            // them; with no vertices these sentinels are returned unchanged.
            float[] e = { float.MaxValue, float.MinValue, float.MaxValue, float.MinValue, float.MaxValue, float.MinValue };
            foreach (BufferGLX b in buffers)
            {
                // Reads b.NofVertices floats from the start of the buffer and walks them with a
                // stride of 6, using only the first three (position) of each group.
                float[] v = new float[b.NofVertices];
                G.GL.BindBuffer(G.BufferTarget.ArrayBuffer, b.Number);
                G.GL.GetBufferSubData(G.BufferTarget.ArrayBuffer, IntPtr.Zero, (IntPtr)(v.Length * sizeof(float)), v);
                for (int i = 0; i < v.Length; i += 6)
                    for (int a = 0; a < 3; a++)
                    {
                        // Axis a writes e[2a] and e[2a+1]; for z (a = 2) that is e[4] and e[5].
                        e[2 * a] = Math.Min(e[2 * a], v[i + a]);
                        e[2 * a + 1] = Math.Max(e[2 * a + 1], v[i + a]);
                    }
            }
            // Unbinding keeps the test's binding from leaking into later GL calls made by the
            // form.
            G.GL.BindBuffer(G.BufferTarget.ArrayBuffer, 0);
            // Rounding to 0.1 lets exact float comparisons pass despite float noise; 3499.9998
            // becomes 3500.
            return e.Select(x => (float)Math.Round(x, 1)).ToArray();
        }

        /// <summary>
        /// frm3Dを開き(glc_Loadでバッファを作る)、testを実行して閉じる。GLがなければ hasGL は false
        /// </summary>
        private static void WithView(Action<frm3D, bool> test)
        {
            using (Rcd rcd = new Rcd())
            using (DrawingPanel dp = SmallModel(rcd))
            using (frm3D frm = new frm3D(rcd, dp, "1"))
            {
                // Show plus DoEvents lets the form's load handling run, so the buffers exist
                // before the test reads them.
                frm.Show();
                Application.DoEvents();
                // The context is checked only after loading, because that is when the GL control
                // would have made one current.
                try { test(frm, TK2::OpenTK.Graphics.GraphicsContext.CurrentContext != null); }
                finally { frm.Close(); }
            }
        }

        [Fact]
        public void SmallModelGivesOneBodyPerMemberAtItsPlaceAndBarsForEach()
        {
            WithView((frm, hasGL) =>
            {
                List<BufferGLX> columns = Buffers(frm, "m_BodyColumn");
                BufferGLX beam = Assert.Single(Buffers(frm, "m_BodyBeam"));
                BufferGLX slab = Assert.Single(Buffers(frm, "m_BodySlab"));
                // Buffer Ids equal the drawing object Ids, in the order columns 1 and 2, then the
                // beam, then the slab.
                Assert.Equal(new[] { 1, 2, 3, 4 }, columns.Concat(new[] { beam, slab }).Select(b => b.Id));
                Assert.Equal(new[] { 1, 2, 3, 4 }, columns.Concat(new[] { beam, slab }).Select(b => b.PickId));
                // 部材ごとに鉄筋のバッファがある
                Assert.Equal(new[] { 1, 2 }, Buffers(frm, "m_BarColumn").Select(b => b.Id).Distinct());
                // Single fails unless every beam bar buffer carries Id 3.
                Assert.Equal(3, Buffers(frm, "m_BarBeam").Select(b => b.Id).Distinct().Single());
                Assert.Equal(4, Buffers(frm, "m_BarSlab").Select(b => b.Id).Distinct().Single());
                // The buffer-list checks above run without GL; reading vertices back needs a live
                // context.
                if (!hasGL) return;

                // 柱は柱心±300、階1から2まで。梁は天端3500からせい700、幅300。スラブは天端3500から厚さ150
                Assert.Equal(new[] { 5700f, 6300f, -300f, 300f, 0f, 3500f }, Extent(new[] { columns[1] }));
                // The width of 300 gives y ±150, and the top at 3500 minus the depth of 700 gives
                // a bottom at 2800.
                Assert.Equal(new[] { 0f, 6000f, -150f, 150f, 2800f, 3500f }, Extent(new[] { beam }));
                // The top at 3500 minus the thickness of 150 gives a bottom at 3350.
                Assert.Equal(new[] { 0f, 6000f, 0f, 5000f, 3350f, 3500f }, Extent(new[] { slab }));
                // 鉄筋はコンクリートの内側
                float[] bar = Extent(Buffers(frm, "m_BarColumn").Where(b => b.Id == 2));
                // x and y must lie strictly inside the concrete, while z may touch the column ends
                // at 0 and 3500.
                Assert.True(bar[0] > 5700 && bar[1] < 6300 && bar[2] > -300 && bar[3] < 300 && bar[4] >= 0 && bar[5] <= 3500, string.Join(",", bar));
                bar = Extent(Buffers(frm, "m_BarBeam"));
                Assert.True(bar[0] >= 0 && bar[1] <= 6000 && bar[2] > -150 && bar[3] < 150 && bar[4] > 2800 && bar[5] < 3500, string.Join(",", bar));
            });
        }

        [Fact]
        public void ClickOnAColumnPicksItsBodyWhereGLIsPresent()
        {
            WithView((frm, hasGL) =>
            {
                // 2本目の柱の中ほどを画面の中心に見る
                frm.TargetPoint = new[] { new OpenTK.Mathematics.Vector3(6000, 0, 1750), new OpenTK.Mathematics.Vector3(6000, -8000, 1750) };
                Control glc = frm.Controls.OfType<OpenTK.GLControl.GLControl>().Single();
                // Refresh redraws with the new target before the click is processed.
                glc.Refresh();
                ObjectPickedEventArgs picked = null;
                frm.ObjectPicked += (s, e) => picked = e;
                // OnMouseDown and OnMouseUp are protected, so reflection raises the control's
                // mouse events without real input.
                MethodInfo down = typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
                MethodInfo up = typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance);
                // The click lands on the centre pixel, where the target column should appear.
                MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, glc.Width / 2, glc.Height / 2, 0);
                down.Invoke(glc, new object[] { click });
                up.Invoke(glc, new object[] { click });

                // The event is raised whether or not GL is present.
                Assert.NotNull(picked);
                if (hasGL)
                {
                    Assert.Equal(2, picked.PickId);
                    Assert.Equal(("ColumnBody", 2), (picked.SelectedBuffers[0].Name, picked.SelectedBuffers[0].Id));
                }
                else
                {
                    // Without GL nothing can be hit, so the pick id is null and no buffers are
                    // selected.
                    Assert.Null(picked.PickId);
                    Assert.Empty(picked.SelectedBuffers);
                }
            });
        }
    }
}
