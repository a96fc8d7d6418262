/*
 * Provides the wall edit window for one wall line object in the structural data. A wall reaches
 * the form through Object, which works on a clone, or through Line, which works on the object
 * itself. The setter fills the controls from the object's Info keys. The Object getter writes the
 * control values back into Info, derives the Z levels from the chosen floors and sets the fill
 * thickness from the matching wall section. The update button checks the input, then copies the
 * getter's result onto the source wall and redraws the plan and elevation panels. A context menu
 * opens one child form at a time: section, anchorage, edge or opening. Each child form is docked
 * below this window against the right edge of the elevation form when it is open, and of the
 * designer form when it is not.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SYRALIO;

namespace RcDesigner
{
	/// <summary>
	/// 壁入力フォーム
	/// </summary>
	public class frmWall : Form
	{
		#region フォーム部品

        private StatusStrip sts;
        private ToolStripStatusLabel sl;
        private ErrorProvider err;
        private ContextMenuStrip ctm;
        private ToolStripMenuItem ctmSection;
        private ToolStripMenuItem ctmFix;
        /// <summary>
        /// Left and right build-out (ふかし) in mm; Check accepts only numbers of zero or more, and
        /// the Object getter stores the raw text under AddLeft and AddRight.
        /// </summary>
        private TextBox txtAl;
        private Label lblStb;
        private TextBox txtStb;
        private Button btnUpdate;
        private Label lblAdd;
        /// <summary>
        /// The offset boxes are read and written only through Mx and My; the Object getter does not
        /// use them.
        /// </summary>
        private TextBox txtY;
        private TextBox txtX;
        private Label lblOffset;
        private TextBox txtBasePointX;
        private Label lblBasePoint;
        private TextBox txtBottom;
        private Label lblBottomPlus;
        private ComboBox cboBottom;
        private Label lblBottom;
        private TextBox txtTop;
        private Label lblTopPlus;
        private ComboBox cboTop;
        private Label lblTop;
        private ComboBox cboOutside;
        private Label lblOutside;
        private Button btnCode;
        private ComboBox cboCode;
        private Label lblCode;
        private TextBox txtLocation;
        private Label lblLocation;
        private TextBox txtBasePointY;
        private TextBox txtAr;
        private ToolStripMenuItem ctmEdge;
        private ToolStripMenuItem ctmOpen;

		#endregion

		#region 変数

		/// <summary>
		/// 構造データ
		/// </summary>
		Rcd m_Rcd = null;

		/// <summary>
		/// 描画パネル
		/// </summary>
		DrawingPanel	m_Dp = null;

		/// <summary>
		/// コノフォームのオーナー
		/// </summary>
		private frmDesigner	m_FormDesigner = null;

		/// <summary>
		/// 断面フォーム
		/// </summary>
        private frmSecWall m_FormSecWall = null;

		/// <summary>
		/// 端部フォーム
		/// </summary>
        private frmEdge m_FormEdge = null;

		/// <summary>
		/// 開口フォーム
		/// </summary>
        private frmWallOpen m_FormWallOpen = null;

		/// <summary>
		/// 定着情報入力フォーム
		/// </summary>
		private frmFixSetting	m_FormFix = null;

		/// <summary>
		/// 軸組図フォーム
		/// </summary>
        private frmElevation m_FormElevation = null;

		/// <summary>
		/// 要素インデックス
		/// </summary>
		private int	m_Index = -1;

		/// <summary>
		/// オブジェクト
		/// </summary>
		private LineObject m_Object = null;

		/// <summary>
		/// 構造データの壁オブジェクト
		/// </summary>
		private LineObject	m_Source = null;

		/// <summary>
		/// 断面ID
		/// </summary>
		private int	m_IdSection = 0;

		/// <summary>
		/// 配置階
		/// </summary>
		private string m_Floor = string.Empty;

		/// <summary>
		/// 始終点配列
		/// </summary>
		private	Point3D[] m_Points = null;

		#endregion

		#region コンストラクタ
		public frmWall( Rcd rcd, DrawingPanel dp, frmDesigner frm )
		{
			// Designer controls must exist before SetComboList replaces the code and floor lists,
			// so this call comes first.
			InitializeComponent();
			m_Rcd = rcd;
			m_Dp = dp;
			m_FormDesigner = frm;
            // Replaces the designer's placeholder items in the level combo boxes with the floor
            // list from the structural data.
            SetComboList();
		}

		#endregion

		#region プロパティ
		/// <summary>
		/// 軸組フォーム[set]
		/// </summary>
        public frmElevation FormElevation
		{
			set
			{
				// Passed on to each child form when it is created, and used to choose which
				// window's right edge the child forms are docked against.
				m_FormElevation = value;
			}
		}

		/// <summary>
		/// インデックス[set]
		/// </summary>
		public int Index
		{
			set
			{
				// Shown only in the window title; -1 keeps the title without an index.
				m_Index = value;
			}
		}

		/// <summary>
		/// 更新ボタンの表示[set]
		/// </summary>
		public bool HideUpdateButton
		{
			set
			{
				// The value is inverted: true hides the button and false shows it.
				this.btnUpdate.Visible = ! value;
			}
		}
		/// <summary>
		/// 壁オブジェクトX座標[get]
		/// </summary>
		public float Mx
		{
			get
			{
				// Text that IsNumeric rejects, including an empty box, reads as 0 rather than
				// throwing.
				if( Microsoft.VisualBasic.Information.IsNumeric( this.txtX.Text ) ) return System.Convert.ToSingle( this.txtX.Text );
				else return 0.0f;
			}
			set
			{
				// The setter writes into the same box the getter reads, even though the summary
				// marks this property as get only.
				this.txtX.Text = value.ToString();
			}
		}

		/// <summary>
		/// 壁オブジェクトY座標[get]
		/// </summary>
		public float My
		{
			get
			{
				if( Microsoft.VisualBasic.Information.IsNumeric( this.txtY.Text ) ) return System.Convert.ToSingle( this.txtY.Text );
				else return 0.0f;
			}
			set
			{
				this.txtY.Text = value.ToString();
			}
		}

		/// <summary>
		/// オブジェクト[set]
		/// </summary>
        public LineObject Line
		{
			set
			{
				// Unlike the Object setter, no clone is made, so m_Object and m_Source are the
				// same instance and later edits made through the getter land on the stored wall
				// directly.
				m_Source = value;
				m_Object = value;
				// 所属階は取込み・所属階変更と同じくレイヤの階
				m_Object.Info.Set( "Floor", value.Layer.Replace( "Wall_", "" ) );
			}
		}

		/// <summary>
		/// オブジェクト[get]
		/// </summary>
		public LineObject Object
		{
			get
			{
				// The edge form is handed m_Source and not m_Object, so the Edge value is mirrored
				// from the source here; a source without Edge clears any stale copy on the edited
				// object.
				if( m_Source.Info.ContainsKey( "Edge" ) ) m_Object.Info.Set( "Edge", m_Source.Info["Edge"] );
				else m_Object.Info.Remove( "Edge" );
				// Code is read back from the combo box text, so an empty selection stores an empty
				// code.
				m_Object.Info.Set( "Code", this.cboCode.Text );
				// The marker side depends on the exact combo text; "左･上が外" puts the marker on the
				// left or top side and "右･下が外" on the other side, each drawn black at width 3.
				if( this.cboOutside.Text == "左･上が外" )
				{
					m_Object.Info.Set( "Outside", this.cboOutside.Text );
					m_Object.ShowMarker = true;
					m_Object.LeftTopMarker = true;
					m_Object.MarkerColor = Color.Black;
					m_Object.MarkerWidth = 3f;
				}
				else if( this.cboOutside.Text == "右･下が外" )
				{
					m_Object.Info.Set( "Outside", this.cboOutside.Text );
					m_Object.ShowMarker = true;
					m_Object.LeftTopMarker = false;
					m_Object.MarkerColor = Color.Black;
					m_Object.MarkerWidth = 3f;
				}
				else
				{
					// The first item "指定無し" and any other text remove Outside and turn the marker
					// off.
					m_Object.Info.Remove( "Outside" );
					m_Object.ShowMarker = false;
				}
				// Levels are stored as floor and offset joined by '|'; for example floor "2" with
				// offset "-50" gives "2|-50". The setter splits this back only when it has exactly
				// two parts.
				m_Object.Info.Set( "BottomLevel", cboBottom.Text + "|" + this.txtBottom.Text  );
				m_Object.Info.Set( "TopLevel", cboTop.Text + "|" + this.txtTop.Text );
				// GetLevel turns each floor plus offset pair into an absolute height. The two
				// bottom corners Z0 and Z1 get the bottom level and the two top corners Z2 and Z3
				// get the top level, so the wall face is level along its top and its bottom.
				float zb = m_Rcd.GetLevel( cboBottom.Text, txtBottom.Text );
				float zt = m_Rcd.GetLevel( cboTop.Text, txtTop.Text );
				m_Object.Info.Set( "Z0", zb );
				m_Object.Info.Set( "Z1", zb );
				m_Object.Info.Set( "Z2", zt );
				m_Object.Info.Set( "Z3", zt );
				// BasePoint is stored as "x,y" text; the setter splits it on ',' and reads both
				// parts.
				m_Object.Info.Set( "BasePoint", txtBasePointX.Text + "," + txtBasePointY.Text );
				m_Object.Info.Set( "AddLeft", txtAl.Text );
				m_Object.Info.Set( "AddRight", txtAr.Text );
				// Thickness and fill are changed only when a wall section matches; without one the
				// object keeps its previous thickness and fill.
				SecWall sec = m_Rcd.GetSecWall( m_Object );
				if( sec != null )
				{
					m_Object.Thickness = sec.t;
					m_Object.IsFill = true;
					m_Object.FillColor = Rcd.FillColorWall;
				}
				return m_Object;
			}
			set
			{
				m_Source = value;
				// Edits go to a clone so the stored wall stays untouched until the update button
				// copies the values back. The Id is copied explicitly so the clone still
				// identifies the same wall.
				m_Object = value.Clone();
				m_Object.Id = value.Id;
				// m_IdSection keeps its previous value when the key is missing, and it is passed
				// to the section form.
				if( m_Object.Info.ContainsKey( "IdSection" ) ) m_IdSection = System.Convert.ToInt32( m_Object.Info["IdSection"] );
				if( m_Object.Info.ContainsKey( "Floor" ) ) m_Floor = m_Object.Info["Floor"].ToString();
				// The location line prefixes the floor with "階"; for example floor "3" gives "3階 "
				// followed by the start and end text.
				if( m_Floor != string.Empty ) this.txtLocation.Text = m_Floor + "階 " + m_Object.StartEndString;
				else this.txtLocation.Text = m_Object.StartEndString;
				if( m_Object.Info.ContainsKey( "Code" ) ) this.cboCode.Text = m_Object.Info["Code"].ToString();
				if( m_Object.Info.ContainsKey( "Outside" ) ) this.cboOutside.Text = m_Object.Info["Outside"].ToString();
				else this.cboOutside.SelectedIndex = 0;
				if( m_Object.Info.ContainsKey( "TopLevel" ) )
				{
					string[] tl = m_Object.Info["TopLevel"].ToString().Split( '|' );
					// Values that do not split into exactly two parts leave the previous combo and
					// text values in place.
					if( tl.Length == 2 )
					{
						cboTop.Text = tl[0];
						txtTop.Text = tl[1];
					}
				}
				if( m_Object.Info.ContainsKey( "BottomLevel" ) )
				{
					string[] bl = m_Object.Info["BottomLevel"].ToString().Split( '|' );
					if( bl.Length == 2 )
					{
						cboBottom.Text = bl[0];
						txtBottom.Text = bl[1];
					}
				}
				// Only X0 is tested, but all twelve coordinate keys are then read, so each must be
				// present once X0 is.
				if( m_Object.Info.ContainsKey( "X0" ) )
				{
					float x0 = System.Convert.ToSingle( m_Object.Info["X0"] );
					float y0 = System.Convert.ToSingle( m_Object.Info["Y0"] );
					float z0 = System.Convert.ToSingle( m_Object.Info["Z0"] );
					float x1 = System.Convert.ToSingle( m_Object.Info["X1"] );
					float y1 = System.Convert.ToSingle( m_Object.Info["Y1"] );
					float z1 = System.Convert.ToSingle( m_Object.Info["Z1"] );
					float x2 = System.Convert.ToSingle( m_Object.Info["X2"] );
					float y2 = System.Convert.ToSingle( m_Object.Info["Y2"] );
					float z2 = System.Convert.ToSingle( m_Object.Info["Z2"] );
					float x3 = System.Convert.ToSingle( m_Object.Info["X3"] );
					float y3 = System.Convert.ToSingle( m_Object.Info["Y3"] );
					float z3 = System.Convert.ToSingle( m_Object.Info["Z3"] );
					m_Points = new Point3D[4];
					m_Points[0] = new Point3D( x0, y0, z0, false );
					m_Points[1] = new Point3D( x1, y1, z1, false );
					m_Points[2] = new Point3D( x2, y2, z2, false );
					m_Points[3] = new Point3D( x2, y2, z2, false );
				}
				// Expects a ',' in the value; a value without one has no second part to read.
				if( m_Object.Info.ContainsKey( "BasePoint" ) )
				{
					string[] v = m_Object.Info["BasePoint"].ToString().Split( ',' );
					txtBasePointX.Text = v[0];
					txtBasePointY.Text = v[1];
				}
				if( m_Object.Info.ContainsKey( "AddLeft" ) ) txtAl.Text = m_Object.Info["AddLeft"].ToString();
				else txtAl.Text = "0";
				if( m_Object.Info.ContainsKey( "AddRight" ) ) txtAr.Text = m_Object.Info["AddRight"].ToString();
				else txtAr.Text = "0";
				// Builds the read-only STB text: the Id, then the IdSection, then one node line
				// and one offset line per corner. For example, Id 12 and IdSection 3 start the
				// text with "Id=12  IdSection=3".
				StringBuilder sb = new StringBuilder();
				sb.Append( "Id=" + m_Object.Id.ToString() );
				if( m_Object.Info.ContainsKey( "IdSection" ) )
				{
					sb.Append( "  IdSection=" + m_Object.Info["IdSection"].ToString() + "\r\n" );
				}
				// Each corner block is guarded only by its Node, NX and OffsetX keys; NY, NZ,
				// OffsetY and OffsetZ are then read without a check.
				if( m_Object.Info.ContainsKey( "Node0" ) && m_Object.Info.ContainsKey( "NX0" ) && m_Object.Info.ContainsKey( "Offset0X" ) )
				{
					string val = m_Object.Info["Node0"].ToString();
					string nx = m_Object.Info["NX0"].ToString();
					string ny = m_Object.Info["NY0"].ToString();
					string nz = m_Object.Info["NZ0"].ToString();
					sb.Append( "Node0:" + String.Format( "{0} ({1},{2},{3})\r\n", val, nx, ny, nz ) );
					string x = m_Object.Info["Offset0X"].ToString();
					string y = m_Object.Info["Offset0Y"].ToString();
					string z = m_Object.Info["Offset0Z"].ToString();
					sb.Append( "Offset0:" + String.Format( "({0},{1},{2})\r\n", x, y, z ) );
				}
				if( m_Object.Info.ContainsKey( "Node1" ) && m_Object.Info.ContainsKey( "NX1" ) && m_Object.Info.ContainsKey( "Offset1X" ) )
				{
					string val = m_Object.Info["Node1"].ToString();
					string nx = m_Object.Info["NX1"].ToString();
					string ny = m_Object.Info["NY1"].ToString();
					string nz = m_Object.Info["NZ1"].ToString();
					sb.Append( "Node1:" + String.Format( "{0} ({1},{2},{3})\r\n", val, nx, ny, nz ) );
					string x = m_Object.Info["Offset1X"].ToString();
					string y = m_Object.Info["Offset1Y"].ToString();
					string z = m_Object.Info["Offset1Z"].ToString();
					sb.Append( "Offset1:" + String.Format( "({0},{1},{2})\r\n", x, y, z ) );
				}
				if( m_Object.Info.ContainsKey( "Node2" ) && m_Object.Info.ContainsKey( "NX2" ) && m_Object.Info.ContainsKey( "Offset2X" ) )
				{
					string val = m_Object.Info["Node2"].ToString();
					string nx = m_Object.Info["NX2"].ToString();
					string ny = m_Object.Info["NY2"].ToString();
					string nz = m_Object.Info["NZ2"].ToString();
					sb.Append( "Node2:" + String.Format( "{0} ({1},{2},{3})\r\n", val, nx, ny, nz ) );
					string x = m_Object.Info["Offset2X"].ToString();
					string y = m_Object.Info["Offset2Y"].ToString();
					string z = m_Object.Info["Offset2Z"].ToString();
					sb.Append( "Offset2:" + String.Format( "({0},{1},{2})\r\n", x, y, z ) );
				}
				if( m_Object.Info.ContainsKey( "Node3" ) && m_Object.Info.ContainsKey( "NX3" ) && m_Object.Info.ContainsKey( "Offset3X" ) )
				{
					string val = m_Object.Info["Node3"].ToString();
					string nx = m_Object.Info["NX3"].ToString();
					string ny = m_Object.Info["NY3"].ToString();
					string nz = m_Object.Info["NZ3"].ToString();
					sb.Append( "Node3:" + String.Format( "{0} ({1},{2},{3})\r\n", val, nx, ny, nz ) );
					string x = m_Object.Info["Offset3X"].ToString();
					string y = m_Object.Info["Offset3Y"].ToString();
					string z = m_Object.Info["Offset3Z"].ToString();
					sb.Append( "Offset3:" + String.Format( "({0},{1},{2})\r\n", x, y, z ) );
				}
				this.txtStb.Text = sb.ToString();
				// Child forms that are already open are switched to the newly set wall, so they
				// never keep showing the previous one. The section form gets the section id and
				// code, and the others get the source object.
				if( m_FormSecWall != null && ! m_FormSecWall.IsDisposed )
				{
					m_FormSecWall.Id = m_IdSection;
					m_FormSecWall.Code  = this.cboCode.Text;
				}
				if( m_FormEdge != null && ! m_FormEdge.IsDisposed )
				{
					m_FormEdge.Wall = m_Source;
				}
				if( m_FormWallOpen != null && ! m_FormWallOpen.IsDisposed )
				{
					m_FormWallOpen.Object = m_Source;
				}
				if( m_FormFix != null && ! m_FormFix.IsDisposed )
				{
					m_FormFix.WallObject = m_Source;
				}
			}
		}

		#endregion
	
		#region フォームイベント

		/// <summary>
		/// フォームのロード
		/// </summary>
		private void frmWall_Load( object sender, EventArgs e )
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				// The title carries the index only when one was set through Index.
				if( m_Index != -1 ) this.Text = Application.ProductName + "：壁(index=" + m_Index.ToString() + ")";
				else this.Text = Application.ProductName + "：壁";
				// When no wall was set before the form loads, the numeric boxes are seeded with
				// "0" so that Check passes on a new entry.
				if( m_Object == null )
				{
					txtTop.Text = "0";
					txtBottom.Text = "0";
					txtBasePointX.Text = "0";
					txtBasePointY.Text = "0";
					txtAl.Text = "0";
					txtAr.Text = "0";
				}
			}
			catch( Exception ex )
			{
				MessageBox.Show( ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
			}
			finally
			{
				// Handlers are attached in finally, so the status hints and buttons work even if
				// the code above throws. Load runs once, so they are attached only once.
				this.AddHandler();
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// フォームの移動
		/// </summary>
		private void frmWall_Move( object sender, EventArgs e )
		{
			// Only the first open child form is moved, checked in the order section, edge,
			// opening, anchorage; CloseForms normally leaves just one open.
			if( m_FormSecWall != null && ! m_FormSecWall.IsDisposed )
			{
				// The child keeps its left edge aligned so that its right edge meets the reference
				// window's right edge, and its top sits on this form's bottom edge.
				if( m_FormElevation == null || m_FormElevation.IsDisposed ) m_FormSecWall.Location = new Point( m_FormDesigner.Right - m_FormSecWall.Width, this.Bottom );
				else m_FormSecWall.Location = new Point( m_FormElevation.Right - m_FormSecWall.Width, this.Bottom );
			}
			else if( m_FormEdge != null && ! m_FormEdge.IsDisposed )
			{
				if( m_FormElevation == null || m_FormElevation.IsDisposed ) m_FormEdge.Location = new Point( m_FormDesigner.Right - m_FormEdge.Width, this.Bottom );
				else m_FormEdge.Location = new Point( m_FormElevation.Right - m_FormEdge.Width, this.Bottom );
			}
			else if( m_FormWallOpen != null && ! m_FormWallOpen.IsDisposed )
			{
				if( m_FormElevation == null || m_FormElevation.IsDisposed ) m_FormWallOpen.Location = new Point( m_FormDesigner.Right - m_FormWallOpen.Width, this.Bottom );
				else m_FormWallOpen.Location = new Point( m_FormElevation.Right - m_FormWallOpen.Width, this.Bottom );
			}
			else if( m_FormFix != null && ! m_FormFix.IsDisposed )
			{
				if( m_FormElevation == null || m_FormElevation.IsDisposed ) m_FormFix.Location = new Point( m_FormDesigner.Right - m_FormFix.Width, this.Bottom );
				else m_FormFix.Location = new Point( m_FormElevation.Right - m_FormFix.Width, this.Bottom );
			}
		}

		/// <summary>
		/// フォームのクローズ
		/// </summary>
		private void frmWall_FormClosed( object sender, FormClosedEventArgs e )
		{
			// Closing the form drops the selection highlight in the plan and, when it is open, in
			// the elevation form.
			m_FormDesigner.ClearSelectedObjects();
			if( m_FormElevation != null && ! m_FormElevation.IsDisposed ) m_FormElevation.ClearSelectedObjects(); 
		}

		/// <summary>
		/// フォーム部品のマウスカーソルが入ったとき
		/// </summary>
		private void Control_MouseEnter( object sender, EventArgs e )
		{
			Control ctr = (Control)sender;
			// Hints are chosen by control Name, so renaming a control in the designer silently
			// drops its hint to the default empty text.
			switch( ctr.Name )
			{
				#region  左列
				case "cboCode":
					sl.Text = "符号を選択します。";
					break;
				case "btnCode":
					sl.Text = "断面編集, 定着編集, 端部補強筋設定, 開口補強筋設定を行います。";
					break;
				case "cboOutside":
					sl.Text = "内外を選択します。";
					break;
				case "cboTop":
					sl.Text = "壁上端ﾚﾍﾞﾙの階を選択します。";
					break;
				case "txtTop":
					sl.Text = "壁上端ﾚﾍﾞﾙの階とのﾚﾍﾞﾙ差(mm)を入力します。";
					break;
				case "cboBottom":
					sl.Text = "壁下端ﾚﾍﾞﾙの階を選択します。";
					break;
				case "txtBottom":
					sl.Text = "壁下端ﾚﾍﾞﾙの階とのﾚﾍﾞﾙ差(mm)を入力します。";
					break;
				case "txtBasePointX":
					sl.Text = "左下を原点とした場合の壁筋ｽﾀｰﾄ位置(mm)のX座標を入力します。";
					break;
				case "txtBasePointY":
					sl.Text = "左下を原点とした場合の壁筋ｽﾀｰﾄ位置(mm)のY座標を入力します。";
					break;
				case "txtAl":
					sl.Text = "左面のふかし(mm)を入力します。";
					break;
				case "txtAr":
					sl.Text = "右面のふかし(mm)を入力します。";
					break;
				case "btnUpdate":
					sl.Text = "ﾃﾞｰﾀを更新します。";
					break;
				// Controls without their own case clear the status text.
				default:
					sl.Text = string.Empty;
					break;
					#endregion
			}
		}

		/// <summary>
		/// フォーム部品のマウスカーソルが出たとき
		/// </summary>
		private void Control_MouseLeave( object sender, EventArgs e )
		{
			// Clears the hint as the pointer leaves, so a hint never stays from a control the
			// pointer is no longer over.
			sl.Text = string.Empty;
		}
		#endregion

		#region ボタンイベント
		/// <summary>
		/// 符号ボタン
		/// </summary>
		private void btnCode_Click( object sender, EventArgs e )
		{
			// The button only opens the context menu at its own top left corner; the menu items do
			// the work.
			ctm.Show( this.btnCode, new Point( 0, 0 ) );
		}

		/// <summary>
		/// 断面
		/// </summary>
		private void ctmSection_Click( object sender, EventArgs e )
		{
			try
			{
                // Closes every child form except the section form, so at most one child is open at
                // a time.
                CloseForms(m_FormSecWall);
                if (m_FormSecWall == null || m_FormSecWall.IsDisposed)
                {
                    m_FormSecWall = new frmSecWall(m_Rcd, m_Dp);
                    m_FormSecWall.FormElevation = m_FormElevation;
                    m_FormSecWall.Owner = this;
                    if( m_FormElevation == null || m_FormElevation.IsDisposed )
						 m_FormSecWall.Location = new Point( m_FormDesigner.Right - m_FormSecWall.Width, this.Bottom );
					else m_FormSecWall.Location = new Point( m_FormElevation.Right - m_FormSecWall.Width, this.Bottom );
                    m_FormSecWall.Show();
                }
				// Id and code are pushed even when the section form is reused, so it always
				// matches the current combo selection.
				m_FormSecWall.Id = m_IdSection;
				m_FormSecWall.Code = this.cboCode.Text;
			}
			catch( Exception ex )
			{
				MessageBox.Show( ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
			}
		}

		/// <summary>
		/// 端部
		/// </summary>
		private void ctmEdge_Click( object sender, EventArgs e )
		{
			try
			{
				// The edge, opening and anchorage forms get the wall only when they are created;
				// after that, the Object setter keeps them current.
				CloseForms( m_FormEdge );
				if( m_FormEdge == null || m_FormEdge.IsDisposed )
				{
					// All child forms get the source wall and not the working clone, so their
					// edits apply to the stored wall directly.
					m_FormEdge = new frmEdge( m_Rcd, m_Dp, true );
					m_FormEdge.FormElevation = m_FormElevation;
					m_FormEdge.Wall = m_Source;
					m_FormEdge.Owner = this;
					if( m_FormElevation == null || m_FormElevation.IsDisposed )
						 m_FormEdge.Location = new Point( m_FormDesigner.Right - m_FormEdge.Width, this.Bottom );
					else m_FormEdge.Location = new Point( m_FormElevation.Right - m_FormEdge.Width, this.Bottom );
					m_FormEdge.Show();
				}
			}
			catch( Exception ex )
			{
				MessageBox.Show( ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
			}
		}

		/// <summary>
		/// 開口
		/// </summary>
		private void ctmOpen_Click( object sender, EventArgs e )
		{
			try
			{
				CloseForms( m_FormWallOpen );
				if( m_FormWallOpen == null || m_FormWallOpen.IsDisposed )
				{
					m_FormWallOpen = new frmWallOpen( m_Rcd, m_Dp );
					m_FormWallOpen.FormElevation = m_FormElevation;
					m_FormWallOpen.Object = m_Source;
					m_FormWallOpen.Owner = this;
					if( m_FormElevation == null || m_FormElevation.IsDisposed )
						 m_FormWallOpen.Location = new Point( m_FormDesigner.Right - m_FormWallOpen.Width, this.Bottom );
					else m_FormWallOpen.Location = new Point( m_FormElevation.Right - m_FormWallOpen.Width, this.Bottom );
					m_FormWallOpen.Show();
				}
			}
			catch( Exception ex )
			{
				MessageBox.Show( ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
			}
		}

		/// <summary>
		/// 定着
		/// </summary>
		private void ctmFix_Click( object sender, EventArgs e )
		{
			try
			{
				CloseForms(m_FormFix);
				if( m_FormFix == null || m_FormFix.IsDisposed )
				{
					// "壁" selects the wall mode of the shared anchorage form.
					m_FormFix = new frmFixSetting( m_Rcd, m_Dp, "壁" );
					m_FormFix.FormElevation = m_FormElevation;
					m_FormFix.WallObject = m_Source;
					m_FormFix.Owner = this;
					if( m_FormElevation == null || m_FormElevation.IsDisposed )
						 m_FormFix.Location = new Point( m_FormDesigner.Right - m_FormFix.Width, Bottom );
					else m_FormFix.Location = new Point( m_FormElevation.Right - m_FormFix.Width, Bottom );
					m_FormFix.Show();
				}
			}
			catch( Exception ex )
			{
				MessageBox.Show( ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
			}
		}

		/// <summary>
		/// 更新ボタン
		/// </summary>
		private void btnUpdate_Click( object sender, EventArgs e )
		{
			try
			{
				// Invalid input aborts before anything is copied, so the source wall is never half
				// updated.
				if( ! this.Check() )
				{
					MessageBox.Show( "入力に不備があります。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
					return;
				}
				// Reading Object writes every control value into the working object and recomputes
				// the levels and thickness before they are copied.
				LineObject obj = this.Object;
				m_Source.Name = obj.Name;
				m_Source.Tag = obj.Tag;
				m_Source.Color = obj.Color;
				m_Source.Width = obj.Width;
				m_Source.Thickness = obj.Thickness;
				m_Source.IsFill = obj.IsFill;
				m_Source.FillColor = obj.FillColor;
				// Info is replaced with a clone of the edited Info, so later edits in this form do
				// not reach the stored wall until the next update.
				m_Source.Info.Clear();
				m_Source.Info = obj.Info.Clone();
				m_Dp.Refresh();
				// Both views are redrawn because the wall can appear in the plan and in the
				// elevation.
				if( m_FormElevation != null && ! m_FormElevation.IsDisposed ) m_FormElevation.Dp.Refresh();
                // Sets the data's wall-changed flag so other parts of the program can see that
                // wall data was edited.
                m_Rcd.WallChanged = true;
			}
			catch( Exception ex )
			{
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
        }
		#endregion

		#region ユーザー関数

		/// <summary>
		/// イベント処理メソッドをハンドル
		/// </summary>
		private void	AddHandler()
		{
			#region  左列
			// Every control listed here must have a matching case in Control_MouseEnter to show a
			// hint; Control_MouseLeave clears the hint for all of them.
			this.cboCode.MouseEnter += new EventHandler( Control_MouseEnter );
			this.btnCode.MouseEnter += new EventHandler( Control_MouseEnter );
			this.cboOutside.MouseEnter += new EventHandler( Control_MouseEnter );
			this.cboTop.MouseEnter += new EventHandler( Control_MouseEnter );
			this.txtTop.MouseEnter += new EventHandler( Control_MouseEnter );
			this.cboBottom.MouseEnter += new EventHandler( Control_MouseEnter );
			this.txtBottom.MouseEnter += new EventHandler( Control_MouseEnter );
			this.txtBasePointX.MouseEnter += new EventHandler( Control_MouseEnter );
			this.txtBasePointY.MouseEnter += new EventHandler( Control_MouseEnter );
			this.txtAl.MouseEnter += new EventHandler( Control_MouseEnter );
			this.txtAr.MouseEnter += new EventHandler( Control_MouseEnter );
			this.btnUpdate.MouseEnter += new EventHandler( Control_MouseEnter );
			this.cboCode.MouseLeave += new EventHandler( Control_MouseLeave );
			this.btnCode.MouseLeave += new EventHandler( Control_MouseLeave );
			this.cboOutside.MouseLeave += new EventHandler( Control_MouseLeave );
			this.cboTop.MouseLeave += new EventHandler( Control_MouseLeave );
			this.txtTop.MouseLeave += new EventHandler( Control_MouseLeave );
			this.cboBottom.MouseLeave += new EventHandler( Control_MouseLeave );
			this.txtBottom.MouseLeave += new EventHandler( Control_MouseLeave );
			this.txtBasePointX.MouseLeave += new EventHandler( Control_MouseLeave );
			this.txtBasePointY.MouseLeave += new EventHandler( Control_MouseLeave );
			this.txtAl.MouseLeave += new EventHandler( Control_MouseLeave );
			this.txtAr.MouseLeave += new EventHandler( Control_MouseLeave );
			this.btnUpdate.MouseLeave += new EventHandler( Control_MouseLeave );
			// Button and menu clicks are attached here and not in InitializeComponent, which is
			// why AddHandler must run once during Load.
			this.btnCode.Click += new EventHandler( btnCode_Click );
			this.ctmSection.Click += new System.EventHandler( this.ctmSection_Click );
			this.ctmEdge.Click += new System.EventHandler( this.ctmEdge_Click );
			this.ctmOpen.Click += new System.EventHandler( this.ctmOpen_Click );
			this.ctmFix.Click += new System.EventHandler( this.ctmFix_Click );
			this.btnUpdate.Click += new System.EventHandler( this.btnUpdate_Click );
			#endregion
		}

		/// <summary>
		/// コンボボックスリストの初期化
		/// </summary>
		private void	SetComboList()
		{
			cboCode.Items.Clear();
			// The code list comes from the wall sections defined in the structural data; a code
			// not in the list cannot be shown, because the combo is drop-down only.
			cboCode.Items.AddRange( m_Rcd.GetSecWallCodeList().ToArray() );
			cboBottom.Items.Clear();
			// Top and bottom get separate copies of the same descending floor list.
			cboBottom.Items.AddRange( m_Rcd.GetFloorList( SortOrder.Descending ).ToArray() );
			cboTop.Items.Clear();
			cboTop.Items.AddRange( m_Rcd.GetFloorList( SortOrder.Descending ).ToArray() );
		}

		/// <summary>
		/// 断面､定着､端部フォームを閉じる
		/// </summary>
		/// <param name="frm">起動させたフォーム</param>
		private void CloseForms( Form frm )
		{
			// Passing null closes every open child form; passing one form closes all the others.
			// When frm is null the first clause is true, so the Equals call is never reached with
			// a null frm.
			if( ( frm == null && m_FormSecWall != null ) || ( m_FormSecWall != null && ! frm.Equals( m_FormSecWall ) ) ) m_FormSecWall.Close();
			if( ( frm == null && m_FormWallOpen != null ) || ( m_FormWallOpen != null && ! frm.Equals( m_FormWallOpen ) ) ) m_FormWallOpen.Close();
			if( ( frm == null && m_FormEdge != null ) || ( m_FormEdge != null && ! frm.Equals( m_FormEdge ) ) ) m_FormEdge.Close();
			if( ( frm == null && m_FormFix != null ) || ( m_FormFix != null && ! frm.Equals( m_FormFix ) ) ) m_FormFix.Close();
		}

		/// <summary>
		/// エラーﾁｪｯｸ
		/// </summary>
		/// <returns>ｴﾗｰなしなら true を返却</returns>
		public bool Check()
		{
			bool ret = true;
			// Previous error marks are cleared first, so only the faults from this run stay
			// visible.
			err.Clear();
			if( ! Microsoft.VisualBasic.Information.IsNumeric( this.txtBasePointX.Text ) )
			{
				ret = false;
				err.SetError( txtBasePointX, "数値を入力してください。" );
			}
			if( ! Microsoft.VisualBasic.Information.IsNumeric( this.txtBasePointY.Text ) )
			{
				ret = false;
				err.SetError( txtBasePointY, "数値を入力してください。" );
			}
			// Top and bottom offsets may be negative; only the build-outs are limited to zero or
			// more.
			foreach( TextBox txt in new TextBox[] { txtTop, txtBottom } )
			{
				if( Microsoft.VisualBasic.Information.IsNumeric( txt.Text ) ) continue;
				ret = false;
				err.SetError( txt, "数値を入力してください。" );
			}
			// A non-numeric text and a negative number get the same message, so either one flags
			// the box.
			if( Microsoft.VisualBasic.Information.IsNumeric( this.txtAl.Text ) )
			{
				float al = System.Convert.ToSingle( this.txtAl.Text );
				if( al < 0 )
				{
					ret = false;
					err.SetError( txtAl, "0以上の数値を入力してください。" );
				}
			}
			else
			{
				ret = false;
				err.SetError( txtAl, "0以上の数値を入力してください。" );
			}
			if( Microsoft.VisualBasic.Information.IsNumeric( this.txtAr.Text ) )
			{
				float ar = System.Convert.ToSingle( this.txtAr.Text );
				if( ar < 0 )
				{
					ret = false;
					err.SetError( txtAr, "0以上の数値を入力してください。" );
				}
			}
			else
			{
				ret = false;
				err.SetError( txtAr, "0以上の数値を入力してください。" );
			}
			// All fields are checked before returning, so every faulty box gets its mark in a
			// single pass.
			return ret;
		}
		#endregion

		#region フォームデザイナが生成したコード

		private IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			// The components container holds the error provider and the context menu, so disposing
			// it releases them with the form.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWall));
            this.sts = new System.Windows.Forms.StatusStrip();
            this.sl = new System.Windows.Forms.ToolStripStatusLabel();
            this.err = new System.Windows.Forms.ErrorProvider(this.components);
            this.ctm = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctmSection = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmFix = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmEdge = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.txtAl = new System.Windows.Forms.TextBox();
            this.lblAdd = new System.Windows.Forms.Label();
            this.lblStb = new System.Windows.Forms.Label();
            this.txtStb = new System.Windows.Forms.TextBox();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.txtY = new System.Windows.Forms.TextBox();
            this.txtX = new System.Windows.Forms.TextBox();
            this.lblOffset = new System.Windows.Forms.Label();
            this.txtBasePointX = new System.Windows.Forms.TextBox();
            this.lblBasePoint = new System.Windows.Forms.Label();
            this.txtBottom = new System.Windows.Forms.TextBox();
            this.lblBottomPlus = new System.Windows.Forms.Label();
            this.cboBottom = new System.Windows.Forms.ComboBox();
            this.lblBottom = new System.Windows.Forms.Label();
            this.txtTop = new System.Windows.Forms.TextBox();
            this.lblTopPlus = new System.Windows.Forms.Label();
            this.cboTop = new System.Windows.Forms.ComboBox();
            this.lblTop = new System.Windows.Forms.Label();
            this.cboOutside = new System.Windows.Forms.ComboBox();
            this.lblOutside = new System.Windows.Forms.Label();
            this.btnCode = new System.Windows.Forms.Button();
            this.cboCode = new System.Windows.Forms.ComboBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.txtBasePointY = new System.Windows.Forms.TextBox();
            this.txtAr = new System.Windows.Forms.TextBox();
            this.sts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.err)).BeginInit();
            this.ctm.SuspendLayout();
            this.SuspendLayout();
            // 
            // sts
            // 
            this.sts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sl});
            this.sts.Location = new System.Drawing.Point(0, 209);
            this.sts.Name = "sts";
            this.sts.Size = new System.Drawing.Size(404, 22);
            this.sts.SizingGrip = false;
            this.sts.TabIndex = 27;
            this.sts.Text = "statusStrip1";
            // 
            // sl
            // 
            this.sl.Name = "sl";
            this.sl.Size = new System.Drawing.Size(0, 17);
            // 
            // err
            // 
            this.err.ContainerControl = this;
            // 
            // ctm
            // 
            this.ctm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctmSection,
            this.ctmFix,
            this.ctmEdge,
            this.ctmOpen});
            this.ctm.Name = "ctm";
            this.ctm.Size = new System.Drawing.Size(99, 92);
            // 
            // ctmSection
            // 
            this.ctmSection.Name = "ctmSection";
            this.ctmSection.Size = new System.Drawing.Size(98, 22);
            this.ctmSection.Text = "断面";
            // 
            // ctmFix
            // 
            this.ctmFix.Name = "ctmFix";
            this.ctmFix.Size = new System.Drawing.Size(98, 22);
            this.ctmFix.Text = "定着";
            // 
            // ctmEdge
            // 
            this.ctmEdge.Name = "ctmEdge";
            this.ctmEdge.Size = new System.Drawing.Size(98, 22);
            this.ctmEdge.Text = "端部";
            // 
            // ctmOpen
            // 
            this.ctmOpen.Name = "ctmOpen";
            this.ctmOpen.Size = new System.Drawing.Size(98, 22);
            this.ctmOpen.Text = "開口";
            // 
            // txtAl
            // 
            this.txtAl.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtAl.Location = new System.Drawing.Point(70, 160);
            this.txtAl.Name = "txtAl";
            this.txtAl.Size = new System.Drawing.Size(60, 19);
            this.txtAl.TabIndex = 9;
            this.txtAl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblAdd
            // 
            this.lblAdd.Location = new System.Drawing.Point(10, 160);
            this.lblAdd.Name = "lblAdd";
            this.lblAdd.Size = new System.Drawing.Size(60, 20);
            this.lblAdd.TabIndex = 25;
            this.lblAdd.Text = "ﾌｶｼ 左右:";
            this.lblAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblStb
            // 
            this.lblStb.Location = new System.Drawing.Point(205, 35);
            this.lblStb.Name = "lblStb";
            this.lblStb.Size = new System.Drawing.Size(35, 20);
            this.lblStb.TabIndex = 17;
            this.lblStb.Text = "STB:";
            this.lblStb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtStb
            // 
            this.txtStb.Location = new System.Drawing.Point(205, 55);
            this.txtStb.Multiline = true;
            this.txtStb.Name = "txtStb";
            this.txtStb.ReadOnly = true;
            this.txtStb.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtStb.Size = new System.Drawing.Size(190, 75);
            this.txtStb.TabIndex = 19;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdate.Location = new System.Drawing.Point(335, 180);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(60, 25);
            this.btnUpdate.TabIndex = 13;
            this.btnUpdate.Text = "更新";
            this.btnUpdate.UseVisualStyleBackColor = true;
            // 
            // txtY
            // 
            this.txtY.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtY.Location = new System.Drawing.Point(135, 185);
            this.txtY.Name = "txtY";
            this.txtY.Size = new System.Drawing.Size(40, 19);
            this.txtY.TabIndex = 12;
            this.txtY.Text = "0";
            this.txtY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtX
            // 
            this.txtX.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtX.Location = new System.Drawing.Point(90, 185);
            this.txtX.Name = "txtX";
            this.txtX.Size = new System.Drawing.Size(40, 19);
            this.txtX.TabIndex = 11;
            this.txtX.Text = "0";
            this.txtX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblOffset
            // 
            this.lblOffset.Location = new System.Drawing.Point(10, 185);
            this.lblOffset.Name = "lblOffset";
            this.lblOffset.Size = new System.Drawing.Size(80, 20);
            this.lblOffset.TabIndex = 26;
            this.lblOffset.Text = "ｵﾌｾｯﾄ(x, y):";
            this.lblOffset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBasePointX
            // 
            this.txtBasePointX.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtBasePointX.Location = new System.Drawing.Point(70, 135);
            this.txtBasePointX.Name = "txtBasePointX";
            this.txtBasePointX.Size = new System.Drawing.Size(60, 19);
            this.txtBasePointX.TabIndex = 7;
            this.txtBasePointX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblBasePoint
            // 
            this.lblBasePoint.Location = new System.Drawing.Point(10, 135);
            this.lblBasePoint.Name = "lblBasePoint";
            this.lblBasePoint.Size = new System.Drawing.Size(60, 20);
            this.lblBasePoint.TabIndex = 24;
            this.lblBasePoint.Text = "配筋基点:";
            this.lblBasePoint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBottom
            // 
            this.txtBottom.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtBottom.Location = new System.Drawing.Point(155, 110);
            this.txtBottom.Name = "txtBottom";
            this.txtBottom.Size = new System.Drawing.Size(40, 19);
            this.txtBottom.TabIndex = 6;
            this.txtBottom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblBottomPlus
            // 
            this.lblBottomPlus.Location = new System.Drawing.Point(130, 110);
            this.lblBottomPlus.Name = "lblBottomPlus";
            this.lblBottomPlus.Size = new System.Drawing.Size(25, 20);
            this.lblBottomPlus.TabIndex = 23;
            this.lblBottomPlus.Text = "F＋";
            this.lblBottomPlus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboBottom
            // 
            this.cboBottom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBottom.FormattingEnabled = true;
            this.cboBottom.Items.AddRange(new object[] {
            "大梁",
            "小梁"});
            this.cboBottom.Location = new System.Drawing.Point(70, 110);
            this.cboBottom.Name = "cboBottom";
            this.cboBottom.Size = new System.Drawing.Size(60, 20);
            this.cboBottom.TabIndex = 5;
            // 
            // lblBottom
            // 
            this.lblBottom.Location = new System.Drawing.Point(10, 110);
            this.lblBottom.Name = "lblBottom";
            this.lblBottom.Size = new System.Drawing.Size(60, 20);
            this.lblBottom.TabIndex = 21;
            this.lblBottom.Text = "下端ﾚﾍﾞﾙ:";
            this.lblBottom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTop
            // 
            this.txtTop.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtTop.Location = new System.Drawing.Point(155, 85);
            this.txtTop.Name = "txtTop";
            this.txtTop.Size = new System.Drawing.Size(40, 19);
            this.txtTop.TabIndex = 4;
            this.txtTop.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTopPlus
            // 
            this.lblTopPlus.Location = new System.Drawing.Point(130, 85);
            this.lblTopPlus.Name = "lblTopPlus";
            this.lblTopPlus.Size = new System.Drawing.Size(25, 20);
            this.lblTopPlus.TabIndex = 22;
            this.lblTopPlus.Text = "F＋";
            this.lblTopPlus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboTop
            // 
            this.cboTop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTop.FormattingEnabled = true;
            this.cboTop.Items.AddRange(new object[] {
            "大梁",
            "小梁"});
            this.cboTop.Location = new System.Drawing.Point(70, 85);
            this.cboTop.Name = "cboTop";
            this.cboTop.Size = new System.Drawing.Size(60, 20);
            this.cboTop.TabIndex = 3;
            // 
            // lblTop
            // 
            this.lblTop.Location = new System.Drawing.Point(10, 85);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new System.Drawing.Size(60, 20);
            this.lblTop.TabIndex = 20;
            this.lblTop.Text = "上端ﾚﾍﾞﾙ:";
            this.lblTop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboOutside
            // 
            this.cboOutside.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOutside.FormattingEnabled = true;
            this.cboOutside.Items.AddRange(new object[] {
            "指定無し",
            "左･上が外",
            "右･下が外"});
            this.cboOutside.Location = new System.Drawing.Point(70, 60);
            this.cboOutside.Name = "cboOutside";
            this.cboOutside.Size = new System.Drawing.Size(125, 20);
            this.cboOutside.TabIndex = 2;
            // 
            // lblOutside
            // 
            this.lblOutside.Location = new System.Drawing.Point(10, 60);
            this.lblOutside.Name = "lblOutside";
            this.lblOutside.Size = new System.Drawing.Size(60, 20);
            this.lblOutside.TabIndex = 18;
            this.lblOutside.Text = "内外:";
            this.lblOutside.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnCode
            // 
            this.btnCode.Location = new System.Drawing.Point(130, 35);
            this.btnCode.Name = "btnCode";
            this.btnCode.Size = new System.Drawing.Size(25, 20);
            this.btnCode.TabIndex = 1;
            this.btnCode.Text = "…";
            this.btnCode.UseVisualStyleBackColor = true;
            // 
            // cboCode
            // 
            this.cboCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCode.FormattingEnabled = true;
            this.cboCode.Location = new System.Drawing.Point(70, 35);
            this.cboCode.Name = "cboCode";
            this.cboCode.Size = new System.Drawing.Size(60, 20);
            this.cboCode.TabIndex = 0;
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(10, 35);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(60, 20);
            this.lblCode.TabIndex = 16;
            this.lblCode.Text = "符号:";
            this.lblCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtLocation
            // 
            this.txtLocation.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtLocation.Location = new System.Drawing.Point(70, 10);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.ReadOnly = true;
            this.txtLocation.Size = new System.Drawing.Size(325, 19);
            this.txtLocation.TabIndex = 14;
            // 
            // lblLocation
            // 
            this.lblLocation.Location = new System.Drawing.Point(10, 10);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(60, 20);
            this.lblLocation.TabIndex = 15;
            this.lblLocation.Text = "配置:";
            this.lblLocation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBasePointY
            // 
            this.txtBasePointY.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtBasePointY.Location = new System.Drawing.Point(135, 135);
            this.txtBasePointY.Name = "txtBasePointY";
            this.txtBasePointY.Size = new System.Drawing.Size(60, 19);
            this.txtBasePointY.TabIndex = 8;
            this.txtBasePointY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtAr
            // 
            this.txtAr.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtAr.Location = new System.Drawing.Point(135, 160);
            this.txtAr.Name = "txtAr";
            this.txtAr.Size = new System.Drawing.Size(60, 19);
            this.txtAr.TabIndex = 10;
            this.txtAr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // frmWall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(404, 231);
            this.Controls.Add(this.txtAr);
            this.Controls.Add(this.txtBasePointY);
            this.Controls.Add(this.txtAl);
            this.Controls.Add(this.lblAdd);
            this.Controls.Add(this.lblStb);
            this.Controls.Add(this.txtStb);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.txtY);
            this.Controls.Add(this.txtX);
            this.Controls.Add(this.lblOffset);
            this.Controls.Add(this.txtBasePointX);
            this.Controls.Add(this.lblBasePoint);
            this.Controls.Add(this.txtBottom);
            this.Controls.Add(this.lblBottomPlus);
            this.Controls.Add(this.cboBottom);
            this.Controls.Add(this.lblBottom);
            this.Controls.Add(this.txtTop);
            this.Controls.Add(this.lblTopPlus);
            this.Controls.Add(this.cboTop);
            this.Controls.Add(this.lblTop);
            this.Controls.Add(this.cboOutside);
            this.Controls.Add(this.lblOutside);
            this.Controls.Add(this.btnCode);
            this.Controls.Add(this.cboCode);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtLocation);
            this.Controls.Add(this.lblLocation);
            this.Controls.Add(this.sts);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "frmWall";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmWall_FormClosed);
            this.Load += new System.EventHandler(this.frmWall_Load);
            this.sts.ResumeLayout(false);
            this.sts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.err)).EndInit();
            this.ctm.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
