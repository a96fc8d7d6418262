/*
 * Shows an elevation of the model along one grid line picked from the plan, and opens member
 * editors from it. The constructor measures the plan's extents in SetScale and fills the grid-line
 * list. Load then draws the legend and selects the first grid line, which sets m_Direction and
 * runs Draw, and only after that wires every event in AddHandler. Draw rebuilds base lines,
 * columns, beams, walls and footings as polygons in dp, and their Tag strings let later code find
 * the source objects in the plan panel m_Dp again. Rebar is painted over them in dp_Paint, while
 * the layer check boxes, the View menu items and SetLayerStatus keep visibility in step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using SYRALIO;

namespace RcDesigner {
    public partial class frmElevation : Form {
        /// <summary>
        /// Model data passed in by the constructor. It supplies floor levels, the members found
        /// along a grid line, section definitions, colours and arc parameters, and is handed on to
        /// every editor form this form creates.
        /// </summary>
        private Rcd m_Rcd = null;
        /// <summary>
        /// Plan drawing panel the elevation is derived from. This form only reads its base lines,
        /// points, lines and polygons to find members and their source objects, and passes it to
        /// the editor forms. All elevation drawing goes to the designer panel dp.
        /// </summary>
        private DrawingPanel m_Dp = null;
        /// <summary>
        /// Edit layer chosen by the last Mode_Changed call: "Column", "Beam", "Wall" or "Footing",
        /// and empty until one is chosen. dp_PolygonSelected branches on this value to decide which
        /// editor opens for a clicked polygon.
        /// </summary>
        private string m_Layer = string.Empty;
        /// <summary>
        /// Owner form passed through to each editor form when dp_PolygonSelected creates one.
        /// </summary>
        private frmDesigner m_FormDesigner = null;
        /// <summary>
        /// Editor forms are created on first use and kept for reuse while they are not disposed.
        /// After each selection, CloseForms closes the editors of the other kinds, so only the
        /// editor for the clicked kind stays open.
        /// </summary>
        private frmColumn m_FormColumn = null;
        private frmBeam m_FormBeam = null;
        private frmWall m_FormWall = null;
        private frmFooting m_FormFooting = null;
        /// <summary>
        /// Extents start at opposite sentinels, so in SetScale the first real coordinate replaces
        /// both the minimum and the maximum. X and Y come from plan coordinates of members; the
        /// horizontal axis of the elevation uses whichever of the two applies.
        /// </summary>
        private float m_XMin = 99999;
        private float m_XMax = -99999;
        private float m_YMin = 99999;
        private float m_YMax = -99999;
        /// <summary>
        /// Z extents bound the vertical axis. DrawBaseLines runs grid lines from m_ZMin − 1500 to
        /// m_ZMax + 1500 and puts the horizontal dimension row at m_ZMin − 1200, so both rely on
        /// SetScale having run first.
        /// </summary>
        private float m_ZMin = 99999;
        private float m_ZMax = -99999;
        /// <summary>
        /// y軸の方向。水平 or 垂直
        /// </summary>
        private string m_Direction = string.Empty;
        /// <summary>
        /// Set while mnuShowAll_Click and mnuHideAll_Click change the six check boxes. Each
        /// CheckedChanged then returns at once instead of syncing its menu item and re-applying
        /// every layer six times in a row.
        /// </summary>
        private bool m_AvoidLayerStatusChanged = false;
        /// <summary>
        /// Zoom factor tracked by this form, because dp.Zoom is handed an absolute ratio on each
        /// call. A value of 1 means the full view that Home sets; the keys and the wheel both read
        /// and update it.
        /// </summary>
        private float m_ZoomRatio = 1f;
        /// <summary>
        /// Each PageUp or wheel-up step multiplies the ratio by this value, and each PageDown or
        /// wheel-down step divides by it, so 1 → 1.2 → 1.44 going in.
        /// </summary>
        private float m_ZoomUnit = 1.2f;
        /// <summary>
        /// World distance each arrow key passes to dp.Shift, positive or negative by direction.
        /// </summary>
        private float m_Delta = 500f;


        /// <summary>
        /// Order matters: InitializeComponent must run first because SetScale reads dp.XPitch,
        /// dp.YPitch and dp.Size as set there, and SetComboList must fill cboBaseLine before Load
        /// selects index 0. Both helpers rethrow errors as ApplicationException, so a failure here
        /// surfaces to whoever creates the form.
        /// </summary>
        public frmElevation(Rcd rcd, DrawingPanel dp, frmDesigner frm) {
            InitializeComponent();
            m_Rcd = rcd;
            m_Dp = dp;
            m_FormDesigner = frm;
            SetScale();
            SetComboList();
        }
        /// <summary>
        /// Exposes the elevation's own panel dp, not the plan panel passed to the constructor.
        /// </summary>
        public DrawingPanel Dp {
            get => dp;
        }
        private void frmElevation_Load(object sender, EventArgs e) {
            try {
                this.Cursor = Cursors.WaitCursor;
                Text = Application.ProductName + "：軸組";
                DrawLegend();
                // Setting SelectedIndex here raises nothing, because handlers are attached only in
                // the finally block, so the handler is called directly to set m_Direction and run
                // Draw. With an empty list nothing is drawn and the panel stays blank.
                if (cboBaseLine.Items.Count > 0) {
                    cboBaseLine.SelectedIndex = 0;
                    cboBaseLine_SelectedIndexChanged(this , EventArgs.Empty);
                }
                dp.Mode = ModeEnum.Normal;
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message , Application.ProductName , MessageBoxButtons.OK , MessageBoxIcon.Warning);
            }
            finally {
                // AddHandler sits in finally so events are wired even when drawing failed. It must
                // run once only; attaching the same handlers again would make every one of them
                // fire twice.
                AddHandler();
                this.Cursor = Cursors.Default;
            }
        }
        private void frmElevation_Resize(object sender , EventArgs e) {
            Point p = Point.Empty;
            // Ratio 0 is the same call Home uses to go back to the full view; the offsets X and Y
            // are then reset to 0 as well.
            dp.Zoom(p , 0f , 1.2f , 0.833f);
            dp.X = 0f;
            dp.Y = 0f;
            // Base lines and code labels are rebuilt because their text positions come from pixel
            // sizes converted to world units with dp.ConvertToWcs, which depend on the current
            // view. Codes are erased first and only redrawn when chkCode is ticked.
            DrawBaseLines();
            EraseCode();
            if (chkCode.Checked == true) {
                DrawCode();
            }
            // Each open editor form is kept pinned to the top-right corner of dp, in screen
            // coordinates, using the same placement as when dp_PolygonSelected creates it.
            if (m_FormColumn != null) {
                m_FormColumn.Location = PointToScreen(new Point(dp.Left + dp.Width - m_FormColumn.Width , (dp.Top)));
            }
            if (m_FormBeam != null) {
                m_FormBeam.Location = PointToScreen(new Point(dp.Left + dp.Width - m_FormBeam.Width , (dp.Top)));
            }
            if (m_FormWall != null) {
                m_FormWall.Location = PointToScreen(new Point(dp.Left + dp.Width - m_FormWall.Width , (dp.Top)));
            }
            if (m_FormFooting != null) {
                m_FormFooting.Location = PointToScreen(new Point(dp.Left + dp.Width - m_FormFooting.Width ,
                                                                                        dp.Top));
            }
        }
        /// <summary>
        /// 矢印キー、ホイールキーが反応しないので、フォームに対し上書きする。
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg , Keys keyData) {
            // Zoom keys centre on the mouse pointer, converted from screen to dp client
            // coordinates, and start from the tracked m_ZoomRatio rather than from any value read
            // back from the panel.
            Point p = dp.PointToClient(new Point(Control.MousePosition.X , Control.MousePosition.Y));
            float ratio = m_ZoomRatio;
            Keys keyCode = keyData & Keys.KeyCode;
            switch (keyCode) {
                // Home restores the full view, clears guide strings and resets m_ZoomRatio to 1.
                // Returning true marks the key as handled, so no control acts on it as well.
                case Keys.Home:
                    dp.Zoom(p , 0f , 1.2f , 0.833f);
                    dp.X = 0f;
                    dp.Y = 0f;
                    dp.GuideStrings.Clear();
                    m_ZoomRatio = 1f;
                    return true;
                // Worked steps: 1 → 1.2 → 1.44. From about 0.833 one PageUp gives about 1.0, which
                // the 0.1 window snaps to exactly 1. A result above 20 is clamped to 20 and still
                // applied.
                case Keys.PageUp:
                    ratio *= m_ZoomUnit;
                    if (Math.Abs(ratio - 1f) < 0.1) {
                        ratio = 1f;
                    }
                    if (ratio > 20f) {
                        ratio = 20f;
                    }
                    dp.Zoom(p , ratio , 1.2f , 0.833f);
                    m_ZoomRatio = ratio;
                    break;
                // PageDown divides by m_ZoomUnit and clamps at 0.1. Unlike Home and the arrows,
                // both PageUp and PageDown break out of the switch, so the key still goes on to
                // base.ProcessCmdKey after zooming.
                case Keys.PageDown:
                    ratio *= 1f / m_ZoomUnit;
                    if (Math.Abs(ratio - 1f) < 0.1) {
                        ratio = 1f;
                    }
                    if (ratio < 0.1f) {
                        ratio = 0.1f;
                    }
                    dp.Zoom(p , ratio , 1.2f , 0.833f);
                    m_ZoomRatio = ratio;
                    break;
                // Left passes +m_Delta on X, Right −m_Delta, Up −m_Delta on Y and Down +m_Delta,
                // 500 world units each. Each returns true so the focused control does not also
                // move its own selection.
                case Keys.Left:
                    dp.Shift(m_Delta , 0f);
                    return true;
                case Keys.Right:
                    dp.Shift(-m_Delta , 0f);
                    return true;
                case Keys.Up:
                    dp.Shift(0f , -m_Delta);
                    return true;
                case Keys.Down:
                    dp.Shift(0f , m_Delta);
                    return true;
            }

            // Any other key keeps its normal handling.
            return base.ProcessCmdKey(ref msg , keyData);
        }
        /// <summary>
        /// 矢印キー、ホイールキーが反応しないので、フォームに対し上書きする。
        /// </summary>
        private void frmElevation_MouseWheel(object sender , MouseEventArgs e) {
            try {
                // The wheel is attached to the form in AddHandler; zoom centres on the pointer,
                // like the PageUp and PageDown keys.
                float ratio = m_ZoomRatio;
                Point p = dp.PointToClient(new Point(Control.MousePosition.X , Control.MousePosition.Y));

                // A Delta of 0 counts as a zoom-in step.
                if (e.Delta >= 0) {
                    ratio *= m_ZoomUnit;
                } else {
                    ratio *= 1f / m_ZoomUnit;
                }
                if (Math.Abs(ratio - 1f) < 0.1) {
                    ratio = 1f;
                }
                // Unlike the keys, a ratio outside 0.1–20 is not clamped: the step is dropped and
                // m_ZoomRatio stays. From 1 the sixteenth step in reaches 18.49 and the next would
                // be 22.19, so it is ignored; going out, 0.112 is the last accepted ratio.
                if (ratio < 0.1 || ratio > 20) {
                    return;
                }

                dp.Zoom(p , ratio , 1.2f , 0.833f);
                m_ZoomRatio = ratio;
                //再描画処理
                dp.Refresh();
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message , Application.ProductName , MessageBoxButtons.OK , MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Status-bar help keyed by the control's Name, so renaming a control in the designer
        /// removes its text. A name not listed leaves the previous text in place, and the pile
        /// entries set it empty.
        /// </summary>
        private void Control_MouseEnter(object sender , EventArgs e) {
            Control c = (Control)sender;
            switch (c.Name) {
                case "cboBaseLine":
                    slExplain.Text = "通り芯を選択します。";
                    break;
                case "chkDrawRebar":
                    slExplain.Text = "配筋を表示する場合、ﾁｪｯｸします。";
                    break;
                case "rdoFront":
                    slExplain.Text = "壁筋の手前側を表示します。";
                    break;
                case "rdoBack":
                    slExplain.Text = "壁筋の奥側を表示します。";
                    break;

                case "rdoBaseLine":
                    slExplain.Text = "通り芯を編集します。";
                    break;
                case "rdoColumn":
                    slExplain.Text = "柱を編集します。";
                    break;
                case "rdoBeam":
                    slExplain.Text = "梁を編集します。";
                    break;
                case "rdoWall":
                    slExplain.Text = "壁を編集します。";
                    break;
                case "rdoFooting":
                    slExplain.Text = "基礎を編集します。";
                    break;
                case "rdoPile":
                    slExplain.Text = "";
                    break;
                case "chkBaseLine":
                    slExplain.Text = "通り芯を表示する場合、ﾁｪｯｸします。";
                    break;
                case "chkColumn":
                    slExplain.Text = "柱を表示する場合、ﾁｪｯｸします。";
                    break;
                case "chkBeam":
                    slExplain.Text = "梁を表示する場合、ﾁｪｯｸします。";
                    break;
                case "chkWall":
                    slExplain.Text = "壁を表示する場合、ﾁｪｯｸします。";
                    break;
                case "chkFooting":
                    slExplain.Text = "基礎を表示する場合、ﾁｪｯｸします。";
                    break;
                case "chkPile":
                    slExplain.Text = "";
                    break;
                case "chkCode":
                    slExplain.Text = "部材符号を表示する場合、ﾁｪｯｸします。";
                    break;

                case "lnkCheckOn":
                    slExplain.Text = "全てのﾚｲﾔを表示する場合、ﾁｪｯｸします。";
                    break;
                case "lnkCheckOff":
                    slExplain.Text = "全てのﾚｲﾔを非表示にする場合、ﾁｪｯｸします。";
                    break;
            }
        }
        /// <summary>
        /// Clears the help text when the pointer leaves any control wired in AddHandler.
        /// </summary>
        private void Control_MouseLeave(object sender , EventArgs e) {
            slExplain.Text = string.Empty;
        }
        private void Mode_Changed(object sender , EventArgs e) {
            try {
                // Wired only to the four edit radio buttons, and it reacts to every CheckedChanged
                // of them, whichever way the state went.
                RadioButton rdo = (RadioButton)sender;

                // All layer buttons go back to navy regular first, then the sender is made red
                // bold so the active edit layer stands out.
                SetDefaultLayerButtonFont();
                Font rdoSelectedFont = new Font("ＭＳ ゴシック" , 9f , FontStyle.Bold);
                rdo.Font = rdoSelectedFont;
                rdo.ForeColor = Color.Red;

                // Polygons and strings are all disabled first, so that afterwards only the chosen
                // layer is enabled again in the switch below.
                dp.Polygons.SetEnabled(false);
                dp.Strings.SetEnabled(false);
                switch (rdo.Name) {
                    case "rdoColumn":
                        // Click mode together with m_Layer decides which branch of
                        // dp_PolygonSelected handles the next polygon the user clicks.
                        dp.Mode = ModeEnum.Click;
                        this.m_Layer = "Column";
                        dp.Polygons.SetEnabled(this.m_Layer , true , true);
                        break;
                    case "rdoBeam":
                        dp.Mode = ModeEnum.Click;
                        this.m_Layer = "Beam";
                        dp.Polygons.SetEnabled(this.m_Layer , true , true);
                        break;
                    case "rdoWall":
                        dp.Mode = ModeEnum.Click;
                        this.m_Layer = "Wall";
                        dp.Polygons.SetEnabled(this.m_Layer , true , true);
                        break;
                    case "rdoFooting":
                        dp.Mode = ModeEnum.Click;
                        this.m_Layer = "Footing";
                        dp.Polygons.SetEnabled(this.m_Layer , true , true);
                        break;
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message , Application.ProductName , MessageBoxButtons.OK , MessageBoxIcon.Warning);
            }
        }
        private void cboBaseLine_SelectedIndexChanged(object sender , EventArgs e) {
            try {
                // The name is looked up among the plan's base lines. Its orientation there decides
                // which plan coordinate becomes the horizontal axis: "水平" uses X, any other value
                // uses Y in the column and beam code. A diagonal line gives "斜め", for which
                // DrawWalls adds no walls.
                LineObject line = m_Dp.BaseLines.SearchByName(cboBaseLine.Text);
                if(line != null) {
                    if(line.IsHorizontal == true) {
                        this.m_Direction = "水平";
                    } else if(line.IsVertical == true) {
                        this.m_Direction = "垂直";
                    } else {
                        this.m_Direction = "斜め";
                    }
                    // Draw only runs when the named line was found; otherwise the previous drawing
                    // stays.
                    Draw();
                }
            }
            catch(Exception ex) {
                MessageBox.Show(ex.Message , Application.ProductName , MessageBoxButtons.OK , MessageBoxIcon.Warning);
            }
        }
        private void chkDrawRebar_CheckedChanged(object sender , EventArgs e) {
            // Rebar is painted in dp_Paint, so a refresh is all a change of this box needs.
            dp.Refresh();
        }
        private void rdoFrontBack_CheckedChanged(object sender , EventArgs e) {
            RadioButton rdo = (RadioButton)sender;
            // Both radio buttons raise CheckedChanged when the choice changes; only the newly
            // checked one refreshes, giving a single repaint per switch.
            if (rdo.Checked == true) {
                dp.Refresh();
            }
        }

        private void LayerStatus_Changed(object sender , EventArgs e) {
            // Keeps each layer check box and its View menu item equal, then re-applies visibility.
            // The flag lets the Show all and Hide all handlers change many boxes without a call
            // per box.
            if (m_AvoidLayerStatusChanged == true) {
                return;
            }

            // Sender type picks the branch. A LinkLabel sender, as passed by mnuShowAll_Click and
            // mnuHideAll_Click, matches neither branch and only reaches SetLayerStatus.
            CheckBox chk = sender as CheckBox;
            ToolStripMenuItem mnu = sender as ToolStripMenuItem;

            if (chk != null) {
                if (chk == chkBaseLine) {
                    mnuShowBaseLine.Checked = chkBaseLine.Checked;
                } else if (chk == chkColumn) {
                    mnuShowColumn.Checked = chkColumn.Checked;
                } else if (chk == chkBeam) {
                    mnuShowBeam.Checked = chkBeam.Checked;
                } else if (chk == chkWall) {
                    mnuShowWall.Checked = chkWall.Checked;
                } else if (chk == chkFooting) {
                    mnuShowFooting.Checked = chkFooting.Checked;
                } else if (chk == chkPile) {
                    mnuShowPile.Checked = chkPile.Checked;
                } else if (chk == chkCode) {
                    // Code labels are real string objects in dp, so ticking the box adds them with
                    // DrawCode and unticking removes them with EraseCode.
                    mnuShowCode.Checked = chkCode.Checked;
                    if (chkCode.Checked == true) {
                        DrawCode();
                    } else {
                        EraseCode();
                    }
                }
            } else if (mnu != null) {
                // Menu items do not toggle themselves, since CheckOnClick is not set, so the click
                // flips Checked here. Setting the matching check box then re-enters this handler
                // through CheckedChanged, where the check-box branch assigns rather than toggles
                // the menu item, so both stay equal.
                mnu.Checked = !mnu.Checked;
                if (mnu == mnuShowBaseLine) {
                    chkBaseLine.Checked = mnuShowBaseLine.Checked;
                } else if (mnu == mnuShowColumn) {
                    chkColumn.Checked = mnuShowColumn.Checked;
                } else if (mnu == mnuShowBeam) {
                    chkBeam.Checked = mnuShowBeam.Checked;
                } else if (mnu == mnuShowWall) {
                    chkWall.Checked = mnuShowWall.Checked;
                } else if (mnu == mnuShowFooting) {
                    chkFooting.Checked = mnuShowFooting.Checked;
                } else if (mnu == mnuShowPile) {
                    chkPile.Checked = mnuShowPile.Checked;
                } else if (mnu == mnuShowCode) {
                    chkCode.Checked = mnuShowCode.Checked;
                    if (mnuShowCode.Checked == true) {
                        DrawCode();
                    } else {
                        EraseCode();
                    }
                }
            }
            // Visibility is re-applied after the sync for every sender.
            SetLayerStatus();
        }
        /// <summary>
        /// 印刷
        /// </summary>
        private void mnuPrint_Click(object sender , EventArgs e) {
            try {
                // Every print is landscape. pd.Print raises pd_PrintPage, whose errors come back
                // here as ApplicationException and are shown in the message box.
                using (PrintDialog dlg = new PrintDialog()) {
                    dlg.Document = pd;
                    this.pd.DefaultPageSettings.Landscape = true;
                    if (dlg.ShowDialog() == DialogResult.OK) {
                        pd.Print();
                    }
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message , Application.ProductName , MessageBoxButtons.OK , MessageBoxIcon.Warning);
            }
        }
        private void pd_PrintPage(object sender , System.Drawing.Printing.PrintPageEventArgs e) {
            try {
                // One page only: the grid-line name plus "通り" at the top-left, then the image from
                // dp.GetImage placed under the title, moved down by the font's line height on the
                // printer Graphics.
                Font f = new Font("ＭＳ ゴシック" , 10f , FontStyle.Bold);
                SolidBrush brush = new SolidBrush(Color.Black);
                Point p = new Point(0 , 0);
                string s = cboBaseLine.Text + "通り";
                e.Graphics.DrawString(s , f , brush , p);
                brush.Dispose();

                e.Graphics.DrawImage(dp.GetImage() , 0 , f.GetHeight(e.Graphics));

                // No further pages are requested, so the whole elevation has to fit on this one.
                e.HasMorePages = false;
            }
            catch (Exception ex) {
                // Rethrown so that the catch in mnuPrint_Click reports it.
                throw new ApplicationException(ex.Message);
            }
        }
        private void mnuClose_Click(object sender , EventArgs e) {
            Close();
        }
        private void mnuShowAll_Click(object sender , EventArgs e) {
            // Shared by the menu item and lnkCheckOn. Setting Checked in code does not raise
            // Click, so the menu updates need no guard; the check boxes do raise CheckedChanged,
            // hence the flag. Code labels and the slab item are left as they are.
            mnuShowBaseLine.Checked = true;
            mnuShowColumn.Checked = true;
            mnuShowBeam.Checked = true;
            mnuShowWall.Checked = true;
            mnuShowFooting.Checked = true;
            mnuShowPile.Checked = true;

            m_AvoidLayerStatusChanged = true;
            chkBaseLine.Checked = true;
            chkColumn.Checked = true;
            chkBeam.Checked = true;
            chkWall.Checked = true;
            chkFooting.Checked = true;
            chkPile.Checked = true;
            m_AvoidLayerStatusChanged = false;

            // One final call applies the new state once; the LinkLabel sender goes straight to
            // SetLayerStatus.
            LayerStatus_Changed(lnkCheckOn , EventArgs.Empty);
        }
        private void mnuHideAll_Click(object sender , EventArgs e) {
            // Mirror of mnuShowAll_Click, shared by the menu item and lnkCheckOff, with every flag
            // set to false.
            mnuShowBaseLine.Checked = false;
            mnuShowColumn.Checked = false;
            mnuShowBeam.Checked = false;
            mnuShowWall.Checked = false;
            mnuShowFooting.Checked = false;
            mnuShowPile.Checked = false;

            m_AvoidLayerStatusChanged = true;
            chkBaseLine.Checked = false;
            chkColumn.Checked = false;
            chkBeam.Checked = false;
            chkWall.Checked = false;
            chkFooting.Checked = false;
            chkPile.Checked = false;
            m_AvoidLayerStatusChanged = false;

            LayerStatus_Changed(lnkCheckOff , EventArgs.Empty);
        }
        private void mnuDistanceFromPtoP_Click(object sender , EventArgs e) {
            // Each measuring item only switches the panel mode; the panel collects the picks and
            // reports the value through FinishMeasuring, handled in dp_FinishMeasuring.
            dp.Mode = ModeEnum.DistanceMeasure;
        }
        private void mnuDistanceFromLtoL_Click(object sender , EventArgs e) {
            dp.Mode = ModeEnum.DistanceMeasureLL;
        }
        private void mnuAngle_Click(object sender , EventArgs e) {
            dp.Mode = ModeEnum.AngleMeasureLL;
        }
        private void mnuArea_Click(object sender , EventArgs e) {
            dp.Mode = ModeEnum.MeasureArea;
        }

        private void tm_Tick(object sender , EventArgs e) {
            // One-shot: started for 5000 ms by dp_FinishMeasuring, it clears the measurement
            // tooltip, drops balloon style and stops itself until the next result.
            tip.SetToolTip(dp , string.Empty);
            tip.IsBalloon = false;
            tm.Stop();
        }
        private void dp_Paint(object sender , PaintEventArgs e) {
            try {
                // Rebar is drawn straight onto the paint Graphics on each paint rather than added
                // as drawing objects, so it vanishes when chkDrawRebar is unticked and follows
                // zoom and pan. Later kinds paint over earlier ones where they overlap, and each
                // helper also checks its own layer box.
                if (chkDrawRebar.Checked == false) {
                    return;
                }
                DrawFootingBar(e.Graphics);
                DrawWallBar(e.Graphics);
                DrawBeamBar(e.Graphics);
                DrawColumnBar(e.Graphics);
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message , Application.ProductName , MessageBoxButtons.OK , MessageBoxIcon.Warning);
            }
        }
        private void dp_MouseMove(object sender , MouseEventArgs e) {
            // Items[1] is slCoordinate, by the order given to sts.Items.AddRange; it shows the
            // world coordinate under the pointer.
            this.sts.Items[1].Text = dp.GetWcsPointString(new Point(e.X , e.Y));
        }
        private void dp_MouseUp(object sender , MouseEventArgs e) {
            // A middle-button release cancels an area zoom: the flag, the collected points and the
            // rubber band are all cleared.
            if (e.Button == MouseButtons.Middle) {
                dp.AreaZoom = false;
                dp.ClearPointBuffer();
                dp.RectRubberBand.Erase();
            }
        }
        private void dp_FinishMeasuring(object sender , FinishMeasuringEventArgs e) {
            try {
                // The tooltip shows as a balloon; after 5000 ms tm_Tick clears it again.
                tip.IsBalloon = true;
                tm.Interval = 5000;
                tm.Start();

                float result = e.Result;
                // Area arrives in square millimetres and is shown in square metres: 2,500,000
                // becomes 2.5.
                if (dp.Mode == ModeEnum.MeasureArea) {
                    result /= 1000000f; //[ｍｍ＾２]→[ｍ＾２]
                }
                // Whole numbers print without decimals: 2500.0 gives "2500", 12.3456 gives
                // "12.346".
                string format = "0.000";
                if (result - (int)result < 0.0001f) {
                    format = "0";
                }

                switch (dp.Mode) {
                    case ModeEnum.DistanceMeasureLL://LL
                        // A negative Result means no distance could be found, so the user is asked
                        // for two parallel lines instead.
                        if (e.Result >= 0) {//2線間の距離
                            tip.SetToolTip(dp , "2線間距離 = " + result.ToString(format) + " mm");
                        } else {//距離が求められない場合
                            tip.SetToolTip(dp , "平行な2線を選択して下さい。");
                        }
                        break;
                    case ModeEnum.DistanceMeasure://PP
                        tip.SetToolTip(dp , "2点間距離 = " + result.ToString(format) + " mm");
                        break;
                    case ModeEnum.AngleMeasureLL://LL
                        // The supplementary angle is shown in brackets: a result of 60 reads
                        // "60°(120°)", while 90 equals its supplement and reads just "90°".
                        float result2 = 180f - result;
                        if (result2 != e.Result) {
                            tip.SetToolTip(dp , "2線間角度 = " + result.ToString(format) + "°" + "(" + result2.ToString(format) + "°)");
                        } else {
                            tip.SetToolTip(dp , "2線間角度 = " + result.ToString(format) + "°");
                        }
                        break;
                    case ModeEnum.MeasureArea:
                        tip.SetToolTip(dp , "面積 = " + result.ToString(format) + " m2");
                        break;
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message , Application.ProductName , MessageBoxButtons.OK , MessageBoxIcon.Warning);
                return;
            }
        }
        private void dp_PolygonSelected(object sender , ObjectSelectedEventArgs e) {
            try {
                // Maps the clicked elevation polygon back to its plan object through the Tag and
                // opens the matching editor. e.Index is used both to read the polygon and to tell
                // the editor which polygon it belongs to.
                PolygonObject po = dp.Polygons[e.Index];
                if(po.Tag == string.Empty) {//下層からのデータ連携が無い場合は無視
                    dp.ClearSelectedPolygons(null);
                    return;
                }

                // Column tags come from DrawColumns: the second field holds po.X and po.Y of the
                // plan point, searched among plan points on the polygon's own layer.
                if(m_Layer == "Column") {
                    string[] layers = new string[] { po.Layer };
                    string[] s = po.Tag.Split('|');
                    string[] s2 = s[1].Split(',');
                    PointF p = new PointF(Convert.ToSingle(s2[0]) , Convert.ToSingle(s2[1]));
                    PointObject pt = m_Dp.Points.Search(layers , p) as PointObject;
                    if(pt != null) {
                        // Nothing changes unless the plan object was found; then the selection is
                        // reduced to this polygon.
                        dp.ClearSelectedPolygons(po);
                        // Editors of other kinds are closed first. The column editor is reused
                        // unless it was closed and disposed, and is placed at the top-right of dp
                        // like in the Resize handler.
                        CloseForms(m_FormColumn);
                        if(m_FormColumn == null || m_FormColumn.IsDisposed == true) {
                            m_FormColumn = new frmColumn(m_Rcd , m_Dp , m_FormDesigner);
                            m_FormColumn.FormElevation = this;
                            m_FormColumn.Owner = this;
                            m_FormColumn.Location = PointToScreen(new Point(dp.Left + dp.Width - m_FormColumn.Width , (dp.Top)));
                            m_FormColumn.HideUpdateButton = false;
                        }
                        // Index and Object are set on every selection, so a reused editor shows
                        // the newly clicked column.
                        m_FormColumn.Index = e.Index;
                        m_FormColumn.Object = pt;
                        m_FormColumn.Show();
                    }
                } else if(m_Layer == "Beam") {
                    // Beam tags carry three fields: the layer suffix, then the Sx,Sy and Ex,Ey
                    // pairs DrawBeams wrote. Both pairs must match for SearchByStartEnd to find
                    // the plan line.
                    string[] layers = new string[] { po.Layer };
                    string[] s = po.Tag.Split('|');
                    string[] s2 = s[1].Split(',');
                    string[] s3 = s[2].Split(',');
                    PointF st = new PointF(Convert.ToSingle(s2[0]) , Convert.ToSingle(s2[1]));
                    PointF ed = new PointF(Convert.ToSingle(s3[0]) , Convert.ToSingle(s3[1]));
                    LineObject l = m_Dp.Lines.SearchByStartEnd(layers , st , ed) as LineObject;
                    if(l != null) {
                        dp.ClearSelectedPolygons(po);
                        CloseForms(m_FormBeam);
                        if(m_FormBeam == null || m_FormBeam.IsDisposed == true) {
                            m_FormBeam = new frmBeam(m_Rcd , m_Dp , m_FormDesigner);
                            m_FormBeam.FormElevation = this;
                            m_FormBeam.Owner = this;
                            m_FormBeam.Location = PointToScreen(new Point(dp.Left + dp.Width - m_FormBeam.Width , (dp.Top)));
                            m_FormBeam.HideUpdateButton = false;
                        }
                        m_FormBeam.Index = e.Index;
                        m_FormBeam.Object = l;
                        m_FormBeam.Show();
                    }
                } else if(m_Layer == "Wall") {
                    // Same flow as beams, using the tag DrawWalls wrote and opening or reusing the
                    // wall editor.
                    string[] layers = new string[] { po.Layer };
                    string[] s = po.Tag.Split('|');
                    string[] s2 = s[1].Split(',');
                    string[] s3 = s[2].Split(',');
                    PointF st = new PointF(Convert.ToSingle(s2[0]) , Convert.ToSingle(s2[1]));
                    PointF ed = new PointF(Convert.ToSingle(s3[0]) , Convert.ToSingle(s3[1]));
                    LineObject l = m_Dp.Lines.SearchByStartEnd(layers , st , ed) as LineObject;
                    if(l != null) {
                        dp.ClearSelectedPolygons(po);
                        CloseForms(m_FormWall);
                        if(m_FormWall == null || m_FormWall.IsDisposed == true) {
                            m_FormWall = new frmWall(m_Rcd , m_Dp , m_FormDesigner);
                            m_FormWall.FormElevation = this;
                            m_FormWall.Owner = this;
                            m_FormWall.Location = PointToScreen(new Point(dp.Left + dp.Width - m_FormWall.Width , (dp.Top)));
                            m_FormWall.HideUpdateButton = false;
                        }
                        m_FormWall.Index = e.Index;
                        m_FormWall.Object = l;
                        m_FormWall.Show();
                    }
                } else if(m_Layer == "Footing") {
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message , Application.ProductName , MessageBoxButtons.OK , MessageBoxIcon.Warning);
            }
        }

        private void AddHandler() {
            // All events are wired here, after the first draw in Load, so setting
            // cboBaseLine.SelectedIndex there raises nothing. Check boxes and their menu items
            // share LayerStatus_Changed, and the two links reuse the Show all and Hide all
            // handlers.
            cboBaseLine.MouseEnter += Control_MouseEnter;
            chkDrawRebar.MouseEnter += Control_MouseEnter;
            rdoFront.MouseEnter += Control_MouseEnter;
            rdoBack.MouseEnter += Control_MouseEnter;

            rdoBaseLine.MouseEnter += Control_MouseEnter;
            rdoColumn.MouseEnter += Control_MouseEnter;
            rdoBeam.MouseEnter += Control_MouseEnter;
            rdoWall.MouseEnter += Control_MouseEnter;
            rdoFooting.MouseEnter += Control_MouseEnter;
            rdoPile.MouseEnter += Control_MouseEnter;
            chkBaseLine.MouseEnter += Control_MouseEnter;
            chkColumn.MouseEnter += Control_MouseEnter;
            chkBeam.MouseEnter += Control_MouseEnter;
            chkWall.MouseEnter += Control_MouseEnter;
            chkFooting.MouseEnter += Control_MouseEnter;
            chkPile.MouseEnter += Control_MouseEnter;
            chkCode.MouseEnter += Control_MouseEnter;

            lnkCheckOn.MouseEnter += Control_MouseEnter;
            lnkCheckOff.MouseEnter += Control_MouseEnter;

            cboBaseLine.MouseLeave += Control_MouseLeave;
            chkDrawRebar.MouseLeave += Control_MouseLeave;
            rdoFront.MouseLeave += Control_MouseLeave;
            rdoBack.MouseLeave += Control_MouseLeave;

            rdoBaseLine.MouseLeave += Control_MouseLeave;
            rdoColumn.MouseLeave += Control_MouseLeave;
            rdoBeam.MouseLeave += Control_MouseLeave;
            rdoWall.MouseLeave += Control_MouseLeave;
            rdoFooting.MouseLeave += Control_MouseLeave;
            rdoPile.MouseLeave += Control_MouseLeave;
            chkBaseLine.MouseLeave += Control_MouseLeave;
            chkColumn.MouseLeave += Control_MouseLeave;
            chkBeam.MouseLeave += Control_MouseLeave;
            chkWall.MouseLeave += Control_MouseLeave;
            chkFooting.MouseLeave += Control_MouseLeave;
            chkPile.MouseLeave += Control_MouseLeave;
            chkCode.MouseLeave += Control_MouseLeave;

            lnkCheckOn.MouseLeave += Control_MouseLeave;
            lnkCheckOff.MouseLeave += Control_MouseLeave;

            // Only these four edit buttons change the click mode.
            rdoColumn.CheckedChanged += Mode_Changed;
            rdoBeam.CheckedChanged += Mode_Changed;
            rdoWall.CheckedChanged += Mode_Changed;
            rdoFooting.CheckedChanged += Mode_Changed;

            chkDrawRebar.CheckedChanged += chkDrawRebar_CheckedChanged;
            rdoFront.CheckedChanged += rdoFrontBack_CheckedChanged;
            rdoBack.CheckedChanged += rdoFrontBack_CheckedChanged;

            this.mnuShowBaseLine.Click += LayerStatus_Changed;
            this.chkBaseLine.CheckedChanged += LayerStatus_Changed;
            this.mnuShowColumn.Click += LayerStatus_Changed;
            this.chkColumn.CheckedChanged += LayerStatus_Changed;
            this.mnuShowBeam.Click += LayerStatus_Changed;
            this.chkBeam.CheckedChanged += LayerStatus_Changed;
            this.mnuShowWall.Click += LayerStatus_Changed;
            this.chkWall.CheckedChanged += LayerStatus_Changed;
            this.mnuShowFooting.Click += LayerStatus_Changed;
            this.chkFooting.CheckedChanged += LayerStatus_Changed;
            this.mnuShowCode.Click += LayerStatus_Changed;
            this.chkCode.CheckedChanged += LayerStatus_Changed;

            cboBaseLine.SelectedIndexChanged += cboBaseLine_SelectedIndexChanged;
            mnuPrint.Click += mnuPrint_Click;
            mnuClose.Click += mnuClose_Click;
            mnuShowAll.Click += mnuShowAll_Click;
            this.lnkCheckOn.Click += mnuShowAll_Click;
            mnuHideAll.Click += mnuHideAll_Click;
            lnkCheckOff.Click += mnuHideAll_Click;

            mnuDistanceFromPtoP.Click += mnuDistanceFromPtoP_Click;
            mnuDistanceFromLtoL.Click += mnuDistanceFromLtoL_Click;
            mnuAngle.Click += mnuAngle_Click;
            mnuArea.Click += mnuArea_Click;

            // Wheel events go to the form, whose handler zooms dp at the pointer.
            this.MouseWheel += frmElevation_MouseWheel;

            tm.Tick += tm_Tick;

            pd.PrintPage += pd_PrintPage;

            // Panel events: coordinate display, area-zoom cancel, measurement results, member
            // selection and rebar painting.
            dp.MouseMove += dp_MouseMove;
            dp.MouseUp += dp_MouseUp;
            dp.FinishMeasuring += dp_FinishMeasuring;
            dp.PolygonSelected += dp_PolygonSelected;
            dp.Paint += dp_Paint;
        }
        private void SetScale() {
            try {
                //X,Y
                List<PointF> ps = new List<PointF>();
                // Gathers every plan X/Y coordinate and every level of floors, columns, beams,
                // walls, slabs and footings, then sizes the grid and margins of dp so the
                // elevation fits. It runs once from the constructor, and DrawBaseLines relies on
                // the extents it leaves behind.
                List<float> zs = new List<float>();
                // Every floor level is included so the floor lines always fall within the vertical
                // range.
                for (int i = 0; i < m_Rcd.FloorList.Count; i++) {
                    Floor fl = m_Rcd.FloorList[i];
                    float lv = m_Rcd.GetFloorLevel(fl.Name);
                    zs.Add(lv);
                }

                for (int i = 0; i < m_Dp.Points.Count; i++) {
                    // Only plan points on layers containing "Column_" count. Each is turned into a
                    // polygon so its corners, not just its placement point, widen the X/Y extents.
                    if (m_Dp.Points[i].Layer.IndexOf("Column_") == -1) {//柱を取得
                        continue;
                    }
                    PointObject pt = m_Dp.Points[i];
                    PolygonObject po = pt.ToPolygonObject();
                    ps.AddRange(po.Points);

                    // An "EZ" entry is expected whenever "SZ" is present; a missing one reads as 0.
                    if(pt.Info.ContainsKey("SZ") == true) {
                        float sz = Convert.ToSingle(pt.Info["SZ"]);
                        float ez = Convert.ToSingle(pt.Info["EZ"]);
                        zs.Add(sz);
                        zs.Add(ez);
                    }
                }

                for(int i = 0; i < m_Dp.Lines.Count; i++) {
                    if(m_Dp.Lines[i].Layer.IndexOf("Beam_") != -1) {
                        LineObject l = m_Dp.Lines[i];
                        PolygonObject po = l.ToPolygonObject(0f);
                        ps.AddRange(po.Points);

                        // A beam adds its SZ and EZ levels, and when Size reads like "300x600" the
                        // second number is subtracted to add the lowered levels too: SZ 3500 adds
                        // 3500 and 2900.
                        if(l.Info.ContainsKey("SZ") == true) {
                            float sz = Convert.ToSingle(l.Info["SZ"]);
                            float ez = Convert.ToSingle(l.Info["EZ"]);

                            zs.Add(sz);
                            zs.Add(ez);

                            float hei = 0f;
                            if(l.Info.ContainsKey("Size") == true) {
                                string[] s = l.Info["Size"].ToString().Split('x');
                                hei = Convert.ToSingle(s[1]);
                                sz -= hei;
                                ez -= hei;
                                zs.Add(sz);
                                zs.Add(ez);
                            }
                        }
                    } else if(m_Dp.Lines[i].Layer.IndexOf("Wall_") != -1) {
                        LineObject l = m_Dp.Lines[i];
                        PolygonObject po = l.ToPolygonObject(0f);
                        if(po != null) {
                            ps.AddRange(po.Points);
                        }
                        // Walls add the four corner levels Z0 to Z3 that DrawWalls later uses for
                        // their outline.
                        if(l.Info.ContainsKey("Z0") == true) {
                            float z0 = Convert.ToSingle(l.Info["Z0"]);
                            float z1 = Convert.ToSingle(l.Info["Z1"]);
                            float z2 = Convert.ToSingle(l.Info["Z2"]);
                            float z3 = Convert.ToSingle(l.Info["Z3"]);

                            zs.Add(z0);
                            zs.Add(z1);
                            zs.Add(z2);
                            zs.Add(z3);
                        }
                    }
                }

                for (int i = 0; i < m_Dp.Polygons.Count; i++) {
                    if(m_Dp.Polygons[i].Layer.IndexOf("Slab_") != -1) {
                        PolygonObject po = m_Dp.Polygons[i];
                        ps.AddRange(po.Points);
                        // Slabs add their level and the level lowered by thickness t, which is 0
                        // when missing; footings add only their BottomLevel.
                        if(po.Info.ContainsKey("Level") == true) {
                            float lv = Convert.ToSingle(po.Info["Level"]);
                            float t = 0f;
                            if(po.Info.ContainsKey("t") == true) {
                                t = Convert.ToSingle(po.Info["t"]);
                            }
                            zs.Add(lv);
                            zs.Add(lv - t);
                        }
                    } else if(m_Dp.Polygons[i].Layer.IndexOf("Footing_") != -1) {
                        PolygonObject po = m_Dp.Polygons[i];
                        ps.AddRange(po.Points);
                        if(po.Info.ContainsKey("BottomLevel") == true) {
                            float bLv = Convert.ToSingle(po.Info["BottomLevel"]);
                            zs.Add(bLv);
                        }
                    }
                }

                // Plain minimum/maximum scan over all collected points and levels.
                for (int i = 0; i < ps.Count; i++) {
                    PointF pt = ps[i];

                    if (pt.X < m_XMin) {
                        m_XMin = pt.X;
                    }
                    if (pt.X > m_XMax) {
                        m_XMax = pt.X;
                    }
                    if (pt.Y < m_YMin) {
                        m_YMin = pt.Y;
                    }
                    if (pt.Y > m_YMax) {
                        m_YMax = pt.Y;
                    }
                }
                for (int i = 0; i < zs.Count; i++) {
                    float z = zs[i];
                    if (z < m_ZMin) {
                        m_ZMin = z;
                    }
                    if (z > m_ZMax) {
                        m_ZMax = z;
                    }
                }
                // Horizontal range uses the larger of the X and Y spans, since the elevation may
                // run along either plan axis, plus five spare cells: an X span of 12000 with
                // XPitch 1000 gives XGrid 17.
                float delta = m_XMax - m_XMin;
                if ((m_YMax - m_YMin) > (m_XMax - m_XMin)) {
                    delta = m_YMax - m_YMin;
                }
                dp.XGrid = (int)(delta / dp.XPitch) + 5;

                // Vertical grid from the Z span: levels −2000 to 10000 with YPitch 1000 give YGrid
                // 17.
                float deltaZ = m_ZMax - m_ZMin;
                dp.YGrid = (int)(deltaZ / dp.YPitch) + 5;
                // Left margin puts the smaller of m_XMin and m_YMin one eighth of the panel's
                // world width from the left: width 40000 and minimum −500 give ConvertToUcs(5500).
                // Bottom margin leaves 3000 below m_ZMin, so m_ZMin −2000 gives
                // ConvertToUcs(5000).
                SizeF size = dp.ConvertToWcs(dp.Size);
                if (m_XMin < m_YMin) {
                    dp.LeftMargin = dp.ConvertToUcs((size.Width / 8f) - m_XMin);
                } else {
                    dp.LeftMargin = dp.ConvertToUcs((size.Width / 8f) - m_YMin);
                }
                dp.BottomMargin = dp.ConvertToUcs(3000f - m_ZMin);
            }
            catch (Exception ex) {
                throw new ApplicationException(ex.Message + "(" + this.Name + ".SetScale)");
            }
        }
        /// <summary>
        /// 通り芯をセット
        /// </summary>
        private void SetComboList() {
            try {
                // Fills the list from the plan: horizontals sorted with CompareY true, then
                // verticals with CompareY false, then inclined lines with the comparer left at
                // false. Only names are stored, so cboBaseLine.Text is looked up again by name
                // wherever a line is needed.
                List<string> lst = new List<string>();
                LineSortComparer comp = new LineSortComparer();
                List<LineObject> ls = m_Dp.BaseLines.GetHorizontals(true);
                comp.CompareY = true;
                ls.Sort(comp);
                for (int i = 0; i < ls.Count; i++) {
                    lst.Add(ls[i].Name);
                }

                ls = m_Dp.BaseLines.GetVerticals(true);
                comp.CompareY = false;
                ls.Sort(comp);
                for (int i = 0; i < ls.Count; i++) {
                    lst.Add(ls[i].Name);
                }

                ls = m_Dp.BaseLines.GetInclines(true);
                ls.Sort(comp);
                for (int i = 0; i < ls.Count; i++) {
                    lst.Add(ls[i].Name);
                }
                cboBaseLine.Items.AddRange(lst.ToArray());
            }
            catch (Exception ex) {
                throw new ApplicationException(ex.Message + "(" + this.Name + ".SetComboLst)");
            }
        }
        private void DrawLegend() {
            // Builds the rebar colour key once in dpLegend: eleven filled 300×40 swatches at x
            // 400, one Rcd colour per bar size, each labelled 350 units to its left and 30 up.
            // Rows start at y 1200 and step down 100, so the last row, "高強", sits at y 200.
            float y = 1200f;
            float t = 100f;

            bool fill = true;
            PointF p = new PointF(400f , y);
            PointShapeEnum sp = PointShapeEnum.Square;
            SizeF size = new SizeF(300f , 40f);
            Color c = Rcd.D10Color;
            float w = 1f;
            DashStyle s = DashStyle.Solid;
            PointObject pt = new PointObject(p , string.Empty , sp , size , c , w , s);
            pt.IsFill = fill;
            dpLegend.Points.Add(pt);
            string name = "D10";
            Font f = new Font("ＭＳ ゴシック" , 9f);
            PointF p2 = new PointF(p.X - 350f , y + 30f);
            StringObject so = new StringObject(name , p2 , 0f , f , Color.Black);
            dpLegend.Strings.Add(so);
            y -= t;
            fill = true;
            p = new PointF(400f , y);
            sp = PointShapeEnum.Square;
            size = new SizeF(300f , 40f);
            c = Rcd.D13Color;
            w = 1f;
            s = DashStyle.Solid;
            pt = new PointObject(p , string.Empty , sp , size , c , w , s);
            pt.IsFill = fill;
            dpLegend.Points.Add(pt);
            name = "D13";
            f = new Font("ＭＳ ゴシック" , 9f);
            p2 = new PointF(p.X - 350f , y + 30f);
            so = new StringObject(name , p2 , 0f , f , Color.Black);
            dpLegend.Strings.Add(so);
            y -= t;
            fill = true;
            p = new PointF(400f , y);
            sp = PointShapeEnum.Square;
            size = new SizeF(300f , 40f);
            c = Rcd.D16Color;
            w = 1f;
            s = DashStyle.Solid;
            pt = new PointObject(p , string.Empty , sp , size , c , w , s);
            pt.IsFill = fill;
            dpLegend.Points.Add(pt);
            name = "D16";
            f = new Font("ＭＳ ゴシック" , 9f);
            p2 = new PointF(p.X - 350f , y + 30f);
            so = new StringObject(name , p2 , 0f , f , Color.Black);
            dpLegend.Strings.Add(so);
            y -= t;
            fill = true;
            p = new PointF(400f , y);
            sp = PointShapeEnum.Square;
            size = new SizeF(300f , 40f);
            c = Rcd.D19Color;
            w = 1f;
            s = DashStyle.Solid;
            pt = new PointObject(p , string.Empty , sp , size , c , w , s);
            pt.IsFill = fill;
            dpLegend.Points.Add(pt);
            name = "D19";
            f = new Font("ＭＳ ゴシック" , 9f);
            p2 = new PointF(p.X - 350f , y + 30f);
            so = new StringObject(name , p2 , 0f , f , Color.Black);
            dpLegend.Strings.Add(so);
            y -= t;
            fill = true;
            p = new PointF(400f , y);
            sp = PointShapeEnum.Square;
            size = new SizeF(300f , 40f);
            c = Rcd.D22Color;
            w = 1f;
            s = DashStyle.Solid;
            pt = new PointObject(p , string.Empty , sp , size , c , w , s);
            pt.IsFill = fill;
            dpLegend.Points.Add(pt);
            name = "D22";
            f = new Font("ＭＳ ゴシック" , 9f);
            p2 = new PointF(p.X - 350f , y + 30f);
            so = new StringObject(name , p2 , 0f , f , Color.Black);
            dpLegend.Strings.Add(so);
            y -= t;
            fill = true;
            p = new PointF(400f , y);
            sp = PointShapeEnum.Square;
            size = new SizeF(300f , 40f);
            c = Rcd.D25Color;
            w = 1f;
            s = DashStyle.Solid;
            pt = new PointObject(p , string.Empty , sp , size , c , w , s);
            pt.IsFill = fill;
            dpLegend.Points.Add(pt);
            name = "D25";
            f = new Font("ＭＳ ゴシック" , 9f);
            p2 = new PointF(p.X - 350f , y + 30f);
            so = new StringObject(name , p2 , 0f , f , Color.Black);
            dpLegend.Strings.Add(so);
            y -= t;
            fill = true;
            p = new PointF(400f , y);
            sp = PointShapeEnum.Square;
            size = new SizeF(300f , 40f);
            c = Rcd.D29Color;
            w = 1f;
            s = DashStyle.Solid;
            pt = new PointObject(p , string.Empty , sp , size , c , w , s);
            pt.IsFill = fill;
            dpLegend.Points.Add(pt);
            name = "D29";
            f = new Font("ＭＳ ゴシック" , 9f);
            p2 = new PointF(p.X - 350f , y + 30f);
            so = new StringObject(name , p2 , 0f , f , Color.Black);
            dpLegend.Strings.Add(so);
            y -= t;
            fill = true;
            p = new PointF(400f , y);
            sp = PointShapeEnum.Square;
            size = new SizeF(300f , 40f);
            c = Rcd.D32Color;
            w = 1f;
            s = DashStyle.Solid;
            pt = new PointObject(p , string.Empty , sp , size , c , w , s);
            pt.IsFill = fill;
            dpLegend.Points.Add(pt);
            name = "D32";
            f = new Font("ＭＳ ゴシック" , 9f);
            p2 = new PointF(p.X - 350f , y + 30f);
            so = new StringObject(name , p2 , 0f , f , Color.Black);
            dpLegend.Strings.Add(so);
            y -= t;
            fill = true;
            p = new PointF(400f , y);
            sp = PointShapeEnum.Square;
            size = new SizeF(300f , 40f);
            c = Rcd.D35Color;
            w = 1f;
            s = DashStyle.Solid;
            pt = new PointObject(p , string.Empty , sp , size , c , w , s);
            pt.IsFill = fill;
            dpLegend.Points.Add(pt);
            name = "D35";
            f = new Font("ＭＳ ゴシック" , 9f);
            p2 = new PointF(p.X - 350f , y + 30f);
            so = new StringObject(name , p2 , 0f , f , Color.Black);
            dpLegend.Strings.Add(so);
            y -= t;
            fill = true;
            p = new PointF(400f , y);
            sp = PointShapeEnum.Square;
            size = new SizeF(300f , 40f);
            c = Rcd.D38Color;
            w = 1f;
            s = DashStyle.Solid;
            pt = new PointObject(p , string.Empty , sp , size , c , w , s);
            pt.IsFill = fill;
            dpLegend.Points.Add(pt);
            name = "D38≧";
            f = new Font("ＭＳ ゴシック" , 9f);
            p2 = new PointF(p.X - 350f , y + 30f);
            so = new StringObject(name , p2 , 0f , f , Color.Black);
            dpLegend.Strings.Add(so);
            y -= t;
            fill = true;
            p = new PointF(400f , y);
            sp = PointShapeEnum.Square;
            size = new SizeF(300f , 40f);
            c = Rcd.HighStrengthColor;
            w = 1f;
            s = DashStyle.Solid;
            pt = new PointObject(p , string.Empty , sp , size , c , w , s);
            pt.IsFill = fill;
            dpLegend.Points.Add(pt);
            name = "高強";
            f = new Font("ＭＳ ゴシック" , 9f);
            p2 = new PointF(p.X - 350f , y + 30f);
            so = new StringObject(name , p2 , 0f , f , Color.Black);
            dpLegend.Strings.Add(so);
        }
        public void Draw() {
            // Full rebuild for the selected grid line. ClearAll empties dp first; codes come last
            // because DrawCode labels the polygons the calls before it added. SetLayerStatus runs
            // in finally, so visibility matches the boxes even after a failure.
            try {
                dp.ClearAll(false);

                DrawBaseLines();
                DrawColumns();
                DrawBeams();
                DrawWalls();
                DrawFootings();

                if (chkCode.Checked == true) {
                    DrawCode();
                }
            }
            catch (Exception ex) {
                throw new ApplicationException(ex.Message + "(" + this.Name + ".Draw)");
            }
            finally {
                SetLayerStatus();
            }
        }
        private void DrawBaseLines() {
            // Graphics is only used for MeasureString; the finally block disposes it, the early
            // return included.
            Graphics g = dp.CreateGraphics();

            try {
                if (cboBaseLine.SelectedIndex == -1) {
                    return;
                }

                // Only base lines, dimensions and "BaseLine" strings are cleared, so the Resize
                // handler can call this without touching member polygons or their labels.
                dp.BaseLines.Clear();
                dp.Dimensions.Clear();
                dp.Strings.Clear(new string[] { "BaseLine" });

                Color c = Color.SkyBlue;
                float w = 1f;
                DashStyle s = DashStyle.DashDot;
                string layerName = LayerEnum.BaseLine.ToString();

                List<float> bpsX = new List<float>();
                LineObject line = m_Dp.BaseLines.SearchByName(cboBaseLine.Text);
                if(line != null) {
                    // Each grid line crossing the selected one is drawn vertically: a horizontal
                    // one at its Sy, any other at its Sx, from m_ZMin − 1500 to m_ZMax + 1500.
                    // Positions are kept once each in bpsX for the dimension row.
                    List<LineObject> ls = m_Dp.BaseLines.GetCrossed(line).ToList();
                    LineSortComparer comp = new LineSortComparer();
                    comp.CompareY = (line.IsHorizontal == false);
                    ls.Sort(comp); 
                    for(int i = 0;i < ls.Count;i++) {
                        LineObject l = ls[i];
                        PointF sp , ep;
                        if(l.IsHorizontal == true) {
                            sp = new PointF(l.Sy , m_ZMin - 1500f);
                            ep = new PointF(l.Sy , m_ZMax + 1500f);
                            if(bpsX.Contains(l.Sy) == false) {
                                bpsX.Add(l.Sy);
                            }
                        } else {
                            sp = new PointF(l.Sx , m_ZMin - 1500f);
                            ep = new PointF(l.Sx , m_ZMax + 1500f);
                            if(bpsX.Contains(l.Sx) == false) {
                                bpsX.Add(l.Sx);
                            }
                        }
                        LineObject li = new LineObject(sp , ep , l.Name , c , w , s , layerName);
                        dp.BaseLines.Add(li);
                    }
                } 

                //FL
                List<float> bpsZ = new List<float>();
                // The floor lines start at spX, set from the width of twelve characters: if that
                // string measures 6000 world units, floor lines start at −8400 so the level labels
                // fit left of the structure.
                Font f = new Font("ＭＳ ゴシック" , 9f);
                string text = "XXXXXXXXXXXX";
                SizeF sizeF = g.MeasureString(text , f);
                Size size = new Size((int)sizeF.Width , (int)sizeF.Height);
                sizeF = dp.ConvertToWcs(size);
                float min = m_XMin;
                if (m_YMin < m_XMin) {
                    min = m_YMin;
                }
                float max = m_XMax;
                if (m_YMax > m_XMax) {
                    max = m_YMax;
                }
                float spX = -1.4f * (sizeF.Width);
                for (int i = 0; i < m_Rcd.FloorList.Count; i++) {
                    Floor fl = m_Rcd.FloorList[i];
                    float lv = m_Rcd.GetFloorLevel(fl.Name);
                    PointF sp = new PointF(spX , lv);
                    PointF ep = new PointF(max + 1000f , lv);
                    LineObject li = new LineObject(sp , ep , string.Empty , c , w , s , layerName);
                    dp.BaseLines.Add(li);
                    string t = lv.ToString();
                    if (lv > 0f) {
                        t = "+" + lv.ToString();
                    }
                    // The label reads "▽", the floor name and the level in brackets, and is raised
                    // by one text height so it sits above its line.
                    text = "▽" + fl.Name + "(" + lv.ToString() + ")";
                    sizeF = g.MeasureString(text , f);
                    size = new Size((int)sizeF.Width , (int)sizeF.Height);
                    sizeF = dp.ConvertToWcs(size);
                    PointF pt = new PointF(sp.X , sp.Y + sizeF.Height);
                    StringObject so = new StringObject(text , pt , 0f , f , Color.Black , layerName);
                    dp.Strings.Add(so);
                    if (bpsZ.Contains(lv) == false) {
                        bpsZ.Add(lv);
                    }
                }

                // Dimension row at m_ZMin − 1200 between neighbouring sorted positions: 0, 6000
                // and 13000 give "6000" and "7000". With fewer than two positions no dimension is
                // added.
                bpsX.Sort();
                DimLayoutEnum dl = DimLayoutEnum.Top;
                DimTextLocationEnum loc = DimTextLocationEnum.UpperPos;
                for (int i = 0; i < (bpsX.Count - 1); i++) {
                    PointF p1 = new PointF(bpsX[i] , m_ZMin - 1200f);
                    PointF p2 = new PointF(bpsX[i + 1] , m_ZMin - 1200f);
                    text = (p2.X - p1.X).ToString();
                    DimensionObject d = new DimensionObject(p1 , p2 , text , dl , loc , 0f , 0f);
                    dp.Dimensions.Add(d);
                }
                // Level dimensions at x −1000 between distinct floor levels: 0, 3500 and 7000 give
                // "3500" twice.
                bpsZ.Sort();
                dl = DimLayoutEnum.Left;
                for (int i = 0; i < (bpsZ.Count - 1); i++) {
                    PointF p1 = new PointF(-1000f , bpsZ[i]);
                    PointF p2 = new PointF(-1000f , bpsZ[i + 1]);
                    text = (p2.Y - p1.Y).ToString();
                    DimensionObject d = new DimensionObject(p1 , p2 , text , dl , loc , 0f , 0f);
                    dp.Dimensions.Add(d);
                }
            }
            catch (Exception ex) {
                throw new ApplicationException(ex.Message);
            }
            finally {
                if (g != null) {
                    g.Dispose();
                }
            }
        }
        private void DrawColumns() {
            // Draws each column Rcd.GetColumns returns for the line as a rectangle from SZ to EZ,
            // centred on po.X with Size.Width for a horizontal line, else on po.Y with
            // Size.Height. X 6000, width 600, SZ 0, EZ 3500 give corners 5700–6300 by 0–3500.
            try {
                if (cboBaseLine.SelectedIndex == -1) {
                    return;
                }

                LineObject l = m_Dp.BaseLines.SearchByName(cboBaseLine.Text);
                if (l != null) {
                    Color c = Rcd.ColorColumn;
                    float w = 1f;
                    DashStyle ds = DashStyle.Solid;

                    List<PointObject> pos = m_Rcd.GetColumns(m_Dp , l);
                    for(int i = 0;i < pos.Count;i++) {
                        PointObject po = pos[i];

                        //レイヤ名及び柱名
                        string layer = po.Layer.Replace("Column_" , "");
                        // The polygon name is the layer suffix plus Code; DrawColumnCode prints it
                        // as the label.
                        string cName = po.Info["Code"].ToString();
                        string hyoki = layer + cName;

                        //z方向位置
                        float s = Convert.ToSingle(po.Info["SZ"]);
                        float e = Convert.ToSingle(po.Info["EZ"]);

                        //y方向位置
                        float x = po.X;
                        float d = po.Size.Width;
                        if(m_Direction != "水平") {
                            x = po.Y;
                            d = po.Size.Height;
                        }

                        PointF[] ps = new PointF[4];
                        ps[0] = new PointF(x - (d / 2) , s);
                        ps[1] = new PointF(x + (d / 2) , s);
                        ps[2] = new PointF(x + (d / 2) , e);
                        ps[3] = new PointF(x - (d / 2) , e);
                        PolygonObject o = new PolygonObject(ps , hyoki , c , w , ds , po.Layer);
                        // Tag "layer|X,Y", with the "Column_" prefix removed, is parsed by
                        // dp_PolygonSelected and DrawColumnBar; the three places must keep the
                        // same format.
                        o.Tag = layer + "|" + po.X.ToString() + "," + po.Y.ToString();
                        dp.Polygons.Add(o);
                    }
                }
            }
            catch (Exception ex) {
                throw new ApplicationException(ex.Message);
            }
        }
        private void DrawBeams() {
            // Two passes over Rcd.GetBeams. The first draws beams lying in the elevation as
            // rectangles between their Bottom and Top coordinates; the second draws beams that
            // meet the line as sections w1 wide, centred on Sx or Sy, with cross lines.
            try {
                if (cboBaseLine.SelectedIndex == -1) {
                    return;
                }

                LineObject l = m_Dp.BaseLines.SearchByName(cboBaseLine.Text);
                if (l != null) {
                    Color c = Rcd.ColorBeam;
                    float w = 1f;
                    DashStyle ds = DashStyle.Solid;

                    //自分の位置で接続している梁を取得
                    List<LineObject> ls = m_Rcd.GetBeams(m_Dp , l , false);
                    for(int i = 0;i < ls.Count;i++) {
                        LineObject o = ls[i];

                        string layer = o.Layer.Replace("Beam_" , "");
                        string hyoki = layer + o.Info["Code"].ToString();

                        // Size "300x600" gives w1 300 and w2 600; a beam with SZ 3500 then spans
                        // 2900 to 3500 in height.
                        string[] d = o.Info["Size"].ToString().Split('x');
                        float w1 = Convert.ToSingle(d[0]);
                        float w2 = Convert.ToSingle(d[1]);

                        //x方向位置
                        float x1 = o.Bottom.X;
                        float x2 = o.Top.X;
                        if(m_Direction != "水平") {
                            x1 = o.Bottom.Y;
                            x2 = o.Top.Y;
                        }

                        //z方向位置
                        float s = Convert.ToSingle(o.Info["SZ"]);
                        float e = Convert.ToSingle(o.Info["EZ"]);

                        PointF[] ps = new PointF[4];
                        ps[0] = new PointF(x1 , s);
                        ps[1] = new PointF(x1 , s - w2);
                        ps[2] = new PointF(x2 , s - w2);
                        ps[3] = new PointF(x2 , s);
                        PolygonObject obj = new PolygonObject(ps , hyoki , c , w , ds , o.Layer);
                        // Tag "layer|Sx,Sy|Ex,Ey" lets dp_PolygonSelected and DrawBeamBar find the
                        // plan line again.
                        obj.Tag = layer + "|" + o.Sx.ToString() + "," + o.Sy.ToString() + "|" + o.Ex.ToString() + "," + o.Ey.ToString();
                        dp.Polygons.Add(obj);
                    }

                    ls = m_Rcd.GetBeams(m_Dp , l , true);
                    for(int i = 0;i < ls.Count;i++) {
                        LineObject o = ls[i];

                        string layer = o.Layer.Replace("Beam_" , "");
                        string hyoki = layer + o.Info["Code"].ToString();

                        string[] d = o.Info["Size"].ToString().Split('x');
                        float w1 = Convert.ToSingle(d[0]);
                        float w2 = Convert.ToSingle(d[1]);

                        //x方向位置
                        float x1 = o.Sx - (w1 / 2);
                        float x2 = o.Sx + (w1 / 2);
                        if(m_Direction != "水平") {
                            x1 = o.Sy - (w1 / 2);
                            x2 = o.Sy + (w1 / 2);
                        }

                        //z方向位置
                        float s = Convert.ToSingle(o.Info["SZ"]);
                        float e = Convert.ToSingle(o.Info["EZ"]);

                        PointF[] ps = new PointF[4];
                        ps[0] = new PointF(x1 , s);
                        ps[1] = new PointF(x1 , s - w2);
                        ps[2] = new PointF(x2 , s - w2);
                        ps[3] = new PointF(x2 , s);
                        PolygonObject obj = new PolygonObject(ps , hyoki , c , w , ds , o.Layer);
                        // Section polygons get cross lines and no Tag; DrawBeamCode skips
                        // cross-lined polygons, so only beams lying in the elevation are labelled.
                        obj.ShowCrossLine = true;
                        obj.CrossStyle = ds;
                        obj.CrossColor = c;
                        obj.CrossWidth = w;
                        dp.Polygons.Add(obj);
                    }
                }
            }
            catch (Exception ex) {
                throw new ApplicationException(ex.Message);
            }
        }
        public void DrawWalls() {
            // Public and self-clearing: it removes existing wall polygons before drawing, so
            // calling it again does not leave duplicates. Walls come from Rcd.GetWalls for the
            // selected line, with 500 passed as its last argument.
            try {
                if (cboBaseLine.SelectedIndex == -1) {
                    return;
                }

                // Walks backwards so each Remove does not shift the indices still to be checked.
                for (int i = dp.Polygons.Count - 1; i >= 0; i--) {
                    if (dp.Polygons[i].Layer.IndexOf("Wall_") != -1) {
                        dp.Polygons.Remove(i);
                    }
                }

                LineObject l = m_Dp.BaseLines.SearchByName(cboBaseLine.Text);
                if(l != null) {
                    //自分の位置で接続している壁を取得
                    List<LineObject> ls = m_Rcd.GetWalls(m_Dp , l , 500f);
                    Color c = Rcd.ColorWall;
                    float w = 1f;
                    DashStyle ds = DashStyle.Solid;
                    for(int i = 0;i < ls.Count;i++) {
                        LineObject o = ls[i];

                        string layer = o.Layer.Replace("Wall_" , "");
                        string hyoki = o.Info["Code"].ToString();

                        //規準線の情報
                        float x = o.Bottom.X;
                        float y = o.Bottom.Y;
                        float z = Convert.ToSingle(o.Info["Z0"]);

                        float x1 = o.Top.X;
                        float y1 = o.Top.Y;
                        float z1 = Convert.ToSingle(o.Info["Z1"]);

                        float x2 = o.Top.X;
                        float y2 = o.Top.Y;
                        float z2 = Convert.ToSingle(o.Info["Z2"]);

                        float x3 = o.Bottom.X;
                        float y3 = o.Bottom.Y;
                        float z3 = Convert.ToSingle(o.Info["Z3"]);

                        if(m_Direction == "水平") {
                            PointF[] pt = new PointF[4];
                            pt[0] = new PointF(x , z);
                            pt[1] = new PointF(x1 , z1);
                            pt[2] = new PointF(x2 , z2);
                            pt[3] = new PointF(x3 , z3);
                            PolygonObject po = new PolygonObject(pt , hyoki , c , w , ds , o.Layer);
                            po.Tag = layer + "|" + o.Sx.ToString() + "," + o.Sy.ToString() + "|" + o.Ex.ToString() + "," + o.Ey.ToString();
                            dp.Polygons.Add(po);

                            //開口
                            for(int j = 0;j < o.Opens.Count;j++) {
                                OpenObject op = o.Opens[j];
                                string[] s = op.Tag.Split('|');
                                string[] s2 = s[1].Split(',');
                                float x4 = Convert.ToSingle(s2[0]);
                                float y4 = Convert.ToSingle(s2[1]);
                                float z4 = Convert.ToSingle(s2[2]);
                                float e4 = Convert.ToSingle(s2[3]);
                                PointF[] pf = new PointF[4];
                                pf[0] = new PointF(x + x4 , z + z4);
                                pf[1] = new PointF(x + x4 + y4 , z1 + z4);
                                pf[2] = new PointF(pf[1].X , pf[1].Y + e4);
                                pf[3] = new PointF(pf[0].X , z + z4 + e4);
                                po = new PolygonObject(pf , hyoki , c , w , ds , o.Layer);
                                po.ShowCrossLine = true;
                                po.CrossColor = c;
                                po.CrossStyle = DashStyle.Dash;
                                dp.Polygons.Add(po);
                            }
                        } else if(m_Direction == "垂直") {
                            PointF[] pt = new PointF[4];
                            pt[0] = new PointF(y , z);
                            pt[1] = new PointF(y1 , z1);
                            pt[2] = new PointF(y2 , z2);
                            pt[3] = new PointF(y3 , z3);
                            PolygonObject po = new PolygonObject(pt , hyoki , c , w , ds , o.Layer);
                            po.Tag = layer + "|" + o.Sx.ToString() + "," + o.Sy.ToString() + "|" + o.Ex.ToString() + "," + o.Ey.ToString();
                            dp.Polygons.Add(po);
                            //開口
                            for(int j = 0;j < o.Opens.Count;j++) {
                                OpenObject op = o.Opens[j];
                                string[] s = op.Tag.Split('|');
                                string[] s2 = s[1].Split(',');
                                float x4 = Convert.ToSingle(s2[0]);
                                float y4 = Convert.ToSingle(s2[1]);
                                float z4 = Convert.ToSingle(s2[2]);
                                float e4 = Convert.ToSingle(s2[3]);
                                PointF[] pf = new PointF[4];
                                // Same opening layout as above, measured from the wall's Bottom Y
                                // for a vertical grid line.
                                pf[0] = new PointF(y + x4 , z + z4);
                                pf[1] = new PointF(y + x4 + y4 , z1 + z4);
                                pf[2] = new PointF(pf[1].X , pf[1].Y + e4);
                                pf[3] = new PointF(pf[0].X , z + z4 + e4);
                                po = new PolygonObject(pf , hyoki , c , w , ds , o.Layer);
                                po.ShowCrossLine = true;
                                po.CrossColor = c;
                                po.CrossStyle = DashStyle.Dash;
                                dp.Polygons.Add(po);
                            }
                        }
                    }
                }
            }
            catch (Exception ex) {
                throw new ApplicationException(ex.Message);
            }
        }
        private void DrawFootings() {
            try {
                if (cboBaseLine.SelectedIndex == -1) {
                    return;
                }

                LineObject l = m_Dp.BaseLines.SearchByName(cboBaseLine.Text);
                if(l != null) {
                    // Outlines each footing from Rcd.GetFootings that has a section, at Gx (Gy
                    // when the line is not horizontal) and BottomLevel. A shape not listed below
                    // leaves ps null and is skipped.
                    bool h = (m_Direction == "水平");
                    Color c = Rcd.ColorFooting;
                    float w = 1f;
                    DashStyle ds = DashStyle.Solid;

                    //自分の位置で接続している基礎を取得
                    List<PolygonObject> po = m_Rcd.GetFootings(m_Dp , l);
                    for(int i = 0;i < po.Count;i++) {
                        PolygonObject p = po[i];

                        SecFooting sec = m_Rcd.GetSecFooting(p);
                        if(sec == null) {
                            continue;
                        }

                        //情報
                        string FName = p.Info["Code"].ToString();
                        float bLevel = Convert.ToSingle(p.Info["BottomLevel"]);
                        float angle = Convert.ToSingle(p.Info["Rotate"]);

                        //表示面
                        PointF gc = new PointF(p.Gx , bLevel);
                        if(h == false) {
                            gc = new PointF(p.Gy , bLevel);
                        }
                        PointF[] ps = null;
                        if (sec.Shape == "矩形") {
                            float dx = sec.Size.Dx;
                            float dy = sec.Size.Dy;
                            float di = sec.Size.Depth;
                            // Rotation strictly between 45 and 135 or between 225 and 315 swaps
                            // the two sizes passed on: Rotate 90 passes dy first, while exactly 45
                            // or 135 do not swap.
                            if ((45f < angle && angle < 135f) || (225f < angle && angle < 315f)) {
                                ps = SecFooting.GetRectPoints(gc , dy , dx , di , h);
                            } else {
                                ps = SecFooting.GetRectPoints(gc , dx , dy , di , h);
                            }
                        } else if (sec.Shape == "矩形(ﾃｰﾊﾟｰ)") {
                            float dx = sec.Size.Dx;
                            float dy = sec.Size.Dy;
                            float tx = sec.Size.Tx;
                            float ty = sec.Size.Ty;
                            float h1 = sec.Size.H1;
                            float h2 = sec.Size.H2;
                            if ((45f < angle && angle < 135f) || (225f < angle && angle < 315f)) {
                                ps = SecFooting.GetTaperedRectPoints(gc , dy , dx , ty , tx , h1 , h2 , h);
                            } else {
                                ps = SecFooting.GetTaperedRectPoints(gc , dx , dy , tx , ty , h1 , h2 , h);
                            }
                        } else if (sec.Shape == "直角三角形") {
                            float dx = sec.Size.Dx;
                            float dy = sec.Size.Dy;
                            float di = sec.Size.Depth;
                            if ((45f < angle && angle < 135f) || (225f < angle && angle < 315f)) {
                                ps = SecFooting.GetTrianglePoints(gc , dy , dx , di , h);
                            } else {
                                ps = SecFooting.GetTrianglePoints(gc , dx , dy , di , h);
                            }
                        } else if (sec.Shape == "正三角形") {
                            float dB = sec.Size.Dbase;
                            float cf = sec.Size.Chamfer;
                            float d = sec.Size.Depth;
                            // The equilateral triangle is drawn the same way at any rotation.
                            ps = SecFooting.GetEquiTrianglePoints(gc , dB , cf , d , h);
                        } else if (sec.Shape == "八角形") {
                            float dx = sec.Size.Dx;
                            float dy = sec.Size.Dy;
                            float di = sec.Size.Depth;
                            if ((45f < angle && angle < 135f) || (225f < angle && angle < 315f)) {
                                ps = SecFooting.GetOctagonPoints(gc , dy , dx , di , h);
                            } else {
                                ps = SecFooting.GetOctagonPoints(gc , dx , dy , di , h);
                            }
                        }
                        if(ps != null) {
                            PolygonObject o = new PolygonObject(ps , FName , c , w , ds , p.Layer);
                            // Tag "Footing|Gx,Gy" is read back by DrawFootingBar to find the plan
                            // footing.
                            o.Tag = "Footing" + "|" + p.Gx.ToString() + "," + p.Gy.ToString();
                            dp.Polygons.Add(o);
                        }
                    }
                }
            }
            catch (Exception ex) {
                throw new ApplicationException(ex.Message);
            }
        }

        private void DrawColumnBar(Graphics g) {
            // For each column polygon with a two-field Tag, finds the plan point, its SecColumn
            // and the bars from GetElevationBars, and draws each group with DrawBar, the first
            // line's Width as radius.
            try {
                if(chkColumn.Checked == false) {
                    return;
                }

                Pen p = new Pen(Color.Black);
                SolidBrush brush = new SolidBrush(Color.Black);

                for(int i = 0;i < dp.Polygons.Count;i++) {
                    if(dp.Polygons[i].Layer.IndexOf("Column_") == -1) {
                        continue;
                    }
                    PolygonObject po = dp.Polygons[i];
                    string[] s = po.Tag.Split('|');

                    if(s.Length == 2) {//Column
                        string[] layers = new string[] { "Column_" + s[0] };
                        string[] s2 = s[1].Split(',');
                        PointF p2 = new PointF(Convert.ToSingle(s2[0]) , Convert.ToSingle(s2[1]));
                        PointObject pt = m_Dp.Points.Search(layers , p2) as PointObject;
                        if(pt != null) {
                            SecColumn sec = m_Rcd.GetSecColumn(pt);
                            if(sec != null) {
                                float iEz = Convert.ToSingle(pt.Info["EZ"]);

                                // A joint column from GetColumnJointColumn gives a span jMn to jMx
                                // along the elevation axis; with none found both stay 0 and no bar
                                // is trimmed.
                                PointObject ptc = m_Rcd.GetColumnJointColumn(m_Dp , pt , false);
                                float jMn = 0f,jMx = 0f;
                                if(ptc != null) {
                                    if(m_Direction == "水平") {
                                        jMn = ptc.X - ptc.Size.Width / 2;
                                        jMx = ptc.X + ptc.Size.Width / 2;
                                    } else {
                                        jMn = ptc.Y - ptc.Size.Height / 2;
                                        jMx = ptc.Y + ptc.Size.Height / 2;
                                    }
                                }

                                List<LineObject[]> ls = sec.GetElevationBars(pt , m_Direction == "水平");
                                for (int l = 0; l < ls.Count; l++) {
                                    if(jMn != 0f || jMx != 0f) {
                                        for(int j = 0;j < ls[l].Length;j++) {
                                            LineObject lo = ls[l][j];
                                            // A bar whose Ex lies right of jMx, or a vertical bar
                                            // whose Ex lies left of jMn, has its end moved down to
                                            // iEz when its Ey is above it. Lines are changed in
                                            // place before drawing.
                                            if((lo.IsVertical == true && lo.Ex < jMn) || lo.Ex > jMx) {
                                                if(lo.Ey > iEz) {
                                                    lo.End = new PointF(lo.Ex , iEz);
                                                }
                                            }
                                        }
                                    }
                                    float rr = ls[l][0].Width;
                                    DrawBar(g , ls[l] , rr);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex) {
                throw new ApplicationException(ex.Message);
            }
        }
        /// <summary>
        /// 座標系は横方向は「Y座標」縦方向が「Z座標」となり、左側から「横 → 縦」の順序でLineを作成して回転させる。
        /// 回転のために曲Lineもミニ分割して仮想的に直バーのように直Lineを作る。
        /// </summary>
        private void DrawBeamBar(Graphics g) {
            // Each beam polygon with a three-field Tag is mapped back to its plan line.
            // SecBeam.GetElevationBars gives groups of lines; empty groups are skipped and each
            // other group goes to DrawBar with its first line's Width as radius.
            try {
                if (chkBeam.Checked == false) {
                    return;
                }

                Pen p = new Pen(Color.Black);
                SolidBrush brush = new SolidBrush(Color.Black);

                for(int j = 0;j < dp.Polygons.Count;j++) {
                    if(dp.Polygons[j].Layer.IndexOf("Beam_") == -1) {
                        continue;
                    }
                    PolygonObject po = dp.Polygons[j];
                    string[] s = po.Tag.Split('|');
                    if(s.Length == 3) {//Beam
                        string[] layers = new string[] { "Beam_" + s[0] };
                        string[] s2 = s[1].Split(',');
                        string[] s3 = s[2].Split(',');
                        PointF st = new PointF(Convert.ToSingle(s2[0]) , Convert.ToSingle(s2[1]));
                        PointF ed = new PointF(Convert.ToSingle(s3[0]) , Convert.ToSingle(s3[1]));
                        LineObject li = m_Dp.Lines.SearchByStartEnd(layers , st , ed) as LineObject;
                        if(li != null) {
                            SecBeam fb = m_Rcd.GetSecBeam(li);
                            if(fb != null) {
                                List<LineObject[]> lines = fb.GetElevationBars(li);
                                for (int i = 0; i < lines.Count; i++) {
                                    if(lines[i].Length == 0) {
                                        continue;
                                    }
                                    float r = lines[i][0].Width;
                                    DrawBar(g , lines[i] , r);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex) {
                throw new ApplicationException(ex.Message);
            }
        }
        private void DrawWallBar(Graphics g) {
            // For each wall polygon with a three-field Tag, draws the section's vertical,
            // horizontal and opening bars as straight lines. rdoFront picks the face for the
            // vertical and horizontal bars; pen colour and width come from each line, the width
            // converted to pixels.
            try {
                if (chkWall.Checked == false) {
                    return;
                }

                Pen p = new Pen(Color.Black);
                SolidBrush brush = new SolidBrush(Color.Black);

                for (int j = 0; j < dp.Polygons.Count; j++) {
                    if (dp.Polygons[j].Layer.IndexOf("Wall_") == -1) {
                        continue;
                    }
                    PolygonObject po = dp.Polygons[j];
                    string[] s = po.Tag.Split('|');

                    if(s.Length == 3) {//Wall
                        string[] layers = new string[] { "Wall_" + s[0] };
                        string[] s2 = s[1].Split(',');
                        string[] s3 = s[2].Split(',');
                        PointF st = new PointF(Convert.ToSingle(s2[0]) , Convert.ToSingle(s2[1]));
                        PointF ed = new PointF(Convert.ToSingle(s3[0]) , Convert.ToSingle(s3[1]));
                        LineObject li = m_Dp.Lines.SearchByStartEnd(layers , st , ed) as LineObject;
                        if(li != null) {
                            SecWall wall = m_Rcd.GetSecWall(li);
                            if(wall != null) {
                                bool isFront = rdoFront.Checked;
                                List<LineObject> bLines = wall.GetVerticalBar(li , li.LeftTopMarker , isFront);
                                for(int i = 0;i < bLines.Count;i++) {
                                    LineObject l = bLines[i];
                                    Point osp = dp.ConvertToUcs(l.Start);
                                    Point oep = dp.ConvertToUcs(l.End);
                                    p.Color = l.Color;
                                    p.Width = dp.ConvertToUcs(l.RealWidth);
                                    g.DrawLine(p , osp , oep);
                                }

                                bLines = wall.GetHorizontalBar(li , li.LeftTopMarker , isFront);
                                for(int i = 0;i < bLines.Count;i++) {
                                    LineObject l = bLines[i];
                                    Point osp = dp.ConvertToUcs(l.Start);
                                    Point oep = dp.ConvertToUcs(l.End);
                                    p.Color = l.Color;
                                    p.Width = dp.ConvertToUcs(l.RealWidth);
                                    g.DrawLine(p , osp , oep);
                                }

                                bLines = wall.GetOpenBar(li);
                                for(int i = 0;i < bLines.Count;i++) {
                                    LineObject l = bLines[i];
                                    Point osp = dp.ConvertToUcs(l.Start);
                                    Point oep = dp.ConvertToUcs(l.End);
                                    p.Color = l.Color;
                                    p.Width = dp.ConvertToUcs(l.RealWidth);
                                    g.DrawLine(p , osp , oep);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex) {
                throw new ApplicationException(ex.Message);
            }
        }
        /// <summary>
        /// 座標系は横方向は「Y座標」縦方向が「Z座標」となり、左側から「横 → 縦」の順序でLineを作成して回転させる。
        /// </summary>
        private void DrawFootingBar(Graphics g) {
            // Only polygons on a layer named exactly "Footing" are used, and the Tag's first field
            // is the layer searched. The plan footing is found by the Tag's point, and the same
            // rotation ranges as DrawFootings flip the flag so bars match the outline.
            try {
                if (chkFooting.Checked == false) {
                    return;
                }

                Pen p = new Pen(Color.Black);
                SolidBrush brush = new SolidBrush(Color.Black);

                for(int j = 0;j < dp.Polygons.Count;j++) {
                    if (dp.Polygons[j].Layer == "Footing") { 
                        PolygonObject po = dp.Polygons[j];
                        bool h = m_Direction == "水平";
                        string[] s = po.Tag.Split('|');
                        if(s.Length == 2) {//Footing
                            string[] layers = new string[] { s[0] };
                            string[] s2 = s[1].Split(',');
                            PointF gp = new PointF(Convert.ToSingle(s2[0]) , Convert.ToSingle(s2[1]));
                            PolygonObject f = m_Dp.Polygons.SearchByGravityCenter(layers , gp) as PolygonObject;
                            if(f != null) {
                                SecFooting sec = m_Rcd.GetSecFooting(f);
                                if(sec != null) {
                                    float c = f.Gx;
                                    if(h == false) {
                                        c = f.Gy;
                                    }
                                    float bLevel = Convert.ToSingle(f.Info["BottomLevel"]);
                                    PointF gc = new PointF(c , bLevel);
                                    float angle = Convert.ToSingle(f.Info["Rotate"]);
                                    if((45f < angle && angle < 135f) || (225f < angle && angle < 315f)) {
                                        h = !h;
                                    }
                                    List<LineObject[]> ls = sec.GetElevationBars(gc , h);
                                    for(int i = 0;i < ls.Count;i++) {
                                        if(ls[i].Length == 0) {
                                            continue;
                                        }
                                        float r = ls[i][0].Width;
                                        DrawBar(g , ls[i] , r);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex) {
                throw new ApplicationException(ex.Message);
            }
        }
        private void DrawBar(Graphics g , LineObject[] lines , float r) {
            // Draws one bar: a single line as it is, otherwise straight pieces joined by arcs of
            // radius r. Any exception ends this bar without a message, leaving what was already
            // drawn.
            try {
                Pen p = new Pen(Color.Black);

                if (lines.Length == 1) {
                    LineObject l = lines[0];
                    Point osp = dp.ConvertToUcs(l.Start);
                    Point oep = dp.ConvertToUcs(l.End);
                    p.Color = l.Color;
                    p.Width = dp.ConvertToUcs(l.RealWidth);
                    g.DrawLine(p , osp , oep);
                } else {
                    float t = 0f;
                    for (int i = 0; i < lines.Length - 1; i++) {
                        LineObject li1 = lines[i];
                        LineObject li2 = lines[i + 1];
                        float[] hiks = m_Rcd.GetArcParameter(li1 , li2 , r , true);
                        // li keeps the unshortened line, so the pen takes its colour and width
                        // after li1 has been cut.
                        LineObject li = li1.Clone();
                        // t from the previous corner is cut off the start; it is 0 on the first
                        // line.
                        if (t != 0f) {
                            li1 = li1.GetExtendedLine(-t , 0f , true);
                        }
                        float angle = DrawingPanel.GetAngleOfLines(li1 , li2);
                        double rad = Math.PI * angle / 180d;
                        double tan = Math.Tan(rad / 2d);
                        // t = r / tan(angle / 2) is cut off the end before the arc: a 90° corner
                        // with r 20 gives t 20.
                        t = r / (float)tan;
                        li1 = li1.GetExtendedLine(0 , -t , true);
                        Point osp = dp.ConvertToUcs(li1.Start);
                        Point oep = dp.ConvertToUcs(li1.End);
                        p.Color = li.Color;
                        p.Width = dp.ConvertToUcs(li.RealWidth);
                        g.DrawLine(p , osp , oep);
                        //曲線描画
                        PointF o = new PointF(hiks[0] , hiks[1]);
                        float s = hiks[2];
                        float th = hiks[3];
                        // hiks gives a point and two angles; the arc's bounding square is 2r wide,
                        // with its corner at o.X − r, o.Y + r, converted to pixels for
                        // Graphics.DrawArc.
                        var rect = new RectangleF(new PointF(o.X - r , o.Y + r) , new SizeF(2f * r , 2f * r));
                        g.DrawArc(p , dp.ConvertToUcs(rect) , s , th);
                        // After the last arc, the final line is drawn with its start cut by the
                        // same t.
                        if (i == lines.Length - 2) {
                            li2 = li2.GetExtendedLine(-t , 0 , true);
                            osp = dp.ConvertToUcs(li2.Start);
                            oep = dp.ConvertToUcs(li2.End);
                            g.DrawLine(p , osp , oep);
                        }
                    }
                }
            }
            catch {
            }
        }
        private void DrawCode() {
            // Labels column, beam, wall and footing polygons. The helpers rethrow, but errors end
            // here in a message box instead of reaching Draw's caller.
            try {
                DrawColumnCode();
                DrawBeamCode();
                DrawWallCode();
                DrawFootingCode();
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message , Application.ProductName , MessageBoxButtons.OK , MessageBoxIcon.Warning);
            }
        }
        private void DrawColumnCode() {
            // Column labels are turned −90°, so half the text height offsets po.Cx and half the
            // width offsets po.Cy. Each label takes the polygon's layer, so EraseCode and
            // SetLayerStatus handle it with its column.
            Graphics g = dp.CreateGraphics();

            try {
                Font f = new Font("ＭＳ ゴシック" , 9f);
                for (int i = 0; i < dp.Polygons.Count; i++) {
                    if (dp.Polygons[i].Layer.IndexOf("Column_") == -1) {
                        continue;
                    }
                    PolygonObject po = dp.Polygons[i];
                    SizeF sizeF = g.MeasureString(po.Name , f);
                    Size size = new Size((int)sizeF.Width , (int)sizeF.Height);
                    sizeF = dp.ConvertToWcs(size);
                    PointF p2 = new PointF(po.Cx - (sizeF.Height / 2f) , po.Cy - (sizeF.Width / 2f));
                    StringObject so = new StringObject(po.Name , p2 , -90f , f , Color.Black , po.Layer);
                    dp.Strings.Add(so);
                }
            }
            catch (Exception ex) {
                throw new ApplicationException(ex.Message);
            }
            finally {
                if (g != null) {
                    g.Dispose();
                }
            }
        }
        private void DrawBeamCode() {
            // Beam labels are centred on the polygon; cross-lined section polygons are skipped and
            // get no label.
            Graphics g = dp.CreateGraphics();

            try {
                Font f = new Font("ＭＳ ゴシック" , 9f);
                for (int i = 0; i < dp.Polygons.Count; i++) {
                    if (dp.Polygons[i].Layer.IndexOf("Beam_") == -1 || dp.Polygons[i].ShowCrossLine == true) {
                        continue;
                    }
                    PolygonObject po = dp.Polygons[i];
                    SizeF sizeF = g.MeasureString(po.Name , f);
                    Size size = new Size((int)sizeF.Width , (int)sizeF.Height);
                    sizeF = dp.ConvertToWcs(size);
                    PointF p2 = new PointF(po.Cx - (sizeF.Width / 2f) , po.Cy + (sizeF.Height / 2f));
                    StringObject so = new StringObject(po.Name , p2 , 0f , f , Color.Black , po.Layer);
                    dp.Strings.Add(so);
                }
            }
            catch (Exception ex) {
                throw new ApplicationException(ex.Message);
            }
            finally {
                if (g != null) {
                    g.Dispose();
                }
            }
        }
        private void DrawWallCode() {
            // Wall labels are centred like beam labels; cross-lined opening polygons are skipped.
            Graphics g = dp.CreateGraphics();

            try {
                Font f = new Font("ＭＳ ゴシック" , 9f);
                for (int i = 0; i < dp.Polygons.Count; i++) {
                    if (dp.Polygons[i].Layer.IndexOf("Wall_") == -1 || dp.Polygons[i].ShowCrossLine == true) {
                        continue;
                    }
                    PolygonObject po = dp.Polygons[i];
                    SizeF sizeF = g.MeasureString(po.Name , f);
                    Size size = new Size((int)sizeF.Width , (int)sizeF.Height);
                    sizeF = dp.ConvertToWcs(size);
                    PointF p2 = new PointF(po.Cx - (sizeF.Width / 2f) , po.Cy + (sizeF.Height / 2f));
                    StringObject so = new StringObject(po.Name , p2 , 0f , f , Color.Black , po.Layer);
                    dp.Strings.Add(so);
                }
            }
            catch (Exception ex) {
                throw new ApplicationException(ex.Message);
            }
            finally {
                if (g != null) {
                    g.Dispose();
                }
            }
        }
        private void DrawFootingCode() {
            // Only polygons on the layer named exactly "Footing" are labelled.
            Graphics g = dp.CreateGraphics();

            try {
                Font f = new Font("ＭＳ ゴシック" , 9f);
                for (int i = 0; i < dp.Polygons.Count; i++) {
                    if (dp.Polygons[i].Layer != "Footing") {
                        continue;
                    }
                    PolygonObject po = dp.Polygons[i];
                    SizeF sizeF = g.MeasureString(po.Name , f);
                    Size size = new Size((int)sizeF.Width , (int)sizeF.Height);
                    sizeF = dp.ConvertToWcs(size);
                    PointF p2 = new PointF(po.Cx - (sizeF.Width / 2f) , po.Cy + (sizeF.Height / 2f));
                    StringObject so = new StringObject(po.Name , p2 , 0f , f , Color.Black , po.Layer);
                    dp.Strings.Add(so);
                }
            }
            catch (Exception ex) {
                throw new ApplicationException(ex.Message);
            }
            finally {
                if (g != null) {
                    g.Dispose();
                }
            }
        }
        private void EraseCode() {
            // Collects first and removes in one RemoveRange, so the scan is not disturbed.
            // Matching is by substring, so "Footing" also matches "Footing_" layers; "BaseLine"
            // strings such as floor labels stay.
            try {
                List<StringObject> lst = new List<StringObject>();
                string[] names = new string[] { "Column_" , "Beam_" , "Wall_" , "Slab_" , "Footing" };

                for (int i = dp.Strings.Count - 1; i >= 0; i--) {
                    for (int j = 0; j < names.Length; j++) {
                        if (dp.Strings[i].Layer.IndexOf(names[j]) != -1) {
                            lst.Add(dp.Strings[i]);
                            break;
                        }
                    }
                }

                dp.Strings.RemoveRange(lst);
            }
            catch (Exception ex) {
                throw new ApplicationException(ex.Message);
            }
        }
        private void CloseForms(Form frm) {
            // Closes every editor form except frm; with frm null all four are closed.
            // CloseForms(m_FormBeam) closes any open column, wall and footing editor. Closed forms
            // stay in their fields, and dp_PolygonSelected recreates one when it is disposed.
            if (frm == null && m_FormColumn != null || (m_FormColumn != null && frm.Equals(m_FormColumn) == false)) {
                m_FormColumn.Close();
            }
            if (frm == null && m_FormBeam != null || (m_FormBeam != null && frm.Equals(m_FormBeam) == false)) {
                m_FormBeam.Close();
            }
            if (frm == null && m_FormWall != null || (m_FormWall != null && frm.Equals(m_FormWall) == false)) {
                m_FormWall.Close();
            }
            if (frm == null && m_FormFooting != null || (m_FormFooting != null && frm.Equals(m_FormFooting) == false)) {
                m_FormFooting.Close();
            }
        }
        /// <summary>
        /// クリップボードに保存されないで選択リストのみクリアされて選択状態が解除される。
        /// </summary>
        public void ClearSelectedObjects() {
            // Clears the selection lists, then re-applies layer visibility.
            dp.SelectedPoints.Clear();
            dp.SelectedLines.Clear();
            dp.SelectedRectangles.Clear();
            dp.SelectedPolygons.Clear();
            dp.SelectedStrings.Clear();
            SetLayerStatus();
        }
        private void SetLayerStatus() { 
            // Hides every layer of each collection, then shows those whose box is ticked. Prefix
            // names are passed with true and whole names with false; polygons and their code
            // strings are shown together.
            dp.BaseLines.HideLayer();
            dp.Points.HideLayer();
            dp.Lines.HideLayer();
            dp.Circles.HideLayer();
            dp.Arcs.HideLayer();
            dp.Rectangles.HideLayer();
            dp.Polygons.HideLayer();
            dp.Strings.HideLayer();
            dp.GuidePoints.HideLayer();
            dp.GuideLines.HideLayer();
            if (chkBaseLine.Checked == true) {
                string layer = "BaseLine";
                dp.BaseLines.ShowLayer(layer);
                dp.Strings.ShowLayer(layer , false);
            }
            if (chkColumn.Checked == true) {
                string layer = "Column_";
                dp.Polygons.ShowLayer(layer , true);
                dp.Strings.ShowLayer(layer , true);
            }
            if (chkBeam.Checked == true) {
                string layers = "Beam_";
                dp.Polygons.ShowLayer(layers , true);
                dp.Strings.ShowLayer(layers , true);
            }
            if (chkWall.Checked == true) {
                string layers = "Wall_";
                dp.Polygons.ShowLayer(layers , true);
                dp.Strings.ShowLayer(layers , true);
            }
            if (chkFooting.Checked == true) {
                string layers = "Footing";
                dp.Polygons.ShowLayer(layers , false);
                dp.Strings.ShowLayer(layers , false);
            }
        }
        private void SetDefaultLayerButtonFont() {
            // Resets only the radio buttons in grpLayer to navy regular; a new Font is created on
            // each call.
            Font rdoDefaultFont = new Font("ＭＳ ゴシック" , 9f , FontStyle.Regular);
            foreach (Control ctrl in grpLayer.Controls) {
                if (ctrl is RadioButton) {
                    ctrl.ForeColor = Color.Navy;
                    ctrl.Font = rdoDefaultFont;
                }
            }
        }
    }
}
