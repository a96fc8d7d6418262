/*
 * Builds a beam box by reusing the column box, with the width kept, the top face on the start–end
 * axis and the full section height below it.
 */
using System.Drawing;

namespace SYRALIO
{
    /// <summary>
    /// 梁のコンクリートの頂点配列を作る(Quads)
    /// 柱と同じ直方体で、断面(幅、せい)の上端が始点・終点の高さ
    /// </summary>
    public class BeamGLX : ColumnGLX
    {
        public BeamGLX(SizeF size, Point3D start, Point3D end)
            : base(start, end, size.Width, -size.Height, 0)
        {
        }
    }
}
