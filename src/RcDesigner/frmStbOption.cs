/*
 * Dialog for ST-Bridge import options: whether to correct member joints and whether to set
 * anchorage from a file, whose path starts from Rcd.RecentFixFile. The browse button reuses
 * frmSetFix.SelectFixFile. Check always returns true and stores the path in RecentFixFile only
 * when 定着を設定する is checked.
 */
using System;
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
            // The path is stored as typed, with no test that the file exists.
            if (chkSetFix.Checked) m_Rcd.RecentFixFile = txtFixFileName.Text;
            return true;
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        private CheckBox chkNormalizeJoint;
        private CheckBox chkSetFix;
        private TextBox txtFixFileName;

        /// <summary>
        /// chkNormalizeJoint starts checked, while chkSetFix keeps the CheckBox default of
        /// unchecked; the file box and browse button sit indented below it.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.chkNormalizeJoint = FormLayout.Add(this, new CheckBox(), "chkNormalizeJoint", "部材の接合部(ﾚﾍﾞﾙ・端部)を補正する", 10, 10, 340, null);
            this.chkNormalizeJoint.Checked = true;
            this.chkSetFix = FormLayout.Add(this, new CheckBox(), "chkSetFix", "定着を設定する", 10, 35, 340, null);
            this.txtFixFileName = FormLayout.Add(this, new TextBox(), "txtFixFileName", "", 30, 60, 270, null);
            this.txtFixFileName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            Button btnFixFileName = FormLayout.Add(this, new Button(), "btnFixFileName", "参照", 305, 60, 45, null);
            btnFixFileName.Height = 25;
            btnFixFileName.Click += new System.EventHandler(this.btnFixFileName_Click);
            this.btnCancel.Visible = false;
            // 
            // frmStbOption
            // 
            this.ClientSize = new System.Drawing.Size(360, 125);
            this.Text = "ST-Bridge読込ｵﾌﾟｼｮﾝ";
            this.Name = "frmStbOption";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
