/*
 * Prepares the beam-section form for editing: it wires the input controls to shared hover and
 * change handlers, builds three identically shaped bar-count tables, loads the floor and
 * concrete-strength lists, and blanks either the section-wide fields or one of three positions.
 * Change events are routed by position, so S-prefixed controls feed StartData_Changed, C-prefixed
 * ones CenterData_Changed and E-prefixed ones EndData_Changed, while section-wide settings feed
 * CommonData_Changed. Initialize raises m_AvoidChangeEvent while it resets controls and lowers it
 * on exit. Errors in table building and resetting are rethrown as ApplicationException tagged with
 * the form name and method.
 */
using System;
using System.Data;
using System.Windows.Forms;
using R = RcDesigner;

namespace RcDesigner
{
    public partial class frmSecBeam : System.Windows.Forms.Form
    {
        #region メソッド
        /// <summary>
        /// Each += adds another subscription rather than replacing one, so this must run only once
        /// per form instance; a second call would make every handler below fire twice per event.
        /// </summary>
        private void AddHandler()
        {
            // One Control_MouseEnter delegate serves every input control and the update button, so
            // any per-control behaviour can only come from the sender argument.
            cboFloor.MouseEnter += Control_MouseEnter;
            txtCode.MouseEnter += Control_MouseEnter;
            cboKind.MouseEnter += Control_MouseEnter;
            cboFc.MouseEnter += Control_MouseEnter;
            txtKt.MouseEnter += Control_MouseEnter;
            txtKr.MouseEnter += Control_MouseEnter;
            txtKb.MouseEnter += Control_MouseEnter;
            txtKl.MouseEnter += Control_MouseEnter;
            cboSection.MouseEnter += Control_MouseEnter;
            chkIsCanti.MouseEnter += Control_MouseEnter;
            chkIsFoundation.MouseEnter += Control_MouseEnter;
            cboMainBar.MouseEnter += Control_MouseEnter;
            cboMainStrength.MouseEnter += Control_MouseEnter;
            txtInterval.MouseEnter += Control_MouseEnter;
            cboStirrupBar.MouseEnter += Control_MouseEnter;
            cboStirrupStrength.MouseEnter += Control_MouseEnter;
            cboStirrupShape.MouseEnter += Control_MouseEnter;
            cboCoreShape.MouseEnter += Control_MouseEnter;
            cboWebBar.MouseEnter += Control_MouseEnter;
            cboWebStrength.MouseEnter += Control_MouseEnter;
            cboSpacingBar.MouseEnter += Control_MouseEnter;
            cboSpacingStrength.MouseEnter += Control_MouseEnter;
            cboSpacingShape.MouseEnter += Control_MouseEnter;
            txtSB.MouseEnter += Control_MouseEnter;
            txtCB.MouseEnter += Control_MouseEnter;
            txtEB.MouseEnter += Control_MouseEnter;
            txtSD.MouseEnter += Control_MouseEnter;
            txtCD.MouseEnter += Control_MouseEnter;
            txtED.MouseEnter += Control_MouseEnter;
            txtSHaunch.MouseEnter += Control_MouseEnter;
            txtEHaunch.MouseEnter += Control_MouseEnter;
            nudSNofStirrup.MouseEnter += Control_MouseEnter;
            nudCNofStirrup.MouseEnter += Control_MouseEnter;
            nudENofStirrup.MouseEnter += Control_MouseEnter;
            txtSStirrupPitch.MouseEnter += Control_MouseEnter;
            txtCStirrupPitch.MouseEnter += Control_MouseEnter;
            txtEStirrupPitch.MouseEnter += Control_MouseEnter;
            nudSNofWeb.MouseEnter += Control_MouseEnter;
            nudCNofWeb.MouseEnter += Control_MouseEnter;
            nudENofWeb.MouseEnter += Control_MouseEnter;
            nudSNofSpacing.MouseEnter += Control_MouseEnter;
            nudCNofSpacing.MouseEnter += Control_MouseEnter;
            nudENofSpacing.MouseEnter += Control_MouseEnter;
            txtSSpacingPitch.MouseEnter += Control_MouseEnter;
            txtCSpacingPitch.MouseEnter += Control_MouseEnter;
            txtESpacingPitch.MouseEnter += Control_MouseEnter;
            btnUpdate.MouseEnter += Control_MouseEnter;

            // This list matches the MouseEnter list above entry for entry; a control added to one
            // list but not the other would get a hover start with no matching end, or the reverse.
            cboFloor.MouseLeave += Control_MouseLeave;
            txtCode.MouseLeave += Control_MouseLeave;
            cboKind.MouseLeave += Control_MouseLeave;
            cboFc.MouseLeave += Control_MouseLeave;
            txtKt.MouseLeave += Control_MouseLeave;
            txtKr.MouseLeave += Control_MouseLeave;
            txtKb.MouseLeave += Control_MouseLeave;
            txtKl.MouseLeave += Control_MouseLeave;
            cboSection.MouseLeave += Control_MouseLeave;
            chkIsCanti.MouseLeave += Control_MouseLeave;
            chkIsFoundation.MouseLeave += Control_MouseLeave;
            cboMainBar.MouseLeave += Control_MouseLeave;
            cboMainStrength.MouseLeave += Control_MouseLeave;
            txtInterval.MouseLeave += Control_MouseLeave;
            cboStirrupBar.MouseLeave += Control_MouseLeave;
            cboStirrupStrength.MouseLeave += Control_MouseLeave;
            cboStirrupShape.MouseLeave += Control_MouseLeave;
            cboCoreShape.MouseLeave += Control_MouseLeave;
            cboWebBar.MouseLeave += Control_MouseLeave;
            cboWebStrength.MouseLeave += Control_MouseLeave;
            cboSpacingBar.MouseLeave += Control_MouseLeave;
            cboSpacingStrength.MouseLeave += Control_MouseLeave;
            cboSpacingShape.MouseLeave += Control_MouseLeave;
            txtSB.MouseLeave += Control_MouseLeave;
            txtCB.MouseLeave += Control_MouseLeave;
            txtEB.MouseLeave += Control_MouseLeave;
            txtSD.MouseLeave += Control_MouseLeave;
            txtCD.MouseLeave += Control_MouseLeave;
            txtED.MouseLeave += Control_MouseLeave;
            txtSHaunch.MouseLeave += Control_MouseLeave;
            txtEHaunch.MouseLeave += Control_MouseLeave;
            nudSNofStirrup.MouseLeave += Control_MouseLeave;
            nudCNofStirrup.MouseLeave += Control_MouseLeave;
            nudENofStirrup.MouseLeave += Control_MouseLeave;
            txtSStirrupPitch.MouseLeave += Control_MouseLeave;
            txtCStirrupPitch.MouseLeave += Control_MouseLeave;
            txtEStirrupPitch.MouseLeave += Control_MouseLeave;
            nudSNofWeb.MouseLeave += Control_MouseLeave;
            nudCNofWeb.MouseLeave += Control_MouseLeave;
            nudENofWeb.MouseLeave += Control_MouseLeave;
            nudSNofSpacing.MouseLeave += Control_MouseLeave;
            nudCNofSpacing.MouseLeave += Control_MouseLeave;
            nudENofSpacing.MouseLeave += Control_MouseLeave;
            txtSSpacingPitch.MouseLeave += Control_MouseLeave;
            txtCSpacingPitch.MouseLeave += Control_MouseLeave;
            txtESpacingPitch.MouseLeave += Control_MouseLeave;
            btnUpdate.MouseLeave += Control_MouseLeave;

            // cboFloor, txtCode, cboKind, cboFc and txtInterval get hover handlers only, so
            // editing them raises none of the data-changed handlers wired in this method.
            tabStart.SelectedIndexChanged += tab_SelectedIndexChanged;
            // The txtK boxes, the cantilever and foundation check boxes, the section selection and
            // every bar, strength and shape combo report through one handler, whichever position
            // tab is showing.
            txtKl.TextChanged += CommonData_Changed;
            txtKr.TextChanged += CommonData_Changed;
            txtKb.TextChanged += CommonData_Changed;
            txtKt.TextChanged += CommonData_Changed;
            chkIsCanti.CheckedChanged += CommonData_Changed;
            chkIsFoundation.CheckedChanged += CommonData_Changed;
            cboSection.SelectedIndexChanged += CommonData_Changed;
            cboMainBar.SelectedIndexChanged += CommonData_Changed;
            cboMainStrength.SelectedIndexChanged += CommonData_Changed;
            cboStirrupBar.SelectedIndexChanged += CommonData_Changed;
            cboStirrupStrength.SelectedIndexChanged += CommonData_Changed;
            cboStirrupShape.SelectedIndexChanged += CommonData_Changed;
            cboCoreShape.SelectedIndexChanged += CommonData_Changed;
            cboWebBar.SelectedIndexChanged += CommonData_Changed;
            cboWebStrength.SelectedIndexChanged += CommonData_Changed;
            cboSpacingBar.SelectedIndexChanged += CommonData_Changed;
            cboSpacingStrength.SelectedIndexChanged += CommonData_Changed;
            cboSpacingShape.SelectedIndexChanged += CommonData_Changed;

            // For each position, the grid's AfterEdit and that position's B, D, haunch, stirrup,
            // web and spacing controls share one handler, so the handler knows the position but
            // not which field changed.
            fgStart.AfterEdit += StartData_Changed;
            txtSB.TextChanged += StartData_Changed;
            txtSD.TextChanged += StartData_Changed;
            txtSHaunch.TextChanged += StartData_Changed;
            nudSNofStirrup.ValueChanged += StartData_Changed;
            txtSStirrupPitch.TextChanged += StartData_Changed;
            nudSNofWeb.ValueChanged += StartData_Changed;
            nudSNofSpacing.ValueChanged += StartData_Changed;
            txtSSpacingPitch.TextChanged += StartData_Changed;

            // The center group has no haunch box, so it wires eight sources where the start and
            // end groups wire nine.
            fgCenter.AfterEdit += CenterData_Changed;
            txtCB.TextChanged += CenterData_Changed;
            txtCD.TextChanged += CenterData_Changed;
            nudCNofStirrup.ValueChanged += CenterData_Changed;
            txtCStirrupPitch.TextChanged += CenterData_Changed;
            nudCNofWeb.ValueChanged += CenterData_Changed;
            nudCNofSpacing.ValueChanged += CenterData_Changed;
            txtCSpacingPitch.TextChanged += CenterData_Changed;

            fgEnd.AfterEdit += EndData_Changed;
            txtEB.TextChanged += EndData_Changed;
            txtED.TextChanged += EndData_Changed;
            txtEHaunch.TextChanged += EndData_Changed;
            nudENofStirrup.ValueChanged += EndData_Changed;
            txtEStirrupPitch.TextChanged += EndData_Changed;
            nudENofWeb.ValueChanged += EndData_Changed;
            nudENofSpacing.ValueChanged += EndData_Changed;
            txtESpacingPitch.TextChanged += EndData_Changed;

            btnUpdate.Click += btnUpdate_Click;

            // The three dp panels and the three fg grids each share one handler per event across
            // start, center and end, so which position raised an event is known only from the
            // sender.
            dpStart.MouseEnter += dp_MouseEnter;
            dpCenter.MouseEnter += dp_MouseEnter;
            dpEnd.MouseEnter += dp_MouseEnter;
            dpStart.MouseLeave += dp_MouseLeave;
            dpCenter.MouseLeave += dp_MouseLeave;
            dpEnd.MouseLeave += dp_MouseLeave;
            dpStart.MouseWheel += dp_MouseWheel;
            dpCenter.MouseWheel += dp_MouseWheel;
            dpEnd.MouseWheel += dp_MouseWheel;

            fgStart.MouseMove += fg_MouseMove;
            fgCenter.MouseMove += fg_MouseMove;
            fgEnd.MouseMove += fg_MouseMove;
            fgStart.MouseLeave += fg_MouseLeave;
            fgCenter.MouseLeave += fg_MouseLeave;
            fgEnd.MouseLeave += fg_MouseLeave;
        }

