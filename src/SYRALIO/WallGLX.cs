/*
 * Builds a wall slab with rectangular openings cut out, as a float list for GL quads. GetVertices
 * cuts the wall face into a grid at the wall ends, top, bottom and every opening edge, and marks
 * each cell solid or open. For each solid cell it writes front and back faces, plus a side face on
 * each edge that borders an open cell or the outside. Map turns wall-face coordinates into 3D
 * points that follow the bottom edge and the sloping top. The slab extends half the thickness each
 * way along the wall's horizontal normal.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using OpenTK.Mathematics;

namespace SYRALIO
{
    /// <summary>
    /// 壁のコンクリート(開口を抜いた板)の頂点配列を作る(Quads)
    /// 角は 0:下端始点、1:下端終点、2:上端終点、3:上端始点。厚さは壁芯の両側に半分ずつ。
    /// 開口は壁面の座標(X:始点からの距離、Y:下端からの開口上端の高さ、Width、Height)
    /// </summary>
    public class WallGLX
    {
        #region privateメンバ
        private Point3D[] m_Corner = null;          // 四隅
        private float m_Thickness = 0;              // 厚さ
        private List<RectangleF> m_Opens = null;    // 開口
        #endregion

        public WallGLX(Point3D[] corner, float thickness, List<RectangleF> opens)
        {
            m_Corner = corner;
            m_Thickness = thickness;
            m_Opens = opens;
        }

        /// <summary>
        /// 頂点配列(法線ありなら x,y,z,nx,ny,nz)
        /// 壁面を開口の辺で格子に分け、開口でない升の表裏と、開口か外側に接する升の辺を面にする
        /// </summary>
        public List<float> GetVertices(bool withNormals)
        {
            Vector3 p0 = ThreeD.ToVector(m_Corner[0]);
            // Only the horizontal run of the bottom edge sets the length; a sloping bottom does
            // not lengthen it.
            Vector3 along = ThreeD.ToVector(m_Corner[1]) - p0;
            along.Z = 0;
            float length = along.Length;
            // The grid runs up to the taller end, and Map puts that top row onto the real top
            // edge: ends of 3 and 2.5 give height 3.
            float height = Math.Max(m_Corner[3].Z - m_Corner[0].Z, m_Corner[2].Z - m_Corner[1].Z);

            List<float> us = new List<float> { 0, length };
            List<float> vs = new List<float> { 0, height };
            foreach (RectangleF r in m_Opens)
            {
                // Opening edges are clamped into the wall, so an opening reaching past an end or
                // the top adds the wall's own edge again; Distinct below drops such repeats.
                us.Add(Math.Max(0, Math.Min(length, r.X)));
                us.Add(Math.Max(0, Math.Min(length, r.Right)));
                vs.Add(Math.Max(0, Math.Min(height, r.Y - r.Height)));
                vs.Add(Math.Max(0, Math.Min(height, r.Y)));
            }
            // A wall 6 long and 3 high with one opening at X 1, width 2, Y 2.5, height 1.5 gives
            // us 0, 1, 3, 6 and vs 0, 1, 2.5, 3, a 3 × 3 grid.
            us = us.Distinct().OrderBy(u => u).ToList();
            vs = vs.Distinct().OrderBy(v => v).ToList();

            int nu = us.Count - 1, nv = vs.Count - 1;
            // A border of false cells, one wide on every side, means an edge cell sees "not solid"
            // beyond itself and gets an end face without bounds checks.
            bool[,] solid = new bool[nu + 2, nv + 2];
            for (int i = 0; i < nu; i++)
            {
                for (int j = 0; j < nv; j++)
                {
                    // A cell is open when its centre lies strictly inside any opening. In the
                    // example, only the middle cell, with centre (2, 1.75), is open.
                    float cu = (us[i] + us[i + 1]) / 2, cv = (vs[j] + vs[j + 1]) / 2;
                    solid[i + 1, j + 1] = !m_Opens.Exists(r => cu > r.X && cu < r.Right && cv > r.Y - r.Height && cv < r.Y);
                }
            }

            // Along × Z is horizontal and square to the wall: a wall running +X gives -Y, scaled
            // to half the thickness. A zero-length wall leaves n at zero and so has no thickness.
            Vector3 n = ThreeD.Unit(Vector3.Cross(along, Vector3.UnitZ)) * (m_Thickness / 2);
            List<float> lst = new List<float>();
            for (int i = 0; i < nu; i++)
            {
                for (int j = 0; j < nv; j++)
                {
                    if (!solid[i + 1, j + 1]) continue;
                    Vector3 a = Map(us[i], vs[j], length, height), b = Map(us[i + 1], vs[j], length, height);
                    Vector3 c = Map(us[i + 1], vs[j + 1], length, height), d = Map(us[i], vs[j + 1], length, height);
                    // The front face sits on +n; the back face sits on -n with its corners
                    // reversed so that it faces the other way.
                    ThreeD.AddQuad(lst, withNormals, a + n, b + n, c + n, d + n);
                    ThreeD.AddQuad(lst, withNormals, d - n, c - n, b - n, a - n);
                    // These four checks look at the neighbours below, above, left and right in the
                    // padded grid. Each side quad's corner order makes its normal face away from
                    // the cell toward the gap; the face below a cell, for instance, gets a
                    // downward normal.
                    if (!solid[i + 1, j]) ThreeD.AddQuad(lst, withNormals, a - n, b - n, b + n, a + n);
                    if (!solid[i + 1, j + 2]) ThreeD.AddQuad(lst, withNormals, d + n, c + n, c - n, d - n);
                    if (!solid[i, j + 1]) ThreeD.AddQuad(lst, withNormals, a + n, d + n, d - n, a - n);
                    if (!solid[i + 2, j + 1]) ThreeD.AddQuad(lst, withNormals, b - n, c - n, c + n, b + n);
                }
            }
            return lst;
        }

        /// <summary>
        /// 壁面の座標(始点からの距離u、下端からの高さv)の位置。v が壁高さなら上端の線上
        /// </summary>
        private Vector3 Map(float u, float v, float length, float height)
        {
            // t is the fraction along the wall; a zero-length wall maps every point to corner 0.
            float t = length > 0 ? u / length : 0;
            // Interpolating along the bottom edge makes a sloping bottom raise every point with
            // it.
            Vector3 bottom = ThreeD.ToVector(m_Corner[0]) + (ThreeD.ToVector(m_Corner[1]) - ThreeD.ToVector(m_Corner[0])) * t;
            // At or above the grid height, Z comes from the top edge at t rather than bottom plus
            // v. With corner 3 at Z 3 and corner 2 at Z 2.5, the middle of the top lies at 2.75.
            if (v >= height) bottom.Z = m_Corner[3].Z + (m_Corner[2].Z - m_Corner[3].Z) * t;
            else bottom.Z += v;
            return bottom;
        }
    }
}
