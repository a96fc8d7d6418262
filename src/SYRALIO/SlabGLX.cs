/*
 * Turns a closed outline of 3D points and a thickness into a slab vertex list by lofting between
 * two rings built from that outline.
 */
using System.Collections.Generic;

namespace SYRALIO
{
    /// <summary>
    /// スラブのコンクリート(輪郭の高さを上端とし、厚さ分下へ)の頂点配列を作る(Quads)
    /// </summary>
    public class SlabGLX
    {
        #region privateメンバ
        private Point3D[] m_Points = null;      // 輪郭(上端)
        private float m_Thickness = 0;          // 厚さ
        #endregion

        public SlabGLX(Point3D[] points, float thickness)
        {
            m_Points = points;
            m_Thickness = thickness;
        }

        /// <summary>
        /// 頂点配列(法線ありなら x,y,z,nx,ny,nz)
        /// </summary>
        public List<float> GetVertices(bool withNormals)
        {
            // The outline's winding is measured once and passed to both ToRing calls. The first
            // ring is offset by minus the thickness and the second by zero, and a new list is
            // built on every call.
            bool cw = ThreeD.IsClockwise(m_Points);
            List<float> lst = new List<float>();
            ThreeD.AddLoft(lst, withNormals, ThreeD.ToRing(m_Points, -m_Thickness, cw), ThreeD.ToRing(m_Points, 0, cw), true, true);
            return lst;
        }
    }
}
