/*
 * Shows a heading and a read-only, scrolling block of messages in a resizable frmDialog. The
 * caller fills Prompt and Message and may rename OK or hide Cancel. Because Check is not
 * overridden, either button just closes the form.
 */
using System;
using System.Windows.Forms;

namespace RcDesigner
{
    /// <summary>
    /// ﾒｯｾｰｼﾞ表示ﾌｫｰﾑクラス(入力の不備、一括配置の結果、読込情報などの一覧)
    /// </summary>
    /// <remarks>Shown modal or modeless; both buttons only close it.</remarks>
    public class frmMessage : frmDialog
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmMessage()
        {
            InitializeComponent();
        }

        #endregion

        #region プロパティ

        /// <summary>見出しを設定する</summary>
        public string Prompt { set { lblPrompt.Text = value; } }

        /// <summary>ﾒｯｾｰｼﾞを設定する</summary>
        public string Message { set { txtMessage.Text = value; } }

        /// <summary>OKﾎﾞﾀﾝの表示文字を設定する</summary>
        public string OkButtonText { set { btnOk.Text = value; } }

        /// <summary>ｷｬﾝｾﾙﾎﾞﾀﾝを表示するかを設定する</summary>
        public bool ShowCancelButton { set { btnCancel.Visible = value; } }

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        private Label lblPrompt;
        /// <summary>
        /// Anchored on all four sides, so it grows with the sizable form while the buttons keep to
        /// the bottom right.
        /// </summary>
        private TextBox txtMessage;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblPrompt = FormLayout.Add(this, new Label(), "lblPrompt", "", 10, 10, 400, null);
            this.txtMessage = FormLayout.Add(this, new TextBox(), "txtMessage", "", 10, 35, 400, null);
            this.txtMessage.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.txtMessage.Multiline = true;
            this.txtMessage.Height = 200;
            this.txtMessage.ReadOnly = true;
            this.txtMessage.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtMessage.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMessage.WordWrap = false;
            // 
            // frmMessage
            // 
            this.ClientSize = new System.Drawing.Size(420, 280);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Text = "ﾒｯｾｰｼﾞ";
            this.Name = "frmMessage";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
