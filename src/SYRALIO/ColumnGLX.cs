/*
 * Stores a box's axis end points, section width and the section's bottom and top offsets from the
 * axis, then hands them to ThreeD.GetBox when vertices are requested. The public constructor
 * centers the section height on the axis, and the protected one lets a subclass such as BeamGLX
 * place the section freely.
 */
using System.Collections.Generic;
using System.Drawing;

namespace SYRALIO
{
    /// <summary>
    /// 柱のコンクリート(始点から終点までの直方体、断面は軸の中心)の頂点配列を作る(Quads)
    /// 断面の幅は軸と水平に直交する方向(鉛直な軸ならX方向)、高さはそれと軸に直交する方向
    /// </summary>
    public class ColumnGLX
    {
        #region privateメンバ
        private Point3D m_Start = Point3D.Empty;    // 始点
        private Point3D m_End = Point3D.Empty;      // 終点
        private float m_Width = 0;                  // 断面の幅
        private float m_Bottom = 0;                 // 軸から見た断面の下端
        private float m_Top = 0;                    // 軸から見た断面の上端
        #endregion

        /// <summary>
        /// Example: a 400×600 section gives bottom -300 and top 300, so the axis runs through the
        /// middle of the height.
        /// </summary>
        public ColumnGLX(SizeF size, Point3D start, Point3D end)
            : this(start, end, size.Width, -size.Height / 2, size.Height / 2)
        {
        }
        protected ColumnGLX(Point3D start, Point3D end, float width, float bottom, float top)
        {
            m_Start = start;
            m_End = end;
            m_Width = width;
            m_Bottom = bottom;
            m_Top = top;
        }

        /// <summary>
        /// 頂点配列(法線ありなら x,y,z,nx,ny,nz)
        /// </summary>
        public List<float> GetVertices(bool withNormals)
        {
            // Nothing is cached here; each call passes the stored fields to GetBox again.
            return ThreeD.GetBox(m_Start, m_End, m_Width, m_Bottom, m_Top, withNormals);
        }
    }
}
