/*
 * Shared geometry helpers that TaurusGLX, WallGLX and GetBox use to turn points into flat float
 * lists for GL quads. AddVertex writes one vertex. AddQuad gives four vertices a single face
 * normal. AddPolygon and AddLoft build caps and side walls on top of AddQuad. GetBox chains
 * GetBasis and AddLoft into a rectangular beam between two points. IsClockwise and ToRing let a
 * caller bring an outline into the counter-clockwise order AddLoft expects.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using OpenTK.Mathematics;

namespace SYRALIO
{
    /// <summary>
    /// 3次元形状の計算(回転、頂点配列の作成)
    /// 頂点配列は法線ありなら x,y,z,nx,ny,nz、なしなら x,y,z の並び
    /// </summary>
    public static class ThreeD
    {
        /// <summary>
        /// 平面上の点を基点のまわりに回転する(度、反時計回りが正)
        /// </summary>
        public static PointF Rotate2D(PointF p, PointF pivot, float angle)
        {
            // Rotates the offset from the pivot and adds the pivot back: rotating (1,0) about
            // (0,0) by 90 gives (0,1), up to float rounding.
            double a = angle * Math.PI / 180.0;
            float dx = p.X - pivot.X;
            float dy = p.Y - pivot.Y;
            return new PointF(pivot.X + (float)(dx * Math.Cos(a) - dy * Math.Sin(a)), pivot.Y + (float)(dx * Math.Sin(a) + dy * Math.Cos(a)));
        }

        internal static Vector3 ToVector(Point3D p)
        {
            return new Vector3(p.X, p.Y, p.Z);
        }

        /// <summary>
        /// 長さ1にする(長さ0ならそのまま)
        /// </summary>
        internal static Vector3 Unit(Vector3 v)
        {
            // A vector shorter than 1e-6 (squared length 1e-12) comes back unchanged, so a
            // degenerate quad gets a near-zero normal instead of the NaN that normalising zero
            // would give.
            return v.LengthSquared > 1e-12f ? Vector3.Normalize(v) : v;
        }

        /// <summary>
        /// 軸に直交する2方向(u×v=軸)。軸が鉛直ならuはX方向、そうでなければuは水平でvは上向き
        /// </summary>
        internal static void GetBasis(Vector3 axis, out Vector3 u, out Vector3 v)
        {
            // A near-zero axis falls back to +Z, which then takes the vertical branch below.
            Vector3 a = axis.LengthSquared > 1e-12f ? Vector3.Normalize(axis) : Vector3.UnitZ;
            // Z × axis is horizontal and square to the axis. It vanishes only for a vertical axis,
            // where u becomes +X.
            u = Vector3.Cross(Vector3.UnitZ, a);
            u = u.LengthSquared > 1e-12f ? Vector3.Normalize(u) : new Vector3(1, 0, 0);
            // v = axis × u completes a right-handed frame with u × v = axis. Axis (1,0,0) gives u
            // = (0,1,0) and v = (0,0,1).
            v = Vector3.Cross(a, u);
        }

        internal static void AddVertex(List<float> lst, bool withNormals, Vector3 p, Vector3 n)
        {
            lst.Add(p.X);
            lst.Add(p.Y);
            lst.Add(p.Z);
            // Each vertex takes 3 floats without normals and 6 with them, so the list length is
            // always a multiple of that stride.
            if (!withNormals) return;
            lst.Add(n.X);
            lst.Add(n.Y);
            lst.Add(n.Z);
        }

        /// <summary>
        /// 四角形1枚(a→b→c→dの反時計回りが表、法線は面に垂直)
        /// </summary>
        internal static void AddQuad(List<float> lst, bool withNormals, Vector3 a, Vector3 b, Vector3 c, Vector3 d)
        {
            // For a planar quad, the cross product of the diagonals is square to the face and
            // points toward the side from which a→b→c→d runs counter-clockwise. For the unit
            // square a(0,0) b(1,0) c(1,1) d(0,1) it is (1,1,0) × (-1,1,0) = (0,0,2), giving +Z.
            Vector3 n = Unit(Vector3.Cross(c - a, d - b));
            AddVertex(lst, withNormals, a, n);
            AddVertex(lst, withNormals, b, n);
            AddVertex(lst, withNormals, c, n);
            AddVertex(lst, withNormals, d, n);
        }

        /// <summary>
        /// 多角形の面を四角形の扇で埋める(凸多角形、反時計回りが表)
        /// </summary>
        internal static void AddPolygon(List<float> lst, bool withNormals, Vector3[] ring)
        {
            // Each quad takes ring[0] and the next three points and shares an edge with the one
            // before. When points run out, the last index repeats, so 5 points give (0,1,2,3) and
            // (0,3,4,4). A triangle goes out as a quad with a doubled corner, and fewer than 3
            // points give nothing.
            for (int i = 1; i < ring.Length - 1; i += 2)
            {
                AddQuad(lst, withNormals, ring[0], ring[i], ring[i + 1], ring[Math.Min(i + 2, ring.Length - 1)]);
            }
        }

        /// <summary>
        /// 下の輪から上の輪までの立体(側面と端面)。輪は同じ点数で、上から見て反時計回り
        /// </summary>
        internal static void AddLoft(List<float> lst, bool withNormals, Vector3[] bottom, Vector3[] top, bool capBottom, bool capTop)
        {
            int n = bottom.Length;
            for (int i = 0; i < n; i++)
            {
                // j wraps to 0, so the last side joins the last point back to the first.
                int j = (i + 1) % n;
                // With both rings counter-clockwise seen from above, bottom[i] → bottom[j] →
                // top[j] → top[i] is counter-clockwise seen from outside, so side normals point
                // outward.
                AddQuad(lst, withNormals, bottom[i], bottom[j], top[j], top[i]);
            }
            if (capBottom)
            {
                // The bottom cap must face down, so it is built from a reversed copy; Clone leaves
                // the caller's array in its original order.
                Vector3[] rev = (Vector3[])bottom.Clone();
                Array.Reverse(rev);
                AddPolygon(lst, withNormals, rev);
            }
            if (capTop) AddPolygon(lst, withNormals, top);
        }

        /// <summary>
        /// 平面の輪郭を高さdzだけずらした輪(XY面で時計回りなら反時計回りに並べ替える)
        /// </summary>
        internal static Vector3[] ToRing(Point3D[] pts, float dz, bool reverse)
        {
            Vector3[] ring = new Vector3[pts.Length];
            for (int i = 0; i < pts.Length; i++)
            {
                // dz is added to each point's own Z, so a sloped outline stays sloped.
                ring[i] = new Vector3(pts[i].X, pts[i].Y, pts[i].Z + dz);
            }
            if (reverse) Array.Reverse(ring);
            return ring;
        }

        /// <summary>
        /// XY面で時計回りか(符号付き面積が負)
        /// </summary>
        internal static bool IsClockwise(Point3D[] pts)
        {
            float area = 0;
            for (int i = 0; i < pts.Length; i++)
            {
                Point3D p = pts[i];
                Point3D q = pts[(i + 1) % pts.Length];
                // Shoelace sum over the closed outline, which is twice the signed area and ignores
                // Z. The unit square listed (0,0), (0,1), (1,1), (1,0) sums to -2, so it counts as
                // clockwise. A zero-area outline gives false.
                area += p.X * q.Y - q.X * p.Y;
            }
            return area < 0;
        }

        /// <summary>
        /// 2点を結ぶ直方体(断面の幅w、軸直交の上下方向vMin～vMax)
        /// </summary>
        internal static List<float> GetBox(Point3D s, Point3D e, float w, float vMin, float vMax, bool withNormals)
        {
            Vector3 ps = ToVector(s);
            Vector3 pe = ToVector(e);
            Vector3 u, v;
            GetBasis(pe - ps, out u, out v);
            // The section corners run counter-clockwise seen from the e end. For s (0,0,0), e
            // (10,0,0), w 2, vMin 0, vMax 3 the bottom ring is (0,-1,0), (0,1,0), (0,1,3),
            // (0,-1,3). vMin and vMax let the box sit above or hang below the line s–e.
            Vector3[] sec = { u * (-w / 2) + v * vMin, u * (w / 2) + v * vMin, u * (w / 2) + v * vMax, u * (-w / 2) + v * vMax };
            Vector3[] bottom = new Vector3[4];
            Vector3[] top = new Vector3[4];
            for (int i = 0; i < 4; i++)
            {
                bottom[i] = ps + sec[i];
                top[i] = pe + sec[i];
            }
            List<float> lst = new List<float>();
            // If s equals e, the axis falls back to +Z and the box collapses to a flat section at
            // s.
            AddLoft(lst, withNormals, bottom, top, true, true);
            return lst;
        }
    }
}