        /// <summary>
        /// Builds m_StartTable, m_CenterTable and m_EndTable with the same four columns: a
        /// TopBottom text key and integer columns N1 to N3. Each call replaces all three tables
        /// with new, empty ones, dropping any rows they held.
        /// </summary>
        private void CreateTable()
        {
            DataColumn col = null;
            try
            {
                m_StartTable = new DataTable();
                col = new DataColumn("TopBottom", typeof(string));
                m_StartTable.Columns.Add(col);
                col = new DataColumn("N1", typeof(int));
                // With DefaultValue set to 0, a new row given only its TopBottom value reads N1 =
                // N2 = N3 = 0 rather than DBNull.
                col.DefaultValue = 0;
                m_StartTable.Columns.Add(col);
                col = new DataColumn("N2", typeof(int));
                col.DefaultValue = 0;
                m_StartTable.Columns.Add(col);
                col = new DataColumn("N3", typeof(int));
                col.DefaultValue = 0;
                m_StartTable.Columns.Add(col);

                // Same schema as the start table, but a separate DataTable instance, so each
                // position owns its own rows and columns.
                m_CenterTable = new DataTable();
                col = new DataColumn("TopBottom", typeof(string));
                m_CenterTable.Columns.Add(col);
                col = new DataColumn("N1", typeof(int));
                col.DefaultValue = 0;
                m_CenterTable.Columns.Add(col);
                col = new DataColumn("N2", typeof(int));
                col.DefaultValue = 0;
                m_CenterTable.Columns.Add(col);
                col = new DataColumn("N3", typeof(int));
                col.DefaultValue = 0;
                m_CenterTable.Columns.Add(col);

                m_EndTable = new DataTable();
                col = new DataColumn("TopBottom", typeof(string));
                m_EndTable.Columns.Add(col);
                col = new DataColumn("N1", typeof(int));
                col.DefaultValue = 0;
                m_EndTable.Columns.Add(col);
                col = new DataColumn("N2", typeof(int));
                col.DefaultValue = 0;
                m_EndTable.Columns.Add(col);
                col = new DataColumn("N3", typeof(int));
                col.DefaultValue = 0;
                m_EndTable.Columns.Add(col);
            }
            catch (Exception ex)
            {
                // Only the message text is kept: a failure with message "X" on a form whose Name
                // is "frmSecBeam" becomes "X(frmSecBeam.CreateTable)", and the original exception
                // is not attached as InnerException.
                throw new System.ApplicationException((ex.Message + ("(" + (this.Name + ".CreateTable)"))));
            }
            finally
            {
                if ((col != null))
                    col.Dispose();
            }
        }

