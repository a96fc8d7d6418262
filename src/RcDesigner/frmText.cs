using System;
using System.Drawing;
using System.Windows.Forms;

namespace RcDesigner
{
    /// <summary>
    /// ﾃｷｽﾄ入力ﾌｫｰﾑクラス(図面に配置する文字列、角度、ﾌｫﾝﾄ)
    /// </summary>
    public class frmText : frmDialog
    {
        #region フィールド

        /// <summary>ﾌｫﾝﾄ</summary>
        private Font m_Font = new Font("ＭＳ ゴシック", 9F);

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="angle0">角度の初期値(度)</param>
        public frmText(float angle0)
        {
            InitializeComponent();

            txtAngle.Text = angle0.ToString();
            lblFont.Text = m_Font.Name + " " + m_Font.SizeInPoints.ToString() + "pt";
        }

        #endregion

        #region プロパティ

        /// <summary>文字列を取得する</summary>
        public string DrawingText { get { return txtText.Text; } }

        /// <summary>角度(度)を取得する</summary>
        public float DrawingAngle { get { return Convert.ToSingle(txtAngle.Text); } }

        /// <summary>ﾌｫﾝﾄを取得する</summary>
        public Font DrawingFont { get { return m_Font; } }

        #endregion

        #region イベント

        /// <summary>
        /// ﾌｫﾝﾄﾎﾞﾀﾝｸﾘｯｸ時に発生します。
        /// </summary>
        private void btnFont_Click(object sender, EventArgs e)
        {
            fd.Font = m_Font;
            if (fd.ShowDialog() == DialogResult.OK)
            {
                m_Font = fd.Font;
                lblFont.Text = m_Font.Name + " " + m_Font.SizeInPoints.ToString() + "pt";
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 入力をﾁｪｯｸする
        /// </summary>
        protected override bool Check()
        {
            bool b = CheckNumeric(txtAngle, false);
            if (txtText.Text == string.Empty) { b = false; err.SetError(txtText, "入力して下さい。"); }
            return b;
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        private FontDialog fd;
        private Label lblText;
        private TextBox txtText;
        private Label lblAngle;
        private TextBox txtAngle;
        private Button btnFont;
        private Label lblFont;

        private void InitializeComponent()
        {
            this.fd = new System.Windows.Forms.FontDialog();
            this.lblText = new System.Windows.Forms.Label();
            this.txtText = new System.Windows.Forms.TextBox();
            this.lblAngle = new System.Windows.Forms.Label();
            this.txtAngle = new System.Windows.Forms.TextBox();
            this.btnFont = new System.Windows.Forms.Button();
            this.lblFont = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.Location = new System.Drawing.Point(10, 10);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(60, 20);
            this.lblText.TabIndex = 0;
            this.lblText.Text = "ﾃｷｽﾄ:";
            this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtText
            // 
            this.txtText.Location = new System.Drawing.Point(70, 10);
            this.txtText.Name = "txtText";
            this.txtText.Size = new System.Drawing.Size(230, 19);
            this.txtText.TabIndex = 1;
            // 
            // lblAngle
            // 
            this.lblAngle.Location = new System.Drawing.Point(10, 35);
            this.lblAngle.Name = "lblAngle";
            this.lblAngle.Size = new System.Drawing.Size(60, 20);
            this.lblAngle.TabIndex = 2;
            this.lblAngle.Text = "角度:";
            this.lblAngle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAngle
            // 
            this.txtAngle.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtAngle.Location = new System.Drawing.Point(70, 35);
            this.txtAngle.Name = "txtAngle";
            this.txtAngle.Size = new System.Drawing.Size(50, 19);
            this.txtAngle.TabIndex = 3;
            this.txtAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnFont
            // 
            this.btnFont.Location = new System.Drawing.Point(10, 60);
            this.btnFont.Name = "btnFont";
            this.btnFont.Size = new System.Drawing.Size(60, 25);
            this.btnFont.TabIndex = 4;
            this.btnFont.Text = "ﾌｫﾝﾄ";
            this.btnFont.UseVisualStyleBackColor = true;
            this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
            // 
            // lblFont
            // 
            this.lblFont.Location = new System.Drawing.Point(75, 62);
            this.lblFont.Name = "lblFont";
            this.lblFont.Size = new System.Drawing.Size(225, 20);
            this.lblFont.TabIndex = 5;
            this.lblFont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmText
            // 
            this.ClientSize = new System.Drawing.Size(310, 130);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.txtText);
            this.Controls.Add(this.lblAngle);
            this.Controls.Add(this.txtAngle);
            this.Controls.Add(this.btnFont);
            this.Controls.Add(this.lblFont);
            this.Name = "frmText";
            this.Text = "ﾃｷｽﾄ入力";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
