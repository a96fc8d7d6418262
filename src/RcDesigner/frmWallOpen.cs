/*
 * Edits the openings of one wall as a front elevation. Setting Object runs DrawElevation, which
 * rebuilds the panel from the wall's Opens; the Add, Edit and Delete buttons switch the panel
 * mode; a drawn rectangle becomes an opening polygon through SetOpen; and while an opening is
 * selected, every input change reshapes it. Nothing reaches the wall until Update, which rebuilds
 * its Opens from the polygons on the "Open" layer, refreshes the plan panel and the elevation
 * form, and sets WallChanged. m_Flag is shared by the handlers and turns off the change handler
 * while the form fills its own inputs.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using SYRALIO;

namespace RcDesigner {
    /// <summary>
    /// 壁開口フォーム
    /// </summary>
    /// <remarks>
    /// Made like frmSlabOpen for a wall: the wall is drawn as an elevation whose origin is its
    /// start at its bottom level, the openings are rectangles on the "Open" layer, and Update
    /// writes them back into the wall's Opens. Each OpenObject keeps its data in its Tag as
    /// "矩形,壁始端,壁下端|A,W,T,H,angle|vertical|horizontal|diagonal", every bar group being
    /// "count,bar,strength,length", as the ST-Bridge import writes it.
    /// </remarks>
    public class frmWallOpen : Form {
        #region 変数

        Rcd m_Rcd = null;                                   // 構造データ
        DrawingPanel m_Dp = null;                           // 平面図のDPクラス
        frmElevation m_FormElevation = null;                // 軸組フォーム
        LineObject m_Object = null;                         // 壁
        /// <summary>
        /// The opening whose values follow the inputs; null in add and delete modes and after a
        /// redraw.
        /// </summary>
        PolygonObject m_Selected = null;                    // 選択開口
        /// <summary>
        /// True while the form writes its own inputs; Parameter_Changed returns at once while it is
        /// set.
        /// </summary>
        bool m_Flag = false;                                // 表示中

        #endregion

        #region コンストラクタ

        /// <summary>
        /// Each combo holds a single item, and their texts become the first part of every tag
        /// written by Update.
        /// </summary>
        public frmWallOpen(Rcd rcd, DrawingPanel dp) {
            InitializeComponent();
            m_Rcd = rcd;
            m_Dp = dp;
            // 開口形状､基点は1種類のみ
            cboShape.SelectedIndex = 0;
            cboBaseX.SelectedIndex = 0;
            cboBaseY.SelectedIndex = 0;
        }

        #endregion

        #region プロパティ

        /// <summary>軸組フォーム[set]</summary>
        public frmElevation FormElevation {
            set { m_FormElevation = value; }
        }

        /// <summary>
        /// 壁[set](設定すると立面を表示する)
        /// </summary>
        public LineObject Object {
            // Drawing starts with ClearAll, so openings not yet written by Update are dropped when
            // another wall is set.
            set {
                m_Object = value;
                DrawElevation();
            }
        }

        #endregion

        #region イベント

        /// <summary>
        /// フォームロード
        /// </summary>
        private void frmWallOpen_Load(object sender, EventArgs e) {
            try {
                this.Cursor = Cursors.WaitCursor;
                this.Text = Application.ProductName + "：壁開口";
                dp.IsSnapFree = true;
                dp.Rectangles.Color = Color.Navy;
                dp.Rectangles.Width = 1;
                dp.Polygons.SetEnabled(false);
                // Only the openings can be picked, so the wall outline can't be selected or deleted.
                dp.Polygons.SetEnabled("Open", true, false);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            } finally {
                // ｲﾍﾞﾝﾄﾊﾝﾄﾞﾗｾｯﾄ
                FormLayout.AddMessageHandler(this, sl);
                // Handlers are attached in finally so they are wired even if the panel setup
                // throws.
                foreach (Control c in new Control[] { txtA, txtW, txtT, txtH, txtVertical, txtHorizontal, txtDiagonal }) c.TextChanged += Parameter_Changed;
                foreach (NumericUpDown nud in new NumericUpDown[] { nudVertical, nudHorizontal, nudDiagonal }) nud.ValueChanged += Parameter_Changed;
                foreach (ComboBox cbo in new ComboBox[] { cboVertical, cboHorizontal, cboDiagonal, cboStrength }) cbo.SelectedIndexChanged += Parameter_Changed;
                btnAdd.Click += Command_Click;
                btnEdit.Click += Command_Click;
                btnDelete.Click += Command_Click;
                btnUpdate.Click += btnUpdate_Click;
                dp.RectangleDrawn += dp_RectangleDrawn;
                dp.PolygonSelected += dp_PolygonSelected;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 追加､編集､削除(押したボタンを赤で表示)
        /// </summary>
        private void Command_Click(object sender, EventArgs e) {
            if (sender == btnAdd) dp.Mode = ModeEnum.RectangleDraw;
            else if (sender == btnEdit) dp.Mode = ModeEnum.PolygonSelect;
            else dp.Mode = ModeEnum.ObjectDelete;
            // Red marks the active mode.
            foreach (Button btn in new Button[] { btnAdd, btnEdit, btnDelete }) btn.ForeColor = (btn == sender) ? Color.Red : Color.Black;
            // Clearing the selection and inputs keeps later edits from moving the opening that was
            // picked before.
            m_Selected = null;
            ShowParameter(null);
        }

        /// <summary>
        /// 入力値の変更(選択中の開口に反映する)
        /// </summary>
        private void Parameter_Changed(object sender, EventArgs e) {
            try {
                if (m_Flag) return;
                // Update is enabled on any change, even with nothing selected.
                btnUpdate.Enabled = true;
                if (m_Selected == null) return;
                // While any of the four values isn't numeric, the opening keeps its last valid
                // shape.
                if (!Information.IsNumeric(txtA.Text) || !Information.IsNumeric(txtW.Text) || !Information.IsNumeric(txtT.Text) || !Information.IsNumeric(txtH.Text)) return;
                SetOpen(m_Selected, Convert.ToSingle(txtA.Text), Convert.ToSingle(txtW.Text), Convert.ToSingle(txtT.Text), Convert.ToSingle(txtH.Text));
                dp.Refresh();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 矩形を描いた時、開口にする
        /// </summary>
        private void dp_RectangleDrawn(object sender, ObjectDrawnEventArgs e) {
            try {
                RectangleObject rect = dp.Rectangles[e.Index];
                // Values are rounded by Rcd.RoundValue before being shown and stored.
                float a = Rcd.RoundValue(rect.Left, -1);
                float w = Rcd.RoundValue(rect.Size.Width, -1);
                float t = Rcd.RoundValue(rect.Bottom, -1);
                float h = Rcd.RoundValue(rect.Size.Height, -1);
                PolygonObject open = NewOpen();
                // Without the flag, each of the four assignments would run Parameter_Changed on
                // its own.
                m_Flag = true;
                txtA.Text = a.ToString();
                txtW.Text = w.ToString();
                txtT.Text = t.ToString();
                txtH.Text = h.ToString();
                m_Flag = false;
                // With bars left true, the new opening takes the reinforcement now in the group
                // box.
                SetOpen(open, a, w, t, h);
                dp.Polygons.Add(open);
                // The rectangle only serves as drawing input; once the polygon is added it is
                // removed.
                dp.Rectangles.Remove(rect);
                btnUpdate.Enabled = true;
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 開口を選択した時、編集なら表示し、削除なら削除する
        /// </summary>
        private void dp_PolygonSelected(object sender, ObjectSelectedEventArgs e) {
            try {
                PolygonObject open = dp.Polygons[e.Index];
                // Clearing first leaves at most one opening highlighted.
                dp.ClearSelectedObject();
                if (dp.Mode == ModeEnum.PolygonSelect) {
                    dp.SelectedPolygons.Add(open);
                    ShowParameter(open);
                    m_Selected = open;
                } else if (dp.Mode == ModeEnum.ObjectDelete) {
                    // Deletion only changes the panel; the wall loses the opening at the next
                    // Update.
                    dp.Polygons.Remove(open);
                    ShowParameter(null);
                    btnUpdate.Enabled = true;
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 更新(開口を壁のOpensに書き込む)
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e) {
            try {
                // Openings shown here are replaced; any other kind of record is kept as it is.
                m_Object.Opens.RemoveAll(o => o.Tag.Split('|').Length == 5);
                for (int i = 0; i < dp.Polygons.Count; i++) {
                    PolygonObject p = dp.Polygons[i];
                    if (p.Layer != "Open") continue;
                    float a = Convert.ToSingle(p.Info["A"]);
                    float w = Convert.ToSingle(p.Info["W"]);
                    // With A 500, DX 800, T 900, DY 1200, angle 0 and two D13 SD295 bars 1000 long
                    // in each group, the tag is
                    // "矩形,壁始端,壁下端|500,800,900,1200,0|2,D13,SD295,1000|2,D13,SD295,1000|2,D13,SD295,1000".
                    string tag = cboShape.Text + "," + cboBaseX.Text + "," + cboBaseY.Text;
                    tag += "|" + a + "," + w + "," + p.Info["T"] + "," + p.Info["H"] + "," + p.Info["Angle"];
                    tag += "|" + p.Info["BarV"] + "|" + p.Info["BarH"] + "|" + p.Info["BarD"];
                    // The opening gets A, the width and the wall's Thickness; the rest lives only
                    // in the tag.
                    OpenObject open = new OpenObject(string.Empty, a, w, m_Object.Thickness);
                    open.Tag = tag;
                    open.ShowCrossLine = true;
                    m_Object.Opens.Add(open);
                }
                m_Dp.Refresh();
                // The elevation form may already be closed, so it is redrawn only while it is
                // still alive.
                if (m_FormElevation != null && !m_FormElevation.IsDisposed) m_FormElevation.DrawWalls();
                m_Rcd.WallChanged = true;
                btnUpdate.Enabled = false;
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion

        #region Method

        /// <summary>
        /// 壁の立面と開口を表示する(壁の始端、下端が原点)
        /// </summary>
        private void DrawElevation() {
            try {
                dp.ClearAll(false);
                float length = m_Object.GetLength();
                float height = 0f;
                // With Z0 0 and Z3 3000 the wall is 3000 high; if either key is missing the height
                // stays 0.
                if (m_Object.Info.ContainsKey("Z0") && m_Object.Info.ContainsKey("Z3")) height = Convert.ToSingle(m_Object.Info["Z3"]) - Convert.ToSingle(m_Object.Info["Z0"]);

                // ｸﾞﾘｯﾄﾞ(100mm、長い方の辺＋5)
                dp.XPitch = 100f;
                dp.YPitch = 100f;
                // For a wall 6000 long and 3000 high this gives 6000/100+5 = 65 grid lines, the
                // same count in both directions.
                dp.XGrid = (int)(Math.Max(length, height) / 100f) + 5;
                dp.YGrid = dp.XGrid;

                PointF[] wall = new PointF[] { new PointF(0f, 0f), new PointF(length, 0f), new PointF(length, height), new PointF(0f, height) };
                dp.Polygons.Add(new PolygonObject(wall, "", Color.Blue, 2, DashStyle.Solid, "Wall"));

                foreach (OpenObject op in m_Object.Opens) {
                    string[] info = op.Tag.Split('|');
                    // Records without five parts aren't drawn and survive Update.
                    if (info.Length != 5) continue;
                    string[] size = info[1].Split(',');
                    PolygonObject open = NewOpen();
                    open.Info.Set("BarV", info[2]);
                    open.Info.Set("BarH", info[3]);
                    open.Info.Set("BarD", info[4]);
                    open.Info.Set("Angle", size[4]);
                    // bars is false so the stored bar strings are kept instead of being replaced
                    // by the current inputs.
                    SetOpen(open, Convert.ToSingle(size[0]), Convert.ToSingle(size[1]), Convert.ToSingle(size[2]), Convert.ToSingle(size[3]), false);
                    dp.Polygons.Add(open);
                }
                m_Selected = null;
                btnUpdate.Enabled = false;
            } catch (Exception ex) {
                // The message gains the form name and method; the Object setter has no catch, so
                // the error reaches whoever set it.
                throw new ApplicationException(ex.Message + "(" + this.Name + ".DrawElevation)");
            }
        }

        /// <summary>
        /// 開口の多角形(レイヤOpen)
        /// </summary>
        private static PolygonObject NewOpen() {
            // The four empty points are placeholders until SetOpen sets the corners; new openings
            // start with angle "0".
            PolygonObject open = new PolygonObject(new PointF[4], string.Empty, Color.Navy, 1, DashStyle.Solid, "Open");
            open.ShowCrossLine = true;
            open.CrossColor = Color.Navy;
            open.CrossStyle = DashStyle.Solid;
            open.Info.Set("Angle", "0");
            return open;
        }

        /// <summary>
        /// 開口の位置と大きさ(barsがtrueなら補強筋も入力値)を設定する
        /// </summary>
        private void SetOpen(PolygonObject open, float a, float w, float t, float h, bool bars = true) {
            open.Info.Set("A", a);
            open.Info.Set("W", w);
            open.Info.Set("T", t);
            open.Info.Set("H", h);
            if (bars) {
                open.Info.Set("BarV", GetBar(nudVertical, cboVertical, txtVertical));
                open.Info.Set("BarH", GetBar(nudHorizontal, cboHorizontal, txtHorizontal));
                open.Info.Set("BarD", GetBar(nudDiagonal, cboDiagonal, txtDiagonal));
            }
            // For A 500, W 800, T 900, H 1200 the corners run (500,900), (1300,900), (1300,2100),
            // (500,2100), measured from the wall's start and bottom.
            open.Points = new PointF[] { new PointF(a, t), new PointF(a + w, t), new PointF(a + w, t + h), new PointF(a, t + h) };
        }

        /// <summary>
        /// 補強筋("本数,径,鋼種,長さ")
        /// </summary>
        private string GetBar(NumericUpDown nud, ComboBox cbo, TextBox txt) {
            // cboStrength is shared by all three groups, so every bar string carries the same
            // steel grade.
            return nud.Value.ToString() + "," + cbo.Text + "," + cboStrength.Text + "," + txt.Text;
        }

        /// <summary>
        /// 補強筋を表示する(無い場合は空欄)
        /// </summary>
        private void ShowBar(NumericUpDown nud, ComboBox cbo, TextBox txt, object bar) {
            // With no bar, "0,,," gives the fields "0", "", "" and "": the count becomes 0,
            // IndexOf("") returns -1 and clears the diameter, and the length is blanked.
            string[] s = (bar == null ? "0,,," : bar.ToString()).Split(',');
            nud.Value = Convert.ToDecimal(s[0]);
            cbo.SelectedIndex = cbo.Items.IndexOf(s[1]);
            // An empty grade leaves the shared selection as it is.
            if (s[2] != string.Empty) cboStrength.Text = s[2];
            txt.Text = s[3];
        }

        /// <summary>
        /// 開口の値を表示する(nullの場合は空欄)
        /// </summary>
        private void ShowParameter(PolygonObject open) {
            // The change events raised while filling are ignored.
            m_Flag = true;
            try {
                foreach (TextBox txt in new TextBox[] { txtA, txtW, txtT, txtH }) {
                    // Dropping "txt" maps txtA to key "A" and so on, so these control names must
                    // match the Info keys.
                    txt.Text = (open == null) ? string.Empty : open.Info[txt.Name.Substring(3)].ToString();
                }
                ShowBar(nudVertical, cboVertical, txtVertical, open == null ? null : open.Info["BarV"]);
                ShowBar(nudHorizontal, cboHorizontal, txtHorizontal, open == null ? null : open.Info["BarH"]);
                ShowBar(nudDiagonal, cboDiagonal, txtDiagonal, open == null ? null : open.Info["BarD"]);
            } finally {
                m_Flag = false;
            }
        }

        #endregion

        #region Windows フォーム デザイナによって生成されたコード

        private System.ComponentModel.IContainer components = null;
        private StatusStrip sts;
        private ToolStripStatusLabel sl;
        private DrawingPanel dp;
        private Button btnAdd;
        private Button btnEdit;
        private Button btnDelete;
        private ComboBox cboShape;
        private ComboBox cboBaseX;
        private ComboBox cboBaseY;
        private TextBox txtA;
        private TextBox txtW;
        private TextBox txtT;
        private TextBox txtH;
        private GroupBox grpReinforce;
        private NumericUpDown nudVertical;
        private ComboBox cboVertical;
        private TextBox txtVertical;
        private NumericUpDown nudHorizontal;
        private ComboBox cboHorizontal;
        private TextBox txtHorizontal;
        private NumericUpDown nudDiagonal;
        private ComboBox cboDiagonal;
        private TextBox txtDiagonal;
        private ComboBox cboStrength;
        private Button btnUpdate;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWallOpen));
            this.sts = new StatusStrip();
            this.sl = new ToolStripStatusLabel();
            this.dp = new DrawingPanel();
            this.grpReinforce = new GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.dp)).BeginInit();
            this.SuspendLayout();
            this.sts.Items.Add(this.sl);
            this.sts.SizingGrip = false;
            // 
            // dp
            // 
            this.dp.BorderStyle = BorderStyle.FixedSingle;
            this.dp.Location = new System.Drawing.Point(5, 5);
            this.dp.Size = new System.Drawing.Size(310, 310);
            this.dp.LeftMargin = 50;
            this.dp.BottomMargin = 50;
            this.dp.Mode = ModeEnum.Default;
            this.dp.Name = "dp";
            this.Controls.Add(this.dp);
            // 
            // 開口
            // 
            this.btnAdd = FormLayout.Add(this, new Button(), "btnAdd", "追加", 320, 5, 50, "開口を矩形で追加します。");
            this.btnEdit = FormLayout.Add(this, new Button(), "btnEdit", "編集", 375, 5, 50, "開口を選択して編集します。");
            this.btnDelete = FormLayout.Add(this, new Button(), "btnDelete", "削除", 430, 5, 50, "開口を選択して削除します。");
            FormLayout.Add(this, new Label(), "lblShape", "開口形状:", 320, 35, 60, null);
            this.cboShape = FormLayout.Add(this, new ComboBox(), "cboShape", "", 380, 35, 70, null);
            this.cboShape.Items.Add("矩形");
            FormLayout.Add(this, new Label(), "lblBaseX", "左右基点:", 320, 60, 60, null);
            this.cboBaseX = FormLayout.Add(this, new ComboBox(), "cboBaseX", "", 380, 60, 70, null);
            this.cboBaseX.Items.Add("壁始端");
            FormLayout.Add(this, new Label(), "lblA", "A:", 320, 85, 25, null);
            this.txtA = FormLayout.Add(this, new TextBox(), "txtA", "", 345, 85, 50, "基点から開口までの水平距離(mm)を入力します。");
            FormLayout.Add(this, new Label(), "lblW", "DX:", 400, 85, 25, null);
            this.txtW = FormLayout.Add(this, new TextBox(), "txtW", "", 425, 85, 50, "開口の幅(mm)を入力します。");
            FormLayout.Add(this, new Label(), "lblBaseY", "上下基点:", 320, 110, 60, null);
            this.cboBaseY = FormLayout.Add(this, new ComboBox(), "cboBaseY", "", 380, 110, 70, null);
            this.cboBaseY.Items.Add("壁下端");
            FormLayout.Add(this, new Label(), "lblT", "T:", 320, 135, 25, null);
            this.txtT = FormLayout.Add(this, new TextBox(), "txtT", "", 345, 135, 50, "基点から開口までの高さ(mm)を入力します。");
            FormLayout.Add(this, new Label(), "lblH", "DY:", 400, 135, 25, null);
            this.txtH = FormLayout.Add(this, new TextBox(), "txtH", "", 425, 135, 50, "開口の高さ(mm)を入力します。");
            // 
            // 補強筋(縦、横、斜め、鋼種)
            // 
            this.grpReinforce.Location = new System.Drawing.Point(320, 160);
            this.grpReinforce.Size = new System.Drawing.Size(160, 125);
            this.grpReinforce.Text = "補強筋(本数,径,長さ)";
            this.Controls.Add(this.grpReinforce);
            string[] bars = new string[] { "D10", "D13", "D16", "D19", "D22" };
            string[] names = new string[] { "Vertical", "Horizontal", "Diagonal" };
            string[] labels = new string[] { "縦:", "横:", "斜:" };
            for (int i = 0; i < names.Length; i++) {
                int y = 20 + 25 * i;
                FormLayout.Add(this.grpReinforce, new Label(), "lbl" + names[i], labels[i], 5, y, 25, null);
                NumericUpDown nud = FormLayout.Add(this.grpReinforce, new NumericUpDown(), "nud" + names[i], "", 30, y, 34, "補強筋の本数を入力します。");
                nud.Maximum = 99;
                ComboBox cbo = FormLayout.Add(this.grpReinforce, new ComboBox(), "cbo" + names[i], "", 70, y, 40, "補強筋の径を選択します。");
                cbo.Items.AddRange(bars);
                TextBox txt = FormLayout.Add(this.grpReinforce, new TextBox(), "txt" + names[i], "", 115, y, 40, "補強筋の長さ(mm)を入力します。");
                if (i == 0) { this.nudVertical = nud; this.cboVertical = cbo; this.txtVertical = txt; }
                else if (i == 1) { this.nudHorizontal = nud; this.cboHorizontal = cbo; this.txtHorizontal = txt; }
                else { this.nudDiagonal = nud; this.cboDiagonal = cbo; this.txtDiagonal = txt; }
            }
            FormLayout.Add(this.grpReinforce, new Label(), "lblStrength", "鋼種(共通):", 5, 95, 75, null);
            this.cboStrength = FormLayout.Add(this.grpReinforce, new ComboBox(), "cboStrength", "", 80, 95, 75, "補強筋の鋼種を選択します。");
            this.cboStrength.Items.AddRange(new object[] { "SD295", "SD345", "SD390", "SD490" });
            this.btnUpdate = FormLayout.Add(this, new Button(), "btnUpdate", "更新", 415, 290, 60, "ﾃﾞｰﾀを更新します。");
            this.btnUpdate.Height = 25;
            this.Controls.Add(this.sts);
            // 
            // frmWallOpen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(484, 341);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmWallOpen";
            this.StartPosition = FormStartPosition.Manual;
            this.Load += new EventHandler(this.frmWallOpen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
