/*
 * Sets the enabled state and font of the designer's command buttons from the current selection
 * mode, and releases the form's components on disposal. SetCommandStatus resets the buttons before
 * applying mode rules, so it can follow any mode change.
 */
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace RcDesigner
{
    public partial class frmDesigner : Form
    {
        private void SetCommandStatus()
        {
            // Reset all five first so a button disabled under an earlier mode is re-enabled.
            btnAdd.Enabled = true;
            btnEdit.Enabled = true;
            btnDelete.Enabled = true;
            btnMove.Enabled = true;
            btnCopy.Enabled = true;

            // Selected or Edit disables only Add; any other mode leaves all five enabled.
            switch (m_Mode)
            {
                case SelectedModeEnum.Selected:
                case SelectedModeEnum.Edit:
                    {
                        btnAdd.Enabled = false;
                        break;
                    }
            }
        }

        private void SetCommandButtonEnabled()
        {
            // Only direct children of grpCommand are visited; nested buttons keep their state.
            foreach (Control ctrl in grpCommand.Controls)
            {
                if (ctrl is Button)
                {
                    ctrl.Enabled = true;
                }
            }
        }

        private void SetDefaultCommandButtonFont()
        {
            // One Font instance is shared by every button.
            Font fontButton = new Font("ＭＳ ゴシック", 9);
            foreach (Control ctrl in grpCommand.Controls)
            {
                if (ctrl is Button)
                {
                    ctrl.Font = fontButton;
                }
            }
        }

        private string Check()
        {
            StringBuilder sbError = new StringBuilder();
            return sbError.ToString();
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not from finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
