/*
 * Dialog that collects settings for placing non-structural bars in bulk across six kinds: column
 * and beam spacing bars, beam web bars, wall edge bars, wall opening bars and footing top bars.
 * Each kind has a check box plus bar size, strength and one or two further inputs. The properties
 * read the controls directly, converting text to numbers on each read, so they rely on Check
 * having passed for the ticked kinds.
 */
using System;
using System.Windows.Forms;

namespace RcDesigner
{
    /// <summary>
    /// 非構造鉄筋一括配置ﾌｫｰﾑクラス(巾止筋、腹筋、壁端部・開口補強筋、基礎上端筋)
    /// </summary>
    /// <remarks>
    /// The caller reads the values only when Cancel is false, and only those of the ticked kinds,
    /// which Check has checked.
    /// </remarks>
    public class frmAddNonStructuralBar : frmDialog
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmAddNonStructuralBar()
        {
            InitializeComponent();

            // The title is the application's product name followed by the dialog name.
            this.Text = Application.ProductName + "：非構造鉄筋一括配置";

            // Every kind gets the same size and strength lists, while the shape and spacing lists
            // are filled per kind in InitializeComponent.
            string[] bars = { "D10", "D13", "D16", "D19", "D22", "D25", "D29", "D32", "D35", "D38", "D41", "D51" };
            string[] strengths = { "SD295", "SD345", "SD390", "SD490" };
            foreach (ComboBox cbo in new ComboBox[] { cboColumnSpacingBar, cboBeamWebBar, cboBeamSpacingBar, cboWallEdgeBar, cboWallOpenBar, cboFootingTopBar })
                cbo.Items.AddRange(bars);
            foreach (ComboBox cbo in new ComboBox[] { cboColumnSpacingStrength, cboBeamWebStrength, cboBeamSpacingStrength, cboWallEdgeStrength, cboWallOpenStrength, cboFootingTopStrength })
                cbo.Items.AddRange(strengths);
        }

        #endregion

        #region プロパティ

        /// <summary>ﾁｪｯｸした種類の数を取得する</summary>
        public int NofSelected
        {
            get
            {
                // Counts the ticked kinds out of the six; the overwrite box is not among them.
                int n = 0;
                foreach (CheckBox chk in new CheckBox[] { chkColumnSpacing, chkBeamWeb, chkBeamSpacing, chkWallEdge, chkWallOpen, chkFootingTop })
                    if (chk.Checked) n++;
                return n;
            }
        }

        /// <summary>既存の鉄筋を上書きするかを取得する</summary>
        public bool OverWrite { get { return chkOverWrite.Checked; } }

        /// <summary>柱の巾止筋を配置するかを取得する</summary>
        public bool SetColumnSpacing { get { return chkColumnSpacing.Checked; } }
        /// <summary>柱の巾止筋を取得する</summary>
        public Rebar ColumnSpacingBar { get { return new Rebar(cboColumnSpacingBar.Text, cboColumnSpacingStrength.Text); } }
        /// <summary>柱の巾止筋の形状を取得する</summary>
        public string ColumnSpacingShape { get { return cboColumnSpacingShape.Text; } }
        /// <summary>柱の巾止筋のﾋﾟｯﾁを取得する</summary>
        public float ColumnSpacingPitch { get { return Convert.ToSingle(txtColumnSpacingPitch.Text); } }

        /// <summary>梁の腹筋を配置するかを取得する</summary>
        public bool SetBeamWeb { get { return chkBeamWeb.Checked; } }
        /// <summary>梁の腹筋を取得する</summary>
        public Rebar BeamWebBar { get { return new Rebar(cboBeamWebBar.Text, cboBeamWebStrength.Text); } }
        /// <summary>腹筋を配置する梁の最小梁せいを取得する</summary>
        public float BeamMinHeight { get { return Convert.ToSingle(txtBeamMinHeight.Text); } }
        /// <summary>梁の腹筋のﾋﾟｯﾁを取得する</summary>
        public float BeamWebPitch { get { return Convert.ToSingle(txtBeamWebPitch.Text); } }

        /// <summary>梁の巾止筋を配置するかを取得する</summary>
        public bool SetBeamSpacing { get { return chkBeamSpacing.Checked; } }
        /// <summary>梁の巾止筋を取得する</summary>
        public Rebar BeamSpacingBar { get { return new Rebar(cboBeamSpacingBar.Text, cboBeamSpacingStrength.Text); } }
        /// <summary>梁の巾止筋の形状を取得する</summary>
        public string BeamSpacingShape { get { return cboBeamSpacingShape.Text; } }
        /// <summary>梁の巾止筋のﾋﾟｯﾁを取得する</summary>
        public float BeamSpacingPitch { get { return Convert.ToSingle(txtBeamSpacingPitch.Text); } }

