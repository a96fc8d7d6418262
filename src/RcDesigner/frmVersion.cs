/*
 * Shows the application's product name and version in a dialog derived from frmDialog, with the
 * base class's cancel button hidden.
 */
using System;
using System.Windows.Forms;

namespace RcDesigner
{
    /// <summary>
    /// ﾊﾞｰｼﾞｮﾝ情報ﾌｫｰﾑクラス
    /// </summary>
    public class frmVersion : frmDialog
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmVersion()
        {
            InitializeComponent();

            this.Text = Application.ProductName + "：ﾊﾞｰｼﾞｮﾝ情報";
            // The product name and version come from Application.
            lblProduct.Text = Application.ProductName + "  Ver." + Application.ProductVersion;
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        private Label lblProduct;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblProduct = FormLayout.Add(this, new Label(), "lblProduct", "", 10, 15, 260, null);
            this.lblProduct.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.Visible = false;
            // 
            // frmVersion
            // 
            this.ClientSize = new System.Drawing.Size(280, 85);
            this.Name = "frmVersion";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
