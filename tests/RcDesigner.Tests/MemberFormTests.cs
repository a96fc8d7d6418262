/*
 * Builds a small plan in a DrawingPanel, with its sections in Rcd, then opens the member windows
 * on it and drives them as a user would. Text goes into named controls, private handlers are
 * invoked by reflection, and private fields such as the elevation panel are read out. Each test
 * then checks what the handlers wrote back into the plan objects' Info or Opens and the Rcd change
 * flags. For the elevation it also checks which polygons are drawn where and which window a click
 * opens.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SYRALIO;
using Xunit;

namespace RcDesigner.Tests
{
    /// <summary>
    /// 部材フォーム(柱、壁開口、定着、軸組)。フォームは平面図から開くときと同じく Rcd と平面図で作り、
    /// ボタンとパネルのイベントはフォームのハンドラを呼ぶ
    /// </summary>
    public class MemberFormTests
    {
        /// <summary>
        /// 階1(0)、2(3500)。通り芯X1(x=0)上に1階の柱C1(600角)2本(y=0、6000)、2階の梁G1(300x700)、1階の壁W18
        /// </summary>
        private static DrawingPanel SmallModel(Rcd rcd)
        {
            // Floors are separated by '|' as name, level and kind; the column test below adds its
            // offsets to these levels, with floor 2 at 3500.
            rcd.SetFloorList("2,3500,一般階|1,0,一般階");
            rcd.SecColumns.Add(new SecColumn { Id = 1, Name = "C1", Floor = "1", Size = new SizeF(600, 600) });
            rcd.SecBeams.Add(new SecBeam { Id = 2, Name = "G1", Floor = "2", Size = new SizeF(300, 700), Bar = new BarBeam { MainBar = new Rebar("D22", "SD345") } });
            rcd.SecWalls.Add(new SecWall { Id = 3, Name = "W18", t = 180 });

            DrawingPanel dp = new DrawingPanel();
            dp.BaseLines.Add(new LineObject(new PointF(0, -1000), new PointF(0, 7000), "X1", Color.SkyBlue, 1, DashStyle.DashDot, "BaseLine"));
            for (int i = 0; i < 2; i++)
            {
                // The columns stand on X1 at y 0 and y 6000 and get Ids 1 and 2.
                PointObject column = new PointObject(new PointF(0, 6000 * i), "", PointShapeEnum.Square, new SizeF(600, 600), Color.Red, 1, DashStyle.Solid, "Column_1");
                column.Id = i + 1;
                SetInfo(column, "Code", "C1", "Floor", "1", "SZ", 0, "EZ", 3500);
                dp.Points.Add(column);
            }
            // The beam and the wall both run along X1 from y 0 to 6000 with Ids 3 and 4; Lines[0]
            // is the beam and Lines[1] is the wall.
            dp.Lines.Add(Member("Beam_2", 3, 300, "Code", "G1", "Floor", "2", "SZ", 3500, "EZ", 3500, "Size", "300x700"));
            dp.Lines.Add(Member("Wall_1", 4, 180, "Code", "W18", "Z0", 0, "Z1", 0, "Z2", 2800, "Z3", 2800));
            return dp;
        }

        private static LineObject Member(string layer, int id, float thickness, params object[] keyValues)
        {
            // Every member line lies on X1 from (0, 0) to (0, 6000).
            LineObject line = new LineObject(new PointF(0, 0), new PointF(0, 6000), "", Color.Blue, 1, DashStyle.Solid, layer);
            line.Id = id;
            line.Thickness = thickness;
            SetInfo(line, keyValues);
            return line;
        }

        private static void SetInfo(DrawingObject obj, params object[] keyValues)
        {
            // The arguments come in pairs of key then value; each key must be a string and the
            // count must be even.
            for (int i = 0; i < keyValues.Length; i += 2) obj.Info.Set((string)keyValues[i], keyValues[i + 1]);
        }

        private static T Field<T>(object frm, string name)
        {
            // Reads a private instance field by name; GetField returns null for an unknown name,
            // which then fails on GetValue.
            return (T)frm.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
        }

        private static void Handle(object frm, string handler, object sender, EventArgs e)
        {
            // Calls a private handler with the given sender and arguments; any exception it throws
            // comes back wrapped in TargetInvocationException.
            frm.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { sender, e });
        }

        private static void SetText(Form frm, params string[] nameTexts)
        {
            // Find searches nested containers and the first match gets the text; a name that is
            // not found fails on [0].
            for (int i = 0; i < nameTexts.Length; i += 2) frm.Controls.Find(nameTexts[i], true)[0].Text = nameTexts[i + 1];
        }

        [Fact]
        public void ColumnAddedTakesTheWindowsValuesAndUpdateChangesThePoint()
        {
            using (Rcd rcd = new Rcd())
            using (DrawingPanel dp = SmallModel(rcd))
            using (frmColumn add = new frmColumn(rcd, dp, null))
            using (frmColumn edit = new frmColumn(rcd, dp, null))
            {
                // 追加: 平面図の点(1階のレイヤ)を渡して部材を受け取る
                SetText(add, "cboCode", "C1", "cboKind", "柱", "cboTop", "2", "txtTop", "0", "cboBottom", "1", "txtBottom", "-100",
                    "txtBandStart", "50", "txtAn", "0", "txtAe", "0", "txtAs", "0", "txtAw", "25");
                // Check validates the entered values before the form is used, and it must pass
                // here.
                Assert.True(add.Check());
                PointObject point = new PointObject(new PointF(6000, 0), "", PointShapeEnum.Square, new SizeF(500, 500), Color.Red, 1, DashStyle.Solid, "Column_1");
                // The plan point is handed in before Object is read; Object then returns the
                // column carrying the window's values.
                add.Point = point;
                PointObject column = add.Object;
                Assert.Equal(new[] { "C1", "柱", "1", "2|0", "1|-100", "25" },
                    new[] { "Code", "Kind", "Floor", "TopLevel", "BottomLevel", "AddWest" }.Select(k => column.Info[k].ToString()));
                // SZ is floor 1 at 0 plus -100, and EZ is floor 2 at 3500 plus 0.
                Assert.Equal(new[] { -100f, 3500f }, new[] { "SZ", "EZ" }.Select(k => Convert.ToSingle(column.Info[k])));
                // The size comes from section C1, 600 x 600, not from the point's 500 x 500.
                Assert.Equal(new SizeF(600, 600), column.Size);

                // 編集: 柱頭を2階-200にして更新すると点のInfoが変わる
                edit.Object = column;
                SetText(edit, "txtTop", "-200");
                Handle(edit, "btnUpdate_Click", null, EventArgs.Empty);
                Assert.Equal("2|-200", column.Info["TopLevel"]);
                // EZ follows the new top offset: 3500 - 200 = 3300.
                Assert.Equal(3300f, Convert.ToSingle(column.Info["EZ"]));
                Assert.True(rcd.ColumnChanged);

                // 柱頭が柱脚より下の場合は受け付けない
                SetText(edit, "cboTop", "1", "txtTop", "-200");
                // A top on floor 1 at -200 lies below the bottom on floor 1 at -100, so Check
                // fails.
                Assert.False(edit.Check());
            }
        }

        [Fact]
        public void WallOpeningAddedIsKeptInOpensAndInTheSavedFile()
        {
            // A fixed name in the temp folder; the file is deleted after the using block.
            string file = Path.Combine(Path.GetTempPath(), "MemberFormTests_Open.xml");
            using (Rcd rcd = new Rcd())
            using (DrawingPanel dp = SmallModel(rcd))
            using (frmWallOpen frm = new frmWallOpen(rcd, dp))
            using (DrawingPanel loaded = new DrawingPanel())
            {
                LineObject wall = dp.Lines[1];
                frm.Object = wall;
                // 縦補強筋2-D13(長さ1000)で、始端から1000、下端から500の位置に900x2000の矩形を描く
                frm.Controls.Find("nudVertical", true).OfType<NumericUpDown>().Single().Value = 2;
                SetText(frm, "cboVertical", "D13", "txtVertical", "1000", "cboStrength", "SD295");
                // This is the window's own elevation panel, read from its private field dp, where
                // the opening is drawn.
                DrawingPanel elevation = Field<DrawingPanel>(frm, "dp");
                elevation.Rectangles.Add(new RectangleObject(new PointF(1000, 500), new SizeF(900, 2000)));
                // The handler is called by hand with the new rectangle's index, as RectangleDrawn
                // would report it.
                Handle(frm, "dp_RectangleDrawn", elevation, new ObjectDrawnEventArgs(elevation.Rectangles.Count - 1));
                Handle(frm, "btnUpdate_Click", null, EventArgs.Empty);

                OpenObject open = Assert.Single(wall.Opens);
                // The Tag holds '|'-separated groups: first the shape and the edges it is measured
                // from, then 1000, 900, 500 and 2000 from the drawn rectangle, then the vertical
                // bars as entered (2, D13, SD295, 1000).
                Assert.Equal("矩形,壁始端,壁下端|1000,900,500,2000,0|2,D13,SD295,1000|0,,SD295,|0,,SD295,", open.Tag);
                // Start equals the rectangle's distance from the wall start.
                Assert.Equal(1000f, open.Start);
                Assert.True(rcd.WallChanged);

                dp.Save(file);
                loaded.Load(file, false, false);
                // The same Tag comes back from the file.
                Assert.Equal(open.Tag, Assert.Single(loaded.Lines[1].Opens).Tag);
            }
            File.Delete(file);
        }

        [Fact]
        public void FixSettingOnABeamSetsTheAnchorageOfThePickedEnd()
        {
            using (Rcd rcd = new Rcd())
            using (DrawingPanel dp = SmallModel(rcd))
            using (frmFixSetting frm = new frmFixSetting(rcd, dp, "梁"))
            {
                LineObject beam = dp.Lines[0];
                frm.BeamObject = beam;
                frm.Show();
                // 1行目(左端・上端)の形式を入力して登録する
                FlexGridEx fg = Field<FlexGridEx>(frm, "fg");
                // Row 1 of the grid is the left end, top bar.
                Assert.Equal("左端上端", fg[1, "Position"].ToString() + fg[1, "Part"]);
                fg[1, "Type"] = "L2";
                Handle(frm, "btnUpdate_Click", null, EventArgs.Empty);

                // "取合,Start,End,形式,a,b,c,補強筋"。左端は柱に取り合う
                Assert.Equal("柱,Start,End,L2,,,,", beam.Info["FixLeftTop"]);
                Assert.Equal("柱,Start,End,,,,,", beam.Info["FixRightTop"]);
                Assert.True(rcd.BeamChanged);
                frm.Close();
            }
        }

        [Fact]
        public void ElevationOfX1ShowsItsMembersAtTheirLevelsAndAClickOpensTheirWindows()
        {
            using (Rcd rcd = new Rcd())
            using (DrawingPanel dp = SmallModel(rcd))
            using (frmDesigner designer = new frmDesigner(rcd))
            using (frmElevation frm = new frmElevation(rcd, dp, designer))
            {
                frm.Show();
                // Selecting X1 and then calling the handler by hand redraws the elevation for that
                // base line.
                ComboBox cbo = Field<ComboBox>(frm, "cboBaseLine");
                cbo.SelectedItem = "X1";
                Handle(frm, "cboBaseLine_SelectedIndexChanged", cbo, EventArgs.Empty);

                // 縦の通り芯なので横軸は平面のY。高さは柱0～3500、梁3500からせい700、壁0～2800
                PolygonObject[] drawn = Enumerable.Range(0, frm.Dp.Polygons.Count).Select(i => frm.Dp.Polygons[i]).ToArray();
                Func<string, float[]> extent = layer =>
                {
                    // Polygons with an empty Tag are left out of the extents.
                    PointF[] ps = drawn.Where(p => p.Layer == layer && p.Tag != string.Empty).SelectMany(p => p.Points).ToArray();
                    return new[] { ps.Min(p => p.X), ps.Max(p => p.X), ps.Min(p => p.Y), ps.Max(p => p.Y) };
                };
                // The columns are 600 wide around y 0 and 6000, so they span -300 to 6300, and
                // they stand from SZ 0 to EZ 3500. The beam's top is at 3500 and its depth of 700
                // takes it down to 2800. The wall spans its Z values from 0 to 2800.
                Assert.Equal(new[] { -300f, 6300f, 0f, 3500f }, extent("Column_1"));
                Assert.Equal(new[] { 0f, 6000f, 2800f, 3500f }, extent("Beam_2"));
                Assert.Equal(new[] { 0f, 6000f, 0f, 2800f }, extent("Wall_1"));
                // 柱、梁、壁とその符号はレイヤ名の先頭(Column_など)で表示される
                Assert.All(drawn.Where(p => p.Tag != string.Empty), p => Assert.True(frm.Dp.Polygons.IsVisible(p), p.Layer));

                // 柱を選択するモードで柱をクリックすると、その柱でfrmColumnが開く
                Field<RadioButton>(frm, "rdoColumn").Checked = true;
                // (-150, 1000) lies inside the first column, which spans -300 to 300, and below
                // its top.
                Point click = frm.Dp.ConvertToUcs(new PointF(-150, 1000));
                // OnMouseDown and OnMouseUp are protected, so they are invoked by reflection at
                // the same screen point.
                foreach (string mouse in new[] { "OnMouseDown", "OnMouseUp" })
                    typeof(DrawingPanel).GetMethod(mouse, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm.Dp, new object[] { new MouseEventArgs(MouseButtons.Left, 1, click.X, click.Y, 0) });
                // The window opened by the click holds the column with Id 1, the one at y 0.
                Assert.Equal(1, Field<frmColumn>(frm, "m_FormColumn").Object.Id);

                // 梁を選択するモードで梁をクリックすると、その梁でfrmBeamが開く
                Handle(frm, "Mode_Changed", Field<RadioButton>(frm, "rdoBeam"), EventArgs.Empty);
                // The index in drawn is the index in frm.Dp.Polygons, since drawn was built in
                // that order.
                int index = Array.FindIndex(drawn, p => p.Layer == "Beam_2");
                Handle(frm, "dp_PolygonSelected", frm.Dp, new ObjectSelectedEventArgs(index));
                frmBeam beam = Field<frmBeam>(frm, "m_FormBeam");
                Assert.True(beam.Visible);
                // The beam window shows the plan beam, Id 3 with code G1.
                Assert.Equal(3, beam.Object.Id);
                Assert.Equal("G1", beam.Object.Info["Code"]);
            }
        }
    }
}
