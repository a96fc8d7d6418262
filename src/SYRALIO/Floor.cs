/*
 * Holds a floor's name, level and kind, and provides a comparer that orders floors by level,
 * ascending or descending.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SYRALIO
{
    /// <summary>
    /// 階(名称、レベル、種類)
    /// </summary>
    public class Floor
    {
        private string m_Name = string.Empty;
        private float m_Level = 0.0f;
        private string m_Kind = string.Empty;

        public Floor(string name, float level, string kind)
        {
            m_Name = name;
            m_Level = level;
            m_Kind = kind;
        }
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        public float Level
        {
            get { return m_Level; }
            set { m_Level = value; }
        }
        public string Kind
        {
            get { return m_Kind; }
            set { m_Kind = value; }
        }
    }

    /// <summary>
    /// 階をレベル順に並べる
    /// </summary>
    public class FloorSortComparer : IComparer<Floor>
    {
        private SortOrder m_Order = SortOrder.Ascending;

        public FloorSortComparer(SortOrder order)
        {
            m_Order = order;
        }
        public int Compare(Floor x, Floor y)
        {
            // For example, levels 3.0 and 0.0 give a positive result, so ascending order puts 3.0
            // last. Descending negates the result, and equal levels give 0 either way.
            int result = x.Level.CompareTo(y.Level);
            return (m_Order == SortOrder.Descending) ? -result : result;
        }
    }
}
