/*
 * Edits a table of reinforcement anchorage settings. Each row is keyed by member, position,
 * connecting element and bar part, shown in a grid and stored as Shift-JIS XML files ending in
 * .Fix.xml. The constructor builds the empty DataTable schema. Load fills the table with 37
 * default rows, binds it to the grid through a DataView sorted on Order, and only then wires the
 * menu and grid handlers. Only the Type column offers a cell button; it opens a frmFixData dialog
 * whose results are written back to the row and set m_Changed when any value differs. New and Open
 * ask before discarding unsaved changes; New refills the same table, Open replaces m_Table with
 * one read through m_Rcd and rebinds, and the save commands write m_Table to disk.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace RcDesigner
{
	public class frmFix : Form
	{
		#region コントロール

		private StatusStrip sts;
		private ToolStripStatusLabel sl;
		private ContextMenuStrip ctm;
		private ToolStripMenuItem ctmSelectAll;
		private ToolStripMenuItem ctmCopy;
		private MenuStrip mnu;
		private ToolStripMenuItem mnuFile;
		private ToolStripMenuItem mnuNew;
		private ToolStripMenuItem mnuOpen;
		private ToolStripMenuItem mnuSave;
		private ToolStripMenuItem mnuOverWrite;
		private ToolStripMenuItem 編集EToolStripMenuItem;
		private ToolStripMenuItem mnuSelectAll;
		private ToolStripMenuItem mnuCopy;
		private OpenFileDialog ofd;
		private SaveFileDialog sfd;
		private SYRALIO.FlexGridEx fg;
		private IContainer components = null;

		#endregion

		#region フィールド

		/// <summary>
		/// Supplies the job folder used as the dialogs' starting directory and the reader behind
		/// LoadData.
		/// </summary>
		private Rcd m_Rcd = null;
		private SYRALIO.DrawingPanel m_Dp = null;		
		/// <summary>
		/// The table the grid is bound to; replaced by LoadData, cleared and refilled by
		/// AddEmptyRecord, written by SaveData.
		/// </summary>
		private DataTable m_Table = null;
		/// <summary>
		/// Empty until a file is opened or saved; mnuOverWrite falls back to save-as while it names
		/// no existing file.
		/// </summary>
		private String m_FileName = String.Empty;		
		/// <summary>
		/// Set only when the cell-button dialog returns a value different from the row's previous
		/// one; cleared by New, Open and Save.
		/// </summary>
		private Boolean m_Changed = false;
		private Boolean m_Cancel = true;

		#endregion

		#region コンストラクタ・デストラクタ

		/// <summary>
		/// Only the table schema is built here; rows and grid binding wait for the Load event.
		/// </summary>
		public frmFix(Rcd rcd, SYRALIO.DrawingPanel dp)
		{
			InitializeComponent();
			
			m_Rcd = rcd;
			m_Dp = dp;
			
			CreateTable();			
		}
		
		#endregion

		#region プロパティ

		/// <summary>
		/// Lets the caller read m_Cancel after the form closes; it starts as true.
		/// </summary>
		public Boolean Cancel
		{
			get
			{
				return m_Cancel;
			}
		}		

		#endregion

		#region イベント

		#region フォームロード時

		/// <summary>
		/// Fills the defaults and configures the grid; the handlers are attached in finally so the
		/// menus and grid respond even if filling or binding threw and was reported.
		/// </summary>
		private void frmFix_Load(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;

				this.Text = Application.ProductName + "：定着編集";
                
                AddEmptyRecord();
                ShowTable();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				AddHandler();
				this.Cursor = Cursors.Default;
			}
		}
		
		#endregion

		#region メニュークリック時

		/// <summary>
		/// After confirming, refills the current table with the defaults instead of building a new
		/// one, so the grid's DataView over it updates without another ShowTable call.
		/// </summary>
		private void mnuNew_Click(object sender, EventArgs e)
		{
			try
			{					
				if (m_Changed)
				{
					DialogResult result = MessageBox.Show("ﾃﾞｰﾀは変更されています。破棄してよろしいですか？",
						Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

					if (result == DialogResult.No)
					{
						return;
					}
				}
				
				AddEmptyRecord();

				m_FileName = String.Empty;
				m_Changed = false;
				this.Text = Application.ProductName + "－定着設定";
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Unlike New, LoadData swaps in a different DataTable instance, so ShowTable must run to
		/// rebind the grid to it.
		/// </summary>
		private void mnuOpen_Click(object sender, EventArgs e)
		{
			try
			{
				if (m_Changed)
				{
					DialogResult result = MessageBox.Show("ﾃﾞｰﾀは変更されています。破棄してよろしいですか？",
						Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					
					if (result == DialogResult.No)
					{
						return;
					}
				}
								
				// When the job folder does not exist the dialog keeps whatever starting directory
				// it had.
				if (Directory.Exists(m_Rcd.JobFolder)) ofd.InitialDirectory = m_Rcd.JobFolder;
				ofd.Filter = "定着ﾌｧｲﾙ (*.Fix.xml)|*.Fix.xml";
				
				if (ofd.ShowDialog() == DialogResult.OK)
				{
					LoadData(ofd.FileName);
					ShowTable();
					
					m_FileName = ofd.FileName;
					m_Changed = false;
					this.Text = Application.ProductName + "－" + Rcd.GetFileNameWithoutExt(m_FileName);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}		

		/// <summary>
		/// Falls back to the desktop when the job folder is missing.
		/// </summary>
		private void mnuSave_Click(object sender, EventArgs e)
		{
			try
			{
				if (Directory.Exists(m_Rcd.JobFolder)) sfd.InitialDirectory = m_Rcd.JobFolder;
				else sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
				
				sfd.Filter = "定着ﾌｧｲﾙ (*.Fix.xml)|*.Fix.xml" ;
				// The suggested name is seeded only while the dialog has none, so after one save
				// the dialog keeps offering the last chosen name; an empty m_FileName seeds an
				// empty name.
				if (sfd.FileName == String.Empty) sfd.FileName = Path.GetFileName(m_FileName);				
				if (sfd.ShowDialog() == DialogResult.OK)
				{					
					SaveData(sfd.FileName);

					m_FileName = sfd.FileName;
					m_Changed = false;
					this.Text = Application.ProductName + "－" + Rcd.GetFileNameWithoutExt(m_FileName);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Asks before overwriting the current file; if m_FileName is empty or the file no longer
		/// exists, File.Exists is false and the save-as path runs instead.
		/// </summary>
		private void mnuOverWrite_Click(object sender, EventArgs e)
		{
			try
			{
				if (File.Exists(m_FileName))
				{
					DialogResult result = MessageBox.Show(m_FileName + "\nに上書きします。よろしいですか？",
						Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					
					if (result == DialogResult.Yes)
					{						
						SaveData(m_FileName);
					}
				}
				else
				{
					mnuSave_Click(this, EventArgs.Empty);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void mnuSelectAll_Click(object sender, EventArgs e)
		{
			fg.SelectAllEx();
		}

		private void mnuCopy_Click(object sender, EventArgs e)
		{
			Clipboard.SetDataObject( fg.SetClipEx(true, "" ));
		}

		#endregion

		#region 以下グリッドイベント

		/// <summary>
		/// MouseCol is the column under the pointer; the hints follow the column order built in
		/// CreateTable, so 1 is Member through 9 is ReinforcedBar, and column 0, the hidden Order
		/// column 10 or no column clear the text.
		/// </summary>
		private void fg_MouseMove(object sender, MouseEventArgs e)
		{
			switch (fg.MouseCol)
			{
				case 1: sl.Text = "部材を示します。"; break;
				case 2: sl.Text = "位置を示します。"; break;
				case 3: sl.Text = "取合を示します。"; break;
				case 4: sl.Text = "部位を示します。"; break;
				case 5: sl.Text = "定着形式・定着寸法を設定します。"; break;
				case 6: sl.Text = "a寸法(mm)を示します。"; break;
				case 7: sl.Text = "b寸法(mm)を示します。"; break;
				case 8: sl.Text = "c寸法(mm)を示します。"; break;
				case 9: sl.Text = "補強筋径を示します。"; break;
				default: sl.Text = String.Empty; break;
			}
		}

		private void fg_MouseLeave(object sender, EventArgs e)
		{
			sl.Text = String.Empty;
		}
		
		/// <summary>
		/// Raised by the ellipsis button that ShowTable puts on the Type column, the only way
		/// values change in the grid since every other column is read-only.
		/// </summary>
		private void fg_CellButtonClick(object sender, C1.Win.FlexGrid.RowColEventArgs e)
		{
			frmFixData o = null;

			try
			{
				String member = fg[e.Row, "Member"].ToString();
				String position = fg[e.Row, "Position"].ToString();
				String destination = fg[e.Row, "Destination"].ToString();
				String type = fg[e.Row, "Type"].ToString();
				String a = fg[e.Row, "a"].ToString();
				String b = fg[e.Row, "b"].ToString();
				String c = fg[e.Row, "c"].ToString();
				String reinforcedBar = fg[e.Row, "ReinforcedBar"].ToString();

				// The dialog receives the row's current values plus the anchorage types allowed
				// for its member and position; Member, Position and Destination are passed in but
				// never written back.
				o = new frmFixData(member, true);
				o.TypeList = GetTypeList(member, position);
				o.Position = position;
				o.Destination = destination;
				o.Type = type;
				o.a = a;
				o.b = b;
				o.c = c;
				o.ReinforcedBar = reinforcedBar;
				
				o.ShowDialog();
				if (!o.Cancel)
				{
					// Values are copied back whenever the dialog is not cancelled, even if nothing
					// differs; m_Changed is raised only when at least one of the five edited
					// values differs from what the row held.
					fg[e.Row, "Type"] = o.Type;
					fg[e.Row, "a"] = o.a;
					fg[e.Row, "b"] = o.b;
					fg[e.Row, "c"] = o.c;
					fg[e.Row, "ReinforcedBar"] = o.ReinforcedBar;

					if (o.Type != type 
						|| o.a != a 
						|| o.b != b 
						|| o.c != c
						|| o.ReinforcedBar != reinforcedBar)
					{
						m_Changed = true;
					}					
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				// Disposed in finally so the dialog is released even when reading the row or
				// showing it throws.
				if (o != null) o.Dispose();
			}
		}


		#endregion

		#endregion

		#region メソッド

		#region AddHandler メソッド

		/// <summary>
		/// Must run only once: calling it again would subscribe each handler a second time and
		/// every click would act twice.
		/// </summary>
		private void AddHandler()
		{
			this.mnuNew.Click += new System.EventHandler(this.mnuNew_Click);
			this.mnuOpen.Click += new System.EventHandler(this.mnuOpen_Click);
			this.mnuSave.Click += new System.EventHandler(this.mnuSave_Click);
			this.mnuOverWrite.Click += new System.EventHandler(this.mnuOverWrite_Click);
			this.mnuSelectAll.Click += new System.EventHandler(this.mnuSelectAll_Click);
			this.mnuCopy.Click += new System.EventHandler(this.mnuCopy_Click);
			this.fg.MouseMove += new System.Windows.Forms.MouseEventHandler(this.fg_MouseMove);
			this.fg.MouseLeave += new System.EventHandler(this.fg_MouseLeave);
			this.fg.CellButtonClick += new C1.Win.FlexGrid.RowColEventHandler(this.fg_CellButtonClick);
		}
		
		#endregion

		#region CreateTable メソッド

		/// <summary>
		/// Defines the ten string columns in the order the grid's column indices rely on; A, B and
		/// C default to "0" so new rows carry zero dimensions, while Type, Part and ReinforcedBar
		/// start as DBNull.
		/// </summary>
		private void CreateTable()
		{
			DataColumn col = null;

			try
			{
				m_Table = new DataTable("Fix");

				col = new DataColumn("Member", typeof(String));
				m_Table.Columns.Add(col);

				col = new DataColumn("Position", typeof(String));
				m_Table.Columns.Add(col);

				col = new DataColumn("Destination", typeof(String));
				m_Table.Columns.Add(col);

				col = new DataColumn("Part", typeof(String));
				m_Table.Columns.Add(col);

				col = new DataColumn("Type", typeof(String));
				m_Table.Columns.Add(col);

				col = new DataColumn("A", typeof(String));
				col.DefaultValue = "0";
				m_Table.Columns.Add(col);

				col = new DataColumn("B", typeof(String));
				col.DefaultValue = "0";
				m_Table.Columns.Add(col);

				col = new DataColumn("C", typeof(String));
				col.DefaultValue = "0";
				m_Table.Columns.Add(col);

				col = new DataColumn("ReinforcedBar", typeof(String));
				m_Table.Columns.Add(col);

				col = new DataColumn("Order", typeof(String));
				m_Table.Columns.Add(col);
			}
			catch (Exception e)
			{
				throw new ApplicationException(e.Message);
			}
		}
		
		#endregion
		
		#region AddEmptyRecord メソッド

		/// <summary>
		/// Clears the table and adds 37 fixed rows: 7 column, 6 beam, 18 wall and 6 slab
		/// combinations, with Type and dimensions left at their defaults.
		/// </summary>
		private void AddEmptyRecord()
		{
			DataRow row = null;

			try
			{
				// テーブルクリア
				m_Table.Clear();

				#region 柱
				
				// Order codes group rows by member through the hundreds digit: 1xx column, 2xx
				// beam, 3xx wall, 4xx slab. Column rows set no Part, so it stays DBNull.
				row = m_Table.NewRow();
				row["Member"] = "柱";
				row["Position"] = "上端";
				row["Destination"] = "柱";
				row["Order"] = "101";
				m_Table.Rows.Add(row);

				row = m_Table.NewRow();
				row["Member"] = "柱";
				row["Position"] = "上端";
				row["Destination"] = "梁";
				row["Order"] = "102";
				m_Table.Rows.Add(row);

				row = m_Table.NewRow();
				row["Member"] = "柱";
				row["Position"] = "上端";
				row["Destination"] = "無し";
				row["Order"] = "103";
				m_Table.Rows.Add(row);

				row = m_Table.NewRow();
				row["Member"] = "柱";
				row["Position"] = "下端";
				row["Destination"] = "柱";
				row["Order"] = "104";
				m_Table.Rows.Add(row);

				row = m_Table.NewRow();
				row["Member"] = "柱";
				row["Position"] = "下端";
				row["Destination"] = "梁";
				row["Order"] = "105";
				m_Table.Rows.Add(row);

				row = m_Table.NewRow();
				row["Member"] = "柱";
				row["Position"] = "下端";
				row["Destination"] = "基礎";
				row["Order"] = "106";
				m_Table.Rows.Add(row);

				row = m_Table.NewRow();
				row["Member"] = "柱";
				row["Position"] = "下端";
				row["Destination"] = "無し";
				row["Order"] = "107";
				m_Table.Rows.Add(row);

				#endregion
				
				#region 梁

				row = m_Table.NewRow();
				row["Member"] = "梁";
				row["Position"] = "左右端";
				row["Destination"] = "柱";
				row["Part"] = "上端筋";
				row["Order"] = "201";
				m_Table.Rows.Add(row);

				row = m_Table.NewRow();
				row["Member"] = "梁";
				row["Position"] = "左右端";
				row["Destination"] = "柱";
				row["Part"] = "下端筋";
				row["Order"] = "202";
				m_Table.Rows.Add(row);

				row = m_Table.NewRow();
				row["Member"] = "梁";
				row["Position"] = "左右端";
				row["Destination"] = "梁";
				row["Part"] = "上端筋";
				row["Order"] = "203";
				m_Table.Rows.Add(row);

				row = m_Table.NewRow();
				row["Member"] = "梁";
				row["Position"] = "左右端";
				row["Destination"] = "梁";
				row["Part"] = "下端筋";
				row["Order"] = "204";
				m_Table.Rows.Add(row);

				row = m_Table.NewRow();
				row["Member"] = "梁";
				row["Position"] = "左右端";
				row["Destination"] = "無し";
				row["Part"] = "上端筋";
				row["Order"] = "205";
				m_Table.Rows.Add(row);

				row = m_Table.NewRow();
				row["Member"] = "梁";
				row["Position"] = "左右端";
				row["Destination"] = "無し";
				row["Part"] = "下端筋";
				row["Order"] = "206";
				m_Table.Rows.Add(row);

				#endregion

				#region 壁

				row = m_Table.NewRow();
				row["Member"] = "壁";
				row["Position"] = "上端";
				row["Destination"] = "梁";
				row["Part"] = "外側筋";
				row["Order"] = "301";
				m_Table.Rows.Add(row);

				row = m_Table.NewRow();
				row["Member"] = "壁";
				row["Position"] = "上端";
				row["Destination"] = "梁";
				row["Part"] = "内側筋";
				row["Order"] = "302";
				m_Table.Rows.Add(row);

				row = m_Table.NewRow();
				row["Member"] = "壁";
				row["Position"] = "上端";
				row["Destination"] = "スラブ";
				row["Part"] = "外側筋";
				row["Order"] = "303";
				m_Table.Rows.Add(row);

				row = m_Table.NewRow();
				row["Member"] = "壁";
				row["Position"] = "上端";
				row["Destination"] = "スラブ";
				row["Part"] = "内側筋";
				row["Order"] = "304";
				m_Table.Rows.Add(row);

				row = m_Table.NewRow();
				row["Member"] = "壁";
				row["Position"] = "上端";
				row["Destination"] = "無し";
				row["Part"] = "外側筋";
				row["Order"] = "305";
				m_Table.Rows.Add(row);

				row = m_Table.NewRow();
				row["Member"] = "壁";
				row["Position"] = "上端";
				row["Destination"] = "無し";
				row["Part"] = "内側筋";
				row["Order"] = "306";
				m_Table.Rows.Add(row);

				row = m_Table.NewRow();
				row["Member"] = "壁";
				row["Position"] = "下端";
				row["Destination"] = "梁";
				row["Part"] = "外側筋";
				row["Order"] = "307";
				m_Table.Rows.Add(row);

				row = m_Table.NewRow();
				row["Member"] = "壁";
				row["Position"] = "下端";
				row["Destination"] = "梁";
				row["Part"] = "内側筋";
				row["Order"] = "308";
				m_Table.Rows.Add(row);

				row = m_Table.NewRow();
				row["Member"] = "壁";
				row["Position"] = "下端";
				row["Destination"] = "スラブ";
				row["Part"] = "外側筋";
				row["Order"] = "309";
				m_Table.Rows.Add(row);

				row = m_Table.NewRow();
				row["Member"] = "壁";
				row["Position"] = "下端";
				row["Destination"] = "スラブ";
				row["Part"] = "内側筋";
				row["Order"] = "310";
				m_Table.Rows.Add(row);

				row = m_Table.NewRow();
				row["Member"] = "壁";
				row["Position"] = "下端";
				row["Destination"] = "無し";
				row["Part"] = "外側筋";
				row["Order"] = "311";
				m_Table.Rows.Add(row);

				row = m_Table.NewRow();
				row["Member"] = "壁";
				row["Position"] = "下端";
				row["Destination"] = "無し";
				row["Part"] = "内側筋";
				row["Order"] = "312";
				m_Table.Rows.Add(row);

				// Wall side-end rows jump to 321 after 312, keeping them after the top and bottom
				// rows when sorted.
				row = m_Table.NewRow();
				row["Member"] = "壁";
				row["Position"] = "左右端";
				row["Destination"] = "柱";
				row["Part"] = "外側筋";
				row["Order"] = "321";
				m_Table.Rows.Add(row);

				row = m_Table.NewRow();
				row["Member"] = "壁";
				row["Position"] = "左右端";
				row["Destination"] = "柱";
				row["Part"] = "内側筋";
				row["Order"] = "322";
				m_Table.Rows.Add(row);

				row = m_Table.NewRow();
				row["Member"] = "壁";
				row["Position"] = "左右端";
				row["Destination"] = "壁";
				row["Part"] = "外側筋";
				row["Order"] = "323";
				m_Table.Rows.Add(row);

				row = m_Table.NewRow();
				row["Member"] = "壁";
				row["Position"] = "左右端";
				row["Destination"] = "壁";
				row["Part"] = "内側筋";
				row["Order"] = "324";
				m_Table.Rows.Add(row);

				row = m_Table.NewRow();
				row["Member"] = "壁";
				row["Position"] = "左右端";
				row["Destination"] = "無し";
				row["Part"] = "外側筋";
				row["Order"] = "325";
				m_Table.Rows.Add(row);

				row = m_Table.NewRow();
				row["Member"] = "壁";
				row["Position"] = "左右端";
				row["Destination"] = "無し";
				row["Part"] = "内側筋";
				row["Order"] = "326";
				m_Table.Rows.Add(row);
				
				#endregion

				#region スラブ

				row = m_Table.NewRow();
				row["Member"] = "スラブ";
				row["Position"] = "端部";
				row["Destination"] = "梁";
				row["Part"] = "上端筋";
				row["Order"] = "401";
				m_Table.Rows.Add(row);

				row = m_Table.NewRow();
				row["Member"] = "スラブ";
				row["Position"] = "端部";
				row["Destination"] = "梁";
				row["Part"] = "下端筋";
				row["Order"] = "402";
				m_Table.Rows.Add(row);

				row = m_Table.NewRow();
				row["Member"] = "スラブ";
				row["Position"] = "端部";
				row["Destination"] = "端梁";
				row["Part"] = "上端筋";
				row["Order"] = "403";
				m_Table.Rows.Add(row);

				row = m_Table.NewRow();
				row["Member"] = "スラブ";
				row["Position"] = "端部";
				row["Destination"] = "端梁";
				row["Part"] = "下端筋";
				row["Order"] = "404";
				m_Table.Rows.Add(row);

				row = m_Table.NewRow();
				row["Member"] = "スラブ";
				row["Position"] = "端部";
				row["Destination"] = "無し";
				row["Part"] = "上端筋";
				row["Order"] = "405";
				m_Table.Rows.Add(row);

				row = m_Table.NewRow();
				row["Member"] = "スラブ";
				row["Position"] = "端部";
				row["Destination"] = "無し";
				row["Part"] = "下端筋";
				row["Order"] = "406";
				m_Table.Rows.Add(row);

				#endregion
			}
			catch (Exception e)
			{
				throw new ApplicationException(e.Message);
			}
		}
		
		#endregion

		#region LoadData メソッド

		/// <summary>
		/// Replaces m_Table with the table returned by m_Rcd; the caller must call ShowTable
		/// afterwards because the grid is still bound to the old instance.
		/// </summary>
		private void LoadData(String fileName)
		{
			try
			{
				m_Table = m_Rcd.GetFixTable(fileName);
			}
			catch (Exception e)
			{
				throw new ApplicationException(e.Message);
			}
		}

		#endregion

		#region SaveData メソッド

		/// <summary>
		/// Writes the table as indented XML in Shift-JIS. FileMode.Create truncates an existing
		/// file, and any failure is rethrown as ApplicationException carrying only the message for
		/// the menu handlers to show.
		/// </summary>
		private void SaveData(String fileName)
		{
			DataSet ds = null;
			FileStream fs = null;
			XmlTextWriter writer = null;

			try
			{
				// The DataSet name becomes the XML root element and the table name "Fix" the
				// element for each row.
				ds = new DataSet("Rcd");
				// A copy is added because a DataTable already belonging to a DataSet cannot be
				// added to another; m_Table is left untouched and the copy goes away with ds.
				ds.Tables.Add(m_Table.Copy());
				
				fs = new FileStream(fileName, FileMode.Create);
				writer = new XmlTextWriter(fs, Encoding.GetEncoding("Shift-JIS"));
				writer.Formatting = Formatting.Indented;
				writer.WriteStartDocument();
				ds.WriteXml(writer);				
			}
			catch (Exception e)
			{
				throw new ApplicationException(e.Message);
			}
			finally
			{
				if (ds != null) ds.Dispose();
				// Closing the writer also closes the underlying stream, so the later fs.Close only
				// matters if the writer was never created.
				if (writer != null && writer.WriteState != WriteState.Closed) writer.Close();
				if (fs != null) fs.Close();
			}
		}

		#endregion

		#region GetTypeList メソッド

		/// <summary>
		/// Returns the anchorage types offered for a member: 4 for columns, 5 for beams, 3 for
		/// walls and 3 for slabs, with "直線" always first; any other member yields an empty array.
		/// The position argument does not affect the result.
		/// </summary>
		private String[] GetTypeList(String member, String position)
		{
			List<String> list = new List<String>();

			if (member == "柱")
			{
				list.Add("直線");
				list.Add("外曲げ");
				list.Add("内曲げ");
				list.Add("フック");
			}
			else if (member == "梁")
			{
				list.Add("直線");
				list.Add("曲げ下げ");
				list.Add("折り下げ");
				list.Add("曲げ上げ");
				list.Add("折り上げ");
			}
			else if (member == "壁")
			{
				list.Add("直線");
				list.Add("内曲げ");
				list.Add("内折り");
			}
			else if (member == "スラブ")
			{
				list.Add("直線");
				list.Add("曲げ下げ");
				list.Add("折り下げ");
			}

			return list.ToArray();
		}

		#endregion

		#region ShowTable メソッド

		/// <summary>
		/// Binds m_Table through a new DataView and applies display settings. Redraw is suspended
		/// while configuring and restored in finally even if a step throws.
		/// </summary>
		private void ShowTable()
		{
			try
			{
				fg.Redraw = false;
				
				DataView view = new DataView();
				view.Table = m_Table;
				// Order holds strings, so this is a text sort; it matches numeric order only
				// because every code has three digits, for example "312" before "321" before
				// "401".
				view.Sort = "Order";
                fg.DataSource = view;
				
				// 表示設定
				fg.ShowCursor = false;                
				fg.ShowErrors = true;
				fg.HighLight = C1.Win.FlexGrid.HighLightEnum.Always;
				
				// 編集時設定
				fg.AllowAddNew = false;
				fg.AllowEditing = true;
				fg.AllowDelete = false;
				fg.AllowSorting = C1.Win.FlexGrid.AllowSortingEnum.None;
				// Lets repeated Member, Position and Destination values in consecutive rows show
				// as one cell; with RestrictCols a cell merges only where the cells to its left
				// also merge.
				fg.AllowMerging = C1.Win.FlexGrid.AllowMergingEnum.RestrictCols;
				fg.Cols[1].AllowMerging = true; 
				fg.Cols[2].AllowMerging = true; 
				fg.Cols[3].AllowMerging = true; 

				fg.ShowButtons = C1.Win.FlexGrid.ShowButtonsEnum.AllCells;

				// ヘッダー行
				#region ヘッダ行

				fg[0, 1] = "部材";
				// Header indices 1 to 10 assume the column order from CreateTable; a loaded table
				// must keep that order for headers, widths and status hints to line up.
				fg[0, 2] = "位置";
				fg[0, 3] = "取合";
				fg[0, 4] = "部位";
				fg[0, 5] = "形式";
				fg[0, 6] = "a";
				fg[0, 7] = "b";
				fg[0, 8] = "c";				
				fg[0, 9] = "補強筋";
				fg[0, 10] = "表示順";
				
				#endregion

				// 列設定
				#region その他列設定

				for (Int32 i = 1; i < fg.Cols.Count; i++)
				{
					fg.Cols[i].TextAlignFixed = C1.Win.FlexGrid.TextAlignEnum.CenterCenter;
					fg.Cols[i].TextAlign = C1.Win.FlexGrid.TextAlignEnum.CenterCenter;
					// Column 5 (Type) stays editable only so its cell button can fire; the "..."
					// combo list set below gives it an ellipsis button rather than free text
					// entry.
					if (i != 5) fg.Cols[i].AllowEditing = false;					
				}

				fg.Cols[5].TextAlign = C1.Win.FlexGrid.TextAlignEnum.LeftCenter;
				fg.Cols[6].TextAlign = C1.Win.FlexGrid.TextAlignEnum.LeftCenter;
				fg.Cols[7].TextAlign = C1.Win.FlexGrid.TextAlignEnum.LeftCenter;
				fg.Cols[8].TextAlign = C1.Win.FlexGrid.TextAlignEnum.LeftCenter;

				fg.Cols[5].ComboList = "...";
				
				#endregion

				// Width 0 hides the fixed leading column, and the Order column is hidden because
				// it exists only to drive the sort.
				fg.Cols[0].Width = 0;
				fg.Cols[1].Width = 50;
				fg.Cols[2].Width = 50;
				fg.Cols[3].Width = 50;
				fg.Cols[4].Width = 50;
				fg.Cols[5].Width = 80;
				fg.Cols[6].Width = 60;
				fg.Cols[7].Width = 60;
				fg.Cols[8].Width = 60;
				fg.Cols[9].Width = 60;
				fg.Cols[10].Visible = false;

				fg.Rows.DefaultSize = 20;				
			}
			catch (Exception e)
			{
				// The form name and method are appended so the message shown by the caller tells
				// where the failure happened.
				throw new ApplicationException(e.Message + "(" + this.Name + ".ShowTable)");
			}
			finally
			{
				fg.Redraw = true;
			}
		}
		
		#endregion

		#endregion

		#region InitializeComponent
		/// <summary>
		/// Disposes the designer container and its components along with the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region InitializeComponent
		/// <summary>
		/// Designer layout of the menus, status bar, context menu and grid; only the Load handler
		/// is wired here, while menu and grid events are attached later by AddHandler.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFix));
			this.sts = new System.Windows.Forms.StatusStrip();
			this.sl = new System.Windows.Forms.ToolStripStatusLabel();
			this.ctm = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ctmSelectAll = new System.Windows.Forms.ToolStripMenuItem();
			this.ctmCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu = new System.Windows.Forms.MenuStrip();
			this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuNew = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSave = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOverWrite = new System.Windows.Forms.ToolStripMenuItem();
			this.編集EToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSelectAll = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.ofd = new System.Windows.Forms.OpenFileDialog();
			this.sfd = new System.Windows.Forms.SaveFileDialog();
			this.fg = new SYRALIO.FlexGridEx();
			this.sts.SuspendLayout();
			this.ctm.SuspendLayout();
			this.mnu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fg)).BeginInit();
			this.SuspendLayout();
			// 
			// sts
			// 
			this.sts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sl});
			this.sts.Location = new System.Drawing.Point(0, 389);
			this.sts.Name = "sts";
			this.sts.Size = new System.Drawing.Size(554, 22);
			this.sts.SizingGrip = false;
			this.sts.TabIndex = 27;
			this.sts.Text = "statusStrip1";
			// 
			// sl
			// 
			this.sl.Name = "sl";
			this.sl.Size = new System.Drawing.Size(0, 17);
			// 
			// ctm
			// 
			this.ctm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctmSelectAll,
            this.ctmCopy});
			this.ctm.Name = "ctm";
			this.ctm.Size = new System.Drawing.Size(161, 48);
			// 
			// ctmSelectAll
			// 
			this.ctmSelectAll.Name = "ctmSelectAll";
			this.ctmSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
			this.ctmSelectAll.Size = new System.Drawing.Size(160, 22);
			this.ctmSelectAll.Text = "全て選択";
			// 
			// ctmCopy
			// 
			this.ctmCopy.Name = "ctmCopy";
			this.ctmCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
			this.ctmCopy.Size = new System.Drawing.Size(160, 22);
			this.ctmCopy.Text = "コピー";
			// 
			// mnu
			// 
			this.mnu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.編集EToolStripMenuItem});
			this.mnu.Location = new System.Drawing.Point(0, 0);
			this.mnu.Name = "mnu";
			this.mnu.Size = new System.Drawing.Size(554, 24);
			this.mnu.TabIndex = 29;
			this.mnu.Text = "menuStrip1";
			// 
			// mnuFile
			// 
			this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNew,
            this.mnuOpen,
            this.mnuSave,
            this.mnuOverWrite});
			this.mnuFile.Name = "mnuFile";
			this.mnuFile.Size = new System.Drawing.Size(67, 20);
			this.mnuFile.Text = "ファイル(&F)";
			// 
			// mnuNew
			// 
			this.mnuNew.Name = "mnuNew";
			this.mnuNew.Size = new System.Drawing.Size(161, 22);
			this.mnuNew.Text = "新規";
			// 
			// mnuOpen
			// 
			this.mnuOpen.Name = "mnuOpen";
			this.mnuOpen.Size = new System.Drawing.Size(161, 22);
			this.mnuOpen.Text = "開く";
			// 
			// mnuSave
			// 
			this.mnuSave.Name = "mnuSave";
			this.mnuSave.Size = new System.Drawing.Size(161, 22);
			this.mnuSave.Text = "名前を付けて保存";
			// 
			// mnuOverWrite
			// 
			this.mnuOverWrite.Name = "mnuOverWrite";
			this.mnuOverWrite.Size = new System.Drawing.Size(161, 22);
			this.mnuOverWrite.Text = "上書き保存";
			// 
			// 編集EToolStripMenuItem
			// 
			this.編集EToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSelectAll,
            this.mnuCopy});
			this.編集EToolStripMenuItem.Name = "編集EToolStripMenuItem";
			this.編集EToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
			this.編集EToolStripMenuItem.Text = "編集(&E)";
			// 
			// mnuSelectAll
			// 
			this.mnuSelectAll.Name = "mnuSelectAll";
			this.mnuSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
			this.mnuSelectAll.Size = new System.Drawing.Size(160, 22);
			this.mnuSelectAll.Text = "全て選択";
			// 
			// mnuCopy
			// 
			this.mnuCopy.Name = "mnuCopy";
			this.mnuCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
			this.mnuCopy.Size = new System.Drawing.Size(160, 22);
			this.mnuCopy.Text = "コピー";
			// 
			// fg
			// 
			this.fg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.fg.ColumnInfo = "10,1,0,0,0,-1,Columns:";
			this.fg.Location = new System.Drawing.Point(5, 25);
			this.fg.Name = "fg";
			this.fg.Size = new System.Drawing.Size(545, 360);
			this.fg.TabIndex = 69;
			// 
			// frmFix
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(554, 411);
			this.Controls.Add(this.fg);
			this.Controls.Add(this.mnu);
			this.Controls.Add(this.sts);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.Name = "frmFix";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Load += new System.EventHandler(this.frmFix_Load);
			this.sts.ResumeLayout(false);
			this.sts.PerformLayout();
			this.ctm.ResumeLayout(false);
			this.mnu.ResumeLayout(false);
			this.mnu.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.fg)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#endregion
	}
}
