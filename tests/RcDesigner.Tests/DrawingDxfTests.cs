using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using SYRALIO;
using Xunit;

namespace RcDesigner.Tests
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel. RunOutput scans Application.OpenForms
    /// and answers any new form it finds, so this matters.
    /// </summary>
    [Collection("Forms")]
    public class DrawingDxfTests
    {
        /// <summary>
        /// 階1(0)、2(3500)。通り芯X1(x=0)、X2(x=6000)、Y1(y=0)、Y2(y=5000)。1階の柱C1 4本(600角、主筋12本)、
        /// 1階の基礎梁FG1と2階の梁G1 各4本(300x600)、2階のスラブS1
        /// </summary>
        private static DrawingPanel SmallModel(Rcd rcd)
        {
            rcd.SetFloorList("2,3500,一般階|1,0,一般階");
            SecColumn sec = new SecColumn { Name = "C1", Floor = "1", Size = new SizeF(600, 600) };
            sec.Ks = sec.Ke = sec.Kn = sec.Kw = 40;
            sec.Bar.MainBar = new Rebar("D25", "SD345");
            // Four bars on each X and Y face, with the corners shared, make 12 main bars per
            // column. The plan test expects 4 columns x 12 = 48 rebar circles.
            sec.Bar.NofMainX1 = sec.Bar.NofMainY1 = 4;
            sec.Bar.BandBar = new Rebar("D13", "SD295");
            rcd.SecColumns.Add(sec);

            DrawingPanel dp = new DrawingPanel();
            string[] names = { "X1", "X2", "Y1", "Y2" };
            for (int i = 0; i < 4; i++)
            {
                // i = 0..3 gives 0, 6000, 0, 5000. X1 and X2 run vertically at x = 0 and 6000, and
                // Y1 and Y2 run horizontally at y = 0 and 5000, each reaching 1000 past the model.
                float c = (i % 2) * (i < 2 ? 6000 : 5000);
                PointF sp = i < 2 ? new PointF(c, -1000) : new PointF(-1000, c);
                PointF ep = i < 2 ? new PointF(c, 6000) : new PointF(7000, c);
                dp.BaseLines.Add(new LineObject(sp, ep, names[i], Color.SkyBlue, 1, DashStyle.DashDot, "BaseLine"));
            }
            PointF[] p = { new PointF(0, 0), new PointF(6000, 0), new PointF(6000, 5000), new PointF(0, 5000) };
            for (int i = 0; i < 4; i++)
            {
                PointObject column = new PointObject(p[i], "", PointShapeEnum.Rectangle, new SizeF(600, 600), Color.Red, 1, DashStyle.Solid, "Column_1");
                column.Info.Set("Code", "C1");
                column.Info.Set("SZ", 0f);
                column.Info.Set("EZ", 3500f);
                dp.Points.Add(column);
                foreach (string floor in new[] { "1", "2" })
                {
                    // p[(i + 1) % 4] closes the square, so column 3 joins column 0. Each side gets
                    // one FG1 at level 0 and one G1 at 3500, 8 lines in all.
                    LineObject beam = new LineObject(p[i], p[(i + 1) % 4], "", Color.Blue, 1, DashStyle.Solid, "Beam_" + floor);
                    beam.Thickness = 300;
                    beam.Info.Set("Code", floor == "1" ? "FG1" : "G1");
                    beam.Info.Set("Size", "300x600");
                    beam.Info.Set("SZ", floor == "1" ? 0f : 3500f);
                    beam.Info.Set("EZ", floor == "1" ? 0f : 3500f);
                    dp.Lines.Add(beam);
                }
            }
            PolygonObject slab = new PolygonObject(p, "", Color.Purple, 1, DashStyle.Solid, "Slab_2");
            slab.Info.Set("Code", "S1");
            dp.Polygons.Add(slab);
            return dp;
        }

        /// <summary>
        /// 小さなﾓﾃﾞﾙの配筋図の出力を全ての図面(input があれば画面への入力の後)にOKで実行し(STAｽﾚｯﾄﾞ)、開いた画面に答える(上書き確認はいいえ、他はOK)。答えた画面の型名を返す
        /// </summary>
        /// <remarks>
        /// frmDrawingは図枠をApplication.StartupPath\Templateから読むので、ﾃｽﾄﾎｽﾄの場所に無い図枠をﾃｽﾄの出力先から置き、後で消す。
        /// </remarks>
        private static List<string> RunOutput(string folder, Action<frmDrawing> input = null)
        {
            List<string> answered = new List<string>();
            string template = Path.Combine(Application.StartupPath, "Template");
            // Whether the folder existed is kept so that the finally block removes only a folder
            // this run made, and only when it is empty.
            bool created = !Directory.Exists(template);
            Directory.CreateDirectory(template);
            List<string> copied = new List<string>();
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Template"), "A3_*.dxf"))
            {
                string to = Path.Combine(template, Path.GetFileName(file));
                // An existing template is left alone and not listed, so the cleanup never deletes
                // a file the test did not copy.
                if (File.Exists(to)) continue;
                File.Copy(file, to);
                copied.Add(to);
            }
            try
            {
                SettingsFormTests.RunSta(() =>
                {
                    using (Rcd rcd = new Rcd { RecentOutputFolder = folder })
                    using (DrawingPanel dp = SmallModel(rcd))
                    using (frmDrawing f = new frmDrawing(rcd, dp))
                    using (Timer t = new Timer { Interval = 200 })
                    {
                        // 他のﾃｽﾄが開いたままにした画面は答えない
                        Form[] before = Application.OpenForms.Cast<Form>().ToArray();
                        // A Windows Forms timer ticks on this thread's message loop, which keeps
                        // running inside a modal dialog. Dialogs opened from the OK click below
                        // are therefore answered within about 200 ms.
                        t.Tick += (s, e) =>
                        {
                            // The form under test and the progress form are not dialogs to answer,
                            // so they are skipped.
                            foreach (Form o in Application.OpenForms.Cast<Form>().Where(o => !(o is frmDrawing) && !(o is frmWaiting) && !before.Contains(o)).ToList())
                            {
                                answered.Add(o.GetType().Name);
                                // Answering No here is what keeps the existing file in the
                                // overwrite test.
                                if (o is frmOverWrite) ((Button)o.Controls["btnNo"]).PerformClick();
                                else o.DialogResult = DialogResult.OK;
                            }
                        };
                        t.Start();
                        f.Show();
                        input?.Invoke(f);
                        ((Button)f.Controls["btnOk"]).PerformClick();
                    }
                });
            }
            finally
            {
                copied.ForEach(File.Delete);
                if (created && Directory.GetFileSystemEntries(template).Length == 0) Directory.Delete(template);
            }
            return answered;
        }

        /// <summary>
        /// DXFをｸﾞﾙｰﾌﾟｺｰﾄﾞと値の組で読み、ｾｸｼｮﾝが全て閉じてEOFで終わることを確かめ、ENTITIESの図形(ｺｰﾄﾞ→値、0は種類)を返す
        /// </summary>
        private static List<Dictionary<int, string>> ReadEntities(string file)
        {
            string[] lines = File.ReadAllLines(file, Encoding.GetEncoding(932));
            List<string> sections = new List<string>();
            List<Dictionary<int, string>> entities = new List<Dictionary<int, string>>();
            string open = null;
            // The file is read as pairs of lines, group code then value. An odd last line is
            // ignored.
            for (int i = 0; i + 1 < lines.Length; i += 2)
            {
                int code = int.Parse(lines[i].Trim());
                string value = lines[i + 1].Trim();
                // The section name is the value of the pair after SECTION, at lines[i + 3]. A
                // SECTION while another is open fails the test.
                if (code == 0 && value == "SECTION") { Assert.Null(open); open = lines[i + 3].Trim(); sections.Add(open); }
                else if (code == 0 && value == "ENDSEC") { Assert.NotNull(open); open = null; }
                else if (open == "ENTITIES" && code == 0) entities.Add(new Dictionary<int, string> { { 0, value } });
                else if (open == "ENTITIES" && entities.Count > 0) entities.Last()[code] = value;
            }
            Assert.Null(open);
            Assert.Equal("EOF", lines.Last(l => l.Trim() != string.Empty).Trim());
            Assert.Equal(new[] { "HEADER", "TABLES", "BLOCKS", "ENTITIES" }, sections);
            return entities;
        }

        /// <summary>一時ﾌｫﾙﾀﾞで test を実行し、後で消す</summary>
        private static void InTempFolder(Action<string> test)
        {
            string folder = Path.Combine(Path.GetTempPath(), "DrawingDxfTests." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try { test(folder); }
            finally { Directory.Delete(folder, true); }
        }

        private static float F(string value)
        {
            return float.Parse(value, CultureInfo.InvariantCulture);
        }

        /// <summary>層の文字</summary>
        private static List<string> Texts(List<Dictionary<int, string>> es, string layer)
        {
            // Group code 8 is the layer and code 1 is the text string.
            return es.Where(e => e[0] == "TEXT" && e[8] == layer).Select(e => e[1]).ToList();
        }

        /// <summary>層のﾎﾟﾘﾗｲﾝの頂点のX座標の幅</summary>
        private static List<float> PolylineWidths(List<Dictionary<int, string>> es, string layer)
        {
            List<float> widths = new List<float>();
            for (int i = 0; i < es.Count; i++)
            {
                if (es[i][0] != "POLYLINE" || es[i][8] != layer) continue;
                // Vertices are separate entities that follow their POLYLINE, and code 10 is X. A
                // POLYLINE with no vertex after it makes Max throw.
                List<float> xs = es.Skip(i + 1).TakeWhile(e => e[0] == "VERTEX").Select(e => F(e[10])).ToList();
                widths.Add(xs.Max() - xs.Min());
            }
            return widths;
        }

        [Fact]
        public void OutputWritesThePlanAndTheElevationSheetsAsDxfAtTheirScale()
        {
            InTempFolder(folder =>
            {
                // Only the folder is asked for; a message box would mean the run failed.
                Assert.Equal(new[] { "DialogForm" }, RunOutput(folder));

                // A 6 m x 5 m model fits A3 at 1/50: the frame is 420 mm x 50 wide and texts are 2.5 mm x 50 high.
                List<Dictionary<int, string>> plan = ReadEntities(Path.Combine(folder, "1階伏図.dxf"));
                Assert.Equal(new[] { "X1", "X2", "Y1", "Y2" }, Texts(plan, "BaseLine").OrderBy(s => s));
                Assert.Equal(new[] { "C1", "C1", "C1", "C1", "FG1", "FG1", "FG1", "FG1" }, Texts(plan, "Code").OrderBy(s => s));
                Assert.Contains(21000f, PolylineWidths(plan, "Frame"));
                Assert.All(plan.Where(e => e[0] == "TEXT" && e[8] != "Frame"), e => Assert.Equal("125", e[40]));
                Assert.Equal(new[] { 600f, 600f, 600f, 600f }, PolylineWidths(plan, "Column"));
                // 4 columns x 12 main bars = 48 circles.
                Assert.Equal(48, plan.Count(e => e[0] == "CIRCLE" && e[8] == "Rebar"));
                Assert.Equal(new[] { "5000", "6000" }, plan.Where(e => e[0] == "DIMENSION").Select(e => e[1]).OrderBy(s => s));
                // Grid lines with equal start and end X (codes 10 and 11) are the vertical ones,
                // X1 and X2, which stand 6000 apart.
                List<float> gridX = plan.Where(e => e[0] == "LINE" && e[8] == "BaseLine" && e[10] == e[11]).Select(e => F(e[10])).ToList();
                Assert.Equal(6000f, gridX.Max() - gridX.Min());

                // Along X1 the elevation runs over Y: columns 600 wide from 0 to 3500, beams on both floors, level lines.
                List<Dictionary<int, string>> elevation = ReadEntities(Path.Combine(folder, "X1通り軸組図.dxf"));
                // Ordinal order keeps the level marks after the ASCII names whatever the current
                // culture.
                Assert.Equal(new[] { "Y1", "Y2", "▽1FL", "▽2FL" }, Texts(elevation, "BaseLine").OrderBy(s => s, StringComparer.Ordinal));
                Assert.Equal(new[] { "1C1", "1C1", "1FG1", "2G1" }, Texts(elevation, "Code").OrderBy(s => s));
                Assert.Equal(new[] { 600f, 600f }, PolylineWidths(elevation, "Column"));
                Assert.Equal(new[] { "3500", "5000" }, elevation.Where(e => e[0] == "DIMENSION").Select(e => e[1]).OrderBy(s => s));
                // C1's 4 main bar positions across Y on each of the two columns, each bar from 0 to 3500.
                List<Dictionary<int, string>> bars = elevation.Where(e => e[0] == "LINE" && e[8] == "Rebar").ToList();
                Assert.Equal(8, bars.Count);
                Assert.All(bars, e => Assert.Equal(3500f, F(e[21]) - F(e[20])));
            });
        }

        [Fact]
        public void TheOutputColumnTakesACheck_AndOnlyTheCheckedSheetIsWritten()
        {
            InTempFolder(folder =>
            {
                // LinkLabel has no PerformClick, so the protected Control.OnClick is invoked by
                // reflection to raise the link's Click.
                RunOutput(folder, f =>
                {
                    // 全てﾁｪｯｸｵﾌの後、X1通りの行の出力のﾁｪｯｸﾎﾞｯｸｽをｸﾘｯｸする
                    typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f.Controls["lnkCheckOff"], new object[] { EventArgs.Empty });
                    FlexGridEx fg = (FlexGridEx)f.Controls["fg"];
                    DataGridView grid = fg;
                    // FlexGridEx rows count from 1 with a header at 0, one ahead of the
                    // DataGridView rows. Its row r is therefore grid.Rows[r - 1], and its column 5
                    // is grid column 4.
                    int row = Enumerable.Range(1, fg.Rows.Count - 1).Single(r => fg[r, "Title"].ToString() == "X1通り軸組図");
                    Assert.IsAssignableFrom<DataGridViewCheckBoxCell>(grid.Rows[row - 1].Cells[4]);
                    SettingsFormTests.ClickCell(fg, row, 5, MouseButtons.Left);
                    Application.DoEvents();
                    Assert.Equal(true, fg[row, "Output"]);

                    // 次の行の出力へ移っても、列は横にずれない
                    grid.CurrentCell = grid.Rows[row].Cells[4];
                    Assert.Equal((0, 0), (grid.FirstDisplayedScrollingColumnIndex, grid.HorizontalScrollingOffset));
                });
                // A single file shows that every other sheet stayed unchecked.
                Assert.Equal(new[] { "X1通り軸組図.dxf" }, Directory.GetFiles(folder).Select(Path.GetFileName));
            });
        }

        [Fact]
        public void ASheetWhoseFileExistsAsksToOverwrite_AndNoKeepsTheOldFile()
        {
            InTempFolder(folder =>
            {
                string old = Path.Combine(folder, "X1通り軸組図.dxf");
                File.WriteAllText(old, "old");
                // The folder dialog comes first, then the overwrite prompt for the existing file
                // only. No keeps "old", while X2 is still written.
                Assert.Equal(new[] { "DialogForm", "frmOverWrite" }, RunOutput(folder));
                Assert.Equal("old", File.ReadAllText(old));
                Assert.True(File.Exists(Path.Combine(folder, "X2通り軸組図.dxf")));
            });
        }
    }
}
