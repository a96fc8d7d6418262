using System;
using System.Drawing;
using System.Windows.Forms;

namespace RcDesigner
{
    /// <summary>
    /// OK・ｷｬﾝｾﾙﾎﾞﾀﾝを持つ小さな入力ﾀﾞｲｱﾛｸﾞの基本ﾌｫｰﾑクラス
    /// </summary>
    /// <remarks>
    /// The two buttons are put at the bottom right when the form loads, so a derived form only
    /// sets its ClientSize and adds its own controls. OK closes the form only when Check passes;
    /// every other way of closing (Cancel, Esc, the title bar) leaves Cancel true.
    /// </remarks>
    public class frmDialog : Form
    {
        #region フィールド

        /// <summary>ｷｬﾝｾﾙ区分(true:ｷｬﾝｾﾙ、false:OK)</summary>
        private bool m_Cancel = true;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmDialog()
        {
            InitializeComponent();
        }

        #endregion

        #region プロパティ

        /// <summary>ｷｬﾝｾﾙかどうかを取得する</summary>
        public bool Cancel { get { return m_Cancel; } }

        #endregion

        #region メソッド

        /// <summary>
        /// 入力をﾁｪｯｸする(不備はerrに表示する)
        /// </summary>
        /// <returns>true:OK、false:不備あり(ﾌｫｰﾑは開いたまま)</returns>
        protected virtual bool Check()
        {
            return true;
        }

        /// <summary>
        /// ｺﾝﾎﾞﾎﾞｯｸｽが選択されているかをﾁｪｯｸする
        /// </summary>
        /// <param name="cbo">ｺﾝﾎﾞﾎﾞｯｸｽ</param>
        protected bool CheckSelected(ComboBox cbo)
        {
            if (cbo.SelectedIndex != -1) return true;
            err.SetError(cbo, "選択して下さい。");
            return false;
        }

        /// <summary>
        /// ﾃｷｽﾄが数値かどうかをﾁｪｯｸする
        /// </summary>
        /// <param name="ctl">ｺﾝﾄﾛｰﾙ</param>
        /// <param name="positive">0より大きい値に限る場合true</param>
        protected bool CheckNumeric(Control ctl, bool positive)
        {
            float f;
            if (float.TryParse(ctl.Text, out f) && (!positive || f > 0)) return true;
            err.SetError(ctl, positive ? "0より大きい数値を入力して下さい。" : "数値を入力して下さい。");
            return false;
        }

        #endregion

        #region イベント

        /// <summary>
        /// ﾌｫｰﾑ読込時にOK・ｷｬﾝｾﾙﾎﾞﾀﾝを右下に置く
        /// </summary>
        /// <remarks>
        /// Placed here rather than left to the anchors, which Mono does not apply when a derived
        /// form changes ClientSize in its InitializeComponent.
        /// </remarks>
        protected override void OnLoad(EventArgs e)
        {
            btnOk.Location = new Point(ClientSize.Width - 135, ClientSize.Height - 35);
            btnCancel.Location = new Point(ClientSize.Width - 70, ClientSize.Height - 35);
            base.OnLoad(e);
        }

        /// <summary>
        /// OKﾎﾞﾀﾝｸﾘｯｸ時に発生します。
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Removes the icons of an earlier attempt, so a corrected field no longer shows one.
            err.Clear();
            if (!Check()) return;

            m_Cancel = false;
            this.Close();
        }

        /// <summary>
        /// ｷｬﾝｾﾙﾎﾞﾀﾝｸﾘｯｸ時に発生します。
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        protected ErrorProvider err;
        protected Button btnOk;
        protected Button btnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing) err.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.err = new System.Windows.Forms.ErrorProvider(this);
            this.btnOk = FormLayout.Add(this, new Button(), "btnOk", "OK", 145, 95, 60, null);
            this.btnCancel = FormLayout.Add(this, new Button(), "btnCancel", "ｷｬﾝｾﾙ", 210, 95, 60, null);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // The inputs of a derived form (TabIndex 0) come first in the tab order.
            this.btnOk.TabIndex = 100;
            this.btnCancel.TabIndex = 101;
            this.btnOk.Height = this.btnCancel.Height = 25;
            this.btnOk.Anchor = this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            // 
            // frmDialog
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(280, 125);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
