/*
 * Edits one footing polygon on a drawing panel. Assigning Object keeps the source polygon, makes a
 * working copy and fills the controls from its Info entries (Code, Level, Rotate, IdSection,
 * Floor). Reading Object writes the control values back into the copy's Info, looks up the footing
 * section in Rcd and rebuilds the outline around m_Center. The update button validates with Check,
 * copies the rebuilt copy onto the source, marks Rcd as changed and redraws the panel. Event
 * handlers are attached only when the form loads, so filling the controls before Show raises no
 * change handlers.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using SYRALIO;

namespace RcDesigner {
	/// <summary>
	/// Footing入力フォーム
	/// </summary>
	public partial class frmFooting : Form {
		/// <summary>
		/// SetComboList reads m_Rcd, so the fields must be assigned before it runs.
		/// </summary>
		public frmFooting(Rcd rcd, DrawingPanel dp, frmDesigner frm) {
			InitializeComponent();
			m_Rcd = rcd;
			m_Dp = dp;
			m_FormDesigner = frm;
			SetComboList();
		}
		#region プロパティ
		/// <summary>
		/// Only used for the window title; the default -1 leaves the index out.
		/// </summary>
		public int Index { set { m_Index = value; } }
		public bool HideUpdateButton { set { btnUpdate.Visible = !value; } }

		/// <summary>
		/// Non-numeric text reads as 0, so "abc" gives 0f rather than throwing.
		/// </summary>
		public float Mx {
			get { return Information.IsNumeric(txtX.Text) ? Convert.ToSingle(txtX.Text) : 0f; }
			set { txtX.Text = value.ToString(); }
		}

		public float My {
			get { return Information.IsNumeric(txtY.Text) ? Convert.ToSingle(txtY.Text) : 0f; }
			set { txtY.Text = value.ToString(); }
		}
		public PointF Center { set { m_Center = value; } }
		/// <summary>
		/// Replaces the working copy without touching m_Source and records the currently shown
		/// level floor as Floor.
		/// </summary>
		public PolygonObject Polygon { set { m_Object = value; m_Object.Info.Set("Floor", cboLevel.Text); } }
		public PolygonObject Object {
			// Level is stored as "floor|offset", so floor "2" with offset "150" becomes "2|150",
			// the form the setter splits back apart.
			get {
				m_Object.Info.Set("Code", cboCode.Text);
				m_Object.Info.Set("Level", cboLevel.Text + "|" + txtLevel.Text);
				m_Object.Info.Set("BottomLevel", m_Rcd.GetLevel(cboLevel.Text, txtLevel.Text));
				m_Object.Info.Set("Rotate", txtRotate.Text);
				SecFooting footing = m_Rcd.GetSecFooting(m_Object);
				// With no matching section the copy keeps its existing points.
				if(footing != null) {
					PointF[] pts = footing.Vertices;
					// Section vertices are relative to the footing centre; vertex (-500, -500)
					// with centre (1000, 2000) becomes (500, 1500).
					for(int i = 0; i < pts.Length; i++) {
						pts[i] = new PointF(m_Center.X + pts[i].X, m_Center.Y + pts[i].Y);
					}
					// Throws on non-numeric text; btnUpdate_Click runs Check first to rule that
					// out.
					float rotate = Convert.ToSingle(txtRotate.Text);
					if(rotate != 0f) pts = DrawingPanel.GetRotatedPoint(pts, m_Center, rotate);
					m_Object.Points = pts;
					m_Object.SetSide();
				}
				return m_Object;
			}
			set {
				m_Source = value;
				m_Object = value.Clone();
				// The copy takes the source's Id so it identifies the same object.
				m_Object.Id = value.Id;
				// m_IdSection and m_Floor are only overwritten when the key exists, so values from
				// an earlier assignment remain otherwise.
				if(m_Object.Info.ContainsKey("IdSection")) m_IdSection = Convert.ToInt32(m_Object.Info["IdSection"]);
				if(m_Object.Info.ContainsKey("Floor")) m_Floor = m_Object.Info["Floor"].ToString();
				if(m_Floor != string.Empty) txtLocation.Text = m_Floor + "階 " + m_Object.GravityCenterString;
				else txtLocation.Text = m_Object.GravityCenterString;
				if(m_Object.Info.ContainsKey("Code")) cboCode.Text = m_Object.Info["Code"].ToString();
				if(m_Object.Info.ContainsKey("Level")) {
					string[] parts = m_Object.Info["Level"].ToString().Split('|');
					// A Level value without exactly one separator is ignored and the controls keep
					// their text.
					if(parts.Length == 2) {
						cboLevel.Text = parts[0];
						txtLevel.Text = parts[1];
					}
				}
				if(m_Object.Info.ContainsKey("Rotate")) txtRotate.Text = m_Object.Info["Rotate"].ToString();
				var sb = new System.Text.StringBuilder();
				sb.Append("Id=" + m_Object.Id.ToString());
				if(m_Object.Info.ContainsKey("IdSection")) {
					sb.Append("  IdSection=" + m_Object.Info["IdSection"].ToString() + "\r\n");
				}
				txtStb.Text = sb.ToString();
				// Keeps an open section editor pointing at the newly loaded footing.
				if(m_FormSecFooting != null && !m_FormSecFooting.IsDisposed) {
					m_FormSecFooting.Id = m_IdSection;
					m_FormSecFooting.Code = cboCode.Text;
				}
			}
		}
		#endregion
		#region 画面制御部
		private void frmFooting_Load(object sender, EventArgs e) {
			try {
				this.Cursor = Cursors.WaitCursor;
				if(m_Index != -1) this.Text = Application.ProductName + "：基礎(index=" + m_Index.ToString() + ")";
				else this.Text = Application.ProductName + "：基礎";
				// No object assigned means a new entry, so level offset and angle default to 0.
				if(m_Object == null) {
					txtLevel.Text = "0";
					txtRotate.Text = "0";
				}
			} catch(Exception ex) {
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			} finally {
				// Runs in finally so the handlers are attached even when the title or defaults
				// fail.
				AddHandler();
				this.Cursor = Cursors.Default;
			}
		}

		private void frmFooting_FormClosed(object sender, FormClosedEventArgs e) {
			// Closing the editor drops the designer's current selection.
			m_FormDesigner.ClearSelectedObjects();
		}

		private void Control_MouseEnter(object sender, EventArgs e) {
			Control control = (Control)sender;
			// Controls without a case leave the status text unchanged.
			switch(control.Name) {
				case "cboCode": sl.Text = "符号を選択します。"; break;
				case "btnCode": sl.Text = "断面編集を行います。"; break;
				case "cboLevel": sl.Text = "基礎下端の階を選択します。"; break;
				case "txtLevel": sl.Text = "基礎下端の階とのﾚﾍﾞﾙ差(mm)を入力します。"; break;
				case "txtRotate": sl.Text = "回転角度(deg)を入力します。"; break;
				case "btnUpdate": sl.Text = "ﾃﾞｰﾀを更新します。"; break;
			}
		}

		private void Control_MouseLeave(object sender, EventArgs e) {
			sl.Text = string.Empty;
		}
		#endregion
		#region cboCode コードコンボ領域
		//-------------------------------------------------------
		// cboCode コードコンボ領域
		//-------------------------------------------------------
		private void cboCode_Changed(object sender, EventArgs e) {
			// Wired to both SelectedIndexChanged and TextChanged, so one selection can run this
			// twice; empty text is skipped.
			try {
				if(m_FormSecFooting != null && cboCode.Text != string.Empty) {
					m_FormSecFooting.Code = cboCode.Text;
				}
			} catch(Exception ex) {
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		#endregion
		#region btnCode 符号編集ボタン領域
		//-------------------------------------------------------
		// btnCode 編集ボタン領域
		//-------------------------------------------------------
		private void btnCode_Click(object sender, EventArgs e) {
			// Opens the menu at the button's top-left corner.
			ctm.Show(btnCode, new Point(0, 0));
		}
		private void ctmEdit_Click(object sender, EventArgs e) {
			try {
				CloseForms(m_FormSecFooting);
				// A new section editor is created only when none exists or the old one was
				// disposed; otherwise the open one is reused.
				if(m_FormSecFooting == null || m_FormSecFooting.IsDisposed) {
					m_FormSecFooting = new frmSecFooting(m_Rcd, m_Dp);
					m_FormSecFooting.Owner = this;
					//----------------------------------------------------------------------
					// フォームが重ならないように、入力用フォームの右端に上に表示される。
					//----------------------------------------------------------------------
					m_FormSecFooting.Location = m_FormDesigner.PointToScreen(new Point(m_FormDesigner.Right - m_FormSecFooting.Width, m_FormDesigner.Top + this.Bottom));
					m_FormSecFooting.Show();
				}
				// The editor always receives the current section id and code, whether new or
				// reused.
				m_FormSecFooting.Id = m_IdSection;
				m_FormSecFooting.Code = cboCode.Text;
			} catch(Exception ex) {
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		#endregion
		#region btnUpdate 更新ボタン領域
		//-------------------------------------------------------
		// btnUpdate 更新ボタン領域
		//-------------------------------------------------------
		private void btnUpdate_Click(object sender, EventArgs e) {
			try {
				// On invalid input the source polygon is left untouched.
				if(!Check()) {
					MessageBox.Show("入力に不備があります。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				// Object rebuilds the outline from the section definition. The outline, the display
				// attributes and Info are copied back to m_Source.
				PolygonObject po = Object;
				// ToArray gives the source its own point array rather than the working copy's.
				m_Source.Points = po.Points.ToArray();
				m_Source.Name = po.Name;
				m_Source.Tag = po.Tag;
				m_Source.Color = po.Color;
				m_Source.Width = po.Width;
				m_Source.IsFill = po.IsFill;
				m_Source.FillColor = po.FillColor;
				m_Source.ShowCrossLine = po.ShowCrossLine;
				m_Source.CrossColor = po.CrossColor;
				m_Source.CrossStyle = po.CrossStyle;
				m_Source.CrossWidth = po.CrossWidth;
				// The source's Info is cleared and then replaced by a clone of the working copy's.
				m_Source.Info.Clear();
				m_Source.Info = po.Info.Clone();
				// Flags the model as modified through SlabChanged, then redraws the panel with the
				// new outline.
				m_Rcd.SlabChanged = true;
				m_Dp.Refresh();
			} catch(Exception ex) {
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		#endregion
		#region Private メソッド
		//--------------------------------------------------------------
		// Private メソッド
		//--------------------------------------------------------------
		private void AddHandler() {
			// Called once from Load; calling it again would subscribe every handler twice.
			cboCode.MouseEnter += new EventHandler(Control_MouseEnter);
			btnCode.MouseEnter += new EventHandler(Control_MouseEnter);
			cboLevel.MouseEnter += new EventHandler(Control_MouseEnter);
			txtLevel.MouseEnter += new EventHandler(Control_MouseEnter);
			txtRotate.MouseEnter += new EventHandler(Control_MouseEnter);
			btnUpdate.MouseEnter += new EventHandler(Control_MouseEnter);

			cboCode.MouseLeave += new EventHandler(Control_MouseLeave);
			btnCode.MouseLeave += new EventHandler(Control_MouseLeave);
			cboLevel.MouseLeave += new EventHandler(Control_MouseLeave);
			txtLevel.MouseLeave += new EventHandler(Control_MouseLeave);
			txtRotate.MouseLeave += new EventHandler(Control_MouseLeave);
			btnUpdate.MouseLeave += new EventHandler(Control_MouseLeave);

			cboCode.SelectedIndexChanged += new EventHandler(cboCode_Changed);
			cboCode.TextChanged += new EventHandler(cboCode_Changed);
			btnCode.Click += new EventHandler(btnCode_Click);
			ctmEdit.Click += new EventHandler(ctmEdit_Click);
			btnUpdate.Click += new EventHandler(btnUpdate_Click);
		}

		private void SetComboList() {
			//符号
			cboCode.Items.Clear();
			// Codes come from the footing sections defined in Rcd.
			cboCode.Items.AddRange(m_Rcd.GetSecFootingCodeList().ToArray());
			//下端ﾚﾍﾞﾙ
			cboLevel.Items.Clear();
			// Floors are listed in descending order.
			cboLevel.Items.AddRange(m_Rcd.GetFloorList(SortOrder.Descending).ToArray());
		}

		private void CloseForms(Form frm) {
			// Closes the section editor when one exists and frm is null or a different form.
			if((frm == null && m_FormSecFooting != null) || (m_FormSecFooting != null && !frm.Equals(m_FormSecFooting))) m_FormSecFooting.Close();
		}
		#endregion


		#region 入力チェック
		// -------------------------------------------------------
		// 入力チェック
		// -------------------------------------------------------
		public bool Check() {
			// Every check runs even after a failure, so all bad fields are marked at once.
			bool rc = true;
			err.Clear();
			if(cboCode.SelectedIndex == -1) {
				rc = false;
				err.SetError(cboCode, "選択してください。");
			}
			if(cboLevel.SelectedIndex == -1) {
				rc = false;
				err.SetError(cboLevel, "選択してください。");
			}
			// The level offset may be any number, including negative values.
			if(!Information.IsNumeric(txtLevel.Text)) {
				rc = false;
				err.SetError(txtLevel, "数値を入力してください。");
			}
			if(Information.IsNumeric(txtRotate.Text)) {
				float val = Convert.ToSingle(txtRotate.Text);
				// The angle must lie in [0, 360): 359.5 passes, while 360 and -1 are rejected.
				if(val < 0f || val >= 360f) {
					rc = false;
					err.SetError(txtRotate, "0～359の範囲で数値を入力してください。");
				}
			} else {
				rc = false;
				err.SetError(txtRotate, "0～359の範囲で数値を入力してください。");
			}
			return rc;
		}
		#endregion
		#region メンバー変数

		private ContextMenuStrip ctm;
		private ToolStripMenuItem ctmEdit;
		private ErrorProvider err;
		private StatusStrip sts;
		private ToolStripStatusLabel sl;
		private Label lblStb;
		private TextBox txtStb;
		private Button btnUpdate;
		private TextBox txtY;
		private TextBox txtX;
		private Label lblOffset;
		private TextBox txtRotate;
		private Label lblRotate;
		private TextBox txtLevel;
		private Label lblLevelPlus;
		private ComboBox cboLevel;
		private Label lblLevel;
		private Button btnCode;
		private ComboBox cboCode;
		private Label lblCode;
		private TextBox txtLocation;
		private Label lblLocation;
		private Rcd m_Rcd = null;
		private DrawingPanel m_Dp = null;
		private frmDesigner m_FormDesigner = null;
		/// <summary>
		/// The section editor window, created on demand from the context menu.
		/// </summary>
		private frmSecFooting m_FormSecFooting = null;
		/// <summary>
		/// -1 means no index was supplied.
		/// </summary>
		private int m_Index = -1;
		/// <summary>
		/// Working copy that the controls edit and the Object getter rebuilds.
		/// </summary>
		private PolygonObject m_Object = null;
		/// <summary>
		/// The polygon on the panel, overwritten only by the update button.
		/// </summary>
		private PolygonObject m_Source = null;
		/// <summary>
		/// Origin for section vertices; stays (0, 0) unless Center is set.
		/// </summary>
		private PointF m_Center = PointF.Empty;
		private int m_IdSection = 0;
		private string m_Floor = string.Empty;
		#endregion
	}
}
