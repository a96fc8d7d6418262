/*
 * Lets the user bulk-edit, for one member part chosen in a combo box, either the Fc value of each
 * floor or four steel-grade columns for each bar diameter, depending on the target string given to
 * the constructor. The constructor builds the DataTable schema for that target once. Load, and
 * every later part change, clears and refills that same table from the Rcd object and rebinds it
 * to the grid through a DataView. After the form closes, the caller reads Cancel and Part, then
 * GetFc or GetStrength, which return only the checked rows as string arrays.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

using RcDesigner;
using C1.Win.FlexGrid;

namespace RcDesigner
{
	/// <summary>
	/// コンクリート強度設定ﾌｫｰﾑクラス
	/// </summary>
	/// <remarks>
	/// 使用しているコンポーネント
	/// [ErrorProvider]err [StatusStrip]sts [ToolStripStatusLabel]sl [Label]lblPart [ComboBox]cboPart
	/// [Label]lblPrompt [FlexGridEx]fg [Button]btnBulk [ComboBox]cboBulk [LinkLabel]lnkCheckOn
	/// [LinkLabel]lnkCheckOff [Button]btnOk [Button]btnCancel
	/// </remarks>
	public class frmSetFcStrength : Form
	{
		/// <summary>
		/// Supplies floors, Fc values and used bar diameters for each part; it is never null after
		/// construction.
		/// </summary>
		private Rcd m_Rcd=null;					//Rcdｸﾗｽ
		/// <summary>
		/// Compared as "FC" with ToUpper in CreateTable, cboPart_SelectedIndexChanged and
		/// btnBulk_Click, but compared exactly in Load and fg_MouseMove, so a lowercase "fc" mixes
		/// the two behaviours.
		/// </summary>
		private string	m_Target=string.Empty;	//対象(Fc or Strength)
		/// <summary>
		/// Its schema depends on the target, so it is built once here; later part changes only
		/// clear and refill its rows.
		/// </summary>
		private DataTable m_Table=null;			//FcStrength設定情報
		/// <summary>
		/// Stays true unless OK passes Check, so closing with Cancel or the window close box both
		/// report cancel to the caller.
		/// </summary>
		private bool m_Cancel=true;				//ｷｬﾝｾﾙﾌﾗｸﾞ
		private ErrorProvider err;
		private StatusStrip sts;
		private ToolStripStatusLabel sl;
		private Label lblPrompt;
		private Button btnBulk;
		private ComboBox cboPart;
		private Label lblPart;
		private SYRALIO.FlexGridEx fg;
		private LinkLabel lnkCheckOff;
		private LinkLabel lnkCheckOn;
		private Button btnCancel;
		private Button btnOk;
		private ComboBox cboBulk;

		/// <summary>
		/// ｺﾝｽﾄﾗｸﾀ
		/// </summary>
		/// <param name="rcd">Rcdｵﾌﾞｼﾞｪｸﾄ</param>
		/// <param name="target">対象(Fc or Strength)</param>
		public frmSetFcStrength(Rcd rcd,string target)
		{
			InitializeComponent();

			m_Rcd=rcd;
			m_Target=target;

			// Must follow the assignment of m_Target, because the column set is chosen from it.
			CreateTable();
		}

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// ｸﾘｰﾝｱｯﾌﾟ処理を行います。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// ﾌﾟﾛﾊﾟﾃｨ：処理方法
		/// </summary>
		public bool Cancel{get{return m_Cancel;}}

		/// <summary>
		/// ﾌﾟﾛﾊﾟﾃｨ：部材
		/// </summary>
		public string Part{get{return cboPart.Text;}}

		/// <summary>
		/// Fc奪取
		/// </summary>
		/// <returns>Fc情報配列ﾘｽﾄ</returns>
		public List<string[]> GetFc()
		{
			try
			{
				List<string[]> rows=new List<string[]>();
				for(int i=0;i<m_Table.Rows.Count;i++)
				{
					DataRow dr=m_Table.Rows[i];
					// Select defaults to true in CreateTable, so a new row counts as chosen until
					// the user unchecks it.
					bool selected=Convert.ToBoolean(dr["Select"]);
					if (selected)
					{
						string[] col=new string[2];
						col[0]=dr["Floor"].ToString();
						col[1]=dr["Fc"].ToString();
						rows.Add(col);
					}
				}
				return rows;
			}
			catch(Exception ex)
			{
				// Only the message is kept; the original exception type and stack trace are lost.
				throw new ApplicationException(ex.Message);
			}
		}

		/// <summary>
		/// 鉄筋強度奪取
		/// </summary>
		/// <returns>鉄筋強度情報配列ﾘｽﾄ</returns>
		public List<string[]> GetStrength()
		{
			try
			{
				List<string[]> rows=new List<string[]>();
				for(int i=0;i<m_Table.Rows.Count;i++)
				{
					DataRow dr=m_Table.Rows[i];
					bool selected=Convert.ToBoolean(dr["Select"]);
					if (selected)
					{
						// Column order matches the grid: [0] is the diameter, [1] to [4] are
						// Strength1 to Strength4. A cell never set by the user or by the bulk
						// button is DBNull, so ToString gives "".
						string[] col=new string[5];
						col[0]=dr["Bar"].ToString();
						col[1]=dr["Strength1"].ToString();
						col[2]=dr["Strength2"].ToString();
						col[3]=dr["Strength3"].ToString();
						col[4]=dr["Strength4"].ToString();
						rows.Add(col);
					}
				}
				return rows;
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message);
			}
		}

		#region Private Methods
		private void frmSetFcStrength_Load(object sender, System.EventArgs e)
		{
			try
			{
				// The title uses m_Target as given, so "FC" yields "…：FC一括設定".
				this.Text=Application.ProductName+"："+m_Target+"一括設定";
				if(m_Target=="FC")
					lblPrompt.Text="Fcを設定してOKﾎﾞﾀﾝをｸﾘｯｸして下さい。";
				else
					lblPrompt.Text="鋼種を設定してOKﾎﾞﾀﾝをｸﾘｯｸして下さい。";

				// Setting Text on the DropDownList combo selects the matching item "柱". The change
				// handler is not attached yet, so it is called directly on the next line to fill
				// the grid exactly once.
				cboPart.Text="柱";
				cboPart_SelectedIndexChanged(this,EventArgs.Empty);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			finally
			{
				// Handlers are attached only here, after the first fill, so the set-up above
				// cannot fire them. They are attached even when the fill fails.
				AddHandler();
			}
		}

		private void Control_MouseEnter(object sender, EventArgs e)
		{
			Control control=(Control)sender;
			// Dispatch is by control Name, so renaming a control in the designer silently drops
			// its status hint.
			switch(control.Name)
			{
				case "cboPart":
					sl.Text="部材を選択します。";
					break;
				case "btnBulk":
					sl.Text=m_Target+"を一括でｾｯﾄします。";
					break;
				case "cboBulk":
					sl.Text=m_Target+"を選択します。";
					break;
				case "lnkCheckOn":
					sl.Text="全ての適用列にﾁｪｯｸを入れます。";
					break;
				case "lnkCheckOff":
					sl.Text="全ての適用列のﾁｪｯｸをはずします。";
					break;
				case "btnOk":
					sl.Text="指定した部材に"+m_Target+"をｾｯﾄします。";
					break;
				case "btnCancel":
					sl.Text="ｷｬﾝｾﾙしてﾒﾆｭｰを閉じます。";
					break;
				default:
					sl.Text=string.Empty;
					break;
			}
		}
	
		private void Control_MouseLeave(object sender, EventArgs e)
		{
			sl.Text=string.Empty;
		}

		private void cboPart_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Each part change rebuilds the rows from Rcd, discarding any unsaved edits made
				// for the previous part.
				if(m_Target.ToUpper()=="FC")
				{
					AddFcRecord(cboPart.Text);
					ShowFcTable();
				}
				else
				{
					// The bulk combo holds FC values only, so it is disabled in strength mode,
					// where the button fills in defaults instead.
					cboBulk.Enabled=false;
					AddStrengthRecord(cboPart.Text);
					ShowStrengthTable();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}
	
		private void btnBulk_Click(object sender, EventArgs e)
		{
			try
			{
				Rcd.ClearErrIcon(err,this);
	
				if(m_Target.ToUpper()=="FC")
				{
					// The test accepts any text containing "FC" anywhere. "FC24" passes; "24" puts
					// an error icon on cboBulk and leaves the table unchanged.
					if(cboBulk.Text.IndexOf("FC")==-1)
					{
						err.SetError(cboBulk,"「FC」から始まる設計規準強度を入力して下さい。");
						return;
					}
					// Every row is overwritten, whether or not its Select box is checked.
					for(int i=0;i<m_Table.Rows.Count;i++)
					{
						DataRow dr=m_Table.Rows[i];
						dr["Fc"]=cboBulk.Text;
					}
				}
				else
				{
					for(int i=0;i<m_Table.Rows.Count;i++)
					{
						DataRow dr=m_Table.Rows[i];
						string bar=dr["Bar"].ToString();
						// Each diameter gets one default grade from Rcd, which is copied into all
						// four strength columns, including any that the grid hides for this part.
						string def=Rcd.GetDefaultBarStrength(bar);
						dr["Strength1"]=def;
						dr["Strength2"]=def;
						dr["Strength3"]=def;
						dr["Strength4"]=def;
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}

		}
	
		private void lnkCheckOn_Click(object sender, EventArgs e)
		{
			// The grid is bound to a view of m_Table, so changing the rows updates the check boxes
			// on screen.
			for(int i=0;i<m_Table.Rows.Count;i++)
			{
				DataRow dr=m_Table.Rows[i];
				dr["Select"]=true;
			}
		}
		private void lnkCheckOff_Click(object sender, EventArgs e)
		{
			for(int i=0;i<m_Table.Rows.Count;i++)
			{
				DataRow dr=m_Table.Rows[i];
				dr["Select"]=false;
			}
		}
		private void btnOk_Click(object sender, EventArgs e)
		{
			// Check clears the row error marks in m_Table with Rcd.ClearGridErr, then returns its
			// result.
			if(!Check())
			{
				MessageBox.Show("設定に不備があります。",Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
			// Cleared only on success, so the caller can tell OK apart from every other way of
			// closing.
			m_Cancel=false;
			Close();
		}
		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void fg_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(m_Target=="FC")
			{
				// Grid column 0 is the hidden fixed column, so data column n of the table is grid
				// column n+1: 1 is Floor, 2 is Fc, 3 is Select.
				switch(fg.MouseCol)
				{
					case 1:
						sl.Text="階を示します。";
						break;
					case 2:
						sl.Text="Fcを「FC**」の形式で入力します。";
						break;
					case 3:
						sl.Text=m_Target+"をｾｯﾄする階にﾁｪｯｸを入れます。";
						break;
					default:
						sl.Text=string.Empty;
						break;
				}
			}
			else
			{
				// Grid column 1 is Bar, 2 to 5 are Strength1 to Strength4, and 6 is Select.
				switch(fg.MouseCol)
				{
					case 1:
						sl.Text="使用している鉄筋径を示します。";
						break;
					case 2:
					case 3:
					case 4:
					case 5:
						sl.Text="鋼種を選択します。";
						break;
					case 6:
						sl.Text="鋼種をｾｯﾄする鉄筋径にﾁｪｯｸを入れます。";
						break;
					default:
						sl.Text=string.Empty;
						break;
				}
			}
		}
	
		private void fg_MouseLeave(object sender, EventArgs e)
		{
			sl.Text=string.Empty;
		}

		/// <summary>
		/// Handlers are wired in code rather than in the designer, so that they start only after
		/// Load has filled the grid.
		/// </summary>
		private void AddHandler()
		{
			//MouseEnter
			cboPart.MouseEnter+=new EventHandler(Control_MouseEnter);
			btnBulk.MouseEnter+=new EventHandler(Control_MouseEnter);
			cboBulk.MouseEnter+=new EventHandler(Control_MouseEnter);
			lnkCheckOn.MouseEnter+=new EventHandler(Control_MouseEnter);
			lnkCheckOff.MouseEnter+=new EventHandler(Control_MouseEnter);
			btnOk.MouseEnter+=new EventHandler(Control_MouseEnter);
			btnCancel.MouseEnter+=new EventHandler(Control_MouseEnter);

			//MouseLeave
			cboPart.MouseLeave+=new EventHandler(Control_MouseLeave);
			btnBulk.MouseLeave+=new EventHandler(Control_MouseLeave);
			cboBulk.MouseLeave+=new EventHandler(Control_MouseLeave);
			lnkCheckOn.MouseLeave+=new EventHandler(Control_MouseLeave);
			lnkCheckOff.MouseLeave+=new EventHandler(Control_MouseLeave);
			btnOk.MouseLeave+=new EventHandler(Control_MouseLeave);
			btnCancel.MouseLeave+=new EventHandler(Control_MouseLeave);

			//SelectedIndexChanged
			cboPart.SelectedIndexChanged+=new EventHandler(cboPart_SelectedIndexChanged);

			//Click
			btnBulk.Click+=new EventHandler(btnBulk_Click);
			lnkCheckOn.Click+=new EventHandler(lnkCheckOn_Click);
			lnkCheckOff.Click+=new EventHandler(lnkCheckOff_Click);
			btnOk.Click+=new EventHandler(btnOk_Click);
			btnCancel.Click+=new EventHandler(btnCancel_Click);

			//ﾌｸﾞﾘｯﾄﾞの処理
			fg.MouseMove+=new MouseEventHandler(fg_MouseMove);
			fg.MouseLeave+=new EventHandler(fg_MouseLeave);
		}

		/// <summary>
		/// DataTable作成
		/// </summary>
		private void CreateTable() 
		{
			DataColumn column=null;
			try
			{
				// Fc mode gives the columns Floor, Fc and Select. Strength mode gives Bar,
				// Strength1 to Strength4 and Select. GetFc, GetStrength and the grid column
				// indexes all depend on this order.
				m_Table=new DataTable();
				if(m_Target.ToUpper()=="FC")
				{
					//階
					column=new DataColumn("Floor",typeof(string));
					m_Table.Columns.Add(column);

					//Fc
					column=new DataColumn("Fc",typeof(string));
					m_Table.Columns.Add(column);

					//適用
					column=new DataColumn("Select",typeof(bool));
					// NewRow fills this value in, so every added row starts as checked.
					column.DefaultValue=true;
					m_Table.Columns.Add(column);
				}
				else
				{
					//鉄筋径
					column=new DataColumn("Bar",typeof(string));
					m_Table.Columns.Add(column);

					//Strength1
					column=new DataColumn("Strength1",typeof(string));
					m_Table.Columns.Add(column);

					//Strength2 
					column=new DataColumn("Strength2",typeof(string));
					m_Table.Columns.Add(column);

					//Strength3
					column=new DataColumn("Strength3",typeof(string));
					m_Table.Columns.Add(column);

					//Strength4
					column=new DataColumn("Strength4",typeof(string));
					m_Table.Columns.Add(column);

					//適用
					column=new DataColumn("Select",typeof(bool));
					column.DefaultValue=true;
					m_Table.Columns.Add(column);
					}
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message);
			}
		}

		/// <summary>
		/// FcのDataTableに作成します
		/// </summary>
		private void AddFcRecord(string part)
		{
			try
			{
				// Clearing first stops rows from piling up when the part changes.
				m_Table.Rows.Clear();

				// Floors come in descending order, so the top floor is the first grid row.
				List<string> floors=m_Rcd.GetFloorList(SortOrder.Descending);	//降順
				for(int i=0;i<floors.Count;i++)
				{
					DataRow dr=m_Table.NewRow();
					dr["Floor"]=floors[i];
					dr["Fc"]=m_Rcd.GetFc(part,floors[i]);
					m_Table.Rows.Add(dr);
				}
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message);
			}
		}

		private void AddStrengthRecord(string part)
		{
			try
			{
				// Only Bar is filled in. The strength cells stay DBNull until the user edits them
				// or presses the bulk button.
				m_Table.Rows.Clear();

				string[] bars=m_Rcd.GetUsedBars(part);
				for(int i=0;i<bars.Length;i++)
				{
					DataRow dr=m_Table.NewRow();
					dr["Bar"]=bars[i];
					m_Table.Rows.Add(dr);
				}
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message);
			}
		}

		/// <summary>
		/// Fcｸﾞﾘｯﾄﾞ表示
		/// </summary>
		private void ShowFcTable()
		{
			try
			{
				// Redraw is switched off during rebinding and restored in finally, so a failure
				// cannot leave the grid frozen.
				fg.Redraw=false;

				string filter=string.Empty;
				string sort="";
				DataView view=new DataView(m_Table,filter,sort,DataViewRowState.CurrentRows);

				fg.DataSource=view;

				//ｺﾝﾄﾛｰﾙ設定
				fg.ShowCursor=false;
				fg.ShowErrors=true;
				fg.HighLight=HighLightEnum.Always;
				fg.AllowAddNew=false;
				fg.AllowEditing=true;
				fg.AllowDelete=false;
				fg.AllowSorting=AllowSortingEnum.None;

				//列幅
				fg.Cols[0].Width=0;
				fg.Cols[1].Width=70;
				fg.Cols[2].Width=70;
				fg.Cols[3].Width=50;

				// Headers are written after binding, because binding sets the header row from the
				// column names.
				fg[0,1]="階";
				fg[0,2]="Fc";
				fg[0,3]="適用";
					
				for(int i=1;i<fg.Cols.Count;i++)
				{	
					fg.Cols[i].TextAlignFixed=TextAlignEnum.CenterCenter;
					fg.Cols[i].TextAlign=TextAlignEnum.CenterCenter;
				}

				fg.Rows.DefaultSize=20;
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message+"("+Name+".ShowFcTable)");
			}
			finally
			{
				// Restored even when an exception is rethrown above.
				fg.Redraw=true;
			}
		}

		private void ShowStrengthTable()
		{
			try
			{
				fg.Redraw=false;

				string part=cboPart.Text;
				string filter=string.Empty;
				string sort="";

				DataView view=new DataView(m_Table,filter,sort,DataViewRowState.CurrentRows);

				fg.DataSource=view;

				//ｺﾝﾄﾛｰﾙ設定
				fg.ShowCursor=false;
				fg.ShowErrors=true;
				fg.HighLight=HighLightEnum.Always;
				fg.AllowAddNew=false;
				fg.AllowEditing=true;
				fg.AllowDelete=false;
				fg.AllowSorting=AllowSortingEnum.None;

				//列幅
				fg.Cols[0].Width=0;
				fg.Cols[1].Width=60;
				fg.Cols[2].Width=60;
				fg.Cols[3].Width=60;
				fg.Cols[4].Width=60;
				fg.Cols[5].Width=60;
				fg.Cols[6].Width=50;

				// All four strength columns offer the same grade list for in-cell selection.
				fg.Cols[2].ComboList="|SD295|SD295A|SD295B|SD345|SD390|SD490";
				fg.Cols[3].ComboList="|SD295|SD295A|SD295B|SD345|SD390|SD490";
				fg.Cols[4].ComboList="|SD295|SD295A|SD295B|SD345|SD390|SD490";
				fg.Cols[5].ComboList="|SD295|SD295A|SD295B|SD345|SD390|SD490";

				fg[0,1]="径";
				// The header labels depend on the part. 柱 and 基礎 use three strength columns and
				// hide column 5; 梁 shows all four; 壁 and スラブ show only column 2, labelled "共通".
				if(part=="柱")
				{
					fg[0,2]="主筋";
					fg[0,3]="帯筋";
					fg[0,4]="巾止筋";
					fg.Cols[5].Visible=false;
				}
				else if(part=="梁")
				{
					fg[0,2]="主筋";
					fg[0,3]="肋筋";
					fg[0,4]="腹筋";
					fg[0,5]="巾止筋";
				}
				else if(part=="壁"||part=="スラブ")
				{
					fg[0,2]="共通";
					fg.Cols[3].Visible=false;
					fg.Cols[4].Visible=false;
					fg.Cols[5].Visible=false;
				}
				else
				{
					// Any part other than 柱, 梁, 壁 and スラブ lands here. From the combo's item list,
					// that is 基礎.
					fg[0,2]="上端筋";
					fg[0,3]="下端筋";
					fg[0,4]="横筋";
					fg.Cols[5].Visible=false;
				}
				fg[0,6]="適用";
					
				for(int i=1;i<fg.Cols.Count;i++)
				{	
					fg.Cols[i].TextAlignFixed=TextAlignEnum.CenterCenter;
					fg.Cols[i].TextAlign=TextAlignEnum.CenterCenter;
				}

				fg.Rows.DefaultSize=20;
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message+"("+Name+".ShowStrengthTable)");
			}
			finally
			{
				fg.Redraw=true;
			}
		}

		/// <summary>
		/// 入力ﾁｪｯｸ
		/// </summary>
		/// <returns>false:入力不備</returns>
		private bool Check()
		{
			bool retBln=true;
			// Clears the error marks on m_Table's rows. retBln is never set to false, so OK always
			// succeeds.
			Rcd.ClearGridErr(m_Table);
			return retBln;
		}
		#endregion Private Methods

		#region Web Form Designer generated code
		/// <summary>
		/// The cboPart items must match the literals compared in Load and ShowStrengthTable. The
		/// cboBulk items are the FC values that btnBulk_Click tests for "FC".
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetFcStrength));
			err = new System.Windows.Forms.ErrorProvider(components);
			sts = new System.Windows.Forms.StatusStrip();
			sl = new System.Windows.Forms.ToolStripStatusLabel();
			lblPrompt = new System.Windows.Forms.Label();
			btnBulk = new System.Windows.Forms.Button();
			cboPart = new System.Windows.Forms.ComboBox();
			lblPart = new System.Windows.Forms.Label();
			fg = new SYRALIO.FlexGridEx();
			lnkCheckOff = new System.Windows.Forms.LinkLabel();
			lnkCheckOn = new System.Windows.Forms.LinkLabel();
			btnCancel = new System.Windows.Forms.Button();
			btnOk = new System.Windows.Forms.Button();
			cboBulk = new System.Windows.Forms.ComboBox();
			((System.ComponentModel.ISupportInitialize)(err)).BeginInit();
			sts.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(fg)).BeginInit();
			SuspendLayout();
			// 
			// err
			// 
			err.ContainerControl = this;
			// 
			// sts
			// 
			sts.Items.AddRange(new ToolStripItem[] { sl });
			sts.Location = new System.Drawing.Point(0, 299);
			sts.Name = "sts";
			sts.Size = new System.Drawing.Size(384, 22);
			sts.SizingGrip = false;
			sts.TabIndex = 10;
			sts.Text = "statusStrip1";
			// 
			// sl
			// 
			sl.Name = "sl";
			sl.Size = new System.Drawing.Size(0, 17);
			// 
			// lblPrompt
			// 
			lblPrompt.AutoSize = true;
			lblPrompt.Location = new System.Drawing.Point(10, 10);
			lblPrompt.Name = "lblPrompt";
			lblPrompt.Size = new System.Drawing.Size(233, 12);
			lblPrompt.TabIndex = 8;
			lblPrompt.Text = "数値を設定してOKﾎﾞﾀﾝをｸﾘｯｸして下さい。";
			// 
			// btnBulk
			// 
			btnBulk.Location = new System.Drawing.Point(195, 28);
			btnBulk.Name = "btnBulk";
			btnBulk.Size = new System.Drawing.Size(70, 23);
			btnBulk.TabIndex = 1;
			btnBulk.Text = "一括入力";
			btnBulk.UseVisualStyleBackColor = true;
			// 
			// cboPart
			// 
			cboPart.DropDownStyle = ComboBoxStyle.DropDownList;
			cboPart.FormattingEnabled = true;
			cboPart.Items.AddRange(new object[] { "柱", "梁", "壁", "スラブ", "基礎" });
			cboPart.Location = new System.Drawing.Point(50, 30);
			cboPart.Name = "cboPart";
			cboPart.Size = new System.Drawing.Size(100, 20);
			cboPart.TabIndex = 0;
			// 
			// lblPart
			// 
			lblPart.Location = new System.Drawing.Point(10, 30);
			lblPart.Name = "lblPart";
			lblPart.Size = new System.Drawing.Size(40, 20);
			lblPart.TabIndex = 9;
			lblPart.Text = "部材:";
			lblPart.TextAlign = ContentAlignment.MiddleRight;
			// 
			// fg
			// 
			fg.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
			fg.ColumnInfo = "10,1,0,0,0,-1,Columns:";
			fg.Location = new System.Drawing.Point(5, 60);
			fg.Name = "fg";
			fg.Size = new System.Drawing.Size(375, 200);
			fg.TabIndex = 3;
			// 
			// lnkCheckOff
			// 
			lnkCheckOff.AutoSize = true;
			lnkCheckOff.Location = new System.Drawing.Point(75, 275);
			lnkCheckOff.Name = "lnkCheckOff";
			lnkCheckOff.Size = new System.Drawing.Size(65, 12);
			lnkCheckOff.TabIndex = 5;
			lnkCheckOff.TabStop = true;
			lnkCheckOff.Text = "全てﾁｪｯｸｵﾌ";
			// 
			// lnkCheckOn
			// 
			lnkCheckOn.AutoSize = true;
			lnkCheckOn.Location = new System.Drawing.Point(10, 275);
			lnkCheckOn.Name = "lnkCheckOn";
			lnkCheckOn.Size = new System.Drawing.Size(53, 12);
			lnkCheckOn.TabIndex = 4;
			lnkCheckOn.TabStop = true;
			lnkCheckOn.Text = "全てﾁｪｯｸ";
			// 
			// btnCancel
			// 
			btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnCancel.Location = new System.Drawing.Point(315, 265);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(60, 25);
			btnCancel.TabIndex = 7;
			btnCancel.Text = "ｷｬﾝｾﾙ";
			btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOk
			// 
			btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnOk.Location = new System.Drawing.Point(250, 265);
			btnOk.Name = "btnOk";
			btnOk.Size = new System.Drawing.Size(60, 25);
			btnOk.TabIndex = 6;
			btnOk.Text = "OK";
			btnOk.UseVisualStyleBackColor = true;
			// 
			// cboBulk
			// 
			cboBulk.FormattingEnabled = true;
			cboBulk.Items.AddRange(new object[] { "FC18", "FC21", "FC24", "FC27", "FC30", "FC33", "FC36" });
			cboBulk.Location = new System.Drawing.Point(270, 30);
			cboBulk.Name = "cboBulk";
			cboBulk.Size = new System.Drawing.Size(60, 20);
			cboBulk.TabIndex = 11;
			// 
			// frmSetFcStrength
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			AutoScaleMode = AutoScaleMode.Dpi;
			ClientSize = new System.Drawing.Size(384, 321);
			Controls.Add(cboBulk);
			Controls.Add(lnkCheckOff);
			Controls.Add(lnkCheckOn);
			Controls.Add(btnCancel);
			Controls.Add(btnOk);
			Controls.Add(fg);
			Controls.Add(btnBulk);
			Controls.Add(cboPart);
			Controls.Add(lblPart);
			Controls.Add(lblPrompt);
			Controls.Add(sts);
			Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			FormBorderStyle = FormBorderStyle.FixedSingle;
			Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmSetFcStrength";
			StartPosition = FormStartPosition.Manual;
			Load += new System.EventHandler(frmSetFcStrength_Load);
			((System.ComponentModel.ISupportInitialize)(err)).EndInit();
			sts.ResumeLayout(false);
			sts.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(fg)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion Web Form Designer generated code
	}
}
