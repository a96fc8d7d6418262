/*
 * Collects a pitch and a line count for each direction and turns the counts into grid-line names.
 * Check requires both pitches to be numbers above zero before OK closes the form. After that,
 * callers read XPitch, YPitch, XNameArray and YNameArray.
 */
using System;
using System.Windows.Forms;

namespace RcDesigner
{
    /// <summary>
    /// 通り芯作成ﾌｫｰﾑクラス(X・Y方向のﾋﾟｯﾁと本数から通り芯を作る)
    /// </summary>
    public class frmGenerateBaseLines : frmDialog
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="rcd">Rcdｵﾌﾞｼﾞｪｸﾄ(通り芯の作成には使わない)</param>
        public frmGenerateBaseLines(Rcd rcd)
        {
            InitializeComponent();
        }

        #endregion

        #region プロパティ

        /// <summary>X方向のﾋﾟｯﾁを取得する</summary>
        public float XPitch { get { return Convert.ToSingle(txtXPitch.Text); } }

        /// <summary>Y方向のﾋﾟｯﾁを取得する</summary>
        public float YPitch { get { return Convert.ToSingle(txtYPitch.Text); } }

        /// <summary>X方向の通り芯名称(X1、X2…)を取得する</summary>
        public string[] XNameArray { get { return GetNameArray("X", (int)nudXCount.Value); } }

        /// <summary>Y方向の通り芯名称(Y1、Y2…)を取得する</summary>
        public string[] YNameArray { get { return GetNameArray("Y", (int)nudYCount.Value); } }

        #endregion

        #region メソッド

        /// <summary>
        /// 通り芯名称の配列を作成する
        /// </summary>
        /// <param name="prefix">頭文字</param>
        /// <param name="count">本数</param>
        private static string[] GetNameArray(string prefix, int count)
        {
            // Example: prefix "Y" and count 3 give Y1, Y2, Y3. The up-down controls keep the count
            // between 1 and 99, so the array is never empty.
            string[] names = new string[count];
            for (int i = 0; i < count; i++) names[i] = prefix + (i + 1).ToString();
            return names;
        }

        /// <summary>
        /// 入力をﾁｪｯｸする
        /// </summary>
        protected override bool Check()
        {
            // Uses & so that both pitch boxes are checked and marked in one pass.
            return CheckNumeric(txtXPitch, true) & CheckNumeric(txtYPitch, true);
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        private TextBox txtXPitch;
        /// <summary>
        /// Starts at 2 and is held to 1-99 by the loop in InitializeComponent.
        /// </summary>
        private NumericUpDown nudXCount;
        private TextBox txtYPitch;
        private NumericUpDown nudYCount;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            FormLayout.Add(this, new Label(), "lblPitch", "ﾋﾟｯﾁ(mm)", 70, 10, 80, null);
            FormLayout.Add(this, new Label(), "lblCount", "本数", 155, 10, 60, null);
            FormLayout.Add(this, new Label(), "lblX", "X方向:", 10, 35, 60, null);
            this.txtXPitch = FormLayout.Add(this, new TextBox(), "txtXPitch", "", 70, 35, 80, null);
            this.nudXCount = FormLayout.Add(this, new NumericUpDown(), "nudXCount", "", 155, 35, 60, null);
            FormLayout.Add(this, new Label(), "lblY", "Y方向:", 10, 60, 60, null);
            this.txtYPitch = FormLayout.Add(this, new TextBox(), "txtYPitch", "", 70, 60, 80, null);
            this.nudYCount = FormLayout.Add(this, new NumericUpDown(), "nudYCount", "", 155, 60, 60, null);
            foreach (NumericUpDown nud in new NumericUpDown[] { nudXCount, nudYCount })
            {
                nud.Minimum = 1;
                nud.Maximum = 99;
                nud.Value = 2;
            }
            // 
            // frmGenerateBaseLines
            // 
            this.ClientSize = new System.Drawing.Size(225, 125);
            this.Text = "通り芯作成";
            this.Name = "frmGenerateBaseLines";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
