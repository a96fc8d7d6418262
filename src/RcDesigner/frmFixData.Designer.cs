using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SYRALIO;
namespace RcDesigner
{
    public class frmFixData : System.Windows.Forms.Form
    {
        private System.Windows.Forms.StatusStrip sts;
        private System.Windows.Forms.ToolStripStatusLabel sl;
        private System.Windows.Forms.ComboBox cboType;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cboA;
        private System.Windows.Forms.Label lblA;
        private System.Windows.Forms.ComboBox cboB;
        private System.Windows.Forms.Label lblB;
        private System.Windows.Forms.ComboBox cboC;
        private System.Windows.Forms.Label lblC;
        private System.Windows.Forms.ComboBox cboReinforcedBar;
        private System.Windows.Forms.Label lblReinforcedBar;
        private SYRALIO.DrawingPanel dp;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.ErrorProvider err;
        private System.Windows.Forms.ImageList iml;
         
        private bool m_IsDefaultSetting = false;
        private string m_Member = string.Empty;
        private string m_Destination = string.Empty;
        private string m_Position = string.Empty;
        private string m_Bar = string.Empty;

        private bool m_Cancel = true;

        private System.ComponentModel.IContainer components = null;

        #region "プロパティ"

        public bool Cancel
        {
            get { return m_Cancel; }
        }

        public string Destination
        {
            set { m_Destination = value; }
        }

        public string[] TypeList
        {
            set { cboType.Items.AddRange(value); }
        }

        public string Position
        {
            set { m_Position = value; }
        }

        public string Bar
        {
            set { m_Bar = value; }
        }

        public string Type
        {
            get { return cboType.Text; }
            set { cboType.Text = value; }
        }

        public string a
        {
            get { return cboA.Text; }
            set { cboA.Text = value; }
        }

        public string b
        {
            get { return cboB.Text; }
            set { cboB.Text = value; }
        }

        public string c
        {
            get { return cboC.Text; }
            set { cboC.Text = value; }
        }

        public string ReinforcedBar
        {
            get { return cboReinforcedBar.Text; }
            set { cboReinforcedBar.Text = value; }
        }
        #endregion

        #region "コンストラクタ"
        public frmFixData(string member, bool isDefaultSetting)
        {
            InitializeComponent();
            m_Member = member;
            m_IsDefaultSetting = isDefaultSetting;
            SetComboList();
        }
        #endregion

