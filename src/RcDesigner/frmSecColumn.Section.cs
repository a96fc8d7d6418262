/*
 * Edits one reinforced-concrete column section on this form: it clears the editing controls, fills
 * them from a stored column record, fills the floor and Fc drop-down lists, and writes the edited
 * values back into the section list form's parent and child tables. LoadSection looks up m_Column
 * by m_Id, or by floor and code when m_Id is not positive. It then fills the base (or
 * whole-length) group and, when the top arrangement differs, the top group. If no column is found
 * it falls back to Initialize. Both methods raise m_AvoidChangeEvent while assigning controls and
 * clear it in finally, so it is false again even when an assignment throws. UpdateSectionList
 * inserts or updates the parent row with the same Id and rebuilds that Id's child rows from the
 * current control values.
 */
namespace RcDesigner
{
    public partial class frmSecColumn : System.Windows.Forms.Form
    {
        /// <summary>
        /// Resets the editing controls to blanks or no selection. cboKind, cboCorner and
        /// chkIsSameBarArrangement are left as they are. Main-bar and hoop counts in the first row
        /// default to 2 along X and Y. Second-row main and spacing counts default to 0.
        /// </summary>
        private void Initialize()
        {
            try
            {
                // Raised before the first control assignment; the finally block lowers it again
                // whether or not an assignment throws.
                m_AvoidChangeEvent = true;
                cboFloor.SelectedIndex = -1;
                txtCode.Text = string.Empty;
                cboShape.SelectedIndex = -1;
                txtX.Text = string.Empty;
                txtY.Text = string.Empty;
                cboFc.SelectedIndex = -1;
                txtKw.Text = string.Empty;
                txtKe.Text = string.Empty;
                txtKs.Text = string.Empty;
                txtKn.Text = string.Empty;
                cboMainBar.SelectedIndex = -1;
                cboMainStrength.SelectedIndex = -1;
                txtInterval.Text = string.Empty;
                cboBandBar.SelectedIndex = -1;
                cboBandStrength.SelectedIndex = -1;
                cboBandShape.SelectedIndex = -1;
                cboCoreShape.SelectedIndex = -1;
                cboSpacingBar.SelectedIndex = -1;
                cboSpacingStrength.SelectedIndex = -1;
                cboSpacingShape.SelectedIndex = -1;
                // Base group (B prefix) defaults. Assigning a NumericUpDown Value outside its
                // Minimum and Maximum throws, and that lands in the catch below.
                nudBMainX1.Value = 2;
                nudBMainY1.Value = 2;
                nudBMainX2.Value = 0;
                nudBMainY2.Value = 0;
                nudBBandX.Value = 2;
                nudBBandY.Value = 2;
                txtBBandPitch.Text = string.Empty;
                nudBSpacingX.Value = 0;
                nudBSpacingY.Value = 0;
                txtBSpacingPitch.Text = string.Empty;
                // Top group (T prefix) gets the same defaults as the base group; textBox3 holds
                // the top hoop pitch, as LoadSection and UpdateSectionList use it.
                nudTMainX1.Value = 2;
                nudTMainY1.Value = 2;
                nudTMainX2.Value = 0;
                nudTMainY2.Value = 0;
                nudTBandX.Value = 2;
                nudTBandY.Value = 2;
                textBox3.Text = string.Empty;
                nudTSpacingX.Value = 0;
                nudTSpacingY.Value = 0;
                txtTSpacingPitch.Text = string.Empty;

            }
            catch (System.Exception ex)
            {
                // Rethrows with the form's Name and the method appended to the message, so the
                // caller sees where the reset failed.
                throw new System.ApplicationException(ex.Message + "(" + Name + ".Initialize)");
            }
            finally
            {
                m_AvoidChangeEvent = false;
            }
        }
        /// <summary>
        /// Sets the title, finds the column record, and copies its values into the controls. Only
        /// the lookup by id uses m_Id; the floor and code arguments drive the fallback search and
        /// the displayed floor.
        /// </summary>
        private void LoadSection(string floor, string code)
        {
            try
            {
                m_AvoidChangeEvent = true;
                // The floor prefix is added only when floor is non-empty; for example floor "3F",
                // code "C1" and m_Id 12 give "柱断面:3FC1 (ID=12)".
                if (floor != string.Empty)
                    this.Text = "柱断面:" + floor + code + " (ID=" + m_Id.ToString() + ")";
                else
                    this.Text = "柱断面:" + code + " (ID=" + m_Id.ToString() + ")";
                // A positive m_Id means an existing record is searched by id alone. Otherwise
                // floor plus name is tried first, then name alone. A column stored under another
                // floor can therefore be loaded, and it is shown under the requested floor because
                // cboFloor gets the floor argument, not m_Column.Floor.
                if (m_Id > 0)
                {
                    //ＩＤから検索
                    m_Column = m_Rcd.SecColumns.Find(c => c.Id == m_Id);
                }
                else
                {
                    //フロア－と符号から検索
                    m_Column = m_Rcd.SecColumns.Find(c => c.Name == code && c.Floor == floor);
                    //フロア－は構わず符号だけで検索
                    if (m_Column == null)
                        m_Column = m_Rcd.SecColumns.Find(c => c.Name == code);
                }
                // When no record matches, Initialize clears the controls and the method returns.
                // Initialize's finally lowers the flag before this method's finally lowers it
                // again.
                if (m_Column != null)
                {
                    cboFloor.Text = floor;
                    txtCode.Text = m_Column.Name;
                    cboKind.Text = m_Column.Kind;
                    cboShape.Text = m_Column.Shape;
                    txtX.Text = m_Column.Size.Width.ToString();
                    txtY.Text = m_Column.Size.Height.ToString();
                    cboFc.Text = m_Column.Fc;
                    txtKw.Text = m_Column.Kw.ToString();
                    txtKe.Text = m_Column.Ke.ToString();
                    txtKs.Text = m_Column.Ks.ToString();
                    txtKn.Text = m_Column.Kn.ToString();
                    // barColumn starts as the whole-length arrangement. When top and base differ,
                    // the base group shows BaseBar instead, and the top group is filled from
                    // TopBar further down.
                    BarColumn barColumn = m_Column.Bar; //柱主筋配筋
                    if (m_Column.IsSameBarArrangement)
                    {
                        chkIsSameBarArrangement.Checked = true;
                        grpTop.Enabled = false;
                    }
                    else
                    {
                        chkIsSameBarArrangement.Checked = false;
                        grpTop.Enabled = true;
                        barColumn = m_Column.BaseBar;  //柱脚配筋
                    }
                    cboMainBar.Text = barColumn.MainBar.Bar;
                    cboMainStrength.Text = barColumn.MainBar.Strength;
                    cboCorner.Text = m_Column.KindCorner;
                    txtInterval.Text = m_Column.Interval.ToString();
                    cboBandBar.Text = barColumn.BandBar.Bar;
                    cboBandStrength.Text = barColumn.BandBar.Strength;
                    cboBandShape.Text = barColumn.BandShape;
                    cboCoreShape.Text = barColumn.CoreShape;
                    cboSpacingBar.Text = barColumn.SpacingBar.Bar;
                    cboSpacingStrength.Text = barColumn.SpacingBar.Strength;
                    cboSpacingShape.Text = barColumn.SpacingShape;
                    // Only the rectangular shape "矩形" uses the per-direction counts. Other shapes
                    // put the total main-bar count into nudBMainX1 and the total hoop count into
                    // nudBBandX. The Y and second-row controls keep whatever values they held
                    // before.
                    if (m_Column.Shape == "矩形")
                    {
                        nudBMainX1.Value = barColumn.NofMainX1;
                        nudBMainY1.Value = barColumn.NofMainY1;
                        nudBMainX2.Value = barColumn.NofMainX2;
                        nudBMainY2.Value = barColumn.NofMainY2;
                        nudBBandX.Value = barColumn.NofBandX;
                        nudBBandY.Value = barColumn.NofBandY;
                    }
                    else
                    {
                        nudBMainX1.Value = barColumn.NofMain;
                        nudBBandX.Value = barColumn.NofBand;
                    }
                    txtBBandPitch.Text = barColumn.BandPitch.ToString();
                    nudBSpacingX.Value = barColumn.NofSpacingX;
                    nudBSpacingY.Value = barColumn.NofSpacingY;
                    txtBSpacingPitch.Text = barColumn.SpacingPitch.ToString();
                    // Called with true once the base group is filled, and with false below only
                    // after the top group is filled.
                    DrawSection(true);

                    // The top group is filled only for differing arrangements; otherwise it keeps
                    // its previous values and stays disabled.
                    if (!m_Column.IsSameBarArrangement)
                    {
                        // The top group follows the same split as the base group: per-direction
                        // counts for "矩形" and totals in the X1 and band-X controls for other
                        // shapes.
                        if (m_Column.Shape == "矩形")
                        {
                            nudTMainX1.Value = m_Column.TopBar.NofMainX1;
                            nudTMainY1.Value = m_Column.TopBar.NofMainY1;
                            nudTMainX2.Value = m_Column.TopBar.NofMainX2;
                            nudTMainY2.Value = m_Column.TopBar.NofMainY2;
                            nudTBandX.Value = m_Column.TopBar.NofBandX;
                            nudTBandY.Value = m_Column.TopBar.NofBandY;
                        }
                        else
                        {
                            nudTMainX1.Value = m_Column.TopBar.NofMain;
                            nudTBandX.Value = m_Column.TopBar.NofBand;
                        }
                        textBox3.Text = m_Column.TopBar.BandPitch.ToString();
                        nudTSpacingX.Value = m_Column.TopBar.NofSpacingX;
                        nudTSpacingY.Value = m_Column.TopBar.NofSpacingY;
                        txtTSpacingPitch.Text = m_Column.TopBar.SpacingPitch.ToString();
                        DrawSection(false);
                    }
                    // Runs the shape-change handler directly, after all values are assigned and
                    // while m_AvoidChangeEvent is still raised.
                    cboShape_SelectedIndexChanged(this, System.EventArgs.Empty);
                }
                else
                {
                    Initialize();
                    return;
                }
            }
            catch (System.Exception ex)
            {
                // Same wrapping as Initialize, tagged with this method's name.
                throw new System.ApplicationException(ex.Message + "(" + Name + ".LoadSection)");
            }
            finally
            {
                m_AvoidChangeEvent = false;
            }
        }
        /// <summary>
        /// Fills the floor list in descending floor order and the Fc list from the static
        /// Rcd.FcList. Both are cleared first, so repeated calls do not duplicate items.
        /// </summary>
        private void SetComboList()
        {
            //コンボボックス：階はリスト中にない時も記録するのでアイテムのクリアが必要
            cboFloor.Items.Clear();
            cboFloor.Items.AddRange(m_Rcd.GetFloorList(System.Windows.Forms.SortOrder.Descending).ToArray());

            //コンボボックスのリストを設定
            cboFc.Items.Clear();
            cboFc.Items.AddRange(Rcd.FcList);
        }
        /// <summary>
        /// Pushes the form's values into m_FormSectionList. The filter "Id = n" with CurrentRows
        /// skips rows already marked deleted. Convert.ToSingle throws on blank or non-numeric text
        /// such as an empty Kw box. That is caught below, and the tables may then be left partly
        /// written.
        /// </summary>
        private void UpdateSectionList()
        {
            try
            {
                //Sectionリストに反映
                string strFilter = "Id = " + m_Id.ToString();
                var rows = m_FormSectionList.Table.Select(strFilter, string.Empty, System.Data.DataViewRowState.CurrentRows);
                // A new row gets every column, including Id, Floor, Name and Order. An existing
                // row gets all of these except Id, Floor, Name and Order, which keep their
                // original values.
                if (rows.Length == 0)
                {
                    //存在せず追加
                    var row = m_FormSectionList.Table.NewRow();
                    row["Id"] = m_Id;
                    row["Floor"] = cboFloor.Text;
                    row["Name"] = txtCode.Text;
                    row["Kind"] = cboKind.Text;
                    row["Shape"] = cboShape.Text;
                    // Size is stored as text joined with "x"; widths 600 and 700 give "600x700".
                    row["Size"] = txtX.Text + "x" + txtY.Text;
                    row["Fc"] = cboFc.Text;
                    row["IsSameBarArrangement"] = chkIsSameBarArrangement.Checked;
                    // IsSpiral is written as false on both the insert and update paths.
                    row["IsSpiral"] = false;
                    row["Kw"] = System.Convert.ToSingle(txtKw.Text);
                    row["Ke"] = System.Convert.ToSingle(txtKe.Text);
                    row["Ks"] = System.Convert.ToSingle(txtKs.Text);
                    row["Kn"] = System.Convert.ToSingle(txtKn.Text);
                    row["MainBar"] = cboMainBar.Text;
                    row["MainStrength"] = cboMainStrength.Text;
                    row["KindCorner"] = cboCorner.Text;
                    // The interval is parsed only when the corner kind is not "無". Otherwise 0 is
                    // stored, so a blank interval box is accepted in that case.
                    if (cboCorner.Text != "無")
                        row["Interval"] = System.Convert.ToSingle(txtInterval.Text);
                    else
                        row["Interval"] = 0f;
                    row["BandBar"] = cboBandBar.Text;
                    row["BandStrength"] = cboBandStrength.Text;
                    row["BandShape"] = cboBandShape.Text;
                    row["CoreShape"] = cboCoreShape.Text;
                    row["SpacingBar"] = cboSpacingBar.Text;
                    row["SpacingStrength"] = cboSpacingStrength.Text;
                    row["SpacingShape"] = cboSpacingShape.Text;
                    // Order comes from the floor's position in ascending floor order.
                    row["Order"] = m_Rcd.GetFloorOrder(cboFloor.Text, System.Windows.Forms.SortOrder.Ascending);
                    m_FormSectionList.Table.Rows.Add(row);

                }
                else
                {
                    //存在するので更新
                    rows[0]["Kind"] = cboKind.Text;
                    rows[0]["Shape"] = cboShape.Text;
                    rows[0]["Size"] = txtX.Text + "x" + txtY.Text;
                    rows[0]["Fc"] = cboFc.Text;
                    rows[0]["IsSameBarArrangement"] = chkIsSameBarArrangement.Checked;
                    rows[0]["IsSpiral"] = false;
                    rows[0]["Kw"] = System.Convert.ToSingle(txtKw.Text);
                    rows[0]["Ke"] = System.Convert.ToSingle(txtKe.Text);
                    rows[0]["Ks"] = System.Convert.ToSingle(txtKs.Text);
                    rows[0]["Kn"] = System.Convert.ToSingle(txtKn.Text);
                    rows[0]["MainBar"] = cboMainBar.Text;
                    rows[0]["MainStrength"] = cboMainStrength.Text;
                    rows[0]["KindCorner"] = cboCorner.Text;
                    if (cboCorner.Text != "無")
                        rows[0]["Interval"] = System.Convert.ToSingle(txtInterval.Text);
                    else
                        rows[0]["Interval"] = 0f;
                    rows[0]["BandBar"] = cboBandBar.Text;
                    rows[0]["BandStrength"] = cboBandStrength.Text;
                    rows[0]["BandShape"] = cboBandShape.Text;
                    rows[0]["CoreShape"] = cboCoreShape.Text;
                    rows[0]["SpacingBar"] = cboSpacingBar.Text;
                    rows[0]["SpacingStrength"] = cboSpacingStrength.Text;
                    rows[0]["SpacingShape"] = cboSpacingShape.Text;
                }
                //ChildListに反映
                //既存のものを削除
                var rows2 = m_FormSectionList.ChildTable.Select(strFilter, string.Empty, System.Data.DataViewRowState.CurrentRows);
                for (int i = 0; i < rows2.Length; i++)
                {
                    m_FormSectionList.ChildTable.Rows.Remove(rows2[i]);
                }
                //全断面
                if (chkIsSameBarArrangement.Checked == true)
                {
                    var row = m_FormSectionList.ChildTable.NewRow();
                    row["Id"] = m_Id;
                    row["Pos"] = "全断面";
                    row["NofMainX1"] = nudBMainX1.Value;
                    row["NofMainY1"] = nudBMainY1.Value;
                    row["NofMainX2"] = nudBMainX2.Value;
                    row["NofMainY2"] = nudBMainY2.Value;
                    row["NofBandX"] = nudBBandX.Value;
                    row["NofBandY"] = nudBBandY.Value;
                    row["BandPitch"] = txtBBandPitch.Text;
                    row["NofSpacingX"] = nudBSpacingX.Value;
                    row["NofSpacingY"] = nudBSpacingY.Value;
                    // The spacing pitch text is kept only when either spacing count is above zero.
                    // With both counts 0 it is stored as 0, so a blank pitch box does not matter.
                    if (nudBSpacingX.Value > 0 || nudBSpacingY.Value > 0)
                        row["SpacingPitch"] = txtBSpacingPitch.Text;
                    else
                        row["SpacingPitch"] = 0f;
                    row["Order"] = 1;
                    m_FormSectionList.ChildTable.Rows.Add(row);
                }
                else
                {
                    //柱頭
                    var row = m_FormSectionList.ChildTable.NewRow();
                    row["Id"] = m_Id;
                    row["Pos"] = "柱頭";
                    row["NofMainX1"] = nudTMainX1.Value;
                    row["NofMainY1"] = nudTMainY1.Value;
                    row["NofMainX2"] = nudTMainX2.Value;
                    row["NofMainY2"] = nudTMainY2.Value;
                    row["NofBandX"] = nudTBandX.Value;
                    row["NofBandY"] = nudTBandY.Value;
                    row["BandPitch"] = textBox3.Text;
                    row["NofSpacingX"] = nudTSpacingX.Value;
                    row["NofSpacingY"] = nudTSpacingY.Value;
                    // Same rule for the top group: pitch text only when any top spacing count is
                    // positive.
                    if (nudTSpacingX.Value > 0 || nudTSpacingY.Value > 0)
                        row["SpacingPitch"] = txtTSpacingPitch.Text;
                    else
                        row["SpacingPitch"] = 0f;
                    row["Order"] = 1;
                    m_FormSectionList.ChildTable.Rows.Add(row);
                    //柱脚
                    row = m_FormSectionList.ChildTable.NewRow();
                    row["Id"] = m_Id;
                    row["Pos"] = "柱脚";
                    row["NofMainX1"] = nudBMainX1.Value;
                    row["NofMainY1"] = nudBMainY1.Value;
                    row["NofMainX2"] = nudBMainX2.Value;
                    row["NofMainY2"] = nudBMainY2.Value;
                    row["NofBandX"] = nudBBandX.Value;
                    row["NofBandY"] = nudBBandY.Value;
                    row["BandPitch"] = txtBBandPitch.Text;
                    row["NofSpacingX"] = nudBSpacingX.Value;
                    row["NofSpacingY"] = nudBSpacingY.Value;
                    // Same rule for the base row of a differing arrangement.
                    if (nudBSpacingX.Value > 0 || nudBSpacingY.Value > 0)
                        row["SpacingPitch"] = txtBSpacingPitch.Text;
                    else
                        row["SpacingPitch"] = 0f;
                    row["Order"] = 2;
                    m_FormSectionList.ChildTable.Rows.Add(row);
                }
            }
            catch (System.Exception ex)
            {
                // Unlike the other methods, this rethrow passes the message through without a
                // method tag.
                throw new System.ApplicationException(ex.Message);
            }
        }

    }
}
