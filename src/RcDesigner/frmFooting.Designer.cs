namespace RcDesigner {
partial class frmFooting
{
	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components = null;
	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFooting));
		this.ctm = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.ctmEdit = new System.Windows.Forms.ToolStripMenuItem();
		this.err = new System.Windows.Forms.ErrorProvider(this.components);
		this.sts = new System.Windows.Forms.StatusStrip();
		this.sl = new System.Windows.Forms.ToolStripStatusLabel();
		this.lblStb = new System.Windows.Forms.Label();
		this.txtStb = new System.Windows.Forms.TextBox();
		this.btnUpdate = new System.Windows.Forms.Button();
		this.txtY = new System.Windows.Forms.TextBox();
		this.txtX = new System.Windows.Forms.TextBox();
		this.lblOffset = new System.Windows.Forms.Label();
		this.txtRotate = new System.Windows.Forms.TextBox();
		this.lblRotate = new System.Windows.Forms.Label();
		this.txtLevel = new System.Windows.Forms.TextBox();
		this.lblLevelPlus = new System.Windows.Forms.Label();
		this.cboLevel = new System.Windows.Forms.ComboBox();
		this.lblLevel = new System.Windows.Forms.Label();
		this.btnCode = new System.Windows.Forms.Button();
		this.cboCode = new System.Windows.Forms.ComboBox();
		this.lblCode = new System.Windows.Forms.Label();
		this.txtLocation = new System.Windows.Forms.TextBox();
		this.lblLocation = new System.Windows.Forms.Label();
		this.ctm.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.err)).BeginInit();
		this.sts.SuspendLayout();
		this.SuspendLayout();
		// 
		// ctm
		// 
		this.ctm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ctmEdit });
		this.ctm.Name = "ctm";
		this.ctm.Size = new System.Drawing.Size(99, 26);
		// 
		// ctmEdit
		// 
		this.ctmEdit.Name = "ctmEdit";
		this.ctmEdit.Size = new System.Drawing.Size(98, 22);
		this.ctmEdit.Text = "編集";
		// 
		// err
		// 
		this.err.ContainerControl = this;
		// 
		// sts
		// 
		this.sts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.sl });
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
		// lblStb
		// 
		this.lblStb.Location = new System.Drawing.Point(205, 35);
		this.lblStb.Name = "lblStb";
		this.lblStb.Size = new System.Drawing.Size(35, 20);
		this.lblStb.TabIndex = 46;
		this.lblStb.Text = "STB:";
		this.lblStb.TextAlign = System.Drawing.ContentAlignment.TopLeft;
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
		// txtY
		// 
		this.txtY.ImeMode = System.Windows.Forms.ImeMode.Disable;
		this.txtY.Location = new System.Drawing.Point(135, 110);
		this.txtY.Name = "txtY";
		this.txtY.Size = new System.Drawing.Size(40, 19);
		this.txtY.TabIndex = 41;
		this.txtY.Text = "0";
		this.txtY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		// 
		// txtX
		// 
		this.txtX.ImeMode = System.Windows.Forms.ImeMode.Disable;
		this.txtX.Location = new System.Drawing.Point(90, 110);
		this.txtX.Name = "txtX";
		this.txtX.Size = new System.Drawing.Size(40, 19);
		this.txtX.TabIndex = 40;
		this.txtX.Text = "0";
		this.txtX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		// 
		// lblOffset
		// 
		this.lblOffset.Location = new System.Drawing.Point(10, 110);
		this.lblOffset.Name = "lblOffset";
		this.lblOffset.Size = new System.Drawing.Size(80, 20);
		this.lblOffset.TabIndex = 55;
		this.lblOffset.Text = "ｵﾌｾｯﾄ(x, y):";
		this.lblOffset.TextAlign = System.Drawing.ContentAlignment.TopLeft;
		// 
		// txtRotate
		// 
		this.txtRotate.ImeMode = System.Windows.Forms.ImeMode.Disable;
		this.txtRotate.Location = new System.Drawing.Point(70, 85);
		this.txtRotate.Name = "txtRotate";
		this.txtRotate.Size = new System.Drawing.Size(60, 19);
		this.txtRotate.TabIndex = 36;
		this.txtRotate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		// 
		// lblRotate
		// 
		this.lblRotate.Location = new System.Drawing.Point(10, 85);
		this.lblRotate.Name = "lblRotate";
		this.lblRotate.Size = new System.Drawing.Size(60, 20);
		this.lblRotate.TabIndex = 53;
		this.lblRotate.Text = "角度(°):";
		this.lblRotate.TextAlign = System.Drawing.ContentAlignment.TopLeft;
		// 
		// txtLevel
		// 
		this.txtLevel.ImeMode = System.Windows.Forms.ImeMode.Disable;
		this.txtLevel.Location = new System.Drawing.Point(155, 60);
		this.txtLevel.Name = "txtLevel";
		this.txtLevel.Size = new System.Drawing.Size(40, 19);
		this.txtLevel.TabIndex = 33;
		this.txtLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		// 
		// lblLevelPlus
		// 
		this.lblLevelPlus.Location = new System.Drawing.Point(130, 60);
		this.lblLevelPlus.Name = "lblLevelPlus";
		this.lblLevelPlus.Size = new System.Drawing.Size(25, 20);
		this.lblLevelPlus.TabIndex = 51;
		this.lblLevelPlus.Text = "F＋";
		this.lblLevelPlus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// cboLevel
		// 
		this.cboLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cboLevel.FormattingEnabled = true;
		this.cboLevel.Items.AddRange(new object[] {
            "大梁",
            "小梁"});
		this.cboLevel.Location = new System.Drawing.Point(70, 60);
		this.cboLevel.Name = "cboLevel";
		this.cboLevel.Size = new System.Drawing.Size(60, 20);
		this.cboLevel.TabIndex = 32;
		// 
		// lblLevel
		// 
		this.lblLevel.Location = new System.Drawing.Point(10, 60);
		this.lblLevel.Name = "lblLevel";
		this.lblLevel.Size = new System.Drawing.Size(60, 20);
		this.lblLevel.TabIndex = 49;
		this.lblLevel.Text = "下端ﾚﾍﾞﾙ:";
		this.lblLevel.TextAlign = System.Drawing.ContentAlignment.TopLeft;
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
		this.lblCode.TextAlign = System.Drawing.ContentAlignment.TopLeft;
		// 
		// txtLocation
		// 
		this.txtLocation.ImeMode = System.Windows.Forms.ImeMode.Disable;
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
		this.lblLocation.TextAlign = System.Drawing.ContentAlignment.TopLeft;
		// 
		// frmFooting
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
		this.ClientSize = new System.Drawing.Size(404, 191);
		this.Controls.Add(this.lblStb);
		this.Controls.Add(this.txtStb);
		this.Controls.Add(this.btnUpdate);
		this.Controls.Add(this.txtY);
		this.Controls.Add(this.txtX);
		this.Controls.Add(this.lblOffset);
		this.Controls.Add(this.txtRotate);
		this.Controls.Add(this.lblRotate);
		this.Controls.Add(this.txtLevel);
		this.Controls.Add(this.lblLevelPlus);
		this.Controls.Add(this.cboLevel);
		this.Controls.Add(this.lblLevel);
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
		this.Name = "frmFooting";
		this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
		this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmFooting_FormClosed);
		this.Load += new System.EventHandler(this.frmFooting_Load);
		this.ctm.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.err)).EndInit();
		this.sts.ResumeLayout(false);
		this.sts.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();

	}
}
}
