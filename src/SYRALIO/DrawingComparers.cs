/*
 * Comparers for sorting lines and points. LineSortComparer compares only start coordinates and can
 * reverse the order. PointFSortComparer compares one axis and breaks ties on the other.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SYRALIO
{
    /// <summary>
    /// 線を位置で並べる。CompareYを設定しなければ水平線はY、その他はXで比べる
    /// </summary>
    public class LineSortComparer : IComparer<LineObject>
    {
        private bool? m_CompareY = null;
        private SortOrder m_SortOrder = SortOrder.Ascending;

        /// <summary>
        /// trueならY(始点)、falseならX(始点)で比べる
        /// </summary>
        public bool CompareY
        {
            set { m_CompareY = value; }
        }
        public SortOrder SortOrder
        {
            set { m_SortOrder = value; }
        }
        public int Compare(LineObject x, LineObject y)
        {
            // When CompareY was never set, the first argument decides: a horizontal x is compared
            // by start Y, otherwise by start X.
            bool compareY = m_CompareY ?? x.IsHorizontal;
            int result = compareY ? x.Sy.CompareTo(y.Sy) : x.Sx.CompareTo(y.Sx);
            // Descending order negates the result; float CompareTo returns only -1, 0 or 1.
            return (m_SortOrder == SortOrder.Descending) ? -result : result;
        }
    }

    /// <summary>
    /// 点を座標で並べる(CompareYならY→X、そうでなければX→Y)
    /// </summary>
    public class PointFSortComparer : IComparer<PointF>
    {
        private bool m_CompareY = false;

        public bool CompareY
        {
            set { m_CompareY = value; }
        }
        public int Compare(PointF a, PointF b)
        {
            int result = m_CompareY ? a.Y.CompareTo(b.Y) : a.X.CompareTo(b.X);
            // Example with CompareY false: (1,5) and (1,3) tie on X, so Y decides and (1,3) sorts
            // first.
            if (result == 0) result = m_CompareY ? a.X.CompareTo(b.X) : a.Y.CompareTo(b.Y);
            return result;
        }
    }
}
