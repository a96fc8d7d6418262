/*
 * Handles the command buttons, layer toggles, code search and file menus of the frame and beam
 * plan designer. The add, edit, move, copy and delete handlers store the command in m_Command,
 * bold the pressed button and call SetLayer. They then turn the pair of m_Mode and that command
 * into a drawing mode on the dp canvas, and add also opens a reusable property form for the member
 * type. The search scans dp's points, lines and polygons by layer name and Info["Code"], then sets
 * cboFloor and calls DrawCode. Layer check boxes and menu items mirror each other and end in
 * SetLayerStatus, while New, Open and STB import ask before discarding a changed drawing and then
 * reset dp's change flag and undo and redo stacks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml.Linq;
using System.Xml.XPath;
using SYRALIO;

namespace RcDesigner
{
    /// <summary>
    /// フレーム線・梁伏図フォーム
    /// </summary>
    public partial class frmDesigner : Form
    {
        /// <summary>
        /// 追加ボタンクリックｲﾍﾞﾝﾄ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Declared outside the try so the finally block can dispose the text dialog whether it
            // closed normally or an exception was thrown; it stays null for every mode except
            // Text.
            frmText frm = null;
            try
            {
                // When the handler is invoked with a ComboBox as sender, m_WallOutIn keeps its
                // value; any other sender, such as the button itself, clears it. m_ChangeFloor is
                // cleared in both cases.
                ComboBox temp = sender as ComboBox;
                if (temp == null) this.m_WallOutIn = false;
                this.m_ChangeFloor = false;
                // The command is stored before the mode switch, so other handlers can read which
                // command goes with the current m_Mode.
                this.m_Command = SelectedCommandEnum.Add;
                // The command buttons are reset to their default font first and only then is this
                // button set bold, so it is the one marked as active.
                this.SetDefaultCommandButtonFont();
                Font da_font = new Font("ＭＳ ゴシック", 9F, FontStyle.Bold);
                this.btnAdd.Font = da_font;
                // SetLayer runs before dp.Mode changes, so whatever layer it selects is already in
                // place when the canvas acts on the new mode.
                this.SetLayer();
                // Maps m_Mode to an add mode. Base and sub lines draw plain lines, columns and
                // footings are placed by point, beams and walls by member line, slabs by polygon
                // and text by string. A mode not listed leaves dp.Mode as it was.
                switch (this.m_Mode)
                {
                    case SelectedModeEnum.BaseLine:
                    case SelectedModeEnum.SubLine:
                        this.dp.Mode = ModeEnum.AddLine;
                        break;
                    case SelectedModeEnum.Column:
                        this.dp.Mode = ModeEnum.AddPoint;
                        // The property form is created lazily and reused while it exists; a
                        // modeless form that has been closed is disposed, so IsDisposed leads to a
                        // new instance built with the same Rcd, canvas and parent.
                        if (this.m_FormColumn == null || this.m_FormColumn.IsDisposed)
                        {
                            this.m_FormColumn = new frmColumn(this.m_Rcd, this.dp, this);
                            // Making this form the owner keeps the property window above the
                            // designer and closes it together with the designer.
                            this.m_FormColumn.Owner = this;
                            // Aligns the window's right edge with the canvas's right edge and its
                            // top with the canvas's top, converting from this form's client
                            // coordinates to the screen. For example, dp.Left 10, dp.Width 800 and
                            // a form width of 300 give client x 510 before conversion.
                            this.m_FormColumn.Location = this.PointToScreen(new Point(this.dp.Left + this.dp.Width - this.m_FormColumn.Width, this.dp.Top));
                        }
                        // In add mode the form only supplies properties for new members, so its
                        // update button is hidden; calling Show on a window that is already
                        // visible does not create a second one.
                        this.m_FormColumn.HideUpdateButton = true;
                        this.m_FormColumn.Show();
                        break;
                    case SelectedModeEnum.Beam:
                        this.dp.Mode = ModeEnum.AddMemberLine;
                        if (this.m_FormBeam == null || this.m_FormBeam.IsDisposed)
                        {
                            this.m_FormBeam = new frmBeam(this.m_Rcd, this.dp, this);
                            this.m_FormBeam.Owner = this;
                            this.m_FormBeam.Location = this.PointToScreen(new Point(this.dp.Left + this.dp.Width - this.m_FormBeam.Width, this.dp.Top));
                        }
                        // Beams and walls share member-line input but each keeps its own property
                        // form field, so the two windows are created and reused independently.
                        this.m_FormBeam.HideUpdateButton = true;
                        this.m_FormBeam.Show();
                        break;
                    case SelectedModeEnum.Wall:
                        this.dp.Mode = ModeEnum.AddMemberLine;
                        if (this.m_FormWall == null || this.m_FormWall.IsDisposed)
                        {
                            this.m_FormWall = new frmWall(this.m_Rcd, this.dp, this);
                            this.m_FormWall.Owner = this;
                            this.m_FormWall.Location = this.PointToScreen(new Point(this.dp.Left + this.dp.Width - this.m_FormWall.Width, this.dp.Top));
                        }
                        this.m_FormWall.HideUpdateButton = true;
                        this.m_FormWall.Show();
                        break;
                    case SelectedModeEnum.Slab:
                        // Slabs are entered as polygons, the same list the search reads them from.
                        this.dp.Mode = ModeEnum.AddPolygon;
                        if (this.m_FormSlab == null || this.m_FormSlab.IsDisposed)
                        {
                            this.m_FormSlab = new frmSlab(this.m_Rcd, this.dp, this);
                            this.m_FormSlab.Owner = this;
                            this.m_FormSlab.Location = this.PointToScreen(new Point(this.dp.Left + this.dp.Width - this.m_FormSlab.Width, this.dp.Top));
                        }
                        this.m_FormSlab.HideUpdateButton = true;
                        this.m_FormSlab.Show();
                        break;
                    case SelectedModeEnum.Footing:
                        // Footings are placed by point, while the edit, move, copy and delete
                        // handlers use polygon modes for them and the search finds them in
                        // dp.Polygons under the layer named Footing.
                        this.dp.Mode = ModeEnum.AddPoint;
                        if (this.m_FormFooting == null || this.m_FormFooting.IsDisposed)
                        {
                            this.m_FormFooting = new frmFooting(this.m_Rcd, this.dp, this);
                            this.m_FormFooting.Owner = this;
                            this.m_FormFooting.Location = this.PointToScreen(new Point(this.dp.Left + this.dp.Width - this.m_FormFooting.Width, this.dp.Top));
                        }
                        this.m_FormFooting.HideUpdateButton = true;
                        this.m_FormFooting.Show();
                        break;
                    case SelectedModeEnum.Text:
                        // The canvas enters string mode first; the modal dialog then gathers the
                        // text, its angle and its font.
                        this.dp.Mode = ModeEnum.AddString;
                        frm = new frmText(0F);
                        frm.Text = Application.ProductName + "：ﾃｷｽﾄ入力";
                        frm.ShowDialog();
                        // Only a confirmed dialog adds the text, angle and font to
                        // dp.StringBuffer; on cancel the buffer is left as it was.
                        if (!frm.Cancel)
                        {
                            string txt = frm.DrawingText;
                            this.dp.StringBuffer.Add(txt, frm.DrawingAngle, frm.DrawingFont);
                        }
                        break;
                }
            }
            catch (System.Exception ex)
            {
                // Any exception from opening forms or switching modes is shown as a warning
                // instead of leaving the click event; the command and font changes made before it
                // stay in effect.
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                if (frm != null) frm.Dispose();
            }
        }
        /// <summary>
        /// 編集ボタンクリックｲﾍﾞﾝﾄ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            frmText frm = null;
            try
            {
                // As in the add handler, a ComboBox sender keeps m_WallOutIn, while any other
                // sender clears it.
                ComboBox temp = sender as ComboBox;
                if (temp == null) this.m_WallOutIn = false;
                this.m_ChangeFloor = false;
                this.m_Command = SelectedCommandEnum.Edit;
                this.SetDefaultCommandButtonFont();
                Font da_font = new Font("ＭＳ ゴシック", 9F, FontStyle.Bold);
                this.btnEdit.Font = da_font;
                this.SetLayer();
                // Edit modes follow geometry: lines edit lines, columns edit points, beams and
                // walls share member-line editing, and slabs and footings share polygon editing.
                // No property form is opened here.
                switch (this.m_Mode)
                {
                    case SelectedModeEnum.BaseLine:
                    case SelectedModeEnum.SubLine:
                        this.dp.Mode = ModeEnum.EditLine;
                        break;
                    case SelectedModeEnum.Column:
                        this.dp.Mode = ModeEnum.EditPoint;
                        break;
                    case SelectedModeEnum.Beam:
                    case SelectedModeEnum.Wall:
                        this.dp.Mode = ModeEnum.EditMemberLine;
                        break;
                    case SelectedModeEnum.Slab:
                    case SelectedModeEnum.Footing:
                        this.dp.Mode = ModeEnum.EditPolygon;
                        break;
                    case SelectedModeEnum.Text:
                        this.dp.Mode = ModeEnum.EditString;
                        break;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                if (frm != null) frm.Dispose();
            }
        }
        /// <summary>
        /// 移動ボタンクリックｲﾍﾞﾝﾄ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMove_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike add and edit, the command, bold font and SetLayer come before the wall
                // and floor flags are cleared, and m_WallOutIn is cleared for every sender.
                this.m_Command = SelectedCommandEnum.Move;
                this.SetDefaultCommandButtonFont();
                Font da_font = new Font("ＭＳ ゴシック", 9F, FontStyle.Bold);
                this.btnMove.Font = da_font;
                this.SetLayer();
                this.m_WallOutIn = false;
                this.m_ChangeFloor = false;
                // Each member type maps to the move mode of its geometry: lines, points, member
                // lines, polygons or strings.
                switch (this.m_Mode)
                {
                    case SelectedModeEnum.BaseLine:
                    case SelectedModeEnum.SubLine:
                        this.dp.Mode = ModeEnum.MoveLines;
                        break;
                    case SelectedModeEnum.Column:
                        this.dp.Mode = ModeEnum.MovePoints;
                        break;
                    case SelectedModeEnum.Beam:
                    case SelectedModeEnum.Wall:
                        this.dp.Mode = ModeEnum.MoveMemberLines;
                        break;
                    case SelectedModeEnum.Slab:
                    case SelectedModeEnum.Footing:
                        this.dp.Mode = ModeEnum.MovePolygons;
                        break;
                    case SelectedModeEnum.Text:
                        this.dp.Mode = ModeEnum.MoveStrings;
                        break;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// 複写ボタンクリックｲﾍﾞﾝﾄ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // Same sequence as move: record the command, bold this button, call SetLayer, then
                // clear the wall and floor flags.
                this.m_Command = SelectedCommandEnum.Copy;
                this.SetDefaultCommandButtonFont();
                Font da_font = new Font("ＭＳ ゴシック", 9F, FontStyle.Bold);
                this.btnCopy.Font = da_font;
                this.SetLayer();
                this.m_WallOutIn = false;
                this.m_ChangeFloor = false;
                // Copy modes use the same grouping as move, with beams and walls sharing member
                // lines and slabs and footings sharing polygons.
                switch (this.m_Mode)
                {
                    case SelectedModeEnum.BaseLine:
                    case SelectedModeEnum.SubLine:
                        this.dp.Mode = ModeEnum.CopyLines;
                        break;
                    case SelectedModeEnum.Column:
                        this.dp.Mode = ModeEnum.CopyPoints;
                        break;
                    case SelectedModeEnum.Beam:
                    case SelectedModeEnum.Wall:
                        this.dp.Mode = ModeEnum.CopyMemberLines;
                        break;
                    case SelectedModeEnum.Slab:
                    case SelectedModeEnum.Footing:
                        this.dp.Mode = ModeEnum.CopyPolygons;
                        break;
                    case SelectedModeEnum.Text:
                        this.dp.Mode = ModeEnum.CopyStrings;
                        break;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// 削除ボタンクリックｲﾍﾞﾝﾄ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Same sequence as move and copy; only the chosen drawing mode differs.
                this.m_Command = SelectedCommandEnum.Delete;
                this.SetDefaultCommandButtonFont();
                Font da_font = new Font("ＭＳ ゴシック", 9F, FontStyle.Bold);
                this.btnDelete.Font = da_font;
                this.SetLayer();
                this.m_WallOutIn = false;
                this.m_ChangeFloor = false;
                switch (this.m_Mode)
                {
                    case SelectedModeEnum.BaseLine:
                    case SelectedModeEnum.SubLine:
                        this.dp.Mode = ModeEnum.DeleteLines;
                        break;
                    case SelectedModeEnum.Column:
                        this.dp.Mode = ModeEnum.DeletePoints;
                        break;
                    case SelectedModeEnum.Beam:
                    case SelectedModeEnum.Wall:
                        this.dp.Mode = ModeEnum.DeleteMemberLines;
                        break;
                    case SelectedModeEnum.Slab:
                    case SelectedModeEnum.Footing:
                        this.dp.Mode = ModeEnum.DeletePolygons;
                        break;
                    case SelectedModeEnum.Text:
                        this.dp.Mode = ModeEnum.DeleteStrings;
                        break;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// 検索ボタン/ﾒﾆｭｰのｸﾘｯｸｲﾍﾞﾝﾄ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbtSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Earlier code highlights are erased first, so an empty search box simply clears
                // them and returns.
                EraseCode();
                if(this.ttbSearch.Text == string.Empty) return;
                // Matches are collected without duplicates through the Contains checks, so each
                // code and each floor appears once, in the order found until the floors are
                // sorted.
                List<string> code = new List<string>();
                List<string> floor = new List<string>();

                // 符号を探す(柱)
                for (int i = 0; i < this.dp.Points.Count; i++)
                {
                    // A point counts as a column when its layer contains Column_ anywhere, and
                    // removing that text leaves the floor name. For example, layer Column_3F with
                    // code C1 gives floor 3F and matches a search for either 3FC1 or C1.
                    if (this.dp.Points[i].Layer.IndexOf("Column_") != -1)
                    {
                        PointObject obj = this.dp.Points[i];
                        string f = obj.Layer.Replace("Column_", "");
                        // Objects without a Code entry in Info are skipped rather than treated as
                        // having an empty code.
                        if (obj.Info.ContainsKey("Code"))
                        {
                            string c = obj.Info["Code"].ToString();
                            if (f + c == this.ttbSearch.Text || c == this.ttbSearch.Text)
                            {
                                if (!code.Contains(c)) code.Add(c);
                                if (!floor.Contains(f)) floor.Add(f);
                            }
                        }
                    }
                }

                // 符号を探す(梁、壁)
                for (int i = 0; i < this.dp.Lines.Count; i++)
                {
                    // Beams follow the same rule as columns and match either floor plus code or
                    // the code alone.
                    if (this.dp.Lines[i].Layer.IndexOf("Beam_") != -1)
                    {
                        LineObject obj = this.dp.Lines[i];
                        string f = obj.Layer.Replace("Beam_", "");
                        if (obj.Info.ContainsKey("Code"))
                        {
                            string c = obj.Info["Code"].ToString();
                            if (f + c == this.ttbSearch.Text || c == this.ttbSearch.Text)
                            {
                                if (!code.Contains(c)) code.Add(c);
                                if (!floor.Contains(f)) floor.Add(f);
                            }
                        }
                    }
                    else if (this.dp.Lines[i].Layer.IndexOf("Wall_") != -1)
                    {
                        // Walls are checked only when the layer is not a beam layer, and they
                        // match on the bare code alone, so a search such as 3FW1 finds no wall.
                        LineObject obj = this.dp.Lines[i];
                        string f = obj.Layer.Replace("Wall_", "");
                        if (obj.Info.ContainsKey("Code"))
                        {
                            string c = obj.Info["Code"].ToString();
                            if (c == this.ttbSearch.Text)
                            {
                                if (!code.Contains(c)) code.Add(c);
                                if (!floor.Contains(f)) floor.Add(f);
                            }
                        }
                    }
                }

                // 符号を探す(床、基礎)
                for (int i = 0; i < this.dp.Polygons.Count; i++)
                {
                    // Slabs also match on the bare code only, with the floor taken from the layer
                    // after Slab_ is removed.
                    if (this.dp.Polygons[i].Layer.IndexOf("Slab_") != -1)
                    {
                        PolygonObject obj = this.dp.Polygons[i];
                        string f = obj.Layer.Replace("Slab_", "");
                        if (obj.Info.ContainsKey("Code"))
                        {
                            string c = obj.Info["Code"].ToString();
                            if (c == this.ttbSearch.Text)
                            {
                                if (!code.Contains(c)) code.Add(c);
                                if (!floor.Contains(f)) floor.Add(f);
                            }
                        }
                    }
                    else if (this.dp.Polygons[i].Layer == "Footing")
                    {
                        PolygonObject obj = this.dp.Polygons[i];
                        if (obj.Info.ContainsKey("Code"))
                        {
                            // The Footing layer carries no floor, so every footing match is
                            // reported on m_Rcd.BaseFloor.
                            string f = this.m_Rcd.BaseFloor;
                            string c = obj.Info["Code"].ToString();
                            if (c == this.ttbSearch.Text)
                            {
                                if (!code.Contains(c)) code.Add(c);
                                if (!floor.Contains(f)) floor.Add(f);
                            }
                        }
                    }

                }

                // With at least one match, the floors are ordered by m_Rcd.SortFloor and joined
                // for the message, and the first floor in the list becomes the selected floor.
                if (floor.Count > 0)
                {
                    this.m_Rcd.SortFloor(floor);
                    StringBuilder st = new StringBuilder();
                    for (int i = 0; i < floor.Count; i++)
                    {
                        st.Append(floor[i]);
                        // A comma goes between floors but not after the last one, so floors 1F and
                        // 2F give 1F,2F.
                        if (i < floor.Count - 1)  st.Append(",");
                    }
                    // cboFloor.Text is set before DrawCode, so any floor change it triggers
                    // happens before the codes are drawn.
                    this.cboFloor.Text = floor[0];
                    // DrawCode receives only the matched codes here; the layer toggle handler
                    // passes null instead.
                    this.DrawCode(code);
                    MessageBox.Show(st.ToString() + "階に指定したﾒﾝﾊﾞｰが見つかりました。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // With no match, the floor selection stays as it was and no code is
                    // highlighted.
                    MessageBox.Show("指定した符号のﾒﾝﾊﾞｰは見つかりませんでした。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// 表示項目ﾁｪｯｸﾎﾞｯｸｽ、ﾒﾆｭｰのｸﾘｯｸ時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LayerStatus_Changed(object sender, EventArgs e)
        {
            // Bulk updates raise this flag, so check-box changes they make return here at once;
            // the bulk caller then runs this handler a single time.
            if (this.m_AvoidLayerStatusChanged) return;
            // The sender sets the direction of syncing: a check box pushes its state to the
            // matching menu item, and a menu item pushes its state to the matching check box.
            CheckBox chk = sender as CheckBox;
            ToolStripMenuItem mnu = sender as ToolStripMenuItem;
            if (chk != null)
            {
                if (chk == this.chkBaseLine) this.mnuShowBaseLine.Checked = this.chkBaseLine.Checked;
                else if (chk == this.chkSubLine) this.mnuShowSubLine.Checked = this.chkSubLine.Checked;
                else if (chk == this.chkColumn) this.mnuShowColumn.Checked = this.chkColumn.Checked;
                else if (chk == this.chkBeam) this.mnuShowBeam.Checked = this.chkBeam.Checked;
                else if (chk == this.chkWall) this.mnuShowWall.Checked = this.chkWall.Checked;
                else if (chk == this.chkSlab) this.mnuShowSlab.Checked = this.chkSlab.Checked;
                else if (chk == this.chkFooting) this.mnuShowFooting.Checked = this.chkFooting.Checked;
                else if (chk == this.chkPile) this.mnuShowPile.Checked = this.chkPile.Checked;
                else if (chk == this.chkText) this.mnuShowText.Checked = this.chkText.Checked;
                else if (chk == this.chkCode)
                {
                    // The code toggle also draws or erases the code labels at once, passing null
                    // to DrawCode, unlike the search, which passes its list of matches.
                    this.mnuShowCode.Checked = this.chkCode.Checked;
                    if (this.chkCode.Checked)  this.DrawCode(null);
                    else this.EraseCode();
                }
            }
            else if (mnu != null)
            {
                // The menu item's Checked is inverted here and then copied to its check box.
                mnu.Checked = !mnu.Checked;
                // If setting the check box raises this handler again with the check box as sender,
                // that branch writes the same value back to the menu item, so the pair stays
                // equal.
                if (mnu == this.mnuShowBaseLine) this.chkBaseLine.Checked = this.mnuShowBaseLine.Checked;
                else if (mnu == this.mnuShowSubLine) this.chkSubLine.Checked = this.mnuShowSubLine.Checked;
                else if (mnu == this.mnuShowColumn) this.chkColumn.Checked = this.mnuShowColumn.Checked;
                else if (mnu == this.mnuShowBeam) this.chkBeam.Checked = this.mnuShowBeam.Checked;
                else if (mnu == this.mnuShowWall) this.chkWall.Checked = this.mnuShowWall.Checked;
                else if (mnu == this.mnuShowSlab) this.chkSlab.Checked = this.mnuShowSlab.Checked;
                else if (mnu == this.mnuShowFooting) this.chkFooting.Checked = this.mnuShowFooting.Checked;
                else if (mnu == this.mnuShowPile) this.chkPile.Checked = this.mnuShowPile.Checked;
                else if (mnu == this.mnuShowText) this.chkText.Checked = this.mnuShowText.Checked;
                else if (mnu == this.mnuShowCode)
                {
                    this.chkCode.Checked = this.mnuShowCode.Checked;
                    if (this.mnuShowCode.Checked)  this.DrawCode(null);
                    else this.EraseCode();
                }
            }
            // Every call that passes the guard ends by applying the combined check states to the
            // canvas layers through SetLayerStatus.
            this.SetLayerStatus();
        }

        /// <summary>
        /// すべて表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuShowAll_Click(object sender, EventArgs e)
        {
            // All nine layer toggles are turned on in both the menu and the check boxes; the
            // code-label toggle keeps its current state.
            this.mnuShowBaseLine.Checked = true;
            this.mnuShowSubLine.Checked = true;
            this.mnuShowColumn.Checked = true;
            this.mnuShowBeam.Checked = true;
            this.mnuShowWall.Checked = true;
            this.mnuShowSlab.Checked = true;
            this.mnuShowFooting.Checked = true;
            this.mnuShowPile.Checked = true;
            this.mnuShowText.Checked = true;
            // The guard is raised only around the check-box assignments, so each one returns from
            // LayerStatus_Changed at once instead of syncing and refreshing nine times.
            this.m_AvoidLayerStatusChanged = true;
            this.chkBaseLine.Checked = true;
            this.chkSubLine.Checked = true;
            this.chkColumn.Checked = true;
            this.chkBeam.Checked = true;
            this.chkWall.Checked = true;
            this.chkSlab.Checked = true;
            this.chkFooting.Checked = true;
            this.chkPile.Checked = true;
            this.chkText.Checked = true;
            this.m_AvoidLayerStatusChanged = false;
            // One final call refreshes the layers. With lnkCheckOn as sender, as long as it is
            // neither a CheckBox nor a ToolStripMenuItem, both sync branches are skipped and only
            // SetLayerStatus runs.
            this.LayerStatus_Changed(this.lnkCheckOn, EventArgs.Empty);
        }
        /// <summary>
        /// Mirror of mnuShowAll_Click: clears the nine layer toggles in the menu and the check
        /// boxes under the same guard, leaves the code-label toggle as it is, and refreshes once
        /// through LayerStatus_Changed.
        /// </summary>
        private void mnuHideAll_Click(object sender, EventArgs e)
        {
            this.mnuShowBaseLine.Checked = false;
            this.mnuShowSubLine.Checked = false;
            this.mnuShowColumn.Checked = false;
            this.mnuShowBeam.Checked = false;
            this.mnuShowWall.Checked = false;
            this.mnuShowSlab.Checked = false;
            this.mnuShowFooting.Checked = false;
            this.mnuShowPile.Checked = false;
            this.mnuShowText.Checked = false;
            this.m_AvoidLayerStatusChanged = true;
            this.chkBaseLine.Checked = false;
            this.chkSubLine.Checked = false;
            this.chkColumn.Checked = false;
            this.chkBeam.Checked = false;
            this.chkWall.Checked = false;
            this.chkSlab.Checked = false;
            this.chkFooting.Checked = false;
            this.chkPile.Checked = false;
            this.chkText.Checked = false;
            this.m_AvoidLayerStatusChanged = false;
            this.LayerStatus_Changed(this.lnkCheckOff, EventArgs.Empty);
        }

        /// <summary>
        /// 新規ﾒﾆｭｰのｸﾘｯｸ時ｲﾍﾞﾝﾄﾊﾝﾄﾞﾗ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuNew_Click(object sender, EventArgs e)
        {
            try
            {
                // Both interaction flags are cleared before the prompt, so they are reset even
                // when the user keeps the changed drawing.
                this.m_WallOutIn = false;
                this.m_ChangeFloor = false;
                // Only a drawing marked as changed asks for confirmation; answering No returns
                // with the data untouched.
                if (this.dp.Changed)
                {
                    DialogResult ret = MessageBox.Show("ﾃﾞｰﾀは変更されています。破棄してよろしいですか？", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (ret == DialogResult.No) return;
                }

                // Job information goes back to blanks, with both dates set to today and the
                // drawing area empty.
                this.m_Rcd.CreationDate = DateTime.Today;
                this.m_Rcd.Staff = string.Empty;
                this.m_Rcd.JobTitle = string.Empty;
                this.m_Rcd.NofStory = string.Empty;
                this.m_Rcd.NofBasement = string.Empty;
                this.m_Rcd.Design = string.Empty;
                this.m_Rcd.Construction = string.Empty;
                this.m_Rcd.CompletionDate = DateTime.Today;
                this.m_Rcd.DrawingArea = SizeF.Empty;
                this.m_Rcd.Memo = string.Empty;
                // The floor list and every section list are emptied and their change flags
                // cleared, so no section data from the previous job carries over.
                this.m_Rcd.FloorList.Clear();
                // ﾊﾟｰﾂﾘｽﾄを作り直し(ﾊﾟｰﾂ情報を削除)
                this.m_Rcd.SecColumns.Clear();
                this.m_Rcd.SecBeams.Clear();
                this.m_Rcd.SecWalls.Clear();
                this.m_Rcd.SecSlabs.Clear();
                this.m_Rcd.SecFootings.Clear();
                this.m_Rcd.ColumnChanged = false;
                this.m_Rcd.BeamChanged = false;
                this.m_Rcd.WallChanged = false;
                this.m_Rcd.SlabChanged = false;
                this.m_Rcd.FootingChanged = false;
                this.m_FileName = string.Empty;
                // With CurrentJobFolder cleared, the next open dialog starts from JobFolder or the
                // desktop.
                this.m_Rcd.CurrentJobFolder = string.Empty;

                // dp.New clears the canvas before DrawBaseLine draws the initial lines. The change
                // flag and both undo stacks are reset afterwards, so anything DrawBaseLine records
                // counts neither as an unsaved edit nor as an undoable step.
                this.dp.New();
                this.DrawBaseLine();
                this.dp.Changed = false;
                this.dp.UndoStack.Clear();
                this.dp.RedoStack.Clear();
                this.m_FileName = string.Empty;
                this.Text = Application.ProductName + "：新規";
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 開くﾒﾆｭｰのｸﾘｯｸ時ｲﾍﾞﾝﾄﾊﾝﾄﾞﾗ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuOpen_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_WallOutIn = false;
                this.m_ChangeFloor = false;
                if (this.dp.Changed)
                {
                    DialogResult ret = MessageBox.Show("ﾃﾞｰﾀは変更されています。破棄してよろしいですか？", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (ret == DialogResult.No) return;
                }

                // The file name is cleared so the dialog opens without the last choice, and only
                // designer files are listed.
                this.ofd.FileName = string.Empty;
                this.ofd.Filter = "ﾃﾞｻﾞｲﾅﾌｧｲﾙ (*.rcds)|*.rcds";
                // The starting folder falls back in order: the folder of the last opened file,
                // then the configured JobFolder, then the desktop.
                if (System.IO.Directory.Exists(this.m_Rcd.CurrentJobFolder)) this.ofd.InitialDirectory = this.m_Rcd.CurrentJobFolder;
                else if (System.IO.Directory.Exists(this.m_Rcd.JobFolder)) this.ofd.InitialDirectory = this.m_Rcd.JobFolder;
                else this.ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                if (this.ofd.ShowDialog() == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;
                    // Open property windows are closed, and the canvas leaves any drawing mode
                    // before the file is loaded.
                    this.CloseForms(null);
                    this.m_Rcd.CurrentJobFolder = Path.GetDirectoryName(this.ofd.FileName);
                    this.dp.Mode = ModeEnum.None;
                    this.SetDefaultCommandButtonFont();

                    // If LoadData throws, the file name, recent list, change flag and title keep
                    // their old values and the error is shown as a warning.
                    this.LoadData(this.ofd.FileName);
                    this.m_FileName = this.ofd.FileName;
                    // Removing an existing entry before adding moves the path to the end of
                    // RecentFiles, so each path appears once and the latest is last.
                    if (this.m_Rcd.RecentFiles.Contains(this.m_FileName)) this.m_Rcd.RecentFiles.Remove(this.m_FileName);
                    this.m_Rcd.RecentFiles.Add(this.m_FileName);
                    // The freshly loaded drawing is marked unchanged and starts with no undo or
                    // redo history.
                    this.dp.Changed = false;
                    this.dp.UndoStack.Clear();
                    this.dp.RedoStack.Clear();
                    this.Text = Application.ProductName + "：" + Rcd.GetFileNameWithoutExt(this.m_FileName);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // Layer visibility is refreshed and the cursor restored on every path, including a
                // cancelled dialog, a No answer and a load error.
                this.SetLayerStatus();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// STBを開くのｸﾘｯｸ時ｲﾍﾞﾝﾄﾊﾝﾄﾞﾗ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuOpenStb_Click(object sender, EventArgs e)
        {
            // Declared outside the try so the finally block can dispose the options dialog once it
            // has been created.
            frmStbOption form = null;
            try
            {
                this.m_WallOutIn = false;
                this.m_ChangeFloor = false;
                if (this.dp.Changed)
                {
                    DialogResult ret = MessageBox.Show("ﾃﾞｰﾀは変更されています。破棄してよろしいですか？", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (ret == DialogResult.No) return;
                }

                // Only STB files are listed; unlike the designer-file open, the file name box
                // keeps its previous value.
                this.ofd.Filter = "STBﾌｧｲﾙ (*.STB)|*.STB";
                if (System.IO.Directory.Exists(this.m_Rcd.CurrentJobFolder)) this.ofd.InitialDirectory = this.m_Rcd.CurrentJobFolder;
                else if (System.IO.Directory.Exists(this.m_Rcd.JobFolder)) this.ofd.InitialDirectory = this.m_Rcd.JobFolder;
                else this.ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                if (this.ofd.ShowDialog() == DialogResult.OK)
                {
                    // The options dialog is modal, and its NormalizeJoint, SetFix and FixFileName
                    // values are passed to LoadStb.
                    form = new frmStbOption(this.m_Rcd);
                    form.ShowDialog();

                    this.Cursor = Cursors.WaitCursor;
                    this.CloseForms(null);
                    // The canvas is cleared with ClearAll(true) after the property windows close
                    // and before the import, so imported objects are not mixed with the previous
                    // drawing.
                    this.dp.ClearAll(true);
                    // LoadStb returns a text that is shown to the user afterwards when it is not
                    // empty.
                    string hatsubi = this.LoadStb(this.ofd.FileName, form.NormalizeJoint, form.SetFix, form.FixFileName);
                    string ext = Path.GetExtension(this.ofd.FileName);
                    this.m_Rcd.CurrentJobFolder = Path.GetDirectoryName(this.ofd.FileName);
                    // The working file name swaps the STB extension for .rcds, so a.STB becomes
                    // a.rcds in the same folder, while the recent list records the STB path
                    // itself.
                    this.m_FileName = this.ofd.FileName.Replace(ext, ".rcds");
                    if (this.m_Rcd.RecentFiles.Contains(this.ofd.FileName)) this.m_Rcd.RecentFiles.Remove(this.ofd.FileName);
                    this.m_Rcd.RecentFiles.Add(this.ofd.FileName);
                    this.SetLayerStatus();
                    // The imported drawing starts unchanged, with empty undo and redo stacks, like
                    // a freshly opened file.
                    this.dp.Changed = false;
                    this.dp.UndoStack.Clear();
                    this.dp.RedoStack.Clear();
                    this.Text = Application.ProductName + "：" + Rcd.GetFileNameWithoutExt(this.m_FileName);
                    // A non-empty text from LoadStb is shown in a modeless message window owned by
                    // this form, with only a close button.
                    if (hatsubi != string.Empty)
                    {
                        // 発行日を表示
                        frmMessage frm = new frmMessage();
                        frm.Owner = this;
                        frm.Prompt = "Information";
                        frm.ShowCancelButton = false;
                        frm.OkButtonText = "閉じる";
                        frm.Message = hatsubi;
                        frm.Show();
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // SetLayerStatus and the cursor reset run on every path, and the options dialog is
                // disposed only if it was created.
                this.SetLayerStatus();
                if (form != null) form.Dispose();
                this.Cursor = Cursors.Default;
            }
        }
    }
}
