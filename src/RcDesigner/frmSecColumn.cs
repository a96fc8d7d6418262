/*
 * Edits a column cross-section in a form: shape, size, cover, concrete and bar grades, and bar
 * counts and pitches for the base side and the top side. The Code setter splits a floor and code
 * and loads the section. Load fills default values when no section is held and then calls
 * AddHandler. Each change handler redraws the base drawing, the top drawing or both through
 * DrawSection, sets m_Changed and enables btnUpdate. While m_AvoidChangeEvent is true, the
 * data-change handlers return at once. When the same-arrangement box is checked, the top controls
 * are zeroed and disabled; when it is unchecked, they are copied from the base controls.
 */
using SYRALIO;
using Microsoft.VisualBasic;
using OpenTK.Mathematics;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RcDesigner
{
    public partial class frmSecColumn : Form
    {
        /// <summary>
        /// Controls with a B prefix are the base-side inputs and those with a T prefix are the
        /// top-side inputs. chkIsSameBarArrangement_CheckedChanged either zeroes the T inputs or
        /// copies the B values into them.
        /// </summary>
        private ErrorProvider err;
        private StatusStrip sts;
        private ToolStripStatusLabel sl;
        private ComboBox cboFloor;
        private Label lblFloor;
        private TextBox txtCode;
        private Label lblCode;
        private ComboBox cboKind;
        private Label lblKind;
        private TextBox txtY;
        private Label lblSizeX;
        private TextBox txtX;
        private Label lblSize;
        private ComboBox cboShape;
        private Label lblShape;
        private GroupBox grpSpacing;
        private GroupBox grpBand;
        private GroupBox grpMain;
        private TextBox txtKs;
        private TextBox txtKe;
        private TextBox txtKw;
        private TextBox txtKn;
        private Label lblCover;
        private ComboBox cboFc;
        private Label lblFc;
        private ComboBox cboMainBar;
        private Label lblMainBar;
        private Label lblInterval;
        private ComboBox cboCorner;
        private Label lblCorner;
        private ComboBox cboMainStrength;
        private Label lblMainStrength;
        private ComboBox cboCoreShape;
        private Label lblCoreShape;
        private ComboBox cboBandShape;
        private Label lblBandShape;
        private ComboBox cboBandStrength;
        private Label lblBandStrength;
        private ComboBox cboBandBar;
        private Label lblBandBar;
        private TextBox txtInterval;
        private TabControl tabBase;
        private TabPage tabBMain;
        private TabPage tabBBand;
        private CheckBox chkIsSameBarArrangement;
        private GroupBox grpBase;
        private ComboBox cboSpacingShape;
        private Label lblSpacingShape;
        private ComboBox cboSpacingStrength;
        private Label lblSpacingStrength;
        private ComboBox cboSpacingBar;
        private Label lblSpacingBar;
        /// <summary>
        /// The main-bar counters come in two layers per direction (X1/Y1, X2/Y2). Only X1 stays
        /// visible for a non-rectangular shape, where it is relabelled N.
        /// </summary>
        private NumericUpDown nudBMainX1;
        private Label lblBMainX1;
        private TabPage tabBSpacing;
        private SYRALIO.DrawingPanel dpBase;
        private NumericUpDown nudBMainY2;
        private Label lblBMainY2;
        private NumericUpDown nudBMainX2;
        private Label lblBMainX2;
        private NumericUpDown nudBMainY1;
        private Label lblBMainY1;
        private GroupBox grpTop;
        private SYRALIO.DrawingPanel dpTop;
        private TabControl tabTop;
        private TabPage tabTMain;
        private NumericUpDown nudTMainY2;
        private Label lblTMainY2;
        private NumericUpDown nudTMainX2;
        private Label lblTMainX2;
        private NumericUpDown nudTMainY1;
        private Label lblTMainY1;
        private NumericUpDown nudTMainX1;
        private Label lblTMainX1;
        private TabPage tabTBand;
        private TabPage tabTSpacing;
        private Button btnUpdate;
        private NumericUpDown nudBBandY;
        private Label lblBBandY;
        private NumericUpDown nudBBandX;
        private Label lblBBandX;
        private Label lblBBandPitch;
        private TextBox txtBBandPitch;
        private Label label7;
        /// <summary>
        /// textBox3 is the top-side band pitch. chkIsSameBarArrangement_CheckedChanged resets it or
        /// copies it from txtBBandPitch.
        /// </summary>
        private TextBox textBox3;
        private NumericUpDown nudTBandY;
        private Label lblTBandY;
        private NumericUpDown nudTBandX;
        private Label lblTBandX;
        private Label lblTSpacingPitch;
        private TextBox txtTSpacingPitch;
        private NumericUpDown nudTSpacingY;
        private Label lblTSpacingY;
        private NumericUpDown nudTSpacingX;
        private Label lblTSpacingX;
        private Label lblBSpacingPitch;
        private TextBox txtBSpacingPitch;
        private NumericUpDown nudBSpacingY;
        private Label lblBSpacingY;
        private NumericUpDown nudBSpacingX;
        private Label lblBSpacingX;

        /// <summary>
        /// The model object; its static members give the default covers and default bar strengths.
        /// </summary>
        private Rcd m_Rcd = null;
        private SYRALIO.DrawingPanel m_Dp = null;
        private frmElevation? m_FormElevation = null;
        private frmSectionList? m_FormSectionList = null;
        /// <summary>
        /// While this is null, frmSecColumn_Load fills in default covers, corner and interval
        /// values.
        /// </summary>
        private SecColumn m_Column = null;
        private int m_Id = 0;
        /// <summary>
        /// m_Floor changes only when Code gets a two-part value, so a code without a floor keeps
        /// the previous floor.
        /// </summary>
        private string m_Floor = string.Empty;
        private string m_Code = string.Empty;
        /// <summary>
        /// Every data-change handler here sets this to true, together with enabling btnUpdate.
        /// </summary>
        private bool m_Changed = false;
        /// <summary>
        /// When true, CommonData_Changed, BaseData_Changed and TopData_Changed return at once. In
        /// that case nothing is redrawn and the form is not marked changed.
        /// </summary>
        private bool m_AvoidChangeEvent = false;
        /// <summary>
        /// The drawing panel that ProcessCmdKey zooms and pans. While it is null, no keys are
        /// handled here.
        /// </summary>
        private SYRALIO.DrawingPanel? m_SelectedDp = null;
        private System.ComponentModel.IContainer components = null;
        public frmSecColumn(Rcd rcd, SYRALIO.DrawingPanel dp)
        {
             // The designer controls must exist before SetComboList fills the combo boxes.
             InitializeComponent();
            m_Rcd = rcd;
            this.m_Dp = dp;
            SetComboList();
        }
        /// <summary>
        /// Write-only; the elevation form reference is stored but not read in the code here.
        /// </summary>
        public frmElevation FormElevation
        {
            set
            {
                m_FormElevation = value;
            }
        }
        /// <summary>
        /// Write-only; the section list form reference is kept in the same way as FormElevation.
        /// </summary>
        public frmSectionList FormSectionList
        {
            set
            {
                m_FormSectionList = value;
            }
        }
        public int Id
        {
            get
            {
                return m_Id;
            }
            set
            {
                m_Id = value;
            }
        }
        /// <summary>
        /// Setting the code also loads the section, so assign Floor-related state before this if
        /// needed.
        /// </summary>
        public string Code
        {
            set
            {

                // "3F|C1" gives floor "3F" and code "C1". "C1" gives only the code and keeps the
                // floor. Any other number of parts, such as "A|B|C", takes a[0] as the code and
                // leaves the floor alone.
                string[] a = value.Split('|');
                if (a.Length == 2)
                {
                    m_Floor = a[0];
                    m_Code = a[1];
                }
                else
                {
                    m_Code = a[0];
                }
                // The text box is filled before LoadSection runs, so LoadSection sees the new code
                // in the UI.
                txtCode.Text = m_Code;
                LoadSection(m_Floor, m_Code);

            }
        }
        private void frmSecColumn_Load(object sender, EventArgs e)
        {
            try
            {
                Text = "柱断面:";
                if (m_Column == null)
                {
                    // The default cover array is read in the order north, east, south, west
                    // (indexes 0 to 3).
                    float[] a = Rcd.CoverDefaultColumn;
                    txtKn.Text = a[0].ToString();
                    txtKe.Text = a[1].ToString();
                    txtKs.Text = a[2].ToString();
                    txtKw.Text = a[3].ToString();
                    cboCorner.Text = "無";
                    txtInterval.Text = "0";

                    chkIsSameBarArrangement.Checked = true;
                    // The handler is called directly so the top side is zeroed, cleared and
                    // disabled even if assigning Checked raised no event. The call also sets
                    // m_Changed and enables btnUpdate.
                    chkIsSameBarArrangement_CheckedChanged(chkIsSameBarArrangement, EventArgs.Empty);

                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // It sits in finally, so the handlers are attached even when setting the defaults
                // threw.
                AddHandler();
            }
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (m_SelectedDp != null)
            {
                SYRALIO.DrawingPanel DP = m_SelectedDp;
                // The mouse position is converted to the selected panel's client coordinates and
                // passed to Zoom.
                Point P = DP.PointToClient(new Point(MousePosition.X, MousePosition.Y));
                Keys key = (keyData & Keys.KeyCode);
                switch (key)
                {
                    // The zoom keys break out of the switch and still reach the base handler. The
                    // arrow keys return true, so they are consumed and do not move focus.
                    case Keys.Home:
                        DP.Zoom(P, 1f, 1.2f, 0.833f);
                        break;
                    case Keys.PageUp:
                        DP.Zoom(P, 1.2f, 1.2f, 0.833f);
                        break;
                    case Keys.PageDown:
                        DP.Zoom(P, 0.8f, 1.2f, 0.833f);
                        break;
                    case Keys.Left:
                        DP.Shift(-50, 0);
                        return true;
                    case Keys.Right:
                        DP.Shift(50, 0);
                        return true;
                    case Keys.Up:
                        // Up shifts by a positive Y and Down by a negative Y, each by 50 units.
                        DP.Shift(0, 50);
                        return true;
                    case Keys.Down:
                        DP.Shift(0, -50);
                        return true;
                }
            }
            // Other keys pass to the base command key handling, so shortcuts, Tab and Enter keep
            // working.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void Control_MouseEnter(object sender, EventArgs e)
        {
            // These subscriptions run again on each mouse entry; each is removed first so the two
            // pitch boxes keep a single handler.
            txtBSpacingPitch.MouseEnter -= Control_MouseEnter;
            txtBSpacingPitch.MouseEnter += Control_MouseEnter;
            txtTSpacingPitch.MouseEnter -= Control_MouseEnter;
            txtTSpacingPitch.MouseEnter += Control_MouseEnter;
            Control C = (Control)sender;
            // Each message is chosen by the control's Name, and one label serves both the base and
            // the top variant of a control. Any unlisted control clears the status text.
            switch (C.Name)
            {
                case nameof(cboFloor):
                    sl.Text = "階を選択します。";
                    break;
                case nameof(txtCode):
                    sl.Text = "符号を入力します。";
                    break;
                case nameof(cboKind):
                    sl.Text = "柱種別を選択します。";
                    break;
                case nameof(cboShape):
                    sl.Text = "形状を選択します。";
                    break;
                case nameof(txtX):
                    // A rectangle asks for the X dimension; any other shape treats the same box as
                    // the diameter.
                    if(cboShape.Text == "矩形") sl.Text = "X方向寸法(mm)をします。";
                    else sl.Text = "直径(mm)をします。";
                    break;
                case nameof(txtY):
                    if (cboShape.Text == "矩形") sl.Text = "Y方向寸法(mm)をします。";
                    else sl.Text = "直径(mm)をします。";
                    break;
                case nameof(txtKn):
                    sl.Text = "北側かぶり(mm)を入力します。";
                    break;
                case nameof(txtKe):
                    sl.Text = "東側かぶり(mm)を入力します。";
                    break;
                case nameof(txtKs):
                    sl.Text = "南側かぶり(mm)を入力します。";
                    break;
                case nameof(txtKw):
                    sl.Text = "西側かぶり(mm)を入力します。";
                    break;
                case nameof(cboFc):
                    sl.Text = "FCを選択します。";
                    break;
                case nameof(cboMainBar):
                    sl.Text = "主筋径を選択します。";
                    break;
                case nameof(cboMainStrength):
                    sl.Text = "主筋鋼種を選択します。";
                    break;
                case nameof(cboCorner):
                    sl.Text = "ｺｰﾅｰの寄せ筋区分を選択します。";
                    break;
                case nameof(txtInterval):
                    sl.Text = "寄せ筋とする場合のあき寸法(mm)を入力します。";
                    break;
                case nameof(cboBandBar):
                    sl.Text = "帯筋径を選択します。";
                    break;
                case nameof(cboBandStrength):
                    sl.Text = "帯筋鋼種を選択します。";
                    break;
                case nameof(cboBandShape):
                    sl.Text = "帯筋形状を選択します。";
                    break;
                case nameof(cboCoreShape):
                    sl.Text = "中子筋形状を選択します。";
                    break;
                case nameof(cboSpacingBar):
                    sl.Text = "巾止筋径を選択します。";
                    break;
                case nameof(cboSpacingStrength):
                    sl.Text = "巾止筋鋼種を選択します。";
                    break;
                case nameof(cboSpacingShape):
                    sl.Text = "巾止筋形状を選択します。";
                    break;
                case nameof(chkIsSameBarArrangement):
                    sl.Text = "柱頭・柱脚が同一配筋の場合、ﾁｪｯｸします。";
                    break;
                case nameof(nudBMainX1):
                case nameof(nudTMainX1):
                    sl.Text = "X方向1段筋の本数を入力します。※平面配置上で縦に並ぶ1段目の主筋本数";
                    break;
                case nameof(nudBMainY1):
                case nameof(nudTMainY1):
                    sl.Text = "Y方向1段筋の本数を入力します。※平面配置上で横に並ぶ1段目の主筋本数";
                    break;
                case nameof(nudBMainX2):
                case nameof(nudTMainX2):
                    sl.Text = "X方向2段筋の本数を入力します。※平面配置上で縦に並ぶ2段目の主筋本数";
                    break;
                case nameof(nudBMainY2):
                case nameof(nudTMainY2):
                    sl.Text = "Y方向2段筋の本数を入力します。※平面配置上で横に並ぶ2段目の主筋本数";
                    break;
                case nameof(nudBBandX):
                case nameof(nudTBandX):
                    sl.Text = "X方向せん断補強筋の本数を入力します。※2を超えた本数は横置きの中子筋本数";
                    break;
                case nameof(nudBBandY):
                case nameof(nudTBandY):
                    sl.Text = "Y方向せん断補強筋の本数を入力します。※2を超えた本数は縦置きの中子筋本数";
                    break;
                case nameof(txtBBandPitch):
                // This case is a literal string rather than nameof, so it matches only a control
                // whose Name is exactly this text.
                case "txtTBandPitch":
                    sl.Text = "せん断補強筋のﾋﾟｯﾁ(mm)を入力します。";
                    break;
                case nameof(nudBSpacingX):
                case nameof(nudTSpacingX):
                    sl.Text = "X方向巾止筋の本数を入力します。※横置きの巾止筋本数";
                    break;
                case nameof(nudBSpacingY):
                case nameof(nudTSpacingY):
                    sl.Text = "Y方向巾止筋の本数を入力します。※縦置きの巾止筋本数";
                    break;
                case nameof(txtBSpacingPitch):
                case nameof(txtTSpacingPitch):
                    sl.Text = "巾止筋のﾋﾟｯﾁ(mm)を入力します。";
                    break;
                case nameof(btnUpdate):
                    sl.Text = "ﾃﾞｰﾀを更新します。";
                    break;
                default:
                    sl.Text = string.Empty;
                    break;
            }
        }
        /// <summary>
        /// Shared by the controls for leaving; the hint lasts only while the pointer is over a
        /// control.
        /// </summary>
        private void Control_MouseLeave(object sender, EventArgs e)
        {
            sl.Text = string.Empty;
        }
        #region 'Event'-----------------------------------------------------
        private void cboShape_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A rectangle shows both sizes, all four covers, both main-bar layers in X and Y,
                // and the band Y count. It allows up to 6 band bars and 3 spacing bars per
                // direction.
                if (cboShape.Text == "矩形")
                {
                    lblSize.Text = "DXxDY:";
                    lblSizeX.Visible = true;
                    txtY.Visible = true;
                    txtKw.Visible = true;
                    txtKe.Visible = true;
                    txtKs.Visible = true;
                    lblBMainX1.Text = "X1:";
                    lblBMainY1.Visible = true;
                    nudBMainY1.Visible = true;
                    lblBMainX2.Visible = true;
                    nudBMainX2.Visible = true;
                    lblBMainY2.Visible = true;
                    nudBMainY2.Visible = true;
                    lblBBandX.Text = "X:";
                    lblBBandY.Visible = true;
                    nudBBandY.Visible = true;
                    nudBBandX.Maximum = 6;
                    nudBSpacingX.Maximum = 3;
                    nudBSpacingY.Maximum = 3;
                    lblTMainX1.Text = "X1:";
                    lblTMainY1.Visible = true;
                    nudTMainY1.Visible = true;
                    lblTMainX2.Visible = true;
                    nudTMainX2.Visible = true;
                    lblTMainY2.Visible = true;
                    nudTMainY2.Visible = true;
                    lblTBandX.Text = "X:";
                    lblTBandY.Visible = true;
                    nudTBandY.Visible = true;
                    nudTBandX.Maximum = 6;
                    nudTSpacingX.Maximum = 3;
                    nudTSpacingY.Maximum = 3;
                }
                else
                {
                    // Any other shape keeps one size (D), only the north cover, one main count N
                    // and one band count. The band limit drops to 4 and the spacing limit to 1.
                    // Lowering a NumericUpDown Maximum pulls a larger Value down to it, for
                    // example spacing 3 becomes 1.
                    lblSize.Text = "D:";
                    lblSizeX.Visible = false;
                    txtY.Visible = false;
                    txtKw.Visible = false;
                    txtKe.Visible = false;
                    txtKs.Visible = false;
                    lblBMainX1.Text = "N:";
                    lblBMainY1.Visible = false;
                    nudBMainY1.Visible = false;
                    lblBMainX2.Visible = false;
                    nudBMainX2.Visible = false;
                    lblBMainY2.Visible = false;
                    nudBMainY2.Visible = false;
                    lblBBandX.Text = "N:";
                    lblBBandY.Visible = false;
                    nudBBandY.Visible = false;
                    nudBBandX.Maximum = 4;
                    nudBSpacingX.Maximum = 1;
                    nudBSpacingY.Maximum = 1;
                    lblTMainX1.Text = "N:";
                    lblTMainY1.Visible = false;
                    nudTMainY1.Visible = false;
                    lblTMainX2.Visible = false;
                    nudTMainX2.Visible = false;
                    lblTMainY2.Visible = false;
                    nudTMainY2.Visible = false;
                    lblTBandX.Text = "N:";
                    lblTBandY.Visible = false;
                    nudTBandY.Visible = false;
                    nudTBandX.Maximum = 4;
                    nudTSpacingX.Maximum = 1;
                    nudTSpacingY.Maximum = 1;
                }
                // Redrawing happens only when a ComboBox raised the call. A direct call with
                // another sender just updates the layout, but it still marks the form changed.
                ComboBox cbo = sender as ComboBox;
                if (cbo != null)
                {
                    DrawSection(true);
                    // The top drawing is redrawn only when it has its own arrangement; otherwise
                    // it was cleared when the box was checked.
                    if (!chkIsSameBarArrangement.Checked) DrawSection(false);
                }
                m_Changed = true;
                btnUpdate.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Handles the inputs shared by both sides, so both drawings may be refreshed.
        /// </summary>
        private void CommonData_Changed(object sender, EventArgs e)
        {
            try
            {
                if (m_AvoidChangeEvent) return;
                TextBox txt = sender as TextBox;
                ComboBox cbo = sender as ComboBox;
                if (txt != null)
                {
                    if (txt == txtX || txt == txtY)
                    {
                        // Incomplete sizes are ignored. Typing "350" passes through "3" and "35",
                        // which are below 100 and return early without redrawing or marking the
                        // form changed. Only "350" triggers the redraw.
                        if (!Information.IsNumeric(txt.Text)) return;
                        float col = Convert.ToSingle(txt.Text);
                        if (col < 100) return;
                    }
                    else if (txt == txtKw || txt == txtKe || txt == txtKs || txt == txtKn)
                    {
                        // Covers below 10 return in the same way, so partial entries don't redraw.
                        if (!Information.IsNumeric(txt.Text)) return;
                        float col = Convert.ToSingle(txt.Text);
                        if (col < 10f) return;
                    }
                }
                else if (cbo != null)
                {
                    // Picking a bar size sets its strength combo to the model's default for that
                    // size. Picking another value later overrides the default.
                    if (cbo == cboMainBar) cboMainStrength.Text = Rcd.GetDefaultBarStrength(cboMainBar.Text);
                    else if (cbo == cboBandBar) cboBandStrength.Text = Rcd.GetDefaultBarStrength(cboBandBar.Text);
                    else if (cbo == cboSpacingBar) cboSpacingStrength.Text = Rcd.GetDefaultBarStrength(cboSpacingBar.Text);
                }
                DrawSection(true);
                if (!chkIsSameBarArrangement.Checked) DrawSection(false);
                m_Changed = true;
                btnUpdate.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        private void chkIsSameBarArrangement_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Checked means the top uses the base arrangement. Its counts and pitches are
                // zeroed, its group is disabled and its drawing is emptied.
                if (chkIsSameBarArrangement.Checked)
                {
                    nudTMainX1.Value = 0;
                    nudTMainY1.Value = 0;
                    nudTMainX2.Value = 0;
                    nudTMainY2.Value = 0;
                    nudTBandX.Value = 0;
                    nudTBandY.Value = 0;
                    // The top band pitch (textBox3) and spacing pitch are both reset.
                    textBox3.Text = "0";
                    nudTSpacingX.Value = 0;
                    nudTSpacingY.Value = 0;
                    txtTSpacingPitch.Text = "0";
                    grpTop.Enabled = false;
                    dpTop.ClearAll(false);
                }
                else
                {
                    // Unchecked starts the top from a copy of the current base values, so the user
                    // edits from the base arrangement. Those values are then drawn once.
                    nudTMainX1.Value = nudBMainX1.Value;
                    nudTMainY1.Value = nudBMainY1.Value;
                    nudTMainX2.Value = nudBMainX2.Value;
                    nudTMainY2.Value = nudBMainY2.Value;
                    nudTBandX.Value = nudBBandX.Value;
                    nudTBandY.Value = nudBBandY.Value;
                    // The band pitch and the spacing pitch are copied to their own boxes.
                    textBox3.Text = txtBBandPitch.Text;
                    nudTSpacingX.Value = nudBSpacingX.Value;
                    nudTSpacingY.Value = nudBSpacingY.Value;
                    txtTSpacingPitch.Text = txtBSpacingPitch.Text;
                    grpTop.Enabled = true;
                    DrawSection(false);
                }
                m_Changed = true;
                btnUpdate.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Only the base drawing is refreshed, because base-side inputs do not change the top
        /// values.
        /// </summary>
        private void BaseData_Changed(object sender, EventArgs e)
        {
            try
            {
                if (m_AvoidChangeEvent) return;
                DrawSection(true);
                m_Changed = true;
                btnUpdate.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Only the top drawing is refreshed; this is the counterpart of BaseData_Changed.
        /// </summary>
        private void TopData_Changed(object sender, EventArgs e)
        {
            try
            {
                if (m_AvoidChangeEvent) return;
                DrawSection(false);
                m_Changed = true;
                btnUpdate.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Shared by both tab controls; the sender decides which value is passed on.
        /// </summary>
        private void tab_SelectedIndexChanged(object sender, EventArgs e)
        {
            TabControl tab = (TabControl)sender;
            // Passes true when the sender is tabBase and false for the other tab control.
            SetLayerStatus((tab.Name == nameof(tabBase)) ? true : false);
        }
        #endregion ------------------------------------------------------------

    }
}
