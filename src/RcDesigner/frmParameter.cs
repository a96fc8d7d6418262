/*
 * Shows a parameter table in an editable grid, checks the edited values and, on OK, writes them
 * back. On load, ShowTable binds a filtered, sorted view of m_Rcd.ParameterTable to fg, and only
 * then does AddHandler attach the grid, button and menu handlers. OK runs Check, then SaveData,
 * then clears m_Cancel and closes. Both Check and SaveData branch on each row's "Item" text, so a
 * new parameter needs matching branches in fg_MouseMove, fg_BeforeEdit, Check and SaveData. The
 * caller reads Cancel after the form closes.
 */
#region using
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Microsoft.VisualBasic;

using SYRALIO;
#endregion

namespace RcDesigner
{
	public class frmParameter : System.Windows.Forms.Form 
	{
		#region メンバー
		private System.Windows.Forms.StatusStrip sts;
		private System.Windows.Forms.ToolStripStatusLabel sl;
		private System.Windows.Forms.ContextMenuStrip ctm;
		private System.Windows.Forms.ToolStripMenuItem ctmSelectAll;
		private System.Windows.Forms.ToolStripMenuItem ctmCopy;
		private System.Windows.Forms.ToolStripMenuItem ctmPrint;
		private SYRALIO.FlexGridEx fg;
		private System.Windows.Forms.Label lblPrompt;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;


		/// <summary>
		/// Source of ParameterTable; set once in the constructor and read by ShowTable, Check and
		/// SaveData.
		/// </summary>
		private Rcd m_Rcd = null;
		/// <summary>
		/// Starts true, so closing through Cancel or the window's close box reports a cancel; only
		/// a successful OK path sets it false.
		/// </summary>
		private bool m_Cancel = true;
		#endregion

		private System.ComponentModel.IContainer components = null;

		#region Constructor & Destructor
		public frmParameter(Rcd rcd)
		{
			InitializeComponent();

			m_Rcd = rcd;
		}
		#endregion

		#region プロパティ
		/// <summary>
		/// Read-only; meaningful after the form has closed.
		/// </summary>
		public bool Cancel
		{
			get
			{
				return m_Cancel;
			}
		}
		#endregion

		#region イベント
		/// <summary>
		/// An exception from ShowTable is already wrapped with the method name, so the message box
		/// shows where it failed.
		/// </summary>
		private void frmParameter_Load(object sender, System.EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;

				this.Text = Application.ProductName + "：ﾊﾟﾗﾒｰﾀ設定";
			
				ShowTable();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				// Runs in finally, so the handlers are attached even when loading fails. Attaching
				// them only after binding keeps grid events raised during ShowTable away from
				// them. AddHandler must not run twice, or each handler would fire twice.
				AddHandler();

				this.Cursor = Cursors.Default;
			}
		}

		private void Control_MouseEnter(object sender, System.EventArgs e)
		{
			Control ctr = (Control)sender;

			// The case strings must match the Name values set in InitializeComponent; any other
			// control leaves the status text unchanged.
			switch(ctr.Name)
			{
				case "btnOk":
					sl.Text = "設定を保存してﾒﾆｭｰを閉じます。。";
					break;
				
				case "btnCancel":
					sl.Text = "ｷｬﾝｾﾙしてﾒﾆｭｰを閉じます。";
					break;
			}
		}

		private void Control_MouseLeave(object sender, System.EventArgs e)
		{
			sl.Text = string.Empty;
		}

		private void ctmCopy_Click(object sender, System.EventArgs e)
		{
			Clipboard.SetDataObject(fg.SetClipEx(true, ""));
		}

		private void ctmSelectAll_Click(object sender, System.EventArgs e)
		{
			fg.SelectAllEx();
		}

		private void ctmPrint_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Turns off repainting and the cursor crosshair while printing; the finally block
				// restores both even if printing throws.
				fg.Redraw = false;
				fg.ShowCursor = false;
				
				string msg = "パラメータ設定";
				
