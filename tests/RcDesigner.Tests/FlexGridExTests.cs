/*
 * Tests FlexGridEx on a grid bound to a small sorted DataView. RunWithGrid builds the table, the
 * form and the grid on their own STA thread, runs the test body there and reports any exception
 * back on the test thread. Each test sets captions, formats, hidden columns or combo lists and
 * then checks the text from SetClipEx or the result of ComboListContains.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using SYRALIO;
using Xunit;

namespace RcDesigner.Tests
{
    public class FlexGridExTests
    {
        /// <summary>グリッドを作り、表と同じスレッド(STA)で test を実行する(クリップボードのため)</summary>
        private static void RunWithGrid(Action<FlexGridEx> test)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    // Rows go in as B then A; the view sorts on the string Order column, so A
                    // (Order "1") becomes grid row 1 and B becomes row 2.
                    DataTable table = new DataTable();
                    table.Columns.Add("Name");
                    table.Columns.Add("Weight", typeof(double));
                    table.Columns.Add("Order");
                    table.Rows.Add("B", 2.5, "2");
                    table.Rows.Add("A", 1.234, "1");
                    using (Form form = new Form())
                    {
                        FlexGridEx fg = new FlexGridEx();
                        form.Controls.Add(fg);
                        fg.DataSource = new DataView(table, "", "Order", DataViewRowState.CurrentRows);
                        test(fg);
                    }
                }
                catch (Exception e)
                {
                    // The exception is only stored here, because an exception left unhandled on
                    // this thread would not reach the test runner as a test failure.
                    error = e;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Waits at most 30 seconds, so a hung thread fails the test instead of blocking the
            // run.
            Assert.True(thread.Join(30000));
            // Rethrows with the full text, so the inner stack trace is kept in the message.
            if (error != null) throw new Exception(error.ToString());
        }

        [Fact]
        public void SetClipEx_CopiesCaptionsAndSelectedVisibleCellsAsTabText()
        {
            RunWithGrid(fg =>
            {
                // frmSummary: captions in row 0, a numeric format, the sort key column hidden
                fg[0, 1] = "名称";
                fg[0, 2] = "重量";
                fg[0, 3] = "表示順";
                fg.Cols[2].Format = "0.0";
                fg.Cols[3].Visible = false;

                // [全て選択] then [コピー]: rows in view order under the captions
                fg.SelectAllEx();
                Clipboard.SetDataObject(fg.SetClipEx(true, ""));
                // Weight is shown through its "0.0" format (1.234 as 1.2), the hidden Order column
                // is left out, and rows are joined by CRLF with no trailing one.
                Assert.Equal("名称\t重量\r\nA\t1.2\r\nB\t2.5", Clipboard.GetText());

                // a part of the grid: the captions of its columns, then its rows only
                fg.Select(2, 2, 2, 2);
                // Select(2, 2, 2, 2) is the single cell at row 2, column 2, which is B's weight.
                Assert.Equal("重量\r\n2.5", fg.SetClipEx(true, ""));

                // without captions, with the given column and row separators
                fg.Select(1, 1, 2, 2);
                // The first character of the separator string separates columns and the second
                // separates rows.
                Assert.Equal("A,1.2;B,2.5", fg.SetClipEx(false, ",;"));
            });
        }

        [Fact]
        public void ComboListContains_FindsValueAmongChoices()
        {
            RunWithGrid(fg =>
            {
                // a leading "|" gives an empty first choice (Rcd.GetFgComboList)
                fg.Cols[1].ComboList = "|D10|D13";
                fg.Cols[2].ComboList = "D10|D13";

                // Choices are split on '|' and matched whole: "D1" is not a choice even though
                // "D10" and "D13" start with it, and an empty value is a choice only when the list
                // has an empty item.
                Assert.True(fg.ComboListContains(fg.Cols[1], "D13"));
                Assert.True(fg.ComboListContains(fg.Cols[1], ""));
                Assert.False(fg.ComboListContains(fg.Cols[1], "D1"));
                Assert.False(fg.ComboListContains(fg.Cols[2], ""));
            });
        }
    }
}