        /// <summary>壁の端部補強筋を配置するかを取得する</summary>
        public bool SetWallEdge { get { return chkWallEdge.Checked; } }
        /// <summary>壁の端部補強筋を取得する</summary>
        public Rebar WallEdgeBar { get { return new Rebar(cboWallEdgeBar.Text, cboWallEdgeStrength.Text); } }
        /// <summary>壁の端部補強筋の間隔("壁筋ごと"、"1本おき"、"2本おき")を取得する</summary>
        public string WallEdgePitch { get { return cboWallEdgePitch.Text; } }
        /// <summary>壁の端部補強筋の長さを取得する</summary>
        public float WallEdgeLength { get { return Convert.ToSingle(txtWallEdgeLength.Text); } }

        /// <summary>壁の開口補強筋を配置するかを取得する</summary>
        public bool SetWallOpen { get { return chkWallOpen.Checked; } }
        /// <summary>壁の開口補強筋を取得する</summary>
        public Rebar WallOpenBar { get { return new Rebar(cboWallOpenBar.Text, cboWallOpenStrength.Text); } }
        /// <summary>壁の開口補強筋の本数を取得する</summary>
        public int WallOpenN { get { return (int)nudWallOpenN.Value; } }
        /// <summary>壁の開口補強筋の長さ("L2"または数値)を取得する</summary>
        public string WallOpenLength { get { return cboWallOpenLength.Text; } }

        /// <summary>基礎の上端筋を配置するかを取得する</summary>
        public bool SetFootingTop { get { return chkFootingTop.Checked; } }
        /// <summary>基礎の上端筋を取得する</summary>
        public Rebar FootingTopBar { get { return new Rebar(cboFootingTopBar.Text, cboFootingTopStrength.Text); } }
        /// <summary>基礎の上端筋の形状を取得する</summary>
        public string FootingTopShape { get { return cboFootingTopShape.Text; } }
        /// <summary>基礎の上端筋のﾌｯｸ長さを取得する(Ｃ形の場合のみ。それ以外は0)</summary>
        public float FootingTopHook { get { return cboFootingTopShape.Text == "Ｃ形" ? Convert.ToSingle(txtFootingTopHook.Text) : 0F; } }

        #endregion

        #region メソッド

