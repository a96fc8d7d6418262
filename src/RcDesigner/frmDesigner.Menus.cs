/*
 * Menu handlers for the designer form. They open a file from the recent list, save, overwrite,
 * print, edit the job information, generate base lines, enter a license key, open settings
 * dialogs, run undo and redo, and place rebar in bulk. Most handlers first clear m_WallOutIn and
 * m_ChangeFloor, then open a dialog that is created from m_Rcd. They act only when the dialog was
 * not cancelled, and they show any exception in a warning box instead of letting it escape. The
 * drawing control dp holds the change flag, the undo and redo stacks and JobInfo. m_FileName and
 * m_Rcd.RecentFiles are kept in step by the open and save paths.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using SYRALIO;

namespace RcDesigner
{
	public partial class frmDesigner : System.Windows.Forms.Form
	{
		#region Event

		#region File

		/// <summary>
		/// Opens the path stored in the clicked item's Tag. A .rcds file is loaded directly; any
		/// other extension goes through the STB option dialog, the drawing is cleared and LoadStb
		/// imports the file. Afterwards the change flag and both undo stacks start empty. For
		/// example, opening C:\job\a.stb sets m_FileName to C:\job\a.rcds, while RecentFiles keeps
		/// a.stb.
		/// </summary>
		private void mnuRecentFile_Click(object sender, System.EventArgs e)
		{
			// Declared outside the try so the finally block can dispose the dialog whether the
			// import succeeds, throws or returns early.
			frmStbOption frm = null;
			try
			{
				m_WallOutIn = false;
				m_ChangeFloor = false;

				ToolStripMenuItem mnu = (ToolStripMenuItem)sender;
				string fileName = mnu.Tag.ToString();

				// A missing file stops here, before the discard prompt, so the current drawing is
				// left untouched.
				if (!File.Exists(fileName))
				{
					MessageBox.Show("ﾌｧｲﾙが見つかりません。\n" + fileName, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				// Cancel keeps the unsaved drawing. OK lets the load replace it.
				if (dp.Changed)
				{
					DialogResult ret = MessageBox.Show("ﾃﾞｰﾀは変更されています。破棄してよろしいですか？", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
					if (ret == DialogResult.Cancel) return;
				}

				this.Cursor = Cursors.WaitCursor;

				dp.Mode = ModeEnum.Normal;

				SetDefaultCommandButtonFont();

				string ext = Path.GetExtension(fileName);
				// ToUpper makes the test case-insensitive, so .rcds and .RCDS both load natively
				// and every other extension is treated as an STB import.
				if (ext.ToUpper() == ".RCDS")
				{
					LoadData(fileName);
				}
				else
				{
					// The option dialog is modal. Its NormalizeJoint, SetFix and FixFileName
					// values are read after ShowDialog returns and are passed to LoadStb.
					frm = new frmStbOption(m_Rcd);
					frm.ShowDialog();

					// As in mnuOpenStb_Click, the import replaces the drawing.
					dp.ClearAll(true);
					string stbMessage = LoadStb(fileName, frm.NormalizeJoint, frm.SetFix, frm.FixFileName);
					// LoadStb returns an empty string when it has nothing to report. Any other
					// text appears in a modeless message window owned by this form, so the user
					// can keep working while it is open.
					if (stbMessage != string.Empty)
					{
						frmMessage frmM = new frmMessage();
						frmM.Owner = this;
						frmM.Prompt = "Information";
						frmM.ShowCancelButton = false;
						frmM.OkButtonText = "閉じる";
						frmM.Message = stbMessage;
						frmM.Show();
					}
				}

				// As in mnuOpenStb_Click, an imported file is saved to the .rcds of the same name,
				// so a later overwrite does not write over the STB; the recent list keeps the STB.
				m_FileName = (ext.ToUpper() == ".RCDS") ? fileName : Path.ChangeExtension(fileName, ".rcds");

				// Remove followed by Add moves an existing entry to the end, so each path appears
				// once and the newest is last. For example, opening b from [a, b, c] gives [a, c,
				// b].
				if (m_Rcd.RecentFiles.Contains(fileName)) m_Rcd.RecentFiles.Remove(fileName);
				m_Rcd.RecentFiles.Add(fileName);

				// A freshly loaded drawing has no pending changes. Clearing both stacks keeps undo
				// from reaching the previous file's state.
				dp.Changed = false;

				//Undoﾊﾞｯﾌｧの初期化
				dp.UndoStack.Clear();
				dp.RedoStack.Clear();
				this.Text = Application.ProductName + "：" + Rcd.GetFileNameWithoutExt(m_FileName);
			}
			catch( Exception ex )
			{
				MessageBox.Show( ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning );
			}
			finally
			{
				// The finally block also runs after the early returns for a missing file or a
				// cancelled prompt, so SetLayerStatus and the cursor reset happen on every path.
				if( frm != null ) frm.Dispose();
				SetLayerStatus();
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Save As. Check() returns error text, and any non-empty text beeps, shows a modeless
		/// message and aborts. Otherwise the save dialog picks a file, EraseCode runs, SaveData
		/// writes the file, and m_FileName, the recent list, the current job folder and the title
		/// are updated.
		/// </summary>
		private void mnuSave_Click(object sender, System.EventArgs e)
		{
			try
			{
				m_WallOutIn = false;
				m_ChangeFloor = false;

				string strError = Check();
				if (strError != string.Empty)
				{
					Interaction.Beep();
					frmMessage frm = new frmMessage();
					frm.Prompt = "入力に不備があります。";
					frm.Message = strError;
					frm.Owner = this;
					frm.Show();
					return;
				}

				// The start folder falls back from the current job folder to the configured job
				// folder and then to the desktop, using the first one that exists.
				if( Directory.Exists( m_Rcd.CurrentJobFolder ) ) sfd.InitialDirectory = m_Rcd.CurrentJobFolder;
				else
				{
					if( Directory.Exists( m_Rcd.JobFolder ) ) sfd.InitialDirectory = m_Rcd.JobFolder;
					else sfd.InitialDirectory = Environment.GetFolderPath( Environment.SpecialFolder.Desktop );
				}

				sfd.Filter = "ﾃﾞｻﾞｲﾅﾌｧｲﾙ (*.rcds)|*.rcds";
				// sfd is reused across calls, so after the first save it already holds the last
				// chosen name and m_FileName is only offered when the dialog's name is empty.
				if (sfd.FileName == string.Empty) sfd.FileName = Path.GetFileName(m_FileName);
				if (sfd.ShowDialog() == DialogResult.OK)
				{
					this.Cursor = Cursors.WaitCursor;

					// EraseCode runs right before every SaveData call, here and in the overwrite
					// handler.
					EraseCode();

					SaveData(sfd.FileName);
					m_FileName = sfd.FileName;

					if (m_Rcd.RecentFiles.Contains(m_FileName)) m_Rcd.RecentFiles.Remove(m_FileName);
					m_Rcd.RecentFiles.Add(m_FileName);
					// Storing the folder makes the next save dialog open where this file was
					// written.
					m_Rcd.CurrentJobFolder = Path.GetDirectoryName(m_FileName);

					this.Text = Application.ProductName + "：" + Rcd.GetFileNameWithoutExt(m_FileName);
				}
			}
			catch( Exception ex )
			{
				MessageBox.Show( ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning );
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Overwrite validates like Save As. When m_FileName names an existing file, it asks for
		/// confirmation and saves there. Otherwise it falls back to the Save As handler. After an
		/// STB import, m_FileName is a .rcds path that does not exist yet, so the first overwrite
		/// opens the save dialog.
		/// </summary>
		private void mnuOverWrite_Click(object sender, System.EventArgs e)
		{
			try
			{
				m_WallOutIn = false;
				m_ChangeFloor = false;

				string strError = Check();
				if (strError != string.Empty)
				{
					Interaction.Beep();
					frmMessage frm	= new frmMessage();
					frm.Prompt		= "入力に不備があります。";
					frm.Message		= strError;
					frm.Owner		= this;
					frm.Show();
					return;
				}

				// File.Exists is also false for an empty m_FileName, which sends a never-saved
				// drawing to Save As.
				if (File.Exists(m_FileName))
				{
					DialogResult ret = MessageBox.Show(m_FileName + "\nに上書きします。よろしいですか？", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
					if (ret == DialogResult.OK)
					{
						this.Cursor = Cursors.WaitCursor;

						EraseCode();

						SaveData(m_FileName);
					}
				}
				else
				{
					// The Save As handler validates again and manages its own cursor and errors.
					mnuSave_Click(this, System.EventArgs.Empty);
				}
			}
			catch( Exception ex )
			{
				MessageBox.Show( ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning );
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Attaches the form's PrintDocument to a print dialog and prints when the user confirms.
		/// Print raises pd_PrintPage, and any exception from it surfaces in the inner catch.
		/// </summary>
		private void mnuPrint_Click(object sender, System.EventArgs e)
		{
			try
			{
				m_WallOutIn = false;
				m_ChangeFloor = false;

				PrintDialog printDialog = null;
				try
				{
					printDialog = new PrintDialog();
					printDialog.Document = pd;
					// Landscape is set on the default page settings before the dialog opens, on
					// every call.
					pd.DefaultPageSettings.Landscape = true;
					if (printDialog.ShowDialog() == DialogResult.OK) pd.Print();
				}
				catch( Exception ex2 )
				{
					MessageBox.Show( ex2.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning );
				}
				finally
				{
					if (printDialog != null) printDialog.Dispose();
				}
			}
			catch( Exception ex )
			{
				MessageBox.Show( ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning );
			}
		}

		/// <summary>
		/// Always prints a single page: the floor label at the top-left, then the drawing image
		/// below it.
		/// </summary>
		private void pd_PrintPage(object sender, PrintPageEventArgs e)
		{
			try
			{
				//ｺﾝﾎﾟｰﾈﾝﾄの初期化
				Font ft = new Font( "ＭＳ ゴシック", 10 , FontStyle.Bold );
				SolidBrush sb = new SolidBrush( Color.Black );
				System.Drawing.Point p = new System.Drawing.Point( 0 , 0 );

				//階数の描画
				string message = cboFloor.Text + "階";
				// The label is the current floor combo text followed by the floor suffix.
				e.Graphics.DrawString( message, ft, sb, p);

				//図面の描画
				sb.Dispose();
				// The image is drawn at x 0 and at a y equal to the font's line height on this
				// Graphics, so it sits directly below the floor label.
				e.Graphics.DrawImage(dp.GetImage(), 0, ft.GetHeight(e.Graphics));
				//ﾍﾟｰｼﾞは1ﾍﾟｰｼﾞで終了
				e.HasMorePages = false;
			}
			catch( Exception ex )
			{
				// Only the message is carried into the new exception; mnuPrint_Click's inner catch
				// displays it.
				throw new ApplicationException( ex.Message );
			}
		}

		#endregion

		#region Tools

		/// <summary>
		/// Loads frmInfo from dp.JobInfo key by key, with defaults: CreationDate is today, Staff is
		/// the user name, and JobTitle is the file name without extension when m_FileName is
		/// non-empty. On accept, the values are written back to JobInfo and mirrored into m_Rcd.
		/// </summary>
		private void mnuInfo_Click(object sender, System.EventArgs e)
		{
			frmInfo frm = null;
			try
			{
				m_WallOutIn = false;
				m_ChangeFloor = false;

				frm = new frmInfo(m_Rcd);

				//ﾊﾟﾗﾒｰﾀの初期化
				if (dp.JobInfo.ContainsKey("CreationDate")) frm.CreationDate = Convert.ToDateTime(dp.JobInfo["CreationDate"]);
				else frm.CreationDate = DateTime.Today;

				if (dp.JobInfo.ContainsKey("Staff")) frm.Staff = dp.JobInfo["Staff"].ToString();
				else frm.Staff = m_Rcd.UserName;

				if (dp.JobInfo.ContainsKey("JobTitle")) frm.JobTitle = dp.JobInfo["JobTitle"].ToString();
				else
				{
					if (m_FileName != string.Empty) frm.JobTitle = Rcd.GetFileNameWithoutExt(m_FileName);
				}

				if (dp.JobInfo.ContainsKey("NofStory")) frm.NofStory = dp.JobInfo["NofStory"].ToString();
				if (dp.JobInfo.ContainsKey("NofBasement")) frm.NofBasement = dp.JobInfo["NofBasement"].ToString();

				if (dp.JobInfo.ContainsKey("Design")) frm.Design = dp.JobInfo["Design"].ToString();
				if (dp.JobInfo.ContainsKey("Construction")) frm.Construction = dp.JobInfo["Construction"].ToString();

				if (dp.JobInfo.ContainsKey("CompletionDate")) frm.CompletionDate = Convert.ToDateTime(dp.JobInfo["CompletionDate"]);

				// Both keys must exist. If either is missing, the dialog keeps its own
				// drawing-area default.
				if (dp.JobInfo.ContainsKey("DrawingAreaX") && dp.JobInfo.ContainsKey("DrawingAreaY"))
				{
					float w = Convert.ToSingle(dp.JobInfo["DrawingAreaX"]);
					float h = Convert.ToSingle(dp.JobInfo["DrawingAreaY"]);
					frm.DrawingArea = new System.Drawing.SizeF(w, h);
				}

				if (dp.JobInfo.ContainsKey("Memo")) frm.Memo = dp.JobInfo["Memo"].ToString();

				if (dp.JobInfo.ContainsKey("FloorList"))
				{
					frm.FloorListString = dp.JobInfo["FloorList"].ToString();
				}

				frm.ShowDialog();
				if (!frm.Cancel)
				{
					// Dates are stored as yyyy/MM/dd strings, the same text the load step above
					// parses back with Convert.ToDateTime.
					dp.JobInfo.Set("CreationDate",	frm.CreationDate.ToString("yyyy/MM/dd"));
					dp.JobInfo.Set("Staff", frm.Staff);
					dp.JobInfo.Set("JobTitle", frm.JobTitle);
					// For these optional text fields, an empty value removes the key instead of
					// storing an empty string, so an absent key means unset on the next load.
					if (frm.NofStory != string.Empty) dp.JobInfo.Set("NofStory", frm.NofStory);
					else dp.JobInfo.Remove("NofStory");
					if (frm.NofBasement != string.Empty) dp.JobInfo.Set("NofBasement", frm.NofBasement);
					else dp.JobInfo.Remove("NofBasement");
					if (frm.Design != string.Empty) dp.JobInfo.Set("Design", frm.Design);
					else dp.JobInfo.Remove("Design");
					if (frm.Construction != string.Empty) dp.JobInfo.Set("Construction", frm.Construction);
					else dp.JobInfo.Remove("Construction");
					if (Information.IsDate(frm.CompletionDate)) dp.JobInfo.Set("CompletionDate", frm.CompletionDate.ToString("yyyy/MM/dd"));
					else dp.JobInfo.Remove("CompletionDate");
					dp.JobInfo.Set("DrawingAreaX", frm.DrawingArea.Width.ToString());
					dp.JobInfo.Set("DrawingAreaY", frm.DrawingArea.Height.ToString());

					if (frm.Memo != string.Empty) dp.JobInfo.Set("Memo", frm.Memo);
					else dp.JobInfo.Remove("Memo");

					// FloorList is always written, even when empty, unlike the optional keys
					// above.
					dp.JobInfo.Set("FloorList", frm.FloorListString);

					// The base lines are redrawn only when the dialog reports that the drawing
					// area changed.
					if (frm.DrawingAreaChanged) RedrawBaseLine(frm.DrawingArea);

					m_Rcd.CreationDate = frm.CreationDate;
					m_Rcd.Staff = frm.Staff;
					m_Rcd.JobTitle = frm.JobTitle;
					m_Rcd.NofStory = frm.NofStory;
					m_Rcd.NofBasement = frm.NofBasement;
					m_Rcd.Design = frm.Design;
					m_Rcd.Construction = frm.Construction;
					m_Rcd.CompletionDate = frm.CompletionDate;
					m_Rcd.DrawingArea = frm.DrawingArea;
					m_Rcd.Memo = frm.Memo;
					m_Rcd.FloorList = frm.FloorList;
					// Called after m_Rcd.FloorList is assigned, so it works from the edited floor
					// list.
					SetFloorItems();
				}
			}
			catch( Exception ex )
			{
				MessageBox.Show( ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning );
			}
			finally
			{
				if (frm != null) frm.Dispose();
			}
		}

        /// <summary>
        /// Shows the base-line generator modally. On accept, it passes the X and Y pitches and
        /// their name arrays to DrawBaseLine. The finally block refreshes the layer status and
        /// restores the cursor whether or not lines were drawn.
        /// </summary>
        private void mnuGenerateBaseLine_Click(object sender, EventArgs e)
        {
            frmGenerateBaseLines frm = null;
            try
            {
                m_WallOutIn = false;
                m_ChangeFloor = false;

                Cursor = Cursors.WaitCursor;

                frm = new frmGenerateBaseLines(m_Rcd);
                frm.ShowDialog();
                if (!frm.Cancel)
                {
                    // The cursor is set to wait again after the modal dialog closes, before the
                    // drawing work starts.
                    Cursor = Cursors.WaitCursor;

                    //ﾚｲﾔｰの作成
                    float xPitch = frm.XPitch;
                    float yPitch = frm.YPitch;
                    string[] xNameArray = frm.XNameArray;
                    string[] yNameArray = frm.YNameArray;

                    DrawBaseLine(xPitch, xNameArray, yPitch, yNameArray);
                }
            }
            catch( Exception ex )
            {
                MessageBox.Show( ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning );
            }
            finally
            {
                if (frm != null) frm.Dispose();

                SetLayerStatus();

                Cursor = Cursors.Default;
            }
        }

        #endregion

        #region Window

        /// <summary>
        /// Refused with a message for the Sample edition, before the mode flags are touched. On
        /// accept, it stores the new expiration date and shows the remaining-days label only when 0
        /// to 30 days remain.
        /// </summary>
        private void mnuLicenseKey_Click(object sender, System.EventArgs e)
		{
			frmLicenseKey frm = null;
			try
			{
				if (Rcd.Edition == "Sample")
				{
					// The return inside the try still runs the finally, which skips the null
					// dialog and resets the cursor.
					MessageBox.Show("サンプル版ではご利用頂けません。");
					return;
				}

				m_WallOutIn = false;
				m_ChangeFloor = false;

				this.Cursor = Cursors.WaitCursor;

				frm = new frmLicenseKey();
				frm.Launched = true;
				frm.SerialCode = Rcd.SerialCode;
				frm.ShowDialog();
				if (!frm.Cancel)
				{
					tslRemain.Visible = false;

					Rcd.ExpirationDate = frm.ExpirationDate;
					TimeSpan span = Rcd.ExpirationDate - DateTime.Today;
					// The cast truncates toward zero. Ten days ahead gives n = 10 and the label
					// shows 10. Forty-five days hides the label, and a past date gives a negative
					// n and also hides it.
					int n = (int)span.TotalDays;
					if (0 <= n && n < 31)
					{
						tslRemain.Visible = true;
						tslRemain.Text = "ﾗｲｾﾝｽｷｰ有効期限まで残り" + n.ToString() + "日";
					}
				}
			}
			catch( Exception ex )
			{
				MessageBox.Show( ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning );
			}
			finally
			{
				if (frm != null) frm.Dispose();
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// The settings dialog is shown modally without clearing the mode flags. It is disposed in
		/// finally even if ShowDialog throws.
		/// </summary>
		private void mnuConfig_Click(object sender, System.EventArgs e)
		{
			frmConfig frm = new frmConfig(m_Rcd);
			try
			{
				frm.ShowDialog();
			}
			catch( Exception ex )
			{
				MessageBox.Show( ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning );
			}
			finally
			{
				frm.Dispose();
			}
		}

		/// <summary>
		/// The parameter dialog opens at the top-right corner of the drawing control. For example,
		/// dp.Left 200, dp.Width 800 and frm.Width 300 give a client x of 700, which PointToScreen
		/// converts to screen coordinates. On accept, m_Rcd.WriteParameter stores the values.
		/// </summary>
		private void mnuParameter_Click(object sender, System.EventArgs e)
		{
			frmParameter frm = null;
			try
			{
				m_WallOutIn = false;
				m_ChangeFloor = false;

				this.Cursor = Cursors.WaitCursor;

				frm = new frmParameter(m_Rcd);
				frm.Location = PointToScreen(new System.Drawing.Point(dp.Left + dp.Width - frm.Width, dp.Top));
				frm.ShowDialog();

				if (!frm.Cancel)
				{
					m_Rcd.WriteParameter();
				}
			}
			catch( Exception ex )
			{
				MessageBox.Show( ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning );
			}
			finally
			{
				if (frm != null) frm.Dispose();
				this.Cursor = Cursors.Default;
			}
		}


		/// <summary>
		/// Opens the fix editor modelessly with access to m_Rcd and dp. Because it stays open after
		/// this method returns, it is owned by the form and not disposed here.
		/// </summary>
		private void mnuEditFix_Click(object sender, System.EventArgs e)
		{
			try
			{
				m_WallOutIn = false;
				m_ChangeFloor = false;

				frmFix frm = new frmFix(m_Rcd, dp);
				frm.Location = PointToScreen(new System.Drawing.Point(dp.Left + dp.Width - frm.Width, dp.Top));
				frm.Owner = this;
				frm.Show();
			}
			catch( Exception ex )
			{
				MessageBox.Show( ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning );
			}
		}

		#endregion

		#region Others

		private void mnuQuit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Undo and Redo share Restore. They differ only in which stack is passed first and in the
		/// label string.
		/// </summary>
		private void mnuUndo_Click(object sender, System.EventArgs e)
		{
			Restore(dp.UndoStack, dp.RedoStack, "Redo");
		}

		private void mnuRedo_Click(object sender, System.EventArgs e)
		{
			Restore(dp.RedoStack, dp.UndoStack, "Undo");
		}

		/// <summary>
		/// After the dialog is accepted, at least one part is selected and the user confirms, the
		/// handler processes each chosen part: column, beam, wall and slab. It builds Rebar values
		/// from bar and strength and calls the matching m_Rcd setter, which returns the number of
		/// section types it changed.
		/// </summary>
		private void mnuAddStructuralBar_Click(object sender, System.EventArgs e)
		{
			frmAddStructuralBar frm = null;
			frmMessage frmM = null;
			try
			{
				m_WallOutIn = false;
				m_ChangeFloor = false;

				frm = new frmAddStructuralBar();
				frm.Location = PointToScreen(new System.Drawing.Point(dp.Left + dp.Width - frm.Width, dp.Top));
				frm.ShowDialog();

				// A cancelled dialog, zero selected parts or a declined confirmation all leave the
				// data unchanged.
				if (!frm.Cancel)
				{
					if (frm.NofSelected > 0)
					{
						DialogResult ret = MessageBox.Show("指定した鉄筋を一括配置します。よろしいですか？", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
						if (ret == DialogResult.OK)
						{
							StringBuilder sb = new StringBuilder();

							//柱ﾃﾞｰﾀの処理
							if (frm.SetColumn)
							{
								Rebar bar1 = new Rebar(frm.ColumnMainBar, frm.ColumnMainStrength);		//主筋1
								int nx = frm.ColumnMainNx;												//主筋1の本数(X方向)
								int ny = frm.ColumnMainNy;												//主筋(2本目)中間主筋の本数(Y方向)

								Rebar bar2 = new Rebar(frm.ColumnBandBar, frm.ColumnBandStrength);		//帯筋(または中子筋)
								string spaceShape = frm.ColumnBandShape;								//帯筋の形状
								string coreShape = frm.ColumnCoreShape;									//中子筋の形状
								int nx2 = frm.ColumnBandNx;												//帯筋(または中子筋)のX方向の間数
								int ny2 = frm.ColumnBandNy;												//帯筋(または中子筋)のY方向の間数
								float pitch = frm.ColumnBandPitch;										//帯筋(中子筋)の配置間隔

								int nofColumn = m_Rcd.SetColumnBar(bar1, nx, ny, bar2, spaceShape, coreShape, nx2, ny2, pitch);
								sb.Append(nofColumn.ToString() + "種類の柱断面について主筋・帯筋を配置しました。\r\n");
								// The changed flag is set only for a non-zero count, so a run that
								// places nothing leaves the flag as it was. For example, column 3
								// and wall 0 set ColumnChanged but not WallChanged.
								if (nofColumn > 0) m_Rcd.ColumnChanged = true;
							}

							//梁ﾃﾞｰﾀの処理
							if (frm.SetBeam)
							{
								Rebar bar1 = new Rebar(frm.BeamMainBar, frm.BeamMainStrength);		//主筋
								int nt = frm.BeamMainTop;								//ｺﾝｸﾘｰﾄ側(ﾎﾞｯｸｽ筋)の鉄筋本数
								int nb = frm.BeamMainBottom;							//非ｺﾝｸﾘｰﾄ側(中間筋,下筋)の鉄筋本数

								Rebar bar2 = new Rebar(frm.BeamStirrupBar, frm.BeamStirrupStrength);		//あばら筋
								string spaceShape = frm.BeamStirrupShape;		//スペーサー間配置鉄筋の形状
								string coreShape = frm.BeamCoreShape;			//中子筋の形状
								int nx = frm.BeamStirrupN;						//あばら筋の本数
								float pitch = frm.BeamStirrupPitch;				//スペーサー間配置鉄筋の配置間隔

								int nofBeam = m_Rcd.SetBeamBar(bar1, nt, nb, bar2, spaceShape, coreShape, nx, pitch);
								sb.Append(nofBeam.ToString() + "種類の梁断面について主筋・あばら筋を配置しました。\r\n");
								if (nofBeam > 0) m_Rcd.BeamChanged = true;
							}

							//壁ﾃﾞｰﾀの処理
							if (frm.SetWall)
							{
								// The vertical and horizontal wall bars share WallStrength; the
								// slab bars below likewise share SlabStrength.
								Rebar barV = new Rebar(frm.WallBarV, frm.WallStrength);		//壁筋ﾏｯﾌﾟ筋
								float pitchV = frm.WallPitchV;								//壁筋ﾏｯﾌﾟ筋の間隔
								Rebar barH = new Rebar(frm.WallBarH, frm.WallStrength);		//壁筋ﾏｯﾌﾟ筋
								float pitchH = frm.WallPitchH;								//壁筋ﾏｯﾌﾟ筋の間隔
								int nofWall = m_Rcd.SetWallBar(barV, pitchV, barH, pitchH);
								sb.Append(nofWall.ToString() + "種類の壁断面についてたて筋・よこ筋を配置しました。\r\n");
								if (nofWall > 0) m_Rcd.WallChanged = true;
							}
							
							//ｽﾗﾌﾞﾃﾞｰﾀの処理
							if (frm.SetSlab)
							{
								Rebar barShort = new Rebar(frm.SlabBarS, frm.SlabStrength);		//短辺筋(X方向)
								float pitchShort = frm.SlabPitchS;								//短辺筋(X方向)の配置間隔
								Rebar barLong = new Rebar(frm.SlabBarL, frm.SlabStrength);		//長辺筋(Y方向)
								float pitchLong = frm.SlabPitchL;								//長辺筋(Y方向)の配置間隔

								int nofSlab = m_Rcd.SetSlabBar(barShort, pitchShort, barLong, pitchLong);
								sb.Append(nofSlab.ToString() + "種類のｽﾗﾌﾞ断面について短辺方向筋・長辺方向筋を配置しました。\r\n");
								if (nofSlab > 0) m_Rcd.SlabChanged = true;
							}

							// The builder gets one line per processed part, so the summary is
							// skipped only when none of the four part flags was set.
							if (sb.Length > 0)
							{
								frmM = new frmMessage();
								frmM.Prompt = "構造鉄筋の一括配置";
								frmM.ShowCancelButton = false;
								frmM.Message = sb.ToString();
								frmM.ShowDialog();
							}
						}
					}
				}
			}
			catch( Exception ex )
			{
				MessageBox.Show( ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning );
			}
		}

		/// <summary>
		/// Works like the structural handler for six non-structural placements. The dialog's Rebar
		/// objects are used as given, and its OverWrite choice is passed to every setter. The wall
		/// edge and opening setters also receive dp, and each non-zero count marks the matching
		/// changed flag.
		/// </summary>
		private void mnuAddNonStructuralBar_Click(object sender, System.EventArgs e)
		{
			frmAddNonStructuralBar frm = null;
			frmMessage frmM = null;
			try
			{
				m_WallOutIn = false;
				m_ChangeFloor = false;

				frm = new frmAddNonStructuralBar();
				frm.Location = PointToScreen(new System.Drawing.Point(dp.Left + dp.Width - frm.Width, dp.Top));
				frm.ShowDialog();

				if (!frm.Cancel)
				{
					if (frm.NofSelected > 0)
					{
						DialogResult ret = MessageBox.Show("指定した鉄筋を一括配置します。よろしいですか？", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
						if (ret == DialogResult.OK)
						{
							StringBuilder sb = new StringBuilder();
							bool overWrite = frm.OverWrite;

							//柱巾止め筋配置個所の決定
							if(frm.SetColumnSpacing)
							{
								Rebar bar = frm.ColumnSpacingBar;						//巾止筋
								string shape = frm.ColumnSpacingShape;					//巾止筋の形状
								float pitch = frm.ColumnSpacingPitch;					//巾止め筋の配置間隔

								int nofColumn = m_Rcd.SetColumnSpacingBar(bar, shape, pitch, overWrite);
								sb.Append(nofColumn.ToString() + "種類の柱断面について巾止筋を配置しました。\r\n");
								if (nofColumn > 0) m_Rcd.ColumnChanged = true;
							}

							//梁腹筋配置個所の決定
							if (frm.SetBeamWeb)
							{
								Rebar bar = frm.BeamWebBar;
								float minHeight = frm.BeamMinHeight;
								float pitch = frm.BeamWebPitch;

								int nofBeam = m_Rcd.SetBeamWebBar(bar, minHeight, pitch, overWrite);
								sb.Append(nofBeam.ToString() + "種類の梁断面について腹筋を配置しました。\r\n");
								if (nofBeam > 0) m_Rcd.BeamChanged = true;
							}

							//梁巾止め筋配置個所の決定
							if (frm.SetBeamSpacing)
							{
								Rebar bar = frm.BeamSpacingBar;						//巾止筋
								string shape = frm.BeamSpacingShape;				//スペーサー間配置鉄筋の形状
								float pitch = frm.BeamSpacingPitch;					//スペーサー間配置鉄筋の配置間隔

								int nofBeam = m_Rcd.SetBeamSpacingBar(bar, shape, pitch, overWrite);
								sb.Append(nofBeam.ToString() + "種類の梁断面について巾止筋を配置しました。\r\n");
								if (nofBeam > 0) m_Rcd.BeamChanged = true;
							}

							//壁端部補強筋配置個所の決定
							if (frm.SetWallEdge)
							{
								Rebar bar = frm.WallEdgeBar;						//鉄筋の種類
								string pitch = frm.WallEdgePitch;					//鉄筋のピッチ
								float length = frm.WallEdgeLength;					//鉄筋の長さ

								// Unlike the other setters, the wall edge and opening placements
								// take the drawing control, and they receive pitch or length as
								// text straight from the dialog.
								int nofWall = m_Rcd.SetWallEdgeBar(dp, bar, pitch, length, overWrite);
								sb.Append(nofWall.ToString() + "種類の壁断面について端部補強筋を配置しました。\r\n");
								if (nofWall > 0) m_Rcd.WallChanged = true;
							}

							//壁開口部補強筋配置個所の決定
							if (frm.SetWallOpen)
							{
								Rebar bar = frm.WallOpenBar;						//鉄筋の種類
								int n = frm.WallOpenN;								//鉄筋1列に含まれる本数
								string length = frm.WallOpenLength;					//鉄筋の長さ

								int nofWall = m_Rcd.SetWallOpenBar(dp, bar, n, length, overWrite);
								sb.Append(nofWall.ToString() + "種類の壁断面について開口補強筋を配置しました。\r\n");
								if (nofWall > 0) m_Rcd.WallChanged = true;
							}
							
							//基礎梁上端筋配置個所の決定
							if (frm.SetFootingTop)
							{
								Rebar bar = frm.FootingTopBar;						//鉄筋の種類
								string shape = frm.FootingTopShape;					//通常はｽﾞﾚ止めわん筋
								float hook = frm.FootingTopHook;					//ﾌｯｸ(90°)の両端のはみ出し長さ

								int nofFooting = m_Rcd.SetFootingTopBar(bar, shape, hook, overWrite);
								sb.Append(nofFooting.ToString() + "種類の基礎断面について上端筋を配置しました。\r\n");
								if (nofFooting > 0) m_Rcd.FootingChanged = true;
							}

							// The summary lists one line for each placement that ran, including
							// those that placed nothing.
							if (sb.Length > 0)
							{
								frmM = new frmMessage();
								frmM.Prompt = "非構造鉄筋の一括配置";
								frmM.ShowCancelButton = false;
								frmM.Message = sb.ToString();
								frmM.ShowDialog();
							}
						}
					}
				}
			}
			catch( Exception ex )
			{
				MessageBox.Show( ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning );
			}
			finally
			{
				if (frm != null) frm.Dispose();
				// The finally block disposes the dialog and resets the cursor on every path,
				// including cancel and exceptions.
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Opens the strength dialog in FC mode. After confirmation, it passes the chosen part and
		/// its list of section-code and Fc pairs to m_Rcd.SetFc and reports the number of section
		/// types it set.
		/// </summary>
		private void mnuSetFc_Click(object sender, System.EventArgs e)
		{
			frmSetFcStrength frm = null;
			try
			{
				m_WallOutIn = false;
				m_ChangeFloor = false;

				frm = new frmSetFcStrength(m_Rcd, "FC");
				frm.Location = PointToScreen(new System.Drawing.Point(dp.Left + dp.Width - frm.Width, dp.Top));
				frm.ShowDialog();

				if (!frm.Cancel)
				{
					string s = frm.Part;
					// Part is used both in the prompts and as the key that tells SetFc which
					// member type to update.
					DialogResult ret = MessageBox.Show(s + "のFcを一括設定します。よろしいですか？", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
					if (ret == DialogResult.OK)
					{
						List<string[]> fcArray = frm.GetFc();	//[0]:断面符号	[1]:Fc

						int n = m_Rcd.SetFc(frm.Part, fcArray);
						MessageBox.Show(Convert.ToString(n) + "種類の" + s + "断面についてFcを設定しました。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}
			}
			catch( Exception ex )
			{
				MessageBox.Show( ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning );
			}
			finally
			{
				if (frm != null) frm.Dispose();
			}
		}

		#endregion

		#endregion
	}
}
