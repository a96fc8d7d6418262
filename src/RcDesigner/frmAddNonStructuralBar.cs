using System;
using System.Drawing;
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

            this.Text = Application.ProductName + "：非構造鉄筋一括配置";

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

        private Label lblPrompt;
        private Label lblBar;
        private Label lblStrength;
        private CheckBox chkColumnSpacing;
        private ComboBox cboColumnSpacingBar;
        private ComboBox cboColumnSpacingStrength;
        private Label lblColumnSpacingShape;
        private ComboBox cboColumnSpacingShape;
        private Label lblColumnSpacingPitch;
        private TextBox txtColumnSpacingPitch;
        private CheckBox chkBeamWeb;
        private ComboBox cboBeamWebBar;
        private ComboBox cboBeamWebStrength;
        private Label lblBeamMinHeight;
        private TextBox txtBeamMinHeight;
        private Label lblBeamWebPitch;
        private TextBox txtBeamWebPitch;
        private CheckBox chkBeamSpacing;
        private ComboBox cboBeamSpacingBar;
        private ComboBox cboBeamSpacingStrength;
        private Label lblBeamSpacingShape;
        private ComboBox cboBeamSpacingShape;
        private Label lblBeamSpacingPitch;
        private TextBox txtBeamSpacingPitch;
        private CheckBox chkWallEdge;
        private ComboBox cboWallEdgeBar;
        private ComboBox cboWallEdgeStrength;
        private Label lblWallEdgePitch;
        private ComboBox cboWallEdgePitch;
        private Label lblWallEdgeLength;
        private TextBox txtWallEdgeLength;
        private CheckBox chkWallOpen;
        private ComboBox cboWallOpenBar;
        private ComboBox cboWallOpenStrength;
        private Label lblWallOpenN;
        private NumericUpDown nudWallOpenN;
        private Label lblWallOpenLength;
        private ComboBox cboWallOpenLength;
        private CheckBox chkFootingTop;
        private ComboBox cboFootingTopBar;
        private ComboBox cboFootingTopStrength;
        private Label lblFootingTopShape;
        private ComboBox cboFootingTopShape;
        private Label lblFootingTopHook;
        private TextBox txtFootingTopHook;
        private CheckBox chkOverWrite;

        private void InitializeComponent()
        {
            this.lblPrompt = new System.Windows.Forms.Label();
            this.lblBar = new System.Windows.Forms.Label();
            this.lblStrength = new System.Windows.Forms.Label();
            this.chkColumnSpacing = new System.Windows.Forms.CheckBox();
            this.cboColumnSpacingBar = new System.Windows.Forms.ComboBox();
            this.cboColumnSpacingStrength = new System.Windows.Forms.ComboBox();
            this.lblColumnSpacingShape = new System.Windows.Forms.Label();
            this.cboColumnSpacingShape = new System.Windows.Forms.ComboBox();
            this.lblColumnSpacingPitch = new System.Windows.Forms.Label();
            this.txtColumnSpacingPitch = new System.Windows.Forms.TextBox();
            this.chkBeamWeb = new System.Windows.Forms.CheckBox();
            this.cboBeamWebBar = new System.Windows.Forms.ComboBox();
            this.cboBeamWebStrength = new System.Windows.Forms.ComboBox();
            this.lblBeamMinHeight = new System.Windows.Forms.Label();
            this.txtBeamMinHeight = new System.Windows.Forms.TextBox();
            this.lblBeamWebPitch = new System.Windows.Forms.Label();
            this.txtBeamWebPitch = new System.Windows.Forms.TextBox();
            this.chkBeamSpacing = new System.Windows.Forms.CheckBox();
            this.cboBeamSpacingBar = new System.Windows.Forms.ComboBox();
            this.cboBeamSpacingStrength = new System.Windows.Forms.ComboBox();
            this.lblBeamSpacingShape = new System.Windows.Forms.Label();
            this.cboBeamSpacingShape = new System.Windows.Forms.ComboBox();
            this.lblBeamSpacingPitch = new System.Windows.Forms.Label();
            this.txtBeamSpacingPitch = new System.Windows.Forms.TextBox();
            this.chkWallEdge = new System.Windows.Forms.CheckBox();
            this.cboWallEdgeBar = new System.Windows.Forms.ComboBox();
            this.cboWallEdgeStrength = new System.Windows.Forms.ComboBox();
            this.lblWallEdgePitch = new System.Windows.Forms.Label();
            this.cboWallEdgePitch = new System.Windows.Forms.ComboBox();
            this.lblWallEdgeLength = new System.Windows.Forms.Label();
            this.txtWallEdgeLength = new System.Windows.Forms.TextBox();
            this.chkWallOpen = new System.Windows.Forms.CheckBox();
            this.cboWallOpenBar = new System.Windows.Forms.ComboBox();
            this.cboWallOpenStrength = new System.Windows.Forms.ComboBox();
            this.lblWallOpenN = new System.Windows.Forms.Label();
            this.nudWallOpenN = new System.Windows.Forms.NumericUpDown();
            this.lblWallOpenLength = new System.Windows.Forms.Label();
            this.cboWallOpenLength = new System.Windows.Forms.ComboBox();
            this.chkFootingTop = new System.Windows.Forms.CheckBox();
            this.cboFootingTopBar = new System.Windows.Forms.ComboBox();
            this.cboFootingTopStrength = new System.Windows.Forms.ComboBox();
            this.lblFootingTopShape = new System.Windows.Forms.Label();
            this.cboFootingTopShape = new System.Windows.Forms.ComboBox();
            this.lblFootingTopHook = new System.Windows.Forms.Label();
            this.txtFootingTopHook = new System.Windows.Forms.TextBox();
            this.chkOverWrite = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudWallOpenN)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPrompt
            // 
            this.lblPrompt.Location = new System.Drawing.Point(10, 10);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(500, 20);
            this.lblPrompt.TabIndex = 0;
            this.lblPrompt.Text = "非構造鉄筋が設定されていない断面に鉄筋を一括配置します。";
            // 
            // lblBar
            // 
            this.lblBar.Location = new System.Drawing.Point(135, 35);
            this.lblBar.Name = "lblBar";
            this.lblBar.Size = new System.Drawing.Size(55, 20);
            this.lblBar.TabIndex = 1;
            this.lblBar.Text = "鉄筋径";
            this.lblBar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStrength
            // 
            this.lblStrength.Location = new System.Drawing.Point(195, 35);
            this.lblStrength.Name = "lblStrength";
            this.lblStrength.Size = new System.Drawing.Size(65, 20);
            this.lblStrength.TabIndex = 2;
            this.lblStrength.Text = "鋼種";
            this.lblStrength.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkColumnSpacing
            // 
            this.chkColumnSpacing.Location = new System.Drawing.Point(10, 60);
            this.chkColumnSpacing.Name = "chkColumnSpacing";
            this.chkColumnSpacing.Size = new System.Drawing.Size(120, 20);
            this.chkColumnSpacing.TabIndex = 3;
            this.chkColumnSpacing.Text = "柱 巾止筋";
            this.chkColumnSpacing.UseVisualStyleBackColor = true;
            // 
            // cboColumnSpacingBar
            // 
            this.cboColumnSpacingBar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboColumnSpacingBar.Location = new System.Drawing.Point(135, 60);
            this.cboColumnSpacingBar.Name = "cboColumnSpacingBar";
            this.cboColumnSpacingBar.Size = new System.Drawing.Size(55, 20);
            this.cboColumnSpacingBar.TabIndex = 4;
            // 
            // cboColumnSpacingStrength
            // 
            this.cboColumnSpacingStrength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboColumnSpacingStrength.Location = new System.Drawing.Point(195, 60);
            this.cboColumnSpacingStrength.Name = "cboColumnSpacingStrength";
            this.cboColumnSpacingStrength.Size = new System.Drawing.Size(65, 20);
            this.cboColumnSpacingStrength.TabIndex = 5;
            // 
            // lblColumnSpacingShape
            // 
            this.lblColumnSpacingShape.Location = new System.Drawing.Point(265, 60);
            this.lblColumnSpacingShape.Name = "lblColumnSpacingShape";
            this.lblColumnSpacingShape.Size = new System.Drawing.Size(55, 20);
            this.lblColumnSpacingShape.TabIndex = 6;
            this.lblColumnSpacingShape.Text = "形状:";
            this.lblColumnSpacingShape.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboColumnSpacingShape
            // 
            this.cboColumnSpacingShape.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboColumnSpacingShape.Items.AddRange(new object[] { "90,135", "135,135" });
            this.cboColumnSpacingShape.Location = new System.Drawing.Point(320, 60);
            this.cboColumnSpacingShape.Name = "cboColumnSpacingShape";
            this.cboColumnSpacingShape.Size = new System.Drawing.Size(80, 20);
            this.cboColumnSpacingShape.TabIndex = 7;
            // 
            // lblColumnSpacingPitch
            // 
            this.lblColumnSpacingPitch.Location = new System.Drawing.Point(405, 60);
            this.lblColumnSpacingPitch.Name = "lblColumnSpacingPitch";
            this.lblColumnSpacingPitch.Size = new System.Drawing.Size(50, 20);
            this.lblColumnSpacingPitch.TabIndex = 8;
            this.lblColumnSpacingPitch.Text = "ﾋﾟｯﾁ:";
            this.lblColumnSpacingPitch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtColumnSpacingPitch
            // 
            this.txtColumnSpacingPitch.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtColumnSpacingPitch.Location = new System.Drawing.Point(455, 60);
            this.txtColumnSpacingPitch.Name = "txtColumnSpacingPitch";
            this.txtColumnSpacingPitch.Size = new System.Drawing.Size(60, 19);
            this.txtColumnSpacingPitch.TabIndex = 9;
            this.txtColumnSpacingPitch.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chkBeamWeb
            // 
            this.chkBeamWeb.Location = new System.Drawing.Point(10, 85);
            this.chkBeamWeb.Name = "chkBeamWeb";
            this.chkBeamWeb.Size = new System.Drawing.Size(120, 20);
            this.chkBeamWeb.TabIndex = 10;
            this.chkBeamWeb.Text = "梁 腹筋";
            this.chkBeamWeb.UseVisualStyleBackColor = true;
            // 
            // cboBeamWebBar
            // 
            this.cboBeamWebBar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBeamWebBar.Location = new System.Drawing.Point(135, 85);
            this.cboBeamWebBar.Name = "cboBeamWebBar";
            this.cboBeamWebBar.Size = new System.Drawing.Size(55, 20);
            this.cboBeamWebBar.TabIndex = 11;
            // 
            // cboBeamWebStrength
            // 
            this.cboBeamWebStrength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBeamWebStrength.Location = new System.Drawing.Point(195, 85);
            this.cboBeamWebStrength.Name = "cboBeamWebStrength";
            this.cboBeamWebStrength.Size = new System.Drawing.Size(65, 20);
            this.cboBeamWebStrength.TabIndex = 12;
            // 
            // lblBeamMinHeight
            // 
            this.lblBeamMinHeight.Location = new System.Drawing.Point(265, 85);
            this.lblBeamMinHeight.Name = "lblBeamMinHeight";
            this.lblBeamMinHeight.Size = new System.Drawing.Size(55, 20);
            this.lblBeamMinHeight.TabIndex = 13;
            this.lblBeamMinHeight.Text = "梁せい>";
            this.lblBeamMinHeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBeamMinHeight
            // 
            this.txtBeamMinHeight.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtBeamMinHeight.Location = new System.Drawing.Point(320, 85);
            this.txtBeamMinHeight.Name = "txtBeamMinHeight";
            this.txtBeamMinHeight.Size = new System.Drawing.Size(80, 19);
            this.txtBeamMinHeight.TabIndex = 14;
            this.txtBeamMinHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblBeamWebPitch
            // 
            this.lblBeamWebPitch.Location = new System.Drawing.Point(405, 85);
            this.lblBeamWebPitch.Name = "lblBeamWebPitch";
            this.lblBeamWebPitch.Size = new System.Drawing.Size(50, 20);
            this.lblBeamWebPitch.TabIndex = 15;
            this.lblBeamWebPitch.Text = "ﾋﾟｯﾁ:";
            this.lblBeamWebPitch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBeamWebPitch
            // 
            this.txtBeamWebPitch.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtBeamWebPitch.Location = new System.Drawing.Point(455, 85);
            this.txtBeamWebPitch.Name = "txtBeamWebPitch";
            this.txtBeamWebPitch.Size = new System.Drawing.Size(60, 19);
            this.txtBeamWebPitch.TabIndex = 16;
            this.txtBeamWebPitch.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chkBeamSpacing
            // 
            this.chkBeamSpacing.Location = new System.Drawing.Point(10, 110);
            this.chkBeamSpacing.Name = "chkBeamSpacing";
            this.chkBeamSpacing.Size = new System.Drawing.Size(120, 20);
            this.chkBeamSpacing.TabIndex = 17;
            this.chkBeamSpacing.Text = "梁 巾止筋";
            this.chkBeamSpacing.UseVisualStyleBackColor = true;
            // 
            // cboBeamSpacingBar
            // 
            this.cboBeamSpacingBar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBeamSpacingBar.Location = new System.Drawing.Point(135, 110);
            this.cboBeamSpacingBar.Name = "cboBeamSpacingBar";
            this.cboBeamSpacingBar.Size = new System.Drawing.Size(55, 20);
            this.cboBeamSpacingBar.TabIndex = 18;
            // 
            // cboBeamSpacingStrength
            // 
            this.cboBeamSpacingStrength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBeamSpacingStrength.Location = new System.Drawing.Point(195, 110);
            this.cboBeamSpacingStrength.Name = "cboBeamSpacingStrength";
            this.cboBeamSpacingStrength.Size = new System.Drawing.Size(65, 20);
            this.cboBeamSpacingStrength.TabIndex = 19;
            // 
            // lblBeamSpacingShape
            // 
            this.lblBeamSpacingShape.Location = new System.Drawing.Point(265, 110);
            this.lblBeamSpacingShape.Name = "lblBeamSpacingShape";
            this.lblBeamSpacingShape.Size = new System.Drawing.Size(55, 20);
            this.lblBeamSpacingShape.TabIndex = 20;
            this.lblBeamSpacingShape.Text = "形状:";
            this.lblBeamSpacingShape.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboBeamSpacingShape
            // 
            this.cboBeamSpacingShape.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBeamSpacingShape.Items.AddRange(new object[] { "90,135", "135,135" });
            this.cboBeamSpacingShape.Location = new System.Drawing.Point(320, 110);
            this.cboBeamSpacingShape.Name = "cboBeamSpacingShape";
            this.cboBeamSpacingShape.Size = new System.Drawing.Size(80, 20);
            this.cboBeamSpacingShape.TabIndex = 21;
            // 
            // lblBeamSpacingPitch
            // 
            this.lblBeamSpacingPitch.Location = new System.Drawing.Point(405, 110);
            this.lblBeamSpacingPitch.Name = "lblBeamSpacingPitch";
            this.lblBeamSpacingPitch.Size = new System.Drawing.Size(50, 20);
            this.lblBeamSpacingPitch.TabIndex = 22;
            this.lblBeamSpacingPitch.Text = "ﾋﾟｯﾁ:";
            this.lblBeamSpacingPitch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBeamSpacingPitch
            // 
            this.txtBeamSpacingPitch.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtBeamSpacingPitch.Location = new System.Drawing.Point(455, 110);
            this.txtBeamSpacingPitch.Name = "txtBeamSpacingPitch";
            this.txtBeamSpacingPitch.Size = new System.Drawing.Size(60, 19);
            this.txtBeamSpacingPitch.TabIndex = 23;
            this.txtBeamSpacingPitch.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chkWallEdge
            // 
            this.chkWallEdge.Location = new System.Drawing.Point(10, 135);
            this.chkWallEdge.Name = "chkWallEdge";
            this.chkWallEdge.Size = new System.Drawing.Size(120, 20);
            this.chkWallEdge.TabIndex = 24;
            this.chkWallEdge.Text = "壁 端部補強筋";
            this.chkWallEdge.UseVisualStyleBackColor = true;
            // 
            // cboWallEdgeBar
            // 
            this.cboWallEdgeBar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWallEdgeBar.Location = new System.Drawing.Point(135, 135);
            this.cboWallEdgeBar.Name = "cboWallEdgeBar";
            this.cboWallEdgeBar.Size = new System.Drawing.Size(55, 20);
            this.cboWallEdgeBar.TabIndex = 25;
            // 
            // cboWallEdgeStrength
            // 
            this.cboWallEdgeStrength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWallEdgeStrength.Location = new System.Drawing.Point(195, 135);
            this.cboWallEdgeStrength.Name = "cboWallEdgeStrength";
            this.cboWallEdgeStrength.Size = new System.Drawing.Size(65, 20);
            this.cboWallEdgeStrength.TabIndex = 26;
            // 
            // lblWallEdgePitch
            // 
            this.lblWallEdgePitch.Location = new System.Drawing.Point(265, 135);
            this.lblWallEdgePitch.Name = "lblWallEdgePitch";
            this.lblWallEdgePitch.Size = new System.Drawing.Size(55, 20);
            this.lblWallEdgePitch.TabIndex = 27;
            this.lblWallEdgePitch.Text = "間隔:";
            this.lblWallEdgePitch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboWallEdgePitch
            // 
            this.cboWallEdgePitch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWallEdgePitch.Items.AddRange(new object[] { "壁筋ごと", "1本おき", "2本おき" });
            this.cboWallEdgePitch.Location = new System.Drawing.Point(320, 135);
            this.cboWallEdgePitch.Name = "cboWallEdgePitch";
            this.cboWallEdgePitch.Size = new System.Drawing.Size(80, 20);
            this.cboWallEdgePitch.TabIndex = 28;
            // 
            // lblWallEdgeLength
            // 
            this.lblWallEdgeLength.Location = new System.Drawing.Point(405, 135);
            this.lblWallEdgeLength.Name = "lblWallEdgeLength";
            this.lblWallEdgeLength.Size = new System.Drawing.Size(50, 20);
            this.lblWallEdgeLength.TabIndex = 29;
            this.lblWallEdgeLength.Text = "長さ:";
            this.lblWallEdgeLength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtWallEdgeLength
            // 
            this.txtWallEdgeLength.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtWallEdgeLength.Location = new System.Drawing.Point(455, 135);
            this.txtWallEdgeLength.Name = "txtWallEdgeLength";
            this.txtWallEdgeLength.Size = new System.Drawing.Size(60, 19);
            this.txtWallEdgeLength.TabIndex = 30;
            this.txtWallEdgeLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chkWallOpen
            // 
            this.chkWallOpen.Location = new System.Drawing.Point(10, 160);
            this.chkWallOpen.Name = "chkWallOpen";
            this.chkWallOpen.Size = new System.Drawing.Size(120, 20);
            this.chkWallOpen.TabIndex = 31;
            this.chkWallOpen.Text = "壁 開口補強筋";
            this.chkWallOpen.UseVisualStyleBackColor = true;
            // 
            // cboWallOpenBar
            // 
            this.cboWallOpenBar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWallOpenBar.Location = new System.Drawing.Point(135, 160);
            this.cboWallOpenBar.Name = "cboWallOpenBar";
            this.cboWallOpenBar.Size = new System.Drawing.Size(55, 20);
            this.cboWallOpenBar.TabIndex = 32;
            // 
            // cboWallOpenStrength
            // 
            this.cboWallOpenStrength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWallOpenStrength.Location = new System.Drawing.Point(195, 160);
            this.cboWallOpenStrength.Name = "cboWallOpenStrength";
            this.cboWallOpenStrength.Size = new System.Drawing.Size(65, 20);
            this.cboWallOpenStrength.TabIndex = 33;
            // 
            // lblWallOpenN
            // 
            this.lblWallOpenN.Location = new System.Drawing.Point(265, 160);
            this.lblWallOpenN.Name = "lblWallOpenN";
            this.lblWallOpenN.Size = new System.Drawing.Size(55, 20);
            this.lblWallOpenN.TabIndex = 34;
            this.lblWallOpenN.Text = "本数:";
            this.lblWallOpenN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudWallOpenN
            // 
            this.nudWallOpenN.Location = new System.Drawing.Point(320, 160);
            this.nudWallOpenN.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudWallOpenN.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudWallOpenN.Name = "nudWallOpenN";
            this.nudWallOpenN.Size = new System.Drawing.Size(80, 19);
            this.nudWallOpenN.TabIndex = 35;
            this.nudWallOpenN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudWallOpenN.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // lblWallOpenLength
            // 
            this.lblWallOpenLength.Location = new System.Drawing.Point(405, 160);
            this.lblWallOpenLength.Name = "lblWallOpenLength";
            this.lblWallOpenLength.Size = new System.Drawing.Size(50, 20);
            this.lblWallOpenLength.TabIndex = 36;
            this.lblWallOpenLength.Text = "長さ:";
            this.lblWallOpenLength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboWallOpenLength
            // 
            this.cboWallOpenLength.Items.AddRange(new object[] { "L2" });
            this.cboWallOpenLength.Location = new System.Drawing.Point(455, 160);
            this.cboWallOpenLength.Name = "cboWallOpenLength";
            this.cboWallOpenLength.Size = new System.Drawing.Size(60, 20);
            this.cboWallOpenLength.TabIndex = 37;
            // 
            // chkFootingTop
            // 
            this.chkFootingTop.Location = new System.Drawing.Point(10, 185);
            this.chkFootingTop.Name = "chkFootingTop";
            this.chkFootingTop.Size = new System.Drawing.Size(120, 20);
            this.chkFootingTop.TabIndex = 38;
            this.chkFootingTop.Text = "基礎 上端筋";
            this.chkFootingTop.UseVisualStyleBackColor = true;
            // 
            // cboFootingTopBar
            // 
            this.cboFootingTopBar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFootingTopBar.Location = new System.Drawing.Point(135, 185);
            this.cboFootingTopBar.Name = "cboFootingTopBar";
            this.cboFootingTopBar.Size = new System.Drawing.Size(55, 20);
            this.cboFootingTopBar.TabIndex = 39;
            // 
            // cboFootingTopStrength
            // 
            this.cboFootingTopStrength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFootingTopStrength.Location = new System.Drawing.Point(195, 185);
            this.cboFootingTopStrength.Name = "cboFootingTopStrength";
            this.cboFootingTopStrength.Size = new System.Drawing.Size(65, 20);
            this.cboFootingTopStrength.TabIndex = 40;
            // 
            // lblFootingTopShape
            // 
            this.lblFootingTopShape.Location = new System.Drawing.Point(265, 185);
            this.lblFootingTopShape.Name = "lblFootingTopShape";
            this.lblFootingTopShape.Size = new System.Drawing.Size(55, 20);
            this.lblFootingTopShape.TabIndex = 41;
            this.lblFootingTopShape.Text = "形状:";
            this.lblFootingTopShape.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboFootingTopShape
            // 
            this.cboFootingTopShape.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFootingTopShape.Items.AddRange(new object[] { "直線", "コ形", "Ｃ形" });
            this.cboFootingTopShape.Location = new System.Drawing.Point(320, 185);
            this.cboFootingTopShape.Name = "cboFootingTopShape";
            this.cboFootingTopShape.Size = new System.Drawing.Size(80, 20);
            this.cboFootingTopShape.TabIndex = 42;
            // 
            // lblFootingTopHook
            // 
            this.lblFootingTopHook.Location = new System.Drawing.Point(405, 185);
            this.lblFootingTopHook.Name = "lblFootingTopHook";
            this.lblFootingTopHook.Size = new System.Drawing.Size(50, 20);
            this.lblFootingTopHook.TabIndex = 43;
            this.lblFootingTopHook.Text = "ﾌｯｸ:";
            this.lblFootingTopHook.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFootingTopHook
            // 
            this.txtFootingTopHook.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtFootingTopHook.Location = new System.Drawing.Point(455, 185);
            this.txtFootingTopHook.Name = "txtFootingTopHook";
            this.txtFootingTopHook.Size = new System.Drawing.Size(60, 19);
            this.txtFootingTopHook.TabIndex = 44;
            this.txtFootingTopHook.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chkOverWrite
            // 
            this.chkOverWrite.Location = new System.Drawing.Point(10, 215);
            this.chkOverWrite.Name = "chkOverWrite";
            this.chkOverWrite.Size = new System.Drawing.Size(300, 20);
            this.chkOverWrite.TabIndex = 45;
            this.chkOverWrite.Text = "既に設定されている鉄筋も上書きする";
            this.chkOverWrite.UseVisualStyleBackColor = true;
            // 
            // frmAddNonStructuralBar
            // 
            this.ClientSize = new System.Drawing.Size(525, 280);
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(this.lblBar);
            this.Controls.Add(this.lblStrength);
            this.Controls.Add(this.chkColumnSpacing);
            this.Controls.Add(this.cboColumnSpacingBar);
            this.Controls.Add(this.cboColumnSpacingStrength);
            this.Controls.Add(this.lblColumnSpacingShape);
            this.Controls.Add(this.cboColumnSpacingShape);
            this.Controls.Add(this.lblColumnSpacingPitch);
            this.Controls.Add(this.txtColumnSpacingPitch);
            this.Controls.Add(this.chkBeamWeb);
            this.Controls.Add(this.cboBeamWebBar);
            this.Controls.Add(this.cboBeamWebStrength);
            this.Controls.Add(this.lblBeamMinHeight);
            this.Controls.Add(this.txtBeamMinHeight);
            this.Controls.Add(this.lblBeamWebPitch);
            this.Controls.Add(this.txtBeamWebPitch);
            this.Controls.Add(this.chkBeamSpacing);
            this.Controls.Add(this.cboBeamSpacingBar);
            this.Controls.Add(this.cboBeamSpacingStrength);
            this.Controls.Add(this.lblBeamSpacingShape);
            this.Controls.Add(this.cboBeamSpacingShape);
            this.Controls.Add(this.lblBeamSpacingPitch);
            this.Controls.Add(this.txtBeamSpacingPitch);
            this.Controls.Add(this.chkWallEdge);
            this.Controls.Add(this.cboWallEdgeBar);
            this.Controls.Add(this.cboWallEdgeStrength);
            this.Controls.Add(this.lblWallEdgePitch);
            this.Controls.Add(this.cboWallEdgePitch);
            this.Controls.Add(this.lblWallEdgeLength);
            this.Controls.Add(this.txtWallEdgeLength);
            this.Controls.Add(this.chkWallOpen);
            this.Controls.Add(this.cboWallOpenBar);
            this.Controls.Add(this.cboWallOpenStrength);
            this.Controls.Add(this.lblWallOpenN);
            this.Controls.Add(this.nudWallOpenN);
            this.Controls.Add(this.lblWallOpenLength);
            this.Controls.Add(this.cboWallOpenLength);
            this.Controls.Add(this.chkFootingTop);
            this.Controls.Add(this.cboFootingTopBar);
            this.Controls.Add(this.cboFootingTopStrength);
            this.Controls.Add(this.lblFootingTopShape);
            this.Controls.Add(this.cboFootingTopShape);
            this.Controls.Add(this.lblFootingTopHook);
            this.Controls.Add(this.txtFootingTopHook);
            this.Controls.Add(this.chkOverWrite);
            this.Name = "frmAddNonStructuralBar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            ((System.ComponentModel.ISupportInitialize)(this.nudWallOpenN)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
