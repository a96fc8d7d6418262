/*
 * Drives the info, settings, bulk-setting, anchorage, summary and slab-opening dialogs the way the
 * main menu does: open the form, put values into its private controls and tables by reflection,
 * press OK, then copy the form's results into Rcd in the steps the mnu…_Click comments name. Every
 * form runs on its own STA thread through RunSta. ShowDialog and WhenShown run the input once the
 * form, or a nested modal dialog, is visible, and close it afterwards if it is still open. Tests
 * that rewrite Config.xml or Parameter.xml under the user's AppData go through KeepUserFiles.
 * Parallel runs are turned off both for the whole assembly and for the Forms collection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SYRALIO;
using Xunit;

// Mono の WinForms は複数の画面スレッドを並行して動かせず、AppData\Rcd のファイルも共有なので、テストは順に実行する
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RcDesigner.Tests
{
    /// <summary>画面を表示するテストと AppData\Rcd のファイルを書き換えるテストは他のテストと並行させない</summary>
    [CollectionDefinition("Forms", DisableParallelization = true)]
    public class FormsCollection { }

    /// <summary>
    /// 設定・一括設定・定着・集計の画面を、メインメニューと同じ手順(画面を開く→入力→OK→Rcdへ反映)で動かす
    /// </summary>
    [Collection("Forms")]
    public class SettingsFormTests
    {
        /// <summary>
        /// The Rcd folder under the per-user application data folder, where the configuration and
        /// parameter files live.
        /// </summary>
        private static readonly string AppData = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Rcd");

        /// <summary>STAスレッドで test を実行する</summary>
        internal static void RunSta(Action test)
        {
            // The exception is caught on the worker thread, where xUnit would never see it, and is
            // rethrown on the calling thread with its full ToString so the original stack trace
            // shows in the message.
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try { test(); }
                catch (Exception e) { error = e; }
            });
            // WinForms dialogs and the clipboard (read in the copy test) need a single-threaded
            // apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Waits at most 60 s, so a dialog left open fails the test instead of hanging the run.
            Assert.True(thread.Join(60000));
            if (error != null) throw new Exception(error.ToString());
        }

        /// <summary>メニューと同じく ShowDialog で開き、表示されたら input を実行する(開いたままなら閉じる)</summary>
        private static void ShowDialog(Form frm, Action input)
        {
            Exception error = null;
            // The handler has to be attached before ShowDialog, which blocks until the form
            // closes; Shown fires inside the modal loop once the form is on screen.
            frm.Shown += (s, e) =>
            {
                try { input(); }
                catch (Exception ex) { error = ex; }
                // The form is closed only if the input has not already closed or hidden it, as OK
                // does.
                if (frm.Visible) frm.Close();
            };
            frm.ShowDialog();
            if (error != null) throw new Exception(error.ToString());
        }

        /// <summary>画面が開いているモーダルダイアログ T が表示されたら input を実行する(開いたままなら閉じる)</summary>
        private static void WhenShown<T>(Action<T> input, List<Exception> errors) where T : Form
        {
            // idle is declared before it is assigned so the lambda can take itself off
            // Application.Idle.
            EventHandler idle = null;
            idle = (s, e) =>
            {
                // Runs each time the message loop goes idle and returns at once until a visible
                // form of type T exists, i.e. until the modal dialog opened by the caller's next
                // call is up.
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                // The handler is removed before input runs, so later idle events cannot start the
                // input a second time.
                Application.Idle -= idle;
                try { input(dialog); }
                catch (Exception ex) { errors.Add(ex); }
                if (dialog.Visible) dialog.Close();
            };
            // Must be registered before the call that opens the modal dialog, since that call does
            // not return until the dialog closes.
            Application.Idle += idle;
        }

        /// <summary>画面のprivateフィールド(コントロール、表)</summary>
        private static T Field<T>(object form, string name)
        {
            // Reads a private instance field by name; an unknown name makes GetField return null
            // and the call throw.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>画面のprivateメソッド</summary>
        private static object Call(object form, string name, params object[] args)
        {
            // Calls a private instance method; anything it throws comes back wrapped in a
            // TargetInvocationException.
            return form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        /// <summary>ボタンを押す</summary>
        private static void Click(Form form, string button)
        {
            Field<Button>(form, button).PerformClick();
        }

        /// <summary>コントロールに入力する(名前と値の組。NumericUpDownはValue、CheckBoxはChecked、他はText)</summary>
        private static void Input(Form form, params string[] nameValue)
        {
            // Even entries are field names and odd entries their values, so the array must hold
            // whole pairs.
            for (int i = 0; i < nameValue.Length; i += 2)
            {
                object c = Field<object>(form, nameValue[i]);
                // NumericUpDown and CheckBox get typed Value and Checked; every other control gets
                // its Text.
                if (c is NumericUpDown nud) nud.Value = Convert.ToDecimal(nameValue[i + 1]);
                else if (c is CheckBox chk) chk.Checked = Convert.ToBoolean(nameValue[i + 1]);
                else ((Control)c).Text = nameValue[i + 1];
            }
        }

        /// <summary>グリッドのセル(グリッドの行・列)の中央をマウスでクリックする</summary>
        internal static void ClickCell(FlexGridEx fg, int row, int col, MouseButtons button)
        {
            // Grid rows include the fixed rows and grid columns count from 1, while DataGridView
            // counts data rows and columns from 0; with one fixed row, grid cell (2, 2) becomes
            // row 1, column 1.
            Rectangle cell = ((DataGridView)fg).GetCellDisplayRectangle(col - 1, row - fg.Rows.Fixed, false);
            // Clicks the centre of the cell as it is displayed.
            MouseEventArgs e = new MouseEventArgs(button, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            // Calls the protected handlers in the order a real click raises them, without any
            // mouse input going through the message loop.
            foreach (string on in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                typeof(Control).GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fg, new object[] { e });
        }

        /// <summary>グリッドのセル(グリッドの行・列)に文字を打つ(編集中のまま)</summary>
        private static void TypeInCell(FlexGridEx fg, int row, int col, string text)
        {
            DataGridView grid = fg;
            // Same conversion from grid to DataGridView indices as in ClickCell.
            grid.CurrentCell = grid.Rows[row - fg.Rows.Fixed].Cells[col - 1];
            // BeginEdit(true) selects the existing text, and the edit is left open so the caller
            // decides how it ends.
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
        }

        /// <summary>
        /// 階1(0)、2(3500)。各階に柱C1(600角、Fc24、かぶり40)の断面と(0,0)の柱を置いた図面
        /// </summary>
        private static DrawingPanel TwoFloorColumns(Rcd rcd)
        {
            // Entries are separated by '|' and each is name, level, kind: floor 2 at 3500 and
            // floor 1 at 0.
            rcd.SetFloorList("2,3500,一般階|1,0,一般階");
            DrawingPanel dp = new DrawingPanel();
            foreach (string floor in new[] { "1", "2" })
            {
                // Ids come from the list count, so the sections are 1 (floor 1) and 2 (floor 2).
                rcd.SecColumns.Add(new SecColumn { Id = rcd.SecColumns.Count + 1, Name = "C1", Floor = floor, Fc = "FC24", Size = new SizeF(600, 600), Kn = 40, Ke = 40, Ks = 40, Kw = 40 });
                // Both columns stand at (0,0) with code C1 and differ only in the floor name at
                // the end of their layer.
                PointObject column = new PointObject(new PointF(0, 0), "", PointShapeEnum.Rectangle, new SizeF(600, 600), Color.Red, 1, DashStyle.Solid, "Column_" + floor);
                column.Info.Set("Code", "C1");
                dp.Points.Add(column);
            }
            return dp;
        }

        /// <summary>
        /// AppData\Rcd の Config.xml、Parameter.xml を退避して test を実行し、元に戻す。
        /// 無いファイルは初回起動と同じく同梱のファイル(テストの出力先にある)をコピーしておく
        /// </summary>
        private static void KeepUserFiles(Action test)
        {
            string[] names = { "Config.xml", "Parameter.xml" };
            RcdTests.KeepUserFiles(names, () =>
            {
                Directory.CreateDirectory(AppData);
                // Only files that are missing are copied from the test output folder, so frmConfig
                // and frmParameter always have a file to load and rewrite.
                foreach (string name in names.Where(n => !File.Exists(Path.Combine(AppData, n))))
                    File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name), Path.Combine(AppData, name));
                test();
            });
        }

        [Fact]
        public void Info_OkGivesRcdAndJobInfoTheJobFieldsAndFloorList()
        {
            RunSta(() =>
            {
                using (Rcd rcd = new Rcd())
                using (DrawingPanel dp = new DrawingPanel())
                using (frmInfo frm = new frmInfo(rcd))
                {
                    // The floor list goes into JobInfo and reaches the form as the same string.
                    dp.JobInfo.Set("FloorList", "2,3500,一般階|1,0,一般階");
                    frm.FloorListString = dp.JobInfo["FloorList"].ToString();
                    ShowDialog(frm, () =>
                    {
                        Input(frm, "txtStaff", "担当", "txtJobTitle", "事務所棟", "txtX", "20000", "txtY", "15000");
                        DataTable table = Field<DataTable>(frm, "m_Table");
                        // Picks the blank row the form's table holds for a new floor.
                        DataRow blank = table.Select("Name = ''")[0];
                        blank["Name"] = "R";
                        // 名称だけでレベルの無い階は画面のチェックで止まる
                        Assert.False((bool)Call(frm, "Check"));
                        Assert.NotEqual(string.Empty, blank.GetColumnError("Height"));
                        blank["Height"] = 7000;
                        // レベルだけで名称の無い行は階にならない
                        table.Select("Name = ''")[0]["Height"] = 9000;
                        Click(frm, "btnOk");
                    });

                    // mnuInfo_Click
                    Assert.False(frm.Cancel);
                    // Copies the results into JobInfo and Rcd in the order the menu does.
                    dp.JobInfo.Set("JobTitle", frm.JobTitle);
                    dp.JobInfo.Set("DrawingAreaX", frm.DrawingArea.Width.ToString());
                    dp.JobInfo.Set("FloorList", frm.FloorListString);
                    rcd.Staff = frm.Staff;
                    rcd.JobTitle = frm.JobTitle;
                    rcd.DrawingArea = frm.DrawingArea;
                    rcd.FloorList = frm.FloorList;

                    // R at 7000 is put first by level, and its kind is left empty: "R,7000,".
                    Assert.Equal(("事務所棟", "20000", "R,7000,|2,3500,一般階|1,0,一般階"), (dp.JobInfo["JobTitle"], dp.JobInfo["DrawingAreaX"], dp.JobInfo["FloorList"]));
                    Assert.Equal(("担当", "事務所棟", new SizeF(20000, 15000)), (rcd.Staff, rcd.JobTitle, rcd.DrawingArea));
                    // GetFloorList in descending order follows the levels: R, 2, 1.
                    Assert.Equal(new[] { "R", "2", "1" }, rcd.GetFloorList(SortOrder.Descending));
                }
            });
        }

        [Fact]
        public void Info_ALevelTypedInTheFloorGridLandsOnItsRowAndOkKeepsIt()
        {
            RunSta(() =>
            {
                using (Rcd rcd = new Rcd())
                using (frmInfo frm = new frmInfo(rcd))
                {
                    frm.FloorListString = "2,3500,一般階|1,0,一般階";
                    ShowDialog(frm, () =>
                    {
                        Input(frm, "txtStaff", "担当", "txtJobTitle", "事務所棟", "txtX", "20000", "txtY", "15000");
                        FlexGridEx fg = Field<FlexGridEx>(frm, "fg");
                        DataGridView grid = fg;

                        // 階の下の空き行(レベル順で3行目)に名称とレベルを打ち、Tab で次のセルへ
                        TypeInCell(fg, 3, 1, "R");
                        // Moving the current cell ends the edit, as Tab would.
                        grid.CurrentCell = grid.Rows[2].Cells[1];
                        TypeInCell(fg, 3, 2, "7000");
                        grid.CurrentCell = grid.Rows[2].Cells[2];
                        // Handles the pending messages so that the re-sorting after the edit has
                        // happened before the asserts.
                        Application.DoEvents();
                        // 編集を終えた行がレベル順の先頭に移り、カーソルもその行に付いて行く。他の階のレベルはそのまま
                        Assert.Equal(("R", 7000f, "2", 3500f, "1", 0f), (fg[1, "Name"], fg[1, "Height"], fg[2, "Name"], fg[2, "Height"], fg[3, "Name"], fg[3, "Height"]));
                        // CurrentCellAddress is (column, row): column 2 of row 0, the row R moved
                        // to.
                        Assert.Equal(new Point(2, 0), grid.CurrentCellAddress);

                        // 次の空き行に地下階を打ち、編集中のまま OK を押す
                        TypeInCell(fg, 4, 1, "B1");
                        grid.CurrentCell = grid.Rows[3].Cells[1];
                        TypeInCell(fg, 4, 2, "-3000");
                        Button ok = Field<Button>(frm, "btnOk");
                        // Giving the button focus ends the open B1 level edit the way a mouse
                        // click on OK would, before OK reads the table.
                        ok.Select();
                        ok.PerformClick();
                    });
                    Assert.False(frm.Cancel);
                    // B1 at −3000 comes last, the levels still descending.
                    Assert.Equal("R,7000,|2,3500,一般階|1,0,一般階|B1,-3000,", frm.FloorListString);
                }
            });
        }

        [Fact]
        public void Config_OkWritesConfigFileReadBackByANewRcd()
        {
            KeepUserFiles(() => RunSta(() =>
            {
                // The trailing separator is trimmed because the value read back is compared
                // exactly.
                string folder = Path.GetTempPath().TrimEnd(Path.DirectorySeparatorChar);
                using (Rcd rcd = new Rcd())
                using (frmConfig frm = new frmConfig(rcd))
                {
                    ShowDialog(frm, () =>
                    {
                        Input(frm, "txtCompanyName", "構造設計室", "txtUserName", "担当", "txtJobFolder", folder, "cboCad", "AutoCad");
                        Click(frm, "btnOk");
                        // OK closes the form.
                        Assert.False(frm.Visible);
                    });
                }
                // A second Rcd reads Config.xml again, so the values must have come from the file.
                using (Rcd rcd = new Rcd())
                {
                    Assert.Equal(("構造設計室", "担当", folder, CadEnum.AutoCad), (rcd.CompanyName, rcd.UserName, rcd.JobFolder, rcd.Cad));
                }
            }));
        }

        [Fact]
        public void Parameter_OkWritesParameterFileReadBackByANewRcd()
        {
            // Rcd keeps these parameters in static fields shared by every test, so their values
            // are saved here and put back in the finally.
            float[] cover = Rcd.CoverDefaultBeam;
            float minLength = Rcd.MinLengthBar;
            KeepUserFiles(() => RunSta(() =>
            {
                try
                {
                    using (Rcd rcd = new Rcd())
                    using (frmParameter frm = new frmParameter(rcd))
                    {
                        ShowDialog(frm, () =>
                        {
                            // Values are edited as comma-separated text straight in Rcd's
                            // parameter table.
                            rcd.ParameterTable.Select("Item = 'CoverDefaultBeam'")[0]["Value"] = "50,45,40,35";
                            rcd.ParameterTable.Select("Item = 'MinLengthBar'")[0]["Value"] = "350";
                            Click(frm, "btnOk");
                        });
                        // mnuParameter_Click
                        Assert.False(frm.Cancel);
                        // Writing the file is left to the caller after OK, as in the menu handler.
                        rcd.WriteParameter();
                    }
                    // The statics are reset before the new Rcd so the asserts below can only pass
                    // if the constructor loaded the file.
                    Rcd.CoverDefaultBeam = cover;
                    Rcd.MinLengthBar = minLength;
                    using (Rcd rcd = new Rcd())
                    {
                        Assert.Equal(new float[] { 50, 45, 40, 35 }, Rcd.CoverDefaultBeam);
                        Assert.Equal(350f, Rcd.MinLengthBar);
                    }
                }
                finally
                {
                    Rcd.CoverDefaultBeam = cover;
                    Rcd.MinLengthBar = minLength;
                }
            }));
        }

        [Fact]
        public void Parameter_CopyAfterASelectionGivesTheSelectedCellsText()
        {
            KeepUserFiles(() => RunSta(() =>
            {
                using (Rcd rcd = new Rcd())
                using (frmParameter frm = new frmParameter(rcd))
                {
                    ShowDialog(frm, () =>
                    {
                        FlexGridEx fg = Field<FlexGridEx>(frm, "fg");

                        // 2行目の項目をクリックして Shift+→ で設定まで選び、選択の外で右クリックしてコピー
                        ClickCell(fg, 2, 2, MouseButtons.Left);
                        typeof(DataGridView).GetMethod("ProcessDataGridViewKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fg, new object[] { new KeyEventArgs(Keys.Right | Keys.Shift) });
                        // The right click at row 6, column 3 lies outside the selection and must
                        // leave it as it was for the copy.
                        ClickCell(fg, 6, 3, MouseButtons.Right);
                        Field<ToolStripMenuItem>(frm, "ctmCopy").PerformClick();

                        // 見出しの後に選んだセル。列はタブ、行は改行で区切る
                        Assert.Equal("項目\t設定\r\n" + fg[2, "Name"] + "\t" + fg[2, "Value"], Clipboard.GetText());
                    });
                }
            }));
        }

        [Fact]
        public void AddStructuralBar_OkFillsBarsOfColumnAndBeamSectionsThatHadNone()
        {
            RunSta(() =>
            {
                using (Rcd rcd = new Rcd())
                using (frmAddStructuralBar frm = new frmAddStructuralBar())
                {
                    // 配筋済みの柱・梁の断面と、配筋の無い断面
                    SecColumn column = new SecColumn { Bar = new BarColumn { MainBar = new Rebar("D22", "SD345"), NofMainX1 = 3, NofMainY1 = 3, BandBar = new Rebar("D10", "SD295"), NofBandX = 2, NofBandY = 2 } };
                    SecBeam beam = new SecBeam { Bar = new BarBeam { MainBar = new Rebar("D22", "SD345"), NofMainTop1 = 3, NofMainBottom1 = 3, StirrupBar = new Rebar("D10", "SD295"), NofStirrup = 2, StirrupPitch = 200 } };
                    rcd.SecColumns.AddRange(new[] { column, new SecColumn() });
                    rcd.SecBeams.AddRange(new[] { beam, new SecBeam() });

                    ShowDialog(frm, () =>
                    {
                        Input(frm, "chkColumn", "true", "cboColumnMainBar", "D25", "cboColumnMainStrength", "SD345", "nudColumnMainNx", "4", "nudColumnMainNy", "5",
                            "cboColumnBandBar", "D13", "cboColumnBandStrength", "SD295", "cboColumnBandShape", "O型", "cboColumnCoreShape", "135,135", "txtColumnBandPitch", "100");
                        Input(frm, "chkBeam", "true", "cboBeamMainBar", "D25", "cboBeamMainStrength", "SD390", "nudBeamMainTop", "4", "nudBeamMainBottom", "3",
                            "cboBeamStirrupBar", "D13", "cboBeamStirrupStrength", "SD295", "cboBeamStirrupShape", "O型", "cboBeamCoreShape", "135,135", "nudBeamStirrupN", "2", "txtBeamStirrupPitch", "150");
                        Click(frm, "btnOk");
                    });

                    // mnuAddStructuralBar_Click
                    Assert.Equal((false, 2, true, true), (frm.Cancel, frm.NofSelected, frm.SetColumn, frm.SetBeam));
                    // Each call returns how many sections it filled: one of each, since the first
                    // sections keep their own bars.
                    int nofColumn = rcd.SetColumnBar(new Rebar(frm.ColumnMainBar, frm.ColumnMainStrength), frm.ColumnMainNx, frm.ColumnMainNy,
                        new Rebar(frm.ColumnBandBar, frm.ColumnBandStrength), frm.ColumnBandShape, frm.ColumnCoreShape, frm.ColumnBandNx, frm.ColumnBandNy, frm.ColumnBandPitch);
                    int nofBeam = rcd.SetBeamBar(new Rebar(frm.BeamMainBar, frm.BeamMainStrength), frm.BeamMainTop, frm.BeamMainBottom,
                        new Rebar(frm.BeamStirrupBar, frm.BeamStirrupStrength), frm.BeamStirrupShape, frm.BeamCoreShape, frm.BeamStirrupN, frm.BeamStirrupPitch);

                    Assert.Equal((1, 1), (nofColumn, nofBeam));
                    BarColumn filled = rcd.SecColumns[1].Bar;
                    // The column that already had bars keeps D22.
                    Assert.Equal(("D22", "D25", "SD345", 4, 5, "D13", "O型"), (column.Bar.MainBar.Bar, filled.MainBar.Bar, filled.MainBar.Strength, filled.NofMainX1, filled.NofMainY1, filled.BandBar.Bar, filled.BandShape));
                    BarBeam filledBeam = rcd.SecBeams[1].Bar;
                    Assert.Equal(("D22", "D25", "SD390", 4, 3, "D13", 150f), (beam.Bar.MainBar.Bar, filledBeam.MainBar.Bar, filledBeam.MainBar.Strength, filledBeam.NofMainTop1, filledBeam.NofMainBottom1, filledBeam.StirrupBar.Bar, filledBeam.StirrupPitch));
                }
            });
        }

        [Fact]
        public void AddNonStructuralBar_OkFillsSpacingAndFootingTopBarsOfSectionsThatHadNone()
        {
            RunSta(() =>
            {
                using (Rcd rcd = new Rcd())
                using (frmAddNonStructuralBar frm = new frmAddNonStructuralBar())
                {
                    // 巾止筋のある柱と無い柱、上端筋のある基礎と無い基礎(下端筋はX5本、Y7本)
                    rcd.SecColumns.AddRange(new[] { new SecColumn { Bar = new BarColumn { SpacingBar = new Rebar("D10", "SD295"), NofSpacingX = 1, NofSpacingY = 1 } }, new SecColumn() });
                    SecFooting footing = new SecFooting();
                    footing.Bar.BottomBarX = new Rebar("D19", "SD345") { N = 5 };
                    footing.Bar.BottomBarY = new Rebar("D19", "SD345") { N = 7 };
                    SecFooting done = new SecFooting();
                    done.Bar.TopBarX = done.Bar.TopBarY = new Rebar("D13", "SD295");
                    rcd.SecFootings.AddRange(new[] { done, footing });

                    ShowDialog(frm, () =>
                    {
                        Input(frm, "chkColumnSpacing", "true", "cboColumnSpacingBar", "D13", "cboColumnSpacingStrength", "SD295", "cboColumnSpacingShape", "135,135", "txtColumnSpacingPitch", "1000",
                            "chkFootingTop", "true", "cboFootingTopBar", "D16", "cboFootingTopStrength", "SD295", "cboFootingTopShape", "直線");
                        Click(frm, "btnOk");
                    });

                    // mnuAddNonStructuralBar_Click
                    Assert.Equal((false, 2, true, true), (frm.Cancel, frm.NofSelected, frm.SetColumnSpacing, frm.SetFootingTop));
                    // Both calls pass the form's OverWrite and fill only the section that had
                    // none, so each returns 1.
                    Assert.Equal(1, rcd.SetColumnSpacingBar(frm.ColumnSpacingBar, frm.ColumnSpacingShape, frm.ColumnSpacingPitch, frm.OverWrite));
                    Assert.Equal(1, rcd.SetFootingTopBar(frm.FootingTopBar, frm.FootingTopShape, frm.FootingTopHook, frm.OverWrite));

                    BarColumn filled = rcd.SecColumns[1].Bar;
                    Assert.Equal(("D10", "D13", "135,135", 1000f, 1, 1), (rcd.SecColumns[0].Bar.SpacingBar.Bar, filled.SpacingBar.Bar, filled.SpacingShape, filled.SpacingPitch, filled.NofSpacingX, filled.NofSpacingY));
                    // 上端筋の本数は同じ方向の下端筋の本数
                    Assert.Equal(("D13", "D16", 5, "D16", 7), (done.Bar.TopBarX.Bar, footing.Bar.TopBarX.Bar, footing.Bar.TopBarX.N, footing.Bar.TopBarY.Bar, footing.Bar.TopBarY.N));
                }
            });
        }

        [Fact]
        public void SetFc_FcSetForOneFloorReachesOnlyTheSectionsOfThatFloor()
        {
            RunSta(() =>
            {
                using (Rcd rcd = new Rcd())
                using (DrawingPanel dp = TwoFloorColumns(rcd))
                using (frmSetFcStrength frm = new frmSetFcStrength(rcd, "FC"))
                {
                    ShowDialog(frm, () =>
                    {
                        // 柱の階ごとの行: 一括でFC30にして1階の適用を外す
                        Input(frm, "cboBulk", "FC30");
                        Click(frm, "btnBulk");
                        Field<DataTable>(frm, "m_Table").Select("Floor = '1'")[0]["Select"] = false;
                        Click(frm, "btnOk");
                    });

                    // mnuSetFc_Click
                    Assert.False(frm.Cancel);
                    // Only the floor-2 section changes, so SetFc returns 1 and the floor-1 section
                    // keeps FC24.
                    Assert.Equal(1, rcd.SetFc(frm.Part, frm.GetFc()));
                    Assert.Equal(("FC24", "FC30"), (rcd.SecColumns[0].Fc, rcd.SecColumns[1].Fc));
                }
            });
        }

        [Fact]
        public void SetStrength_GradeSetForOneBarReachesOnlyThoseBars()
        {
            RunSta(() =>
            {
                using (Rcd rcd = new Rcd())
                using (frmSetFcStrength frm = new frmSetFcStrength(rcd, "鋼種"))
                {
                    rcd.SecColumns.Add(new SecColumn { Name = "C1", Floor = "1", Bar = new BarColumn { MainBar = new Rebar("D25", "SD345"), BandBar = new Rebar("D13", "SD295") } });
                    ShowDialog(frm, () =>
                    {
                        // 柱の鉄筋径ごとの行(D13、D25): D25の主筋をSD390にしてD13の適用を外す
                        DataTable table = Field<DataTable>(frm, "m_Table");
                        // Strength1 in the D25 row becomes SD390, while the D13 row is left out,
                        // so the band bar keeps SD295.
                        table.Select("Bar = 'D25'")[0]["Strength1"] = "SD390";
                        table.Select("Bar = 'D13'")[0]["Select"] = false;
                        Click(frm, "btnOk");
                    });

                    // mnuSetStrength_Click
                    Assert.Equal(1, rcd.SetStrength(frm.Part, frm.GetStrength()));
                    Assert.Equal(("SD390", "SD295"), (rcd.SecColumns[0].Bar.MainBar.Strength, rcd.SecColumns[0].Bar.BandBar.Strength));
                }
            });
        }

        [Fact]
        public void Summary_ConcreteVolumeAndRebarWeightPerDiameterOfASmallModel()
        {
            RunSta(() =>
            {
                using (Rcd rcd = new Rcd())
                using (DrawingPanel dp = new DrawingPanel())
                {
                    // 柱600角・高さ3500・主筋4-D25、梁300x700・長さ6000・主筋上下3-D22、スラブ6000x5000・t150・D13@200上下2方向。帯筋・あばら筋はピッチ0(本数0)
                    rcd.SetFloorList("2,3500,一般階|1,0,一般階");
                    rcd.SecColumns.Add(new SecColumn { Id = 1, Name = "C1", Floor = "1", Fc = "FC24", Size = new SizeF(600, 600), Kn = 40, Ke = 40, Ks = 40, Kw = 40 });
                    rcd.SecColumns[0].Bar = new BarColumn { MainBar = new Rebar("D25", "SD345"), NofMainX1 = 2, NofMainY1 = 2, BandBar = new Rebar("D10", "SD295") };
                    rcd.SecBeams.Add(new SecBeam { Id = 2, Name = "G1", Floor = "2", Fc = "FC24", Size = new SizeF(300, 700), Kt = 40, Kb = 40, Kl = 40, Kr = 40 });
                    rcd.SecBeams[0].Bar = new BarBeam { MainBar = new Rebar("D22", "SD345"), NofMainTop1 = 3, NofMainBottom1 = 3, StirrupBar = new Rebar("D10", "SD295") };
                    SecSlab slab = new SecSlab { Id = 3, Name = "S1", Fc = "FC24", t = 150, Ku = 30, Kl = 30 };
                    slab.BarDouble.SUpper = slab.BarDouble.SLower = slab.BarDouble.LUpper = slab.BarDouble.LLower = new Rebar("D13", "SD295") { Pitch = 200 };
                    rcd.SecSlabs.Add(slab);

                    PointObject column = new PointObject(new PointF(0, 0), "", PointShapeEnum.Rectangle, new SizeF(600, 600), Color.Red, 1, DashStyle.Solid, "Column_1");
                    LineObject beam = new LineObject(new PointF(0, 0), new PointF(6000, 0), "", Color.Blue, 1, DashStyle.Solid, "Beam_2");
                    PolygonObject floor = new PolygonObject(new[] { new PointF(0, 0), new PointF(6000, 0), new PointF(6000, 5000), new PointF(0, 5000) }, "", Color.Purple, 1, DashStyle.Solid, "Slab_2");
                    // Name and value pairs for each member: the column from z 0 to 3500, the beam
                    // at z 3500 from x 0 to 6000, and the slab on floor 2 at level 3500.
                    object[][] info =
                    {
                        new object[] { "Code", "C1", "SX", 0, "SY", 0, "SZ", 0, "EX", 0, "EY", 0, "EZ", 3500 },
                        new object[] { "Code", "G1", "SX", 0, "SY", 0, "SZ", 3500, "EX", 6000, "EY", 0, "EZ", 3500 },
                        new object[] { "Code", "S1", "Floor", "2", "Level", 3500 },
                    };
                    DrawingObject[] members = { column, beam, floor };
                    for (int i = 0; i < members.Length; i++)
                        for (int j = 0; j < info[i].Length; j += 2) members[i].Info.Set(info[i][j].ToString(), info[i][j + 1]);
                    dp.Points.Add(column);
                    dp.Lines.Add(beam);
                    dp.Polygons.Add(floor);

                    // mnuSummary_Click
                    using (frmSummary frm = new frmSummary(rcd, dp))
                    {
                        // Show rather than ShowDialog, so the test goes on and reads the table
                        // while the form is open.
                        frm.Show();
                        DataTable table = Field<DataTable>(frm, "m_Table");
                        // Sums a column of the rows matching the filter and rounds to three
                        // places.
                        Func<string, string, double> sum = (col, filter) => Math.Round(Convert.ToDouble(table.Compute("Sum(" + col + ")", filter)), 3);

                        // 0.6x0.6x3.5 + 0.3x0.7x6.0 + 6.0x5.0x0.15 (m3)、2300kg/m3
                        Assert.Equal(1.26 + 1.26 + 4.5, sum("SumVolume", "Type = 'ｺﾝｸﾘｰﾄ'"));
                        // 2300 × 7.02 = 16146 kg, compared to one decimal place.
                        Assert.Equal(Math.Round(2300 * 7.02, 3), sum("SumWeight", "Type = 'ｺﾝｸﾘｰﾄ'"), 1);
                        // D25: 4本x3.5m x3.98kg/m、D22: 6本x6.0m x3.04kg/m、D13: (X方向25本x6.0m + Y方向30本x5.0m)x上下2 x0.995kg/m
                        Assert.Equal(55.72, sum("SumWeight", "Bar = 'D25'"));
                        // 6 × 6.0 × 3.04 = 109.44.
                        Assert.Equal(109.44, sum("SumWeight", "Bar = 'D22'"));
                        // 5000/200 = 25 bars along X and 6000/200 = 30 along Y: (25 × 6.0 + 30 ×
                        // 5.0) × 2 × 0.995 = 597.0.
                        Assert.Equal(597.0, sum("SumWeight", "Bar = 'D13'"));
                        // With no pitch set for bands and stirrups, D10 adds no weight.
                        Assert.Equal(0.0, sum("SumWeight", "Bar = 'D10'"));
                        frm.Close();
                    }
                }
            });
        }

        [Fact]
        public void Summary_ACircularColumnsConcreteAndTheHoopsOfTwoColumnsInOneRow()
        {
            RunSta(() =>
            {
                using (Rcd rcd = new Rcd())
                using (DrawingPanel dp = new DrawingPanel())
                {
                    // 1階に柱600角C1を2本(帯筋D10@100)、径600の円柱C2を1本、高さ3500。通り芯がないので2本の帯筋は一つの行にまとまる
                    rcd.SetFloorList("2,3500,一般階|1,0,一般階");
                    foreach (string code in new[] { "C1", "C2" })
                    {
                        rcd.SecColumns.Add(new SecColumn { Id = rcd.SecColumns.Count + 1, Name = code, Floor = "1", Fc = "FC24", Shape = code == "C1" ? "矩形" : "円形", Size = new SizeF(600, 600), Kn = 40, Ke = 40, Ks = 40, Kw = 40 });
                        rcd.SecColumns.Last().Bar = new BarColumn { MainBar = new Rebar("D25", "SD345"), NofMainX1 = 2, NofMainY1 = 2, BandBar = new Rebar("D10", "SD295"), BandPitch = 100 };
                    }
                    // The points at y = 0 are the two rectangular C1 columns, and the one at (0,
                    // 6000) is the circular C2.
                    foreach (PointF at in new[] { new PointF(0, 0), new PointF(6000, 0), new PointF(0, 6000) })
                    {
                        PointObject column = new PointObject(at, "", at.Y == 0 ? PointShapeEnum.Rectangle : PointShapeEnum.Circle, new SizeF(600, 600), Color.Red, 1, DashStyle.Solid, "Column_1");
                        object[] info = { "Code", at.Y == 0 ? "C1" : "C2", "SX", at.X, "SY", at.Y, "SZ", 0, "EX", at.X, "EY", at.Y, "EZ", 3500 };
                        for (int j = 0; j < info.Length; j += 2) column.Info.Set(info[j].ToString(), info[j + 1]);
                        dp.Points.Add(column);
                    }

                    // mnuSummary_Click
                    using (frmSummary frm = new frmSummary(rcd, dp))
                    {
                        frm.Show();
                        DataTable table = Field<DataTable>(frm, "m_Table");
                        // 円柱は π x 0.3 x 0.3 x 3.5 (m3)
                        Assert.Equal(Math.Round(Math.PI * 0.09 * 3.5, 3), Math.Round(Convert.ToDouble(table.Compute("Sum(SumVolume)", "Type = 'ｺﾝｸﾘｰﾄ' AND Code = 'C2'")), 3), 3);
                        // 帯筋は 50, 150, …, 3450 の35本ずつ
                        Assert.Equal(70, Convert.ToInt32(table.Compute("Sum(Quantity)", "Code = 'C1' AND Parts = '帯筋'")));
                        frm.Close();
                    }
                }
            });
        }

        /// <summary>
        /// frmSetDepthCover(target)の柱の表で1階の適用を外して50を一括入力してOKし、
        /// メニュー(mnuSetDepthCover_Click、mnuSetThicknessAdd_Click)と同じく階ごとに set(部材, 階, 値) を呼ぶ
        /// </summary>
        private static void SetDepthExceptFirstFloor(string target, Action<Rcd, DrawingPanel, string, string, float[]> set, Action<Rcd, DrawingPanel> check)
        {
            RunSta(() =>
            {
                using (Rcd rcd = new Rcd())
                using (DrawingPanel dp = TwoFloorColumns(rcd))
                using (frmSetDepthCover frm = new frmSetDepthCover(rcd, target))
                {
                    ShowDialog(frm, () =>
                    {
                        // Floor 1 is taken out before the bulk 50 is entered, so its row keeps the
                        // existing values.
                        Field<DataTable>(frm, "m_Table").Select("Floor = '1'")[0]["Select"] = false;
                        Input(frm, "txtBulk", "50");
                        Click(frm, "btnBulk");
                        Click(frm, "btnOk");
                    });
                    // The target gives the part 柱.
                    Assert.Equal((false, "柱"), (frm.Cancel, frm.Part));
                    foreach (string floor in rcd.GetFloorList(SortOrder.Descending))
                    {
                        // set is called only for floors where GetDepth returns values.
                        float[] depth = frm.GetDepth(floor);
                        if (depth != null) set(rcd, dp, frm.Part, floor, depth);
                    }
                    check(rcd, dp);
                }
            });
        }

        [Fact]
        public void SetDepthCover_CoverSetForOneFloorReachesOnlyTheMembersOfThatFloor()
        {
            SetDepthExceptFirstFloor("かぶり", (rcd, dp, part, floor, depth) => rcd.SetDepthCover(dp, part, floor, depth), (rcd, dp) =>
            {
                SecColumn first = rcd.SecColumns[0], second = rcd.SecColumns[1];
                Assert.Equal((40f, 40f, 40f, 40f), (first.Kn, first.Ke, first.Ks, first.Kw));
                // The floor-2 section, Id 2, gets 50 on all four sides, and the floor-1 section
                // keeps 40.
                Assert.Equal((50f, 50f, 50f, 50f), (second.Kn, second.Ke, second.Ks, second.Kw));
            });
        }

        [Fact]
        public void SetThicknessAdd_AddedThicknessSetForOneFloorReachesOnlyTheMembersOfThatFloor()
        {
            SetDepthExceptFirstFloor("ふかし", (rcd, dp, part, floor, depth) => rcd.SetThicknessAdd(dp, part, floor, depth), (rcd, dp) =>
            {
                // The floor-1 column gets no AddNorth key at all, while the floor-2 column gets 50
                // on each of the four sides.
                Assert.False(dp.Points[0].Info.ContainsKey("AddNorth"));
                Assert.Equal(new object[] { 50f, 50f, 50f, 50f }, new[] { "AddNorth", "AddEast", "AddSouth", "AddWest" }.Select(k => dp.Points[1].Info[k]));
            });
        }

        [Fact]
        public void FixAndFixData_RuleEditedAndSavedIsReadBackByGetFixTable()
        {
            RunSta(() =>
            {
                // A unique name in the temp folder, deleted in the finally.
                string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".Fix.xml");
                try
                {
                    using (Rcd rcd = new Rcd())
                    using (DrawingPanel dp = new DrawingPanel())
                    using (frmFix frm = new frmFix(rcd, dp))
                    {
                        // mnuEditFix_Click (モードレス)
                        frm.Show();
                        SYRALIO.FlexGridEx fg = Field<SYRALIO.FlexGridEx>(frm, "fg");
                        // The first rule row as the form loads it.
                        Assert.Equal(("柱", "上端", "柱", "101"), (fg[1, "Member"], fg[1, "Position"], fg[1, "Destination"], fg[1, "Order"]));

                        // 1行目の形式のボタン → frmFixData で外曲げ、b=L2h、c=10、補強筋D13
                        List<Exception> errors = new List<Exception>();
                        // Registered before the button call, because the frmFixData dialog opens
                        // modally inside that call.
                        WhenShown<frmFixData>(d =>
                        {
                            Input(d, "cboType", "外曲げ", "cboB", "L2h", "cboC", "10", "cboReinforcedBar", "D13");
                            Click(d, "btnOk");
                        }, errors);
                        // Calls the private handler for the button in row 1, column 5 directly,
                        // with a RowColEventArgs from the grid library.
                        Call(frm, "fg_CellButtonClick", fg, new C1.Win.FlexGrid.RowColEventArgs(1, 5));
                        Assert.Empty(errors);
                        // The values picked in the dialog are written back into row 1.
                        Assert.Equal(("外曲げ", "0", "L2h", "10", "D13"), (fg[1, "Type"], fg[1, "A"], fg[1, "B"], fg[1, "C"], fg[1, "ReinforcedBar"]));

                        // [名前を付けて保存]のファイル選択の後
                        Call(frm, "SaveData", file);
                        frm.Close();

                        // GetFixTable reads the saved file on its own, so the row must have
                        // reached the file.
                        DataRow rule = rcd.GetFixTable(file).Select("Order = '101'")[0];
                        Assert.Equal(("柱", "上端", "柱", "外曲げ", "0", "L2h", "10", "D13"),
                            (rule["Member"], rule["Position"], rule["Destination"], rule["Type"], rule["A"], rule["B"], rule["C"], rule["ReinforcedBar"]));
                    }
                }
                finally
                {
                    File.Delete(file);
                }
            });
        }

        [Fact]
        public void SlabOpen_OpeningDrawnAndUpdatedIsAddedToTheMainPanelOnTheSlabOpenLayer()
        {
            RunSta(() =>
            {
                using (Rcd rcd = new Rcd())
                using (DrawingPanel dp = new DrawingPanel())
                using (frmSlabOpen frm = new frmSlabOpen(rcd, dp))
                {
                    rcd.SetFloorList("2,3500,一般階|1,0,一般階");
                    // Slab from (1000, 2000) to (7000, 7000) on layer Slab_2.
                    PolygonObject slab = new PolygonObject(new[] { new PointF(1000, 2000), new PointF(7000, 2000), new PointF(7000, 7000), new PointF(1000, 7000) }, "", Color.Purple, 1, DashStyle.Solid, "Slab_2");
                    dp.Polygons.Add(slab);

                    // frmSlab.ctmOpen_Click
                    frm.Opens = new List<PolygonObject>();
                    frm.Object = slab;
                    frm.Show();

                    // [追加]で開口の矩形をスラブ左下から(1000,1000)～(2000,1800)にドラッグする
                    Click(frm, "btnAdd");
                    DrawingPanel plan = Field<DrawingPanel>(frm, "dp");
                    // ConvertToUcs turns drawing coordinates into panel pixels for the mouse
                    // events; the opening form's drawing has its origin at the slab's lower-left
                    // corner.
                    Point a = plan.ConvertToUcs(new PointF(1000, 1000)), b = plan.ConvertToUcs(new PointF(2000, 1800));
                    MethodInfo mouse(string name) => typeof(DrawingPanel).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance);
                    // Left button down, a move, and up draw the rectangle from one corner to the
                    // other.
                    mouse("OnMouseDown").Invoke(plan, new object[] { new MouseEventArgs(MouseButtons.Left, 1, a.X, a.Y, 0) });
                    mouse("OnMouseMove").Invoke(plan, new object[] { new MouseEventArgs(MouseButtons.Left, 0, b.X, b.Y, 0) });
                    mouse("OnMouseUp").Invoke(plan, new object[] { new MouseEventArgs(MouseButtons.Left, 1, b.X, b.Y, 0) });
                    PolygonObject drawn = plan.Polygons.SearchByLayer("Open")[0];
                    float[] awth = new[] { "A", "W", "T", "H" }.Select(k => Convert.ToSingle(drawn.Info[k])).ToArray();
                    // Rounded to 100 because pixel positions lose precision: the rectangle from
                    // (1000, 1000) to (2000, 1800) gives A 1000, W 1000, T 1000 and H 800.
                    Assert.Equal(new float[] { 1000, 1000, 1000, 800 }, awth.Select(v => (float)Math.Round(v / 100) * 100));

                    Click(frm, "btnUpdate");
                    // The update puts exactly one polygon on layer SlabOpen_2 of the main panel.
                    PolygonObject open = Assert.Single(dp.Polygons.SearchByLayer("SlabOpen_2").Cast<PolygonObject>());
                    // Points move back by the slab corner (1000, 2000) into drawing coordinates.
                    Assert.Equal(drawn.Points.Select(p => new PointF(p.X + 1000, p.Y + 2000)), open.Points);
                    // The Open info holds the unrounded values read from the drawn polygon.
                    Assert.Equal("矩形,壁始端,壁下端|" + string.Join(",", awth) + ",0|0,,|0,,|0,,", open.Info["Open"]);

                    // 開口を選ばずに縦筋を2本にしてもう一度[更新]しても、開口は一つのままで自分の補強筋を保つ
                    Input(frm, "nudVertical", "2");
                    Click(frm, "btnUpdate");
                    Assert.Equal(open.Info["Open"], Assert.Single(dp.Polygons.SearchByLayer("SlabOpen_2").Cast<PolygonObject>()).Info["Open"]);
                    frm.Close();
                }
            });
        }
    }
}
