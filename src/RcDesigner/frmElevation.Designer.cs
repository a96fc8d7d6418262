namespace RcDesigner {
    partial class frmElevation {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージャー リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && ( components != null )) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RcDesigner.frmElevation));
            this.sts = new System.Windows.Forms.StatusStrip();
            this.slExplain = new System.Windows.Forms.ToolStripStatusLabel();
            this.slCoordinate = new System.Windows.Forms.ToolStripStatusLabel();
            this.slNote = new System.Windows.Forms.ToolStripStatusLabel();
            this.mnu = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuClose = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuView = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowAll = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHideAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuShowBaseLine = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowColumn = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowBeam = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowWall = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowSlab = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowFooting = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowPile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowCode = new System.Windows.Forms.ToolStripMenuItem();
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
            this.dp = new SYRALIO.DrawingPanel();
            this.cboBaseLine = new System.Windows.Forms.ComboBox();
            this.lblBaseLine = new System.Windows.Forms.Label();
            this.chkDrawRebar = new System.Windows.Forms.CheckBox();
            this.grpTopBottom = new System.Windows.Forms.GroupBox();
            this.rdoBack = new System.Windows.Forms.RadioButton();
            this.rdoFront = new System.Windows.Forms.RadioButton();
            this.grpLayer = new System.Windows.Forms.GroupBox();
            this.lnkCheckOff = new System.Windows.Forms.LinkLabel();
            this.lnkCheckOn = new System.Windows.Forms.LinkLabel();
            this.chkCode = new System.Windows.Forms.CheckBox();
            this.rdoPile = new System.Windows.Forms.RadioButton();
            this.chkPile = new System.Windows.Forms.CheckBox();
            this.rdoFooting = new System.Windows.Forms.RadioButton();
            this.chkFooting = new System.Windows.Forms.CheckBox();
            this.rdoWall = new System.Windows.Forms.RadioButton();
            this.chkWall = new System.Windows.Forms.CheckBox();
            this.rdoBeam = new System.Windows.Forms.RadioButton();
            this.chkBeam = new System.Windows.Forms.CheckBox();
            this.rdoColumn = new System.Windows.Forms.RadioButton();
            this.chkColumn = new System.Windows.Forms.CheckBox();
            this.rdoBaseLine = new System.Windows.Forms.RadioButton();
            this.chkBaseLine = new System.Windows.Forms.CheckBox();
            this.dpLegend = new SYRALIO.DrawingPanel();
            this.pd = new System.Drawing.Printing.PrintDocument();
            this.tip = new System.Windows.Forms.ToolTip( this.components );
            this.tm = new System.Windows.Forms.Timer( this.components );
            this.sts.SuspendLayout();
            this.mnu.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.dp ) ).BeginInit();
            this.grpTopBottom.SuspendLayout();
            this.grpLayer.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.dpLegend ) ).BeginInit();
            this.SuspendLayout();
            // 
            // sts
            // 
            this.sts.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.slExplain,
            this.slCoordinate,
            this.slNote} );
            this.sts.Location = new System.Drawing.Point( 0 , 689 );
            this.sts.Name = "sts";
            this.sts.Size = new System.Drawing.Size( 984 , 22 );
            this.sts.TabIndex = 48;
            this.sts.Text = "statusStrip1";
            // 
            // slExplain
            // 
            this.slExplain.AutoSize = false;
            this.slExplain.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.slExplain.Name = "slExplain";
            this.slExplain.Size = new System.Drawing.Size( 449 , 17 );
            this.slExplain.Spring = true;
            this.slExplain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // slCoordinate
            // 
            this.slCoordinate.AutoSize = false;
            this.slCoordinate.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.slCoordinate.Name = "slCoordinate";
            this.slCoordinate.Size = new System.Drawing.Size( 200 , 17 );
            this.slCoordinate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // slNote
            // 
            this.slNote.AutoSize = false;
            this.slNote.Name = "slNote";
            this.slNote.Size = new System.Drawing.Size( 320 , 17 );
            this.slNote.Text = "ﾏｳｽﾎｲｰﾙ：拡大・縮小／Home：全画面／矢印：移動";
            this.slNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mnu
            // 
            this.mnu.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuView,
            this.mnuTools,
            this.mnuHelp} );
            this.mnu.Location = new System.Drawing.Point( 0 , 0 );
            this.mnu.Name = "mnu";
            this.mnu.Size = new System.Drawing.Size( 984 , 24 );
            this.mnu.TabIndex = 49;
            this.mnu.Text = "menuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.mnuPrint,
            this.mnuClose} );
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size( 67 , 20 );
            this.mnuFile.Text = "ファイル(&F)";
            // 
            // mnuPrint
            // 
            this.mnuPrint.Name = "mnuPrint";
            this.mnuPrint.Size = new System.Drawing.Size( 104 , 22 );
            this.mnuPrint.Text = "印刷";
            // 
            // mnuClose
            // 
            this.mnuClose.Name = "mnuClose";
            this.mnuClose.Size = new System.Drawing.Size( 104 , 22 );
            this.mnuClose.Text = "閉じる";
            // 
            // mnuView
            // 
            this.mnuView.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.mnuShowAll,
            this.mnuHideAll,
            this.toolStripSeparator8,
            this.mnuShowBaseLine,
            this.mnuShowColumn,
            this.mnuShowBeam,
            this.mnuShowWall,
            this.mnuShowSlab,
            this.mnuShowFooting,
            this.mnuShowPile,
            this.mnuShowCode} );
            this.mnuView.Name = "mnuView";
            this.mnuView.Size = new System.Drawing.Size( 58 , 20 );
            this.mnuView.Text = "表示(&V)";
            // 
            // mnuShowAll
            // 
            this.mnuShowAll.Name = "mnuShowAll";
            this.mnuShowAll.Size = new System.Drawing.Size( 131 , 22 );
            this.mnuShowAll.Text = "全て表示";
            // 
            // mnuHideAll
            // 
            this.mnuHideAll.Name = "mnuHideAll";
            this.mnuHideAll.Size = new System.Drawing.Size( 131 , 22 );
            this.mnuHideAll.Text = "全て非表示";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size( 128 , 6 );
            // 
            // mnuShowBaseLine
            // 
            this.mnuShowBaseLine.Checked = true;
            this.mnuShowBaseLine.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuShowBaseLine.Name = "mnuShowBaseLine";
            this.mnuShowBaseLine.Size = new System.Drawing.Size( 131 , 22 );
            this.mnuShowBaseLine.Text = "通り芯";
            // 
            // mnuShowColumn
            // 
            this.mnuShowColumn.Checked = true;
            this.mnuShowColumn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuShowColumn.Name = "mnuShowColumn";
            this.mnuShowColumn.Size = new System.Drawing.Size( 131 , 22 );
            this.mnuShowColumn.Text = "柱";
            // 
            // mnuShowBeam
            // 
            this.mnuShowBeam.Checked = true;
            this.mnuShowBeam.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuShowBeam.Name = "mnuShowBeam";
            this.mnuShowBeam.Size = new System.Drawing.Size( 131 , 22 );
            this.mnuShowBeam.Text = "梁";
            // 
            // mnuShowWall
            // 
            this.mnuShowWall.Checked = true;
            this.mnuShowWall.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuShowWall.Name = "mnuShowWall";
            this.mnuShowWall.Size = new System.Drawing.Size( 131 , 22 );
            this.mnuShowWall.Text = "壁";
            // 
            // mnuShowSlab
            // 
            this.mnuShowSlab.Checked = true;
            this.mnuShowSlab.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuShowSlab.Name = "mnuShowSlab";
            this.mnuShowSlab.Size = new System.Drawing.Size( 131 , 22 );
            this.mnuShowSlab.Text = "スラブ";
            // 
            // mnuShowFooting
            // 
            this.mnuShowFooting.Checked = true;
            this.mnuShowFooting.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuShowFooting.Name = "mnuShowFooting";
            this.mnuShowFooting.Size = new System.Drawing.Size( 131 , 22 );
            this.mnuShowFooting.Text = "基礎";
            // 
            // mnuShowPile
            // 
            this.mnuShowPile.Checked = true;
            this.mnuShowPile.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuShowPile.Name = "mnuShowPile";
            this.mnuShowPile.Size = new System.Drawing.Size( 131 , 22 );
            this.mnuShowPile.Text = "杭";
            // 
            // mnuShowCode
            // 
            this.mnuShowCode.Name = "mnuShowCode";
            this.mnuShowCode.Size = new System.Drawing.Size( 131 , 22 );
            this.mnuShowCode.Text = "符号";
            // 
            // mnuTools
            // 
            this.mnuTools.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.mnuMeasure,
            this.mnuZoom} );
            this.mnuTools.Name = "mnuTools";
            this.mnuTools.Size = new System.Drawing.Size( 60 , 20 );
            this.mnuTools.Text = "ツール(&T)";
            // 
            // mnuMeasure
            // 
            this.mnuMeasure.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.mnuDistanceFromPtoP,
            this.mnuDistanceFromLtoL,
            this.mnuAngle,
            this.mnuArea} );
            this.mnuMeasure.Name = "mnuMeasure";
            this.mnuMeasure.Size = new System.Drawing.Size( 100 , 22 );
            this.mnuMeasure.Text = "計測";
            // 
            // mnuDistanceFromPtoP
            // 
            this.mnuDistanceFromPtoP.Name = "mnuDistanceFromPtoP";
            this.mnuDistanceFromPtoP.Size = new System.Drawing.Size( 128 , 22 );
            this.mnuDistanceFromPtoP.Text = "2点間距離";
            // 
            // mnuDistanceFromLtoL
            // 
            this.mnuDistanceFromLtoL.Name = "mnuDistanceFromLtoL";
            this.mnuDistanceFromLtoL.Size = new System.Drawing.Size( 128 , 22 );
            this.mnuDistanceFromLtoL.Text = "2線間距離";
            // 
            // mnuAngle
            // 
            this.mnuAngle.Name = "mnuAngle";
            this.mnuAngle.Size = new System.Drawing.Size( 128 , 22 );
            this.mnuAngle.Text = "2線間角度";
            // 
            // mnuArea
            // 
            this.mnuArea.Name = "mnuArea";
            this.mnuArea.Size = new System.Drawing.Size( 128 , 22 );
            this.mnuArea.Text = "面積";
            // 
            // mnuZoom
            // 
            this.mnuZoom.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.mnuAreaZoom,
            this.mnuDisplayAll} );
            this.mnuZoom.Name = "mnuZoom";
            this.mnuZoom.Size = new System.Drawing.Size( 100 , 22 );
            this.mnuZoom.Text = "ズーム";
            // 
            // mnuAreaZoom
            // 
            this.mnuAreaZoom.Name = "mnuAreaZoom";
            this.mnuAreaZoom.Size = new System.Drawing.Size( 134 , 22 );
            this.mnuAreaZoom.Text = "エリアズーム";
            // 
            // mnuDisplayAll
            // 
            this.mnuDisplayAll.Name = "mnuDisplayAll";
            this.mnuDisplayAll.Size = new System.Drawing.Size( 134 , 22 );
            this.mnuDisplayAll.Text = "全画面表示";
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.mnuManual,
            this.mnuVersion} );
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size( 65 , 20 );
            this.mnuHelp.Text = "ヘルプ(&H)";
            // 
            // mnuManual
            // 
            this.mnuManual.Name = "mnuManual";
            this.mnuManual.Size = new System.Drawing.Size( 143 , 22 );
            this.mnuManual.Text = "操作マニュアル";
            // 
            // mnuVersion
            // 
            this.mnuVersion.Name = "mnuVersion";
            this.mnuVersion.Size = new System.Drawing.Size( 143 , 22 );
            this.mnuVersion.Text = "バージョン情報";
            // 
            // dp
            // 
            this.dp.AddGridLine = true;
            this.dp.AllowMove = false;
            this.dp.AllowObjectMove = false;
            this.dp.AllowResize = false;
            this.dp.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                        | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.dp.AreaZoom = false;
            this.dp.BackColor = System.Drawing.Color.GhostWhite;
            this.dp.BottomMargin = 0;
            this.dp.CheckApplicationName = false;
            this.dp.DashDotDotPattern = null;
            this.dp.DashDotPattern = null;
            this.dp.DashPattern = null;
            this.dp.DeformLine = 0F;
            this.dp.DeformLineLayers = null;
            this.dp.DeformPoint = 0F;
            this.dp.DeformPointLayers = null;
            this.dp.DotPattern = null;
            this.dp.DrawingMode = SYRALIO.DrawingModeEnum.Adaptive;
            this.dp.DrawingRatio = 0F;
            this.dp.DrawingScale = 0F;
            this.dp.GridLineColor = System.Drawing.Color.White;
            this.dp.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.dp.GridLineVisible = true;
            this.dp.GridLineWidth = 1F;
            this.dp.GridShadowColor = System.Drawing.Color.DarkGray;
            this.dp.HighSpeedSnap = true;
            this.dp.ImageData = null;
            this.dp.ImageDensity = 1F;
            this.dp.ImageOrigin = ( (System.Drawing.PointF)( resources.GetObject( "dp.ImageOrigin" ) ) );
            this.dp.ImageSize = new System.Drawing.Size( 0 , 0 );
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
            this.dp.LeftMargin = 0;
            this.dp.LicenseKey = "";
            this.dp.Location = new System.Drawing.Point( 135 , 35 );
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
            this.dp.MarkerShape = SYRALIO.PointShapeEnum.Square;
            this.dp.MarkerSize = new System.Drawing.Size( 10 , 10 );
            this.dp.MarkerStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.dp.MarkerWidth = 1F;
            this.dp.MaxUndo = 100;
            this.dp.MaxVertex = 100;
            this.dp.MinusXGrid = 0;
            this.dp.MinusYGrid = 0;
            this.dp.Mode = SYRALIO.ModeEnum.Normal;
            this.dp.Name = "dp";
            this.dp.Object = "";
            this.dp.OfflineCode = "";
            this.dp.OffsetX = 0F;
            this.dp.OffsetY = 0F;
            this.dp.Origin = new System.Drawing.Point( 0 , 650 );
            this.dp.Ratio = 0.023472222F;
            this.dp.RedoFileName = "";
            this.dp.Redraw = true;
            this.dp.RightAngleOnly = false;
            this.dp.RightMargin = 0;
            this.dp.SelectMode = SYRALIO.SelectModeEnum.Normal;
            this.dp.SerialCode = "";
            this.dp.ShowCenterMarker = false;
            this.dp.ShowConerMarker = false;
            this.dp.ShowMidMarker = false;
            this.dp.Size = new System.Drawing.Size( 845 , 650 );
            this.dp.SnapCrossPoint = false;
            this.dp.SnapDimensionEnd = false;
            this.dp.SnapGuideRectangleVertex = false;
            this.dp.SnapLineEnd = false;
            this.dp.SnapMode = SYRALIO.SnapModeEnum.Free;
            this.dp.SnapPointObject = false;
            this.dp.SnapPolygonSideCrossPoint = false;
            this.dp.SnapPolygonVertex = false;
            this.dp.SnapRectangleVertex = false;
            this.dp.StretchPointSize = new System.Drawing.SizeF( 50F , 50F );
            this.dp.StretchRect = null;
            this.dp.TabIndex = 51;
            this.dp.TableTemp = null;
            this.dp.TabStop = false;
            this.dp.TextRatio = 0.75F;
            this.dp.TopMargin = 0;
            this.dp.TrimR = 500F;
            this.dp.UndoFileName = "";
            this.dp.UseRightClick = false;
            this.dp.X = 0F;
            this.dp.XGrid = 36;
            this.dp.XMax = 36000F;
            this.dp.XPitch = 1000F;
            this.dp.Y = 0F;
            this.dp.YGrid = 25;
            this.dp.YMax = 25000F;
            this.dp.YPitch = 1000F;
            this.dp.ZoomingRatio = 1F;
            // 
            // cboBaseLine
            // 
            this.cboBaseLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBaseLine.FormattingEnabled = true;
            this.cboBaseLine.Location = new System.Drawing.Point( 45 , 35 );
            this.cboBaseLine.Name = "cboBaseLine";
            this.cboBaseLine.Size = new System.Drawing.Size( 70 , 20 );
            this.cboBaseLine.TabIndex = 54;
            // 
            // lblBaseLine
            // 
            this.lblBaseLine.Location = new System.Drawing.Point( 10 , 35 );
            this.lblBaseLine.Name = "lblBaseLine";
            this.lblBaseLine.Size = new System.Drawing.Size( 35 , 20 );
            this.lblBaseLine.TabIndex = 53;
            this.lblBaseLine.Text = "通り:";
            this.lblBaseLine.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkDrawRebar
            // 
            this.chkDrawRebar.AutoSize = true;
            this.chkDrawRebar.Location = new System.Drawing.Point( 15 , 65 );
            this.chkDrawRebar.Name = "chkDrawRebar";
            this.chkDrawRebar.Size = new System.Drawing.Size( 72 , 16 );
            this.chkDrawRebar.TabIndex = 57;
            this.chkDrawRebar.Text = "配筋表示";
            this.chkDrawRebar.UseVisualStyleBackColor = true;
            // 
            // grpTopBottom
            // 
            this.grpTopBottom.Controls.Add( this.rdoBack );
            this.grpTopBottom.Controls.Add( this.rdoFront );
            this.grpTopBottom.Location = new System.Drawing.Point( 5 , 65 );
            this.grpTopBottom.Name = "grpTopBottom";
            this.grpTopBottom.Size = new System.Drawing.Size( 120 , 80 );
            this.grpTopBottom.TabIndex = 56;
            this.grpTopBottom.TabStop = false;
            // 
            // rdoBack
            // 
            this.rdoBack.Location = new System.Drawing.Point( 10 , 50 );
            this.rdoBack.Name = "rdoBack";
            this.rdoBack.Size = new System.Drawing.Size( 75 , 20 );
            this.rdoBack.TabIndex = 1;
            this.rdoBack.Text = "奥側";
            this.rdoBack.UseVisualStyleBackColor = true;
            // 
            // rdoFront
            // 
            this.rdoFront.Checked = true;
            this.rdoFront.Location = new System.Drawing.Point( 10 , 25 );
            this.rdoFront.Name = "rdoFront";
            this.rdoFront.Size = new System.Drawing.Size( 75 , 20 );
            this.rdoFront.TabIndex = 0;
            this.rdoFront.TabStop = true;
            this.rdoFront.Text = "手前側";
            this.rdoFront.UseVisualStyleBackColor = true;
            // 
            // grpLayer
            // 
            this.grpLayer.Controls.Add( this.lnkCheckOff );
            this.grpLayer.Controls.Add( this.lnkCheckOn );
            this.grpLayer.Controls.Add( this.chkCode );
            this.grpLayer.Controls.Add( this.rdoPile );
            this.grpLayer.Controls.Add( this.chkPile );
            this.grpLayer.Controls.Add( this.rdoFooting );
            this.grpLayer.Controls.Add( this.chkFooting );
            this.grpLayer.Controls.Add( this.rdoWall );
            this.grpLayer.Controls.Add( this.chkWall );
            this.grpLayer.Controls.Add( this.rdoBeam );
            this.grpLayer.Controls.Add( this.chkBeam );
            this.grpLayer.Controls.Add( this.rdoColumn );
            this.grpLayer.Controls.Add( this.chkColumn );
            this.grpLayer.Controls.Add( this.rdoBaseLine );
            this.grpLayer.Controls.Add( this.chkBaseLine );
            this.grpLayer.Location = new System.Drawing.Point( 5 , 160 );
            this.grpLayer.Name = "grpLayer";
            this.grpLayer.Size = new System.Drawing.Size( 120 , 250 );
            this.grpLayer.TabIndex = 58;
            this.grpLayer.TabStop = false;
            this.grpLayer.Text = "レイヤ";
            // 
            // lnkCheckOff
            // 
            this.lnkCheckOff.AutoSize = true;
            this.lnkCheckOff.Location = new System.Drawing.Point( 10 , 225 );
            this.lnkCheckOff.Name = "lnkCheckOff";
            this.lnkCheckOff.Size = new System.Drawing.Size( 65 , 12 );
            this.lnkCheckOff.TabIndex = 20;
            this.lnkCheckOff.TabStop = true;
            this.lnkCheckOff.Text = "全てﾁｪｯｸｵﾌ";
            // 
            // lnkCheckOn
            // 
            this.lnkCheckOn.AutoSize = true;
            this.lnkCheckOn.Location = new System.Drawing.Point( 10 , 205 );
            this.lnkCheckOn.Name = "lnkCheckOn";
            this.lnkCheckOn.Size = new System.Drawing.Size( 53 , 12 );
            this.lnkCheckOn.TabIndex = 19;
            this.lnkCheckOn.TabStop = true;
            this.lnkCheckOn.Text = "全てﾁｪｯｸ";
            // 
            // chkCode
            // 
            this.chkCode.Location = new System.Drawing.Point( 10 , 175 );
            this.chkCode.Name = "chkCode";
            this.chkCode.Size = new System.Drawing.Size( 65 , 25 );
            this.chkCode.TabIndex = 18;
            this.chkCode.Text = " 符号";
            this.chkCode.UseVisualStyleBackColor = true;
            // 
            // rdoPile
            // 
            this.rdoPile.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoPile.Location = new System.Drawing.Point( 30 , 145 );
            this.rdoPile.Name = "rdoPile";
            this.rdoPile.Size = new System.Drawing.Size( 80 , 24 );
            this.rdoPile.TabIndex = 15;
            this.rdoPile.TabStop = true;
            this.rdoPile.Text = "杭";
            this.rdoPile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rdoPile.UseVisualStyleBackColor = true;
            // 
            // chkPile
            // 
            this.chkPile.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkPile.Checked = true;
            this.chkPile.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPile.Location = new System.Drawing.Point( 5 , 145 );
            this.chkPile.Name = "chkPile";
            this.chkPile.Size = new System.Drawing.Size( 25 , 25 );
            this.chkPile.TabIndex = 14;
            this.chkPile.UseVisualStyleBackColor = true;
            // 
            // rdoFooting
            // 
            this.rdoFooting.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoFooting.Location = new System.Drawing.Point( 30 , 120 );
            this.rdoFooting.Name = "rdoFooting";
            this.rdoFooting.Size = new System.Drawing.Size( 80 , 24 );
            this.rdoFooting.TabIndex = 13;
            this.rdoFooting.TabStop = true;
            this.rdoFooting.Text = "基礎";
            this.rdoFooting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rdoFooting.UseVisualStyleBackColor = true;
            // 
            // chkFooting
            // 
            this.chkFooting.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkFooting.Checked = true;
            this.chkFooting.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFooting.Location = new System.Drawing.Point( 5 , 120 );
            this.chkFooting.Name = "chkFooting";
            this.chkFooting.Size = new System.Drawing.Size( 25 , 25 );
            this.chkFooting.TabIndex = 12;
            this.chkFooting.UseVisualStyleBackColor = true;
            // 
            // rdoWall
            // 
            this.rdoWall.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoWall.Location = new System.Drawing.Point( 30 , 95 );
            this.rdoWall.Name = "rdoWall";
            this.rdoWall.Size = new System.Drawing.Size( 80 , 24 );
            this.rdoWall.TabIndex = 9;
            this.rdoWall.TabStop = true;
            this.rdoWall.Text = "壁";
            this.rdoWall.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rdoWall.UseVisualStyleBackColor = true;
            // 
            // chkWall
            // 
            this.chkWall.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkWall.Checked = true;
            this.chkWall.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkWall.Location = new System.Drawing.Point( 5 , 95 );
            this.chkWall.Name = "chkWall";
            this.chkWall.Size = new System.Drawing.Size( 25 , 25 );
            this.chkWall.TabIndex = 8;
            this.chkWall.UseVisualStyleBackColor = true;
            // 
            // rdoBeam
            // 
            this.rdoBeam.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoBeam.Location = new System.Drawing.Point( 30 , 70 );
            this.rdoBeam.Name = "rdoBeam";
            this.rdoBeam.Size = new System.Drawing.Size( 80 , 24 );
            this.rdoBeam.TabIndex = 7;
            this.rdoBeam.TabStop = true;
            this.rdoBeam.Text = "梁";
            this.rdoBeam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rdoBeam.UseVisualStyleBackColor = true;
            // 
            // chkBeam
            // 
            this.chkBeam.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkBeam.Checked = true;
            this.chkBeam.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBeam.Location = new System.Drawing.Point( 5 , 70 );
            this.chkBeam.Name = "chkBeam";
            this.chkBeam.Size = new System.Drawing.Size( 25 , 25 );
            this.chkBeam.TabIndex = 6;
            this.chkBeam.UseVisualStyleBackColor = true;
            // 
            // rdoColumn
            // 
            this.rdoColumn.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoColumn.Location = new System.Drawing.Point( 30 , 45 );
            this.rdoColumn.Name = "rdoColumn";
            this.rdoColumn.Size = new System.Drawing.Size( 80 , 24 );
            this.rdoColumn.TabIndex = 5;
            this.rdoColumn.TabStop = true;
            this.rdoColumn.Text = "柱";
            this.rdoColumn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rdoColumn.UseVisualStyleBackColor = true;
            // 
            // chkColumn
            // 
            this.chkColumn.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkColumn.Checked = true;
            this.chkColumn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkColumn.Location = new System.Drawing.Point( 5 , 45 );
            this.chkColumn.Name = "chkColumn";
            this.chkColumn.Size = new System.Drawing.Size( 25 , 25 );
            this.chkColumn.TabIndex = 4;
            this.chkColumn.UseVisualStyleBackColor = true;
            // 
            // rdoBaseLine
            // 
            this.rdoBaseLine.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoBaseLine.Location = new System.Drawing.Point( 30 , 20 );
            this.rdoBaseLine.Name = "rdoBaseLine";
            this.rdoBaseLine.Size = new System.Drawing.Size( 80 , 24 );
            this.rdoBaseLine.TabIndex = 1;
            this.rdoBaseLine.TabStop = true;
            this.rdoBaseLine.Text = "通り芯";
            this.rdoBaseLine.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rdoBaseLine.UseVisualStyleBackColor = true;
            // 
            // chkBaseLine
            // 
            this.chkBaseLine.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkBaseLine.Checked = true;
            this.chkBaseLine.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBaseLine.Location = new System.Drawing.Point( 5 , 20 );
            this.chkBaseLine.Name = "chkBaseLine";
            this.chkBaseLine.Size = new System.Drawing.Size( 25 , 25 );
            this.chkBaseLine.TabIndex = 0;
            this.chkBaseLine.UseVisualStyleBackColor = true;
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
            this.dpLegend.DeformLine = 0F;
            this.dpLegend.DeformLineLayers = null;
            this.dpLegend.DeformPoint = 0F;
            this.dpLegend.DeformPointLayers = null;
            this.dpLegend.DotPattern = null;
            this.dpLegend.DrawingMode = SYRALIO.DrawingModeEnum.Adaptive;
            this.dpLegend.DrawingRatio = 0F;
            this.dpLegend.DrawingScale = 0F;
            this.dpLegend.GridLineColor = System.Drawing.Color.White;
            this.dpLegend.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.dpLegend.GridLineVisible = false;
            this.dpLegend.GridLineWidth = 1F;
            this.dpLegend.GridShadowColor = System.Drawing.Color.DarkGray;
            this.dpLegend.HighSpeedSnap = true;
            this.dpLegend.ImageData = null;
            this.dpLegend.ImageDensity = 1F;
            this.dpLegend.ImageOrigin = ( (System.Drawing.PointF)( resources.GetObject( "dpLegend.ImageOrigin" ) ) );
            this.dpLegend.ImageSize = new System.Drawing.Size( 0 , 0 );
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
            this.dpLegend.Location = new System.Drawing.Point( 10 , 415 );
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
            this.dpLegend.MarkerShape = SYRALIO.PointShapeEnum.Square;
            this.dpLegend.MarkerSize = new System.Drawing.Size( 10 , 10 );
            this.dpLegend.MarkerStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.dpLegend.MarkerWidth = 1F;
            this.dpLegend.MaxUndo = 100;
            this.dpLegend.MaxVertex = 100;
            this.dpLegend.MinusXGrid = 0;
            this.dpLegend.MinusYGrid = 0;
            this.dpLegend.Mode = SYRALIO.ModeEnum.Normal;
            this.dpLegend.Name = "dpLegend";
            this.dpLegend.Object = "";
            this.dpLegend.OfflineCode = "";
            this.dpLegend.OffsetX = 0F;
            this.dpLegend.OffsetY = 0F;
            this.dpLegend.Origin = new System.Drawing.Point( 0 , 230 );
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
            this.dpLegend.Size = new System.Drawing.Size( 120 , 230 );
            this.dpLegend.SnapCrossPoint = false;
            this.dpLegend.SnapDimensionEnd = false;
            this.dpLegend.SnapGuideRectangleVertex = false;
            this.dpLegend.SnapLineEnd = false;
            this.dpLegend.SnapMode = SYRALIO.SnapModeEnum.Free;
            this.dpLegend.SnapPointObject = false;
            this.dpLegend.SnapPolygonSideCrossPoint = false;
            this.dpLegend.SnapPolygonVertex = false;
            this.dpLegend.SnapRectangleVertex = false;
            this.dpLegend.StretchPointSize = new System.Drawing.SizeF( 50F , 50F );
            this.dpLegend.StretchRect = null;
            this.dpLegend.TabIndex = 78;
            this.dpLegend.TableTemp = null;
            this.dpLegend.TabStop = false;
            this.dpLegend.TextRatio = 0.75F;
            this.dpLegend.TopMargin = 0;
            this.dpLegend.TrimR = 500F;
            this.dpLegend.UndoFileName = "";
            this.dpLegend.UseRightClick = false;
            this.dpLegend.X = 0F;
            this.dpLegend.XGrid = 6;
            this.dpLegend.XMax = 600F;
            this.dpLegend.XPitch = 100F;
            this.dpLegend.Y = 0F;
            this.dpLegend.YGrid = 6;
            this.dpLegend.YMax = 600F;
            this.dpLegend.YPitch = 100F;
            this.dpLegend.ZoomingRatio = 1F;
            // 
            // frmElevation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 96F , 96F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size( 984 , 711 );
            this.Controls.Add( this.dpLegend );
            this.Controls.Add( this.grpLayer );
            this.Controls.Add( this.chkDrawRebar );
            this.Controls.Add( this.grpTopBottom );
            this.Controls.Add( this.cboBaseLine );
            this.Controls.Add( this.lblBaseLine );
            this.Controls.Add( this.dp );
            this.Controls.Add( this.sts );
            this.Controls.Add( this.mnu );
            this.Font = new System.Drawing.Font( "ＭＳ ゴシック" , 9F , System.Drawing.FontStyle.Regular , System.Drawing.GraphicsUnit.Point , ( (byte)( 128 ) ) );
            this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
            this.MainMenuStrip = this.mnu;
            this.Margin = new System.Windows.Forms.Padding( 3 , 2 , 3 , 2 );
            this.Name = "frmElevation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler( this.frmElevation_Load );
            this.Resize += new System.EventHandler( this.frmElevation_Resize );
            this.sts.ResumeLayout( false );
            this.sts.PerformLayout();
            this.mnu.ResumeLayout( false );
            this.mnu.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.dp ) ).EndInit();
            this.grpTopBottom.ResumeLayout( false );
            this.grpLayer.ResumeLayout( false );
            this.grpLayer.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.dpLegend ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion
        private SYRALIO.DrawingPanel dp;
        public System.Windows.Forms.StatusStrip sts;
        private System.Windows.Forms.ToolStripStatusLabel slExplain;
        private System.Windows.Forms.ToolStripStatusLabel slCoordinate;
        private System.Windows.Forms.ToolStripStatusLabel slNote;
        private System.Windows.Forms.MenuStrip mnu;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuTools;
        private System.Windows.Forms.ToolStripMenuItem mnuMeasure;
        private System.Windows.Forms.ToolStripMenuItem mnuDistanceFromPtoP;
        private System.Windows.Forms.ToolStripMenuItem mnuDistanceFromLtoL;
        private System.Windows.Forms.ToolStripMenuItem mnuAngle;
        private System.Windows.Forms.ToolStripMenuItem mnuArea;
        private System.Windows.Forms.ToolStripMenuItem mnuZoom;
        private System.Windows.Forms.ToolStripMenuItem mnuAreaZoom;
        private System.Windows.Forms.ToolStripMenuItem mnuDisplayAll;
        private System.Windows.Forms.ToolStripMenuItem mnuPrint;
        private System.Windows.Forms.ToolStripMenuItem mnuClose;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuManual;
        private System.Windows.Forms.ToolStripMenuItem mnuVersion;
        private System.Windows.Forms.ToolStripMenuItem mnuView;
        private System.Windows.Forms.ToolStripMenuItem mnuShowAll;
        private System.Windows.Forms.ToolStripMenuItem mnuHideAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem mnuShowBaseLine;
        private System.Windows.Forms.ToolStripMenuItem mnuShowColumn;
        private System.Windows.Forms.ToolStripMenuItem mnuShowBeam;
        private System.Windows.Forms.ToolStripMenuItem mnuShowWall;
        private System.Windows.Forms.ToolStripMenuItem mnuShowSlab;
        private System.Windows.Forms.ToolStripMenuItem mnuShowFooting;
        private System.Windows.Forms.ToolStripMenuItem mnuShowPile;
        private System.Windows.Forms.ToolStripMenuItem mnuShowCode;
        private System.Windows.Forms.ComboBox cboBaseLine;
        private System.Windows.Forms.Label lblBaseLine;
        private System.Windows.Forms.CheckBox chkDrawRebar;
        private System.Windows.Forms.GroupBox grpTopBottom;
        private System.Windows.Forms.RadioButton rdoBack;
        private System.Windows.Forms.RadioButton rdoFront;
        private System.Windows.Forms.GroupBox grpLayer;
        private System.Windows.Forms.LinkLabel lnkCheckOff;
        private System.Windows.Forms.LinkLabel lnkCheckOn;
        private System.Windows.Forms.CheckBox chkCode;
        private System.Windows.Forms.RadioButton rdoPile;
        private System.Windows.Forms.CheckBox chkPile;
        private System.Windows.Forms.RadioButton rdoFooting;
        private System.Windows.Forms.CheckBox chkFooting;
        private System.Windows.Forms.RadioButton rdoWall;
        private System.Windows.Forms.CheckBox chkWall;
        private System.Windows.Forms.RadioButton rdoBeam;
        private System.Windows.Forms.CheckBox chkBeam;
        private System.Windows.Forms.RadioButton rdoColumn;
        private System.Windows.Forms.CheckBox chkColumn;
        private System.Windows.Forms.RadioButton rdoBaseLine;
        private System.Windows.Forms.CheckBox chkBaseLine;
        private SYRALIO.DrawingPanel dpLegend;
        private System.Drawing.Printing.PrintDocument pd;
        private System.Windows.Forms.ToolTip tip;
        private System.Windows.Forms.Timer tm;
    }
}
