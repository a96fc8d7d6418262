/*
 * Shows the reinforcement sections of one structural part at a time (column, beam, wall, slab or
 * footing) in a list grid, a detail grid and up to three section drawings, and opens that part's
 * section editor to add or edit a section. Choosing a part rebuilds both tables from the shared
 * Rcd data. It then binds the detail grid before the list and calls fg_RowColChange, which filters
 * the details to the selected Id and redraws the panels. Each editor receives this form as
 * FormSectionList. Deleting a section removes it from Rcd and from both tables, then repaints the
 * plan panel.
 */
using SYRALIO;
using System;
using System.Data;
using System.Windows.Forms;

namespace RcDesigner
{
	/// <summary>
	/// 断面リスト(部位ごとの断面一覧・明細・断面図)
	/// </summary>
	public partial class frmSectionList : Form
	{
		#region コントロール
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private StatusStrip sts;
		private ToolStripStatusLabel sl;
		private ContextMenuStrip ctm;
		private ToolStripMenuItem ctmSelectAll;
		private ToolStripMenuItem ctmCopy;
		private MenuStrip mnu;
		private ToolStripMenuItem mnuFile;
		private ToolStripMenuItem mnuClose;
		private ToolStripMenuItem 編集EToolStripMenuItem;
		private ToolStripMenuItem mnuSelectAll;
		private ToolStripMenuItem mnuCopy;
		private ToolStripComboBox tcbPart;
		private SplitContainer spl;
		private Button btnAdd;
		private Button btnEdit;
		private Button btnDelete;
		private Label lblDetail;
		private Label lblList;
		private FlexGridEx fg;
		private FlexGridEx fgChild;
		private DrawingPanel dp1;
		private DrawingPanel dp2;
		private DrawingPanel dp3;
		#endregion

		#region 変数
		/// <summary>
		/// Rcd data shared with the plan view and with every editor opened from here; deletions
		/// change its section lists directly.
		/// </summary>
		private Rcd m_Rcd = null;
		/// <summary>
		/// Plan panel of the main window; it is passed on to each editor and repainted after a
		/// delete.
		/// </summary>
		private DrawingPanel m_Dp = null;
		/// <summary>
		/// CreateTable replaces both tables whenever the part changes, so Table and ChildTable
		/// return the current part's tables.
		/// </summary>
		private DataTable m_Table = null;		// 断面一覧
		private DataTable m_ChildTable = null;	// 断面明細
		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="rcd">配筋データ</param>
		/// <param name="dp">平面図</param>
		/// <param name="frm">メイン画面</param>
		public frmSectionList(Rcd rcd, DrawingPanel dp, frmDesigner frm)
		{
			InitializeComponent();
			m_Rcd = rcd;
			m_Dp = dp;
		}
		#endregion

		#region プロパティ
		/// <summary>
		/// 断面一覧のテーブル(断面編集画面が更新する)
		/// </summary>
		public DataTable Table
		{
			get { return m_Table; }
		}

		/// <summary>
		/// 断面明細のテーブル(断面編集画面が更新する)
		/// </summary>
		public DataTable ChildTable
		{
			get { return m_ChildTable; }
		}
		#endregion

