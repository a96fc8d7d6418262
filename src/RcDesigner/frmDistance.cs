using System;
using System.Drawing;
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
            bool b = CheckNumeric(txtX, false) & CheckNumeric(txtY, false);
            // The name is asked for only when the field is shown (copying a grid line).
            if (m_ShowBaseLineName && txtBaseLineName.Text.Trim() == string.Empty)
            { b = false; err.SetError(txtBaseLineName, "入力して下さい。"); }
            return b;
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        private Label lblPrompt;
        private Label lblX;
        private TextBox txtX;
        private Label lblY;
        private TextBox txtY;
        private Label lblBaseLineName;
        private TextBox txtBaseLineName;

        private void InitializeComponent()
        {
            this.lblPrompt = new System.Windows.Forms.Label();
            this.lblX = new System.Windows.Forms.Label();
            this.txtX = new System.Windows.Forms.TextBox();
            this.lblY = new System.Windows.Forms.Label();
            this.txtY = new System.Windows.Forms.TextBox();
            this.lblBaseLineName = new System.Windows.Forms.Label();
            this.txtBaseLineName = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblPrompt
            // 
            this.lblPrompt.Location = new System.Drawing.Point(10, 10);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(260, 20);
            this.lblPrompt.TabIndex = 0;
            // 
            // lblX
            // 
            this.lblX.Location = new System.Drawing.Point(10, 35);
            this.lblX.Name = "lblX";
            this.lblX.Size = new System.Drawing.Size(30, 20);
            this.lblX.TabIndex = 1;
            this.lblX.Text = "X:";
            this.lblX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtX
            // 
            this.txtX.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtX.Location = new System.Drawing.Point(40, 35);
            this.txtX.Name = "txtX";
            this.txtX.Size = new System.Drawing.Size(80, 19);
            this.txtX.TabIndex = 2;
            this.txtX.Text = "0";
            this.txtX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblY
            // 
            this.lblY.Location = new System.Drawing.Point(140, 35);
            this.lblY.Name = "lblY";
            this.lblY.Size = new System.Drawing.Size(30, 20);
            this.lblY.TabIndex = 3;
            this.lblY.Text = "Y:";
            this.lblY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtY
            // 
            this.txtY.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtY.Location = new System.Drawing.Point(170, 35);
            this.txtY.Name = "txtY";
            this.txtY.Size = new System.Drawing.Size(80, 19);
            this.txtY.TabIndex = 4;
            this.txtY.Text = "0";
            this.txtY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblBaseLineName
            // 
            this.lblBaseLineName.Location = new System.Drawing.Point(10, 60);
            this.lblBaseLineName.Name = "lblBaseLineName";
            this.lblBaseLineName.Size = new System.Drawing.Size(100, 20);
            this.lblBaseLineName.TabIndex = 5;
            this.lblBaseLineName.Text = "通り芯名称:";
            this.lblBaseLineName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblBaseLineName.Visible = false;
            // 
            // txtBaseLineName
            // 
            this.txtBaseLineName.Location = new System.Drawing.Point(110, 60);
            this.txtBaseLineName.Name = "txtBaseLineName";
            this.txtBaseLineName.Size = new System.Drawing.Size(80, 19);
            this.txtBaseLineName.TabIndex = 6;
            this.txtBaseLineName.Visible = false;
            // 
            // frmDistance
            // 
            this.ClientSize = new System.Drawing.Size(280, 125);
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(this.lblX);
            this.Controls.Add(this.txtX);
            this.Controls.Add(this.lblY);
            this.Controls.Add(this.txtY);
            this.Controls.Add(this.lblBaseLineName);
            this.Controls.Add(this.txtBaseLineName);
            this.Name = "frmDistance";
            this.Text = "距離";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