        /// <summary>
        /// Each combo is cleared before AddRange, so calling this again refreshes the lists instead
        /// of stacking duplicate entries.
        /// </summary>
        private void SetComboList()
        {
            this.cboFloor.Items.Clear();
            // The floor list is requested in descending sort order, and its items enter the box in
            // the order GetFloorList returns them.
            this.cboFloor.Items.AddRange(m_Rcd.GetFloorList(System.Windows.Forms.SortOrder.Descending).ToArray());

            this.cboFc.Items.Clear();
            // FcList is reached through the Rcd type itself rather than the m_Rcd instance, so the
            // strength choices do not depend on which data object the form holds.
            this.cboFc.Items.AddRange(R.Rcd.FcList);
        }

        /// <summary>
        /// pos chooses what is reset: an empty string clears the section-wide fields, while "始端",
        /// "中央" and "終端" each clear only their own position's controls; any other value resets
        /// nothing. Resetting several parts takes one call per part.
        /// </summary>
        private void Initialize(string pos)
        {
            try
            {
                // The flag is set before any control is touched, and finally sets it to false
                // unconditionally, so it is false after return even if it was already true on
                // entry.
                m_AvoidChangeEvent = true;
                if ((pos == string.Empty))
                {
                    // SelectedIndex -1 leaves each combo with no selection rather than its first
                    // item. cboKind, cboSection and the two check boxes are not touched here, so
                    // they keep their current values.
                    cboFloor.SelectedIndex = -1;
                    txtCode.Text = string.Empty;
                    cboFc.SelectedIndex = -1;
                    txtKl.Text = string.Empty;
                    txtKr.Text = string.Empty;
                    txtKb.Text = string.Empty;
                    txtKt.Text = string.Empty;
                    cboMainBar.SelectedIndex = -1;
                    cboMainStrength.SelectedIndex = -1;
                    cboStirrupBar.SelectedIndex = -1;
                    cboStirrupStrength.SelectedIndex = -1;
                    cboStirrupShape.SelectedIndex = -1;
                    cboCoreShape.SelectedIndex = -1;
                    cboWebBar.SelectedIndex = -1;
                    cboWebStrength.SelectedIndex = -1;
                    cboSpacingBar.SelectedIndex = -1;
                    cboSpacingStrength.SelectedIndex = -1;
                    cboSpacingShape.SelectedIndex = -1;
                }
                else if ((pos == "始端"))
                {
                    // B, D and haunch boxes are emptied, while the pitch boxes further down are
                    // set to "0", so after a reset the sizes read blank and the pitches read zero.
                    txtSB.Text = string.Empty;
                    txtSD.Text = string.Empty;
                    txtSHaunch.Text = string.Empty;
                    // Six calls pass this position with "上端" and "下端" and the indexes 1, 2 and 3,
                    // each with 0 as the last argument.
                    SetNofMainBar("始端", "上端", 1, 0);
                    SetNofMainBar("始端", "上端", 2, 0);
                    SetNofMainBar("始端", "上端", 3, 0);
                    SetNofMainBar("始端", "下端", 1, 0);
                    SetNofMainBar("始端", "下端", 2, 0);
                    SetNofMainBar("始端", "下端", 3, 0);
                    // Setting a spinner's Value to 0 requires its Minimum to be no greater than 0,
                    // otherwise the assignment throws and falls through to the catch below.
                    nudSNofStirrup.Value = 0;
                    txtSStirrupPitch.Text = "0";
                    nudSNofWeb.Value = 0;
                    nudSNofSpacing.Value = 0;
                    txtSSpacingPitch.Text = "0";
                    // The position's panel is cleared last, after every field for that position
                    // has been reset.
                    dpStart.ClearAll(false);
                }
                else if ((pos == "中央"))
                {
                    // Mirrors the start branch with the C-prefixed controls and dpCenter, but has
                    // no haunch box to clear.
                    txtCB.Text = string.Empty;
                    txtCD.Text = string.Empty;
                    SetNofMainBar("中央", "上端", 1, 0);
                    SetNofMainBar("中央", "上端", 2, 0);
                    SetNofMainBar("中央", "上端", 3, 0);
                    SetNofMainBar("中央", "下端", 1, 0);
                    SetNofMainBar("中央", "下端", 2, 0);
                    SetNofMainBar("中央", "下端", 3, 0);
                    nudCNofStirrup.Value = 0;
                    txtCStirrupPitch.Text = "0";
                    nudCNofWeb.Value = 0;
                    nudCNofSpacing.Value = 0;
                    txtCSpacingPitch.Text = "0";
                    dpCenter.ClearAll(false);
                }
                else if ((pos == "終端"))
                {
                    // Mirrors the start branch with the E-prefixed controls and dpEnd, including
                    // its own haunch box.
                    txtEB.Text = string.Empty;
                    txtED.Text = string.Empty;
                    txtEHaunch.Text = string.Empty;
                    SetNofMainBar("終端", "上端", 1, 0);
                    SetNofMainBar("終端", "上端", 2, 0);
                    SetNofMainBar("終端", "上端", 3, 0);
                    SetNofMainBar("終端", "下端", 1, 0);
                    SetNofMainBar("終端", "下端", 2, 0);
                    SetNofMainBar("終端", "下端", 3, 0);
                    nudENofStirrup.Value = 0;
                    txtEStirrupPitch.Text = "0";
                    nudENofWeb.Value = 0;
                    nudENofSpacing.Value = 0;
                    txtESpacingPitch.Text = "0";
                    dpEnd.ClearAll(false);
                }
            }
            catch (Exception ex)
            {
                // As in CreateTable, only the message is kept, with "(" + the form's Name +
                // ".Initialize)" appended, and the original exception is not attached.
                throw new System.ApplicationException((ex.Message + ("(" + (this.Name + ".Initialize)"))));
            }
            finally
            {
                // Runs on success and on failure alike, so a throw part-way through a reset cannot
                // leave m_AvoidChangeEvent stuck at true.
                m_AvoidChangeEvent = false;
            }
        }
        #endregion
    }
}
