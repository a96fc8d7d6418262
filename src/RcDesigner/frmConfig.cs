/*
 * Shows a settings dialog that edits an Rcd object handed in by the caller. On load it copies the
 * Rcd values into the text boxes and the CAD combo box, then wires up the hover hints and button
 * clicks. Hovering over a control puts a hint into the status label, and leaving it clears the
 * label. OK runs Check, which marks every invalid field with the ErrorProvider; only when all
 * checks pass does SaveData copy the values back into Rcd, call WriteConfig and close the form.
 * Cancel closes the form without writing anything to Rcd.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
namespace RcDesigner
{
    /// <summary>
    /// 設定ﾌｫｰﾑｸﾗｽ
    /// </summary>
    public class frmConfig : Form
    {
        /// <summary>設定ﾃﾞｰﾀｸﾗｽ</summary>
        private Rcd m_Rcd = null;

        #region 初期化&終了処理

        /// <summary>
        /// ｺﾝｽﾄﾗｸﾀ
        /// </summary>
        /// <param name="rcd">設定ﾃﾞｰﾀｸﾗｽ</param>
        public frmConfig(Rcd rcd)
        {
            //ｺﾝﾎﾟｰﾈﾝﾄﾞﾃﾞｻﾞｲﾅの初期化
            InitializeComponent();

            //設定ﾃﾞｰﾀを保持
            m_Rcd = rcd;
        }

        #endregion

        #region ﾌｫｰﾑｲﾍﾞﾝﾄ

        /// <summary>
        /// ﾌｫｰﾑﾛｰﾄﾞ時
        /// </summary>
        private void frmConfig_Load(object sender, EventArgs e)
        {
            // The title is set before LoadData, so the form is titled even when loading fails.
            try
            {
                //ﾀｲﾄﾙを設定
                this.Text = Application.ProductName + "：初期設定";
                //ﾃﾞｰﾀを読込む
                this.LoadData();
            }
            catch (Exception ex)
            {
                // LoadData wraps its errors in an ApplicationException, so only the inner message
                // is shown. The form still opens with whatever fields were filled before the
                // failure.
                MessageBox.Show(ex.Message, Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                //ｲﾍﾞﾝﾄﾊﾝﾄﾞﾗの追加
                this.AddHandler();
            }
        }

        #endregion

        #region ｺﾝﾄﾛｰﾙｲﾍﾞﾝﾄ

        /// <summary>
        /// ﾏｳｽが入った時
        /// </summary>
        private void Control_MouseEnter(object sender, EventArgs e)
        {
            //ｺﾝﾄﾛｰﾙ名に依り処理を分岐
            Control ctrl = (Control)sender;
            // This dispatches on Control.Name, the string set in InitializeComponent. Renaming a
            // control there without updating its case here makes its hint fall through to the
            // default branch.
            switch (ctrl.Name)
            {
                //会社名
                case "txtCompanyName":
                    sl.Text = "会社名を全角15文字(半角30文字)以内で入力します。";
                    break;
                //会社住所
                case "txtCompanyAddress":
                    sl.Text = "会社住所を全角50文字(半角100文字)以内で入力します。";
                    break;
                //会社連絡先
                case "txtCompanyPhone":
                    sl.Text = "会社連絡先を半角40文字以内で入力します。";
                    break;
                //会社URL
                case "txtCompanyUrl":
                    sl.Text = "会社URLを半角40文字以内で入力します。";
                    break;
                //ﾕｰｻﾞｰ名
                case "txtUserName":
                    sl.Text = "ユーザー名を全角10文字(半角20文字)以内で入力します。";
                    break;
                //物件ﾌｫﾙﾀﾞ
                case "txtJobFolder":
                    sl.Text = "物件データの保存先フォルダをフルパスで入力します。";
                    break;
                //物件ﾌｫﾙﾀﾞ選択ﾎﾞﾀﾝ
                case "btnJobFolder":
                    sl.Text = "物件データの保存先フォルダを選択します。";
                    break;
                //使用CADｺﾝﾎﾞﾎﾞｯｸｽ
                case "cboCad":
                    sl.Text = "使用CADを選択します。";
                    break;
                //OKﾎﾞﾀﾝ
                case "btnOk":
                    sl.Text = "設定を保存してメニューを閉じます。";
                    break;
                //ｷｬﾝｾﾙﾎﾞﾀﾝ
                case "btnCancel":
                    sl.Text = "キャンセルしてメニューを閉じます。";
                    break;
                //上記以外
                default:
                    // Every control hooked in AddHandler has its own case, so this branch runs
                    // only if some other control is later wired to this handler.
                    sl.Text = string.Empty;
                    break;
            }
        }

        /// <summary>
        /// ﾏｳｽが出た時
        /// </summary>
        private void Control_MouseLeave(object sender, EventArgs e)
        {
            // The label is cleared for any control, so no hint stays behind once the pointer is
            // off the hooked controls.
            sl.Text = string.Empty;
        }

        /// <summary>
        /// 物件ﾌｫﾙﾀﾞ選択ﾎﾞﾀﾝｸﾘｯｸ時
        /// </summary>
        private void btnJobFolder_Click(object sender, EventArgs e)
        {
            //ﾌｫﾙﾀﾞ選択時のﾒｯｾｰｼﾞ
            fbd.Description = "物件ﾃﾞｰﾀの保存先ﾌｫﾙﾀﾞを指定して下さい。";
            //新規作成ﾎﾞﾀﾝを表示
            fbd.ShowNewFolderButton = true;
            //物件ﾌｫﾙﾀﾞが見つかる時
            if (Directory.Exists(txtJobFolder.Text))
                //ﾌｫﾙﾀﾞﾊﾟｽ（ﾙｰﾄ）を物件ﾌｫﾙﾀﾞﾊﾟｽを設定
                fbd.SelectedPath = txtJobFolder.Text;
            //"OK"時
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                //ﾌｫﾙﾀﾞﾊﾟｽを表示
                txtJobFolder.Text = fbd.SelectedPath;
                //物件ﾌｫﾙﾀﾞにﾌｫｰｶｽをｾｯﾄ
                txtJobFolder.Focus();
            }
        }

        /// <summary>
        /// OKﾎﾞﾀﾝｸﾘｯｸ時
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Validation comes before saving, and Close comes only after SaveData returns. A
            // failed check or a save error therefore leaves the dialog open for correction.
            // SaveData assigns the Rcd fields one by one before parsing the CAD and writing, so if
            // it throws partway, the fields assigned before that point stay changed in the shared
            // object.
            try
            {
                //入力ﾁｪｯｸ
                if (!Check())
                {
                    //ﾒｯｾｰｼﾞ表示
                    MessageBox.Show("入力に不備があります。", Application.ProductName,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    //ﾒｿｯﾄﾞを抜ける
                    return;
                }
                //ﾃﾞｰﾀを保存する
                this.SaveData();
                //ﾌｫｰﾑを閉じる
                this.Close();
            }
            catch (Exception ex)
            {
                //ｴﾗｰﾒｯｾｰｼﾞ表示
                MessageBox.Show(ex.Message, Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// ｷｬﾝｾﾙﾎﾞﾀﾝｸﾘｯｸ時
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            //ﾌｫｰﾑを閉じる
            this.Close();
        }

        #endregion

        #region 関数

        /// <summary>
        /// ｲﾍﾞﾝﾄﾊﾝﾄﾞﾗの追加
        /// </summary>
        private void AddHandler()
        {
            //会社名ﾃｷｽﾄ
            txtCompanyName.MouseEnter += new EventHandler(Control_MouseEnter);
            //会社住所ﾃｷｽﾄ
            txtCompanyAddress.MouseEnter += new EventHandler(Control_MouseEnter);
            //会社連絡先ﾃｷｽﾄ
            txtCompanyPhone.MouseEnter += new EventHandler(Control_MouseEnter);
            //会社URLﾃｷｽﾄ
            txtCompanyUrl.MouseEnter += new EventHandler(Control_MouseEnter);
            //ﾕｰｻﾞｰ名ﾃｷｽﾄ
            txtUserName.MouseEnter += new EventHandler(Control_MouseEnter);
            //物件ﾌｫﾙﾀﾞﾃｷｽﾄ
            txtJobFolder.MouseEnter += new EventHandler(Control_MouseEnter);
            //物件フォルダ展開ボタン
            btnJobFolder.MouseEnter += new EventHandler(Control_MouseEnter);
            //使用CADｺﾝﾎﾞﾎﾞｯｸｽ
            cboCad.MouseEnter += new EventHandler(Control_MouseEnter);
            //OKﾎﾞﾀﾝ
            btnOk.MouseEnter += new EventHandler(Control_MouseEnter);
            //ｷｬﾝｾﾙﾎﾞﾀﾝ
            btnCancel.MouseEnter += new EventHandler(Control_MouseEnter);
            //会社名ﾃｷｽﾄ
            txtCompanyName.MouseLeave += new EventHandler(Control_MouseLeave);
            //会社住所ﾃｷｽﾄ
            txtCompanyAddress.MouseLeave += new EventHandler(Control_MouseLeave);
            //会社連絡先ﾃｷｽﾄ
            txtCompanyPhone.MouseLeave += new EventHandler(Control_MouseLeave);
            //会社URLﾃｷｽﾄ
            txtCompanyUrl.MouseLeave += new EventHandler(Control_MouseLeave);
            //ﾕｰｻﾞｰ名
            txtUserName.MouseLeave += new EventHandler(Control_MouseLeave);
            //物件ﾌｫﾙﾀﾞﾃｷｽﾄ
            txtJobFolder.MouseLeave += new EventHandler(Control_MouseLeave);
            //物件フォルダ展開ボタン
            btnJobFolder.MouseLeave += new EventHandler(Control_MouseLeave);
            //使用CADｺﾝﾎﾞﾎﾞｯｸｽ
            cboCad.MouseLeave += new EventHandler(Control_MouseLeave);
            //OKﾎﾞﾀﾝ
            btnOk.MouseLeave += new EventHandler(Control_MouseLeave);
            //ｷｬﾝｾﾙﾎﾞﾀﾝ
            btnCancel.MouseLeave += new EventHandler(Control_MouseLeave);
            //物件ﾌｫﾙﾀﾞ選択ﾎﾞﾀﾝ
            btnJobFolder.Click += new EventHandler(btnJobFolder_Click);
            //OKﾎﾞﾀﾝ
            btnOk.Click += new EventHandler(btnOk_Click);
            //ｷｬﾝｾﾙﾎﾞﾀﾝ
            btnCancel.Click += new EventHandler(btnCancel_Click);
        }

        /// <summary>
        /// ﾃﾞｰﾀの読込
        /// </summary>
        private void LoadData()
        {
            // If m_Rcd is null, the first assignment throws and the error reaches the Load
            // handler's message box as an ApplicationException. A saved JobFolder that no longer
            // exists is not shown, which leaves the box empty so Check will demand a folder. For
            // example, a folder deleted since the last save shows as blank and OK reports
            // "入力して下さい。".
            try
            {
                //会社名
                txtCompanyName.Text = m_Rcd.CompanyName;
                //会社住所
                txtCompanyAddress.Text = m_Rcd.CompanyAddress;
                //会社連絡先
                txtCompanyPhone.Text = m_Rcd.CompanyPhone;
                //会社URL
                txtCompanyUrl.Text = m_Rcd.CompanyUrl;
                //ﾕｰｻﾞｰ名
                txtUserName.Text = m_Rcd.UserName;
                //ﾌｫﾙﾀﾞが見つかる時
                if (Directory.Exists(m_Rcd.JobFolder))
                    //物件ﾌｫﾙﾀﾞﾊﾟｽ
                    txtJobFolder.Text = m_Rcd.JobFolder;
                //使用CAD
                cboCad.Text = m_Rcd.Cad.ToString();
            }
            catch (Exception ex)
            {
                //例外をｽﾛｰ
                throw new ApplicationException(ex.Message);
            }
        }

        /// <summary>
        /// ﾃﾞｰﾀの保存
        /// </summary>
        private void SaveData()
        {
            // The combo items "Jww", "AutoCad" and "DynaCad" must match SYRALIO.CadEnum member names,
            // or Enum.Parse throws. Check has already required a selection, so an empty text never
            // reaches here.
            try
            {
                //会社名
                m_Rcd.CompanyName = txtCompanyName.Text;
                //会社住所
                m_Rcd.CompanyAddress = txtCompanyAddress.Text;
                //会社連絡先
                m_Rcd.CompanyPhone = txtCompanyPhone.Text;
                //会社URL
                m_Rcd.CompanyUrl = txtCompanyUrl.Text;
                //ﾕｰｻﾞｰ名
                m_Rcd.UserName = txtUserName.Text;
                //物件ﾌｫﾙﾀﾞ
                m_Rcd.JobFolder = txtJobFolder.Text;
                //使用CAD
                m_Rcd.Cad = (SYRALIO.CadEnum)Enum.Parse(typeof(SYRALIO.CadEnum), cboCad.Text);
                //設定ﾌｧｲﾙに出力
                m_Rcd.WriteConfig();
            }
            catch (Exception ex)
            {
                //例外をｽﾛｰ
                throw new ApplicationException(ex.Message);
            }
        }

        /// <summary>
        /// 入力ﾁｪｯｸ
        /// </summary>
        private bool Check()
        {
            //返却用
            bool bln = true;
            //前回のｴﾗｰ表示をｸﾘｱ
            err.Clear();
            //会社名
            if (txtCompanyName.Text == string.Empty)
            {
                // The flag is lowered but checking goes on, so one press of OK marks every bad
                // field at once rather than just the first.
                bln = false;
                err.SetError(txtCompanyName, "入力して下さい。");
            }
            //会社URL
            if (txtCompanyUrl.Text != string.Empty)
            {
                //URLが正しくない時
                if (!Rcd.IsValidUrl(txtCompanyUrl.Text))
                {
                    // The URL is tested only when something was typed, so an empty URL passes.
                    // This matches its label, which is not underlined, while the required fields'
                    // labels are.
                    bln = false;
                    err.SetError(txtCompanyUrl, "URLが不正です。");
                }
            }
            //ﾕｰｻﾞｰ名
            if (txtUserName.Text == string.Empty)
            {
                // The user name is required; its label is drawn underlined like the other
                // mandatory fields.
                bln = false;
                err.SetError(txtUserName, "入力して下さい。");
            }
            //物件ﾌｫﾙﾀﾞ
            if (txtJobFolder.Text != string.Empty)
            {
                //ﾌｫﾙﾀﾞが見つからない場合
                if (!Directory.Exists(txtJobFolder.Text))
                {
                    // The folder is checked again at OK because the text may have been typed by
                    // hand or the folder removed since it was picked. The error icon is attached
                    // to the browse button, not the text box.
                    bln = false;
                    err.SetError(btnJobFolder, "指定したﾌｫﾙﾀﾞが見つかりません。");
                }
            }
            else
            {
                // An empty folder path is rejected; it is one of the four required items, together
                // with company name, user name and CAD.
                bln = false;
                err.SetError(txtJobFolder, "入力して下さい。");
            }
            //使用CADが未選択の場合
            if (cboCad.SelectedIndex == -1)
            {
                //ﾌﾗｸﾞを下げる
                bln = false;
                //ERRORｺﾝﾄﾛｰﾙ
                err.SetError(cboCad, "選択して下さい。");
            }
            // The result is true only when none of the five tests lowered the flag, which is what
            // lets btnOk_Click go on to SaveData.
            return bln;
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The status strip along the bottom of the form; it holds the single label sl.
        /// </summary>
        private System.Windows.Forms.StatusStrip sts;
        /// <summary>
        /// This label receives the hover hints from Control_MouseEnter and is emptied by
        /// Control_MouseLeave.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel sl;
        private System.Windows.Forms.Label lblPrompt;
        private System.Windows.Forms.Label lblCompanyName;
        private System.Windows.Forms.Label lblCompanyAddress;
        private System.Windows.Forms.Label lblCompanyPhone;
        private System.Windows.Forms.Label lblCompanyUrl;
        private System.Windows.Forms.TextBox txtCompanyName;
        private System.Windows.Forms.TextBox txtCompanyAddress;
        private System.Windows.Forms.TextBox txtCompanyPhone;
        private System.Windows.Forms.TextBox txtCompanyUrl;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label lblUserName;
        /// <summary>
        /// The folder path text typed here, or picked through fbd, is what Check tests with
        /// Directory.Exists.
        /// </summary>
        private System.Windows.Forms.TextBox txtJobFolder;
        private System.Windows.Forms.Label lblJobFolder;
        private System.Windows.Forms.Button btnJobFolder;
        /// <summary>
        /// One dialog instance is reused for every browse click. Its description and new-folder
        /// button are set again on each click, and it starts at the typed folder only when that
        /// folder exists.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog fbd;
        /// <summary>
        /// Check clears this provider at the start of each run, so marks from an earlier OK press
        /// do not linger once those fields are fixed.
        /// </summary>
        private System.Windows.Forms.ErrorProvider err;
        private System.Windows.Forms.OpenFileDialog ofd;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblCad;
        /// <summary>
        /// With the DropDownList style the text can only be one of the three items added in
        /// InitializeComponent, which is the string SaveData passes to Enum.Parse.
        /// </summary>
        private System.Windows.Forms.ComboBox cboCad;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the ErrorProvider, which was created with it as container; child
            // controls are released by the base Form's Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base call always runs, even when disposing is false or components is null.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfig));
            sts = new System.Windows.Forms.StatusStrip();
            sl = new System.Windows.Forms.ToolStripStatusLabel();
            lblPrompt = new System.Windows.Forms.Label();
            lblCompanyName = new System.Windows.Forms.Label();
            lblCompanyAddress = new System.Windows.Forms.Label();
            lblCompanyPhone = new System.Windows.Forms.Label();
            lblCompanyUrl = new System.Windows.Forms.Label();
            txtCompanyName = new System.Windows.Forms.TextBox();
            txtCompanyAddress = new System.Windows.Forms.TextBox();
            txtCompanyPhone = new System.Windows.Forms.TextBox();
            txtCompanyUrl = new System.Windows.Forms.TextBox();
            txtUserName = new System.Windows.Forms.TextBox();
            lblUserName = new System.Windows.Forms.Label();
            txtJobFolder = new System.Windows.Forms.TextBox();
            lblJobFolder = new System.Windows.Forms.Label();
            btnJobFolder = new System.Windows.Forms.Button();
            fbd = new System.Windows.Forms.FolderBrowserDialog();
            err = new System.Windows.Forms.ErrorProvider(components);
            ofd = new System.Windows.Forms.OpenFileDialog();
            btnCancel = new System.Windows.Forms.Button();
            btnOk = new System.Windows.Forms.Button();
            lblCad = new System.Windows.Forms.Label();
            cboCad = new System.Windows.Forms.ComboBox();
            sts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(err)).BeginInit();
            this.SuspendLayout();
            // 
            // sts
            // 
            sts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { sl });
            sts.Location = new System.Drawing.Point(0, 239);
            sts.Name = "sts";
            sts.Size = new System.Drawing.Size(454, 22);
            sts.SizingGrip = false;
            sts.TabIndex = 25;
            sts.Text = "statusStrip1";
            // 
            // sl
            // 
            sl.Name = "sl";
            sl.Size = new System.Drawing.Size(0, 17);
            // 
            // lblPrompt
            // 
            lblPrompt.AutoSize = true;
            lblPrompt.Location = new System.Drawing.Point(10, 10);
            lblPrompt.Name = "lblPrompt";
            lblPrompt.Size = new System.Drawing.Size(293, 12);
            lblPrompt.TabIndex = 15;
            lblPrompt.Text = "下記項目を設定して下さい（下線付きは必須入力）。";
            // 
            // lblCompanyName
            // 
            lblCompanyName.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lblCompanyName.Location = new System.Drawing.Point(5, 35);
            lblCompanyName.Name = "lblCompanyName";
            lblCompanyName.Size = new System.Drawing.Size(75, 20);
            lblCompanyName.TabIndex = 16;
            lblCompanyName.Text = "会社名:";
            lblCompanyName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCompanyAddress
            // 
            lblCompanyAddress.Location = new System.Drawing.Point(5, 60);
            lblCompanyAddress.Name = "lblCompanyAddress";
            lblCompanyAddress.Size = new System.Drawing.Size(75, 20);
            lblCompanyAddress.TabIndex = 17;
            lblCompanyAddress.Text = "会社住所:";
            lblCompanyAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCompanyPhone
            // 
            lblCompanyPhone.Location = new System.Drawing.Point(5, 85);
            lblCompanyPhone.Name = "lblCompanyPhone";
            lblCompanyPhone.Size = new System.Drawing.Size(75, 20);
            lblCompanyPhone.TabIndex = 18;
            lblCompanyPhone.Text = "会社連絡先:";
            lblCompanyPhone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCompanyUrl
            // 
            lblCompanyUrl.Location = new System.Drawing.Point(5, 110);
            lblCompanyUrl.Name = "lblCompanyUrl";
            lblCompanyUrl.Size = new System.Drawing.Size(75, 20);
            lblCompanyUrl.TabIndex = 19;
            lblCompanyUrl.Text = "会社URL:";
            lblCompanyUrl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCompanyName
            // 
            txtCompanyName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            txtCompanyName.Location = new System.Drawing.Point(80, 35);
            txtCompanyName.Name = "txtCompanyName";
            txtCompanyName.Size = new System.Drawing.Size(340, 19);
            txtCompanyName.TabIndex = 0;
            // 
            // txtCompanyAddress
            // 
            txtCompanyAddress.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            txtCompanyAddress.Location = new System.Drawing.Point(80, 60);
            txtCompanyAddress.Name = "txtCompanyAddress";
            txtCompanyAddress.Size = new System.Drawing.Size(340, 19);
            txtCompanyAddress.TabIndex = 1;
            // 
            // txtCompanyPhone
            // 
            txtCompanyPhone.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            txtCompanyPhone.Location = new System.Drawing.Point(80, 85);
            txtCompanyPhone.Name = "txtCompanyPhone";
            txtCompanyPhone.Size = new System.Drawing.Size(340, 19);
            txtCompanyPhone.TabIndex = 2;
            // 
            // txtCompanyUrl
            // 
            txtCompanyUrl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            txtCompanyUrl.Location = new System.Drawing.Point(80, 110);
            txtCompanyUrl.Name = "txtCompanyUrl";
            txtCompanyUrl.Size = new System.Drawing.Size(340, 19);
            txtCompanyUrl.TabIndex = 3;
            // 
            // txtUserName
            // 
            txtUserName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            txtUserName.Location = new System.Drawing.Point(80, 135);
            txtUserName.Name = "txtUserName";
            txtUserName.Size = new System.Drawing.Size(340, 19);
            txtUserName.TabIndex = 4;
            // 
            // lblUserName
            // 
            lblUserName.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lblUserName.Location = new System.Drawing.Point(5, 135);
            lblUserName.Name = "lblUserName";
            lblUserName.Size = new System.Drawing.Size(75, 20);
            lblUserName.TabIndex = 20;
            lblUserName.Text = "ﾕｰｻﾞｰ名:";
            lblUserName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtJobFolder
            // 
            txtJobFolder.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            txtJobFolder.Location = new System.Drawing.Point(80, 160);
            txtJobFolder.Name = "txtJobFolder";
            txtJobFolder.Size = new System.Drawing.Size(340, 19);
            txtJobFolder.TabIndex = 5;
            // 
            // lblJobFolder
            // 
            lblJobFolder.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lblJobFolder.Location = new System.Drawing.Point(5, 160);
            lblJobFolder.Name = "lblJobFolder";
            lblJobFolder.Size = new System.Drawing.Size(75, 20);
            lblJobFolder.TabIndex = 21;
            lblJobFolder.Text = "物件ﾌｫﾙﾀﾞ:";
            lblJobFolder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnJobFolder
            // 
            btnJobFolder.Location = new System.Drawing.Point(420, 160);
            btnJobFolder.Name = "btnJobFolder";
            btnJobFolder.Size = new System.Drawing.Size(25, 20);
            btnJobFolder.TabIndex = 6;
            btnJobFolder.Text = "…";
            btnJobFolder.UseVisualStyleBackColor = true;
            // 
            // fbd
            // 
            // 
            // err
            // 
            err.ContainerControl = this;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnCancel.Location = new System.Drawing.Point(385, 210);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(60, 25);
            btnCancel.TabIndex = 61;
            btnCancel.Text = "ｷｬﾝｾﾙ";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnOk.Location = new System.Drawing.Point(320, 210);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(60, 25);
            btnOk.TabIndex = 60;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            // 
            // lblCad
            // 
            lblCad.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lblCad.Location = new System.Drawing.Point(5, 185);
            lblCad.Name = "lblCad";
            lblCad.Size = new System.Drawing.Size(75, 20);
            lblCad.TabIndex = 62;
            lblCad.Text = "使用CAD:";
            lblCad.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboCad
            // 
            cboCad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboCad.FormattingEnabled = true;
            cboCad.Items.AddRange(new object[] { "Jww", "AutoCad", "DynaCad" });
            cboCad.Location = new System.Drawing.Point(80, 185);
            cboCad.Name = "cboCad";
            cboCad.Size = new System.Drawing.Size(80, 20);
            cboCad.TabIndex = 63;
            // 
            // frmConfig
            // 
            AcceptButton = btnJobFolder;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(454, 261);
            Controls.Add(cboCad);
            Controls.Add(lblCad);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            Controls.Add(btnJobFolder);
            Controls.Add(txtJobFolder);
            Controls.Add(lblJobFolder);
            Controls.Add(txtUserName);
            Controls.Add(lblUserName);
            Controls.Add(txtCompanyUrl);
            Controls.Add(txtCompanyPhone);
            Controls.Add(txtCompanyAddress);
            Controls.Add(txtCompanyName);
            Controls.Add(lblCompanyUrl);
            Controls.Add(lblCompanyPhone);
            Controls.Add(lblCompanyAddress);
            Controls.Add(lblCompanyName);
            Controls.Add(lblPrompt);
            Controls.Add(sts);
            Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmConfig";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Load += new System.EventHandler(frmConfig_Load);
            sts.ResumeLayout(false);
            sts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(err)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
