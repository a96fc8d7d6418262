/*
 * Checks the vertex buffers built by the 3D member and rebar classes by their geometry rather than
 * by their exact contents. Each buffer is a flat list of six floats per vertex, position then
 * normal; Positions takes out the positions and AssertExtent compares their range on one axis. The
 * tests place a column, a straight bar, a bend, a stirrup and inner bars at known points and check
 * sizes, radii and the number of end-cap floats. The last test checks that the pick colour of a
 * BufferGLX decodes back to its id.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using OpenTK.Graphics.OpenGL;
using SYRALIO;
using Xunit;

namespace RcDesigner.Tests
{
    public class GlMeshTests
    {
        // 頂点 x,y,z,nx,ny,nz の位置だけを取り出す
        private static List<float[]> Positions(List<float> vbo)
        {
            var result = new List<float[]>();
            // Steps six floats at a time, taking the position and skipping the normal.
            for (int i = 0; i < vbo.Count; i += 6) result.Add(new[] { vbo[i], vbo[i + 1], vbo[i + 2] });
            return result;
        }

        // 軸ごとの最小・最大 (x,y,z)
        private static void AssertExtent(List<float> vbo, int axis, float min, float max)
        {
            var p = Positions(vbo);
            Assert.Equal(min, p.Min(v => v[axis]), 1);
            Assert.Equal(max, p.Max(v => v[axis]), 1);
        }

        // 端部のふた2つ(24分割の三角形)
        private const int TwoCaps = 2 * 24 * 3 * 6;

        [Fact]
        public void ColumnBodyHasEightCornersAtSectionSizeAndUnitNormals()
        {
            var vbo = new ColumnGLX(new SizeF(600, 400), new Point3D(1000, 2000, 0), new Point3D(1000, 2000, 3000)).GetVertices(true);

            // Six faces of four vertices each at six floats per vertex: 144 floats, one box.
            Assert.Equal(6 * 4 * 6, vbo.Count);
            var corners = Positions(vbo).Select(v => (v[0], v[1], v[2])).Distinct().OrderBy(v => v).ToList();
            // A 600 x 400 section centred on (1000, 2000) gives x 700 to 1300 and y 1800 to 2200,
            // and z runs from the bottom point at 0 to the top point at 3000; these are all eight
            // corners.
            var expected = (from x in new[] { 700f, 1300f } from y in new[] { 1800f, 2200f } from z in new[] { 0f, 3000f } select (x, y, z)).OrderBy(v => v).ToList();
            Assert.Equal(expected, corners);
            // Every normal has length 1 to five decimals.
            for (int i = 0; i < vbo.Count; i += 6)
                Assert.Equal(1.0, Math.Sqrt(vbo[i + 3] * vbo[i + 3] + vbo[i + 4] * vbo[i + 4] + vbo[i + 5] * vbo[i + 5]), 5);
        }

        [Fact]
        public void StraightBarLiesOnItsRadiusAroundItsAxis()
        {
            var s = new[] { 100f, 200f, 300f };
            var axis = new[] { 300f, -200f, 600f };
            // The axis (300, -200, 600) has length sqrt(90000 + 40000 + 360000) = 700.
            float len = (float)Math.Sqrt(axis.Sum(a => a * a));
            var pipe = new PipeGLX(new Point3D(100, 200, 300), new Point3D(400, 0, 900), 25, Color.Red);

            foreach (var p in Positions(pipe.GetVbo()))
            {
                var d = new[] { p[0] - s[0], p[1] - s[1], p[2] - s[2] };
                // This is the projection of the vertex on the axis. It must lie between the two
                // ends, and the remaining distance from the axis must be 12.5, half of the 25
                // passed in.
                float along = (d[0] * axis[0] + d[1] * axis[1] + d[2] * axis[2]) / len;
                Assert.InRange(along, -0.01f, len + 0.01f);
                Assert.Equal(12.5, Math.Sqrt(d.Sum(a => a * a) - along * along), 2);
            }
            // A straight bar built this way has no end caps.
            Assert.Empty(pipe.GetEndVbo());
        }

        [Fact]
        public void BendKeepsItsRadiusAndTurnsUpwardWhenRotatedAboutX()
        {
            // X軸 -90度で円弧は XZ 面に立ち、90度が上(+Z)になる
            var taurus = new TaurusGLX(new Point3D(100, 50, 200), 50, 10, Color.Red, -90, 0, 0, 0, 90);

            foreach (var p in Positions(taurus.GetVbo()))
            {
                float dx = p[0] - 100, dy = p[1] - 50, dz = p[2] - 200;
                // rho is the distance from the centre in the XZ plane, and the surface must lie 5
                // from the ring of radius 50, half of the 10 passed in.
                double rho = Math.Sqrt(dx * dx + dz * dz);
                Assert.Equal(5.0, Math.Sqrt((rho - 50) * (rho - 50) + dy * dy), 2);
                // The angle from +X toward +Z stays within 0 to 90 degrees.
                Assert.InRange(Math.Atan2(dz, dx) * 180 / Math.PI, -0.01, 90.01);
            }
        }

        [Fact]
        public void StirrupIsOneClosedHoopAroundItsFourCorners()
        {
            // 角(曲げの中心) 0:左下 1:右下 2:右上 3:左上、XZ面。D10、曲げ半径20
            Point3D[] corner = { new Point3D(0, 0, 0), new Point3D(300, 0, 0), new Point3D(300, 0, 500), new Point3D(0, 0, 500) };
            var ends = new List<float>();
            var vbo = new StirrupGLX(corner, "D10", 20, true).GetVertices(ends, true, false);

            // The bend centres span 0 to 300 and 0 to 500, and the bar reaches 25 past them: the
            // bend radius 20 plus 5, half of D10.
            AssertExtent(vbo, 0, -25, 325);
            AssertExtent(vbo, 2, -25, 525);
            // The hoop is closed, yet two end caps are written to ends: 2 caps x 24 triangles x 3
            // vertices x 6 floats = 1728 floats.
            Assert.Equal(TwoCaps, ends.Count);
        }

        [Fact]
        public void InnerBarsWrapTheCornersTheyAreGiven()
        {
            // 柱の副帯筋(平面、Y方向に回転)。角のまわりを曲げ半径で回る
            Point3D[] col = { new Point3D(0, 0, 100), new Point3D(0, 400, 100) };
            var colEnds = new List<float>();
            var colVbo = new ColumnInnerBarGLX("135,135", "D10", col, 20).GetVertices(colEnds, true);
            // The corners lie along Y at z 100: the bar goes 25 beyond each corner in Y, stays
            // within 5 of z 100, and wraps out to x 25 on one side.
            AssertExtent(colVbo, 1, -25, 425);
            AssertExtent(colVbo, 2, 95, 105);
            Assert.Equal(25, Positions(colVbo).Max(v => v[0]), 1);
            Assert.Equal(TwoCaps, colEnds.Count);

            // 梁の幅止め筋(XZ面)。直線部は角の上
            Point3D[] beam = { new Point3D(0, 0, 0), new Point3D(500, 0, 0) };
            var beamEnds = new List<float>();
            var beamVbo = new BeamInnerBarGLX("135,135", "D10", beam, 20).GetVertices(beamEnds, true);
            // The beam corners lie along X at y 0: the bar goes 25 beyond each in X, 5 to either
            // side in Y, and up to z 25.
            AssertExtent(beamVbo, 0, -25, 525);
            AssertExtent(beamVbo, 1, -5, 5);
            Assert.Equal(25, Positions(beamVbo).Max(v => v[2]), 1);
            Assert.Equal(TwoCaps, beamEnds.Count);
        }

        [Fact]
        public void PickColorDecodesBackToPickId()
        {
            var buffer = new BufferGLX(7, "ColumnBody", 1, PrimitiveType.Quads, new float[0], Color.Teal, 50);
            // PickColor stores the id in the colour channels as floats from 0 to 1.
            buffer.PickId = 0x12345A;

            var c = buffer.PickColor;
            // frm3D_Methods.PickObject と同じ復元(読み取った画素のバイト)
            int id = (int)Math.Round(c.R * 255) | ((int)Math.Round(c.G * 255) << 8) | ((int)Math.Round(c.B * 255) << 16);
            Assert.Equal(0x12345A, id);
            // Alpha stays 1 in the pick colour.
            Assert.Equal(1f, c.A);
        }
    }
}
