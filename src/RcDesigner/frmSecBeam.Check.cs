/*
 * Validates and prepares the beam section form's input for the start, center and end positions,
 * binds the end-position reinforcement table to its grid, and switches which bar layers the
 * section drawings show. Check clears earlier error marks, then runs every rule without stopping
 * at the first failure, so one call flags all bad fields at once. It marks controls through
 * err.SetError and table cells through DataRow.SetColumnError. Start-position fields are always
 * checked; end-position fields only when the section text contains "２種", and center-position
 * fields only when it contains "３種".
 */
using System;
using System.Windows.Forms;
using System.Data;

using C1.Win.FlexGrid;
using SYRALIO;
namespace RcDesigner
{
	/// <summary>
	/// はり断面フォーム。
	/// </summary>
	public partial class frmSecBeam : Form
	{
		/***
		 * 終端グリッド表示
		 * */

		private void ShowEnd()
		{
			try
			{
				// Painting stays off while the view and column settings change; the finally block
				// turns it back on even when a step throws.
				fgEnd.Redraw = false;

				// An empty filter keeps every current row; descending TopBottom sets the row order
				// shown in the grid.
				string sFilter = string.Empty; 
				string sort = "TopBottom DESC";

				System.Data.DataView view = new System.Data.DataView( m_EndTable, sFilter, sort, System.Data.DataViewRowState.CurrentRows);
				// グリッド結合
				fgEnd.DataSource = view;
				fgEnd.ShowCursor = false;
				fgEnd.ShowErrors = true;
				fgEnd.ShowSortPosition = C1.Win.FlexGrid.ShowSortPositionEnum.None;
				fgEnd.HighLight = C1.Win.FlexGrid.HighLightEnum.Always;		
				fgEnd.AllowAddNew = false;
				fgEnd.AllowEditing = true;	
				fgEnd.AllowDelete = false;
				// Sorting is off because the rows must keep the order that the DataView's sort
				// gives them.
				fgEnd.AllowSorting = AllowSortingEnum.None;	// ソート不可（順序が変わると困る）
				// These are set after DataSource is assigned, so they overwrite the captions in
				// fixed row 0.
				fgEnd[0, 0] = " ";
				fgEnd[0, 1] = "部位";
				fgEnd[0, 2] = "1段";
				fgEnd[0, 3] = "2段";
				fgEnd[0, 4] = "3段";
				// Starts at 1 because column 0 is hidden (width 0 below).
				for (int i = 1; i < fgEnd.Cols.Count; i++)
				{
					fgEnd.Cols[i].TextAlignFixed = TextAlignEnum.CenterCenter;
					fgEnd.Cols[i].TextAlign = TextAlignEnum.CenterCenter;
				}

				// Each layer column offers counts 0 to 10 as a drop-down list.
				fgEnd.Cols[2].ComboList = "0|1|2|3|4|5|6|7|8|9|10";
				fgEnd.Cols[3].ComboList = "0|1|2|3|4|5|6|7|8|9|10";
				fgEnd.Cols[4].ComboList = "0|1|2|3|4|5|6|7|8|9|10";

				fgEnd.Cols[0].Width = 0;
				fgEnd.Cols[1].Width = 53;
				fgEnd.Cols[2].Width = 50;
				fgEnd.Cols[3].Width = 50;
				fgEnd.Cols[4].Width = 50;
				fgEnd.Rows.DefaultSize = 18;
			}
			catch(Exception ex)
			{
				// Wraps any failure with the form name and method name, so the caller's message
				// shows where it came from. The original exception is not kept as the inner
				// exception.
				throw new ApplicationException(ex.Message + "(" + this.Name + ".ShowEnd)");
			}
			finally
			{
				fgEnd.Redraw = true;
			}
		}
		/// <summary>
		/// 図のレイヤ表示設定
		/// </summary>
		private void SetLayerStatus(string pos)
		{
			// Start is the default: any pos other than "中央" or "終端" uses the start tab and
			// drawing.
			TabControl tab = tabStart;
			SYRALIO.DrawingPanel Draw = dpStart;
			if (pos == "中央")
			{
				tab = tabCenter;
				Draw = dpCenter;
			}
			else if (pos == "終端")
			{
				tab = tabEnd;
				Draw = dpEnd;
			}
			// All layers are shown first, so exactly one layer is hidden after each call. Tabs 0
			// to 2 hide SpacingBar and tab 3 or later hides CoreBar; for example, tab index 3
			// keeps SpacingBar visible.
			Draw.Lines.ShowLayer();
			Draw.Arcs.ShowLayer();
			if (tab.SelectedIndex < 3)
			{
				Draw.Lines.HideLayer("SpacingBar", false);
				Draw.Arcs.HideLayer("SpacingBar", false);
			}
			else
			{
				Draw.Lines.HideLayer("CoreBar", false);
				Draw.Arcs.HideLayer("CoreBar", false);
			}
		}
		/***
		 * 入力チェック
		 * */
		private bool Check()
		{
			bool OK = true;
			// These clearing calls run before any rule. The rules below only add marks and never
			// remove them.
			Rcd.ClearErrIcon(err, this);
			Rcd.ClearGridErr(m_StartTable);
			Rcd.ClearGridErr(m_CenterTable);
			Rcd.ClearGridErr(m_EndTable);

			if (txtCode.Text == string.Empty)
			{
				OK = false;
				err.SetError(txtCode, "入力して下さい。");
			}
			if (cboKind.SelectedIndex == -1)
			{
				OK = false;
				err.SetError(cboKind, "選択して下さい。");
			}
			// An empty concrete grade is allowed. Otherwise the text must be longer than 2
			// characters, start with "FC" and have a numeric remainder. "FC24" passes, while "FC"
			// and "FCx" fail. The empty block is the passing branch.
			if (cboFc.Text != string.Empty)
			{
				if (cboFc.Text.Length >  2)
				{
					if (cboFc.Text.Substring(0, 2) == "FC" && Microsoft.VisualBasic.Information.IsNumeric(cboFc.Text.Substring(2)))	{}
					else
					{
						OK = false;
						err.SetError(cboFc, "「FCxx」という形式で入力して下さい。");
					}
				}
				else
				{
					OK = false;
					err.SetError(cboFc, "「FCxx」という形式で入力して下さい。");
				}
			}
			// Empty or non-numeric text fails here. Zero passes, because only values below 0 are
			// rejected.
			if (Microsoft.VisualBasic.Information.IsNumeric(txtKt.Text))
			{
				float val = System.Convert.ToSingle(txtKt.Text);
				if (val < 0) 
				{
					OK = false;
					err.SetError(txtKt, "0以上の数値を入力して下さい。");
				}
			}
			else
			{
				OK = false;
				err.SetError(txtKt, "0以上の数値を入力して下さい。");
			}
			if (Microsoft.VisualBasic.Information.IsNumeric(txtKr.Text))
			{
				float val = System.Convert.ToSingle(txtKr.Text);
				if (val < 0) 
				{
					OK = false;
					err.SetError(txtKr, "0以上の数値を入力して下さい。");
				}
			}
			else
			{
				OK = false;
				err.SetError(txtKr, "0以上の数値を入力して下さい。");
			}
			if (Microsoft.VisualBasic.Information.IsNumeric(txtKb.Text))
			{
				float val = System.Convert.ToSingle(txtKb.Text);
				if (val < 0) 
				{
					OK = false;
					err.SetError(txtKb, "0以上の数値を入力して下さい。");
				}
			}
			else
			{
				OK = false;
				err.SetError(txtKb, "0以上の数値を入力して下さい。");
			}
			if (Microsoft.VisualBasic.Information.IsNumeric(txtKr.Text))
			{
				float val = System.Convert.ToSingle(txtKr.Text);
				if (val < 0) 
				{
					OK = false;
					err.SetError(txtKr, "0以上の数値を入力して下さい。");
				}
			}
			else
			{
				OK = false;
				err.SetError(txtKr, "0以上の数値を入力して下さい。");
			}

			if (cboMainBar.SelectedIndex == -1)
			{
				OK = false;
				err.SetError(cboMainBar, "選択して下さい。");
			}
			if (cboMainStrength.SelectedIndex == -1)
			{
				OK = false;
				err.SetError(cboMainStrength, "選択して下さい。");
			}
			if (Microsoft.VisualBasic.Information.IsNumeric(txtInterval.Text))
			{
				float val = System.Convert.ToSingle(txtInterval.Text);
				if (val < 0) 
				{
					OK = false;
					err.SetError(txtInterval, "0以上の数値を入力して下さい。");
				}
			}
			else
			{
				OK = false;
				err.SetError(txtInterval, "0以上の数値を入力して下さい。");
			}
			// These two controls are tested on Text, not SelectedIndex, so a typed value that is
			// not in the list still passes.
			if (cboStirrupBar.Text == string.Empty)
			{
				OK = false;
				err.SetError(cboStirrupBar, "選択して下さい。");
			}
			if (cboStirrupStrength.Text == string.Empty)
			{
				OK = false;
				err.SetError(cboStirrupStrength, "選択して下さい。");
			}
			if (cboStirrupShape.SelectedIndex == -1)
			{
				OK = false;
				err.SetError(cboStirrupShape, "選択して下さい。");
			}
			// A core shape is required only when some position has more than 2 stirrups. With 2 at
			// every position, cboCoreShape may stay unselected.
			if (nudSNofStirrup.Value > 2 || nudCNofStirrup.Value > 2 || nudENofStirrup.Value > 2)
			{
				if (cboCoreShape.SelectedIndex == -1)
				{
					OK = false;
					err.SetError(cboCoreShape, "選択して下さい。");
				}
			}
			if (nudSNofWeb.Value > 0 || nudCNofWeb.Value > 0 || nudENofWeb.Value > 0)
			{
				if (cboWebBar.SelectedIndex == -1)
				{
					OK = false;
					err.SetError(cboWebBar, "選択して下さい。");
				}
				if (cboWebStrength.SelectedIndex == -1)
				{
					OK = false;
					err.SetError(cboWebStrength, "選択して下さい。");
				}
			}
			if (nudSNofSpacing.Value > 0 || nudCNofSpacing.Value > 0 || nudENofSpacing.Value > 0)
			{
				if (cboSpacingBar.SelectedIndex == -1)
				{
					OK = false;
					err.SetError(cboSpacingBar, "選択して下さい。");
				}
				if (cboSpacingStrength.SelectedIndex == -1)
				{
					OK = false;
					err.SetError(cboSpacingStrength, "選択して下さい。");
				}
				if (cboSpacingShape.SelectedIndex == -1)
				{
					OK = false;
					err.SetError(cboSpacingShape, "選択して下さい。");
				}
			}
			if (cboSection.SelectedIndex == -1)
			{
				OK = false;
				err.SetError(cboSection, "選択して下さい。");
			}
			// When both values are numeric, each is checked against 0. Otherwise only the first
			// non-numeric one is marked. With txtSB "abc" and txtSD empty, only txtSB gets an
			// error.
			if (Microsoft.VisualBasic.Information.IsNumeric(txtSB.Text) && Microsoft.VisualBasic.Information.IsNumeric(txtSD.Text))
			{
				float b = System.Convert.ToSingle(txtSB.Text);
				float d = System.Convert.ToSingle(txtSD.Text);

				if (b <= 0.0f)
				{
					OK = false;
					err.SetError(txtSB, "0より大きい数値を入力して下さい。");
				}
				if (d <= 0.0f)
				{
					OK = false;
					err.SetError(txtSD, "0より大きい数値を入力して下さい。");
				}
			}
			else if (!Microsoft.VisualBasic.Information.IsNumeric(txtSB.Text))
			{
				OK = false;
				err.SetError(txtSB, "0より大きい数値を入力して下さい。");
			}
			else if (!Microsoft.VisualBasic.Information.IsNumeric(txtSD.Text))
			{
				OK = false;
				err.SetError(txtSD, "0より大きい数値を入力して下さい。");
			}
			// The haunch is optional; it is checked only when the text is non-empty, and then it
			// must be a number above 0.
			if (txtSHaunch.Text != string.Empty)
			{
				if (Microsoft.VisualBasic.Information.IsNumeric(txtSHaunch.Text))
				{
					float haunch = System.Convert.ToSingle(txtSHaunch.Text);
					if (haunch <= 0.0f)
					{
						OK = false;
						err.SetError(txtSHaunch, "0より大きい数値を入力して下さい。");
					}
				}
				else
				{
					OK = false;
					err.SetError(txtSHaunch, "0より大きい数値を入力して下さい。");
				}
			}
			// Each main-bar row of the start table needs N1 of at least 2. A failing row gets a
			// column error on N1, which the grids can show because ShowErrors is on.
			for (int i = 0; i < m_StartTable.Rows.Count; i++)
			{
				System.Data.DataRow row = m_StartTable.Rows[i];
				string pos = row["TopBottom"].ToString();
				int n1 = System.Convert.ToInt32(row["N1"]);
				if (n1 < 2)
				{
					OK = false;
					row.SetColumnError("N1", "2以上の数値を入力して下さい。");
				}
			}
			if (nudSNofStirrup.Value < 2)
			{
				OK = false;
				err.SetError(nudSNofStirrup, "2以上の数値を入力して下さい。");
				// Switching the tab brings the failing field into view. Later failures in the same
				// position overwrite this index. If the stirrup count and the spacing pitch both
				// fail, the start tab ends on page 3.
				tabStart.SelectedIndex = 1;
			}
			if (Microsoft.VisualBasic.Information.IsNumeric(txtSStirrupPitch.Text))
			{
				float nNofStart = System.Convert.ToSingle(txtSStirrupPitch.Text);
				if (nNofStart <= 0.0f)
				{
					OK = false;
					err.SetError(txtSStirrupPitch, "0より大きい数値を入力して下さい。");
					tabStart.SelectedIndex = 1;
				}
			}
			else
			{
				OK = false;
				err.SetError(txtSStirrupPitch, "0より大きい数値を入力して下さい。");
				tabStart.SelectedIndex = 1;
			}
			// A web bar count above 0 must be even: 3 gives 3 % 2 = 1 and fails, 4 passes, and 0
			// skips the rule.
			if (nudSNofWeb.Value > 0 )
			{
				if (nudSNofWeb.Value % 2 != 0)
				{
					OK = false;
					err.SetError(nudSNofWeb, "偶数を入力して下さい。");
					tabStart.SelectedIndex = 2;
				}
			}
			// The spacing pitch matters only when spacing bars exist, so a count of 0 leaves
			// txtSSpacingPitch unchecked.
			if (nudSNofSpacing.Value > 0)
			{
				if (Microsoft.VisualBasic.Information.IsNumeric(txtSSpacingPitch.Text))
				{
					float spacingStart = System.Convert.ToSingle(txtSSpacingPitch.Text);
					if (spacingStart <= 0.0f)
					{
						OK = false;
						err.SetError(txtSSpacingPitch, "0より大きい数値を入力して下さい。");
						tabStart.SelectedIndex = 3;
					}
				}
				else
				{
					OK = false;
					err.SetError(txtSSpacingPitch, "0より大きい数値を入力して下さい。");
					tabStart.SelectedIndex = 3;
				}
			}

			// The match uses the full-width digit, so a section text containing the half-width
			// "2種" does not enable these end-position checks.
			if (cboSection.Text.IndexOf("２種") != -1)
			{
				if (Microsoft.VisualBasic.Information.IsNumeric(txtEB.Text) && Microsoft.VisualBasic.Information.IsNumeric(txtED.Text))
				{
					float b = System.Convert.ToSingle(txtEB.Text);
					float d = System.Convert.ToSingle(txtED.Text);

					if (b <= 0.0f)
					{
						OK = false;
						err.SetError(txtEB, "0より大きい数値を入力して下さい。");
					}
					if (d <= 0.0f)
					{
						OK = false;
						err.SetError(txtED, "0より大きい数値を入力して下さい。");
					}
				}
				else if (!Microsoft.VisualBasic.Information.IsNumeric(txtEB.Text))
				{
					OK = false;
					err.SetError(txtEB, "0より大きい数値を入力して下さい。");
				}
				else if (!Microsoft.VisualBasic.Information.IsNumeric(txtED.Text))
				{
					OK = false;
					err.SetError(txtED, "0より大きい数値を入力して下さい。");
				}
				if (txtEHaunch.Text != string.Empty)
				{
					if (Microsoft.VisualBasic.Information.IsNumeric(txtEHaunch.Text))
					{
						float haunch = System.Convert.ToSingle(txtEHaunch.Text);
						if (haunch <= 0.0f)
						{
							OK = false;
							err.SetError(txtEHaunch, "0より大きい数値を入力して下さい。");
						}
					}
					else
					{
						OK = false;
						err.SetError(txtEHaunch, "0より大きい数値を入力して下さい。");
					}
				}
				// This repeats the start-position rules for m_EndTable and the end controls,
				// moving tabEnd instead of tabStart.
				for (int i = 0; i < m_EndTable.Rows.Count; i++)
				{
					System.Data.DataRow row = m_EndTable.Rows[i];
					string pos = row["TopBottom"].ToString();
					int n1 = System.Convert.ToInt32(row["N1"]);
					if (n1 < 2)
					{
						OK = false;
						row.SetColumnError("N1", "2以上の数値を入力して下さい。");
					}
				}
				if (nudENofStirrup.Value < 2)
				{
					OK = false;
					err.SetError(nudENofStirrup, "2以上の数値を入力して下さい。");
					tabEnd.SelectedIndex = 1;
				}
				if (Microsoft.VisualBasic.Information.IsNumeric(txtEStirrupPitch.Text))
				{
					float nNofStart = System.Convert.ToSingle(txtEStirrupPitch.Text);
					if (nNofStart <= 0.0f)
					{
						OK = false;
						err.SetError(txtEStirrupPitch, "0より大きい数値を入力して下さい。");
						tabEnd.SelectedIndex = 1;
					}
				}
				else
				{
					OK = false;
					err.SetError(txtEStirrupPitch, "0より大きい数値を入力して下さい。");
					tabEnd.SelectedIndex = 1;
				}
				if (nudENofWeb.Value > 0 )
				{
					if (nudENofWeb.Value % 2 != 0)
					{
						OK = false;
						err.SetError(nudENofWeb, "偶数を入力して下さい。");
						tabEnd.SelectedIndex = 2;
					}
				}
				if (nudENofSpacing.Value > 0)
				{
					if (Microsoft.VisualBasic.Information.IsNumeric(txtESpacingPitch.Text))
					{
						float spacingStart = System.Convert.ToSingle(txtESpacingPitch.Text);
						if (spacingStart <= 0.0f)
						{
							OK = false;
							err.SetError(txtESpacingPitch, "0より大きい数値を入力して下さい。");
							tabEnd.SelectedIndex = 3;
						}
					}
					else
					{
						OK = false;
						err.SetError(txtESpacingPitch, "0より大きい数値を入力して下さい。");
						tabEnd.SelectedIndex = 3;
					}
				}
			}
			// This is independent of the "２種" test, so a text containing both markers runs both
			// blocks.
			if (cboSection.Text.IndexOf("３種") != -1)
			{
				if (Microsoft.VisualBasic.Information.IsNumeric(txtCB.Text) && Microsoft.VisualBasic.Information.IsNumeric(txtCD.Text))
				{
					float b = System.Convert.ToSingle(txtCB.Text);
					float d = System.Convert.ToSingle(txtCD.Text);

					if (b <= 0.0f)
					{
						OK = false;
						err.SetError(txtCB, "0より大きい数値を入力して下さい。");
					}
					if (d <= 0.0f)
					{
						OK = false;
						err.SetError(txtCD, "0より大きい数値を入力して下さい。");
					}
				}
				else if (!Microsoft.VisualBasic.Information.IsNumeric(txtCB.Text))
				{
					OK = false;
					err.SetError(txtCB, "0より大きい数値を入力して下さい。");
				}
				else if (!Microsoft.VisualBasic.Information.IsNumeric(txtCD.Text))
				{
					OK = false;
					err.SetError(txtCD, "0より大きい数値を入力して下さい。");
				}
				// The center rows follow the same N1 of at least 2 rule, and failures move
				// tabCenter to the page holding the field.
				for (int i = 0; i < m_CenterTable.Rows.Count; i++)
				{
					System.Data.DataRow row = m_CenterTable.Rows[i];
					string pos = row["TopBottom"].ToString();
					int n1 = System.Convert.ToInt32(row["N1"]);
					if (n1 < 2)
					{
						OK = false;
						row.SetColumnError("N1", "2以上の数値を入力して下さい。");
					}
				}
				if (nudCNofStirrup.Value < 2)
				{
					OK = false;
					err.SetError(nudCNofStirrup, "2以上の数値を入力して下さい。");
					tabCenter.SelectedIndex = 1;
				}
				if (Microsoft.VisualBasic.Information.IsNumeric(txtCStirrupPitch.Text))
				{
					float nNofStart = System.Convert.ToSingle(txtCStirrupPitch.Text);
					if (nNofStart <= 0.0f)
					{
						OK = false;
						err.SetError(txtCStirrupPitch, "0より大きい数値を入力して下さい。");
						tabCenter.SelectedIndex = 1;
					}
				}
				else
				{
					OK = false;
					err.SetError(txtCStirrupPitch, "0より大きい数値を入力して下さい。");
					tabCenter.SelectedIndex = 1;
				}
				if (nudCNofWeb.Value > 0 )
				{
					if (nudCNofWeb.Value % 2 != 0)
					{
						OK = false;
						err.SetError(nudCNofWeb, "偶数を入力して下さい。");
						tabCenter.SelectedIndex = 2;
					}
				}
				if (nudCNofSpacing.Value > 0)
				{
					if (Microsoft.VisualBasic.Information.IsNumeric(txtCSpacingPitch.Text))
					{
						float spacingStart = System.Convert.ToSingle(txtCSpacingPitch.Text);
						if (spacingStart <= 0.0f)
						{
							OK = false;
							err.SetError(txtCSpacingPitch, "0より大きい数値を入力して下さい。");
							tabCenter.SelectedIndex = 3;
						}
					}
					else
					{
						OK = false;
						err.SetError(txtCSpacingPitch, "0より大きい数値を入力して下さい。");
						tabCenter.SelectedIndex = 3;
					}
				}
			}
			// False when any rule above failed; each failing field keeps its mark until the next
			// call clears it.
			return OK;
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is disposed only on an explicit dispose, not from a
			// finalizer. The base call always runs.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

	}
}
