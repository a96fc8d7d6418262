/*
 * Edits one reinforced-concrete beam section: its floor, code, kind, concrete grade, covers and
 * section class, plus main bars, stirrups, web bars and spacing bars for the start, center and end
 * positions. Each position has its own size boxes, a bar-count grid backed by a DataTable and a
 * DrawingPanel preview. The constructor builds the tables and combo lists before Load fills
 * defaults for a new section, shows all three positions and then calls AddHandler. Edit handlers
 * check the input, set m_Changed and redraw the positions that are active. The section class
 * decides which of those are active. m_AvoidChangeEvent stops handlers while the code itself
 * rewrites fields.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using SYRALIO;

namespace RcDesigner {
	/// <summary>
	/// 梁の鉄筋を配置します。
	/// </summary> 
	public partial class frmSecBeam: Form {
		private ErrorProvider err;
		private StatusStrip sts;
		private ToolStripStatusLabel sl;
		private ComboBox cboFc;
		private Label lblFc;
		private ComboBox cboKind;
		private Label lblKind;
		private TextBox txtCode;
		private Label lblCode;
		private ComboBox cboFloor;
		private Label lblFloor;
		private ComboBox cboSection;
		private Label lblSection;
		private TextBox txtKb;
		private TextBox txtKr;
		private TextBox txtKl;
		private TextBox txtKt;
		private Label lblCover;
		private GroupBox grpMain;
		private TextBox txtInterval;
		private Label lblInterval;
		private ComboBox cboMainStrength;
		private Label lblMainStrength;
		private ComboBox cboMainBar;
		private Label lblMainBar;
		private GroupBox grpStirrup;
		private ComboBox cboCoreShape;
		private Label lblCoreShape;
		private ComboBox cboStirrupShape;
		private Label lblStirrupShape;
		private ComboBox cboStirrupStrength;
		private Label lblStirrupStrength;
		private ComboBox cboStirrupBar;
		private Label lblStirrupBar;
		private GroupBox grpSpacing;
		private ComboBox cboSpacingShape;
		private Label lblSpacingShape;
		private ComboBox cboSpacingStrength;
		private Label lblSpacingStrength;
		private ComboBox cboSpacingBar;
		private Label lblSpacingBar;
		private GroupBox grpWeb;
		private ComboBox cboWebStrength;
		private Label lblWebStrength;
		private ComboBox cboWebBar;
		private Label lblWebBar;
		private CheckBox chkIsFoundation;
		private CheckBox chkIsCanti;
		private GroupBox grpStart;
		private Label lblSSizeX;
		private TextBox txtSB;
		private Label lblSSize;
		private Label lblSHaunch;
		private TextBox txtSHaunch;
		private TextBox txtSD;
		private TabControl tabStart;
		private TabPage tabSMain;
		private TabPage tabSStirrup;
		private TabPage tabSWeb;
		private TabPage tabSSpacing;
		private FlexGridEx fgStart;
		//
		private DrawingPanel dpStart;
		//
		private GroupBox grpCenter;
		private DrawingPanel dpCenter;
		private TabControl tabCenter;
		private TabPage tabPage1;
		private FlexGridEx fgCenter;
		private TabPage tabPage2;
		private TabPage tabPage3;
		private TabPage tabPage4;
		private TextBox txtCD;
		private Label lblCSizeX;
		private TextBox txtCB;
		private Label lblCSize;
		//
		private Button btnUpdate;
		private GroupBox grpEnd;
		private DrawingPanel dpEnd;
		private TabControl tabEnd;
		private TabPage tabPage5;
		private FlexGridEx fgEnd;
		private TabPage tabPage6;
		private TabPage tabPage7;
		private TabPage tabPage8;
		private Label lblEHaunch;
		private TextBox txtEHaunch;
		private TextBox txtED;
		private Label lblESizeX;
		private TextBox txtEB;
		private Label lblESize;
		private NumericUpDown nudSNofStirrup;
		private Label lblSNofStirrup;
		private TextBox txtEStirrupPitch;
		private Label lblEStirrupPitch;
		private NumericUpDown nudENofStirrup;
		private Label lblENofStirrup;
		private TextBox txtCStirrupPitch;
		private Label lblCStirrupPitch;
		private NumericUpDown nudCNofStirrup;
		private Label lblCNofStirrup;
		private TextBox txtSStirrupPitch;
		private Label lblSStirrupPitch;
		private NumericUpDown nudCNofWeb;
		private Label lblCNofWeb;
		private NumericUpDown nudSNofWeb;
		private Label lblSNofWeb;
		private NumericUpDown nudENofWeb;
		private Label lblENofWeb;
		private TextBox txtESpacingPitch;
		private Label lblESpacingPitch;
		private NumericUpDown nudENofSpacing;
		private Label lblENofSpacing;
		private TextBox txtCSpacingPitch;
		private Label lblCSpacingPitch;
		private NumericUpDown nudCNofSpacing;
		private Label lblCNofSpacing;
		private TextBox txtSSpacingPitch;
		private Label lblSSpacingPitch;
		private NumericUpDown nudSNofSpacing;
		private Label lblSNofSpacing;
		//
		private Rcd m_Rcd = null;
		private DrawingPanel m_Dp = null;
		private frmElevation m_FormElevation = null;
		private frmSectionList m_FormSectionList = null;
		//
		private SecBeam m_Beam = null;
		private int m_Id = 0;
		/// <summary>
		/// Set only by the Code setter when its value has the "floor|code" form; otherwise the
		/// earlier floor is kept.
		/// </summary>
		private string m_Floor = string.Empty;
		private string m_Code = string.Empty;
		/// <summary>
		/// Each table holds two rows, 上端 then 下端, with bar counts per layer in N1 to N3.
		/// </summary>
		private DataTable m_StartTable = null;
		private DataTable m_CenterTable = null;
		private DataTable m_EndTable = null;
		//
		private bool m_Changed = false;
		/// <summary>
		/// While true, CommonData_Changed and StartData_Changed return at once, so field rewrites
		/// made by the form itself do not count as edits or redraw.
		/// </summary>
		private bool m_AvoidChangeEvent = false;
		//
		private DrawingPanel m_SelectedDp = null;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		//
		//コンストラクター
		public frmSecBeam(Rcd rcd, DrawingPanel dp) {
			// CreateTable must run before Load, because Load adds rows to the three tables without
			// checking them for null.
			InitializeComponent();
			//
			m_Rcd = rcd;
			m_Dp = dp;
			//
			CreateTable();
			//
			SetComboList();
		}
		//
		//プロパティ
		public frmElevation FormElevation {
			set {
				m_FormElevation = value;
			}
		}
		public frmSectionList FormSectionList {
			set {
				m_FormSectionList = value;
			}
		}
		public int Id {
			get {
				return m_Id;
			}
			set {
				m_Id = value;
			}
		}
		public string Code {
			set {
				// "2F|G1" gives floor "2F" and code "G1". "G1" alone sets only the code and keeps
				// the earlier floor. A value with three or more parts also takes the else branch,
				// so "a|b|c" sets the code to "a".
				string[] s = value.Split('|');
				//
				if (s.Length == 2) {
					m_Floor = s[0];
					m_Code = s[1];
				} else {
					m_Code = s[0];
				}
				//
				txtCode.Text = m_Code;
				//
				LoadSection(m_Floor, m_Code);
			}
		}
		public float HaunchStart {
			set {
				// Written with the current culture's number format, and the same applies to
				// HaunchEnd.
				txtSHaunch.Text = value.ToString();
			}
		}
		public float HaunchEnd {
			set {
				txtEHaunch.Text = value.ToString();
			}
		}
		//
		//イベント
		#region Event
		private void frmSecBeam_Load(object sender,EventArgs e) {
			//
			try {
				this.Text = "梁断面:";
				//厚さ、かぶり
				if (m_Beam == null) {
					// The four default covers are read in order top, right, bottom, left.
					float[] f= Rcd.CoverDefaultBeam;
					txtKt.Text = f[0].ToString();
					txtKr.Text = f[1].ToString();
					txtKb.Text = f[2].ToString();
					txtKl.Text = f[3].ToString();
					txtInterval.Text = "0";
					cboSection.Text = "同一形状＋同一配筋";
					//
					DataRow r = m_StartTable.NewRow();
					r["TopBottom"] = "上端";
					r["N1"] = 0;
					r["N2"] = 0;
					r["N3"] = 0;
					m_StartTable.Rows.Add(r);
					r = m_StartTable.NewRow();
					r["TopBottom"] = "下端";
					r["N1"] = 0;
					r["N2"] = 0;
					r["N3"] = 0;
					m_StartTable.Rows.Add(r);
					//
					r = m_CenterTable.NewRow();
					r["TopBottom"] = "上端";
					r["N1"] = 0;
					r["N2"] = 0;
					r["N3"] = 0;
					m_CenterTable.Rows.Add(r);
					r = m_CenterTable.NewRow();
					r["TopBottom"] = "下端";
					r["N1"] = 0;
					r["N2"] = 0;
					r["N3"] = 0;
					m_CenterTable.Rows.Add(r);
					//
					r = m_EndTable.NewRow();
					r["TopBottom"] = "上端";
					r["N1"] = 0;
					r["N2"] = 0;
					r["N3"] = 0;
					m_EndTable.Rows.Add(r);
					r = m_EndTable.NewRow();
					r["TopBottom"] = "下端";
					r["N1"] = 0;
					r["N2"] = 0;
					r["N3"] = 0;
					m_EndTable.Rows.Add(r);
					//
					CommonData_Changed(cboSection,EventArgs.Empty);
				}
				//
				ShowStart();
				ShowCenter();
				ShowEnd();
				//
			} catch (Exception ex) {
				MessageBox.Show(ex.Message,Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}finally{
				//
				AddHandler();
			}
		}
		//
		protected override bool ProcessCmdKey(ref Message msg,Keys keyData) {
			if(m_SelectedDp!=null){
				DrawingPanel dp=m_SelectedDp;
				// Zoom centers on the mouse, so the screen position is converted into the selected
				// panel's client coordinates.
				Point pt=dp.PointToClient(new Point(MousePosition.X,MousePosition.Y));
				//
				Keys key= (keyData & Keys.KeyCode);
				//
				switch (key) {
				case Keys.Home	:
					// The first argument is the zoom factor: Home passes 1, PageUp 1.2 and
					// PageDown 0.8. The last two arguments are the same for all three keys.
					dp.Zoom(pt,1f,1.2f,0.833f);
					break;
				case Keys.PageUp	:
					dp.Zoom(pt,1.2f,1.2f,0.833f);
					break;
				case Keys.PageDown	:
					dp.Zoom(pt,0.8f,1.2f,0.833f);
					break;
				case Keys.Left	:
					// Arrow keys shift the view by 50. Up passes +50 in y and Down passes -50.
					dp.Shift(-50,0);
					break;
				case Keys.Right	:
					dp.Shift(50,0);
					break;
				case Keys.Up	:
					dp.Shift(0,50);
					break;
				case Keys.Down	:
					dp.Shift(0,-50);
					break;
				}
			}
			//
			return base.ProcessCmdKey(ref msg,keyData);
		}
		//
		private void Control_MouseEnter(object sender,EventArgs e) {
			Control ctrl = (Control)sender;
			// Matches on the control's Name string, so a renamed control falls to the default case
			// and clears the hint.
			switch (ctrl.Name) {
			case "cboFloor":
				sl.Text = "階を選択します。";
				break;
			case "txtCode":
				sl.Text = "符号を入力します。";
				break;
			case "cboKind":
				sl.Text = "梁種別を選択します。";
				break;
			case "cboFc":
				sl.Text = "FCを選択します。";
				break;
			case "txtKt":
				sl.Text = "上面かぶり(mm)を入力します。";
				break;
			case "txtKr":
				sl.Text = "右面かぶり(mm)を入力します。";
				break;
			case "txtKb":
				sl.Text = "下面かぶり(mm)を入力します。";
				break;
			case "txtKl":
				sl.Text = "左面かぶり(mm)を入力します。";
				break;
			case "cboSection":
				sl.Text = "断面区分を選択します。";
				break;
			case "chkIsCanti":
				sl.Text = "片持ちの場合、ﾁｪｯｸします。";
				break;
			case "chkIsFoundation":
				sl.Text = "地中梁の場合、ﾁｪｯｸします。";
				break;
			case "cboMainBar":
				sl.Text = "主筋径を選択します。";
				break;
			case "cboMainStrength":
				sl.Text = "主筋鋼種を選択します。";
				break;
			case "txtInterval":
				sl.Text = "主筋が2・3段筋の場合のあき(mm)を入力します。";
				break;
			case "cboStirrupBar":
				sl.Text = "あばら筋径を選択します。";
				break;
			case "cboStirrupStrength":
				sl.Text = "あばら筋鋼種を選択します。";
				break;
			case "cboStirrupShape":
				sl.Text = "あばら筋形状を選択します。";
				break;
			case "cboCoreShape":
				sl.Text = "中子筋形状を選択します。";
				break;
			case "cboWebBar":
				sl.Text = "腹筋径を選択します。";
				break;
			case "cboWebStrength":
				sl.Text = "腹筋鋼種を選択します。";
				break;
			case "cboSpacingBar":
				sl.Text = "巾止筋径を選択します。";
				break;
			case "cboSpacingStrength":
				sl.Text = "巾止筋鋼種を選択します。";
				break;
			case "cboSpacingShape":
				sl.Text = "巾止筋形状を選択します。";
				break;
			case "txtSB":
			case "txtCB":
			case "txtEB":
				sl.Text = "梁巾(mm)を入力します。";
				break;
			case "txtSD":
			case "txtCD":
			case "txtED":
				sl.Text = "梁せい(mm)を入力します。";
				break;
			case "txtSHaunch":
			case "txtEHaunch":
				sl.Text = "ﾊﾝﾁ長さ(mm)を入力します。";
				break;
			case "nudSNofStirrup":
			case "nudCNofStirrup":
			case "nudENofStirrup":
				sl.Text = "あばら筋本数(中子筋本数を含む)を入力します。";
				break;
			case "txtSStirrupPitch":
			case "txtCStirrupPitch":
			case "txtEStirrupPitch":
				sl.Text = "あばら筋ﾋﾟｯﾁ(mm)を入力します。";
				break;
			case "nudSNofWeb":
			case "nudCNofWeb":
			case "nudENofWeb":
				sl.Text = "片側腹筋本数を入力します。";
				break;
			case "nudSNofSpacing":
			case "nudCNofSpacing":
			case "nudENofSpacing":
				sl.Text = "巾止筋本数を入力します。";
				break;
			case "txtSSpacingPitch":
			case "txtCSpacingPitch":
			case "txtESpacingPitch":
				sl.Text = "巾止筋ﾋﾟｯﾁ(mm)を入力します。";
				break;
			case "btnUpdate":
				sl.Text = "ﾃﾞｰﾀを更新します。";
				break;
			default:
				sl.Text = string.Empty;
				break;
			}
		}
		//
		private void Control_MouseLeave(object sender,EventArgs e) {
			// Clears whatever hint Control_MouseEnter placed in the status label.
			sl.Text = string.Empty;
		}
		//
		private void tab_SelectedIndexChanged(object sender,EventArgs e) {
			TabControl tab = (TabControl)sender;
			//
			string pos = "始端";//すべてが対象
			// tabStart, and any tab not named here, maps to 始端.
			if (tab.Name == "tabCenter") pos = "中央";//中央のみ有効
			else if (tab.Name == "tabEnd") pos = "終端";//終端のみ有効
			//
			SetLayerStatus(pos);
		}
		//
		private void CommonData_Changed(object sender,EventArgs e) {
			//
			try {
				// Returns without setting m_Changed or redrawing while the section-class branch
				// below, or other code, is rewriting fields.
				if (m_AvoidChangeEvent) return;
				//
				TextBox txt = sender as TextBox;
				if (txt != null) {
					if (txt == txtKt || txt == txtKr || txt == txtKb || txt == txtKl) {
						if (!Microsoft.VisualBasic.Information.IsNumeric(txt.Text)) return;
						float f = Convert.ToSingle(txt.Text);
						// A cover that is not numeric or is below 10 is ignored. While typing 50,
						// the "5" keystroke therefore causes no redraw, and the "50" does.
						if (f < 10) return;
					}
				}
				//
				ComboBox cbo = sender as ComboBox;
				if (cbo != null) {
					if (cbo == cboSection) {//断面区分
						m_AvoidChangeEvent = true;
						//２種の場合
						if (cbo.Text.IndexOf("２種") != (-1)) {
							//中央の有効／無効
							grpCenter.Enabled = false;
							grpEnd.Enabled = true;
							//
							grpStart.Text = "始端";
							grpEnd.Text = "終端";
							//同区間筋データの補完
							if (!Microsoft.VisualBasic.Information.IsNumeric(txtEB.Text)) txtEB.Text = txtSB.Text;
							if (!Microsoft.VisualBasic.Information.IsNumeric(txtED.Text)) txtED.Text = txtSD.Text;
							if (!Microsoft.VisualBasic.Information.IsNumeric(txtEHaunch.Text)) txtEHaunch.Text = txtSHaunch.Text;
							//
							if (GetNofMainBar("終端","上端",1) == 0) {
								int n = GetNofMainBar("始端","上端",1);
								SetNofMainBar("終端","上端",1,n);
							}
							if (GetNofMainBar("終端","上端",2) == 0) {
								int n = GetNofMainBar("始端","上端",2);
								SetNofMainBar("終端","上端",2,n);
							}
							if (GetNofMainBar("終端","上端",3) == 0) {
								int n = GetNofMainBar("始端","上端",3);
								SetNofMainBar("終端","上端",3,n);
							}
							if (GetNofMainBar("終端","下端",1) == 0) {
								int n = GetNofMainBar("始端","下端",1);
								SetNofMainBar("終端","下端",1,n);
							}
							if (GetNofMainBar("終端","下端",2) == 0) {
								int n = GetNofMainBar("始端","下端",2);
								SetNofMainBar("終端","下端",2,n);
							}
							if (GetNofMainBar("終端","下端",3) == 0) {
								int n = GetNofMainBar("始端","下端",3);
								SetNofMainBar("終端","下端",3,n);
							}
							//
							if (nudENofStirrup.Value == 0) nudENofStirrup.Value = nudSNofStirrup.Value;
							if (!Microsoft.VisualBasic.Information.IsNumeric(txtEStirrupPitch.Text)) txtEStirrupPitch.Text = txtSStirrupPitch.Text;
							if (nudENofWeb.Value == 0) nudENofWeb.Value = nudSNofWeb.Value;
							if (nudENofSpacing.Value == 0) nudENofSpacing.Value = nudSNofSpacing.Value;
							if (!Microsoft.VisualBasic.Information.IsNumeric(txtESpacingPitch.Text)) txtESpacingPitch.Text = txtSSpacingPitch.Text;
							//
							Initialize("中央");
							//
						} else if (cbo.Text.IndexOf("３種") != (-1)) {//３種
							//中央の有効／無効
							grpCenter.Enabled = true;
							grpEnd.Enabled = true;
							//
							grpStart.Text = "始端";
							grpCenter.Text = "中央";
							grpEnd.Text = "終端";
							//同区間筋データの補完
							if (!Microsoft.VisualBasic.Information.IsNumeric(txtCB.Text)) txtCB.Text = txtSB.Text;
							if (!Microsoft.VisualBasic.Information.IsNumeric(txtCD.Text)) txtCD.Text = txtSD.Text;
							//
							if (GetNofMainBar("中央","上端",1) == 0) {
								int n = GetNofMainBar("始端","上端",1);
								SetNofMainBar("中央","上端",1,n);
							}
							if (GetNofMainBar("中央","上端",2) == 0) {
								int n = GetNofMainBar("始端","上端",2);
								SetNofMainBar("中央","上端",2,n);
							}
							if (GetNofMainBar("中央","上端",3) == 0) {
								int n = GetNofMainBar("始端","上端",3);
								SetNofMainBar("中央","上端",3,n);
							}
							if (GetNofMainBar("中央","下端",1) == 0) {
								int n = GetNofMainBar("始端","下端",1);
								SetNofMainBar("中央","下端",1,n);
							}
							if (GetNofMainBar("中央","下端",2) == 0) {
								int n = GetNofMainBar("始端","下端",2);
								SetNofMainBar("中央","下端",2,n);
							}
							if (GetNofMainBar("中央","下端",3) == 0) {
								int n = GetNofMainBar("始端","下端",3);
								SetNofMainBar("中央","下端",3,n);
							}
							//
							if (nudCNofStirrup.Value == 0) nudCNofStirrup.Value = nudSNofStirrup.Value;
							if (!Microsoft.VisualBasic.Information.IsNumeric(txtCStirrupPitch.Text)) txtCStirrupPitch.Text = txtSStirrupPitch.Text;
							if (nudCNofWeb.Value == 0) nudCNofWeb.Value = nudSNofWeb.Value;
							if (nudCNofSpacing.Value == 0) nudCNofSpacing.Value = nudSNofSpacing.Value;
							if (!Microsoft.VisualBasic.Information.IsNumeric(txtCSpacingPitch.Text)) txtCSpacingPitch.Text = txtSSpacingPitch.Text;
							//
							if (!Microsoft.VisualBasic.Information.IsNumeric(txtEB.Text)) txtEB.Text = txtSB.Text;
							if (!Microsoft.VisualBasic.Information.IsNumeric(txtED.Text)) txtED.Text = txtSD.Text;
							if (!Microsoft.VisualBasic.Information.IsNumeric(txtEHaunch.Text)) txtEHaunch.Text = txtSHaunch.Text;
							//
							if (GetNofMainBar("終端","上端",1) == 0) {
								int n = GetNofMainBar("始端","上端",1);
								SetNofMainBar("終端","上端",1,n);
							}
							if (GetNofMainBar("終端","上端",2) == 0) {
								int n = GetNofMainBar("始端","上端",2);
								SetNofMainBar("終端","上端",2,n);
							}
							if (GetNofMainBar("終端","上端",3) == 0) {
								int n = GetNofMainBar("始端","上端",3);
								SetNofMainBar("終端","上端",3,n);
							}
							if (GetNofMainBar("終端","下端",1) == 0) {
								int n = GetNofMainBar("始端","下端",1);
								SetNofMainBar("終端","下端",1,n);
							}
							if (GetNofMainBar("終端","下端",2) == 0) {
								int n = GetNofMainBar("始端","下端",2);
								SetNofMainBar("終端","下端",2,n);
							}
							if (GetNofMainBar("終端","下端",3) == 0) {
								int n = GetNofMainBar("始端","下端",3);
								SetNofMainBar("終端","下端",3,n);
							}
							//
							if (nudENofStirrup.Value == 0) nudENofStirrup.Value = nudSNofStirrup.Value;
							if (!Microsoft.VisualBasic.Information.IsNumeric(txtEStirrupPitch.Text)) txtEStirrupPitch.Text = txtSStirrupPitch.Text;
							if (nudENofWeb.Value == 0) nudENofWeb.Value = nudSNofWeb.Value;
							if (nudENofSpacing.Value == 0) nudENofSpacing.Value = nudSNofSpacing.Value;
							if (!Microsoft.VisualBasic.Information.IsNumeric(txtESpacingPitch.Text)) txtESpacingPitch.Text = txtSSpacingPitch.Text;
						} else {//１種
							grpCenter.Enabled = false;
							grpEnd.Enabled = false;
							//
							grpStart.Text = "全断面";
							//
							Initialize("中央");
							Initialize("終端");
						}
						//
						m_AvoidChangeEvent = false;
					} else if (cbo == cboMainBar) {
						// Picking a bar size sets its strength to the project default for that
						// size. The same is done for stirrup, web and spacing bars.
						cboMainStrength.Text = Rcd.GetDefaultBarStrength(cboMainBar.Text);
					} else if (cbo == cboStirrupBar) {
						cboStirrupStrength.Text = Rcd.GetDefaultBarStrength(cboStirrupBar.Text);
					} else if (cbo == cboWebBar) {
						cboWebStrength.Text = Rcd.GetDefaultBarStrength(cboWebBar.Text);
					} else if (cbo == cboSpacingBar) {
						cboSpacingStrength.Text = Rcd.GetDefaultBarStrength(cboSpacingBar.Text);
					}
				}
				//
				m_Changed = true;
				//
				DrawSection("始端");
				if (cboSection.Text.IndexOf("３種") != (-1)) DrawSection("中央");
				if (cboSection.Text.IndexOf("２種") != (-1) || cboSection.Text.IndexOf("３種") != (-1)) DrawSection("終端");
				//
			} catch (Exception ex) {
				MessageBox.Show(ex.Message,Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}
		//
		private void StartData_Changed(object sender,EventArgs e) {
			//
			try {
				if (m_AvoidChangeEvent) return;
				//
				TextBox txt = sender as TextBox;
				if (txt != null) {
					if (txt == txtSB || txt == txtSD) {
						if (!Microsoft.VisualBasic.Information.IsNumeric(txt.Text)) return;
						float f = Convert.ToSingle(txt.Text);
						// Width or depth that is not numeric or is below 100 is ignored, so
						// partial entries such as "30" on the way to "300" cause no redraw.
						if (f < 100) return;
					}
				}
				//
				FlexGridEx fg = sender as FlexGridEx;
				if (fg != null) {
					// For the grid, GetChanges returns null when the start table has no pending
					// row changes, so a grid event that altered nothing neither marks the form
					// changed nor redraws.
					if (m_StartTable.GetChanges() == null) return;
				}
				//
				m_Changed = true;
				//
				DrawSection("始端");
				//
			} catch (Exception ex) {
				MessageBox.Show(ex.Message,Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}
		#endregion
	}
}
