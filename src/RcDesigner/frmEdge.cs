/*
 * A popup edits the end reinforcement of one structural element, either a wall (start, end, bottom
 * and top rows) or a slab (short-side and long-side rows), in a FlexGrid bound to a private
 * DataTable. The constructor fixes the mode and builds the table with its empty rows. Setting Wall
 * or Slab then parses that object's "Edge" info string into those rows. Load binds the grid and
 * attaches the handlers; an edit enables Update, which writes the rows back as "Edge" text (groups
 * split by '|', fields by ',') or removes the key, then repaints the drawing panels.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using System.Data;
using SYRALIO;

namespace RcDesigner
{
	/// <summary>
	/// frmEdge の概説の説明です。
	/// </summary>
	public class frmEdge :System.Windows.Forms.Form
	{
		private System.Windows.Forms.StatusStrip sts;
		private System.Windows.Forms.ToolStripStatusLabel sl;
		private SYRALIO.FlexGridEx fg;
		private System.Windows.Forms.Button btnUpdate;

		private Rcd m_Rcd = null;							//構造図データオブジェクト
		private DrawingPanel m_Dp = null;					//親の DrawingPanel
		private frmElevation m_FormElevation = null;		//親の 立面図データ編集ポップアップ
		/// <summary>
		/// One row per position, all string columns; it is read and written by the load methods,
		/// the grid binding and the Update click, so every step looks rows up by their Pos text.
		/// </summary>
		private System.Data.DataTable m_Table = null;		//属性データのデータテーブル

		private LineObject m_Wall = null;					//親の 壁オブジェクト
		private PolygonObject m_Slab = null;				//親の スラブオブジェクト
		/// <summary>
		/// Set once in the constructor; it decides the rows, the window title, the combo lists and
		/// which of m_Wall or m_Slab the Update click writes to.
		/// </summary>
		private bool m_IsWall = true;						//true=壁、false=スラブ

		/// <summary>
		/// Turned on after a grid edit and turned off after loading or updating, alongside the
		/// Update button's enabled state.
		/// </summary>
		private bool m_Changed = false;

		#region コンストラクター
		/// <summary>
		/// The table must be created and filled with its fixed rows here, before the Wall or Slab
		/// setter runs, because both setters fill existing rows by Select and do not add any.
		/// </summary>
		public frmEdge(Rcd rcd, DrawingPanel dp,bool isWall)
		{
			InitializeComponent();

			m_Rcd = rcd;
			m_Dp  = dp;
			m_IsWall = isWall;

			// Columns must exist before AddEmptyData can assign Pos and Order.
			CreateTable();
			AddEmptyData();
		}
		#endregion

		#region プロパティ
		public frmElevation FormElevation
		{
			set
			{
				m_FormElevation = value;
			}
		}
		/// <summary>
		/// Assigning a wall parses its "Edge" text into the rows at once and disables the Update
		/// button. It is meant for a form built with isWall true; in slab mode no wall rows exist,
		/// so nothing is filled.
		/// </summary>
		public LineObject Wall
		{
			set
			{
				m_Wall = value;
				LoadWall();
			}
		}
		/// <summary>
		/// Assigning a slab parses its "Edge" text into the short and long rows at once. If the
		/// slab has no "Edge" key, the rows keep their current values.
		/// </summary>
		public PolygonObject Slab
		{
			set
			{
				m_Slab = value;
				LoadSlab();
			}
		}
		#endregion

		#region イベント処理
		//フォームロード時
		private void frmEdge_Load(object sender, System.EventArgs e)
		{
			try
			{
				if(m_IsWall)
					this.Text = Application.ProductName + "：壁端補強筋";
				else
					this.Text = Application.ProductName + "：ｽﾗﾌﾞ端補強筋";

				ShowTable();
			}
			catch( System.Exception ex )
			{
				MessageBox.Show(ex.Message,Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			finally
			{
				// Handlers are attached in finally so the button and grid still respond even when
				// ShowTable throws; they are attached once per Load event.
				AddHandler();
			}
		}
		//コントロールのマウスカーソルが乗ったとき
		private void Control_MouseEnter(object sender, System.EventArgs e)
		{
			Control ctl = (Control)sender;
			// The switch handles only btnUpdate; any other control name leaves the status text
			// unchanged.
			switch(ctl.Name)
			{
				case "btnUpdate":
					this.sl.Text = "ﾃﾞｰﾀを更新します。";
					break;
			}
		}
		//コントロールのマウスカーソルが離れたとき
		private void btnUpdate_MouseLeave(object sender, System.EventArgs e)
		{
			this.sl.Text = "";
		}
		//更新ボタンをクリックしたとき
		private void btnUpdate_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(m_IsWall)
				{
					//壁の場合

					//始端
					string  startBar = "", startStrength = "", startLength = "", startPitch = "";
					// Select returns the current rows whose Pos matches; only the first is used.
					// If no row matches, all four strings stay empty.
					DataRow[] dr = m_Table.Select("Pos = '始端'","",DataViewRowState.CurrentRows);
					if(dr.Length > 0)
					{
						startBar      = dr[0]["Bar"].ToString();
						startStrength = dr[0]["Strength"].ToString();
						startLength   = dr[0]["FixedLength"].ToString();
						startPitch    = dr[0]["Pitch"].ToString();
					}

					//終端
					string  endBar = "", endStrength = "", endLength = "", endPitch = "";
					dr = m_Table.Select("Pos = '終端'","",DataViewRowState.CurrentRows);
					if(dr.Length > 0)
					{
						endBar      = dr[0]["Bar"].ToString();
						endStrength = dr[0]["Strength"].ToString();
						endLength   = dr[0]["FixedLength"].ToString();
						endPitch    = dr[0]["Pitch"].ToString();
					}

					//下端
					string  bBar = "", bStrength = "", bLength = "", bPitch = "";
					dr = m_Table.Select("Pos = '下端'","",DataViewRowState.CurrentRows);
					if(dr.Length > 0)
					{
						bBar      = dr[0]["Bar"].ToString();
						bStrength = dr[0]["Strength"].ToString();
						bLength   = dr[0]["FixedLength"].ToString();
						bPitch    = dr[0]["Pitch"].ToString();
					}

					//上端
					string  tBar = "", tStrength = "", tLength = "", tPitch = "";
					dr = m_Table.Select("Pos = '上端'","",DataViewRowState.CurrentRows);
					if(dr.Length > 0)
					{
						tBar      = dr[0]["Bar"].ToString();
						tStrength = dr[0]["Strength"].ToString();
						tLength   = dr[0]["FixedLength"].ToString();
						tPitch    = dr[0]["Pitch"].ToString();
					}

					// For example, if only the start row is filled with D13, SD295, 400 and 1本おき,
					// val becomes "D13,SD295,400,1本おき|,,,|,,,|,,,". Only the Bar cells decide
					// whether anything is saved: when all four are empty, "Edge" is removed even
					// if other cells hold values.
					if( startBar != "" || endBar != "" || bBar != "" || tBar != ""  )
					{
						string val = startBar + "," + startStrength + "," + startLength + "," + startPitch;
						     val = val + "|" + endBar + "," + endStrength + "," + endLength + "," + endPitch;
							 val = val + "|" + bBar + "," + bStrength + "," + bLength + "," + bPitch;
							 val = val + "|" + tBar + "," + tStrength + "," + tLength + "," + tPitch;
						this.m_Wall.Info.Set("Edge", val);
					}
					else
					{
						this.m_Wall.Info.Remove("Edge");
					}
					// Only the wall branch sets WallChanged; the slab branch sets SlabChanged
					// before it builds its text.
					this.m_Rcd.WallChanged = true;

				}
				else
				{
					//スラブの場合

					//有効にする
					m_Rcd.SlabChanged = true;

					//短辺
					string  shortBar = "", shortStrength = "", shortLength = "", shortPitch = "";
					DataRow[] dr = m_Table.Select("Pos = '短辺'","",DataViewRowState.CurrentRows);
					if(dr.Length > 0)
					{
						shortBar      = dr[0]["Bar"].ToString();
						shortStrength = dr[0]["Strength"].ToString();
						shortLength   = dr[0]["FixedLength"].ToString();
						shortPitch    = dr[0]["Pitch"].ToString();
					}

					//長辺
					string  longBar = "", longStrength = "", longLength = "", longPitch = "";
					dr = m_Table.Select("Pos = '長辺'","",DataViewRowState.CurrentRows);
					if(dr.Length > 0)
					{
						longBar      = dr[0]["Bar"].ToString();
						longStrength = dr[0]["Strength"].ToString();
						longLength   = dr[0]["FixedLength"].ToString();
						longPitch    = dr[0]["Pitch"].ToString();
					}

					// Slab text has the same field layout as the wall text, but only two groups:
					// short side first, then long side.
					if( shortBar != "" || longBar != "" )
					{
						string val = shortBar + "," + shortStrength + "," + shortLength + "," + shortPitch;
						     val = val + "|" + longBar + "," + longStrength + "," + longLength + "," + longPitch;
						this.m_Slab.Info.Set("Edge", val);
					}
					else
					{
						this.m_Slab.Info.Remove("Edge");
					}
				}

				//再表示
				this.m_Dp.Refresh();
				// The elevation popup's panel is repainted only when FormElevation was assigned.
				if(this.m_FormElevation != null) this.m_FormElevation.Dp.Refresh();

				//変更ﾌﾗｸﾞOFF
				this.m_Changed = false;

				//ボタンを使用不可にする
				this.btnUpdate.Enabled = false;

			}
			catch( System.Exception ex )
			{
				MessageBox.Show(ex.Message,Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}
		//フレクシブルグリッドのマウス移動イベント
		private void fg_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// MouseCol follows the grid layout set in ShowTable: column 0 is hidden and column 6
			// holds the hidden Order, so both fall through to clearing the status text.
			switch( this.fg.MouseCol )
			{
				case 1:
					this.sl.Text = "位置を示します。";
					break;
				
				case 2:
					this.sl.Text = "鉄筋径を選択します。";
					break;

				case 3:	
					this.sl.Text = "鋼種を選択します。";
					break;

				case 4:
					this.sl.Text = "定着長さ(mm)を入力します。";
					break;

				case 5:
					this.sl.Text = "ﾋﾟｯﾁを選択します。";
					break;

				default:
					this.sl.Text = "";
					break;
			}
		}
		//フレクシブルグリッドのマウス離脱イベント
		private void fg_MouseLeave(object sender, System.EventArgs e)
		{
			this.sl.Text = "";
		}
		//フレクシブルグリッドの編集後イベント
		private void fg_AfterEdit(object sender, C1.Win.FlexGrid.RowColEventArgs e)
		{
			try
			{
				//変更ﾁｪｯｸ
				if( m_Table.GetChanges() == null ) return;


				// When a diameter is picked in column 2, the strength in column 3 is filled in to
				// match. "壁筋合せ" is copied as is, because the strength list has the same entry.
				// Every other value, including the slab list's first entry, goes through
				// Rcd.GetDefaultBarStrength.
				if( e.Col == 2 )
				{
					string diam = this.fg[e.Row, 2].ToString();
					if( diam == "壁筋合せ" )
						this.fg[e.Row, 3] = "壁筋合せ";
					else
						this.fg[e.Row, 3] = Rcd.GetDefaultBarStrength( diam );
				}

				//変更ﾌﾗｸﾞON
				this.m_Changed = true;

				//ボタンを使用可にする
				this.btnUpdate.Enabled = true;
			}
			catch( System.Exception ex )
			{
				MessageBox.Show(ex.Message,Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}
		#endregion

		#region ハンドラーの追加
		//ハンドラーの追加
		private void AddHandler()
		{
			this.btnUpdate.MouseEnter += new System.EventHandler(Control_MouseEnter);
			this.btnUpdate.MouseLeave += new System.EventHandler(btnUpdate_MouseLeave);
			// The Click handler is connected only here, so the button does nothing until Load has
			// run AddHandler.
			this.btnUpdate.Click += new System.EventHandler(btnUpdate_Click);
			this.fg.MouseMove += new System.Windows.Forms.MouseEventHandler(this.fg_MouseMove);
			this.fg.MouseLeave += new System.EventHandler(this.fg_MouseLeave);
			this.fg.AfterEdit += new C1.Win.FlexGrid.RowColEventHandler(this.fg_AfterEdit);
		}
		#endregion

		#region データﾃｰﾌﾞﾙの作成
		//データテーブルの作成
		private void CreateTable()
		{
			DataColumn dc = null;
			try
			{
				// All columns are strings, so "Edge" fields move between the text and the grid
				// without number conversion.
				m_Table = new DataTable();

				//位置
				dc = new DataColumn("Pos",typeof(string));
				m_Table.Columns.Add(dc);

				//鉄筋径
				dc = new DataColumn("Bar",typeof(string));
				m_Table.Columns.Add(dc);

				//鋼種
				dc = new DataColumn("Strength",typeof(string));
				m_Table.Columns.Add(dc);

				//定着長さ
				dc = new DataColumn("FixedLength",typeof(string));
				m_Table.Columns.Add(dc);

				//ﾋﾟｯﾁ
				dc = new DataColumn("Pitch",typeof(string));
				m_Table.Columns.Add(dc);

				//見出し列
				dc = new DataColumn("Order",typeof(string));
				m_Table.Columns.Add(dc);
			}
			catch (System.Exception ex)
			{
				throw new System.ApplicationException(ex.Message);
			}
			finally
			{
				if (dc != null) dc.Dispose();
			}
		}
		//空データを追加する
		private void AddEmptyData()
		{
			try
			{
				// Clearing first means a repeated call still leaves exactly one row per position.
				m_Table.Clear();

				//壁の場合
				if(m_IsWall)
				{
					//位置
					DataRow dr = m_Table.NewRow();
					// Pos values are the keys that LoadWall and btnUpdate_Click search for, so
					// they must match those Select filters exactly.
					dr["Pos"] = "始端";
					dr["Order"] = "1";
					m_Table.Rows.Add(dr);

					dr = m_Table.NewRow();
					dr["Pos"] = "終端";
					dr["Order"] = "2";
					m_Table.Rows.Add(dr);

					dr = m_Table.NewRow();
					dr["Pos"] = "下端";
					dr["Order"] = "3";
					m_Table.Rows.Add(dr);

					dr = m_Table.NewRow();
					dr["Pos"] = "上端";
					dr["Order"] = "4";
					m_Table.Rows.Add(dr);
				}
				else
				{
					//スラブの場合
					DataRow dr = m_Table.NewRow();
					dr["Pos"] = "短辺";
					dr["Order"] = "1";
					m_Table.Rows.Add(dr);

					dr = m_Table.NewRow();
					dr["Pos"] = "長辺";
					dr["Order"] = "2";
					m_Table.Rows.Add(dr);
				}
			}
			catch (System.Exception ex)
			{
				throw new System.ApplicationException(ex.Message);
			}
		}
		//壁情報をデータテーブルに展開する
		private void LoadWall()
		{
			try
			{
				//値の初期化
				string[] startArray = new string[4];
				string[] endArray = new string[4];
				string[] bArray = new string[4];
				string[] tArray = new string[4];

				//補強筋に関する情報の分解
				if(this.m_Wall.Info.ContainsKey("Edge"))
				{
					// The text must hold at least four '|' groups of at least four ',' fields
					// each. Fewer raise an index error, which is rethrown as an
					// ApplicationException carrying only the message.
					string[] array1 = this.m_Wall.Info["Edge"].ToString().Split('|');

					startArray = array1[0].Split(',');
					endArray   = array1[1].Split(',');
					bArray     = array1[2].Split(',');
					tArray     = array1[3].Split(',');
				}

				//始端
				DataRow[] dr = m_Table.Select("Pos = '始端'","",DataViewRowState.CurrentRows);
				if(dr.Length > 0)
				{
					dr[0]["Bar"]         = startArray[0];
					dr[0]["Strength"]    = startArray[1];
					dr[0]["FixedLength"] = startArray[2];
					dr[0]["Pitch"]       = startArray[3];
				}

				//終端
				dr = m_Table.Select("Pos = '終端'","",DataViewRowState.CurrentRows);
				if(dr.Length > 0)
				{
					dr[0]["Bar"]         = endArray[0];
					dr[0]["Strength"]    = endArray[1];
					dr[0]["FixedLength"] = endArray[2];
					dr[0]["Pitch"]       = endArray[3];
				}

				//下端
				dr = m_Table.Select("Pos = '下端'","",DataViewRowState.CurrentRows);
				if(dr.Length > 0)
				{
					dr[0]["Bar"]         = bArray[0];
					dr[0]["Strength"]    = bArray[1];
					dr[0]["FixedLength"] = bArray[2];
					dr[0]["Pitch"]       = bArray[3];
				}

				//上端
				dr = m_Table.Select("Pos = '上端'","",DataViewRowState.CurrentRows);
				if(dr.Length > 0)
				{
					dr[0]["Bar"]         = tArray[0];
					dr[0]["Strength"]    = tArray[1];
					dr[0]["FixedLength"] = tArray[2];
					dr[0]["Pitch"]       = tArray[3];
				}

				//変更ﾌﾗｸﾞOFF
				this.m_Changed = false;

				//ボタンを使用不可にする
				this.btnUpdate.Enabled = false;
			}
			catch( System.Exception ex )
			{
				throw new System.ApplicationException(ex.Message);
			}
		}
		//スラブ情報をデータテーブルに展開する
		private void LoadSlab()
		{
			try
			{
				if(this.m_Slab.Info.ContainsKey("Edge"))
				{
					//補強筋に関する情報の分解
					string[] array1 = this.m_Slab.Info["Edge"].ToString().Split('|');

					// The slab text needs at least two groups of four fields, under the same index
					// rule as the wall.
					string[] sArray = array1[0].Split(',');
					string[] lArray = array1[1].Split(',');

					//短辺
					DataRow[] dr = m_Table.Select("Pos = '短辺'","",DataViewRowState.CurrentRows);
					if(dr.Length > 0)
					{
						dr[0]["Bar"]         = sArray[0];
						dr[0]["Strength"]    = sArray[1];
						dr[0]["FixedLength"] = sArray[2];
						dr[0]["Pitch"]       = sArray[3];
					}

					//長辺
					dr = m_Table.Select("Pos = '長辺'","",DataViewRowState.CurrentRows);
					if(dr.Length > 0)
					{
						dr[0]["Bar"]         = lArray[0];
						dr[0]["Strength"]    = lArray[1];
						dr[0]["FixedLength"] = lArray[2];
						dr[0]["Pitch"]       = lArray[3];
					}
				}

				//変更ﾌﾗｸﾞOFF
				this.m_Changed = false;

				//ボタンを使用不可にする
				this.btnUpdate.Enabled = false;
			}
			catch( System.Exception ex )
			{
				throw new System.ApplicationException(ex.Message);
			}
		}
		#endregion

		#region テーブルの表示
		//テーブルの表示
		private void ShowTable()
		{
			try
			{
				// Painting is suspended while the grid is rebound and styled; finally turns it
				// back on even if a step throws.
				this.fg.Redraw = false;

				//フィルタ式
				string filter = string.Empty;
				//ソート式
				string sort = "Order";

				//データビューの作成
				System.Data.DataView dv = new System.Data.DataView(this.m_Table, filter, sort, DataViewRowState.CurrentRows);

				#region フレクシブルグリッド
				fg.DataSource = dv;

				//カーソル
				this.fg.ShowCursor = false;

				//データベースの値チェックを行う
				this.fg.ShowErrors = true;

				//アイテムのハイライトモード
				this.fg.HighLight = C1.Win.FlexGrid.HighLightEnum.WithFocus;

				// データの追加を許可しない
				this.fg.AllowAddNew = false;

				// データの編集を許可する
				this.fg.AllowEditing = true;

				// データの削除を許可しない
				this.fg.AllowDelete = false;

				// データの並び替えを許可しない
				this.fg.AllowSorting = C1.Win.FlexGrid.AllowSortingEnum.None;

				//固定列数
				this.fg.Cols.Frozen = 1;

				// 見出し行・列
				this.fg[0,1] = "位置";
				// Grid column i shows table column i-1 (Pos at 1 through Order at 6); these row-0
				// captions replace the bound column names.
				this.fg[0,2] = "鉄筋径";
				this.fg[0,3] = "鋼種";
				this.fg[0,4] = "定着長";
				this.fg[0,5] = "ﾋﾟｯﾁ";
				this.fg[0,6] = "表示順";

				// 列タイトルの整列
				for( int i = 1;i < this.fg.Cols.Count;i++ )//'0' は隠蔽列
				{
					// Column 0 is skipped because it is the hidden leading column.
					this.fg.Cols[i].TextAlignFixed = C1.Win.FlexGrid.TextAlignEnum.CenterCenter;
					this.fg.Cols[i].TextAlign = C1.Win.FlexGrid.TextAlignEnum.CenterCenter;
				}
				
				// Diameter and pitch lists differ by mode in their first entry only; the strength
				// list is the same in both modes.
				if( m_IsWall )
				{
					//鉄筋径
					this.fg.Cols[2].ComboList = "壁筋合せ|D10|D13|D16|D19|D22";

					//鋼種
					this.fg.Cols[3].ComboList = "壁筋合せ|SD295|SD295A|SD295B|SD345";

					//ﾋﾟｯﾁ
					this.fg.Cols[5].ComboList = "壁筋ごと|1本おき|2本おき";

				}
				else
				{
					//鉄筋径
					this.fg.Cols[2].ComboList = "ｽﾗﾌﾞ筋合せ|D10|D13|D16|D19|D22";

					//鋼種
					this.fg.Cols[3].ComboList = "壁筋合せ|SD295|SD295A|SD295B|SD345";

					//ﾋﾟｯﾁ
					this.fg.Cols[5].ComboList = "ｽﾗﾌﾞ筋ごと|1本おき|2本おき";

				}

				
				// 列幅
				fg.Cols[0].Width = 0; //'0'は隠蔽列
				// Column 0 gets width 0 so it stays invisible while the frozen Pos column stays
				// put when scrolling.
				fg.Cols[1].Width = 50;
				fg.Cols[2].Width = 70;
				fg.Cols[3].Width = 70;
				fg.Cols[4].Width = 70;
				fg.Cols[5].Width = 70;

				//表示順序は隠す
				this.fg.Cols[6].Visible = false;

				//行の高さを指定する
				this.fg.Rows.DefaultSize = 19;
			

				#endregion

			}
			catch ( System.Exception ex )
			{
				// The form name and method are appended so the message shows where the failure
				// came from.
				throw new System.ApplicationException(ex.Message + "(" + Name + ".ShowTable)");
			}
			finally
			{
				this.fg.Redraw = true;
			}
		}
		#endregion

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Container components are released only on an explicit Dispose, not during
			// finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEdge));
			this.sts = new System.Windows.Forms.StatusStrip();
			this.sl = new System.Windows.Forms.ToolStripStatusLabel();
			this.fg = new SYRALIO.FlexGridEx();
			this.btnUpdate = new System.Windows.Forms.Button();
			this.sts.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fg)).BeginInit();
			this.SuspendLayout();
			// 
			// sts
			// 
			this.sts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sl});
			this.sts.Location = new System.Drawing.Point(0, 139);
			this.sts.Name = "sts";
			this.sts.Size = new System.Drawing.Size(344, 22);
			this.sts.SizingGrip = false;
			this.sts.TabIndex = 2;
			this.sts.Text = "statusStrip1";
			// 
			// sl
			// 
			this.sl.Name = "sl";
			this.sl.Size = new System.Drawing.Size(0, 17);
			// 
			// fg
			// 
			this.fg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.fg.ColumnInfo = "10,1,0,0,0,-1,Columns:";
			this.fg.Location = new System.Drawing.Point(5, 5);
			this.fg.Name = "fg";
			this.fg.Size = new System.Drawing.Size(335, 100);
			this.fg.StyleInfo = resources.GetString("fg.StyleInfo");
			this.fg.TabIndex = 0;
			// 
			// btnUpdate
			// 
			this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnUpdate.Location = new System.Drawing.Point(275, 110);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Size = new System.Drawing.Size(60, 25);
			this.btnUpdate.TabIndex = 1;
			this.btnUpdate.Text = "更新";
			this.btnUpdate.UseVisualStyleBackColor = true;
			// 
			// frmEdge
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(344, 161);
			this.Controls.Add(this.btnUpdate);
			this.Controls.Add(this.fg);
			this.Controls.Add(this.sts);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmEdge";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Load += new System.EventHandler(this.frmEdge_Load);
			this.sts.ResumeLayout(false);
			this.sts.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.fg)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#endregion
	}
}
