namespace RcDesigner
{
    partial class frmSlab
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSlab));
            this.ctm = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctmSection = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmFix = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmEdge = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.err = new System.Windows.Forms.ErrorProvider(this.components);
            this.sts = new System.Windows.Forms.StatusStrip();
            this.sl = new System.Windows.Forms.ToolStripStatusLabel();
            this.txtBasePointY = new System.Windows.Forms.TextBox();
            this.lblStb = new System.Windows.Forms.Label();
            this.txtStb = new System.Windows.Forms.TextBox();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.txtBasePointX = new System.Windows.Forms.TextBox();
            this.lblBasePoint = new System.Windows.Forms.Label();
            this.txtLevel = new System.Windows.Forms.TextBox();
            this.lblLevelPlus = new System.Windows.Forms.Label();
            this.cboLevel = new System.Windows.Forms.ComboBox();
            this.lblLevel = new System.Windows.Forms.Label();
            this.cboDirection = new System.Windows.Forms.ComboBox();
            this.lblDirection = new System.Windows.Forms.Label();
            this.btnCode = new System.Windows.Forms.Button();
            this.cboCode = new System.Windows.Forms.ComboBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.chkIsLeftBase = new System.Windows.Forms.CheckBox();
            this.ctm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.err)).BeginInit();
            this.sts.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctm
            // 
            this.ctm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctmSection,
            this.ctmFix,
            this.ctmEdge,
            this.ctmOpen});
            this.ctm.Name = "ctm";
            this.ctm.Size = new System.Drawing.Size(99, 92);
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
            // ctmEdge
            // 
            this.ctmEdge.Name = "ctmEdge";
            this.ctmEdge.Size = new System.Drawing.Size(98, 22);
            this.ctmEdge.Text = "端部";
            // 
            // ctmOpen
            // 
            this.ctmOpen.Name = "ctmOpen";
            this.ctmOpen.Size = new System.Drawing.Size(98, 22);
            this.ctmOpen.Text = "開口";
            // 
            // err
            // 
            this.err.ContainerControl = this;
            // 
            // sts
            // 
            this.sts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sl});
            this.sts.Location = new System.Drawing.Point(0, 169);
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
            // txtBasePointY
            // 
            this.txtBasePointY.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtBasePointY.Location = new System.Drawing.Point(135, 110);
            this.txtBasePointY.Name = "txtBasePointY";
            this.txtBasePointY.Size = new System.Drawing.Size(60, 19);
            this.txtBasePointY.TabIndex = 37;
            this.txtBasePointY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblStb
            // 
            this.lblStb.Location = new System.Drawing.Point(205, 35);
            this.lblStb.Name = "lblStb";
            this.lblStb.Size = new System.Drawing.Size(35, 20);
            this.lblStb.TabIndex = 46;
            this.lblStb.Text = "STB:";
            this.lblStb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtStb
            // 
            this.txtStb.Location = new System.Drawing.Point(205, 55);
            this.txtStb.Multiline = true;
            this.txtStb.Name = "txtStb";
            this.txtStb.ReadOnly = true;
            this.txtStb.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtStb.Size = new System.Drawing.Size(190, 75);
            this.txtStb.TabIndex = 48;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdate.Location = new System.Drawing.Point(335, 140);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(60, 25);
            this.btnUpdate.TabIndex = 42;
            this.btnUpdate.Text = "更新";
            this.btnUpdate.UseVisualStyleBackColor = true;
            // 
            // txtBasePointX
            // 
            this.txtBasePointX.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtBasePointX.Location = new System.Drawing.Point(70, 110);
            this.txtBasePointX.Name = "txtBasePointX";
            this.txtBasePointX.Size = new System.Drawing.Size(60, 19);
            this.txtBasePointX.TabIndex = 36;
            this.txtBasePointX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblBasePoint
            // 
            this.lblBasePoint.Location = new System.Drawing.Point(10, 110);
            this.lblBasePoint.Name = "lblBasePoint";
            this.lblBasePoint.Size = new System.Drawing.Size(60, 20);
            this.lblBasePoint.TabIndex = 53;
            this.lblBasePoint.Text = "配筋基点:";
            this.lblBasePoint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtLevel
            // 
            this.txtLevel.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtLevel.Location = new System.Drawing.Point(155, 85);
            this.txtLevel.Name = "txtLevel";
            this.txtLevel.Size = new System.Drawing.Size(40, 19);
            this.txtLevel.TabIndex = 33;
            this.txtLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblLevelPlus
            // 
            this.lblLevelPlus.Location = new System.Drawing.Point(130, 85);
            this.lblLevelPlus.Name = "lblLevelPlus";
            this.lblLevelPlus.Size = new System.Drawing.Size(25, 20);
            this.lblLevelPlus.TabIndex = 51;
            this.lblLevelPlus.Text = "F＋";
            this.lblLevelPlus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboLevel
            // 
            this.cboLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLevel.FormattingEnabled = true;
            this.cboLevel.Items.AddRange(new object[] {
            "大梁",
            "小梁"});
            this.cboLevel.Location = new System.Drawing.Point(70, 85);
            this.cboLevel.Name = "cboLevel";
            this.cboLevel.Size = new System.Drawing.Size(60, 20);
            this.cboLevel.TabIndex = 32;
            // 
            // lblLevel
            // 
            this.lblLevel.Location = new System.Drawing.Point(10, 85);
            this.lblLevel.Name = "lblLevel";
            this.lblLevel.Size = new System.Drawing.Size(60, 20);
            this.lblLevel.TabIndex = 49;
            this.lblLevel.Text = "ﾚﾍﾞﾙ:";
            this.lblLevel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboDirection
            // 
            this.cboDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDirection.FormattingEnabled = true;
            this.cboDirection.Items.AddRange(new object[] {
            "水平",
            "垂直"});
            this.cboDirection.Location = new System.Drawing.Point(70, 60);
            this.cboDirection.Name = "cboDirection";
            this.cboDirection.Size = new System.Drawing.Size(60, 20);
            this.cboDirection.TabIndex = 31;
            // 
            // lblDirection
            // 
            this.lblDirection.Location = new System.Drawing.Point(10, 60);
            this.lblDirection.Name = "lblDirection";
            this.lblDirection.Size = new System.Drawing.Size(60, 20);
            this.lblDirection.TabIndex = 47;
            this.lblDirection.Text = "短辺方向:";
            this.lblDirection.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnCode
            // 
            this.btnCode.Location = new System.Drawing.Point(130, 35);
            this.btnCode.Name = "btnCode";
            this.btnCode.Size = new System.Drawing.Size(25, 20);
            this.btnCode.TabIndex = 30;
            this.btnCode.Text = "…";
            this.btnCode.UseVisualStyleBackColor = true;
            // 
            // cboCode
            // 
            this.cboCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCode.FormattingEnabled = true;
            this.cboCode.Location = new System.Drawing.Point(70, 35);
            this.cboCode.Name = "cboCode";
            this.cboCode.Size = new System.Drawing.Size(60, 20);
            this.cboCode.TabIndex = 29;
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(10, 35);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(60, 20);
            this.lblCode.TabIndex = 45;
            this.lblCode.Text = "符号:";
            this.lblCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtLocation
            // 
            this.txtLocation.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtLocation.Location = new System.Drawing.Point(70, 10);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.ReadOnly = true;
            this.txtLocation.Size = new System.Drawing.Size(325, 19);
            this.txtLocation.TabIndex = 43;
            // 
            // lblLocation
            // 
            this.lblLocation.Location = new System.Drawing.Point(10, 10);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(60, 20);
            this.lblLocation.TabIndex = 44;
            this.lblLocation.Text = "配置:";
            this.lblLocation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkIsLeftBase
            // 
            this.chkIsLeftBase.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkIsLeftBase.Location = new System.Drawing.Point(130, 62);
            this.chkIsLeftBase.Name = "chkIsLeftBase";
            this.chkIsLeftBase.Size = new System.Drawing.Size(70, 20);
            this.chkIsLeftBase.TabIndex = 56;
            this.chkIsLeftBase.Text = "左支点:";
            this.chkIsLeftBase.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkIsLeftBase.UseVisualStyleBackColor = true;
            // 
            // frmSlab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(404, 191);
            this.Controls.Add(this.chkIsLeftBase);
            this.Controls.Add(this.txtBasePointY);
            this.Controls.Add(this.lblStb);
            this.Controls.Add(this.txtStb);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.txtBasePointX);
            this.Controls.Add(this.lblBasePoint);
            this.Controls.Add(this.txtLevel);
            this.Controls.Add(this.lblLevelPlus);
            this.Controls.Add(this.cboLevel);
            this.Controls.Add(this.lblLevel);
            this.Controls.Add(this.cboDirection);
            this.Controls.Add(this.lblDirection);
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
            this.Name = "frmSlab";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSlab_FormClosed);
            this.Load += new System.EventHandler(this.frmSlab_Load);
            this.ctm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.err)).EndInit();
            this.sts.ResumeLayout(false);
            this.sts.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip ctm;
        private System.Windows.Forms.ToolStripMenuItem ctmSection;
        private System.Windows.Forms.ToolStripMenuItem ctmFix;
        private System.Windows.Forms.ToolStripMenuItem ctmEdge;
        private System.Windows.Forms.ToolStripMenuItem ctmOpen;
        private System.Windows.Forms.ErrorProvider err;
        private System.Windows.Forms.StatusStrip sts;
        private System.Windows.Forms.ToolStripStatusLabel sl;
        private System.Windows.Forms.TextBox txtBasePointY;
        private System.Windows.Forms.Label lblStb;
        private System.Windows.Forms.TextBox txtStb;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.TextBox txtBasePointX;
        private System.Windows.Forms.Label lblBasePoint;
        private System.Windows.Forms.TextBox txtLevel;
        private System.Windows.Forms.Label lblLevelPlus;
        private System.Windows.Forms.ComboBox cboLevel;
        private System.Windows.Forms.Label lblLevel;
        private System.Windows.Forms.ComboBox cboDirection;
        private System.Windows.Forms.Label lblDirection;
        private System.Windows.Forms.Button btnCode;
        private System.Windows.Forms.ComboBox cboCode;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.TextBox txtLocation;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.CheckBox chkIsLeftBase;
    }
}
