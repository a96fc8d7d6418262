/*
 * Saves a column section edited in this form into the document's section list, attaches the form's
 * control events, and zooms the two drawing panels with the mouse wheel. The update handler runs
 * Check, looks up an existing section by floor and code, and asks whether to add a new one or
 * overwrite. It then copies the control values into the section, either as one shared bar
 * arrangement or as separate base and top arrangements, and refreshes the drawings and lists.
 * AddHandler routes value changes to common, base and top change handlers. The panel enter and
 * leave handlers keep m_SelectedDp current, and the wheel handler reads it, so zooming only
 * happens while the pointer is over a panel.
 */
using SYRALIO;
using System;
using System.Windows.Forms;

namespace RcDesigner
{
    public partial class frmSecColumn : Form
    {
        /// <summary>
        /// Copies the form into a SecColumn in three stages: find the target, confirm with the
        /// user, then overwrite every field the chosen shape and bar mode use. Any exception thrown
        /// on the way, for example from Convert.ToSingle on a blank or non-numeric text box, ends
        /// the handler in the catch block below with a warning message.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                // Check is the form's own validation; when it returns false the user is warned and
                // nothing is looked up or written.
                if (Check() == false)
                {
                    MessageBox.Show("入力に不備があります。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The lookup needs both floor and code, and both Floor and Name must match.
                // List.Find returns null when nothing matches. When either box is empty, m_Column
                // is not reassigned here and keeps whatever it already held.
                if (cboFloor.Text != string.Empty && txtCode.Text != string.Empty)
                    m_Column = m_Rcd.SecColumns.Find(c => c.Floor == cboFloor.Text && c.Name == txtCode.Text);

                // If no floor was entered, fall back to the first section with the same code on
                // any floor. An entry with a floor only matches a section on that same floor.
                if (m_Column == null)
                {
                    if (cboFloor.Text == string.Empty && txtCode.Text != string.Empty)
                        m_Column = m_Rcd.SecColumns.Find(c => c.Name == txtCode.Text);
                }

                // A null m_Column means a new section will be created; Cancel in either dialog
                // returns before any field is touched.
                if (m_Column == null)
                {
                    var ret = MessageBox.Show("新規断面として追加します。よろしいですか？",
                           Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (ret == DialogResult.Cancel) return;
                }
                else
                {
                    var ret = MessageBox.Show("既存断面に上書きします。よろしいですか？",
                           Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (ret == DialogResult.Cancel) return;
                    m_Id = m_Column.Id;
                }

                // m_Column is non-null after the next block in both cases, so this flag is the
                // only record that the section still has to be added to the list.
                var isNew = false;

                if (m_Column == null)
                {
                    isNew = true;

                    m_Column = new SecColumn();

                    // A new Id is one more than GetMaxSectionId returns; a result of 12 gives the
                    // new section Id 13.
                    var maxId = m_Rcd.GetMaxSectionId();

                    m_Id = maxId + 1;
                }

                // For an overwrite, m_Id is taken from the matched section; the new-section
                // branch above assigns a fresh one.
                m_Column.Id = m_Id;
                // Floor is stored as typed, so a section saved with an empty floor box gets an
                // empty Floor.
                m_Column.Floor = cboFloor.Text;
                m_Column.Name = txtCode.Text;

                m_Column.Kind = cboKind.Text;
                m_Column.Fc = cboFc.Text;

                m_Column.Shape = cboShape.Text;

                // Only the 矩形 shape uses separate X and Y sizes and the Ke, Ks, Kw, corner and
                // interval inputs. With X 600 and Y 500 the size becomes 600 by 500. Any other
                // shape stores 600 by 600 from txtX alone, ignores txtY, zeroes those inputs and
                // sets the corner kind to 無.
                if (m_Column.Shape == "矩形")
                {
                    m_Column.Size = new System.Drawing.SizeF(Convert.ToSingle(txtX.Text), Convert.ToSingle(txtY.Text));
                    m_Column.Kn = Convert.ToSingle(txtKn.Text);
                    m_Column.Ke = Convert.ToSingle(txtKe.Text);
                    m_Column.Ks = Convert.ToSingle(txtKs.Text);
                    m_Column.Kw = Convert.ToSingle(txtKw.Text);
                    m_Column.KindCorner = cboCorner.Text;
                    m_Column.Interval = Convert.ToSingle(txtInterval.Text);
                }
                else
                {
                    m_Column.Size = new System.Drawing.SizeF(Convert.ToSingle(txtX.Text), Convert.ToSingle(txtX.Text));
                    m_Column.Kn = Convert.ToSingle(txtKn.Text);
                    m_Column.Ke = 0;
                    m_Column.Ks = 0;
                    m_Column.Kw = 0;
                    m_Column.KindCorner = "無";
                    m_Column.Interval = 0;
                }

                // When checked, only Bar is written and BaseBar and TopBar are left as they were;
                // when unchecked, only BaseBar and TopBar are written and Bar is left as it was.
                m_Column.IsSameBarArrangement = chkIsSameBarArrangement.Checked;
                if (m_Column.IsSameBarArrangement == true)
                {
                    // The bar object is created only when missing, so an overwrite updates the
                    // section's existing arrangement in place.
                    if (m_Column.Bar == null)
                        m_Column.Bar = new BarColumn();

                    m_Column.Bar.MainBar.Bar = cboMainBar.Text;
                    m_Column.Bar.MainBar.Strength = cboMainStrength.Text;
                    m_Column.Bar.BandBar.Bar = cboBandBar.Text;
                    m_Column.Bar.BandBar.Strength = cboBandStrength.Text;
                    m_Column.Bar.BandShape = cboBandShape.Text;
                    m_Column.Bar.CoreShape = cboCoreShape.Text;
                    m_Column.Bar.SpacingBar.Bar = cboSpacingBar.Text;
                    m_Column.Bar.SpacingBar.Strength = cboSpacingStrength.Text;
                    m_Column.Bar.SpacingShape = cboSpacingShape.Text;

                    // A 矩形 section takes four main-bar counts and two band counts. Any other shape
                    // reuses the X1 and band-X controls as NofMain and NofBand and ignores the Y
                    // and X2 controls.
                    if (m_Column.Shape == "矩形")
                    {
                        m_Column.Bar.NofMainX1 = (int)nudBMainX1.Value;
                        m_Column.Bar.NofMainY1 = (int)nudBMainY1.Value;
                        m_Column.Bar.NofMainX2 = (int)nudBMainX2.Value;
                        m_Column.Bar.NofMainY2 = (int)nudBMainY2.Value;
                        m_Column.Bar.NofBandX = (int)nudBBandX.Value;
                        m_Column.Bar.NofBandY = (int)nudBBandY.Value;
                    }
                    else
                    {
                        m_Column.Bar.NofMain = (int)nudBMainX1.Value;
                        m_Column.Bar.NofBand = (int)nudBBandX.Value;
                    }

                    // The band pitch is converted for both shapes, so an empty pitch box raises
                    // FormatException here.
                    m_Column.Bar.BandPitch = Convert.ToSingle(txtBBandPitch.Text);

                    m_Column.Bar.NofSpacingX = (int)nudBSpacingX.Value;
                    m_Column.Bar.NofSpacingY = (int)nudBSpacingY.Value;

                    // The spacing pitch is read only when at least one spacing count is above
                    // zero, so its box may be blank when both counts are zero. In that case the
                    // arrangement keeps its previous SpacingPitch.
                    if (m_Column.Bar.NofSpacingX > 0 || m_Column.Bar.NofSpacingY > 0)
                        m_Column.Bar.SpacingPitch = Convert.ToSingle(txtBSpacingPitch.Text);
                }
                else
                {
                    // With separate arrangements, base and top take the same bar sizes, strengths
                    // and shapes from the shared combo boxes. Only the counts and pitches come
                    // from separate nudB/txtB and nudT controls.
                    if (m_Column.BaseBar == null)
                        m_Column.BaseBar = new BarColumn();

                    m_Column.BaseBar.MainBar.Bar = cboMainBar.Text;
                    m_Column.BaseBar.MainBar.Strength = cboMainStrength.Text;
                    m_Column.BaseBar.BandBar.Bar = cboBandBar.Text;
                    m_Column.BaseBar.BandBar.Strength = cboBandStrength.Text;
                    m_Column.BaseBar.BandShape = cboBandShape.Text;
                    m_Column.BaseBar.CoreShape = cboCoreShape.Text;
                    m_Column.BaseBar.SpacingBar.Bar = cboSpacingBar.Text;
                    m_Column.BaseBar.SpacingBar.Strength = cboSpacingStrength.Text;
                    m_Column.BaseBar.SpacingShape = cboSpacingShape.Text;

                    if(m_Column.Shape == "矩形")
                    {
                        m_Column.BaseBar.NofMainX1 = (int)nudBMainX1.Value;
                        m_Column.BaseBar.NofMainY1 = (int)nudBMainY1.Value;
                        m_Column.BaseBar.NofMainX2 = (int)nudBMainX2.Value;
                        m_Column.BaseBar.NofMainY2 = (int)nudBMainY2.Value;
                        m_Column.BaseBar.NofBandX = (int)nudBBandX.Value;
                        m_Column.BaseBar.NofBandY = (int)nudBBandY.Value;
                    }
                    else
                    {
                        m_Column.BaseBar.NofMain = (int)nudBMainX1.Value;
                        m_Column.BaseBar.NofBand = (int)nudBBandX.Value;
                    }

                    m_Column.BaseBar.BandPitch = Convert.ToSingle(txtBBandPitch.Text);

                    m_Column.BaseBar.NofSpacingX = (int)nudBSpacingX.Value;
                    m_Column.BaseBar.NofSpacingY = (int)nudBSpacingY.Value;

                    if (m_Column.BaseBar.NofSpacingX > 0 || m_Column.BaseBar.NofSpacingY > 0)
                        m_Column.BaseBar.SpacingPitch = Convert.ToSingle(txtBSpacingPitch.Text);

                    // The top arrangement follows the same steps as the base one above, but reads
                    // the nudT counts and the top pitch boxes.
                    if (m_Column.TopBar == null)
                        m_Column.TopBar = new BarColumn();

                    m_Column.TopBar.MainBar.Bar = cboMainBar.Text;
                    m_Column.TopBar.MainBar.Strength = cboMainStrength.Text;
                    m_Column.TopBar.BandBar.Bar = cboBandBar.Text;
                    m_Column.TopBar.BandBar.Strength = cboBandStrength.Text;
                    m_Column.TopBar.BandShape = cboBandShape.Text;
                    m_Column.TopBar.CoreShape = cboCoreShape.Text;
                    m_Column.TopBar.SpacingBar.Bar = cboSpacingBar.Text;
                    m_Column.TopBar.SpacingBar.Strength = cboSpacingStrength.Text;
                    m_Column.TopBar.SpacingShape = cboSpacingShape.Text;

                    if (m_Column.Shape == "矩形")
                    {
                        m_Column.TopBar.NofMainX1 = (int)nudTMainX1.Value;
                        m_Column.TopBar.NofMainY1 = (int)nudTMainY1.Value;
                        m_Column.TopBar.NofMainX2 = (int)nudTMainX2.Value;
                        m_Column.TopBar.NofMainY2 = (int)nudTMainY2.Value;
                        m_Column.TopBar.NofBandX = (int)nudTBandX.Value;
                        m_Column.TopBar.NofBandY = (int)nudTBandY.Value;
                    }
                    else
                    {
                        m_Column.TopBar.NofMain = (int)nudTMainX1.Value;
                        m_Column.TopBar.NofBand = (int)nudTBandX.Value;
                    }

                    // textBox3 holds the top band pitch; AddHandler routes its TextChanged to
                    // TopData_Changed alongside the other top inputs.
                    m_Column.TopBar.BandPitch = Convert.ToSingle(textBox3.Text);

                    m_Column.TopBar.NofSpacingX = (int)nudTSpacingX.Value;
                    m_Column.TopBar.NofSpacingY = (int)nudTSpacingY.Value;

                    if (m_Column.TopBar.NofSpacingX > 0 || m_Column.TopBar.NofSpacingY > 0)
                        m_Column.TopBar.SpacingPitch = Convert.ToSingle(txtTSpacingPitch.Text);
                }

                // The drawings are redrawn from the updated section; the elevation form's panel is
                // refreshed only when that form is open.
                m_Dp.Refresh();

                if (m_FormElevation != null)
                    m_FormElevation.Dp.Refresh();

                // The new section joins the list only after every field is set, so an exception
                // above leaves it out of m_Rcd.SecColumns.
                if (isNew) m_Rcd.SecColumns.Add(m_Column);

                // The section list is refreshed only when that window exists.
                if (m_FormSectionList != null)
                    UpdateSectionList();

                // Clears the form's pending-change flag, flags the document's column data as
                // changed, and disables the button until it is enabled again.
                m_Changed = false;
                m_Rcd.ColumnChanged = true;
                btnUpdate.Enabled = false;
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Each call adds another copy of every handler, because += does not replace earlier ones;
        /// called twice, a single click would run btnUpdate_Click twice. The update button's Click
        /// is attached only here, so the button does nothing until this runs.
        /// </summary>
        private void AddHandler()
        {
            // The inputs, the check box and the update button share one enter handler and, below,
            // one leave handler.
            cboFloor.MouseEnter += new System.EventHandler(Control_MouseEnter);
            txtCode.MouseEnter += new System.EventHandler(Control_MouseEnter);
            cboKind.MouseEnter += new System.EventHandler(Control_MouseEnter);
            cboShape.MouseEnter += new System.EventHandler(Control_MouseEnter);
            txtX.MouseEnter += new System.EventHandler(Control_MouseEnter);
            txtY.MouseEnter += new System.EventHandler(Control_MouseEnter);
            txtKn.MouseEnter += new System.EventHandler(Control_MouseEnter);
            txtKe.MouseEnter += new System.EventHandler(Control_MouseEnter);
            txtKs.MouseEnter += new System.EventHandler(Control_MouseEnter);
            txtKw.MouseEnter += new System.EventHandler(Control_MouseEnter);
            cboFc.MouseEnter += new System.EventHandler(Control_MouseEnter);
            cboMainBar.MouseEnter += new System.EventHandler(Control_MouseEnter);
            cboMainStrength.MouseEnter += new System.EventHandler(Control_MouseEnter);
            cboCorner.MouseEnter += new System.EventHandler(Control_MouseEnter);
            txtInterval.MouseEnter += new System.EventHandler(Control_MouseEnter);
            cboBandBar.MouseEnter += new System.EventHandler(Control_MouseEnter);
            cboBandStrength.MouseEnter += new System.EventHandler(Control_MouseEnter);
            cboBandShape.MouseEnter += new System.EventHandler(Control_MouseEnter);
            cboCoreShape.MouseEnter += new System.EventHandler(Control_MouseEnter);
            cboSpacingBar.MouseEnter += new System.EventHandler(Control_MouseEnter);
            cboSpacingStrength.MouseEnter += new System.EventHandler(Control_MouseEnter);
            cboSpacingShape.MouseEnter += new System.EventHandler(Control_MouseEnter);
            chkIsSameBarArrangement.MouseEnter += new System.EventHandler(Control_MouseEnter);
            nudBMainX1.MouseEnter += new System.EventHandler(Control_MouseEnter);
            nudTMainX1.MouseEnter += new System.EventHandler(Control_MouseEnter);
            nudBMainY1.MouseEnter += new System.EventHandler(Control_MouseEnter);
            nudTMainY1.MouseEnter += new System.EventHandler(Control_MouseEnter);
            nudBMainX2.MouseEnter += new System.EventHandler(Control_MouseEnter);
            nudTMainX2.MouseEnter += new System.EventHandler(Control_MouseEnter);
            nudBMainY2.MouseEnter += new System.EventHandler(Control_MouseEnter);
            nudTMainY2.MouseEnter += new System.EventHandler(Control_MouseEnter);
            nudBBandX.MouseEnter += new System.EventHandler(Control_MouseEnter);
            nudTBandX.MouseEnter += new System.EventHandler(Control_MouseEnter);
            nudBBandY.MouseEnter += new System.EventHandler(Control_MouseEnter);
            nudTBandY.MouseEnter += new System.EventHandler(Control_MouseEnter);
            txtBBandPitch.MouseEnter += new System.EventHandler(Control_MouseEnter);
            textBox3.MouseEnter += new System.EventHandler(Control_MouseEnter);
            nudBSpacingX.MouseEnter += new System.EventHandler(Control_MouseEnter);
            nudTSpacingX.MouseEnter += new System.EventHandler(Control_MouseEnter);
            nudBSpacingY.MouseEnter += new System.EventHandler(Control_MouseEnter);
            nudTSpacingY.MouseEnter += new System.EventHandler(Control_MouseEnter);
            txtBSpacingPitch.MouseEnter += new System.EventHandler(Control_MouseEnter);
            txtTSpacingPitch.MouseEnter += new System.EventHandler(Control_MouseEnter);
            btnUpdate.MouseEnter += new System.EventHandler(Control_MouseEnter);
            cboFloor.MouseLeave += new System.EventHandler(Control_MouseLeave);
            txtCode.MouseLeave += new System.EventHandler(Control_MouseLeave);
            cboKind.MouseLeave += new System.EventHandler(Control_MouseLeave);
            cboShape.MouseLeave += new System.EventHandler(Control_MouseLeave);
            txtX.MouseLeave += new System.EventHandler(Control_MouseLeave);
            txtY.MouseLeave += new System.EventHandler(Control_MouseLeave);
            txtKn.MouseLeave += new System.EventHandler(Control_MouseLeave);
            txtKe.MouseLeave += new System.EventHandler(Control_MouseLeave);
            txtKs.MouseLeave += new System.EventHandler(Control_MouseLeave);
            txtKw.MouseLeave += new System.EventHandler(Control_MouseLeave);
            cboFc.MouseLeave += new System.EventHandler(Control_MouseLeave);
            cboMainBar.MouseLeave += new System.EventHandler(Control_MouseLeave);
            cboMainStrength.MouseLeave += new System.EventHandler(Control_MouseLeave);
            cboCorner.MouseLeave += new System.EventHandler(Control_MouseLeave);
            txtInterval.MouseLeave += new System.EventHandler(Control_MouseLeave);
            cboBandBar.MouseLeave += new System.EventHandler(Control_MouseLeave);
            cboBandStrength.MouseLeave += new System.EventHandler(Control_MouseLeave);
            cboBandShape.MouseLeave += new System.EventHandler(Control_MouseLeave);
            cboCoreShape.MouseLeave += new System.EventHandler(Control_MouseLeave);
            cboSpacingBar.MouseLeave += new System.EventHandler(Control_MouseLeave);
            cboSpacingStrength.MouseLeave += new System.EventHandler(Control_MouseLeave);
            cboSpacingShape.MouseLeave += new System.EventHandler(Control_MouseLeave);
            chkIsSameBarArrangement.MouseLeave += new System.EventHandler(Control_MouseLeave);
            nudBMainX1.MouseLeave += new System.EventHandler(Control_MouseLeave);
            nudTMainX1.MouseLeave += new System.EventHandler(Control_MouseLeave);
            nudBMainY1.MouseLeave += new System.EventHandler(Control_MouseLeave);
            nudTMainY1.MouseLeave += new System.EventHandler(Control_MouseLeave);
            nudBMainX2.MouseLeave += new System.EventHandler(Control_MouseLeave);
            nudTMainX2.MouseLeave += new System.EventHandler(Control_MouseLeave);
            nudBMainY2.MouseLeave += new System.EventHandler(Control_MouseLeave);
            nudTMainY2.MouseLeave += new System.EventHandler(Control_MouseLeave);
            nudBBandX.MouseLeave += new System.EventHandler(Control_MouseLeave);
            nudTBandX.MouseLeave += new System.EventHandler(Control_MouseLeave);
            nudBBandY.MouseLeave += new System.EventHandler(Control_MouseLeave);
            nudTBandY.MouseLeave += new System.EventHandler(Control_MouseLeave);
            txtBBandPitch.MouseLeave += new System.EventHandler(Control_MouseLeave);
            textBox3.MouseLeave += new System.EventHandler(Control_MouseLeave);
            nudBSpacingX.MouseLeave += new System.EventHandler(Control_MouseLeave);
            nudTSpacingX.MouseLeave += new System.EventHandler(Control_MouseLeave);
            nudBSpacingY.MouseLeave += new System.EventHandler(Control_MouseLeave);
            nudTSpacingY.MouseLeave += new System.EventHandler(Control_MouseLeave);
            txtBSpacingPitch.MouseLeave += new System.EventHandler(Control_MouseLeave);
            txtTSpacingPitch.MouseLeave += new System.EventHandler(Control_MouseLeave);
            btnUpdate.MouseLeave += new System.EventHandler(Control_MouseLeave);
            // Both tab controls share one selection handler; the shape combo gets its own handler
            // because changing shape changes which inputs apply.
            tabBase.SelectedIndexChanged += new System.EventHandler(tab_SelectedIndexChanged);
            tabTop.SelectedIndexChanged += new System.EventHandler(tab_SelectedIndexChanged);
            cboShape.SelectedIndexChanged += new System.EventHandler(cboShape_SelectedIndexChanged);
            // Size, coefficient, corner, interval and bar material controls report to
            // CommonData_Changed, which covers both arrangements. Floor, code, kind and Fc are not
            // attached to a change handler here.
            txtX.TextChanged += new System.EventHandler(CommonData_Changed);
            txtY.TextChanged += new System.EventHandler(CommonData_Changed);
            txtKw.TextChanged += new System.EventHandler(CommonData_Changed);
            txtKe.TextChanged += new System.EventHandler(CommonData_Changed);
            txtKs.TextChanged += new System.EventHandler(CommonData_Changed);
            txtKn.TextChanged += new System.EventHandler(CommonData_Changed);
            cboMainBar.SelectedIndexChanged += new System.EventHandler(CommonData_Changed);
            cboMainStrength.SelectedIndexChanged += new System.EventHandler(CommonData_Changed);
            cboCorner.SelectedIndexChanged += new System.EventHandler(CommonData_Changed);
            txtInterval.TextChanged += new System.EventHandler(CommonData_Changed);
            cboBandBar.SelectedIndexChanged += new System.EventHandler(CommonData_Changed);
            cboBandStrength.SelectedIndexChanged += new System.EventHandler(CommonData_Changed);
            cboBandShape.SelectedIndexChanged += new System.EventHandler(CommonData_Changed);
            cboCoreShape.SelectedIndexChanged += new System.EventHandler(CommonData_Changed);
            cboSpacingBar.SelectedIndexChanged += new System.EventHandler(CommonData_Changed);
            cboSpacingStrength.SelectedIndexChanged += new System.EventHandler(CommonData_Changed);
            cboSpacingShape.SelectedIndexChanged += new System.EventHandler(CommonData_Changed);
            chkIsSameBarArrangement.CheckedChanged += new System.EventHandler(chkIsSameBarArrangement_CheckedChanged);
            // Base counts and pitches report to BaseData_Changed.
            nudBMainX1.ValueChanged += new System.EventHandler(BaseData_Changed);
            nudBMainX2.ValueChanged += new System.EventHandler(BaseData_Changed);
            nudBMainY1.ValueChanged += new System.EventHandler(BaseData_Changed);
            nudBMainY2.ValueChanged += new System.EventHandler(BaseData_Changed);
            nudBBandX.ValueChanged += new System.EventHandler(BaseData_Changed);
            nudBBandY.ValueChanged += new System.EventHandler(BaseData_Changed);
            txtBBandPitch.TextChanged += new System.EventHandler(BaseData_Changed);
            nudBSpacingX.ValueChanged += new System.EventHandler(BaseData_Changed);
            nudBSpacingY.ValueChanged += new System.EventHandler(BaseData_Changed);
            txtBSpacingPitch.TextChanged += new System.EventHandler(BaseData_Changed);
            // Top counts and pitches, including textBox3, report to TopData_Changed.
            nudTMainX1.ValueChanged += new System.EventHandler(TopData_Changed);
            nudTMainX2.ValueChanged += new System.EventHandler(TopData_Changed);
            nudTMainY1.ValueChanged += new System.EventHandler(TopData_Changed);
            nudTMainY2.ValueChanged += new System.EventHandler(TopData_Changed);
            nudTBandX.ValueChanged += new System.EventHandler(TopData_Changed);
            nudTBandY.ValueChanged += new System.EventHandler(TopData_Changed);
            textBox3.TextChanged += new System.EventHandler(TopData_Changed);
            nudTSpacingX.ValueChanged += new System.EventHandler(TopData_Changed);
            nudTSpacingY.ValueChanged += new System.EventHandler(TopData_Changed);
            txtTSpacingPitch.TextChanged += new System.EventHandler(TopData_Changed);
            btnUpdate.Click += new System.EventHandler(btnUpdate_Click);
            // Both drawing panels share the enter, leave and wheel handlers; the enter and leave
            // pair tells the wheel handler which panel to zoom.
            dpBase.MouseEnter += new System.EventHandler(dp_MouseEnter);
            dpTop.MouseEnter += new System.EventHandler(dp_MouseEnter);
            dpBase.MouseLeave += new System.EventHandler(dp_MouseLeave);
            dpTop.MouseLeave += new System.EventHandler(dp_MouseLeave);
            dpBase.MouseWheel += new System.Windows.Forms.MouseEventHandler(dp_MouseWheel);
            dpTop.MouseWheel += new System.Windows.Forms.MouseEventHandler(dp_MouseWheel);
        }

        /// <summary>
        /// Records the panel under the mouse so that the wheel handler knows which drawing to zoom.
        /// The sender must be a SYRALIO.DrawingPanel or the cast throws.
        /// </summary>
        private void dp_MouseEnter(object sender, System.EventArgs e)
        {
            m_SelectedDp = (SYRALIO.DrawingPanel)sender;
        }

        private void dp_MouseLeave(object sender, System.EventArgs e)
        {
            // Clearing the selection makes later wheel events do nothing until the pointer enters
            // a panel again.
            m_SelectedDp = null;
        }

        private void dp_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The wheel handler runs only while a panel is under the pointer.
            if (m_SelectedDp == null) return;

            var dp = m_SelectedDp;

            // The zoom anchor is the live screen cursor position converted into the panel's client
            // coordinates, rather than the event's own location.
            var p = dp.PointToClient(new System.Drawing.Point(Cursor.Position.X, Cursor.Position.Y));

            // A positive Delta, or exactly zero, zooms by 1.2 and a negative one by 0.8; both
            // calls pass the same last two arguments.
            if (e.Delta >= 0)
                dp.Zoom(p, 1.2F, 1.2F, 0.833F);
            else
                dp.Zoom(p, 0.8F, 1.2F, 0.833F);

            // After zooming, the pointer is moved to the panel's centre. For a panel with Left 10,
            // Top 20, Width 200 and Height 100 the centre is (110, 70). PointToScreen turns that
            // into screen coordinates relative to the form, and the group box's Left and Top are
            // then added.
            var tp = PointToScreen(new System.Drawing.Point(dp.Left + dp.Width / 2, dp.Top + dp.Height / 2));
            if (dp == dpBase)
                Cursor.Position = new System.Drawing.Point(grpBase.Left + tp.X, grpBase.Top + tp.Y);
            else
                Cursor.Position = new System.Drawing.Point(grpTop.Left + tp.X, grpTop.Top + tp.Y);
        }
    }
}