        /// <summary>
        /// ﾁｪｯｸした種類の入力をﾁｪｯｸする
        /// </summary>
        /// <remarks>
        /// The non-short-circuit '&amp;' flags every faulty field, not only the first.
        /// </remarks>
        protected override bool Check()
        {
            // Starts true, so with no kind ticked the check passes.
            bool b = true;
            if (chkColumnSpacing.Checked)
                b &= CheckSelected(cboColumnSpacingBar) & CheckSelected(cboColumnSpacingStrength) & CheckSelected(cboColumnSpacingShape) & CheckNumeric(txtColumnSpacingPitch, true);
            if (chkBeamWeb.Checked)
                b &= CheckSelected(cboBeamWebBar) & CheckSelected(cboBeamWebStrength) & CheckNumeric(txtBeamMinHeight, true) & CheckNumeric(txtBeamWebPitch, true);
            if (chkBeamSpacing.Checked)
                b &= CheckSelected(cboBeamSpacingBar) & CheckSelected(cboBeamSpacingStrength) & CheckSelected(cboBeamSpacingShape) & CheckNumeric(txtBeamSpacingPitch, true);
            if (chkWallEdge.Checked)
                b &= CheckSelected(cboWallEdgeBar) & CheckSelected(cboWallEdgeStrength) & CheckSelected(cboWallEdgePitch) & CheckNumeric(txtWallEdgeLength, true);
            if (chkWallOpen.Checked)
                b &= CheckSelected(cboWallOpenBar) & CheckSelected(cboWallOpenStrength) & (cboWallOpenLength.Text == "L2" || CheckNumeric(cboWallOpenLength, true));
            if (chkFootingTop.Checked)
                b &= CheckSelected(cboFootingTopBar) & CheckSelected(cboFootingTopStrength) & CheckSelected(cboFootingTopShape) & (cboFootingTopShape.Text != "Ｃ形" || CheckNumeric(txtFootingTopHook, true));
            return b;
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        private CheckBox chkColumnSpacing;
        private ComboBox cboColumnSpacingBar;
        private ComboBox cboColumnSpacingStrength;
        private ComboBox cboColumnSpacingShape;
        private TextBox txtColumnSpacingPitch;
        private CheckBox chkBeamWeb;
        private ComboBox cboBeamWebBar;
        private ComboBox cboBeamWebStrength;
        private TextBox txtBeamMinHeight;
        private TextBox txtBeamWebPitch;
        private CheckBox chkBeamSpacing;
        private ComboBox cboBeamSpacingBar;
        private ComboBox cboBeamSpacingStrength;
        private ComboBox cboBeamSpacingShape;
        private TextBox txtBeamSpacingPitch;
        private CheckBox chkWallEdge;
        private ComboBox cboWallEdgeBar;
        private ComboBox cboWallEdgeStrength;
        private ComboBox cboWallEdgePitch;
        private TextBox txtWallEdgeLength;
        private CheckBox chkWallOpen;
        private ComboBox cboWallOpenBar;
        private ComboBox cboWallOpenStrength;
        private NumericUpDown nudWallOpenN;
        private ComboBox cboWallOpenLength;
        private CheckBox chkFootingTop;
        private ComboBox cboFootingTopBar;
        private ComboBox cboFootingTopStrength;
        private ComboBox cboFootingTopShape;
        private TextBox txtFootingTopHook;
        /// <summary>
        /// Read through OverWrite; it is not counted by NofSelected and Check does not test it.
        /// </summary>
        private CheckBox chkOverWrite;

        /// <summary>
        /// The bar and strength combos of every row use the same numbers, 135 and 195, as the
        /// heading labels lblBar and lblStrength, and nudWallOpenN is limited to 1 through 10 with
        /// 2 as its start value.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            FormLayout.Add(this, new Label(), "lblPrompt", "非構造鉄筋が設定されていない断面に鉄筋を一括配置します。", 10, 10, 500, null);
            FormLayout.Add(this, new Label(), "lblBar", "鉄筋径", 135, 35, 55, null);
            FormLayout.Add(this, new Label(), "lblStrength", "鋼種", 195, 35, 65, null);
            // 
            // 柱 巾止筋
            // 
            this.chkColumnSpacing = FormLayout.Add(this, new CheckBox(), "chkColumnSpacing", "柱 巾止筋", 10, 60, 120, null);
            this.cboColumnSpacingBar = FormLayout.Add(this, new ComboBox(), "cboColumnSpacingBar", "", 135, 60, 55, null);
            this.cboColumnSpacingStrength = FormLayout.Add(this, new ComboBox(), "cboColumnSpacingStrength", "", 195, 60, 65, null);
            FormLayout.Add(this, new Label(), "lblColumnSpacingShape", "形状:", 265, 60, 55, null);
            this.cboColumnSpacingShape = FormLayout.Add(this, new ComboBox(), "cboColumnSpacingShape", "", 320, 60, 80, null);
            this.cboColumnSpacingShape.Items.AddRange(new object[] { "90,135", "135,135" });
            FormLayout.Add(this, new Label(), "lblColumnSpacingPitch", "ﾋﾟｯﾁ:", 405, 60, 50, null);
            this.txtColumnSpacingPitch = FormLayout.Add(this, new TextBox(), "txtColumnSpacingPitch", "", 455, 60, 60, null);
            // 
            // 梁 腹筋
            // 
            this.chkBeamWeb = FormLayout.Add(this, new CheckBox(), "chkBeamWeb", "梁 腹筋", 10, 85, 120, null);
            this.cboBeamWebBar = FormLayout.Add(this, new ComboBox(), "cboBeamWebBar", "", 135, 85, 55, null);
            this.cboBeamWebStrength = FormLayout.Add(this, new ComboBox(), "cboBeamWebStrength", "", 195, 85, 65, null);
            FormLayout.Add(this, new Label(), "lblBeamMinHeight", "梁せい>", 265, 85, 55, null);
            this.txtBeamMinHeight = FormLayout.Add(this, new TextBox(), "txtBeamMinHeight", "", 320, 85, 80, null);
            FormLayout.Add(this, new Label(), "lblBeamWebPitch", "ﾋﾟｯﾁ:", 405, 85, 50, null);
            this.txtBeamWebPitch = FormLayout.Add(this, new TextBox(), "txtBeamWebPitch", "", 455, 85, 60, null);
            // 
            // 梁 巾止筋
            // 
            this.chkBeamSpacing = FormLayout.Add(this, new CheckBox(), "chkBeamSpacing", "梁 巾止筋", 10, 110, 120, null);
            this.cboBeamSpacingBar = FormLayout.Add(this, new ComboBox(), "cboBeamSpacingBar", "", 135, 110, 55, null);
            this.cboBeamSpacingStrength = FormLayout.Add(this, new ComboBox(), "cboBeamSpacingStrength", "", 195, 110, 65, null);
            FormLayout.Add(this, new Label(), "lblBeamSpacingShape", "形状:", 265, 110, 55, null);
            this.cboBeamSpacingShape = FormLayout.Add(this, new ComboBox(), "cboBeamSpacingShape", "", 320, 110, 80, null);
            this.cboBeamSpacingShape.Items.AddRange(new object[] { "90,135", "135,135" });
            FormLayout.Add(this, new Label(), "lblBeamSpacingPitch", "ﾋﾟｯﾁ:", 405, 110, 50, null);
            this.txtBeamSpacingPitch = FormLayout.Add(this, new TextBox(), "txtBeamSpacingPitch", "", 455, 110, 60, null);
            // 
            // 壁 端部補強筋
            // 
            this.chkWallEdge = FormLayout.Add(this, new CheckBox(), "chkWallEdge", "壁 端部補強筋", 10, 135, 120, null);
            this.cboWallEdgeBar = FormLayout.Add(this, new ComboBox(), "cboWallEdgeBar", "", 135, 135, 55, null);
            this.cboWallEdgeStrength = FormLayout.Add(this, new ComboBox(), "cboWallEdgeStrength", "", 195, 135, 65, null);
            FormLayout.Add(this, new Label(), "lblWallEdgePitch", "間隔:", 265, 135, 55, null);
            this.cboWallEdgePitch = FormLayout.Add(this, new ComboBox(), "cboWallEdgePitch", "", 320, 135, 80, null);
            this.cboWallEdgePitch.Items.AddRange(new object[] { "壁筋ごと", "1本おき", "2本おき" });
            FormLayout.Add(this, new Label(), "lblWallEdgeLength", "長さ:", 405, 135, 50, null);
            this.txtWallEdgeLength = FormLayout.Add(this, new TextBox(), "txtWallEdgeLength", "", 455, 135, 60, null);
            // 
            // 壁 開口補強筋
            // 
            this.chkWallOpen = FormLayout.Add(this, new CheckBox(), "chkWallOpen", "壁 開口補強筋", 10, 160, 120, null);
            this.cboWallOpenBar = FormLayout.Add(this, new ComboBox(), "cboWallOpenBar", "", 135, 160, 55, null);
            this.cboWallOpenStrength = FormLayout.Add(this, new ComboBox(), "cboWallOpenStrength", "", 195, 160, 65, null);
            FormLayout.Add(this, new Label(), "lblWallOpenN", "本数:", 265, 160, 55, null);
            this.nudWallOpenN = FormLayout.Add(this, new NumericUpDown(), "nudWallOpenN", "", 320, 160, 80, null);
            this.nudWallOpenN.Minimum = 1;
            this.nudWallOpenN.Maximum = 10;
            this.nudWallOpenN.Value = 2;
            FormLayout.Add(this, new Label(), "lblWallOpenLength", "長さ:", 405, 160, 50, null);
            this.cboWallOpenLength = FormLayout.Add(this, new ComboBox(), "cboWallOpenLength", "", 455, 160, 60, null);
            this.cboWallOpenLength.Items.AddRange(new object[] { "L2" });
            // "L2" or a length in mm is entered.
            this.cboWallOpenLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            // 
            // 基礎 上端筋
            // 
            this.chkFootingTop = FormLayout.Add(this, new CheckBox(), "chkFootingTop", "基礎 上端筋", 10, 185, 120, null);
            this.cboFootingTopBar = FormLayout.Add(this, new ComboBox(), "cboFootingTopBar", "", 135, 185, 55, null);
            this.cboFootingTopStrength = FormLayout.Add(this, new ComboBox(), "cboFootingTopStrength", "", 195, 185, 65, null);
            FormLayout.Add(this, new Label(), "lblFootingTopShape", "形状:", 265, 185, 55, null);
            this.cboFootingTopShape = FormLayout.Add(this, new ComboBox(), "cboFootingTopShape", "", 320, 185, 80, null);
            this.cboFootingTopShape.Items.AddRange(new object[] { "直線", "コ形", "Ｃ形" });
            FormLayout.Add(this, new Label(), "lblFootingTopHook", "ﾌｯｸ:", 405, 185, 50, null);
            this.txtFootingTopHook = FormLayout.Add(this, new TextBox(), "txtFootingTopHook", "", 455, 185, 60, null);
            // 
            // 上書き
            // 
            this.chkOverWrite = FormLayout.Add(this, new CheckBox(), "chkOverWrite", "既に設定されている鉄筋も上書きする", 10, 215, 300, null);
            // 
            // frmAddNonStructuralBar
            // 
            this.ClientSize = new System.Drawing.Size(525, 280);
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Name = "frmAddNonStructuralBar";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

