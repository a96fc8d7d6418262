/*
 * Lets the user choose one floor, from the structure's floor list in descending order, for the
 * given member kind. The prompt names that kind, `Floor` reads or presets the choice, and `Check`
 * defers to the base dialog's `CheckSelected` on the floor combo box.
 */
using System;
using System.Windows.Forms;

namespace RcDesigner
{
    /// <summary>
    /// 階変更ﾌｫｰﾑクラス(選択した部材の所属階を選ぶ)
    /// </summary>
    public class frmChangeFloor : frmDialog
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="rcd">Rcdｵﾌﾞｼﾞｪｸﾄ</param>
        /// <param name="member">部材の種類("柱"、"梁"、"壁"、"スラブ")</param>
        public frmChangeFloor(Rcd rcd, string member)
        {
            InitializeComponent();

            // The member kind is put in front of a fixed phrase, so "柱" gives "柱の階を選択して下さい。".
            lblPrompt.Text = member + "の階を選択して下さい。";
            // The list is filled here, because the caller sets Floor before ShowDialog.
            cboFloor.Items.AddRange(rcd.GetFloorList(SortOrder.Descending).ToArray());
        }

        #endregion

        #region プロパティ

        /// <summary>階を取得、設定する</summary>
        public string Floor
        {
            // Reads the combo box text rather than the selected item, so the value is whatever the
            // box shows.
            get { return cboFloor.Text; }
            set { cboFloor.SelectedItem = value; }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 入力をﾁｪｯｸする
        /// </summary>
        protected override bool Check()
        {
            // Input is valid only if `CheckSelected` accepts the floor combo box.
            return CheckSelected(cboFloor);
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        private Label lblPrompt;
        private ComboBox cboFloor;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblPrompt = FormLayout.Add(this, new Label(), "lblPrompt", "", 10, 10, 210, null);
            this.cboFloor = FormLayout.Add(this, new ComboBox(), "cboFloor", "", 10, 35, 100, null);
            // 
            // frmChangeFloor
            // 
            this.ClientSize = new System.Drawing.Size(230, 100);
            this.Text = "階変更";
            this.Name = "frmChangeFloor";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
