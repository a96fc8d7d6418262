/*
 * Lets the user enter the text, angle and font for a string to be placed on a drawing, and hands
 * them back through DrawingText, DrawingAngle and DrawingFont after the dialog closes. The
 * constructor fills the angle box and a default font. btnFont_Click replaces the font through
 * SetFont, which keeps m_Font and the lblFont caption in step. Check overrides the base dialog's
 * input check.
 */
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
        private Font m_Font = null;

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
            // Going through SetFont here means lblFont shows the default font and m_Font is never
            // null.
            SetFont(new Font("ＭＳ ゴシック", 9F));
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
            using (FontDialog fd = new FontDialog())
            {
                // The dialog opens on the current font; only OK replaces it, so a cancelled dialog
                // keeps the previous choice.
                fd.Font = m_Font;
                if (fd.ShowDialog() == DialogResult.OK) SetFont(fd.Font);
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// ﾌｫﾝﾄを設定して表示する
        /// </summary>
        private void SetFont(Font font)
        {
            m_Font = font;
            // For the default font the caption reads "ＭＳ ゴシック 9pt".
            lblFont.Text = font.Name + " " + font.SizeInPoints.ToString() + "pt";
        }

        /// <summary>
        /// 入力をﾁｪｯｸする
        /// </summary>
        protected override bool Check()
        {
            bool b = CheckNumeric(txtAngle, false);
            // The angle check runs before the empty-text test, so both fields can be marked in one
            // pass.
            if (txtText.Text == string.Empty) { b = false; err.SetError(txtText, "入力して下さい。"); }
            return b;
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        private TextBox txtText;
        private TextBox txtAngle;
        private Label lblFont;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            FormLayout.Add(this, new Label(), "lblText", "ﾃｷｽﾄ:", 10, 10, 60, null);
            this.txtText = FormLayout.Add(this, new TextBox(), "txtText", "", 70, 10, 230, null);
            this.txtText.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            FormLayout.Add(this, new Label(), "lblAngle", "角度:", 10, 35, 60, null);
            this.txtAngle = FormLayout.Add(this, new TextBox(), "txtAngle", "", 70, 35, 50, null);
            Button btnFont = FormLayout.Add(this, new Button(), "btnFont", "ﾌｫﾝﾄ", 10, 60, 60, null);
            btnFont.Height = 25;
            btnFont.Click += new System.EventHandler(this.btnFont_Click);
            this.lblFont = FormLayout.Add(this, new Label(), "lblFont", "", 75, 60, 225, null);
            // 
            // frmText
            // 
            this.ClientSize = new System.Drawing.Size(310, 125);
            this.Text = "ﾃｷｽﾄ入力";
            this.Name = "frmText";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
