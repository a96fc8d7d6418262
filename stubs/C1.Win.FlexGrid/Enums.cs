// Stand-in for the enums, event arguments and cell range of ComponentOne's C1.Win.FlexGrid.
// Only the values and members the program names are defined.
using System;

namespace C1.Win.FlexGrid
{
    /// <summary>セルの文字配置</summary>
    public enum TextAlignEnum { LeftCenter, CenterCenter, RightCenter }

    /// <summary>列見出しクリックでの並べ替え</summary>
    public enum AllowSortingEnum { None }

    /// <summary>選択セルの強調表示</summary>
    public enum HighLightEnum { Always, WithFocus }

    /// <summary>
    /// セルの結合。いずれも AllowMerging を立てた行・列の同じ見出しを結合し、
    /// RestrictCols はデータ行の同じ値も左の列が結合している範囲で結合する。
    /// </summary>
    public enum AllowMergingEnum { Custom, Spill, RestrictCols }

    /// <summary>ボタン("...")の表示。この代替ではどちらも全セルに表示する</summary>
    public enum ShowButtonsEnum { Always, AllCells }

    /// <summary>並べ替え位置の表示</summary>
    public enum ShowSortPositionEnum { None }

    /// <summary>小計行の位置</summary>
    public enum SubtotalPositionEnum { AboveData }

    /// <summary>小計の集計方法</summary>
    public enum AggregateEnum { Clear, Sum }

    /// <summary>印刷時に開くダイアログ</summary>
    public enum PrintGridFlags { ShowPreviewDialog, ShowPageSetupDialog }

    /// <summary>行・列を渡すイベントの引数</summary>
    public class RowColEventArgs : EventArgs
    {
        public RowColEventArgs(int row, int col)
        {
            Row = row;
            Col = col;
        }

        /// <summary>グリッドの行</summary>
        public int Row { get; }

        /// <summary>グリッドの列</summary>
        public int Col { get; }
    }

    /// <summary>行・列を渡すイベントのハンドラ</summary>
    public delegate void RowColEventHandler(object sender, RowColEventArgs e);

    /// <summary>セル範囲(r1≦r2、c1≦c2。何も選択されていなければ全て -1)</summary>
    public struct CellRange
    {
        public int r1;
        public int c1;
        public int r2;
        public int c2;

        public CellRange(int row, int col, int rowSel, int colSel)
        {
            r1 = Math.Min(row, rowSel);
            c1 = Math.Min(col, colSel);
            r2 = Math.Max(row, rowSel);
            c2 = Math.Max(col, colSel);
        }
    }
}
