/*
 * Holds one row of Fix.xml, describing how a member's bars are anchored: the member and position,
 * the destination, the part, the anchorage shape, three dimensions and a reinforcing bar. All
 * values, dimensions included, are stored as strings, so any numeric use needs parsing by the
 * reader.
 */
using System;

namespace RcDesigner
{
    /// <summary>定着(Fix.xmlの1行)のクラスです</summary>
    public class Fix
    {
        //Fields ------------------------------------------------------------
        private string m_Member = string.Empty;
        private string m_Position = string.Empty;
        private string m_Destination = string.Empty;
        private string m_Part = string.Empty;
        private string m_Type = string.Empty;
        /// <summary>
        /// Dimensions a, b and c default to "0" rather than an empty string, while every other
        /// field starts empty.
        /// </summary>
        private string m_A = "0";
        private string m_B = "0";
        private string m_C = "0";
        /// <summary>
        /// An empty value means no reinforcing bar is named for this row.
        /// </summary>
        private string m_ReinforcedBar = string.Empty;

        //Property ----------------------------------------------------------
        /// <summary>部材(柱、梁、壁、スラブ)</summary>
        public string Member { get { return m_Member; } set { m_Member = value; } }
        /// <summary>位置(上端、左端、北側など)</summary>
        public string Position { get { return m_Position; } set { m_Position = value; } }
        /// <summary>定着先</summary>
        public string Destination { get { return m_Destination; } set { m_Destination = value; } }
        /// <summary>部位(上端、外側など)</summary>
        public string Part { get { return m_Part; } set { m_Part = value; } }
        /// <summary>定着形状(直線、曲げ下げなど)</summary>
        public string Type { get { return m_Type; } set { m_Type = value; } }
        /// <summary>寸法a</summary>
        public string A { get { return m_A; } set { m_A = value; } }
        /// <summary>寸法b</summary>
        public string B { get { return m_B; } set { m_B = value; } }
        /// <summary>寸法c</summary>
        public string C { get { return m_C; } set { m_C = value; } }
        /// <summary>補強筋</summary>
        public string ReinforcedBar { get { return m_ReinforcedBar; } set { m_ReinforcedBar = value; } }

        //Constructor -------------------------------------------------------
        /// <summary>Fixクラスのコンストラクタ</summary>
        public Fix() { }
    }
}
