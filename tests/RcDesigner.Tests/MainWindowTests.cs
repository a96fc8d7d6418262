/*
 * Drives the RcDesigner main window the way a user would, by building an Rcd and a frmDesigner,
 * showing the form and then pressing its buttons, menus and radio buttons and feeding mouse events
 * straight into its DrawingPanel. Private controls, fields and handlers are reached by reflection,
 * so renaming any of them in the form breaks these tests. Modal dialogs and message boxes opened
 * during an action are answered by a timer in Answer, which also collects the message texts for
 * the assertions. Most tests start from Show or Model, which fill the same Rcd and panel that each
 * test then checks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SYRALIO;
using Xunit;

namespace RcDesigner.Tests
{
    /// <summary>
    /// メイン画面。Program.cs と同じく Rcd と frmDesigner を作って表示し、メニュー・ボタン・図面のマウス操作で動かす。
    /// 開くダイアログ(モーダル)はテストが答える
    /// </summary>
    [Collection("Forms")]
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// Shared by every test and disposed in Dispose; each test method gets a new instance
        /// through xUnit, so state does not carry over between tests.
        /// </summary>
        private readonly Rcd m_Rcd;
        private readonly frmDesigner m_Frm;

        public MainWindowTests()
        {
            // The designer form takes the Rcd in its constructor, so the Rcd must exist first.
            m_Rcd = new Rcd();
            m_Frm = new frmDesigner(m_Rcd);
        }

        public void Dispose()
        {
            // 部材の画面、メッセージ(モードレス)も閉じる
            foreach (Form f in m_Frm.OwnedForms) f.Dispose();
            // The form is disposed before the Rcd it was built from.
            m_Frm.Dispose();
            m_Rcd.Dispose();
        }

        #region 操作
        /// <summary>
        /// Looked up by reflection on each access, so it always returns the form's current private
        /// "dp" field.
        /// </summary>
        private DrawingPanel Dp { get { return Field<DrawingPanel>(m_Frm, "dp"); } }

        /// <summary>階1(0)、2(3500)と各部材の断面(柱C1、梁G1、壁W18、スラブS1、基礎F1)を入れて画面を表示する</summary>
        private void Show()
        {
            // Two floors, each given as name, level and kind, separated by "|".
            m_Rcd.SetFloorList("2,3500,一般階|1,0,一般階");
            m_Rcd.SecColumns.Add(new SecColumn { Id = 1, Name = "C1", Floor = "1", Size = new SizeF(600, 600) });
            m_Rcd.SecBeams.Add(new SecBeam { Id = 2, Name = "G1", Floor = "2", Size = new SizeF(300, 700) });
            m_Rcd.SecWalls.Add(new SecWall { Id = 3, Name = "W18", t = 180 });
            m_Rcd.SecSlabs.Add(new SecSlab { Id = 4, Name = "S1" });
            m_Rcd.SecFootings.Add(new SecFooting { Id = 5, Name = "F1" });
            // Show plus DoEvents lets the form finish loading and handle its pending messages
            // before the test touches controls.
            m_Frm.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// 通り芯X1(x=0)、X2(x=6000)、Y1(y=0)。1階と2階の(0,0)に柱C1、2階に梁G1(0,0)-(6000,0)、1階に壁W18(0,6000)-(6000,6000)。1階を表示する
        /// </summary>
        private void Model()
        {
            Show();
            // Clears whatever grid lines the form set up so the test controls the exact set.
            Dp.BaseLines.Clear();
            // Names come from x: 0 gives "X1" and 6000 gives "X2", each running from y=-1000 to
            // 7000.
            foreach (float x in new[] { 0f, 6000f }) Dp.BaseLines.Add(new LineObject(new PointF(x, -1000), new PointF(x, 7000), "X" + (x / 6000 + 1), Color.SkyBlue, 0.5f, System.Drawing.Drawing2D.DashStyle.DashDot, "BaseLine"));
            Dp.BaseLines.Add(new LineObject(new PointF(-1000, 0), new PointF(7000, 0), "Y1", Color.SkyBlue, 0.5f, System.Drawing.Drawing2D.DashStyle.DashDot, "BaseLine"));
            // One column per floor at the origin, with the floor as the layer suffix and in Info,
            // matching the layer names the tests read back such as "Column_1".
            foreach (string floor in new[] { "1", "2" }) Dp.Points.Add(Member(new PointObject(new PointF(0, 0), "", PointShapeEnum.Square, new SizeF(600, 600), Color.Red, 1, System.Drawing.Drawing2D.DashStyle.Solid, "Column_" + floor), "C1", floor));
            Dp.Lines.Add(Member(new LineObject(new PointF(0, 0), new PointF(6000, 0), "", Color.Blue, 1, System.Drawing.Drawing2D.DashStyle.Solid, "Beam_2"), "G1", "2"));
            Dp.Lines.Add(Member(new LineObject(new PointF(0, 6000), new PointF(6000, 6000), "", Color.Green, 1, System.Drawing.Drawing2D.DashStyle.Solid, "Wall_1"), "W18", "1"));
            // Switching to "2" first makes the later change to "1" a real change of text, so the
            // floor-1 view is applied even if "1" was already selected.
            Field<ComboBox>(m_Frm, "cboFloor").Text = "2";
            Field<ComboBox>(m_Frm, "cboFloor").Text = "1";
        }

        private T Member<T>(T obj, string code, string floor) where T : DrawingObject
        {
            // The id is one more than the panel's largest id at the time of the call.
            obj.Id = Dp.GetMaxId() + 1;
            obj.Info.Set("Code", code);
            obj.Info.Set("Floor", floor);
            return obj;
        }

        private static T Field<T>(object obj, string name)
        {
            // Non-public instance field on the object's runtime type; if the name is wrong
            // GetField returns null and the call throws.
            return (T)obj.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
        }

        /// <summary>ボタン、メニュー、ラジオボタンを押す</summary>
        private void Click(string name)
        {
            // Anything that is neither a ToolStripItem nor a RadioButton is cast to Button, so
            // another control type throws here.
            object c = Field<object>(m_Frm, name);
            // Setting Checked on a radio button stands in for a click.
            if (c is ToolStripItem item) item.PerformClick();
            else if (c is RadioButton rdo) rdo.Checked = true;
            else ((Button)c).PerformClick();
        }

        /// <summary>画面のイベントハンドラを呼ぶ(メニューが非表示のもの)</summary>
        private void Handle(string handler)
        {
            // Invokes the handler directly with the form as sender, for commands whose menu item
            // is hidden and so cannot be clicked.
            m_Frm.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(m_Frm, new object[] { m_Frm, EventArgs.Empty });
        }

        /// <summary>コントロールに入力する(名前と値の組。NumericUpDownはValue、他はText)</summary>
        private static void Input(Form frm, params string[] nameValue)
        {
            // Walks the array two at a time, so it needs an even count; a missing value throws an
            // index error.
            for (int i = 0; i < nameValue.Length; i += 2)
            {
                // Searches child controls recursively and takes the first match; a missing name
                // throws.
                Control c = frm.Controls.Find(nameValue[i], true)[0];
                // NumericUpDown gets a decimal value; the text is parsed with Convert, so it must
                // be numeric.
                if (c is NumericUpDown nud) nud.Value = Convert.ToDecimal(nameValue[i + 1]);
                else c.Text = nameValue[i + 1];
            }
        }

        /// <summary>ダイアログに入力してOKを押す</summary>
        private static Action<Form> Ok(params string[] nameValue)
        {
            // Returns a delegate rather than acting, so it can be passed as the answer for Answer.
            return f => { Input(f, nameValue); ((Button)f.Controls.Find("btnOk", true)[0]).PerformClick(); };
        }

        /// <summary>
        /// action の間に開くモーダルのダイアログに答える。メッセージボックスはOKで閉じてその文を返し、
        /// 他はanswerで答える(2度目はキャンセルする)
        /// </summary>
        private static List<string> Answer(Action action, Action<Form> answer = null)
        {
            // Filled on the UI thread by the timer while the dialog's own message loop runs.
            List<string> messages = new List<string>();
            // Remembers forms already answered so a form that is still open on a later tick is
            // closed instead of answered again.
            HashSet<Form> answered = new HashSet<Form>();
            // A Windows Forms timer ticks on the UI thread, which keeps running inside a modal
            // dialog's message loop, so it can reach the dialog while action is blocked in it.
            Timer tm = new Timer { Interval = 50 };
            tm.Tick += (s, e) =>
            {
                // The last visible modal form is the topmost dialog when dialogs nest.
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(o => o.Modal && o.Visible);
                if (f == null) return;
                if (f.GetType().Name == "MessageBoxForm")
                {
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    // Reads the message text from the message box's private field when it exists,
                    // otherwise falls back to the window title.
                    messages.Add(text == null ? f.Text : Convert.ToString(text.GetValue(f)));
                    // Setting DialogResult on a modal form closes it and returns OK to the caller.
                    f.DialogResult = DialogResult.OK;
                }
                else if (answer == null || !answered.Add(f)) f.Close();
                else answer(f);
            };
            // Started before the action because the action blocks until every dialog it opens is
            // closed.
            tm.Start();
            // The finally stops and disposes the timer even when the action throws, so later tests
            // are not answered by it.
            try { action(); }
            finally { tm.Stop(); tm.Dispose(); }
            // Empty when the action showed no message box; tests use this to assert that nothing
            // was reported.
            return messages;
        }

        /// <summary>図面の実寸の点をクリックする</summary>
        private void ClickAt(float x, float y)
        {
            // A click is a drag of zero length: down, move and up at the same pixel.
            Drag(x, y, x, y);
        }

        /// <summary>図面を実寸の点から点までドラッグする</summary>
        private void Drag(float x1, float y1, float x2, float y2)
        {
            // Converts drawing coordinates in mm to panel pixels, so the tests do not depend on
            // zoom or scroll.
            Point a = Dp.ConvertToUcs(new PointF(x1, y1));
            Point b = Dp.ConvertToUcs(new PointF(x2, y2));
            // Calls the protected mouse overrides directly, in the order a real drag produces.
            Mouse("OnMouseDown", a);
            Mouse("OnMouseMove", b);
            Mouse("OnMouseUp", b);
        }

        private void Mouse(string handler, Point p)
        {
            // Left button, one click and zero wheel delta, at the given pixel.
            typeof(DrawingPanel).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Dp, new object[] { new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0) });
        }
        #endregion

        /// <summary>
        /// Runs the whole program start-up through Program.Main, answering every dialog it opens.
        /// </summary>
        [Fact]
        public void StartWithNoKeyStoredIsRefusedAndDoesNotOpenTheMainWindow()
        {
            List<string> opened = new List<string>();
            List<string> messages = null;
            string result = null;
            // 初回起動: AppData\Rcd にキーもシリアルコードもない
            RcdTests.KeepUserFiles(new[] { "Setup.xml", "Profile.xml" }, () =>
            {
                // Removing both user files and clearing the static serial code makes start-up
                // behave as if no key was ever stored.
                foreach (string name in new[] { "Setup.xml", "Profile.xml" }) File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Rcd", name));
                Rcd.SerialCode = string.Empty;
                // Program.Main is non-public and static, so it is reached through the form's
                // assembly by reflection.
                messages = Answer(() => typeof(frmDesigner).Assembly.GetType("RcDesigner.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[0] }), f =>
                {
                    // Records every dialog that opens, in order.
                    opened.Add(f.GetType().Name);
                    if (!(f is frmLicenseKey)) return;
                    // Enters a key, presses OK, reads the result label and then cancels so
                    // start-up ends.
                    Ok("txtLicenseKey", "ABCD-EFGH-IJKL-MNOP")(f);
                    result = f.Controls.Find("lblResult", true)[0].Text;
                    ((Button)f.Controls.Find("btnCancel", true)[0]).PerformClick();
                });
            });
            // Holds on any machine: whatever the network state, the main window must not open
            // without a valid key.
            Assert.DoesNotContain("frmDesigner", opened);
            // LANとネットワークがあればライセンスキーの入力まで進み、キーは拒否される
            if (new SYRALIO.LicenseKey().GetMacAddress() != string.Empty && System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
            {
                // The licence dialog is the only dialog opened, the key is rejected on its label,
                // and no message box appears.
                Assert.Equal(new[] { "frmLicenseKey" }, opened);
                Assert.Equal("ﾗｲｾﾝｽｷｰが正しくありません。", result);
                Assert.Empty(messages);
            }
        }

        /// <summary>
        /// Checks a new project's two default grid lines and the grid generator's spacing.
        /// </summary>
        [Fact]
        public void NewProjectHasTwoGridLinesAndGridLinesAreGeneratedFromPitches()
        {
            Show();
            // Answer closes any dialog the new command may open, so the test does not hang.
            Answer(() => Click("mnuNew"));
            Assert.Equal(new[] { "X1", "Y1" }, Dp.BaseLines.Select(l => l.Name));
            Assert.Empty(m_Rcd.FloorList);
            Assert.EndsWith("：新規", m_Frm.Text);

            Answer(() => Click("mnuGenerateBaseLine"), Ok("txtXPitch", "6000", "nudXCount", "3", "txtYPitch", "5000", "nudYCount", "2"));
            // X pitch 6000 with count 3 gives lines at 0, 6000 and 12000; Y pitch 5000 with count
            // 2 gives 0 and 5000. Vertical lines are compared by x, horizontal ones by y.
            Assert.Equal(new[] { "X1 0", "X2 6000", "X3 12000", "Y1 0", "Y2 5000" }, Dp.BaseLines.Select(l => l.Name + " " + (l.IsVertical ? l.Sx : l.Sy)));
        }

        private Form Window(string member)
        {
            // The form keeps each member's window in a field named "m_Form" plus the member name.
            return Field<Form>(m_Frm, "m_Form" + member);
        }

        private string[] Members<T>(IEnumerable<T> objects) where T : DrawingObject
        {
            // Layer plus code, with an empty code for objects without one, so a whole list
            // compares as strings.
            return objects.Select(o => o.Layer + " " + (o.Info.ContainsKey("Code") ? o.Info["Code"] : "")).ToArray();
        }

        [Fact]
        public void AddCommandPlacesEachMemberOnItsFloorsLayerWithTheWindowsValues()
        {
            Show();
            // Add mode; each radio button then picks the member type and its window supplies the
            // code and levels.
            Click("btnAdd");
            // 基礎(点→多角形)を先に置く。後で矩形から作るスラブはこの多角形を上書きしない
            Click("rdoFooting");
            Input(Window("Footing"), "cboCode", "F1", "cboLevel", "1");
            // A footing needs only one click.
            ClickAt(0, 0);
            Click("rdoColumn");
            // Top at floor 2 and bottom at floor 1 with a -100 offset; both come back in Info as
            // "floor|offset".
            Input(Window("Column"), "cboCode", "C1", "cboKind", "柱", "cboTop", "2", "cboBottom", "1", "txtBottom", "-100");
            ClickAt(0, 0);
            Click("rdoBeam");
            Input(Window("Beam"), "cboCode", "G1", "cboKind", "大梁", "cboStart", "2", "cboEnd", "2");
            // A beam or wall takes two clicks, one for each end.
            ClickAt(0, 6000);
            ClickAt(6000, 6000);
            Click("rdoWall");
            Input(Window("Wall"), "cboCode", "W18", "cboBottom", "1", "cboTop", "2");
            ClickAt(0, 0);
            ClickAt(6000, 0);
            Click("rdoSlab");
            Input(Window("Slab"), "cboCode", "S1", "cboDirection", "水平", "cboLevel", "2");
            // A slab is dragged as a rectangle from corner to corner.
            Drag(0, 0, 6000, 6000);
            // Choosing text asks for the text first; it is then placed by one click.
            Answer(() => Click("rdoText"), Ok("txtText", "A1"));
            ClickAt(3000, 3000);

            // Exactly one point object, the column.
            PointObject column = Dp.Points.Cast<PointObject>().Single();
            Assert.Equal("Column_1 C1", Members(new[] { column }).Single());
            Assert.Equal(new[] { "2|0", "1|-100" }, new[] { column.Info["TopLevel"], column.Info["BottomLevel"] });
            Assert.Equal(new[] { "Beam_1 G1", "Wall_1 W18" }, Members(Dp.Lines.Cast<LineObject>()));
            // The footing was placed first, so it comes before the slab in the polygon list.
            Assert.Equal(new[] { "Footing F1", "Slab_1 S1" }, Members(Dp.Polygons.Cast<PolygonObject>()));
            // The slab's third corner is the drag's far corner, (6000, 6000).
            Assert.Equal(new PointF(6000, 6000), Dp.Polygons[1].Points[2]);
            Assert.Equal("Text_1 A1", Dp.Strings.Cast<StringObject>().Select(t => t.Layer + " " + t.Text).Single());
        }

        [Fact]
        public void MoveCopyAndDeleteAMemberAndAGridLineByTheDistanceGiven()
        {
            // Model shows floor 1, so only the floor-1 column can be picked here.
            Model();
            Click("rdoColumn");
            Click("btnMove");
            // The clicked column at (0,0) moves by (1000,0) to (1000,0).
            Answer(() => ClickAt(0, 0), Ok("txtX", "1000", "txtY", "0"));
            Click("btnCopy");
            // Copying the moved column by (0,2000) adds one at (1000,2000).
            Answer(() => ClickAt(1000, 0), Ok("txtX", "0", "txtY", "2000"));
            Click("btnDelete");
            // The delete confirmation is the only message; Answer closes it with OK.
            Assert.Equal(new[] { "選択したｵﾌﾞｼﾞｪｸﾄを削除します。よろしいですか？" }, Answer(() => ClickAt(1000, 0)));
            // The moved column at (1000,0) is gone, so the floor-2 column and the copy remain, the
            // copy last.
            Assert.Equal(new[] { "Column_2 0,0", "Column_1 1000,2000" }, Dp.Points.Cast<PointObject>().Select(p => p.Layer + " " + p.X + "," + p.Y));

            // 通り芯: X2を500移動し、それを1000右に名称X3で複写し、X1を削除する
            Click("rdoBaseLine");
            Click("btnMove");
            // Clicking (6000,3000) picks X2; a move of 500 puts it at 6500.
            Answer(() => ClickAt(6000, 3000), Ok("txtX", "500"));
            Click("btnCopy");
            // The copy is placed 1000 to the right of 6500, at 7500, with the new name.
            Answer(() => ClickAt(6500, 3000), Ok("txtX", "1000", "txtBaseLineName", "X3"));
            Click("btnDelete");
            // Clicking (0,3000) hits X1, which is deleted.
            ClickAt(0, 3000);
            // Resulting order: X2 stays in place, Y1 follows, and the new X3 is last.
            Assert.Equal(new[] { "X2 6500", "Y1 0", "X3 7500" }, Dp.BaseLines.Select(l => l.Name + " " + (l.IsVertical ? l.Sx : l.Sy)));
        }

        [Fact]
        public void ChangeAMembersFloorAndSetAWallsOutsideFace()
        {
            Model();
            Click("rdoColumn");
            Click("btnEdit");
            // Answer guards against a dialog opened on choosing the command.
            Answer(() => Click("mnuChangeFloor"));
            // Clicking the column opens a dialog whose floor is set to "2".
            Answer(() => ClickAt(0, 0), Ok("cboFloor", "2"));
            // Points[0] is the floor-1 column added first by Model.
            PointObject column = Dp.Points[0];
            // Both the layer suffix and the Info floor follow the new floor.
            Assert.Equal(new[] { "Column_2", "2" }, new[] { column.Layer, column.Info["Floor"] });

            // 壁の内外指定: クリックのたびに 左･上が外 → 右･下が外 → 指定無し
            Click("mnuSetWallSide");
            // Lines[1] is the floor-1 wall from (0,6000) to (6000,6000); it is clicked at its
            // midpoint.
            LineObject wall = Dp.Lines[1];
            ClickAt(3000, 6000);
            Assert.Equal("左･上が外", wall.Info["Outside"]);
            ClickAt(3000, 6000);
            Assert.Equal("右･下が外", wall.Info["Outside"]);
            // Setting the outside face marks the Rcd's walls as changed.
            Assert.True(m_Rcd.WallChanged);
        }

        [Fact]
        public void SwitchingFloorsShowsOnlyThatFloorsMembers()
        {
            Model();
            // Joins layer and code of the visible points and lines, in list order.
            Func<string> shown = () => string.Join(" ", Members(Dp.Points.Cast<PointObject>().Where(Dp.Points.IsVisible).Concat<DrawingObject>(Dp.Lines.Cast<LineObject>().Where(Dp.Lines.IsVisible))));
            // Floor 1 shows its column and the wall; the floor-2 column and the beam are hidden.
            Assert.Equal("Column_1 C1 Wall_1 W18", shown());
            Field<ComboBox>(m_Frm, "cboFloor").Text = "2";
            Assert.Equal("Column_2 C1 Beam_2 G1", shown());
        }

        [Fact]
        public void ALayerCheckBoxRepaintsThePlanWithoutItsLayer()
        {
            Model();
            // Counts Paint events so the test can tell that unchecking the box repainted the
            // panel.
            int painted = 0;
            Dp.Paint += (s, e) => painted++;
            Application.DoEvents();
            // Screen area of the 600 mm column around the origin, from ConvertToUcs.
            Rectangle column = Dp.ConvertToUcs(new RectangleF(-300, 300, 600, 600));
            Func<int> red = () =>
            {
                Bitmap image = (Bitmap)Dp.GetImage();
                // Counts pixels exactly equal to the column's red inside that area in the panel's
                // image.
                return Enumerable.Range(column.Left, column.Width).Sum(x => Enumerable.Range(column.Top, column.Height).Count(y => image.GetPixel(x, y).ToArgb() == Color.Red.ToArgb()));
            };
            // Before the change the column is drawn, so red pixels exist.
            Assert.NotEqual(0, red());

            painted = 0;
            Field<CheckBox>(m_Frm, "chkColumn").Checked = false;
            Application.DoEvents();
            // The check box caused at least one repaint, and the column's red is gone from its
            // area.
            Assert.NotEqual(0, painted);
            Assert.Equal(0, red());
        }

        [Fact]
        public void SearchByCodeGoesToTheMembersFloorAndMarksIt()
        {
            Model();
            Field<ToolStripTextBox>(m_Frm, "ttbSearch").Text = "G1";
            // G1 exists only on floor 2, so the message names the 2nd floor.
            Assert.Equal(new[] { "2階に指定したﾒﾝﾊﾞｰが見つかりました。" }, Answer(() => Click("tbtSearch")));
            Assert.Equal("2", Field<ComboBox>(m_Frm, "cboFloor").Text);
            // The found member is marked with a single text object on its layer showing its code.
            Assert.Equal("Beam_2 G1", Dp.Strings.Cast<StringObject>().Select(t => t.Layer + " " + t.Text).Single());
        }

        [Fact]
        public void MeasuringShowsTheDistanceOfTwoPoints()
        {
            Model();
            Click("mnuDistanceFromPtoP");
            ClickAt(0, 0);
            ClickAt(6000, 0);
            // Two clicks on (0,0) and (6000,0) give a distance of 6000 mm, shown in the tool tip
            // on the panel.
            Assert.Equal("2点間距離 = 6000 mm", Field<ToolTip>(m_Frm, "tip").GetToolTip(Dp));
        }

        [Fact]
        public void UndoAndRedoAGroupMove()
        {
            Model();
            Click("rdoColumn");
            Click("btnEdit");
            // 範囲の移動(Undoとともにメニューは非表示)
            Dp.Mode = ModeEnum.Move;
            // The box from (-500,-500) to (500,500) encloses the floor-1 column at the origin,
            // which moves by 1000 in x.
            Answer(() => Drag(-500, -500, 500, 500), Ok("txtX", "1000", "txtY", "0"));
            Func<float> x = () => Dp.Points.Cast<PointObject>().Single(p => p.Layer == "Column_1").X;
            Assert.Equal(1000f, x());
            // Undo and Redo go through their handlers because their menus are hidden as well.
            Handle("mnuUndo_Click");
            Assert.Equal(0f, x());
            Handle("mnuRedo_Click");
            Assert.Equal(1000f, x());
        }

        [Fact]
        public void MoveCopyAndDeleteAFramedText()
        {
            Model();
            // Text "A1" on floor 1's text layer at (3000,3000).
            Dp.Strings.Add(new StringObject("A1", new PointF(3000, 3000), 0, new Font("ＭＳ ゴシック", 9f), Color.Black, "Text_1"));
            Answer(() => Click("rdoText"));
            Click("btnMove");
            // The box around (3000,3000) selects the text, which moves by (1000,-500) to
            // (4000,2500).
            Answer(() => Drag(2500, 2500, 3500, 3500), Ok("txtX", "1000", "txtY", "-500"));
            Click("btnCopy");
            // This box, from (3500,2000) to (4500,3000), holds only the moved text; the copy lands
            // 1000 higher at (4000,3500).
            Answer(() => Drag(3500, 2000, 4500, 3000), Ok("txtX", "0", "txtY", "1000"));
            Assert.Equal(new[] { "A1 4000,2500", "A1 4000,3500" }, Dp.Strings.Cast<StringObject>().Select(t => t.Text + " " + t.Point.X + "," + t.Point.Y));
            Click("btnDelete");
            // The same box now selects only the original at (4000,2500), and it is deleted.
            Answer(() => Drag(3500, 2000, 4500, 3000));
            Assert.Equal("A1 4000,3500", Dp.Strings.Cast<StringObject>().Select(t => t.Text + " " + t.Point.X + "," + t.Point.Y).Single());
        }

        [Fact]
        public void EditATextByClickingOnItsLetters()
        {
            Model();
            Dp.Strings.Add(new StringObject("ABCDEF", new PointF(3000, 3000), 0, new Font("ＭＳ ゴシック", 9f), Color.Black, "Text_1"));
            // Reset so the final assertion shows the edit itself set the changed flag.
            Dp.Changed = false;
            Answer(() => Click("rdoText"));
            Click("btnEdit");
            // 挿入点(左上)から右へ20、下へ8ピクセルの文字の上をクリックし、入力ボックスで書き換える
            Answer(() => ClickAt(3000 + Dp.ConvertToWcs(20), 3000 - Dp.ConvertToWcs(8)), f =>
            {
                // The edit box opens with the current text, which is replaced and confirmed with
                // OK.
                Assert.Equal("ABCDEF", f.Controls.OfType<TextBox>().Single().Text);
                f.Controls.OfType<TextBox>().Single().Text = "X1";
                f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            });
            Assert.Equal("X1", Dp.Strings[0].Text);
            Assert.True(Dp.Changed);
        }

        [Fact]
        public void ABeamPlacedThroughItsWindowIsDrawnInTheElevationAtItsLevelAndEditedWithUpdate()
        {
            // Unlike Model, only the sections are loaded, so the beam is placed through its
            // window.
            Show();
            Click("btnAdd");
            Click("rdoBeam");
            Input(Window("Beam"), "cboCode", "G1", "cboKind", "大梁", "cboStart", "2", "cboEnd", "2");
            ClickAt(0, 0);
            ClickAt(6000, 0);
            // 追加で作った画面が編集でも使われ、更新を押せる
            Click("btnEdit");
            // Clicking the beam's midpoint in edit mode loads it into the same beam window.
            ClickAt(3000, 0);
            // The update button shows that the add window is reused for editing.
            Assert.True(Window("Beam").Controls.Find("btnUpdate", true)[0].Visible);

            // X1通りは梁の端が、Y1通りは梁が載る
            Assert.Empty(Answer(() => Click("mnuElevation")));
            // The elevation window is kept in a field of the main form once opened.
            frmElevation frm = Field<frmElevation>(m_Frm, "m_FormElevation");
            ComboBox cbo = Field<ComboBox>(frm, "cboBaseLine");
            // Each grid-line choice redraws the elevation; no message box may appear.
            Assert.Empty(Answer(() => cbo.SelectedItem = "X1"));
            Assert.Empty(Answer(() => cbo.SelectedItem = "Y1"));
            // Corner points of the beam's polygons on its layer, keeping only those with a
            // non-empty Tag.
            PointF[] beam = frm.Dp.Polygons.Cast<PolygonObject>().Where(p => p.Layer == "Beam_1" && p.Tag != string.Empty).SelectMany(p => p.Points).ToArray();
            // 2階(3500)に載る梁成700の梁
            Assert.Equal(new[] { 2800f, 3500f }, new[] { beam.Min(p => p.Y), beam.Max(p => p.Y) });
        }

        /// <summary>ファイルを最近使用したファイルの先頭にし、ファイルメニューを開いてそれを選ぶ</summary>
        private List<string> OpenRecent(string file, Action<Form> answer = null)
        {
            // Removing first keeps the file from being listed twice.
            m_Rcd.RecentFiles.Remove(file);
            m_Rcd.RecentFiles.Add(file);
            ToolStripMenuItem mnuFile = Field<ToolStripMenuItem>(m_Frm, "mnuFile");
            // Opening and closing the File menu rebuilds the recent-file items, which the
            // assertion then checks.
            mnuFile.ShowDropDown();
            mnuFile.HideDropDown();
            // The most recently added file sits in the first recent item, whose Tag holds its
            // path.
            Assert.Equal(file, Field<ToolStripMenuItem>(m_Frm, "mnuRecentFile0").Tag);
            // The item is clicked under Answer because opening a file may show dialogs.
            return Answer(() => Click("mnuRecentFile0"), answer);
        }

        /// <summary>ファイルダイアログ(Mono)にファイル名を入れて開く・保存を押す</summary>
        private Action<Form> FileName(string dialog, string file, Form frm = null)
        {
            // Runs as the answer to the file dialog opened by the command.
            return f =>
            {
                // The dialog is a private field of the given form, or of the main form when none
                // is given.
                FileDialog fd = Field<FileDialog>(frm ?? m_Frm, dialog);
                // Reads private fields of FileDialog by name to type the file name and press its
                // open or save button.
                Func<string, object> get = name => typeof(FileDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fd);
                ((ComboBox)get("fileNameComboBox")).Text = file;
                ((Button)get("openSaveButton")).PerformClick();
            };
        }

        [Fact]
        public void SavedRcdsOpensAgainWithItsMembersSectionsAndJobInformation()
        {
            string file = Path.Combine(Path.GetTempPath(), "MainWindowTests.rcds");
            // Deleting beforehand means the later File.Exists check proves this save wrote the
            // file.
            File.Delete(file);
            Model();
            // Job information is saved and must be read back.
            Dp.JobInfo.Set("JobTitle", "テスト");
            Answer(() => Click("mnuSave"), FileName("sfd", file));
            Assert.True(File.Exists(file));

            // A new project clears the sections, so the values read later must come from the file.
            Answer(() => Click("mnuNew"));
            Assert.Empty(m_Rcd.SecBeams);
            Answer(() => Click("mnuOpen"), FileName("ofd", file));
            // Members, sections, job title and floors all come back from the saved file.
            Assert.Equal(new[] { "Column_1 C1", "Column_2 C1" }, Members(Dp.Points.Cast<PointObject>()));
            Assert.Equal(new[] { "Beam_2 G1", "Wall_1 W18" }, Members(Dp.Lines.Cast<LineObject>()));
            Assert.Equal(new[] { "C1", "G1", "W18", "S1", "F1" }, new[] { m_Rcd.SecColumns[0].Name, m_Rcd.SecBeams[0].Name, m_Rcd.SecWalls[0].Name, m_Rcd.SecSlabs[0].Name, m_Rcd.SecFootings[0].Name });
            Assert.Equal("テスト", Dp.JobInfo["JobTitle"]);
            Assert.Equal(new object[] { "2", "1" }, Field<ComboBox>(m_Frm, "cboFloor").Items.Cast<object>());
            // The title shows the file name without its extension.
            Assert.EndsWith("：MainWindowTests", m_Frm.Text);
            File.Delete(file);
        }

        [Fact]
        public void StBridgeImportAddsMembersAndSectionsAndRefusesAnotherVersion()
        {
            string file = Path.Combine(Path.GetTempPath(), "MainWindowTests.stb");
            // StbTests holds a private static ST-Bridge model text with a version in {0} and extra
            // content in {1}.
            string model = (string)typeof(StbTests).GetField("Model", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            File.WriteAllText(file, string.Format(model, "2.0.2", ""));
            Show();
            // Ok() with no values just confirms the import dialog.
            OpenRecent(file, Ok());
            Assert.Equal(new[] { "X1", "X2", "Y1", "Y2" }, Dp.BaseLines.Select(l => l.Name));
            Assert.Equal(new object[] { "2", "1" }, Field<ComboBox>(m_Frm, "cboFloor").Items.Cast<object>());
            Assert.Contains("Column_1 C1", Members(Dp.Points.Cast<PointObject>()));
            Assert.Contains("Beam_2 G1", Members(Dp.Lines.Cast<LineObject>()));
            Assert.Equal("G1", m_Rcd.SecBeams.Single().Name);

            File.WriteAllText(file, string.Format(model, "1.4.00", ""));
            // An unsupported version is refused with a message that starts with that version.
            Assert.StartsWith("ﾊﾞｰｼﾞｮﾝ 1.4.00は読み込めません。", OpenRecent(file, Ok()).Single());

            // 三角形のスラブも取り込まれる
            File.WriteAllText(file, string.Format(model, "2.0.2", "").Replace("5 6 8 7", "5 6 8"));
            OpenRecent(file, Ok());
            // The triangular slab lands on floor 2's slab layer with code S1.
            Assert.Equal("S1", Dp.Polygons.SearchByLayer("Slab_2").Cast<PolygonObject>().Single().Info["Code"]);
            File.Delete(file);
        }

        [Fact]
        public void SummaryListsAWallAndASlabPlacedThroughTheirWindowsOnTheirFloors()
        {
            Show();
            // A slab thickness of 150 is needed for the volume in the summary.
            m_Rcd.SecSlabs[0].t = 150;
            Click("btnAdd");
            Click("rdoWall");
            // The top offset "上" is not a number.
            Input(Window("Wall"), "cboCode", "W18", "cboBottom", "1", "cboTop", "2", "txtTop", "上");
            // 上端の高さが数値でなければ壁は置かれない
            Assert.Equal(new[] { "入力に不備があります。" }, Answer(() => { ClickAt(0, 0); ClickAt(6000, 0); }));
            // With a numeric offset the same two clicks place the wall.
            Input(Window("Wall"), "txtTop", "0");
            ClickAt(0, 0);
            ClickAt(6000, 0);
            Click("rdoSlab");
            // Offset -50 from level 2; the summary checked below does not depend on it.
            Input(Window("Slab"), "cboCode", "S1", "cboDirection", "水平", "cboLevel", "2", "txtLevel", "-50");
            Drag(0, 0, 6000, 5000);
            // 定着を開いたまま端部を開くと、定着は閉じる
            Assert.Empty(Answer(() => { foreach (string menu in new[] { "ctmFix", "ctmEdge" }) Field<ToolStripMenuItem>(Window("Slab"), menu).PerformClick(); }));
            // Opening the edge window disposes the anchorage window.
            Assert.True(Field<Form>(Window("Slab"), "m_FormFix").IsDisposed);
            // スラブを2階へ移す
            Click("btnEdit");
            Answer(() => Click("mnuChangeFloor"));
            // The slab's centre (3000,2500) is clicked and its floor set to 2.
            Answer(() => ClickAt(3000, 2500), Ok("cboFloor", "2"));

            Assert.Empty(Answer(() => Click("mnuSummary")));
            // The summary grid is bound to a DataView, read row by row.
            DataView shown = (DataView)Field<FlexGridEx>(m_Frm.OwnedForms.OfType<frmSummary>().Single(), "fg").DataSource;
            // 壁 6m×高さ3.5m×厚さ0.18m、スラブ 6m×5m×厚さ0.15m
            Assert.Equal(new[] { "2 ｽﾗﾌﾞ S1 4.5", "1 壁 W18 3.78" }, shown.Cast<DataRowView>().Select(r => r["Floor"] + " " + r["Member"] + " " + r["Code"] + " " + Math.Round(Convert.ToDouble(r["SumVolume"]), 3)));
        }

        [Fact]
        public void OverwritingAnStBridgeFileOpenedFromTheRecentListKeepsTheStbAndReopensAtItsExtent()
        {
            string file = Path.Combine(Path.GetTempPath(), "MainWindowTests_Recent.stb");
            string rcds = Path.ChangeExtension(file, ".rcds");
            // Model text with version 2.0.2 and no extra content, kept to compare the file
            // afterwards.
            string model = string.Format((string)typeof(StbTests).GetField("Model", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null), "2.0.2", "");
            File.WriteAllText(file, model);
            File.Delete(rcds);
            Show();
            OpenRecent(file, Ok());
            // Overwriting after an ST-Bridge import asks for a file name and saves an .rcds next
            // to it.
            Answer(() => Click("mnuOverWrite"), FileName("sfd", rcds));
            // The imported ST-Bridge file is left byte for byte as it was.
            Assert.Equal(model, File.ReadAllText(file));
            Assert.True(File.Exists(rcds));
            // 起動し直した画面で開いても、インポートした時のグリッド(全画面表示の範囲)になる
            using (frmDesigner reopened = new frmDesigner(m_Rcd))
            {
                reopened.Show();
                // The file dialog belongs to the new form, so it is passed to FileName.
                Answer(() => Field<ToolStripMenuItem>(reopened, "mnuOpen").PerformClick(), FileName("ofd", rcds, reopened));
                DrawingPanel dp = Field<DrawingPanel>(reopened, "dp");
                // The reopened drawing has the same grid spacing as the one that imported the
                // file.
                Assert.Equal(new[] { Dp.XGrid, Dp.YGrid }, new[] { dp.XGrid, dp.YGrid });
            }
            // 保存が書いて残すXMLも消す
            foreach (string f in new[] { file, rcds, Path.ChangeExtension(file, ".xml"), Path.ChangeExtension(file, null) + "_sec.xml" }) File.Delete(f);
        }
    }
}
