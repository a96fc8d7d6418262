/*
 * Builds the surface of a curved bar segment, a circle swept along an arc, as a flat float list
 * for GL quads. GetVbo and GetVertices both call GetSurface, which cuts the arc into ArcDivision
 * pieces and the cross-section into Division pieces and writes four vertices per patch through
 * ThreeD.AddVertex. Each vertex comes from its own normal: the axis point plus that normal times
 * the bar radius, where GetNormal builds the normal in the local frame and Rotate turns it by the
 * X, Y and Z angles. The constructor fixes the geometry; only Center and RotateZ can change
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using OpenTK.Mathematics;

namespace SYRALIO
{
    /// <summary>
    /// 鉄筋の曲げ部(円環の一部)の頂点配列を作る(Quads)
    /// 円弧は中心のXY面で開始角から終了角まで反時計回り(終了角が小さければ360度を足す)。
    /// その後 X軸(-90でY方向がZ方向へ向く)、Y軸、Z軸(反時計回り)の順に回転する
    /// </summary>
    public class TaurusGLX
    {
        #region privateメンバ
        /// <summary>
        /// Appended to exception messages so a failure names the class that raised it.
        /// </summary>
        private string m_ClassName = "TaurusGLX";
        private Point3D m_Center = Point3D.Empty;   // 曲げの中心
        private float m_BendR = 0;                  // 曲げ半径(鉄筋の軸まで)
        private float m_Diameter = 0;               // 鉄筋の直径
        private float m_RotateX = 0;                // 回転角(度)
        private float m_RotateY = 0;
        private float m_RotateZ = 0;
        private float m_StartAngle = 0;             // 開始角(度)
        private float m_EndAngle = 0;               // 終了角(度)
        /// <summary>
        /// Used directly as the loop count in GetSurface; zero or less gives an empty vertex list.
        /// </summary>
        private int m_Division = 24;                // 鉄筋断面の分割数
        /// <summary>
        /// Also a loop count; zero or less gives an empty list, because the loop that divides by it
        /// never runs.
        /// </summary>
        private int m_ArcDivision = 24;             // 円弧の分割数
        #endregion

        #region コンストラクタ
        /// <summary>
        /// closeStart、closeEndは受け取るのみ(曲げ部の端はふたをしない)
        /// </summary>
        public TaurusGLX(Point3D center, float bendR, float diameter, Color color, float rotateX, float rotateY, float rotateZ,
            float startAngle, float endAngle, bool closeStart = false, bool closeEnd = false, int division = 24, int arcDivision = 24)
        {
            m_Center = center;
            m_BendR = bendR;
            m_Diameter = diameter;
            m_RotateX = rotateX;
            m_RotateY = rotateY;
            m_RotateZ = rotateZ;
            m_StartAngle = startAngle;
            m_EndAngle = endAngle;
            m_Division = division;
            m_ArcDivision = arcDivision;
        }
        #endregion

        #region プロパティ
        public float Cx => m_Center.X;
        public float Cy => m_Center.Y;
        public float Cz => m_Center.Z;
        public Point3D Center
        {
            get { return m_Center; }
            set { m_Center = value; }
        }
        public float RotateZ
        {
            get { return m_RotateZ; }
            set { m_RotateZ = value; }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 表面(Quads)。Vbo は x,y,z,nx,ny,nz、Vertices は x,y,z
        /// </summary>
        public List<float> GetVbo() => GetSurface(true);
        public List<float> GetVertices() => GetSurface(false);

        /// <summary>
        /// 中心のまわりの向きを回転する
        /// </summary>
        private Vector3 Rotate(Vector3 p)
        {
            double a = m_RotateX * Math.PI / 180;
            // This step turns clockwise seen from +X (RotateX = 90 sends (0,1,0) to (0,0,-1)),
            // while the Y and Z steps below follow the right-hand rule (RotateZ = 90 sends (1,0,0)
            // to (0,1,0)). The order X, Y, Z matters because rotations do not commute.
            p = new Vector3(p.X, (float)(p.Y * Math.Cos(a) + p.Z * Math.Sin(a)), (float)(-p.Y * Math.Sin(a) + p.Z * Math.Cos(a)));
            a = m_RotateY * Math.PI / 180;
            p = new Vector3((float)(p.X * Math.Cos(a) + p.Z * Math.Sin(a)), p.Y, (float)(-p.X * Math.Sin(a) + p.Z * Math.Cos(a)));
            a = m_RotateZ * Math.PI / 180;
            return new Vector3((float)(p.X * Math.Cos(a) - p.Y * Math.Sin(a)), (float)(p.X * Math.Sin(a) + p.Y * Math.Cos(a)), p.Z);
        }

        /// <summary>
        /// 円弧の角度t(度)、断面の角度f(ラジアン)の位置の法線
        /// </summary>
        private Vector3 GetNormal(double t, double f)
        {
            double a = t * Math.PI / 180;
            // At f = 0 this is the unit radial direction at arc angle t in the local XY plane,
            // which gives the axis point. A nonzero f tilts it toward local Z, so f = π/2 gives
            // (0,0,1) before rotation. Because the section is a circle centred on the axis, one
            // vector is both the outward normal and the offset direction. Rotate only ever sees
            // offsets from the centre, so the centre itself stays put.
            return Rotate(new Vector3((float)(Math.Cos(a) * Math.Cos(f)), (float)(Math.Sin(a) * Math.Cos(f)), (float)Math.Sin(f)));
        }

        private List<float> GetSurface(bool withNormals)
        {
            try
            {
                List<float> lst = new List<float>();
                // The arc always runs counter-clockwise: start 300 and end 30 become 300 → 390, a
                // 90-degree sweep. An end equal to the start is a zero sweep, not a full turn, and
                // gives flat quads.
                float end = m_EndAngle < m_StartAngle ? m_EndAngle + 360 : m_EndAngle;
                // With the default 24 pieces, a 90-degree sweep gives steps of 3.75 degrees.
                float step = (end - m_StartAngle) / m_ArcDivision;
                float r = m_Diameter / 2;
                Vector3 c = ThreeD.ToVector(m_Center);
                for (int i = 0; i < m_ArcDivision; i++)
                {
                    double t0 = m_StartAngle + step * i;
                    double t1 = t0 + step;
                    // 円弧上の軸の位置
                    Vector3 a0 = c + GetNormal(t0, 0) * m_BendR;
                    Vector3 a1 = c + GetNormal(t1, 0) * m_BendR;
                    for (int j = 0; j < m_Division; j++)
                    {
                        // f goes once round the section in radians, so f1 of the last piece is
                        // exactly 2π and closes the tube.
                        double f0 = 2 * Math.PI * j / m_Division;
                        double f1 = 2 * Math.PI * (j + 1) / m_Division;
                        // The corners go (t0,f0), (t1,f0), (t1,f1), (t0,f1). Each vertex keeps its
                        // own smooth normal, not one normal per face as ThreeD.AddQuad gives, so
                        // the tube shades round.
                        Vector3[] n = { GetNormal(t0, f0), GetNormal(t1, f0), GetNormal(t1, f1), GetNormal(t0, f1) };
                        ThreeD.AddVertex(lst, withNormals, a0 + n[0] * r, n[0]);
                        ThreeD.AddVertex(lst, withNormals, a1 + n[1] * r, n[1]);
                        ThreeD.AddVertex(lst, withNormals, a1 + n[2] * r, n[2]);
                        ThreeD.AddVertex(lst, withNormals, a0 + n[3] * r, n[3]);
                    }
                }
                return lst;
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as ApplicationException, carrying the message with the
                // class and method name appended.
                throw new ApplicationException(ex.Message + "(" + m_ClassName + ".GetSurface)");
            }
        }
        #endregion
    }
}
