/*
 * Builds the designer window's menus, toolbar, side panels and two drawing panels, then hooks the
 * form's lifecycle events.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.VisualBasic;
using SYRALIO;

namespace RcDesigner
{
    public partial class frmDesigner : Form
    {
        /// <summary>
        /// Layout stays suspended until every property is set, so controls are not laid out over
        /// and over.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RcDesigner.frmDesigner));
            this.sts = new System.Windows.Forms.StatusStrip();
            this.slExplain = new System.Windows.Forms.ToolStripStatusLabel();
            this.slCoordinate = new System.Windows.Forms.ToolStripStatusLabel();
            this.slNote = new System.Windows.Forms.ToolStripStatusLabel();
            this.ts = new System.Windows.Forms.ToolStrip();
            this.tbtNew = new System.Windows.Forms.ToolStripButton();
            this.tbtOpen = new System.Windows.Forms.ToolStripButton();
            this.tbtOpenStb = new System.Windows.Forms.ToolStripButton();
            this.tbtSave = new System.Windows.Forms.ToolStripButton();
            this.tbtOverWrite = new System.Windows.Forms.ToolStripButton();
            this.tbtPrint = new System.Windows.Forms.ToolStripButton();
            this.tbtInfo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtElevation = new System.Windows.Forms.ToolStripButton();
            this.tbt3D = new System.Windows.Forms.ToolStripButton();
            this.tbtDrawing = new System.Windows.Forms.ToolStripButton();
            this.tbtSummary = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tdbMeasure = new System.Windows.Forms.ToolStripDropDownButton();
            this.tmnDistanceFromPtoP = new System.Windows.Forms.ToolStripMenuItem();
            this.tmnDistanceFromLtoL = new System.Windows.Forms.ToolStripMenuItem();
            this.tmnAngle = new System.Windows.Forms.ToolStripMenuItem();
            this.tmnArea = new System.Windows.Forms.ToolStripMenuItem();
            this.tdbZoom = new System.Windows.Forms.ToolStripDropDownButton();
            this.tmnAreaZoom = new System.Windows.Forms.ToolStripMenuItem();
            this.tmnDisplayAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtUndo = new System.Windows.Forms.ToolStripButton();
            this.tbtRedo = new System.Windows.Forms.ToolStripButton();
            this.ttbSearch = new System.Windows.Forms.ToolStripTextBox();
            this.tbtSearch = new System.Windows.Forms.ToolStripButton();
            this.tslRemain = new System.Windows.Forms.ToolStripLabel();
            this.mnu = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNew = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenStb = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSave = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOverWrite = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGenerateBaseLine = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSep0 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuLicenseKey = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuParameter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEditFix = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRecentFile0 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRecentFile1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRecentFile2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuQuit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuView = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowAll = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHideAll = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSep3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuShowBaseLine = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowSubLine = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowColumn = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowBeam = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowWall = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowSlab = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowFooting = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowPile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowText = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowCode = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuAddRebar = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAddStructuralBar = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAddNonStructuralBar = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSetFc = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSetStrength = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSetDepthCover = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSetThicknessAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSetWallSide = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChangeFloor = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSep4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSectionList = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNormalize = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSetFix = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSep5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRedo = new System.Windows.Forms.ToolStripMenuItem();
            this.出力ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuElevation = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu3D = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDrawing = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSummary = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTools = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMeasure = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDistanceFromPtoP = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDistanceFromLtoL = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAngle = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuArea = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuZoom = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAreaZoom = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDisplayAll = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuManual = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.ofd = new System.Windows.Forms.OpenFileDialog();
            this.sfd = new System.Windows.Forms.SaveFileDialog();
            this.pd = new System.Drawing.Printing.PrintDocument();
            this.tip = new System.Windows.Forms.ToolTip(this.components);
            this.tm = new System.Windows.Forms.Timer(this.components);
            this.dp = new SYRALIO.DrawingPanel();
            this.lblFloor = new System.Windows.Forms.Label();
            this.cboFloor = new System.Windows.Forms.ComboBox();
            this.chkUpDown = new System.Windows.Forms.CheckBox();
            this.grpTopBottom = new System.Windows.Forms.GroupBox();
            this.cboBottom = new System.Windows.Forms.ComboBox();
            this.cboTop = new System.Windows.Forms.ComboBox();
            this.rdoBottom = new System.Windows.Forms.RadioButton();
            this.rdoTop = new System.Windows.Forms.RadioButton();
            this.chkDrawRebar = new System.Windows.Forms.CheckBox();
            this.grpLayer = new System.Windows.Forms.GroupBox();
            this.lnkCheckOff = new System.Windows.Forms.LinkLabel();
            this.lnkCheckOn = new System.Windows.Forms.LinkLabel();
            this.chkCode = new System.Windows.Forms.CheckBox();
            this.rdoText = new System.Windows.Forms.RadioButton();
            this.chkText = new System.Windows.Forms.CheckBox();
            this.rdoPile = new System.Windows.Forms.RadioButton();
            this.chkPile = new System.Windows.Forms.CheckBox();
            this.rdoFooting = new System.Windows.Forms.RadioButton();
            this.chkFooting = new System.Windows.Forms.CheckBox();
            this.rdoSlab = new System.Windows.Forms.RadioButton();
            this.chkSlab = new System.Windows.Forms.CheckBox();
            this.rdoWall = new System.Windows.Forms.RadioButton();
            this.chkWall = new System.Windows.Forms.CheckBox();
            this.rdoBeam = new System.Windows.Forms.RadioButton();
            this.chkBeam = new System.Windows.Forms.CheckBox();
            this.rdoColumn = new System.Windows.Forms.RadioButton();
            this.chkColumn = new System.Windows.Forms.CheckBox();
            this.rdoSubLine = new System.Windows.Forms.RadioButton();
            this.chkSubLine = new System.Windows.Forms.CheckBox();
            this.rdoBaseLine = new System.Windows.Forms.RadioButton();
            this.chkBaseLine = new System.Windows.Forms.CheckBox();
            this.grpCommand = new System.Windows.Forms.GroupBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            this.btnMove = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.dpLegend = new SYRALIO.DrawingPanel();
            this.sts.SuspendLayout();
            this.ts.SuspendLayout();
            this.mnu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dp)).BeginInit();
            this.grpTopBottom.SuspendLayout();
            this.grpLayer.SuspendLayout();
            this.grpCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dpLegend)).BeginInit();
            this.SuspendLayout();
            // 
            // sts
            // 
            this.sts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.slExplain,
            this.slCoordinate,
            this.slNote});
            this.sts.Location = new System.Drawing.Point(0, 939);
            this.sts.Name = "sts";
            this.sts.Size = new System.Drawing.Size(1084, 22);
            this.sts.TabIndex = 47;
            this.sts.Text = "statusStrip1";
            // 
            // slExplain
            // 
            this.slExplain.AutoSize = false;
            this.slExplain.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.slExplain.Name = "slExplain";
            this.slExplain.Size = new System.Drawing.Size(549, 17);
            this.slExplain.Spring = true;
            this.slExplain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // slCoordinate
            // 
            this.slCoordinate.AutoSize = false;
            this.slCoordinate.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.slCoordinate.Name = "slCoordinate";
            this.slCoordinate.Size = new System.Drawing.Size(200, 17);
            this.slCoordinate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // slNote
            // 
            this.slNote.AutoSize = false;
            this.slNote.Name = "slNote";
            this.slNote.Size = new System.Drawing.Size(320, 17);
            this.slNote.Text = "ﾏｳｽﾎｲｰﾙ：拡大・縮小／Home：全画面／矢印：移動";
            this.slNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ts
            // 
            this.ts.AutoSize = false;
            this.ts.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.ts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbtNew,
            this.tbtOpen,
            this.tbtOpenStb,
            this.tbtSave,
            this.tbtOverWrite,
            this.tbtPrint,
            this.tbtInfo,
            this.toolStripSeparator5,
            this.tbtElevation,
            this.tbt3D,
            this.tbtDrawing,
            this.tbtSummary,
            this.toolStripSeparator6,
            this.tdbMeasure,
            this.tdbZoom,
            this.toolStripSeparator7,
            this.tbtUndo,
            this.tbtRedo,
            this.ttbSearch,
            this.tbtSearch,
            this.tslRemain});
            this.ts.Location = new System.Drawing.Point(0, 24);
            this.ts.Name = "ts";
            this.ts.Size = new System.Drawing.Size(1084, 40);
            this.ts.TabIndex = 49;
            this.ts.Text = "toolStrip1";
            // 
            // tbtNew
            // 
            this.tbtNew.AutoSize = false;
            this.tbtNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbtNew.Image = global::RcDesigner.Properties.Resources.New;
            this.tbtNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtNew.Name = "tbtNew";
            this.tbtNew.Size = new System.Drawing.Size(35, 35);
            this.tbtNew.ToolTipText = "ﾃﾞｰﾀをｸﾘｱして新規入力状態に戻します。";
            // 
            // tbtOpen
            // 
            this.tbtOpen.AutoSize = false;
            this.tbtOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbtOpen.Image = global::RcDesigner.Properties.Resources.Open;
            this.tbtOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtOpen.Name = "tbtOpen";
            this.tbtOpen.Size = new System.Drawing.Size(35, 35);
            this.tbtOpen.ToolTipText = "既存ﾃﾞｰﾀを開きます。";
            // 
            // tbtOpenStb
            // 
            this.tbtOpenStb.AutoSize = false;
            this.tbtOpenStb.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbtOpenStb.Image = global::RcDesigner.Properties.Resources.STB;
            this.tbtOpenStb.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtOpenStb.Name = "tbtOpenStb";
            this.tbtOpenStb.Size = new System.Drawing.Size(35, 35);
            this.tbtOpenStb.ToolTipText = "ST-Bridgeﾃﾞｰﾀをｲﾝﾎﾟｰﾄします。";
            // 
            // tbtSave
            // 
            this.tbtSave.AutoSize = false;
            this.tbtSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbtSave.Image = global::RcDesigner.Properties.Resources.Save;
            this.tbtSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtSave.Name = "tbtSave";
            this.tbtSave.Size = new System.Drawing.Size(35, 35);
            this.tbtSave.ToolTipText = "ﾃﾞｰﾀに名前を付けて保存します。";
            // 
            // tbtOverWrite
            // 
            this.tbtOverWrite.AutoSize = false;
            this.tbtOverWrite.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbtOverWrite.Image = global::RcDesigner.Properties.Resources.Overwrite;
            this.tbtOverWrite.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtOverWrite.Name = "tbtOverWrite";
            this.tbtOverWrite.Size = new System.Drawing.Size(35, 35);
            this.tbtOverWrite.ToolTipText = "ﾃﾞｰﾀを上書き保存します。";
            // 
            // tbtPrint
            // 
            this.tbtPrint.AutoSize = false;
            this.tbtPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbtPrint.Image = global::RcDesigner.Properties.Resources.Print;
            this.tbtPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtPrint.Name = "tbtPrint";
            this.tbtPrint.Size = new System.Drawing.Size(35, 35);
            this.tbtPrint.Text = "表示ﾌﾟﾗﾝを印刷します。";
            // 
            // tbtInfo
            // 
            this.tbtInfo.AutoSize = false;
            this.tbtInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbtInfo.Image = global::RcDesigner.Properties.Resources.Info;
            this.tbtInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtInfo.Name = "tbtInfo";
            this.tbtInfo.Size = new System.Drawing.Size(35, 35);
            this.tbtInfo.Text = "物件情報を編集します。";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 40);
            // 
            // tbtElevation
            // 
            this.tbtElevation.AutoSize = false;
            this.tbtElevation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbtElevation.Image = global::RcDesigner.Properties.Resources.Elevation;
            this.tbtElevation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtElevation.Name = "tbtElevation";
            this.tbtElevation.Size = new System.Drawing.Size(35, 35);
            this.tbtElevation.Text = "軸組を表示します。";
            // 
            // tbt3D
            // 
            this.tbt3D.AutoSize = false;
            this.tbt3D.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbt3D.Image = global::RcDesigner.Properties.Resources._3Dim;
            this.tbt3D.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbt3D.Name = "tbt3D";
            this.tbt3D.Size = new System.Drawing.Size(35, 35);
            this.tbt3D.Text = "3D表示します。";
            // 
            // tbtDrawing
            // 
            this.tbtDrawing.AutoSize = false;
            this.tbtDrawing.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbtDrawing.Image = global::RcDesigner.Properties.Resources.Drawing;
            this.tbtDrawing.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtDrawing.Name = "tbtDrawing";
            this.tbtDrawing.Size = new System.Drawing.Size(35, 35);
            this.tbtDrawing.Text = "軸組図を表示します。";
            this.tbtDrawing.ToolTipText = "図面(DXF)を出力します。";
            // 
            // tbtSummary
            // 
            this.tbtSummary.AutoSize = false;
            this.tbtSummary.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbtSummary.Image = global::RcDesigner.Properties.Resources.Sigma;
            this.tbtSummary.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtSummary.Name = "tbtSummary";
            this.tbtSummary.Size = new System.Drawing.Size(35, 35);
            this.tbtSummary.Text = "軸組図を表示します。";
            this.tbtSummary.ToolTipText = "積算を実行します。";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 40);
            // 
            // tdbMeasure
            // 
            this.tdbMeasure.AutoSize = false;
            this.tdbMeasure.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tdbMeasure.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmnDistanceFromPtoP,
            this.tmnDistanceFromLtoL,
            this.tmnAngle,
            this.tmnArea});
            this.tdbMeasure.Image = global::RcDesigner.Properties.Resources.Triangle;
            this.tdbMeasure.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tdbMeasure.Name = "tdbMeasure";
            this.tdbMeasure.Size = new System.Drawing.Size(40, 35);
            this.tdbMeasure.Text = "ｽﾄﾚｯﾁを実行します。";
            this.tdbMeasure.ToolTipText = "各種計測を実行します。";
            // 
            // tmnDistanceFromPtoP
            // 
            this.tmnDistanceFromPtoP.AutoToolTip = true;
            this.tmnDistanceFromPtoP.Name = "tmnDistanceFromPtoP";
            this.tmnDistanceFromPtoP.Size = new System.Drawing.Size(128, 22);
            this.tmnDistanceFromPtoP.Text = "2点間距離";
            this.tmnDistanceFromPtoP.ToolTipText = "2点間距離を計測します。";
            // 
            // tmnDistanceFromLtoL
            // 
            this.tmnDistanceFromLtoL.AutoToolTip = true;
            this.tmnDistanceFromLtoL.Name = "tmnDistanceFromLtoL";
            this.tmnDistanceFromLtoL.Size = new System.Drawing.Size(128, 22);
            this.tmnDistanceFromLtoL.Text = "2線間距離";
            this.tmnDistanceFromLtoL.ToolTipText = "2線間距離を計測します。";
            // 
            // tmnAngle
            // 
            this.tmnAngle.AutoToolTip = true;
            this.tmnAngle.Name = "tmnAngle";
            this.tmnAngle.Size = new System.Drawing.Size(128, 22);
            this.tmnAngle.Text = "2線間角度";
            this.tmnAngle.ToolTipText = "2線間角度を計測します。";
            // 
            // tmnArea
            // 
            this.tmnArea.AutoToolTip = true;
            this.tmnArea.Name = "tmnArea";
            this.tmnArea.Size = new System.Drawing.Size(128, 22);
            this.tmnArea.Text = "面積";
            this.tmnArea.ToolTipText = "面積を計測します。";
            // 
            // tdbZoom
            // 
            this.tdbZoom.AutoSize = false;
            this.tdbZoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tdbZoom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmnAreaZoom,
            this.tmnDisplayAll});
            this.tdbZoom.Image = global::RcDesigner.Properties.Resources.Zoom;
            this.tdbZoom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tdbZoom.Name = "tdbZoom";
            this.tdbZoom.Size = new System.Drawing.Size(40, 35);
            this.tdbZoom.Text = "ｽﾄﾚｯﾁを実行します。";
            this.tdbZoom.ToolTipText = "ｽﾞｰﾑを実行します。";
            // 
            // tmnAreaZoom
            // 
            this.tmnAreaZoom.AutoToolTip = true;
            this.tmnAreaZoom.Name = "tmnAreaZoom";
            this.tmnAreaZoom.Size = new System.Drawing.Size(134, 22);
            this.tmnAreaZoom.Text = "ｴﾘｱｽﾞｰﾑ";
            this.tmnAreaZoom.ToolTipText = "指定した矩形範囲を拡大表示します。";
            // 
            // tmnDisplayAll
            // 
            this.tmnDisplayAll.AutoToolTip = true;
            this.tmnDisplayAll.Name = "tmnDisplayAll";
            this.tmnDisplayAll.Size = new System.Drawing.Size(134, 22);
            this.tmnDisplayAll.Text = "全画面表示";
            this.tmnDisplayAll.ToolTipText = "ﾃﾞﾌｫﾙﾄの表示状態に戻します。";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 40);
            // 
            // tbtUndo
            // 
            this.tbtUndo.AutoSize = false;
            this.tbtUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbtUndo.Enabled = false;
            this.tbtUndo.Image = global::RcDesigner.Properties.Resources.Undo1;
            this.tbtUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtUndo.Name = "tbtUndo";
            this.tbtUndo.Size = new System.Drawing.Size(35, 35);
            this.tbtUndo.Text = "軸組図を表示します。";
            this.tbtUndo.ToolTipText = "UNDOを実行します。";
            this.tbtUndo.Visible = false;
            // 
            // tbtRedo
            // 
            this.tbtRedo.AutoSize = false;
            this.tbtRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbtRedo.Enabled = false;
            this.tbtRedo.Image = global::RcDesigner.Properties.Resources.Redo1;
            this.tbtRedo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtRedo.Name = "tbtRedo";
            this.tbtRedo.Size = new System.Drawing.Size(35, 35);
            this.tbtRedo.Text = "軸組図を表示します。";
            this.tbtRedo.ToolTipText = "REDOを実行します。";
            this.tbtRedo.Visible = false;
            // 
            // ttbSearch
            // 
            this.ttbSearch.AutoSize = false;
            this.ttbSearch.AutoToolTip = true;
            this.ttbSearch.Name = "ttbSearch";
            this.ttbSearch.Size = new System.Drawing.Size(70, 25);
            this.ttbSearch.ToolTipText = "検索したい部材符号を入力します。";
            // 
            // tbtSearch
            // 
            this.tbtSearch.AutoSize = false;
            this.tbtSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbtSearch.Image = ((System.Drawing.Image)(resources.GetObject("tbtSearch.Image")));
            this.tbtSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtSearch.Name = "tbtSearch";
            this.tbtSearch.Size = new System.Drawing.Size(40, 30);
            this.tbtSearch.Text = "検索";
            this.tbtSearch.ToolTipText = "部材を検索します。";
            // 
            // tslRemain
            // 
            this.tslRemain.ForeColor = System.Drawing.Color.Red;
            this.tslRemain.Name = "tslRemain";
            this.tslRemain.Size = new System.Drawing.Size(27, 37);
            this.tslRemain.Text = "残り";
            this.tslRemain.Visible = false;
            // 
            // mnu
            // 
            this.mnu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuView,
            this.mnuEdit,
            this.出力ToolStripMenuItem,
            this.mnuTools,
            this.mnuHelp});
            this.mnu.Location = new System.Drawing.Point(0, 0);
            this.mnu.Name = "mnu";
            this.mnu.Size = new System.Drawing.Size(1084, 24);
            this.mnu.TabIndex = 48;
            this.mnu.Text = "menuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNew,
            this.mnuOpen,
            this.mnuOpenStb,
            this.mnuSave,
            this.mnuOverWrite,
            this.mnuPrint,
            this.mnuInfo,
            this.mnuGenerateBaseLine,
            this.mnuSep0,
            this.mnuLicenseKey,
            this.mnuConfig,
            this.mnuParameter,
            this.mnuEditFix,
            this.mnuSep1,
            this.mnuRecentFile0,
            this.mnuRecentFile1,
            this.mnuRecentFile2,
            this.mnuSep2,
            this.mnuQuit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(67, 20);
            this.mnuFile.Text = "ファイル(&F)";
            // 
            // mnuNew
            // 
            this.mnuNew.Name = "mnuNew";
            this.mnuNew.Size = new System.Drawing.Size(179, 22);
            this.mnuNew.Text = "新規";
            // 
            // mnuOpen
            // 
            this.mnuOpen.Name = "mnuOpen";
            this.mnuOpen.Size = new System.Drawing.Size(179, 22);
            this.mnuOpen.Text = "開く";
            // 
            // mnuOpenStb
            // 
            this.mnuOpenStb.Name = "mnuOpenStb";
            this.mnuOpenStb.Size = new System.Drawing.Size(179, 22);
            this.mnuOpenStb.Text = "STBインポート";
            // 
            // mnuSave
            // 
            this.mnuSave.Name = "mnuSave";
            this.mnuSave.Size = new System.Drawing.Size(179, 22);
            this.mnuSave.Text = "名前を付けて保存";
            // 
            // mnuOverWrite
            // 
            this.mnuOverWrite.Name = "mnuOverWrite";
            this.mnuOverWrite.Size = new System.Drawing.Size(179, 22);
            this.mnuOverWrite.Text = "上書き保存";
            // 
            // mnuPrint
            // 
            this.mnuPrint.Name = "mnuPrint";
            this.mnuPrint.Size = new System.Drawing.Size(179, 22);
            this.mnuPrint.Text = "印刷";
            // 
            // mnuInfo
            // 
            this.mnuInfo.Name = "mnuInfo";
            this.mnuInfo.Size = new System.Drawing.Size(179, 22);
            this.mnuInfo.Text = "物件情報";
            // 
            // mnuGenerateBaseLine
            // 
            this.mnuGenerateBaseLine.Name = "mnuGenerateBaseLine";
            this.mnuGenerateBaseLine.Size = new System.Drawing.Size(179, 22);
            this.mnuGenerateBaseLine.Text = "通り芯生成";
            // 
            // mnuSep0
            // 
            this.mnuSep0.Name = "mnuSep0";
            this.mnuSep0.Size = new System.Drawing.Size(176, 6);
            // 
            // mnuLicenseKey
            // 
            this.mnuLicenseKey.Name = "mnuLicenseKey";
            this.mnuLicenseKey.Size = new System.Drawing.Size(179, 22);
            this.mnuLicenseKey.Text = "ライセンスキー";
            // 
            // mnuConfig
            // 
            this.mnuConfig.Name = "mnuConfig";
            this.mnuConfig.Size = new System.Drawing.Size(179, 22);
            this.mnuConfig.Text = "初期設定";
            // 
            // mnuParameter
            // 
            this.mnuParameter.Name = "mnuParameter";
            this.mnuParameter.Size = new System.Drawing.Size(179, 22);
            this.mnuParameter.Text = "パラメータ設定";
            // 
            // mnuEditFix
            // 
            this.mnuEditFix.Name = "mnuEditFix";
            this.mnuEditFix.Size = new System.Drawing.Size(179, 22);
            this.mnuEditFix.Text = "定着作成";
            // 
            // mnuSep1
            // 
            this.mnuSep1.Name = "mnuSep1";
            this.mnuSep1.Size = new System.Drawing.Size(176, 6);
            this.mnuSep1.Visible = false;
            // 
            // mnuRecentFile0
            // 
            this.mnuRecentFile0.Name = "mnuRecentFile0";
            this.mnuRecentFile0.Size = new System.Drawing.Size(179, 22);
            this.mnuRecentFile0.Text = "最近使用したファイル0";
            this.mnuRecentFile0.Visible = false;
            // 
            // mnuRecentFile1
            // 
            this.mnuRecentFile1.Name = "mnuRecentFile1";
            this.mnuRecentFile1.Size = new System.Drawing.Size(179, 22);
            this.mnuRecentFile1.Text = "最近使用したファイル1";
            this.mnuRecentFile1.Visible = false;
            // 
            // mnuRecentFile2
            // 
            this.mnuRecentFile2.Name = "mnuRecentFile2";
            this.mnuRecentFile2.Size = new System.Drawing.Size(179, 22);
            this.mnuRecentFile2.Text = "最近使用したファイル2";
            this.mnuRecentFile2.Visible = false;
            // 
            // mnuSep2
            // 
            this.mnuSep2.Name = "mnuSep2";
            this.mnuSep2.Size = new System.Drawing.Size(176, 6);
            // 
            // mnuQuit
            // 
            this.mnuQuit.Name = "mnuQuit";
            this.mnuQuit.Size = new System.Drawing.Size(179, 22);
            this.mnuQuit.Text = "終了";
            // 
            // mnuView
            // 
            this.mnuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuShowAll,
            this.mnuHideAll,
            this.mnuSep3,
            this.mnuShowBaseLine,
            this.mnuShowSubLine,
            this.mnuShowColumn,
            this.mnuShowBeam,
            this.mnuShowWall,
            this.mnuShowSlab,
            this.mnuShowFooting,
            this.mnuShowPile,
            this.mnuShowText,
            this.mnuShowCode});
            this.mnuView.Name = "mnuView";
            this.mnuView.Size = new System.Drawing.Size(58, 20);
            this.mnuView.Text = "表示(&V)";
            // 
            // mnuShowAll
            // 
            this.mnuShowAll.Name = "mnuShowAll";
            this.mnuShowAll.Size = new System.Drawing.Size(131, 22);
            this.mnuShowAll.Text = "全て表示";
            // 
            // mnuHideAll
            // 
            this.mnuHideAll.Name = "mnuHideAll";
            this.mnuHideAll.Size = new System.Drawing.Size(131, 22);
            this.mnuHideAll.Text = "全て非表示";
            // 
            // mnuSep3
            // 
            this.mnuSep3.Name = "mnuSep3";
            this.mnuSep3.Size = new System.Drawing.Size(128, 6);
            // 
            // mnuShowBaseLine
            // 
            this.mnuShowBaseLine.Checked = true;
            this.mnuShowBaseLine.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuShowBaseLine.Name = "mnuShowBaseLine";
            this.mnuShowBaseLine.Size = new System.Drawing.Size(131, 22);
            this.mnuShowBaseLine.Text = "通り芯";
            // 
            // mnuShowSubLine
            // 
            this.mnuShowSubLine.Checked = true;
            this.mnuShowSubLine.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuShowSubLine.Name = "mnuShowSubLine";
            this.mnuShowSubLine.Size = new System.Drawing.Size(131, 22);
            this.mnuShowSubLine.Text = "補助線";
            // 
            // mnuShowColumn
            // 
            this.mnuShowColumn.Checked = true;
            this.mnuShowColumn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuShowColumn.Name = "mnuShowColumn";
            this.mnuShowColumn.Size = new System.Drawing.Size(131, 22);
            this.mnuShowColumn.Text = "柱";
            // 
            // mnuShowBeam
            // 
            this.mnuShowBeam.Checked = true;
            this.mnuShowBeam.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuShowBeam.Name = "mnuShowBeam";
            this.mnuShowBeam.Size = new System.Drawing.Size(131, 22);
            this.mnuShowBeam.Text = "梁";
            // 
            // mnuShowWall
            // 
            this.mnuShowWall.Checked = true;
            this.mnuShowWall.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuShowWall.Name = "mnuShowWall";
            this.mnuShowWall.Size = new System.Drawing.Size(131, 22);
            this.mnuShowWall.Text = "壁";
            // 
            // mnuShowSlab
            // 
            this.mnuShowSlab.Checked = true;
            this.mnuShowSlab.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuShowSlab.Name = "mnuShowSlab";
            this.mnuShowSlab.Size = new System.Drawing.Size(131, 22);
            this.mnuShowSlab.Text = "スラブ";
            // 
            // mnuShowFooting
            // 
            this.mnuShowFooting.Checked = true;
            this.mnuShowFooting.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuShowFooting.Name = "mnuShowFooting";
            this.mnuShowFooting.Size = new System.Drawing.Size(131, 22);
            this.mnuShowFooting.Text = "基礎";
            // 
            // mnuShowPile
            // 
            this.mnuShowPile.Checked = true;
            this.mnuShowPile.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuShowPile.Name = "mnuShowPile";
            this.mnuShowPile.Size = new System.Drawing.Size(131, 22);
            this.mnuShowPile.Text = "杭";
            // 
            // mnuShowText
            // 
            this.mnuShowText.Checked = true;
            this.mnuShowText.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuShowText.Name = "mnuShowText";
            this.mnuShowText.Size = new System.Drawing.Size(131, 22);
            this.mnuShowText.Text = "テキスト";
            // 
            // mnuShowCode
            // 
            this.mnuShowCode.Name = "mnuShowCode";
            this.mnuShowCode.Size = new System.Drawing.Size(131, 22);
            this.mnuShowCode.Text = "符号";
            // 
            // mnuEdit
            // 
            this.mnuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator3,
            this.mnuAddRebar,
            this.mnuSetFc,
            this.mnuSetStrength,
            this.mnuSetDepthCover,
            this.mnuSetThicknessAdd,
            this.mnuSetWallSide,
            this.mnuChangeFloor,
            this.mnuSep4,
            this.mnuSectionList,
            this.mnuNormalize,
            this.mnuSetFix,
            this.mnuSep5,
            this.mnuUndo,
            this.mnuRedo});
            this.mnuEdit.Name = "mnuEdit";
            this.mnuEdit.Size = new System.Drawing.Size(57, 20);
            this.mnuEdit.Text = "編集(&E)";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(141, 6);
            // 
            // mnuAddRebar
            // 
            this.mnuAddRebar.AutoToolTip = true;
            this.mnuAddRebar.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAddStructuralBar,
            this.mnuAddNonStructuralBar});
            this.mnuAddRebar.Name = "mnuAddRebar";
            this.mnuAddRebar.Size = new System.Drawing.Size(144, 22);
            this.mnuAddRebar.Text = "鉄筋配置";
            this.mnuAddRebar.ToolTipText = "鉄筋が配置されていない部位に鉄筋を一括配置します。";
            // 
            // mnuAddStructuralBar
            // 
            this.mnuAddStructuralBar.Name = "mnuAddStructuralBar";
            this.mnuAddStructuralBar.Size = new System.Drawing.Size(134, 22);
            this.mnuAddStructuralBar.Text = "構造鉄筋";
            // 
            // mnuAddNonStructuralBar
            // 
            this.mnuAddNonStructuralBar.Name = "mnuAddNonStructuralBar";
            this.mnuAddNonStructuralBar.Size = new System.Drawing.Size(134, 22);
            this.mnuAddNonStructuralBar.Text = "非構造鉄筋";
            // 
            // mnuSetFc
            // 
            this.mnuSetFc.AutoToolTip = true;
            this.mnuSetFc.Name = "mnuSetFc";
            this.mnuSetFc.Size = new System.Drawing.Size(144, 22);
            this.mnuSetFc.Text = "FC設定";
            this.mnuSetFc.ToolTipText = "FCを一括設定します。";
            // 
            // mnuSetStrength
            // 
            this.mnuSetStrength.AutoToolTip = true;
            this.mnuSetStrength.Name = "mnuSetStrength";
            this.mnuSetStrength.Size = new System.Drawing.Size(144, 22);
            this.mnuSetStrength.Text = "鋼種設定";
            this.mnuSetStrength.ToolTipText = "鋼種を一括設定します。";
            // 
            // mnuSetDepthCover
            // 
            this.mnuSetDepthCover.AutoToolTip = true;
            this.mnuSetDepthCover.Name = "mnuSetDepthCover";
            this.mnuSetDepthCover.Size = new System.Drawing.Size(144, 22);
            this.mnuSetDepthCover.Text = "かぶり設定";
            this.mnuSetDepthCover.ToolTipText = "かぶりを一括設定します。";
            // 
            // mnuSetThicknessAdd
            // 
            this.mnuSetThicknessAdd.AutoToolTip = true;
            this.mnuSetThicknessAdd.Name = "mnuSetThicknessAdd";
            this.mnuSetThicknessAdd.Size = new System.Drawing.Size(144, 22);
            this.mnuSetThicknessAdd.Text = "ふかし設定";
            this.mnuSetThicknessAdd.ToolTipText = "ふかしを一括設定します。";
            // 
            // mnuSetWallSide
            // 
            this.mnuSetWallSide.AutoToolTip = true;
            this.mnuSetWallSide.Name = "mnuSetWallSide";
            this.mnuSetWallSide.Size = new System.Drawing.Size(144, 22);
            this.mnuSetWallSide.Text = "壁の内外指定";
            this.mnuSetWallSide.ToolTipText = "壁の内外を設定します。";
            // 
            // mnuChangeFloor
            // 
            this.mnuChangeFloor.AutoToolTip = true;
            this.mnuChangeFloor.Name = "mnuChangeFloor";
            this.mnuChangeFloor.Size = new System.Drawing.Size(144, 22);
            this.mnuChangeFloor.Text = "所属階変更";
            this.mnuChangeFloor.ToolTipText = "部材の所属階を変更します。";
            // 
            // mnuSep4
            // 
            this.mnuSep4.Name = "mnuSep4";
            this.mnuSep4.Size = new System.Drawing.Size(141, 6);
            // 
            // mnuSectionList
            // 
            this.mnuSectionList.AutoToolTip = true;
            this.mnuSectionList.Name = "mnuSectionList";
            this.mnuSectionList.Size = new System.Drawing.Size(144, 22);
            this.mnuSectionList.Text = "断面編集";
            this.mnuSectionList.ToolTipText = "断面を編集します。";
            // 
            // mnuNormalize
            // 
            this.mnuNormalize.AutoToolTip = true;
            this.mnuNormalize.Name = "mnuNormalize";
            this.mnuNormalize.Size = new System.Drawing.Size(144, 22);
            this.mnuNormalize.Text = "正規化";
            this.mnuNormalize.ToolTipText = "ST-Bridgrデータを正規化します。";
            // 
            // mnuSetFix
            // 
            this.mnuSetFix.AutoToolTip = true;
            this.mnuSetFix.Name = "mnuSetFix";
            this.mnuSetFix.Size = new System.Drawing.Size(144, 22);
            this.mnuSetFix.Text = "定着設定";
            this.mnuSetFix.ToolTipText = "定着を一括設定します。";
            // 
            // mnuSep5
            // 
            this.mnuSep5.Name = "mnuSep5";
            this.mnuSep5.Size = new System.Drawing.Size(141, 6);
            this.mnuSep5.Visible = false;
            // 
            // mnuUndo
            // 
            this.mnuUndo.Enabled = false;
            this.mnuUndo.Name = "mnuUndo";
            this.mnuUndo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.mnuUndo.Size = new System.Drawing.Size(144, 22);
            this.mnuUndo.Text = "Undo";
            this.mnuUndo.Visible = false;
            // 
            // mnuRedo
            // 
            this.mnuRedo.Enabled = false;
            this.mnuRedo.Name = "mnuRedo";
            this.mnuRedo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.mnuRedo.Size = new System.Drawing.Size(144, 22);
            this.mnuRedo.Text = "Redo";
            this.mnuRedo.Visible = false;
            // 
            // 出力ToolStripMenuItem
            // 
            this.出力ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuElevation,
            this.mnu3D,
            this.mnuDrawing,
            this.mnuSummary});
            this.出力ToolStripMenuItem.Name = "出力ToolStripMenuItem";
            this.出力ToolStripMenuItem.Size = new System.Drawing.Size(58, 20);
            this.出力ToolStripMenuItem.Text = "出力(&R)";
            // 
            // mnuElevation
            // 
            this.mnuElevation.Name = "mnuElevation";
            this.mnuElevation.Size = new System.Drawing.Size(122, 22);
            this.mnuElevation.Text = "軸組表示";
            // 
            // mnu3D
            // 
            this.mnu3D.Name = "mnu3D";
            this.mnu3D.Size = new System.Drawing.Size(122, 22);
            this.mnu3D.Text = "3D表示";
            // 
            // mnuDrawing
            // 
            this.mnuDrawing.Name = "mnuDrawing";
            this.mnuDrawing.Size = new System.Drawing.Size(122, 22);
            this.mnuDrawing.Text = "配筋図";
            // 
            // mnuSummary
            // 
            this.mnuSummary.Name = "mnuSummary";
            this.mnuSummary.Size = new System.Drawing.Size(122, 22);
            this.mnuSummary.Text = "集計";
            // 
            // mnuTools
            // 
            this.mnuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMeasure,
            this.mnuZoom});
            this.mnuTools.Name = "mnuTools";
            this.mnuTools.Size = new System.Drawing.Size(60, 20);
            this.mnuTools.Text = "ツール(&T)";
            // 
            // mnuMeasure
            // 
            this.mnuMeasure.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDistanceFromPtoP,
            this.mnuDistanceFromLtoL,
            this.mnuAngle,
            this.mnuArea});
            this.mnuMeasure.Name = "mnuMeasure";
            this.mnuMeasure.Size = new System.Drawing.Size(100, 22);
            this.mnuMeasure.Text = "計測";
            // 
            // mnuDistanceFromPtoP
            // 
            this.mnuDistanceFromPtoP.Name = "mnuDistanceFromPtoP";
            this.mnuDistanceFromPtoP.Size = new System.Drawing.Size(128, 22);
            this.mnuDistanceFromPtoP.Text = "2点間距離";
            // 
            // mnuDistanceFromLtoL
            // 
            this.mnuDistanceFromLtoL.Name = "mnuDistanceFromLtoL";
            this.mnuDistanceFromLtoL.Size = new System.Drawing.Size(128, 22);
            this.mnuDistanceFromLtoL.Text = "2線間距離";
            // 
            // mnuAngle
            // 
            this.mnuAngle.Name = "mnuAngle";
            this.mnuAngle.Size = new System.Drawing.Size(128, 22);
            this.mnuAngle.Text = "2線間角度";
            // 
            // mnuArea
            // 
            this.mnuArea.Name = "mnuArea";
            this.mnuArea.Size = new System.Drawing.Size(128, 22);
            this.mnuArea.Text = "面積";
            // 
            // mnuZoom
            // 
            this.mnuZoom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAreaZoom,
            this.mnuDisplayAll});
            this.mnuZoom.Name = "mnuZoom";
            this.mnuZoom.Size = new System.Drawing.Size(100, 22);
            this.mnuZoom.Text = "ズーム";
            // 
            // mnuAreaZoom
            // 
            this.mnuAreaZoom.Name = "mnuAreaZoom";
            this.mnuAreaZoom.Size = new System.Drawing.Size(134, 22);
            this.mnuAreaZoom.Text = "エリアズーム";
            // 
            // mnuDisplayAll
            // 
            this.mnuDisplayAll.Name = "mnuDisplayAll";
            this.mnuDisplayAll.Size = new System.Drawing.Size(134, 22);
            this.mnuDisplayAll.Text = "全画面表示";
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuManual,
            this.mnuVersion});
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(65, 20);
            this.mnuHelp.Text = "ヘルプ(&H)";
            // 
            // mnuManual
            // 
            this.mnuManual.Name = "mnuManual";
            this.mnuManual.Size = new System.Drawing.Size(143, 22);
            this.mnuManual.Text = "操作マニュアル";
            // 
            // mnuVersion
            // 
            this.mnuVersion.Name = "mnuVersion";
            this.mnuVersion.Size = new System.Drawing.Size(143, 22);
            this.mnuVersion.Text = "バージョン情報";
            // 
            // dp
            // 
            this.dp.AddGridLine = true;
            this.dp.AllowMove = false;
            this.dp.AllowObjectMove = false;
            this.dp.AllowResize = false;
            this.dp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dp.AreaZoom = false;
            this.dp.BackColor = System.Drawing.Color.GhostWhite;
            this.dp.BottomMargin = 100;
            this.dp.CheckApplicationName = false;
            this.dp.DashDotDotPattern = null;
            this.dp.DashDotPattern = null;
            this.dp.DashPattern = null;
            this.dp.DeformLine = ((float)(0F));
            this.dp.DeformLineLayers = null;
            this.dp.DeformPoint = ((float)(0F));
            this.dp.DeformPointLayers = null;
            this.dp.DotPattern = null;
            this.dp.DrawingMode = SYRALIO.DrawingModeEnum.FitToPanel;
            this.dp.DrawingRatio = ((float)(0F));
            this.dp.DrawingScale = ((float)(0F));
            this.dp.GridLineColor = System.Drawing.Color.White;
            this.dp.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.dp.GridLineVisible = false;
            this.dp.GridLineWidth = 1F;
            this.dp.GridShadowColor = System.Drawing.Color.DarkGray;
            this.dp.HighSpeedSnap = true;
            this.dp.ImageData = null;
            this.dp.ImageDensity = 1F;
            this.dp.ImageOrigin = ((System.Drawing.PointF)(resources.GetObject("dp.ImageOrigin")));
            this.dp.ImageSize = new System.Drawing.Size(0, 0);
            this.dp.ImageVisible = true;
            this.dp.IsImageLast = false;
            this.dp.IsMoving = false;
            this.dp.IsResizing = false;
            this.dp.IsSnapFree = false;
            this.dp.LastDrawArcLayers = null;
            this.dp.LastDrawBaseLineLayers = null;
            this.dp.LastDrawCircleLayers = null;
            this.dp.LastDrawDimensionLayers = null;
            this.dp.LastDrawLineLayers = null;
            this.dp.LastDrawPointLayers = null;
            this.dp.LastDrawPolygonLayers = null;
            this.dp.LastDrawPolylineLayers = null;
            this.dp.LastDrawRectangleLayers = null;
            this.dp.LastDrawStringLayers = null;
            this.dp.LastDrawTableLayers = null;
            this.dp.LeftMargin = 100;
            this.dp.LicenseKey = "";
            this.dp.Location = new System.Drawing.Point(135, 65);
            this.dp.MarkerColor = System.Drawing.Color.Black;
            this.dp.MarkerFill = true;
            this.dp.MarkerRect = new System.Drawing.Rectangle[] {
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0)};
            this.dp.MarkerShape = SYRALIO.PointShapeEnum.x;
            this.dp.MarkerSize = new System.Drawing.Size(10, 10);
            this.dp.MarkerStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.dp.MarkerWidth = 1F;
            this.dp.MaxUndo = 100;
            this.dp.MaxVertex = 100;
            this.dp.MinusXGrid = 0;
            this.dp.MinusYGrid = 0;
            this.dp.Mode = SYRALIO.ModeEnum.None;
            this.dp.Name = "dp";
            this.dp.Object = "";
            this.dp.OfflineCode = "";
            this.dp.OffsetX = 0F;
            this.dp.OffsetY = 0F;
            this.dp.Origin = new System.Drawing.Point(100, 770);
            this.dp.Ratio = 0.064166665F;
            this.dp.RedoFileName = "";
            this.dp.Redraw = true;
            this.dp.RightAngleOnly = false;
            this.dp.RightMargin = 0;
            this.dp.SelectMode = SYRALIO.SelectModeEnum.Normal;
            this.dp.SerialCode = "";
            this.dp.ShowCenterMarker = false;
            this.dp.ShowConerMarker = false;
            this.dp.ShowMidMarker = false;
            this.dp.Size = new System.Drawing.Size(945, 870);
            this.dp.SnapCrossPoint = false;
            this.dp.SnapDimensionEnd = false;
            this.dp.SnapGuideRectangleVertex = false;
            this.dp.SnapLineEnd = false;
            this.dp.SnapMode = SYRALIO.SnapModeEnum.Normal;
            this.dp.SnapPointObject = false;
            this.dp.SnapPolygonSideCrossPoint = false;
            this.dp.SnapPolygonVertex = false;
            this.dp.SnapRectangleVertex = false;
            this.dp.StretchPointSize = new System.Drawing.SizeF(50F, 50F);
            this.dp.StretchRect = null;
            this.dp.TabIndex = 50;
            this.dp.TableTemp = null;
            this.dp.TabStop = false;
            this.dp.TextRatio = 0.75F;
            this.dp.TopMargin = 0;
            this.dp.TrimR = 500F;
            this.dp.UndoFileName = "";
            this.dp.UseRightClick = false;
            this.dp.X = ((float)(0F));
            this.dp.XGrid = 24;
            this.dp.XMax = ((float)(12000F));
            this.dp.XPitch = ((float)(500F));
            this.dp.Y = ((float)(0F));
            this.dp.YGrid = 24;
            this.dp.YMax = ((float)(12000F));
            this.dp.YPitch = ((float)(500F));
            this.dp.ZoomingRatio = 1F;
            // 
            // lblFloor
            // 
            this.lblFloor.Location = new System.Drawing.Point(10, 70);
            this.lblFloor.Name = "lblFloor";
            this.lblFloor.Size = new System.Drawing.Size(30, 20);
            this.lblFloor.TabIndex = 51;
            this.lblFloor.Text = "階:";
            this.lblFloor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboFloor
            // 
            this.cboFloor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFloor.FormattingEnabled = true;
            this.cboFloor.Location = new System.Drawing.Point(40, 70);
            this.cboFloor.Name = "cboFloor";
            this.cboFloor.Size = new System.Drawing.Size(80, 20);
            this.cboFloor.TabIndex = 52;
            // 
            // chkUpDown
            // 
            this.chkUpDown.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkUpDown.Location = new System.Drawing.Point(40, 95);
            this.chkUpDown.Name = "chkUpDown";
            this.chkUpDown.Size = new System.Drawing.Size(80, 23);
            this.chkUpDown.TabIndex = 53;
            this.chkUpDown.Text = "見下げ";
            this.chkUpDown.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkUpDown.UseVisualStyleBackColor = true;
            // 
            // grpTopBottom
            // 
            this.grpTopBottom.Controls.Add(this.cboBottom);
            this.grpTopBottom.Controls.Add(this.cboTop);
            this.grpTopBottom.Controls.Add(this.rdoBottom);
            this.grpTopBottom.Controls.Add(this.rdoTop);
            this.grpTopBottom.Location = new System.Drawing.Point(5, 130);
            this.grpTopBottom.Name = "grpTopBottom";
            this.grpTopBottom.Size = new System.Drawing.Size(120, 80);
            this.grpTopBottom.TabIndex = 54;
            this.grpTopBottom.TabStop = false;
            // 
            // cboBottom
            // 
            this.cboBottom.FormattingEnabled = true;
            this.cboBottom.Items.AddRange(new object[] {
            "１段目",
            "２段目",
            "３段目"});
            this.cboBottom.Location = new System.Drawing.Point(50, 50);
            this.cboBottom.Name = "cboBottom";
            this.cboBottom.Size = new System.Drawing.Size(60, 20);
            this.cboBottom.TabIndex = 54;
            // 
            // cboTop
            // 
            this.cboTop.FormattingEnabled = true;
            this.cboTop.Items.AddRange(new object[] {
            "１段目",
            "２段目",
            "３段目"});
            this.cboTop.Location = new System.Drawing.Point(50, 25);
            this.cboTop.Name = "cboTop";
            this.cboTop.Size = new System.Drawing.Size(60, 20);
            this.cboTop.TabIndex = 53;
            // 
            // rdoBottom
            // 
            this.rdoBottom.Location = new System.Drawing.Point(10, 50);
            this.rdoBottom.Name = "rdoBottom";
            this.rdoBottom.Size = new System.Drawing.Size(35, 20);
            this.rdoBottom.TabIndex = 1;
            this.rdoBottom.Text = "下";
            this.rdoBottom.UseVisualStyleBackColor = true;
            // 
            // rdoTop
            // 
            this.rdoTop.Checked = true;
            this.rdoTop.Location = new System.Drawing.Point(10, 25);
            this.rdoTop.Name = "rdoTop";
            this.rdoTop.Size = new System.Drawing.Size(35, 20);
            this.rdoTop.TabIndex = 0;
            this.rdoTop.TabStop = true;
            this.rdoTop.Text = "上";
            this.rdoTop.UseVisualStyleBackColor = true;
            // 
            // chkDrawRebar
            // 
            this.chkDrawRebar.AutoSize = true;
            this.chkDrawRebar.Location = new System.Drawing.Point(15, 130);
            this.chkDrawRebar.Name = "chkDrawRebar";
            this.chkDrawRebar.Size = new System.Drawing.Size(72, 16);
            this.chkDrawRebar.TabIndex = 55;
            this.chkDrawRebar.Text = "配筋表示";
            this.chkDrawRebar.UseVisualStyleBackColor = true;
            // 
            // grpLayer
            // 
            this.grpLayer.Controls.Add(this.lnkCheckOff);
            this.grpLayer.Controls.Add(this.lnkCheckOn);
            this.grpLayer.Controls.Add(this.chkCode);
            this.grpLayer.Controls.Add(this.rdoText);
            this.grpLayer.Controls.Add(this.chkText);
            this.grpLayer.Controls.Add(this.rdoPile);
            this.grpLayer.Controls.Add(this.chkPile);
            this.grpLayer.Controls.Add(this.rdoFooting);
            this.grpLayer.Controls.Add(this.chkFooting);
            this.grpLayer.Controls.Add(this.rdoSlab);
            this.grpLayer.Controls.Add(this.chkSlab);
            this.grpLayer.Controls.Add(this.rdoWall);
            this.grpLayer.Controls.Add(this.chkWall);
            this.grpLayer.Controls.Add(this.rdoBeam);
            this.grpLayer.Controls.Add(this.chkBeam);
            this.grpLayer.Controls.Add(this.rdoColumn);
            this.grpLayer.Controls.Add(this.chkColumn);
            this.grpLayer.Controls.Add(this.rdoSubLine);
            this.grpLayer.Controls.Add(this.chkSubLine);
            this.grpLayer.Controls.Add(this.rdoBaseLine);
            this.grpLayer.Controls.Add(this.chkBaseLine);
            this.grpLayer.Location = new System.Drawing.Point(5, 220);
            this.grpLayer.Name = "grpLayer";
            this.grpLayer.Size = new System.Drawing.Size(120, 315);
            this.grpLayer.TabIndex = 56;
            this.grpLayer.TabStop = false;
            this.grpLayer.Text = "レイヤ";
            // 
            // lnkCheckOff
            // 
            this.lnkCheckOff.AutoSize = true;
            this.lnkCheckOff.Location = new System.Drawing.Point(10, 295);
            this.lnkCheckOff.Name = "lnkCheckOff";
            this.lnkCheckOff.Size = new System.Drawing.Size(65, 12);
            this.lnkCheckOff.TabIndex = 20;
            this.lnkCheckOff.TabStop = true;
            this.lnkCheckOff.Text = "全てﾁｪｯｸｵﾌ";
            // 
            // lnkCheckOn
            // 
            this.lnkCheckOn.AutoSize = true;
            this.lnkCheckOn.Location = new System.Drawing.Point(10, 275);
            this.lnkCheckOn.Name = "lnkCheckOn";
            this.lnkCheckOn.Size = new System.Drawing.Size(53, 12);
            this.lnkCheckOn.TabIndex = 19;
            this.lnkCheckOn.TabStop = true;
            this.lnkCheckOn.Text = "全てﾁｪｯｸ";
            // 
            // chkCode
            // 
            this.chkCode.Checked = true;
            this.chkCode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCode.Location = new System.Drawing.Point(10, 245);
            this.chkCode.Name = "chkCode";
            this.chkCode.Size = new System.Drawing.Size(65, 25);
            this.chkCode.TabIndex = 18;
            this.chkCode.Text = " 符号";
            this.chkCode.UseVisualStyleBackColor = true;
            // 
            // rdoText
            // 
            this.rdoText.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoText.Location = new System.Drawing.Point(30, 220);
            this.rdoText.Name = "rdoText";
            this.rdoText.Size = new System.Drawing.Size(80, 24);
            this.rdoText.TabIndex = 17;
            this.rdoText.TabStop = true;
            this.rdoText.Text = "テキスト";
            this.rdoText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdoText.UseVisualStyleBackColor = true;
            // 
            // chkText
            // 
            this.chkText.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkText.Checked = true;
            this.chkText.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkText.Location = new System.Drawing.Point(5, 220);
            this.chkText.Name = "chkText";
            this.chkText.Size = new System.Drawing.Size(25, 25);
            this.chkText.TabIndex = 16;
            this.chkText.UseVisualStyleBackColor = true;
            // 
            // rdoPile
            // 
            this.rdoPile.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoPile.Location = new System.Drawing.Point(30, 195);
            this.rdoPile.Name = "rdoPile";
            this.rdoPile.Size = new System.Drawing.Size(80, 24);
            this.rdoPile.TabIndex = 15;
            this.rdoPile.TabStop = true;
            this.rdoPile.Text = "杭";
            this.rdoPile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdoPile.UseVisualStyleBackColor = true;
            // 
            // chkPile
            // 
            this.chkPile.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkPile.Checked = true;
            this.chkPile.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPile.Location = new System.Drawing.Point(5, 195);
            this.chkPile.Name = "chkPile";
            this.chkPile.Size = new System.Drawing.Size(25, 25);
            this.chkPile.TabIndex = 14;
            this.chkPile.UseVisualStyleBackColor = true;
            // 
            // rdoFooting
            // 
            this.rdoFooting.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoFooting.Location = new System.Drawing.Point(30, 170);
            this.rdoFooting.Name = "rdoFooting";
            this.rdoFooting.Size = new System.Drawing.Size(80, 24);
            this.rdoFooting.TabIndex = 13;
            this.rdoFooting.TabStop = true;
            this.rdoFooting.Text = "基礎";
            this.rdoFooting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdoFooting.UseVisualStyleBackColor = true;
            // 
            // chkFooting
            // 
            this.chkFooting.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkFooting.Checked = true;
            this.chkFooting.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFooting.Location = new System.Drawing.Point(5, 170);
            this.chkFooting.Name = "chkFooting";
            this.chkFooting.Size = new System.Drawing.Size(25, 25);
            this.chkFooting.TabIndex = 12;
            this.chkFooting.UseVisualStyleBackColor = true;
            // 
            // rdoSlab
            // 
            this.rdoSlab.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoSlab.Location = new System.Drawing.Point(30, 145);
            this.rdoSlab.Name = "rdoSlab";
            this.rdoSlab.Size = new System.Drawing.Size(80, 24);
            this.rdoSlab.TabIndex = 11;
            this.rdoSlab.TabStop = true;
            this.rdoSlab.Text = "スラブ";
            this.rdoSlab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdoSlab.UseVisualStyleBackColor = true;
            // 
            // chkSlab
            // 
            this.chkSlab.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkSlab.Checked = true;
            this.chkSlab.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSlab.Location = new System.Drawing.Point(5, 145);
            this.chkSlab.Name = "chkSlab";
            this.chkSlab.Size = new System.Drawing.Size(25, 25);
            this.chkSlab.TabIndex = 10;
            this.chkSlab.UseVisualStyleBackColor = true;
            // 
            // rdoWall
            // 
            this.rdoWall.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoWall.Location = new System.Drawing.Point(30, 120);
            this.rdoWall.Name = "rdoWall";
            this.rdoWall.Size = new System.Drawing.Size(80, 24);
            this.rdoWall.TabIndex = 9;
            this.rdoWall.TabStop = true;
            this.rdoWall.Text = "壁";
            this.rdoWall.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdoWall.UseVisualStyleBackColor = true;
            // 
            // chkWall
            // 
            this.chkWall.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkWall.Checked = true;
            this.chkWall.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkWall.Location = new System.Drawing.Point(5, 120);
            this.chkWall.Name = "chkWall";
            this.chkWall.Size = new System.Drawing.Size(25, 25);
            this.chkWall.TabIndex = 8;
            this.chkWall.UseVisualStyleBackColor = true;
            // 
            // rdoBeam
            // 
            this.rdoBeam.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoBeam.Location = new System.Drawing.Point(30, 95);
            this.rdoBeam.Name = "rdoBeam";
            this.rdoBeam.Size = new System.Drawing.Size(80, 24);
            this.rdoBeam.TabIndex = 7;
            this.rdoBeam.TabStop = true;
            this.rdoBeam.Text = "梁";
            this.rdoBeam.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdoBeam.UseVisualStyleBackColor = true;
            // 
            // chkBeam
            // 
            this.chkBeam.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkBeam.Checked = true;
            this.chkBeam.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBeam.Location = new System.Drawing.Point(5, 95);
            this.chkBeam.Name = "chkBeam";
            this.chkBeam.Size = new System.Drawing.Size(25, 25);
            this.chkBeam.TabIndex = 6;
            this.chkBeam.UseVisualStyleBackColor = true;
            // 
            // rdoColumn
            // 
            this.rdoColumn.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoColumn.Location = new System.Drawing.Point(30, 70);
            this.rdoColumn.Name = "rdoColumn";
            this.rdoColumn.Size = new System.Drawing.Size(80, 24);
            this.rdoColumn.TabIndex = 5;
            this.rdoColumn.TabStop = true;
            this.rdoColumn.Text = "柱";
            this.rdoColumn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdoColumn.UseVisualStyleBackColor = true;
            // 
            // chkColumn
            // 
            this.chkColumn.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkColumn.Checked = true;
            this.chkColumn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkColumn.Location = new System.Drawing.Point(5, 70);
            this.chkColumn.Name = "chkColumn";
            this.chkColumn.Size = new System.Drawing.Size(25, 25);
            this.chkColumn.TabIndex = 4;
            this.chkColumn.UseVisualStyleBackColor = true;
            // 
            // rdoSubLine
            // 
            this.rdoSubLine.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoSubLine.Location = new System.Drawing.Point(30, 45);
            this.rdoSubLine.Name = "rdoSubLine";
            this.rdoSubLine.Size = new System.Drawing.Size(80, 24);
            this.rdoSubLine.TabIndex = 3;
            this.rdoSubLine.TabStop = true;
            this.rdoSubLine.Text = "補助線";
            this.rdoSubLine.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdoSubLine.UseVisualStyleBackColor = true;
            // 
            // chkSubLine
            // 
            this.chkSubLine.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkSubLine.Checked = true;
            this.chkSubLine.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSubLine.Location = new System.Drawing.Point(5, 45);
            this.chkSubLine.Name = "chkSubLine";
            this.chkSubLine.Size = new System.Drawing.Size(25, 25);
            this.chkSubLine.TabIndex = 2;
            this.chkSubLine.UseVisualStyleBackColor = true;
            // 
            // rdoBaseLine
            // 
            this.rdoBaseLine.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoBaseLine.Location = new System.Drawing.Point(30, 20);
            this.rdoBaseLine.Name = "rdoBaseLine";
            this.rdoBaseLine.Size = new System.Drawing.Size(80, 24);
            this.rdoBaseLine.TabIndex = 1;
            this.rdoBaseLine.TabStop = true;
            this.rdoBaseLine.Text = "通り芯";
            this.rdoBaseLine.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdoBaseLine.UseVisualStyleBackColor = true;
            // 
            // chkBaseLine
            // 
            this.chkBaseLine.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkBaseLine.Checked = true;
            this.chkBaseLine.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBaseLine.Location = new System.Drawing.Point(5, 20);
            this.chkBaseLine.Name = "chkBaseLine";
            this.chkBaseLine.Size = new System.Drawing.Size(25, 25);
            this.chkBaseLine.TabIndex = 0;
            this.chkBaseLine.UseVisualStyleBackColor = true;
            // 
            // grpCommand
            // 
            this.grpCommand.Controls.Add(this.btnDelete);
            this.grpCommand.Controls.Add(this.btnCopy);
            this.grpCommand.Controls.Add(this.btnMove);
            this.grpCommand.Controls.Add(this.btnEdit);
            this.grpCommand.Controls.Add(this.btnAdd);
            this.grpCommand.Location = new System.Drawing.Point(5, 545);
            this.grpCommand.Name = "grpCommand";
            this.grpCommand.Size = new System.Drawing.Size(120, 155);
            this.grpCommand.TabIndex = 57;
            this.grpCommand.TabStop = false;
            this.grpCommand.Text = "コマンド";
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(15, 120);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(90, 24);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "削  除";
            this.btnDelete.UseVisualStyleBackColor = true;
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(15, 95);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(90, 24);
            this.btnCopy.TabIndex = 3;
            this.btnCopy.Text = "複  写";
            this.btnCopy.UseVisualStyleBackColor = true;
            // 
            // btnMove
            // 
            this.btnMove.Location = new System.Drawing.Point(15, 70);
            this.btnMove.Name = "btnMove";
            this.btnMove.Size = new System.Drawing.Size(90, 24);
            this.btnMove.TabIndex = 2;
            this.btnMove.Text = "移  動";
            this.btnMove.UseVisualStyleBackColor = true;
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(15, 45);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(90, 24);
            this.btnEdit.TabIndex = 1;
            this.btnEdit.Text = "編  集";
            this.btnEdit.UseVisualStyleBackColor = true;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(15, 20);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(90, 24);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "追  加";
            this.btnAdd.UseVisualStyleBackColor = true;
            // 
            // dpLegend
            // 
            this.dpLegend.AddGridLine = true;
            this.dpLegend.AllowMove = false;
            this.dpLegend.AllowObjectMove = false;
            this.dpLegend.AllowResize = false;
            this.dpLegend.AreaZoom = false;
            this.dpLegend.BottomMargin = 0;
            this.dpLegend.CheckApplicationName = false;
            this.dpLegend.DashDotDotPattern = null;
            this.dpLegend.DashDotPattern = null;
            this.dpLegend.DashPattern = null;
            this.dpLegend.DeformLine = ((float)(0F));
            this.dpLegend.DeformLineLayers = null;
            this.dpLegend.DeformPoint = ((float)(0F));
            this.dpLegend.DeformPointLayers = null;
            this.dpLegend.DotPattern = null;
            this.dpLegend.DrawingMode = SYRALIO.DrawingModeEnum.FitToPanel;
            this.dpLegend.DrawingRatio = ((float)(0F));
            this.dpLegend.DrawingScale = ((float)(0F));
            this.dpLegend.GridLineColor = System.Drawing.Color.White;
            this.dpLegend.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.dpLegend.GridLineVisible = false;
            this.dpLegend.GridLineWidth = 1F;
            this.dpLegend.GridShadowColor = System.Drawing.Color.DarkGray;
            this.dpLegend.HighSpeedSnap = true;
            this.dpLegend.ImageData = null;
            this.dpLegend.ImageDensity = 1F;
            this.dpLegend.ImageOrigin = ((System.Drawing.PointF)(resources.GetObject("dpLegend.ImageOrigin")));
            this.dpLegend.ImageSize = new System.Drawing.Size(0, 0);
            this.dpLegend.ImageVisible = true;
            this.dpLegend.IsImageLast = false;
            this.dpLegend.IsMoving = false;
            this.dpLegend.IsResizing = false;
            this.dpLegend.IsSnapFree = false;
            this.dpLegend.LastDrawArcLayers = null;
            this.dpLegend.LastDrawBaseLineLayers = null;
            this.dpLegend.LastDrawCircleLayers = null;
            this.dpLegend.LastDrawDimensionLayers = null;
            this.dpLegend.LastDrawLineLayers = null;
            this.dpLegend.LastDrawPointLayers = null;
            this.dpLegend.LastDrawPolygonLayers = null;
            this.dpLegend.LastDrawPolylineLayers = null;
            this.dpLegend.LastDrawRectangleLayers = null;
            this.dpLegend.LastDrawStringLayers = null;
            this.dpLegend.LastDrawTableLayers = null;
            this.dpLegend.LeftMargin = 0;
            this.dpLegend.LicenseKey = "";
            this.dpLegend.Location = new System.Drawing.Point(5, 705);
            this.dpLegend.MarkerColor = System.Drawing.Color.Black;
            this.dpLegend.MarkerFill = true;
            this.dpLegend.MarkerRect = new System.Drawing.Rectangle[] {
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0)};
            this.dpLegend.MarkerShape = SYRALIO.PointShapeEnum.x;
            this.dpLegend.MarkerSize = new System.Drawing.Size(10, 10);
            this.dpLegend.MarkerStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.dpLegend.MarkerWidth = 1F;
            this.dpLegend.MaxUndo = 100;
            this.dpLegend.MaxVertex = 100;
            this.dpLegend.MinusXGrid = 0;
            this.dpLegend.MinusYGrid = 0;
            this.dpLegend.Mode = SYRALIO.ModeEnum.None;
            this.dpLegend.Name = "dpLegend";
            this.dpLegend.Object = "";
            this.dpLegend.OfflineCode = "";
            this.dpLegend.OffsetX = 0F;
            this.dpLegend.OffsetY = 0F;
            this.dpLegend.Origin = new System.Drawing.Point(0, 230);
            this.dpLegend.Ratio = 0.18333334F;
            this.dpLegend.RedoFileName = "";
            this.dpLegend.Redraw = true;
            this.dpLegend.RightAngleOnly = false;
            this.dpLegend.RightMargin = 10;
            this.dpLegend.SelectMode = SYRALIO.SelectModeEnum.Normal;
            this.dpLegend.SerialCode = "";
            this.dpLegend.ShowCenterMarker = false;
            this.dpLegend.ShowConerMarker = false;
            this.dpLegend.ShowMidMarker = false;
            this.dpLegend.Size = new System.Drawing.Size(120, 230);
            this.dpLegend.SnapCrossPoint = false;
            this.dpLegend.SnapDimensionEnd = false;
            this.dpLegend.SnapGuideRectangleVertex = false;
            this.dpLegend.SnapLineEnd = false;
            this.dpLegend.SnapMode = SYRALIO.SnapModeEnum.Normal;
            this.dpLegend.SnapPointObject = false;
            this.dpLegend.SnapPolygonSideCrossPoint = false;
            this.dpLegend.SnapPolygonVertex = false;
            this.dpLegend.SnapRectangleVertex = false;
            this.dpLegend.StretchPointSize = new System.Drawing.SizeF(50F, 50F);
            this.dpLegend.StretchRect = null;
            this.dpLegend.TabIndex = 58;
            this.dpLegend.TableTemp = null;
            this.dpLegend.TabStop = false;
            this.dpLegend.TextRatio = 0.75F;
            this.dpLegend.TopMargin = 0;
            this.dpLegend.TrimR = 500F;
            this.dpLegend.UndoFileName = "";
            this.dpLegend.UseRightClick = false;
            this.dpLegend.X = ((float)(0F));
            this.dpLegend.XGrid = 6;
            this.dpLegend.XMax = ((float)(600F));
            this.dpLegend.XPitch = ((float)(100F));
            this.dpLegend.Y = ((float)(0F));
            this.dpLegend.YGrid = 6;
            this.dpLegend.YMax = ((float)(600F));
            this.dpLegend.YPitch = ((float)(100F));
            this.dpLegend.ZoomingRatio = 1F;
            // 
            // frmDesigner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1084, 961);
            this.Controls.Add(this.dpLegend);
            this.Controls.Add(this.grpCommand);
            this.Controls.Add(this.grpLayer);
            this.Controls.Add(this.chkDrawRebar);
            this.Controls.Add(this.grpTopBottom);
            this.Controls.Add(this.chkUpDown);
            this.Controls.Add(this.cboFloor);
            this.Controls.Add(this.lblFloor);
            this.Controls.Add(this.dp);
            this.Controls.Add(this.ts);
            this.Controls.Add(this.mnu);
            this.Controls.Add(this.sts);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "frmDesigner";
            this.ShowIcon = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDesigner_FormClosing);
            this.Load += new System.EventHandler(this.frmDesigner_Load);
            this.Shown += new System.EventHandler(this.frmDesigner_Shown);
            this.Resize += new System.EventHandler(this.frmDesigner_Resize);
            this.sts.ResumeLayout(false);
            this.sts.PerformLayout();
            this.ts.ResumeLayout(false);
            this.ts.PerformLayout();
            this.mnu.ResumeLayout(false);
            this.mnu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dp)).EndInit();
            this.grpTopBottom.ResumeLayout(false);
            this.grpLayer.ResumeLayout(false);
            this.grpLayer.PerformLayout();
            this.grpCommand.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dpLegend)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
