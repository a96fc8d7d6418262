/*
 * Builds a quantity summary of concrete volume and reinforcing bars from the members drawn on a
 * DrawingPanel, and shows it in a grid that can be printed or copied. The constructor keeps the
 * Rcd and DrawingPanel and creates the empty DataTable schema. Load then fills that table once
 * through AddRecord. AddRecord collects Body lists from the Get*Body methods and Rebar lists from
 * the Get*Bar methods, which scan the panel's points, lines and polygons by layer name and look up
 * section data through Rcd. ShowTable binds a DataView filtered on the Type column to the combo
 * text and sorted on a composed Order string, then adds total rows and formats the columns.
 * Changing the combo only re-runs ShowTable. Errors are rethrown as ApplicationException and shown
 * in a message box by the event handlers.
 */
using System;
using System.Text;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using SYRALIO;
using C1.Win.FlexGrid;

namespace RcDesigner
{
	/// <summary>
	/// The window holds one DataTable that contains both concrete and rebar rows. The tcbItem combo
	/// chooses which of the two kinds the grid shows, so the items are never mixed on screen.
	/// </summary>
	public class frmSummary : System.Windows.Forms.Form
	{
		private System.Windows.Forms.StatusStrip sts;
		private System.Windows.Forms.ToolStripStatusLabel sl;
		private System.Windows.Forms.MenuStrip mnu;
		private System.Windows.Forms.ToolStripMenuItem 編集EToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem mnuFile;
		private System.Windows.Forms.ToolStripMenuItem mnuPrint;
		private System.Windows.Forms.ToolStripMenuItem mnuClose;
		private System.Windows.Forms.ToolStripMenuItem mnuSelectAll;
		private System.Windows.Forms.ToolStripMenuItem mnuCopy;
		private System.Windows.Forms.ToolStripComboBox tcbItem;
		private System.Windows.Forms.ContextMenuStrip ctm;
		private System.Windows.Forms.ToolStripMenuItem ctmSelectAll;
		private System.Windows.Forms.ToolStripMenuItem ctmCopy;
		/// <summary>
		/// Bound to a DataView over m_Table. Column 0 is the fixed row-header column, and columns 1
		/// to 15 follow m_Table's column order from Type to Order, which is why the handlers and
		/// ShowTable address columns by those numbers.
		/// </summary>
		private SYRALIO.FlexGridEx fg;
		private System.Windows.Forms.ToolStripTextBox ttxNote;
		/// <summary>
		/// Source of section lookups (GetSecColumn, GetSecBeam, etc.), bar lengths and floor
		/// ordering; the static Rcd helpers supply bar weights, areas and location text.
		/// </summary>
		private Rcd m_Rcd = null;
		/// <summary>
		/// Drawing whose Points, Lines and Polygons are scanned; the layer name decides which
		/// member kind each object is summed as.
		/// </summary>
		private DrawingPanel m_Dp = null;
		/// <summary>
		/// Created in the constructor and filled once in Load; ShowTable only changes the view over
		/// it, so switching between the two summaries never recomputes quantities.
		/// </summary>
		private DataTable m_Table = null;
		private System.ComponentModel.IContainer components = null;

		#region コンストラクタ・デストラクタ
		/// <summary>
		/// InitializeComponent must run first so the controls exist. CreateTable must run before
		/// Load, because AddRecord writes into the columns it defines.
		/// </summary>
		public frmSummary(Rcd rcd, DrawingPanel dp)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			m_Rcd = rcd;
			m_Dp = dp;

			// データテーブルを作成する
			CreateTable();
		}

