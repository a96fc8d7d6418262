using System;
using System.Drawing;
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
            lblProduct.Text = Application.ProductName + "  Ver." + Application.ProductVersion;
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        private Label lblProduct;

        private void InitializeComponent()
        {
            this.lblProduct = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblProduct
            // 
            this.lblProduct.Location = new System.Drawing.Point(10, 15);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(260, 20);
            this.lblProduct.TabIndex = 0;
            this.lblProduct.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCancel
            // 
            this.btnCancel.Visible = false;
            // 
            // frmVersion
            // 
            this.ClientSize = new System.Drawing.Size(280, 85);
            this.Controls.Add(this.lblProduct);
            this.Name = "frmVersion";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
