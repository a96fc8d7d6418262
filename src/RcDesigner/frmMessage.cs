using System;
using System.Drawing;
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
        private TextBox txtMessage;

        private void InitializeComponent()
        {
            this.lblPrompt = new System.Windows.Forms.Label();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblPrompt
            // 
            this.lblPrompt.Location = new System.Drawing.Point(10, 10);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(400, 20);
            this.lblPrompt.TabIndex = 0;
            // 
            // txtMessage
            // 
            this.txtMessage.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.txtMessage.Location = new System.Drawing.Point(10, 35);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ReadOnly = true;
            this.txtMessage.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtMessage.Size = new System.Drawing.Size(400, 200);
            this.txtMessage.TabIndex = 1;
            this.txtMessage.WordWrap = false;
            // 
            // frmMessage
            // 
            this.ClientSize = new System.Drawing.Size(420, 280);
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(this.txtMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "frmMessage";
            this.Text = "ﾒｯｾｰｼﾞ";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
