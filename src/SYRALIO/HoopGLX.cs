/*
 * Builds a hoop as an ordered list of straight pipes and bent torus pieces, then concatenates
 * their vertex data. The rectangular constructor makes the corners counterclockwise and picks the
 * hook corner. It then walks every edge from that corner, putting a bend at each corner and a
 * straight piece offset outward by the bend radius, with a hook at each end. The circular
 * constructor adds one full-turn torus and two hooks at the same angle. GetVbo gathers all pieces,
 * while GetEndVbo gathers end caps from the pipes only.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace SYRALIO
{
    /// <summary>
    /// 柱の帯筋(水平面内の1組)の頂点配列を作る
    /// 矩形: 角の点を曲げの中心として一周し、指定した角で両端を135度フック(長さ=直径×hookFactor)にする
    /// 円形: 中心・半径の円を一周し、hookAngleの位置で両端を内側へ135度フックにする
    /// </summary>
    public class HoopGLX
    {
        #region privateメンバ
        /// <summary>
        /// Appended to exception messages from the rectangular constructor.
        /// </summary>
        private string m_ClassName = "HoopGLX";
        /// <summary>
        /// Holds only PipeGLX and TaurusGLX instances. GetVbo casts anything that is not a pipe to
        /// TaurusGLX.
        /// </summary>
        private List<object> m_Pieces = new List<object>();         // 直線(PipeGLX)と曲げ(TaurusGLX)
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 矩形の帯筋。hookCornerは"右上"などの左右・上下でフックの角を選ぶ
        /// </summary>
        public HoopGLX(Point3D[] corner, float diameter, float bendR, Color color, float hookFactor, string shape, string hookCorner)
        {
            try
            {
                // Works on a copy, so reversing the winding to counterclockwise does not change
                // the caller's array.
                Point3D[] c = (Point3D[])corner.Clone();
                if (ThreeD.IsClockwise(c)) Array.Reverse(c);
                int n = c.Length;

                // フックの角
                float sx = hookCorner.Contains("左") ? -1 : 1;
                float sy = hookCorner.Contains("下") ? -1 : 1;
                int h = 0;
                for (int i = 1; i < n; i++)
                {
                    if (sx * c[i].X + sy * c[i].Y > sx * c[h].X + sy * c[h].Y) h = i;
                }

                // 辺kの外向き法線の角度(度)
                float[] normal = new float[n];
                for (int k = 0; k < n; k++)
                {
                    Point3D p = c[k];
                    Point3D q = c[(k + 1) % n];
                    // For edge direction (dx, dy), atan2(-dx, dy) points along (dy, -dx), the
                    // right-hand normal, which faces outward on a counterclockwise outline. For
                    // example, an edge along +X gives -90 degrees, pointing -Y.
                    normal[k] = (float)(Math.Atan2(-(q.X - p.X), q.Y - p.Y) * 180 / Math.PI);
                }

                float hookL = hookFactor * diameter;
                // Index of the edge that ends at the hook corner h.
                int prev = (h + n - 1) % n;
                // 始端フック→角hの曲げ→各辺と曲げ→角hの曲げ→終端フック
                AddHook(c[h], bendR, normal[prev] - 45, -hookL, diameter, color);
                for (int k = 0; k < n; k++)
                {
                    int i = (h + k) % n;
                    int j = (i + 1) % n;
                    // Each corner bend turns from the previous edge's normal to the current one.
                    // The first bend starts 45 degrees earlier so it meets the start hook.
                    float start = (k == 0) ? normal[prev] - 45 : normal[(i + n - 1) % n];
                    m_Pieces.Add(new TaurusGLX(c[i], bendR, diameter, color, 0, 0, 0, start, normal[i]));
                    // Both ends are offset by bendR along this edge's normal, so the straight
                    // piece is tangent to the bends at both of its corners.
                    m_Pieces.Add(new PipeGLX(Offset(c[i], bendR, normal[i]), Offset(c[j], bendR, normal[i]), diameter, color));
                }
                // The closing bend at h turns 45 degrees past the first edge's normal, which sets
                // the end hook's direction.
                m_Pieces.Add(new TaurusGLX(c[h], bendR, diameter, color, 0, 0, 0, normal[prev], normal[h] + 45));
                AddHook(c[h], bendR, normal[h] + 45, hookL, diameter, color);
            }
            catch (Exception ex)
            {
                // Only the message text is kept, tagged with the class and constructor name. The
                // original exception object is not attached.
                throw new ApplicationException(ex.Message + "(" + m_ClassName + ".HoopGLX)");
            }
        }

        /// <summary>
        /// 円形の帯筋
        /// </summary>
        public HoopGLX(Point3D center, float radius, float diameter, float bendR, Color color, float hookAngle, float hookFactor, string shape)
        {
            // One torus covers the full circle, starting and ending at hookAngle, where both hooks
            // attach.
            m_Pieces.Add(new TaurusGLX(center, radius, diameter, color, 0, 0, 0, hookAngle, hookAngle + 360));
            // Both hooks start at the same point on the circle. The opposite signs of length send
            // them in opposite directions, each turned 135 degrees from the tangent.
            AddHook(center, radius, hookAngle, -hookFactor * diameter, diameter, color, 135);
            AddHook(center, radius, hookAngle, hookFactor * diameter, diameter, color, 135);
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 表面(Quads、x,y,z,nx,ny,nz)
        /// </summary>
        public List<float> GetVbo()
        {
            List<float> lst = new List<float>();
            foreach (object o in m_Pieces)
            {
                if (o is PipeGLX) lst.AddRange(((PipeGLX)o).GetVbo());
                else lst.AddRange(((TaurusGLX)o).GetVbo());
            }
            return lst;
        }
        /// <summary>
        /// フック先端のふた(Triangles、x,y,z,nx,ny,nz)
        /// </summary>
        public List<float> GetEndVbo()
        {
            List<float> lst = new List<float>();
            foreach (object o in m_Pieces)
            {
                // Only straight pipes provide end caps. The bends contribute nothing here.
                if (o is PipeGLX) lst.AddRange(((PipeGLX)o).GetEndVbo());
            }
            return lst;
        }

        /// <summary>
        /// 点から角度angle(度)の方向へdだけ離れた点
        /// </summary>
        private static Point3D Offset(Point3D p, float d, float angle)
        {
            double a = angle * Math.PI / 180;
            // Moves only in the XY plane. Z is kept, so every piece of a hoop stays at its
            // corners' height.
            return new Point3D(p.X + d * (float)Math.Cos(a), p.Y + d * (float)Math.Sin(a), p.Z);
        }

        /// <summary>
        /// 円周上の角度angleの点から進行方向(反時計回り)へ長さlength(負なら手前から)のフック。
        /// bendは円周の接線から内側へ曲げる角度(度)
        /// </summary>
        private void AddHook(Point3D center, float radius, float angle, float length, float diameter, Color color, float bend = 0)
        {
            Point3D p = Offset(center, radius, angle);
            // The tangent at angle is angle + 90, turned by bend toward the side given by the sign
            // of length. For example, with center (0,0), radius 10, angle 0, length 5 and bend 0,
            // p is (10,0) and the tip is (10,5). With length -5 the tip is (10,-5).
            float dir = angle + 90 + Math.Sign(length) * bend;
            Point3D tip = Offset(p, Math.Abs(length), length > 0 ? dir : dir + 180);
            // For a negative length the pipe is built from tip to p, so every pipe runs in the
            // direction the hoop travels. The two flags are swapped to match.
            PipeGLX pipe = length > 0 ? new PipeGLX(p, tip, diameter, color, false, true) : new PipeGLX(tip, p, diameter, color, true, false);
            m_Pieces.Add(pipe);
        }
        #endregion
    }
}
