/*
 * Creates and lays out the form's controls, including the start, center and end section panels.
 */
namespace RcDesigner
{
    public partial class frmSecBeam : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSecBeam));
            err = new System.Windows.Forms.ErrorProvider(components);
            sts = new System.Windows.Forms.StatusStrip();
            sl = new System.Windows.Forms.ToolStripStatusLabel();
            cboFc = new System.Windows.Forms.ComboBox();
            lblFc = new System.Windows.Forms.Label();
            cboKind = new System.Windows.Forms.ComboBox();
            lblKind = new System.Windows.Forms.Label();
            txtCode = new System.Windows.Forms.TextBox();
            lblCode = new System.Windows.Forms.Label();
            cboFloor = new System.Windows.Forms.ComboBox();
            lblFloor = new System.Windows.Forms.Label();
            txtKb = new System.Windows.Forms.TextBox();
            txtKr = new System.Windows.Forms.TextBox();
            txtKl = new System.Windows.Forms.TextBox();
            txtKt = new System.Windows.Forms.TextBox();
            lblCover = new System.Windows.Forms.Label();
            cboSection = new System.Windows.Forms.ComboBox();
            lblSection = new System.Windows.Forms.Label();
            grpMain = new System.Windows.Forms.GroupBox();
            txtInterval = new System.Windows.Forms.TextBox();
            lblInterval = new System.Windows.Forms.Label();
            cboMainStrength = new System.Windows.Forms.ComboBox();
            lblMainStrength = new System.Windows.Forms.Label();
            cboMainBar = new System.Windows.Forms.ComboBox();
            lblMainBar = new System.Windows.Forms.Label();
            grpStirrup = new System.Windows.Forms.GroupBox();
            cboCoreShape = new System.Windows.Forms.ComboBox();
            lblCoreShape = new System.Windows.Forms.Label();
            cboStirrupShape = new System.Windows.Forms.ComboBox();
            lblStirrupShape = new System.Windows.Forms.Label();
            cboStirrupStrength = new System.Windows.Forms.ComboBox();
            lblStirrupStrength = new System.Windows.Forms.Label();
            cboStirrupBar = new System.Windows.Forms.ComboBox();
            lblStirrupBar = new System.Windows.Forms.Label();
            grpWeb = new System.Windows.Forms.GroupBox();
            cboWebStrength = new System.Windows.Forms.ComboBox();
            lblWebStrength = new System.Windows.Forms.Label();
            cboWebBar = new System.Windows.Forms.ComboBox();
            lblWebBar = new System.Windows.Forms.Label();
            grpSpacing = new System.Windows.Forms.GroupBox();
            cboSpacingShape = new System.Windows.Forms.ComboBox();
            lblSpacingShape = new System.Windows.Forms.Label();
            cboSpacingStrength = new System.Windows.Forms.ComboBox();
            lblSpacingStrength = new System.Windows.Forms.Label();
            cboSpacingBar = new System.Windows.Forms.ComboBox();
            lblSpacingBar = new System.Windows.Forms.Label();
            chkIsCanti = new System.Windows.Forms.CheckBox();
            chkIsFoundation = new System.Windows.Forms.CheckBox();
            grpStart = new System.Windows.Forms.GroupBox();
            dpStart = new SYRALIO.DrawingPanel();
            tabStart = new System.Windows.Forms.TabControl();
            tabSMain = new System.Windows.Forms.TabPage();
            fgStart = new SYRALIO.FlexGridEx();
            tabSStirrup = new System.Windows.Forms.TabPage();
            txtSStirrupPitch = new System.Windows.Forms.TextBox();
            lblSStirrupPitch = new System.Windows.Forms.Label();
            nudSNofStirrup = new System.Windows.Forms.NumericUpDown();
            lblSNofStirrup = new System.Windows.Forms.Label();
            tabSWeb = new System.Windows.Forms.TabPage();
            nudSNofWeb = new System.Windows.Forms.NumericUpDown();
            lblSNofWeb = new System.Windows.Forms.Label();
            tabSSpacing = new System.Windows.Forms.TabPage();
            txtSSpacingPitch = new System.Windows.Forms.TextBox();
            lblSSpacingPitch = new System.Windows.Forms.Label();
            nudSNofSpacing = new System.Windows.Forms.NumericUpDown();
            lblSNofSpacing = new System.Windows.Forms.Label();
            lblSHaunch = new System.Windows.Forms.Label();
            txtSHaunch = new System.Windows.Forms.TextBox();
            txtSD = new System.Windows.Forms.TextBox();
            lblSSizeX = new System.Windows.Forms.Label();
            txtSB = new System.Windows.Forms.TextBox();
            lblSSize = new System.Windows.Forms.Label();
            btnUpdate = new System.Windows.Forms.Button();
            grpCenter = new System.Windows.Forms.GroupBox();
            dpCenter = new SYRALIO.DrawingPanel();
            tabCenter = new System.Windows.Forms.TabControl();
            tabPage1 = new System.Windows.Forms.TabPage();
            fgCenter = new SYRALIO.FlexGridEx();
            tabPage2 = new System.Windows.Forms.TabPage();
            txtCStirrupPitch = new System.Windows.Forms.TextBox();
            lblCStirrupPitch = new System.Windows.Forms.Label();
            nudCNofStirrup = new System.Windows.Forms.NumericUpDown();
            lblCNofStirrup = new System.Windows.Forms.Label();
            tabPage3 = new System.Windows.Forms.TabPage();
            nudCNofWeb = new System.Windows.Forms.NumericUpDown();
            lblCNofWeb = new System.Windows.Forms.Label();
            tabPage4 = new System.Windows.Forms.TabPage();
            txtCSpacingPitch = new System.Windows.Forms.TextBox();
            lblCSpacingPitch = new System.Windows.Forms.Label();
            nudCNofSpacing = new System.Windows.Forms.NumericUpDown();
            lblCNofSpacing = new System.Windows.Forms.Label();
            txtCD = new System.Windows.Forms.TextBox();
            lblCSizeX = new System.Windows.Forms.Label();
            txtCB = new System.Windows.Forms.TextBox();
            lblCSize = new System.Windows.Forms.Label();
            grpEnd = new System.Windows.Forms.GroupBox();
            dpEnd = new SYRALIO.DrawingPanel();
            tabEnd = new System.Windows.Forms.TabControl();
            tabPage5 = new System.Windows.Forms.TabPage();
            fgEnd = new SYRALIO.FlexGridEx();
            tabPage6 = new System.Windows.Forms.TabPage();
            txtEStirrupPitch = new System.Windows.Forms.TextBox();
            lblEStirrupPitch = new System.Windows.Forms.Label();
            nudENofStirrup = new System.Windows.Forms.NumericUpDown();
            lblENofStirrup = new System.Windows.Forms.Label();
            tabPage7 = new System.Windows.Forms.TabPage();
            nudENofWeb = new System.Windows.Forms.NumericUpDown();
            lblENofWeb = new System.Windows.Forms.Label();
            tabPage8 = new System.Windows.Forms.TabPage();
            txtESpacingPitch = new System.Windows.Forms.TextBox();
            lblESpacingPitch = new System.Windows.Forms.Label();
            nudENofSpacing = new System.Windows.Forms.NumericUpDown();
            lblENofSpacing = new System.Windows.Forms.Label();
            lblEHaunch = new System.Windows.Forms.Label();
            txtEHaunch = new System.Windows.Forms.TextBox();
            txtED = new System.Windows.Forms.TextBox();
            lblESizeX = new System.Windows.Forms.Label();
            txtEB = new System.Windows.Forms.TextBox();
            lblESize = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)err).BeginInit();
            sts.SuspendLayout();
            grpMain.SuspendLayout();
            grpStirrup.SuspendLayout();
            grpWeb.SuspendLayout();
            grpSpacing.SuspendLayout();
            grpStart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dpStart).BeginInit();
            tabStart.SuspendLayout();
            tabSMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)fgStart).BeginInit();
            tabSStirrup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudSNofStirrup).BeginInit();
            tabSWeb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudSNofWeb).BeginInit();
            tabSSpacing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudSNofSpacing).BeginInit();
            grpCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dpCenter).BeginInit();
            tabCenter.SuspendLayout();
            tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)fgCenter).BeginInit();
            tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudCNofStirrup).BeginInit();
            tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudCNofWeb).BeginInit();
            tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudCNofSpacing).BeginInit();
            grpEnd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dpEnd).BeginInit();
            tabEnd.SuspendLayout();
            tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)fgEnd).BeginInit();
            tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudENofStirrup).BeginInit();
            tabPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudENofWeb).BeginInit();
            tabPage8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudENofSpacing).BeginInit();
            SuspendLayout();
            // 
            // err
            // 
            err.ContainerControl = this;
            // 
            // sts
            // 
            sts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { sl });
            sts.Location = new System.Drawing.Point(0, 539);
            sts.Name = "sts";
            sts.Size = new System.Drawing.Size(754, 22);
            sts.SizingGrip = false;
            sts.TabIndex = 25;
            sts.Text = "statusStrip1";
            // 
            // sl
            // 
            sl.Name = "sl";
            sl.Size = new System.Drawing.Size(0, 17);
            // 
            // cboFc
            // 
            cboFc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboFc.FormattingEnabled = true;
            cboFc.Location = new System.Drawing.Point(40, 85);
            cboFc.Name = "cboFc";
            cboFc.Size = new System.Drawing.Size(50, 20);
            cboFc.TabIndex = 3;
            // 
            // lblFc
            // 
            lblFc.Location = new System.Drawing.Point(5, 85);
            lblFc.Name = "lblFc";
            lblFc.Size = new System.Drawing.Size(35, 20);
            lblFc.TabIndex = 23;
            lblFc.Text = "FC:";
            lblFc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboKind
            // 
            cboKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboKind.FormattingEnabled = true;
            cboKind.Items.AddRange(new object[] { "大梁", "小梁" });
            cboKind.Location = new System.Drawing.Point(40, 60);
            cboKind.Name = "cboKind";
            cboKind.Size = new System.Drawing.Size(50, 20);
            cboKind.TabIndex = 2;
            // 
            // lblKind
            // 
            lblKind.Location = new System.Drawing.Point(5, 60);
            lblKind.Name = "lblKind";
            lblKind.Size = new System.Drawing.Size(35, 20);
            lblKind.TabIndex = 22;
            lblKind.Text = "種別:";
            lblKind.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCode
            // 
            txtCode.ImeMode = System.Windows.Forms.ImeMode.Off;
            txtCode.Location = new System.Drawing.Point(40, 35);
            txtCode.Name = "txtCode";
            txtCode.Size = new System.Drawing.Size(50, 19);
            txtCode.TabIndex = 1;
            // 
            // lblCode
            // 
            lblCode.Location = new System.Drawing.Point(5, 35);
            lblCode.Name = "lblCode";
            lblCode.Size = new System.Drawing.Size(35, 20);
            lblCode.TabIndex = 21;
            lblCode.Text = "符号:";
            lblCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboFloor
            // 
            cboFloor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboFloor.FormattingEnabled = true;
            cboFloor.Location = new System.Drawing.Point(40, 10);
            cboFloor.Name = "cboFloor";
            cboFloor.Size = new System.Drawing.Size(50, 20);
            cboFloor.TabIndex = 0;
            // 
            // lblFloor
            // 
            lblFloor.Location = new System.Drawing.Point(5, 10);
            lblFloor.Name = "lblFloor";
            lblFloor.Size = new System.Drawing.Size(35, 20);
            lblFloor.TabIndex = 19;
            lblFloor.Text = "階:";
            lblFloor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtKb
            // 
            txtKb.ImeMode = System.Windows.Forms.ImeMode.Off;
            txtKb.Location = new System.Drawing.Point(130, 60);
            txtKb.Name = "txtKb";
            txtKb.Size = new System.Drawing.Size(40, 19);
            txtKb.TabIndex = 8;
            txtKb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtKr
            // 
            txtKr.ImeMode = System.Windows.Forms.ImeMode.Off;
            txtKr.Location = new System.Drawing.Point(155, 35);
            txtKr.Name = "txtKr";
            txtKr.Size = new System.Drawing.Size(40, 19);
            txtKr.TabIndex = 10;
            txtKr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtKl
            // 
            txtKl.ImeMode = System.Windows.Forms.ImeMode.Off;
            txtKl.Location = new System.Drawing.Point(105, 35);
            txtKl.Name = "txtKl";
            txtKl.Size = new System.Drawing.Size(40, 19);
            txtKl.TabIndex = 9;
            txtKl.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtKt
            // 
            txtKt.ImeMode = System.Windows.Forms.ImeMode.Off;
            txtKt.Location = new System.Drawing.Point(130, 10);
            txtKt.Name = "txtKt";
            txtKt.Size = new System.Drawing.Size(40, 19);
            txtKt.TabIndex = 7;
            txtKt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblCover
            // 
            lblCover.Location = new System.Drawing.Point(95, 10);
            lblCover.Name = "lblCover";
            lblCover.Size = new System.Drawing.Size(35, 20);
            lblCover.TabIndex = 20;
            lblCover.Text = "ｶﾌﾞﾘ:";
            lblCover.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboSection
            // 
            cboSection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboSection.FormattingEnabled = true;
            cboSection.Items.AddRange(new object[] { "同一形状＋同一配筋", "同一形状＋２種配筋", "同一形状＋３種配筋", "２種形状＋同一配筋", "２種形状＋２種配筋", "３種形状＋同一配筋", "３種形状＋３種配筋" });
            cboSection.Location = new System.Drawing.Point(40, 110);
            cboSection.Name = "cboSection";
            cboSection.Size = new System.Drawing.Size(130, 20);
            cboSection.TabIndex = 4;
            // 
            // lblSection
            // 
            lblSection.Location = new System.Drawing.Point(5, 110);
            lblSection.Name = "lblSection";
            lblSection.Size = new System.Drawing.Size(35, 20);
            lblSection.TabIndex = 24;
            lblSection.Text = "断面:";
            lblSection.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpMain
            // 
            grpMain.Controls.Add(txtInterval);
            grpMain.Controls.Add(lblInterval);
            grpMain.Controls.Add(cboMainStrength);
            grpMain.Controls.Add(lblMainStrength);
            grpMain.Controls.Add(cboMainBar);
            grpMain.Controls.Add(lblMainBar);
            grpMain.Location = new System.Drawing.Point(215, 10);
            grpMain.Name = "grpMain";
            grpMain.Size = new System.Drawing.Size(120, 95);
            grpMain.TabIndex = 11;
            grpMain.TabStop = false;
            grpMain.Text = "主筋";
            // 
            // txtInterval
            // 
            txtInterval.ImeMode = System.Windows.Forms.ImeMode.Off;
            txtInterval.Location = new System.Drawing.Point(45, 65);
            txtInterval.Name = "txtInterval";
            txtInterval.Size = new System.Drawing.Size(60, 19);
            txtInterval.TabIndex = 2;
            // 
            // lblInterval
            // 
            lblInterval.Location = new System.Drawing.Point(10, 65);
            lblInterval.Name = "lblInterval";
            lblInterval.Size = new System.Drawing.Size(35, 20);
            lblInterval.TabIndex = 5;
            lblInterval.Text = "あき:";
            lblInterval.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboMainStrength
            // 
            cboMainStrength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboMainStrength.FormattingEnabled = true;
            cboMainStrength.Items.AddRange(new object[] { "SD295", "SD345", "SD390", "SD490" });
            cboMainStrength.Location = new System.Drawing.Point(45, 40);
            cboMainStrength.Name = "cboMainStrength";
            cboMainStrength.Size = new System.Drawing.Size(60, 20);
            cboMainStrength.TabIndex = 1;
            // 
            // lblMainStrength
            // 
            lblMainStrength.Location = new System.Drawing.Point(10, 40);
            lblMainStrength.Name = "lblMainStrength";
            lblMainStrength.Size = new System.Drawing.Size(35, 20);
            lblMainStrength.TabIndex = 4;
            lblMainStrength.Text = "鋼種:";
            lblMainStrength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboMainBar
            // 
            cboMainBar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboMainBar.FormattingEnabled = true;
            cboMainBar.Items.AddRange(new object[] { "D10", "D13", "D16", "D19", "D22", "D25", "D29", "D32", "D35", "D38", "D41", "D51" });
            cboMainBar.Location = new System.Drawing.Point(45, 15);
            cboMainBar.Name = "cboMainBar";
            cboMainBar.Size = new System.Drawing.Size(60, 20);
            cboMainBar.TabIndex = 0;
            // 
            // lblMainBar
            // 
            lblMainBar.Location = new System.Drawing.Point(10, 15);
            lblMainBar.Name = "lblMainBar";
            lblMainBar.Size = new System.Drawing.Size(35, 20);
            lblMainBar.TabIndex = 3;
            lblMainBar.Text = "径:";
            lblMainBar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpStirrup
            // 
            grpStirrup.Controls.Add(cboCoreShape);
            grpStirrup.Controls.Add(lblCoreShape);
            grpStirrup.Controls.Add(cboStirrupShape);
            grpStirrup.Controls.Add(lblStirrupShape);
            grpStirrup.Controls.Add(cboStirrupStrength);
            grpStirrup.Controls.Add(lblStirrupStrength);
            grpStirrup.Controls.Add(cboStirrupBar);
            grpStirrup.Controls.Add(lblStirrupBar);
            grpStirrup.Location = new System.Drawing.Point(345, 10);
            grpStirrup.Name = "grpStirrup";
            grpStirrup.Size = new System.Drawing.Size(140, 120);
            grpStirrup.TabIndex = 12;
            grpStirrup.TabStop = false;
            grpStirrup.Text = "肋筋・中子筋";
            // 
            // cboCoreShape
            // 
            cboCoreShape.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboCoreShape.FormattingEnabled = true;
            cboCoreShape.Items.AddRange(new object[] { "135,135", "135,180", "180,180" });
            cboCoreShape.Location = new System.Drawing.Point(65, 90);
            cboCoreShape.Name = "cboCoreShape";
            cboCoreShape.Size = new System.Drawing.Size(60, 20);
            cboCoreShape.TabIndex = 3;
            // 
            // lblCoreShape
            // 
            lblCoreShape.Location = new System.Drawing.Point(5, 90);
            lblCoreShape.Name = "lblCoreShape";
            lblCoreShape.Size = new System.Drawing.Size(60, 20);
            lblCoreShape.TabIndex = 7;
            lblCoreShape.Text = "中子形状:";
            lblCoreShape.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboStirrupShape
            // 
            cboStirrupShape.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboStirrupShape.FormattingEnabled = true;
            cboStirrupShape.Items.AddRange(new object[] { "O型", "溶接閉鎖" });
            cboStirrupShape.Location = new System.Drawing.Point(65, 65);
            cboStirrupShape.Name = "cboStirrupShape";
            cboStirrupShape.Size = new System.Drawing.Size(60, 20);
            cboStirrupShape.TabIndex = 2;
            // 
            // lblStirrupShape
            // 
            lblStirrupShape.Location = new System.Drawing.Point(5, 65);
            lblStirrupShape.Name = "lblStirrupShape";
            lblStirrupShape.Size = new System.Drawing.Size(60, 20);
            lblStirrupShape.TabIndex = 6;
            lblStirrupShape.Text = "肋筋形状:";
            lblStirrupShape.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboStirrupStrength
            // 
            cboStirrupStrength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboStirrupStrength.FormattingEnabled = true;
            cboStirrupStrength.Items.AddRange(new object[] { "SD295", "SD345", "SD390", "SD490" });
            cboStirrupStrength.Location = new System.Drawing.Point(65, 40);
            cboStirrupStrength.Name = "cboStirrupStrength";
            cboStirrupStrength.Size = new System.Drawing.Size(60, 20);
            cboStirrupStrength.TabIndex = 1;
            // 
            // lblStirrupStrength
            // 
            lblStirrupStrength.Location = new System.Drawing.Point(5, 40);
            lblStirrupStrength.Name = "lblStirrupStrength";
            lblStirrupStrength.Size = new System.Drawing.Size(60, 20);
            lblStirrupStrength.TabIndex = 5;
            lblStirrupStrength.Text = "鋼種:";
            lblStirrupStrength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboStirrupBar
            // 
            cboStirrupBar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboStirrupBar.FormattingEnabled = true;
            cboStirrupBar.Items.AddRange(new object[] { "D10", "D13", "D16", "D19", "D22", "D25", "D29", "D32", "D35", "D38", "D41", "D51" });
            cboStirrupBar.Location = new System.Drawing.Point(65, 15);
            cboStirrupBar.Name = "cboStirrupBar";
            cboStirrupBar.Size = new System.Drawing.Size(60, 20);
            cboStirrupBar.TabIndex = 0;
            // 
            // lblStirrupBar
            // 
            lblStirrupBar.Location = new System.Drawing.Point(5, 15);
            lblStirrupBar.Name = "lblStirrupBar";
            lblStirrupBar.Size = new System.Drawing.Size(60, 20);
            lblStirrupBar.TabIndex = 4;
            lblStirrupBar.Text = "径:";
            lblStirrupBar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpWeb
            // 
            grpWeb.Controls.Add(cboWebStrength);
            grpWeb.Controls.Add(lblWebStrength);
            grpWeb.Controls.Add(cboWebBar);
            grpWeb.Controls.Add(lblWebBar);
            grpWeb.Location = new System.Drawing.Point(495, 10);
            grpWeb.Name = "grpWeb";
            grpWeb.Size = new System.Drawing.Size(120, 120);
            grpWeb.TabIndex = 13;
            grpWeb.TabStop = false;
            grpWeb.Text = "腹筋";
            // 
            // cboWebStrength
            // 
            cboWebStrength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboWebStrength.FormattingEnabled = true;
            cboWebStrength.Items.AddRange(new object[] { "SD295", "SD345", "SD390", "SD490" });
            cboWebStrength.Location = new System.Drawing.Point(45, 40);
            cboWebStrength.Name = "cboWebStrength";
            cboWebStrength.Size = new System.Drawing.Size(60, 20);
            cboWebStrength.TabIndex = 1;
            // 
            // lblWebStrength
            // 
            lblWebStrength.Location = new System.Drawing.Point(10, 40);
            lblWebStrength.Name = "lblWebStrength";
            lblWebStrength.Size = new System.Drawing.Size(35, 20);
            lblWebStrength.TabIndex = 3;
            lblWebStrength.Text = "鋼種:";
            lblWebStrength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboWebBar
            // 
            cboWebBar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboWebBar.FormattingEnabled = true;
            cboWebBar.Items.AddRange(new object[] { "D10", "D13", "D16", "D19", "D22", "D25", "D29", "D32", "D35", "D38", "D41", "D51" });
            cboWebBar.Location = new System.Drawing.Point(45, 15);
            cboWebBar.Name = "cboWebBar";
            cboWebBar.Size = new System.Drawing.Size(60, 20);
            cboWebBar.TabIndex = 0;
            // 
            // lblWebBar
            // 
            lblWebBar.Location = new System.Drawing.Point(10, 15);
            lblWebBar.Name = "lblWebBar";
            lblWebBar.Size = new System.Drawing.Size(35, 20);
            lblWebBar.TabIndex = 2;
            lblWebBar.Text = "径:";
            lblWebBar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpSpacing
            // 
            grpSpacing.Controls.Add(cboSpacingShape);
            grpSpacing.Controls.Add(lblSpacingShape);
            grpSpacing.Controls.Add(cboSpacingStrength);
            grpSpacing.Controls.Add(lblSpacingStrength);
            grpSpacing.Controls.Add(cboSpacingBar);
            grpSpacing.Controls.Add(lblSpacingBar);
            grpSpacing.Location = new System.Drawing.Point(625, 10);
            grpSpacing.Name = "grpSpacing";
            grpSpacing.Size = new System.Drawing.Size(120, 120);
            grpSpacing.TabIndex = 14;
            grpSpacing.TabStop = false;
            grpSpacing.Text = "巾止筋";
            // 
            // cboSpacingShape
            // 
            cboSpacingShape.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboSpacingShape.FormattingEnabled = true;
            cboSpacingShape.Items.AddRange(new object[] { "90,135", "135,135" });
            cboSpacingShape.Location = new System.Drawing.Point(45, 65);
            cboSpacingShape.Name = "cboSpacingShape";
            cboSpacingShape.Size = new System.Drawing.Size(60, 20);
            cboSpacingShape.TabIndex = 2;
            // 
            // lblSpacingShape
            // 
            lblSpacingShape.Location = new System.Drawing.Point(10, 65);
            lblSpacingShape.Name = "lblSpacingShape";
            lblSpacingShape.Size = new System.Drawing.Size(35, 20);
            lblSpacingShape.TabIndex = 5;
            lblSpacingShape.Text = "形状:";
            lblSpacingShape.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboSpacingStrength
            // 
            cboSpacingStrength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboSpacingStrength.FormattingEnabled = true;
            cboSpacingStrength.Items.AddRange(new object[] { "SD295", "SD345", "SD390", "SD490" });
            cboSpacingStrength.Location = new System.Drawing.Point(45, 40);
            cboSpacingStrength.Name = "cboSpacingStrength";
            cboSpacingStrength.Size = new System.Drawing.Size(60, 20);
            cboSpacingStrength.TabIndex = 1;
            // 
            // lblSpacingStrength
            // 
            lblSpacingStrength.Location = new System.Drawing.Point(10, 40);
            lblSpacingStrength.Name = "lblSpacingStrength";
            lblSpacingStrength.Size = new System.Drawing.Size(35, 20);
            lblSpacingStrength.TabIndex = 4;
            lblSpacingStrength.Text = "鋼種:";
            lblSpacingStrength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboSpacingBar
            // 
            cboSpacingBar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboSpacingBar.FormattingEnabled = true;
            cboSpacingBar.Items.AddRange(new object[] { "D10", "D13", "D16", "D19", "D22", "D25", "D29", "D32", "D35", "D38", "D41", "D51" });
            cboSpacingBar.Location = new System.Drawing.Point(45, 15);
            cboSpacingBar.Name = "cboSpacingBar";
            cboSpacingBar.Size = new System.Drawing.Size(60, 20);
            cboSpacingBar.TabIndex = 0;
            // 
            // lblSpacingBar
            // 
            lblSpacingBar.Location = new System.Drawing.Point(10, 15);
            lblSpacingBar.Name = "lblSpacingBar";
            lblSpacingBar.Size = new System.Drawing.Size(35, 20);
            lblSpacingBar.TabIndex = 3;
            lblSpacingBar.Text = "径:";
            lblSpacingBar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkIsCanti
            // 
            chkIsCanti.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            chkIsCanti.Location = new System.Drawing.Point(175, 110);
            chkIsCanti.Name = "chkIsCanti";
            chkIsCanti.Size = new System.Drawing.Size(55, 20);
            chkIsCanti.TabIndex = 5;
            chkIsCanti.Text = "片持:";
            chkIsCanti.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            chkIsCanti.UseVisualStyleBackColor = true;
            // 
            // chkIsFoundation
            // 
            chkIsFoundation.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            chkIsFoundation.Location = new System.Drawing.Point(250, 110);
            chkIsFoundation.Name = "chkIsFoundation";
            chkIsFoundation.Size = new System.Drawing.Size(68, 20);
            chkIsFoundation.TabIndex = 6;
            chkIsFoundation.Text = "地中梁:";
            chkIsFoundation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            chkIsFoundation.UseVisualStyleBackColor = true;
            // 
            // grpStart
            // 
            grpStart.Controls.Add(dpStart);
            grpStart.Controls.Add(tabStart);
            grpStart.Controls.Add(lblSHaunch);
            grpStart.Controls.Add(txtSHaunch);
            grpStart.Controls.Add(txtSD);
            grpStart.Controls.Add(lblSSizeX);
            grpStart.Controls.Add(txtSB);
            grpStart.Controls.Add(lblSSize);
            grpStart.Location = new System.Drawing.Point(10, 140);
            grpStart.Name = "grpStart";
            grpStart.Size = new System.Drawing.Size(235, 360);
            grpStart.TabIndex = 15;
            grpStart.TabStop = false;
            grpStart.Text = "始端";
            // 
            // dpStart
            // 
            dpStart.AddGridLine = true;
            dpStart.AllowMove = false;
            dpStart.AllowObjectMove = false;
            dpStart.AllowResize = false;
            dpStart.AreaZoom = false;
            dpStart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            dpStart.BottomMargin = 15;
            dpStart.CheckApplicationName = false;
            dpStart.DashDotDotPattern = null;
            dpStart.DashDotPattern = null;
            dpStart.DashPattern = null;
            dpStart.DeformLine = 0F;
            dpStart.DeformLineLayers = null;
            dpStart.DeformPoint = 0F;
            dpStart.DeformPointLayers = null;
            dpStart.DotPattern = null;
            dpStart.DrawingMode = SYRALIO.DrawingModeEnum.AssemblingMode;
            dpStart.DrawingRatio = 0F;
            dpStart.DrawingScale = 0F;
            dpStart.GridLineColor = System.Drawing.Color.White;
            dpStart.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            dpStart.GridLineVisible = false;
            dpStart.GridLineWidth = 1F;
            dpStart.GridShadowColor = System.Drawing.Color.DarkGray;
            dpStart.HighSpeedSnap = true;
            dpStart.ImageData = null;
            dpStart.ImageDensity = 1F;
            dpStart.ImageOrigin = (System.Drawing.PointF)resources.GetObject("dpStart.ImageOrigin");
            dpStart.ImageSize = new System.Drawing.Size(0, 0);
            dpStart.ImageVisible = true;
            dpStart.IsImageLast = false;
            dpStart.IsMoving = false;
            dpStart.IsResizing = false;
            dpStart.IsSnapFree = false;
            dpStart.LastDrawArcLayers = null;
            dpStart.LastDrawBaseLineLayers = null;
            dpStart.LastDrawCircleLayers = null;
            dpStart.LastDrawDimensionLayers = null;
            dpStart.LastDrawLineLayers = null;
            dpStart.LastDrawPointLayers = null;
            dpStart.LastDrawPolygonLayers = null;
            dpStart.LastDrawPolylineLayers = null;
            dpStart.LastDrawRectangleLayers = null;
            dpStart.LastDrawStringLayers = null;
            dpStart.LastDrawTableLayers = null;
            dpStart.LeftMargin = 15;
            dpStart.LicenseKey = "";
            dpStart.Location = new System.Drawing.Point(10, 135);
            dpStart.MarkerColor = System.Drawing.Color.Black;
            dpStart.MarkerFill = true;
            dpStart.MarkerRect = new System.Drawing.Rectangle[] { new System.Drawing.Rectangle(0, 0, 0, 0), new System.Drawing.Rectangle(0, 0, 0, 0), new System.Drawing.Rectangle(0, 0, 0, 0), new System.Drawing.Rectangle(0, 0, 0, 0), new System.Drawing.Rectangle(0, 0, 0, 0), new System.Drawing.Rectangle(0, 0, 0, 0), new System.Drawing.Rectangle(0, 0, 0, 0), new System.Drawing.Rectangle(0, 0, 0, 0), new System.Drawing.Rectangle(0, 0, 0, 0) };
            dpStart.MarkerShape = SYRALIO.PointShapeEnum.FilledSquare;
            dpStart.MarkerSize = new System.Drawing.Size(10, 10);
            dpStart.MarkerStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            dpStart.MarkerWidth = 1F;
            dpStart.MaxUndo = 100;
            dpStart.MaxVertex = 100;
            dpStart.MinusXGrid = 0;
            dpStart.MinusYGrid = 0;
            dpStart.Mode = SYRALIO.ModeEnum.Initial;
            dpStart.Name = "dpStart";
            dpStart.Object = "";
            dpStart.OfflineCode = "";
            dpStart.OffsetX = 0F;
            dpStart.OffsetY = 0F;
            dpStart.Origin = new System.Drawing.Point(15, 200);
            dpStart.Ratio = 0.185F;
            dpStart.RedoFileName = "";
            dpStart.Redraw = true;
            dpStart.RightAngleOnly = false;
            dpStart.RightMargin = 15;
            dpStart.SelectMode = SYRALIO.SelectModeEnum.Initial;
            dpStart.SerialCode = "";
            dpStart.ShowCenterMarker = false;
            dpStart.ShowConerMarker = false;
            dpStart.ShowMidMarker = false;
            dpStart.Size = new System.Drawing.Size(215, 215);
            dpStart.SnapCrossPoint = false;
            dpStart.SnapDimensionEnd = false;
            dpStart.SnapGuideRectangleVertex = false;
            dpStart.SnapLineEnd = false;
            dpStart.SnapMode = SYRALIO.SnapModeEnum.Free;
            dpStart.SnapPointObject = false;
            dpStart.SnapPolygonSideCrossPoint = false;
            dpStart.SnapPolygonVertex = false;
            dpStart.SnapRectangleVertex = false;
            dpStart.StretchPointSize = new System.Drawing.SizeF(50F, 50F);
            dpStart.StretchRect = null;
            dpStart.TabIndex = 50;
            dpStart.TableTemp = null;
            dpStart.TabStop = false;
            dpStart.TextRatio = 0.75F;
            dpStart.TopMargin = 15;
            dpStart.TrimR = 500F;
            dpStart.UndoFileName = "";
            dpStart.UseRightClick = false;
            dpStart.X = 0F;
            dpStart.XGrid = 20;
            dpStart.XMax = 1000F;
            dpStart.XPitch = 50F;
            dpStart.Y = 0F;
            dpStart.YGrid = 20;
            dpStart.YMax = 1000F;
            dpStart.YPitch = 50F;
            dpStart.ZoomingRatio = 1F;
            // 
            // tabStart
            // 
            tabStart.Controls.Add(tabSMain);
            tabStart.Controls.Add(tabSStirrup);
            tabStart.Controls.Add(tabSWeb);
            tabStart.Controls.Add(tabSSpacing);
            tabStart.Location = new System.Drawing.Point(5, 40);
            tabStart.Name = "tabStart";
            tabStart.SelectedIndex = 0;
            tabStart.Size = new System.Drawing.Size(225, 95);
            tabStart.TabIndex = 3;
            // 
            // tabSMain
            // 
            tabSMain.Controls.Add(fgStart);
            tabSMain.Location = new System.Drawing.Point(4, 22);
            tabSMain.Name = "tabSMain";
            tabSMain.Padding = new System.Windows.Forms.Padding(3);
            tabSMain.Size = new System.Drawing.Size(217, 69);
            tabSMain.TabIndex = 0;
            tabSMain.Text = "主筋";
            tabSMain.UseVisualStyleBackColor = true;
            // 
            // fgStart
            // 
            fgStart.ColumnInfo = "10,1,0,0,0,-1,Columns:";
            fgStart.Location = new System.Drawing.Point(5, 5);
            fgStart.Name = "fgStart";
            fgStart.Size = new System.Drawing.Size(205, 56);
            fgStart.StyleInfo = resources.GetString("fgStart.StyleInfo");
            fgStart.TabIndex = 0;
            // 
            // tabSStirrup
            // 
            tabSStirrup.Controls.Add(txtSStirrupPitch);
            tabSStirrup.Controls.Add(lblSStirrupPitch);
            tabSStirrup.Controls.Add(nudSNofStirrup);
            tabSStirrup.Controls.Add(lblSNofStirrup);
            tabSStirrup.Location = new System.Drawing.Point(4, 24);
            tabSStirrup.Name = "tabSStirrup";
            tabSStirrup.Padding = new System.Windows.Forms.Padding(3);
            tabSStirrup.Size = new System.Drawing.Size(217, 67);
            tabSStirrup.TabIndex = 1;
            tabSStirrup.Text = "肋筋";
            tabSStirrup.UseVisualStyleBackColor = true;
            // 
            // txtSStirrupPitch
            // 
            txtSStirrupPitch.ImeMode = System.Windows.Forms.ImeMode.Off;
            txtSStirrupPitch.Location = new System.Drawing.Point(135, 10);
            txtSStirrupPitch.Name = "txtSStirrupPitch";
            txtSStirrupPitch.Size = new System.Drawing.Size(40, 19);
            txtSStirrupPitch.TabIndex = 22;
            txtSStirrupPitch.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSStirrupPitch
            // 
            lblSStirrupPitch.Location = new System.Drawing.Point(100, 10);
            lblSStirrupPitch.Name = "lblSStirrupPitch";
            lblSStirrupPitch.Size = new System.Drawing.Size(35, 20);
            lblSStirrupPitch.TabIndex = 21;
            lblSStirrupPitch.Text = "ﾋﾟｯﾁ:";
            lblSStirrupPitch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudSNofStirrup
            // 
            nudSNofStirrup.Location = new System.Drawing.Point(50, 10);
            nudSNofStirrup.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            nudSNofStirrup.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            nudSNofStirrup.Name = "nudSNofStirrup";
            nudSNofStirrup.Size = new System.Drawing.Size(40, 19);
            nudSNofStirrup.TabIndex = 5;
            nudSNofStirrup.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblSNofStirrup
            // 
            lblSNofStirrup.Location = new System.Drawing.Point(15, 10);
            lblSNofStirrup.Name = "lblSNofStirrup";
            lblSNofStirrup.Size = new System.Drawing.Size(35, 20);
            lblSNofStirrup.TabIndex = 6;
            lblSNofStirrup.Text = "本数:";
            lblSNofStirrup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabSWeb
            // 
            tabSWeb.Controls.Add(nudSNofWeb);
            tabSWeb.Controls.Add(lblSNofWeb);
            tabSWeb.Location = new System.Drawing.Point(4, 24);
            tabSWeb.Name = "tabSWeb";
            tabSWeb.Size = new System.Drawing.Size(217, 67);
            tabSWeb.TabIndex = 2;
            tabSWeb.Text = "腹筋";
            tabSWeb.UseVisualStyleBackColor = true;
            // 
            // nudSNofWeb
            // 
            nudSNofWeb.Location = new System.Drawing.Point(50, 10);
            nudSNofWeb.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            nudSNofWeb.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            nudSNofWeb.Name = "nudSNofWeb";
            nudSNofWeb.Size = new System.Drawing.Size(40, 19);
            nudSNofWeb.TabIndex = 7;
            nudSNofWeb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblSNofWeb
            // 
            lblSNofWeb.Location = new System.Drawing.Point(15, 10);
            lblSNofWeb.Name = "lblSNofWeb";
            lblSNofWeb.Size = new System.Drawing.Size(35, 20);
            lblSNofWeb.TabIndex = 8;
            lblSNofWeb.Text = "本数:";
            lblSNofWeb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabSSpacing
            // 
            tabSSpacing.Controls.Add(txtSSpacingPitch);
            tabSSpacing.Controls.Add(lblSSpacingPitch);
            tabSSpacing.Controls.Add(nudSNofSpacing);
            tabSSpacing.Controls.Add(lblSNofSpacing);
            tabSSpacing.Location = new System.Drawing.Point(4, 24);
            tabSSpacing.Name = "tabSSpacing";
            tabSSpacing.Size = new System.Drawing.Size(217, 67);
            tabSSpacing.TabIndex = 3;
            tabSSpacing.Text = "巾止筋";
            tabSSpacing.UseVisualStyleBackColor = true;
            // 
            // txtSSpacingPitch
            // 
            txtSSpacingPitch.ImeMode = System.Windows.Forms.ImeMode.Off;
            txtSSpacingPitch.Location = new System.Drawing.Point(135, 10);
            txtSSpacingPitch.Name = "txtSSpacingPitch";
            txtSSpacingPitch.Size = new System.Drawing.Size(40, 19);
            txtSSpacingPitch.TabIndex = 26;
            txtSSpacingPitch.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSSpacingPitch
            // 
            lblSSpacingPitch.Location = new System.Drawing.Point(100, 10);
            lblSSpacingPitch.Name = "lblSSpacingPitch";
            lblSSpacingPitch.Size = new System.Drawing.Size(35, 20);
            lblSSpacingPitch.TabIndex = 25;
            lblSSpacingPitch.Text = "ﾋﾟｯﾁ:";
            lblSSpacingPitch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudSNofSpacing
            // 
            nudSNofSpacing.Location = new System.Drawing.Point(50, 10);
            nudSNofSpacing.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            nudSNofSpacing.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            nudSNofSpacing.Name = "nudSNofSpacing";
            nudSNofSpacing.Size = new System.Drawing.Size(40, 19);
            nudSNofSpacing.TabIndex = 23;
            nudSNofSpacing.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblSNofSpacing
            // 
            lblSNofSpacing.Location = new System.Drawing.Point(15, 10);
            lblSNofSpacing.Name = "lblSNofSpacing";
            lblSNofSpacing.Size = new System.Drawing.Size(35, 20);
            lblSNofSpacing.TabIndex = 24;
            lblSNofSpacing.Text = "本数:";
            lblSNofSpacing.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSHaunch
            // 
            lblSHaunch.Location = new System.Drawing.Point(140, 15);
            lblSHaunch.Name = "lblSHaunch";
            lblSHaunch.Size = new System.Drawing.Size(45, 20);
            lblSHaunch.TabIndex = 6;
            lblSHaunch.Text = "ﾊﾝﾁ長:";
            lblSHaunch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSHaunch
            // 
            txtSHaunch.ImeMode = System.Windows.Forms.ImeMode.Off;
            txtSHaunch.Location = new System.Drawing.Point(185, 15);
            txtSHaunch.Name = "txtSHaunch";
            txtSHaunch.Size = new System.Drawing.Size(40, 19);
            txtSHaunch.TabIndex = 2;
            txtSHaunch.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtSD
            // 
            txtSD.ImeMode = System.Windows.Forms.ImeMode.Off;
            txtSD.Location = new System.Drawing.Point(95, 15);
            txtSD.Name = "txtSD";
            txtSD.Size = new System.Drawing.Size(40, 19);
            txtSD.TabIndex = 1;
            txtSD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblSSizeX
            // 
            lblSSizeX.Location = new System.Drawing.Point(80, 15);
            lblSSizeX.Name = "lblSSizeX";
            lblSSizeX.Size = new System.Drawing.Size(20, 20);
            lblSSizeX.TabIndex = 5;
            lblSSizeX.Text = "×";
            lblSSizeX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSB
            // 
            txtSB.ImeMode = System.Windows.Forms.ImeMode.Off;
            txtSB.Location = new System.Drawing.Point(40, 15);
            txtSB.Name = "txtSB";
            txtSB.Size = new System.Drawing.Size(40, 19);
            txtSB.TabIndex = 0;
            txtSB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblSSize
            // 
            lblSSize.Location = new System.Drawing.Point(10, 15);
            lblSSize.Name = "lblSSize";
            lblSSize.Size = new System.Drawing.Size(30, 20);
            lblSSize.TabIndex = 4;
            lblSSize.Text = "BxD:";
            lblSSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnUpdate
            // 
            btnUpdate.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnUpdate.Location = new System.Drawing.Point(685, 510);
            btnUpdate.Name = "btnUpdate";
            btnUpdate.Size = new System.Drawing.Size(60, 25);
            btnUpdate.TabIndex = 18;
            btnUpdate.Text = "更新";
            btnUpdate.UseVisualStyleBackColor = true;
            // 
            // grpCenter
            // 
            grpCenter.Controls.Add(dpCenter);
            grpCenter.Controls.Add(tabCenter);
            grpCenter.Controls.Add(txtCD);
            grpCenter.Controls.Add(lblCSizeX);
            grpCenter.Controls.Add(txtCB);
            grpCenter.Controls.Add(lblCSize);
            grpCenter.Location = new System.Drawing.Point(260, 140);
            grpCenter.Name = "grpCenter";
            grpCenter.Size = new System.Drawing.Size(235, 360);
            grpCenter.TabIndex = 16;
            grpCenter.TabStop = false;
            grpCenter.Text = "中央";
            // 
            // dpCenter
            // 
            dpCenter.AddGridLine = true;
            dpCenter.AllowMove = false;
            dpCenter.AllowObjectMove = false;
            dpCenter.AllowResize = false;
            dpCenter.AreaZoom = false;
            dpCenter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            dpCenter.BottomMargin = 15;
            dpCenter.CheckApplicationName = false;
            dpCenter.DashDotDotPattern = null;
            dpCenter.DashDotPattern = null;
            dpCenter.DashPattern = null;
            dpCenter.DeformLine = 0F;
            dpCenter.DeformLineLayers = null;
            dpCenter.DeformPoint = 0F;
            dpCenter.DeformPointLayers = null;
            dpCenter.DotPattern = null;
            dpCenter.DrawingMode = SYRALIO.DrawingModeEnum.AssemblingMode;
            dpCenter.DrawingRatio = 0F;
            dpCenter.DrawingScale = 0F;
            dpCenter.GridLineColor = System.Drawing.Color.White;
            dpCenter.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            dpCenter.GridLineVisible = false;
            dpCenter.GridLineWidth = 1F;
            dpCenter.GridShadowColor = System.Drawing.Color.DarkGray;
            dpCenter.HighSpeedSnap = true;
            dpCenter.ImageData = null;
            dpCenter.ImageDensity = 1F;
            dpCenter.ImageOrigin = (System.Drawing.PointF)resources.GetObject("dpCenter.ImageOrigin");
            dpCenter.ImageSize = new System.Drawing.Size(0, 0);
            dpCenter.ImageVisible = true;
            dpCenter.IsImageLast = false;
            dpCenter.IsMoving = false;
            dpCenter.IsResizing = false;
            dpCenter.IsSnapFree = false;
            dpCenter.LastDrawArcLayers = null;
            dpCenter.LastDrawBaseLineLayers = null;
            dpCenter.LastDrawCircleLayers = null;
            dpCenter.LastDrawDimensionLayers = null;
            dpCenter.LastDrawLineLayers = null;
            dpCenter.LastDrawPointLayers = null;
            dpCenter.LastDrawPolygonLayers = null;
            dpCenter.LastDrawPolylineLayers = null;
            dpCenter.LastDrawRectangleLayers = null;
            dpCenter.LastDrawStringLayers = null;
            dpCenter.LastDrawTableLayers = null;
            dpCenter.LeftMargin = 15;
            dpCenter.LicenseKey = "";
            dpCenter.Location = new System.Drawing.Point(10, 135);
            dpCenter.MarkerColor = System.Drawing.Color.Black;
            dpCenter.MarkerFill = true;
            dpCenter.MarkerRect = new System.Drawing.Rectangle[] { new System.Drawing.Rectangle(0, 0, 0, 0), new System.Drawing.Rectangle(0, 0, 0, 0), new System.Drawing.Rectangle(0, 0, 0, 0), new System.Drawing.Rectangle(0, 0, 0, 0), new System.Drawing.Rectangle(0, 0, 0, 0), new System.Drawing.Rectangle(0, 0, 0, 0), new System.Drawing.Rectangle(0, 0, 0, 0), new System.Drawing.Rectangle(0, 0, 0, 0), new System.Drawing.Rectangle(0, 0, 0, 0) };
            dpCenter.MarkerShape = SYRALIO.PointShapeEnum.FilledSquare;
            dpCenter.MarkerSize = new System.Drawing.Size(10, 10);
            dpCenter.MarkerStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            dpCenter.MarkerWidth = 1F;
            dpCenter.MaxUndo = 100;
            dpCenter.MaxVertex = 100;
            dpCenter.MinusXGrid = 0;
            dpCenter.MinusYGrid = 0;
            dpCenter.Mode = SYRALIO.ModeEnum.Initial;
            dpCenter.Name = "dpCenter";
            dpCenter.Object = "";
            dpCenter.OfflineCode = "";
            dpCenter.OffsetX = 0F;
            dpCenter.OffsetY = 0F;
            dpCenter.Origin = new System.Drawing.Point(15, 200);
            dpCenter.Ratio = 0.185F;
            dpCenter.RedoFileName = "";
            dpCenter.Redraw = true;
            dpCenter.RightAngleOnly = false;
            dpCenter.RightMargin = 15;
            dpCenter.SelectMode = SYRALIO.SelectModeEnum.Initial;
            dpCenter.SerialCode = "";
            dpCenter.ShowCenterMarker = false;
            dpCenter.ShowConerMarker = false;
            dpCenter.ShowMidMarker = false;
            dpCenter.Size = new System.Drawing.Size(215, 215);
            dpCenter.SnapCrossPoint = false;
            dpCenter.SnapDimensionEnd = false;
            dpCenter.SnapGuideRectangleVertex = false;
            dpCenter.SnapLineEnd = false;
            dpCenter.SnapMode = SYRALIO.SnapModeEnum.Free;
            dpCenter.SnapPointObject = false;
            dpCenter.SnapPolygonSideCrossPoint = false;
            dpCenter.SnapPolygonVertex = false;
            dpCenter.SnapRectangleVertex = false;
            dpCenter.StretchPointSize = new System.Drawing.SizeF(50F, 50F);
            dpCenter.StretchRect = null;
            dpCenter.TabIndex = 50;
            dpCenter.TableTemp = null;
            dpCenter.TabStop = false;
            dpCenter.TextRatio = 0.75F;
            dpCenter.TopMargin = 15;
            dpCenter.TrimR = 500F;
            dpCenter.UndoFileName = "";
            dpCenter.UseRightClick = false;
            dpCenter.X = 0F;
            dpCenter.XGrid = 20;
            dpCenter.XMax = 1000F;
            dpCenter.XPitch = 50F;
            dpCenter.Y = 0F;
            dpCenter.YGrid = 20;
            dpCenter.YMax = 1000F;
            dpCenter.YPitch = 50F;
            dpCenter.ZoomingRatio = 1F;
            // 
            // tabCenter
            // 
            tabCenter.Controls.Add(tabPage1);
            tabCenter.Controls.Add(tabPage2);
            tabCenter.Controls.Add(tabPage3);
            tabCenter.Controls.Add(tabPage4);
            tabCenter.Location = new System.Drawing.Point(5, 40);
            tabCenter.Name = "tabCenter";
            tabCenter.SelectedIndex = 0;
            tabCenter.Size = new System.Drawing.Size(225, 95);
            tabCenter.TabIndex = 2;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(fgCenter);
            tabPage1.Location = new System.Drawing.Point(4, 22);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new System.Windows.Forms.Padding(3);
            tabPage1.Size = new System.Drawing.Size(217, 69);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "主筋";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // fgCenter
            // 
            fgCenter.ColumnInfo = "10,1,0,0,0,-1,Columns:";
            fgCenter.Location = new System.Drawing.Point(5, 5);
            fgCenter.Name = "fgCenter";
            fgCenter.Size = new System.Drawing.Size(205, 56);
            fgCenter.StyleInfo = resources.GetString("fgCenter.StyleInfo");
            fgCenter.TabIndex = 0;
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(txtCStirrupPitch);
            tabPage2.Controls.Add(lblCStirrupPitch);
            tabPage2.Controls.Add(nudCNofStirrup);
            tabPage2.Controls.Add(lblCNofStirrup);
            tabPage2.Location = new System.Drawing.Point(4, 24);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new System.Windows.Forms.Padding(3);
            tabPage2.Size = new System.Drawing.Size(217, 67);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "肋筋";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // txtCStirrupPitch
            // 
            txtCStirrupPitch.ImeMode = System.Windows.Forms.ImeMode.Off;
            txtCStirrupPitch.Location = new System.Drawing.Point(135, 10);
            txtCStirrupPitch.Name = "txtCStirrupPitch";
            txtCStirrupPitch.Size = new System.Drawing.Size(40, 19);
            txtCStirrupPitch.TabIndex = 26;
            txtCStirrupPitch.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblCStirrupPitch
            // 
            lblCStirrupPitch.Location = new System.Drawing.Point(100, 10);
            lblCStirrupPitch.Name = "lblCStirrupPitch";
            lblCStirrupPitch.Size = new System.Drawing.Size(35, 20);
            lblCStirrupPitch.TabIndex = 25;
            lblCStirrupPitch.Text = "ﾋﾟｯﾁ:";
            lblCStirrupPitch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudCNofStirrup
            // 
            nudCNofStirrup.Location = new System.Drawing.Point(50, 10);
            nudCNofStirrup.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            nudCNofStirrup.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            nudCNofStirrup.Name = "nudCNofStirrup";
            nudCNofStirrup.Size = new System.Drawing.Size(40, 19);
            nudCNofStirrup.TabIndex = 23;
            nudCNofStirrup.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblCNofStirrup
            // 
            lblCNofStirrup.Location = new System.Drawing.Point(15, 10);
            lblCNofStirrup.Name = "lblCNofStirrup";
            lblCNofStirrup.Size = new System.Drawing.Size(35, 20);
            lblCNofStirrup.TabIndex = 24;
            lblCNofStirrup.Text = "本数:";
            lblCNofStirrup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabPage3
            // 
            tabPage3.Controls.Add(nudCNofWeb);
            tabPage3.Controls.Add(lblCNofWeb);
            tabPage3.Location = new System.Drawing.Point(4, 24);
            tabPage3.Name = "tabPage3";
            tabPage3.Size = new System.Drawing.Size(217, 67);
            tabPage3.TabIndex = 2;
            tabPage3.Text = "腹筋";
            tabPage3.UseVisualStyleBackColor = true;
            // 
            // nudCNofWeb
            // 
            nudCNofWeb.Location = new System.Drawing.Point(50, 10);
            nudCNofWeb.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            nudCNofWeb.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            nudCNofWeb.Name = "nudCNofWeb";
            nudCNofWeb.Size = new System.Drawing.Size(40, 19);
            nudCNofWeb.TabIndex = 9;
            nudCNofWeb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblCNofWeb
            // 
            lblCNofWeb.Location = new System.Drawing.Point(15, 10);
            lblCNofWeb.Name = "lblCNofWeb";
            lblCNofWeb.Size = new System.Drawing.Size(35, 20);
            lblCNofWeb.TabIndex = 10;
            lblCNofWeb.Text = "本数:";
            lblCNofWeb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabPage4
            // 
            tabPage4.Controls.Add(txtCSpacingPitch);
            tabPage4.Controls.Add(lblCSpacingPitch);
            tabPage4.Controls.Add(nudCNofSpacing);
            tabPage4.Controls.Add(lblCNofSpacing);
            tabPage4.Location = new System.Drawing.Point(4, 24);
            tabPage4.Name = "tabPage4";
            tabPage4.Size = new System.Drawing.Size(217, 67);
            tabPage4.TabIndex = 3;
            tabPage4.Text = "巾止筋";
            tabPage4.UseVisualStyleBackColor = true;
            // 
            // txtCSpacingPitch
            // 
            txtCSpacingPitch.ImeMode = System.Windows.Forms.ImeMode.Off;
            txtCSpacingPitch.Location = new System.Drawing.Point(135, 10);
            txtCSpacingPitch.Name = "txtCSpacingPitch";
            txtCSpacingPitch.Size = new System.Drawing.Size(40, 19);
            txtCSpacingPitch.TabIndex = 26;
            txtCSpacingPitch.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblCSpacingPitch
            // 
            lblCSpacingPitch.Location = new System.Drawing.Point(100, 10);
            lblCSpacingPitch.Name = "lblCSpacingPitch";
            lblCSpacingPitch.Size = new System.Drawing.Size(35, 20);
            lblCSpacingPitch.TabIndex = 25;
            lblCSpacingPitch.Text = "ﾋﾟｯﾁ:";
            lblCSpacingPitch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudCNofSpacing
            // 
            nudCNofSpacing.Location = new System.Drawing.Point(50, 10);
            nudCNofSpacing.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            nudCNofSpacing.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            nudCNofSpacing.Name = "nudCNofSpacing";
            nudCNofSpacing.Size = new System.Drawing.Size(40, 19);
            nudCNofSpacing.TabIndex = 23;
            nudCNofSpacing.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblCNofSpacing
            // 
            lblCNofSpacing.Location = new System.Drawing.Point(15, 10);
            lblCNofSpacing.Name = "lblCNofSpacing";
            lblCNofSpacing.Size = new System.Drawing.Size(35, 20);
            lblCNofSpacing.TabIndex = 24;
            lblCNofSpacing.Text = "本数:";
            lblCNofSpacing.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCD
            // 
            txtCD.ImeMode = System.Windows.Forms.ImeMode.Off;
            txtCD.Location = new System.Drawing.Point(95, 15);
            txtCD.Name = "txtCD";
            txtCD.Size = new System.Drawing.Size(40, 19);
            txtCD.TabIndex = 1;
            txtCD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblCSizeX
            // 
            lblCSizeX.Location = new System.Drawing.Point(80, 15);
            lblCSizeX.Name = "lblCSizeX";
            lblCSizeX.Size = new System.Drawing.Size(20, 20);
            lblCSizeX.TabIndex = 4;
            lblCSizeX.Text = "×";
            lblCSizeX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtCB
            // 
            txtCB.ImeMode = System.Windows.Forms.ImeMode.Off;
            txtCB.Location = new System.Drawing.Point(40, 15);
            txtCB.Name = "txtCB";
            txtCB.Size = new System.Drawing.Size(40, 19);
            txtCB.TabIndex = 0;
            txtCB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblCSize
            // 
            lblCSize.Location = new System.Drawing.Point(10, 15);
            lblCSize.Name = "lblCSize";
            lblCSize.Size = new System.Drawing.Size(30, 20);
            lblCSize.TabIndex = 3;
            lblCSize.Text = "BxD:";
            lblCSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpEnd
            // 
            grpEnd.Controls.Add(dpEnd);
            grpEnd.Controls.Add(tabEnd);
            grpEnd.Controls.Add(lblEHaunch);
            grpEnd.Controls.Add(txtEHaunch);
            grpEnd.Controls.Add(txtED);
            grpEnd.Controls.Add(lblESizeX);
            grpEnd.Controls.Add(txtEB);
            grpEnd.Controls.Add(lblESize);
            grpEnd.Location = new System.Drawing.Point(510, 140);
            grpEnd.Name = "grpEnd";
            grpEnd.Size = new System.Drawing.Size(235, 360);
            grpEnd.TabIndex = 17;
            grpEnd.TabStop = false;
            grpEnd.Text = "終端";
            // 
            // dpEnd
            // 
            dpEnd.AddGridLine = true;
            dpEnd.AllowMove = false;
            dpEnd.AllowObjectMove = false;
            dpEnd.AllowResize = false;
            dpEnd.AreaZoom = false;
            dpEnd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            dpEnd.BottomMargin = 15;
            dpEnd.CheckApplicationName = false;
            dpEnd.DashDotDotPattern = null;
            dpEnd.DashDotPattern = null;
            dpEnd.DashPattern = null;
            dpEnd.DeformLine = 0F;
            dpEnd.DeformLineLayers = null;
            dpEnd.DeformPoint = 0F;
            dpEnd.DeformPointLayers = null;
            dpEnd.DotPattern = null;
            dpEnd.DrawingMode = SYRALIO.DrawingModeEnum.AssemblingMode;
            dpEnd.DrawingRatio = 0F;
            dpEnd.DrawingScale = 0F;
            dpEnd.GridLineColor = System.Drawing.Color.White;
            dpEnd.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            dpEnd.GridLineVisible = false;
            dpEnd.GridLineWidth = 1F;
            dpEnd.GridShadowColor = System.Drawing.Color.DarkGray;
            dpEnd.HighSpeedSnap = true;
            dpEnd.ImageData = null;
            dpEnd.ImageDensity = 1F;
            dpEnd.ImageOrigin = (System.Drawing.PointF)resources.GetObject("dpEnd.ImageOrigin");
            dpEnd.ImageSize = new System.Drawing.Size(0, 0);
            dpEnd.ImageVisible = true;
            dpEnd.IsImageLast = false;
            dpEnd.IsMoving = false;
            dpEnd.IsResizing = false;
            dpEnd.IsSnapFree = false;
            dpEnd.LastDrawArcLayers = null;
            dpEnd.LastDrawBaseLineLayers = null;
            dpEnd.LastDrawCircleLayers = null;
            dpEnd.LastDrawDimensionLayers = null;
            dpEnd.LastDrawLineLayers = null;
            dpEnd.LastDrawPointLayers = null;
            dpEnd.LastDrawPolygonLayers = null;
            dpEnd.LastDrawPolylineLayers = null;
            dpEnd.LastDrawRectangleLayers = null;
            dpEnd.LastDrawStringLayers = null;
            dpEnd.LastDrawTableLayers = null;
            dpEnd.LeftMargin = 15;
            dpEnd.LicenseKey = "";
            dpEnd.Location = new System.Drawing.Point(10, 135);
            dpEnd.MarkerColor = System.Drawing.Color.Black;
            dpEnd.MarkerFill = true;
            dpEnd.MarkerRect = new System.Drawing.Rectangle[] { new System.Drawing.Rectangle(0, 0, 0, 0), new System.Drawing.Rectangle(0, 0, 0, 0), new System.Drawing.Rectangle(0, 0, 0, 0), new System.Drawing.Rectangle(0, 0, 0, 0), new System.Drawing.Rectangle(0, 0, 0, 0), new System.Drawing.Rectangle(0, 0, 0, 0), new System.Drawing.Rectangle(0, 0, 0, 0), new System.Drawing.Rectangle(0, 0, 0, 0), new System.Drawing.Rectangle(0, 0, 0, 0) };
            dpEnd.MarkerShape = SYRALIO.PointShapeEnum.FilledSquare;
            dpEnd.MarkerSize = new System.Drawing.Size(10, 10);
            dpEnd.MarkerStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            dpEnd.MarkerWidth = 1F;
            dpEnd.MaxUndo = 100;
            dpEnd.MaxVertex = 100;
            dpEnd.MinusXGrid = 0;
            dpEnd.MinusYGrid = 0;
            dpEnd.Mode = SYRALIO.ModeEnum.Initial;
            dpEnd.Name = "dpEnd";
            dpEnd.Object = "";
            dpEnd.OfflineCode = "";
            dpEnd.OffsetX = 0F;
            dpEnd.OffsetY = 0F;
            dpEnd.Origin = new System.Drawing.Point(15, 200);
            dpEnd.Ratio = 0.185F;
            dpEnd.RedoFileName = "";
            dpEnd.Redraw = true;
            dpEnd.RightAngleOnly = false;
            dpEnd.RightMargin = 15;
            dpEnd.SelectMode = SYRALIO.SelectModeEnum.Initial;
            dpEnd.SerialCode = "";
            dpEnd.ShowCenterMarker = false;
            dpEnd.ShowConerMarker = false;
            dpEnd.ShowMidMarker = false;
            dpEnd.Size = new System.Drawing.Size(215, 215);
            dpEnd.SnapCrossPoint = false;
            dpEnd.SnapDimensionEnd = false;
            dpEnd.SnapGuideRectangleVertex = false;
            dpEnd.SnapLineEnd = false;
            dpEnd.SnapMode = SYRALIO.SnapModeEnum.Free;
            dpEnd.SnapPointObject = false;
            dpEnd.SnapPolygonSideCrossPoint = false;
            dpEnd.SnapPolygonVertex = false;
            dpEnd.SnapRectangleVertex = false;
            dpEnd.StretchPointSize = new System.Drawing.SizeF(50F, 50F);
            dpEnd.StretchRect = null;
            dpEnd.TabIndex = 50;
            dpEnd.TableTemp = null;
            dpEnd.TabStop = false;
            dpEnd.TextRatio = 0.75F;
            dpEnd.TopMargin = 15;
            dpEnd.TrimR = 500F;
            dpEnd.UndoFileName = "";
            dpEnd.UseRightClick = false;
            dpEnd.X = 0F;
            dpEnd.XGrid = 20;
            dpEnd.XMax = 1000F;
            dpEnd.XPitch = 50F;
            dpEnd.Y = 0F;
            dpEnd.YGrid = 20;
            dpEnd.YMax = 1000F;
            dpEnd.YPitch = 50F;
            dpEnd.ZoomingRatio = 1F;
            // 
            // tabEnd
            // 
            tabEnd.Controls.Add(tabPage5);
            tabEnd.Controls.Add(tabPage6);
            tabEnd.Controls.Add(tabPage7);
            tabEnd.Controls.Add(tabPage8);
            tabEnd.Location = new System.Drawing.Point(5, 40);
            tabEnd.Name = "tabEnd";
            tabEnd.SelectedIndex = 0;
            tabEnd.Size = new System.Drawing.Size(225, 95);
            tabEnd.TabIndex = 3;
            // 
            // tabPage5
            // 
            tabPage5.Controls.Add(fgEnd);
            tabPage5.Location = new System.Drawing.Point(4, 22);
            tabPage5.Name = "tabPage5";
            tabPage5.Padding = new System.Windows.Forms.Padding(3);
            tabPage5.Size = new System.Drawing.Size(217, 69);
            tabPage5.TabIndex = 0;
            tabPage5.Text = "主筋";
            tabPage5.UseVisualStyleBackColor = true;
            // 
            // fgEnd
            // 
            fgEnd.ColumnInfo = "10,1,0,0,0,-1,Columns:";
            fgEnd.Location = new System.Drawing.Point(5, 5);
            fgEnd.Name = "fgEnd";
            fgEnd.Size = new System.Drawing.Size(205, 56);
            fgEnd.StyleInfo = resources.GetString("fgEnd.StyleInfo");
            fgEnd.TabIndex = 0;
            // 
            // tabPage6
            // 
            tabPage6.Controls.Add(txtEStirrupPitch);
            tabPage6.Controls.Add(lblEStirrupPitch);
            tabPage6.Controls.Add(nudENofStirrup);
            tabPage6.Controls.Add(lblENofStirrup);
            tabPage6.Location = new System.Drawing.Point(4, 24);
            tabPage6.Name = "tabPage6";
            tabPage6.Padding = new System.Windows.Forms.Padding(3);
            tabPage6.Size = new System.Drawing.Size(217, 67);
            tabPage6.TabIndex = 1;
            tabPage6.Text = "肋筋";
            tabPage6.UseVisualStyleBackColor = true;
            // 
            // txtEStirrupPitch
            // 
            txtEStirrupPitch.ImeMode = System.Windows.Forms.ImeMode.Off;
            txtEStirrupPitch.Location = new System.Drawing.Point(135, 10);
            txtEStirrupPitch.Name = "txtEStirrupPitch";
            txtEStirrupPitch.Size = new System.Drawing.Size(40, 19);
            txtEStirrupPitch.TabIndex = 26;
            txtEStirrupPitch.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblEStirrupPitch
            // 
            lblEStirrupPitch.Location = new System.Drawing.Point(100, 10);
            lblEStirrupPitch.Name = "lblEStirrupPitch";
            lblEStirrupPitch.Size = new System.Drawing.Size(35, 20);
            lblEStirrupPitch.TabIndex = 25;
            lblEStirrupPitch.Text = "ﾋﾟｯﾁ:";
            lblEStirrupPitch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudENofStirrup
            // 
            nudENofStirrup.Location = new System.Drawing.Point(50, 10);
            nudENofStirrup.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            nudENofStirrup.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            nudENofStirrup.Name = "nudENofStirrup";
            nudENofStirrup.Size = new System.Drawing.Size(40, 19);
            nudENofStirrup.TabIndex = 23;
            nudENofStirrup.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblENofStirrup
            // 
            lblENofStirrup.Location = new System.Drawing.Point(15, 10);
            lblENofStirrup.Name = "lblENofStirrup";
            lblENofStirrup.Size = new System.Drawing.Size(35, 20);
            lblENofStirrup.TabIndex = 24;
            lblENofStirrup.Text = "本数:";
            lblENofStirrup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabPage7
            // 
            tabPage7.Controls.Add(nudENofWeb);
            tabPage7.Controls.Add(lblENofWeb);
            tabPage7.Location = new System.Drawing.Point(4, 24);
            tabPage7.Name = "tabPage7";
            tabPage7.Size = new System.Drawing.Size(217, 67);
            tabPage7.TabIndex = 2;
            tabPage7.Text = "腹筋";
            tabPage7.UseVisualStyleBackColor = true;
            // 
            // nudENofWeb
            // 
            nudENofWeb.Location = new System.Drawing.Point(50, 10);
            nudENofWeb.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            nudENofWeb.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            nudENofWeb.Name = "nudENofWeb";
            nudENofWeb.Size = new System.Drawing.Size(40, 19);
            nudENofWeb.TabIndex = 9;
            nudENofWeb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblENofWeb
            // 
            lblENofWeb.Location = new System.Drawing.Point(15, 10);
            lblENofWeb.Name = "lblENofWeb";
            lblENofWeb.Size = new System.Drawing.Size(35, 20);
            lblENofWeb.TabIndex = 10;
            lblENofWeb.Text = "本数:";
            lblENofWeb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabPage8
            // 
            tabPage8.Controls.Add(txtESpacingPitch);
            tabPage8.Controls.Add(lblESpacingPitch);
            tabPage8.Controls.Add(nudENofSpacing);
            tabPage8.Controls.Add(lblENofSpacing);
            tabPage8.Location = new System.Drawing.Point(4, 24);
            tabPage8.Name = "tabPage8";
            tabPage8.Size = new System.Drawing.Size(217, 67);
            tabPage8.TabIndex = 3;
            tabPage8.Text = "巾止筋";
            tabPage8.UseVisualStyleBackColor = true;
            // 
            // txtESpacingPitch
            // 
            txtESpacingPitch.ImeMode = System.Windows.Forms.ImeMode.Off;
            txtESpacingPitch.Location = new System.Drawing.Point(135, 10);
            txtESpacingPitch.Name = "txtESpacingPitch";
            txtESpacingPitch.Size = new System.Drawing.Size(40, 19);
            txtESpacingPitch.TabIndex = 26;
            txtESpacingPitch.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblESpacingPitch
            // 
            lblESpacingPitch.Location = new System.Drawing.Point(100, 10);
            lblESpacingPitch.Name = "lblESpacingPitch";
            lblESpacingPitch.Size = new System.Drawing.Size(35, 20);
            lblESpacingPitch.TabIndex = 25;
            lblESpacingPitch.Text = "ﾋﾟｯﾁ:";
            lblESpacingPitch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudENofSpacing
            // 
            nudENofSpacing.Location = new System.Drawing.Point(50, 10);
            nudENofSpacing.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            nudENofSpacing.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            nudENofSpacing.Name = "nudENofSpacing";
            nudENofSpacing.Size = new System.Drawing.Size(40, 19);
            nudENofSpacing.TabIndex = 23;
            nudENofSpacing.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblENofSpacing
            // 
            lblENofSpacing.Location = new System.Drawing.Point(15, 10);
            lblENofSpacing.Name = "lblENofSpacing";
            lblENofSpacing.Size = new System.Drawing.Size(35, 20);
            lblENofSpacing.TabIndex = 24;
            lblENofSpacing.Text = "本数:";
            lblENofSpacing.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEHaunch
            // 
            lblEHaunch.Location = new System.Drawing.Point(140, 15);
            lblEHaunch.Name = "lblEHaunch";
            lblEHaunch.Size = new System.Drawing.Size(45, 20);
            lblEHaunch.TabIndex = 6;
            lblEHaunch.Text = "ﾊﾝﾁ長:";
            lblEHaunch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtEHaunch
            // 
            txtEHaunch.ImeMode = System.Windows.Forms.ImeMode.Off;
            txtEHaunch.Location = new System.Drawing.Point(185, 15);
            txtEHaunch.Name = "txtEHaunch";
            txtEHaunch.Size = new System.Drawing.Size(40, 19);
            txtEHaunch.TabIndex = 2;
            txtEHaunch.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtED
            // 
            txtED.ImeMode = System.Windows.Forms.ImeMode.Off;
            txtED.Location = new System.Drawing.Point(95, 15);
            txtED.Name = "txtED";
            txtED.Size = new System.Drawing.Size(40, 19);
            txtED.TabIndex = 1;
            txtED.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblESizeX
            // 
            lblESizeX.Location = new System.Drawing.Point(80, 15);
            lblESizeX.Name = "lblESizeX";
            lblESizeX.Size = new System.Drawing.Size(20, 20);
            lblESizeX.TabIndex = 5;
            lblESizeX.Text = "×";
            lblESizeX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtEB
            // 
            txtEB.ImeMode = System.Windows.Forms.ImeMode.Off;
            txtEB.Location = new System.Drawing.Point(40, 15);
            txtEB.Name = "txtEB";
            txtEB.Size = new System.Drawing.Size(40, 19);
            txtEB.TabIndex = 0;
            txtEB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblESize
            // 
            lblESize.Location = new System.Drawing.Point(10, 15);
            lblESize.Name = "lblESize";
            lblESize.Size = new System.Drawing.Size(30, 20);
            lblESize.TabIndex = 4;
            lblESize.Text = "BxD:";
            lblESize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frmSecBeam
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(754, 561);
            Controls.Add(grpEnd);
            Controls.Add(grpCenter);
            Controls.Add(btnUpdate);
            Controls.Add(grpStart);
            Controls.Add(chkIsFoundation);
            Controls.Add(chkIsCanti);
            Controls.Add(grpSpacing);
            Controls.Add(grpWeb);
            Controls.Add(grpStirrup);
            Controls.Add(grpMain);
            Controls.Add(cboSection);
            Controls.Add(lblSection);
            Controls.Add(txtKb);
            Controls.Add(txtKr);
            Controls.Add(txtKl);
            Controls.Add(txtKt);
            Controls.Add(lblCover);
            Controls.Add(cboFc);
            Controls.Add(lblFc);
            Controls.Add(cboKind);
            Controls.Add(lblKind);
            Controls.Add(txtCode);
            Controls.Add(lblCode);
            Controls.Add(cboFloor);
            Controls.Add(lblFloor);
            Controls.Add(sts);
            Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            MaximizeBox = false;
            Name = "frmSecBeam";
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Load += new System.EventHandler(frmSecBeam_Load);
            ((System.ComponentModel.ISupportInitialize)err).EndInit();
            sts.ResumeLayout(false);
            sts.PerformLayout();
            grpMain.ResumeLayout(false);
            grpMain.PerformLayout();
            grpStirrup.ResumeLayout(false);
            grpWeb.ResumeLayout(false);
            grpSpacing.ResumeLayout(false);
            grpStart.ResumeLayout(false);
            grpStart.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dpStart).EndInit();
            tabStart.ResumeLayout(false);
            tabSMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)fgStart).EndInit();
            tabSStirrup.ResumeLayout(false);
            tabSStirrup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudSNofStirrup).EndInit();
            tabSWeb.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)nudSNofWeb).EndInit();
            tabSSpacing.ResumeLayout(false);
            tabSSpacing.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudSNofSpacing).EndInit();
            grpCenter.ResumeLayout(false);
            grpCenter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dpCenter).EndInit();
            tabCenter.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)fgCenter).EndInit();
            tabPage2.ResumeLayout(false);
            tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudCNofStirrup).EndInit();
            tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)nudCNofWeb).EndInit();
            tabPage4.ResumeLayout(false);
            tabPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudCNofSpacing).EndInit();
            grpEnd.ResumeLayout(false);
            grpEnd.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dpEnd).EndInit();
            tabEnd.ResumeLayout(false);
            tabPage5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)fgEnd).EndInit();
            tabPage6.ResumeLayout(false);
            tabPage6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudENofStirrup).EndInit();
            tabPage7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)nudENofWeb).EndInit();
            tabPage8.ResumeLayout(false);
            tabPage8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudENofSpacing).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
