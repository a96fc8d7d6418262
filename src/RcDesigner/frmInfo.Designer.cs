namespace RcDesigner
{
    partial class frmInfo
    {
        private System.Windows.Forms.ErrorProvider err;

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.StatusStrip sts;
        private System.Windows.Forms.ToolStripStatusLabel sl;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.Label lblPrompt;
        private System.Windows.Forms.Label lblDrawingArea;
        private System.Windows.Forms.TextBox txtStaff;
        private System.Windows.Forms.Label lblStaff;
        private System.Windows.Forms.TextBox txtJobTitle;
        private System.Windows.Forms.Label lblJobTitle;
        private System.Windows.Forms.DateTimePicker dtpCompletion;
        private System.Windows.Forms.Label lblCompletion;
        private System.Windows.Forms.TextBox txtConstruction;
        private System.Windows.Forms.Label lblConstruction;
        private System.Windows.Forms.TextBox txtDesign;
        private System.Windows.Forms.Label lblDesign;
        private System.Windows.Forms.Label lblNofBasement;
        private System.Windows.Forms.TextBox txtNofBasement;
        private System.Windows.Forms.Label lblNofStory;
        private System.Windows.Forms.TextBox txtNofStory;
        private System.Windows.Forms.TextBox txtMemo;
        private System.Windows.Forms.Label lblMemo;
        private System.Windows.Forms.TextBox txtY;
        private System.Windows.Forms.Label lblMulti;
        private System.Windows.Forms.TextBox txtX;
        private SYRALIO.FlexGridEx fg;
        private System.Windows.Forms.Label lblFl;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
