using System;
using System.Drawing;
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

        private Label lblFileName;
        private TextBox txtFileName;
        private Button btnFileName;
        private CheckBox chkColumn;
        private CheckBox chkBeam;
        private CheckBox chkWall;
        private CheckBox chkSlab;

        private void InitializeComponent()
        {
            this.lblFileName = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.btnFileName = new System.Windows.Forms.Button();
            this.chkColumn = new System.Windows.Forms.CheckBox();
            this.chkBeam = new System.Windows.Forms.CheckBox();
            this.chkWall = new System.Windows.Forms.CheckBox();
            this.chkSlab = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lblFileName
            // 
            this.lblFileName.Location = new System.Drawing.Point(10, 10);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(80, 20);
            this.lblFileName.TabIndex = 0;
            this.lblFileName.Text = "定着ﾌｧｲﾙ:";
            this.lblFileName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(90, 10);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(220, 19);
            this.txtFileName.TabIndex = 1;
            // 
            // btnFileName
            // 
            this.btnFileName.Location = new System.Drawing.Point(315, 8);
            this.btnFileName.Name = "btnFileName";
            this.btnFileName.Size = new System.Drawing.Size(45, 23);
            this.btnFileName.TabIndex = 2;
            this.btnFileName.Text = "参照";
            this.btnFileName.UseVisualStyleBackColor = true;
            this.btnFileName.Click += new System.EventHandler(this.btnFileName_Click);
            // 
            // chkColumn
            // 
            this.chkColumn.Checked = true;
            this.chkColumn.Location = new System.Drawing.Point(20, 40);
            this.chkColumn.Name = "chkColumn";
            this.chkColumn.Size = new System.Drawing.Size(60, 20);
            this.chkColumn.TabIndex = 3;
            this.chkColumn.Text = "柱";
            this.chkColumn.UseVisualStyleBackColor = true;
            // 
            // chkBeam
            // 
            this.chkBeam.Checked = true;
            this.chkBeam.Location = new System.Drawing.Point(90, 40);
            this.chkBeam.Name = "chkBeam";
            this.chkBeam.Size = new System.Drawing.Size(60, 20);
            this.chkBeam.TabIndex = 4;
            this.chkBeam.Text = "梁";
            this.chkBeam.UseVisualStyleBackColor = true;
            // 
            // chkWall
            // 
            this.chkWall.Checked = true;
            this.chkWall.Location = new System.Drawing.Point(160, 40);
            this.chkWall.Name = "chkWall";
            this.chkWall.Size = new System.Drawing.Size(60, 20);
            this.chkWall.TabIndex = 5;
            this.chkWall.Text = "壁";
            this.chkWall.UseVisualStyleBackColor = true;
            // 
            // chkSlab
            // 
            this.chkSlab.Checked = true;
            this.chkSlab.Location = new System.Drawing.Point(230, 40);
            this.chkSlab.Name = "chkSlab";
            this.chkSlab.Size = new System.Drawing.Size(60, 20);
            this.chkSlab.TabIndex = 6;
            this.chkSlab.Text = "ｽﾗﾌﾞ";
            this.chkSlab.UseVisualStyleBackColor = true;
            // 
            // frmSetFix
            // 
            this.ClientSize = new System.Drawing.Size(370, 105);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.btnFileName);
            this.Controls.Add(this.chkColumn);
            this.Controls.Add(this.chkBeam);
            this.Controls.Add(this.chkWall);
            this.Controls.Add(this.chkSlab);
            this.Name = "frmSetFix";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "定着一括設定";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
