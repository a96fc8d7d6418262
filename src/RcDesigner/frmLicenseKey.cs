using System;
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

        private TextBox txtSerialCode;
        private TextBox txtLicenseKey;
        private Label lblResult;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            FormLayout.Add(this, new Label(), "lblPrompt", "ｼﾘｱﾙｺｰﾄﾞに対して発行されたﾗｲｾﾝｽｷｰを入力して下さい。", 10, 10, 340, null);
            FormLayout.Add(this, new Label(), "lblSerialCode", "ｼﾘｱﾙｺｰﾄﾞ:", 10, 40, 90, null);
            this.txtSerialCode = FormLayout.Add(this, new TextBox(), "txtSerialCode", "", 100, 40, 250, null);
            this.txtSerialCode.ReadOnly = true;
            FormLayout.Add(this, new Label(), "lblLicenseKey", "ﾗｲｾﾝｽｷｰ:", 10, 65, 90, null);
            this.txtLicenseKey = FormLayout.Add(this, new TextBox(), "txtLicenseKey", "", 100, 65, 250, null);
            foreach (TextBox txt in new TextBox[] { txtSerialCode, txtLicenseKey }) txt.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.lblResult = FormLayout.Add(this, new Label(), "lblResult", "", 10, 90, 340, null);
            this.lblResult.ForeColor = System.Drawing.Color.Red;
            this.btnCancel.Text = "終了";
            // 
            // frmLicenseKey
            // 
            this.ClientSize = new System.Drawing.Size(360, 150);
            this.ShowInTaskbar = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Name = "frmLicenseKey";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
