using System;
using System.Drawing;
using System.Windows.Forms;

namespace RcDesigner
{
    /// <summary>
    /// ﾗｲｾﾝｽｷｰ入力ﾌｫｰﾑクラス
    /// </summary>
    /// <remarks>
    /// Shows the serial code, takes a key and checks it with SYRALIO.LicenseKey. A refused or
    /// expired key is reported in lblResult and the dialog stays open; only a key that passes is
    /// saved to Setup.xml and closes it with Cancel false.
    /// </remarks>
    public class frmLicenseKey : frmDialog
    {
        #region フィールド

        /// <summary>有効期限</summary>
        private DateTime m_ExpirationDate = new DateTime(2000, 1, 1);

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmLicenseKey()
        {
            InitializeComponent();

            this.Text = Application.ProductName + "：ﾗｲｾﾝｽｷｰ";
        }

        #endregion

        #region プロパティ

        /// <summary>有効期限を取得する(OKの場合のみ有効)</summary>
        public DateTime ExpirationDate { get { return m_ExpirationDate; } }

        /// <summary>ｼﾘｱﾙｺｰﾄﾞを設定する</summary>
        public string SerialCode { set { txtSerialCode.Text = value; } }

        /// <summary>
        /// 起動後(ﾒﾆｭｰから)開かれたかを設定する
        /// </summary>
        /// <remarks>At start-up, cancelling ends the program, so the button says so.</remarks>
        public bool Launched { set { btnCancel.Text = value ? "ｷｬﾝｾﾙ" : "終了"; } }

        #endregion

        #region メソッド

        /// <summary>
        /// ﾗｲｾﾝｽｷｰをﾁｪｯｸする(通った場合はSetup.xmlに保存する)
        /// </summary>
        protected override bool Check()
        {
            string key = txtLicenseKey.Text.Trim();

            var licenseKey = new SYRALIO.LicenseKey();
            licenseKey.OfflineCode = Rcd.OfflineCode;
            licenseKey.ProductsCode = Rcd.ProductsCode;
            licenseKey.Shift = Rcd.Shift;
            licenseKey.SerialCode = txtSerialCode.Text;

            if (!licenseKey.CheckKey(key))
            {
                lblResult.Text = "ﾗｲｾﾝｽｷｰが正しくありません。";
                return false;
            }
            // As at start-up, a key stays valid through its whole expiry day.
            if (DateTime.Today > licenseKey.ExpirationDate)
            {
                lblResult.Text = "ﾗｲｾﾝｽｷｰ有効期限 " + licenseKey.ExpirationDate.ToString("yyyy/MM/dd") + " を過ぎています。";
                return false;
            }

            Rcd.LicenseKey = key;
            Rcd.WriteSetup();
            m_ExpirationDate = licenseKey.ExpirationDate;
            return true;
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        private Label lblPrompt;
        private Label lblSerialCode;
        private TextBox txtSerialCode;
        private Label lblLicenseKey;
        private TextBox txtLicenseKey;
        private Label lblResult;

        private void InitializeComponent()
        {
            this.lblPrompt = new System.Windows.Forms.Label();
            this.lblSerialCode = new System.Windows.Forms.Label();
            this.txtSerialCode = new System.Windows.Forms.TextBox();
            this.lblLicenseKey = new System.Windows.Forms.Label();
            this.txtLicenseKey = new System.Windows.Forms.TextBox();
            this.lblResult = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblPrompt
            // 
            this.lblPrompt.Location = new System.Drawing.Point(10, 10);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(340, 30);
            this.lblPrompt.TabIndex = 0;
            this.lblPrompt.Text = "ｼﾘｱﾙｺｰﾄﾞに対して発行されたﾗｲｾﾝｽｷｰを入力して下さい。";
            // 
            // lblSerialCode
            // 
            this.lblSerialCode.Location = new System.Drawing.Point(10, 45);
            this.lblSerialCode.Name = "lblSerialCode";
            this.lblSerialCode.Size = new System.Drawing.Size(90, 20);
            this.lblSerialCode.TabIndex = 1;
            this.lblSerialCode.Text = "ｼﾘｱﾙｺｰﾄﾞ:";
            this.lblSerialCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSerialCode
            // 
            this.txtSerialCode.Location = new System.Drawing.Point(100, 45);
            this.txtSerialCode.Name = "txtSerialCode";
            this.txtSerialCode.ReadOnly = true;
            this.txtSerialCode.Size = new System.Drawing.Size(250, 19);
            this.txtSerialCode.TabIndex = 2;
            // 
            // lblLicenseKey
            // 
            this.lblLicenseKey.Location = new System.Drawing.Point(10, 70);
            this.lblLicenseKey.Name = "lblLicenseKey";
            this.lblLicenseKey.Size = new System.Drawing.Size(90, 20);
            this.lblLicenseKey.TabIndex = 3;
            this.lblLicenseKey.Text = "ﾗｲｾﾝｽｷｰ:";
            this.lblLicenseKey.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtLicenseKey
            // 
            this.txtLicenseKey.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtLicenseKey.Location = new System.Drawing.Point(100, 70);
            this.txtLicenseKey.Name = "txtLicenseKey";
            this.txtLicenseKey.Size = new System.Drawing.Size(250, 19);
            this.txtLicenseKey.TabIndex = 4;
            // 
            // lblResult
            // 
            this.lblResult.ForeColor = System.Drawing.Color.Red;
            this.lblResult.Location = new System.Drawing.Point(10, 95);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(340, 20);
            this.lblResult.TabIndex = 5;
            // 
            // btnCancel
            // 
            this.btnCancel.Text = "終了";
            // 
            // frmLicenseKey
            // 
            this.ClientSize = new System.Drawing.Size(360, 155);
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(this.lblSerialCode);
            this.Controls.Add(this.txtSerialCode);
            this.Controls.Add(this.lblLicenseKey);
            this.Controls.Add(this.txtLicenseKey);
            this.Controls.Add(this.lblResult);
            this.Name = "frmLicenseKey";
            this.ShowInTaskbar = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