				//印刷時の余白を変更する。
				fg.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Top = 100;    //100/100=1inch
				fg.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Bottom = 100; //100/100=1inch
				fg.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Left = 100;   //100/100=1inch
				fg.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Right = 100;  //100/100=1inch

				//印刷時のﾌｫﾝﾄを変更する。
				fg.PrintParameters.HeaderFont = new Font("ＭＳ Ｐゴシック", 12, FontStyle.Bold);
				
				// The page setup dialog is shown first; the {0} and {1} placeholders in the last
				// argument are filled in by PrintGrid.
				fg.PrintGrid(Application.ProductName + "ﾄﾞｷｭﾒﾝﾄ", 
					C1.Win.FlexGrid.PrintGridFlags.ShowPageSetupDialog,
					msg, "\t {0} / {1}");
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				fg.ShowCursor = true;
				fg.Redraw = true;

				this.Cursor = Cursors.Default; 
			}
		}

		/// <summary>
		/// If Check fails the form stays open with the bad cells marked, and m_Cancel stays true.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			if(Check() == false)
			{
				MessageBox.Show("設定に不備があります。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			SaveData();

			// Cleared only after SaveData returns; if SaveData throws, the exception leaves this
			// handler and the form stays open.
			m_Cancel = false;

			this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Shows a help line for the parameter under the mouse in sts.Items[0], which is sl, the
		/// status strip's only item.
		/// </summary>
		private void fg_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int row = fg.MouseRow;
			int col = fg.MouseCol;

			// Skips the fixed header row 0 and fixed column 0, and also the area outside the
			// cells, where MouseRow or MouseCol is negative.
			if(row > 0 & col > 0)
			{
				string sn = fg[row, "Item"].ToString();
				
				switch(sn)
				{
					case "FcDefault":
						sts.Items[0].Text = "ｺﾝｸﾘｰﾄのﾃﾞﾌｫﾙﾄ設計規準強度を設定します。";
						break;
			
					case "CoverDefaultColumn":
						sts.Items[0].Text = "柱のﾃﾞﾌｫﾙﾄかぶりを半角ｶﾝﾏ区切りで4つ入力します(北,東,南,西)。";
						break;
	
					case "CoverDefaultBeam":
						sts.Items[0].Text = "梁のﾃﾞﾌｫﾙﾄかぶりを半角ｶﾝﾏ区切りで4つ入力します(上,右,下,左)。";
						break;
	
					case "CoverDefaultWall":
						sts.Items[0].Text = "壁のﾃﾞﾌｫﾙﾄかぶりを半角ｶﾝﾏ区切りで2つ入力します(外,内)。";
						break;

					case "CoverDefaultSlab":
						sts.Items[0].Text = "ｽﾗﾌﾞのﾃﾞﾌｫﾙﾄかぶりを半角ｶﾝﾏ区切りで2つ入力します(上,下)。";
						break;
	
					case "CoverDefaultFooting":
						sts.Items[0].Text = "基礎のﾃﾞﾌｫﾙﾄかぶりを半角ｶﾝﾏ区切りで3つ入力します(上,下,横)。";
						break;
	
					case "MinLengthBar":
						sts.Items[0].Text = "鉄筋の最小長さ(mm)を入力します。";
						break;
					
					case "IntervalDefaultColumn":
						sts.Items[0].Text = "柱主筋に寄筋が設定されている場合のﾃﾞﾌｫﾙﾄあき(mm)を入力します。";
						break;

					case "IntervalDefaultBeam":
						sts.Items[0].Text = "梁主筋が2・3段筋の場合のﾃﾞﾌｫﾙﾄあき(mm)を入力します。";
						break;

					case "SlabBarFormSimplified":
						sts.Items[0].Text = "ｽﾗﾌﾞ配筋で標準配筋を2方向配筋に変換するか否かを入力します。";
						break;

					default:
						sts.Items[0].Text = string.Empty;
						break;

				}
			}
		}

		private void fg_MouseLeave(object sender, System.EventArgs e)
		{
			sts.Items[0].Text = string.Empty;
		}

		private void fg_BeforeEdit(object sender, C1.Win.FlexGrid.RowColEventArgs e)
		{
			// No combo is set up before ShowTable has bound the grid.
			if(fg.DataSource == null) return;

			string sn = fg[e.Row, "Item"].ToString();
			
			switch(sn)
			{
				case "FcDefault":
					//ﾃﾞﾌｫﾙﾄFc入力用ｺﾝﾎﾞ
					fg.Cols[3].ComboList = "|FC18|FC21|FC24|FC27|FC30|FC33|FC36";
					break;

                case "SlabBarFormSimplified":
                    // These two entries are the strings Convert.ToBoolean in SaveData accepts.
                    fg.Cols[3].ComboList = "True|False";
                    break;

                default:
                    // Clearing the list for every other row turns column 3 back into plain text
                    // editing, because the list from a previous edit would otherwise remain.
                    fg.Cols[3].ComboList = string.Empty;
					break;
			}
		}
		#endregion

		#region ﾌﾟﾗｲﾍﾞｰﾄ ﾒｿｯﾄﾞ
		/// <summary>
		/// Attaches every handler except Load, which InitializeComponent wires.
		/// </summary>
		private void AddHandler()
		{
			this.btnOk.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
			this.btnCancel.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
			this.btnOk.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
			this.btnCancel.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
			this.ctmCopy.Click += new System.EventHandler(this.ctmCopy_Click);
			this.ctmSelectAll.Click += new System.EventHandler(this.ctmSelectAll_Click);
			this.ctmPrint.Click += new System.EventHandler(this.ctmPrint_Click);
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.fg.MouseMove += new System.Windows.Forms.MouseEventHandler(this.fg_MouseMove);
			this.fg.MouseLeave += new System.EventHandler(this.fg_MouseLeave);
			this.fg.BeforeEdit += new C1.Win.FlexGrid.RowColEventHandler(this.fg_BeforeEdit);
		}

		/// <summary>
		/// Writes each row's "Value" to the matching static member of Rcd; rows whose Item matches
		/// no branch are ignored. Values are split and converted without re-checking, so Check must
		/// pass first.
		/// </summary>
		private void SaveData()
		{
			try
			{
				// Walks every row of the table, including rows hidden by the "Show = true" filter,
				// so hidden parameters are saved too. If a conversion fails partway, members set
				// for earlier rows keep their new values.
				for(int r = 0; r < m_Rcd.ParameterTable.Rows.Count; r++)
				{
					DataRow dr = m_Rcd.ParameterTable.Rows[r];

					string sn = dr["Item"].ToString(); 
					
					//ﾃﾞｰﾀ設定
					if(sn == "FcDefault")
						Rcd.FcDefault = (dr["Value"].ToString());

					else if(sn == "CoverDefaultColumn")
					{
						// "40,40,40,40" gives four parts, each converted to 40f; the part count
						// and order match what Check verified.
						string[] ss = dr["Value"].ToString().Split(',');

						float[] aa = new float[4];
						aa[0] = Convert.ToSingle(ss[0]);
						aa[1] = Convert.ToSingle(ss[1]);
						aa[2] = Convert.ToSingle(ss[2]);
						aa[3] = Convert.ToSingle(ss[3]);

						Rcd.CoverDefaultColumn = aa;
					}

					else if(sn == "CoverDefaultBeam")
					{
						string[] ss = dr["Value"].ToString().Split(',');

						float[] aa = new float[4];
						aa[0] = Convert.ToSingle(ss[0]);
						aa[1] = Convert.ToSingle(ss[1]);
						aa[2] = Convert.ToSingle(ss[2]);
						aa[3] = Convert.ToSingle(ss[3]);

						Rcd.CoverDefaultBeam = aa;
					}

					else if(sn == "CoverDefaultWall")
					{
						string[] ss = dr["Value"].ToString().Split(',');

						float[] aa = new float[2];
						aa[0] = Convert.ToSingle(ss[0]);
						aa[1] = Convert.ToSingle(ss[1]);

						Rcd.CoverDefaultWall = aa;
					}

					else if(sn == "CoverDefaultSlab")
					{
						string[] ss = dr["Value"].ToString().Split(',');

						float[] aa = new float[2];
						aa[0] = Convert.ToSingle(ss[0]);
						aa[1] = Convert.ToSingle(ss[1]);
						
						Rcd.CoverDefaultSlab = aa;
					}

					else if(sn == "CoverDefaultFooting")
					{
						string[] ss = dr["Value"].ToString().Split(',');

						float[] aa = new float[3];
						aa[0] = Convert.ToSingle(ss[0]);
						aa[1] = Convert.ToSingle(ss[1]);
						aa[2] = Convert.ToSingle(ss[2]);

						Rcd.CoverDefaultFooting = aa;
					}

					else if(sn == "MinLengthBar")
						Rcd.MinLengthBar = Convert.ToSingle(dr["Value"]);
					
					else if(sn == "IntervalDefaultColumn")
						Rcd.IntervalDefaultColumn = Convert.ToSingle(dr["Value"]);
					
					else if(sn == "IntervalDefaultBeam")
						Rcd.IntervalDefaultBeam = Convert.ToSingle(dr["Value"]);
					
					else if(sn == "SlabBarFormSimplified")
						Rcd.SlabBarFormSimplified = Convert.ToBoolean(dr["Value"]);
				}
			}
			catch(Exception ex)
			{
				// Callers see the original message with "(frmParameter.SaveData)" appended; the
				// inner exception is not kept.
				throw new ApplicationException(ex.Message + "(" + this.Name + ".SaveData)");
			}
		}

		/// <summary>
		/// Binds the grid and sets its layout. The column indexes below follow the table's column
		/// order in the bound view, with column 0 as the fixed row header. Column 3 is the only
		/// editable column shown, and fg_BeforeEdit relies on that index.
		/// </summary>
		private void ShowTable()
		{
			try
			{
				fg.Redraw = false;

				// Rows whose Show is false are left out of the grid but stay in the table; rows
				// appear in ascending Order.
				string rf = "Show = true";
				string so = "Order";
				DataView dv = new DataView(m_Rcd.ParameterTable , rf, so, DataViewRowState.CurrentRows);

				// Editing a grid cell writes into the underlying DataRow, which is why Check and
				// SaveData read the table rather than the grid.
				fg.DataSource = dv;

				//ｶｰｿﾙの十字線の表示有無
				fg.ShowCursor = true;

				//ｸﾘｯｸしたｾﾙにｴﾗｰ表示
				fg.ShowErrors = true;

				//行のｸﾘｯｸで行をﾊｲﾗｲﾄ表示
				fg.HighLight = C1.Win.FlexGrid.HighLightEnum.WithFocus;

				//行色
				fg.Styles.Alternate.BackColor = System.Drawing.Color.Beige;
				
				fg.AllowAddNew = false;
				fg.AllowEditing = true;
				fg.AllowDelete = false;
				fg.AllowSorting = C1.Win.FlexGrid.AllowSortingEnum.None;

				//編集を禁止する列を指定
				fg.Cols[2].AllowEditing = false;

				//fgのﾍｯﾀﾞ
				fg[0, 1] = "ｺｰﾄﾞ";
				fg[0, 2] = "項目";
				fg[0, 3] = "設定";
				fg[0, 4] = "表示";
				fg[0, 5] = "表示順";
				
				for(int c = 1; c< fg.Cols.Count; c++)
				{
					//fgのﾍｯﾀﾞの位置を指定。
					fg.Cols[c].TextAlignFixed = C1.Win.FlexGrid.TextAlignEnum.CenterCenter;

					//fgﾃﾞｰﾀの文字列位置を全指定。
					fg.Cols[c].TextAlign = C1.Win.FlexGrid.TextAlignEnum.LeftCenter;
				}

				//fgの幅
				fg.Cols[0].Width = 20;
				// Columns 1, 4 and 5 get header text but are hidden, so only the label and value
				// columns show.
				fg.Cols[1].Visible = false;
				fg.Cols[2].Width = 320;
				fg.Cols[3].Width = 250;
				fg.Cols[4].Visible = false;
				fg.Cols[5].Visible = false;

				//行の高さ
				fg.Rows.DefaultSize = 20;
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message + "(" + this.Name + ".ShowTable)");
			}
			finally
			{
				fg.Redraw = true;
			}
		}

		/// <summary>
		/// Marks each invalid "Value" cell with a column error, which fg shows because ShowErrors
		/// is on, and returns false if any row failed. Cover rows need an exact count of
		/// comma-separated numbers (column and beam 4, wall and slab 2, footing 3), each at least
		/// 0. MinLengthBar must be above 0, and the two interval values at least 0.
		/// SlabBarFormSimplified has no branch here.
		/// </summary>
		private bool Check()
		{
			// ret is only ever set to false and the loop never exits early, so every bad row gets
			// its own error mark in one pass.
			bool ret = true;

			// Runs before the loop, so each pass marks only the rows that are invalid now.
			Rcd.ClearGridErr(m_Rcd.ParameterTable);

			for(int r = 0; r < m_Rcd.ParameterTable.Rows.Count; r++)
			{
				DataRow dr = m_Rcd.ParameterTable.Rows[r];

				string sn = dr["Item"].ToString(); 
					
				//入力ﾁｪｯｸ
				if(sn == "FcDefault")													
				{
					if(dr["Value"].ToString() == string.Empty)
					{
						ret = false;
						dr.SetColumnError("Value" , "選択して下さい。");
					}
				}

				else if(sn == "CoverDefaultColumn")
				{
					if(dr["Value"].ToString() != string.Empty)
					{
						string[] ss = dr["Value"].ToString().Split(',');

						// For example "40,40,40" splits into 3 parts and fails this test, so the
						// error is set without checking the values.
						if(ss.Length == 4)
						{
							for(int i = 0; i < ss.Length; i++)
							{
								if(Information.IsNumeric(ss[i]) == true)
								{
									float f = Convert.ToSingle(ss[i]);

									// "40,-5,40,40" fails at the second part; break stops the scan
									// after the first bad part, since one error per cell is
									// enough.
									if(f < 0)
									{
										ret = false;
										dr.SetColumnError("Value", "0以上の数値を半角ｶﾝﾏ区切りで4つ入力して下さい(北,東,南,西)。");
										break;
									}
								}
								else
								{
									ret = false;
									dr.SetColumnError("Value", "0以上の数値を半角ｶﾝﾏ区切りで4つ入力して下さい(北,東,南,西)。");
									break;
								}
							}
						}
						else
						{
							ret = false;
							dr.SetColumnError("Value", "0以上の数値を半角ｶﾝﾏ区切りで4つ入力して下さい(北,東,南,西)。");
						}
					}
					else
					{
						ret = false;
						dr.SetColumnError("Value", "0以上の数値を半角ｶﾝﾏ区切りで4つ入力して下さい(北,東,南,西)。");
					}
				}

				else if(sn == "CoverDefaultBeam")
				{
					if(dr["Value"].ToString() != string.Empty)
					{
						string[] ss = dr["Value"].ToString().Split(',');

						if(ss.Length == 4)
						{
							for(int i = 0; i < ss.Length; i++)
							{
								if(Information.IsNumeric(ss[i]) == true)
								{
									float f = Convert.ToSingle(ss[i]);

									if(f < 0)
									{
										ret = false;
										dr.SetColumnError("Value", "0以上の数値を半角ｶﾝﾏ区切りで4つ入力して下さい(上,右,下,左)。");
										break;
									}
								}
								else
								{
									ret = false;
									dr.SetColumnError("Value", "0以上の数値を半角ｶﾝﾏ区切りで4つ入力して下さい(上,右,下,左)。");
									break;
								}
							}
						}
						else
						{
							ret = false;
							dr.SetColumnError("Value", "0以上の数値を半角ｶﾝﾏ区切りで4つ入力して下さい(上,右,下,左)。");
						}
					}
					else
					{
						ret = false;
						dr.SetColumnError("Value", "0以上の数値を半角ｶﾝﾏ区切りで4つ入力して下さい(上,右,下,左)。");
					}
				}

				else if(sn == "CoverDefaultWall")
				{
					if(dr["Value"].ToString() != string.Empty)
					{
						string[] ss = dr["Value"].ToString().Split(',');

						if(ss.Length == 2)
						{
							for(int i = 0; i < ss.Length; i++)
							{
								if(Information.IsNumeric(ss[i]) == true)
								{
									float f = Convert.ToSingle(ss[i]);

									if(f < 0)
									{
										ret = false;
										dr.SetColumnError("Value", "0以上の数値を半角ｶﾝﾏ区切りで2つ入力して下さい(外,内)。");
										break;
									}
								}
								else
								{
									ret = false;
									dr.SetColumnError("Value", "0以上の数値を半角ｶﾝﾏ区切りで2つ入力して下さい(外,内)。");
									break;
								}
							}
						}
						else
						{
							ret = false;
							dr.SetColumnError("Value", "0以上の数値を半角ｶﾝﾏ区切りで2つ入力して下さい(外,内)。");
						}
					}
					else
					{
						ret = false;
						dr.SetColumnError("Value", "0以上の数値を半角ｶﾝﾏ区切りで2つ入力して下さい(外,内)。");
					}
				}

				else if(sn == "CoverDefaultSlab")
				{
					if(dr["Value"].ToString() != string.Empty)
					{
						string[] ss = dr["Value"].ToString().Split(',');

						if(ss.Length == 2)
						{
							for(int i = 0; i < ss.Length; i++)
							{
								if(Information.IsNumeric(ss[i]) == true)
								{
									float f = Convert.ToSingle(ss[i]);

									if(f < 0)
									{
										ret = false;
										dr.SetColumnError("Value", "0以上の数値を半角ｶﾝﾏ区切りで2つ入力して下さい(上,下)。");
										break;
									}
								}
								else
								{
									ret = false;
									dr.SetColumnError("Value", "0以上の数値を半角ｶﾝﾏ区切りで2つ入力して下さい(上,下)。");
									break;
								}
							}
						}
						else
						{
							ret = false;
							dr.SetColumnError("Value", "0以上の数値を半角ｶﾝﾏ区切りで2つ入力して下さい(上,下)。");
						}
					}
					else
					{
						ret = false;
						dr.SetColumnError("Value", "0以上の数値を半角ｶﾝﾏ区切りで2つ入力して下さい(上,下)。");
					}
				}

				else if(sn == "CoverDefaultFooting")
				{
					if(dr["Value"].ToString() != string.Empty)
					{
						string[] ss = dr["Value"].ToString().Split(',');

						if(ss.Length == 3)
						{
							for(int i = 0; i < ss.Length; i++)
							{
								if(Information.IsNumeric(ss[i]) == true)
								{
									float f = Convert.ToSingle(ss[i]);

									if(f < 0)
									{
										ret = false;
										dr.SetColumnError("Value", "0以上の数値を半角ｶﾝﾏ区切りで3つ入力して下さい(上,下,横)。");
										break;
									}
								}
								else
								{
									ret = false;
									dr.SetColumnError("Value", "0以上の数値を半角ｶﾝﾏ区切りで3つ入力して下さい(上,下,横)。");
									break;
								}
							}
						}
						else
						{
							ret = false;
							dr.SetColumnError("Value", "0以上の数値を半角ｶﾝﾏ区切りで3つ入力して下さい(上,下,横)。");
						}
					}
					else
					{
						ret = false;
						dr.SetColumnError("Value", "0以上の数値を半角ｶﾝﾏ区切りで3つ入力して下さい(上,下,横)。");
					}
				}

				else if(sn == "MinLengthBar")
				{
					if(Information.IsNumeric(dr["Value"]) == true)
					{
						float f = Convert.ToSingle(dr["Value"]);

						// Strictly positive here, unlike the interval rows below: "0" is rejected
						// as a minimum bar length but accepted as an interval.
						if(f <= 0)
						{
							ret = false;
							dr.SetColumnError("Value", "0より大きい数値を入力して下さい。");
						}
					}
					else
					{
						ret = false;
						dr.SetColumnError("Value", "0より大きい数値を入力して下さい。");
					}
				}
				
				else if(sn == "IntervalDefaultColumn")
				{
					if(Information.IsNumeric(dr["Value"]) == true)
					{
						float f = Convert.ToSingle(dr["Value"]);

						if(f < 0)
						{
							ret = false;
							dr.SetColumnError("Value", "0以上の数値を入力して下さい。");
						}
					}
					else
					{
						ret = false;
						dr.SetColumnError("Value", "0以上の数値を入力して下さい。");
					}
				}

				else if(sn == "IntervalDefaultBeam")
				{
					if(Information.IsNumeric(dr["Value"]) == true)
					{
						float f = Convert.ToSingle(dr["Value"]);

						if(f < 0)
						{
							ret = false;
							dr.SetColumnError("Value", "0以上の数値を入力して下さい。");
						}
					}
					else
					{
						ret = false;
						dr.SetColumnError("Value", "0以上の数値を入力して下さい。");
					}
				}
			}

			// When false, btnOk_Click shows a summary message; the details are on the marked
			// cells.
			return ret;
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		
		#region コンポーネント デザイナで生成されたコード 
		/// <summary>
		/// The case strings in Control_MouseEnter depend on the Name values set here. ctm is
		/// attached to fg as its context menu, with Ctrl+A for select all and Ctrl+C for copy.
		/// StartPosition is Manual, so the form appears wherever its Location was set before it is
		/// shown.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmParameter));
			this.sts = new System.Windows.Forms.StatusStrip();
			this.sl = new System.Windows.Forms.ToolStripStatusLabel();
			this.ctm = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ctmSelectAll = new System.Windows.Forms.ToolStripMenuItem();
			this.ctmCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.ctmPrint = new System.Windows.Forms.ToolStripMenuItem();
			this.fg = new SYRALIO.FlexGridEx();
			this.lblPrompt = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.sts.SuspendLayout();
			this.ctm.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fg)).BeginInit();
			this.SuspendLayout();
			// 
			// sts
			// 
			this.sts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sl});
			this.sts.Location = new System.Drawing.Point(0, 439);
			this.sts.Name = "sts";
			this.sts.Size = new System.Drawing.Size(634, 22);
			this.sts.SizingGrip = false;
			this.sts.TabIndex = 29;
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
            this.ctmCopy,
            this.ctmPrint});
			this.ctm.Name = "ctm";
			this.ctm.Size = new System.Drawing.Size(161, 70);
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
			// ctmPrint
			// 
			this.ctmPrint.Name = "ctmPrint";
			this.ctmPrint.Size = new System.Drawing.Size(160, 22);
			this.ctmPrint.Text = "印刷";
			// 
			// fg
			// 
			this.fg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.fg.ColumnInfo = "10,1,0,0,0,-1,Columns:";
			this.fg.ContextMenuStrip = this.ctm;
			this.fg.Location = new System.Drawing.Point(5, 30);
			this.fg.Name = "fg";
			this.fg.Size = new System.Drawing.Size(620, 370);
			this.fg.TabIndex = 70;
			// 
			// lblPrompt
			// 
			this.lblPrompt.AutoSize = true;
			this.lblPrompt.Location = new System.Drawing.Point(10, 10);
			this.lblPrompt.Name = "lblPrompt";
			this.lblPrompt.Size = new System.Drawing.Size(149, 12);
			this.lblPrompt.TabIndex = 71;
			this.lblPrompt.Text = "ﾊﾟﾗﾒｰﾀを設定して下さい。";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.Location = new System.Drawing.Point(565, 410);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(60, 25);
			this.btnCancel.TabIndex = 81;
			this.btnCancel.Text = "ｷｬﾝｾﾙ";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.Location = new System.Drawing.Point(500, 410);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(60, 25);
			this.btnOk.TabIndex = 80;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			// 
			// frmParameter
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(634, 461);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.lblPrompt);
			this.Controls.Add(this.fg);
			this.Controls.Add(this.sts);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.Name = "frmParameter";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Load += new System.EventHandler(this.frmParameter_Load);
			this.sts.ResumeLayout(false);
			this.sts.PerformLayout();
			this.ctm.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fg)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
