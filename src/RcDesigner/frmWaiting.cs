/*
 * A modeless progress window that a caller updates through Status and the Pgb properties while it
 * works, polling Cancel to learn whether the user pressed the cancel button. The button only sets
 * a flag; stopping and closing the window are left to the caller.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RcDesigner
{
	/// <summary>
	/// 処理中ﾌｫｰﾑクラス(ﾓｰﾄﾞﾚｽで表示し、進捗とｷｬﾝｾﾙを呼び出し側が読み書きする)
	/// </summary>
	/// <remarks>
	/// 使用しているコンポーネント
	/// [Label]lblStatus [ProgressBar]pgb [Button]btnCancel
	/// </remarks>
	public class frmWaiting : Form
	{
		#region フィールド
		/// <summary>
		/// ｷｬﾝｾﾙﾎﾞﾀﾝが押されるとtrue(呼び出し側が処理の途中で確認する)
		/// </summary>
		private bool m_Cancel = false;
		#endregion

		#region コンストラクタ
		/// <summary>
		/// ｺﾝｽﾄﾗｸﾀ
		/// </summary>
		public frmWaiting()
		{
			InitializeComponent();
		}
		#endregion

		#region プロパティ
		/// <summary>
		/// ﾌﾟﾛﾊﾟﾃｨ：状況
		/// </summary>
		public string Status
		{
			get { return lblStatus.Text; }
			set
			{
				lblStatus.Text = value;
				// Refresh repaints the label at once, so the new text shows before the message
				// loop runs again.
				lblStatus.Refresh();
			}
		}

		/// <summary>
		/// ﾌﾟﾛﾊﾟﾃｨ：進捗の最小値
		/// </summary>
		public int PgbMin { get { return pgb.Minimum; } set { pgb.Minimum = value; } }

		/// <summary>
		/// ﾌﾟﾛﾊﾟﾃｨ：進捗の最大値
		/// </summary>
		public int PgbMax { get { return pgb.Maximum; } set { pgb.Maximum = value; } }

		/// <summary>
		/// ﾌﾟﾛﾊﾟﾃｨ：進捗の値
		/// </summary>
		public int PgbValue
		{
			get { return pgb.Value; }
			set
			{
				// ProgressBar rejects values outside Minimum..Maximum, so PgbMin and PgbMax are
				// set before the first value.
				pgb.Value = value;
				pgb.Refresh();
			}
		}

		/// <summary>
		/// ﾌﾟﾛﾊﾟﾃｨ：ｷｬﾝｾﾙﾎﾞﾀﾝを表示する
		/// </summary>
		public bool ShowCancelButton { get { return btnCancel.Visible; } set { btnCancel.Visible = value; } }

		/// <summary>
		/// ﾌﾟﾛﾊﾟﾃｨ：ｷｬﾝｾﾙされた
		/// </summary>
		public bool Cancel { get { return m_Cancel; } }
		#endregion

		#region ボタンイベント
		private void btnCancel_Click(object sender, EventArgs e)
		{
			// The flag is never reset, and the window stays open with no close box.
			m_Cancel = true;
		}
		#endregion

		#region Windows フォーム デザイナで生成されたコード
		private Label lblStatus;
		private ProgressBar pgb;
		private Button btnCancel;

		private void InitializeComponent()
		{
			this.lblStatus = new System.Windows.Forms.Label();
			this.pgb = new System.Windows.Forms.ProgressBar();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			//lblStatus
			//
			this.lblStatus.Location = new System.Drawing.Point(10, 10);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(300, 15);
			this.lblStatus.TabIndex = 0;
			//
			//pgb
			//
			this.pgb.Location = new System.Drawing.Point(10, 30);
			this.pgb.Name = "pgb";
			this.pgb.Size = new System.Drawing.Size(300, 20);
			this.pgb.TabIndex = 1;
			//
			//btnCancel
			//
			this.btnCancel.Location = new System.Drawing.Point(250, 60);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(60, 25);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "ｷｬﾝｾﾙ";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			//
			//frmWaiting
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(320, 95);
			this.ControlBox = false;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.pgb);
			this.Controls.Add(this.lblStatus);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "frmWaiting";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "処理中";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
