using System;
using System.Drawing;
using System.Windows.Forms;

namespace RcDesigner
{
	/// <summary>
	/// 上書き確認の結果
	/// </summary>
	public enum OverWriteEnum
	{
		Yes,
		No,
		AllYes,
		AllNo,
		Cancel
	}

	/// <summary>
	/// 上書き確認ﾌｫｰﾑクラス
	/// </summary>
	/// <remarks>
	/// 使用しているコンポーネント
	/// [Label]lblPrompt [Button]btnYes [Button]btnNo [Button]btnAllYes [Button]btnAllNo [Button]btnCancel
	/// </remarks>
	public class frmOverWrite : Form
	{
		#region フィールド
		/// <summary>
		/// ﾎﾞﾀﾝを押さずに閉じた場合はｷｬﾝｾﾙ
		/// </summary>
		private OverWriteEnum m_Result = OverWriteEnum.Cancel;
		#endregion

		#region コンストラクタ
		/// <summary>
		/// ｺﾝｽﾄﾗｸﾀ
		/// </summary>
		/// <param name="fileName">既に存在するﾌｧｲﾙ名</param>
		public frmOverWrite(string fileName)
		{
			InitializeComponent();

			lblPrompt.Text = fileName + " は既に存在します。" + Environment.NewLine + "上書きしますか？";
		}
		#endregion

		#region プロパティ
		/// <summary>
		/// ﾌﾟﾛﾊﾟﾃｨ：上書き確認の結果
		/// </summary>
		public OverWriteEnum Result { get { return m_Result; } }
		#endregion

		#region ボタンイベント
		private void Button_Click(object sender, EventArgs e)
		{
			m_Result = (OverWriteEnum)((Button)sender).Tag;
			this.Close();
		}
		#endregion

		#region Windows フォーム デザイナで生成されたコード
		private System.ComponentModel.IContainer components = null;
		private Label lblPrompt;
		private Button btnYes;
		private Button btnNo;
		private Button btnAllYes;
		private Button btnAllNo;
		private Button btnCancel;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblPrompt = new System.Windows.Forms.Label();
			this.btnYes = new System.Windows.Forms.Button();
			this.btnNo = new System.Windows.Forms.Button();
			this.btnAllYes = new System.Windows.Forms.Button();
			this.btnAllNo = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			//lblPrompt
			//
			this.lblPrompt.Location = new System.Drawing.Point(10, 10);
			this.lblPrompt.Name = "lblPrompt";
			this.lblPrompt.Size = new System.Drawing.Size(400, 40);
			this.lblPrompt.TabIndex = 0;
			//
			//btnYes
			//
			this.btnYes.Location = new System.Drawing.Point(10, 60);
			this.btnYes.Name = "btnYes";
			this.btnYes.Size = new System.Drawing.Size(75, 25);
			this.btnYes.TabIndex = 1;
			this.btnYes.Tag = OverWriteEnum.Yes;
			this.btnYes.Text = "はい";
			this.btnYes.UseVisualStyleBackColor = true;
			this.btnYes.Click += new System.EventHandler(this.Button_Click);
			//
			//btnNo
			//
			this.btnNo.Location = new System.Drawing.Point(90, 60);
			this.btnNo.Name = "btnNo";
			this.btnNo.Size = new System.Drawing.Size(75, 25);
			this.btnNo.TabIndex = 2;
			this.btnNo.Tag = OverWriteEnum.No;
			this.btnNo.Text = "いいえ";
			this.btnNo.UseVisualStyleBackColor = true;
			this.btnNo.Click += new System.EventHandler(this.Button_Click);
			//
			//btnAllYes
			//
			this.btnAllYes.Location = new System.Drawing.Point(170, 60);
			this.btnAllYes.Name = "btnAllYes";
			this.btnAllYes.Size = new System.Drawing.Size(75, 25);
			this.btnAllYes.TabIndex = 3;
			this.btnAllYes.Tag = OverWriteEnum.AllYes;
			this.btnAllYes.Text = "全てはい";
			this.btnAllYes.UseVisualStyleBackColor = true;
			this.btnAllYes.Click += new System.EventHandler(this.Button_Click);
			//
			//btnAllNo
			//
			this.btnAllNo.Location = new System.Drawing.Point(250, 60);
			this.btnAllNo.Name = "btnAllNo";
			this.btnAllNo.Size = new System.Drawing.Size(75, 25);
			this.btnAllNo.TabIndex = 4;
			this.btnAllNo.Tag = OverWriteEnum.AllNo;
			this.btnAllNo.Text = "全ていいえ";
			this.btnAllNo.UseVisualStyleBackColor = true;
			this.btnAllNo.Click += new System.EventHandler(this.Button_Click);
			//
			//btnCancel
			//
			this.btnCancel.Location = new System.Drawing.Point(335, 60);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 25);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Tag = OverWriteEnum.Cancel;
			this.btnCancel.Text = "ｷｬﾝｾﾙ";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.Button_Click);
			//
			//frmOverWrite
			//
			this.AcceptButton = this.btnYes;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(420, 95);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnAllNo);
			this.Controls.Add(this.btnAllYes);
			this.Controls.Add(this.btnNo);
			this.Controls.Add(this.btnYes);
			this.Controls.Add(this.lblPrompt);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmOverWrite";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "上書き確認";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
