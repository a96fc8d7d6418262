// Stand-in for ComponentOne's C1FlexGrid (C1.Win.FlexGrid), which no package source serves.
// A DataGridView bound to a DataView, written from the program's calls only:
// - grid rows 0 .. Rows.Fixed-1 are the caption rows the forms write; the subtotal rows follow
//   them; data row k of the view is grid row k + Rows.Fixed + (number of subtotal rows).
//   Caption and subtotal rows are painted as levels of the DataGridView column header.
// - grid column 0 is the fixed column (the row headers); column j of the table is grid column j + 1.
// - equal captions merge in flagged rows and columns; with RestrictCols equal data cells of
//   flagged columns merge too, as long as the column on their left merges.
// - a Boolean column shows check boxes; ComboList lists are edited in a drop-down laid over the
//   cell (a list is kept to its choices unless it starts with "|"), "..." draws a button that
//   raises CellButtonClick.
// - a typed value goes into the bound table once the DataGridView has ended the edit, so the row
//   of a sorted view stays where it is while it is edited and then moves to its place with the
//   cursor; AfterEdit is raised once the value is in the bound table.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace C1.Win.FlexGrid
{
    /// <summary>DataView に連結して表示・編集するグリッド</summary>
    public class C1FlexGrid : DataGridView
    {
        #region フィールド
        private const int ButtonWidth = 16;
        private ColumnCollection m_Cols;
        private readonly RowCollection m_Rows;
        private readonly CellStyleCollection m_Styles;
        private readonly GridPrinter m_Printer = new GridPrinter();
        private readonly List<object[]> m_Subtotals = new List<object[]>();
        private readonly List<string> m_SubtotalKeys = new List<string>();
        private static readonly CellRange NoSelection = new CellRange(-1, -1, -1, -1);
        private CellRange m_Selection = NoSelection;
        private bool m_Selecting;
        private bool m_Redraw = true;
        private readonly ComboBox m_Combo = new ComboBox();
        private int m_ComboRow = -1;
        private int m_ComboCol;
        private readonly List<(DataRowView Row, int Column, object Value)> m_Held = new List<(DataRowView, int, object)>();
        #endregion

        #region イベント
        /// <summary>セルの編集を始める前(ComboList を変えられる)</summary>
        public event RowColEventHandler BeforeEdit;

        /// <summary>編集した値が連結先の表に入った後</summary>
        public event RowColEventHandler AfterEdit;

        /// <summary>"..." のボタンが押された</summary>
        public event RowColEventHandler CellButtonClick;

        /// <summary>現在の行または列が変わった</summary>
        public event EventHandler RowColChange;
        #endregion

        public C1FlexGrid()
        {
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            m_Cols = new ColumnCollection(this);
            m_Rows = new RowCollection(this);
            m_Styles = new CellStyleCollection(this);
            m_Combo.Visible = false;
            m_Combo.SelectionChangeCommitted += (s, e) => EndComboEdit(true);
            m_Combo.Leave += (s, e) => EndComboEdit(true);
            m_Combo.PreviewKeyDown += (s, e) => e.IsInputKey |= e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape;
            m_Combo.KeyDown += (s, e) =>
            {
                if (e.KeyCode != Keys.Enter && e.KeyCode != Keys.Escape) return;
                EndComboEdit(e.KeyCode == Keys.Enter);
                Focus();
            };
            Controls.Add(m_Combo);
        }

        #region プロパティ
        /// <summary>連結する DataView。設定し直すと列と見出しは作り直される</summary>
        public new object DataSource
        {
            get { return base.DataSource; }
            set
            {
                EndComboEdit(false);
                m_Subtotals.Clear();
                m_SubtotalKeys.Clear();
                base.DataSource = null;
                Columns.Clear();
                // Only a DataView is accepted here: any other source, a DataTable included, throws
                // InvalidCastException on this cast, whereas C1FlexGrid also binds DataTable and
                // other list sources.
                DataView view = (DataView)value;
                if (view != null)
                {
                    foreach (DataColumn dc in view.Table.Columns)
                    {
                        DataGridViewColumn column = dc.DataType == typeof(bool) ? new DataGridViewCheckBoxColumn { CellTemplate = new CheckCell() } : new DataGridViewTextBoxColumn { CellTemplate = new TextCell() };
                        column.Name = dc.ColumnName;
                        column.DataPropertyName = dc.ColumnName;
                        column.SortMode = DataGridViewColumnSortMode.NotSortable;
                        column.MinimumWidth = 2;
                        Columns.Add(column);
                    }
                }
                m_Cols = new ColumnCollection(this);
                base.DataSource = value;
                UpdateHeaderHeight();
            }
        }

        /// <summary>セルの値(見出し行は見出し、データ行は連結先の値)</summary>
        public new object this[int row, int col]
        {
            get
            {
                if (row < m_Rows.Fixed) return m_Cols[col].GetCaption(row);
                if (row < HeadRows) return m_Subtotals[row - m_Rows.Fixed][col];
                return col == 0 ? null : View[row - HeadRows][col - 1];
            }
            set
            {
                if (row < m_Rows.Fixed)
                {
                    m_Cols[col].SetCaption(row, value);
                    Invalidate();
                    return;
                }
                DataRowView drv = View[row - HeadRows];
                drv[col - 1] = value ?? DBNull.Value;
                drv.EndEdit();
            }
        }

        /// <summary>セルの値(列は連結先の列名)</summary>
        public object this[int row, string colName]
        {
            get { return this[row, View.Table.Columns.IndexOf(colName) + 1]; }
            set { this[row, View.Table.Columns.IndexOf(colName) + 1] = value; }
        }

        /// <summary>列</summary>
        public ColumnCollection Cols => m_Cols;

        /// <summary>行</summary>
        public new RowCollection Rows => m_Rows;

        /// <summary>現在の行</summary>
        public int Row => CurrentCellAddress.Y < 0 ? -1 : CurrentCellAddress.Y + HeadRows;

        /// <summary>マウスのある行(無ければ -1)</summary>
        public int MouseRow => MouseCell().Y;

        /// <summary>マウスのある列(無ければ -1)</summary>
        public int MouseCol => MouseCell().X;

        /// <summary>選択範囲</summary>
        public CellRange Selection => m_Selection;

        /// <summary>False の間は描き直しを控える</summary>
        public bool Redraw
        {
            get { return m_Redraw; }
            set
            {
                m_Redraw = value;
                if (value) Invalidate();
            }
        }

        /// <summary>行の追加の可否</summary>
        public bool AllowAddNew
        {
            get { return AllowUserToAddRows; }
            set { AllowUserToAddRows = value; }
        }

        /// <summary>行の削除の可否</summary>
        public bool AllowDelete
        {
            get { return AllowUserToDeleteRows; }
            set { AllowUserToDeleteRows = value; }
        }

        /// <summary>編集の可否</summary>
        public bool AllowEditing { get; set; } = true;

        /// <summary>DataRow の列エラーの表示</summary>
        public bool ShowErrors
        {
            get { return ShowCellErrors; }
            set { ShowCellErrors = value; }
        }

        /// <summary>セルの結合</summary>
        public AllowMergingEnum AllowMerging { get; set; }

        /// <summary>
        /// These six settings are only stored and change nothing in this stub, unlike C1FlexGrid,
        /// where they drive header-click sorting, highlighting, the row cursor, the sort glyph,
        /// cell buttons and the placement of subtotal rows.
        /// </summary>
        public AllowSortingEnum AllowSorting { get; set; }
        public HighLightEnum HighLight { get; set; }
        public bool ShowCursor { get; set; }
        public ShowSortPositionEnum ShowSortPosition { get; set; }
        public ShowButtonsEnum ShowButtons { get; set; }
        public SubtotalPositionEnum SubtotalPosition { get; set; }

        /// <summary>デザイナの列情報(使わない)</summary>
        public string ColumnInfo { get; set; }

        /// <summary>デザイナのスタイル情報(使わない)</summary>
        public string StyleInfo { get; set; }

        /// <summary>スタイル</summary>
        public CellStyleCollection Styles => m_Styles;

        /// <summary>印刷の設定</summary>
        public GridPrinter PrintParameters => m_Printer;

        internal int HeadRows => m_Rows.Fixed + m_Subtotals.Count;

        internal int DataCount => View == null ? 0 : View.Count;

        private DataView View => (DataView)base.DataSource;
        #endregion

        #region メソッド
        /// <summary>セルの表示文字列(列の Format による)</summary>
        public string GetDataDisplay(int row, int col)
        {
            object value = this[row, col];
            string format = m_Cols[col].Format;
            IFormattable f = value as IFormattable;
            return f != null && !string.IsNullOrEmpty(format) ? f.ToString(format, null) : Convert.ToString(value);
        }

        /// <summary>範囲を選択する(データ行のみ表示上も選択される)</summary>
        public void Select(int row, int col, int rowSel, int colSel)
        {
            m_Selection = new CellRange(row, col, rowSel, colSel);
            m_Selecting = true;
            ClearSelection();
            for (int r = Math.Max(m_Selection.r1 - HeadRows, 0); r <= m_Selection.r2 - HeadRows && r < base.Rows.Count; r++)
            {
                for (int c = Math.Max(m_Selection.c1, 1); c <= m_Selection.c2 && c <= Columns.Count; c++) base.Rows[r].Cells[c - 1].Selected = true;
            }
            m_Selecting = false;
        }

        /// <summary>小計行を消す</summary>
        public void Subtotal(AggregateEnum function)
        {
            m_Subtotals.Clear();
            m_SubtotalKeys.Clear();
            UpdateHeaderHeight();
        }

        /// <summary>
        /// groupFrom から groupTo の列の値が同じ行ごとに totalOn 列の合計を小計行に入れる。
        /// 同じ level と caption の呼出しは同じ小計行を使い、caption は groupFrom 列に入る
        /// </summary>
        public void Subtotal(AggregateEnum function, int level, int groupFrom, int groupTo, int totalOn, string caption)
        {
            // The function argument is ignored and totalOn is always summed over non-null values,
            // while C1FlexGrid applies the given aggregate. Rows with equal group values share one
            // subtotal row wherever they stand in the view, and every subtotal row sits above the
            // data, not at the group breaks where C1FlexGrid inserts them.
            for (int i = 0; i < DataCount; i++)
            {
                string key = level + "|" + caption;
                for (int c = groupFrom; c <= groupTo; c++) key += "|" + View[i][c - 1];
                int k = m_SubtotalKeys.IndexOf(key);
                if (k < 0)
                {
                    k = m_Subtotals.Count;
                    m_SubtotalKeys.Add(key);
                    m_Subtotals.Add(new object[m_Cols.Count]);
                    m_Subtotals[k][groupFrom] = caption;
                }
                object value = View[i][totalOn - 1];
                if (value != DBNull.Value) m_Subtotals[k][totalOn] = Convert.ToDouble(m_Subtotals[k][totalOn] ?? 0.0) + Convert.ToDouble(value);
            }
            UpdateHeaderHeight();
        }

        /// <summary>
        /// 見出し・小計・データ行を印刷する。footer は "\t" で左・中・右に分かれ、{0} はページ番号、{1} はページ数
        /// </summary>
        public void PrintGrid(string docName, PrintGridFlags flags, string header, string footer)
        {
            PrintDocument doc = m_Printer.PrintDocument;
            doc.DocumentName = docName;
            int next = 0;
            int page = 0;
            PrintEventHandler begin = (s, e) => { next = HeadRows; page = 0; };
            PrintPageEventHandler print = (s, e) =>
            {
                next = PrintPage(e.Graphics, e.MarginBounds, header, footer, ++page, next);
                e.HasMorePages = next < m_Rows.Count;
            };
            doc.BeginPrint += begin;
            doc.PrintPage += print;
            try
            {
                // Flags are compared for equality, so only ShowPreviewDialog on its own gives a
                // preview. Every other value, None included, shows page setup and prints on OK,
                // whereas C1FlexGrid treats the flags as a combination and prints with no dialog
                // for None.
                if (flags == PrintGridFlags.ShowPreviewDialog)
                {
                    using (PrintPreviewDialog dlg = new PrintPreviewDialog())
                    {
                        dlg.Document = doc;
                        dlg.ShowDialog();
                    }
                }
                else
                {
                    using (PageSetupDialog dlg = new PageSetupDialog())
                    {
                        dlg.Document = doc;
                        if (dlg.ShowDialog() == DialogResult.OK) doc.Print();
                    }
                }
            }
            finally
            {
                doc.BeginPrint -= begin;
                doc.PrintPage -= print;
            }
        }

        /// <summary>1ページを描き、次のページの最初のデータ行を返す</summary>
        private int PrintPage(Graphics g, Rectangle bounds, string header, string footer, int page, int next)
        {
            int h = RowTemplate.Height;
            Font headerFont = m_Printer.HeaderFont ?? Font;
            // The header is drawn as given at the top left, without the tab split and page numbers
            // applied to the footer, whereas C1FlexGrid formats header and footer alike.
            g.DrawString(header, headerFont, Brushes.Black, bounds.Left, bounds.Top);
            int top = bounds.Top + (int)headerFont.GetHeight(g) + h / 2;
            int perPage = Math.Max(1, (bounds.Bottom - top) / h - 1 - HeadRows);
            int pages = Math.Max(1, (DataCount + perPage - 1) / perPage);
            int last = Math.Min(next + perPage, m_Rows.Count);
            StringFormat sf = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.Character };
            for (int r = 0; r < last; r = r == HeadRows - 1 ? next : r + 1)
            {
                int x = bounds.Left;
                for (int c = 1; c < m_Cols.Count; c++)
                {
                    if (!m_Cols[c].Visible) continue;
                    Rectangle cell = new Rectangle(x, top, m_Cols[c].Width, h);
                    g.DrawRectangle(Pens.Black, cell);
                    g.DrawString(GetDataDisplay(r, c), Font, Brushes.Black, cell, sf);
                    x += cell.Width;
                }
                top += h;
            }
            string[] parts = string.Format(footer, page, pages).Split('\t');
            for (int i = 0; i < parts.Length && i < 3; i++)
            {
                sf.Alignment = (StringAlignment)i;
                g.DrawString(parts[i], Font, Brushes.Black, new Rectangle(bounds.Left, bounds.Bottom - h, bounds.Width, h), sf);
            }
            return last;
        }

        internal void UpdateHeaderHeight()
        {
            ColumnHeadersHeight = Math.Max(HeadRows, 1) * RowTemplate.Height;
            Invalidate();
        }

        internal void SetRowHeight(int height)
        {
            RowTemplate.Height = height;
            foreach (DataGridViewRow row in base.Rows) row.Height = height;
            UpdateHeaderHeight();
        }

        internal void FreezeRows(int count)
        {
            int rows = count - m_Subtotals.Count;
            if (rows > 0 && rows <= base.Rows.Count) base.Rows[rows - 1].Frozen = true;
        }

        /// <summary>マウスのあるセルの列(X)と行(Y)</summary>
        private Point MouseCell()
        {
            Point p = PointToClient(MousePosition);
            HitTestInfo ht = HitTest(p.X, p.Y);
            int level = Math.Min(p.Y / RowTemplate.Height, HeadRows - 1);
            switch (ht.Type)
            {
                case DataGridViewHitTestType.Cell: return new Point(ht.ColumnIndex + 1, ht.RowIndex + HeadRows);
                case DataGridViewHitTestType.RowHeader: return new Point(0, ht.RowIndex + HeadRows);
                case DataGridViewHitTestType.ColumnHeader: return new Point(ht.ColumnIndex + 1, level);
                case DataGridViewHitTestType.TopLeftHeader: return new Point(0, level);
                default: return new Point(-1, -1);
            }
        }

        /// <summary>データ行のセルが上のセルと結合するか(RestrictCols)</summary>
        private bool MergesWithAbove(int row, int column)
        {
            int c = column + 1;
            // Data cells merge only under RestrictCols; any other AllowMerging value, such as Free
            // or RestrictRows, merges no data cells here, unlike C1FlexGrid.
            if (AllowMerging != AllowMergingEnum.RestrictCols || column < 0 || row <= 0 || row >= DataCount || !m_Cols[c].AllowMerging) return false;
            return Equals(View[row][column], View[row - 1][column]) && (c == 1 || MergesWithAbove(row, column - 1));
        }

        /// <summary>見出し・小計の段のセルが右(step=1)または左(step=-1)のセルと結合するか</summary>
        private bool MergesAcross(int level, int c, int step)
        {
            int n = c + step;
            // Caption merging here ignores the grid's AllowMerging value and depends only on the
            // row flag and equal text, whereas C1FlexGrid merges no cells at all when AllowMerging
            // is None.
            return level < m_Rows.Fixed && m_Rows[level].AllowMerging && n >= 1 && n < m_Cols.Count && Equals(this[level, c], this[level, n]);
        }

        /// <summary>見出しの段のセルが下の段と結合するか</summary>
        private bool MergesDown(int level, int c)
        {
            return level + 1 < m_Rows.Fixed && m_Cols[c].AllowMerging && Equals(this[level, c], this[level + 1, c]);
        }

        /// <summary>列見出しに見出し・小計の段を描く(結合したセルの文字は結合範囲の中央に描く)</summary>
        private void PaintHeader(DataGridViewCellPaintingEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle b = e.CellBounds;
            int h = RowTemplate.Height;
            int c = e.ColumnIndex + 1;
            Region clip = g.Clip;
            g.SetClip(b, CombineMode.Intersect);
            g.FillRectangle(SystemBrushes.Control, b);
            for (int level = 0; level < HeadRows; level++)
            {
                if (level > 0 && MergesDown(level - 1, c)) continue;
                int levels = 1;
                while (MergesDown(level + levels - 1, c)) levels++;
                int left = b.Left;
                int right = b.Right;
                for (int k = c; MergesAcross(level, k, -1); k--) if (m_Cols[k - 1].Visible) left -= m_Cols[k - 1].Width;
                for (int k = c; MergesAcross(level, k, 1); k++) if (m_Cols[k + 1].Visible) right += m_Cols[k + 1].Width;
                int top = b.Top + level * h;
                Rectangle cell = new Rectangle(left, top, right - left, level + levels == HeadRows ? b.Bottom - top : levels * h);
                g.DrawRectangle(SystemPens.ControlDark, cell.Left - 1, cell.Top - 1, cell.Width, cell.Height);
                TextAlignEnum align = level < m_Rows.Fixed ? m_Cols[c].TextAlignFixed : m_Cols[c].TextAlign;
                TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | (align == TextAlignEnum.LeftCenter ? TextFormatFlags.Left : align == TextAlignEnum.RightCenter ? TextFormatFlags.Right : TextFormatFlags.HorizontalCenter);
                TextRenderer.DrawText(g, GetDataDisplay(level, c), ColumnHeadersDefaultCellStyle.Font ?? Font, cell, ForeColor, flags);
            }
            g.Clip = clip;
            e.Handled = true;
        }

        /// <summary>"..." のボタンを描く</summary>
        private void PaintButton(DataGridViewCellPaintingEventArgs e)
        {
            e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
            Rectangle r = new Rectangle(e.CellBounds.Right - ButtonWidth - 1, e.CellBounds.Top + 1, ButtonWidth, e.CellBounds.Height - 3);
            ControlPaint.DrawButton(e.Graphics, r, ButtonState.Normal);
            TextRenderer.DrawText(e.Graphics, "...", Font, r, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            e.Handled = true;
        }

        /// <summary>選択肢の編集を始める(先頭が "|" の一覧は入力もでき、他は選択肢のどれかを選ぶ)</summary>
        private void BeginComboEdit(int row, int column, string list)
        {
            m_ComboRow = row;
            m_ComboCol = column;
            m_Combo.DropDownStyle = list.StartsWith("|") ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            m_Combo.Items.Clear();
            m_Combo.Items.AddRange(list.Split('|'));
            m_Combo.Text = Convert.ToString(View[row][column]);
            m_Combo.Bounds = GetCellDisplayRectangle(column, row, false);
            m_Combo.Visible = true;
            m_Combo.Focus();
        }

        /// <summary>選択肢の編集を終える(commit が True で値が変わっていれば表に入れて AfterEdit)</summary>
        private void EndComboEdit(bool commit)
        {
            if (m_ComboRow < 0) return;
            int row = m_ComboRow;
            m_ComboRow = -1;
            m_Combo.Visible = false;
            // 選択肢のどれも選ばれていない一覧はセルの値を変えない
            string text = m_Combo.DropDownStyle == ComboBoxStyle.DropDown ? m_Combo.Text : (string)m_Combo.SelectedItem;
            if (!commit || text == null || text == Convert.ToString(View[row][m_ComboCol])) return;
            this[row + HeadRows, m_ComboCol + 1] = text;
            AfterEdit?.Invoke(this, new RowColEventArgs(row + HeadRows, m_ComboCol + 1));
        }
        #endregion

        #region DataGridView の処理
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.Handled || e.ColumnIndex < 0) return;
            if (e.RowIndex < 0)
            {
                PaintHeader(e);
            }
            else if (m_Cols[e.ColumnIndex + 1].ComboList == "...")
            {
                PaintButton(e);
            }
            else
            {
                if (MergesWithAbove(e.RowIndex + 1, e.ColumnIndex)) e.AdvancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;
                if (!MergesWithAbove(e.RowIndex, e.ColumnIndex)) return;
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
                e.Handled = true;
            }
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            // DataRow の列エラーを写す(Mono では IDataErrorInfo からは出ないため)
            if (!ShowCellErrors || e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= DataCount) return;
            string error = View[e.RowIndex].Row.GetColumnError(e.ColumnIndex);
            DataGridViewCell cell = base.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (cell.ErrorText != error) cell.ErrorText = error;
        }

        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            Column col = m_Cols[e.ColumnIndex + 1];
            bool editable = CanEdit(e.ColumnIndex + 1);
            if (editable) BeforeEdit?.Invoke(this, new RowColEventArgs(e.RowIndex + HeadRows, e.ColumnIndex + 1));
            e.Cancel = !editable || col.ComboList != "";
            if (editable && col.ComboList != "" && col.ComboList != "...") BeginComboEdit(e.RowIndex, e.ColumnIndex, col.ComboList);
            base.OnCellBeginEdit(e);
        }

        protected override void OnCellContentClick(DataGridViewCellEventArgs e)
        {
            // チェックボックスはクリックで切り替わったら値を入れる
            base.OnCellContentClick(e);
            if (CurrentCell is CheckCell && IsCurrentCellInEditMode) EndEdit();
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            // スペースキーで切り替わったチェックボックスも同じ
            base.OnKeyUp(e);
            if (CurrentCell is CheckCell && IsCurrentCellInEditMode) EndEdit();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // 右ボタンは選択範囲を変えない(選択したセルをコンテキストメニューでコピーできるように)
            if (e.Button != MouseButtons.Right) base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) base.OnMouseUp(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) base.OnMouseClick(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            // フォーカスを移したボタン(OK など)が表を読む前に、入力を表に入れる
            base.OnLeave(e);
            ApplyHeld();
        }

        protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseClick(e);
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && m_Cols[e.ColumnIndex + 1].ComboList == "..." && e.X >= Columns[e.ColumnIndex].Width - ButtonWidth - 1)
            {
                CellButtonClick?.Invoke(this, new RowColEventArgs(e.RowIndex + HeadRows, e.ColumnIndex + 1));
            }
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            RowColChange?.Invoke(this, e);
        }

        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
            // 入力できない値はダイアログを出さずに編集中のままにする
            base.OnDataError(false, e);
        }

        protected override void OnScroll(ScrollEventArgs e)
        {
            EndComboEdit(true);
            base.OnScroll(e);
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            if (m_Selecting) return;
            CellRange range = NoSelection;
            foreach (DataGridViewCell cell in SelectedCells)
            {
                int r = cell.RowIndex + HeadRows;
                int c = cell.ColumnIndex + 1;
                range = range.r2 < 0 ? new CellRange(r, c, r, c) : new CellRange(Math.Min(range.r1, r), Math.Min(range.c1, c), Math.Max(range.r2, r), Math.Max(range.c2, c));
            }
            m_Selection = range;
        }

        /// <summary>
        /// 編集で入力された値を預かり、DataGridView が編集を終えてから連結先の行に入れる
        /// (編集を終える途中で並べ替えた表の行が動くと、DataGridView は行を見失う)
        /// </summary>
        private bool Hold(int row, int column, object value)
        {
            if (!IsHandleCreated || row < 0 || row >= DataCount) return false;
            if (m_Held.Count == 0) BeginInvoke((MethodInvoker)ApplyHeld);
            m_Held.Add((View[row], column, value ?? DBNull.Value));
            return true;
        }

        /// <summary>預かった値を行に入れ、カーソルを並べ替えで動いた行に合わせて AfterEdit を起こす</summary>
        private void ApplyHeld()
        {
            if (m_Held.Count == 0) return;
            var held = m_Held.ToArray();
            m_Held.Clear();
            Point cell = CurrentCellAddress;
            DataRowView current = cell.Y >= 0 && cell.Y < DataCount ? View[cell.Y] : null;
            foreach (var h in held)
            {
                if (h.Row.Row.RowState != DataRowState.Detached && h.Row.Row.RowState != DataRowState.Deleted && !Equals(h.Row[h.Column], h.Value)) h.Row[h.Column] = h.Value;
            }
            int r = IndexOf(current);
            if (r >= 0 && cell.X >= 0) CurrentCell = base.Rows[r].Cells[cell.X];
            foreach (var h in held)
            {
                r = IndexOf(h.Row);
                if (r >= 0) AfterEdit?.Invoke(this, new RowColEventArgs(r + HeadRows, h.Column + 1));
            }
        }

        /// <summary>グリッドと列(グリッドの列)が編集を許すか</summary>
        private bool CanEdit(int col) => AllowEditing && col < m_Cols.Count && m_Cols[col].AllowEditing;

        /// <summary>行のビュー上の位置(無ければ -1)</summary>
        private int IndexOf(DataRowView row)
        {
            for (int i = 0; row != null && i < DataCount; i++) if (View[i].Row == row.Row) return i;
            return -1;
        }
        #endregion

        /// <summary>入力された値をグリッドに預ける文字のセル</summary>
        private sealed class TextCell : DataGridViewTextBoxCell
        {
            protected override bool SetValue(int rowIndex, object value)
            {
                return (DataGridView as C1FlexGrid)?.Hold(rowIndex, ColumnIndex, value) == true || base.SetValue(rowIndex, value);
            }
        }

        /// <summary>入力された値をグリッドに預けるチェックボックスのセル(編集できない列ではクリックしても切り替わらない)</summary>
        private sealed class CheckCell : DataGridViewCheckBoxCell
        {
            public override bool ReadOnly
            {
                get { return base.ReadOnly || (DataGridView as C1FlexGrid)?.CanEdit(ColumnIndex + 1) == false; }
                set { base.ReadOnly = value; }
            }

            protected override bool SetValue(int rowIndex, object value)
            {
                return (DataGridView as C1FlexGrid)?.Hold(rowIndex, ColumnIndex, value) == true || base.SetValue(rowIndex, value);
            }
        }
    }
}