		/// <summary>
		/// 使用されているリソースを解放する
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// Releases designer-created components such as the context menu when the form is
			// disposed explicitly.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// Designer layout. Only the Load event is wired here; the menu, combo and grid handlers
		/// are attached later by AddHandler. The two tcbItem entries must match the Type strings
		/// that AddRecord writes, because ShowTable filters on tcbItem.Text.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSummary));
			this.sts = new System.Windows.Forms.StatusStrip();
			this.sl = new System.Windows.Forms.ToolStripStatusLabel();
			this.mnu = new System.Windows.Forms.MenuStrip();
			this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuClose = new System.Windows.Forms.ToolStripMenuItem();
			this.編集EToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSelectAll = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.tcbItem = new System.Windows.Forms.ToolStripComboBox();
			this.ttxNote = new System.Windows.Forms.ToolStripTextBox();
			this.ctm = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ctmSelectAll = new System.Windows.Forms.ToolStripMenuItem();
			this.ctmCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.fg = new SYRALIO.FlexGridEx();
			this.sts.SuspendLayout();
			this.mnu.SuspendLayout();
			this.ctm.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fg)).BeginInit();
			this.SuspendLayout();
			// 
			// sts
			// 
			this.sts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.sl});
			this.sts.Location = new System.Drawing.Point(0, 539);
			this.sts.Name = "sts";
			this.sts.Size = new System.Drawing.Size(784, 22);
			this.sts.SizingGrip = false;
			this.sts.TabIndex = 26;
			this.sts.Text = "statusStrip1";
			// 
			// sl
			// 
			this.sl.Name = "sl";
			this.sl.Size = new System.Drawing.Size(0, 17);
			// 
			// mnu
			// 
			this.mnu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuFile,
			this.編集EToolStripMenuItem,
			this.tcbItem,
			this.ttxNote});
			this.mnu.Location = new System.Drawing.Point(0, 0);
			this.mnu.Name = "mnu";
			this.mnu.Size = new System.Drawing.Size(784, 27);
			this.mnu.TabIndex = 27;
			this.mnu.Text = "menuStrip1";
			// 
			// mnuFile
			// 
			this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuPrint,
			this.mnuClose});
			this.mnuFile.Name = "mnuFile";
			this.mnuFile.Size = new System.Drawing.Size(67, 23);
			this.mnuFile.Text = "ファイル(&F)";
			// 
			// mnuPrint
			// 
			this.mnuPrint.Name = "mnuPrint";
			this.mnuPrint.Size = new System.Drawing.Size(104, 22);
			this.mnuPrint.Text = "印刷";
			// 
			// mnuClose
			// 
			this.mnuClose.Name = "mnuClose";
			this.mnuClose.Size = new System.Drawing.Size(104, 22);
			this.mnuClose.Text = "閉じる";
			// 
			// 編集EToolStripMenuItem
			// 
			this.編集EToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuSelectAll,
			this.mnuCopy});
			this.編集EToolStripMenuItem.Name = "編集EToolStripMenuItem";
			this.編集EToolStripMenuItem.Size = new System.Drawing.Size(57, 23);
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
			// tcbItem
			// 
			this.tcbItem.Items.AddRange(new object[] {
			"ｺﾝｸﾘｰﾄ",
			"鉄筋"});
			this.tcbItem.Name = "tcbItem";
			this.tcbItem.Size = new System.Drawing.Size(80, 23);
			// 
			// ttxNote
			// 
			this.ttxNote.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.ttxNote.Name = "ttxNote";
			this.ttxNote.ReadOnly = true;
			this.ttxNote.Size = new System.Drawing.Size(200, 23);
			this.ttxNote.Text = "※ｺﾝｸﾘｰﾄ材積は鉄筋材積を含みます。";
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
			// fg
			// 
			this.fg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.fg.ColumnInfo = "10,1,0,0,0,-1,Columns:";
			this.fg.Location = new System.Drawing.Point(5, 30);
			this.fg.Name = "fg";
			this.fg.Size = new System.Drawing.Size(775, 505);
			this.fg.StyleInfo = resources.GetString("fg.StyleInfo");
			this.fg.TabIndex = 69;
			// 
			// frmSummary
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(784, 561);
			this.Controls.Add(this.fg);
			this.Controls.Add(this.sts);
			this.Controls.Add(this.mnu);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.mnu;
			this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.Name = "frmSummary";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Load += new System.EventHandler(this.frmSummary_Load);
			this.sts.ResumeLayout(false);
			this.sts.PerformLayout();
			this.mnu.ResumeLayout(false);
			this.mnu.PerformLayout();
			this.ctm.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fg)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region フォームのイベント
		/// <summary>
		/// Runs once when the form first loads: it sets the title, selects the concrete summary,
		/// fills m_Table and shows it.
		/// </summary>
		private void frmSummary_Load(object sender, System.EventArgs e)
		{
			// The steps run in order: the combo text must be set before ShowTable, because
			// ShowTable builds its filter, headers and number formats from tcbItem.Text.
			try
			{
                // 再描画
                this.Refresh();

                // フォームのタイトルバーに製品名を設定する
                this.Text = Application.ProductName + "：集計";

                // 初期表示用のコンボボックスを選択する
                tcbItem.Text = "ｺﾝｸﾘｰﾄ";

                // データを追加する
                AddRecord();

                // テーブルを表示する
                ShowTable();
			}
			catch(Exception ex)
			{
				// Any ApplicationException from AddRecord or ShowTable is reported here, and the
				// form stays open with whatever the grid already holds.
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			finally
			{
				// Handlers are attached in finally so that the menus and combo work even when
				// loading fails. They are attached after the initial selection, so setting
				// tcbItem.Text above raises no selection handler and ShowTable is not run a second
				// time.
				AddHandler();
			}
		}
		#endregion

		#region フォーム上の各種イベント
		/// <summary>
		/// ポインタが入った場合に呼ばれる
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Control_MouseEnter(object sender, System.EventArgs e)
		{
			// AddHandler attaches this only to tcbItem. Even so, the sender is resolved by trying
			// menu item, combo box and plain Control in turn, and the first type that matches
			// supplies the Name.
			string szName = string.Empty;
			ToolStripMenuItem ts1 = sender as ToolStripMenuItem;
			ToolStripComboBox ts2 = sender as ToolStripComboBox;
			Control c1 = sender as Control;
			if (ts1 != null) szName = ts1.Name;
			else if (ts2 != null) szName = ts2.Name;
			else if (c1 != null) szName = c1.Name;
			// Any name other than "tcbItem", including an empty one from an unrecognised sender,
			// clears the status text.
			switch (szName)
			{
				case "tcbItem":
					sl.Text = "集計項目を選択します。";
					break;
				default:
					sl.Text = string.Empty;
                    break;
			}
		}

		/// <summary>
		/// ポインタが出た場合に呼ばれる
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Control_MouseLeave(object sender, System.EventArgs e)
		{
			// Clears the hint that Control_MouseEnter set, so a stale hint does not stay in the
			// status bar.
			sl.Text = string.Empty;
		}

		/// <summary>
		/// [印刷]を選択した場合に呼ばれる
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mnuPrint_Click(object sender, System.EventArgs e)
		{
            // Prints a preview of the grid as it is currently filtered. PrintDocument margins are
            // in hundredths of an inch, so 100 gives one inch on every side. The header text
            // follows the current summary, and the concrete header repeats the note that concrete
            // volume includes the rebar volume.
            try
            {
                // 再描画禁止
                fg.Redraw = false;

                // 印刷用のパラメータを設定する
                fg.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Top = 100;
                fg.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Bottom = 100;
                fg.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Left = 100;
                fg.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Right = 100;
                fg.PrintParameters.PrintDocument.DefaultPageSettings.Landscape = true;
                fg.PrintParameters.HeaderFont = new System.Drawing.Font("ＭＳ Ｐゴシック", 12, FontStyle.Bold);

                // ヘッダーの\tの部分はグリッドのここのセル間の距離になる
                // {0}はページ番号・{1}は合ページ数 1から開始
                if (tcbItem.Text == "ｺﾝｸﾘｰﾄ")
                    fg.PrintGrid(Application.ProductName, PrintGridFlags.ShowPreviewDialog, "ｺﾝｸﾘｰﾄ  ※ｺﾝｸﾘｰﾄ材積は鉄筋材積を含みます。", "\t {0} / {1}");
                else
                    fg.PrintGrid(Application.ProductName, PrintGridFlags.ShowPreviewDialog, "鉄筋", "\t {0} / {1}");
            }
            catch (Exception ex)
            {
                // Failures from printing or the preview dialog are shown to the user. Redraw is
                // turned back on in finally whatever the outcome.
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                // 再描画許可
                fg.Redraw = true;
            }
        }
		
		/// <summary>
		/// [閉じる]を選択した場合に呼ばれる
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mnuClose_Click(object sender, EventArgs e)
		{
			// 閉じる
			this.Close();
		}

		/// <summary>
		/// [全て選択]を選択した場合に呼ばれる
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mnuSelectAll_Click(object sender, EventArgs e)
		{
			// SelectAllEx comes from FlexGridEx and selects the grid's contents for the following
			// copy.
			fg.SelectAllEx();
		}

		/// <summary>
		/// [コピー]を選択した場合に呼ばれる
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mnuCopy_Click(object sender, EventArgs e)
		{
			// Places the text that SetClipEx returns on the clipboard; with Ctrl+C on mnuCopy this
			// copies the selected cells.
			Clipboard.SetDataObject(fg.SetClipEx(true, ""));
		}

		/// <summary>
		/// 集計項目の値が変わったときに呼ばれる
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tcbItem_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Only the view over m_Table is rebuilt, so switching summaries is cheap and the
			// computed quantities do not change.
			try
			{
                // テーブルを表示する
                ShowTable();
            }
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// カーソルが移動した場合に呼ばれる
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void fg_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// MouseCol is the grid column under the pointer. Column 6 holds the Parts field,
			// although its hint and header call it 種別. Columns 8 to 10 hold different meanings for
			// concrete and rebar, so their hints depend on the combo. Column 0, the hidden columns
			// and any position off the columns fall to default.
			switch (fg.MouseCol)
			{
				case 1:
					sl.Text = "集計項目を示します。";
					break;
				case 2:
					sl.Text = "階を示します。";
					break;
				case 3:
					sl.Text = "部材を示します。";
					break;
				case 4:
					sl.Text = "部材符号を示します。";
					break;
				case 5:
					sl.Text = "配置を示します。";
					break;
				case 6:
					sl.Text = "種別を示します。";
					break;
				case 7:
					sl.Text = "鉄筋径を示します。";
					break;
				case 8:
					// Concrete rows hold Fc in Strength, while rebar rows hold the steel grade
					// there.
					if (tcbItem.Text == "ｺﾝｸﾘｰﾄ")
						sl.Text = "FCを示します。";
					else
                        sl.Text = "鋼種を示します。";
					break;
				case 9:
					// Concrete rows use the fixed 2300 kg/m³, while rebar rows use
					// Rcd.GetBarWeight per metre.
					if (tcbItem.Text == "ｺﾝｸﾘｰﾄ")
						sl.Text = "単位重量(kg/m3)を示します。";
					else
                        sl.Text = "単位重量(kg/m)を示します。";
					break;
				case 10:
					// Concrete rows hold the member volume in m³. Rebar rows hold the bar section
					// area converted to m²/m.
					if (tcbItem.Text == "ｺﾝｸﾘｰﾄ")
						sl.Text = "材積(m3)を示します。";
					else
                        sl.Text = "単位長さ当りの材積(m3/m)を示します。";
					break;
				case 11:
					sl.Text = "長さ(mm)を示します。";
					break;
				case 12:
					sl.Text = "数量を示します。";
					break;
				case 13:
					sl.Text = "重量小計(kg)を示します。";
					break;
				case 14:
					sl.Text = "材積小計(m3)を示します。";
					break;
				default:
					sl.Text = string.Empty;
                    break;
			}
		}

		/// <summary>
		/// カーソルがFlexGrid上から外れた場合に呼ばれる
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void fg_MouseLeave(object sender, System.EventArgs e)
		{
			// The grid's own leave handler clears the column hint, because MouseMove stops firing
			// once the pointer is outside the grid.
			sl.Text = string.Empty;
		}
		#endregion

		#region 初期化のためのメソッド
		/// <summary>
		/// イベントを追加する
		/// </summary>
		private void AddHandler()
		{
			// 集計項目
			tcbItem.MouseEnter += new System.EventHandler(Control_MouseEnter);
			// Each handler is added once. AddHandler is private and is called only from Load's
			// finally, so a second call would make every event run twice.
			tcbItem.MouseLeave += new System.EventHandler(Control_MouseLeave);
            tcbItem.SelectedIndexChanged += new System.EventHandler(tcbItem_SelectedIndexChanged);

            // メニュー
            mnuPrint.Click += new System.EventHandler(mnuPrint_Click);
            // The context-menu items ctmSelectAll and ctmCopy get no handlers here; only the main
            // menu items are wired.
            mnuClose.Click += new System.EventHandler(mnuClose_Click);
            mnuSelectAll.Click += new System.EventHandler(mnuSelectAll_Click);
            mnuCopy.Click += new System.EventHandler(mnuCopy_Click);

			// FlexGrid
            fg.MouseMove += new System.Windows.Forms.MouseEventHandler(fg_MouseMove);
            fg.MouseLeave += new System.EventHandler(fg_MouseLeave);
        }
		#endregion

		#region 共通
		/// <summary>
		/// 集計に使用するテーブルを作成する
		/// </summary>
		private void CreateTable()
		{
			// Columns are added in the order the grid shows them. ShowTable, fg_MouseMove and the
			// print layout all rely on column index n being the (n-1)th column added here.
			DataColumn dc = null;

			// The table is created and its columns added one by one. Any failure along the way is
			// rethrown below, tagged with the form and method name.
			try
			{
				// データテーブルを作成する
				m_Table = new DataTable();

				//「種別」を保持するフィールド
				dc = new DataColumn("Type", typeof(string));
				m_Table.Columns.Add(dc);

				//「階」を保持するフィールド
				dc = new DataColumn("Floor", typeof(string));
				m_Table.Columns.Add(dc);

				//「部材」を保持するフィールド
				dc = new DataColumn("Member", typeof(string));
				m_Table.Columns.Add(dc);

				//「符号」を保持するフィールド
				dc = new DataColumn("Code", typeof(string));
				m_Table.Columns.Add(dc);

				//「配置」を保持するフィールド
				dc = new DataColumn("Location", typeof(string));
				m_Table.Columns.Add(dc);

				//「部位」を保持するフィールド
				dc = new DataColumn("Parts", typeof(string));
				m_Table.Columns.Add(dc);

				//「鉄筋径」を保持するフィールド
				dc = new DataColumn("Bar", typeof(string));
				m_Table.Columns.Add(dc);

				//「強度」を保持するフィールド
				dc = new DataColumn("Strength", typeof(string));
				m_Table.Columns.Add(dc);

				//「単位重量」を保持するフィールド
				dc = new DataColumn("UnitWeight", typeof(float));
				// Numeric quantities are stored as float, except Quantity, which is int. This lets
				// the grid format them and sum the SumWeight and SumVolume columns.
				m_Table.Columns.Add(dc);

				//「単位材積」を保持するフィールド
				dc = new DataColumn("UnitVolume", typeof(float));
				m_Table.Columns.Add(dc);

				//「長さ」を保持するフィールド
				dc = new DataColumn("Length", typeof(float));
				m_Table.Columns.Add(dc);

				//「数量」を保持するフィールド
				dc = new DataColumn("Quantity", typeof(int));
				m_Table.Columns.Add(dc);

				//「重量小計」を保持するフィールド
				dc = new DataColumn("SumWeight", typeof(float));
				m_Table.Columns.Add(dc);

				//「材積小計」を保持するフィールド
				dc = new DataColumn("SumVolume", typeof(float));
				m_Table.Columns.Add(dc);

				//「表示順」を保持するフィールド
				dc = new DataColumn("Order", typeof(string));
				// Order is a string sort key built from fixed-width pieces, so that a plain string
				// sort of the DataView gives the floor, member, code and location order.
				m_Table.Columns.Add(dc);
			}
			catch(Exception ex)
			{
				// The original exception type is replaced by ApplicationException. Only its
				// message survives, with the form and method name appended for the message box.
				throw new ApplicationException(ex.Message + "(" + this.Name + ".CreateTable)");
			}
			finally
			{
				if (dc != null) dc.Dispose();
			}
		}

		/// <summary>
		/// データを追加する
		/// </summary>
		private void AddRecord()
		{
			// Concrete and rebar data are gathered completely first and only then written to
			// m_Table. A failure in any collector therefore leaves the table with no new rows.
			try
			{
				//////////////////////////////
				// コンクリート部分のデータ
				//////////////////////////////
				List<Body> body = new List<Body>();
				// Members are gathered in the order columns, beams, walls, slabs, footings. The
				// grid order comes from the Order key, not from this list order.
				body.AddRange(GetColumnBody());
				body.AddRange(GetBeamBody());
				body.AddRange(GetWallBody());
				body.AddRange(GetSlabBody());
				body.AddRange(GetFootingBody());

				//////////////////////////////
				// 鉄筋部分のデータ
				//////////////////////////////
				List<Rebar> rebar = new List<Rebar>();
				rebar.AddRange(GetColumnBar());
				rebar.AddRange(GetBeamBar());
				rebar.AddRange(GetWallBar());
				rebar.AddRange(GetSlabBar());
				rebar.AddRange(GetFootingBar());

				// One table row is written for each Body; concrete rows are not merged, so two
				// identical members give two rows.
				for(int i = 0; i < body.Count; i ++)
				{
					Body drBody = body[i];
					// A constant unit weight is used for every concrete member, whatever its Fc.
					float f_unit_wt = 2300f;	// コンクリートの単位重量(kg)

					// 階を示す数値で並び替える
					string szFloor = m_Rcd.GetFloorOrder(drBody.Floor, SortOrder.Descending);

					// 部材の数値で並び替える
					string szMember = GetMemberOrder(drBody.Member);

					// 符号の数値で並び替える
					string szCode = GetCodeOrder(drBody.Code);

					// データを追加する
					DataRow dr = m_Table.NewRow();
					// The text must match the tcbItem entry exactly, or the filter in ShowTable
					// will never show these rows.
					dr["Type"] = "ｺﾝｸﾘｰﾄ";
					dr["Floor"] = drBody.Floor;
					dr["Member"] = drBody.Member;
					dr["Code"] = drBody.Code;
					dr["Location"] = drBody.Location;
					dr["Parts"] = "";
					dr["Bar"] = "";
					dr["Strength"] = drBody.Fc;
					// SumWeight is unit weight times volume. For example, a volume of 1.17 m³
					// gives 2300 × 1.17 = 2691 kg in the 重量計 column.
					dr["UnitWeight"] = f_unit_wt;
					dr["UnitVolume"] = drBody.Volume;
					// Concrete rows have no length; each row stands for one member, so Quantity is
					// 1 and SumVolume equals UnitVolume.
					dr["Length"] = 0.0f;
					dr["Quantity"] = 1;
					dr["SumWeight"] = f_unit_wt * drBody.Volume;
					dr["SumVolume"] = drBody.Volume;
					// The key is "01", then the floor key from Rcd.GetFloorOrder in descending
					// order, the member key ("01" to "05" or "99"), the code padded to 5
					// characters, then the location. For example, a column "C1" on the floor key F
					// gives "01" + F + "01" + "C1000" + location.
					dr["Order"] = "01" + szFloor + szMember + szCode + drBody.Location;
					m_Table.Rows.Add(dr);
				}

				// One table row is written for each merged Rebar entry. Each collector has already
				// summed identical bars into N.
				for(int i = 0; i < rebar.Count; i ++)
				{
					// The quote-doubled copy of Location made next is not what goes into the row;
					// the row gets drRebar.Location as it is.
					Rebar drRebar = rebar[i];

					// 配置を正しい表現にする
					string szLocation = drRebar.Location.Replace("'", "''");

					// 鉄筋の単位重量を取得する
					float f_unit_wt = Rcd.GetBarWeight(drRebar.Bar);

					// 鉄筋の単位材積を取得する
					float f_unit_vol = Rcd.GetBarSectionArea(drRebar.Bar) / 1000000.0f;

					// 階を示す数値で並び替える
					string szFloor = m_Rcd.GetFloorOrder(drRebar.Floor, SortOrder.Descending);

					// 部材の数値で並び替える
					string szMember = GetMemberOrder(drRebar.Member);

					// 符号の数値で並び替える
					string szCode = GetCodeOrder(drRebar.Code);

					// 部位の数値で並び替える
					string szParts = GetPartsOrder(drRebar.Parts);

					// データを追加する
					DataRow dr = m_Table.NewRow();
					// The text must equal the second tcbItem entry so that ShowTable's filter
					// selects these rows.
					dr["Type"] = "鉄筋";
					dr["Floor"] = drRebar.Floor;
					dr["Member"] = drRebar.Member;
					dr["Code"] = drRebar.Code;
					dr["Location"] = drRebar.Location;
					dr["Parts"] = drRebar.Parts;
					dr["Bar"] = drRebar.Bar;
					dr["Strength"] = drRebar.Strength;
					dr["UnitWeight"] = f_unit_wt;
					dr["UnitVolume"] = f_unit_vol;
					// Rebar lengths arrive in mm and are stored in metres, so that UnitWeight (per
					// metre) times Length gives the weight of one bar.
					dr["Length"] = drRebar.Length / 1000.0f;
					dr["Quantity"] = drRebar.N;
					// For example, N = 4 bars, a unit weight of 2.0 and a length of 3000 mm give 4
					// × 2.0 × 3000 / 1000 = 24.0. SumVolume uses the same formula with the unit
					// area in m².
					dr["SumWeight"] = drRebar.N * f_unit_wt * drRebar.Length / 1000.0f;
					dr["SumVolume"] = drRebar.N * f_unit_vol * drRebar.Length / 1000.0f;
					// The key starts with "02". After floor, member, code and location come the
					// parts key from GetPartsOrder and the bar name, so bars within one member
					// sort by part and then by size.
					dr["Order"] = "02" + szFloor + szMember + szCode + drRebar.Location + szParts + drRebar.Bar;
					m_Table.Rows.Add(dr);
				}
			}
			catch(Exception ex)
			{
				// Errors from any collector, which already carry only their message, get this
				// method's name appended.
				throw new ApplicationException(ex.Message + "(" + this.Name + ".AddRecord)");
			}
		}

		/// <summary>
		/// 柱のコンクリートの材積情報を取得する
		/// </summary>
		/// <returns></returns>
		private List<Body> GetColumnBody()
		{
			// Each point whose layer contains "Column_" anywhere in its name is treated as a
			// column; volume is plan section area times height.
			try
			{
				List<Body> body = new List<Body>();
				for (int i = 0; i < m_Dp.Points.Count; i++)
				{
					// IndexOf matches the text anywhere in the layer name, not just as a prefix.
					if (m_Dp.Points[i].Layer.IndexOf("Column_") == -1) continue;	// 柱ではない

					#region 座標
					PointObject po = m_Dp.Points[i];
					float sx = po.X;
					float sy = po.Y;
					float sz = 0;
					float ex = po.X;
					float ey = po.Y;
					float ez = 0;
					// If the point has no "SX" entry, both ends stay at its plan position with Z =
					// 0. The height then becomes 0 and the column's volume is 0.
					if (po.Info.ContainsKey("SX"))
					{
						sx = Convert.ToSingle(po.Info["SX"]);
						sy = Convert.ToSingle(po.Info["SY"]);
						sz = Convert.ToSingle(po.Info["SZ"]);
						ex = Convert.ToSingle(po.Info["EX"]);
						ey = Convert.ToSingle(po.Info["EY"]);
						ez = Convert.ToSingle(po.Info["EZ"]);
					}
					Point3D s = new Point3D(sx, sy, sz);
					Point3D e = new Point3D(ex, ey, ez);
					#endregion

					#region 解体範囲①
					// 柱符号
					float add_w = po.Size.Width;
					// The section size comes from the point's drawn size. Each side's add-on
					// dimension from Info widens it, and a missing key counts as 0.
					float add_h = po.Size.Height;

					// 柱の出寸法(mm) 西
					float add_w1 = 0;
					if (po.Info.ContainsKey("AddWest")) add_w1 = Convert.ToSingle(po.Info["AddWest"]);

					// 柱の出寸法(mm) 東
					float add_w2 = 0;
					if (po.Info.ContainsKey("AddEast")) add_w2 = Convert.ToSingle(po.Info["AddEast"]);

					// 柱の出寸法(mm) 南
					float add_h1 = 0;
					if (po.Info.ContainsKey("AddSouth")) add_h1 = Convert.ToSingle(po.Info["AddSouth"]);

					// 柱の出寸法(mm) 北
					float add_h2 = 0;
					if (po.Info.ContainsKey("AddNorth")) add_h2 = Convert.ToSingle(po.Info["AddNorth"]);

					// 柱の出寸法(mm)
					SizeF column_size = new SizeF(add_w + add_w1 + add_w2, add_h + add_h1 + add_h2);
					#endregion

					// 配置を取得する
					string szLocation = string.Empty;

					// 部材情報を取得する
					SecColumn drSecColumn = m_Rcd.GetSecColumn(po);
					// A point with no matching column section adds nothing to the list.
					if (drSecColumn != null)
					{
						// Fcを取得する
						string fc = drSecColumn.Fc;

						// 高さを取得する
						float fHeight = (e.Z - s.Z) / 1000;

						// 配置を取得する
						szLocation = Rcd.GetPointLocation(m_Dp, po, false);
						// Location text of the form "X,Y" is rebuilt with each grid-line name
						// shortened by Rcd.OmitBaseLineName. Text that does not split into exactly
						// two parts is kept as returned.
						string[] split = szLocation.Split(',');
						if (split.Length == 2)
						{
							string szXL = Rcd.OmitBaseLineName(split[0]);
							string szYL = Rcd.OmitBaseLineName(split[1]);
							szLocation = szXL + "," + szYL;
						}

                        // A rectangular column uses width × height. Any other shape is treated as
                        // round, with Width as the diameter. For example, 600 × 600 with AddWest
                        // 50 gives 650 × 600 / 1000000 = 0.39 m², and a 3000 mm height gives 0.39
                        // × 3 = 1.17 m³.
                        if (po.Shape == PointShapeEnum.Rectangle)
                        {
                            // 断面積を求める
                            float f_volume1 = (column_size.Width * column_size.Height) / 1000000;

                            // 材積情報
                            float f_volume2 = f_volume1 * fHeight;

                            // 配筋情報を保持する
                            Body b = new Body(drSecColumn.Id, fc, f_volume2);
                            b.Member = "柱";
                            b.Floor = drSecColumn.Floor;
                            b.Code = drSecColumn.Name;
                            b.Location = szLocation;
                            body.Add(b);
                        }
                        else
                        {
                            // 断面積を求める
                            float f_volume1 = (3.1415926f * column_size.Width * column_size.Width / 4) / 1000000;

                            // 材積情報
                            float f_volume2 = f_volume1 * fHeight;

                            // 配筋情報を保持する
                            Body b = new Body(drSecColumn.Id, fc, f_volume2);
                            b.Member = "柱";
                            b.Floor = drSecColumn.Floor;
                            b.Code = drSecColumn.Name;
                            b.Location = szLocation;
                            body.Add(b);
                        }
					}
				}
				// Returns an empty list if no column layer or section is found.
				return body;
			}
			catch(Exception ex)
			{
				// Only the message is kept; AddRecord then adds its own method name to it.
				throw new ApplicationException(ex.Message);
			}
		}

		/// <summary>
		/// 梁のコンクリートの材積情報を取得する
		/// </summary>
		/// <returns></returns>
		private List<Body> GetBeamBody()
		{
			// Each line whose layer contains "Beam_" is treated as a beam. Volume is the START
			// section, widened by its add-ons, times the line's plan length.
			try
			{
				List<Body> body = new List<Body>();
				for (int i = 0; i < m_Dp.Lines.Count; i++)
				{
					if (m_Dp.Lines[i].Layer.IndexOf("Beam_") == -1) continue;	// 梁ではない

					#region 座標
					LineObject lo = m_Dp.Lines[i];
					float sx = lo.Sx;
					float sy = lo.Sy;
					float sz = 0;
					float ex = lo.Ex;
					float ey = lo.Ey;
					float ez = 0;
					// The 3D end points are read only when "SX" exists. The beam volume below uses
					// only the plan length from lo.GetLength(), so these coordinates do not affect
					// it.
					if (lo.Info.ContainsKey("SX"))
					{
						sx = Convert.ToSingle(lo.Info["SX"]);
						sy = Convert.ToSingle(lo.Info["SY"]);
						sz = Convert.ToSingle(lo.Info["SZ"]);
						ex = Convert.ToSingle(lo.Info["EX"]);
						ey = Convert.ToSingle(lo.Info["EY"]);
						ez = Convert.ToSingle(lo.Info["EZ"]);
					}
					Point3D s = new Point3D(sx, sy, sz);
					Point3D e = new Point3D(ex, ey, ez);
					#endregion

					#region 解体範囲①
					// 梁部材情報を取得する
					SecBeam drSecBeam = m_Rcd.GetSecBeam(lo);
					// Beams without a matching section are skipped, with no row and no error.
					if (drSecBeam != null)
					{
						// 配置を取得する
						string szLocation = Rcd.GetLineLocation(m_Dp, lo, false);
						// Line locations have the form "X－Y1～Y2". Each grid-line name is shortened
						// when both separators split into exactly two parts; otherwise the text
						// stays as returned.
						string[] split = szLocation.Split('－');
						if (split.Length == 2)
						{
							string szXL = Rcd.OmitBaseLineName(split[0]);
							string[] split2 = split[1].Split('～');
							if (split2.Length == 2)
							{
								string szBottomYL = Rcd.OmitBaseLineName(split2[0]);
								string szTopYL = Rcd.OmitBaseLineName(split2[1]);
								szLocation = szXL + "－" + szBottomYL + "～" + szTopYL;
							}
						}

						// 大梁の寸法を取得する
						SizeF beam_size = drSecBeam.GetSize("START");
						// Only the START end size is used for the whole length, even if the
						// section defines other ends.
						float add_w = beam_size.Width;
						float add_h = beam_size.Height;

						// 大梁の出寸法(mm) 西
						float add_w1 = 0;
						// Left and right add-ons widen the section and bottom and top add-ons
						// deepen it. For example, 400 × 700 with AddBottom 100 becomes 400 × 800,
						// and 0.32 m² × 6 m gives 1.92 m³.
						if (lo.Info.ContainsKey("AddLeft")) add_w1 = Convert.ToSingle(lo.Info["AddLeft"]);

						// 大梁の出寸法(mm) 東
						float add_w2 = 0;
						if (lo.Info.ContainsKey("AddRight")) add_w2 = Convert.ToSingle(lo.Info["AddRight"]);

						// 大梁の出寸法(mm) 南
						float add_h1 = 0;
						if (lo.Info.ContainsKey("AddBottom")) add_h1 = Convert.ToSingle(lo.Info["AddBottom"]);

						// 大梁の出寸法(mm) 北
						float add_h2 = 0;
						if (lo.Info.ContainsKey("AddTop")) add_h2 = Convert.ToSingle(lo.Info["AddTop"]);

						// 大梁の出寸法(mm)
						SizeF beam_size2 = new SizeF(add_w + add_w1 + add_w2, add_h + add_h1 + add_h2);

						// 梁の長さを取得する
						float fLength1 = lo.GetLength() / 1000;

						// 断面積を求める
						float f_volume1 = (beam_size2.Width * beam_size2.Height) / 1000000;

						// 材積情報
						float f_volume2 = f_volume1 * fLength1;

						// 配筋情報を保持する
						Body b = new Body(drSecBeam.Id, drSecBeam.Fc, f_volume2);
						b.Member = "梁";
						b.Floor = drSecBeam.Floor;
						b.Code = drSecBeam.Name;
						b.Location = szLocation;
						body.Add(b);
					}
					#endregion
				}
				return body;
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message);
			}
		}

		/// <summary>
		/// 壁のコンクリートの材積情報を取得する
		/// </summary>
		/// <returns></returns>
		private List<Body> GetWallBody()
		{
			try
			{
				List<Body> body = new List<Body>();
				for (int i = 0; i < m_Dp.Lines.Count; i++)
				{
					// Walls need Info entries X0..Z3 and Floor. Only z0 and z3 feed the volume, as
					// the height z3 - z0.
					if (m_Dp.Lines[i].Layer.IndexOf("Wall_") == -1) continue;	// 壁ではない

					#region 座標
					LineObject lo = m_Dp.Lines[i];
					float x0 = Convert.ToSingle(lo.Info["X0"]);
					float y0 = Convert.ToSingle(lo.Info["Y0"]);
					float z0 = Convert.ToSingle(lo.Info["Z0"]);
					float x1 = Convert.ToSingle(lo.Info["X1"]);
					float y1 = Convert.ToSingle(lo.Info["Y1"]);
					float z1 = Convert.ToSingle(lo.Info["Z1"]);
					float x2 = Convert.ToSingle(lo.Info["X2"]);
					float y2 = Convert.ToSingle(lo.Info["Y2"]);
					float z2 = Convert.ToSingle(lo.Info["Z2"]);
					float x3 = Convert.ToSingle(lo.Info["X3"]);
					float y3 = Convert.ToSingle(lo.Info["Y3"]);
					float z3 = Convert.ToSingle(lo.Info["Z3"]);
					Point3D[] p = new Point3D[4];
					p[0] = new Point3D(x0, y0, z0);
					p[1] = new Point3D(x1, y1, z1);
					p[2] = new Point3D(x2, y2, z2);
					p[3] = new Point3D(x3, y3, z3);
					#endregion

					// The floor for walls comes from Info, while the rebar collectors take it from
					// the layer name.
					string floor = lo.Info["Floor"].ToString();

					// 壁部材情報を取得する
					SecWall drSecWall = m_Rcd.GetSecWall(lo);
					// Only walls with a matching section produce a concrete row.
					if (drSecWall != null)
					{
						// 配置を取得する
						string szLocation = Rcd.GetLineLocation(m_Dp, lo, false);
						string[] split = szLocation.Split('－');
						if (split.Length == 2)
						{
							string szXL = Rcd.OmitBaseLineName(split[0]);
							string[] split2 = split[1].Split('～');
							if (split2.Length == 2)
							{
								string szBottomYL = Rcd.OmitBaseLineName(split2[0]);
								string szTopYL = Rcd.OmitBaseLineName(split2[1]);
								szLocation = szXL + "－" + szBottomYL + "～" + szTopYL;
							}
						}

						// 開口の面積を求める
						float f_open_area = 0;
						// Openings reduce the face area. Each opening's Tag must split on '|' into
						// exactly 5 parts, and its second part, split on ',', supplies x, w, y, h
						// and t; only w × h is subtracted.
						for (int j = 0; j < lo.Opens.Count; j++)
						{
							OpenObject oo = lo.Opens[j];
							string[] split3 = oo.Tag.Split('|');
							// An opening whose tag has another number of parts is ignored, and its
							// area stays in the wall.
							if (split3.Length == 5)
							{
								string[] split4 = split3[1].Split(',');
								float open_x = Convert.ToSingle(split4[0]);
								float open_w = Convert.ToSingle(split4[1]);
								float open_y = Convert.ToSingle(split4[2]);
								float open_h = Convert.ToSingle(split4[3]);
								float open_t = Convert.ToSingle(split4[4]);
								f_open_area += open_w * open_h;
							}
						}

						// 壁厚
						float f_wall_t = drSecWall.t;

						// 壁の出寸法(mm) 左
						float add_w1 = 0;
						if (lo.Info.ContainsKey("AddLeft")) add_w1 = Convert.ToSingle(lo.Info["AddLeft"]);

						// 壁の出寸法(mm) 右
						float add_w2 = 0;
						// AddLeft and AddRight thicken the wall. For example, a 5000 mm wall with
						// height 3000 and one 900 × 2000 opening has area 15,000,000 - 1,800,000 =
						// 13,200,000 mm²; with t = 150 the volume is 13,200,000 × 150 / 1e9 = 1.98
						// m³.
						if (lo.Info.ContainsKey("AddRight")) add_w2 = Convert.ToSingle(lo.Info["AddRight"]);

						// 出寸法を含めた壁厚
						f_wall_t += add_w1 + add_w2;

						// 開口を除いた壁の面積を求める
						float f_area = lo.GetLength() * (z3 - z0) - f_open_area;

						// 材積情報
						float f_volume = f_area * f_wall_t / 1000000000.0f;

						// 配筋情報を保持する
						Body b = new Body(drSecWall.Id, drSecWall.Fc, f_volume);
						b.Member = "壁";
						b.Floor = floor;
						b.Code = drSecWall.Name;
						b.Location = szLocation;
						body.Add(b);
					}
				}
				return body;
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message);
			}
		}

		/// <summary>
		/// スラブのコンクリートの材積情報を取得する
		/// </summary>
		/// <returns></returns>
		private List<Body> GetSlabBody()
		{
			try
			{
				List<Body> body = new List<Body>();
				// Each polygon whose layer contains "Slab_" is treated as a slab; volume is the
				// polygon area times the section thickness t.
				for (int i = 0; i < m_Dp.Polygons.Count; i++)
				{
					if (m_Dp.Polygons[i].Layer.IndexOf("Slab_") == -1) continue;	// スラブではない

					#region 座標
					PolygonObject po = m_Dp.Polygons[i];
					// Level and Floor are read from Info for every slab polygon, before the
					// section lookup, so a slab polygon missing either entry makes the whole
					// summary fail.
					float fLevel = Convert.ToSingle(po.Info["Level"]);
					Point3D[] p = new Point3D[po.Points.Length];
					for (int j = 0; j < p.Length; j++)
					{
						p[j] = new Point3D(po.Points[j].X, po.Points[j].Y, fLevel);
					}
					#endregion

					string floor = po.Info["Floor"].ToString();

					// スラブ部材情報を取得する
					SecSlab drSecSlab = m_Rcd.GetSecSlab(po);
					// For example, a 4000 × 5000 mm polygon is 20,000,000 mm²; with t = 150 it
					// gives 20,000,000 × 150 / 1e9 = 3.0 m³.
					if (drSecSlab != null)
					{
						// 配置を取得する
						string szLocation = Rcd.GetPolygonLocation(m_Dp, po).Replace("間", "");
						// The polygon location has the form "X1～X2間,Y1～Y2". "間" is removed so the
						// comma split works, the four names are shortened, and "間" is put back
						// after the X pair.
						string[] split = szLocation.Split(',');
						if (split.Length == 2)
						{
							string[] split2 = split[0].Split('～');
							string[] split3 = split[1].Split('～');
							if (split2.Length == 2 && split3.Length == 2)
							{
								string szXL1 = Rcd.OmitBaseLineName(split2[0]);
								string szXL2 = Rcd.OmitBaseLineName(split2[1]);
								string szYL1 = Rcd.OmitBaseLineName(split3[0]);
								string szYL2 = Rcd.OmitBaseLineName(split3[1]);
								szLocation = szXL1 + "～" + szXL2 + "間," + szYL1 + "～" + szYL2;
							}
						}

						// 床版の面積を取得する
						float area = po.GetArea();

						// 材積を求める
						float f_volume = area * drSecSlab.t / 1000000000.0f;

						// 配筋情報を保持する
						Body b = new Body(drSecSlab.Id, drSecSlab.Fc, f_volume);
						b.Member = "ｽﾗﾌﾞ";
						b.Floor = floor;
						b.Code = drSecSlab.Name;
						b.Location = szLocation;
						body.Add(b);
					}
				}
				return body;
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message);
			}
		}

		/// <summary>
		/// 基礎のコンクリートの材積情報を取得する
		/// </summary>
		/// <returns></returns>
		private List<Body> GetFootingBody()
		{
			try
			{
				List<Body> body = new List<Body>();
				for (int i = 0; i < m_Dp.Polygons.Count; i++)
				{
					// The match here is "Footing" with no underscore, unlike the other member
					// kinds.
					if (m_Dp.Polygons[i].Layer.IndexOf("Footing") == -1) continue;	// 基礎ではない

					PolygonObject po = m_Dp.Polygons[i];

					// 基礎部材情報を取得する
					SecFooting drSecFooting = m_Rcd.GetSecFooting(po);
					if (drSecFooting != null)
					{
						// 配置を取得する
						PointObject p = new PointObject(po.Center);
						// The footing's location is taken from a temporary point at the polygon's
						// center, formatted like a column location.
						string szLocation = Rcd.GetPointLocation(m_Dp, p, false);
						string[] split = szLocation.Split(',');
						if (split.Length == 2)
						{
							string szXL = Rcd.OmitBaseLineName(split[0]);
							string szYL = Rcd.OmitBaseLineName(split[1]);
							szLocation = szXL + "," + szYL;
						}

						// 厚み
						float fSize_t = drSecFooting.Size.Depth;
						// For the tapered shape "矩形(ﾃｰﾊﾟｰ)", the straight part is H1 thick instead
						// of Depth, and the taper volume is added below.
						if (drSecFooting.Shape == "矩形(ﾃｰﾊﾟｰ)") fSize_t = drSecFooting.Size.H1;

						#region 座標
						// GL-
						float fBottomLevel = Convert.ToSingle(po.Info["BottomLevel"]);
						float fLevel = fBottomLevel + fSize_t;
						Point3D[] p3 = new Point3D[po.Points.Length];
						for (int j = 0; j < p3.Length; j++)
						{
							p3[j] = new Point3D(po.Points[j].X, po.Points[j].Y, fLevel);
						}
						#endregion

						// 床版の面積を取得する
						float area = po.GetArea();

						// 断面積を求める
						float f_volume = area * fSize_t / 1000000000.0f;
						// The taper is a frustum found as a full pyramid minus its apex pyramid
						// (volume = base × height / 3). tw is the extra height at which the sides
						// would meet over the Tx × Ty top. For example, a 2000 × 2000 base with Dx
						// 2000, Tx = Ty = 600 and H2 300 gives tw = 128.57, v1 = 0.5714, v2 =
						// 0.0154 and adds 0.556 m³.
						if (drSecFooting.Shape == "矩形(ﾃｰﾊﾟｰ)")
						{
							float add_h2 = drSecFooting.Size.H2;
							float tw = drSecFooting.Size.Tx * drSecFooting.Size.H2 / (drSecFooting.Size.Dx - drSecFooting.Size.Tx);
							float v1 = area * (add_h2 + tw) / 3000000000.0f;
							float v2 = drSecFooting.Size.Tx * drSecFooting.Size.Ty * tw / 3000000000.0f;
							float v3 = v1 - v2;
							f_volume += v3;
						}

						// 配筋情報を保持する
						Body b = new Body(drSecFooting.Id, drSecFooting.Fc, f_volume);
						b.Member = "基礎";
						// Every footing is booked on floor "1", whatever its level.
						b.Floor = "1";
						b.Code = drSecFooting.Name;
						b.Location = szLocation;
						body.Add(b);
					}
				}
				return body;
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message);
			}
		}

		/// <summary>
		/// 柱の鉄筋情報を取得する
		/// </summary>
		/// <returns></returns>
		private List<Rebar> GetColumnBar()
		{
			// Columns produce main bars, hoops, core ties and spacing bars. Each kind is merged
			// into the list by floor, part, location and length, and the bar size is not part of
			// that match.
			try
			{
				List<Rebar> rebar = new List<Rebar>();
				for (int i = 0; i < m_Dp.Points.Count; i++)
				{
					if (m_Dp.Points[i].Layer.IndexOf("Column_") == -1) continue;	// 柱ではない

					#region 座標
					PointObject po = m_Dp.Points[i];
					float sx = po.X;
					float sy = po.Y;
					float sz = 0;
					float ex = po.X;
					float ey = po.Y;
					float ez = 0;
					if (po.Info.ContainsKey("SX"))
					{
						sx = Convert.ToSingle(po.Info["SX"]);
						sy = Convert.ToSingle(po.Info["SY"]);
						sz = Convert.ToSingle(po.Info["SZ"]);
						ex = Convert.ToSingle(po.Info["EX"]);
						ey = Convert.ToSingle(po.Info["EY"]);
						ez = Convert.ToSingle(po.Info["EZ"]);
					}
					Point3D s = new Point3D(sx, sy, sz);
					Point3D e = new Point3D(ex, ey, ez);
					#endregion

					// The floor is the layer name with "Column_" removed. This is what the merge
					// lookups compare against, while hoop and tie rows store drSecColumn.Floor
					// instead.
					string floor = po.Layer.Replace("Column_", "");
					// The rebar location uses Rcd.GetPointInfo, not the GetPointLocation used for
					// the concrete rows, and is then shortened the same way.
					string location = Rcd.GetPointInfo(m_Dp, po, false);
					string[] split2 = location.Split(',');
					if (split2.Length == 2)
					{
						string szXL = Rcd.OmitBaseLineName(split2[0]);
						string szYL = Rcd.OmitBaseLineName(split2[1]);
						location = szXL + "," + szYL;
					}

					SecColumn drSecColumn = m_Rcd.GetSecColumn(po);
					if (drSecColumn != null)
					{
						#region 主筋の取得
						// Each entry is a chain of Line3D segments for one bar. Its first segment
						// carries the part tag (Tag), the bar name (Info1) and the grade (Info2).
						List<Line3D[]> mainbar = drSecColumn.GetLinearBar3D(po);
						for (int j = 0; j < mainbar.Count; j++)
						{
							string parts = mainbar[j][0].Tag;
							string szBar = mainbar[j][0].Info1;
							string strength = mainbar[j][0].Info2;

							// 鉄筋の長さを取得する
							float barlength = m_Rcd.GetBarLength(mainbar[j], false);

							// 50mm単位に切り上げる
							barlength = Rcd.CeilingValue(barlength, -1);

							// 配筋情報を保持する
							Rebar r = new Rebar(drSecColumn.Id, szBar, strength, barlength, 1);
							r.Member = "柱";
							r.Parts = parts;
							r.Floor = floor;
							r.Code = drSecColumn.Name;
							r.Location = location;
							// An equal bar adds one to the existing N; otherwise a new entry with
							// N = 1 is added. For example, eight main bars with the same tag and a
							// rounded length of 3050 become one row with N = 8.
							Rebar r2 = rebar.Find(delegate(Rebar rb)
							{
								return
									rb.Floor == floor &&
									rb.Parts == parts &&
									rb.Location == location &&
									rb.Length == barlength;
							});
							if (r2 != null) r2.N ++; else rebar.Add(r);
						}
						#endregion

						#region 帯筋の取得
						// Every rebar lookup below passes corebar = true to the section, so this
						// variable selects the same set of section data throughout.
						bool corebar = true;
						Rebar s1 = drSecColumn.GetBandBar(corebar);
						string s1_szBar = s1.Bar;
						string s1_string = s1.Strength;
						// The hoop diameter is used only to shift the start level of core ties and
						// spacing bars up or down from the hoop start.
						float s1_bar_diam = Rcd.GetBarDiameter(s1_szBar, true, false);
						float s1_bar_pitch = drSecColumn.GetBandPitch(corebar);

						// 梁上端に打つ帯筋の始まりまでの長さ
						float f_start = 50;
						// The first hoop sits BandStart mm above the column base, or 50 mm when
						// Info has no entry.
						if (po.Info.ContainsKey("BandStart")) f_start = Convert.ToSingle(po.Info["BandStart"]);
						int n = 0;
						float fLevel = s.Z + f_start;
						float barTopLevel = s.Z + drSecColumn.GetBarTopLevel(po);
						// Hoops are counted only up to the bar top level, capped at the column's
						// top Z.
						if (barTopLevel > e.Z) barTopLevel = e.Z;
						if (po.Shape == PointShapeEnum.Rectangle)
						{
							// The count is the number of levels start + k × pitch that lie below
							// the top. For example, start 50, pitch 100 and top 3000 give levels
							// 50 to 2950, so n = 30. A zero pitch leaves n = 0.
							while (fLevel < barTopLevel)
							{
								if (s1_bar_pitch == 0) break;
								n ++;
								fLevel += s1_bar_pitch;
							}
						}
						else
						{
							float r = drSecColumn.GetBandSize(corebar).Width / 2;
							float[] hook1 = drSecColumn.GetHookAngle(corebar);
							// For a non-rectangular column, hoops are counted only when the
							// section returns hook angles; null leaves n at 0.
							if (hook1 != null)
							{
								while (fLevel < barTopLevel)
								{
									if (s1_bar_pitch == 0) break;
									n ++;
									fLevel += s1_bar_pitch;
								}
							}
						}

						// 帯筋の長さを取得する
						float length = drSecColumn.GetBandLength(corebar);
						Rebar r3 = new Rebar(drSecColumn.Id, s1_szBar, s1_string, length, n);
						r3.Member = "柱";
						r3.Parts = "帯筋";
						r3.Floor = drSecColumn.Floor;
						r3.Code = drSecColumn.Name;
						r3.Location = location;
						// Hoops are merged on part "帯筋" plus floor, location and length. A match
						// adds n to N.
						Rebar r4 = rebar.Find(delegate(Rebar r)
						{
							return
								r.Floor == floor &&
								r.Parts == "帯筋" &&
								r.Location == location &&
								r.Length == length;
						});
						// A match adds this column's hoop count n to the existing row rather than
						// 1.
						if (r4 != null) r4.N += n; else rebar.Add(r3);
						#endregion

						#region 中子筋の取得
						string core_shape = drSecColumn.GetCoreShape(corebar);
						int[] j1 = drSecColumn.GetNofCoreBar(corebar);
						// Index 0 of the core-tie counts gives ties placed one hoop diameter above
						// the hoops. Only whether it is above 0 matters here, so one row is added
						// per column, not one per tie position.
						if (j1[0] > 0)
						{
							// 中子筋のピッチを取得する
							int n1 = 0;
							// Starting one diameter higher can drop the last level. For example,
							// start 50 + 10, pitch 100 and top 3000 give levels 60 to 2960, so 30
							// ties; with start 50 and top 2955, the hoops count 30 but these count
							// 29.
							fLevel = s.Z + f_start + s1_bar_diam;
							while (fLevel < barTopLevel)
							{
								if (s1_bar_pitch == 0) break;
								n1 ++;
								fLevel += s1_bar_pitch;
							}

							// 中子筋の長さを取得する
							float length1 = drSecColumn.GetCoreLength(false, true, corebar);

							// 配筋情報を保持する
							Rebar r9 = new Rebar(drSecColumn.Id, s1_szBar, s1_string, length1, n1);
							r9.Member = "柱";
							r9.Parts = "中子筋";
							r9.Floor = drSecColumn.Floor;
							r9.Code = drSecColumn.Name;
							r9.Location = location;
							Rebar r10 = rebar.Find(delegate(Rebar r)
							{
								return
									r.Floor == floor &&
									r.Parts == "中子筋" &&
									r.Location == location &&
									r.Length == length1;
							});
							if (r10 != null) r10.N += n1; else rebar.Add(r9);
						}


						// Index 1 starts one hoop diameter below the hoop start and uses the other
						// GetCoreLength variant (second argument false). Its count can be one more
						// than the hoops.
						if (j1[1] > 0)
						{
							// 中心に入る場合
							int n2 = 0;
							fLevel = s.Z + f_start - s1_bar_diam;
							while (fLevel < barTopLevel)
							{
								if (s1_bar_pitch == 0) break;
								n2 ++;
								fLevel += s1_bar_pitch;
							}

							// 中子筋の長さを取得する
							float length1 = drSecColumn.GetCoreLength(false, false, corebar);

							// 配筋情報を取得する
							Rebar r11 = new Rebar(drSecColumn.Id, s1_szBar, s1_string, length1, n2);
							r11.Member = "柱";
							r11.Parts = "中子筋";
							r11.Floor = drSecColumn.Floor;
							r11.Code = drSecColumn.Name;
							r11.Location = location;
							Rebar r12 = rebar.Find(delegate(Rebar r)
							{
								return
									r.Floor == floor &&
									r.Parts == "中子筋" &&
									r.Location == location &&
									r.Length == length1;
							});
							if (r12 != null) r12.N += n2; else rebar.Add(r11);
						}
						#endregion

						#region 巾止筋の取得
						// The spacing-bar counts mirror the core ties: index 0 is offset up and
						// index 1 down by the hoop diameter. These bars use their own bar, grade
						// and pitch.
						int[] j2 = drSecColumn.GetNofSpacingBar(corebar);

						if (j2[0] > 0)
						{
							// 巾止筋
							Rebar s4 = drSecColumn.GetSpacingBar(corebar);
							string s4_szBar = s4.Bar;
							string s4_szStrength = s4.Strength;
							float s4_szPitch = drSecColumn.GetSpacingPitch(corebar);
							int m = 0;
							fLevel = s.Z + f_start + s1_bar_diam;
							while (fLevel < barTopLevel)
							{
								if (s4_szPitch == 0) break;
								m ++;
								fLevel += s4_szPitch;
							}

							// 巾止筋の長さを取得する
							length = drSecColumn.GetCoreLength(true, true, corebar);

							// 配筋情報を取得する
							Rebar r5 = new Rebar(drSecColumn.Id, s4_szBar, s4_szStrength, length, m);
							r5.Member = "柱";
							r5.Parts = "巾止筋";
							r5.Floor = drSecColumn.Floor;
							r5.Code = drSecColumn.Name;
							r5.Location = location;
							Rebar r6 = rebar.Find(delegate(Rebar r)
							{
								return
									r.Floor == floor &&
									r.Parts == "巾止筋" &&
									r.Location == location &&
									r.Length == length;
							});
							if (r6 != null) r6.N += m; else rebar.Add(r5);
						}


						if (j2[1] > 0)
						{
							// 巾止筋
							Rebar s5 = drSecColumn.GetSpacingBar(corebar);
							string s5_szBar = s5.Bar;
							string s5_szStrength = s5.Strength;
							float s5_szPitch = drSecColumn.GetSpacingPitch(corebar);
							int m = 0;
							fLevel = s.Z + f_start - s1_bar_diam;
							while (fLevel < barTopLevel)
							{
								if (s5_szPitch == 0) break;
								m ++;
								fLevel += s5_szPitch;
							}

							// 巾止筋の長さを取得する
							length = drSecColumn.GetCoreLength(true, false, corebar);

							// 配筋情報を取得する
							Rebar r7 = new Rebar(drSecColumn.Id, s5_szBar, s5_szStrength, length, m);
							r7.Member = "柱";
							r7.Parts = "巾止筋";
							r7.Floor = drSecColumn.Floor;
							r7.Code = drSecColumn.Name;
							r7.Location = location;
							Rebar r8 = rebar.Find(delegate(Rebar r)
							{
								return
									r.Floor == floor &&
									r.Parts == "巾止筋" &&
									r.Location == location &&
									r.Length == length;
							});
							if (r8 != null) r8.N += m; else rebar.Add(r7);
						}
						#endregion
					}
				}
				return rebar;
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message);
			}
		}

		/// <summary>
		/// 梁の鉄筋情報を取得する
		/// </summary>
		/// <returns></returns>
		private List<Rebar> GetBeamBar()
		{
			// Beams produce main bars plus START-end stirrups, core ties and spacing bars. They
			// are merged by floor, part, location and length the same way as columns.
			try
			{
				List<Rebar> rebar = new List<Rebar>();
				for (int i = 0; i < m_Dp.Lines.Count; i++)
				{
					if (m_Dp.Lines[i].Layer.IndexOf("Beam_") == -1) continue;	// 梁ではない

					#region 座標
					LineObject lo = m_Dp.Lines[i];
					float sx = lo.Sx;
					float sy = lo.Sy;
					float sz = 0;
					float ex = lo.Ex;
					float ey = lo.Ey;
					float ez = 0;
					if (lo.Info.ContainsKey("SX"))
					{
						sx = Convert.ToSingle(lo.Info["SX"]);
						sy = Convert.ToSingle(lo.Info["SY"]);
						sz = Convert.ToSingle(lo.Info["SZ"]);
						ex = Convert.ToSingle(lo.Info["EX"]);
						ey = Convert.ToSingle(lo.Info["EY"]);
						ez = Convert.ToSingle(lo.Info["EZ"]);
					}
					#endregion

					// 梁部材情報を取得する
					SecBeam drSecBeam = m_Rcd.GetSecBeam(lo);
					if (drSecBeam != null)
					{
						// The floor for the merge key comes from the layer name, while stirrup and
						// tie rows store drSecBeam.Floor.
						string floor = lo.Layer.Replace("Beam_", "");
						float length0 = lo.GetLength();

						// 配置を取得する
						string szLocation = Rcd.GetLineLocation(m_Dp, lo, false);
						string[] split = szLocation.Split('－');
						if (split.Length == 2)
						{
							string szXL = Rcd.OmitBaseLineName(split[0]);
							string[] split2 = split[1].Split('～');
							if (split2.Length == 2)
							{
								string szBottomYL = Rcd.OmitBaseLineName(split2[0]);
								string szTopYL = Rcd.OmitBaseLineName(split2[1]);
								szLocation = szXL + "－" + szBottomYL + "～" + szTopYL;
							}
						}

						#region 主筋① 端部
						// 主筋の取得
						List<Line3D[]> li0 = drSecBeam.GetLinearBar3D(lo);

						// Main-bar chains are taken as a whole, rounded with Rcd.CeilingValue and
						// merged one bar at a time, so N counts equal bars in this beam and in
						// earlier beams with the same key.
						for (int j = 0; j < li0.Count; j++)
						{
							string parts = li0[j][0].Tag;
							string szBar = li0[j][0].Info1;
							string strength = li0[j][0].Info2;

							// 鉄筋の長さを取得する
							float barlength = m_Rcd.GetBarLength(li0[j], false);

							// 50mm単位に切上げる
							barlength = Rcd.CeilingValue(barlength, -1);

							// 配筋情報を保持する
							Rebar r = new Rebar(drSecBeam.Id, szBar, strength, barlength, 1);
							r.Member = "梁";
							r.Parts = parts;
							r.Floor = floor;
							r.Code = drSecBeam.Name;
							r.Location = szLocation;
							Rebar rr = rebar.Find(delegate(Rebar rr1)
							{
								return
									rr1.Floor == floor &&
									rr1.Parts == parts &&
									rr1.Location == szLocation &&
									rr1.Length == barlength;
							});
							if (rr != null) rr.N ++; else rebar.Add(r);
						}
						#endregion

						#region 始端部 肋筋
						// Only the START end's stirrup data is read. Its count covers the whole
						// beam up to the bar end point.
						Rebar s1 = drSecBeam.GetStirrupBar("START");
						string stp1_szBar = s1.Bar;
						string stp1_szStrength = s1.Strength;
						float stp1_bar_diam = Rcd.GetBarDiameter(stp1_szBar, true, false);
						float stp1_bend_r = Rcd.GetBarBendR(stp1_szBar, stp1_szStrength);
						float stp1_szPitch = drSecBeam.GetStirrupPitch("START");

						LineObject lo2 = new LineObject(lo.Bottom, new PointF(lo.Bottom.X, lo.Bottom.Y + length0));
						int m = 0;

						float stp1_start = 50;
						if (lo.Info.ContainsKey("StirrupStart")) stp1_start = Convert.ToSingle(lo.Info["StirrupStart"]);
						float fLevel = lo2.Bottom.Y + stp1_start;
						// The count runs from StirrupStart (default 50 mm) to GetBarEndPoint(lo),
						// capped at the line's length.
						float endpoint = lo2.Bottom.Y + drSecBeam.GetBarEndPoint(lo);
						if (endpoint > lo2.Top.Y) endpoint = lo2.Top.Y;
						// For example, start 50, pitch 200 and end point 6000 give levels 50, 250,
						// …, 5850, so m = 30. A zero pitch gives m = 0 but still adds or matches a
						// row.
						while (fLevel < endpoint)
						{
							if (stp1_szPitch == 0) break;
							m ++;
							fLevel += stp1_szPitch;
						}
						float length = drSecBeam.GetStirrupLength("START");
						Rebar r2 = new Rebar(drSecBeam.Id, stp1_szBar, stp1_szStrength, length, m);
						r2.Member = "梁";
						r2.Parts = "肋筋";
						r2.Floor = drSecBeam.Floor;
						r2.Code = drSecBeam.Name;
						r2.Location = szLocation;
						Rebar rr2 = rebar.Find(delegate(Rebar rr1)
						{
							return
								rr1.Floor == floor &&
								rr1.Parts == "肋筋" &&
								rr1.Location == szLocation &&
								rr1.Length == length;
						});
						if (rr2 != null) rr2.N += m; else rebar.Add(r2);
						#endregion

						#region 始端部 中子筋
						// Core ties start one stirrup diameter higher and use the stirrup pitch,
						// so their count can be one lower than m.
						if (drSecBeam.GetNofCoreBar("START") > 0)
						{
							int n = 0;
							fLevel = lo2.Bottom.Y + stp1_start + stp1_bar_diam;
							while (fLevel < endpoint)
							{
								if (stp1_szPitch == 0) break;
								n ++;
								fLevel += stp1_szPitch;
							}
							length = drSecBeam.GetCoreLength("START");
							Rebar r3 = new Rebar(drSecBeam.Id, stp1_szBar, stp1_szStrength, length, n);
							r3.Member = "梁";
							r3.Parts = "中子筋";
							r3.Floor = drSecBeam.Floor;
							r3.Code = drSecBeam.Name;
							r3.Location = szLocation;
							Rebar rr3 = rebar.Find(delegate(Rebar rr1)
							{
								return
									rr1.Floor == floor &&
									rr1.Parts == "中子筋" &&
									rr1.Location == szLocation &&
									rr1.Length == length;
							});
							if (rr3 != null) rr3.N += n; else rebar.Add(r3);
						}
						#endregion

						#region 始端部 巾止筋
						// Spacing bars start one stirrup diameter lower and use their own pitch;
						// their length comes from GetSpacingLength("START").
						if (drSecBeam.GetNofSpacingBar("START") > 0)
						{
							// 巾止筋を取得する
							Rebar s4 = drSecBeam.GetSpacingBar("START");
							string stp2_szBar = s4.Bar;
							string stp2_szStrength = s4.Strength;
							string stp2_szShape = drSecBeam.GetSpacingShape("START");
							float stp2_szPitch = drSecBeam.GetSpacingPitch("START");
							int n = 0;
							fLevel = lo2.Bottom.Y + stp1_start - stp1_bar_diam;
							while (fLevel < endpoint)
							{
								if (stp2_szPitch == 0) break;
								n ++;
								fLevel += stp2_szPitch;
							}

							// 副帯筋の長さを取得する
							length = drSecBeam.GetSpacingLength("START");

							// 配筋情報を取得する
							Rebar r4 = new Rebar(drSecBeam.Id, stp2_szBar, stp2_szStrength, length, n);
							r4.Member = "梁";
							r4.Parts = "巾止筋";
							r4.Floor = drSecBeam.Floor;
							r4.Code = drSecBeam.Name;
							r4.Location = szLocation;
							Rebar rr4 = rebar.Find(delegate(Rebar rr1)
							{
								return
									rr1.Floor == floor &&
									rr1.Parts == "巾止筋" &&
									rr1.Location == szLocation &&
									rr1.Length == length;
							});
							if (rr4 != null) rr4.N += n; else rebar.Add(r4);
						}
						#endregion
					}
				}
				return rebar;
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message);
			}
		}

		/// <summary>
		/// 壁の鉄筋情報を取得する
		/// </summary>
		/// <returns></returns>
		private List<Rebar> GetWallBar()
		{
			// Each wall contributes vertical and horizontal bars, whose part names are rewritten
			// by face, and opening reinforcement. All of them are merged by floor, part, location
			// and length.
			try
			{
				List<Rebar> rebar = new List<Rebar>();
				for (int i = 0; i < m_Dp.Lines.Count; i++)
				{
					if (m_Dp.Lines[i].Layer.IndexOf("Wall_") == -1) continue;	// 壁ではない

					#region 座標
					LineObject lo = m_Dp.Lines[i];
					float x0 = Convert.ToSingle(lo.Info["X0"]);
					float y0 = Convert.ToSingle(lo.Info["Y0"]);
					float z0 = Convert.ToSingle(lo.Info["Z0"]);
					float x1 = Convert.ToSingle(lo.Info["X1"]);
					float y1 = Convert.ToSingle(lo.Info["Y1"]);
					float z1 = Convert.ToSingle(lo.Info["Z1"]);
					float x2 = Convert.ToSingle(lo.Info["X2"]);
					float y2 = Convert.ToSingle(lo.Info["Y2"]);
					float z2 = Convert.ToSingle(lo.Info["Z2"]);
					float x3 = Convert.ToSingle(lo.Info["X3"]);
					float y3 = Convert.ToSingle(lo.Info["Y3"]);
					float z3 = Convert.ToSingle(lo.Info["Z3"]);
					Point3D[] p = new Point3D[4];
					p[0] = new Point3D(x0, y0, z0);
					p[1] = new Point3D(x1, y1, z1);
					p[2] = new Point3D(x2, y2, z2);
					p[3] = new Point3D(x3, y3, z3);
					#endregion

					// 壁部材情報を取得する
					SecWall drSecWall = m_Rcd.GetSecWall(lo);
					if (drSecWall != null)
					{
						// 配置を取得する
						string szLocation = Rcd.GetLineLocation(m_Dp, lo, false);
						string[] split = szLocation.Split('－');
						if (split.Length == 2)
						{
							string szXL = Rcd.OmitBaseLineName(split[0]);
							string[] split2 = split[1].Split('～');
							if (split2.Length == 2)
							{
								string szBottomYL = Rcd.OmitBaseLineName(split2[0]);
								string szTopYL = Rcd.OmitBaseLineName(split2[1]);
								szLocation = szXL + "－" + szBottomYL + "～" + szTopYL;
							}
						}

						// The floor key is the layer name with "Wall_" removed, unlike the
						// concrete row, which uses Info["Floor"].
						string floor = lo.Layer.Replace("Wall_", "");

						float length = lo.GetLength();
						float height = z3 - z0;

						// 基点を求める
						PointF base_point = new PointF(50.0f, 50.0f);
						// BasePoint is read as "x,y" and passed to the bar layout; without it both
						// offsets are 50.
						if (lo.Info.ContainsKey("BasePoint"))
						{
							string[] split3 = lo.Info["BasePoint"].ToString().Split(',');
							base_point = new PointF(Convert.ToSingle(split3[0]), Convert.ToSingle(split3[1]));
						}

						#region 縦方向の鉄筋
						List<Line3D[]> li1 = drSecWall.GetVerticalBar3D(lo, base_point, lo.LeftTopMarker);
						for (int j = 0; j < li1.Count; j++)
						{
							string szBar = li1[j][0].Info1;
							string strength = li1[j][0].Info2;
							string parts = li1[j][0].Tag;
							// Single-layer walls rename only "外" to "ﾀﾃ筋". Double-layer walls map
							// "外" and "内" to the (外) and (内) names. Other tags pass through, and
							// GetPartsOrder still ranks any name containing ﾀﾃ筋 as "07".
							if (drSecWall.IsSingle)
							{
								if (parts == "外") parts = "ﾀﾃ筋";
							}
							else
							{
								if (parts == "外") parts = "ﾀﾃ筋(外)";
								else if (parts == "内") parts = "ﾀﾃ筋(内)";
							}

							// 鉄筋の長さを取得する
							float barlength = m_Rcd.GetBarLength(li1[j], false);

							// 50mm単位に切り上げる
							barlength = Rcd.CeilingValue(barlength, -1);

							// 配筋情報を保持する
							Rebar r = new Rebar(drSecWall.Id, szBar, strength, barlength, 1);
							r.Member = "壁";
							r.Parts = parts;
							r.Floor = floor;
							r.Code = drSecWall.Name;
							r.Location = szLocation;
							Rebar r2 = rebar.Find(delegate(Rebar r1)
							{
								return
									r1.Floor == floor &&
									r1.Parts == parts &&
									r1.Location == szLocation &&
									r1.Length == barlength;
							});
							if (r2 != null) r2.N ++; else rebar.Add(r);
						}
						#endregion

						#region 横方向の鉄筋
						List<Line3D[]> li3 = drSecWall.GetHorizontalBar3D(lo, base_point, lo.LeftTopMarker);
						for (int j = 0; j < li3.Count; j++)
						{
							string szBar = li3[j][0].Info1;
							string strength = li3[j][0].Info2;
							string parts = li3[j][0].Tag;
							// The same renaming is applied with ﾖｺ筋, which GetPartsOrder ranks as
							// "08".
							if (drSecWall.IsSingle)
							{
								if (parts == "外") parts = "ﾖｺ筋";
							}
							else
							{
								if (parts == "外") parts = "ﾖｺ筋(外)";
								else if (parts == "内") parts = "ﾖｺ筋(内)";
							}

							// 鉄筋の長さを取得する
							float barlength = m_Rcd.GetBarLength(li3[j], false);

							// 50mm単位に切り上げる
							barlength = Rcd.CeilingValue(barlength, -1);

							// 配筋情報を追加する
							Rebar r = new Rebar(drSecWall.Id, szBar, strength, barlength, 1);
							r.Member = "壁";
							r.Parts = parts;
							r.Floor = floor;
							r.Code = drSecWall.Name;
							r.Location = szLocation;
							Rebar r2 = rebar.Find(delegate(Rebar r1)
							{
								return
									r1.Floor == floor &&
									r1.Parts == parts &&
									r1.Location == szLocation &&
									r1.Length == barlength;
							});
							if (r2 != null) r2.N ++; else rebar.Add(r);
						}
						#endregion

						#region 開口補強筋
						// Opening reinforcement comes as single Line3D segments. Their length is
						// taken straight from the segment and is not rounded up the way the other
						// bars are.
						List<Line3D> li4 = drSecWall.GetOpenBar3D(lo);
						for (int j = 0; j < li4.Count; j++)
						{
							// 長さを取得する
							Line3D l = li4[j];
							string szBar = l.Info1;
							string szStrength = l.Info2;
							float barlength = l.GetLength();
							string parts = l.Tag;

							// 配筋情報を保持する
							Rebar r = new Rebar(drSecWall.Id, szBar, szStrength, barlength, 1);
							r.Member = "壁";
							r.Parts = parts;
							r.Floor = floor;
							r.Code = drSecWall.Name;
							r.Location = szLocation;
							Rebar r2 = rebar.Find(delegate(Rebar r1)
							{
								return
									r1.Floor == floor &&
									r1.Parts == parts &&
									r1.Location == szLocation &&
									r1.Length == barlength;
							});
							if (r2 != null) r2.N ++; else rebar.Add(r);
						}
						#endregion
					}
				}
				return rebar;
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message);
			}
		}

		/// <summary>
		/// スラブの鉄筋情報を取得する
		/// </summary>
		/// <returns></returns>
		private List<Rebar> GetSlabBar()
		{
			// Each slab produces X- and Y-direction bars. Their part names come from the section's
			// layer layout, and they are merged by floor, part, location and length.
			try
			{
				List<Rebar> rebar = new List<Rebar>();
				for (int i = 0; i < m_Dp.Polygons.Count; i++)
				{
					if (m_Dp.Polygons[i].Layer.IndexOf("Slab_") == -1) continue;	// スラブではない

					#region 座標
					PolygonObject po = m_Dp.Polygons[i];
					float fLevel = Convert.ToSingle(po.Info["Level"]);
					Point3D[] p = new Point3D[po.Points.Length];
					for (int j = 0; j < p.Length; j++)
					{
						p[j] = new Point3D(po.Points[j].X, po.Points[j].Y, fLevel);
					}
					#endregion

					// スラブ部材情報を取得する
					SecSlab drSecSlab = m_Rcd.GetSecSlab(po);
					if (drSecSlab != null)
					{
						// Floor is read only for slabs with a section, but Level above is read for
						// every slab polygon.
						string floor = po.Info["Floor"].ToString();

						// 配置を取得する
						string szLocation = Rcd.GetPolygonLocation(m_Dp, po).Replace("間", "");
						string[] split = szLocation.Split(',');
						if (split.Length == 2)
						{
							string[] split2 = split[0].Split('～');
							string[] split3 = split[1].Split('～');
							if (split2.Length == 2 && split3.Length == 2)
							{
								string szXL1 = Rcd.OmitBaseLineName(split2[0]);
								string szXL2 = Rcd.OmitBaseLineName(split2[1]);
								string szYL1 = Rcd.OmitBaseLineName(split3[0]);
								string szYL2 = Rcd.OmitBaseLineName(split3[1]);
								szLocation = szXL1 + "～" + szXL2 + "間," + szYL1 + "～" + szYL2;
							}
						}

						#region 主筋（Ｘ方向）
						// X-direction bars come from GetHorizontalBar3D and are named ﾖｺ筋.
						List<Line3D[]> li2 = drSecSlab.GetHorizontalBar3D(m_Rcd, m_Dp, po);
						for (int j = 0; j < li2.Count; j++)
						{
							string szBar = li2[j][0].Info1;
							string szStrength = li2[j][0].Info2;
							string parts = li2[j][0].Tag;
							// A single-layer slab names every X bar "ﾖｺ筋" whatever its tag. A
							// double-layer slab maps the top and bottom tags to (上) and (下), and
							// other tags pass through unchanged.
							if (drSecSlab.IsSingle)
							{
								parts = "ﾖｺ筋";
							}
							else
							{
								if (parts == "上端筋") parts = "ﾖｺ筋(上)";
								else if (parts == "下端筋") parts = "ﾖｺ筋(下)";
							}

							// 鉄筋の長さを取得する
							float barlength = m_Rcd.GetBarLength(li2[j], false);

							// 50mm単位に切り上げる
							barlength = Rcd.CeilingValue(barlength, -1);

							// 配筋情報を保持する
							Rebar r = new Rebar(drSecSlab.Id, szBar, szStrength, barlength, 1);
							r.Member = "ｽﾗﾌﾞ";
							r.Parts = parts;
							r.Floor = floor;
							r.Code = drSecSlab.Name;
							r.Location = szLocation;
							Rebar r2 = rebar.Find(delegate(Rebar r1)
							{
								return
									r1.Floor == floor &&
									r1.Parts == parts &&
									r1.Location == szLocation &&
									r1.Length == barlength;
							});
							if (r2 != null) r2.N ++; else rebar.Add(r);
						}
						#endregion

						#region 主筋（Ｙ方向）
						List<Line3D[]> li3 = drSecSlab.GetVerticalBar3D(m_Rcd, m_Dp, po);
						for (int j = 0; j < li3.Count; j++)
						{
							string szBar = li3[j][0].Info1;
							string strength = li3[j][0].Info2;
							string parts = li3[j][0].Tag;
							// The Y direction follows the same rule, using ﾀﾃ筋.
							if (drSecSlab.IsSingle)
								parts = "ﾀﾃ筋";
							else
							{
								if (parts == "上端筋") parts = "ﾀﾃ筋(上)";
								else if (parts == "下端筋") parts = "ﾀﾃ筋(下)";
							}

							// 鉄筋の長さを取得する
							float barlength = m_Rcd.GetBarLength(li3[j], false);

							// 50mm単位に切り上げる
							barlength = Rcd.CeilingValue(barlength, -1);

							// 配筋情報を保持する
							Rebar r = new Rebar(drSecSlab.Id, szBar, strength, barlength, 1);
							r.Member = "ｽﾗﾌﾞ";
							r.Parts = parts;
							r.Floor = floor;
							r.Code = drSecSlab.Name;
							r.Location = szLocation;
							Rebar r2 = rebar.Find(delegate(Rebar r1)
							{
								return
									r1.Floor == floor &&
									r1.Parts == parts &&
									r1.Location == szLocation &&
									r1.Length == barlength;
							});
							if (r2 != null) r2.N ++; else rebar.Add(r);
						}
						#endregion
					}
				}
				return rebar;
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message);
			}
		}

		/// <summary>
		/// 基礎の鉄筋情報を取得する
		/// </summary>
		/// <returns></returns>
		private List<Rebar> GetFootingBar()
		{
			// Footing bars come from one GetBar3D list. Every row is on floor "1", so the merge
			// does not compare Floor.
			try
			{
				List<Rebar> rebar = new List<Rebar>();
				for (int i = 0; i < m_Dp.Polygons.Count; i++)
				{
					if (m_Dp.Polygons[i].Layer.IndexOf("Footing") == -1) continue;	// 基礎ではない

					PolygonObject po = m_Dp.Polygons[i];

					// 基礎部材情報を取得する
					SecFooting drSecFooting = m_Rcd.GetSecFooting(po);
					if (drSecFooting != null)
					{
						// 配置を取得する
						PointObject p = new PointObject(po.Center);
						string szLocation = Rcd.GetPointLocation(m_Dp, p, false);
						string[] split = szLocation.Split(',');
						if (split.Length == 2)
						{
							string szXL = Rcd.OmitBaseLineName(split[0]);
							string szYL = Rcd.OmitBaseLineName(split[1]);
							szLocation = szXL + "," + szYL;
						}

						#region 座標
						float fLevel = Convert.ToSingle(po.Info["BottomLevel"]);
						#endregion

						// 縦横方向の鉄筋
						List<Line3D[]> li1 = drSecFooting.GetBar3D(po);
						for (int j = 0; j < li1.Count; j++)
						{
							string parts = li1[j][0].Tag;
							string szBar = li1[j][0].Info1;
							string szStrength = li1[j][0].Info2;

							// 主筋の長さを取得する
							float barlength = m_Rcd.GetBarLength(li1[j], false);

							// 50mm単位に切り上げる
							barlength = Rcd.CeilingValue(barlength, -1);

							// 配筋情報を保持する
							Rebar r = new Rebar(drSecFooting.Id, szBar, szStrength, barlength, 1);
							r.Member = "基礎";
							r.Parts = parts;
							r.Floor = "1";
							r.Code = drSecFooting.Name;
							r.Location = szLocation;
							// Two footings with the same location text, part and rounded length
							// are merged into one row, even if they are different footings.
							Rebar r2 = rebar.Find(delegate(Rebar r3)
							{
								return
									r3.Parts == parts &&
									r3.Location == szLocation &&
									r3.Length == barlength;
							});
							if (r2 != null) r2.N ++; else rebar.Add(r);
						}
					}
				}
				return rebar;
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message);
			}
		}
		#endregion

		#region メニューイベント以外のメソッド
		/// <summary>
		/// テーブルを表示する
		/// </summary>
		private void ShowTable()
		{
			// Rebuilds the grid from m_Table for the current combo text. Redraw is turned off and
			// turned back on in finally, so a failure cannot leave the grid frozen.
			try
			{
				// 再描画を禁止にする
				fg.Redraw = false;

				// 対象となるデータを取得する
				string filter = "Type = '" + tcbItem.Text.Replace("'", "''") + "'";	//フィルター条件
                // The string sort on Order gives the floor, member, code, location (and for rebar,
                // part and bar) order described in AddRecord.
                string sort = "Order";								//ソート条件
				// Quotes in the combo text are doubled so the filter expression stays valid. Only
				// current rows whose Type equals the combo text are shown, so an unknown text
				// gives an empty grid.
				DataView dv = new DataView(m_Table, filter, sort, DataViewRowState.CurrentRows);

				//ゴーストレコードの表示や編集、メモ入力などを許可しない
				fg.DataSource = dv;
				fg.ShowCursor = false;								//カーソルを表示しない
				fg.ShowErrors = false;								//エラー行のマークなし
				fg.HighLight = HighLightEnum.WithFocus;
				fg.AllowAddNew = false;
				fg.AllowEditing = false;
				fg.AllowDelete = false;
				fg.AllowSorting = AllowSortingEnum.None;

				// 部分合計
				fg.Subtotal(AggregateEnum.Clear);
				// Old totals are cleared first, otherwise switching the combo would stack extra
				// total rows.
				fg.SubtotalPosition = SubtotalPositionEnum.AboveData;
				// The total rows group on column 1 (Type), which holds a single value after the
				// filter, so one 合計 row above the data sums columns 13 (weight) and 14 (volume)
				// for the whole view.
				fg.Subtotal(AggregateEnum.Sum, 0, 1, 1, 13, "合計");	// 重量
				fg.Subtotal(AggregateEnum.Sum, 0, 1, 1, 14, "合計");	// 材積

				//1行目を固定する
				fg.Rows.Frozen = 1;

				//1行目にフィールド名を設定する
				fg[0, 1] = "区分";
				// Headers are written after binding and totals, so they replace the bound field
				// names in row 0.
				fg[0, 2] = "階";
				fg[0, 3] = "部材";
				fg[0, 4] = "符号";
				fg[0, 5] = "配置";
				fg[0, 6] = "種別";
				fg[0, 7] = "鉄筋径";

				// FC or 鋼種
				if (tcbItem.Text == "ｺﾝｸﾘｰﾄ")
					fg[0, 8] = "FC";
				else
					fg[0, 8] = "鋼種";
				// Column 8 headers differ by summary because Strength holds Fc for concrete and
				// the steel grade for rebar.
				fg[0, 9] = "単重";
				fg[0, 10] = "単積";
				fg[0, 11] = "長さ";
				fg[0, 12] = "数量";
				fg[0, 13] = "重量計";
				fg[0, 14] = "材積計";
				fg[0, 15] = "表示順";

				// 文字の配置を設定する
				for (int i = 1; i < fg.Cols.Count; i++)
				{
					// Column 0, the row-header column, is skipped; every data column is centered,
					// then columns 5, 13 and 14 are realigned below.
					fg.Cols[i].TextAlignFixed = TextAlignEnum.CenterCenter;
					fg.Cols[i].TextAlign = TextAlignEnum.CenterCenter;
				}
				fg.Cols[5].TextAlign = TextAlignEnum.LeftCenter;
				fg.Cols[13].TextAlign = TextAlignEnum.RightCenter;
				fg.Cols[14].TextAlign = TextAlignEnum.RightCenter;

				// 数値の表示形式
				if (tcbItem.Text == "ｺﾝｸﾘｰﾄ")
				{
					// Rebar unit values are far smaller (per-metre weight and m²/m area), so they
					// get more decimal places than the concrete values.
					fg.Cols[9].Format = "0.0";
					fg.Cols[10].Format = "0.000";
					fg.Cols[14].Format = "0.000";
				}
				else
				{
					fg.Cols[9].Format = "0.000";
					fg.Cols[10].Format = "0.00000";
					fg.Cols[14].Format = "0.00000";
				}
				fg.Cols[11].Format = "0.000";
				fg.Cols[13].Format = "0.0";

				//列幅を調整する
				fg.Cols[0].Width = 20;
				// Type (column 1) is hidden because the filter already fixes it, and Order (column
				// 15) is hidden because it only serves the sort.
				fg.Cols[1].Visible = false;
				fg.Cols[2].Width = 50;
				fg.Cols[3].Width = 50;
				fg.Cols[4].Width = 50;
				fg.Cols[5].Width = 150;
				fg.Cols[6].Width = 90;
				fg.Cols[7].Width = 50;
				fg.Cols[8].Width = 50;
				fg.Cols[9].Width = 60;
				fg.Cols[10].Width = 60;
				fg.Cols[11].Width = 50;
				fg.Cols[12].Width = 50;
				fg.Cols[13].Width = 60;
				fg.Cols[14].Width = 60;
				fg.Cols[15].Visible = false;

				// 行の高さを設定する
				fg.Rows.DefaultSize = 20;
			}
			catch(Exception ex)
			{
				// The method name is appended so the message box shows where the failure occurred.
				throw new ApplicationException(ex.Message + "(" + this.Name + ".ShowTable)");
			}
			finally
			{
				// 再描画を開始する
				fg.Redraw = true;
			}
		}

		/// <summary>
		/// 部材の並びを取得する
		/// </summary>
		/// <param name="member"></param>
		/// <returns></returns>
		private string GetMemberOrder(string member)
		{
			// Returns a two-digit key so that members sort as columns, beams, walls, slabs,
			// footings; any other name gets "99" and sorts last.
			if (member == "柱") return "01";
			else if (member == "梁") return "02";
			else if (member == "壁") return "03";
			else if (member == "ｽﾗﾌﾞ") return "04";
			else if (member == "基礎") return "05";
			else return "99";
		}

		/// <summary>
		/// 部位の並びを取得する
		/// </summary>
		/// <param name="parts"></param>
		/// <returns></returns>
		private string GetPartsOrder(string parts)
		{
			// Exact part names are tested first. Any name that merely contains ﾀﾃ筋 or ﾖｺ筋, such as
			// "ﾀﾃ筋(外)", then gets "07" or "08", and everything else, including opening bar tags,
			// gets "99".
			if (parts == "主筋") return "01";
			else if (parts == "帯筋") return "02";
			else if (parts == "肋筋") return "03";
			else if (parts == "中子筋") return "04";
			else if (parts == "腹筋") return "05";
			else if (parts == "巾止筋") return "06";
			else if (parts.IndexOf("ﾀﾃ筋") != -1) return "07";
			else if (parts.IndexOf("ﾖｺ筋") != -1) return "08";
			else return "99";
		}

		/// <summary>
		/// 符号を5文字に揃える
		/// </summary>
		/// <param name="code"></param>
		/// <returns></returns>
		private string GetCodeOrder(string code, int n = 5)
		{
			// Pads the code on the right with "0" up to n characters, so "C1" becomes "C1000". A
			// code already n or more characters long is returned unchanged, and a null code throws
			// when Length is read.
			string sz = code;
			int r = n - code.Length;
			for (int i = 0; i < r; i++)
			{
				sz += "0";
			}
			return sz;
		}
		#endregion
	}
}
