/*
 * Builds float vertex lists for a footing's concrete through the ThreeD helpers. The plain
 * constructor stores one outline and a depth. The tapered constructor stores the bottom outline as
 * the base and adds a top outline. GetVertices lofts the base from -depth up to 0, then for a
 * taper lofts from the base to the top outline. GetOctagonTopVertices fan-triangulates the base
 * outline as an upward-facing top face.
 */
using System.Collections.Generic;

namespace SYRALIO
{
    /// <summary>
    /// 基礎のコンクリートの頂点配列を作る
    /// 通常: 上端の輪郭から深さ分下まで。テーパー: 下の輪郭から h1 下までの台と、上の輪郭までの錐台。
    /// 八角形: 上面は GetOctagonTopVertices(Triangles)、それ以外は GetVertices(Quads)
    /// </summary>
    public class FootingGLX
    {
        #region privateメンバ
        private string m_Shape = string.Empty;      // 形状
        private Point3D[] m_Base = null;            // 輪郭(台の上端)
        private Point3D[] m_Top = null;             // テーパー上端の輪郭(テーパーでなければnull)
        private float m_Depth = 0;                  // 台の深さ
        #endregion

        #region コンストラクタ
        /// <summary>
        /// With no top outline, m_Top stays null and GetVertices emits only the side loft.
        /// </summary>
        public FootingGLX(string shape, Point3D[] top, float depth)
        {
            m_Shape = shape;
            m_Base = top;
            m_Depth = depth;
        }
        /// <summary>
        /// テーパー(h2 は上の輪郭の高さに含まれる)
        /// </summary>
        public FootingGLX(string shape, Point3D[] bottom, Point3D[] top, float h1, float h2)
        {
            m_Shape = shape;
            m_Base = bottom;
            m_Top = top;
            m_Depth = h1;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 頂点配列(Quads、法線ありなら x,y,z,nx,ny,nz)
        /// </summary>
        public List<float> GetVertices(bool withNormals)
        {
            // The winding is found once and passed to every ToRing call, so the rings line up. The
            // final loft flag is false only for the "八角形" shape.
            bool cw = ThreeD.IsClockwise(m_Base);
            List<float> lst = new List<float>();
            ThreeD.AddLoft(lst, withNormals, ThreeD.ToRing(m_Base, -m_Depth, cw), ThreeD.ToRing(m_Base, 0, cw), true, m_Shape != "八角形");
            // Only for a taper: the second loft joins the base ring at height offset 0 to the top
            // outline, whose own Z values carry the height.
            if (m_Top != null) ThreeD.AddLoft(lst, withNormals, ThreeD.ToRing(m_Base, 0, cw), ThreeD.ToRing(m_Top, 0, cw), false, true);
            return lst;
        }

        /// <summary>
        /// 上面(Triangles、法線ありなら x,y,z,nx,ny,nz)
        /// </summary>
        public List<float> GetOctagonTopVertices(bool withNormals)
        {
            List<float> lst = new List<float>();
            OpenTK.Mathematics.Vector3[] ring = ThreeD.ToRing(m_Base, 0, ThreeD.IsClockwise(m_Base));
            OpenTK.Mathematics.Vector3 n = OpenTK.Mathematics.Vector3.UnitZ;
            // Fans from ring[0]: a ring of n entries gives n-2 triangles, each with the upward
            // UnitZ normal.
            for (int i = 1; i < ring.Length - 1; i++)
            {
                ThreeD.AddVertex(lst, withNormals, ring[0], n);
                ThreeD.AddVertex(lst, withNormals, ring[i], n);
                ThreeD.AddVertex(lst, withNormals, ring[i + 1], n);
            }
            return lst;
        }
        #endregion
    }
}
