/*
 * Asks whether to overwrite an existing file and returns one of five answers through Result.
 * InitializeComponent builds one button per answer with the value in its Tag, and Button_Click
 * reads the Tag back and closes the form.
 */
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
		/// <summary>
		/// The buttons are made by casting indexes 0-4 to this enum, so this order must match the
		/// captions array.
		/// </summary>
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
	/// [Label]lblPrompt [Button]btnYes [Button]btnNo [Button]btnAllYes [Button]btnAllNo [Button]btnCancel(InitializeComponentで順に作る)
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
			// Esc clicks the Cancel button, which also yields Cancel.
			m_Result = (OverWriteEnum)((Button)sender).Tag;
			this.Close();
		}
		#endregion

		#region Windows フォーム デザイナで生成されたコード
		private Label lblPrompt;

		private void InitializeComponent()
		{
			this.lblPrompt = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			//lblPrompt
			//
			this.lblPrompt.Location = new System.Drawing.Point(10, 10);
			this.lblPrompt.Name = "lblPrompt";
			this.lblPrompt.Size = new System.Drawing.Size(400, 40);
			this.lblPrompt.TabIndex = 0;
			this.Controls.Add(this.lblPrompt);
			//
			//btnYes、btnNo、btnAllYes、btnAllNo、btnCancel(Tagが結果)
			//
			string[] texts = new string[] { "はい", "いいえ", "全てはい", "全ていいえ", "ｷｬﾝｾﾙ" };
			for (int i = 0; i < texts.Length; i++)
			{
				OverWriteEnum result = (OverWriteEnum)i;
				Button btn = new System.Windows.Forms.Button();
				btn.Location = new System.Drawing.Point(10 + 80 * i, 60);
				btn.Name = "btn" + result.ToString();
				btn.Size = new System.Drawing.Size(75, 25);
				btn.TabIndex = 1 + i;
				btn.Tag = result;
				btn.Text = texts[i];
				btn.UseVisualStyleBackColor = true;
				btn.Click += new System.EventHandler(this.Button_Click);
				this.Controls.Add(btn);
				if (result == OverWriteEnum.Yes) this.AcceptButton = btn;
				if (result == OverWriteEnum.Cancel) this.CancelButton = btn;
			}
			//
			//frmOverWrite
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(420, 95);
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