        #region "イベントプロシージャ"
        private void frmFixData_Load(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.Text = Application.ProductName +  "：定着設定";

                Draw();
                cboType_SelectedIndexChanged(this,EventArgs.Empty);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning); ;
            }
            finally
            {
                AddHandler();
                this.Cursor = Cursors.Default;
            }
        }

        void Control_MouseEnter(object sender, EventArgs  e)
        {
            Control ctl = (Control)sender;
            switch (ctl.Name)
            {
                case "cboType":
                    this.sl.Text = "形式を選択します。";
                    break;
                case "cboA":
                    this.sl.Text = "A寸法を入力します。";
                    break;
                case "cboB":
                    this.sl.Text = "B寸法を入力します。";
                    break;
                case "cboC":
                    this.sl.Text = "C寸法を入力します。";
                    break;
                case "cboReinforcedBar":
                    this.sl.Text = "補強筋径を選択します。";
                    break;
                case "btnOk":
                    this.sl.Text = "設定を保存してﾒﾆｭｰを閉じます。";
                    break;
                case "btnCancel":
                    this.sl.Text = "ｷｬﾝｾﾙしてﾒﾆｭｰを閉じます。";
                    break;
                default:
                    this.sl.Text = string.Empty;
                    break;
            }
        }

        void Control_MouseLeave(object sender, EventArgs e)
        {
            this.sl.Text = string.Empty;
        }

        private void cboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboType.SelectedIndex == -1) return;
            cboA.Enabled = true;
            cboB.Enabled = true;
            cboC.Enabled = true;
            cboReinforcedBar.Enabled = true;

            if (cboType.Text == "直線")
            {
                cboB.Text = "0";
                cboC.Text = "0";
                cboReinforcedBar.SelectedIndex = -1;
                cboB.Enabled = false;
                cboC.Enabled = false;
                cboReinforcedBar.Enabled = false;
            }
            else if (cboType.Text == "曲げ下げ" || cboType.Text == "曲げ上げ" || cboType.Text == "折り下げ" || cboType.Text == "折り上げ")
            {
                cboA.Text = "0";
                cboReinforcedBar.SelectedIndex = -1;
                cboA.Enabled = false;
                cboReinforcedBar.Enabled = false;
            }
            else if (cboType.Text == "外曲げ" || cboType.Text == "内曲げ")
            {
                cboA.Text = "0";
                cboA.Enabled = false;
            }
            else if (cboType.Text == "外折り" || cboType.Text == "内折り")
            {
                cboA.Text = "0";
                cboReinforcedBar.SelectedIndex = -1;
                cboA.Enabled = false;
                cboReinforcedBar.Enabled = false;
            }
            else if (cboType.Text == "フック")
            {
                cboReinforcedBar.SelectedIndex = -1;
                cboReinforcedBar.Enabled = false;
            }
            Draw();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            //チェック
            if (!Check()) 
			{
				MessageBox.Show("設定に不備があります。",Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}

            m_Cancel = false;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region "独自プロシージャ"
        private void AddHandler()
        {
            //イベント追加
            this.cboType.MouseEnter += new EventHandler(Control_MouseEnter);
            this.cboA.MouseEnter += new EventHandler(Control_MouseEnter);
            this.cboB.MouseEnter += new EventHandler(Control_MouseEnter);
            this.cboC.MouseEnter += new EventHandler(Control_MouseEnter);
            this.cboReinforcedBar.MouseEnter += new EventHandler(Control_MouseEnter);
            this.btnOk.MouseEnter += new EventHandler(Control_MouseEnter);
            this.btnCancel.MouseEnter += new EventHandler(Control_MouseEnter);

            //イベント追加
            this.cboType.MouseLeave += new EventHandler(Control_MouseLeave);
            this.cboA.MouseLeave += new EventHandler(Control_MouseLeave);
            this.cboB.MouseLeave += new EventHandler(Control_MouseLeave);
            this.cboC.MouseLeave += new EventHandler(Control_MouseLeave);
            this.cboReinforcedBar.MouseLeave += new EventHandler(Control_MouseLeave);
            this.btnOk.MouseLeave += new EventHandler(Control_MouseLeave);
            this.btnCancel.MouseLeave += new EventHandler(Control_MouseLeave);

            //イベント追加
            this.cboType.SelectedIndexChanged += new EventHandler(cboType_SelectedIndexChanged);
            this.btnOk.Click += new EventHandler(btnOk_Click);
            this.btnCancel.Click += new EventHandler(btnCancel_Click);
        }

        private void SetComboList()
        {
            cboA.Items.Clear();
            cboB.Items.Clear();
            cboC.Items.Clear();

            if (m_IsDefaultSetting)
            {
                cboA.Items.AddRange(Rcd.FixLength);
                cboB.Items.AddRange(Rcd.FixLength);
                cboC.Items.AddRange(Rcd.FixLength);
            }
        }

        private void Draw()
        {
            if (m_Member == "柱")
            {
                //上端
                if (m_Position == "上端") DrawColumnJoint(m_Destination,false);
                else DrawColumnJoint(m_Destination,true);
            }
            else if (m_Member == "梁")
            {
                DrawBeamJoint(m_Destination);
            }
            else if (m_Member == "壁")
            {
                //上端
                if (m_Position == "上端")
                {
                    if (m_Destination == "梁") DrawWallJointBeam(false);
                    else if (m_Destination == "スラブ") DrawWallJointSlab(false, false);
                    else DrawWallJointSlab(false, true);
                }
                //下端
                else if (m_Position == "下端")
                {
                    if (m_Destination == "梁") DrawWallJointBeam(true);
                    else if (m_Destination == "スラブ") DrawWallJointSlab(true, false);
                    else DrawWallJointSlab(true, true);
                }
                //中間
                else
                {
                    if (m_Destination == "柱") DrawWallJointColumn();
                    else if (m_Destination == "壁") DrawWallJointWall(false);
                    else if (m_Destination == "壁端") DrawWallJointWallEnd();
                    else DrawWallJointWall(true);
                }
            }
            else if (m_Member == "ｽﾗﾌﾞ"||m_Member=="スラブ")
            {
                DrawSlabJointBeam(m_Destination != "無し" ? false : true);
            }
        }

        private void DrawColumnJoint(string joint,bool isBottom)
        {
            Graphics g = dp.CreateGraphics();
            try
            {            
                dp.ClearAll(false);                
                Font font = new Font("ＭＳ ゴシック", 8);
                dp.Dimensions.Font = new Font("ＭＳ ゴシック", 9);
                dp.Dimensions.Color = Color.Navy;

                //寸法の文字間隔、オフセット
                float lw = 100;
                float dw = 150;
                float w = 800;
                float h = 1000;

                //柱（全枠線）
                dp.Lines.Color = Color.DimGray;
                dp.Lines.Width = 2;
                PointF start = new PointF( - w / 2, - h);
                PointF end = new PointF( - w / 2, 0);
                dp.Lines.Add(start, end);
                start = new PointF(-w / 2, 0);
                end = new PointF(w / 2, 0);
                dp.Lines.Add(start, end);
                start = new PointF(w / 2, 0);
                end = new PointF(w / 2, -h);
                dp.Lines.Add(start, end);
                string text = "柱";
                SizeF sz = g.MeasureString(text, font);
                Size size = new Size((int)sz.Width, (int)sz.Height);
                sz = dp.ConvertToWcs(size);
                start = new PointF(-w / 2 + 100, -700);
                StringObject st = new StringObject(text, start, 0, font, Color.Black);
                dp.Strings.Add(st);

                if (joint == "柱")
                {
                    dp.Lines.Color = Color.Silver;
                    start = new PointF(-w / 2, h);
                    end = new PointF(-w / 2, 0);
                    dp.Lines.Add(start, end);
                    start = new PointF(-w / 2, 0);
                    end = new PointF(w / 2, 0);
                    dp.Lines.Add(start, end);
                    start = new PointF(w / 2, 0);
                    end = new PointF(w / 2, h);
                    dp.Lines.Add(start, end);
                    text = "柱";
                    sz = g.MeasureString(text, font);
                    size = new Size((int)sz.Width, (int)sz.Height);
                    sz = dp.ConvertToWcs(size);
                    start = new PointF(-w / 2 + 100, 800);
                    st = new StringObject(text, start, 0, font, Color.Black);
                    dp.Strings.Add(st);                 
                }
                else if (joint == "梁"||joint =="基礎")
                {
                    dp.Lines.Color = Color.Silver;
                    start = new PointF(-h, 0);
                    end = new PointF(h, 0);
                    dp.Lines.Add(start, end);
                    start = new PointF(-h, 800);
                    end = new PointF(h, 800);
                    dp.Lines.Add(start, end);
                    text = joint;
                    sz = g.MeasureString(text, font);
                    size = new Size((int)sz.Width, (int)sz.Height);
                    sz = dp.ConvertToWcs(size);
                    start = new PointF(-100, 200);
                    st = new StringObject(text, start, 0, font, Color.Black);
                    dp.Strings.Add(st);
                }

                dp.Lines.Color = Color.Red;
                dp.Lines.Width = 3;
                DimTextLocationEnum loc = new DimTextLocationEnum();
                
                if (cboType.Text == "直線")
                {
                    start = new PointF(200, -h);
                    end = new PointF(200, 600);
                    dp.Lines.Add(start, end);
                    start = new PointF(200, 0);
                    end = new PointF(200, 600);
                    text = "a";
                    DimensionObject di = new DimensionObject(start, end, text, DimLayoutEnum.Vertical, loc, lw, dw);
                    dp.Dimensions.Add(di);
                }
                else if (cboType.Text == "内曲げ")
                {
                    start = new PointF(200, -h);
                    end = new PointF(200, 500);
                    dp.Lines.Add(start, end);
                    start = end;
                    end = new PointF(-100, 500);
                    dp.Lines.Add(start, end);
                    start = new PointF(-300, 0);
                    end = new PointF(-300, 500);
                    text = "b";
                    DimensionObject di = new DimensionObject(start, end, text,DimLayoutEnum.Vertical, loc, lw, dw);
                    dp.Dimensions.Add(di);
                    start = new PointF(-100, 500);
                    end = new PointF(200, 500);
                    text = "c";
                    di = new DimensionObject(start, end, text, DimLayoutEnum.Horizontal, loc, lw, dw);
                    dp.Dimensions.Add(di);
                }
                else if (cboType.Text == "外曲げ")
                {
                    start = new PointF(200, -h);
                    end = new PointF(200, 500);
                    dp.Lines.Add(start, end);
                    start = end;
                    end = new PointF(500, 500);
                    dp.Lines.Add(start, end);
                    start = new PointF(500, 0);
                    end = new PointF(500, 500);
                    text = "b";
                    DimensionObject di = new DimensionObject(start, end, text,DimLayoutEnum.RightBottom, loc, lw, dw);
                    dp.Dimensions.Add(di);
                    start = new PointF(200, 500);
                    end = new PointF(500, 500);
                    text = "c";
                    di = new DimensionObject(start, end, text, DimLayoutEnum.Horizontal, loc, lw, dw);
                    dp.Dimensions.Add(di);
                }
                else if (cboType.Text == "フック")
                {
                    float r = 100;
                    start = new PointF(200, -h);
                    end = new PointF(200, 500);
                    dp.Lines.Add(start, end);
                    PointF center = new PointF(100, 500);
                    ArcObject ar = new ArcObject(center, r, 0, 180);
                    ar.Color = Color.Red;
                    ar.Width = 3;
                    dp.Arcs.Add(ar);
                    start = new PointF(0, 350);
                    end= new PointF(0, 500);
                    dp.Lines.Add(start, end);
                    start = new PointF(300, 0);
                    end = new PointF(300, 600);
                    text = "a";
                    DimensionObject di = new DimensionObject(start, end, text, DimLayoutEnum.RightBottom, loc, lw, dw);
                    dp.Dimensions.Add(di);
                    start = new PointF(0, 550);
                    end = new PointF(200, 550);
                    text = "b";
                    di = new DimensionObject(start, end, text, DimLayoutEnum.Horizontal, loc, lw, dw);
                    dp.Dimensions.Add(di);
                    start = new PointF(0, 350);
                    end = new PointF(0, 500);
                    text = "c";
                    di = new DimensionObject(start, end, text, DimLayoutEnum.Vertical, loc, lw, dw);
                    dp.Dimensions.Add(di);
                }
                if (isBottom)
                {
                    LineObject Invert = new LineObject(new PointF(-10, 0), new PointF(10, 0));

                    for (int i = 0; i < dp.Lines.Count; i++)
                    {
                        LineObject ln = (LineObject)dp.Lines[i];
                        ln.Invert(Invert);
                    }
                    for (int i = 0; i < dp.Arcs.Count; i++)
                    {
                        ArcObject ar = (ArcObject)dp.Arcs[i];
                        ar.Invert(Invert);
                    }
                    for (int i = 0; i < dp.Strings.Count; i++)
                    {
                        StringObject str = (StringObject)dp.Strings[i];
                        sz = g.MeasureString(str.Text, font);
                        size = new Size((int)sz.Width, (int)sz.Height);
                        sz = dp.ConvertToWcs(size);
                        str.Invert(Invert, sz);
                    }
                    for (int i = 0; i < dp.Dimensions.Count; i++)
                    {
                        DimensionObject di = (DimensionObject)dp.Dimensions[i];
                        di.Invert(Invert);
                    }
                }
            }
            catch(Exception ex)
            {
                throw new ApplicationException(ex.Message);
            }
            finally
            {
                g.Dispose();
            }
        }
   
        private void DrawBeamJoint(string joint)
        {
            Graphics g = dp.CreateGraphics();
            try
            {
                dp.ClearAll(false);
                Font font = new Font("ＭＳ ゴシック", 8);
                dp.Dimensions.Font = new Font("ＭＳ ゴシック", 9);
                dp.Dimensions.Color = Color.Navy;

                //寸法の文字間隔、オフセット
                float lw = 100;
                float dw = 150;

                float c = -700; // 柱の中心
                float ba = 500; // 梁の起点(Ｙ座標)
                float w = 700; // 梁の断面幅
                float y = 800; // 梁の断面せい
                float x = 1000;

                dp.Lines.Color = Color.Silver;
                dp.Lines.Width = 2;

                PointF start, end;
                SizeF sz;
                Size size;
                string text = string.Empty;
                StringObject st;

                if (joint == "柱")
                {
                    start = new PointF(c, -x);
                    end = new PointF(c, x);
                    dp.Lines.Add(start, end);
                    start = new PointF(c + w, -x);
                    end = new PointF(c + w, x);
                    dp.Lines.Add(start, end);
                    text = "柱";
                    sz = g.MeasureString(text, font);
                    size = new Size((int)sz.Width, (int)sz.Height);
                    sz = dp.ConvertToWcs(size);
                    start = new PointF(c + w / 2 - sz.Width / 2, - 600);
                    st = new StringObject(text, start, 0, font, Color.Black);
                    dp.Strings.Add(st);
                }
                else if (joint == "梁")
                {
                    start = new PointF(c, ba - y - 300);
                    end = new PointF(c, ba);
                    dp.Lines.Add(start, end);
                    start = new PointF(c, ba);
                    end = new PointF(c + w, ba);
                    dp.Lines.Add(start, end);
                    start = new PointF(c + w, ba);
                    end = new PointF(c + w, ba-y-300);
                    dp.Lines.Add(start, end);
                    start = new PointF(c, ba - y-300);
                    end = new PointF(c + w, ba - y-300);
                    dp.Lines.Add(start, end);
                    text = "梁";
                    sz = g.MeasureString(text, font);
                    size = new Size((int)sz.Width, (int)sz.Height);
                    sz = dp.ConvertToWcs(size);
                    start = new PointF(c + w / 2 - sz.Width / 2, -250);
                    st = new StringObject(text, start, 0, font, Color.Black);
                    dp.Strings.Add(st);
                }

                dp.Lines.Color = Color.DimGray;
                start = new PointF(c + w, ba);
                end = new PointF(x, ba);
                dp.Lines.Add(start, end);
                start = new PointF(c + w, ba-y);
                end = new PointF (c + w, ba);
                dp.Lines.Add(start, end);
                start = new PointF(c + w, ba - y);
                end = new PointF(x, ba - y);
                dp.Lines.Add(start, end);
                text = "梁";
                sz = g.MeasureString(text, font);
                size = new Size((int)sz.Width, (int)sz.Height);
                sz = dp.ConvertToWcs(size);
                start = new PointF(c + w + 400, ba - 350);
                st = new StringObject(text, start, 0, font, Color.Black);
                dp.Strings.Add(st);

                dp.Lines.Color = Color.Red;
                dp.Lines.Width = 3;
                DimTextLocationEnum loc = new DimTextLocationEnum();

                if (cboType.Text == "直線")
                {
                    start = new PointF(c + 100, ba - 150);
                    end = new PointF(x, ba - 150);
                    dp.Lines.Add(start, end);
                    start = new PointF(c + 100, ba);
                    end = new PointF(c + w, ba);
                    text = "a";
                    DimensionObject di = new DimensionObject(start, end, text, DimLayoutEnum.Horizontal, loc, lw, dw);
                    dp.Dimensions.Add(di);
                }
                else if (cboType.Text == "曲げ下げ")
                {
                    start = new PointF(c + 200, ba - 150);
                    end = new PointF(x, ba - 150);
                    dp.Lines.Add(start, end);
                    start = new PointF(c + 200, ba - 150);
                    end = new PointF(c + 200, ba - 550);
                    dp.Lines.Add(start, end);
                    start = new PointF(c + 200, ba);
                    end = new PointF(c + w, ba);
                    text = "b";
                    DimensionObject di = new DimensionObject(start, end, text, DimLayoutEnum.Horizontal, loc, lw, dw);
                    dp.Dimensions.Add(di);
                    start = new PointF(c + 150, ba - 550);
                    end = new PointF(c + 150, ba - 150);
                    text = "c";
                    di = new DimensionObject(start, end, text, DimLayoutEnum.Vertical, loc, lw, dw);
                    dp.Dimensions.Add(di);
                }
                else if (cboType.Text == "折り下げ")
                {
                    start = new PointF(c + 200, ba - 400);
                    end = new PointF(c + w, ba - 150);
                    dp.Lines.Add(start, end);
                    start = new PointF(c + w, ba - 150);
                    end = new PointF(x, ba - 150);
                    dp.Lines.Add(start, end);
                    start = new PointF(c + 200, ba);
                    end = new PointF(c + w, ba);
                    text = "b";
                    DimensionObject di = new DimensionObject(start, end, text, DimLayoutEnum.Horizontal, loc, lw, dw);
                    dp.Dimensions.Add(di);
                    start = new PointF(c + 150, ba - 400);
                    end = new PointF(c + 150, ba - 150);
                    text = "c";
                    di = new DimensionObject(start, end, text, DimLayoutEnum.Vertical, loc, lw, dw);
                    dp.Dimensions.Add(di);
                }
                else if (cboType.Text == "曲げ上げ")
                {
                    start = new PointF(c + 200, ba - y + 150);
                    end = new PointF(x, ba - y + 150);
                    dp.Lines.Add(start, end);
                    start = new PointF(c + 200, ba - y + 150);
                    end = new PointF(c + 200, ba - y + 550);
                    dp.Lines.Add(start, end);
                    start = new PointF(c + 200, ba - y);
                    end = new PointF(c + w, ba - y);
                    text = "b";
                    DimensionObject di = new DimensionObject(start, end, text, DimLayoutEnum.LeftTop, loc, lw, dw);
                    dp.Dimensions.Add(di);
                    start = new PointF(c + 150, ba - y + 150);
                    end = new PointF(c + 150, ba - y + 550);
                    text = "c";
                    di = new DimensionObject(start, end, text, DimLayoutEnum.Vertical, loc, lw, dw);
                    dp.Dimensions.Add(di);
                }
                else if (cboType.Text == "折り上げ")
                {
                    start = new PointF(c + 200, ba - y + 400);
                    end = new PointF(c + w, ba - y + 150);
                    dp.Lines.Add(start, end);
                    start = new PointF(c + w, ba - y + 150);
                    end = new PointF(x, ba - y + 150);
                    dp.Lines.Add(start, end);
                    start = new PointF(c + 200, ba - y);
                    end = new PointF(c + w, ba - y);
                    text = "b";
                    DimensionObject di = new DimensionObject(start, end, text, DimLayoutEnum.LeftTop, loc, lw, dw);
                    dp.Dimensions.Add(di);
                    start = new PointF(c + 150, ba - y + 150);
                    end = new PointF(c + 150, ba - y + 400);
                    text = "c";
                    di = new DimensionObject(start, end, text, DimLayoutEnum.Vertical, loc, lw, dw);
                    dp.Dimensions.Add(di);
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message);
            }
            finally
            {
                g.Dispose();
            }
        }

        private void DrawWallJointBeam(bool isBottom)
        {
            Graphics g = dp.CreateGraphics();
            try
            {
                dp.ClearAll(false);
                Font font = new Font("ＭＳ ゴシック", 8);
                dp.Dimensions.Font = new Font("ＭＳ ゴシック", 9);
                dp.Dimensions.Color = Color.Navy;

                //寸法の文字間隔、オフセット
                float lw = 100;
                float dw = 150;

                float wh = 1000; // 壁の厚み
                float sy = 900; // スラブの下端(Ｙ座標)
                float w = 700; // 壁の幅
                float h = 1100; // 壁の高さ
                float t = 250; // 梁の幅

                dp.Lines.Color = Color.Silver;
                dp.Lines.Width = 2;

                PointF start, end;
                SizeF sz;
                Size size;
                string text = string.Empty;
                StringObject st;

                start = new PointF(-w / 2, sy - h);
                end = new PointF(-w / 2, sy);
                dp.Lines.Add(start, end);
                start = new PointF(-w / 2, sy);
                end = new PointF(w / 2, sy);
                dp.Lines.Add(start, end);
                start = new PointF(w / 2, sy);
                end = new PointF(w / 2, sy - h);
                dp.Lines.Add(start, end);
                start = new PointF(-w / 2, sy - h);
                end = new PointF(w / 2, sy - h);
                dp.Lines.Add(start, end);
                text = "梁";
                sz = g.MeasureString(text, font);
                size = new Size((int)sz.Width, (int)sz.Height);
                sz = dp.ConvertToWcs(size);
                start = new PointF(-sz.Width / 2, sy - h + 500);
                st = new StringObject(text, start, 0, font, Color.Black);
                dp.Strings.Add(st);

                dp.Lines.Color = Color.DimGray;
                start = new PointF(-w / 2, sy-h-wh);
                end = new PointF(-w / 2, sy-h);
                dp.Lines.Add(start, end);
                start = new PointF(-w / 2, sy-h);
                end = new PointF(-w / 2 + t, sy-h);
                dp.Lines.Add(start, end);
                start = new PointF(-w / 2 + t, sy-h);
                end = new PointF(-w / 2 + t, sy-h-wh);
                dp.Lines.Add(start, end);
                text = "壁";
                sz = g.MeasureString(text, font);
                size = new Size((int)sz.Width, (int)sz.Height);
                sz = dp.ConvertToWcs(size);
                start = new PointF(-w / 2 + t + 30, sy-h-300);
                st = new StringObject(text, start, 0, font, Color.Black);
                dp.Strings.Add(st);

                dp.Lines.Color = Color.Red;
                dp.Lines.Width = 3;
                DimTextLocationEnum loc = new DimTextLocationEnum();

                if (cboType.Text == "直線")
                {
                    start = new PointF(-w / 2 + 100, -wh);
                    end = new PointF(-w / 2 + 100, sy-250);
                    dp.Lines.Add(start, end);
                    start = new PointF(-w / 2, sy-h);
                    end = new PointF(-w / 2, sy-250);
                    text = "a";
                    DimensionObject di = new DimensionObject(start, end, text, DimLayoutEnum.Vertical, loc, lw, dw);
                    dp.Dimensions.Add(di);
                }
                else if (cboType.Text == "内曲げ")
                {
                    start = new PointF(-w / 2 + 100, -wh);
                    end = new PointF(-w / 2 + 100, sy-400);
                    dp.Lines.Add(start, end);
                    start = new PointF(-w / 2 + 100, sy-400);
                    end = new PointF(-w / 2 + 400, sy-400);
                    dp.Lines.Add(start, end);
                    start = new PointF(-w / 2, sy-h);
                    end = new PointF(-w / 2, sy-400);
                    text = "b";
                    DimensionObject di = new DimensionObject(start, end, text, DimLayoutEnum.Vertical, loc, lw, dw);
                    dp.Dimensions.Add(di);
                    start = new PointF(-w / 2 + 100, sy-400);
                    end = new PointF(-w / 2 + 400, sy-400);
                    text = "c";
                    di = new DimensionObject(start, end, text, DimLayoutEnum.Horizontal, loc, lw, dw);
                    dp.Dimensions.Add(di);
                }
                else if (cboType.Text == "内折り")
                {
                    start = new PointF(-w / 2 + 100, -wh);
                    end = new PointF(-w / 2 + 100, sy-h);
                    dp.Lines.Add(start, end);
                    start = new PointF(-w / 2 + 100, sy-h);
                    end = new PointF(-w / 2 + 350, sy-400);
                    dp.Lines.Add(start, end);
                    start = new PointF(-w / 2,  sy - h);
                    end = new PointF(-w / 2 , sy -400);
                    text = "b";
                    DimensionObject di = new DimensionObject(start, end, text, DimLayoutEnum.Vertical, loc, lw, dw);
                    dp.Dimensions.Add(di);
                    start = new PointF(-w / 2 + 100, sy-400);
                    end = new PointF(-w / 2 + 350, sy-400);
                    text = "c";
                    di = new DimensionObject(start, end, text, DimLayoutEnum.Horizontal, loc, lw, dw);
                    dp.Dimensions.Add(di);
                }
                if (isBottom)
                {
                    start = new PointF(-10, 0);
                    end = new PointF(10, 0);
                    LineObject Invert = new LineObject(start, end);

                    for (int i = 0; i < dp.Lines.Count; i++)
                    {
                        LineObject ln = (LineObject)dp.Lines[i];
                        ln.Invert(Invert);
                    }
                    for (int i = 0; i < dp.Strings.Count; i++)
                    {
                        StringObject str = (StringObject)dp.Strings[i];
                        sz = g.MeasureString(str.Text, font);
                        size = new Size((int)sz.Width, (int)sz.Height);
                        sz = dp.ConvertToWcs(size);
                        str.Invert(Invert, sz);
                    }
                    for (int i = 0; i < dp.Dimensions.Count; i++)
                    {
                        DimensionObject di = (DimensionObject)dp.Dimensions[i];
                        di.Invert(Invert);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message);
            }
            finally
            {
                g.Dispose();
            }
        }

        private void DrawWallJointSlab(bool isBottom,bool isNothing)
        {
            Graphics g = dp.CreateGraphics();
            try
            {
                dp.ClearAll(false);
                Font font = new Font("ＭＳ ゴシック", 8);
                dp.Dimensions.Font = new Font("ＭＳ ゴシック", 9);
                dp.Dimensions.Color = Color.Navy;

                //寸法の文字間隔、オフセット
                float lw = 100;
                float dw = 150;

                float x = 1000; // 壁の原点
                float h = 500; // スラブ上端(Ｙ座標)
                float t = 400; // スラブ厚

                dp.Lines.Width = 2;
                dp.Lines.Color = Color.DimGray;

                PointF start, end;
                SizeF sz;
                Size size;
                string text = string.Empty;
                StringObject st;

                start = new PointF(-t / 2, -x);
                end = new PointF(-t / 2, h - t);
                dp.Lines.Add(start, end);
                start = new PointF(-t / 2, h - t);
                end = new PointF(t / 2, h - t);
                dp.Lines.Add(start, end);
                start = new PointF(t / 2, -x);
                end = new PointF(t / 2, h - t);
                dp.Lines.Add(start, end);
                text = "壁";
                sz = g.MeasureString(text, font);
                size = new Size((int)sz.Width, (int)sz.Height);
                sz = dp.ConvertToWcs(size);
                start = new PointF(t / 2 + 30, h - 1000);
                st = new StringObject(text, start, 0, font, Color.Black);
                dp.Strings.Add(st);

                if (!isNothing)
                {
                    dp.Lines.Color = Color.Silver;
                    dp.Lines.Width = 2;
                    start = new PointF(-x, h);
                    end = new PointF(x, h);
                    dp.Lines.Add(start, end);
                    start = new PointF(-x, h - t);
                    end = new PointF(x, h - t);
                    dp.Lines.Add(start, end);
                    text = "ｽﾗﾌﾞ";
                    sz = g.MeasureString(text, font);
                    size = new Size((int)sz.Width, (int)sz.Height);
                    sz = dp.ConvertToWcs(size);
                    start = new PointF(-900, h - t / 2 + sz.Height / 2);
                    st = new StringObject(text, start, 0, font, Color.Black);
                    dp.Strings.Add(st);
                    dp.Lines.Width = 3;
                    start = new PointF(-x, h - 70);
                    end = new PointF(x, h - 70);
                    dp.Lines.Add(start, end);
                    start = new PointF(-x, h - t + 70);
                    end = new PointF(x, h - t + 70);
                    dp.Lines.Add(start, end);

                }

                dp.Lines.Color = Color.Red;
                dp.Lines.Width = 3;
                DimTextLocationEnum loc = new DimTextLocationEnum();

                if (cboType.Text == "直線")
                {
                    start = new PointF(50, -x);
                    end = new PointF(50, h - 120);
                    dp.Lines.Add(start, end);
                    start = new PointF(-t / 2, h - t);
                    end = new PointF(-t / 2, h - 120);
                    text = "a";
                    DimensionObject di = new DimensionObject(start, end, text, DimLayoutEnum.Vertical, loc, lw, dw);
                    dp.Dimensions.Add(di);
                }
                if (cboType.Text == "内曲げ" || cboType.Text == "外曲げ")
                {
                    start = new PointF(50, -x);
                    end = new PointF(50, h - 120);
                    dp.Lines.Add(start, end);
                    start = new PointF(50, h - 120);
                    end = new PointF(700, h - 120);
                    dp.Lines.Add(start, end);
                    PointObject pt = new PointObject(new PointF(110, h - t + 120));
                    pt.Color = Color.Blue;
                    pt.IsFill = true;
                    dp.Points.Add(pt);

                    start = new PointF(-t / 2, h - t);
                    end = new PointF(-t / 2, h - 120);
                    text = "b";
                    DimensionObject di = new DimensionObject(start, end, text, DimLayoutEnum.Vertical, loc, lw, dw);
                    dp.Dimensions.Add(di);
                    start = new PointF(50, h - 120);
                    end = new PointF(700, h - 120);
                    text = "c";
                    di = new DimensionObject(start, end, text, DimLayoutEnum.Horizontal, loc, lw, dw);
                    dp.Dimensions.Add(di);
                }
                if (isBottom)
                {
                    start = new PointF(-10, 0);
                    end = new PointF(10, 0);
                    LineObject Invert = new LineObject(start, end);

                    for (int i = 0; i < dp.Points.Count; i++)
                    {
                        PointObject pt = (PointObject)dp.Points[i];
                        pt.Invert(Invert);
                    }

                    for (int i = 0; i < dp.Lines.Count; i++)
                    {
                        LineObject ln = (LineObject)dp.Lines[i];
                        ln.Invert(Invert);
                    }
                    for (int i = 0; i < dp.Dimensions.Count; i++)
                    {
                        DimensionObject di = (DimensionObject)dp.Dimensions[i];
                        di.Invert(Invert);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message);
            }
            finally
            {
                g.Dispose();
            }
        }

        private void DrawWallJointColumn()
        {
            Graphics g = dp.CreateGraphics();
            try
            {
                dp.ClearAll(false);
                Font font = new Font("ＭＳ ゴシック", 8);
                dp.Dimensions.Font = new Font("ＭＳ ゴシック", 9);
                dp.Dimensions.Color = Color.Navy;

                //寸法の文字間隔、オフセット
                float lw = 100;
                float dw = 150;

                float x = 1000; // 壁の厚み
                float w = 900; // 壁の幅
                float y = 900; // 柱断面寸法
                float t = 350; // 柱上端(Ｙ座標)

                dp.Lines.Color = Color.Silver;
                dp.Lines.Width = 2;

                PointF start, end;
                SizeF sz;
                Size size;
                string text = string.Empty;
                StringObject st;

                start = new PointF(-w / 2, t - y);
                end = new PointF(-w / 2, t);
                dp.Lines.Add(start, end);
                start = new PointF(-w / 2, t);
                end = new PointF(w / 2, t);
                dp.Lines.Add(start, end);
                start = new PointF(w / 2, t);
                end = new PointF(w / 2, t - y);
                dp.Lines.Add(start, end);
                start = new PointF(-w / 2, t - y);
                end = new PointF(w / 2, t - y);
                dp.Lines.Add(start, end);
                text = "柱";
                sz = g.MeasureString(text, font);
                size = new Size((int)sz.Width, (int)sz.Height);
                sz = dp.ConvertToWcs(size);
                start = new PointF(-sz.Width / 2, t -y + 300);
                st = new StringObject(text, start, 0, font, Color.Black);
                dp.Strings.Add(st);

                start = new PointF(-x, t);
                end = new PointF(-w / 2, t);
                dp.Lines.Add(start, end);
                start = new PointF(-x, 0);
                end = new PointF(-w / 2, 0);
                dp.Lines.Add(start, end);
                text = "壁";
                sz = g.MeasureString(text, font);
                size = new Size((int)sz.Width, (int)sz.Height);
                sz = dp.ConvertToWcs(size);
                start = new PointF(-w / 2 - 500, t / 2);
                st = new StringObject(text, start, 0, font, Color.Black);
                dp.Strings.Add(st);

                dp.Lines.Color = Color.DimGray;
                start = new PointF(w / 2, t);
                end = new PointF(x, t);
                dp.Lines.Add(start, end);
                start = new PointF(w / 2, 0);
                end = new PointF(x, 0);
                dp.Lines.Add(start, end);
                start = new PointF(w / 2, 0);
                end = new PointF(w / 2, t);
                dp.Lines.Add(start, end);
                text = "壁";
                sz = g.MeasureString(text, font);
                size = new Size((int)sz.Width, (int)sz.Height);
                sz = dp.ConvertToWcs(size);
                start = new PointF(w / 2 + 500- sz.Width, t / 2);
                st = new StringObject(text, start, 0, font, Color.Black);
                dp.Strings.Add(st);

                dp.Lines.Color = Color.Red;
                dp.Lines.Width = 3;
                DimTextLocationEnum loc = new DimTextLocationEnum();

                if (cboType.Text == "直線")
                {
                    start = new PointF(-250, t - 100);
                    end = new PointF(x, t - 100);
                    dp.Lines.Add(start, end);
                    start = new PointF(-250, t);
                    end = new PointF(w / 2, t);
                    text = "a";
                    DimensionObject di = new DimensionObject(start, end, text, DimLayoutEnum.Horizontal, loc, lw, dw);
                    dp.Dimensions.Add(di);
                }
                else if (cboType.Text == "内曲げ")
                {
                    start = new PointF(-100, t - 100);
                    end = new PointF(x, t - 100);
                    dp.Lines.Add(start, end);
                    start = new PointF(-100, t - 100);
                    end = new PointF(-100, t - 400);
                    dp.Lines.Add(start, end);
                    start = new PointF(-100, t);
                    end = new PointF(w / 2, t);
                    text = "b";
                    DimensionObject di = new DimensionObject(start, end, text, DimLayoutEnum.Horizontal, loc, lw, dw);
                    dp.Dimensions.Add(di);
                    start = new PointF(-100, t-400);
                    end = new PointF(-100, t-100);
                    text = "c";
                    di = new DimensionObject(start, end, text, DimLayoutEnum.Vertical, loc, lw, dw);
                    dp.Dimensions.Add(di);
                }
                else if (cboType.Text == "内折り")
                {
                    start = new PointF(-100, t - 300);
                    end = new PointF(w / 2, t - 100);
                    dp.Lines.Add(start, end);
                    start = new PointF(w / 2, t - 100);
                    end = new PointF(x, t - 100);
                    dp.Lines.Add(start, end);
                    start = new PointF(-100, t);
                    end = new PointF(w / 2, t);
                    text = "b";
                    DimensionObject di = new DimensionObject(start, end, text, DimLayoutEnum.Horizontal, loc, lw, dw);
                    dp.Dimensions.Add(di);
                    start = new PointF(-100, t - 300);
                    end = new PointF(-100, t - 100);
                    text = "c";
                    di = new DimensionObject(start, end, text, DimLayoutEnum.Vertical, loc, lw, dw);
                    dp.Dimensions.Add(di);
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message);
            }
            finally
            {
                g.Dispose();
            }
        }

        private void DrawWallJointWall(bool isNothing)
        {
            Graphics g = dp.CreateGraphics();
            try
            {
                dp.ClearAll(false);
                Font font = new Font("ＭＳ ゴシック", 8);
                dp.Dimensions.Font = new Font("ＭＳ ゴシック", 9);
                dp.Dimensions.Color = Color.Navy;

                //寸法の文字間隔、オフセット
                float lw = 100;
                float dw = 150;

                float x = 1000; // 壁の原点
                float h = 500; // スラブ上端(Ｙ座標)
                float t = 400; // スラブ厚

                dp.Lines.Width = 2;
                dp.Lines.Color = Color.DimGray;

                PointF start, end;
                SizeF sz;
                Size size;
                string text = string.Empty;
                StringObject st;

                start = new PointF(-t / 2, -x);
                end = new PointF(-t / 2, h - t);
                dp.Lines.Add(start, end);
                start = new PointF(-t / 2, h - t);
                end = new PointF(t / 2, h - t);
                dp.Lines.Add(start, end);
                start = new PointF(t / 2, -x);
                end = new PointF(t / 2, h - t);
                dp.Lines.Add(start, end);
                text = "壁";
                sz = g.MeasureString(text, font);
                size = new Size((int)sz.Width, (int)sz.Height);
                sz = dp.ConvertToWcs(size);
                start = new PointF(t / 2 + 30, h - 1000);
                st = new StringObject(text, start, 0, font, Color.Black);
                dp.Strings.Add(st);

                if (!isNothing)
                {
                    dp.Lines.Color = Color.Silver;
                    dp.Lines.Width = 2;
                    start = new PointF(-x, h);
                    end = new PointF(x, h);
                    dp.Lines.Add(start, end);
                    start = new PointF(-x, h - t);
                    end = new PointF(x, h - t);
                    dp.Lines.Add(start, end);
                    text = "壁";
                    sz = g.MeasureString(text, font);
                    size = new Size((int)sz.Width, (int)sz.Height);
                    sz = dp.ConvertToWcs(size);
                    start = new PointF(-900, h - t / 2 + sz.Height / 2);
                    st = new StringObject(text, start, 0, font, Color.Black);
                    dp.Strings.Add(st);
                    dp.Lines.Width = 3;
                    start = new PointF(-x, h - 70);
                    end = new PointF(x, h - 70);
                    dp.Lines.Add(start, end);
                    start = new PointF(-x, h - t + 70);
                    end = new PointF(x, h - t + 70);
                    dp.Lines.Add(start, end);
                }

                dp.Lines.Color = Color.Red;
                dp.Lines.Width = 3;
                DimTextLocationEnum loc = new DimTextLocationEnum();

                if (cboType.Text == "直線")
                {
                    start = new PointF(50, -x);
                    end = new PointF(50, h - 120);
                    dp.Lines.Add(start, end);
                    start = new PointF(-t / 2, h - t);
                    end = new PointF(-t / 2, h - 120);
                    text = "a";
                    DimensionObject di = new DimensionObject(start, end, text, DimLayoutEnum.Vertical, loc, lw, dw);
                    dp.Dimensions.Add(di);
                }
                if (cboType.Text == "内曲げ" || cboType.Text == "外曲げ")
                {
                    start = new PointF(50, -x);
                    end = new PointF(50, h - 120);
                    dp.Lines.Add(start, end);
                    start = new PointF(50, h - 120);
                    end = new PointF(700, h - 120);
                    dp.Lines.Add(start, end);
                    PointObject pt = new PointObject(new PointF(110, h - t + 120));
                    pt.Color = Color.Blue;
                    pt.IsFill = true;
                    dp.Points.Add(pt);

                    start = new PointF(-t / 2, h - t);
                    end = new PointF(-t / 2, h - 120);
                    text = "b";
                    DimensionObject di = new DimensionObject(start, end, text, DimLayoutEnum.Vertical, loc, lw, dw);
                    dp.Dimensions.Add(di);
                    start = new PointF(50, h - 120);
                    end = new PointF(700, h - 120);
                    text = "c";
                    di = new DimensionObject(start, end, text, DimLayoutEnum.Horizontal, loc, lw, dw);
                    dp.Dimensions.Add(di);
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message);
            }
            finally
            {
                g.Dispose();
            }
        }

        private void DrawWallJointWallEnd()
        {
            Graphics g = dp.CreateGraphics();
            try
            {
                dp.ClearAll(false);
                Font font = new Font("ＭＳ ゴシック", 8);
                dp.Dimensions.Font = new Font("ＭＳ ゴシック", 9);
                dp.Dimensions.Color = Color.Navy;

                //寸法の文字間隔、オフセット
                float lw = 100;
                float dw = 150;

                float x = 1000; // 壁の原点
                float h = 500; // スラブ上端(Ｙ座標)
                float l = -400; // 壁の原点
                float t = 400; // 壁厚

                dp.Lines.Color = Color.Silver;
                dp.Lines.Width = 2;

                PointF start, end;
                SizeF sz;
                Size size;
                string text = string.Empty;
                StringObject st;

                start = new PointF(l, h);
                end = new PointF(x, h);
                dp.Lines.Add(start, end);
                start = new PointF(l, h-t);
                end = new PointF(x, h-t );
                dp.Lines.Add(start, end);
                start = new PointF(l, h - t);
                end = new PointF( l , h );
                dp.Lines.Add(start, end);
                text = "壁";
                sz = g.MeasureString(text, font);
                size = new Size((int)sz.Width, (int)sz.Height);
                sz = dp.ConvertToWcs(size);
                start = new PointF(600, h - t / 2 + sz.Height / 2);
                st = new StringObject(text, start, 0, font, Color.Black);
                dp.Strings.Add(st);

                dp.Lines.Width = 3;
                start = new PointF(l+70, h - 70);
                end = new PointF(x, h - 70);
                dp.Lines.Add(start, end);
                start = new PointF(l+70, h - t + 70);
                end = new PointF(x, h - t + 70);
                dp.Lines.Add(start, end);

                dp.Lines.Width = 2;
                dp.Lines.Color = Color.DimGray;
                start = new PointF(l, -x);
                end = new PointF(l , h- t);
                dp.Lines.Add(start, end);
                start = new PointF(l + t, -x);
                end = new PointF(l + t, h - t);
                dp.Lines.Add(start, end);
                start = new PointF(l, h - t);
                end = new PointF(l + t, h - t);
                dp.Lines.Add(start, end);
                text = "壁";
                sz = g.MeasureString(text, font);
                size = new Size((int)sz.Width, (int)sz.Height);
                sz = dp.ConvertToWcs(size);
                start = new PointF(l + t +30, h - 1000);
                st = new StringObject(text, start, 0, font, Color.Black);
                dp.Strings.Add(st);
  
                dp.Lines.Color = Color.Red;
                dp.Lines.Width = 3;
                DimTextLocationEnum loc = new DimTextLocationEnum();

                start = new PointF(l+70, -x);
                end = new PointF(l+70, h - 120);
                dp.Lines.Add(start, end);
                start = new PointF(l+70, h - 120);
                end = new PointF(l+800, h - 120);
                dp.Lines.Add(start, end);
                PointObject pt = new PointObject(new PointF(l + 120, h - 120 - 60));
                pt.Color = Color.Blue;
                pt.IsFill = true;
                dp.Points.Add(pt);

                start = new PointF(l, h - t);
                end = new PointF(l, h - 120);
                text = "b";
                DimensionObject di = new DimensionObject(start, end, text, DimLayoutEnum.Vertical, loc, lw, dw);
                dp.Dimensions.Add(di);
                start = new PointF(l + 70, h - 120);
                end = new PointF(l + 800, h - 120);
                text = "c";
                di = new DimensionObject(start, end, text, DimLayoutEnum.Horizontal, loc, lw, dw);
                dp.Dimensions.Add(di);
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message);
            }
            finally
            {
                g.Dispose();
            }
        }

        private void DrawSlabJointBeam(bool isNothing)
        {
            Graphics g = dp.CreateGraphics();
            try
            {
                dp.ClearAll(false);
                Font font = new Font("ＭＳ ゴシック", 8);
                dp.Dimensions.Font = new Font("ＭＳ ゴシック", 9);
                dp.Dimensions.Color = Color.Navy;

                //寸法の文字間隔、オフセット
                float lw = 100;
                float dw = 150;

                float x = 1000; // スラブ厚
                float y = 500; // スラブ上端
                float w = 700; // 梁の幅
                float h = 1100; // 梁のせい
                float t = 250; // 壁の厚み

                dp.Lines.Color = Color.DimGray;

                PointF start, end;
                SizeF sz;
                Size size;
                string text = string.Empty;
                StringObject st;

                start = new PointF(w / 2, y);
                end = new PointF(x, y);
                dp.Lines.Add(start, end);
                start = new PointF(w / 2, y);
                end = new PointF(w / 2, y-t);
                dp.Lines.Add(start, end);
                start = new PointF(w / 2, y-t);
                end = new PointF(x, y-t);
                dp.Lines.Add(start, end);
                text = "ｽﾗﾌﾞ";
                sz = g.MeasureString(text, font);
                size = new Size((int)sz.Width, (int)sz.Height);
                sz = dp.ConvertToWcs(size);
                start = new PointF(900- sz.Width, y-t-30);
                st = new StringObject(text, start, 0, font, Color.Black);
                dp.Strings.Add(st);

                if (!isNothing )
                {
                    dp.Lines.Color = Color.Silver;
                    dp.Lines.Width = 2;
                    start = new PointF(-w / 2, y-h);
                    end = new PointF(-w / 2, y);
                    dp.Lines.Add(start, end);
                    start = new PointF(-w / 2, y);
                    end = new PointF(w / 2, y);
                    dp.Lines.Add(start, end);
                    start = new PointF(w / 2, y);
                    end = new PointF(w / 2, y-h);
                    dp.Lines.Add(start, end);
                    start = new PointF(-w / 2, y-h);
                    end = new PointF(w / 2, y-h);
                    dp.Lines.Add(start, end);
                    text = "梁";
                    sz = g.MeasureString(text, font);
                    size = new Size((int)sz.Width, (int)sz.Height);
                    sz = dp.ConvertToWcs(size);
                    start = new PointF(- sz.Width / 2, -400);
                    st = new StringObject(text, start, 0, font, Color.Black);
                    dp.Strings.Add(st);
                }

                if (m_Destination == "梁")
                {
                    start = new PointF(-x, y);
                    end = new PointF(-w / 2, y);
                    dp.Lines.Add(start, end);
                    start = new PointF(-w / 2, y);
                    end = new PointF(-w / 2, y - t);
                    dp.Lines.Add(start, end);
                    start = new PointF(-x, y-t);
                    end = new PointF(-w / 2, y - t);
                    dp.Lines.Add(start, end);
                    text = "ｽﾗﾌﾞ";
                    sz = g.MeasureString(text, font);
                    size = new Size((int)sz.Width, (int)sz.Height);
                    sz = dp.ConvertToWcs(size);
                    start = new PointF(-900 , y - t - 30);
                    st = new StringObject(text, start, 0, font, Color.Black);
                    dp.Strings.Add(st);
                }

                dp.Lines.Color = Color.Red;
                dp.Lines.Width = 3;
                DimTextLocationEnum loc = new DimTextLocationEnum();

                if (cboType.Text == "直線")
                {
                    start = new PointF(-150, y-100);
                    end = new PointF(x, y-100);
                    dp.Lines.Add(start, end);
                    start = new PointF(-150, y);
                    end = new PointF(w / 2, y);
                    text = "a";
                    DimensionObject di = new DimensionObject(start, end, text, DimLayoutEnum.Horizontal, loc, lw, dw);
                    dp.Dimensions.Add(di);
                }
                else if (cboType.Text == "曲げ下げ")
                {
                    start = new PointF(-150, y - 100);
                    end = new PointF(x, y - 100);
                    dp.Lines.Add(start, end);
                    start = new PointF(-150, y - 100);
                    end = new PointF(-150, y - 500);
                    dp.Lines.Add(start, end);
                    start = new PointF(-150, y);
                    end = new PointF(w / 2, y);
                    text = "b";
                    DimensionObject di = new DimensionObject(start, end, text, DimLayoutEnum.Horizontal, loc, lw, dw);
                    dp.Dimensions.Add(di);
                    start = new PointF(-200, y - 500);
                    end = new PointF(-200, y - 100);
                    text = "c";
                    di = new DimensionObject(start, end, text, DimLayoutEnum.Vertical, loc, lw, dw);
                    dp.Dimensions.Add(di);
                }
                else if (cboType.Text == "折り下げ")
                {
                    start = new PointF(-150, y - 350);
                    end = new PointF(w / 2, y -100);
                    dp.Lines.Add(start, end);
                    start = new PointF(w / 2, y - 100);
                    end = new PointF(x, y - 100);
                    dp.Lines.Add(start, end);
                    start = new PointF(-150, y);
                    end = new PointF(w / 2, y);
                    text = "b";
                    DimensionObject di = new DimensionObject(start, end, text, DimLayoutEnum.Horizontal, loc, lw, dw);
                    dp.Dimensions.Add(di);
                    start = new PointF(-200, y-350);
                    end = new PointF(-200, y-100);
                    text = "c";
                    di = new DimensionObject(start, end, text, DimLayoutEnum.Vertical, loc, lw, dw);
                    dp.Dimensions.Add(di);
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message);
            }
            finally
            {
                g.Dispose();
            }
        }
   
        #endregion

        private bool Check()
        {
            bool ans = true;

            Rcd.ClearErrIcon(err, this);

            if (cboType.SelectedIndex == -1)
            {
                ans = false;
				err.SetError(cboType,"選択して下さい。");
            }
            else
            {
                string myError = Rcd.FixLengthString;

                if (m_IsDefaultSetting)
                {
                    if (cboType.Text == "直線")
                    {
                        //A
                        if (cboA.Text != string.Empty)
                        {
                            string[] single = cboA.Text.Split(',');
                            for (int i = 0; i < single.Length; i++)
                            {
                                if (!Rcd.FixLength.Contains<string>(single[i]))
                                {
                                    if (!Microsoft.VisualBasic.Information.IsNumeric(single[i]))
                                    {
                                        ans = false;
                                        err.SetError(cboA, myError + "または数値を入力して下さい。");
                                    }
                                }
                            }
                        }
                        else
                        {
                            ans = false;
                            err.SetError(cboA, myError + "または数値を入力して下さい。");
                        }
                    }
                    else if (cboType.Text == "曲げ下げ" || cboType.Text == "曲げ上げ" || cboType.Text == "折り下げ" || cboType.Text == "折り上げ" || cboType.Text == "外曲げ" || cboType.Text == "内曲げ" || cboType.Text == "外折り" || cboType.Text == "内折り")
                    {
                        //B
                        if (cboB.Text != string.Empty)
                        {
                            string[] single = cboB.Text.Split(',');
                            for (int i = 0; i < single.Length; i++)
                            {
                                if (!Rcd.FixLength.Contains<string>(single[i]))
                                {
                                    if (!Microsoft.VisualBasic.Information.IsNumeric(single[i]))
                                    {
                                        ans = false;
                                        err.SetError(cboB, myError + "または数値を入力して下さい。");
                                    }
                                }
                            }
                        }
                        else
                        {
                            ans = false;
                            err.SetError(cboB, myError + "または数値を入力して下さい。");
                        }
                        //C
                        if (cboC.Text != string.Empty)
                        {
                            string[] single = cboC.Text.Split(',');
                            for (int i = 0; i < single.Length; i++)
                            {
                                if (!Rcd.FixLength.Contains<string>(single[i]))
                                {
                                    if (!Microsoft.VisualBasic.Information.IsNumeric(single[i]))
                                    {
                                        ans = false;
                                        err.SetError(cboC, myError + "または数値を入力して下さい。");
                                    }
                                }
                            }
                        }
                        else
                        {
                            ans = false;
                            err.SetError(cboC, myError + "または数値を入力して下さい。");
                        }
                    }
                    else if (cboType.Text == "フック")
                    {
                        //A
                        if (cboA.Text != string.Empty)
                        {
                            string[] single = cboA.Text.Split(',');
                            for (int i = 0; i < single.Length; i++)
                            {
                                if (!Rcd.FixLength.Contains<string>(single[i]))
                                {
                                    if (!Microsoft.VisualBasic.Information.IsNumeric(single[i]))
                                    {
                                        ans = false;
                                        err.SetError(cboA, myError + "または数値を入力して下さい。");
                                    }
                                }
                            }
                        }
                        else
                        {
                            ans = false;
                            err.SetError(cboA, myError + "または数値を入力して下さい。");
                        }
                        //B
                        if (cboB.Text != string.Empty)
                        {
                            string[] single = cboB.Text.Split(',');
                            for (int i = 0; i < single.Length; i++)
                            {
                                if (!Rcd.FixLength.Contains<string>(single[i]))
                                {
                                    if (!Microsoft.VisualBasic.Information.IsNumeric(single[i]))
                                    {
                                        ans = false;
                                        err.SetError(cboB, myError + "または数値を入力して下さい。");
                                    }
                                }
                            }
                        }
                        else
                        {
                            ans = false;
                            err.SetError(cboB, myError + "または数値を入力して下さい。");
                        }
                        //C
                        if (cboC.Text != string.Empty)
                        {
                            string[] single = cboC.Text.Split(',');
                            for (int i = 0; i < single.Length; i++)
                            {
                                if (!Rcd.FixLength.Contains<string>(single[i]))
                                {
                                    if (!Microsoft.VisualBasic.Information.IsNumeric(single[i]))
                                    {
                                        ans = false;
                                        err.SetError(cboC, myError + "または数値を入力して下さい。");
                                    }
                                }
                            }
                        }
                        else
                        {
                            ans = false;
                            err.SetError(cboC, myError + "または数値を入力して下さい。");
                        }
                    }
                }
                else
                {
                    if (cboType.Text == "直線")
                    {
                        if (!Microsoft.VisualBasic.Information.IsNumeric(cboA.Text))
                        {
                            ans = false;
                            err.SetError(cboA, "数値を入力して下さい。");
                        }
                    }
                    else if (cboType.Text == "曲げ下げ" || cboType.Text == "曲げ上げ" || cboType.Text == "折り下げ" || cboType.Text == "折り上げ" || cboType.Text == "外曲げ" || cboType.Text == "内曲げ" || cboType.Text == "外折り" || cboType.Text == "内折り")
                    {
                        if (!Microsoft.VisualBasic.Information.IsNumeric(cboB.Text))
                        {
                            ans = false;
                            err.SetError(cboB, "数値を入力して下さい。");
                        }
                        if (!Microsoft.VisualBasic.Information.IsNumeric(cboC.Text))
                        {
                            ans = false;
                            err.SetError(cboC, "数値を入力して下さい。");
                        }
                    }
                    else if (cboType.Text == "フック")
                    {
                        if (!Microsoft.VisualBasic.Information.IsNumeric(cboA.Text))
                        {
                            ans = false;
                            err.SetError(cboA, "数値を入力して下さい。");
                        }
                        if (!Microsoft.VisualBasic.Information.IsNumeric(cboB.Text))
                        {
                            ans = false;
                            err.SetError(cboB, "数値を入力して下さい。");
                        }
                        if (!Microsoft.VisualBasic.Information.IsNumeric(cboC.Text))
                        {
                            ans = false;
                            err.SetError(cboC, "数値を入力して下さい。");
                        }
                    }
                }
            }

            return ans;
        }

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFixData));
            this.sts = new System.Windows.Forms.StatusStrip();
            this.sl = new System.Windows.Forms.ToolStripStatusLabel();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.cboA = new System.Windows.Forms.ComboBox();
            this.lblA = new System.Windows.Forms.Label();
            this.cboB = new System.Windows.Forms.ComboBox();
            this.lblB = new System.Windows.Forms.Label();
            this.cboC = new System.Windows.Forms.ComboBox();
            this.lblC = new System.Windows.Forms.Label();
            this.cboReinforcedBar = new System.Windows.Forms.ComboBox();
            this.lblReinforcedBar = new System.Windows.Forms.Label();
            this.dp = new SYRALIO.DrawingPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.err = new System.Windows.Forms.ErrorProvider(this.components);
            this.iml = new System.Windows.Forms.ImageList(this.components);
            this.sts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.err)).BeginInit();
            this.SuspendLayout();
            // 
            // sts
            // 
            this.sts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sl});
            this.sts.Location = new System.Drawing.Point(0, 209);
            this.sts.Name = "sts";
            this.sts.Size = new System.Drawing.Size(334, 22);
            this.sts.SizingGrip = false;
            this.sts.TabIndex = 27;
            this.sts.Text = "statusStrip1";
            // 
            // sl
            // 
            this.sl.Name = "sl";
            this.sl.Size = new System.Drawing.Size(0, 17);
            // 
            // cboType
            // 
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.FormattingEnabled = true;
            this.cboType.Location = new System.Drawing.Point(60, 15);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(100, 20);
            this.cboType.TabIndex = 46;
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(10, 15);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(50, 20);
            this.lblType.TabIndex = 47;
            this.lblType.Text = "形式:";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboA
            // 
            this.cboA.FormattingEnabled = true;
            this.cboA.Location = new System.Drawing.Point(60, 40);
            this.cboA.Name = "cboA";
            this.cboA.Size = new System.Drawing.Size(70, 20);
            this.cboA.TabIndex = 48;
            // 
            // lblA
            // 
            this.lblA.Location = new System.Drawing.Point(10, 40);
            this.lblA.Name = "lblA";
            this.lblA.Size = new System.Drawing.Size(50, 20);
            this.lblA.TabIndex = 49;
            this.lblA.Text = "ａ:";
            this.lblA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboB
            // 
            this.cboB.FormattingEnabled = true;
            this.cboB.Location = new System.Drawing.Point(60, 65);
            this.cboB.Name = "cboB";
            this.cboB.Size = new System.Drawing.Size(70, 20);
            this.cboB.TabIndex = 50;
            // 
            // lblB
            // 
            this.lblB.Location = new System.Drawing.Point(10, 65);
            this.lblB.Name = "lblB";
            this.lblB.Size = new System.Drawing.Size(50, 20);
            this.lblB.TabIndex = 51;
            this.lblB.Text = "ｂ:";
            this.lblB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboC
            // 
            this.cboC.FormattingEnabled = true;
            this.cboC.Location = new System.Drawing.Point(60, 90);
            this.cboC.Name = "cboC";
            this.cboC.Size = new System.Drawing.Size(70, 20);
            this.cboC.TabIndex = 52;
            // 
            // lblC
            // 
            this.lblC.Location = new System.Drawing.Point(10, 90);
            this.lblC.Name = "lblC";
            this.lblC.Size = new System.Drawing.Size(50, 20);
            this.lblC.TabIndex = 53;
            this.lblC.Text = "ｃ:";
            this.lblC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboReinforcedBar
            // 
            this.cboReinforcedBar.FormattingEnabled = true;
            this.cboReinforcedBar.Items.AddRange(new object[] {
            "D10",
            "D13",
            "D16",
            "D19",
            "D22",
            "D25",
            "D29",
            "D32",
            "D35",
            "D38",
            "D41",
            "D51"});
            this.cboReinforcedBar.Location = new System.Drawing.Point(60, 115);
            this.cboReinforcedBar.Name = "cboReinforcedBar";
            this.cboReinforcedBar.Size = new System.Drawing.Size(70, 20);
            this.cboReinforcedBar.TabIndex = 54;
            // 
            // lblReinforcedBar
            // 
            this.lblReinforcedBar.Location = new System.Drawing.Point(10, 115);
            this.lblReinforcedBar.Name = "lblReinforcedBar";
            this.lblReinforcedBar.Size = new System.Drawing.Size(50, 20);
            this.lblReinforcedBar.TabIndex = 55;
            this.lblReinforcedBar.Text = "補強筋:";
            this.lblReinforcedBar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dp
            // 
            this.dp.AddGridLine = true;
            this.dp.AllowMove = false;
            this.dp.AllowObjectMove = false;
            this.dp.AllowResize = false;
            this.dp.AreaZoom = false;
            this.dp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dp.BottomMargin = 80;
            this.dp.CheckApplicationName = false;
            this.dp.DashDotDotPattern = null;
            this.dp.DashDotPattern = null;
            this.dp.DashPattern = null;
            this.dp.DeformLine = 0F;
            this.dp.DeformLineLayers = null;
            this.dp.DeformPoint = 0F;
            this.dp.DeformPointLayers = null;
            this.dp.DotPattern = null;
            this.dp.DrawingMode = SYRALIO.DrawingModeEnum.Ratio;
            this.dp.DrawingRatio = 0F;
            this.dp.DrawingScale = 0F;
            this.dp.GridLineColor = System.Drawing.Color.White;
            this.dp.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.dp.GridLineVisible = false;
            this.dp.GridLineWidth = 1F;
            this.dp.GridShadowColor = System.Drawing.Color.DarkGray;
            this.dp.HighSpeedSnap = true;
            this.dp.ImageData = null;
            this.dp.ImageDensity = 1F;
            this.dp.ImageOrigin = ((System.Drawing.PointF)(resources.GetObject("dp.ImageOrigin")));
            this.dp.ImageSize = new System.Drawing.Size(0, 0);
            this.dp.ImageVisible = true;
            this.dp.IsImageLast = false;
            this.dp.IsMoving = false;
            this.dp.IsResizing = false;
            this.dp.IsSnapFree = false;
            this.dp.LastDrawArcLayers = null;
            this.dp.LastDrawBaseLineLayers = null;
            this.dp.LastDrawCircleLayers = null;
            this.dp.LastDrawDimensionLayers = null;
            this.dp.LastDrawLineLayers = null;
            this.dp.LastDrawPointLayers = null;
            this.dp.LastDrawPolygonLayers = null;
            this.dp.LastDrawPolylineLayers = null;
            this.dp.LastDrawRectangleLayers = null;
            this.dp.LastDrawStringLayers = null;
            this.dp.LastDrawTableLayers = null;
            this.dp.LeftMargin = 80;
            this.dp.LicenseKey = "";
            this.dp.Location = new System.Drawing.Point(170, 10);
            this.dp.MarkerColor = System.Drawing.Color.Black;
            this.dp.MarkerFill = true;
            this.dp.MarkerRect = new System.Drawing.Rectangle[] {
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0)};
            this.dp.MarkerShape = SYRALIO.PointShapeEnum.Rectangle;
            this.dp.MarkerSize = new System.Drawing.Size(10, 10);
            this.dp.MarkerStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.dp.MarkerWidth = 1F;
            this.dp.MaxUndo = 100;
            this.dp.MaxVertex = 100;
            this.dp.MinusXGrid = 0;
            this.dp.MinusYGrid = 0;
            this.dp.Mode = SYRALIO.ModeEnum.None;
            this.dp.Name = "dp";
            this.dp.Object = "";
            this.dp.OfflineCode = "";
            this.dp.OffsetX = 0F;
            this.dp.OffsetY = 0F;
            this.dp.Origin = new System.Drawing.Point(80, 80);
            this.dp.Ratio = 0.06666667F;
            this.dp.RedoFileName = "";
            this.dp.Redraw = true;
            this.dp.RightAngleOnly = false;
            this.dp.RightMargin = 0;
            this.dp.SelectMode = SYRALIO.SelectModeEnum.None;
            this.dp.SerialCode = "";
            this.dp.ShowCenterMarker = false;
            this.dp.ShowConerMarker = false;
            this.dp.ShowMidMarker = false;
            this.dp.Size = new System.Drawing.Size(160, 160);
            this.dp.SnapCrossPoint = false;
            this.dp.SnapDimensionEnd = false;
            this.dp.SnapGuideRectangleVertex = false;
            this.dp.SnapLineEnd = false;
            this.dp.SnapMode = SYRALIO.SnapModeEnum.None;
            this.dp.SnapPointObject = false;
            this.dp.SnapPolygonSideCrossPoint = false;
            this.dp.SnapPolygonVertex = false;
            this.dp.SnapRectangleVertex = false;
            this.dp.StretchPointSize = new System.Drawing.SizeF(50F, 50F);
            this.dp.StretchRect = null;
            this.dp.TabIndex = 77;
            this.dp.TableTemp = null;
            this.dp.TabStop = false;
            this.dp.TextRatio = 0.75F;
            this.dp.TopMargin = 0;
            this.dp.TrimR = 500F;
            this.dp.UndoFileName = "";
            this.dp.UseRightClick = false;
            this.dp.X = 0F;
            this.dp.XGrid = 12;
            this.dp.XMax = 1200F;
            this.dp.XPitch = 100F;
            this.dp.Y = 0F;
            this.dp.YGrid = 12;
            this.dp.YMax = 1200F;
            this.dp.YPitch = 100F;
            this.dp.ZoomingRatio = 1F;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(265, 180);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(60, 25);
            this.btnCancel.TabIndex = 79;
            this.btnCancel.Text = "ｷｬﾝｾﾙ";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(200, 180);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(60, 25);
            this.btnOk.TabIndex = 78;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // err
            // 
            this.err.ContainerControl = this;
            // 
            // iml
            // 
            this.iml.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.iml.ImageSize = new System.Drawing.Size(160, 160);
            this.iml.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // frmFixData
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(334, 231);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.dp);
            this.Controls.Add(this.cboReinforcedBar);
            this.Controls.Add(this.lblReinforcedBar);
            this.Controls.Add(this.cboC);
            this.Controls.Add(this.lblC);
            this.Controls.Add(this.cboB);
            this.Controls.Add(this.lblB);
            this.Controls.Add(this.cboA);
            this.Controls.Add(this.lblA);
            this.Controls.Add(this.cboType);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.sts);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFixData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.frmFixData_Load);
            this.sts.ResumeLayout(false);
            this.sts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.err)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
