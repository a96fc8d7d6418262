namespace RcDesigner
{
    partial class frm3D : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm3D));
            this.glc = new OpenTK.GLControl.GLControl(new OpenTK.GLControl.GLControlSettings()
            {
                API = OpenTK.Windowing.Common.ContextAPI.OpenGL,
                APIVersion = new System.Version(3, 3, 0, 0),
                Flags = OpenTK.Windowing.Common.ContextFlags.Default,
                Profile = OpenTK.Windowing.Common.ContextProfile.Compatability,
                NumberOfSamples = 8
            });
            this.sts = new System.Windows.Forms.StatusStrip();
            this.sl = new System.Windows.Forms.ToolStripStatusLabel();
            this.grpBody = new System.Windows.Forms.GroupBox();
            this.chkBodyFooting = new System.Windows.Forms.CheckBox();
            this.chkBodySlab = new System.Windows.Forms.CheckBox();
            this.chkBodyWall = new System.Windows.Forms.CheckBox();
            this.chkBodyBeam = new System.Windows.Forms.CheckBox();
            this.chkBodyColumn = new System.Windows.Forms.CheckBox();
            this.chkBody = new System.Windows.Forms.CheckBox();
            this.grpRebar = new System.Windows.Forms.GroupBox();
            this.chkBarFooting = new System.Windows.Forms.CheckBox();
            this.chkBarSlab = new System.Windows.Forms.CheckBox();
            this.chkBarWall = new System.Windows.Forms.CheckBox();
            this.chkBarBeam = new System.Windows.Forms.CheckBox();
            this.chkBarColumn = new System.Windows.Forms.CheckBox();
            this.chkBar = new System.Windows.Forms.CheckBox();
            this.dpLegend = new SYRALIO.DrawingPanel();
            this.tip = new System.Windows.Forms.ToolTip(this.components);
            this.tm = new System.Windows.Forms.Timer(this.components);
            this.btnRedraw = new System.Windows.Forms.Button();
            this.sts.SuspendLayout();
            this.grpBody.SuspendLayout();
            this.grpRebar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dpLegend)).BeginInit();
            this.SuspendLayout();
            // 
            // glc
            // 
            this.glc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.glc.IsEventDriven = true;
            this.glc.Location = new System.Drawing.Point(125, 5);
            this.glc.Name = "glc";
            this.glc.SharedContext = null;
            this.glc.Size = new System.Drawing.Size(755, 630);
            this.glc.TabIndex = 78;
            this.glc.Load += new System.EventHandler(this.glc_Load);
            this.glc.Paint += new System.Windows.Forms.PaintEventHandler(this.glc_Paint);
            this.glc.MouseDown += new System.Windows.Forms.MouseEventHandler(this.glc_MouseDown);
            this.glc.MouseMove += new System.Windows.Forms.MouseEventHandler(this.glc_MouseMove);
            this.glc.MouseUp += new System.Windows.Forms.MouseEventHandler(this.glc_MouseUp);
            this.glc.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.glc_MouseWheel);
            this.glc.Resize += new System.EventHandler(this.glc_Resize);
            // 
            // sts
            // 
            this.sts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sl});
            this.sts.Location = new System.Drawing.Point(0, 639);
            this.sts.Name = "sts";
            this.sts.Size = new System.Drawing.Size(884, 22);
            this.sts.SizingGrip = false;
            this.sts.TabIndex = 8;
            this.sts.Text = "ﾏｳｽﾎｲｰﾙ：拡大・縮小／";
            // 
            // sl
            // 
            this.sl.Name = "sl";
            this.sl.Size = new System.Drawing.Size(593, 17);
            this.sl.Text = "Home：基準位置／矢印：東西南北 移動／PageUp･PageDown：上下 移動／ﾏｳｽﾄﾞﾗｯｸﾞ：回転／ﾏｳｽﾎｲｰﾙ：ｽﾞｰﾑ";
            // 
            // grpBody
            // 
            this.grpBody.Controls.Add(this.chkBodyFooting);
            this.grpBody.Controls.Add(this.chkBodySlab);
            this.grpBody.Controls.Add(this.chkBodyWall);
            this.grpBody.Controls.Add(this.chkBodyBeam);
            this.grpBody.Controls.Add(this.chkBodyColumn);
            this.grpBody.Location = new System.Drawing.Point(5, 15);
            this.grpBody.Name = "grpBody";
            this.grpBody.Size = new System.Drawing.Size(55, 155);
            this.grpBody.TabIndex = 9;
            this.grpBody.TabStop = false;
            // 
            // chkBodyFooting
            // 
            this.chkBodyFooting.AutoSize = true;
            this.chkBodyFooting.Checked = true;
            this.chkBodyFooting.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBodyFooting.Location = new System.Drawing.Point(5, 125);
            this.chkBodyFooting.Name = "chkBodyFooting";
            this.chkBodyFooting.Size = new System.Drawing.Size(48, 16);
            this.chkBodyFooting.TabIndex = 15;
            this.chkBodyFooting.Text = "基礎";
            this.chkBodyFooting.UseVisualStyleBackColor = true;
            // 
            // chkBodySlab
            // 
            this.chkBodySlab.AutoSize = true;
            this.chkBodySlab.Checked = true;
            this.chkBodySlab.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBodySlab.Location = new System.Drawing.Point(5, 100);
            this.chkBodySlab.Name = "chkBodySlab";
            this.chkBodySlab.Size = new System.Drawing.Size(48, 16);
            this.chkBodySlab.TabIndex = 14;
            this.chkBodySlab.Text = "ｽﾗﾌﾞ";
            this.chkBodySlab.UseVisualStyleBackColor = true;
            // 
            // chkBodyWall
            // 
            this.chkBodyWall.AutoSize = true;
            this.chkBodyWall.Checked = true;
            this.chkBodyWall.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBodyWall.Location = new System.Drawing.Point(5, 75);
            this.chkBodyWall.Name = "chkBodyWall";
            this.chkBodyWall.Size = new System.Drawing.Size(36, 16);
            this.chkBodyWall.TabIndex = 13;
            this.chkBodyWall.Text = "壁";
            this.chkBodyWall.UseVisualStyleBackColor = true;
            // 
            // chkBodyBeam
            // 
            this.chkBodyBeam.AutoSize = true;
            this.chkBodyBeam.Checked = true;
            this.chkBodyBeam.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBodyBeam.Location = new System.Drawing.Point(5, 50);
            this.chkBodyBeam.Name = "chkBodyBeam";
            this.chkBodyBeam.Size = new System.Drawing.Size(36, 16);
            this.chkBodyBeam.TabIndex = 12;
            this.chkBodyBeam.Text = "梁";
            this.chkBodyBeam.UseVisualStyleBackColor = true;
            // 
            // chkBodyColumn
            // 
            this.chkBodyColumn.AutoSize = true;
            this.chkBodyColumn.Checked = true;
            this.chkBodyColumn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBodyColumn.Location = new System.Drawing.Point(5, 25);
            this.chkBodyColumn.Name = "chkBodyColumn";
            this.chkBodyColumn.Size = new System.Drawing.Size(36, 16);
            this.chkBodyColumn.TabIndex = 11;
            this.chkBodyColumn.Text = "柱";
            this.chkBodyColumn.UseVisualStyleBackColor = true;
            // 
            // chkBody
            // 
            this.chkBody.AutoSize = true;
            this.chkBody.Checked = true;
            this.chkBody.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBody.Location = new System.Drawing.Point(10, 15);
            this.chkBody.Name = "chkBody";
            this.chkBody.Size = new System.Drawing.Size(48, 16);
            this.chkBody.TabIndex = 10;
            this.chkBody.Text = "躯体";
            this.chkBody.UseVisualStyleBackColor = true;
            // 
            // grpRebar
            // 
            this.grpRebar.Controls.Add(this.chkBarFooting);
            this.grpRebar.Controls.Add(this.chkBarSlab);
            this.grpRebar.Controls.Add(this.chkBarWall);
            this.grpRebar.Controls.Add(this.chkBarBeam);
            this.grpRebar.Controls.Add(this.chkBarColumn);
            this.grpRebar.Location = new System.Drawing.Point(65, 15);
            this.grpRebar.Name = "grpRebar";
            this.grpRebar.Size = new System.Drawing.Size(55, 155);
            this.grpRebar.TabIndex = 11;
            this.grpRebar.TabStop = false;
            // 
            // chkBarFooting
            // 
            this.chkBarFooting.AutoSize = true;
            this.chkBarFooting.Checked = true;
            this.chkBarFooting.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBarFooting.Location = new System.Drawing.Point(5, 125);
            this.chkBarFooting.Name = "chkBarFooting";
            this.chkBarFooting.Size = new System.Drawing.Size(48, 16);
            this.chkBarFooting.TabIndex = 15;
            this.chkBarFooting.Text = "基礎";
            this.chkBarFooting.UseVisualStyleBackColor = true;
            // 
            // chkBarSlab
            // 
            this.chkBarSlab.AutoSize = true;
            this.chkBarSlab.Checked = true;
            this.chkBarSlab.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBarSlab.Location = new System.Drawing.Point(5, 100);
            this.chkBarSlab.Name = "chkBarSlab";
            this.chkBarSlab.Size = new System.Drawing.Size(48, 16);
            this.chkBarSlab.TabIndex = 14;
            this.chkBarSlab.Text = "ｽﾗﾌﾞ";
            this.chkBarSlab.UseVisualStyleBackColor = true;
            // 
            // chkBarWall
            // 
            this.chkBarWall.AutoSize = true;
            this.chkBarWall.Checked = true;
            this.chkBarWall.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBarWall.Location = new System.Drawing.Point(5, 75);
            this.chkBarWall.Name = "chkBarWall";
            this.chkBarWall.Size = new System.Drawing.Size(36, 16);
            this.chkBarWall.TabIndex = 13;
            this.chkBarWall.Text = "壁";
            this.chkBarWall.UseVisualStyleBackColor = true;
            // 
            // chkBarBeam
            // 
            this.chkBarBeam.AutoSize = true;
            this.chkBarBeam.Checked = true;
            this.chkBarBeam.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBarBeam.Location = new System.Drawing.Point(5, 50);
            this.chkBarBeam.Name = "chkBarBeam";
            this.chkBarBeam.Size = new System.Drawing.Size(36, 16);
            this.chkBarBeam.TabIndex = 12;
            this.chkBarBeam.Text = "梁";
            this.chkBarBeam.UseVisualStyleBackColor = true;
            // 
            // chkBarColumn
            // 
            this.chkBarColumn.AutoSize = true;
            this.chkBarColumn.Checked = true;
            this.chkBarColumn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBarColumn.Location = new System.Drawing.Point(5, 25);
            this.chkBarColumn.Name = "chkBarColumn";
            this.chkBarColumn.Size = new System.Drawing.Size(36, 16);
            this.chkBarColumn.TabIndex = 11;
            this.chkBarColumn.Text = "柱";
            this.chkBarColumn.UseVisualStyleBackColor = true;
            // 
            // chkBar
            // 
            this.chkBar.AutoSize = true;
            this.chkBar.Checked = true;
            this.chkBar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBar.Location = new System.Drawing.Point(70, 15);
            this.chkBar.Name = "chkBar";
            this.chkBar.Size = new System.Drawing.Size(48, 16);
            this.chkBar.TabIndex = 12;
            this.chkBar.Text = "鉄筋";
            this.chkBar.UseVisualStyleBackColor = true;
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
            this.dpLegend.DrawingMode = SYRALIO.DrawingModeEnum.Fit;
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
            this.dpLegend.Location = new System.Drawing.Point(0, 185);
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
            this.dpLegend.MarkerSize = new System.Drawing.Size(10, 10);
            this.dpLegend.MarkerStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.dpLegend.MarkerWidth = 1F;
            this.dpLegend.MaxUndo = 100;
            this.dpLegend.MaxVertex = 100;
            this.dpLegend.MinusXGrid = 0;
            this.dpLegend.MinusYGrid = 0;
            this.dpLegend.Mode = SYRALIO.ModeEnum.Line;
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
            this.dpLegend.SnapMode = SYRALIO.SnapModeEnum.Start;
            this.dpLegend.SnapPointObject = false;
            this.dpLegend.SnapPolygonSideCrossPoint = false;
            this.dpLegend.SnapPolygonVertex = false;
            this.dpLegend.SnapRectangleVertex = false;
            this.dpLegend.StretchPointSize = new System.Drawing.SizeF(50F, 50F);
            this.dpLegend.StretchRect = null;
            this.dpLegend.TabIndex = 77;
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
            // tip
            // 
            this.tip.IsBalloon = true;
            // 
            // btnRedraw
            // 
            this.btnRedraw.Location = new System.Drawing.Point(20, 425);
            this.btnRedraw.Name = "btnRedraw";
            this.btnRedraw.Size = new System.Drawing.Size(75, 23);
            this.btnRedraw.TabIndex = 79;
            this.btnRedraw.Text = "再描画";
            this.btnRedraw.UseVisualStyleBackColor = true;
            // 
            // frm3D
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(884, 661);
            this.Controls.Add(this.btnRedraw);
            this.Controls.Add(this.glc);
            this.Controls.Add(this.dpLegend);
            this.Controls.Add(this.chkBar);
            this.Controls.Add(this.grpRebar);
            this.Controls.Add(this.chkBody);
            this.Controls.Add(this.grpBody);
            this.Controls.Add(this.sts);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "frm3D";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frm3D_FormClosed);
            this.Load += new System.EventHandler(this.frm3D_Load);
            this.sts.ResumeLayout(false);
            this.sts.PerformLayout();
            this.grpBody.ResumeLayout(false);
            this.grpBody.PerformLayout();
            this.grpRebar.ResumeLayout(false);
            this.grpRebar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dpLegend)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
