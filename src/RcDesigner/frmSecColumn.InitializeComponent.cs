/*
 * Builds the whole column-section form in one pass. Every control is constructed first, then
 * layout and initialization are suspended on each container, spin box and drawing panel. Next each
 * control's properties are set and it is added to its parent. Finally initialization and layout
 * are released in the same container order, and the form itself lays out last. The result is a
 * header row of identity, size, cover and concrete inputs, three bar groups, and two matching base
 * and top panels, each holding a drawing panel and a three-page tab control. The only event wired
 * in this method is the form's Load.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SYRALIO;

namespace RcDesigner
{
	/// <summary>
	/// 断面-柱リボン
	/// </summary>
	public partial class frmSecColumn : Form
	{
		#region windowsフォームデザイナで生成されたコード
		#region windowsフォームデザイナで生成されたコード 

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent ()
		{
			// The resource manager is bound to the frmSecColumn type, so GetObject looks up
			// entries in this form's own resources. It is created before anything else because
			// both drawing panels' ImageOrigin and the form Icon are read from it further down.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSecColumn));
  // The components container owns the form's non-control components. The ErrorProvider is created
  // inside it so that disposing this container also disposes the provider.
  this.components = new System.ComponentModel.Container();
  this.err = new System.Windows.Forms.ErrorProvider(this.components);
  // The status strip and its one label are created as a pair; sl is the only item the strip ever
  // receives in this method.
  this.sts = new System.Windows.Forms.StatusStrip();
  this.sl = new System.Windows.Forms.ToolStripStatusLabel();
  // Every control is constructed before any property is set. This way each field already refers to
  // a live object when parents call Controls.Add further down. A property line whose control has
  // no constructor line here would throw NullReferenceException during form construction.
  this.cboFloor = new System.Windows.Forms.ComboBox();
  this.lblFloor = new System.Windows.Forms.Label();
  this.txtCode = new System.Windows.Forms.TextBox();
  this.lblCode = new System.Windows.Forms.Label();
  this.cboKind = new System.Windows.Forms.ComboBox();
  this.lblKind = new System.Windows.Forms.Label();
  this.cboShape = new System.Windows.Forms.ComboBox();
  this.lblShape = new System.Windows.Forms.Label();
  this.lblSize = new System.Windows.Forms.Label();
  this.txtX = new System.Windows.Forms.TextBox();
  this.lblSizeX = new System.Windows.Forms.Label();
  this.txtY = new System.Windows.Forms.TextBox();
  this.txtKs = new System.Windows.Forms.TextBox();
  this.txtKe = new System.Windows.Forms.TextBox();
  this.txtKw = new System.Windows.Forms.TextBox();
  this.txtKn = new System.Windows.Forms.TextBox();
  this.lblCover = new System.Windows.Forms.Label();
  // grpMain, grpBand and grpSpacing are created before the combos they contain; containment is
  // only established later by Controls.Add, not by construction order.
  this.grpMain = new System.Windows.Forms.GroupBox();
  this.txtInterval = new System.Windows.Forms.TextBox();
  this.lblInterval = new System.Windows.Forms.Label();
  this.cboCorner = new System.Windows.Forms.ComboBox();
  this.lblCorner = new System.Windows.Forms.Label();
  this.cboMainStrength = new System.Windows.Forms.ComboBox();
  this.lblMainStrength = new System.Windows.Forms.Label();
  this.cboMainBar = new System.Windows.Forms.ComboBox();
  this.lblMainBar = new System.Windows.Forms.Label();
  this.grpBand = new System.Windows.Forms.GroupBox();
  this.cboCoreShape = new System.Windows.Forms.ComboBox();
  this.lblCoreShape = new System.Windows.Forms.Label();
  this.cboBandShape = new System.Windows.Forms.ComboBox();
  this.lblBandShape = new System.Windows.Forms.Label();
  this.cboBandStrength = new System.Windows.Forms.ComboBox();
  this.lblBandStrength = new System.Windows.Forms.Label();
  this.cboBandBar = new System.Windows.Forms.ComboBox();
  this.lblBandBar = new System.Windows.Forms.Label();
  this.grpSpacing = new System.Windows.Forms.GroupBox();
  this.cboSpacingShape = new System.Windows.Forms.ComboBox();
  this.lblSpacingShape = new System.Windows.Forms.Label();
  this.cboSpacingStrength = new System.Windows.Forms.ComboBox();
  this.lblSpacingStrength = new System.Windows.Forms.Label();
  this.cboSpacingBar = new System.Windows.Forms.ComboBox();
  this.lblSpacingBar = new System.Windows.Forms.Label();
  this.cboFc = new System.Windows.Forms.ComboBox();
  this.lblFc = new System.Windows.Forms.Label();
  this.grpBase = new System.Windows.Forms.GroupBox();
  // DrawingPanel comes from the SYRALIO library. Like the spin boxes, it is initialized through
  // ISupportInitialize, so it gets a BeginInit before its properties are set and an EndInit after.
  this.dpBase = new SYRALIO.DrawingPanel();
  // tabBase and its three pages, and later tabTop and its three pages, are built from the same set
  // of control types. The top panel's fields mirror the base panel's with T in place of B.
  this.tabBase = new System.Windows.Forms.TabControl();
  this.tabBMain = new System.Windows.Forms.TabPage();
  this.nudBMainY2 = new System.Windows.Forms.NumericUpDown();
  this.lblBMainY2 = new System.Windows.Forms.Label();
  this.nudBMainX2 = new System.Windows.Forms.NumericUpDown();
  this.lblBMainX2 = new System.Windows.Forms.Label();
  this.nudBMainY1 = new System.Windows.Forms.NumericUpDown();
  this.lblBMainY1 = new System.Windows.Forms.Label();
  this.nudBMainX1 = new System.Windows.Forms.NumericUpDown();
  this.lblBMainX1 = new System.Windows.Forms.Label();
  this.tabBBand = new System.Windows.Forms.TabPage();
  this.lblBBandPitch = new System.Windows.Forms.Label();
  this.txtBBandPitch = new System.Windows.Forms.TextBox();
  this.nudBBandY = new System.Windows.Forms.NumericUpDown();
  this.lblBBandY = new System.Windows.Forms.Label();
  this.nudBBandX = new System.Windows.Forms.NumericUpDown();
  this.lblBBandX = new System.Windows.Forms.Label();
  this.tabBSpacing = new System.Windows.Forms.TabPage();
  this.lblBSpacingPitch = new System.Windows.Forms.Label();
  this.txtBSpacingPitch = new System.Windows.Forms.TextBox();
  this.nudBSpacingY = new System.Windows.Forms.NumericUpDown();
  this.lblBSpacingY = new System.Windows.Forms.Label();
  this.nudBSpacingX = new System.Windows.Forms.NumericUpDown();
  this.lblBSpacingX = new System.Windows.Forms.Label();
  // chkIsSameBarArrangement and btnUpdate are created here but belong directly to the form, not to
  // either panel.
  this.chkIsSameBarArrangement = new System.Windows.Forms.CheckBox();
  this.btnUpdate = new System.Windows.Forms.Button();
  this.grpTop = new System.Windows.Forms.GroupBox();
  // dpTop is the second DrawingPanel instance. It is configured below with the same values as
  // dpBase, apart from its name and its resource key.
  this.dpTop = new SYRALIO.DrawingPanel();
  this.tabTop = new System.Windows.Forms.TabControl();
  this.tabTMain = new System.Windows.Forms.TabPage();
  this.nudTMainY2 = new System.Windows.Forms.NumericUpDown();
  this.lblTMainY2 = new System.Windows.Forms.Label();
  this.nudTMainX2 = new System.Windows.Forms.NumericUpDown();
  this.lblTMainX2 = new System.Windows.Forms.Label();
  this.nudTMainY1 = new System.Windows.Forms.NumericUpDown();
  this.lblTMainY1 = new System.Windows.Forms.Label();
  this.nudTMainX1 = new System.Windows.Forms.NumericUpDown();
  this.lblTMainX1 = new System.Windows.Forms.Label();
  this.tabTBand = new System.Windows.Forms.TabPage();
  // label7 and textBox3 are the pitch caption and pitch box of the top hoop page. They keep these
  // generic names, so any code for that pitch refers to textBox3, not to a name patterned on
  // txtBBandPitch.
  this.label7 = new System.Windows.Forms.Label();
  this.textBox3 = new System.Windows.Forms.TextBox();
  this.nudTBandY = new System.Windows.Forms.NumericUpDown();
  this.lblTBandY = new System.Windows.Forms.Label();
  this.nudTBandX = new System.Windows.Forms.NumericUpDown();
  this.lblTBandX = new System.Windows.Forms.Label();
  this.tabTSpacing = new System.Windows.Forms.TabPage();
  this.lblTSpacingPitch = new System.Windows.Forms.Label();
  this.txtTSpacingPitch = new System.Windows.Forms.TextBox();
  this.nudTSpacingY = new System.Windows.Forms.NumericUpDown();
  this.lblTSpacingY = new System.Windows.Forms.Label();
  this.nudTSpacingX = new System.Windows.Forms.NumericUpDown();
  this.lblTSpacingX = new System.Windows.Forms.Label();
  ((System.ComponentModel.ISupportInitialize)(this.err)).BeginInit();
  // Layout is suspended on every container before its children change. Each Location, Size or
  // Controls.Add then does not trigger its own layout pass. The err, dpBase and spin box casts to
  // ISupportInitialize on the neighbouring lines start their initialization phase the same way.
  this.sts.SuspendLayout();
  this.grpMain.SuspendLayout();
  this.grpBand.SuspendLayout();
  this.grpSpacing.SuspendLayout();
  this.grpBase.SuspendLayout();
  ((System.ComponentModel.ISupportInitialize)(this.dpBase)).BeginInit();
  this.tabBase.SuspendLayout();
  // NumericUpDown implements ISupportInitialize. Between BeginInit and EndInit it postpones
  // checking Value against Minimum and Maximum, so setting Maximum to 99 below cannot clamp or
  // reject a value partway through setup.
  this.tabBMain.SuspendLayout();
  ((System.ComponentModel.ISupportInitialize)(this.nudBMainY2)).BeginInit();
  ((System.ComponentModel.ISupportInitialize)(this.nudBMainX2)).BeginInit();
  ((System.ComponentModel.ISupportInitialize)(this.nudBMainY1)).BeginInit();
  ((System.ComponentModel.ISupportInitialize)(this.nudBMainX1)).BeginInit();
  this.tabBBand.SuspendLayout();
  ((System.ComponentModel.ISupportInitialize)(this.nudBBandY)).BeginInit();
  ((System.ComponentModel.ISupportInitialize)(this.nudBBandX)).BeginInit();
  this.tabBSpacing.SuspendLayout();
  ((System.ComponentModel.ISupportInitialize)(this.nudBSpacingY)).BeginInit();
  ((System.ComponentModel.ISupportInitialize)(this.nudBSpacingX)).BeginInit();
  this.grpTop.SuspendLayout();
  ((System.ComponentModel.ISupportInitialize)(this.dpTop)).BeginInit();
  this.tabTop.SuspendLayout();
  this.tabTMain.SuspendLayout();
  ((System.ComponentModel.ISupportInitialize)(this.nudTMainY2)).BeginInit();
  ((System.ComponentModel.ISupportInitialize)(this.nudTMainX2)).BeginInit();
  ((System.ComponentModel.ISupportInitialize)(this.nudTMainY1)).BeginInit();
  ((System.ComponentModel.ISupportInitialize)(this.nudTMainX1)).BeginInit();
  this.tabTBand.SuspendLayout();
  ((System.ComponentModel.ISupportInitialize)(this.nudTBandY)).BeginInit();
  ((System.ComponentModel.ISupportInitialize)(this.nudTBandX)).BeginInit();
  this.tabTSpacing.SuspendLayout();
  ((System.ComponentModel.ISupportInitialize)(this.nudTSpacingY)).BeginInit();
  ((System.ComponentModel.ISupportInitialize)(this.nudTSpacingX)).BeginInit();
        // The form itself is suspended last, after every child. It is resumed at the very end,
        // after every child, so the form runs one layout with all controls already in place.
        base.SuspendLayout();
        // The ErrorProvider's ContainerControl is set to this form, the parent it uses when it
        // reports errors that come from the form's data bindings.
        this.err.ContainerControl = this;
        // The strip's only item is sl. A ToolStripStatusLabel sizes itself to its text by default,
        // so sl's zero starting width grows once text is assigned to it.
        this.sts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
																																						this.sl});
        // 0x225 is 549 and the height 0x16 is 22, so the strip spans y 549 to 571, exactly the
        // client height 0x23b set later. Its width 0x1f3 (499) equals the client width. A
        // StatusStrip docks to the bottom by default, so these numbers agree with where docking
        // places it.
        this.sts.Location = new System.Drawing.Point(0, 0x225);
        this.sts.Name = "sts";
        this.sts.Size = new System.Drawing.Size(0x1f3, 0x16);
        // No sizing grip is drawn. The form's fixed single border, set near the end, gives the
        // user no drag handle to resize with.
        this.sts.SizingGrip = false;
        this.sts.TabIndex = 0x1a;
        this.sts.Text = "statusStrip1";
        this.sl.Name = "sl";
        // sl starts at width 0 and height 0x11 (17). Until text is set it takes no visible space
        // in the strip.
        this.sl.Size = new System.Drawing.Size(0, 0x11);
        // DropDownList lets the user only pick an existing item, never type one. No items are
        // added to cboFloor here, so it starts empty and its SelectedIndex stays -1 until items
        // are added and one is chosen.
        this.cboFloor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboFloor.FormattingEnabled = true;
        // The header row on y 10 is a chain of label-then-field pairs, and each label ends exactly
        // where its field starts. For example, lblFloor at x 10 plus width 30 ends at 40, the x of
        // cboFloor. Moving one member of a pair breaks the alignment unless its partner moves too.
        this.cboFloor.Location = new System.Drawing.Point(40, 10);
        this.cboFloor.Name = "cboFloor";
        this.cboFloor.Size = new System.Drawing.Size(50, 20);
        this.cboFloor.TabIndex = 0;
        // Labels get tab indexes from 0x12 (18) upward. Form-level inputs run from 0 to 0x11 (17):
        // floor, code, kind, shape, X, Y, Fc, the four cover boxes, the three bar groups, the
        // check box, the base and top groups, and the update button last. Labels never take part
        // in that order.
        this.lblFloor.Location = new System.Drawing.Point(10, 10);
        this.lblFloor.Name = "lblFloor";
        this.lblFloor.Size = new System.Drawing.Size(30, 20);
        this.lblFloor.TabIndex = 0x12;
        this.lblFloor.Text = "階:";
        this.lblFloor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // ImeMode.Disable turns the input method editor off while the box has focus, so keystrokes
        // go in directly without composition. Every text box on this form, including the pitch
        // boxes on the tab pages, is set this way.
        this.txtCode.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.txtCode.Location = new System.Drawing.Point(130, 10);
        this.txtCode.Name = "txtCode";
        // Text boxes are given height 0x13 (19) and combo boxes 20. A single-line TextBox sizes
        // its height from the font by default, so this number is not what finally decides its
        // height.
        this.txtCode.Size = new System.Drawing.Size(50, 0x13);
        this.txtCode.TabIndex = 1;
        // lblCode at 0x5f (95) with width 0x23 (35) ends at 130, the x of txtCode. txtCode is 50
        // wide and ends at 180, five pixels before lblKind.
        this.lblCode.Location = new System.Drawing.Point(0x5f, 10);
        this.lblCode.Name = "lblCode";
        this.lblCode.Size = new System.Drawing.Size(0x23, 20);
        this.lblCode.TabIndex = 0x13;
        this.lblCode.Text = "符号:";
        this.lblCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.cboKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboKind.FormattingEnabled = true;
        // The two kind entries are added in a fixed order, so SelectedIndex 0 is 主柱 and 1 is 間柱.
        // Code that maps the index to a kind depends on this order.
        this.cboKind.Items.AddRange(new object[] {
																																		"主柱",
																																		"間柱"});
        this.cboKind.Location = new System.Drawing.Point(220, 10);
        this.cboKind.Name = "cboKind";
        this.cboKind.Size = new System.Drawing.Size(50, 20);
        this.cboKind.TabIndex = 2;
        // lblKind at 0xb9 (185) plus 35 ends at 220 where cboKind starts. Likewise lblShape at
        // 0x113 (275) plus 35 ends at 310 for cboShape.
        this.lblKind.Location = new System.Drawing.Point(0xb9, 10);
        this.lblKind.Name = "lblKind";
        this.lblKind.Size = new System.Drawing.Size(0x23, 20);
        this.lblKind.TabIndex = 20;
        this.lblKind.Text = "種別:";
        this.lblKind.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.cboShape.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboShape.FormattingEnabled = true;
        // Index 0 is 矩形 and index 1 is 円形. Reordering these items changes what every stored or
        // compared index means.
        this.cboShape.Items.AddRange(new object[] {
																																		 "矩形",
																																		 "円形"});
        this.cboShape.Location = new System.Drawing.Point(310, 10);
        this.cboShape.Name = "cboShape";
        this.cboShape.Size = new System.Drawing.Size(50, 20);
        this.cboShape.TabIndex = 3;
        this.lblShape.Location = new System.Drawing.Point(0x113, 10);
        this.lblShape.Name = "lblShape";
        this.lblShape.Size = new System.Drawing.Size(0x23, 20);
        this.lblShape.TabIndex = 0x15;
        this.lblShape.Text = "形状:";
        this.lblShape.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // The size inputs continue the chain. lblSize at 360 with width 0x2d (45) ends at 405,
        // where txtX (0x195) starts. txtX is 35 wide and ends at 440, where the × label begins.
        // That 15-wide label ends at 455, the x of txtY (0x1c7), and txtY ends at 490, inside the
        // 499-wide client.
        this.lblSize.Location = new System.Drawing.Point(360, 10);
        this.lblSize.Name = "lblSize";
        this.lblSize.Size = new System.Drawing.Size(0x2d, 20);
        this.lblSize.TabIndex = 0x16;
        this.lblSize.Text = "DXxDY:";
        this.lblSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.txtX.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.txtX.Location = new System.Drawing.Point(0x195, 10);
        this.txtX.Name = "txtX";
        this.txtX.Size = new System.Drawing.Size(0x23, 0x13);
        this.txtX.TabIndex = 4;
        // Numeric entries are right-aligned so their digits line up. The pitch boxes on the tab
        // pages are centered instead.
        this.txtX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.lblSizeX.Location = new System.Drawing.Point(440, 10);
        this.lblSizeX.Name = "lblSizeX";
        this.lblSizeX.Size = new System.Drawing.Size(15, 20);
        this.lblSizeX.TabIndex = 0x17;
        this.lblSizeX.Text = "×";
        this.lblSizeX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.txtY.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.txtY.Location = new System.Drawing.Point(0x1c7, 10);
        this.txtY.Name = "txtY";
        this.txtY.Size = new System.Drawing.Size(0x23, 0x13);
        this.txtY.TabIndex = 5;
        this.txtY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // The four cover boxes form a cross under lblCover. txtKn is on top at (40, 60), txtKw and
        // txtKe sit side by side at (15, 85) and (65, 85), and txtKs is below at (40, 110). Their
        // tab indexes are txtKn 7, txtKs 8, txtKw 9 and txtKe 10, so Tab visits top, bottom, left,
        // then right rather than reading order.
        this.txtKs.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.txtKs.Location = new System.Drawing.Point(40, 110);
        this.txtKs.Name = "txtKs";
        this.txtKs.Size = new System.Drawing.Size(40, 0x13);
        this.txtKs.TabIndex = 8;
        this.txtKs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.txtKe.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.txtKe.Location = new System.Drawing.Point(0x41, 0x55);
        this.txtKe.Name = "txtKe";
        this.txtKe.Size = new System.Drawing.Size(40, 0x13);
        this.txtKe.TabIndex = 10;
        this.txtKe.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.txtKw.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.txtKw.Location = new System.Drawing.Point(15, 0x55);
        this.txtKw.Name = "txtKw";
        this.txtKw.Size = new System.Drawing.Size(40, 0x13);
        this.txtKw.TabIndex = 9;
        this.txtKw.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.txtKn.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.txtKn.Location = new System.Drawing.Point(40, 0x3c);
        this.txtKn.Name = "txtKn";
        this.txtKn.Size = new System.Drawing.Size(40, 0x13);
        this.txtKn.TabIndex = 7;
        this.txtKn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // lblCover sits at y 60 and ends at x 40, so it lines up only with the top cover box. The
        // three lower boxes have no label of their own.
        this.lblCover.Location = new System.Drawing.Point(5, 60);
        this.lblCover.Name = "lblCover";
        this.lblCover.Size = new System.Drawing.Size(0x23, 20);
        this.lblCover.TabIndex = 0x19;
        this.lblCover.Text = "ｶﾌﾞﾘ:";
        this.lblCover.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // Children added to a group box use coordinates relative to the group, not the form. Their
        // TabIndex values only order them within the group, and the group's own form-level
        // TabIndex (11 for grpMain) decides when Tab enters it.
        this.grpMain.Controls.Add(this.txtInterval);
        this.grpMain.Controls.Add(this.lblInterval);
        this.grpMain.Controls.Add(this.cboCorner);
        this.grpMain.Controls.Add(this.lblCorner);
        this.grpMain.Controls.Add(this.cboMainStrength);
        this.grpMain.Controls.Add(this.lblMainStrength);
        this.grpMain.Controls.Add(this.cboMainBar);
        this.grpMain.Controls.Add(this.lblMainBar);
        // The three bar groups sit side by side on y 40, each 120 high. grpMain spans x 120 to 235
        // (width 0x73 = 115), grpBand 240 to 375 (0x87 = 135), and grpSpacing 380 (0x17c) to 495.
        // That leaves five-pixel gaps and ends four pixels inside the client edge.
        this.grpMain.Location = new System.Drawing.Point(120, 40);
        this.grpMain.Name = "grpMain";
        this.grpMain.Size = new System.Drawing.Size(0x73, 120);
        this.grpMain.TabIndex = 11;
        this.grpMain.TabStop = false;
        this.grpMain.Text = "主筋";
        // Inside grpMain the rows sit at y 15, 40, 65 (0x41) and 90. The 35-wide labels at x 10
        // end at 45 (0x2d), where the fields start. Field tab indexes 0 to 3 run top to bottom:
        // diameter, grade, corner, then the あき text box.
        this.txtInterval.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.txtInterval.Location = new System.Drawing.Point(0x2d, 90);
        this.txtInterval.Name = "txtInterval";
        this.txtInterval.Size = new System.Drawing.Size(60, 0x13);
        this.txtInterval.TabIndex = 3;
        this.lblInterval.Location = new System.Drawing.Point(10, 90);
        this.lblInterval.Name = "lblInterval";
        this.lblInterval.Size = new System.Drawing.Size(0x23, 20);
        this.lblInterval.TabIndex = 7;
        this.lblInterval.Text = "あき:";
        this.lblInterval.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.cboCorner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboCorner.FormattingEnabled = true;
        // Corner items are added as 無, X, Y and XY, so index 0 is 無 and index 3 is XY. Code that
        // reads this selection by index relies on that order.
        this.cboCorner.Items.AddRange(new object[] {
																																		 "無",
																																		 "X",
																																		 "Y",
																																		 "XY"});
        this.cboCorner.Location = new System.Drawing.Point(0x2d, 0x41);
        this.cboCorner.Name = "cboCorner";
        this.cboCorner.Size = new System.Drawing.Size(60, 20);
        this.cboCorner.TabIndex = 2;
        this.lblCorner.Location = new System.Drawing.Point(10, 0x41);
        this.lblCorner.Name = "lblCorner";
        this.lblCorner.Size = new System.Drawing.Size(0x23, 20);
        this.lblCorner.TabIndex = 6;
        this.lblCorner.Text = "ｺｰﾅｰ:";
        this.lblCorner.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.cboMainStrength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboMainStrength.FormattingEnabled = true;
        // The four steel grades appear in the same order in the main, hoop and spacing grade
        // lists, so one index selects the same grade in all three combos.
        this.cboMainStrength.Items.AddRange(new object[] {
																																					"SD295",
																																					"SD345",
																																					"SD390",
																																					"SD490"});
        this.cboMainStrength.Location = new System.Drawing.Point(0x2d, 40);
        this.cboMainStrength.Name = "cboMainStrength";
        this.cboMainStrength.Size = new System.Drawing.Size(60, 20);
        this.cboMainStrength.TabIndex = 1;
        this.lblMainStrength.Location = new System.Drawing.Point(10, 40);
        this.lblMainStrength.Name = "lblMainStrength";
        this.lblMainStrength.Size = new System.Drawing.Size(0x23, 20);
        this.lblMainStrength.TabIndex = 5;
        this.lblMainStrength.Text = "鋼種:";
        this.lblMainStrength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.cboMainBar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboMainBar.FormattingEnabled = true;
        // The twelve diameters D10 to D51 are repeated identically in cboMainBar, cboBandBar and
        // cboSpacingBar. An index taken from one list therefore selects the same diameter in the
        // others. Editing one list without the other two breaks that correspondence.
        this.cboMainBar.Items.AddRange(new object[] {
																																				 "D10",
																																				 "D13",
																																				 "D16",
																																				 "D19",
																																				 "D22",
																																				 "D25",
																																				 "D29",
																																				 "D32",
																																				 "D35",
																																				 "D38",
																																				 "D41",
																																				 "D51"});
        this.cboMainBar.Location = new System.Drawing.Point(0x2d, 15);
        this.cboMainBar.Name = "cboMainBar";
        this.cboMainBar.Size = new System.Drawing.Size(60, 20);
        this.cboMainBar.TabIndex = 0;
        this.lblMainBar.Location = new System.Drawing.Point(10, 15);
        this.lblMainBar.Name = "lblMainBar";
        this.lblMainBar.Size = new System.Drawing.Size(0x23, 20);
        this.lblMainBar.TabIndex = 4;
        this.lblMainBar.Text = "径:";
        this.lblMainBar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // grpBand uses 60-wide labels at x 5 that end at 65 (0x41), where its combos start. The
        // combos then end at 125, inside the group's 135 width. grpMain's 35-wide labels leave its
        // combos ending at 105 inside 115.
        this.grpBand.Controls.Add(this.cboCoreShape);
        this.grpBand.Controls.Add(this.lblCoreShape);
        this.grpBand.Controls.Add(this.cboBandShape);
        this.grpBand.Controls.Add(this.lblBandShape);
        this.grpBand.Controls.Add(this.cboBandStrength);
        this.grpBand.Controls.Add(this.lblBandStrength);
        this.grpBand.Controls.Add(this.cboBandBar);
        this.grpBand.Controls.Add(this.lblBandBar);
        this.grpBand.Location = new System.Drawing.Point(240, 40);
        this.grpBand.Name = "grpBand";
        this.grpBand.Size = new System.Drawing.Size(0x87, 120);
        this.grpBand.TabIndex = 12;
        this.grpBand.TabStop = false;
        this.grpBand.Text = "帯筋・中子筋";
        this.cboCoreShape.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboCoreShape.FormattingEnabled = true;
        // The core-shape items, like the spacing-shape items, are plain strings holding two
        // numbers separated by a comma. SelectedItem yields text such as "135,180", not numbers,
        // so anything needing the two values has to split that text.
        this.cboCoreShape.Items.AddRange(new object[] {
																																			"135,135",
																																			"135,180",
																																			"180,180"});
        this.cboCoreShape.Location = new System.Drawing.Point(0x41, 90);
        this.cboCoreShape.Name = "cboCoreShape";
        this.cboCoreShape.Size = new System.Drawing.Size(60, 20);
        this.cboCoreShape.TabIndex = 3;
        this.lblCoreShape.Location = new System.Drawing.Point(5, 90);
        this.lblCoreShape.Name = "lblCoreShape";
        this.lblCoreShape.Size = new System.Drawing.Size(60, 20);
        this.lblCoreShape.TabIndex = 7;
        this.lblCoreShape.Text = "中子形状:";
        this.lblCoreShape.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.cboBandShape.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboBandShape.FormattingEnabled = true;
        // Two hoop shapes are offered, O型 at index 0 and 溶接閉鎖 at index 1. The list is on row three
        // at y 65, with the core shape below it at y 90.
        this.cboBandShape.Items.AddRange(new object[] {
																																			 "O型",
																																			 "溶接閉鎖"});
        this.cboBandShape.Location = new System.Drawing.Point(0x41, 0x41);
        this.cboBandShape.Name = "cboBandShape";
        this.cboBandShape.Size = new System.Drawing.Size(60, 20);
        this.cboBandShape.TabIndex = 2;
        this.lblBandShape.Location = new System.Drawing.Point(5, 0x41);
        this.lblBandShape.Name = "lblBandShape";
        this.lblBandShape.Size = new System.Drawing.Size(60, 20);
        this.lblBandShape.TabIndex = 6;
        this.lblBandShape.Text = "帯筋形状:";
        this.lblBandShape.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.cboBandStrength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboBandStrength.FormattingEnabled = true;
        this.cboBandStrength.Items.AddRange(new object[] {
																																					"SD295",
																																					"SD345",
																																					"SD390",
																																					"SD490"});
        // The hoop grade list has the same four entries in the same order as cboMainStrength, so
        // copying a SelectedIndex between them keeps the grade.
        this.cboBandStrength.Location = new System.Drawing.Point(0x41, 40);
        this.cboBandStrength.Name = "cboBandStrength";
        this.cboBandStrength.Size = new System.Drawing.Size(60, 20);
        this.cboBandStrength.TabIndex = 1;
        this.lblBandStrength.Location = new System.Drawing.Point(5, 40);
        this.lblBandStrength.Name = "lblBandStrength";
        this.lblBandStrength.Size = new System.Drawing.Size(60, 20);
        this.lblBandStrength.TabIndex = 5;
        this.lblBandStrength.Text = "鋼種:";
        this.lblBandStrength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.cboBandBar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboBandBar.FormattingEnabled = true;
        this.cboBandBar.Items.AddRange(new object[] {
																																				 "D10",
																																				 "D13",
																																				 "D16",
																																				 "D19",
																																				 "D22",
																																				 "D25",
																																				 "D29",
																																				 "D32",
																																				 "D35",
																																				 "D38",
																																				 "D41",
																																				 "D51"});
        this.cboBandBar.Location = new System.Drawing.Point(0x41, 15);
        this.cboBandBar.Name = "cboBandBar";
        this.cboBandBar.Size = new System.Drawing.Size(60, 20);
        this.cboBandBar.TabIndex = 0;
        this.lblBandBar.Location = new System.Drawing.Point(5, 15);
        this.lblBandBar.Name = "lblBandBar";
        this.lblBandBar.Size = new System.Drawing.Size(60, 20);
        this.lblBandBar.TabIndex = 4;
        this.lblBandBar.Text = "径:";
        this.lblBandBar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // grpSpacing has only three rows: diameter at y 15, grade at 40 and shape at 65. It uses
        // the same 35-wide labels and x 45 fields as grpMain and leaves the y 90 row empty.
        this.grpSpacing.Controls.Add(this.cboSpacingShape);
        this.grpSpacing.Controls.Add(this.lblSpacingShape);
        this.grpSpacing.Controls.Add(this.cboSpacingStrength);
        this.grpSpacing.Controls.Add(this.lblSpacingStrength);
        this.grpSpacing.Controls.Add(this.cboSpacingBar);
        this.grpSpacing.Controls.Add(this.lblSpacingBar);
        this.grpSpacing.Location = new System.Drawing.Point(0x17c, 40);
        this.grpSpacing.Name = "grpSpacing";
        this.grpSpacing.Size = new System.Drawing.Size(0x73, 120);
        this.grpSpacing.TabIndex = 13;
        this.grpSpacing.TabStop = false;
        this.grpSpacing.Text = "巾止筋";
        this.cboSpacingShape.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboSpacingShape.FormattingEnabled = true;
        // Only two spacing shapes are offered, and both are comma-separated number pairs stored as
        // text, the same form as the core-shape list.
        this.cboSpacingShape.Items.AddRange(new object[] {
																																			"90,135",
																																			"135,135"});
        this.cboSpacingShape.Location = new System.Drawing.Point(0x2d, 0x41);
        this.cboSpacingShape.Name = "cboSpacingShape";
        this.cboSpacingShape.Size = new System.Drawing.Size(60, 20);
        this.cboSpacingShape.TabIndex = 2;
        this.lblSpacingShape.Location = new System.Drawing.Point(10, 0x41);
        this.lblSpacingShape.Name = "lblSpacingShape";
        this.lblSpacingShape.Size = new System.Drawing.Size(0x23, 20);
        this.lblSpacingShape.TabIndex = 5;
        this.lblSpacingShape.Text = "形状:";
        this.lblSpacingShape.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.cboSpacingStrength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboSpacingStrength.FormattingEnabled = true;
        this.cboSpacingStrength.Items.AddRange(new object[] {
																																					 "SD295",
																																					 "SD345",
																																					 "SD390",
																																					 "SD490"});
        this.cboSpacingStrength.Location = new System.Drawing.Point(0x2d, 40);
        this.cboSpacingStrength.Name = "cboSpacingStrength";
        this.cboSpacingStrength.Size = new System.Drawing.Size(60, 20);
        this.cboSpacingStrength.TabIndex = 1;
        this.lblSpacingStrength.Location = new System.Drawing.Point(10, 40);
        this.lblSpacingStrength.Name = "lblSpacingStrength";
        this.lblSpacingStrength.Size = new System.Drawing.Size(0x23, 20);
        this.lblSpacingStrength.TabIndex = 4;
        this.lblSpacingStrength.Text = "鋼種:";
        this.lblSpacingStrength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.cboSpacingBar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboSpacingBar.FormattingEnabled = true;
        this.cboSpacingBar.Items.AddRange(new object[] {
																																				"D10",
																																				"D13",
																																				"D16",
																																				"D19",
																																				"D22",
																																				"D25",
																																				"D29",
																																				"D32",
																																				"D35",
																																				"D38",
																																				"D41",
																																				"D51"});
        this.cboSpacingBar.Location = new System.Drawing.Point(0x2d, 15);
        this.cboSpacingBar.Name = "cboSpacingBar";
        this.cboSpacingBar.Size = new System.Drawing.Size(60, 20);
        this.cboSpacingBar.TabIndex = 0;
        this.lblSpacingBar.Location = new System.Drawing.Point(10, 15);
        this.lblSpacingBar.Name = "lblSpacingBar";
        this.lblSpacingBar.Size = new System.Drawing.Size(0x23, 20);
        this.lblSpacingBar.TabIndex = 3;
        this.lblSpacingBar.Text = "径:";
        this.lblSpacingBar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // cboFc, like cboFloor, gets no items here, so it starts with nothing to select. It sits
        // at (40, 35) with tab index 6, between the size fields and the cover boxes. lblFc at x 5
        // plus 0x23 (35) ends at its left edge.
        this.cboFc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboFc.FormattingEnabled = true;
        this.cboFc.Location = new System.Drawing.Point(40, 0x23);
        this.cboFc.Name = "cboFc";
        this.cboFc.Size = new System.Drawing.Size(50, 20);
        this.cboFc.TabIndex = 6;
        this.lblFc.Location = new System.Drawing.Point(5, 0x23);
        this.lblFc.Name = "lblFc";
        this.lblFc.Size = new System.Drawing.Size(0x23, 20);
        this.lblFc.TabIndex = 0x18;
        this.lblFc.Text = "FC:";
        this.lblFc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // The base and top groups each hold a tab control at (5, 15) and a drawing panel below it
        // at (10, 95). grpBase starts at (5, 195) and grpTop at (255, 195), both 240 by 320, so
        // each ends at y 515, five pixels above the update button at 520.
        this.grpBase.Controls.Add(this.dpBase);
        this.grpBase.Controls.Add(this.tabBase);
        this.grpBase.Location = new System.Drawing.Point(5, 0xc3);
        this.grpBase.Name = "grpBase";
        this.grpBase.Size = new System.Drawing.Size(240, 320);
        this.grpBase.TabIndex = 15;
        this.grpBase.TabStop = false;
        this.grpBase.Text = "柱脚";
        // The dpBase and dpTop property blocks assign the same values property for property,
        // except for Name and the resource key used for ImageOrigin. A setting changed on one
        // panel has to be changed on the other for the base and top views to stay alike.
        this.dpBase.AddGridLine = true;
        this.dpBase.AllowMove = false;
        this.dpBase.AllowObjectMove = false;
        this.dpBase.AllowResize = false;
        this.dpBase.AreaZoom = false;
        this.dpBase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.dpBase.BottomMargin = 5;
        this.dpBase.CheckApplicationName = false;
        this.dpBase.DashDotDotPattern = null;
        this.dpBase.DashDotPattern = null;
        this.dpBase.DashPattern = null;
        this.dpBase.DeformLine = 0f;
        this.dpBase.DeformLineLayers = null;
        this.dpBase.DeformPoint = 0f;
        this.dpBase.DeformPointLayers = null;
        this.dpBase.DotPattern = null;
        this.dpBase.DrawingMode = SYRALIO.DrawingModeEnum.DrawingZoom;
        this.dpBase.DrawingRatio = 0f;
        this.dpBase.DrawingScale = 0f;
        this.dpBase.GridLineColor = System.Drawing.Color.White;
        this.dpBase.GridLineStyle = DashStyle.Solid;
        this.dpBase.GridLineVisible = false;
        this.dpBase.GridLineWidth = 1f;
        this.dpBase.GridShadowColor = System.Drawing.Color.DarkGray;
        this.dpBase.HighSpeedSnap = true;
        this.dpBase.ImageData = null;
        this.dpBase.ImageDensity = 1f;
        // ImageOrigin is read from resources under the key dpBase.ImageOrigin and cast to PointF.
        // If the key were absent, GetObject would return null and that unboxing cast would throw,
        // stopping the form from being built.
        this.dpBase.ImageOrigin = (System.Drawing.PointF)resources.GetObject("dpBase.ImageOrigin");
        this.dpBase.ImageSize = new System.Drawing.Size(0, 0);
        this.dpBase.ImageVisible = true;
        this.dpBase.IsImageLast = false;
        this.dpBase.IsMoving = false;
        this.dpBase.IsResizing = false;
        this.dpBase.IsSnapFree = false;
        this.dpBase.LastDrawArcLayers = null;
        this.dpBase.LastDrawBaseLineLayers = null;
        this.dpBase.LastDrawCircleLayers = null;
        this.dpBase.LastDrawDimensionLayers = null;
        this.dpBase.LastDrawLineLayers = null;
        this.dpBase.LastDrawPointLayers = null;
        this.dpBase.LastDrawPolygonLayers = null;
        this.dpBase.LastDrawPolylineLayers = null;
        this.dpBase.LastDrawRectangleLayers = null;
        this.dpBase.LastDrawStringLayers = null;
        this.dpBase.LastDrawTableLayers = null;
        this.dpBase.LeftMargin = 5;
        this.dpBase.LicenseKey = "";
        // The panel's location is relative to grpBase. At (10, 95) it sits just below tabBase,
        // whose 80-pixel height from y 15 ends at 95.
        this.dpBase.Location = new System.Drawing.Point(10, 0x5f);
        this.dpBase.MarkerColor = System.Drawing.Color.Black;
        this.dpBase.MarkerFill = true;
        // MarkerRect is given a fixed array of nine zero-sized rectangles, so the panel starts
        // with exactly nine entries.
        this.dpBase.MarkerRect = new System.Drawing.Rectangle[] {
																																new System.Drawing.Rectangle(0, 0, 0, 0),
																																new System.Drawing.Rectangle(0, 0, 0, 0),
																																new System.Drawing.Rectangle(0, 0, 0, 0),
																																new System.Drawing.Rectangle(0, 0, 0, 0),
																																new System.Drawing.Rectangle(0, 0, 0, 0),
																																new System.Drawing.Rectangle(0, 0, 0, 0),
																																new System.Drawing.Rectangle(0, 0, 0, 0),
																																new System.Drawing.Rectangle(0, 0, 0, 0),
																																new System.Drawing.Rectangle(0, 0, 0, 0)};
        this.dpBase.MarkerShape = SYRALIO.PointShapeEnum.Cross;
        this.dpBase.MarkerSize = new System.Drawing.Size(10, 10);
        this.dpBase.MarkerStyle = DashStyle.Solid;
        this.dpBase.MarkerWidth = 1f;
        this.dpBase.MaxUndo = 100;
        this.dpBase.MaxVertex = 100;
        this.dpBase.MinusXGrid = 0;
        this.dpBase.MinusYGrid = 0;
        this.dpBase.Mode = SYRALIO.ModeEnum.CREATE;
        this.dpBase.Name = "dpBase";
        this.dpBase.Object = "";
        this.dpBase.OfflineCode = "";
        this.dpBase.OffsetX = 0f;
        this.dpBase.OffsetY = 0f;
        // Origin (5, 210) matches the lower-left corner inside the panel's 5-pixel margins. x 5
        // equals LeftMargin, and y 210 is the 215-pixel height (0xd7) less BottomMargin 5.
        this.dpBase.Origin = new System.Drawing.Point(5, 210);
        // Ratio 0.205 times XMax 1000 works out to 205. That is the panel's 215 pixels less the
        // 5-pixel left and right margins, and likewise for YMax against the top and bottom
        // margins.
        this.dpBase.Ratio = 0.205f;
        this.dpBase.RedoFileName = "";
        this.dpBase.Redraw = true;
        this.dpBase.RightAngleOnly = false;
        this.dpBase.RightMargin = 5;
        this.dpBase.SelectMode = SYRALIO.SelectModeEnum.SELECT_MOUSEDOWN;
        this.dpBase.SerialCode = "";
        this.dpBase.ShowCenterMarker = false;
        this.dpBase.ShowConerMarker = false;
        this.dpBase.ShowMidMarker = false;
        // The panel is 215 (0xd7) square. Starting at x 10 and y 95 inside a 240 by 320 group, it
        // ends at x 225 and y 310, clear of the group's border.
        this.dpBase.Size = new System.Drawing.Size(0xd7, 0xd7);
        this.dpBase.SnapCrossPoint = false;
        this.dpBase.SnapDimensionEnd = false;
        this.dpBase.SnapGuideRectangleVertex = false;
        this.dpBase.SnapLineEnd = false;
        this.dpBase.SnapMode = SYRALIO.SnapModeEnum.NONE;
        this.dpBase.SnapPointObject = false;
        this.dpBase.SnapPolygonSideCrossPoint = false;
        this.dpBase.SnapPolygonVertex = false;
        this.dpBase.SnapRectangleVertex = false;
        this.dpBase.StretchPointSize = new System.Drawing.SizeF(50f, 50f);
        this.dpBase.StretchRect = null;
        this.dpBase.TabIndex = 0x4c;
        this.dpBase.TableTemp = null;
        this.dpBase.TabStop = false;
        this.dpBase.TextRatio = 0.75f;
        this.dpBase.TopMargin = 5;
        this.dpBase.TrimR = 500f;
        this.dpBase.UndoFileName = "";
        this.dpBase.UseRightClick = false;
        this.dpBase.X = 0f;
        this.dpBase.XGrid = 20;
        this.dpBase.XMax = 1000f;
        this.dpBase.XPitch = 50f;
        this.dpBase.Y = 0f;
        this.dpBase.YGrid = 20;
        this.dpBase.YMax = 1000f;
        this.dpBase.YPitch = 50f;
        this.dpBase.ZoomingRatio = 1f;
        // tabBase holds three pages in the order of these Controls.Add calls: main bars, hoops and
        // ties, then spacing bars. SelectedIndex 0, set below, therefore opens on the main-bar
        // page.
        this.tabBase.Controls.Add(this.tabBMain);
        this.tabBase.Controls.Add(this.tabBBand);
        this.tabBase.Controls.Add(this.tabBSpacing);
        // The tab control is 0xe1 (225) wide and 80 high at (5, 15). It ends at x 230 inside the
        // 240-wide group, and at y 95 where the drawing panel begins.
        this.tabBase.Location = new System.Drawing.Point(5, 15);
        this.tabBase.Name = "tabBase";
        this.tabBase.SelectedIndex = 0;
        this.tabBase.Size = new System.Drawing.Size(0xe1, 80);
        this.tabBase.TabIndex = 0;
        this.tabBMain.Controls.Add(this.nudBMainY2);
        this.tabBMain.Controls.Add(this.lblBMainY2);
        this.tabBMain.Controls.Add(this.nudBMainX2);
        this.tabBMain.Controls.Add(this.lblBMainX2);
        this.tabBMain.Controls.Add(this.nudBMainY1);
        this.tabBMain.Controls.Add(this.lblBMainY1);
        this.tabBMain.Controls.Add(this.nudBMainX1);
        this.tabBMain.Controls.Add(this.lblBMainX1);
        // The pages' Location and Size values differ slightly: 22 versus 24 from the top, and 54
        // versus 52 high. A TabControl positions and sizes its pages to its own display area, so
        // these values do not decide where the pages appear.
        this.tabBMain.Location = new System.Drawing.Point(4, 0x16);
        this.tabBMain.Name = "tabBMain";
        this.tabBMain.Padding = new System.Windows.Forms.Padding(3);
        this.tabBMain.Size = new System.Drawing.Size(0xd9, 0x36);
        this.tabBMain.TabIndex = 0;
        this.tabBMain.Text = "主筋";
        this.tabBMain.UseVisualStyleBackColor = true;
        // The main-bar page is a 2 by 2 grid of spin boxes: X1 at (50, 5), Y1 at (125, 5), X2 at
        // (50, 30) and Y2 at (125, 30). Each follows a 35-wide label ending where the box starts
        // (15 + 35 = 50, 90 + 35 = 125). Tab indexes 0 to 3 go X1, Y1, X2, Y2, row by row.
        this.nudBMainY2.Location = new System.Drawing.Point(0x7d, 30);
        this.nudBMainY2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        // Maximum 99, with the default Minimum 0 and no decimal places, limits each count to whole
        // numbers 0 through 99. Every spin box on both panels uses this range, and typed values
        // outside it are constrained to the nearest limit.
        this.nudBMainY2.Maximum = 99;
        this.nudBMainY2.Name = "nudBMainY2";
        this.nudBMainY2.Size = new System.Drawing.Size(40, 0x13);
        this.nudBMainY2.TabIndex = 3;
        this.nudBMainY2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.lblBMainY2.Location = new System.Drawing.Point(90, 30);
        this.lblBMainY2.Name = "lblBMainY2";
        this.lblBMainY2.Size = new System.Drawing.Size(0x23, 20);
        this.lblBMainY2.TabIndex = 7;
        this.lblBMainY2.Text = "Y2:";
        this.lblBMainY2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.nudBMainX2.Location = new System.Drawing.Point(50, 30);
        this.nudBMainX2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        this.nudBMainX2.Maximum = 99;
        this.nudBMainX2.Name = "nudBMainX2";
        this.nudBMainX2.Size = new System.Drawing.Size(40, 0x13);
        this.nudBMainX2.TabIndex = 2;
        this.nudBMainX2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.lblBMainX2.Location = new System.Drawing.Point(15, 30);
        this.lblBMainX2.Name = "lblBMainX2";
        this.lblBMainX2.Size = new System.Drawing.Size(0x23, 20);
        this.lblBMainX2.TabIndex = 6;
        this.lblBMainX2.Text = "X2:";
        this.lblBMainX2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // Y1 shares x 0x7d (125) with Y2, one row higher. Aligning X1/Y1 over X2/Y2 keeps the two
        // rows in the same columns.
        this.nudBMainY1.Location = new System.Drawing.Point(0x7d, 5);
        this.nudBMainY1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        this.nudBMainY1.Maximum = 99;
        this.nudBMainY1.Name = "nudBMainY1";
        this.nudBMainY1.Size = new System.Drawing.Size(40, 0x13);
        this.nudBMainY1.TabIndex = 1;
        this.nudBMainY1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.lblBMainY1.Location = new System.Drawing.Point(90, 5);
        this.lblBMainY1.Name = "lblBMainY1";
        this.lblBMainY1.Size = new System.Drawing.Size(0x23, 20);
        this.lblBMainY1.TabIndex = 5;
        this.lblBMainY1.Text = "Y1:";
        this.lblBMainY1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.nudBMainX1.Location = new System.Drawing.Point(50, 5);
        this.nudBMainX1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        this.nudBMainX1.Maximum = 99;
        this.nudBMainX1.Name = "nudBMainX1";
        this.nudBMainX1.Size = new System.Drawing.Size(40, 0x13);
        this.nudBMainX1.TabIndex = 0;
        this.nudBMainX1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.lblBMainX1.Location = new System.Drawing.Point(15, 5);
        this.lblBMainX1.Name = "lblBMainX1";
        this.lblBMainX1.Size = new System.Drawing.Size(0x23, 20);
        this.lblBMainX1.TabIndex = 4;
        this.lblBMainX1.Text = "X1:";
        this.lblBMainX1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // The hoop page puts X and Y spin boxes on the first row and a pitch text box under X at
        // (50, 30). Tab order goes nudBBandX (6), nudBBandY (7), then txtBBandPitch (10). The
        // pitch is free text rather than a spin box, so the control itself enforces no range on
        // it.
        this.tabBBand.Controls.Add(this.lblBBandPitch);
        this.tabBBand.Controls.Add(this.txtBBandPitch);
        this.tabBBand.Controls.Add(this.nudBBandY);
        this.tabBBand.Controls.Add(this.lblBBandY);
        this.tabBBand.Controls.Add(this.nudBBandX);
        this.tabBBand.Controls.Add(this.lblBBandX);
        this.tabBBand.Location = new System.Drawing.Point(4, 0x18);
        this.tabBBand.Name = "tabBBand";
        this.tabBBand.Padding = new System.Windows.Forms.Padding(3);
        this.tabBBand.Size = new System.Drawing.Size(0xd9, 0x34);
        this.tabBBand.TabIndex = 1;
        this.tabBBand.Text = "帯筋・中子筋";
        this.tabBBand.UseVisualStyleBackColor = true;
        this.lblBBandPitch.Location = new System.Drawing.Point(15, 30);
        this.lblBBandPitch.Name = "lblBBandPitch";
        this.lblBBandPitch.Size = new System.Drawing.Size(0x23, 20);
        this.lblBBandPitch.TabIndex = 11;
        this.lblBBandPitch.Text = "ﾋﾟｯﾁ:";
        this.lblBBandPitch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.txtBBandPitch.ImeMode = System.Windows.Forms.ImeMode.Disable;
        // The pitch box matches the spin boxes' 40 by 19 size and x 50. Unlike them, it takes any
        // characters the user types.
        this.txtBBandPitch.Location = new System.Drawing.Point(50, 30);
        this.txtBBandPitch.Name = "txtBBandPitch";
        this.txtBBandPitch.Size = new System.Drawing.Size(40, 0x13);
        this.txtBBandPitch.TabIndex = 10;
        this.txtBBandPitch.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        this.nudBBandY.Location = new System.Drawing.Point(0x7d, 5);
        this.nudBBandY.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        this.nudBBandY.Maximum = 99;
        this.nudBBandY.Name = "nudBBandY";
        this.nudBBandY.Size = new System.Drawing.Size(40, 0x13);
        this.nudBBandY.TabIndex = 7;
        this.nudBBandY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.lblBBandY.Location = new System.Drawing.Point(90, 5);
        this.lblBBandY.Name = "lblBBandY";
        this.lblBBandY.Size = new System.Drawing.Size(0x23, 20);
        this.lblBBandY.TabIndex = 9;
        this.lblBBandY.Text = "Y:";
        this.lblBBandY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.nudBBandX.Location = new System.Drawing.Point(50, 5);
        this.nudBBandX.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        this.nudBBandX.Maximum = 99;
        this.nudBBandX.Name = "nudBBandX";
        this.nudBBandX.Size = new System.Drawing.Size(40, 0x13);
        this.nudBBandX.TabIndex = 6;
        this.nudBBandX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.lblBBandX.Location = new System.Drawing.Point(15, 5);
        this.lblBBandX.Name = "lblBBandX";
        this.lblBBandX.Size = new System.Drawing.Size(0x23, 20);
        this.lblBBandX.TabIndex = 8;
        this.lblBBandX.Text = "X:";
        this.lblBBandX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // The spacing page repeats the hoop page's arrangement with tab indexes 12, 13 and 16,
        // keeping the same X, Y, pitch order. It gets no Padding, which does not move its children
        // because they use fixed locations.
        this.tabBSpacing.Controls.Add(this.lblBSpacingPitch);
        this.tabBSpacing.Controls.Add(this.txtBSpacingPitch);
        this.tabBSpacing.Controls.Add(this.nudBSpacingY);
        this.tabBSpacing.Controls.Add(this.lblBSpacingY);
        this.tabBSpacing.Controls.Add(this.nudBSpacingX);
        this.tabBSpacing.Controls.Add(this.lblBSpacingX);
        this.tabBSpacing.Location = new System.Drawing.Point(4, 0x18);
        this.tabBSpacing.Name = "tabBSpacing";
        this.tabBSpacing.Size = new System.Drawing.Size(0xd9, 0x34);
        this.tabBSpacing.TabIndex = 2;
        this.tabBSpacing.Text = "巾止筋";
        this.tabBSpacing.UseVisualStyleBackColor = true;
        this.lblBSpacingPitch.Location = new System.Drawing.Point(15, 30);
        this.lblBSpacingPitch.Name = "lblBSpacingPitch";
        this.lblBSpacingPitch.Size = new System.Drawing.Size(0x23, 20);
        this.lblBSpacingPitch.TabIndex = 0x11;
        this.lblBSpacingPitch.Text = "ﾋﾟｯﾁ:";
        this.lblBSpacingPitch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.txtBSpacingPitch.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.txtBSpacingPitch.Location = new System.Drawing.Point(50, 30);
        this.txtBSpacingPitch.Name = "txtBSpacingPitch";
        this.txtBSpacingPitch.Size = new System.Drawing.Size(40, 0x13);
        this.txtBSpacingPitch.TabIndex = 0x10;
        this.txtBSpacingPitch.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        this.nudBSpacingY.Location = new System.Drawing.Point(0x7d, 5);
        this.nudBSpacingY.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        this.nudBSpacingY.Maximum = 99;
        this.nudBSpacingY.Name = "nudBSpacingY";
        this.nudBSpacingY.Size = new System.Drawing.Size(40, 0x13);
        this.nudBSpacingY.TabIndex = 13;
        this.nudBSpacingY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.lblBSpacingY.Location = new System.Drawing.Point(90, 5);
        this.lblBSpacingY.Name = "lblBSpacingY";
        this.lblBSpacingY.Size = new System.Drawing.Size(0x23, 20);
        this.lblBSpacingY.TabIndex = 15;
        this.lblBSpacingY.Text = "Y:";
        this.lblBSpacingY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.nudBSpacingX.Location = new System.Drawing.Point(50, 5);
        this.nudBSpacingX.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        this.nudBSpacingX.Maximum = 99;
        this.nudBSpacingX.Name = "nudBSpacingX";
        this.nudBSpacingX.Size = new System.Drawing.Size(40, 0x13);
        this.nudBSpacingX.TabIndex = 12;
        this.nudBSpacingX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.lblBSpacingX.Location = new System.Drawing.Point(15, 5);
        this.lblBSpacingX.Name = "lblBSpacingX";
        this.lblBSpacingX.Size = new System.Drawing.Size(0x23, 20);
        this.lblBSpacingX.TabIndex = 14;
        this.lblBSpacingX.Text = "X:";
        this.lblBSpacingX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // chkIsSameBarArrangement sits at (10, 165), between the bar groups ending at y 160 and
        // the base and top groups starting at 195. Its TabIndex 14 puts it after grpSpacing (13)
        // and before grpBase (15).
        this.chkIsSameBarArrangement.Location = new System.Drawing.Point(10, 0xa5);
        this.chkIsSameBarArrangement.Name = "chkIsSameBarArrangement";
        this.chkIsSameBarArrangement.Size = new System.Drawing.Size(0x87, 20);
        this.chkIsSameBarArrangement.TabIndex = 14;
        this.chkIsSameBarArrangement.Text = "柱脚・柱頭同一配筋";
        this.chkIsSameBarArrangement.UseVisualStyleBackColor = true;
        // Anchoring to Bottom and Right keeps the button's distance from the lower-right corner.
        // At (430, 520) with size 60 by 25 (0x3c, 0x19), it ends at x 490 and y 545: nine pixels
        // from the right of the 499-wide client and four above the status strip at 549.
        this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnUpdate.Location = new System.Drawing.Point(430, 520);
        this.btnUpdate.Name = "btnUpdate";
        this.btnUpdate.Size = new System.Drawing.Size(0x3c, 0x19);
        // TabIndex 0x11 (17) is the highest among the form-level inputs, so the update button is
        // reached last when tabbing through the form.
        this.btnUpdate.TabIndex = 0x11;
        this.btnUpdate.Text = "更新";
        this.btnUpdate.UseVisualStyleBackColor = true;
        // grpTop mirrors grpBase: same size, same child positions, same drawing-panel values, and
        // the same three tab pages with matching spin boxes. It is offset 250 pixels to the right
        // (x 255 versus 5).
        this.grpTop.Controls.Add(this.dpTop);
        this.grpTop.Controls.Add(this.tabTop);
        this.grpTop.Location = new System.Drawing.Point(0xff, 0xc3);
        this.grpTop.Name = "grpTop";
        this.grpTop.Size = new System.Drawing.Size(240, 320);
        this.grpTop.TabIndex = 0x10;
        this.grpTop.TabStop = false;
        this.grpTop.Text = "柱頭";
        this.dpTop.AddGridLine = true;
        this.dpTop.AllowMove = false;
        this.dpTop.AllowObjectMove = false;
        this.dpTop.AllowResize = false;
        this.dpTop.AreaZoom = false;
        this.dpTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.dpTop.BottomMargin = 5;
        this.dpTop.CheckApplicationName = false;
        this.dpTop.DashDotDotPattern = null;
        this.dpTop.DashDotPattern = null;
        this.dpTop.DashPattern = null;
        this.dpTop.DeformLine = 0f;
        this.dpTop.DeformLineLayers = null;
        this.dpTop.DeformPoint = 0f;
        this.dpTop.DeformPointLayers = null;
        this.dpTop.DotPattern = null;
        this.dpTop.DrawingMode = SYRALIO.DrawingModeEnum.DrawingZoom;
        this.dpTop.DrawingRatio = 0f;
        this.dpTop.DrawingScale = 0f;
        this.dpTop.GridLineColor = System.Drawing.Color.White;
        this.dpTop.GridLineStyle = DashStyle.Solid;
        this.dpTop.GridLineVisible = false;
        this.dpTop.GridLineWidth = 1f;
        this.dpTop.GridShadowColor = System.Drawing.Color.DarkGray;
        this.dpTop.HighSpeedSnap = true;
        this.dpTop.ImageData = null;
        this.dpTop.ImageDensity = 1f;
        // dpTop reads its ImageOrigin from its own key, dpTop.ImageOrigin. The same cast rule
        // applies: the entry must be present, or the unboxing to PointF throws.
        this.dpTop.ImageOrigin = (System.Drawing.PointF)resources.GetObject("dpTop.ImageOrigin");
        this.dpTop.ImageSize = new System.Drawing.Size(0, 0);
        this.dpTop.ImageVisible = true;
        this.dpTop.IsImageLast = false;
        this.dpTop.IsMoving = false;
        this.dpTop.IsResizing = false;
        this.dpTop.IsSnapFree = false;
        this.dpTop.LastDrawArcLayers = null;
        this.dpTop.LastDrawBaseLineLayers = null;
        this.dpTop.LastDrawCircleLayers = null;
        this.dpTop.LastDrawDimensionLayers = null;
        this.dpTop.LastDrawLineLayers = null;
        this.dpTop.LastDrawPointLayers = null;
        this.dpTop.LastDrawPolygonLayers = null;
        this.dpTop.LastDrawPolylineLayers = null;
        this.dpTop.LastDrawRectangleLayers = null;
        this.dpTop.LastDrawStringLayers = null;
        this.dpTop.LastDrawTableLayers = null;
        this.dpTop.LeftMargin = 5;
        this.dpTop.LicenseKey = "";
        this.dpTop.Location = new System.Drawing.Point(10, 0x5f);
        this.dpTop.MarkerColor = System.Drawing.Color.Black;
        this.dpTop.MarkerFill = true;
        this.dpTop.MarkerRect = new System.Drawing.Rectangle[] {
																															new System.Drawing.Rectangle(0, 0, 0, 0),
																															new System.Drawing.Rectangle(0, 0, 0, 0),
																															new System.Drawing.Rectangle(0, 0, 0, 0),
																															new System.Drawing.Rectangle(0, 0, 0, 0),
																															new System.Drawing.Rectangle(0, 0, 0, 0),
																															new System.Drawing.Rectangle(0, 0, 0, 0),
																															new System.Drawing.Rectangle(0, 0, 0, 0),
																															new System.Drawing.Rectangle(0, 0, 0, 0),
																															new System.Drawing.Rectangle(0, 0, 0, 0)};
        this.dpTop.MarkerShape = SYRALIO.PointShapeEnum.Cross;
        this.dpTop.MarkerSize = new System.Drawing.Size(10, 10);
        this.dpTop.MarkerStyle = DashStyle.Solid;
        this.dpTop.MarkerWidth = 1f;
        this.dpTop.MaxUndo = 100;
        this.dpTop.MaxVertex = 100;
        this.dpTop.MinusXGrid = 0;
        this.dpTop.MinusYGrid = 0;
        this.dpTop.Mode = SYRALIO.ModeEnum.CREATE;
        this.dpTop.Name = "dpTop";
        this.dpTop.Object = "";
        this.dpTop.OfflineCode = "";
        this.dpTop.OffsetX = 0f;
        this.dpTop.OffsetY = 0f;
        // As in dpBase, Origin (5, 210) and Ratio 0.205 line up with the 215-pixel panel and its
        // 5-pixel margins: 0.205 × 1000 = 205 = 215 − 5 − 5.
        this.dpTop.Origin = new System.Drawing.Point(5, 210);
        this.dpTop.Ratio = 0.205f;
        this.dpTop.RedoFileName = "";
        this.dpTop.Redraw = true;
        this.dpTop.RightAngleOnly = false;
        this.dpTop.RightMargin = 5;
        this.dpTop.SelectMode = SYRALIO.SelectModeEnum.SELECT_MOUSEDOWN;
        this.dpTop.SerialCode = "";
        this.dpTop.ShowCenterMarker = false;
        this.dpTop.ShowConerMarker = false;
        this.dpTop.ShowMidMarker = false;
        this.dpTop.Size = new System.Drawing.Size(0xd7, 0xd7);
        this.dpTop.SnapCrossPoint = false;
        this.dpTop.SnapDimensionEnd = false;
        this.dpTop.SnapGuideRectangleVertex = false;
        this.dpTop.SnapLineEnd = false;
        this.dpTop.SnapMode = SYRALIO.SnapModeEnum.NONE;
        this.dpTop.SnapPointObject = false;
        this.dpTop.SnapPolygonSideCrossPoint = false;
        this.dpTop.SnapPolygonVertex = false;
        this.dpTop.SnapRectangleVertex = false;
        this.dpTop.StretchPointSize = new System.Drawing.SizeF(50f, 50f);
        this.dpTop.StretchRect = null;
        this.dpTop.TabIndex = 0x4c;
        this.dpTop.TableTemp = null;
        this.dpTop.TabStop = false;
        this.dpTop.TextRatio = 0.75f;
        this.dpTop.TopMargin = 5;
        this.dpTop.TrimR = 500f;
        this.dpTop.UndoFileName = "";
        this.dpTop.UseRightClick = false;
        this.dpTop.X = 0f;
        this.dpTop.XGrid = 20;
        this.dpTop.XMax = 1000f;
        this.dpTop.XPitch = 50f;
        this.dpTop.Y = 0f;
        this.dpTop.YGrid = 20;
        this.dpTop.YMax = 1000f;
        this.dpTop.YPitch = 50f;
        this.dpTop.ZoomingRatio = 1f;
        // Page order here matches tabBase, so the same SelectedIndex picks the same kind of page
        // on both panels.
        this.tabTop.Controls.Add(this.tabTMain);
        this.tabTop.Controls.Add(this.tabTBand);
        this.tabTop.Controls.Add(this.tabTSpacing);
        this.tabTop.Location = new System.Drawing.Point(5, 15);
        this.tabTop.Name = "tabTop";
        this.tabTop.SelectedIndex = 0;
        this.tabTop.Size = new System.Drawing.Size(0xe1, 80);
        this.tabTop.TabIndex = 0;
        this.tabTMain.Controls.Add(this.nudTMainY2);
        this.tabTMain.Controls.Add(this.lblTMainY2);
        this.tabTMain.Controls.Add(this.nudTMainX2);
        this.tabTMain.Controls.Add(this.lblTMainX2);
        this.tabTMain.Controls.Add(this.nudTMainY1);
        this.tabTMain.Controls.Add(this.lblTMainY1);
        this.tabTMain.Controls.Add(this.nudTMainX1);
        this.tabTMain.Controls.Add(this.lblTMainX1);
        this.tabTMain.Location = new System.Drawing.Point(4, 0x16);
        this.tabTMain.Name = "tabTMain";
        this.tabTMain.Padding = new System.Windows.Forms.Padding(3);
        this.tabTMain.Size = new System.Drawing.Size(0xd9, 0x36);
        this.tabTMain.TabIndex = 0;
        this.tabTMain.Text = "主筋";
        this.tabTMain.UseVisualStyleBackColor = true;
        // The top main-bar grid uses the same coordinates and tab indexes 0 to 3 as the base grid,
        // so both panels tab X1, Y1, X2, Y2.
        this.nudTMainY2.Location = new System.Drawing.Point(0x7d, 30);
        this.nudTMainY2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        this.nudTMainY2.Maximum = 99;
        this.nudTMainY2.Name = "nudTMainY2";
        this.nudTMainY2.Size = new System.Drawing.Size(40, 0x13);
        this.nudTMainY2.TabIndex = 3;
        this.nudTMainY2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.lblTMainY2.Location = new System.Drawing.Point(90, 30);
        this.lblTMainY2.Name = "lblTMainY2";
        this.lblTMainY2.Size = new System.Drawing.Size(0x23, 20);
        this.lblTMainY2.TabIndex = 7;
        this.lblTMainY2.Text = "Y2:";
        this.lblTMainY2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.nudTMainX2.Location = new System.Drawing.Point(50, 30);
        this.nudTMainX2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        this.nudTMainX2.Maximum = 99;
        this.nudTMainX2.Name = "nudTMainX2";
        this.nudTMainX2.Size = new System.Drawing.Size(40, 0x13);
        this.nudTMainX2.TabIndex = 2;
        this.nudTMainX2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.lblTMainX2.Location = new System.Drawing.Point(15, 30);
        this.lblTMainX2.Name = "lblTMainX2";
        this.lblTMainX2.Size = new System.Drawing.Size(0x23, 20);
        this.lblTMainX2.TabIndex = 6;
        this.lblTMainX2.Text = "X2:";
        this.lblTMainX2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.nudTMainY1.Location = new System.Drawing.Point(0x7d, 5);
        this.nudTMainY1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        this.nudTMainY1.Maximum = 99;
        this.nudTMainY1.Name = "nudTMainY1";
        this.nudTMainY1.Size = new System.Drawing.Size(40, 0x13);
        this.nudTMainY1.TabIndex = 1;
        this.nudTMainY1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.lblTMainY1.Location = new System.Drawing.Point(90, 5);
        this.lblTMainY1.Name = "lblTMainY1";
        this.lblTMainY1.Size = new System.Drawing.Size(0x23, 20);
        this.lblTMainY1.TabIndex = 5;
        this.lblTMainY1.Text = "Y1:";
        this.lblTMainY1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.nudTMainX1.Location = new System.Drawing.Point(50, 5);
        this.nudTMainX1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        this.nudTMainX1.Maximum = 99;
        this.nudTMainX1.Name = "nudTMainX1";
        this.nudTMainX1.Size = new System.Drawing.Size(40, 0x13);
        this.nudTMainX1.TabIndex = 0;
        this.nudTMainX1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.lblTMainX1.Location = new System.Drawing.Point(15, 5);
        this.lblTMainX1.Name = "lblTMainX1";
        this.lblTMainX1.Size = new System.Drawing.Size(0x23, 20);
        this.lblTMainX1.TabIndex = 4;
        this.lblTMainX1.Text = "X1:";
        this.lblTMainX1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // The top hoop page holds label7 and textBox3 at the same positions as lblBBandPitch and
        // txtBBandPitch on the base page, so it looks identical despite the different field names.
        this.tabTBand.Controls.Add(this.label7);
        this.tabTBand.Controls.Add(this.textBox3);
        this.tabTBand.Controls.Add(this.nudTBandY);
        this.tabTBand.Controls.Add(this.lblTBandY);
        this.tabTBand.Controls.Add(this.nudTBandX);
        this.tabTBand.Controls.Add(this.lblTBandX);
        this.tabTBand.Location = new System.Drawing.Point(4, 0x18);
        this.tabTBand.Name = "tabTBand";
        this.tabTBand.Padding = new System.Windows.Forms.Padding(3);
        this.tabTBand.Size = new System.Drawing.Size(0xd9, 0x34);
        this.tabTBand.TabIndex = 1;
        this.tabTBand.Text = "帯筋・中子筋";
        this.tabTBand.UseVisualStyleBackColor = true;
        this.label7.Location = new System.Drawing.Point(15, 30);
        this.label7.Name = "label7";
        this.label7.Size = new System.Drawing.Size(0x23, 20);
        this.label7.TabIndex = 0x11;
        this.label7.Text = "ﾋﾟｯﾁ:";
        this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.textBox3.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.textBox3.Location = new System.Drawing.Point(50, 30);
        this.textBox3.Name = "textBox3";
        this.textBox3.Size = new System.Drawing.Size(40, 0x13);
        // textBox3 has TabIndex 0x10 (16) against the spin boxes' 12 and 13. The numbers differ
        // from the base hoop page (6, 7, 10), but the order X, Y, pitch is the same.
        this.textBox3.TabIndex = 0x10;
        this.textBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        this.nudTBandY.Location = new System.Drawing.Point(0x7d, 5);
        this.nudTBandY.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        this.nudTBandY.Maximum = 99;
        this.nudTBandY.Name = "nudTBandY";
        this.nudTBandY.Size = new System.Drawing.Size(40, 0x13);
        this.nudTBandY.TabIndex = 13;
        this.nudTBandY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.lblTBandY.Location = new System.Drawing.Point(90, 5);
        this.lblTBandY.Name = "lblTBandY";
        this.lblTBandY.Size = new System.Drawing.Size(0x23, 20);
        this.lblTBandY.TabIndex = 15;
        this.lblTBandY.Text = "Y:";
        this.lblTBandY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.nudTBandX.Location = new System.Drawing.Point(50, 5);
        this.nudTBandX.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        this.nudTBandX.Maximum = 99;
        this.nudTBandX.Name = "nudTBandX";
        this.nudTBandX.Size = new System.Drawing.Size(40, 0x13);
        this.nudTBandX.TabIndex = 12;
        this.nudTBandX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.lblTBandX.Location = new System.Drawing.Point(15, 5);
        this.lblTBandX.Name = "lblTBandX";
        this.lblTBandX.Size = new System.Drawing.Size(0x23, 20);
        this.lblTBandX.TabIndex = 14;
        this.lblTBandX.Text = "X:";
        this.lblTBandX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // The top spacing page matches the base spacing page field for field, including tab
        // indexes 12, 13 and 16 and the missing Padding.
        this.tabTSpacing.Controls.Add(this.lblTSpacingPitch);
        this.tabTSpacing.Controls.Add(this.txtTSpacingPitch);
        this.tabTSpacing.Controls.Add(this.nudTSpacingY);
        this.tabTSpacing.Controls.Add(this.lblTSpacingY);
        this.tabTSpacing.Controls.Add(this.nudTSpacingX);
        this.tabTSpacing.Controls.Add(this.lblTSpacingX);
        this.tabTSpacing.Location = new System.Drawing.Point(4, 0x18);
        this.tabTSpacing.Name = "tabTSpacing";
        this.tabTSpacing.Size = new System.Drawing.Size(0xd9, 0x34);
        this.tabTSpacing.TabIndex = 2;
        this.tabTSpacing.Text = "巾止筋";
        this.tabTSpacing.UseVisualStyleBackColor = true;
        this.lblTSpacingPitch.Location = new System.Drawing.Point(15, 30);
        this.lblTSpacingPitch.Name = "lblTSpacingPitch";
        this.lblTSpacingPitch.Size = new System.Drawing.Size(0x23, 20);
        this.lblTSpacingPitch.TabIndex = 0x11;
        this.lblTSpacingPitch.Text = "ﾋﾟｯﾁ:";
        this.lblTSpacingPitch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.txtTSpacingPitch.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.txtTSpacingPitch.Location = new System.Drawing.Point(50, 30);
        this.txtTSpacingPitch.Name = "txtTSpacingPitch";
        this.txtTSpacingPitch.Size = new System.Drawing.Size(40, 0x13);
        this.txtTSpacingPitch.TabIndex = 0x10;
        this.txtTSpacingPitch.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        this.nudTSpacingY.Location = new System.Drawing.Point(0x7d, 5);
        this.nudTSpacingY.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        this.nudTSpacingY.Maximum = 99;
        this.nudTSpacingY.Name = "nudTSpacingY";
        this.nudTSpacingY.Size = new System.Drawing.Size(40, 0x13);
        this.nudTSpacingY.TabIndex = 13;
        this.nudTSpacingY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.lblTSpacingY.Location = new System.Drawing.Point(90, 5);
        this.lblTSpacingY.Name = "lblTSpacingY";
        this.lblTSpacingY.Size = new System.Drawing.Size(0x23, 20);
        this.lblTSpacingY.TabIndex = 15;
        this.lblTSpacingY.Text = "Y:";
        this.lblTSpacingY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.nudTSpacingX.Location = new System.Drawing.Point(50, 5);
        this.nudTSpacingX.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        this.nudTSpacingX.Maximum = 99;
        this.nudTSpacingX.Name = "nudTSpacingX";
        this.nudTSpacingX.Size = new System.Drawing.Size(40, 0x13);
        this.nudTSpacingX.TabIndex = 12;
        this.nudTSpacingX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.lblTSpacingX.Location = new System.Drawing.Point(15, 5);
        this.lblTSpacingX.Name = "lblTSpacingX";
        this.lblTSpacingX.Size = new System.Drawing.Size(0x23, 20);
        this.lblTSpacingX.TabIndex = 14;
        this.lblTSpacingX.Text = "X:";
        this.lblTSpacingX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // AutoScaleDimensions of 96 by 96 with AutoScaleMode.Dpi means every size above is in
        // 96-DPI pixels. When layout resumes, the controls are scaled by the screen DPI over 96.
        // At 144 DPI, for example, the 499-wide client becomes about 748 pixels and each 215-pixel
        // drawing panel about 322.
        this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        // ClientSize 0x1f3 by 0x23b is 499 by 571. That is the area the status strip, groups and
        // button above were placed to fill.
        this.ClientSize = new System.Drawing.Size(0x1f3, 0x23b);
        // The form's children are added roughly in reverse of their reading order, ending with
        // sts. The first control added gets index 0 and sits at the front of the z-order. Docked
        // controls are docked from the highest index down, so sts, added last, takes the bottom
        // edge first.
        base.Controls.Add(this.grpTop);
        base.Controls.Add(this.btnUpdate);
        base.Controls.Add(this.chkIsSameBarArrangement);
        base.Controls.Add(this.grpBase);
        base.Controls.Add(this.cboFc);
        base.Controls.Add(this.lblFc);
        base.Controls.Add(this.grpSpacing);
        base.Controls.Add(this.grpBand);
        base.Controls.Add(this.grpMain);
        base.Controls.Add(this.txtKs);
        base.Controls.Add(this.txtKe);
        base.Controls.Add(this.txtKw);
        base.Controls.Add(this.txtKn);
        base.Controls.Add(this.lblCover);
        base.Controls.Add(this.txtY);
        base.Controls.Add(this.lblSizeX);
        base.Controls.Add(this.txtX);
        base.Controls.Add(this.lblSize);
        base.Controls.Add(this.cboShape);
        base.Controls.Add(this.lblShape);
        base.Controls.Add(this.cboKind);
        base.Controls.Add(this.lblKind);
        base.Controls.Add(this.txtCode);
        base.Controls.Add(this.lblCode);
        base.Controls.Add(this.cboFloor);
        base.Controls.Add(this.lblFloor);
        base.Controls.Add(this.sts);
        // The font is set after the children are added. Children that do not set their own Font
        // inherit this ambient 9-point ＭＳ ゴシック, which the fixed pixel sizes above were laid out
        // against.
        this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x80);
        // A fixed single border and no maximize box leave the user no way to resize the form, so
        // the absolute positions above hold. The minimize box stays at its default.
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        // The icon is read under the key $this.Icon. Icon is a reference type, so a missing entry
        // gives null rather than an exception.
        this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
        this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        this.MaximizeBox = false;
        base.Name = "frmSecColumn";
        // Manual start position makes the form open at whatever Location it holds when first
        // shown, not centered or placed by Windows.
        base.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        // frmSecColumn_Load runs when the form first loads, after every control here exists and is
        // parented.
        base.Load += new System.EventHandler(this.frmSecColumn_Load);
        ((System.ComponentModel.ISupportInitialize)(this.err)).EndInit();
        // Initialization and layout are released in the same container order they were suspended.
        // ResumeLayout(false) clears the suspension without an immediate layout. PerformLayout
        // follows only for containers that hold a text box: the strip, grpMain and the hoop and
        // spacing pages. The form's own pass at the end covers the rest.
        this.sts.ResumeLayout(false);
        this.sts.PerformLayout();
        this.grpMain.ResumeLayout(false);
        this.grpMain.PerformLayout();
        this.grpBand.ResumeLayout(false);
        this.grpSpacing.ResumeLayout(false);
        this.grpBase.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.dpBase)).EndInit();
        this.tabBase.ResumeLayout(false);
        // EndInit on each spin box applies the deferred check against Minimum 0 and Maximum 99.
        // With Value still at its default of 0, nothing is clamped.
        this.tabBMain.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.nudBMainY2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudBMainX2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudBMainY1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudBMainX1)).EndInit();
        this.tabBBand.ResumeLayout(false);
        this.tabBBand.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nudBBandY)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudBBandX)).EndInit();
        this.tabBSpacing.ResumeLayout(false);
        this.tabBSpacing.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nudBSpacingY)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudBSpacingX)).EndInit();
        // The top group is released after the base group and in the same inner order: group,
        // drawing panel, tab control, then each page and its spin boxes.
        this.grpTop.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.dpTop)).EndInit();
        this.tabTop.ResumeLayout(false);
        this.tabTMain.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.nudTMainY2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudTMainX2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudTMainY1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudTMainX1)).EndInit();
        this.tabTBand.ResumeLayout(false);
        this.tabTBand.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nudTBandY)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudTBandX)).EndInit();
        this.tabTSpacing.ResumeLayout(false);
        this.tabTSpacing.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nudTSpacingY)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudTSpacingX)).EndInit();
        // The form is resumed last, without a layout of its own. The following PerformLayout then
        // lays out the whole form once, with DPI scaling and the status strip's docking applied.
        base.ResumeLayout(false);
        base.PerformLayout();
		}
		#endregion

		#endregion
	}
}
