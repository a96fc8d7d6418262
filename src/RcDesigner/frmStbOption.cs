using System;
using System.Drawing;
using System.Windows.Forms;

namespace RcDesigner
{
    /// <summary>
    /// ST-Bridge読込ｵﾌﾟｼｮﾝﾌｫｰﾑクラス(接合部の補正と定着の設定)
    /// </summary>
    /// <remarks>
    /// The callers read the options after the dialog closes whatever was pressed, so it has only
    /// an OK button.
    /// </remarks>
    public class frmStbOption : frmDialog
    {
        #region フィールド

        /// <summary>Rcdｵﾌﾞｼﾞｪｸﾄ</summary>
        private Rcd m_Rcd = null;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="rcd">Rcdｵﾌﾞｼﾞｪｸﾄ</param>
        public frmStbOption(Rcd rcd)
        {
            InitializeComponent();

            m_Rcd = rcd;
            // The file used last time is offered first.
            txtFixFileName.Text = rcd.RecentFixFile;
        }

        #endregion

        #region プロパティ

        /// <summary>接合部を補正するかを取得する</summary>
        public bool NormalizeJoint { get { return chkNormalizeJoint.Checked; } }

        /// <summary>定着を設定するかを取得する</summary>
        public bool SetFix { get { return chkSetFix.Checked; } }

        /// <summary>定着ﾌｧｲﾙ名を取得する</summary>
        public string FixFileName { get { return txtFixFileName.Text; } }

        #endregion

        #region イベント

        /// <summary>
        /// 参照ﾎﾞﾀﾝｸﾘｯｸ時に発生します。
        /// </summary>
        private void btnFixFileName_Click(object sender, EventArgs e)
        {
            frmSetFix.SelectFixFile(m_Rcd, txtFixFileName);
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 入力をﾁｪｯｸする(定着を設定する場合は定着ﾌｧｲﾙを記憶する)
        /// </summary>
        protected override bool Check()
        {
            if (chkSetFix.Checked) m_Rcd.RecentFixFile = txtFixFileName.Text;
            return true;
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        private CheckBox chkNormalizeJoint;
        private CheckBox chkSetFix;
        private TextBox txtFixFileName;
        private Button btnFixFileName;

        private void InitializeComponent()
        {
            this.chkNormalizeJoint = new System.Windows.Forms.CheckBox();
            this.chkSetFix = new System.Windows.Forms.CheckBox();
            this.txtFixFileName = new System.Windows.Forms.TextBox();
            this.btnFixFileName = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkNormalizeJoint
            // 
            this.chkNormalizeJoint.Checked = true;
            this.chkNormalizeJoint.Location = new System.Drawing.Point(10, 10);
            this.chkNormalizeJoint.Name = "chkNormalizeJoint";
            this.chkNormalizeJoint.Size = new System.Drawing.Size(340, 20);
            this.chkNormalizeJoint.TabIndex = 0;
            this.chkNormalizeJoint.Text = "部材の接合部(ﾚﾍﾞﾙ・端部)を補正する";
            this.chkNormalizeJoint.UseVisualStyleBackColor = true;
            // 
            // chkSetFix
            // 
            this.chkSetFix.Location = new System.Drawing.Point(10, 35);
            this.chkSetFix.Name = "chkSetFix";
            this.chkSetFix.Size = new System.Drawing.Size(340, 20);
            this.chkSetFix.TabIndex = 1;
            this.chkSetFix.Text = "定着を設定する";
            this.chkSetFix.UseVisualStyleBackColor = true;
            // 
            // txtFixFileName
            // 
            this.txtFixFileName.Location = new System.Drawing.Point(30, 60);
            this.txtFixFileName.Name = "txtFixFileName";
            this.txtFixFileName.Size = new System.Drawing.Size(270, 19);
            this.txtFixFileName.TabIndex = 2;
            // 
            // btnFixFileName
            // 
            this.btnFixFileName.Location = new System.Drawing.Point(305, 58);
            this.btnFixFileName.Name = "btnFixFileName";
            this.btnFixFileName.Size = new System.Drawing.Size(45, 23);
            this.btnFixFileName.TabIndex = 3;
            this.btnFixFileName.Text = "参照";
            this.btnFixFileName.UseVisualStyleBackColor = true;
            this.btnFixFileName.Click += new System.EventHandler(this.btnFixFileName_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Visible = false;
            // 
            // frmStbOption
            // 
            this.ClientSize = new System.Drawing.Size(360, 125);
            this.Controls.Add(this.chkNormalizeJoint);
            this.Controls.Add(this.chkSetFix);
            this.Controls.Add(this.txtFixFileName);
            this.Controls.Add(this.btnFixFileName);
            this.Name = "frmStbOption";
            this.Text = "ST-Bridge読込ｵﾌﾟｼｮﾝ";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
