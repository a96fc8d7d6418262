/*
 * Asks for an X and Y distance, and optionally a grid-line name, on top of frmDialog's OK and
 * Cancel flow. A caller sets Prompt, the starting X and Y, which fields are enabled and whether
 * the name is shown. It then reads X, Y and BaseLineName once Cancel is false. Check validates the
 * same fields that the getters convert.
 */
using System;
using System.Windows.Forms;

namespace RcDesigner
{
    /// <summary>
    /// 距離入力ﾌｫｰﾑクラス(移動・複写・ｽﾄﾚｯﾁの距離と、複写する通り芯の名称)
    /// </summary>
    public class frmDistance : frmDialog
    {
        #region フィールド

        /// <summary>通り芯名称を入力するかどうか</summary>
        private bool m_ShowBaseLineName = false;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmDistance()
        {
            InitializeComponent();
        }

        #endregion

        #region プロパティ

        /// <summary>案内文を設定する</summary>
        public string Prompt { set { lblPrompt.Text = value; } }

        /// <summary>X方向の距離を取得、設定する</summary>
        public float X
        {
            // Convert.ToSingle throws on text that is not a number. Check's float.TryParse rejects
            // such text first, so read this only when Cancel is false.
            get { return Convert.ToSingle(txtX.Text); }
            set { txtX.Text = value.ToString(); }
        }

        /// <summary>Y方向の距離を取得、設定する</summary>
        public float Y
        {
            get { return Convert.ToSingle(txtY.Text); }
            set { txtY.Text = value.ToString(); }
        }

        /// <summary>X方向を入力できるかを設定する</summary>
        public bool XEnabled { set { txtX.Enabled = value; } }

        /// <summary>Y方向を入力できるかを設定する</summary>
        public bool YEnabled { set { txtY.Enabled = value; } }

        /// <summary>通り芯名称の入力欄を表示するかを設定する</summary>
        public bool ShowBaseLineName
        {
            set
            {
                // The flag is kept so that Check knows to require the name; the controls start
                // hidden.
                m_ShowBaseLineName = value;
                lblBaseLineName.Visible = value;
                txtBaseLineName.Visible = value;
            }
        }

        /// <summary>通り芯名称を取得、設定する</summary>
        public string BaseLineName
        {
            get { return txtBaseLineName.Text; }
            set { txtBaseLineName.Text = value; }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 入力をﾁｪｯｸする
        /// </summary>
        protected override bool Check()
        {
            // The single & runs both checks, so both fields get their error icon at once; with &&,
            // a bad X would hide a bad Y.
            bool b = CheckNumeric(txtX, false) & CheckNumeric(txtY, false);
            // The name is asked for only when the field is shown (copying a grid line).
            if (m_ShowBaseLineName && txtBaseLineName.Text.Trim() == string.Empty)
            { b = false; err.SetError(txtBaseLineName, "入力して下さい。"); }
            return b;
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        private Label lblPrompt;
        private TextBox txtX;
        private TextBox txtY;
        private Label lblBaseLineName;
        private TextBox txtBaseLineName;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblPrompt = FormLayout.Add(this, new Label(), "lblPrompt", "", 10, 10, 260, null);
            FormLayout.Add(this, new Label(), "lblX", "X:", 10, 35, 30, null);
            this.txtX = FormLayout.Add(this, new TextBox(), "txtX", "0", 40, 35, 80, null);
            FormLayout.Add(this, new Label(), "lblY", "Y:", 140, 35, 30, null);
            this.txtY = FormLayout.Add(this, new TextBox(), "txtY", "0", 170, 35, 80, null);
            this.lblBaseLineName = FormLayout.Add(this, new Label(), "lblBaseLineName", "通り芯名称:", 10, 60, 100, null);
            this.txtBaseLineName = FormLayout.Add(this, new TextBox(), "txtBaseLineName", "", 110, 60, 80, null);
            this.txtBaseLineName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // ShowBaseLineName shows them when a grid line is copied.
            this.lblBaseLineName.Visible = false;
            this.txtBaseLineName.Visible = false;
            // 
            // frmDistance
            // 
            this.ClientSize = new System.Drawing.Size(280, 125);
            this.Text = "距離";
            this.Name = "frmDistance";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
