/*
 * Shows and edits the anchorage settings at the ends of one column, beam, wall or slab in a grid,
 * and writes them back into that object's Info table. The constructor stores the shared Rcd, the
 * drawing panel and the part name, and builds an empty DataTable. The caller must then set the
 * property that matches the part name (ColumnObject, BeamObject, WallObject or SlabObject). That
 * setter looks up the section, fills the table with one row per bar end and overlays any settings
 * already saved under the Fix* keys of Info. On Load the table is bound to the grid and the event
 * handlers are attached. Each edit goes through the frmFixData dialog, and the update button
 * serialises the rows back into comma-separated Info entries and redraws the panels.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using SYRALIO;

namespace RcDesigner
{
	/// <summary>
	/// frmFixSetting の概要の説明です。
	/// </summary>
	public partial class frmFixSetting : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shared model that supplies sections and joint names and receives the changed flags after
		/// an update. It must be set before any object setter runs, because each setter calls into
		/// it.
		/// </summary>
		private Rcd m_Rcd = null;
		/// <summary>
		/// Plan drawing panel. It is passed to the joint lookups and refreshed after an update.
		/// </summary>
		private DrawingPanel m_Dp = null;
		/// <summary>
		/// Part name that chooses the branch in AddRecord, btnUpdate_Click and GetTypeList, and is
		/// passed to frmFixData. Only "柱", "梁", "壁", "ｽﾗﾌﾞ" and "スラブ" match a branch; any other
		/// value leaves the table empty and makes the update button do nothing but refresh.
		/// </summary>
		private string m_Parts = string.Empty;
		/// <summary>
		/// Optional elevation form whose panel is also refreshed after an update; it stays null
		/// unless FormElevation is set.
		/// </summary>
		private frmElevation m_FormElevation = null;
		/// <summary>
		/// Only the object that matches m_Parts is set. Its Info table both seeds the rows and
		/// receives the edited settings.
		/// </summary>
		private PointObject m_ColumnObject = null;
		private LineObject m_BeamObject = null;
		private LineObject m_WallObject = null;
		private PolygonObject m_SlabObject = null;
		/// <summary>
		/// Sections looked up from m_Rcd for the edited object. They supply the bar keys shown in
		/// the Bar column, and for wall and slab they give IsSingle, which decides whether the
		/// inner or lower rows exist.
		/// </summary>
		private SecColumn m_SecColumn = null;
		private SecBeam m_SecBeam = null;
		private SecWall m_SecWall = null;
		private SecSlab m_SecSlab = null;
		/// <summary>
		/// Working table shared by the Add*Record methods, which fill it, the grid, which shows it
		/// through a DataView, the dialog handler, which writes edits into it through the grid, and
		/// the Update* methods, which read it back. Every column holds strings.
		/// </summary>
		private DataTable m_Table = null;
		/// <summary>
		/// Wall length, written as the End of the top and bottom wall rows. The same text must
		/// appear in a saved record for that record to match a row on reload.
		/// </summary>
		private float m_Length = 0;
		/// <summary>
		/// Wall height (Z3 minus Z0), written as the End of the left and right wall rows. It stays
		/// 0 when the wall has no Z0 or Z3 entry.
		/// </summary>
		private float m_Height = 0;
		/// <summary>
		/// Slab width and depth from the slab's MaxSize. They are used as the row End when the
		/// matching side object is null, and they appear in the window title.
		/// </summary>
		private float m_Width = 0;
		private float m_Depth = 0;
		/// <summary>
		/// Slab bar direction read from Info["Direction"]. It is compared with "垂直" and "水平" to
		/// pick the first argument of GetRebar for each side.
		/// </summary>
		private string m_Direction = string.Empty;
		/// <summary>
		/// Set to true when a dialog edit actually changes a value, and reset to false after a
		/// successful update.
		/// </summary>
		private bool m_Changed = false;

		/// <summary>
		/// Only stores the context and builds the empty table. Rows are added later, when one of
		/// the object setters runs, so the form must not be shown before that setter is called.
		/// </summary>
		public frmFixSetting( Rcd rcd , DrawingPanel dp , string parts )
		{
			//
			//Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// These must be assigned before CreateTable and before any setter, because the setters
			// use m_Rcd and AddRecord branches on m_Parts.
			m_Rcd = rcd;
			m_Dp = dp;
			m_Parts = parts;

			//データテーブルの作成
			CreateTable();
		}

		/// <summary>
		/// Write-only. When set, btnUpdate_Click also refreshes this form's Dp after saving.
		/// </summary>
		public frmElevation FormElevation
		{
			set
			{
				m_FormElevation = value;
			}
		}

		/// <summary>
		/// Each assignment clears and rebuilds the table from this column's Info, so setting it
		/// again discards unsaved grid edits.
		/// </summary>
		public PointObject ColumnObject
		{
			set
			{
				m_ColumnObject = value;
				// The section must be found here, because AddColumnRecord calls GetMainBar on it
				// without a null check.
				m_SecColumn = m_Rcd.GetSecColumn( m_ColumnObject );

				//レコードの追加
				AddRecord();

				// The title names the kind of anchorage being edited. The other setters follow the
				// same pattern.
				this.Text = Application.ProductName + "：柱定着";
			}
		}

		/// <summary>
		/// Same flow as ColumnObject: store the object, look up its section, rebuild the rows and
		/// set the title.
		/// </summary>
		public LineObject BeamObject
		{
			set
			{
				m_BeamObject = value;
				m_SecBeam = m_Rcd.GetSecBeam( m_BeamObject );

				//レコードの追加
				AddRecord();

				this.Text = Application.ProductName + "：梁定着";
			}
		}

		/// <summary>
		/// Length and height must be computed before AddRecord, because AddWallRecord writes them
		/// as the End of each row and uses them to match saved records.
		/// </summary>
		public LineObject WallObject
		{
			set
			{
				m_WallObject = value;
				// GetLength gives the span written as End for the top and bottom rows; for
				// example, 3000 becomes the text "3000".
				m_Length = m_WallObject.GetLength();

				// Info is cast to Hashtable for lookups. The height is updated only when both
				// levels are present; otherwise m_Height keeps its previous value, which is 0 on a
				// new form.
				if( ((Hashtable)m_WallObject.Info).ContainsKey( "Z0" ) && ((Hashtable)m_WallObject.Info).ContainsKey( "Z3" ) )
				{
					float z0 = Convert.ToSingle( ((Hashtable)m_WallObject.Info)["Z0"] );
					float z3 = Convert.ToSingle( ((Hashtable)m_WallObject.Info)["Z3"] );
					// For example, Z0 = 0 and Z3 = 2800 give m_Height = 2800, which is then shown
					// as End "2800" on the left and right rows.
					m_Height = z3 - z0;
				}

				// Looked up after the dimensions; AddWallRecord reads its IsSingle and GetRebar.
				m_SecWall = m_Rcd.GetSecWall( m_WallObject );

				//レコードの追加
				AddRecord();

				this.Text = Application.ProductName + "：壁定着";
			}
		}

		/// <summary>
		/// Width, depth and direction must be set before AddRecord, because AddSlabRecord uses all
		/// three.
		/// </summary>
		public PolygonObject SlabObject
		{
			set
			{
				m_SlabObject = value;

				//寸法の取得
				m_Width = m_SlabObject.MaxSize.Width;
				// MaxSize.Height is taken as the depth. Info must then hold a "Direction" entry: a
				// missing key yields null from the Hashtable, ToString throws, and this setter has
				// no catch.
				m_Depth = m_SlabObject.MaxSize.Height;

				//方向
				m_Direction = ((Hashtable)m_SlabObject.Info)["Direction"].ToString();

				m_SecSlab = m_Rcd.GetSecSlab( m_SlabObject );

				//レコードの追加
				AddRecord();

				// For example, W=4000 and D=3000 give a title ending in "ｽﾗﾌﾞ定着(W=4000 D=3000)".
				this.Text = Application.ProductName + "：ｽﾗﾌﾞ定着(W=" + m_Width.ToString() + " D=" + m_Depth.ToString() + ")";
			}
		}

		/// <summary>
		/// フォームロード時のイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void frmFixSetting_Load(object sender, System.EventArgs e)
		{
			// Binding happens here, after the caller has set the object, so the grid shows rows
			// that already exist. A failure is shown as a warning and the form stays open.
			try
			{
				this.Cursor = Cursors.WaitCursor;
				// Binds the table and configures columns; exceptions from it arrive wrapped with
				// ".ShowTable" appended to the message.
				ShowTable();
			}
			catch( Exception ex )
			{
				MessageBox.Show( ex.Message , Application.ProductName , MessageBoxButtons.OK , MessageBoxIcon.Warning );
			}
			finally
			{
				// The designer wires only Load, so the update button and the grid mouse and
				// cell-button events do nothing until this runs. Because it sits in finally, the
				// handlers are attached even when ShowTable fails.
				AddHandler();

				// Restores the cursor set at the start of Load.
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// 登録ボタンクリック時のイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnUpdate_Click(object sender, System.EventArgs e)
		{
			// Any failure in the update methods is shown as a warning. In that case the panels are
			// not refreshed and the button stays enabled, so the user can try again.
			try
			{
				// The same part names as in AddRecord; each Update method rewrites the Fix*
				// entries of the object's Info and sets the matching changed flag on m_Rcd.
				if( m_Parts == "柱" )
					UpdateColumn();
				else if( m_Parts == "梁" )
					UpdateBeam();
				else if( m_Parts == "壁" )
					UpdateWall();
				else if( m_Parts == "ｽﾗﾌﾞ" || m_Parts == "スラブ" )
					UpdateSlab();

				// Redraws the plan so the new anchorage is drawn, and the elevation too when that
				// form was given.
				m_Dp.Refresh();
				if( m_FormElevation != null )
					m_FormElevation.Dp.Refresh();

				// The button is disabled after saving and is enabled again only by
				// fg_CellButtonClick when the dialog changes a value.
				m_Changed = false;
				btnUpdate.Enabled = false;
			}
			catch( Exception ex )
			{
				MessageBox.Show( ex.Message , Application.ProductName , MessageBoxButtons.OK , MessageBoxIcon.Warning );
			}
		}

		/// <summary>
		/// グリッドのマウス移動イベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void fg_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Grid column indexes follow the table column order, offset by one for the fixed
			// column 0: 1 Position, 2 Destination, 3 Part, 4 Bar, 5 Start, 6 End, 7 Type, 8 a, 9
			// b, 10 c, 11 ReinforcedBar. MouseCol is the column under the pointer.
			switch( fg.MouseCol )
			{
				case 1:		//位置
					sl.Text = "位置を示します。";
					break;
				case 2:		//取合
					sl.Text = "取合を示します。";
					break;
				case 3:		//部位
					sl.Text = "部位を示します。";
					break;
				case 4:		//径
					sl.Text = "鉄筋径を示します。";
					break;
				case 5:		//始端
					sl.Text = "始端位置を示します。";
					break;
				case 6:		//終端
					sl.Text = "終端位置を示します。";
					break;
				case 7:		//形式
					sl.Text = "定着形式・定着寸法を設定します。";
					break;
				case 8:		//ａ
					sl.Text = "a寸法(mm)を示します。";
					break;
				case 9:		//ｂ
					sl.Text = "b寸法(mm)を示します。";
					break;
				case 10:		//ｃ
					sl.Text = "c寸法(mm)を示します。";
					break;
				case 11:		//補強筋径
					sl.Text = "補強筋径を示します。";
					break;
				// Covers column 0, the hidden Order column 12, and -1 when the pointer is outside
				// any column.
				default:		//それ以外
					sl.Text = string.Empty;
					break;
			}
		}

		/// <summary>
		/// グリッドからマウスが離れたときのイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void fg_MouseLeave(object sender, System.EventArgs e)
		{
			// Clears the hint so it does not stay after the pointer leaves the grid.
			sl.Text = string.Empty;
		}

		/// <summary>
		/// 定着形式をクリックしたときのイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void fg_CellButtonClick(object sender, C1.Win.FlexGrid.RowColEventArgs e)
		{
			// Declared outside try so the finally block can dispose the dialog on every path,
			// including exceptions.
			frmFixData fm = null;

			try
			{
				// Cells are read by column name, so they do not depend on the display order. The
				// current values are kept to detect a real change after the dialog closes.
				string type = fg[e.Row,"Type"].ToString();
				string a = fg[e.Row,"a"].ToString();
				string b = fg[e.Row,"b"].ToString();
				string c = fg[e.Row,"c"].ToString();
				string rebar = fg[e.Row,"ReinforcedBar"].ToString();

				// The second argument is passed as false; the dialog also gets the part name,
				// which it can use for its own behaviour.
				fm = new frmFixData( m_Parts , false );
				// The list of types offered depends on m_Parts; see GetTypeList.
				fm.TypeList = GetTypeList();
				fm.Destination = fg[e.Row,"Destination"].ToString();
				fm.Position = fg[e.Row,"Position"].ToString();
				fm.Bar = fg[e.Row,"Bar"].ToString();
				fm.Type = type;
				fm.a = a;
				fm.b = b;
				fm.c = c;
				fm.ReinforcedBar = rebar;
				// Modal: execution waits here until the dialog closes, then reads its properties.
				fm.ShowDialog();
				// Cancel is false only when the user confirmed the dialog; a cancelled dialog
				// leaves the row untouched.
				if( fm.Cancel == false )
				{
					// Writing through the grid updates the bound DataRow, which UpdateColumn and
					// the other Update methods read later.
					fg[e.Row,"Type"] = fm.Type;
					fg[e.Row,"a"] = fm.a;
					fg[e.Row,"b"] = fm.b;
					fg[e.Row,"c"] = fm.c;
					fg[e.Row,"ReinforcedBar"] = fm.ReinforcedBar;

					// The values are written back even when unchanged, but the button is enabled
					// only if at least one field differs. For example, reopening and confirming
					// without edits keeps the button as it was.
					if( fm.Type != type || 
						fm.a != a || 
						fm.b != b ||
						fm.c != c ||
						fm.ReinforcedBar != rebar )
					{
						m_Changed = true;
						btnUpdate.Enabled = true;
					}
				}
			}
			catch( Exception ex )
			{
				MessageBox.Show( ex.Message , Application.ProductName , MessageBoxButtons.OK , MessageBoxIcon.Warning );
			}
			finally
			{
				// The dialog can be null here only if frmFixData's constructor or an earlier line
				// threw.
				if( fm != null )
					fm.Dispose();
			}
		}

		/// <summary>
		/// イベントハンドラのアド
		/// </summary>
		private void AddHandler()
		{
			//ボタンクリック
			btnUpdate.Click += new EventHandler(this.btnUpdate_Click);

			//マウス移動
			fg.MouseMove += new MouseEventHandler(this.fg_MouseMove);
			// MouseLeave pairs with MouseMove so the status hint is cleared when the pointer
			// leaves the grid.
			fg.MouseLeave += new EventHandler(this.fg_MouseLeave);

			//定着形式
			fg.CellButtonClick += new C1.Win.FlexGrid.RowColEventHandler(this.fg_CellButtonClick);
		}
		/// <summary>
		/// Defines the twelve string columns whose order fixes the grid column indexes (1 to 12)
		/// used by ShowTable and fg_MouseMove. Reordering columns here shifts those indexes.
		/// </summary>
		private void CreateTable()
		{
			DataColumn col = null;

			try
			{
				// A new table replaces any earlier one; the constructor calls this method only
				// once.
				m_Table = new DataTable();
				col = new DataColumn("Position" , typeof(string));		//位置
				m_Table.Columns.Add( col );

				col = new DataColumn("Destination" , typeof(string));	//取合
				m_Table.Columns.Add( col );

				col = new DataColumn("Part" , typeof(string));			//部位
				m_Table.Columns.Add( col );

				col = new DataColumn("Bar" , typeof(string));			//鉄筋キー
				m_Table.Columns.Add( col );

				col = new DataColumn("Start" , typeof(string));			//始端
				m_Table.Columns.Add( col );

				col = new DataColumn("End" , typeof(string));			//終端
				m_Table.Columns.Add( col );

				col = new DataColumn("Type" , typeof(string));			//形式
				m_Table.Columns.Add( col );

				col = new DataColumn("a" , typeof(string));				//ａ
				m_Table.Columns.Add( col );

				col = new DataColumn("b" , typeof(string));				//ｂ
				m_Table.Columns.Add( col );

				col = new DataColumn("c" , typeof(string));				//ｃ
				m_Table.Columns.Add( col );

				col = new DataColumn("ReinforcedBar" , typeof(string));	//補強筋径
				m_Table.Columns.Add( col );

				// The display order is stored as zero-padded text ("01" to "08"), so a string sort
				// gives the right order. Without the padding, "10" would sort before "2".
				col = new DataColumn("Order" , typeof(string));			//表示順
				m_Table.Columns.Add( col );
			}
			catch( Exception ex )
			{
				// Wraps the error and appends the form and method name to its message, so the
				// source shows in the warning box.
				throw new ApplicationException( ex.Message + "(" + this.Name + ".CreateTable)" );
			}
			finally
			{
				if( col != null )
					col.Dispose();
			}
		}

		/// <summary>
		/// Dispatches on m_Parts to the builder for that element. Each builder clears the table
		/// first, so calling this again replaces all rows.
		/// </summary>
		private void AddRecord()
		{
			try
			{
				// "ｽﾗﾌﾞ" and "スラブ" are both accepted, so either spelling of the part name selects
				// the slab branch.
				if( m_Parts == "柱" )
					AddColumnRecord();
				else if( m_Parts == "梁" )
					AddBeamRecord();
				else if( m_Parts == "壁" )
					AddWallRecord();
				else if( m_Parts == "ｽﾗﾌﾞ" || m_Parts == "スラブ" )
					AddSlabRecord();
			}
			catch( Exception ex )
			{
				// Wraps builder errors, for example a saved record with fewer than eight fields,
				// and appends ".AddRecord" so the setter's caller sees where the error arose.
				throw new ApplicationException( ex.Message + "(" + this.Name + ".AddRecord)" );
			}
		}

		/// <summary>
		/// Builds two rows, top and bottom, with joints computed from the drawing. It then overlays
		/// any saved FixTop and FixBottom records, whose Destination replaces the computed joint.
		/// </summary>
		private void AddColumnRecord()
		{
			try
			{
				// Clear removes the old rows so a repeated setter call does not duplicate them.
				m_Table.Clear();

				// Both rows show the same main-bar key, taken once from GetMainBar(true).
				Rebar bar = m_SecColumn.GetMainBar( true );
				string key = bar.Bar;

				DataRow itemRow = m_Table.NewRow();
				itemRow["Position"] = "上端";
				// The boolean selects the end: false gives the top joint and true gives the bottom
				// joint, as seen by comparing this row with the next.
				itemRow["Destination"] = m_Rcd.GetColumnJoint( m_Dp , m_ColumnObject , false );
				itemRow["Part"] = "";
				itemRow["Bar"] = key;
				// Column rows leave Start and End empty; UpdateColumn writes placeholder text
				// there instead.
				itemRow["Order"] = "01";
				m_Table.Rows.Add( itemRow );
				
				itemRow = m_Table.NewRow();
				itemRow["Position"] = "下端";
				itemRow["Destination"] = m_Rcd.GetColumnJoint( m_Dp , m_ColumnObject , true );
				itemRow["Part"] = "";
				itemRow["Bar"] = key;
				itemRow["Order"] = "02";
				m_Table.Rows.Add( itemRow );

				// Each key found in Info is applied to the row with the matching Position. Keys
				// that are absent leave the computed defaults.
				string[] key1s = new string[]{ "FixTop" , "FixBottom" };
				for( int i=0; i<key1s.Length; i++ )
				{
					string key1 = key1s[i];

					if( ((Hashtable)m_ColumnObject.Info).ContainsKey( key1 ) )
					{
						// A saved value may hold several records separated by '|'. Each one is
						// applied to the same row, so the last record wins.
						string[] rows = ((Hashtable)m_ColumnObject.Info)[key1].ToString().Split( '|' );
						for( int j=0; j<rows.Length; j++ )
						{
							// A record has eight comma-separated fields: destination, start, end,
							// type, a, b, c, reinforcing bar. A record with fewer fields throws at
							// the first missing index.
							string[] items = rows[j].Split( ',' );

							string filter = string.Empty;
							if( key1 == "FixTop" )
								filter = "Position = '" + "上端" + "'";
							else
								filter = "Position = '" + "下端" + "'";

							// Sorted by Order so that itemRows[0] is always the first matching
							// row; for a column there is only one row per position.
							DataRow[] itemRows = m_Table.Select( filter , "Order" , DataViewRowState.CurrentRows );
							if( itemRows.Length != 0 )
							{
								// Fields 1 and 2 (start and end) are skipped for columns. For
								// example, "J1,Start,End,直線,100,0,0,D10" sets Destination J1, Type
								// 直線, a 100, b 0, c 0, ReinforcedBar D10.
								itemRows[0]["Destination"] = items[0];
								itemRows[0]["Type"] = items[3];
								itemRows[0]["a"] = items[4];
								itemRows[0]["b"] = items[5];
								itemRows[0]["c"] = items[6];
								itemRows[0]["ReinforcedBar"] = items[7];
							}
						}
					}
				}
			}
			catch( Exception ex )
			{
				// Rethrows with the message only; AddRecord adds the location suffix.
				throw new ApplicationException( ex.Message );
			}
		}

		/// <summary>
		/// Builds four rows, one for each end and face (left or right, top or bottom), then
		/// overlays saved FixLeftTop, FixLeftBottom, FixRightTop and FixRightBottom records in the
		/// same eight-field format as columns.
		/// </summary>
		private void AddBeamRecord()
		{
			try
			{
				m_Table.Clear();

				//左上
				Rebar bar = m_SecBeam.GetMainBar( "START" );
				// The main-bar key at "START" is used for all four rows, including the right end.
				string key = bar.Bar;
				DataRow itemRow = m_Table.NewRow();
				itemRow["Position"] = "左端";
				// true selects the left-end joint and false the right-end joint. It is computed
				// again for each row, so the two rows at one end share the same Destination, and
				// the grid merges them.
				itemRow["Destination"] = m_Rcd.GetBeamJoint( m_Dp , m_BeamObject , true );
				itemRow["Part"] = "上端";
				itemRow["Bar"] = key;
				itemRow["Order"] = "01";
				m_Table.Rows.Add( itemRow );

				//左下
				itemRow = m_Table.NewRow();
				itemRow["Position"] = "左端";
				itemRow["Destination"] = m_Rcd.GetBeamJoint( m_Dp , m_BeamObject , true );
				itemRow["Part"] = "下端";
				itemRow["Bar"] = key;
				itemRow["Order"] = "02";
				m_Table.Rows.Add( itemRow );

				//右上
				itemRow = m_Table.NewRow();
				itemRow["Position"] = "右端";
				itemRow["Destination"] = m_Rcd.GetBeamJoint( m_Dp , m_BeamObject , false );
				itemRow["Part"] = "上端";
				itemRow["Bar"] = key;
				itemRow["Order"] = "03";
				m_Table.Rows.Add( itemRow );

				//右下
				itemRow = m_Table.NewRow();
				itemRow["Position"] = "右端";
				itemRow["Destination"] = m_Rcd.GetBeamJoint( m_Dp , m_BeamObject , false );
				itemRow["Part"] = "下端";
				itemRow["Bar"] = key;
				itemRow["Order"] = "04";
				m_Table.Rows.Add( itemRow );

				// Each key maps to exactly one Position and Part pair through the filter chain
				// below; the final else handles FixRightBottom.
				string[] key1s = new string[]{ "FixLeftTop" , "FixLeftBottom" , "FixRightTop" , "FixRightBottom" };
				for( int i=0; i<key1s.Length; i++ )
				{
					string key1 = key1s[i];

					if( ((Hashtable)m_BeamObject.Info).ContainsKey( key1 ) )
					{
						string[] rows = ((Hashtable)m_BeamObject.Info)[key1].ToString().Split( '|' );
						for( int j=0; j<rows.Length; j++ )
						{
							string[] items = rows[j].Split( ',' );

							string filter = string.Empty;
							if( key1 == "FixLeftTop" )
								filter = "Position = '" + "左端" + "' AND " + "Part = '" + "上端" + "'";
							else if( key1 == "FixLeftBottom" )
								filter = "Position = '" + "左端" + "' AND " + "Part = '" + "下端" + "'";
							else if( key1 == "FixRightTop" )
								filter = "Position = '" + "右端" + "' AND " + "Part = '" + "上端" + "'";
							else
								filter = "Position = '" + "右端" + "' AND " + "Part = '" + "下端" + "'";

							// Matches on Position and Part only, so fields 1 and 2 of a beam
							// record do not take part in matching.
							DataRow[] itemRows = m_Table.Select( filter , "Order" , DataViewRowState.CurrentRows );
							if( itemRows.Length != 0 )
							{
								itemRows[0]["Destination"] = items[0];
								itemRows[0]["Type"] = items[3];
								itemRows[0]["a"] = items[4];
								itemRows[0]["b"] = items[5];
								itemRows[0]["c"] = items[6];
								itemRows[0]["ReinforcedBar"] = items[7];
							}
						}
					}
				}
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}

		/// <summary>
		/// Builds one row per wall edge and face: outer rows always, inner rows only for double
		/// bars. Saved records are applied only when their start and end also equal the row's
		/// current span.
		/// </summary>
		private void AddWallRecord()
		{
			try
			{
				// Clears the previous rows so the table reflects only this wall.
				m_Table.Clear();

				//上端外側
				DataRow itemRow = m_Table.NewRow();
				itemRow["Position"] = "上端";
				itemRow["Part"] = "外側";
				// The first GetRebar argument is true for the top and bottom rows and false for
				// the left and right rows. The second argument is true for the outer face and
				// false for the inner face.
				itemRow["Bar"] = m_SecWall.GetRebar( true , true, "MIDDLE" ).Bar;
				itemRow["Start"] = "0";
				itemRow["End"] = m_Length.ToString();
				// With single bars only 01, 03, 05 and 07 exist; the gaps keep the order stable
				// between single and double walls.
				itemRow["Order"] = "01";
				m_Table.Rows.Add( itemRow );
				
				//上端内側
				if( m_SecWall.IsSingle == false )
				{
					itemRow = m_Table.NewRow();
					itemRow["Position"] = "上端";
					itemRow["Part"] = "内側";
					itemRow["Bar"] = m_SecWall.GetRebar( true , false, "MIDDLE" ).Bar;
					itemRow["Start"] = "0";
					itemRow["End"] = m_Length.ToString();
					itemRow["Order"] = "02";
					m_Table.Rows.Add( itemRow );
				}

				//下端外側
				itemRow = m_Table.NewRow();
				itemRow["Position"] = "下端";
				itemRow["Part"] = "外側";
				itemRow["Bar"] = m_SecWall.GetRebar( true , true, "MIDDLE" ).Bar;
				itemRow["Start"] = "0";
				itemRow["End"] = m_Length.ToString();
				itemRow["Order"] = "03";
				m_Table.Rows.Add( itemRow );
				
				//下端内側
				if( m_SecWall.IsSingle == false )
				{
					itemRow = m_Table.NewRow();
					itemRow["Position"] = "下端";
					itemRow["Part"] = "内側";
					itemRow["Bar"] = m_SecWall.GetRebar( true , false, "MIDDLE" ).Bar;
					itemRow["Start"] = "0";
					itemRow["End"] = m_Length.ToString();
					itemRow["Order"] = "04";
					m_Table.Rows.Add( itemRow );
				}

				//左端外側
				itemRow = m_Table.NewRow();
				itemRow["Position"] = "左端";
				itemRow["Part"] = "外側";
				itemRow["Bar"] = m_SecWall.GetRebar( false , true, "MIDDLE" ).Bar;
				itemRow["Start"] = "0";
				// The left and right rows span the wall height, unlike the top and bottom rows,
				// which span its length.
				itemRow["End"] = m_Height.ToString();
				itemRow["Order"] = "05";
				m_Table.Rows.Add( itemRow );
				
				//左端内側
				if( m_SecWall.IsSingle == false )
				{
					itemRow = m_Table.NewRow();
					itemRow["Position"] = "左端";
					itemRow["Part"] = "内側";
					itemRow["Bar"] = m_SecWall.GetRebar( false , false, "MIDDLE" ).Bar;
					itemRow["Start"] = "0";
					itemRow["End"] = m_Height.ToString();
					itemRow["Order"] = "06";
					m_Table.Rows.Add( itemRow );
				}

				//右端外側
				itemRow = m_Table.NewRow();
				itemRow["Position"] = "右端";
				itemRow["Part"] = "外側";
				itemRow["Bar"] = m_SecWall.GetRebar( false , true, "MIDDLE" ).Bar;
				itemRow["Start"] = "0";
				itemRow["End"] = m_Height.ToString();
				itemRow["Order"] = "07";
				m_Table.Rows.Add( itemRow );
				
				//右端内側
				if( m_SecWall.IsSingle == false )
				{
					itemRow = m_Table.NewRow();
					itemRow["Position"] = "右端";
					itemRow["Part"] = "内側";
					itemRow["Bar"] = m_SecWall.GetRebar( false , false, "MIDDLE" ).Bar;
					itemRow["Start"] = "0";
					itemRow["End"] = m_Height.ToString();
					itemRow["Order"] = "08";
					m_Table.Rows.Add( itemRow );
				}

				// The key list covers all eight rows, even for a single-bar wall. In that case the
				// inner keys find no row, and their records are ignored.
				string[] key1s = new string[]{ "FixTopOut" , "FixTopIn" , "FixBottomOut" , "FixBottomIn", "FixLeftOut", "FixLeftIn", "FixRightOut", "FixRightIn" };
				for( int i=0; i<key1s.Length; i++ )
				{
					string key1 = key1s[i];

					if( ((Hashtable)m_WallObject.Info).ContainsKey( key1 ) )
					{
						string[] rows = ((Hashtable)m_WallObject.Info)[key1].ToString().Split( '|' );
						for( int j=0; j<rows.Length; j++ )
						{
							string[] items = rows[j].Split( ',' );
							// Start and end take part in matching here. A row's Start is always
							// "0" and its End is the current length or height as text. For
							// example, a record saved with end "3000" no longer matches after the
							// wall is lengthened to 3500, and that row shows blank settings.
							string start = items[1];
							string end = items[2];

							string filter = string.Empty;
							if( key1 == "FixTopOut" )
								filter = "Position = '" + "上端" + "' AND " + "Part = '" + "外側" + "' AND Start = '" + start + "' AND End = '" + end + "'";
							else if( key1 == "FixTopIn" )
								filter = "Position = '" + "上端" + "' AND " + "Part = '" + "内側" + "' AND Start = '" + start + "' AND End = '" + end + "'";
							else if( key1 == "FixBottomOut" )
								filter = "Position = '" + "下端" + "' AND " + "Part = '" + "外側" + "' AND Start = '" + start + "' AND End = '" + end + "'";
							else if( key1 == "FixBottomIn" )
								filter = "Position = '" + "下端" + "' AND " + "Part = '" + "内側" + "' AND Start = '" + start + "' AND End = '" + end + "'";
							else if( key1 == "FixLeftOut" )
								filter = "Position = '" + "左端" + "' AND " + "Part = '" + "外側" + "' AND Start = '" + start + "' AND End = '" + end + "'";
							else if( key1 == "FixLeftIn" )
								filter = "Position = '" + "左端" + "' AND " + "Part = '" + "内側" + "' AND Start = '" + start + "' AND End = '" + end + "'";
							else if( key1 == "FixRightOut" )
								filter = "Position = '" + "右端" + "' AND " + "Part = '" + "外側" + "' AND Start = '" + start + "' AND End = '" + end + "'";
							else
								filter = "Position = '" + "右端" + "' AND " + "Part = '" + "内側" + "' AND Start = '" + start + "' AND End = '" + end + "'";

							// itemRows[0] is the single row for this edge, face and span. When
							// nothing matches, the record is skipped without an error.
							DataRow[] itemRows = m_Table.Select( filter , "Order" , DataViewRowState.CurrentRows );
							if( itemRows.Length != 0 )
							{
								itemRows[0]["Destination"] = items[0];
								itemRows[0]["Type"] = items[3];
								itemRows[0]["a"] = items[4];
								itemRows[0]["b"] = items[5];
								itemRows[0]["c"] = items[6];
								itemRows[0]["ReinforcedBar"] = items[7];
							}
						}
					}
				}
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}

		/// <summary>
		/// Builds north, south, east and west rows for the upper bars, and lower rows only when the
		/// slab has double bars. Each row spans from 0 to the matching side's length, or to the
		/// slab width or depth when that side is absent. Saved records are then overlaid, matched
		/// on their span.
		/// </summary>
		private void AddSlabRecord()
		{
			try
			{
				m_Table.Clear();

				//北側上端
				DataRow itemRow = m_Table.NewRow();
				itemRow["Position"] = "北側";
				itemRow["Part"] = "上端";
				// For north and south rows, the first GetRebar argument is true when the direction
				// is "垂直". The second argument is true for upper and false for lower rows, and the
				// third and fourth stay fixed as true and "柱列帯".
				itemRow["Bar"] = m_SecSlab.GetRebar( m_Direction == "垂直" , true , true , "柱列帯" ).Bar;
				itemRow["Start"] = "0";
				// When Top is set, End is TopSide's length rounded to a whole number by the "0"
				// format; for example, 2999.6 becomes "3000". Otherwise the unrounded slab width
				// text is used.
				if( m_SlabObject.Top != null )
					itemRow["End"] = m_SlabObject.TopSide.GetLength().ToString( "0" );
				else
					itemRow["End"] = m_Width.ToString();
				// Single-bar slabs get only 01, 03, 05 and 07, as with walls.
				itemRow["Order"] = "01";
				m_Table.Rows.Add( itemRow );
				
				//北側下端
				if( m_SecSlab.IsSingle == false )
				{
					itemRow = m_Table.NewRow();
					itemRow["Position"] = "北側";
					itemRow["Part"] = "下端";
					itemRow["Bar"] = m_SecSlab.GetRebar( m_Direction == "垂直" , false , true , "柱列帯" ).Bar;
					itemRow["Start"] = "0";
					if( m_SlabObject.Top != null )
						itemRow["End"] = m_SlabObject.TopSide.GetLength().ToString( "0" );
					else
						itemRow["End"] = m_Width.ToString();
					itemRow["Order"] = "02";
					m_Table.Rows.Add( itemRow );
				}

				//南側上端
				itemRow = m_Table.NewRow();
				itemRow["Position"] = "南側";
				itemRow["Part"] = "上端";
				itemRow["Bar"] = m_SecSlab.GetRebar( m_Direction == "垂直" , true , true , "柱列帯" ).Bar;
				itemRow["Start"] = "0";
				if( m_SlabObject.Bottom != null )
					itemRow["End"] = m_SlabObject.BottomSide.GetLength().ToString( "0" );
				else
					itemRow["End"] = m_Width.ToString();
				itemRow["Order"] = "03";
				m_Table.Rows.Add( itemRow );
				
				//南側下端
				if( m_SecSlab.IsSingle == false )
				{
					itemRow = m_Table.NewRow();
					itemRow["Position"] = "南側";
					itemRow["Part"] = "下端";
					itemRow["Bar"] = m_SecSlab.GetRebar( m_Direction == "垂直" , false , true , "柱列帯" ).Bar;
					itemRow["Start"] = "0";
					if( m_SlabObject.Bottom != null )
						itemRow["End"] = m_SlabObject.BottomSide.GetLength().ToString( "0" );
					else
						itemRow["End"] = m_Width.ToString();
					itemRow["Order"] = "04";
					m_Table.Rows.Add( itemRow );
				}

				//東側上端
				itemRow = m_Table.NewRow();
				itemRow["Position"] = "東側";
				itemRow["Part"] = "上端";
				// For east and west rows, the first GetRebar argument is true when the direction
				// is "水平", the opposite test from north and south. Their fallback length is the
				// depth rather than the width.
				itemRow["Bar"] = m_SecSlab.GetRebar( m_Direction == "水平" , true , true , "柱列帯" ).Bar;
				itemRow["Start"] = "0";
				if( m_SlabObject.Right != null )
					itemRow["End"] = m_SlabObject.RightSide.GetLength().ToString( "0" );
				else
					itemRow["End"] = m_Depth.ToString();
				itemRow["Order"] = "05";
				m_Table.Rows.Add( itemRow );
				
				//東側下端
				if( m_SecSlab.IsSingle == false )
				{
					itemRow = m_Table.NewRow();
					itemRow["Position"] = "東側";
					itemRow["Part"] = "下端";
					itemRow["Bar"] = m_SecSlab.GetRebar( m_Direction == "水平" , false , true , "柱列帯" ).Bar;
					itemRow["Start"] = "0";
					if( m_SlabObject.Right != null )
						itemRow["End"] = m_SlabObject.RightSide.GetLength().ToString( "0" );
					else
						itemRow["End"] = m_Depth.ToString();
					itemRow["Order"] = "06";
					m_Table.Rows.Add( itemRow );
				}

				//西側上端
				itemRow = m_Table.NewRow();
				itemRow["Position"] = "西側";
				itemRow["Part"] = "上端";
				itemRow["Bar"] = m_SecSlab.GetRebar( m_Direction == "水平" , true , true , "柱列帯" ).Bar;
				itemRow["Start"] = "0";
				if( m_SlabObject.Left != null )
					itemRow["End"] = m_SlabObject.LeftSide.GetLength().ToString( "0" );
				else
					itemRow["End"] = m_Depth.ToString();
				itemRow["Order"] = "07";
				m_Table.Rows.Add( itemRow );
				
				//西側下端
				if( m_SecSlab.IsSingle == false )
				{
					itemRow = m_Table.NewRow();
					itemRow["Position"] = "西側";
					itemRow["Part"] = "下端";
					itemRow["Bar"] = m_SecSlab.GetRebar( m_Direction == "水平" , false , true , "柱列帯" ).Bar;
					itemRow["Start"] = "0";
					if( m_SlabObject.Left != null )
						itemRow["End"] = m_SlabObject.LeftSide.GetLength().ToString( "0" );
					else
						itemRow["End"] = m_Depth.ToString();
					itemRow["Order"] = "08";
					m_Table.Rows.Add( itemRow );
				}

				// The key list covers all eight side and layer pairs; lower keys find no row on a
				// single-bar slab.
				string[] key1s = new string[]{ "FixNorthUpper" , "FixNorthLower" , "FixSouthUpper" , "FixSouthLower", "FixEastUpper", "FixEastLower", "FixWestUpper", "FixWestLower" };
				for( int i=0; i<key1s.Length; i++ )
				{
					string key1 = key1s[i];

					if( ((Hashtable)m_SlabObject.Info).ContainsKey( key1 ) )
					{
						string[] rows = ((Hashtable)m_SlabObject.Info)[key1].ToString().Split( '|' );
						for( int j=0; j<rows.Length; j++ )
						{
							// Start and end must equal the row's "0" and computed End exactly as
							// text. A slab whose side length has changed since saving therefore
							// shows blank settings for that side.
							string[] items = rows[j].Split( ',' );
							string start = items[1];
							string end = items[2];

							string filter = string.Empty;
							if( key1 == "FixNorthUpper" )
								filter = "Position = '" + "北側" + "' AND " + "Part = '" + "上端" + "' AND Start = '" + start + "' AND End = '" + end + "'";
							else if( key1 == "FixNorthLower" )
								filter = "Position = '" + "北側" + "' AND " + "Part = '" + "下端" + "' AND Start = '" + start + "' AND End = '" + end + "'";
							else if( key1 == "FixSouthUpper" )
								filter = "Position = '" + "南側" + "' AND " + "Part = '" + "上端" + "' AND Start = '" + start + "' AND End = '" + end + "'";
							else if( key1 == "FixSouthLower" )
								filter = "Position = '" + "南側" + "' AND " + "Part = '" + "下端" + "' AND Start = '" + start + "' AND End = '" + end + "'";
							else if( key1 == "FixEastUpper" )
								filter = "Position = '" + "東側" + "' AND " + "Part = '" + "上端" + "' AND Start = '" + start + "' AND End = '" + end + "'";
							else if( key1 == "FixEastLower" )
								filter = "Position = '" + "東側" + "' AND " + "Part = '" + "下端" + "' AND Start = '" + start + "' AND End = '" + end + "'";
							else if( key1 == "FixWestUpper" )
								filter = "Position = '" + "西側" + "' AND " + "Part = '" + "上端" + "' AND Start = '" + start + "' AND End = '" + end + "'";
							else
								filter = "Position = '" + "西側" + "' AND " + "Part = '" + "下端" + "' AND Start = '" + start + "' AND End = '" + end + "'";

							// Ordered by Order for a stable first match; only one row exists per
							// side, layer and span.
							DataRow[] itemRows = m_Table.Select( filter , "Order" , DataViewRowState.CurrentRows );
							if( itemRows.Length != 0 )
							{
								itemRows[0]["Destination"] = items[0];
								itemRows[0]["Type"] = items[3];
								itemRows[0]["a"] = items[4];
								itemRows[0]["b"] = items[5];
								itemRows[0]["c"] = items[6];
								itemRows[0]["ReinforcedBar"] = items[7];
							}
						}
					}
				}
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}

		/// <summary>
		/// Lists the anchorage types the dialog offers for this part. Each list begins with "直線";
		/// an unknown part name gives an empty array.
		/// </summary>
		private string[] GetTypeList()
		{
			System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();

			if( m_Parts == "柱" )
			{
				list.Add( "直線" );
				list.Add( "外曲げ" );
				list.Add( "フック" );
			}
			else if( m_Parts == "梁" )
			{
				list.Add( "直線" );
				list.Add( "曲げ下げ" );
				list.Add( "折り下げ" );
				list.Add( "曲げ上げ" );
				list.Add( "折り上げ" );
			}
			else if( m_Parts == "壁" )
			{
				list.Add( "直線" );
				list.Add( "内曲げ" );
				list.Add( "内折り" );
			}
			else if( m_Parts == "ｽﾗﾌﾞ" || m_Parts == "スラブ" )
			{
				list.Add( "直線" );
				list.Add( "曲げ下げ" );
				list.Add( "折り下げ" );
			}

			// A new array each call, so the dialog cannot change any shared list.
			return list.ToArray();
		}

		/// <summary>
		/// Replaces both column entries in Info with the current grid values. Removing the keys
		/// first means a row that is not found leaves no old entry behind.
		/// </summary>
		private void UpdateColumn()
		{
			try
			{
				//ハッシュをクリア
				((Hashtable)m_ColumnObject.Info).Remove( "FixTop" );
				((Hashtable)m_ColumnObject.Info).Remove( "FixBottom" );

				//上端
				string filter = "Position = '" + "上端" + "'";

				// No sort is needed; only one row exists per Position in a column table.
				DataRow[] itemRows = m_Table.Select( filter , string.Empty , DataViewRowState.CurrentRows );
				if( itemRows.Length != 0 )
				{
					string destination = itemRows[0]["Destination"].ToString();
					string type = itemRows[0]["Type"].ToString();
					string a = itemRows[0]["a"].ToString();
					string b = itemRows[0]["b"].ToString();
					string c = itemRows[0]["c"].ToString();
					string rebar = itemRows[0]["ReinforcedBar"].ToString();

					// The literal placeholders "Start" and "End" fill fields 1 and 2 so the record
					// keeps the eight-field layout that AddColumnRecord reads. Fields must not
					// contain ',' or '|', since loading splits on them.
					string val = destination + ",Start,End," + 
						type + "," + 
						a + "," + 
						b + "," + 
						c + "," + 
						rebar;

					// Only one record is written per key, although loading accepts several
					// separated by '|'.
					m_ColumnObject.Info.Set( "FixTop" , val );
				}

				//下端
				filter = "Position = '" + "下端" + "'";

				itemRows = m_Table.Select( filter , string.Empty , DataViewRowState.CurrentRows );
				if( itemRows.Length != 0 )
				{
					string destination = itemRows[0]["Destination"].ToString();
					string type = itemRows[0]["Type"].ToString();
					string a = itemRows[0]["a"].ToString();
					string b = itemRows[0]["b"].ToString();
					string c = itemRows[0]["c"].ToString();
					string rebar = itemRows[0]["ReinforcedBar"].ToString();

					string val = destination + ",Start,End," + 
						type + "," + 
						a + "," + 
						b + "," + 
						c + "," + 
						rebar;

					m_ColumnObject.Info.Set( "FixBottom" , val );
				}

				//柱配筋フラグ
				m_Rcd.ColumnChanged = true;
			}
			catch( Exception ex )
			{
				// Rethrown with the message only; btnUpdate_Click shows it as a warning.
				throw new ApplicationException( ex.Message );
			}
		}

		/// <summary>
		/// Writes the four beam rows back to their Fix* keys using the same eight-field layout and
		/// placeholders as UpdateColumn, then sets BeamChanged on the model.
		/// </summary>
		private void UpdateBeam()
		{
			try
			{
				//ハッシュをクリア
				((Hashtable)m_BeamObject.Info).Remove( "FixLeftTop" );
				((Hashtable)m_BeamObject.Info).Remove( "FixLeftBottom" );
				((Hashtable)m_BeamObject.Info).Remove( "FixRightTop" );
				((Hashtable)m_BeamObject.Info).Remove( "FixRightBottom" );

				//左上
				string filter = "Position = '" + "左端" + "' AND " + "Part = '" + "上端" + "'";

				// Each filter selects exactly one of the four rows AddBeamRecord created.
				DataRow[] itemRows = m_Table.Select( filter , string.Empty , DataViewRowState.CurrentRows );
				if( itemRows.Length != 0 )
				{
					string destination = itemRows[0]["Destination"].ToString();
					string type = itemRows[0]["Type"].ToString();
					string a = itemRows[0]["a"].ToString();
					string b = itemRows[0]["b"].ToString();
					string c = itemRows[0]["c"].ToString();
					string rebar = itemRows[0]["ReinforcedBar"].ToString();

					string val = destination + ",Start,End," + 
						type + "," + 
						a + "," + 
						b + "," + 
						c + "," + 
						rebar;

					m_BeamObject.Info.Set( "FixLeftTop" , val );
				}

				//左下
				filter = "Position = '" + "左端" + "' AND " + "Part = '" + "下端" + "'";

				itemRows = m_Table.Select( filter , string.Empty , DataViewRowState.CurrentRows );
				if( itemRows.Length != 0 )
				{
					string destination = itemRows[0]["Destination"].ToString();
					string type = itemRows[0]["Type"].ToString();
					string a = itemRows[0]["a"].ToString();
					string b = itemRows[0]["b"].ToString();
					string c = itemRows[0]["c"].ToString();
					string rebar = itemRows[0]["ReinforcedBar"].ToString();

					string val = destination + ",Start,End," + 
						type + "," + 
						a + "," + 
						b + "," + 
						c + "," + 
						rebar;

					m_BeamObject.Info.Set( "FixLeftBottom" , val );
				}

				//右上
				filter = "Position = '" + "右端" + "' AND " + "Part = '" + "上端" + "'";

				itemRows = m_Table.Select( filter , string.Empty , DataViewRowState.CurrentRows );
				if( itemRows.Length != 0 )
				{
					string destination = itemRows[0]["Destination"].ToString();
					string type = itemRows[0]["Type"].ToString();
					string a = itemRows[0]["a"].ToString();
					string b = itemRows[0]["b"].ToString();
					string c = itemRows[0]["c"].ToString();
					string rebar = itemRows[0]["ReinforcedBar"].ToString();

					string val = destination + ",Start,End," + 
						type + "," + 
						a + "," + 
						b + "," + 
						c + "," + 
						rebar;

					m_BeamObject.Info.Set( "FixRightTop" , val );
				}

				//右下
				filter = "Position = '" + "右端" + "' AND " + "Part = '" + "下端" + "'";

				itemRows = m_Table.Select( filter , string.Empty , DataViewRowState.CurrentRows );
				if( itemRows.Length != 0 )
				{
					string destination = itemRows[0]["Destination"].ToString();
					string type = itemRows[0]["Type"].ToString();
					string a = itemRows[0]["a"].ToString();
					string b = itemRows[0]["b"].ToString();
					string c = itemRows[0]["c"].ToString();
					string rebar = itemRows[0]["ReinforcedBar"].ToString();

					string val = destination + ",Start,End," + 
						type + "," + 
						a + "," + 
						b + "," + 
						c + "," + 
						rebar;

					m_BeamObject.Info.Set( "FixRightBottom" , val );
				}

				//梁配筋フラグ
				m_Rcd.BeamChanged = true;
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}

		/// <summary>
		/// Removes all eight wall keys, then writes the outer rows, and the inner rows only when
		/// the section has double bars. A single-bar wall therefore ends with no inner keys.
		/// </summary>
		private void UpdateWall()
		{
			try
			{
				//ハッシュをクリア
				((Hashtable)m_WallObject.Info).Remove( "FixTopOut" );
				((Hashtable)m_WallObject.Info).Remove( "FixBottomOut" );
				((Hashtable)m_WallObject.Info).Remove( "FixLeftOut" );
				((Hashtable)m_WallObject.Info).Remove( "FixRightOut" );
				((Hashtable)m_WallObject.Info).Remove( "FixTopIn" );
				((Hashtable)m_WallObject.Info).Remove( "FixBottomIn" );
				((Hashtable)m_WallObject.Info).Remove( "FixLeftIn" );
				((Hashtable)m_WallObject.Info).Remove( "FixRightIn" );

				//上
				string filter = "Position = '" + "上端" + "' AND " + "Part = '" + "外側" + "'";

				// Matches on Position and Part only; the row's own Start and End are then saved,
				// so a later reload matches only while the wall keeps the same span.
				DataRow[] itemRows = m_Table.Select( filter , string.Empty , DataViewRowState.CurrentRows );
				if( itemRows.Length != 0 )
				{
					string destination = itemRows[0]["Destination"].ToString();
					string start = itemRows[0]["Start"].ToString();
					string end = itemRows[0]["End"].ToString();
					string type = itemRows[0]["Type"].ToString();
					string a = itemRows[0]["a"].ToString();
					string b = itemRows[0]["b"].ToString();
					string c = itemRows[0]["c"].ToString();
					string rebar = itemRows[0]["ReinforcedBar"].ToString();

					// Unlike columns and beams, the real start and end are saved here. For
					// example, a 3000 wall gives "dest,0,3000,type,a,b,c,bar".
					string val = destination + "," + 
						start + "," + 
						end + "," + 
						type + "," + 
						a + "," + 
						b + "," + 
						c + "," + 
						rebar;

					m_WallObject.Info.Set( "FixTopOut" , val );
				}

				//下
				filter = "Position = '" + "下端" + "' AND " + "Part = '" + "外側" + "'";

				itemRows = m_Table.Select( filter , string.Empty , DataViewRowState.CurrentRows );
				if( itemRows.Length != 0 )
				{
					string destination = itemRows[0]["Destination"].ToString();
					string start = itemRows[0]["Start"].ToString();
					string end = itemRows[0]["End"].ToString();
					string type = itemRows[0]["Type"].ToString();
					string a = itemRows[0]["a"].ToString();
					string b = itemRows[0]["b"].ToString();
					string c = itemRows[0]["c"].ToString();
					string rebar = itemRows[0]["ReinforcedBar"].ToString();

					string val = destination + "," + 
						start + "," + 
						end + "," + 
						type + "," + 
						a + "," + 
						b + "," + 
						c + "," + 
						rebar;

					m_WallObject.Info.Set( "FixBottomOut" , val );
				}

				//左
				filter = "Position = '" + "左端" + "' AND " + "Part = '" + "外側" + "'";

				itemRows = m_Table.Select( filter , string.Empty , DataViewRowState.CurrentRows );
				if( itemRows.Length != 0 )
				{
					string destination = itemRows[0]["Destination"].ToString();
					string start = itemRows[0]["Start"].ToString();
					string end = itemRows[0]["End"].ToString();
					string type = itemRows[0]["Type"].ToString();
					string a = itemRows[0]["a"].ToString();
					string b = itemRows[0]["b"].ToString();
					string c = itemRows[0]["c"].ToString();
					string rebar = itemRows[0]["ReinforcedBar"].ToString();

					string val = destination + "," + 
						start + "," + 
						end + "," + 
						type + "," + 
						a + "," + 
						b + "," + 
						c + "," + 
						rebar;

					m_WallObject.Info.Set( "FixLeftOut" , val );
				}

				//右
				filter = "Position = '" + "右端" + "' AND " + "Part = '" + "外側" + "'";

				itemRows = m_Table.Select( filter , string.Empty , DataViewRowState.CurrentRows );
				if( itemRows.Length != 0 )
				{
					string destination = itemRows[0]["Destination"].ToString();
					string start = itemRows[0]["Start"].ToString();
					string end = itemRows[0]["End"].ToString();
					string type = itemRows[0]["Type"].ToString();
					string a = itemRows[0]["a"].ToString();
					string b = itemRows[0]["b"].ToString();
					string c = itemRows[0]["c"].ToString();
					string rebar = itemRows[0]["ReinforcedBar"].ToString();

					string val = destination + "," + 
						start + "," + 
						end + "," + 
						type + "," + 
						a + "," + 
						b + "," + 
						c + "," + 
						rebar;

					m_WallObject.Info.Set( "FixRightOut" , val );
				}

				//ダブル配筋
				if( m_SecWall.IsSingle == false )
				{
					//上
					filter = "Position = '" + "上端" + "' AND " + "Part = '" + "内側" + "'";

					// The inner filters mirror the outer ones with Part "内側"; these rows exist
					// only for double walls, which the enclosing check confirms.
					itemRows = m_Table.Select( filter , string.Empty , DataViewRowState.CurrentRows );
					if( itemRows.Length != 0 )
					{
						string destination = itemRows[0]["Destination"].ToString();
						string start = itemRows[0]["Start"].ToString();
						string end = itemRows[0]["End"].ToString();
						string type = itemRows[0]["Type"].ToString();
						string a = itemRows[0]["a"].ToString();
						string b = itemRows[0]["b"].ToString();
						string c = itemRows[0]["c"].ToString();
						string rebar = itemRows[0]["ReinforcedBar"].ToString();

						string val = destination + "," + 
							start + "," + 
							end + "," + 
							type + "," + 
							a + "," + 
							b + "," + 
							c + "," + 
							rebar;

						m_WallObject.Info.Set( "FixTopIn" , val );
					}

					//下
					filter = "Position = '" + "下端" + "' AND " + "Part = '" + "内側" + "'";

					itemRows = m_Table.Select( filter , string.Empty , DataViewRowState.CurrentRows );
					if( itemRows.Length != 0 )
					{
						string destination = itemRows[0]["Destination"].ToString();
						string start = itemRows[0]["Start"].ToString();
						string end = itemRows[0]["End"].ToString();
						string type = itemRows[0]["Type"].ToString();
						string a = itemRows[0]["a"].ToString();
						string b = itemRows[0]["b"].ToString();
						string c = itemRows[0]["c"].ToString();
						string rebar = itemRows[0]["ReinforcedBar"].ToString();

						string val = destination + "," + 
							start + "," + 
							end + "," + 
							type + "," + 
							a + "," + 
							b + "," + 
							c + "," + 
							rebar;

						m_WallObject.Info.Set( "FixBottomIn" , val );
					}

					//左
					filter = "Position = '" + "左端" + "' AND " + "Part = '" + "内側" + "'";

					itemRows = m_Table.Select( filter , string.Empty , DataViewRowState.CurrentRows );
					if( itemRows.Length != 0 )
					{
						string destination = itemRows[0]["Destination"].ToString();
						string start = itemRows[0]["Start"].ToString();
						string end = itemRows[0]["End"].ToString();
						string type = itemRows[0]["Type"].ToString();
						string a = itemRows[0]["a"].ToString();
						string b = itemRows[0]["b"].ToString();
						string c = itemRows[0]["c"].ToString();
						string rebar = itemRows[0]["ReinforcedBar"].ToString();

						string val = destination + "," + 
							start + "," + 
							end + "," + 
							type + "," + 
							a + "," + 
							b + "," + 
							c + "," + 
							rebar;

						m_WallObject.Info.Set( "FixLeftIn" , val );
					}

					//右
					filter = "Position = '" + "右端" + "' AND " + "Part = '" + "内側" + "'";

					itemRows = m_Table.Select( filter , string.Empty , DataViewRowState.CurrentRows );
					if( itemRows.Length != 0 )
					{
						string destination = itemRows[0]["Destination"].ToString();
						string start = itemRows[0]["Start"].ToString();
						string end = itemRows[0]["End"].ToString();
						string type = itemRows[0]["Type"].ToString();
						string a = itemRows[0]["a"].ToString();
						string b = itemRows[0]["b"].ToString();
						string c = itemRows[0]["c"].ToString();
						string rebar = itemRows[0]["ReinforcedBar"].ToString();

						string val = destination + "," + 
							start + "," + 
							end + "," + 
							type + "," + 
							a + "," + 
							b + "," + 
							c + "," + 
							rebar;

						m_WallObject.Info.Set( "FixRightIn" , val );
					}
				}

				//壁配筋フラグ
				m_Rcd.WallChanged = true;
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message );
			}
		}

		/// <summary>
		/// Same pattern as UpdateWall for the four slab sides: upper rows always, lower rows only
		/// for double bars, and SlabChanged set on the model at the end.
		/// </summary>
		private void UpdateSlab()
		{
			try
			{
				//ハッシュをクリア
				((Hashtable)m_SlabObject.Info).Remove( "FixNorthUpper" );
				((Hashtable)m_SlabObject.Info).Remove( "FixSouthUpper" );
				((Hashtable)m_SlabObject.Info).Remove( "FixEastUpper" );
				((Hashtable)m_SlabObject.Info).Remove( "FixWestUpper" );
				((Hashtable)m_SlabObject.Info).Remove( "FixNorthLower" );
				((Hashtable)m_SlabObject.Info).Remove( "FixSouthLower" );
				((Hashtable)m_SlabObject.Info).Remove( "FixEastLower" );
				((Hashtable)m_SlabObject.Info).Remove( "FixWestLower" );

				//北側
				string filter = "Position = '" + "北側" + "' AND " + "Part = '" + "上端" + "'";

				// Saves the rounded End written by AddSlabRecord, so the same text matches on the
				// next load unless the side length changes.
				DataRow[] itemRows = m_Table.Select( filter , string.Empty , DataViewRowState.CurrentRows );
				if( itemRows.Length != 0 )
				{
					string destination = itemRows[0]["Destination"].ToString();
					string start = itemRows[0]["Start"].ToString();
					string end = itemRows[0]["End"].ToString();
					string type = itemRows[0]["Type"].ToString();
					string a = itemRows[0]["a"].ToString();
					string b = itemRows[0]["b"].ToString();
					string c = itemRows[0]["c"].ToString();
					string rebar = itemRows[0]["ReinforcedBar"].ToString();

					string val = destination + "," + 
						start + "," + 
						end + "," + 
						type + "," + 
						a + "," + 
						b + "," + 
						c + "," + 
						rebar;

					m_SlabObject.Info.Set( "FixNorthUpper" , val );
				}

				//南側
				filter = "Position = '" + "南側" + "' AND " + "Part = '" + "上端" + "'";

				itemRows = m_Table.Select( filter , string.Empty , DataViewRowState.CurrentRows );
				if( itemRows.Length != 0 )
				{
					string destination = itemRows[0]["Destination"].ToString();
					string start = itemRows[0]["Start"].ToString();
					string end = itemRows[0]["End"].ToString();
					string type = itemRows[0]["Type"].ToString();
					string a = itemRows[0]["a"].ToString();
					string b = itemRows[0]["b"].ToString();
					string c = itemRows[0]["c"].ToString();
					string rebar = itemRows[0]["ReinforcedBar"].ToString();

					string val = destination + "," + 
						start + "," + 
						end + "," + 
						type + "," + 
						a + "," + 
						b + "," + 
						c + "," + 
						rebar;

					m_SlabObject.Info.Set( "FixSouthUpper" , val );
				}

				//東側
				filter = "Position = '" + "東側" + "' AND " + "Part = '" + "上端" + "'";

				itemRows = m_Table.Select( filter , string.Empty , DataViewRowState.CurrentRows );
				if( itemRows.Length != 0 )
				{
					string destination = itemRows[0]["Destination"].ToString();
					string start = itemRows[0]["Start"].ToString();
					string end = itemRows[0]["End"].ToString();
					string type = itemRows[0]["Type"].ToString();
					string a = itemRows[0]["a"].ToString();
					string b = itemRows[0]["b"].ToString();
					string c = itemRows[0]["c"].ToString();
					string rebar = itemRows[0]["ReinforcedBar"].ToString();

					string val = destination + "," + 
						start + "," + 
						end + "," + 
						type + "," + 
						a + "," + 
						b + "," + 
						c + "," + 
						rebar;

					m_SlabObject.Info.Set( "FixEastUpper" , val );
				}

				//西側
				filter = "Position = '" + "西側" + "' AND " + "Part = '" + "上端" + "'";

				itemRows = m_Table.Select( filter , string.Empty , DataViewRowState.CurrentRows );
				if( itemRows.Length != 0 )
				{
					string destination = itemRows[0]["Destination"].ToString();
					string start = itemRows[0]["Start"].ToString();
					string end = itemRows[0]["End"].ToString();
					string type = itemRows[0]["Type"].ToString();
					string a = itemRows[0]["a"].ToString();
					string b = itemRows[0]["b"].ToString();
					string c = itemRows[0]["c"].ToString();
					string rebar = itemRows[0]["ReinforcedBar"].ToString();

					string val = destination + "," + 
						start + "," + 
						end + "," + 
						type + "," + 
						a + "," + 
						b + "," + 
						c + "," + 
						rebar;

					m_SlabObject.Info.Set( "FixWestUpper" , val );
				}

				//ダブル配筋
				if( m_SecSlab.IsSingle == false )
				{
					//北側
					filter = "Position = '" + "北側" + "' AND " + "Part = '" + "下端" + "'";

					// Lower rows exist only when IsSingle is false, the same condition
					// AddSlabRecord used to create them.
					itemRows = m_Table.Select( filter , string.Empty , DataViewRowState.CurrentRows );
					if( itemRows.Length != 0 )
					{
						string destination = itemRows[0]["Destination"].ToString();
						string start = itemRows[0]["Start"].ToString();
						string end = itemRows[0]["End"].ToString();
						string type = itemRows[0]["Type"].ToString();
						string a = itemRows[0]["a"].ToString();
						string b = itemRows[0]["b"].ToString();
						string c = itemRows[0]["c"].ToString();
						string rebar = itemRows[0]["ReinforcedBar"].ToString();

						string val = destination + "," + 
							start + "," + 
							end + "," + 
							type + "," + 
							a + "," + 
							b + "," + 
							c + "," + 
							rebar;

						m_SlabObject.Info.Set( "FixNorthLower" , val );
					}

					//南側
					filter = "Position = '" + "南側" + "' AND " + "Part = '" + "下端" + "'";

					itemRows = m_Table.Select( filter , string.Empty , DataViewRowState.CurrentRows );
					if( itemRows.Length != 0 )
					{
						string destination = itemRows[0]["Destination"].ToString();
						string start = itemRows[0]["Start"].ToString();
						string end = itemRows[0]["End"].ToString();
						string type = itemRows[0]["Type"].ToString();
						string a = itemRows[0]["a"].ToString();
						string b = itemRows[0]["b"].ToString();
						string c = itemRows[0]["c"].ToString();
						string rebar = itemRows[0]["ReinforcedBar"].ToString();

						string val = destination + "," + 
							start + "," + 
							end + "," + 
							type + "," + 
							a + "," + 
							b + "," + 
							c + "," + 
							rebar;

						m_SlabObject.Info.Set( "FixSouthLower" , val );
					}

					//東側
					filter = "Position = '" + "東側" + "' AND " + "Part = '" + "下端" + "'";

					itemRows = m_Table.Select( filter , string.Empty , DataViewRowState.CurrentRows );
					if( itemRows.Length != 0 )
					{
						string destination = itemRows[0]["Destination"].ToString();
						string start = itemRows[0]["Start"].ToString();
						string end = itemRows[0]["End"].ToString();
						string type = itemRows[0]["Type"].ToString();
						string a = itemRows[0]["a"].ToString();
						string b = itemRows[0]["b"].ToString();
						string c = itemRows[0]["c"].ToString();
						string rebar = itemRows[0]["ReinforcedBar"].ToString();

						string val = destination + "," + 
							start + "," + 
							end + "," + 
							type + "," + 
							a + "," + 
							b + "," + 
							c + "," + 
							rebar;

						m_SlabObject.Info.Set( "FixEastLower" , val );
					}

					//西側
					filter = "Position = '" + "西側" + "' AND " + "Part = '" + "下端" + "'";

					itemRows = m_Table.Select( filter , string.Empty , DataViewRowState.CurrentRows );
					if( itemRows.Length != 0 )
					{
						string destination = itemRows[0]["Destination"].ToString();
						string start = itemRows[0]["Start"].ToString();
						string end = itemRows[0]["End"].ToString();
						string type = itemRows[0]["Type"].ToString();
						string a = itemRows[0]["a"].ToString();
						string b = itemRows[0]["b"].ToString();
						string c = itemRows[0]["c"].ToString();
						string rebar = itemRows[0]["ReinforcedBar"].ToString();

						string val = destination + "," + 
							start + "," + 
							end + "," + 
							type + "," + 
							a + "," + 
							b + "," + 
							c + "," + 
							rebar;

						m_SlabObject.Info.Set( "FixWestLower" , val );
					}
				}

				//スラブ配筋フラグ
				m_Rcd.SlabChanged = true;
			}
			catch( Exception ex )
			{
				// Rethrown with the message only, like the other Update methods.
				throw new ApplicationException( ex.Message );
			}
		}
		
		/// <summary>
		/// グリッドに表示する
		/// </summary>
		private void ShowTable()
		{
			try
			{
				// Redraw is turned off so the many column settings below do not repaint one at a
				// time; finally turns it back on even if a step throws.
				fg.Redraw  = false;

				//表示設定
				string filter = string.Empty;
				string sort = "Order";
				// The view shows the current rows sorted by Order with no filter, so grid row
				// order follows the Order text.
				DataView dv = new DataView( m_Table , filter , sort , DataViewRowState.CurrentRows );
				// After binding, column 0 is the grid's fixed column and the table's twelve
				// columns occupy indexes 1 to 12. Every index used below relies on that layout.
				fg.DataSource = dv;

				//固有の設定
				fg.ShowCursor = false;
				fg.ShowErrors = true;
				fg.HighLight = C1.Win.FlexGrid.HighLightEnum.Always;
		        // Rows are fixed by the builders, so the user can neither add nor delete them;
		        // editing is narrowed to column 7 below.
		        fg.AllowAddNew = false;
				fg.AllowEditing = true;
				fg.AllowDelete = false;
				fg.AllowSorting = C1.Win.FlexGrid.AllowSortingEnum.None; 							//ソートタイプ
				// With RestrictCols, adjacent equal cells merge only in columns that allow it, and
				// only where the columns to their left also match. For example, a beam's two "左端"
				// rows share one Position cell and one Destination cell.
				fg.AllowMerging = C1.Win.FlexGrid.AllowMergingEnum.RestrictCols;					//グループ化の設定
				// Position and Destination merge; the other columns stay one cell per row.
				fg.Cols[1].AllowMerging = true;
				fg.Cols[2].AllowMerging = true;
				// The fixed column 0 and the Position and Destination columns stay in view when
				// scrolling sideways.
				fg.Cols.Frozen = 3;																	//固定列
				// Combined with the "..." ComboList on column 7, this shows a button in each Type
				// cell; clicking it raises CellButtonClick.
				fg.ShowButtons = C1.Win.FlexGrid.ShowButtonsEnum.Always;	//ボタンを表示

				//タイトル
				fg[0,1] = "位置";
				// These captions replace the table's column names in header row 0. The index for
				// each caption must match the column order in CreateTable.
				fg[0,2] = "取合";
				fg[0,3] = "部位";
				fg[0,4] = "径";
				fg[0,5] = "始端";
				fg[0,6] = "終端";
				fg[0,7] = "形式";
				fg[0,8] = "a";
				fg[0,9] = "b";
				fg[0,10] = "c";
				fg[0,11] = "補強筋";
				fg[0,12] = "表示順";

				//タイトル行の中央揃え
				for( int i=1; i<fg.Cols.Count; i++ )
				{
					fg.Cols[i].TextAlignFixed = C1.Win.FlexGrid.TextAlignEnum.CenterCenter;
					fg.Cols[i].TextAlign = C1.Win.FlexGrid.TextAlignEnum.CenterCenter;

					// Only column 7 (Type) stays editable, and it is edited through the dialog
					// button rather than by typing. The other columns are read-only.
					if( i !=7 )
						fg.Cols[i].AllowEditing = false;
				}

				//配置
				fg.Cols[7].TextAlign = C1.Win.FlexGrid.TextAlignEnum.LeftCenter;
				// The a, b and c sizes are right-aligned and the Type text is left-aligned,
				// overriding the centring set in the loop above.
				fg.Cols[8].TextAlign = C1.Win.FlexGrid.TextAlignEnum.RightCenter;
				fg.Cols[9].TextAlign = C1.Win.FlexGrid.TextAlignEnum.RightCenter;
				fg.Cols[10].TextAlign = C1.Win.FlexGrid.TextAlignEnum.RightCenter;

				//コンボボタン
				fg.Cols[7].ComboList = "...";

				//列幅
				fg.Cols[0].Width = 0;
				// Column 0 is given width 0, which hides the fixed column while it stays frozen.
				fg.Cols[1].Width = 50;
				fg.Cols[2].Width = 50;
				fg.Cols[3].Width = 50;
				fg.Cols[4].Width = 50;
				// Start, End and Order stay in the table for matching, saving and sorting but are
				// hidden from the user.
				fg.Cols[5].Visible = false;
				fg.Cols[6].Visible = false;
				fg.Cols[7].Width = 80;
				fg.Cols[8].Width = 50;
				fg.Cols[9].Width = 50;
				fg.Cols[10].Width = 50;
				fg.Cols[11].Width = 50;
				fg.Cols[12].Visible = false;

				// Sets a uniform row height of 19 pixels for the data rows.
				fg.Rows.DefaultSize = 19;
			}
			catch( Exception ex )
			{
				throw new ApplicationException( ex.Message + "(" + this.Name + ".ShowTable)" );
			}
			finally
			{
				// Always restores drawing, so a failure during configuration does not leave the
				// grid frozen.
				fg.Redraw = true;
			}
		}
	}
}
