using System;
using System.Drawing;
using System.Windows.Forms;

namespace RcDesigner
{
    /// <summary>
    /// 通り芯作成ﾌｫｰﾑクラス(X・Y方向のﾋﾟｯﾁと本数から通り芯を作る)
    /// </summary>
    public class frmGenerateBaseLines : frmDialog
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="rcd">Rcdｵﾌﾞｼﾞｪｸﾄ(通り芯の作成には使わない)</param>
        public frmGenerateBaseLines(Rcd rcd)
        {
            InitializeComponent();
        }

        #endregion

        #region プロパティ

        /// <summary>X方向のﾋﾟｯﾁを取得する</summary>
        public float XPitch { get { return Convert.ToSingle(txtXPitch.Text); } }

        /// <summary>Y方向のﾋﾟｯﾁを取得する</summary>
        public float YPitch { get { return Convert.ToSingle(txtYPitch.Text); } }

        /// <summary>X方向の通り芯名称(X1、X2…)を取得する</summary>
        public string[] XNameArray { get { return GetNameArray("X", (int)nudXCount.Value); } }

        /// <summary>Y方向の通り芯名称(Y1、Y2…)を取得する</summary>
        public string[] YNameArray { get { return GetNameArray("Y", (int)nudYCount.Value); } }

        #endregion

        #region メソッド

        /// <summary>
        /// 通り芯名称の配列を作成する
        /// </summary>
        /// <param name="prefix">頭文字</param>
        /// <param name="count">本数</param>
        private static string[] GetNameArray(string prefix, int count)
        {
            string[] names = new string[count];
            for (int i = 0; i < count; i++) names[i] = prefix + (i + 1).ToString();
            return names;
        }

        /// <summary>
        /// 入力をﾁｪｯｸする
        /// </summary>
        protected override bool Check()
        {
            return CheckNumeric(txtXPitch, true) & CheckNumeric(txtYPitch, true);
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        private Label lblPitch;
        private Label lblCount;
        private Label lblX;
        private TextBox txtXPitch;
        private NumericUpDown nudXCount;
        private Label lblY;
        private TextBox txtYPitch;
        private NumericUpDown nudYCount;

        private void InitializeComponent()
        {
            this.lblPitch = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.lblX = new System.Windows.Forms.Label();
            this.txtXPitch = new System.Windows.Forms.TextBox();
            this.nudXCount = new System.Windows.Forms.NumericUpDown();
            this.lblY = new System.Windows.Forms.Label();
            this.txtYPitch = new System.Windows.Forms.TextBox();
            this.nudYCount = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nudXCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudYCount)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPitch
            // 
            this.lblPitch.Location = new System.Drawing.Point(70, 10);
            this.lblPitch.Name = "lblPitch";
            this.lblPitch.Size = new System.Drawing.Size(80, 20);
            this.lblPitch.TabIndex = 0;
            this.lblPitch.Text = "ﾋﾟｯﾁ(mm)";
            this.lblPitch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCount
            // 
            this.lblCount.Location = new System.Drawing.Point(155, 10);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(60, 20);
            this.lblCount.TabIndex = 1;
            this.lblCount.Text = "本数";
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblX
            // 
            this.lblX.Location = new System.Drawing.Point(10, 35);
            this.lblX.Name = "lblX";
            this.lblX.Size = new System.Drawing.Size(60, 20);
            this.lblX.TabIndex = 2;
            this.lblX.Text = "X方向:";
            this.lblX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtXPitch
            // 
            this.txtXPitch.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtXPitch.Location = new System.Drawing.Point(70, 35);
            this.txtXPitch.Name = "txtXPitch";
            this.txtXPitch.Size = new System.Drawing.Size(80, 19);
            this.txtXPitch.TabIndex = 3;
            this.txtXPitch.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nudXCount
            // 
            this.nudXCount.Location = new System.Drawing.Point(155, 35);
            this.nudXCount.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.nudXCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudXCount.Name = "nudXCount";
            this.nudXCount.Size = new System.Drawing.Size(60, 19);
            this.nudXCount.TabIndex = 4;
            this.nudXCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudXCount.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // lblY
            // 
            this.lblY.Location = new System.Drawing.Point(10, 60);
            this.lblY.Name = "lblY";
            this.lblY.Size = new System.Drawing.Size(60, 20);
            this.lblY.TabIndex = 5;
            this.lblY.Text = "Y方向:";
            this.lblY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtYPitch
            // 
            this.txtYPitch.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtYPitch.Location = new System.Drawing.Point(70, 60);
            this.txtYPitch.Name = "txtYPitch";
            this.txtYPitch.Size = new System.Drawing.Size(80, 19);
            this.txtYPitch.TabIndex = 6;
            this.txtYPitch.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nudYCount
            // 
            this.nudYCount.Location = new System.Drawing.Point(155, 60);
            this.nudYCount.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.nudYCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudYCount.Name = "nudYCount";
            this.nudYCount.Size = new System.Drawing.Size(60, 19);
            this.nudYCount.TabIndex = 7;
            this.nudYCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudYCount.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // frmGenerateBaseLines
            // 
            this.ClientSize = new System.Drawing.Size(225, 125);
            this.Controls.Add(this.lblPitch);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.lblX);
            this.Controls.Add(this.txtXPitch);
            this.Controls.Add(this.nudXCount);
            this.Controls.Add(this.lblY);
            this.Controls.Add(this.txtYPitch);
            this.Controls.Add(this.nudYCount);
            this.Name = "frmGenerateBaseLines";
            this.Text = "通り芯作成";
            ((System.ComponentModel.ISupportInitialize)(this.nudXCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudYCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
