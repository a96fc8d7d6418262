/*
 * Edits the attributes of one column point in the plan drawing: section code, kind, top and bottom
 * levels, hoop start offset and the four side thickenings. The `Object` setter fills the controls
 * from a point and keeps a working copy. The `Object` getter writes the controls back onto that
 * copy and derives absolute levels and the drawn size. Update runs `Check`, then copies size and
 * Info onto the source point and redraws the plan and, if open, the elevation. A context menu
 * opens either the section window or the anchorage window beneath this form, closing the other
 * one, and the anchorage window always works on the source point.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;

using SYRALIO;

namespace RcDesigner {
    /// <summary>
    /// 柱入力フォーム
    /// </summary>
    /// <remarks>
    /// Made like frmBeam. In add mode the designer hides the Update button, passes each drawn
    /// point through Point and takes Object back. In edit mode Object is set to the model's point,
    /// the controls edit a clone, and Update copies the clone back onto the point.
    /// </remarks>
    public class frmColumn : Form {
        #region 変数

        Rcd m_Rcd = null;                                               // 構造データ
        DrawingPanel m_Dp = null;                                       // 平面図のDPクラス
        frmDesigner m_FormDesigner = null;                              // 親フォームクラス
        frmSecColumn m_FormSecColumn = null;                            // 柱断面フォームクラス
        frmFixSetting m_FormFix = null;                                 // 定着設定フォームクラス
        frmElevation m_FormElevation = null;                            // 軸組フォームクラス
        /// <summary>
        /// Only used to put the index in the window title.
        /// </summary>
        int m_Index = -1;                                               // 編集の行番号(未:-1)
        /// <summary>
        /// The point in the model that Update and the anchorage window change; after `Point` it is
        /// the same instance as `m_Object`.
        /// </summary>
        PointObject m_Source = null;                                    // 元の点オブジェクト
        /// <summary>
        /// Working copy the controls are read into; a clone of `m_Source` after the `Object`
        /// setter.
        /// </summary>
        PointObject m_Object = null;                                    // 編集した点オブジェクト
        /// <summary>
        /// Taken from the Info key "IdSection", 0 when absent, and passed to the section window.
        /// </summary>
        int m_IdSection = 0;                                            // 断面ID
        /// <summary>
        /// Stays empty until a point is assigned; the `Object` getter writes "Floor" only when this
        /// is non-empty.
        /// </summary>
        string m_Floor = string.Empty;                                  // 所属階

        #endregion

        #region コンストラクタ

        public frmColumn(Rcd rcd, DrawingPanel dp, frmDesigner frm) {
            InitializeComponent();

            m_Rcd = rcd;
            m_Dp = dp;
            m_FormDesigner = frm;

            // ｺﾝﾎﾞﾘｽﾄ設定
            cboCode.Items.AddRange(m_Rcd.SecColumns.Select(s => s.Name).Distinct().OrderBy(s => s).ToArray());
            cboTop.Items.AddRange(m_Rcd.GetFloorList(SortOrder.Descending).ToArray());
            // Top and bottom each get their own list, built by a separate call.
            cboBottom.Items.AddRange(m_Rcd.GetFloorList(SortOrder.Descending).ToArray());
        }

        #endregion

        #region プロパティ

        /// <summary>軸組フォーム[set]</summary>
        public frmElevation FormElevation {
            set { m_FormElevation = value; }
        }

        /// <summary>編集を行う部材の行番号[set]</summary>
        public int Index {
            set { m_Index = value; }
        }

        /// <summary>更新ボタンの非表示[set]</summary>
        public bool HideUpdateButton {
            set { btnUpdate.Visible = !value; }
        }

        /// <summary>配置のオフセットX(数値以外は0)</summary>
        public float Mx {
            // "12.5" gives 12.5; empty or non-numeric text gives 0 instead of throwing.
            get { return Information.IsNumeric(txtX.Text) ? Convert.ToSingle(txtX.Text) : 0f; }
        }

        /// <summary>配置のオフセットY(数値以外は0)</summary>
        public float My {
            get { return Information.IsNumeric(txtY.Text) ? Convert.ToSingle(txtY.Text) : 0f; }
        }

        /// <summary>
        /// 追加した点オブジェクト[set]
        /// </summary>
        /// <remarks>
        /// The drawn point itself is edited, and its floor is the one of its layer
        /// ("Column_" + floor), which the designer chose for the new column.
        /// </remarks>
        public PointObject Point {
            set {
                m_Source = value;
                m_Object = value;
                // Every "Column_" in the layer name is removed, so layer "Column_3F" gives floor
                // "3F".
                m_Floor = value.Layer.Replace("Column_", "");
            }
        }

        /// <summary>
        /// 点オブジェクト[get/set]
        /// </summary>
        public PointObject Object {
            // Rebuilds the edited object from the controls each time it is read. The Fix keys
            // always come from the source, which is the object the anchorage window edits.
            get {
                // Without this, Update would copy the clone's older anchorage values back over
                // what the anchorage window wrote on the source. Keys the source no longer has are
                // removed from the copy.
                foreach (string key in new string[] { "FixTop", "FixBottom" }) {
                    if (m_Source.Info.ContainsKey(key)) m_Object.Info.Set(key, m_Source.Info[key]);
                    else m_Object.Info.Remove(key);
                }
                m_Object.Info.Set("Code", cboCode.Text);
                m_Object.Info.Set("Kind", cboKind.Text);
                if (m_Floor != string.Empty) m_Object.Info.Set("Floor", m_Floor);
                // Levels are kept as "floor|offset" and, like the wall's Z0-Z3, as absolute
                // levels SZ (bottom) and EZ (top), which the elevation and 3D views read.
                m_Object.Info.Set("TopLevel", cboTop.Text + "|" + txtTop.Text);
                m_Object.Info.Set("BottomLevel", cboBottom.Text + "|" + txtBottom.Text);
                m_Object.Info.Set("SZ", m_Rcd.GetLevel(cboBottom.Text, txtBottom.Text));
                m_Object.Info.Set("EZ", m_Rcd.GetLevel(cboTop.Text, txtTop.Text));
                m_Object.Info.Set("BandStart", txtBandStart.Text);
                m_Object.Info.Set("AddNorth", txtAn.Text);
                m_Object.Info.Set("AddEast", txtAe.Text);
                m_Object.Info.Set("AddSouth", txtAs.Text);
                m_Object.Info.Set("AddWest", txtAw.Text);

                // The drawn size follows the section whenever one is found for the code.
                SecColumn sec = m_Rcd.GetSecColumn(m_Object);
                // When no section matches, the previous size is kept.
                if (sec != null) m_Object.Size = sec.Size;
                return m_Object;
            }
            set {
                m_Source = value;
                m_Object = value.Clone();
                // The clone is given the source's Id so the STB text and the copied-back data
                // refer to the same member.
                m_Object.Id = value.Id;

                // `Convert.ToInt32` throws if the stored "IdSection" is not an integer.
                m_IdSection = m_Object.Info.ContainsKey("IdSection") ? Convert.ToInt32(m_Object.Info["IdSection"]) : 0;
                // A floor stored in Info wins; otherwise it comes from the layer name as in
                // `Point`.
                m_Floor = GetInfo("Floor", m_Object.Layer.Replace("Column_", ""));
                txtLocation.Text = m_Floor + "階 (" + m_Object.X.ToString() + ", " + m_Object.Y.ToString() + ")";
                cboCode.Text = GetInfo("Code", string.Empty);
                cboKind.Text = GetInfo("Kind", string.Empty);
                // A missing or malformed level leaves these controls as they were, so values from
                // the previously shown column can remain.
                SetLevel(cboTop, txtTop, GetInfo("TopLevel", string.Empty));
                SetLevel(cboBottom, txtBottom, GetInfo("BottomLevel", string.Empty));
                txtBandStart.Text = GetInfo("BandStart", "0");
                txtAn.Text = GetInfo("AddNorth", "0");
                txtAe.Text = GetInfo("AddEast", "0");
                txtAs.Text = GetInfo("AddSouth", "0");
                txtAw.Text = GetInfo("AddWest", "0");

                // STB情報
                StringBuilder sb = new StringBuilder("Id=" + m_Object.Id.ToString());
                if (m_Object.Info.ContainsKey("IdSection")) sb.Append("  IdSection=" + m_IdSection.ToString());
                sb.Append("\r\n");
                foreach (string end in new string[] { "Bottom", "Top" }) {
                    if (!m_Object.Info.ContainsKey("Id" + end)) continue;
                    string n = (end == "Bottom") ? "NS" : "NE";
                    string o = "Offset" + end;
                    sb.Append(end + ":" + GetInfo("Id" + end, "") + " (" + GetInfo(n + "X", "") + "," + GetInfo(n + "Y", "") + "," + GetInfo(n + "Z", "") + ")\r\n");
                    sb.Append("Offset (" + GetInfo(o + "X", "") + "," + GetInfo(o + "Y", "") + "," + GetInfo(o + "Z", "") + ")\r\n");
                }
                txtStb.Text = sb.ToString();

                // An open sub-window follows the newly assigned column.
                if (m_FormSecColumn != null && !m_FormSecColumn.IsDisposed && cboCode.Text != string.Empty) {
                    m_FormSecColumn.Id = m_IdSection;
                    // Sent as "floor|code", e.g. "3F|C1".
                    m_FormSecColumn.Code = m_Floor + "|" + cboCode.Text;
                } else if (m_FormFix != null && !m_FormFix.IsDisposed) {
                    m_FormFix.ColumnObject = m_Source;
                }
            }
        }

        #endregion

        #region イベント

        /// <summary>
        /// フォームロード
        /// </summary>
        private void frmColumn_Load(object sender, EventArgs e) {
            try {
                this.Cursor = Cursors.WaitCursor;
                // The index shows in the title only when a row number was set.
                if (m_Index != -1) this.Text = Application.ProductName + "：柱(index=" + m_Index + ")";
                else this.Text = Application.ProductName + "：柱";
                // Zeros are filled in only when no column was assigned before the form loads.
                if (m_Object == null) {
                    foreach (TextBox txt in new TextBox[] { txtTop, txtBottom, txtBandStart, txtAn, txtAe, txtAs, txtAw }) txt.Text = "0";
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            } finally {
                // ｲﾍﾞﾝﾄﾊﾝﾄﾞﾗｾｯﾄ
                FormLayout.AddMessageHandler(this, sl);
                btnCode.Click += btnCode_Click;
                ctm.ItemClicked += ctm_ItemClicked;
                btnUpdate.Click += btnUpdate_Click;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// フォームを閉じた時、平面図と軸組図の選択を解除する
        /// </summary>
        private void frmColumn_FormClosed(object sender, FormClosedEventArgs e) {
            m_FormDesigner.ClearSelectedObjects();
            if (m_FormElevation != null && !m_FormElevation.IsDisposed) m_FormElevation.ClearSelectedObjects();
        }

        /// <summary>
        /// 符号編集メニュー表示
        /// </summary>
        private void btnCode_Click(object sender, EventArgs e) {
            // Opens the menu at the button's top-left corner.
            ctm.Show(btnCode, new Point(0, 0));
        }

        /// <summary>
        /// 断面編集､定着設定(開いている他方のフォームは閉じる)
        /// </summary>
        private void ctm_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
            try {
                if (e.ClickedItem == ctmSection) {
                    // Closes the anchorage window but keeps an open section window, which is
                    // reused.
                    CloseForms(m_FormSecColumn);
                    if (m_FormSecColumn == null || m_FormSecColumn.IsDisposed) {
                        m_FormSecColumn = new frmSecColumn(m_Rcd, m_Dp);
                        m_FormSecColumn.FormElevation = m_FormElevation;
                        ShowSubForm(m_FormSecColumn);
                    }
                    // Sent on every click, so an open window follows the current code.
                    m_FormSecColumn.Id = m_IdSection;
                    m_FormSecColumn.Code = m_Floor + "|" + cboCode.Text;
                } else {
                    CloseForms(m_FormFix);
                    // An already open anchorage window is kept as is; the `Object` setter is what
                    // repoints it at a new column.
                    if (m_FormFix != null && !m_FormFix.IsDisposed) return;
                    m_FormFix = new frmFixSetting(m_Rcd, m_Dp, "柱");
                    m_FormFix.FormElevation = m_FormElevation;
                    // The anchorage is written on the source, not on the edited copy.
                    m_FormFix.ColumnObject = m_Source;
                    ShowSubForm(m_FormFix);
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 更新
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e) {
            try {
                // On any failed rule nothing is written and the marked fields stay shown.
                if (!Check()) {
                    MessageBox.Show("入力に不備があります。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The source is changed in place, so the drawing that holds it shows the change.
                PointObject newPoint = Object;
                m_Source.Size = newPoint.Size;
                // The source gets a clone of the edited Info rather than the same instance, so
                // later edits on the form do not reach it until the next Update.
                m_Source.Info = newPoint.Info.Clone();

                m_Dp.Refresh();
                if (m_FormElevation != null && !m_FormElevation.IsDisposed) m_FormElevation.Dp.Refresh();
                // Flags the structure data so the column change is known elsewhere.
                m_Rcd.ColumnChanged = true;
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion

        #region Method

        /// <summary>
        /// Infoの値(無い場合は既定値)
        /// </summary>
        private string GetInfo(string key, string def) {
            // Stored values are returned as strings; absent keys give the default.
            return m_Object.Info.ContainsKey(key) ? m_Object.Info[key].ToString() : def;
        }

        /// <summary>
        /// "階|階からの高さ"を階とﾚﾍﾞﾙ差に表示する(2つに分かれない場合はそのまま)
        /// </summary>
        private static void SetLevel(ComboBox cbo, TextBox txt, string level) {
            // "3F|-50" sets "3F" and "-50"; "3F", "" or "a|b|c" leave both controls unchanged.
            string[] s = level.Split('|');
            if (s.Length != 2) return;
            cbo.Text = s[0];
            txt.Text = s[1];
        }

        /// <summary>
        /// 断面､定着フォームを、このフォームの下、平面図(軸組図が開いていれば軸組図)の右端に表示する
        /// </summary>
        private void ShowSubForm(Form frm) {
            // The elevation takes precedence when open. E.g. a right edge of 1200 and a window
            // width of 300 place the window at x 900, just below this form.
            Form right = (m_FormElevation == null || m_FormElevation.IsDisposed) ? (Form)m_FormDesigner : m_FormElevation;
            frm.Owner = this;
            frm.Location = new Point(right.Right - frm.Width, this.Bottom);
            frm.Show();
        }

        /// <summary>
        /// 指定したフォーム以外の断面､定着フォームを閉じる(nullの場合は全て)
        /// </summary>
        private void CloseForms(Form frm) {
            // Passing null closes both windows; passing one of them closes only the other.
            if (m_FormSecColumn != null && m_FormSecColumn != frm) m_FormSecColumn.Close();
            if (m_FormFix != null && m_FormFix != frm) m_FormFix.Close();
        }

        /// <summary>
        /// チェック処理
        /// </summary>
        /// <returns>エラーなしの場合true</returns>
        public bool Check() {
            // Every rule is tested, so all faulty fields are marked at once.
            bool ret = true;
            // Clears marks left from the previous check.
            err.Clear();
            foreach (ComboBox cbo in new ComboBox[] { cboCode, cboKind, cboTop, cboBottom }) {
                // -1 means the box is empty or holds typed text that is not in the list.
                if (cbo.SelectedIndex != -1) continue;
                ret = false;
                err.SetError(cbo, "選択してください。");
            }
            foreach (TextBox txt in new TextBox[] { txtTop, txtBottom, txtBandStart }) {
                if (Information.IsNumeric(txt.Text)) continue;
                ret = false;
                err.SetError(txt, "数値を入力してください。");
            }
            foreach (TextBox txt in new TextBox[] { txtAn, txtAe, txtAs, txtAw }) {
                // Thickenings must be numeric and not negative: "0" passes, "-5" fails.
                if (Information.IsNumeric(txt.Text) && Convert.ToSingle(txt.Text) >= 0f) continue;
                ret = false;
                err.SetError(txt, "0以上の数値を入力してください。");
            }
            // 柱頭は柱脚より上
            if (ret && m_Rcd.GetLevel(cboTop.Text, txtTop.Text) <= m_Rcd.GetLevel(cboBottom.Text, txtBottom.Text)) {
                ret = false;
                err.SetError(txtTop, "柱脚より上のﾚﾍﾞﾙを入力してください。");
            }
            return ret;
        }

        #endregion

        #region Windows フォーム デザイナによって生成されたコード

        private System.ComponentModel.IContainer components = null;
        private TextBox txtLocation;
        private ComboBox cboCode;
        private Button btnCode;
        private ContextMenuStrip ctm;
        private ToolStripMenuItem ctmSection;
        private ToolStripMenuItem ctmFix;
        private ComboBox cboKind;
        private ComboBox cboTop;
        private TextBox txtTop;
        private ComboBox cboBottom;
        private TextBox txtBottom;
        private TextBox txtBandStart;
        private TextBox txtX;
        private TextBox txtY;
        private TextBox txtAn;
        private TextBox txtAe;
        private TextBox txtAs;
        private TextBox txtAw;
        private TextBox txtStb;
        private Button btnUpdate;
        private ErrorProvider err;
        private StatusStrip sts;
        private ToolStripStatusLabel sl;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Disposes the container that owns the error provider and the context menu.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Load and FormClosed are wired here; the button and menu handlers are attached later, in
        /// the Load handler.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmColumn));
            this.sts = new StatusStrip();
            this.sl = new ToolStripStatusLabel();
            this.err = new ErrorProvider(this.components);
            this.ctm = new ContextMenuStrip(this.components);
            this.ctmSection = new ToolStripMenuItem("断面");
            this.ctmFix = new ToolStripMenuItem("定着");
            ((System.ComponentModel.ISupportInitialize)(this.err)).BeginInit();
            this.SuspendLayout();
            this.sts.Items.Add(this.sl);
            this.sts.SizingGrip = false;
            this.err.ContainerControl = this;
            this.ctm.Items.AddRange(new ToolStripItem[] { this.ctmSection, this.ctmFix });
            // 左列
            FormLayout.Add(this, new Label(), "lblLocation", "配置:", 10, 10, 60, null);
            this.txtLocation = FormLayout.Add(this, new TextBox(), "txtLocation", "", 70, 10, 325, null);
            this.txtLocation.ReadOnly = true;
            this.txtLocation.TextAlign = HorizontalAlignment.Left;
            FormLayout.Add(this, new Label(), "lblCode", "符号:", 10, 35, 60, null);
            this.cboCode = FormLayout.Add(this, new ComboBox(), "cboCode", "", 70, 35, 60, "符号を選択します。");
            this.btnCode = FormLayout.Add(this, new Button(), "btnCode", "…", 130, 35, 25, "断面編集, 定着編集を行います。");
            FormLayout.Add(this, new Label(), "lblKind", "種別:", 10, 60, 60, null);
            this.cboKind = FormLayout.Add(this, new ComboBox(), "cboKind", "", 70, 60, 60, "柱種別を選択します。");
            this.cboKind.Items.AddRange(new object[] { "柱", "間柱" });
            FormLayout.Add(this, new Label(), "lblTop", "柱頭ﾚﾍﾞﾙ:", 10, 85, 60, null);
            this.cboTop = FormLayout.Add(this, new ComboBox(), "cboTop", "", 70, 85, 60, "柱頭の階を選択します。");
            FormLayout.Add(this, new Label(), "lblTopPlus", "F＋", 130, 85, 25, null);
            this.txtTop = FormLayout.Add(this, new TextBox(), "txtTop", "", 155, 85, 40, "柱頭の階とのﾚﾍﾞﾙ差(mm)を入力します。");
            FormLayout.Add(this, new Label(), "lblBottom", "柱脚ﾚﾍﾞﾙ:", 10, 110, 60, null);
            this.cboBottom = FormLayout.Add(this, new ComboBox(), "cboBottom", "", 70, 110, 60, "柱脚の階を選択します。");
            FormLayout.Add(this, new Label(), "lblBottomPlus", "F＋", 130, 110, 25, null);
            this.txtBottom = FormLayout.Add(this, new TextBox(), "txtBottom", "", 155, 110, 40, "柱脚の階とのﾚﾍﾞﾙ差(mm)を入力します。");
            FormLayout.Add(this, new Label(), "lblBandStart", "帯筋始点:", 10, 135, 60, null);
            this.txtBandStart = FormLayout.Add(this, new TextBox(), "txtBandStart", "", 70, 135, 60, "柱脚～帯筋開始位置(mm)を入力します。");
            FormLayout.Add(this, new Label(), "lblOffset", "ｵﾌｾｯﾄ(x, y):", 10, 160, 80, null);
            this.txtX = FormLayout.Add(this, new TextBox(), "txtX", "0", 90, 160, 40, "配置位置からのX方向のずれ(mm)を入力します。");
            this.txtY = FormLayout.Add(this, new TextBox(), "txtY", "0", 135, 160, 40, "配置位置からのY方向のずれ(mm)を入力します。");
            // 右列
            FormLayout.Add(this, new Label(), "lblStb", "STB:", 205, 35, 35, null);
            this.txtStb = FormLayout.Add(this, new TextBox(), "txtStb", "", 205, 55, 190, null);
            this.txtStb.Multiline = true;
            this.txtStb.ReadOnly = true;
            this.txtStb.ScrollBars = ScrollBars.Vertical;
            this.txtStb.TextAlign = HorizontalAlignment.Left;
            this.txtStb.Height = 75;
            FormLayout.Add(this, new Label(), "lblAdd", "ﾌｶｼ:", 200, 135, 35, null);
            this.txtAn = FormLayout.Add(this, new TextBox(), "txtAn", "", 235, 135, 40, "北側ふかし(mm)を入力します。");
            this.txtAw = FormLayout.Add(this, new TextBox(), "txtAw", "", 210, 160, 40, "西側ふかし(mm)を入力します。");
            this.txtAe = FormLayout.Add(this, new TextBox(), "txtAe", "", 260, 160, 40, "東側ふかし(mm)を入力します。");
            this.txtAs = FormLayout.Add(this, new TextBox(), "txtAs", "", 235, 185, 40, "南側ふかし(mm)を入力します。");
            this.btnUpdate = FormLayout.Add(this, new Button(), "btnUpdate", "更新", 335, 180, 60, "ﾃﾞｰﾀを更新します。");
            this.btnUpdate.Height = 25;
            this.Controls.Add(this.sts);
            // 
            // frmColumn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(404, 231);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmColumn";
            this.StartPosition = FormStartPosition.Manual;
            this.FormClosed += new FormClosedEventHandler(this.frmColumn_FormClosed);
            this.Load += new EventHandler(this.frmColumn_Load);
            ((System.ComponentModel.ISupportInitialize)(this.err)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
