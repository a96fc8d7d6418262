/*
 * Edits one beam line of the structure drawing in a small dialog. The Object setter loads a line's
 * Info entries into the controls and into a read-only STB summary. The Object getter writes the
 * controls back into the working copy, carries the four Fix keys over from the source line, and
 * refreshes thickness and size from the beam section. The Update button runs Check, copies the
 * getter's result onto the source line, redraws the drawing panel and any open elevation, and
 * marks the beam data as changed. The code button's menu opens either a section-table child form
 * or an anchorage child form, closing the other one first.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using Microsoft.VisualBasic;

using SYRALIO;

namespace RcDesigner {
    /// <summary>
    /// Works on two line references: m_Source is the line in the drawing that Update writes into,
    /// and m_Object is the copy the controls are read into and written from.
    /// </summary>
    public class frmBeam : Form {
        // オブジェクト
        Rcd m_Rcd = null;                                               // 構造データ
        /// <summary>
        /// Refreshed after an update and handed to both child forms when they are created.
        /// </summary>
        DrawingPanel m_Dp = null;                                       // ロード表示用DPクラス

        /// <summary>
        /// Its right edge is where child forms are aligned when no elevation form is open, and its
        /// selection is cleared when this form closes.
        /// </summary>
        frmDesigner m_FormDesigner = null;                              // 親フォームクラス
        frmSecBeam m_FormSecBeam = null;                                // 梁StbSectionフォームクラス
        frmFixSetting m_FormFix = null;                                 // FIX設定フォームクラス
        frmElevation m_FormElevation = null;                            // 立面図設定フォームクラス

        /// <summary>
        /// Used only to build the window title in frmBeam_Load.
        /// </summary>
        int m_Index = -1;                                               // 編集の行番号(未:-1)
        /// <summary>
        /// Update copies the edited values into this line, and the anchorage form is given this
        /// line rather than the working copy.
        /// </summary>
        LineObject m_Source = null;                                     // 元の線オブジェクト
        /// <summary>
        /// The Object setter makes this a clone of the given line, while the Line setter makes it
        /// the very same instance as m_Source.
        /// </summary>
        LineObject m_Object = null;                                     // 編集した線オブジェクト
        /// <summary>
        /// Set only when the loaded Info has an "IdSection" key, so otherwise it keeps the value
        /// from the beam loaded before; it is sent to the section form as Id.
        /// </summary>
        int m_IdSection = 0;                                            // 断面ID
        /// <summary>
        /// Prefixes the location text, and is joined with the code as "floor|code" for the section
        /// form.
        /// </summary>
        string m_Floor = string.Empty;                                  // 所属階

        private StatusStrip sts;
        private ToolStripStatusLabel sl;
        private Label lblLocation;
        private TextBox txtLocation;
        private ComboBox cboCode;
        private Label lblCode;
        private Button btnCode;
        private ComboBox cboKind;
        private Label lblKind;
        private Label lblStart;
        private ComboBox cboStart;
        private Label lblStartPlus;
        private TextBox txtStart;
        private TextBox txtEnd;
        private Label lblEndPlus;
        private ComboBox cboEnd;
        private Label lblEnd;
        private Label lblStirrupStart;
        private TextBox txtStirrupStart;
        private Label lblOffset;
        private TextBox txtX;
        private TextBox txtY;
        private Label lblAdd;
        private TextBox txtAt;
        private TextBox txtAl;
        private TextBox txtAr;
        private TextBox txtAb;
        private Button btnUpdate;
        private TextBox txtStb;
        private Label lblStb;
        private ErrorProvider err;
        private ContextMenuStrip ctm;
        private ToolStripMenuItem ctmSection;
        private ToolStripMenuItem ctmFix;
        private System.ComponentModel.IContainer components = null;

        // デザイナで呼出し
        public frmBeam(Rcd rcd, DrawingPanel dp, frmDesigner frm) {
            // Controls must exist before SetComboList fills them, and m_Rcd must be assigned
            // before that call because the lists come from it.
            InitializeComponent();

            m_Rcd = rcd;
            m_Dp = dp;
            m_FormDesigner = frm;

            // ｺﾝﾎﾞﾘｽﾄ設定
            SetComboList();
        }

        // 立面図編集フォーマットセット
        public frmElevation FormElevation {
            // When set and not disposed, this form replaces the designer as the right-edge anchor
            // for child forms, and its panel and selection are also refreshed and cleared here.
            set { m_FormElevation = value; }
        }

        // 編集を行う部材の行番号をセット
        public int Index {
            set {
                // -1 means no row number, and the title then shows no index.
                m_Index = value;
            }
        }

        // Update ボタンの非表示
        public bool HideUpdateButton {
            set {
                // True hides the button; Update is then only reachable through the same steps done
                // by a caller.
                btnUpdate.Visible = !value;
            }
        }

        // Plus
        public float Mx {
            // Non-numeric text yields 0 instead of an error, e.g. "abc" gives 0 and "12.5" gives
            // 12.5.
            get {
                if (Information.IsNumeric(txtX.Text))
                    return Convert.ToSingle(txtX.Text);
                else
                    return 0;
            }
            // Writes the float's default string form, so 3f becomes "3".
            set { txtX.Text = value.ToString(); }
        }
        /// <summary>
        /// Same rule as Mx, applied to the y offset box.
        /// </summary>
        public float My {
            get {
                if (Information.IsNumeric(txtY.Text))
                    return Convert.ToSingle(txtY.Text);
                else
                    return 0;
            }
            set { txtY.Text = value.ToString(); }
        }

        // コピー用線オブジェクト
        public LineObject Line {
            // The drawn line is both the source and the working copy, so Object reads no Fix keys
            // left from an earlier beam.
            set { m_Source = value; m_Object = value; m_Object.Info.Set("Floor", value.Layer.Replace("Beam_", "")); }
        }

        // 線オブジェクト
        public LineObject Object {
            // Each read rebuilds m_Object's Info from the current controls without validating
            // them, so btnUpdate_Click runs Check first. Fix keys come from m_Source and are
            // removed from the copy when the source lacks them, so the copy's four Fix keys always
            // match the source.
            get {
                // FIX情報は元から受ける
                #region FIX情報
                if (m_Source.Info.ContainsKey("FixLeftTop")) m_Object.Info.Set("FixLeftTop", m_Source.Info["FixLeftTop"]);
                else m_Object.Info.Remove("FixLeftTop");
                if (m_Source.Info.ContainsKey("FixLeftBottom")) m_Object.Info.Set("FixLeftBottom", m_Source.Info["FixLeftBottom"]);
                else m_Object.Info.Remove("FixLeftBottom");
                if (m_Source.Info.ContainsKey("FixRightTop")) m_Object.Info.Set("FixRightTop", m_Source.Info["FixRightTop"]);
                else m_Object.Info.Remove("FixRightTop");
                if (m_Source.Info.ContainsKey("FixRightBottom")) m_Object.Info.Set("FixRightBottom", m_Source.Info["FixRightBottom"]);
                else m_Object.Info.Remove("FixRightBottom");
                #endregion
                // 情報
                #region 情報情報
                m_Object.Info.Set("Code", cboCode.Text);
                m_Object.Info.Set("Kind", cboKind.Text);
                // Levels are stored as "floor|offset"; floor "3" with offset "150" becomes
                // "3|150", which the setter splits back at the bar.
                m_Object.Info.Set("StartLevel", cboStart.Text + "|" + txtStart.Text);
                m_Object.Info.Set("EndLevel", cboEnd.Text + "|" + txtEnd.Text);
                // SZ and EZ hold the level that m_Rcd.GetLevel derives from the floor name and the
                // offset text; the text is passed unparsed.
                m_Object.Info.Set("SZ", m_Rcd.GetLevel(cboStart.Text, txtStart.Text));
                m_Object.Info.Set("EZ", m_Rcd.GetLevel(cboEnd.Text, txtEnd.Text));
                // StirrupStart and the four Add values are stored as the raw text of their boxes.
                m_Object.Info.Set("StirrupStart", txtStirrupStart.Text);
                m_Object.Info.Set("AddTop", txtAt.Text);
                m_Object.Info.Set("AddRight", txtAr.Text);
                m_Object.Info.Set("AddBottom", txtAb.Text);
                m_Object.Info.Set("AddLeft", txtAl.Text);
                #endregion

                // Thickness and Size ("WxD", as the import writes it) follow the section's START
                // size whenever a section is found for the current code. Otherwise they stay.
                SecBeam secBeam = m_Rcd.GetSecBeam(m_Object);
                // The section lookup runs after all Info writes, so it is given the object
                // carrying the current control values.
                if (secBeam != null) {
                    // E.g. a START size of 400 wide by 700 high gives Thickness 400 and Size
                    // "400x700".
                    SizeF size = secBeam.GetSize("START");
                    m_Object.Thickness = size.Width;
                    m_Object.Info.Set("Size", size.Width.ToString() + "x" + size.Height.ToString());
                }

                // Returns m_Object itself, not a new object, so later edits through the form
                // change this same instance.
                return m_Object;
            }
            // Cloning keeps edits off the drawn line until Update; the Id is assigned from the
            // source after cloning so both carry the same Id.
            set {
                m_Source = value;
                m_Object = value.Clone();
                m_Object.Id = value.Id;

                #region 情報情報
                // Both fields change only when their key exists, so a line without these keys
                // keeps the previous beam's section id and floor.
                if (m_Object.Info.ContainsKey("IdSection")) m_IdSection = Convert.ToInt32(m_Object.Info["IdSection"]);
                if (m_Object.Info.ContainsKey("Floor")) m_Floor = m_Object.Info["Floor"].ToString();
                // E.g. floor "2" gives "2階 " followed by the line's StartEndString; an empty floor
                // shows the start-end text alone.
                if (m_Floor != string.Empty) txtLocation.Text = m_Floor + "階 " + m_Object.StartEndString;
                else txtLocation.Text = m_Object.StartEndString;
                // Code and Kind are only written when present, so missing keys leave the combo
                // text from the previous beam.
                if (m_Object.Info.ContainsKey("Code")) cboCode.Text = m_Object.Info["Code"].ToString();
                if (m_Object.Info.ContainsKey("Kind")) cboKind.Text = m_Object.Info["Kind"].ToString();
                if (m_Object.Info.ContainsKey("StartLevel")) {
                    // "3|150" sets cboStart to "3" and txtStart to "150"; any other number of
                    // parts leaves both controls as they were.
                    string[] s = m_Object.Info["StartLevel"].ToString().Split(new char[] { '|' });
                    if (s.Length == 2) {
                        cboStart.Text = s[0]; txtStart.Text = s[1];
                    }
                }
                if (m_Object.Info.ContainsKey("EndLevel")) {
                    string[] s = m_Object.Info["EndLevel"].ToString().Split(new char[] { '|' });
                    if (s.Length == 2) {
                        cboEnd.Text = s[0]; txtEnd.Text = s[1];
                    }
                }
                // Missing stirrup and add keys reset their boxes to "0", unlike Code, Kind and the
                // levels, which are left alone.
                if (m_Object.Info.ContainsKey("StirrupStart")) txtStirrupStart.Text = m_Object.Info["StirrupStart"].ToString();
                else txtStirrupStart.Text = "0";
                if (m_Object.Info.ContainsKey("AddTop")) txtAt.Text = m_Object.Info["AddTop"].ToString();
                else txtAt.Text = "0";
                if (m_Object.Info.ContainsKey("AddRight")) txtAr.Text = m_Object.Info["AddRight"].ToString();
                else txtAr.Text = "0";
                if (m_Object.Info.ContainsKey("AddBottom")) txtAb.Text = m_Object.Info["AddBottom"].ToString();
                else txtAb.Text = "0";
                if (m_Object.Info.ContainsKey("AddLeft")) txtAl.Text = m_Object.Info["AddLeft"].ToString();
                else txtAl.Text = "0";

                // STB情報
                StringBuilder sb = new StringBuilder();
                // Without an IdSection key no line break follows the Id, so "Start:" continues on
                // the same line.
                sb.Append("Id=" + m_Object.Id.ToString());
                if (m_Object.Info.ContainsKey("IdSection")) {
                    sb.Append("  IdSection=" + m_Object.Info["IdSection"].ToString() + "\r\n");
                }
                if (m_Object.Info.ContainsKey("IdStart")) {
                    sb.Append("Start:" + m_Object.Info["IdStart"].ToString());
                    // Only NSX is checked, and NSY and NSZ are then read directly, so those keys
                    // are expected to come together; the same holds for NE*, OffsetStart* and
                    // OffsetEnd*.
                    if (m_Object.Info.ContainsKey("NSX")) {
                        string nSX = m_Object.Info["NSX"].ToString();
                        string nSY = m_Object.Info["NSY"].ToString();
                        string nSZ = m_Object.Info["NSZ"].ToString();
                        sb.Append(" (" + nSX + "," + nSY + "," + nSZ + ")\r\n");
                    }
                    if (m_Object.Info.ContainsKey("OffsetStartX")) {
                        string posX = m_Object.Info["OffsetStartX"].ToString();
                        string posY = m_Object.Info["OffsetStartY"].ToString();
                        string posZ = m_Object.Info["OffsetStartZ"].ToString();
                        sb.Append("Offset (" + posX + "," + posY + "," + posZ + ")\r\n");
                    }
                }
                if (m_Object.Info.ContainsKey("IdEnd")) {
                    sb.Append("End:" + m_Object.Info["IdEnd"].ToString());
                    if (m_Object.Info.ContainsKey("NEX")) {
                        string nEX = m_Object.Info["NEX"].ToString();
                        string nEY = m_Object.Info["NEY"].ToString();
                        string nEZ = m_Object.Info["NEZ"].ToString();
                        sb.Append(" (" + nEX + "," + nEY + "," + nEZ + ")\r\n");
                    }
                    if (m_Object.Info.ContainsKey("OffsetEndX")) {
                        string posX = m_Object.Info["OffsetEndX"].ToString();
                        string posY = m_Object.Info["OffsetEndY"].ToString();
                        string posZ = m_Object.Info["OffsetEndZ"].ToString();
                        sb.Append("Offset (" + posX + "," + posY + "," + posZ + ")\r\n");
                    }
                }
                txtStb.Text = sb.ToString();
                #endregion

                // Child Form
                if (m_FormSecBeam != null && !m_FormSecBeam.IsDisposed && cboCode.Text != string.Empty) {
                    m_FormSecBeam.Id = m_IdSection;
                    // 子フォームへ符号を送る
                    m_FormSecBeam.Code = m_Floor + "|" + cboCode.Text;
                    // Haunch values are converted to float and only sent when their key exists.
                    if (m_Object.Info.ContainsKey("HaunchStart")) m_FormSecBeam.HaunchStart = Convert.ToSingle(m_Object.Info["HaunchStart"]);
                    if (m_Object.Info.ContainsKey("HaunchEnd")) m_FormSecBeam.HaunchEnd = Convert.ToSingle(m_Object.Info["HaunchEnd"]);
                } else if (m_FormFix != null && !m_FormFix.IsDisposed && !m_FormFix.IsDisposed) {
                    m_FormFix.BeamObject = m_Source;
                }
            }
        }

        /// <summary>
        /// Runs once per form, which is why the hint and click handlers are attached here and not
        /// on every load of a beam.
        /// </summary>
        private void frmBeam_Load(object sender, EventArgs e) {
            try {
                this.Cursor = Cursors.WaitCursor;
                // Index 5 gives the product name followed by "：梁(index=5)".
                if (m_Index != -1) this.Text = Application.ProductName + "：梁(index=" + m_Index + ")";
                else this.Text = Application.ProductName + "：梁";
                // A null object means neither Line nor Object was set before showing, so the
                // numeric boxes get "0" and Check can pass once the combos are chosen.
                if (m_Object == null) {
                    txtStart.Text = "0";
                    txtEnd.Text = "0";
                    txtStirrupStart.Text = "0";
                    txtAl.Text = "0";
                    txtAt.Text = "0";
                    txtAr.Text = "0";
                    txtAb.Text = "0";
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            } finally {
                // ｲﾍﾞﾝﾄﾊﾝﾄﾞﾗｾｯﾄ
                AddHandler();
                this.Cursor = Cursors.Default;
            }
        }

        // 画面移動
        private void frmBeam_Move(object sender, EventArgs e) {
            // The section form takes precedence when both exist. A child's right edge is aligned
            // with the anchor form's right edge and its top with this form's bottom, e.g. anchor
            // Right 1200 and child width 400 give x 800.
            if (m_FormSecBeam != null && !m_FormSecBeam.IsDisposed) {
                // 梁断面表フォーム
                if (m_FormElevation == null || m_FormElevation.IsDisposed)
                    m_FormSecBeam.Location = new Point(m_FormDesigner.Right - m_FormSecBeam.Width, this.Bottom);
                else
                    m_FormSecBeam.Location = new Point(m_FormElevation.Right - m_FormSecBeam.Width, this.Bottom);
            } else if (m_FormFix != null && !m_FormFix.IsDisposed) {
                // ｱﾝｶｰ設定フォーム
                if (m_FormElevation == null || m_FormElevation.IsDisposed)
                    m_FormFix.Location = new Point(m_FormDesigner.Right - m_FormFix.Width, this.Bottom);
                else
                    m_FormFix.Location = new Point(m_FormElevation.Right - m_FormFix.Width, this.Bottom);
            }
        }

        // フォーム閉じた時
        private void frmBeam_FormClosed(object sender, FormClosedEventArgs e) {
            // Clears the selection in both the designer and any open elevation once the form is
            // closed.
            m_FormDesigner.ClearSelectedObjects();
            if (m_FormElevation != null && !m_FormElevation.IsDisposed) m_FormElevation.ClearSelectedObjects();
        }

        // メッセージ(MouseEner)
        private void Control_MouseEnter(object sender, EventArgs e) {
            // The hint is chosen by the control's Name as set in InitializeComponent, and names
            // not listed leave the status text unchanged.
            Control c = (Control)sender;
            switch (c.Name) {
                case "cboCode":
                    sl.Text = "符号を選択します。";
                    break;
                case "btnCode":
                    sl.Text = "断面編集, 定着編集を行います。";
                    break;
                case "cboKind":
                    sl.Text = "梁種別を選択します。";
                    break;
                case "cboStart":
                    sl.Text = "始端の階を選択します。";
                    break;
                case "txtStart":
                    sl.Text = "始端の階とのﾚﾍﾞﾙ差(mm)を入力します。";
                    break;
                case "cboEnd":
                    sl.Text = "終端の階を選択します。";
                    break;
                case "txtEnd":
                    sl.Text = "終端の階とのﾚﾍﾞﾙ差(mm)を入力します。";
                    break;
                case "txtStirrupStart":
                    sl.Text = "始端～あばら筋開始位置(mm)を入力します。";
                    break;
                case "txtAt":
                    sl.Text = "上側ふかし(mm)を入力します。";
                    break;
                case "txtAr":
                    sl.Text = "右側ふかし(mm)を入力します。";
                    break;
                case "txtAb":
                    sl.Text = "下側ふかし(mm)を入力します。";
                    break;
                case "txtAl":
                    sl.Text = "左側ふかし(mm)を入力します。";
                    break;
                case "btnUpdate":
                    sl.Text = "ﾃﾞｰﾀを更新します。";
                    break;
            }
        }

        // メッセージ消去(MouseLeave)
        private void Control_MouseLeave(object sender, EventArgs e) {
            // Any control leaving clears the hint, whichever control set it.
            sl.Text = string.Empty;
        }

        // 符号編集メニュー表示(Click)
        private void btnCode_Click(object sender, EventArgs e) {
            // Shows the menu with its top-left corner at the button's top-left corner.
            ctm.Show(btnCode, new Point(0, 0));
        }

        // 断面表編集(Click)
        private void ctmSection_Click(object sender, EventArgs e) {
            // Closes the anchorage form first, so at most one of the two child forms stays open
            // through this menu.
            try {
                // 開いてるﾌｫｰﾑを閉じる
                CloseForms(m_FormSecBeam);

                // A new section form is created only when none is live; an already open one is
                // reused and only receives the new Id and Code.
                if (m_FormSecBeam == null || m_FormSecBeam.IsDisposed) {
                    m_FormSecBeam = new frmSecBeam(m_Rcd, m_Dp);
                    m_FormSecBeam.FormElevation = m_FormElevation;
                    m_FormSecBeam.Owner = this;
                    // Placed like in frmBeam_Move, right-aligned to the elevation form when one is
                    // open and to the designer otherwise, just below this form.
                    if (m_FormElevation == null || m_FormElevation.IsDisposed) m_FormSecBeam.Location = new Point(m_FormDesigner.Right - m_FormSecBeam.Width, this.Bottom);
                    else m_FormSecBeam.Location = new Point(m_FormElevation.Right - m_FormSecBeam.Width, this.Bottom);
                    m_FormSecBeam.Show();
                }
                // Id and Code are sent on every click, also to an already open form.
                m_FormSecBeam.Id = m_IdSection;
                // 子フォームへ符号を送る
                m_FormSecBeam.Code = m_Floor + "|" + cboCode.Text;
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        // ｱﾝｶｰｰ設定(Click)
        private void ctmFix_Click(object sender, EventArgs e) {
            // Mirrors ctmSection_Click: the section form is closed and a new anchorage form is
            // made only when none is live.
            try {
                // 開いてるﾌｫｰﾑを閉じる
                CloseForms(m_FormFix);

                if (m_FormFix == null || m_FormFix.IsDisposed) {
                    m_FormFix = new frmFixSetting(m_Rcd, m_Dp, "梁");
                    m_FormFix.FormElevation = m_FormElevation;
                    // The form is given the source line, not the working copy, so it works on the
                    // drawn beam directly.
                    m_FormFix.BeamObject = m_Source;
                    m_FormFix.Owner = this;
                    if (m_FormElevation == null || m_FormElevation.IsDisposed) m_FormFix.Location = new Point(m_FormDesigner.Right - m_FormFix.Width, this.Bottom);
                    else m_FormFix.Location = new Point(m_FormElevation.Right - m_FormFix.Width, this.Bottom);
                    m_FormFix.Show();
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //  更新(Click)
        private void btnUpdate_Click(object sender, EventArgs e) {
            // On failed validation a message is shown and the source line is left untouched.
            try {
                if (!Check()) {
                    MessageBox.Show("入力に不備があります。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Reading Object rebuilds the working copy from the controls and the section size.
                LineObject newLine = Object;
                // Members are copied one by one, so m_Source stays the same object in the drawing
                // and only its values change.
                m_Source.Name = newLine.Name;
                m_Source.Tag = newLine.Tag;
                m_Source.Color = newLine.Color;
                m_Source.Width = newLine.Width;
                m_Source.Thickness = newLine.Thickness;
                m_Source.IsFill = newLine.IsFill;
                m_Source.FillColor = newLine.FillColor;
                m_Source.Info.Clear();
                m_Source.Info = newLine.Info.Clone();

                // 立面図
                m_Dp.Refresh();
                if (m_FormElevation != null && !m_FormElevation.IsDisposed) m_FormElevation.Dp.Refresh();

                // Set last, so an exception in any earlier step leaves the flag unchanged.
                m_Rcd.BeamChanged = true;
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #region Method

        // ハンドラ設定
        private void AddHandler() {
            // Hints go to every editable control and the update button; txtX, txtY, txtLocation
            // and txtStb get none.
            cboCode.MouseEnter += new EventHandler(Control_MouseEnter);
            btnCode.MouseEnter += new EventHandler(Control_MouseEnter);
            cboKind.MouseEnter += new EventHandler(Control_MouseEnter);
            cboStart.MouseEnter += new EventHandler(Control_MouseEnter);
            txtStart.MouseEnter += new EventHandler(Control_MouseEnter);
            cboEnd.MouseEnter += new EventHandler(Control_MouseEnter);
            txtEnd.MouseEnter += new EventHandler(Control_MouseEnter);
            txtStirrupStart.MouseEnter += new EventHandler(Control_MouseEnter);
            txtAt.MouseEnter += new EventHandler(Control_MouseEnter);
            txtAr.MouseEnter += new EventHandler(Control_MouseEnter);
            txtAb.MouseEnter += new EventHandler(Control_MouseEnter);
            txtAl.MouseEnter += new EventHandler(Control_MouseEnter);
            btnUpdate.MouseEnter += new EventHandler(Control_MouseEnter);

            cboCode.MouseLeave += new EventHandler(Control_MouseLeave);
            btnCode.MouseLeave += new EventHandler(Control_MouseLeave);
            cboKind.MouseLeave += new EventHandler(Control_MouseLeave);
            cboStart.MouseLeave += new EventHandler(Control_MouseLeave);
            txtStart.MouseLeave += new EventHandler(Control_MouseLeave);
            cboEnd.MouseLeave += new EventHandler(Control_MouseLeave);
            txtEnd.MouseLeave += new EventHandler(Control_MouseLeave);
            txtStirrupStart.MouseLeave += new EventHandler(Control_MouseLeave);
            txtAt.MouseLeave += new EventHandler(Control_MouseLeave);
            txtAr.MouseLeave += new EventHandler(Control_MouseLeave);
            txtAb.MouseLeave += new EventHandler(Control_MouseLeave);
            txtAl.MouseLeave += new EventHandler(Control_MouseLeave);
            btnUpdate.MouseLeave += new EventHandler(Control_MouseLeave);
            // Click handlers are attached here rather than in InitializeComponent, so the buttons
            // and menu do nothing until Load has run.
            btnCode.Click += new EventHandler(btnCode_Click);
            ctmSection.Click += new EventHandler(ctmSection_Click);
            ctmFix.Click += new EventHandler(ctmFix_Click);
            btnUpdate.Click += new EventHandler(btnUpdate_Click);
        }

        // ｺﾝﾎﾞﾘｽﾄリストセット
        private void SetComboList() {
            // 梁符号コンボボックス(Add)
            cboCode.Items.Clear();
            // Replaces the designer's placeholder items with the section beam codes.
            cboCode.Items.AddRange(m_Rcd.GetSecBeamCodeList().ToArray());
            // 始端フロアコンボボックス(Add)
            cboStart.Items.Clear();
            // Both floor lists use descending order and are filled separately from the same call.
            cboStart.Items.AddRange(m_Rcd.GetFloorList(SortOrder.Descending).ToArray());
            // 終端フロアコンボボックス(Add)
            cboEnd.Items.Clear();
            cboEnd.Items.AddRange(m_Rcd.GetFloorList(SortOrder.Descending).ToArray());
        }

        // ﾌｫｰﾑを閉じる
        private void CloseForms(Form frm) {
            // Closes every child form other than frm; passing null closes both, and passing
            // m_FormSecBeam closes only m_FormFix.
            if ((frm == null && m_FormSecBeam != null) || (m_FormSecBeam != null && !frm.Equals(m_FormSecBeam))) {
                m_FormSecBeam.Close();
            }
            if ((frm == null && m_FormFix != null) || (m_FormFix != null && !frm.Equals(m_FormFix))) {
                m_FormFix.Close();
            }
        }

        // チェック処理
        public bool Check() {
            // Checks every field instead of stopping at the first error, so each failing control
            // shows its own ErrorProvider message.
            bool ret = true;
            // Removes the markers left by the previous check before new ones are set.
            err.Clear();

            // 符号(未選択の場合、エラー)
            if (cboCode.SelectedIndex == -1) {
                // SelectedIndex -1 means no item is chosen, so each of the four combo boxes must
                // have a selection.
                ret = false;
                err.SetError(cboCode, "選択してください。");
            }
            // 種別(未選択の場合、エラー)
            if (cboKind.SelectedIndex == -1) {
                ret = false;
                err.SetError(cboKind, "選択してください。");
            }
            // 始端(未選択の場合、エラー)
            if (cboStart.SelectedIndex == -1) {
                ret = false;
                err.SetError(cboStart, "選択してください。");
            }
            // 終端(未選択の場合、エラー)
            if (cboEnd.SelectedIndex == -1) {
                ret = false;
                err.SetError(cboEnd, "選択してください。");
            }
            // 始端ﾚﾍﾞﾙ(数値以外をエラー)
            if (!Information.IsNumeric(txtStart.Text)) {
                // Level offsets and the stirrup start accept any number, including negative ones.
                ret = false;
                err.SetError(txtStart, "数値を入力してください。");
            }
            // 終端ﾚﾍﾞﾙ(数値以外をエラー)
            if (!Information.IsNumeric(txtEnd.Text)) {
                ret = false;
                err.SetError(txtEnd, "数値を入力してください。");
            }
            // 肋筋始点(数値以外をエラー)
            if (!Information.IsNumeric(txtStirrupStart.Text)) {
                ret = false;
                err.SetError(txtStirrupStart, "数値を入力してください。");
            }
            // ふかし(左)(0未満の場合、エラー)
            if (Information.IsNumeric(txtAl.Text)) {
                // Add values must be numeric and at least 0: "-5" parses and then fails, "abc"
                // fails at IsNumeric, "0" passes.
                float val = Convert.ToSingle(txtAl.Text);
                if (val < 0f) {
                    ret = false;
                    err.SetError(txtAl, "0以上の数値を入力してください。");
                }
            } else {
                ret = false;
                err.SetError(txtAl, "0以上の数値を入力してください。");
            }
            // ふかし(右)(0未満の場合、エラー)
            if (Information.IsNumeric(txtAr.Text)) {
                float val = Convert.ToSingle(txtAr.Text);
                if (val < 0f) {
                    ret = false;
                    err.SetError(txtAr, "0以上の数値を入力してください。");
                }
            } else {
                ret = false;
                err.SetError(txtAr, "0以上の数値を入力してください。");
            }
            // ふかし(下)(0未満の場合、エラー)
            if (Information.IsNumeric(txtAb.Text)) {
                float val = Convert.ToSingle(txtAb.Text);
                if (val < 0f) {
                    ret = false;
                    err.SetError(txtAb, "0以上の数値を入力してください。");
                }
            } else {
                ret = false;
                err.SetError(txtAb, "0以上の数値を入力してください。");
            }
            // ふかし(上)(0未満の場合、エラー)
            if (Information.IsNumeric(txtAt.Text)) {
                float val = Convert.ToSingle(txtAt.Text);
                if (val < 0f) {
                    ret = false;
                    err.SetError(txtAt, "0以上の数値を入力してください。");
                }
            } else {
                ret = false;
                err.SetError(txtAt, "0以上の数値を入力してください。");
            }
            // False if any single check failed.
            return ret;
        }

        #endregion

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing) {
            // err and ctm were created with this container, so disposing it also releases them.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナによって生成されたコード

        /// <summary>
        /// Windows フォーム デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBeam));
            this.sts = new System.Windows.Forms.StatusStrip();
            this.sl = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblLocation = new System.Windows.Forms.Label();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.cboCode = new System.Windows.Forms.ComboBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.btnCode = new System.Windows.Forms.Button();
            this.cboKind = new System.Windows.Forms.ComboBox();
            this.lblKind = new System.Windows.Forms.Label();
            this.lblStart = new System.Windows.Forms.Label();
            this.cboStart = new System.Windows.Forms.ComboBox();
            this.lblStartPlus = new System.Windows.Forms.Label();
            this.txtStart = new System.Windows.Forms.TextBox();
            this.txtEnd = new System.Windows.Forms.TextBox();
            this.lblEndPlus = new System.Windows.Forms.Label();
            this.cboEnd = new System.Windows.Forms.ComboBox();
            this.lblEnd = new System.Windows.Forms.Label();
            this.lblStirrupStart = new System.Windows.Forms.Label();
            this.txtStirrupStart = new System.Windows.Forms.TextBox();
            this.lblOffset = new System.Windows.Forms.Label();
            this.txtX = new System.Windows.Forms.TextBox();
            this.txtY = new System.Windows.Forms.TextBox();
            this.lblAdd = new System.Windows.Forms.Label();
            this.txtAt = new System.Windows.Forms.TextBox();
            this.txtAl = new System.Windows.Forms.TextBox();
            this.txtAr = new System.Windows.Forms.TextBox();
            this.txtAb = new System.Windows.Forms.TextBox();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.txtStb = new System.Windows.Forms.TextBox();
            this.lblStb = new System.Windows.Forms.Label();
            this.err = new System.Windows.Forms.ErrorProvider(this.components);
            this.ctm = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctmSection = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmFix = new System.Windows.Forms.ToolStripMenuItem();
            this.sts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.err)).BeginInit();
            this.ctm.SuspendLayout();
            this.SuspendLayout();
            // 
            // sts
            // 
            this.sts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sl});
            this.sts.Location = new System.Drawing.Point(0, 209);
            this.sts.Name = "sts";
            this.sts.Size = new System.Drawing.Size(404, 22);
            this.sts.SizingGrip = false;
            this.sts.TabIndex = 28;
            this.sts.Text = "statusStrip1";
            // 
            // sl
            // 
            this.sl.Name = "sl";
            this.sl.Size = new System.Drawing.Size(0, 17);
            // 
            // lblLocation
            // 
            this.lblLocation.Location = new System.Drawing.Point(10, 10);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(60, 20);
            this.lblLocation.TabIndex = 16;
            this.lblLocation.Text = "配置:";
            this.lblLocation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtLocation
            // 
            this.txtLocation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtLocation.Location = new System.Drawing.Point(70, 10);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.ReadOnly = true;
            this.txtLocation.Size = new System.Drawing.Size(325, 19);
            this.txtLocation.TabIndex = 17;
            // 
            // cboCode
            // 
            this.cboCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCode.FormattingEnabled = true;
            this.cboCode.Location = new System.Drawing.Point(70, 35);
            this.cboCode.Name = "cboCode";
            this.cboCode.Size = new System.Drawing.Size(60, 20);
            this.cboCode.TabIndex = 0;
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(10, 35);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(60, 20);
            this.lblCode.TabIndex = 18;
            this.lblCode.Text = "符号:";
            this.lblCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCode
            // 
            this.btnCode.Location = new System.Drawing.Point(130, 35);
            this.btnCode.Name = "btnCode";
            this.btnCode.Size = new System.Drawing.Size(25, 20);
            this.btnCode.TabIndex = 1;
            this.btnCode.Text = "…";
            this.btnCode.UseVisualStyleBackColor = true;
            // 
            // cboKind
            // 
            this.cboKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboKind.FormattingEnabled = true;
            this.cboKind.Items.AddRange(new object[] {
            "大梁",
            "小梁"});
            this.cboKind.Location = new System.Drawing.Point(70, 60);
            this.cboKind.Name = "cboKind";
            this.cboKind.Size = new System.Drawing.Size(60, 20);
            this.cboKind.TabIndex = 2;
            // 
            // lblKind
            // 
            this.lblKind.Location = new System.Drawing.Point(10, 60);
            this.lblKind.Name = "lblKind";
            this.lblKind.Size = new System.Drawing.Size(60, 20);
            this.lblKind.TabIndex = 20;
            this.lblKind.Text = "種別:";
            this.lblKind.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStart
            // 
            this.lblStart.Location = new System.Drawing.Point(10, 85);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(60, 20);
            this.lblStart.TabIndex = 21;
            this.lblStart.Text = "始端ﾚﾍﾞﾙ:";
            this.lblStart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboStart
            // 
            this.cboStart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStart.FormattingEnabled = true;
            this.cboStart.Items.AddRange(new object[] {
            "大梁",
            "小梁"});
            this.cboStart.Location = new System.Drawing.Point(70, 85);
            this.cboStart.Name = "cboStart";
            this.cboStart.Size = new System.Drawing.Size(60, 20);
            this.cboStart.TabIndex = 3;
            // 
            // lblStartPlus
            // 
            this.lblStartPlus.Location = new System.Drawing.Point(130, 85);
            this.lblStartPlus.Name = "lblStartPlus";
            this.lblStartPlus.Size = new System.Drawing.Size(25, 20);
            this.lblStartPlus.TabIndex = 22;
            this.lblStartPlus.Text = "F＋";
            this.lblStartPlus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtStart
            // 
            this.txtStart.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtStart.Location = new System.Drawing.Point(155, 85);
            this.txtStart.Name = "txtStart";
            this.txtStart.Size = new System.Drawing.Size(40, 19);
            this.txtStart.TabIndex = 4;
            this.txtStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtEnd
            // 
            this.txtEnd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtEnd.Location = new System.Drawing.Point(155, 110);
            this.txtEnd.Name = "txtEnd";
            this.txtEnd.Size = new System.Drawing.Size(40, 19);
            this.txtEnd.TabIndex = 6;
            this.txtEnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblEndPlus
            // 
            this.lblEndPlus.Location = new System.Drawing.Point(130, 110);
            this.lblEndPlus.Name = "lblEndPlus";
            this.lblEndPlus.Size = new System.Drawing.Size(25, 20);
            this.lblEndPlus.TabIndex = 24;
            this.lblEndPlus.Text = "F＋";
            this.lblEndPlus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboEnd
            // 
            this.cboEnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEnd.FormattingEnabled = true;
            this.cboEnd.Items.AddRange(new object[] {
            "大梁",
            "小梁"});
            this.cboEnd.Location = new System.Drawing.Point(70, 110);
            this.cboEnd.Name = "cboEnd";
            this.cboEnd.Size = new System.Drawing.Size(60, 20);
            this.cboEnd.TabIndex = 5;
            // 
            // lblEnd
            // 
            this.lblEnd.Location = new System.Drawing.Point(10, 110);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new System.Drawing.Size(60, 20);
            this.lblEnd.TabIndex = 23;
            this.lblEnd.Text = "終端ﾚﾍﾞﾙ:";
            this.lblEnd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStirrupStart
            // 
            this.lblStirrupStart.Location = new System.Drawing.Point(10, 135);
            this.lblStirrupStart.Name = "lblStirrupStart";
            this.lblStirrupStart.Size = new System.Drawing.Size(60, 20);
            this.lblStirrupStart.TabIndex = 25;
            this.lblStirrupStart.Text = "肋筋始点:";
            this.lblStirrupStart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtStirrupStart
            // 
            this.txtStirrupStart.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtStirrupStart.Location = new System.Drawing.Point(70, 135);
            this.txtStirrupStart.Name = "txtStirrupStart";
            this.txtStirrupStart.Size = new System.Drawing.Size(60, 19);
            this.txtStirrupStart.TabIndex = 7;
            this.txtStirrupStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblOffset
            // 
            this.lblOffset.Location = new System.Drawing.Point(10, 160);
            this.lblOffset.Name = "lblOffset";
            this.lblOffset.Size = new System.Drawing.Size(80, 20);
            this.lblOffset.TabIndex = 27;
            this.lblOffset.Text = "ｵﾌｾｯﾄ(x, y):";
            this.lblOffset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtX
            // 
            this.txtX.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtX.Location = new System.Drawing.Point(90, 160);
            this.txtX.Name = "txtX";
            this.txtX.Size = new System.Drawing.Size(40, 19);
            this.txtX.TabIndex = 12;
            this.txtX.Text = "0";
            this.txtX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtY
            // 
            this.txtY.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtY.Location = new System.Drawing.Point(135, 160);
            this.txtY.Name = "txtY";
            this.txtY.Size = new System.Drawing.Size(40, 19);
            this.txtY.TabIndex = 13;
            this.txtY.Text = "0";
            this.txtY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblAdd
            // 
            this.lblAdd.Location = new System.Drawing.Point(200, 135);
            this.lblAdd.Name = "lblAdd";
            this.lblAdd.Size = new System.Drawing.Size(35, 20);
            this.lblAdd.TabIndex = 26;
            this.lblAdd.Text = "ﾌｶｼ:";
            this.lblAdd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAt
            // 
            this.txtAt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtAt.Location = new System.Drawing.Point(235, 135);
            this.txtAt.Name = "txtAt";
            this.txtAt.Size = new System.Drawing.Size(40, 19);
            this.txtAt.TabIndex = 8;
            this.txtAt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtAl
            // 
            this.txtAl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtAl.Location = new System.Drawing.Point(210, 160);
            this.txtAl.Name = "txtAl";
            this.txtAl.Size = new System.Drawing.Size(40, 19);
            this.txtAl.TabIndex = 9;
            this.txtAl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtAr
            // 
            this.txtAr.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtAr.Location = new System.Drawing.Point(260, 160);
            this.txtAr.Name = "txtAr";
            this.txtAr.Size = new System.Drawing.Size(40, 19);
            this.txtAr.TabIndex = 10;
            this.txtAr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtAb
            // 
            this.txtAb.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtAb.Location = new System.Drawing.Point(235, 185);
            this.txtAb.Name = "txtAb";
            this.txtAb.Size = new System.Drawing.Size(40, 19);
            this.txtAb.TabIndex = 11;
            this.txtAb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdate.Location = new System.Drawing.Point(335, 180);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(60, 25);
            this.btnUpdate.TabIndex = 14;
            this.btnUpdate.Text = "更新";
            this.btnUpdate.UseVisualStyleBackColor = true;
            // 
            // txtStb
            // 
            this.txtStb.Location = new System.Drawing.Point(205, 55);
            this.txtStb.Multiline = true;
            this.txtStb.Name = "txtStb";
            this.txtStb.ReadOnly = true;
            this.txtStb.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtStb.Size = new System.Drawing.Size(190, 75);
            this.txtStb.TabIndex = 15;
            // 
            // lblStb
            // 
            this.lblStb.Location = new System.Drawing.Point(205, 35);
            this.lblStb.Name = "lblStb";
            this.lblStb.Size = new System.Drawing.Size(35, 20);
            this.lblStb.TabIndex = 19;
            this.lblStb.Text = "STB:";
            this.lblStb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // err
            // 
            this.err.ContainerControl = this;
            // 
            // ctm
            // 
            this.ctm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctmSection,
            this.ctmFix});
            this.ctm.Name = "ctm";
            this.ctm.Size = new System.Drawing.Size(99, 48);
            // 
            // ctmSection
            // 
            this.ctmSection.Name = "ctmSection";
            this.ctmSection.Size = new System.Drawing.Size(98, 22);
            this.ctmSection.Text = "断面";
            // 
            // ctmFix
            // 
            this.ctmFix.Name = "ctmFix";
            this.ctmFix.Size = new System.Drawing.Size(98, 22);
            this.ctmFix.Text = "定着";
            // 
            // frmBeam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(404, 231);
            this.Controls.Add(this.lblStb);
            this.Controls.Add(this.txtStb);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.txtAb);
            this.Controls.Add(this.txtAr);
            this.Controls.Add(this.txtAl);
            this.Controls.Add(this.txtAt);
            this.Controls.Add(this.lblAdd);
            this.Controls.Add(this.txtY);
            this.Controls.Add(this.txtX);
            this.Controls.Add(this.lblOffset);
            this.Controls.Add(this.txtStirrupStart);
            this.Controls.Add(this.lblStirrupStart);
            this.Controls.Add(this.txtEnd);
            this.Controls.Add(this.lblEndPlus);
            this.Controls.Add(this.cboEnd);
            this.Controls.Add(this.lblEnd);
            this.Controls.Add(this.txtStart);
            this.Controls.Add(this.lblStartPlus);
            this.Controls.Add(this.cboStart);
            this.Controls.Add(this.lblStart);
            this.Controls.Add(this.cboKind);
            this.Controls.Add(this.lblKind);
            this.Controls.Add(this.btnCode);
            this.Controls.Add(this.cboCode);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtLocation);
            this.Controls.Add(this.lblLocation);
            this.Controls.Add(this.sts);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.Name = "frmBeam";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmBeam_FormClosed);
            this.Load += new System.EventHandler(this.frmBeam_Load);
            this.sts.ResumeLayout(false);
            this.sts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.err)).EndInit();
            this.ctm.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
