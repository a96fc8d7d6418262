/*
 * Builds float vertex lists for a straight cylinder between two points on its axis. GetRadials
 * computes a ring of directions around the axis, GetSide joins each neighbouring pair into a side
 * quad, and GetEnds makes a triangle fan for each end whose close flag is set. Nothing is cached,
 * so changes made through Start, End, CloseStart or CloseEnd take effect on the next Get call.
 * Each public pair of methods differs only in whether per-vertex normals follow the positions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using OpenTK.Mathematics;

namespace SYRALIO
{
    /// <summary>
    /// 直線の鉄筋(円筒)の頂点配列を作る
    /// 側面は四角形(Quads)、端部のふたは三角形(Triangles)
    /// </summary>
    public class PipeGLX
    {
        #region privateメンバ
        /// <summary>
        /// Appended to rethrown error messages so that the failing class and method appear in the
        /// text.
        /// </summary>
        private string m_ClassName = "PipeGLX";
        private Point3D m_Start = Point3D.Empty;    // 始点(軸上)
        private Point3D m_End = Point3D.Empty;      // 終点(軸上)
        private float m_Diameter = 0;               // 直径
        private bool m_CloseStart = false;          // 始端にふたをする
        private bool m_CloseEnd = false;            // 終端にふたをする
        /// <summary>
        /// Sets the number of side quads and the number of triangles in each cap. A value of 0
        /// makes both generators return empty lists, because their loops never run.
        /// </summary>
        private int m_Division = 24;                // 円周の分割数
        #endregion

        #region コンストラクタ
        public PipeGLX(Point3D start, Point3D end, float diameter, Color color, bool closeStart = false, bool closeEnd = false, int division = 24)
        {
            m_Start = start;
            m_End = end;
            m_Diameter = diameter;
            m_CloseStart = closeStart;
            m_CloseEnd = closeEnd;
            m_Division = division;
        }
        public PipeGLX(Point3D start, Point3D end, float diameter, bool closeStart, bool closeEnd, int division)
            : this(start, end, diameter, Color.Black, closeStart, closeEnd, division)
        {
        }
        #endregion

        #region プロパティ
        public float Sx => m_Start.X;
        public float Sy => m_Start.Y;
        public float Sz => m_Start.Z;
        public float Ex => m_End.X;
        public float Ey => m_End.Y;
        public float Ez => m_End.Z;
        public Point3D Start
        {
            get { return m_Start; }
            set { m_Start = value; }
        }
        public Point3D End
        {
            get { return m_End; }
            set { m_End = value; }
        }
        public bool CloseStart
        {
            get { return m_CloseStart; }
            set { m_CloseStart = value; }
        }
        public bool CloseEnd
        {
            get { return m_CloseEnd; }
            set { m_CloseEnd = value; }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 側面(Quads)。Vbo は x,y,z,nx,ny,nz、Vertices は x,y,z
        /// </summary>
        public List<float> GetVbo() => GetSide(true);
        public List<float> GetVertices() => GetSide(false);
        /// <summary>
        /// 閉じた端部のふた(Triangles)。閉じた端部がなければ空
        /// </summary>
        public List<float> GetEndVbo() => GetEnds(true);
        public List<float> GetEndVertices() => GetEnds(false);

        /// <summary>
        /// 軸に直交する円周上の方向(分割i番目)
        /// </summary>
        private Vector3[] GetRadials(out Vector3 axis)
        {
            // The start-to-end direction; GetEnds uses it as the end cap's normal and its negation
            // as the start cap's normal.
            axis = ThreeD.Unit(ThreeD.ToVector(m_End) - ThreeD.ToVector(m_Start));
            Vector3 u, v;
            ThreeD.GetBasis(axis, out u, out v);
            // The extra entry at angle 2π points the same way as entry 0, up to rounding, so
            // segment i can always use radials[i] and radials[i+1] without wrapping. For 24
            // divisions this gives 25 directions 15 degrees apart.
            Vector3[] radials = new Vector3[m_Division + 1];
            for (int i = 0; i <= m_Division; i++)
            {
                double a = 2 * Math.PI * i / m_Division;
                radials[i] = u * (float)Math.Cos(a) + v * (float)Math.Sin(a);
            }
            return radials;
        }

        /// <summary>
        /// Each of the m_Division segments adds four vertices: start side at radial i, start side
        /// at radial i+1, end side at i+1, end side at i. Each vertex takes its own radial as its
        /// normal, so shading is smooth around the pipe. With 24 divisions that is 96 vertices,
        /// which is 576 floats with normals and 288 without.
        /// </summary>
        private List<float> GetSide(bool withNormals)
        {
            try
            {
                List<float> lst = new List<float>();
                Vector3 axis;
                Vector3[] radials = GetRadials(out axis);
                Vector3 s = ThreeD.ToVector(m_Start);
                Vector3 e = ThreeD.ToVector(m_End);
                float r = m_Diameter / 2;
                for (int i = 0; i < m_Division; i++)
                {
                    Vector3 n0 = radials[i];
                    Vector3 n1 = radials[i + 1];
                    ThreeD.AddVertex(lst, withNormals, s + n0 * r, n0);
                    ThreeD.AddVertex(lst, withNormals, s + n1 * r, n1);
                    ThreeD.AddVertex(lst, withNormals, e + n1 * r, n1);
                    ThreeD.AddVertex(lst, withNormals, e + n0 * r, n0);
                }
                return lst;
            }
            catch (Exception ex)
            {
                // Only the original message is kept, with the class and method name added to it.
                throw new ApplicationException(ex.Message + "(" + m_ClassName + ".GetSide)");
            }
        }

        /// <summary>
        /// Pass k=0 builds the start cap and pass k=1 the end cap, and a pass is skipped when its
        /// flag is false, so with both flags off the list is empty. Each cap is a fan of m_Division
        /// triangles around the axis point, all sharing the cap's flat normal. With 24 divisions
        /// one cap adds 72 vertices.
        /// </summary>
        private List<float> GetEnds(bool withNormals)
        {
            try
            {
                List<float> lst = new List<float>();
                Vector3 axis;
                Vector3[] radials = GetRadials(out axis);
                float r = m_Diameter / 2;
                for (int k = 0; k < 2; k++)
                {
                    if (!(k == 0 ? m_CloseStart : m_CloseEnd)) continue;
                    Vector3 c = ThreeD.ToVector(k == 0 ? m_Start : m_End);
                    // 始端は軸と逆向き、終端は軸向きが表
                    Vector3 n = k == 0 ? -axis : axis;
                    for (int i = 0; i < m_Division; i++)
                    {
                        // At the start cap the two rim points are taken in reverse order (i+1,
                        // then i). Its triangles therefore wind the opposite way to the end cap's,
                        // which matches a normal pointing against the axis.
                        Vector3 p0 = c + radials[k == 0 ? i + 1 : i] * r;
                        Vector3 p1 = c + radials[k == 0 ? i : i + 1] * r;
                        ThreeD.AddVertex(lst, withNormals, c, n);
                        ThreeD.AddVertex(lst, withNormals, p0, n);
                        ThreeD.AddVertex(lst, withNormals, p1, n);
                    }
                }
                return lst;
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + m_ClassName + ".GetEnds)");
            }
        }
        #endregion
    }
}
