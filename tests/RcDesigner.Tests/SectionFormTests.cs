/*
 * Drives the section list form and the column, beam, wall, slab and footing editors by reflection
 * on their private controls and tables. Each test runs on an STA thread, where a WinForms timer
 * closes message boxes with OK and records their text. A test builds an Rcd with floors 1 and 2
 * via NewRcd and adds a section. It then opens the list, picks the part by combo index (0 column,
 * 1 beam, 2 wall, 3 slab, 4 footing in these tests) and edits row 0. Finally it checks the
 * confirmation text returned by Click, the changed flag and the section's fields. RefuseThenUpdate
 * fixes the order: a broken value must be refused without raising the flag, then the corrected
 * values must overwrite the existing section.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SYRALIO;
using Xunit;

namespace RcDesigner.Tests
{
    /// <summary>断面リストと断面編集画面(柱・梁・壁・スラブ・基礎)</summary>
    [Collection("Forms")]
    public class SectionFormTests
    {
        #region 補助
        /// <summary>出たメッセージボックスの文(OK で閉じる)</summary>
        [ThreadStatic] private static string s_Messages;

        /// <summary>STA のスレッドで test を実行する。その間に出たメッセージボックスは OK で閉じる</summary>
        private static void RunSta(Action test)
        {
            // Carries an exception out of the STA thread so it can be rethrown on the test thread
            // after Join.
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                // A Forms timer ticks through this thread's message loop, which keeps running
                // while a modal box is shown, so the box is closed while the test's own call is
                // still blocked in it.
                System.Windows.Forms.Timer tm = new System.Windows.Forms.Timer { Interval = 50 };
                tm.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        // Only forms whose runtime type name is MessageBoxForm are treated as
                        // message boxes; editors and the list are left open.
                        if (f.GetType().Name != "MessageBoxForm") continue;
                        // Text is appended, so several boxes raised during one click come back
                        // concatenated.
                        s_Messages += GetMessage(f);
                        // Setting DialogResult on the modal box ends it as if OK were pressed. One
                        // box is closed per tick.
                        f.DialogResult = DialogResult.OK;
                        break;
                    }
                };
                tm.Start();
                try { test(); }
                catch (Exception e) { error = e; }
                // The timer is disposed on the thread that created it, after the test body ends or
                // throws.
                tm.Dispose();
            });
            // WinForms controls and modal loops need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // A hung form fails the test after 60 seconds instead of blocking the run.
            Assert.True(thread.Join(60000));
            // The inner exception's ToString is wrapped so its original stack trace text survives
            // the rethrow.
            if (error != null) throw new Exception(error.ToString());
        }

        /// <summary>フォームの private なフィールド(コントロールなど)</summary>
        private static T Get<T>(object form, string name)
        {
            // Reads a non-public instance field from the runtime type of the form. A misspelt name
            // gives a null FieldInfo and a NullReferenceException here.
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>コントロールの Text を設定する</summary>
        private static void Set(Form form, string name, string text)
        {
            Get<Control>(form, name).Text = text;
        }

        /// <summary>ボタンを押し、その間に出たメッセージボックスの文を返す</summary>
        private static string Click(Form form, string button)
        {
            // Cleared first, so the result holds only boxes raised by this click; null means none
            // appeared.
            s_Messages = null;
            // PerformClick runs the handler synchronously, so any box it shows is answered by the
            // timer before this returns.
            Get<Button>(form, button).PerformClick();
            return s_Messages;
        }

        /// <summary>メッセージボックスの文(Mono の MessageBoxForm)</summary>
        private static string GetMessage(Form box)
        {
            FieldInfo fi = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            // Without that field, the box's caption is used instead.
            return fi == null ? box.Text : Convert.ToString(fi.GetValue(box));
        }

        /// <summary>断面リストを開いて部位を選び、1行目の断面を「編集」で開く</summary>
        private static T Edit<T>(frmSectionList list, int part) where T : Form
        {
            // The list is shown first, so the combo and grid events fire when they are set below.
            list.Show();
            Get<ToolStripComboBox>(list, "tcbPart").SelectedIndex = part;
            DataGridView fg = Get<FlexGridEx>(list, "fg");
            // Selecting a cell in row 0 makes the first section current for the Edit button.
            fg.CurrentCell = fg.Rows[0].Cells[2];
            // No box may have appeared while opening the list and choosing the part.
            Assert.Null(s_Messages);
            Assert.Null(Click(list, "btnEdit"));
            // The editor is expected to be the first form owned by the list.
            return (T)list.OwnedForms[0];
        }

        /// <summary>
        /// 断面リストの「編集」で開いた断面を refuse で崩すと更新が断られ(Changed は立たない)、
        /// fix で直すと既存断面に上書きされて Changed が立つ
        /// </summary>
        private static void RefuseThenUpdate<T>(Rcd rcd, int part, Action<T> refuse, Action<T> fix, Func<bool> changed) where T : Form
        {
            // A fresh list is built on rcd each call, so it shows the section the test just added.
            using (frmSectionList list = new frmSectionList(rcd, new DrawingPanel(), null))
            {
                T frm = Edit<T>(list, part);
                refuse(frm);
                // The refusal text must come back and the changed flag must stay false.
                Assert.Equal("入力に不備があります。", Click(frm, "btnUpdate"));
                Assert.False(changed());
                fix(frm);
                // After the fix, the overwrite confirmation appears; the timer answers OK, so the
                // update goes through and the flag must rise.
                Assert.Equal("既存断面に上書きします。よろしいですか？", Click(frm, "btnUpdate"));
                Assert.True(changed());
            }
        }

        /// <summary>
        /// 壁・スラブ：配筋表の filter の行をピッチ0にすると断られ、径 D13・ピッチ150・厚さ250に直すと上書きされる
        /// </summary>
        private static void RefuseZeroPitchThenUpdate<T>(Rcd rcd, int part, string filter, Func<bool> changed) where T : Form
        {
            // The row is looked up again in the form's m_Table on each use rather than held.
            Func<T, DataRow> row = frm => Get<DataTable>(frm, "m_Table").Select(filter)[0];
            RefuseThenUpdate<T>(rcd, part,
                frm => row(frm)["Pitch1"] = 0f,
                frm =>
                {
                    // All three corrections are made before a single Update click.
                    row(frm)["Pitch1"] = 150f;
                    row(frm)["Bar1"] = "D13";
                    Set(frm, "txtThickness", "250");
                },
                changed);
        }

        /// <summary>径と鋼種とピッチの鉄筋</summary>
        private static Rebar Bar(string bar, float pitch)
        {
            return new Rebar(bar, "SD295") { Pitch = pitch };
        }

        /// <summary>階 1、2 の配筋データ</summary>
        private static Rcd NewRcd()
        {
            // Rcd is not disposed here; the tests that call this just drop it at the end.
            Rcd rcd = new Rcd();
            rcd.SetFloorList("2,3500,一般階|1,0,一般階");
            return rcd;
        }
        #endregion

        /// <summary>
        /// 断面リストの梁：追加した断面が一覧に載り、選ぶと断面図を描き、削除で配筋データからも消える
        /// </summary>
        [Fact]
        public void SectionListAddsSelectsAndDeletesBeam()
        {
            RunSta(() =>
            {
                Rcd rcd = NewRcd();
                using (frmSectionList list = new frmSectionList(rcd, new DrawingPanel(), null))
                {
                    list.Show();
                    Assert.Null(s_Messages);
                    // Index 1 picks beams; Add then opens an empty beam editor owned by the list.
                    Get<ToolStripComboBox>(list, "tcbPart").SelectedIndex = 1;
                    Click(list, "btnAdd");
                    frmSecBeam beam = (frmSecBeam)list.OwnedForms[0];
                    Set(beam, "cboFloor", "2");
                    Set(beam, "txtCode", "G1");
                    Set(beam, "cboKind", "大梁");
                    Set(beam, "cboMainBar", "D22");
                    Set(beam, "cboMainStrength", "SD345");
                    Set(beam, "cboStirrupBar", "D10");
                    Set(beam, "cboStirrupStrength", "SD295");
                    Set(beam, "cboStirrupShape", "O型");
                    Set(beam, "txtSB", "300");
                    Set(beam, "txtSD", "600");
                    Set(beam, "txtSStirrupPitch", "200");
                    Get<NumericUpDown>(beam, "nudSNofStirrup").Value = 2;
                    // Every row of the start table gets 3 in N1, giving a valid bar count for the
                    // new beam.
                    foreach (DataRow row in Get<DataTable>(beam, "m_StartTable").Rows) row["N1"] = 3;
                    // The new-section confirmation shows the beam is added rather than
                    // overwritten.
                    Assert.Equal("新規断面として追加します。よろしいですか？", Click(beam, "btnUpdate"));

                    Assert.Equal("G1", Assert.Single(rcd.SecBeams).Name);
                    // list.Table is expected to mirror rcd.SecBeams right after the add.
                    Assert.Equal(1, list.Table.Rows.Count);
                    Assert.Equal("G1", list.Table.Rows[0]["Name"]);

                    DataGridView fg = Get<FlexGridEx>(list, "fg");
                    // Selecting the row draws the section into dp1; one polygon and six points are
                    // expected.
                    fg.CurrentCell = fg.Rows[0].Cells[2];
                    DrawingPanel dp1 = Get<DrawingPanel>(list, "dp1");
                    Assert.Equal(1, dp1.Polygons.Count);
                    Assert.Equal(6, dp1.Points.Count);

                    // Delete must remove the beam from both the data and the list, and raise
                    // BeamChanged.
                    Click(list, "btnDelete");
                    Assert.Empty(rcd.SecBeams);
                    Assert.Equal(0, list.Table.Rows.Count);
                    Assert.True(rcd.BeamChanged);
                }
            });
        }
        /// <summary>
        /// 柱断面：Y方向主筋4本に帯筋X 5本は入らず断られる。直して寸法と主筋を変えると断面が変わる
        /// </summary>
        [Fact]
        public void ColumnEditorRefusesHoopsBeyondMainBarsAndUpdates()
        {
            RunSta(() =>
            {
                Rcd rcd = NewRcd();
                // All four covers and the concrete grade are filled, so only the band count is
                // invalid.
                SecColumn c = new SecColumn { Id = 1, Floor = "1", Name = "C1", Size = new SizeF(600, 600), Kn = 40, Ke = 40, Ks = 40, Kw = 40, Fc = "FC24" };
                c.Bar.MainBar = new Rebar("D22", "SD345");
                c.Bar.BandBar = Bar("D10", 0);
                c.Bar.BandShape = "O型";
                c.Bar.NofMainX1 = c.Bar.NofMainY1 = 4;
                c.Bar.NofBandX = c.Bar.NofBandY = 2;
                c.Bar.BandPitch = 100;
                rcd.SecColumns.Add(c);
                // The refusal sets five X hoops; the fix restores 2 and changes width, X main
                // bars, bar size and Fc together.
                RefuseThenUpdate<frmSecColumn>(rcd, 0,
                    frm => Get<NumericUpDown>(frm, "nudBBandX").Value = 5,
                    frm =>
                    {
                        Get<NumericUpDown>(frm, "nudBBandX").Value = 2;
                        Get<NumericUpDown>(frm, "nudBMainX1").Value = 5;
                        Set(frm, "txtX", "700");
                        Set(frm, "cboMainBar", "D25");
                        Set(frm, "cboFc", "FC30");
                    },
                    () => rcd.ColumnChanged);
                // Only the X dimension changed from 600 to 700.
                Assert.Equal(new SizeF(700, 600), c.Size);
                Assert.Equal("D25", c.Bar.MainBar.Bar);
                Assert.Equal(5, c.Bar.NofMainX1);
                // Fc も断面に入り、保存して読み直しても残る
                string file = Path.GetTempFileName();
                // Writing and reading the same file replaces the column objects, so the check
                // below goes through rcd.SecColumns, not c.
                rcd.WriteSection(file);
                rcd.ReadSection(file);
                File.Delete(file);
                Assert.Equal("FC30", rcd.SecColumns.Single().Fc);

                // ほかの階にない符号なのでその階の断面が加わり、元の階に戻すと元の断面が自分の Id のまま上書きされる
                using (frmSectionList list = new frmSectionList(rcd, new DrawingPanel(), null))
                {
                    // Cleared because Edit asserts no message, and the earlier clicks left text
                    // behind.
                    s_Messages = null;
                    frmSecColumn frm = Edit<frmSecColumn>(list, 0);
                    // With no C1 on floor 2 yet, the update adds a new section there.
                    Set(frm, "cboFloor", "2");
                    Assert.Equal("新規断面として追加します。よろしいですか？", Click(frm, "btnUpdate"));
                    // Back on floor 1, the same code matches the existing section, so it is
                    // overwritten.
                    Set(frm, "cboFloor", "1");
                    Set(frm, "txtX", "800");
                    Assert.Equal("既存断面に上書きします。よろしいですか？", Click(frm, "btnUpdate"));
                }
                // The floor-1 section keeps Id 1 and the new floor-2 section gets Id 2.
                Assert.Equal(new[] { "1:1", "2:2" }, rcd.SecColumns.Select(s => s.Floor + ":" + s.Id));
            });
        }

        /// <summary>
        /// 梁断面：上端筋1本は断られる。直して寸法と主筋を変えると断面が変わる
        /// </summary>
        [Fact]
        public void BeamEditorRefusesSingleTopBarAndUpdates()
        {
            RunSta(() =>
            {
                Rcd rcd = NewRcd();
                SecBeam b = new SecBeam { Id = 1, Floor = "2", Name = "G1", Size = new SizeF(300, 600), Kt = 40, Kb = 40, Kl = 40, Kr = 40, Fc = "FC24" };
                b.Bar.MainBar = new Rebar("D22", "SD345");
                b.Bar.StirrupBar = Bar("D10", 0);
                b.Bar.StirrupShape = "O型";
                b.Bar.NofMainTop1 = b.Bar.NofMainBottom1 = 3;
                b.Bar.NofStirrup = 2;
                b.Bar.StirrupPitch = 200;
                rcd.SecBeams.Add(b);
                // One top bar in the first start row is refused; four with a deeper section and
                // D25 is accepted.
                RefuseThenUpdate<frmSecBeam>(rcd, 1,
                    frm => Get<DataTable>(frm, "m_StartTable").Rows[0]["N1"] = 1,
                    frm =>
                    {
                        Get<DataTable>(frm, "m_StartTable").Rows[0]["N1"] = 4;
                        Set(frm, "txtSD", "700");
                        Set(frm, "cboMainBar", "D25");
                    },
                    () => rcd.BeamChanged);
                Assert.Equal(new SizeF(300, 700), b.Size);
                Assert.Equal("D25", b.Bar.MainBar.Bar);
                Assert.Equal(4, b.Bar.NofMainTop1);
            });
        }

        /// <summary>
        /// 壁断面：ピッチ0のたて筋は断られる。直して壁厚とたて筋を変えると断面が変わる
        /// </summary>
        [Fact]
        public void WallEditorRefusesZeroPitchAndUpdates()
        {
            RunSta(() =>
            {
                Rcd rcd = NewRcd();
                // All layout fields are filled, so only the zero pitch is invalid.
                SecWall w = new SecWall { Id = 1, Name = "W1", t = 200, Ko = 30, Ki = 30, BarForm = "ﾓﾁｱﾐ", BarType = "ﾀﾞﾌﾞﾙ", BarLayout = "ﾀﾃ筋が外", Fc = "FC24" };
                w.Bar.BarV = Bar("D10", 200);
                w.Bar.BarH = Bar("D10", 200);
                w.BarStrength = "SD295";
                rcd.SecWalls.Add(w);
                // Index 2 picks walls; the たて筋 row is the one that maps to BarV, as the assertions
                // show.
                RefuseZeroPitchThenUpdate<frmSecWall>(rcd, 2, "Direction = 'たて筋'", () => rcd.WallChanged);
                Assert.Equal(250f, w.t);
                Assert.Equal("D13", w.Bar.BarV.Bar);
                Assert.Equal(150f, w.Bar.BarV.Pitch);
            });
        }

        /// <summary>
        /// スラブ断面：ピッチ0の短辺上端筋は断られる。直して厚さと上端筋を変えると断面が変わる
        /// </summary>
        [Fact]
        public void SlabEditorRefusesZeroPitchAndUpdates()
        {
            RunSta(() =>
            {
                Rcd rcd = NewRcd();
                // All four layers have bars, so only the zero pitch on the short-side upper row is
                // invalid.
                SecSlab s = new SecSlab { Id = 1, Name = "S1", t = 150, Ku = 30, Kl = 30, BarForm = "2方向", BarType = "ﾀﾞﾌﾞﾙ", Fc = "FC24" };
                s.BarDouble.SUpper = Bar("D10", 200);
                s.BarDouble.SLower = Bar("D10", 200);
                s.BarDouble.LUpper = Bar("D10", 200);
                s.BarDouble.LLower = Bar("D10", 200);
                s.BarStrength = "SD295";
                rcd.SecSlabs.Add(s);
                // Index 3 picks slabs; the row that is changed maps to BarDouble.SUpper, as the
                // assertions show.
                RefuseZeroPitchThenUpdate<frmSecSlab>(rcd, 3, "Direction = '短辺' AND Side = '上端筋'", () => rcd.SlabChanged);
                Assert.Equal(250f, s.t);
                Assert.Equal("D13", s.BarDouble.SUpper.Bar);
                Assert.Equal(150f, s.BarDouble.SUpper.Pitch);
            });
        }

        /// <summary>
        /// スラブ断面：1方向2分割の先端筋を変えると断面に入る。ｼﾝｸﾞﾙの1方向の断面は開くと配筋表に鉄筋が出て、更新すると断面リストに明細が載る
        /// </summary>
        [Fact]
        public void SlabEditorKeepsTheTipBarsOfASplitSlabAndTheBarsOfASingleSlab()
        {
            RunSta(() =>
            {
                Rcd rcd = NewRcd();
                SecSlab s = new SecSlab { Id = 1, Name = "S1", t = 150, Ku = 30, Kl = 30, BarForm = "1方向2分割", BarType = "ﾀﾞﾌﾞﾙ", Fc = "FC24", BarStrength = "SD295" };
                // The base, tip and transverse sets all get every layer, as the split form uses
                // all three.
                foreach (BarSlab b in new[] { s.BarBase, s.BarTip, s.BarTransverse })
                {
                    b.SUpper = Bar("D10", 200);
                    b.SLower = Bar("D10", 200);
                    b.LUpper = Bar("D10", 200);
                    b.LLower = Bar("D10", 200);
                }
                rcd.SecSlabs.Add(s);
                using (frmSectionList list = new frmSectionList(rcd, new DrawingPanel(), null))
                {
                    frmSecSlab frm = Edit<frmSecSlab>(list, 3);
                    DataTable table = Get<DataTable>(frm, "m_Table");
                    // Every 配力筋 row gets a second bar and pitch before the update.
                    foreach (DataRow row in table.Select("Direction = '配力筋'"))
                    {
                        row["Bar2"] = "D10";
                        row["Pitch2"] = 200f;
                    }
                    // The second bar column of the main upper row maps to the tip set, which is
                    // checked on BarTip.SUpper.
                    table.Select("Direction = '主筋' AND Side = '上端筋'")[0]["Bar2"] = "D13";
                    Assert.Equal("既存断面に上書きします。よろしいですか？", Click(frm, "btnUpdate"));
                    Assert.Equal("D13", s.BarTip.SUpper.Bar);
                }

                // The same section object is switched to the single one-direction form before a
                // fresh list is opened.
                s.BarForm = "1方向";
                s.BarType = "ｼﾝｸﾞﾙ";
                s.BarSingle.SUpper = Bar("D13", 150);
                s.BarSingle.LUpper = Bar("D10", 250);
                s_Messages = null;
                using (frmSectionList list = new frmSectionList(rcd, new DrawingPanel(), null))
                {
                    frmSecSlab frm = Edit<frmSecSlab>(list, 3);
                    DataRow shortSide = Get<DataTable>(frm, "m_Table").Select("Direction = '短辺'")[0];
                    // The single layer's bar and pitch appear in the first bar and pitch columns
                    // of the short-side row.
                    Assert.Equal(("D13", 150f), (shortSide["Bar1"], shortSide["Pitch1"]));
                    Assert.Equal("既存断面に上書きします。よろしいですか？", Click(frm, "btnUpdate"));
                    // After the update, the list's detail table holds two rows for section Id 1.
                    Assert.Equal(2, list.ChildTable.Select("Id = 1").Length);
                }
            });
        }

        /// <summary>
        /// 基礎断面：下端筋の本数が負では断られる。直して寸法と下端筋を変えると断面が変わる
        /// </summary>
        [Fact]
        public void FootingEditorRefusesNegativeBarCountAndUpdates()
        {
            RunSta(() =>
            {
                Rcd rcd = NewRcd();
                SecFooting f = new SecFooting { Id = 1, Name = "F1", Shape = "矩形", Kt = 70, Kb = 70, Ks = 70, Fc = "FC24" };
                f.Size.Dx = f.Size.Dy = 2000;
                f.Size.Depth = 800;
                f.Bar.BottomBarShapeX = f.Bar.BottomBarShapeY = "直線";
                f.Bar.BottomBarX = new Rebar("D16", "SD345") { N = 8 };
                f.Bar.BottomBarY = new Rebar("D16", "SD345") { N = 8 };
                rcd.SecFootings.Add(f);
                // The row with Order '3' is the one that maps to BottomBarX, as the assertions
                // show.
                Func<frmSecFooting, DataRow> bottomX = frm => Get<DataTable>(frm, "m_BarTable").Select("Order = '3'")[0];
                RefuseThenUpdate<frmSecFooting>(rcd, 4,
                    frm => bottomX(frm)["N"] = -1,
                    frm =>
                    {
                        bottomX(frm)["N"] = 10;
                        bottomX(frm)["Bar"] = "D19";
                        // Dx changes from 2000 to 2200 through the size table, not a text box.
                        Get<DataTable>(frm, "m_SizeTable").Select("Item = 'Dx'")[0]["Value"] = 2200;
                    },
                    () => rcd.FootingChanged);
                Assert.Equal(2200f, f.Size.Dx);
                Assert.Equal("D19", f.Bar.BottomBarX.Bar);
                Assert.Equal(10, f.Bar.BottomBarX.N);
            });
        }
    }
}
