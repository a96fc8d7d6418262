/*
 * Extends the C1FlexGrid grid with three helpers: selecting all data cells, turning the current
 * selection into delimited text with the displayed values, and checking whether a value is one of
 * a column's combo list entries.
 */
using System.Collections.Generic;
using C1.Win.FlexGrid;

namespace SYRALIO
{
    /// <summary>
    /// 全選択・コピー・コンボリストの判定を加えたグリッド
    /// </summary>
    public class FlexGridEx : C1FlexGrid
    {
        #region メソッド
        /// <summary>
        /// 見出し行と固定列を除く全てのセルを選択する
        /// </summary>
        public void SelectAllEx()
        {
            // Selects from the first non-fixed row and from column 1 to the last row and column,
            // so column 0 is left out whatever Cols.Fixed is.
            this.Select(this.Rows.Fixed, 1, this.Rows.Count - 1, this.Cols.Count - 1);
        }

        /// <summary>
        /// 選択範囲のうち表示している列のセルを、表示どおりの文字で列区切り・行区切りのテキストにする
        /// </summary>
        /// <param name="fixedRows">Trueの場合は見出し行を先頭に付ける</param>
        /// <param name="separators">列区切りと行区切りの文字。空文字の場合はタブと改行</param>
        /// <returns>クリップボードに渡すテキスト</returns>
        public string SetClipEx(bool fixedRows, string separators)
        {
            // The first separator character divides columns and the second divides rows. For
            // example, ",;" gives comma and semicolon, "," gives comma and CRLF, and "" gives tab
            // and CRLF.
            string colSep = separators.Length > 0 ? separators.Substring(0, 1) : "\t";
            string rowSep = separators.Length > 1 ? separators.Substring(1, 1) : "\r\n";
            CellRange range = this.Selection;
            List<string> lines = new List<string>();
            for (int r = fixedRows ? 0 : range.r1; r <= range.r2; r++)
            {
                // 見出し行の後は選択範囲の先頭行へ
                if (r >= this.Rows.Fixed && r < range.r1) r = range.r1;
                List<string> cells = new List<string>();
                for (int c = range.c1; c <= range.c2; c++)
                {
                    // Hidden columns are skipped, so every output row has the same number of cells
                    // as there are visible selected columns.
                    if (this.Cols[c].Visible) cells.Add(this.GetDataDisplay(r, c));
                }
                lines.Add(string.Join(colSep, cells));
            }
            return string.Join(rowSep, lines);
        }

        /// <summary>
        /// 値が列のコンボリスト(|区切り、先頭の|は空の選択肢)にあるか
        /// </summary>
        /// <param name="col">列</param>
        /// <param name="value">値</param>
        /// <returns>ある場合はTrue</returns>
        public bool ComboListContains(Column col, string value)
        {
            // Exact, case-sensitive match on the pieces split at '|'. A leading '|' yields an
            // empty first piece, so an empty value counts as contained.
            return System.Array.IndexOf(col.ComboList.Split('|'), value) >= 0;
        }
        #endregion
    }
}
