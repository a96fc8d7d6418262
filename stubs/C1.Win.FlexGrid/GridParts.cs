// Stand-in for the column, row, style and printer objects of ComponentOne's C1.Win.FlexGrid
// (ColumnCollection, Column, RowCollection, Row, CellStyleCollection, CellStyle, GridPrinter),
// holding only the members the program uses. Column 0 is the fixed column, shown by the
// DataGridView row headers; column c (c >= 1) is DataGridView column c - 1.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace C1.Win.FlexGrid
{
    /// <summary>グリッドの列の集まり</summary>
    public class ColumnCollection
    {
        private readonly C1FlexGrid m_Grid;
        private readonly List<Column> m_List = new List<Column>();
        private int m_Frozen;

        internal ColumnCollection(C1FlexGrid grid)
        {
            m_Grid = grid;
            m_List.Add(new Column(grid, null));
            foreach (DataGridViewColumn col in grid.Columns) m_List.Add(new Column(grid, col));
        }

        /// <summary>列(0は固定列)</summary>
        public Column this[int index] => m_List[index];

        /// <summary>固定列を含む列数</summary>
        public int Count => m_List.Count;

        /// <summary>横スクロールしない列数(固定列の右から数える)</summary>
        public int Frozen
        {
            get { return m_Frozen; }
            set
            {
                m_Frozen = value;
                // Only DataGridView column value - 1 is marked frozen, and DataGridView then also
                // freezes every column to its left. A value of zero, or of Count or more, is only
                // stored. A smaller value set later unfreezes nothing, whereas C1FlexGrid would
                // scroll those columns again.
                if (value > 0 && value < m_List.Count) m_Grid.Columns[value - 1].Frozen = true;
            }
        }
    }

    /// <summary>グリッドの列</summary>
    public class Column
    {
        private readonly C1FlexGrid m_Grid;
        private readonly DataGridViewColumn m_Column;
        private readonly List<object> m_Captions = new List<object>();
        private TextAlignEnum m_TextAlign;
        private int m_Width;

        internal Column(C1FlexGrid grid, DataGridViewColumn column)
        {
            m_Grid = grid;
            m_Column = column;
            if (column != null) m_Width = column.Width;
        }

        /// <summary>
        /// 列幅(固定列の0は非表示)。隠した列は DataGridView では最小幅にしておく
        /// (DataGridView は隠した列の幅も表示中の列の幅に数え、右の列を見えないものとして横に送る)
        /// </summary>
        public int Width
        {
            get { return m_Column == null ? (m_Grid.RowHeadersVisible ? m_Grid.RowHeadersWidth : 0) : m_Column.Visible ? m_Column.Width : m_Width; }
            set
            {
                // The fixed column is the row header area. A width of zero or less hides the row
                // headers. Any other width is raised to at least 4, because DataGridView rejects a
                // row header width below 4.
                if (m_Column != null)
                {
                    m_Width = value;
                    SetColumnWidth();
                }
                else if (value <= 0) m_Grid.RowHeadersVisible = false;
                else m_Grid.RowHeadersWidth = Math.Max(value, 4);
            }
        }

        /// <summary>表示の有無</summary>
        public bool Visible
        {
            get { return m_Column == null ? m_Grid.RowHeadersVisible : m_Column.Visible; }
            set
            {
                if (m_Column == null) m_Grid.RowHeadersVisible = value;
                else
                {
                    m_Column.Visible = value;
                    SetColumnWidth();
                }
            }
        }

        /// <summary>データセルの文字配置</summary>
        public TextAlignEnum TextAlign
        {
            get { return m_TextAlign; }
            set
            {
                m_TextAlign = value;
                if (m_Column != null) m_Column.DefaultCellStyle.Alignment = value == TextAlignEnum.LeftCenter ? DataGridViewContentAlignment.MiddleLeft : value == TextAlignEnum.RightCenter ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleCenter;
            }
        }

        /// <summary>固定行(見出し)の文字配置</summary>
        public TextAlignEnum TextAlignFixed { get; set; }

        /// <summary>
        /// 編集方法。"a|b" は選択肢(先頭の "|" は空の選択肢)、"..." はボタンで CellButtonClick、"" は文字入力
        /// </summary>
        public string ComboList { get; set; } = "";

        /// <summary>編集の可否</summary>
        public bool AllowEditing { get; set; } = true;

        /// <summary>同じ値のセルの結合の可否</summary>
        public bool AllowMerging { get; set; }

        /// <summary>数値の表示形式</summary>
        public string Format
        {
            get { return m_Column == null ? "" : m_Column.DefaultCellStyle.Format; }
            set { if (m_Column != null) m_Column.DefaultCellStyle.Format = value; }
        }

        private void SetColumnWidth()
        {
            m_Column.Width = m_Column.Visible ? Math.Max(m_Width, m_Column.MinimumWidth) : m_Column.MinimumWidth;
        }

        internal object GetCaption(int row) => row < m_Captions.Count ? m_Captions[row] : null;

        internal void SetCaption(int row, object value)
        {
            while (m_Captions.Count <= row) m_Captions.Add(null);
            m_Captions[row] = value;
        }
    }

    /// <summary>グリッドの行の集まり</summary>
    public class RowCollection
    {
        private readonly C1FlexGrid m_Grid;
        private readonly List<Row> m_List = new List<Row>();
        private int m_Fixed = 1;
        private int m_Frozen;

        internal RowCollection(C1FlexGrid grid)
        {
            m_Grid = grid;
        }

        /// <summary>行(0 から Fixed-1 は見出し行)。AllowMerging を持つだけの行</summary>
        public Row this[int index]
        {
            get
            {
                while (m_List.Count <= index) m_List.Add(new Row());
                return m_List[index];
            }
        }

        /// <summary>見出し行の数</summary>
        public int Fixed
        {
            get { return m_Fixed; }
            set { m_Fixed = value; m_Grid.UpdateHeaderHeight(); }
        }

        /// <summary>行の高さ</summary>
        public int DefaultSize
        {
            get { return m_Grid.RowTemplate.Height; }
            set { m_Grid.SetRowHeight(value); }
        }

        /// <summary>見出し行・小計行を含む行数</summary>
        public int Count => m_Grid.HeadRows + m_Grid.DataCount;

        /// <summary>縦スクロールしない行数(見出し行の下から数え、小計行を含む)</summary>
        public int Frozen
        {
            get { return m_Frozen; }
            set { m_Frozen = value; m_Grid.FreezeRows(value); }
        }
    }

    /// <summary>グリッドの行</summary>
    public class Row
    {
        /// <summary>同じ見出しの横方向の結合の可否</summary>
        public bool AllowMerging { get; set; }
    }

    /// <summary>グリッドのスタイルの集まり(交互行のみ)</summary>
    public class CellStyleCollection
    {
        internal CellStyleCollection(C1FlexGrid grid)
        {
            Alternate = new CellStyle(grid.AlternatingRowsDefaultCellStyle);
        }

        /// <summary>交互行のスタイル</summary>
        public CellStyle Alternate { get; }
    }

    /// <summary>セルのスタイル</summary>
    public class CellStyle
    {
        private readonly DataGridViewCellStyle m_Style;

        internal CellStyle(DataGridViewCellStyle style)
        {
            m_Style = style;
        }

        /// <summary>背景色</summary>
        public Color BackColor
        {
            get { return m_Style.BackColor; }
            set { m_Style.BackColor = value; }
        }
    }

    /// <summary>印刷の設定</summary>
    public class GridPrinter
    {
        /// <summary>印刷に使うドキュメント</summary>
        public PrintDocument PrintDocument { get; } = new PrintDocument();

        /// <summary>ヘッダーの文字のフォント</summary>
        public Font HeaderFont { get; set; }
    }
}
