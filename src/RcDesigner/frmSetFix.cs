/*
 * Dialog for choosing an anchorage file (*.Fix.xml) and the members it applies to (columns, beams,
 * walls, slabs). All four boxes start checked, and the path starts from Rcd.RecentFixFile. Check
 * accepts only an existing file path and writes it back to Rcd.RecentFixFile. The static
 * SelectFixFile browse helper is also used by frmStbOption.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace RcDesigner
{
    /// <summary>
    /// 定着一括設定ﾌｫｰﾑクラス(定着ﾌｧｲﾙと対象部材を選ぶ)
    /// </summary>
    public class frmSetFix : frmDialog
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
        public frmSetFix(Rcd rcd)
        {
            InitializeComponent();

            m_Rcd = rcd;
            // The file used last time is offered first.
            txtFileName.Text = rcd.RecentFixFile;
        }

        #endregion

        #region プロパティ

        /// <summary>定着ﾌｧｲﾙ名を取得する</summary>
        public string FileName { get { return txtFileName.Text; } }

        /// <summary>柱に設定するかを取得する</summary>
        public bool SetColumn { get { return chkColumn.Checked; } }

        /// <summary>梁に設定するかを取得する</summary>
        public bool SetBeam { get { return chkBeam.Checked; } }

        /// <summary>壁に設定するかを取得する</summary>
        public bool SetWall { get { return chkWall.Checked; } }

        /// <summary>ｽﾗﾌﾞに設定するかを取得する</summary>
        public bool SetSlab { get { return chkSlab.Checked; } }

        #endregion

        #region メソッド

        /// <summary>
        /// 入力をﾁｪｯｸする(通った場合は定着ﾌｧｲﾙを記憶する)
        /// </summary>
        protected override bool Check()
        {
            // A blank or nonexistent path sets an error on the text box through the error provider
            // and returns false, so the path is not stored.
            if (!File.Exists(txtFileName.Text))
            {
                err.SetError(txtFileName, "定着ﾌｧｲﾙを選択して下さい。");
                return false;
            }
            // The file is offered again the next time (Config.xml keeps it).
            m_Rcd.RecentFixFile = txtFileName.Text;
            return true;
        }

        /// <summary>
        /// 定着ﾌｧｲﾙを選択してﾃｷｽﾄﾎﾞｯｸｽに入れる
        /// </summary>
        /// <param name="rcd">Rcdｵﾌﾞｼﾞｪｸﾄ</param>
        /// <param name="txt">ﾌｧｲﾙ名のﾃｷｽﾄﾎﾞｯｸｽ</param>
        internal static void SelectFixFile(Rcd rcd, TextBox txt)
        {
            // using disposes the dialog. The job folder is the starting folder only if it exists,
            // and Cancel leaves the text box unchanged.
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "定着ﾌｧｲﾙ (*.Fix.xml)|*.Fix.xml";
                if (Directory.Exists(rcd.JobFolder)) ofd.InitialDirectory = rcd.JobFolder;
                if (ofd.ShowDialog() == DialogResult.OK) txt.Text = ofd.FileName;
            }
        }

        #endregion

        #region イベント

        /// <summary>
        /// 参照ﾎﾞﾀﾝｸﾘｯｸ時に発生します。
        /// </summary>
        private void btnFileName_Click(object sender, EventArgs e)
        {
            SelectFixFile(m_Rcd, txtFileName);
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        private TextBox txtFileName;
        private CheckBox chkColumn;
        private CheckBox chkBeam;
        private CheckBox chkWall;
        private CheckBox chkSlab;

        /// <summary>
        /// Builds the controls in code: the file label, text box and browse button on one row, with
        /// the four part check boxes below, all set to checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            FormLayout.Add(this, new Label(), "lblFileName", "定着ﾌｧｲﾙ:", 10, 10, 80, null);
            this.txtFileName = FormLayout.Add(this, new TextBox(), "txtFileName", "", 90, 10, 220, null);
            this.txtFileName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            Button btnFileName = FormLayout.Add(this, new Button(), "btnFileName", "参照", 315, 10, 45, null);
            btnFileName.Height = 25;
            btnFileName.Click += new System.EventHandler(this.btnFileName_Click);
            this.chkColumn = FormLayout.Add(this, new CheckBox(), "chkColumn", "柱", 20, 40, 60, null);
            this.chkBeam = FormLayout.Add(this, new CheckBox(), "chkBeam", "梁", 90, 40, 60, null);
            this.chkWall = FormLayout.Add(this, new CheckBox(), "chkWall", "壁", 160, 40, 60, null);
            this.chkSlab = FormLayout.Add(this, new CheckBox(), "chkSlab", "ｽﾗﾌﾞ", 230, 40, 60, null);
            foreach (CheckBox chk in new CheckBox[] { chkColumn, chkBeam, chkWall, chkSlab }) chk.Checked = true;
            // 
            // frmSetFix
            // 
            this.ClientSize = new System.Drawing.Size(370, 105);
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "定着一括設定";
            this.Name = "frmSetFix";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
