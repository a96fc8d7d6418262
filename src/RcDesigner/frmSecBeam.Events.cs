/*
 * Handles events for the beam section form. Edits to the center and end inputs mark the form as
 * changed and redraw that part. The update button copies every input into a SecBeam, either new or
 * found in m_Rcd.SecBeams. Mouse events zoom the drawing panels and show hint text for the grids.
 * The change handlers and the update button share m_Changed: edits set it and a completed update
 * clears it. m_AvoidChangeEvent lets other code suppress the change handlers while it fills
 * controls, and the mouse enter and leave handlers keep m_SelectedDp, which the wheel handler
 * depends on.
 */
#pragma warning disable 168, 219, 51
#pragma warning disable IDE0090, IDE0060, IDE0052, IDE0027
#pragma warning disable CA1416

using SYRALIO;
using Microsoft.VisualBasic;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace RcDesigner
{
    /// <summary>
    /// 梁断面入力クラス
    /// </summary>
    public partial class frmSecBeam : Form
    {
        /// <summary>
        /// テーブル中央部が変更された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CenterData_Changed(object? sender, EventArgs e)
        {
            // Any exception from the checks or from DrawSection is shown as a warning box, so the
            // handler never lets it escape to the caller.
            try
            {
                // Set while other code fills the controls, so changes made from code neither mark
                // the form changed nor trigger a redraw.
                if (m_AvoidChangeEvent) return;

                if (sender is TextBox tb)
                {
                    // The width and depth boxes react only to complete values: non-numeric text or
                    // a value below 100 is ignored. Typing 300 digit by digit fires on 3 and on 30
                    // without effect, and only 300 marks the form changed and redraws.
                    if ((tb == txtCB || tb == txtCD))
                    {
                        if (!Information.IsNumeric(tb.Text)) return;
                        float fR = Convert.ToSingle(tb.Text);
                        if (fR < 100) return;
                    }
                }

                if (sender is FlexGridEx)
                {
                    // GetChanges returns null when the table holds no pending row changes, so a
                    // grid event that altered nothing leaves the flag and the drawing alone.
                    if (m_CenterTable.GetChanges() == null) return;
                }

                // Marks unsaved edits; btnUpdate_Click clears this after it writes the inputs into
                // the section.
                m_Changed = true;

                //描画
                DrawSection("中央");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// テーブル終端部が変更された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EndData_Changed(object? sender, EventArgs e)
        {
            try
            {
                // Same suppression as the center handler, so filling the end controls from code
                // causes no redraw.
                if (m_AvoidChangeEvent) return;

                if (sender is TextBox tb)
                {
                    // txtEB and txtED follow the same rule as the center boxes: non-numeric text
                    // or a value below 100 does nothing.
                    if (tb == txtEB || tb == txtED)
                    {
                        if (!Information.IsNumeric(tb.Text)) return;
                        float fR = Convert.ToSingle(tb.Text);
                        if (fR < 100) return;
                    }
                }

                if (sender is FlexGridEx)
                {
                    // Uses the end table, not the center one, to decide whether a grid event
                    // changed anything.
                    if (m_EndTable.GetChanges() == null) return;
                }

                m_Changed = true;

                //描画
                DrawSection("終端");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 配筋Update
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpdate_Click(object? sender, EventArgs e)
        {
            try
            {
                // When Check reports a problem, nothing in the section, the list or the flags is
                // touched.
                if (!Check())
                {
                    MessageBox.Show("入力に不備があります。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Looks for a match by floor and name first, then by name alone when floor is
                // blank. This replaces any m_Beam set earlier only when the lookup runs.
                if (cboFloor.Text != string.Empty && txtCode.Text != string.Empty)
                    m_Beam = m_Rcd.SecBeams.Find(b => b.Floor == cboFloor.Text && b.Name == txtCode.Text);

                // The name-only search runs only when the floor is blank. So when a floor is given
                // and the floor-and-name search misses, control goes straight to the new-section
                // prompt.
                if (m_Beam == null)
                {
                    if (cboFloor.Text == string.Empty && txtCode.Text != string.Empty)
                        m_Beam = m_Rcd.SecBeams.Find(b => b.Name == txtCode.Text);
                }

                // Cancelling either prompt returns before any field is written, although m_Beam
                // keeps whatever the lookup set.
                if (m_Beam == null)
                {
                    DialogResult dr = MessageBox.Show("新規断面として追加します。よろしいですか？", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (dr == DialogResult.Cancel) return;
                }
                else
                {
                    DialogResult dr = MessageBox.Show("既存断面に上書きします。よろしいですか？", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (dr == DialogResult.Cancel) return;
                    // Overwriting keeps the found beam's id, because m_Id is written back into the
                    // beam below.
                    m_Id = m_Beam.Id;
                }

                // Remembers whether the beam must be appended to SecBeams, which happens only
                // after all its fields are filled.
                bool fIsNew = false;
                if (m_Beam == null)
                {
                    fIsNew = true;
                    m_Beam = new SecBeam();
                    // A new section gets the next id after the largest existing one. For example,
                    // if the maximum is 12, the new id is 13. An existing beam keeps its own id.
                    int maxId = m_Rcd.GetMaxSectionId();
                    m_Id = maxId + 1;
                }

                // From here every input is copied. A Convert call on text that is not a number
                // throws, so the catch shows the message and the refresh, list add and flag reset
                // below are skipped, while fields set before the failure keep their new values.
                m_Beam.Id = m_Id;
                m_Beam.Floor = cboFloor.Text;
                m_Beam.Name = txtCode.Text;
                m_Beam.Kind = cboKind.Text;
                m_Beam.Fc = cboFc.Text;
                m_Beam.IsCanti = chkIsCanti.Checked;
                m_Beam.IsFoundation = chkIsFoundation.Checked;
                m_Beam.Kt = Convert.ToSingle(txtKt.Text);
                m_Beam.Kr = Convert.ToSingle(txtKr.Text);
                m_Beam.Kb = Convert.ToSingle(txtKb.Text);
                m_Beam.Kl = Convert.ToSingle(txtKl.Text);
                // Interval is optional: when the text is not numeric, the section's current value
                // stays.
                if (Information.IsNumeric(txtInterval.Text)) m_Beam.Interval = Convert.ToSingle(txtInterval.Text);
                m_Beam.Section = cboSection.Text;

                // A section text containing "同一形状" stores one size and one set of counts in Size
                // and Bar. Any other text fills separate start and end parts.
                if (cboSection.Text.IndexOf("同一形状") != -1)
                {
                    // Width comes from txtSB and depth from txtSD, in the width-then-height order
                    // of SizeF.
                    m_Beam.Size = new SizeF(Convert.ToSingle(txtSB.Text), Convert.ToSingle(txtSD.Text));
                    //table
                    for (int r = 0; r < m_StartTable!.Rows.Count; r++)
                    {
                        // Each row's TopBottom picks the side: "上端" fills the top counts and any
                        // other value fills the bottom counts. If two rows name the same side, the
                        // later row's values win.
                        DataRow dr = m_StartTable.Rows[r];
                        string topBottom = dr["TopBottom"].ToString()!;
                        if (topBottom == "上端")
                        {
                            m_Beam.Bar.NofMainTop1 = Convert.ToInt32(dr["N1"]);
                            m_Beam.Bar.NofMainTop2 = Convert.ToInt32(dr["N2"]);
                            m_Beam.Bar.NofMainTop3 = Convert.ToInt32(dr["N3"]);
                        }
                        else
                        {
                            m_Beam.Bar.NofMainBottom1 = Convert.ToInt32(dr["N1"]);
                            m_Beam.Bar.NofMainBottom2 = Convert.ToInt32(dr["N2"]);
                            m_Beam.Bar.NofMainBottom3 = Convert.ToInt32(dr["N3"]);
                        }
                    }
                    //table
                    m_Beam.Bar.NofStirrup = (int)nudSNofStirrup.Value;
                    m_Beam.Bar.StirrupPitch = Convert.ToSingle(txtSStirrupPitch.Text);

                    m_Beam.Bar.NofWeb = (int)nudSNofWeb.Value;

                    m_Beam.Bar.NofSpacing = (int)nudSNofSpacing.Value;
                    // The spacing pitch is read only when the spacing count is above zero. With a
                    // count of 0 the pitch box is not parsed and the previous pitch stays.
                    if (nudSNofSpacing.Value > 0)
                        m_Beam.Bar.SpacingPitch = Convert.ToSingle(txtSSpacingPitch.Text);
                }
                else
                {//同一形状以外
                    // Start and end sizes come from separate boxes. The haunches are optional and,
                    // like Interval, keep their current value when the text is not numeric.
                    m_Beam.SizeStart = new SizeF(Convert.ToSingle(txtSB.Text), Convert.ToSingle(txtSD.Text));
                    if (Information.IsNumeric(txtSHaunch.Text)) m_Beam.HaunchStart = Convert.ToSingle(txtSHaunch.Text);
                    m_Beam.SizeEnd = new SizeF(Convert.ToSingle(txtEB.Text), Convert.ToSingle(txtED.Text));
                    if (Information.IsNumeric(txtEHaunch.Text)) m_Beam.HaunchEnd = Convert.ToSingle(txtEHaunch.Text);

                    //table
                    for (int r = 0; r < m_StartTable!.Rows.Count; r++)
                    {
                        DataRow dr = m_StartTable.Rows[r];
                        string topBottom = dr["TopBottom"].ToString()!;
                        if (topBottom == "上端")
                        {
                            m_Beam.BarStart.NofMainTop1 = Convert.ToInt32(dr["N1"]);
                            m_Beam.BarStart.NofMainTop2 = Convert.ToInt32(dr["N2"]);
                            m_Beam.BarStart.NofMainTop3 = Convert.ToInt32(dr["N3"]);
                        }
                        else
                        {
                            m_Beam.BarStart.NofMainBottom1 = Convert.ToInt32(dr["N1"]);
                            m_Beam.BarStart.NofMainBottom2 = Convert.ToInt32(dr["N2"]);
                            m_Beam.BarStart.NofMainBottom3 = Convert.ToInt32(dr["N3"]);
                        }
                    }
                    // The end table fills BarEnd by the same top and bottom rule that the start
                    // table uses for BarStart.
                    for (int r = 0; r < m_EndTable!.Rows.Count; r++)
                    {
                        DataRow dr = m_EndTable.Rows[r];
                        string topBottom = dr["TopBottom"].ToString()!;
                        if (topBottom == "上端")
                        {
                            m_Beam.BarEnd.NofMainTop1 = Convert.ToInt32(dr["N1"]);
                            m_Beam.BarEnd.NofMainTop2 = Convert.ToInt32(dr["N2"]);
                            m_Beam.BarEnd.NofMainTop3 = Convert.ToInt32(dr["N3"]);
                        }
                        else
                        {
                            m_Beam.BarEnd.NofMainBottom1 = Convert.ToInt32(dr["N1"]);
                            m_Beam.BarEnd.NofMainBottom2 = Convert.ToInt32(dr["N2"]);
                            m_Beam.BarEnd.NofMainBottom3 = Convert.ToInt32(dr["N3"]);
                        }
                    }
                    //table

                    m_Beam.BarStart.NofStirrup = (int)nudSNofStirrup.Value;
                    m_Beam.BarStart.StirrupPitch = Convert.ToSingle(txtSStirrupPitch.Text);

                    // Start values come from the S-prefixed controls and end values from the
                    // E-prefixed ones, so the two ends can differ.
                    m_Beam.BarEnd.NofStirrup = (int)nudENofStirrup.Value;
                    m_Beam.BarEnd.StirrupPitch = Convert.ToSingle(txtEStirrupPitch.Text);

                    m_Beam.BarStart.NofWeb = (int)nudSNofWeb.Value;
                    m_Beam.BarEnd.NofWeb = (int)nudENofWeb.Value;

                    m_Beam.BarStart.NofSpacing = (int)nudSNofSpacing.Value;
                    if (nudSNofSpacing.Value > 0)
                        m_Beam.BarStart.SpacingPitch = Convert.ToSingle(txtSSpacingPitch.Text);
                    m_Beam.BarEnd.NofSpacing = (int)nudENofSpacing.Value;
                    if (nudENofSpacing.Value > 0)
                        m_Beam.BarEnd.SpacingPitch = Convert.ToSingle(txtESpacingPitch.Text);

                    // Only a section text containing "３種形状" adds the center size and counts from
                    // the C-prefixed controls and m_CenterTable. Otherwise the center part is left
                    // as it was.
                    if (cboSection.Text.IndexOf("３種形状") != -1)
                    {//３種形状
                        m_Beam.SizeCenter = new SizeF(Convert.ToSingle(txtCB.Text), Convert.ToSingle(txtCD.Text));
                        //table
                        for (int r = 0; r < m_CenterTable.Rows.Count; r++)
                        {
                            DataRow dr = m_CenterTable.Rows[r];
                            string topBottom = dr["TopBottom"].ToString()!;
                            if (topBottom == "上端")
                            {
                                m_Beam.BarCenter.NofMainTop1 = Convert.ToInt32(dr["N1"]);
                                m_Beam.BarCenter.NofMainTop2 = Convert.ToInt32(dr["N2"]);
                                m_Beam.BarCenter.NofMainTop3 = Convert.ToInt32(dr["N3"]);
                            }
                            else
                            {
                                m_Beam.BarCenter.NofMainBottom1 = Convert.ToInt32(dr["N1"]);
                                m_Beam.BarCenter.NofMainBottom2 = Convert.ToInt32(dr["N2"]);
                                m_Beam.BarCenter.NofMainBottom3 = Convert.ToInt32(dr["N3"]);
                            }
                        }
                        //table
                        m_Beam.BarCenter.NofStirrup = (int)nudCNofStirrup.Value;
                        m_Beam.BarCenter.StirrupPitch = Convert.ToSingle(txtCStirrupPitch.Text);

                        m_Beam.BarCenter.NofWeb = (int)nudCNofWeb.Value;

                        m_Beam.BarCenter.NofSpacing = (int)nudCNofSpacing.Value;
                        if (nudCNofSpacing.Value > 0)
                            m_Beam.BarCenter.SpacingPitch = Convert.ToSingle(txtCSpacingPitch.Text);
                    }
                }

                // The bar choices are tested apart from the shape. With "同一配筋" they go to Bar
                // only. Otherwise the same combo values are copied to BarStart and BarEnd, and
                // also to BarCenter when "３種配筋" appears, so every part shares one set of bar
                // kinds, strengths and shapes while counts and pitches stay per part.
                if (cboSection.Text.IndexOf("同一配筋") != -1)
                {
                    m_Beam.BarType = "同一配筋";

                    m_Beam.Bar.MainBar.Bar = cboMainBar.Text;
                    m_Beam.Bar.MainBar.Strength = cboMainStrength.Text;

                    m_Beam.Bar.StirrupBar.Bar = cboStirrupBar.Text;
                    m_Beam.Bar.StirrupBar.Strength = cboStirrupStrength.Text;
                    m_Beam.Bar.StirrupShape = cboStirrupShape.Text;
                    m_Beam.Bar.CoreShape = cboCoreShape.Text;

                    m_Beam.Bar.WebBar.Bar = cboWebBar.Text;
                    m_Beam.Bar.WebBar.Strength = cboWebStrength.Text;

                    m_Beam.Bar.SpacingBar.Bar = cboSpacingBar.Text;
                    m_Beam.Bar.SpacingBar.Strength = cboSpacingStrength.Text;
                    m_Beam.Bar.SpacingShape = cboSpacingShape.Text;
                }
                else
                {
                    // BarType starts as "２種配筋" and is replaced by "３種配筋" just below when the
                    // section text contains it.
                    m_Beam.BarType = "２種配筋";

                    m_Beam.BarStart.MainBar.Bar = cboMainBar.Text;
                    m_Beam.BarStart.MainBar.Strength = cboMainStrength.Text;

                    m_Beam.BarStart.StirrupBar.Bar = cboStirrupBar.Text;
                    m_Beam.BarStart.StirrupBar.Strength = cboStirrupStrength.Text;
                    m_Beam.BarStart.StirrupShape = cboStirrupShape.Text;
                    m_Beam.BarStart.CoreShape = cboCoreShape.Text;

                    m_Beam.BarStart.WebBar.Bar = cboWebBar.Text;
                    m_Beam.BarStart.WebBar.Strength = cboWebStrength.Text;

                    m_Beam.BarStart.SpacingBar.Bar = cboSpacingBar.Text;
                    m_Beam.BarStart.SpacingBar.Strength = cboSpacingStrength.Text;
                    m_Beam.BarStart.SpacingShape = cboSpacingShape.Text;

                    m_Beam.BarEnd.MainBar.Bar = cboMainBar.Text;
                    m_Beam.BarEnd.MainBar.Strength = cboMainStrength.Text;

                    m_Beam.BarEnd.StirrupBar.Bar = cboStirrupBar.Text;
                    m_Beam.BarEnd.StirrupBar.Strength = cboStirrupStrength.Text;
                    m_Beam.BarEnd.StirrupShape = cboStirrupShape.Text;
                    m_Beam.BarEnd.CoreShape = cboCoreShape.Text;

                    m_Beam.BarEnd.WebBar.Bar = cboWebBar.Text;
                    m_Beam.BarEnd.WebBar.Strength = cboWebStrength.Text;

                    m_Beam.BarEnd.SpacingBar.Bar = cboSpacingBar.Text;
                    m_Beam.BarEnd.SpacingBar.Strength = cboSpacingStrength.Text;
                    m_Beam.BarEnd.SpacingShape = cboSpacingShape.Text;

                    if (cboSection.Text.IndexOf("３種配筋") != -1)
                    {
                        m_Beam.BarType = "３種配筋";
                        m_Beam.BarCenter.MainBar.Bar = cboMainBar.Text;
                        m_Beam.BarCenter.MainBar.Strength = cboMainStrength.Text;

                        m_Beam.BarCenter.StirrupBar.Bar = cboStirrupBar.Text;
                        m_Beam.BarCenter.StirrupBar.Strength = cboStirrupStrength.Text;
                        m_Beam.BarCenter.StirrupShape = cboStirrupShape.Text;
                        m_Beam.BarCenter.CoreShape = cboCoreShape.Text;

                        m_Beam.BarCenter.WebBar.Bar = cboWebBar.Text;
                        m_Beam.BarCenter.WebBar.Strength = cboWebStrength.Text;

                        m_Beam.BarCenter.SpacingBar.Bar = cboSpacingBar.Text;
                        m_Beam.BarCenter.SpacingBar.Strength = cboSpacingStrength.Text;
                        m_Beam.BarCenter.SpacingShape = cboSpacingShape.Text;
                    }
                }
                // The form's panel is redrawn, and the elevation form's panel is refreshed only
                // when that form exists.
                m_Dp.Refresh();
                if (m_FormElevation != null) m_FormElevation.Dp.Refresh();
                // Adding at this point means a new beam enters SecBeams only after every field
                // converted without error.
                if (fIsNew) m_Rcd.SecBeams.Add(m_Beam);
                // UpdateSectionList runs only while the section list form exists.
                if (m_FormSectionList != null) UpdateSectionList();

                // Clearing m_Changed and disabling the button return the form to its unchanged
                // state until the next edit. BeamChanged is raised on m_Rcd, so the change is
                // recorded on the shared data.
                m_Changed = false;
                m_Rcd.BeamChanged = true;
                btnUpdate.Enabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 描画コントロールにマウスが入った
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dp_MouseEnter(object? sender, EventArgs e)
        {
            // The hovered panel is remembered because the wheel handler acts on m_SelectedDp, not
            // on its own sender.
            m_SelectedDp = (DrawingPanel)sender!;
        }

        /// <summary>
        /// 描画コントロールからマウスが出た
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dp_MouseLeave(object? sender, EventArgs e)
        {
            // Clearing the panel makes wheel events outside every drawing panel do nothing.
            m_SelectedDp = null;
        }

        /// <summary>
        /// 描画コントロールビュー移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dp_MouseWheel(object? sender, MouseEventArgs e)
        {
            if (m_SelectedDp == null) return;

            DrawingPanel dp = m_SelectedDp;

            // MousePosition is in screen coordinates. Converting it to the panel's client
            // coordinates gives the point handed to Zoom.
            Point mPt = dp.PointToClient(new Point(MousePosition.X, MousePosition.Y));

            // A negative Delta (wheel turned toward the user) passes 0.8 as the first factor and a
            // positive Delta passes 1.2. The other two arguments are the same in both directions.
            if (e.Delta < 0)
            {
                dp.Zoom(mPt, 0.8f, 1.2f, 0.833f);
            }
            else
            {
                dp.Zoom(mPt, 1.2f, 1.2f, 0.833f);
            }

            //Mouseのスクリーン座標を計算する
            Point mPtS = PointToScreen(new Point(dp.Left + dp.Width / 2, dp.Top + dp.Height / 2));

            // The panel's center in form coordinates is turned into screen coordinates and then
            // shifted by the Left and Top of the group box that matches the panel, and the cursor
            // is moved there. Any panel other than dpStart and dpCenter is treated as the end
            // panel.
            if (dp == dpStart)
                Cursor.Position = new Point(grpStart.Left + mPtS.X, grpStart.Top + mPtS.Y);
            else if (dp == dpCenter)
                Cursor.Position = new Point(grpCenter.Left + mPtS.X, grpCenter.Top + mPtS.Y);
            else
                Cursor.Position = new Point(grpEnd.Left + mPtS.X, grpEnd.Top + mPtS.Y);
        }

        /// <summary>
        /// Gridマウス移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fg_MouseMove(object? sender, MouseEventArgs e)
        {
            // The sender is cast without a check, so this handler may only be attached to
            // FlexGridEx grids.
            FlexGridEx fg = (FlexGridEx)sender!;

            // MouseCol is the column under the pointer. Columns 1 to 4 put a hint in the status
            // label sl, and column 0 or any other column clears it.
            switch (fg.MouseCol)
            {
                case 1:
                    sl.Text = "部位を示します。"; break;
                case 2:
                    sl.Text = "1段筋本数を入力します。"; break;
                case 3:
                    sl.Text = "2段筋本数を入力します。"; break;
                case 4:
                    sl.Text = "3段筋本数を入力します。"; break;
                default:
                    sl.Text = string.Empty; break;
            }
        }

        /// <summary>
        /// Gridマウスが外に出た
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fg_MouseLeave(object? sender, EventArgs e)
        {
            // Clears the hint so it does not stay after the pointer leaves the grid.
            sl.Text = string.Empty;
        }
    }
}
