/*
 * Lets the user pick which reinforcement drawings to export, then writes each picked drawing to a
 * DXF file. On load the form builds an in-memory table of drawing rows, picks a default scale from
 * the model's extent, and binds the table to the grid through a sorted view. The rows are a
 * foundation plan if footings exist, one plan per floor, and one elevation per named grid line
 * that carries members. Changing the scale combo rebuilds every row. OK takes the checked rows and
 * asks for an output folder. For each row it clears one shared SYRALIO.Drawing, draws a Plan or
 * Elevation into it at that row's scale, and writes it with a template chosen by paper and scale.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;


using C1.Win.FlexGrid;
using SYRALIO;


namespace RcDesigner
{
	public class frmDrawing : System.Windows.Forms.Form
	{
		#region フィールド
		/// <summary>
		/// Project data passed in by the caller. It supplies floors, members, the CAD setting and
		/// the folders offered to the folder dialog, and RecentOutputFolder is written back after a
		/// folder is chosen.
		/// </summary>
		Rcd m_Rcd=null;
		/// <summary>
		/// Model geometry scanned here for extents and grid lines, and handed to every Plan and
		/// Elevation that is drawn.
		/// </summary>
		SYRALIO.DrawingPanel m_Dp=null;
		/// <summary>
		/// One row per candidate drawing. The grid edits this table through the DataView made in
		/// ShowList, so scale and Output changes made in the grid are what btnOk_Click reads.
		/// </summary>
		System.Data.DataTable m_Table=null;
		/// <summary>
		/// Paper size key. It selects the divisors in GetScale, the offsets in GetOrigin and the
		/// template file name, so a template such as A3_100.dxf must exist for each scale used.
		/// </summary>
		string m_Paper="A3";
		/// <summary>
		/// Assigned in btnOk_Click just before the form closes after a completed run; otherwise it
		/// stays empty.
		/// </summary>
		string m_Message=string.Empty;
		bool m_Cancel=true;
		#endregion
		
		#region コンポーネント デザイナ生成変数
		private System.Windows.Forms.Label lblPrompt;
		private System.Windows.Forms.ErrorProvider err;
		private System.Windows.Forms.StatusStrip sts;
		private System.Windows.Forms.ToolStripStatusLabel sl;
		private System.Windows.Forms.FolderBrowserDialog fbd;
		private SYRALIO.FlexGridEx fg;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.LinkLabel lnkCheckOff;
		private System.Windows.Forms.LinkLabel lnkCheckOn;
		private System.Windows.Forms.CheckBox chkCode;
		private System.Windows.Forms.CheckBox chkRebar;
		private System.Windows.Forms.CheckBox chkMemberList;
		private System.Windows.Forms.ComboBox cboScale;
		private System.Windows.Forms.Label lblScale;
		private System.ComponentModel.IContainer components = null;
		#endregion
		
		#region コンストラクタ
		/// <summary>
		/// CreateTable must run here, before Load, because AddRecord and ShowList in
		/// frmDrawing_Load expect the columns to exist.
		/// </summary>
		public frmDrawing(Rcd rcd,SYRALIO.DrawingPanel dp)
		{
			InitializeComponent();

			m_Rcd=rcd;
			m_Dp=dp;

			CreateTable();
		}
		#endregion

		#region プロパティー
		public string Message
		{
			get{return m_Message;}
		}

		public bool Cancel
		{
			get{return m_Cancel;}
		}
		#endregion

		#region フォームイベント
		private void frmDrawing_Load(object sender, System.EventArgs e)
		{
			try
			{
				this.Cursor=Cursors.WaitCursor;

				this.Text=Application.ProductName+"：配筋図出力";

				//スケールを設定する
				int scale=GetScale(m_Paper,false);
				// GetScale returns either a combo entry or 300, so the text set here always
				// matches one of the listed scales.
				cboScale.Text="1/"+scale.ToString();

				//レコードを追加する
				AddRecord(scale);

				//リストを表示する
				ShowList();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			finally
			{
				// Handlers are attached only after the first fill, so setting cboScale.Text above
				// cannot run cboScale_SelectedIndexChanged and rebuild the table again. Being in
				// finally, this also runs when loading failed.
				AddHandler();

				this.Cursor=Cursors.Default;
			}
		}
		#endregion

		#region 汎用コントロールイベント
		/// <summary>
		/// The status-bar hint is chosen by the control's Name string, so renaming a control drops
		/// its hint into the default case.
		/// </summary>
		private void Control_MouseEnter(object sender,System.EventArgs e)
		{
			Control ctl=(Control)sender;

			switch(ctl.Name)
			{
				case "chkMemberList":
					sl.Text="部材ﾘｽﾄを出力する場合、ﾁｪｯｸを入れます。";
					break;
				case "chkRebar":
					sl.Text="鉄筋を描画する場合、ﾁｪｯｸを入れます。";
					break;
				case "chkCode":
					sl.Text="符号を描画する場合、ﾁｪｯｸを入れます。";
					break;
				case "cboScale":
					sl.Text="ｽｹｰﾙを一括設定します。";
					break;
				case "lnkCheckOn":
					sl.Text="全ての図面にﾁｪｯｸを入れます。";
					break;
				case "lnkCheckOff":
					sl.Text="全ての図面のﾁｪｯｸをはずします。";
					break;
				case "btnOk":
					sl.Text="設定に従い、図面(DXF)を出力します。";
					break;
				case "btnCancel":
					sl.Text="ｷｬﾝｾﾙしてﾒﾆｭｰを閉じます。";
					break;
				default:
					sl.Text=string.Empty;
					break;
			}
		}

		private void Control_MouseLeave(object sender, System.EventArgs e)
		{
			sl.Text=string.Empty;
		}
		#endregion

		#region コントロールイベント
		private void cboScale_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// A SelectedIndex of -1 means no list entry is selected; the table is then left
			// unchanged.
			if(cboScale.SelectedIndex==-1) return;

			// Entries have the form "1/N", so Substring(2) drops the "1/" and "1/150" gives 150.
			// AddRecord then rebuilds every row, which discards any per-row scale or Output edits
			// made in the grid.
			int scale=Convert.ToInt32(cboScale.Text.Substring(2));
			AddRecord(scale);
		}
		#endregion
		
		#region リンクラベル
		private void lnkCheckOn_Click(object sender, System.EventArgs e)
		{
			// Writes straight into the bound table; the grid shows the change through its
			// DataView.
			for(int i=0;i<m_Table.Rows.Count;i++)
			{
				DataRow r=m_Table.Rows[i];
				r["Output"]=true;
			}
		}

		private void lnkCheckOff_Click(object sender, System.EventArgs e)
		{
			for(int i=0;i<m_Table.Rows.Count;i++)
			{
				DataRow r=m_Table.Rows[i];
				r["Output"]=false;
			}
		}
		#endregion

		#region ボタンイベント
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			frmWaiting f=null;
			SYRALIO.Drawing cd=null;
			try
			{
				// The sample edition stops here, before any folder dialog or file output.
				if(Rcd.Edition=="Sample")
				{
					MessageBox.Show("サンプル版ではご利用頂けません。");
					return;
				}

				if(Check()==false)
				{
					MessageBox.Show("設定に不備があります。",Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return;
				}
				
				fbd.Description="図面ﾃﾞｰﾀ(Dxfﾌｧｲﾙ)の出力ﾌｫﾙﾀﾞを指定して下さい。";
				fbd.ShowNewFolderButton=true;
				// The start folder falls back from the last output folder to the current job
				// folder, then the job folder, then the desktop.
				if(Directory.Exists(m_Rcd.RecentOutputFolder)==true) fbd.SelectedPath=m_Rcd.RecentOutputFolder;
				else if(Directory.Exists(m_Rcd.CurrentJobFolder)==true) fbd.SelectedPath=m_Rcd.CurrentJobFolder;
				else if(Directory.Exists(m_Rcd.JobFolder)==true) fbd.SelectedPath=m_Rcd.JobFolder;
				else fbd.RootFolder=Environment.SpecialFolder.Desktop;
				
				if(fbd.ShowDialog()==DialogResult.OK)
				{
					m_Rcd.RecentOutputFolder=fbd.SelectedPath;

					//作図クラスを生成する
					cd=new SYRALIO.Drawing();
					cd.DimensionUseText=true;
					cd.Cad=m_Rcd.Cad;

					//データビューを生成する
					string filter="Scale <> '-' AND Output = TRUE";
					string sort="Order";
					DataRow[] rows=m_Table.Select(filter,sort,DataViewRowState.CurrentRows);

					f=new frmWaiting();
					f.ShowCancelButton=true;
					f.PgbMin=0;
					// Progress runs from 0 to the number of selected rows, and each pass sets it
					// to i+1.
					f.PgbMax=rows.Length;
					f.Show();

					// The overwrite answer carries across passes. AllYes and AllNo answer every
					// later existing file without asking. Yes and No apply only to the current
					// file, so the next existing file prompts again.
					OverWriteEnum or=OverWriteEnum.No;
					StringBuilder sb=new StringBuilder();

					for(int i=0;i<rows.Length;i++)
					{
						cd.Clear();

						string number=rows[i]["Number"].ToString();
						string title=rows[i]["Title"].ToString();
						string dir=rows[i]["Direction"].ToString();
						// For the scale text "1/150", IndexOf gives 1, Substring(2) yields "150"
						// and scale is 150, so the template is Template\A3_150.dxf. A missing
						// template throws, which ends the whole run through the catch below.
						int pos=rows[i]["Scale"].ToString().IndexOf("/");
						float scale=Convert.ToSingle(rows[i]["Scale"].ToString().Substring(pos+1));
						string dxfFile=fbd.SelectedPath+"\\"+title+".dxf";
						string dxfTemplate=Application.StartupPath+"\\Template\\"+m_Paper+"_"+scale.ToString()+".dxf";
						if(File.Exists(dxfTemplate)==false) throw new FileNotFoundException("図枠ﾌｧｲﾙが見つかりません。",dxfTemplate);

						// DoEvents lets the waiting form repaint and register its cancel button
						// during the loop. Confirming the cancel returns at once, which leaves
						// files already written in place and this form open.
						Application.DoEvents();
						f.PgbValue=i+1;
						f.Status="処理中です・・・";
						if(f.Cancel==true)
						{
							DialogResult rst=MessageBox.Show("処理を中止します。よろしいですか？",Application.ProductName,MessageBoxButtons.OKCancel,MessageBoxIcon.Question);
							if(rst==DialogResult.OK) return;
						}

						bool output=true;
						if(File.Exists(dxfFile)==true)
						{
							if(or==OverWriteEnum.AllYes) output=true;
							else if(or==OverWriteEnum.AllNo) output=false;
							else
							{											
								// Cancel in the overwrite dialog stops the run and leaves earlier
								// files in place; the dialog is disposed on both the cancel path
								// and the normal path.
								frmOverWrite ff=new frmOverWrite(title+".dxf");
								ff.ShowDialog();
								or=ff.Result;
								switch(or)
								{
									case OverWriteEnum.Yes:
										output=true;
										break;
									case OverWriteEnum.No:
										output=false;
										break;
									case OverWriteEnum.AllYes:
										output=true;
										break;
									case OverWriteEnum.AllNo:
										output=false;
										break;
									case OverWriteEnum.Cancel:
										MessageBox.Show("処理を中止します。",Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
										ff.Dispose();
										return;
								}
								ff.Dispose();
							}
						}

						f.Refresh();

						if(output==true)
						{
							//図面を作成する
							cd.Scale=scale;
							cd.TextStyle="2.5x2.5";
							cd.TextHeight=2.5f;
							cd.DimensionStyle="Style2.5";
							cd.DimensionTextHeight=2.5f;
							cd.DimensionUseText=true;
							// The title decides the drawing kind. For a plan, removing "階伏図" gives
							// the floor, so "3階伏図" gives "3", and the foundation plan title maps
							// to "F".
							if(title.IndexOf("伏図")!=-1)
							{
								string floor=title.Replace("階伏図","");
								if(title=="基礎伏図") floor="F";

								Plan plan=new Plan(m_Rcd,m_Dp,cd);
								plan.Floor=floor;
								plan.Origin=GetOrigin(scale);
								plan.DrawList=chkMemberList.Checked;
								plan.DrawBar=chkRebar.Checked;
								plan.DrawCode=chkCode.Checked;
								plan.Draw();
							}
							else if(title.IndexOf("軸組図")!=-1)
							{
								// For an elevation, removing "通り軸組図" from the title gives the grid
								// line name, so "X1通り軸組図" gives "X1", which is looked up in
								// m_Dp.BaseLines. The view direction comes from the row.
								string topname=title.Replace("通り軸組図","");
								SYRALIO.LineObject topLine=m_Dp.BaseLines.SearchByName(topname);
										
								Elevation elev=new Elevation(m_Rcd,m_Dp,cd);
								elev.BaseLine=topLine;
								elev.Direction=dir;
								elev.Origin=GetOrigin(scale);
								elev.DrawList=chkMemberList.Checked;
								elev.DrawBar=chkRebar.Checked;
								elev.DrawCode=chkCode.Checked;
								elev.Draw();
							}

							//図面をｾｰﾌﾞする
							cd.WriteDxf(dxfTemplate,dxfFile);
						}
					}

					m_Message=sb.ToString();
					// Close is reached only when the loop completes; cancelling the folder dialog
					// leaves the form open.
					this.Close();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			finally
			{
				// The waiting form is disposed on every exit, including the early returns inside
				// the loop.
				if(f!=null) f.Dispose();
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		#endregion

		#region ｸﾞﾘｯﾄﾞｲﾍﾞﾝﾄ
		private void fg_MouseMove(object sender, MouseEventArgs e)
		{
			// MouseCol follows the column layout set in ShowList: 1 number, 2 title, 3 direction,
			// 4 scale, 5 output.
			switch(fg.MouseCol)
			{
				case 1:
					sl.Text="図面番号を示します。";
					break;
				case 2:
					sl.Text="図面ﾀｲﾄﾙを示します。";
					break;
				case 3:
					sl.Text="方向を示します。";
					break;
				case 4:
					sl.Text="ｽｹｰﾙを示します。";
					break;
				case 5:
					sl.Text="出力する場合、ﾁｪｯｸします。";
					break;
				default:
					sl.Text=string.Empty;
					break;
			}
		}

		private void fg_MouseLeave(object sender, System.EventArgs e)
		{
			sl.Text=string.Empty;
		}
		#endregion

		#region プライベートメソッド
		/// <summary>
		/// Called once from frmDrawing_Load; a second call would attach each handler again, so each
		/// event would run its handler twice.
		/// </summary>
		private void AddHandler()
		{
			chkMemberList.MouseEnter+=new EventHandler(Control_MouseEnter);
			chkRebar.MouseEnter+=new EventHandler(Control_MouseEnter);
			chkCode.MouseEnter+=new EventHandler(Control_MouseEnter);
			cboScale.MouseEnter+=new EventHandler(Control_MouseEnter);
			lnkCheckOn.MouseEnter+=new EventHandler(Control_MouseEnter);
			lnkCheckOff.MouseEnter+=new EventHandler(Control_MouseEnter);
			btnOk.MouseEnter+=new EventHandler(Control_MouseEnter);
			btnCancel.MouseEnter+=new EventHandler(Control_MouseEnter);

			chkMemberList.MouseLeave+=new EventHandler(Control_MouseLeave);
			chkRebar.MouseLeave+=new EventHandler(Control_MouseLeave);
			chkCode.MouseLeave+=new EventHandler(Control_MouseLeave);
			cboScale.MouseLeave+=new EventHandler(Control_MouseLeave);
			lnkCheckOn.MouseLeave+=new EventHandler(Control_MouseLeave);
			lnkCheckOff.MouseLeave+=new EventHandler(Control_MouseLeave);
			btnOk.MouseLeave+=new EventHandler(Control_MouseLeave);
			btnCancel.MouseLeave+=new EventHandler(Control_MouseLeave);

			cboScale.SelectedIndexChanged+=new EventHandler(cboScale_SelectedIndexChanged);
			lnkCheckOn.Click+=new EventHandler(lnkCheckOn_Click);
			lnkCheckOff.Click+=new EventHandler(lnkCheckOff_Click);
			btnOk.Click+=new EventHandler(btnOk_Click);
			btnCancel.Click+=new EventHandler(btnCancel_Click);

			fg.MouseMove+=new MouseEventHandler(fg_MouseMove);
			fg.MouseLeave+=new EventHandler(fg_MouseLeave);
		}

		/// <summary>
		/// The column order here fixes the grid column indexes used in ShowList and fg_MouseMove:
		/// after the fixed column 0, grid column i shows table column i-1.
		/// </summary>
		private void CreateTable()
		{
			DataColumn colTarget=null;
			try
			{
				m_Table=new DataTable();
			
				colTarget=new DataColumn("Number", typeof(string));		//図番
				m_Table.Columns.Add(colTarget);
				colTarget=new DataColumn("Title", typeof(string));		//図面
				m_Table.Columns.Add(colTarget);
				colTarget=new DataColumn("Direction", typeof(string));	//方向
				m_Table.Columns.Add(colTarget);
				colTarget=new DataColumn("Scale", typeof(string));		//ｽｹｰﾙ
				m_Table.Columns.Add(colTarget);
				colTarget=new DataColumn("Output", typeof(bool));		//出力
				m_Table.Columns.Add(colTarget);
				colTarget=new DataColumn("Order", typeof(string));		//ｿｰﾄ順
				m_Table.Columns.Add(colTarget);
			}	
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message+"("+this.Name+".CreateTable)");
			}
			finally
			{
				if(colTarget!=null) colTarget.Dispose();
			}
		}

		/// <summary>
		/// Clears the table and refills it in display order, numbering rows 1, 2, 3 and so on
		/// across all groups, and gives every row the same scale text.
		/// </summary>
		private void AddRecord(int scale)
		{
			try
			{
				m_Table.Clear();

				int count=0;

				//基礎伏図・階伏図を追加する
				if(m_Dp.Polygons.SearchByLayer("Footing").Count>0)
				{
					// The foundation plan row exists only when the model has polygons on the
					// Footing layer.
					count++;
					DataRow row=m_Table.NewRow();
					row["Number"]=count.ToString();
					row["Title"]="基礎伏図";
					row["Scale"]="1/"+scale.ToString();
					row["Output"]=true;
					// Order is zero-padded so that string sorting matches numeric order: "002"
					// sorts before "010", whereas "2" would sort after "10".
					row["Order"]=count.ToString("000");
					m_Table.Rows.Add(row);
				}

				List<string> list=m_Rcd.GetFloorList(SortOrder.Ascending);
				for(int i=0;i<list.Count;i++)
				{
					count++;
					DataRow row=m_Table.NewRow();
					row["Number"]=count.ToString();
					row["Title"]=list[i]+"階伏図";
					row["Scale"]="1/"+scale.ToString();
					row["Output"]=true;
					row["Order"]=count.ToString("000");
					m_Table.Rows.Add(row);
				}

				//基準線をリストに入れる
				List<SYRALIO.LineObject> lines=new List<SYRALIO.LineObject>();
				for(int i=0;i<m_Dp.BaseLines.Count;i++)
				{
					SYRALIO.LineObject bline=m_Dp.BaseLines[i];

					if(bline.Name != string.Empty)
					{
						// Only named base lines that carry at least one column, beam, wall or
						// footing get an elevation row.
						if(m_Rcd.GetColumns(m_Dp, bline).Count > 0 || m_Rcd.GetBeams(m_Dp, bline, false).Count > 0 || m_Rcd.GetWalls(m_Dp, bline, 500).Count > 0 || m_Rcd.GetFootings(m_Dp, bline).Count > 0) lines.Add(bline);
                    }
                }
				LineSortComparer cmp=new LineSortComparer();

				//横方向の通り心から、軸組図を追加する
				List<SYRALIO.LineObject> liney=lines.FindAll(l => l.IsHorizontal);
				// Horizontal lines are sorted with CompareY set and viewed from 南. Vertical lines
				// below are sorted with it cleared and viewed from 東.
				cmp.CompareY=true;
				liney.Sort(cmp);
				for(int i=0;i<liney.Count;i++)
				{
					count++;
					DataRow row=m_Table.NewRow();
					row["Number"]=count.ToString();
					row["Title"]=liney[i].Name+"通り軸組図";
					row["Direction"]="南";
					row["Scale"]="1/"+scale.ToString();
					row["Output"]=true;
					row["Order"]=count.ToString("000");
					m_Table.Rows.Add(row);
				}

				//縦方向の通り心から、軸組図を追加する
				List<SYRALIO.LineObject> linex=lines.FindAll(l => l.IsVertical);
				cmp.CompareY=false;
				linex.Sort(cmp);
				for(int i=0;i<linex.Count;i++)
				{
					count++;
					DataRow row=m_Table.NewRow();
					row["Number"]=count.ToString();
					row["Title"]=linex[i].Name+"通り軸組図";
					row["Direction"]="東";
					row["Scale"]="1/"+scale.ToString();
					row["Output"]=true;
					row["Order"]=count.ToString("000");
					m_Table.Rows.Add(row);
				}

				//斜方向の通り心から、軸組図を追加する
				List<SYRALIO.LineObject> linei=lines.FindAll(l => l.IsInclined);
                // Inclined lines reuse the comparer with CompareY still false from the vertical
                // group, and are viewed from 南.
                linei.Sort(cmp);
				for(int i=0;i<linei.Count;i++)
				{
					count++;
					DataRow row=m_Table.NewRow();
					row["Number"]=count.ToString();
					row["Title"]=linei[i].Name+"通り軸組図";
					row["Direction"]="南";
					row["Scale"]="1/"+scale.ToString();
					row["Output"]=true;
                    row["Order"]=count.ToString("000");
                    m_Table.Rows.Add(row);
				}
			}	
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message+"("+this.Name+".AddRecord)");
			}
		}

		/// <summary>
		/// Finds the XY bounding box of column points, beam and wall lines, and slab and footing
		/// polygons, plus a Z range from their info values. It then picks the smallest combo scale
		/// that fits the box on the paper. A3 example: a width of 25000 gives (int)(25000/3000)+1 =
		/// 9, times 10 = 90, and a height of 12000 gives 70. The larger value, 90, rounds up to the
		/// first entry not below it, which is 100.
		/// </summary>
		private int GetScale(string paper,bool isElevation)
		{
			//モデル図の外周座標を求める
			float minx=float.MaxValue;
			float miny=float.MaxValue;
			float minz=float.MaxValue;
			float maxx=float.MinValue;
			float maxy=float.MinValue;
			float maxz=float.MinValue;
			for(int i=0;i<m_Dp.Points.Count;i++)
			{
				//柱図形からXY座標・高さ(LS,LE)を求める
				if(m_Dp.Points[i].Layer.IndexOf("Column_")!=-1)
				{
					SYRALIO.PointObject pt=m_Dp.Points[i];
					if(pt.X<minx) minx=pt.X;
					if(pt.Y<miny) miny=pt.Y;
					if(pt.X>maxx) maxx=pt.X;
					if(pt.Y>maxy) maxy=pt.Y;

					if(pt.Info.ContainsKey("SZ") || pt.Info.ContainsKey("EZ"))
					{
						float sz=Convert.ToSingle(pt.Info["SZ"]);
						float ez=Convert.ToSingle(pt.Info["EZ"]);

						if(sz<minz) minz=sz;
						if(ez>maxz) maxz=ez;
					}
				}
			}

			for(int i=0;i<m_Dp.Lines.Count;i++)
			{
				//梁図形からXY座標・高さ(LS,LE)を求める
				if(m_Dp.Lines[i].Layer.IndexOf("Beam_")!=-1)
				{
					SYRALIO.LineObject ln=m_Dp.Lines[i];
					if(ln.Sx<minx) minx=ln.Sx;
					if(ln.Sy<miny) miny=ln.Sy;
					if(ln.Ex<minx) minx=ln.Ex;
					if(ln.Ey<miny) miny=ln.Ey;
					if(ln.Sx>maxx) maxx=ln.Sx;
					if(ln.Ex>maxx) maxx=ln.Ex;
					if(ln.Sy>maxy) maxy=ln.Sy;
					if(ln.Ey>maxy) maxy=ln.Ey;

					if(ln.Info.ContainsKey("SZ") || ln.Info.ContainsKey("EZ"))
					{
						float sz=Convert.ToSingle(ln.Info["SZ"]);
						float ez=Convert.ToSingle(ln.Info["EZ"]);
						if(sz<minz) minz=sz;
						if(ez<minz) minz=ez;
						if(sz>maxz) maxz=sz;
						if(ez>maxz) maxz=ez;
					}
				}
				//壁図形からXY座標・高さ(LS,LE)を求める
				else if(m_Dp.Lines[i].Layer.IndexOf("Wall_")!=-1)
				{
					SYRALIO.LineObject ln=m_Dp.Lines[i];
					if(ln.Sx<minx) minx=ln.Sx;
					if(ln.Sy<miny) miny=ln.Sy;
					if(ln.Ex<minx) minx=ln.Ex;
					if(ln.Ey<miny) miny=ln.Ey;
					if(ln.Sx>maxx) maxx=ln.Sx;
					if(ln.Ex>maxx) maxx=ln.Ex;
					if(ln.Sy>maxy) maxy=ln.Sy;
					if(ln.Ey>maxy) maxy=ln.Ey;

					if(ln.Info.ContainsKey("Z0") || ln.Info.ContainsKey("Z3"))
					{
						float sz=Convert.ToSingle(ln.Info["Z0"]);
						float ez=Convert.ToSingle(ln.Info["Z3"]);
						if(sz<minz) minz=sz;
						if(ez>maxz) maxz=ez;
					}
				}
			}

			for(int i=0;i<m_Dp.Polygons.Count;i++)
			{
				//スラブ図形からXY座標・高さ(LS,LE)を求める
				if(m_Dp.Polygons[i].Layer.IndexOf("Slab_")!=-1)
				{
					SYRALIO.PolygonObject pl=m_Dp.Polygons[i];
					for(int k=0;k<pl.Points.Length;k++)
					{
						PointF vertex=pl.Points[k];
						if(vertex.X<minx) minx=vertex.X;
						if(vertex.Y<miny) miny=vertex.Y;
						if(vertex.X>maxx) maxx=vertex.X;
						if(vertex.Y>maxy) maxy=vertex.Y;
					}

					if(pl.Info.ContainsKey("Level"))
					{
						float level=Convert.ToSingle(pl.Info["Level"]);
						if(level<minz) minz=level;
						if(level>maxz) maxz=level;
					}
				}
				//基礎図形からXY座標・高さ(LS,LE)を求める
				else if(m_Dp.Polygons[i].Layer.IndexOf("Footing")!=-1)
				{
					SYRALIO.PolygonObject pl=m_Dp.Polygons[i];
					for(int k=0;k<pl.Points.Length;k++)
					{
						PointF vertex=pl.Points[k];
						if(vertex.X<minx) minx=vertex.X;
						if(vertex.Y<miny) miny=vertex.Y;
						if(vertex.X>maxx) maxx=vertex.X;
						if(vertex.Y>maxy) maxy=vertex.Y;
					}

					if(pl.Info.ContainsKey("BottomLevel"))
					{
						float bottom=Convert.ToSingle(pl.Info["BottomLevel"]);
						if(bottom<minz) minz=bottom;
					}
				}
			}

			//幅と高さを求める
			float width=maxx-minx;
			float height=maxy-miny;
			// For elevations the horizontal extent is the larger of the X and Y spans, and the
			// vertical extent is the Z range.
			if(isElevation==true)
			{
				if(maxy-miny>width) width=maxy-miny;
				height=maxz-minz;
			}

			//紙あたりのｽｹｰﾙを求める
			int scale0=0;
			int scale1=0;
			if(paper=="A1")
			{
				scale0=(int)(width/6000)+1;
				scale1=(int)(height/4000)+1;

				scale0*=10;
				scale1*=10;

				// Each side's scale has a floor of 30 before the two are compared.
				if(scale0<30) scale0=30;
				if(scale1<30) scale1=30;
			}
			else if(paper=="A2")
			{
				scale0=(int)(width/4200)+1;
				scale1=(int)(height/2800)+1;

				scale0*=10;
				scale1*=10;

				if(scale0<30) scale0=30;
				if(scale1<30) scale1=30;
			}
			else
			{
				scale0=(int)(width/3000)+1;
				scale1=(int)(height/2000)+1;

				scale0*=10;
				scale1*=10;

				if(scale0<30) scale0=30;
				if(scale1<30) scale1=30;
			}

			//新ｽｹｰﾙを求める
			int scale=scale0;
			if(scale0<scale1) scale=scale1;
			for(int i=0;i<cboScale.Items.Count;i++)
			{
				// Assumes cboScale.Items is in ascending order, so the first match is the smallest
				// scale that fits; if no entry is large enough, 300 is returned.
				int cmbScale=Convert.ToInt32(cboScale.Items[i].ToString().Substring(2));
				if(cmbScale>=scale) return cmbScale;
			}
			return 300;//見つからなかったのでとりあえず300とする
		}

		/// <summary>
		/// Returns a fixed offset per paper size multiplied by the scale; A3 at 1/100 gives
		/// (-16000, -8850).
		/// </summary>
		private PointF GetOrigin(float scale)
		{
			if(m_Paper=="A1")
			{
				float x=-320*scale;
				float y=-177*scale;
				return new PointF(x,y);
			}
			else if(m_Paper=="A2")
			{
				float x=-227*scale;
				float y=-126*scale;
				return new PointF(x,y);
			}
			else
			{
				float x=-160*scale;
				float y=-88.5f*scale;
				return new PointF(x,y);
			}
		}

		private void ShowList()
		{
			try
			{
				fg.Redraw=false;

				// The view sorts by Order and the grid edits m_Table through it, so a refill by
				// AddRecord appears without rebinding.
				DataView dv=new DataView(m_Table,string.Empty,"Order",DataViewRowState.CurrentRows);
				fg.DataSource=dv;
				
				fg.ShowCursor=true;
				fg.ShowErrors=true;
				fg.ShowSortPosition=ShowSortPositionEnum.None;
				fg.HighLight=HighLightEnum.WithFocus;
				fg.AllowAddNew=false;
				fg.AllowEditing=true;
				fg.AllowDelete=false;
				fg.AllowSorting=AllowSortingEnum.None;

				// Only the scale and output columns are editable.
				fg.Cols[1].AllowEditing=false;
				fg.Cols[2].AllowEditing=false;
				fg.Cols[3].AllowEditing=false;
				fg.Cols[4].AllowEditing=true;
				fg.Cols[5].AllowEditing=true;

				fg[0,1]="図番";
				fg[0,2]="図面";
				fg[0,3]="方向";
				fg[0,4]="ｽｹｰﾙ";
				fg[0,5]="出力";

				for(int i=1;i<fg.Cols.Count;i++)
				{
					fg.Cols[i].TextAlignFixed=TextAlignEnum.CenterCenter;
					fg.Cols[i].TextAlign=TextAlignEnum.CenterCenter;
				}
				fg.Cols[2].TextAlign=TextAlignEnum.LeftCenter;

				// These per-row scale choices must keep the "1/N" form that btnOk_Click parses.
				fg.Cols[4].ComboList="1/50|1/60|1/100|1/150|1/200|1/250|1/300";

				fg.Cols[0].Width=30;
				fg.Cols[1].Width=50;
				fg.Cols[2].Width=180;
				// The Direction and Order columns stay in the data but are hidden.
				fg.Cols[3].Visible=false;
				fg.Cols[4].Width=50;
				fg.Cols[5].Width=50;
				fg.Cols[6].Visible=false;

				fg.Rows.DefaultSize=20;
            }
            catch(Exception ex)
			{
				string message=ex.Message+"("+this.Name+".ShowList)";
				throw new ApplicationException(message,ex);
			}
			finally
			{
				// Redraw is restored in finally so that a failure does not leave the grid frozen.
				fg.Redraw=true;
			}
        }

		/// <summary>
		/// Returns false and flags lblPrompt through the error provider when no grid row has Output
		/// checked. Row 0 is the header, so the scan starts at 1, and an empty list also fails.
		/// </summary>
		private bool Check()
		{
			bool flg=true;
			bool printed=false;
			Rcd.ClearErrIcon(err,this);

            //リストのﾁｪｯｸを確認する
            DataView dv=(DataView)fg.DataSource;
			for(int i=1;i<fg.Rows.Count;i++)
			{
				if(Convert.ToBoolean(fg[i,"Output"])==true) printed=true;
            }
            if(printed==false)
			{
                flg=false;
                err.SetError(lblPrompt,"出力がﾁｪｯｸされていません。出力したい図面をﾁｪｯｸして下さい。");
            }

            return flg;
        }
        #endregion

		#region 後処理
		protected override void Dispose(bool disposing)
		{
			// Releases the designer-created components, such as the error provider, before the
			// base form is disposed.
			if(disposing && components!=null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

        #region Windows フォーム デザイナで生成されたコード 
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDrawing));
            this.lblPrompt = new System.Windows.Forms.Label();
            this.err = new System.Windows.Forms.ErrorProvider(this.components);
            this.sts = new System.Windows.Forms.StatusStrip();
            this.sl = new System.Windows.Forms.ToolStripStatusLabel();
            this.fbd = new System.Windows.Forms.FolderBrowserDialog();
            this.fg = new SYRALIO.FlexGridEx();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.lnkCheckOff = new System.Windows.Forms.LinkLabel();
            this.lnkCheckOn = new System.Windows.Forms.LinkLabel();
            this.chkMemberList = new System.Windows.Forms.CheckBox();
            this.chkRebar = new System.Windows.Forms.CheckBox();
            this.chkCode = new System.Windows.Forms.CheckBox();
            this.cboScale = new System.Windows.Forms.ComboBox();
            this.lblScale = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.err)).BeginInit();
            this.sts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fg)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPrompt
            // 
            this.lblPrompt.AutoSize = true;
            this.lblPrompt.Location = new System.Drawing.Point(10, 10);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(281, 12);
            this.lblPrompt.TabIndex = 7;
            this.lblPrompt.Text = "出力する図面をﾁｪｯｸしてOKﾎﾞﾀﾝをｸﾘｯｸして下さい。";
            // 
            // err
            // 
            this.err.ContainerControl = this;
            // 
            // sts
            // 
            this.sts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sl});
            this.sts.Location = new System.Drawing.Point(0, 389);
            this.sts.Name = "sts";
            this.sts.Size = new System.Drawing.Size(464, 22);
            this.sts.SizingGrip = false;
            this.sts.TabIndex = 26;
            this.sts.Text = "statusStrip1";
            // 
            // sl
            // 
            this.sl.Name = "sl";
            this.sl.Size = new System.Drawing.Size(0, 17);
            // 
            // fbd
            // 
            // 
            // fg
            // 
            this.fg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.fg.ColumnInfo = "10,1,0,0,0,-1,Columns:";
            this.fg.Location = new System.Drawing.Point(5, 30);
            this.fg.Name = "fg";
            this.fg.Size = new System.Drawing.Size(455, 295);
            this.fg.StyleInfo = resources.GetString("fg.StyleInfo");
            this.fg.TabIndex = 68;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(395, 360);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(60, 25);
            this.btnCancel.TabIndex = 70;
            this.btnCancel.Text = "ｷｬﾝｾﾙ";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(330, 360);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(60, 25);
            this.btnOk.TabIndex = 69;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // lnkCheckOff
            // 
            this.lnkCheckOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkCheckOff.AutoSize = true;
            this.lnkCheckOff.Location = new System.Drawing.Point(390, 340);
            this.lnkCheckOff.Name = "lnkCheckOff";
            this.lnkCheckOff.Size = new System.Drawing.Size(65, 12);
            this.lnkCheckOff.TabIndex = 72;
            this.lnkCheckOff.TabStop = true;
            this.lnkCheckOff.Text = "全てﾁｪｯｸｵﾌ";
            // 
            // lnkCheckOn
            // 
            this.lnkCheckOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkCheckOn.AutoSize = true;
            this.lnkCheckOn.Location = new System.Drawing.Point(315, 340);
            this.lnkCheckOn.Name = "lnkCheckOn";
            this.lnkCheckOn.Size = new System.Drawing.Size(53, 12);
            this.lnkCheckOn.TabIndex = 71;
            this.lnkCheckOn.TabStop = true;
            this.lnkCheckOn.Text = "全てﾁｪｯｸ";
            // 
            // chkMemberList
            // 
            this.chkMemberList.AutoSize = true;
            this.chkMemberList.Checked = true;
            this.chkMemberList.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMemberList.Location = new System.Drawing.Point(25, 340);
            this.chkMemberList.Name = "chkMemberList";
            this.chkMemberList.Size = new System.Drawing.Size(66, 16);
            this.chkMemberList.TabIndex = 73;
            this.chkMemberList.Text = "部材ﾘｽﾄ";
            this.chkMemberList.UseVisualStyleBackColor = true;
            // 
            // chkRebar
            // 
            this.chkRebar.AutoSize = true;
            this.chkRebar.Checked = true;
            this.chkRebar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRebar.Location = new System.Drawing.Point(105, 340);
            this.chkRebar.Name = "chkRebar";
            this.chkRebar.Size = new System.Drawing.Size(48, 16);
            this.chkRebar.TabIndex = 74;
            this.chkRebar.Text = "鉄筋";
            this.chkRebar.UseVisualStyleBackColor = true;
            // 
            // chkCode
            // 
            this.chkCode.AutoSize = true;
            this.chkCode.Checked = true;
            this.chkCode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCode.Location = new System.Drawing.Point(175, 340);
            this.chkCode.Name = "chkCode";
            this.chkCode.Size = new System.Drawing.Size(48, 16);
            this.chkCode.TabIndex = 75;
            this.chkCode.Text = "符号";
            this.chkCode.UseVisualStyleBackColor = true;
            // 
            // cboScale
            // 
            this.cboScale.FormattingEnabled = true;
            this.cboScale.Items.AddRange(new object[] {
            "1/50",
            "1/60",
            "1/100",
            "1/150",
            "1/200",
            "1/250",
            "1/300"});
            this.cboScale.Location = new System.Drawing.Point(60, 365);
            this.cboScale.Name = "cboScale";
            this.cboScale.Size = new System.Drawing.Size(60, 20);
            this.cboScale.TabIndex = 76;
            // 
            // lblScale
            // 
            this.lblScale.Location = new System.Drawing.Point(20, 365);
            this.lblScale.Name = "lblScale";
            this.lblScale.Size = new System.Drawing.Size(40, 20);
            this.lblScale.TabIndex = 77;
            this.lblScale.Text = "ｽｹｰﾙ:";
            this.lblScale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frmDrawing
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(464, 411);
            this.Controls.Add(this.cboScale);
            this.Controls.Add(this.lblScale);
            this.Controls.Add(this.chkCode);
            this.Controls.Add(this.chkRebar);
            this.Controls.Add(this.chkMemberList);
            this.Controls.Add(this.lnkCheckOff);
            this.Controls.Add(this.lnkCheckOn);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.fg);
            this.Controls.Add(this.sts);
            this.Controls.Add(this.lblPrompt);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDrawing";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmDrawing_Load);
            ((System.ComponentModel.ISupportInitialize)(this.err)).EndInit();
            this.sts.ResumeLayout(false);
            this.sts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion
    }
}