		#region イベント
		/// <summary>
		/// 読込時：ハンドラを付け、柱の一覧を表示する
		/// </summary>
		private void frmSectionList_Load(object sender, EventArgs e)
		{
			try
			{
				AddHandler();
				// AddHandler runs first, so if this assignment changes the index it raises
				// tcbPart_SelectedIndexChanged and fills the grids with the first part.
				tcbPart.SelectedIndex = 0;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// 部位の選択時：その部位の一覧と明細を表示する
		/// </summary>
		private void tcbPart_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// CreateTable picks its column layouts by SelectedIndex, so the combo items must
				// stay in the order column, beam, wall, slab, footing.
				CreateTable(tcbPart.SelectedIndex);
				// 明細を先に連結する(一覧の連結で行が変わり、明細を絞り込むため)
				ShowChild(tcbPart.Text);
				// Any text other than the first four names falls through to the footing display.
				if (tcbPart.Text == "柱") ShowColumn();
				else if (tcbPart.Text == "梁") ShowBeam();
				else if (tcbPart.Text == "壁") ShowWall();
				else if (tcbPart.Text == "スラブ") ShowSlab();
				else ShowFooting();
				// Called explicitly so the detail filter and the drawings match the current row
				// even when binding raised no row change.
				fg_RowColChange(fg, EventArgs.Empty);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// 一覧の行の変更時(断面編集画面の更新後にも呼ばれる)：明細を絞り込み、断面図を描く
		/// </summary>
		public void fg_RowColChange(object sender, EventArgs e)
		{
			try
			{
				// Returns early while either grid is still unbound, so a row change raised during
				// binding does nothing.
				DataView dv = fgChild.DataSource as DataView;
				if (dv == null || fg.DataSource == null) return;
				int row = fg.Row;
				string id = "0";
				// With no data row selected, the filter becomes Id = 0, which hides every detail
				// row unless some section has Id 0.
				if (row >= fg.Rows.Fixed) id = fg[row, "Id"].ToString();
				dv.RowFilter = "Id = " + id;

				dp1.ClearAll(false);
				dp2.ClearAll(false);
				dp3.ClearAll(false);
				if (row >= fg.Rows.Fixed)
				{
					if (tcbPart.Text == "柱")
					{
						DrawColumnSection(dp1, true);
						// The number of detail rows tells the column's positions: one row is 全断面,
						// while two rows are 柱頭 and 柱脚, so only then is the top drawn in the
						// second panel.
						if (dv.Count > 1) DrawColumnSection(dp2, false);
					}
					else if (tcbPart.Text == "梁")
					{
						// Beams have one, two or three detail rows. With two (始端 and 終端), dp1 and
						// dp3 are drawn and dp2 stays cleared; with three, all panels are used.
						DrawBeamSection(dp1, "始端");
						if (dv.Count > 2) DrawBeamSection(dp2, "中央");
						if (dv.Count > 1) DrawBeamSection(dp3, "終端");
					}
					else if (tcbPart.Text == "壁")
					{
						DrawWallElevation();
						DrawWallSection();
					}
					else if (tcbPart.Text == "スラブ")
					{
						DrawSlabPlan();
						DrawSlabSection();
					}
					else
					{
						DrawFootingPlan();
						DrawFootingSection(true);
						DrawFootingSection(false);
					}
				}
				// All three panels are refreshed so that cleared ones also repaint empty.
				dp1.Refresh();
				dp2.Refresh();
				dp3.Refresh();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// 追加：部位の断面編集画面を新規で開く
		/// </summary>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			try
			{
				// Id 0 marks a new section, so ShowSection skips loading.
				OpenSection(0, string.Empty);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// 編集：選択した断面の編集画面を開く(柱・梁は「階|符号」で渡す)
		/// </summary>
		private void btnEdit_Click(object sender, EventArgs e)
		{
			try
			{
				int row = fg.Row;
				// Rows below Rows.Fixed are caption rows, so nothing is selected and the button
				// does nothing.
				if (row < fg.Rows.Fixed) return;
				string code = fg[row, "Name"].ToString();
				// Only the column and beam layouts have a Floor column; for example, Floor 2F and
				// Name C1 give the code 2F|C1.
				if (m_Table.Columns.Contains("Floor")) code = fg[row, "Floor"].ToString() + "|" + code;
				OpenSection(Convert.ToInt32(fg[row, "Id"]), code);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// 削除：選択した断面を配筋データと一覧から削除する
		/// </summary>
		private void btnDelete_Click(object sender, EventArgs e)
		{
			try
			{
				int row = fg.Row;
				if (row < fg.Rows.Fixed) return;
				DialogResult ret = MessageBox.Show("選択した断面を削除します。よろしいですか？", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
				if (ret == DialogResult.Cancel) return;

				int id = Convert.ToInt32(fg[row, "Id"]);
				// RemoveAll returns the number removed. OR-ing the comparison in sets the changed
				// flag only when something was removed and never clears an earlier true.
				if (tcbPart.Text == "柱") m_Rcd.ColumnChanged |= m_Rcd.SecColumns.RemoveAll(s => s.Id == id) > 0;
				else if (tcbPart.Text == "梁") m_Rcd.BeamChanged |= m_Rcd.SecBeams.RemoveAll(s => s.Id == id) > 0;
				else if (tcbPart.Text == "壁") m_Rcd.WallChanged |= m_Rcd.SecWalls.RemoveAll(s => s.Id == id) > 0;
				else if (tcbPart.Text == "スラブ") m_Rcd.SlabChanged |= m_Rcd.SecSlabs.RemoveAll(s => s.Id == id) > 0;
				else m_Rcd.FootingChanged |= m_Rcd.SecFootings.RemoveAll(s => s.Id == id) > 0;

				string filter = "Id = " + id.ToString();
				// Select returns an array, so rows can be removed while looping; the detail rows
				// go first, then the list row, and both bound views drop them.
				foreach (DataRow dr in m_ChildTable.Select(filter)) m_ChildTable.Rows.Remove(dr);
				foreach (DataRow dr in m_Table.Select(filter)) m_Table.Rows.Remove(dr);
				// Refilters the details and redraws for whichever row the list moved to after the
				// removal.
				fg_RowColChange(fg, EventArgs.Empty);
				// The plan is repainted after the section has been removed from Rcd.
				m_Dp.Refresh();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// 閉じる
		/// </summary>
		private void mnuClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// 全て選択
		/// </summary>
		private void mnuSelectAll_Click(object sender, EventArgs e)
		{
			fg.SelectAllEx();
		}

		/// <summary>
		/// コピー(選択範囲を見出し付きのテキストで)
		/// </summary>
		private void mnuCopy_Click(object sender, EventArgs e)
		{
			Clipboard.SetDataObject(fg.SetClipEx(true, ""));
		}
		#endregion

		#region メソッド
		/// <summary>
		/// ハンドラを付ける(一度だけ)
		/// </summary>
		private void AddHandler()
		{
			// Each call adds the handlers again, so a second call would run every handler twice.
			tcbPart.SelectedIndexChanged += tcbPart_SelectedIndexChanged;
			fg.RowColChange += fg_RowColChange;
			fg.ContextMenuStrip = ctm;
			btnAdd.Click += btnAdd_Click;
			btnEdit.Click += btnEdit_Click;
			btnDelete.Click += btnDelete_Click;
			mnuClose.Click += mnuClose_Click;
			mnuSelectAll.Click += mnuSelectAll_Click;
			// The context menu items share the menu bar handlers, so both act on the list grid.
			ctmSelectAll.Click += mnuSelectAll_Click;
			mnuCopy.Click += mnuCopy_Click;
			ctmCopy.Click += mnuCopy_Click;
		}

		/// <summary>
		/// 部位の断面編集画面を開く
		/// </summary>
		/// <param name="id">断面ID(0は新規)</param>
		/// <param name="code">符号(柱・梁は「階|符号」)</param>
		private void OpenSection(int id, string code)
		{
			switch (tcbPart.Text)
			{
				case "柱":
					// Each editor gets this list as FormSectionList, along with the same Rcd and
					// plan panel; the lambda captures id and code for loading.
					frmSecColumn column = new frmSecColumn(m_Rcd, m_Dp) { FormSectionList = this };
					ShowSection(column, id, () => { column.Id = id; column.Code = code; });
					break;
				case "梁":
					frmSecBeam beam = new frmSecBeam(m_Rcd, m_Dp) { FormSectionList = this };
					ShowSection(beam, id, () => { beam.Id = id; beam.Code = code; });
					break;
				case "壁":
					frmSecWall wall = new frmSecWall(m_Rcd, m_Dp) { FormSectionList = this };
					ShowSection(wall, id, () => { wall.Id = id; wall.Code = code; });
					break;
				case "スラブ":
					frmSecSlab slab = new frmSecSlab(m_Rcd, m_Dp) { FormSectionList = this };
					ShowSection(slab, id, () => { slab.Id = id; slab.Code = code; });
					break;
				// Any part text other than the first four opens the footing editor.
				default:
					frmSecFooting footing = new frmSecFooting(m_Rcd, m_Dp) { FormSectionList = this };
					ShowSection(footing, id, () => { footing.Id = id; footing.Code = code; });
					break;
			}
		}

		/// <summary>
		/// 断面編集画面を表示し、既存の断面の場合は読み込む
		/// </summary>
		private void ShowSection(Form frm, int id, Action load)
		{
			// The editor is owned by this list, opens at this list's position and is shown
			// modeless.
			frm.Owner = this;
			frm.Location = Location;
			frm.Show();
			// Id and Code are set only after Show, and only for an existing section (id > 0).
			if (id > 0) load();
		}
		#endregion
	}
}
