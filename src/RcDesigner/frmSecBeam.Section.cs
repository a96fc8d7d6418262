/*
 * Moves one beam section between the model's SecBeams list, the form's controls and a section-list
 * table. LoadSection finds the beam and copies it into the controls and into three two-row tables
 * of main-bar counts (start, center, end), redrawing each position. UpdateSectionList reads those
 * controls back through GetNofMainBar and writes them into the parent and child tables of
 * m_FormSectionList. GetNofMainBar and SetNofMainBar share one addressing scheme: a position
 * string, a 上端 or 下端 row, and a layer 1 to 3. While loading, m_AvoidChangeEvent is held true so
 * that the control assignments are marked as not being user edits.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace RcDesigner
{
	public partial class frmSecBeam : System.Windows.Forms.Form
	{
        /// <summary>
        /// Fills the form from the beam that matches m_Id, or that matches code and floor when m_Id
        /// is not positive; with no match it calls Initialize instead.
        /// </summary>
        private void LoadSection(string floor, string code)
		{
			try
			{
				m_AvoidChangeEvent = true;
                // The title shows the floor only when one was passed, then the code and the
                // current m_Id.
                if (floor != string.Empty)
                    this.Text = "梁断面:" + floor + code + " (ID=" + m_Id.ToString() + ")";
                else
                    this.Text = "梁断面:" + code + " (ID=" + m_Id.ToString() + ")";
                // A positive m_Id selects by Id alone. Otherwise the name is matched on the given
                // floor first, then on any floor, and the first match in SecBeams wins.
                if (m_Id > 0)
                {
                    m_Beam = m_Rcd.SecBeams.Find(b => b.Id == m_Id);
                }
                else
                {
                    m_Beam = m_Rcd.SecBeams.Find(b => b.Name == code && b.Floor == floor);
                    if(m_Beam==null) m_Beam = m_Rcd.SecBeams.Find(b => b.Name == code);
                }
                if (m_Beam != null)
				{
					// The floor box takes the floor argument, not a value read from the beam.
					cboFloor.Text = floor;
					txtCode.Text = m_Beam.Name;
					cboKind.Text = m_Beam.Kind;
					cboFc.Text = m_Beam.Fc;

					chkIsCanti.Checked = m_Beam.IsCanti;
					chkIsFoundation.Checked = m_Beam.IsFoundation;

					txtKl.Text = m_Beam.Kl.ToString();
					txtKr.Text = m_Beam.Kr.ToString();
					txtKb.Text = m_Beam.Kb.ToString();
					txtKt.Text = m_Beam.Kt.ToString();
					txtInterval.Text = m_Beam.Interval.ToString();

                    // For BarType "同一配筋" the single Bar is used. For any other type BarStart is
                    // used, both for the shared bar and material boxes and for the start-position
                    // table and counts.
                    BarBeam bar = m_Beam.Bar;
					if (m_Beam.BarType != "同一配筋")
                        bar = m_Beam.BarStart;

					cboMainBar.Text = bar.MainBar.Bar;
					cboMainStrength.Text = bar.MainBar.Strength;

					cboStirrupBar.Text = bar.StirrupBar.Bar;
					cboStirrupStrength.Text = bar.StirrupBar.Strength;
					cboStirrupShape.Text = bar.StirrupShape;

					cboCoreShape.Text = bar.CoreShape;

					cboWebBar.Text = bar.WebBar.Bar;
					cboWebStrength.Text = bar.WebBar.Strength;

					cboSpacingBar.Text = bar.SpacingBar.Bar;
					cboSpacingStrength.Text = bar.SpacingBar.Strength;
					cboSpacingShape.Text = bar.SpacingShape;

					cboSection.Text = m_Beam.Section;

					// SectionType decides which size boxes are filled. "２種形状" fills start and end
					// and disables both haunch boxes. "３種形状" fills start, center, end and both
					// haunches. Any other value puts the one Size into the start boxes and
					// disables the haunches.
					if (m_Beam.SectionType == "２種形状")
					{
						txtSB.Text = m_Beam.SizeStart.Width.ToString();
						txtSD.Text = m_Beam.SizeStart.Height.ToString();
						txtEB.Text = m_Beam.SizeEnd.Width.ToString();
						txtED.Text = m_Beam.SizeEnd.Height.ToString();
						txtSHaunch.Enabled = false;
						txtEHaunch.Enabled = false;
					}
					else if (m_Beam.SectionType == "３種形状")
					{
						txtSB.Text = m_Beam.SizeStart.Width.ToString();
						txtSD.Text = m_Beam.SizeStart.Height.ToString();
						txtCB.Text = m_Beam.SizeCenter.Width.ToString();
						txtCD.Text = m_Beam.SizeCenter.Height.ToString();
						txtEB.Text = m_Beam.SizeEnd.Width.ToString();
						txtED.Text = m_Beam.SizeEnd.Height.ToString();
						txtSHaunch.Text = m_Beam.HaunchStart.ToString();
						txtEHaunch.Text = m_Beam.HaunchEnd.ToString();
					}
					else
					{
						txtSB.Text = m_Beam.Size.Width.ToString();
						txtSD.Text = m_Beam.Size.Height.ToString();
						txtSHaunch.Enabled = false;
						txtEHaunch.Enabled = false;
					}
					 
					DataRow row;
					// Cleared first so the table ends with exactly two rows, 上端 then 下端, which
					// GetNofMainBar and SetNofMainBar find by TopBottom.
					m_StartTable.Clear();
					
					row = m_StartTable.NewRow();
					row["TopBottom"] = "上端";
					row["N1"] = bar.NofMainTop1;
					row["N2"] = bar.NofMainTop2;
					row["N3"] = bar.NofMainTop3;
					m_StartTable.Rows.Add(row);
					row = m_StartTable.NewRow();
					row["TopBottom"] = "下端";
					row["N1"] = bar.NofMainBottom1;
					row["N2"] = bar.NofMainBottom2;
					row["N3"] = bar.NofMainBottom3;
					m_StartTable.Rows.Add(row);

					// Assigning a NumericUpDown value outside its Minimum to Maximum range throws;
					// the catch below wraps that error.
					nudSNofStirrup.Value = bar.NofStirrup;
					txtSStirrupPitch.Text = bar.StirrupPitch.ToString();

					nudSNofWeb.Value = bar.NofWeb;

					nudSNofSpacing.Value = bar.NofSpacing;
					txtSSpacingPitch.Text = bar.SpacingPitch.ToString();

					// Each position is drawn only after its table has been refilled.
					DrawSection("始端");

					// Center counts come from BarCenter only for "３種配筋". Otherwise the center
					// table gets zero rows, and the center stirrup, web and spacing controls keep
					// whatever values they held before.
					m_CenterTable.Clear();
					if (m_Beam.BarType == "３種配筋")
					{
						row = m_CenterTable.NewRow();
						row["TopBottom"] = "上端";
						row["N1"] = m_Beam.BarCenter.NofMainTop1;
						row["N2"] = m_Beam.BarCenter.NofMainTop2;
						row["N3"] = m_Beam.BarCenter.NofMainTop3;
						m_CenterTable.Rows.Add(row);
						row = m_CenterTable.NewRow();
						row["TopBottom"] = "下端";
						row["N1"] = m_Beam.BarCenter.NofMainBottom1;
						row["N2"] = m_Beam.BarCenter.NofMainBottom2;
						row["N3"] = m_Beam.BarCenter.NofMainBottom3;
						m_CenterTable.Rows.Add(row);

						nudCNofStirrup.Value = m_Beam.BarCenter.NofStirrup;
						txtCStirrupPitch.Text = m_Beam.BarCenter.StirrupPitch.ToString();

						nudCNofWeb.Value = m_Beam.BarCenter.NofWeb;
						nudCNofSpacing.Value = m_Beam.BarCenter.NofSpacing;
						txtCSpacingPitch.Text = m_Beam.BarCenter.SpacingPitch.ToString();
					}
					else
					{
						row = m_CenterTable.NewRow();
						row["TopBottom"] = "上端";
						row["N1"] = 0;
						row["N2"] = 0;
						row["N3"] = 0;
						m_CenterTable.Rows.Add(row);
						row = m_CenterTable.NewRow();
						row["TopBottom"] = "下端";
						row["N1"] = 0;
						row["N2"] = 0;
						row["N3"] = 0;
						m_CenterTable.Rows.Add(row);
					}
					DrawSection("中央");

					m_EndTable.Clear();
					// End counts come from BarEnd for every BarType except "同一配筋", which gets
					// zeros instead.
					if (m_Beam.BarType != "同一配筋")
					{
						row = m_EndTable.NewRow();
						row["TopBottom"] = "上端";
						row["N1"] = m_Beam.BarEnd.NofMainTop1;
						row["N2"] = m_Beam.BarEnd.NofMainTop2;
						row["N3"] = m_Beam.BarEnd.NofMainTop3;
						m_EndTable.Rows.Add(row);
						row = m_EndTable.NewRow();
						row["TopBottom"] = "下端";
						row["N1"] = m_Beam.BarEnd.NofMainBottom1;
						row["N2"] = m_Beam.BarEnd.NofMainBottom2;
						row["N3"] = m_Beam.BarEnd.NofMainBottom3;
						m_EndTable.Rows.Add(row);

						nudENofStirrup.Value = m_Beam.BarEnd.NofStirrup;
						txtEStirrupPitch.Text = m_Beam.BarEnd.StirrupPitch.ToString();

						nudENofWeb.Value = m_Beam.BarEnd.NofWeb;
						nudENofSpacing.Value = m_Beam.BarEnd.NofSpacing;
						txtESpacingPitch.Text = m_Beam.BarEnd.SpacingPitch.ToString();
					}
					else
					{
						row = m_EndTable.NewRow();
						row["TopBottom"] = "上端";
						row["N1"] = 0;
						row["N2"] = 0;
						row["N3"] = 0;
						m_EndTable.Rows.Add(row);
						row = m_EndTable.NewRow();
						row["TopBottom"] = "下端";
						row["N1"] = 0;
						row["N2"] = 0;
						row["N3"] = 0;
						m_EndTable.Rows.Add(row);
					}
					DrawSection("終端");
				}
				else
				{
					Initialize(string.Empty);
				}
			}
			catch (Exception ex)
			{
				// Rethrows with the form name and method appended to the message.
				throw new System.ApplicationException(ex.Message + "(" + this.Name + ".LoadSection)");
			}
			finally
			{
				// Runs on success and on failure, so change handling resumes even after an
				// exception.
				m_AvoidChangeEvent = false;
			}
		}

        /// <summary>
        /// Inserts or updates the parent row for m_Id in m_FormSectionList.Table, then replaces all
        /// of its child rows with one row per position built from the current controls.
        /// </summary>
        private void UpdateSectionList()
		{
			try
			{
				// With m_Id 12 the filter is "Id = 12"; only current rows are searched.
				string sWhere = "Id = " + m_Id.ToString();
				DataRow[] rows = m_FormSectionList.Table.Select(sWhere, string.Empty, DataViewRowState.CurrentRows);
                // With no row yet, a full row is inserted that includes Floor, Name and Order. An
                // existing first match is updated in place, which leaves its Id, Floor, Name and
                // Order unchanged.
                if (rows.Length == 0)
                {
                    DataRow row = m_FormSectionList.Table.NewRow();
                    row["Id"] = m_Id;
                    row["Floor"] = cboFloor.Text;
                    row["Name"] = txtCode.Text;
                    row["Kind"] = cboKind.Text;
                    row["Section"] = cboSection.Text;
                    row["IsFoundation"] = chkIsFoundation.Checked;
                    row["IsCanti"] = chkIsCanti.Checked;
                    row["Fc"] = cboFc.Text;
                    // Convert.ToSingle throws on text that is not a number, such as an empty box,
                    // and the catch wraps that error.
                    row["Kt"] = Convert.ToSingle(txtKt.Text);
                    row["Kr"] = Convert.ToSingle(txtKr.Text);
                    row["Kb"] = Convert.ToSingle(txtKb.Text);
                    row["Kl"] = Convert.ToSingle(txtKl.Text);
                    row["MainBar"] = cboMainBar.Text;
                    row["MainStrength"] = cboMainStrength.Text;
                    row["Interval"] = Convert.ToSingle(txtInterval.Text);
                    row["StirrupBar"] = cboStirrupBar.Text;
                    row["StirrupStrength"] = cboStirrupStrength.Text;
                    row["StirrupShape"] = cboStirrupShape.Text;
                    row["CoreShape"] = cboCoreShape.Text;
                    row["WebBar"] = cboWebBar.Text;
                    row["WebStrength"] = cboWebStrength.Text;
                    row["SpacingBar"] = cboSpacingBar.Text;
                    row["SpacingStrength"] = cboSpacingStrength.Text;
                    row["SpacingShape"] = cboSpacingShape.Text;
					// Order is taken from the floor's position in ascending floor order.
					row["Order"] = m_Rcd.GetFloorOrder(cboFloor.Text, SortOrder.Ascending);
					m_FormSectionList.Table.Rows.Add(row);
				}
                else
                {
                    rows[0]["Kind"] = cboKind.Text;
                    rows[0]["Section"] = cboSection.Text;
                    rows[0]["IsFoundation"] = chkIsFoundation.Checked;
                    rows[0]["IsCanti"] = chkIsCanti.Checked;
                    rows[0]["Fc"] = cboFc.Text;
                    rows[0]["Kl"] = Convert.ToSingle(txtKl.Text);
                    rows[0]["Kr"] = Convert.ToSingle(txtKr.Text);
                    rows[0]["Kb"] = Convert.ToSingle(txtKb.Text);
                    rows[0]["Kt"] = Convert.ToSingle(txtKt.Text);
                    rows[0]["MainBar"] = cboMainBar.Text;
                    rows[0]["MainStrength"] = cboMainStrength.Text;
                    rows[0]["Interval"] = Convert.ToSingle(txtInterval.Text);
                    rows[0]["StirrupBar"] = cboStirrupBar.Text;
                    rows[0]["StirrupStrength"] = cboStirrupStrength.Text;
                    rows[0]["StirrupShape"] = cboStirrupShape.Text;
                    rows[0]["CoreShape"] = cboCoreShape.Text;
                    rows[0]["WebBar"] = cboWebBar.Text;
                    rows[0]["WebStrength"] = cboWebStrength.Text;
                    rows[0]["SpacingBar"] = cboSpacingBar.Text;
                    rows[0]["SpacingStrength"] = cboSpacingStrength.Text;
                    rows[0]["SpacingShape"] = cboSpacingShape.Text;
                }
                // Every child row for this Id is removed before the rows are rebuilt, so saving
                // twice does not duplicate positions.
                rows = m_FormSectionList.ChildTable.Select(sWhere, string.Empty, DataViewRowState.CurrentRows);
                for (int i = 0; i < rows.Length; i++)
                {
                    m_FormSectionList.ChildTable.Rows.Remove(rows[i]);
                }

                // Only this exact section text gives a single "全断面" row, taken from the start
                // controls with no haunch.
                if (cboSection.Text == "同一形状＋同一配筋")
                {
                    DataRow row = m_FormSectionList.ChildTable.NewRow();
                    row["Id"] = m_Id;
                    row["Pos"] = "全断面";
                    // Size is width and depth joined by "x", for example 400 and 700 give
                    // "400x700".
                    row["Size"] = txtSB.Text + "x" + txtSD.Text;
                    row["NofMainTop1"] = GetNofMainBar("始端", "上端", 1);
                    row["NofMainTop2"] = GetNofMainBar("始端", "上端", 2);
                    row["NofMainTop3"] = GetNofMainBar("始端", "上端", 3);
                    row["NofMainBottom1"] = GetNofMainBar("始端", "下端", 1);
                    row["NofMainBottom2"] = GetNofMainBar("始端", "下端", 2);
                    row["NofMainBottom3"] = GetNofMainBar("始端", "下端", 3);
                    row["NofStirrup"] = nudSNofStirrup.Value;
                    row["StirrupPitch"] = txtSStirrupPitch.Text;
                    row["NofWeb"] = nudSNofWeb.Value;
                    row["NofSpacing"] = nudSNofSpacing.Value;
                    // The spacing pitch is stored only when at least one spacing bar is set; with
                    // a count of zero it is stored as 0f.
                    if (nudSNofSpacing.Value > 0)
                        row["SpacingPitch"] = txtSSpacingPitch.Text;
                    else
						row["SpacingPitch"] = 0f;
					row["Order"] = 1;
					m_FormSectionList.ChildTable.Rows.Add(row);
				}
                else
                {
                    DataRow row = m_FormSectionList.ChildTable.NewRow();
                    row["Id"] = m_Id;
                    row["Pos"] = "始端";
                    row["Size"] = txtSB.Text + "x" + txtSD.Text;
                    // Haunch is set only when the box holds a number. Otherwise the column keeps
                    // the default value given by NewRow.
                    if (Microsoft.VisualBasic.Information.IsNumeric(txtSHaunch.Text))
                        row["Haunch"] = Convert.ToSingle(txtSHaunch.Text);
                    row["NofMainTop1"] = GetNofMainBar("始端", "上端", 1);
                    row["NofMainTop2"] = GetNofMainBar("始端", "上端", 2);
                    row["NofMainTop3"] = GetNofMainBar("始端", "上端", 3);
                    row["NofMainBottom1"] = GetNofMainBar("始端", "下端", 1);
                    row["NofMainBottom2"] = GetNofMainBar("始端", "下端", 2);
                    row["NofMainBottom3"] = GetNofMainBar("始端", "下端", 3);
                    row["NofStirrup"] = nudSNofStirrup.Value;
                    row["StirrupPitch"] = txtSStirrupPitch.Text;
                    row["NofWeb"] = nudSNofWeb.Value;
                    row["NofSpacing"] = nudSNofSpacing.Value;
                    if (nudSNofSpacing.Value > 0)
                        row["SpacingPitch"] = txtSSpacingPitch.Text;
                    else
						row["SpacingPitch"] = 0f;
                    row["Order"] = 1;
                    m_FormSectionList.ChildTable.Rows.Add(row);
					
					// A center row, Order 2, is added only when the section text contains "３種".
					// Start and end always get Order 1 and 3.
					if (cboSection.Text.IndexOf("３種") != -1)
                    {
                        row = m_FormSectionList.ChildTable.NewRow();
                        row["Id"] = m_Id;
                        row["Pos"] = "中央";
                        row["Size"] = txtCB.Text + "x" + txtCD.Text;
						row["NofMainTop1"] = GetNofMainBar("中央", "上端", 1);
						row["NofMainTop2"] = GetNofMainBar("中央", "上端", 2);
						row["NofMainTop3"] = GetNofMainBar("中央", "上端", 3);
						row["NofMainBottom1"] = GetNofMainBar("中央", "下端", 1);
						row["NofMainBottom2"] = GetNofMainBar("中央", "下端", 2);
						row["NofMainBottom3"] = GetNofMainBar("中央", "下端", 3);
						row["NofStirrup"] = nudCNofStirrup.Value;
                        row["StirrupPitch"] = txtCStirrupPitch.Text;
                        row["NofWeb"] = nudCNofWeb.Value;
                        row["NofSpacing"] = nudCNofSpacing.Value;
                        if (nudCNofSpacing.Value > 0)
                            row["SpacingPitch"] = txtCSpacingPitch.Text;
                        else
                            row["SpacingPitch"] = 0f;
                        row["Order"] = 2;
                        m_FormSectionList.ChildTable.Rows.Add(row);
                    }
					
					// The end row reads the end size boxes and the 終端 table.
					row = m_FormSectionList.ChildTable.NewRow();
					row["Id"] = m_Id;
					row["Pos"] = "終端";
					row["Size"] = txtEB.Text + "x" + txtED.Text;
                    if (Microsoft.VisualBasic.Information.IsNumeric(txtEHaunch.Text))
                        row["Haunch"] = Convert.ToSingle(txtEHaunch.Text);
					row["NofMainTop1"] = GetNofMainBar("終端", "上端", 1);
					row["NofMainTop2"] = GetNofMainBar("終端", "上端", 2);
					row["NofMainTop3"] = GetNofMainBar("終端", "上端", 3);
					row["NofMainBottom1"] = GetNofMainBar("終端", "下端", 1);
					row["NofMainBottom2"] = GetNofMainBar("終端", "下端", 2);
					row["NofMainBottom3"] = GetNofMainBar("終端", "下端", 3);
					row["NofStirrup"] = nudENofStirrup.Value;
					row["StirrupPitch"] = txtEStirrupPitch.Text;
					row["NofWeb"] = nudENofWeb.Value;
                    row["NofSpacing"] = nudENofSpacing.Value;
                    if (nudENofSpacing.Value > 0)
                        row["SpacingPitch"] = txtESpacingPitch.Text;
                    else
                        row["SpacingPitch"] = 0f;
					row["Order"] = 3;
					m_FormSectionList.ChildTable.Rows.Add(row);

				}
            }
			catch(Exception ex)
			{
				// Unlike LoadSection, only the original message is kept here.
				throw new System.ApplicationException(ex.Message);
			}
		}

		/// <summary>
		/// Returns the count in layer n (1 to 3) of the 上端 or 下端 row for a position. For example
		/// ("終端", "下端", 2) reads column N2 of m_EndTable.
		/// </summary>
		private int GetNofMainBar(string pos, string topBottom, int n)
		{
			try
			{
				// Any position other than "中央" or "終端" falls back to the start table.
				DataTable dataTable = m_StartTable;
				if(pos == "中央") dataTable = m_CenterTable;
				else if (pos == "終端") dataTable = m_EndTable;

				// Any n other than 2 or 3 reads N1.
				string fld = "N1";
				if (n == 2) fld = "N2";
				else if (n == 3) fld = "N3";
				
				string sWhere = "TopBottom = '" + topBottom + "'";
				DataRow[] rows = dataTable.Select(sWhere, string.Empty, DataViewRowState.CurrentRows);
				if(rows.Length > 0)
				{
					// Only the first matching row is used. A null cell makes Convert.ToInt32
					// throw, and that error is wrapped below.
					return Convert.ToInt32(rows[0][fld]);
				}
				else
				{
					// A missing row yields 0 rather than an error.
					return 0;
				}
				
			}
			catch(Exception ex)
			{
				throw new System.ApplicationException(ex.Message);
			}
		}

		/// <summary>
		/// Writes number into the same cell that GetNofMainBar would read for the same position,
		/// row and layer.
		/// </summary>
		private void SetNofMainBar(string pos, string topBottom, int n, int number)
		{
			try
			{
				DataTable dataTable = m_StartTable;
				if(pos == "中央") dataTable = m_CenterTable;
				else if (pos == "終端") dataTable = m_EndTable;

				string fld = "N1";
				if (n == 2) fld = "N2";
				else if (n == 3) fld = "N3";
				
				string sWhere = "TopBottom = '" + topBottom + "'";
				DataRow[] rows = dataTable.Select(sWhere, string.Empty, DataViewRowState.CurrentRows);
				// When the table has no matching row nothing is written and no error is raised.
				if(rows.Length > 0)
				{
					rows[0][fld] = number;
				}
				
			}
			catch(Exception ex)
			{
				throw new System.ApplicationException(ex.Message);
			}
		}

    }
}
