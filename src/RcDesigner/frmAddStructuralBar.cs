/*
 * Builds a dialog where the user chooses which member kinds (column, beam, wall, slab) get
 * reinforcing bars placed in bulk, and sets bar size, steel grade, counts, shapes and pitches for
 * each chosen kind. InitializeComponent creates every control with all sections disabled. The Load
 * handler then attaches the hover-hint, check-box and button handlers, and each check box enables
 * or resets its own section. On OK, Check validates only the checked sections and marks bad
 * controls through the ErrorProvider; only a passing check clears m_Cancel before the form closes.
 * The caller then reads Cancel, NofSelected and the read-only properties, which take their values
 * straight from the controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RcDesigner
{
    /// <summary>
    /// Holds no settings of its own beyond m_Cancel. Every result property reads the live control
    /// state, so the caller must read them while the form object and its controls still exist.
    /// </summary>
    public class frmAddStructuralBar : System.Windows.Forms.Form
	{
		/// <summary>
		/// Only builds the controls. The interactive handlers are attached later in
		/// frmAddStructuralBar_Load through AddHandler, so check-box changes made between
		/// construction and Load neither enable nor reset any section.
		/// </summary>
		public frmAddStructuralBar()
		{
			InitializeComponent();
		}
		#region 戻り値

		/// <summary>
		/// Starts true, so every way of closing the form except a validated OK reports a cancel:
		/// btnCancel, the Esc key through CancelButton, or the window's close box. Only btnOk_Click
		/// sets it to false, and only after Check returns true.
		/// </summary>
		public bool m_Cancel = true ;
		/// <summary>
		/// Read-only view of m_Cancel for the caller after the form closes. False means the
		/// settings passed Check, and the getters below hold validated values for every checked
		/// section.
		/// </summary>
		public bool Cancel
		{
			get{return m_Cancel;}
		}
		/// <summary>
		/// Counts the checked member kinds and returns 0 to 4. For example, with chkColumn and
		/// chkSlab checked and chkBeam and chkWall clear, the result is 2. Check does not require
		/// any box to be checked, so OK can succeed while this count is 0.
		/// </summary>
		public int NofSelected
		{
			get
			{
				int n = 0;
				if(chkColumn.Checked) n++;
				if(chkBeam.Checked)	  n++;
				if(chkWall.Checked)	  n++;
				if(chkSlab.Checked)	  n++;
				return n;
			}
		}
		/// <summary>
		/// True when column bars are requested. The Column getters below carry validated values
		/// only in that case, because Check skips every column control while this box is clear.
		/// </summary>
		public bool SetColumn
		{
			get
			{
				return chkColumn.Checked;
			}
		}
		/// <summary>
		/// The combo uses DropDownList style, so Text is either one of the twelve listed sizes
		/// ("D10" through "D51") or an empty string when SelectedIndex is -1, which is the state
		/// after the section is unchecked.
		/// </summary>
		public string ColumnMainBar
		{
			get
			{
				return cboColumnMainBar.Text;
			}
		}
		/// <summary>
		/// Returns the chosen grade text, one of the four "SD" items added in InitializeComponent,
		/// or an empty string when nothing is selected.
		/// </summary>
		public string ColumnMainStrength
		{
			get
			{
				return cboColumnMainStrength.Text;
			}
		}
		/// <summary>
		/// Casts the NumericUpDown's decimal Value to int. The control's Minimum of 2 and Maximum
		/// of 10 bound the result, and the cast drops any fractional part toward zero.
		/// </summary>
		public int ColumnMainNx
		{
			get
			{
				return (int)nudColumnMainNx.Value;
			}
		}
		/// <summary>
		/// Same conversion as ColumnMainNx, for the Y-direction count. The result is also bounded
		/// to 2 through 10 by the control.
		/// </summary>
		public int ColumnMainNy
		{
			get
			{
				return (int)nudColumnMainNy.Value;
			}
		}
		/// <summary>
		/// Bar size for the band bars, drawn from the same twelve-item list as the main bar. It is
		/// an empty string once the column section has been reset.
		/// </summary>
		public string ColumnBandBar
		{
			get
			{
				return cboColumnBandBar.Text;
			}
		}
		/// <summary>
		/// Grade text for the band bars. It is empty when the selection was reset by unchecking
		/// chkColumn.
		/// </summary>
		public string ColumnBandStrength
		{
			get
			{
				return cboColumnBandStrength.Text;
			}
		}
		/// <summary>
		/// Returns the item text exactly as listed, either "O型" or "溶接閉鎖". A caller comparing
		/// strings must match these exact items.
		/// </summary>
		public string ColumnBandShape
		{
			get
			{
				return cboColumnBandShape.Text;
			}
		}
		/// <summary>
		/// Returns one of "135,135", "135,180" or "180,180" as a single unparsed string.
		/// </summary>
		public string ColumnCoreShape
		{
			get
			{
				return cboColumnCoreShape.Text;
			}
		}
		/// <summary>
		/// Count bounded 2 to 10 and cast from decimal to int. The hover hint for this control
		/// describes it as the core-bar count in X.
		/// </summary>
		public int ColumnBandNx
		{
			get
			{
				return (int)nudColumnBandNx.Value;
			}
		}
		/// <summary>
		/// Y-direction companion of ColumnBandNx, with the same 2 to 10 bounds and int cast.
		/// </summary>
		public int ColumnBandNy
		{
			get
			{
				return (int)nudColumnBandNy.Value;
			}
		}
		/// <summary>
		/// Parses the pitch text with Convert.ToSingle, which follows the current culture's number
		/// format. Check confirms the text is numeric and above zero only while chkColumn is
		/// checked. Unchecking empties the box, so read this only when SetColumn is true.
		/// </summary>
		public float ColumnBandPitch
		{
			get
			{
				return System.Convert.ToSingle(txtColumnBandPitch.Text);
			}
		}
		/// <summary>
		/// True when beam bars are requested. It decides whether Check has validated the Beam
		/// values below.
		/// </summary>
		public bool SetBeam
		{
			get
			{
				return chkBeam.Checked;
			}
		}
		/// <summary>
		/// Main bar size for beams, from the same twelve-size list used for columns, or empty when
		/// unset.
		/// </summary>
		public string BeamMainBar
		{
			get
			{
				return cboBeamMainBar.Text;
			}
		}
		/// <summary>
		/// Main bar grade for beams; empty after the beam section is reset.
		/// </summary>
		public string BeamMainStrength
		{
			get
			{
				return cboBeamMainStrength.Text;
			}
		}
		/// <summary>
		/// Top-bar count, bounded 2 to 10 by the control and cast from decimal.
		/// </summary>
		public int BeamMainTop
		{
			get
			{
				return (int)nudBeamMainTop.Value;
			}
		}
		/// <summary>
		/// Bottom-bar count with the same 2 to 10 range. Top and bottom are independent controls,
		/// so a pair such as 4 top and 3 bottom is accepted.
		/// </summary>
		public int BeamMainBottom
		{
			get
			{
				return (int)nudBeamMainBottom.Value;
			}
		}
		/// <summary>
		/// Stirrup bar size text, or empty when the beam section has been reset.
		/// </summary>
		public string BeamStirrupBar
		{
			get
			{
				return cboBeamStirrupBar.Text;
			}
		}
		/// <summary>
		/// Stirrup grade text from the four-item grade list.
		/// </summary>
		public string BeamStirrupStrength
		{
			get
			{
				return cboBeamStirrupStrength.Text;
			}
		}
		/// <summary>
		/// Returns "O型" or "溶接閉鎖" verbatim, the same two items as the column band shape.
		/// </summary>
		public string BeamStirrupShape
		{
			get
			{
				return cboBeamStirrupShape.Text;
			}
		}
		/// <summary>
		/// Returns one of the three angle-pair strings listed for the combo, unparsed.
		/// </summary>
		public string BeamCoreShape
		{
			get
			{
				return cboBeamCoreShape.Text;
			}
		}
		/// <summary>
		/// Stirrup count, bounded 2 to 10 like the other count controls.
		/// </summary>
		public int BeamStirrupN
		{
			get
			{
				return (int)nudBeamStirrupN.Value;
			}
		}
		/// <summary>
		/// Same parsing rule as ColumnBandPitch: Check validates the text only while chkBeam is
		/// checked, and unchecking empties it, so read this only when SetBeam is true.
		/// </summary>
		public float BeamStirrupPitch
		{
			get
			{
				return System.Convert.ToSingle(txtBeamStirrupPitch.Text);
			}
		}
		/// <summary>
		/// True when wall bars are requested. It gates the wall checks in Check.
		/// </summary>
		public bool SetWall
		{
			get
			{
				return chkWall.Checked;
			}
		}
		/// <summary>
		/// A single grade serves both wall directions. Its combo sits directly in grpWall rather
		/// than in grpWallV or grpWallH.
		/// </summary>
		public string WallStrength
		{
			get
			{
				return cboWallStrength.Text;
			}
		}
		/// <summary>
		/// Vertical wall bar text. The wall list holds single sizes D10 to D22 and paired entries
		/// such as "D10D13", which are returned as one unsplit string.
		/// </summary>
		public string WallBarV
		{
			get
			{
				return cboWallBarV.Text;
			}
		}
		/// <summary>
		/// Vertical pitch parsed with Convert.ToSingle. It is validated as above zero only while
		/// chkWall is checked.
		/// </summary>
		public float WallPitchV
		{
			get
			{
				return System.Convert.ToSingle(txtWallPitchV.Text);
			}
		}
		/// <summary>
		/// Horizontal wall bar text from the same nine-entry list as the vertical bar.
		/// </summary>
		public string WallBarH
		{
			get
			{
				return cboWallBarH.Text;
			}
		}
		/// <summary>
		/// Horizontal pitch with the same parsing and validation rule as WallPitchV.
		/// </summary>
		public float WallPitchH
		{
			get
			{
				return System.Convert.ToSingle(txtWallPitchH.Text);
			}
		}
		/// <summary>
		/// True when slab bars are requested. It gates the slab checks in Check.
		/// </summary>
		public bool SetSlab
		{
			get
			{
				return chkSlab.Checked;
			}
		}
		/// <summary>
		/// One grade shared by both slab directions. Its combo belongs to grpSlab directly.
		/// </summary>
		public string SlabStrength
		{
			get
			{
				return cboSlabStrength.Text;
			}
		}
		/// <summary>
		/// Short-direction slab bar text, which may be a paired entry such as "D13D16".
		/// </summary>
		public string SlabBarS
		{
			get
			{
				return cboSlabBarS.Text;
			}
		}
		/// <summary>
		/// Short-direction pitch, parsed with Convert.ToSingle and validated only while chkSlab is
		/// checked.
		/// </summary>
		public float SlabPitchS
		{
			get
			{
				return System.Convert.ToSingle(txtSlabPitchS.Text);
			}
		}
		/// <summary>
		/// Long-direction slab bar text from the same nine-entry list.
		/// </summary>
		public string SlabBarL
		{
			get
			{
				return cboSlabBarL.Text;
			}
		}
		/// <summary>
		/// Long-direction pitch, following the same rule as SlabPitchS.
		/// </summary>
		public float SlabPitchL
		{
			get
			{
				return System.Convert.ToSingle(txtSlabPitchL.Text);
			}
		}
		#endregion
		#region フォームハンドラ
		/// <summary>
		/// Runs when the form first loads. The try block only sets the wait cursor and the title
		/// (product name plus a suffix meaning bulk placement of structural bars). The finally
		/// block does the essential work: it attaches every handler through AddHandler and restores
		/// the cursor, whether or not the try block failed.
		/// </summary>
		private void frmAddStructuralBar_Load(object sender, System.EventArgs e)
		{
			try
			{
				//マウスカーソルを砂時計にする

				this.Cursor = Cursors.WaitCursor;

				//タイトル
				this.Text = System.Windows.Forms.Application.ProductName + "：構造鉄筋一括配置";
			}
			catch(Exception ex)
			{
				// Shows the exception text with the product name as caption and lets loading
				// continue, so the form still opens.
				MessageBox.Show(ex.Message , System.Windows.Forms.Application.ProductName , MessageBoxButtons.OK , MessageBoxIcon.Warning) ;
			}
			finally
			{
				// AddHandler must run exactly once per form instance. A second call would
				// subscribe every handler again, and each event would then fire its handler twice.
				AddHandler();
				this.Cursor = Cursors.Default; //マウスカーソルを元に戻す
			}
		}
		#endregion
		#region コントロールハンドラ
		/// <summary>
		/// Shared MouseEnter handler for every control listed in AddHandler. It switches on the
		/// control's Name property, which InitializeComponent sets equal to the field name, and
		/// writes a Japanese hint into the status label sl.
		/// </summary>
		private void Control_MouseEnter(object sender, System.EventArgs e)
		{
			Control hCtrl;
			// The cast requires each subscriber to be a Control. AddHandler attaches this handler
			// only to check boxes, combos, numeric boxes, text boxes and buttons, all of which are
			// Controls.
			hCtrl = (Control)sender;
			// Matching is on the Name string, not on the field. If a control's Name is changed
			// without updating its case here, that control falls to default and shows no hint.
			switch(hCtrl .Name)
			{
				// Cases follow the on-screen order (column, beam, wall, slab, then the two
				// buttons). Each of the thirty-seven controls hooked in AddHandler has its own
				// case, whose text says what to check, select or enter.
				case "chkColumn":
					sl.Text = "柱筋を配置する場合、ﾁｪｯｸします。";
					break;
				case "cboColumnMainBar":
					sl.Text = "柱・主筋の鉄筋径を選択します。";
					break;
				case "cboColumnMainStrength":
					sl.Text = "柱・主筋の鋼種を選択します。";
					break;
				case "nudColumnMainNx":
					sl.Text = "柱・主筋のX方向本数を入力します。";
					break;
				case "nudColumnMainNy":
					sl.Text = "柱・主筋のY方向本数を入力します。";
					break;
				case "cboColumnBandBar":
					sl.Text = "柱・帯筋の鉄筋径を選択します。";
					break;
				case "cboColumnBandStrength":
					sl.Text = "柱・帯筋の鋼種を選択します。";
					break;
				case "cboColumnBandShape":
					sl.Text = "柱・帯筋の形状を選択します。";
					break;
				case "cboColumnCoreShape":
					sl.Text = "柱・中子筋の形状を選択します。";
					break;
				case "nudColumnBandNx":
					sl.Text = "柱・中子筋のX方向本数を入力します。";
					break;
				case "nudColumnBandNy":
					sl.Text = "柱・中子筋のY方向本数を入力します。";
					break;
				case "txtColumnBandPitch":
					sl.Text = "柱・帯筋のﾋﾟｯﾁ(mm)を入力します。";
					break;
				case "chkBeam":
					sl.Text = "梁筋を配置する場合、ﾁｪｯｸします。";
					break;
				case "cboBeamMainBar":
					sl.Text = "梁・主筋の鉄筋径を選択します。";
					break;
				case "cboBeamMainStrength":
					sl.Text = "梁・主筋の鋼種を選択します。";
					break;
				case "nudBeamMainTop":
					sl.Text = "梁・上端筋本数を入力します。";
					break;
				case "nudBeamMainBottom":
					sl.Text = "梁・下端筋本数を入力します。";
					break;
				case "cboBeamStirrupBar":
					sl.Text = "梁・あばら筋の鉄筋径を選択します。";
					break;
				case "cboBeamStirrupStrength":
					sl.Text = "梁・あばら筋の鋼種を選択します。";
					break;
				case "cboBeamStirrupShape":
					sl.Text = "梁・あばら筋の形状を選択します。";
					break;
				case "cboBeamCoreShape":
					sl.Text = "梁・中子筋の形状を選択します。";
					break;
				case "nudBeamStirrupN":
					sl.Text = "梁・あばら筋本数を入力します。";
					break;
				case "txtBeamStirrupPitch":
					sl.Text = "梁・あばら筋のﾋﾟｯﾁ(mm)を入力します。";
					break;
				case "chkWall":
					sl.Text = "壁筋を配置する場合、ﾁｪｯｸします。";
					break;
				case "cboWallStrength":
					sl.Text = "壁筋の鋼種を選択します。";
					break;
				case "cboWallBarV":
					sl.Text = "壁・たて筋の鉄筋径を選択します。";
					break;
				case "txtWallPitchV":
					sl.Text = "壁・たて筋のﾋﾟｯﾁ(mm)を入力します。";
					break;
				case "cboWallBarH":
					sl.Text = "壁・よこ筋の鉄筋径を選択します。";
					break;
				case "txtWallPitchH":
					sl.Text = "壁・よこ筋のﾋﾟｯﾁ(mm)を入力します。";
					break;
				case "chkSlab":
					sl.Text = "ｽﾗﾌﾞ筋を配置する場合、ﾁｪｯｸします。";
					break;
				case "cboSlabStrength":
					sl.Text = "ｽﾗﾌﾞ筋の鋼種を選択します。";
					break;
				case "cboSlabBarS":
					sl.Text = "ｽﾗﾌﾞ筋・短辺方向の鉄筋径を選択します。";
					break;
				case "txtSlabPitchS":
					sl.Text = "ｽﾗﾌﾞ筋・短辺方向のﾋﾟｯﾁ(mm)を入力します。";
					break;
				case "cboSlabBarL":
					sl.Text = "ｽﾗﾌﾞ筋・長辺方向の鉄筋径を選択します。";
					break;
				case "txtSlabPitchL":
					sl.Text = "ｽﾗﾌﾞ筋・長辺方向のﾋﾟｯﾁ(mm)を入力します。";
					break;
				case "btnOk":
					sl.Text = "設定に従い構造鉄筋を配置します。";
					break;
				case "btnCancel":
					sl.Text = "ｷｬﾝｾﾙしてﾒﾆｭｰを閉じます。";
					break;
				// Catches any Name without a case. Clearing the text keeps an earlier hint from
				// lingering.
				default:
					sl.Text = string.Empty;
					break;
			}
		}
		/// <summary>
		/// Clears the hint whenever the pointer leaves a hooked control, so the status bar is blank
		/// except while the pointer is over one of them.
		/// </summary>
		private void Control_MouseLeave(object sender, System.EventArgs e)
		{
			sl.Text = string.Empty;
		}
		/// <summary>
		/// Keeps the column section in step with chkColumn. Checking enables both column group
		/// boxes, which enables every child inside them. Unchecking first returns each value to its
		/// unset state (combos to -1, counts to 2, pitch to empty) and then disables the groups. A
		/// later recheck therefore starts blank, and the getters never return stale column values.
		/// </summary>
		private void chkColumn_CheckedChanged(object sender, System.EventArgs e)
		{
			if(chkColumn.Checked)
			{
				//柱筋・チェックした
				grpColumnMain.Enabled = true;
				// Enabling the two groups is enough, because every column input control is a child
				// of grpColumnMain or grpColumnBand.
				grpColumnBand.Enabled = true;
			}
			else
			{
				//柱筋・ﾁｪｯｸをはずした
				cboColumnMainBar.SelectedIndex = -1;
				// SelectedIndex -1 empties the combo's Text, which is the state Check treats as
				// not chosen.
				cboColumnMainStrength.SelectedIndex = -1;
				// 2 equals the Minimum set in InitializeComponent, so this assignment stays in
				// range and matches the initial Value. NumericUpDown throws
				// ArgumentOutOfRangeException for a value outside its limits.
				nudColumnMainNx.Value = 2;
				nudColumnMainNy.Value = 2;
				cboColumnBandBar.SelectedIndex = -1;
				cboColumnBandStrength.SelectedIndex = -1;
				cboColumnBandShape.SelectedIndex = -1;
				cboColumnCoreShape.SelectedIndex = -1;
				nudColumnBandNx.Value = 2;
				nudColumnBandNy.Value = 2;
				// An empty pitch fails Information.IsNumeric in Check, so the pitch must be typed
				// again after the section is rechecked.
				txtColumnBandPitch.Text = string.Empty;
				grpColumnMain.Enabled = false;
				grpColumnBand.Enabled = false;
			}
		}
		/// <summary>
		/// Same pattern as chkColumn_CheckedChanged, applied to the beam main and stirrup groups.
		/// Counts reset to 2, the controls' minimum.
		/// </summary>
		private void chkBeam_CheckedChanged(object sender, System.EventArgs e)
		{
			if(chkBeam.Checked)
			{
				//梁筋・チェックした
				grpBeamMain.Enabled = true;
				grpBeamStirrup.Enabled = true;
			}
			else
			{
				//梁筋・ﾁｪｯｸをはずした
				cboBeamMainBar.SelectedIndex = -1;
				// Each combo reset below clears the value its getter returns, so an unchecked beam
				// section reports empty strings rather than earlier choices.
				cboBeamMainStrength.SelectedIndex = -1;
				nudBeamMainTop.Value = 2;
				nudBeamMainBottom.Value = 2;
				cboBeamStirrupBar.SelectedIndex = -1;
				cboBeamStirrupStrength.SelectedIndex = -1;
				cboBeamStirrupShape.SelectedIndex = -1;
				cboBeamCoreShape.SelectedIndex = -1;
				nudBeamStirrupN.Value = 2;
				txtBeamStirrupPitch.Text = string.Empty;
				grpBeamMain.Enabled = false;
				grpBeamStirrup.Enabled = false;
			}
		}
		/// <summary>
		/// The wall grade combo and its label sit directly inside grpWall, not in either direction
		/// group. They are therefore enabled and disabled one by one here, alongside grpWallV and
		/// grpWallH.
		/// </summary>
		private void chkWall_CheckedChanged(object sender, System.EventArgs e)
		{
			if(chkWall.Checked)
			{
				//壁筋・チェックした
				lblWallStrength.Enabled = true;	
				cboWallStrength.Enabled = true;
				grpWallV.Enabled = true;
				grpWallH.Enabled = true;
			}
			else
			{
				//壁筋・ﾁｪｯｸをはずした
				lblWallStrength.Enabled = false;	
				// Clearing the grade makes WallStrength return an empty string. If the box is
				// rechecked and OK is pressed without choosing again, Check flags the grade.
				cboWallStrength.SelectedIndex = -1;
				cboWallBarV.SelectedIndex = -1;
				txtWallPitchV.Text = string.Empty;
				cboWallBarH.SelectedIndex = -1;
				txtWallPitchH.Text = string.Empty;
				// Disabled individually, since no disabled group box encloses this combo.
				cboWallStrength.Enabled = false;
				grpWallV.Enabled = false;
				grpWallH.Enabled = false;
			}
		}
		/// <summary>
		/// Mirrors chkWall_CheckedChanged. The slab grade combo and its label belong to grpSlab
		/// itself, so they toggle individually, while grpSlabS and grpSlabL toggle their own
		/// children.
		/// </summary>
		private void chkSlab_CheckedChanged(object sender, System.EventArgs e)
		{
			if(chkSlab.Checked)
			{
				//ｽﾗﾌﾞ筋・チェックした
				lblSlabStrength.Enabled = true;
				// The grade combo is enabled individually, for the same reason as the wall grade
				// combo.
				cboSlabStrength.Enabled = true;
				grpSlabS.Enabled = true;
				grpSlabL.Enabled = true;
			}
			else
			{
				//ｽﾗﾌﾞ筋・ﾁｪｯｸをはずした
				lblSlabStrength.Enabled = false;
				cboSlabStrength.SelectedIndex = -1;
				cboSlabBarS.SelectedIndex = -1;
				txtSlabPitchS.Text = string.Empty;
				cboSlabBarL.SelectedIndex = -1;
				txtSlabPitchL.Text = string.Empty;
				cboSlabStrength.Enabled = false;
				grpSlabS.Enabled = false;
				grpSlabL.Enabled = false;
			}
		}
		/// <summary>
		/// Runs on a click or on the Enter key, since btnOk is the form's AcceptButton. A failed
		/// Check leaves error icons beside each bad control and shows a warning that the settings
		/// are incomplete. Only a passing Check clears m_Cancel, and it does so before Close, so
		/// the flag is already false when the caller resumes.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			if(!Check())
			{
				System.Windows.Forms.MessageBox.Show("設定に不備があります。" , System.Windows.Forms.Application.ProductName , MessageBoxButtons.OK , MessageBoxIcon.Warning ) ;
				// Returning here keeps m_Cancel true and the form open, so the user can correct
				// the marked fields.
				return;
			}
			m_Cancel = false;
			this.Close();
		}
		/// <summary>
		/// Closes without touching m_Cancel, so Cancel stays true. The Esc key reaches this handler
		/// too, because btnCancel is the form's CancelButton.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		#endregion

		/// <summary>
		/// Wires the hover hints, section toggles and button clicks. It runs from the finally block
		/// of frmAddStructuralBar_Load, so none of these handlers respond before the form loads. To
		/// give a new control a hint, add it to both the MouseEnter and MouseLeave lists and add a
		/// matching case in Control_MouseEnter.
		/// </summary>
		private void AddHandler()
		{
			//EnterイベントとLeaveイベントハンドラ　
			chkColumn.MouseEnter              += new System.EventHandler(this.Control_MouseEnter);
			cboColumnMainBar.MouseEnter       += new System.EventHandler(this.Control_MouseEnter);
			cboColumnMainStrength.MouseEnter  += new System.EventHandler(this.Control_MouseEnter);
			nudColumnMainNx.MouseEnter        += new System.EventHandler(this.Control_MouseEnter);
			nudColumnMainNy.MouseEnter        += new System.EventHandler(this.Control_MouseEnter);
			cboColumnBandBar.MouseEnter       += new System.EventHandler(this.Control_MouseEnter);
			cboColumnBandStrength.MouseEnter  += new System.EventHandler(this.Control_MouseEnter);
			cboColumnBandShape.MouseEnter     += new System.EventHandler(this.Control_MouseEnter);
			cboColumnCoreShape.MouseEnter     += new System.EventHandler(this.Control_MouseEnter);
			nudColumnBandNx.MouseEnter        += new System.EventHandler(this.Control_MouseEnter);
			nudColumnBandNy.MouseEnter        += new System.EventHandler(this.Control_MouseEnter);
			txtColumnBandPitch.MouseEnter     += new System.EventHandler(this.Control_MouseEnter);
			chkBeam.MouseEnter                += new System.EventHandler(this.Control_MouseEnter);
			cboBeamMainBar.MouseEnter         += new System.EventHandler(this.Control_MouseEnter);
			cboBeamMainStrength.MouseEnter    += new System.EventHandler(this.Control_MouseEnter);
			nudBeamMainTop.MouseEnter         += new System.EventHandler(this.Control_MouseEnter);
			nudBeamMainBottom.MouseEnter      += new System.EventHandler(this.Control_MouseEnter);
			cboBeamStirrupBar.MouseEnter      += new System.EventHandler(this.Control_MouseEnter);
			cboBeamStirrupStrength.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
			cboBeamStirrupShape.MouseEnter    += new System.EventHandler(this.Control_MouseEnter);
			cboBeamCoreShape.MouseEnter       += new System.EventHandler(this.Control_MouseEnter);
			nudBeamStirrupN.MouseEnter        += new System.EventHandler(this.Control_MouseEnter);
			txtBeamStirrupPitch.MouseEnter    += new System.EventHandler(this.Control_MouseEnter);
			chkWall.MouseEnter                += new System.EventHandler(this.Control_MouseEnter);
			cboWallStrength.MouseEnter        += new System.EventHandler(this.Control_MouseEnter);
			cboWallBarV.MouseEnter            += new System.EventHandler(this.Control_MouseEnter);
			txtWallPitchV.MouseEnter          += new System.EventHandler(this.Control_MouseEnter);
			cboWallBarH.MouseEnter            += new System.EventHandler(this.Control_MouseEnter);
			txtWallPitchH.MouseEnter          += new System.EventHandler(this.Control_MouseEnter);
			chkSlab.MouseEnter                += new System.EventHandler(this.Control_MouseEnter);
			cboSlabStrength.MouseEnter        += new System.EventHandler(this.Control_MouseEnter);
			cboSlabBarS.MouseEnter            += new System.EventHandler(this.Control_MouseEnter);
			txtSlabPitchS.MouseEnter          += new System.EventHandler(this.Control_MouseEnter);
			cboSlabBarL.MouseEnter            += new System.EventHandler(this.Control_MouseEnter);
			txtSlabPitchL.MouseEnter          += new System.EventHandler(this.Control_MouseEnter);
			btnOk.MouseEnter                  += new System.EventHandler(this.Control_MouseEnter);
			btnCancel.MouseEnter              += new System.EventHandler(this.Control_MouseEnter);
			// The MouseLeave list repeats the MouseEnter list control for control, so each hint is
			// cleared by leaving the same control that set it.
			chkColumn.MouseLeave              += new System.EventHandler(this.Control_MouseLeave);
			cboColumnMainBar.MouseLeave       += new System.EventHandler(this.Control_MouseLeave);
			cboColumnMainStrength.MouseLeave  += new System.EventHandler(this.Control_MouseLeave);
			nudColumnMainNx.MouseLeave        += new System.EventHandler(this.Control_MouseLeave);
			nudColumnMainNy.MouseLeave        += new System.EventHandler(this.Control_MouseLeave);
			cboColumnBandBar.MouseLeave       += new System.EventHandler(this.Control_MouseLeave);
			cboColumnBandStrength.MouseLeave  += new System.EventHandler(this.Control_MouseLeave);
			cboColumnBandShape.MouseLeave     += new System.EventHandler(this.Control_MouseLeave);
			cboColumnCoreShape.MouseLeave     += new System.EventHandler(this.Control_MouseLeave);
			nudColumnBandNx.MouseLeave        += new System.EventHandler(this.Control_MouseLeave);
			nudColumnBandNy.MouseLeave        += new System.EventHandler(this.Control_MouseLeave);
			txtColumnBandPitch.MouseLeave     += new System.EventHandler(this.Control_MouseLeave);
			chkBeam.MouseLeave                += new System.EventHandler(this.Control_MouseLeave);
			cboBeamMainBar.MouseLeave         += new System.EventHandler(this.Control_MouseLeave);
			cboBeamMainStrength.MouseLeave    += new System.EventHandler(this.Control_MouseLeave);
			nudBeamMainTop.MouseLeave         += new System.EventHandler(this.Control_MouseLeave);
			nudBeamMainBottom.MouseLeave      += new System.EventHandler(this.Control_MouseLeave);
			cboBeamStirrupBar.MouseLeave      += new System.EventHandler(this.Control_MouseLeave);
			cboBeamStirrupStrength.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
			cboBeamStirrupShape.MouseLeave    += new System.EventHandler(this.Control_MouseLeave);
			cboBeamCoreShape.MouseLeave       += new System.EventHandler(this.Control_MouseLeave);
			nudBeamStirrupN.MouseLeave        += new System.EventHandler(this.Control_MouseLeave);
			txtBeamStirrupPitch.MouseLeave    += new System.EventHandler(this.Control_MouseLeave);
			chkWall.MouseLeave                += new System.EventHandler(this.Control_MouseLeave);
			cboWallStrength.MouseLeave        += new System.EventHandler(this.Control_MouseLeave);
			cboWallBarV.MouseLeave            += new System.EventHandler(this.Control_MouseLeave);
			txtWallPitchV.MouseLeave          += new System.EventHandler(this.Control_MouseLeave);
			cboWallBarH.MouseLeave            += new System.EventHandler(this.Control_MouseLeave);
			txtWallPitchH.MouseLeave          += new System.EventHandler(this.Control_MouseLeave);
			chkSlab.MouseLeave                += new System.EventHandler(this.Control_MouseLeave);
			cboSlabStrength.MouseLeave        += new System.EventHandler(this.Control_MouseLeave);
			cboSlabBarS.MouseLeave            += new System.EventHandler(this.Control_MouseLeave);
			txtSlabPitchS.MouseLeave          += new System.EventHandler(this.Control_MouseLeave);
			cboSlabBarL.MouseLeave            += new System.EventHandler(this.Control_MouseLeave);
			txtSlabPitchL.MouseLeave          += new System.EventHandler(this.Control_MouseLeave);
			btnOk.MouseLeave                  += new System.EventHandler(this.Control_MouseLeave);
			btnCancel.MouseLeave              += new System.EventHandler(this.Control_MouseLeave);
			//ﾁｪｯｸﾄﾞｺﾝﾄﾛｰﾙのCheckedChangedイベントハンドラ
			chkColumn.CheckedChanged += new System.EventHandler(this.chkColumn_CheckedChanged);
			// These subscriptions come after the designer has left every check box clear and every
			// section disabled with default values. The startup state therefore already equals
			// what an unchecking handler would produce, and no handler call is needed.
			chkBeam.CheckedChanged   += new System.EventHandler(this.chkBeam_CheckedChanged);
			chkWall.CheckedChanged   += new System.EventHandler(this.chkWall_CheckedChanged);
			chkSlab.CheckedChanged   += new System.EventHandler(this.chkSlab_CheckedChanged);
			//OKボタンのClickイベントハンドラ
			btnOk.Click     += new System.EventHandler(this.btnOk_Click);
			//CancelボタンのClickイベントハンドラ
			btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
		}
		/// <summary>
		/// Validates only the sections whose check box is set, and keeps going after a failure so
		/// that every bad control gets its own error icon in one pass. A combo fails when
		/// SelectedIndex is -1. A pitch box fails unless Information.IsNumeric accepts the text and
		/// Convert.ToSingle gives a value above zero. Count controls are not checked, because their
		/// Minimum and Maximum already hold them to 2 through 10. Returns true when no rule failed,
		/// including when no section is checked.
		/// </summary>
		private bool Check()
		{
			// b only ever changes from true to false. One failed rule decides the result, while
			// later rules still run and mark their own controls.
			bool b = true;
			// Clears icons left by an earlier OK attempt. Without this, a field corrected since
			// then would keep showing its old error.
			err.Clear();
			//柱
			if(chkColumn.Checked)
			{
				//主筋
				if(cboColumnMainBar.SelectedIndex == -1)
				{b = false; err.SetError(cboColumnMainBar,"選択して下さい。");}
				// The grade check is separate from the bar-size check, so both combos can be
				// marked in the same pass.
				if(cboColumnMainStrength.SelectedIndex == -1)
				{b = false; err.SetError(cboColumnMainStrength,"選択して下さい。");}
				//帯筋
				if(cboColumnBandBar.SelectedIndex == -1)
				{b = false; err.SetError(cboColumnBandBar,"選択して下さい。");}
				if(cboColumnBandStrength.SelectedIndex == -1)
				{b = false; err.SetError(cboColumnBandStrength,"選択して下さい。");}
				if(cboColumnBandShape.SelectedIndex == -1)
				{b = false; err.SetError(cboColumnBandShape,"選択して下さい。");}
				if(cboColumnCoreShape.SelectedIndex == -1)
				{b = false; err.SetError(cboColumnCoreShape,"選択して下さい。");}
				// IsNumeric runs before Convert.ToSingle, so empty text or letters go to the else
				// branch and never reach the conversion. For example, "150" converts to 150 and
				// passes; "0" or "-50" converts but fails f <= 0; "abc" fails IsNumeric. All three
				// failures show the same message asking for a number greater than 0.
				if(Microsoft.VisualBasic.Information.IsNumeric(txtColumnBandPitch.Text))
				{
					// Each pitch block declares its own f in its own scope, so the pitch checks do
					// not share a value.
					float f = System.Convert.ToSingle(txtColumnBandPitch.Text);
					if(f <= 0)
					{b = false; err.SetError(txtColumnBandPitch,"0より大きい数値を入力して下さい。");}
				}
				else
				{b = false; err.SetError(txtColumnBandPitch,"0より大きい数値を入力して下さい。");}
			}
			//梁
			if(chkBeam.Checked)
			{
				//主筋
				if(cboBeamMainBar.SelectedIndex == -1)
				{b = false; err.SetError(cboBeamMainBar,"選択して下さい。");}
				if(cboBeamMainStrength.SelectedIndex == -1)
				{b = false; err.SetError(cboBeamMainStrength,"選択して下さい。");}
				//肋筋
				if(cboBeamStirrupBar.SelectedIndex == -1)
				{b = false; err.SetError(cboBeamStirrupBar,"選択して下さい。");}
				if(cboBeamStirrupStrength.SelectedIndex == -1)
				{b = false; err.SetError(cboBeamStirrupStrength,"選択して下さい。");}
				if(cboBeamStirrupShape.SelectedIndex == -1)
				{b = false; err.SetError(cboBeamStirrupShape,"選択して下さい。");}
				if(cboBeamCoreShape.SelectedIndex == -1)
				{b = false; err.SetError(cboBeamCoreShape,"選択して下さい。");}
				// The beam stirrup pitch uses the same two-stage test as the column band pitch.
				if(Microsoft.VisualBasic.Information.IsNumeric(txtBeamStirrupPitch.Text))
				{
					float f = System.Convert.ToSingle(txtBeamStirrupPitch.Text);
					if(f <= 0)
					{b = false; err.SetError(txtBeamStirrupPitch,"0より大きい数値を入力して下さい。");}
				}
				else
				{b = false; err.SetError(txtBeamStirrupPitch,"0より大きい数値を入力して下さい。");}
			}
			//壁
			if(chkWall.Checked)
			{
				// The wall block checks the shared grade, then the vertical bar and pitch, then
				// the horizontal bar and pitch. A wall with one direction filled and the other
				// blank still fails.
				if(cboWallStrength.SelectedIndex == -1)
				{b = false; err.SetError(cboWallStrength,"選択して下さい。");}
				if(cboWallBarV.SelectedIndex == -1)
				{b = false; err.SetError(cboWallBarV,"選択して下さい。");}
				if(Microsoft.VisualBasic.Information.IsNumeric(txtWallPitchV.Text))
				{
					float f = System.Convert.ToSingle(txtWallPitchV.Text);
					if(f <= 0)
					{b = false; err.SetError(txtWallPitchV,"0より大きい数値を入力して下さい。");}
				}
				else
				{b = false; err.SetError(txtWallPitchV,"0より大きい数値を入力して下さい。");}
				if(cboWallBarH.SelectedIndex == -1)
				{b = false; err.SetError(cboWallBarH,"選択して下さい。");}
				if(Microsoft.VisualBasic.Information.IsNumeric(txtWallPitchH.Text))
				{
					float f = System.Convert.ToSingle(txtWallPitchH.Text);
					if(f <= 0)
					{b = false; err.SetError(txtWallPitchH,"0より大きい数値を入力して下さい。");}
				}
				else
				{b = false; err.SetError(txtWallPitchH,"0より大きい数値を入力して下さい。");}
			}
			//ｽﾗﾌﾞ
			if(chkSlab.Checked)
			{
				// Slab rules follow the wall layout: shared grade first, then short-direction bar
				// and pitch, then long-direction bar and pitch.
				if(cboSlabStrength.SelectedIndex == -1)
				{b = false; err.SetError(cboSlabStrength,"選択して下さい。");}
				//短辺方向
				if(cboSlabBarS.SelectedIndex == -1)
				{b = false; err.SetError(cboSlabBarS,"選択して下さい。");}
				if(Microsoft.VisualBasic.Information.IsNumeric(txtSlabPitchS.Text))
				{
					float f = System.Convert.ToSingle(txtSlabPitchS.Text);
					if(f <= 0)
					{b = false; err.SetError(txtSlabPitchS,"0より大きい数値を入力して下さい。");}
				}
				else
				{b = false; err.SetError(txtSlabPitchS,"0より大きい数値を入力して下さい。");}
				//長辺方向
				if(cboSlabBarL.SelectedIndex == -1)
				{b = false; err.SetError(cboSlabBarL,"選択して下さい。");}
				if(Microsoft.VisualBasic.Information.IsNumeric(txtSlabPitchL.Text))
				{
					float f = System.Convert.ToSingle(txtSlabPitchL.Text);
					if(f <= 0)
					{b = false; err.SetError(txtSlabPitchL,"0より大きい数値を入力して下さい。");}
				}
				else
				{b = false; err.SetError(txtSlabPitchL,"0より大きい数値を入力して下さい。");}
			}
			// After a false result, the ErrorProvider icons stay on screen until the next Check
			// call clears them.
			return b;
		}

        #region Windows フォーム デザイナで生成されたコード 
        /// <summary>
        /// Standard designer Dispose. components owns the ErrorProvider err, so disposing it
        /// releases err, and base.Dispose releases the form and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		/// <summary>
		/// Shows the icons and messages set by Check. InitializeComponent sets its ContainerControl
		/// to this form and creates it inside components.
		/// </summary>
		private System.Windows.Forms.ErrorProvider err;
		private System.Windows.Forms.StatusStrip sts;
		/// <summary>
		/// The status-strip label that Control_MouseEnter and Control_MouseLeave write their hint
		/// text into.
		/// </summary>
		private System.Windows.Forms.ToolStripStatusLabel sl;
		private Label lblPrompt;
		private GroupBox grpSlab;
		private GroupBox grpWall;
		private GroupBox grpBeam;
		private GroupBox grpColumn;
		private CheckBox chkBeam;
		private CheckBox chkColumn;
		private CheckBox chkSlab;
		private CheckBox chkWall;
		private GroupBox grpColumnMain;
		private GroupBox grpColumnBand;
		private ComboBox cboColumnMainStrength;
		private Label lblColumnMainStrength;
		private ComboBox cboColumnMainBar;
		private Label lblColumnMainBar;
		private NumericUpDown nudColumnMainNx;
		private Label lblColumnMainNx;
		private NumericUpDown nudColumnMainNy;
		private Label lblColumnMainNy;
		private ComboBox cboColumnBandStrength;
		private Label lblColumnBandStrength;
		private ComboBox cboColumnBandBar;
		private Label lblColumnBandBar;
		private NumericUpDown nudColumnBandNy;
		private Label lblColumnBandNy;
		private NumericUpDown nudColumnBandNx;
		private Label lblColumnBandNx;
		private ComboBox cboColumnCoreShape;
		private Label lblColumnCoreShape;
		private ComboBox cboColumnBandShape;
		private Label lblColumnBandShape;
		private GroupBox grpBeamStirrup;
		private TextBox txtBeamStirrupPitch;
		private Label lblBeamStirrupPitch;
		private NumericUpDown nudBeamStirrupN;
		private Label lblBeamStirrupN;
		private ComboBox cboBeamCoreShape;
		private Label lblBeamCoreShape;
		private ComboBox cboBeamStirrupShape;
		private Label lblBeamStirrupShape;
		private ComboBox cboBeamStirrupStrength;
		private Label lblBeamStirrupStrength;
		private ComboBox cboBeamStirrupBar;
		private Label lblBeamStirrupBar;
		private GroupBox grpBeamMain;
		private NumericUpDown nudBeamMainBottom;
		private Label lblBeamMainBottom;
		private NumericUpDown nudBeamMainTop;
		private Label lblBeamMainTop;
		private ComboBox cboBeamMainStrength;
		private Label lblBeamMainStrength;
		private ComboBox cboBeamMainBar;
		private Label lblBeamMainBar;
		private TextBox txtColumnBandPitch;
		private Label lblColumnBandPitch;
		private Button btnCancel;
		private Button btnOk;
		private GroupBox grpWallV;
		private ComboBox cboWallStrength;
		private Label lblWallStrength;
		private TextBox txtWallPitchV;
		private Label lblWallPitchV;
		private ComboBox cboWallBarV;
		private Label lblWallBarV;
		private GroupBox grpSlabL;
		private TextBox txtSlabPitchL;
		private Label lblSlabPitchL;
		private ComboBox cboSlabBarL;
		private Label lblSlabBarL;
		private GroupBox grpSlabS;
		private TextBox txtSlabPitchS;
		private Label lblSlabPitchS;
		private ComboBox cboSlabBarS;
		private Label lblSlabBarS;
		private ComboBox cboSlabStrength;
		private Label lblSlabStrength;
		private GroupBox grpWallH;
		private TextBox txtWallPitchH;
		private Label lblWallPitchH;
		private ComboBox cboWallBarH;
		private Label lblWallBarH;
		/// <summary>
		/// Container for components that are not controls. err is created inside it, so Dispose can
		/// free err through this field.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent ()
		{
			// The container must exist before err is created with it as owner a few lines below.
			this.components = new System.ComponentModel.Container();
			// Used only to load the form icon near the end of this method.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddStructuralBar));
			this.err = new System.Windows.Forms.ErrorProvider(this.components);
			this.sts = new System.Windows.Forms.StatusStrip();
			this.sl = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblPrompt = new System.Windows.Forms.Label();
			this.grpColumn = new System.Windows.Forms.GroupBox();
			this.grpColumnBand = new System.Windows.Forms.GroupBox();
			this.txtColumnBandPitch = new System.Windows.Forms.TextBox();
			this.lblColumnBandPitch = new System.Windows.Forms.Label();
			this.nudColumnBandNy = new System.Windows.Forms.NumericUpDown();
			this.lblColumnBandNy = new System.Windows.Forms.Label();
			this.nudColumnBandNx = new System.Windows.Forms.NumericUpDown();
			this.lblColumnBandNx = new System.Windows.Forms.Label();
			this.cboColumnCoreShape = new System.Windows.Forms.ComboBox();
			this.lblColumnCoreShape = new System.Windows.Forms.Label();
			this.cboColumnBandShape = new System.Windows.Forms.ComboBox();
			this.lblColumnBandShape = new System.Windows.Forms.Label();
			this.cboColumnBandStrength = new System.Windows.Forms.ComboBox();
			this.lblColumnBandStrength = new System.Windows.Forms.Label();
			this.cboColumnBandBar = new System.Windows.Forms.ComboBox();
			this.lblColumnBandBar = new System.Windows.Forms.Label();
			this.grpColumnMain = new System.Windows.Forms.GroupBox();
			this.nudColumnMainNy = new System.Windows.Forms.NumericUpDown();
			this.lblColumnMainNy = new System.Windows.Forms.Label();
			this.nudColumnMainNx = new System.Windows.Forms.NumericUpDown();
			this.lblColumnMainNx = new System.Windows.Forms.Label();
			this.cboColumnMainStrength = new System.Windows.Forms.ComboBox();
			this.lblColumnMainStrength = new System.Windows.Forms.Label();
			this.cboColumnMainBar = new System.Windows.Forms.ComboBox();
			this.lblColumnMainBar = new System.Windows.Forms.Label();
			this.grpBeam = new System.Windows.Forms.GroupBox();
			this.grpBeamStirrup = new System.Windows.Forms.GroupBox();
			this.txtBeamStirrupPitch = new System.Windows.Forms.TextBox();
			this.lblBeamStirrupPitch = new System.Windows.Forms.Label();
			this.nudBeamStirrupN = new System.Windows.Forms.NumericUpDown();
			this.lblBeamStirrupN = new System.Windows.Forms.Label();
			this.cboBeamCoreShape = new System.Windows.Forms.ComboBox();
			this.lblBeamCoreShape = new System.Windows.Forms.Label();
			this.cboBeamStirrupShape = new System.Windows.Forms.ComboBox();
			this.lblBeamStirrupShape = new System.Windows.Forms.Label();
			this.cboBeamStirrupStrength = new System.Windows.Forms.ComboBox();
			this.lblBeamStirrupStrength = new System.Windows.Forms.Label();
			this.cboBeamStirrupBar = new System.Windows.Forms.ComboBox();
			this.lblBeamStirrupBar = new System.Windows.Forms.Label();
			this.grpBeamMain = new System.Windows.Forms.GroupBox();
			this.nudBeamMainBottom = new System.Windows.Forms.NumericUpDown();
			this.lblBeamMainBottom = new System.Windows.Forms.Label();
			this.nudBeamMainTop = new System.Windows.Forms.NumericUpDown();
			this.lblBeamMainTop = new System.Windows.Forms.Label();
			this.cboBeamMainStrength = new System.Windows.Forms.ComboBox();
			this.lblBeamMainStrength = new System.Windows.Forms.Label();
			this.cboBeamMainBar = new System.Windows.Forms.ComboBox();
			this.lblBeamMainBar = new System.Windows.Forms.Label();
			this.grpWall = new System.Windows.Forms.GroupBox();
			this.grpWallH = new System.Windows.Forms.GroupBox();
			this.txtWallPitchH = new System.Windows.Forms.TextBox();
			this.lblWallPitchH = new System.Windows.Forms.Label();
			this.cboWallBarH = new System.Windows.Forms.ComboBox();
			this.lblWallBarH = new System.Windows.Forms.Label();
			this.grpWallV = new System.Windows.Forms.GroupBox();
			this.txtWallPitchV = new System.Windows.Forms.TextBox();
			this.lblWallPitchV = new System.Windows.Forms.Label();
			this.cboWallBarV = new System.Windows.Forms.ComboBox();
			this.lblWallBarV = new System.Windows.Forms.Label();
			this.cboWallStrength = new System.Windows.Forms.ComboBox();
			this.lblWallStrength = new System.Windows.Forms.Label();
			this.grpSlab = new System.Windows.Forms.GroupBox();
			this.grpSlabL = new System.Windows.Forms.GroupBox();
			this.txtSlabPitchL = new System.Windows.Forms.TextBox();
			this.lblSlabPitchL = new System.Windows.Forms.Label();
			this.cboSlabBarL = new System.Windows.Forms.ComboBox();
			this.lblSlabBarL = new System.Windows.Forms.Label();
			this.grpSlabS = new System.Windows.Forms.GroupBox();
			this.txtSlabPitchS = new System.Windows.Forms.TextBox();
			this.lblSlabPitchS = new System.Windows.Forms.Label();
			this.cboSlabBarS = new System.Windows.Forms.ComboBox();
			this.lblSlabBarS = new System.Windows.Forms.Label();
			this.cboSlabStrength = new System.Windows.Forms.ComboBox();
			this.lblSlabStrength = new System.Windows.Forms.Label();
			this.chkColumn = new System.Windows.Forms.CheckBox();
			this.chkBeam = new System.Windows.Forms.CheckBox();
			this.chkWall = new System.Windows.Forms.CheckBox();
			this.chkSlab = new System.Windows.Forms.CheckBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.err)).BeginInit();
			// The BeginInit and SuspendLayout calls from here on are matched by EndInit and
			// ResumeLayout at the end of the method. Property settings in between are applied as
			// one batch, without a layout pass after each change.
			this.sts.SuspendLayout();
			this.grpColumn.SuspendLayout();
			this.grpColumnBand.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudColumnBandNy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudColumnBandNx)).BeginInit();
			this.grpColumnMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudColumnMainNy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudColumnMainNx)).BeginInit();
			this.grpBeam.SuspendLayout();
			this.grpBeamStirrup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudBeamStirrupN)).BeginInit();
			this.grpBeamMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudBeamMainBottom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudBeamMainTop)).BeginInit();
			this.grpWall.SuspendLayout();
			this.grpWallH.SuspendLayout();
			this.grpWallV.SuspendLayout();
			this.grpSlab.SuspendLayout();
			this.grpSlabL.SuspendLayout();
			this.grpSlabS.SuspendLayout();
			this.SuspendLayout();
			// 
			// err
			// 
			this.err.ContainerControl = this;
			// 
			// sts
			// 
			this.sts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.sl});
			// The status strip sits at y 469 with height 22, filling the bottom of the 584 by 491
			// client area.
			this.sts.Location = new System.Drawing.Point(0, 469);
			this.sts.Name = "sts";
			this.sts.Size = new System.Drawing.Size(584, 22);
			this.sts.SizingGrip = false;
			this.sts.TabIndex = 11;
			this.sts.Text = "statusStrip1";
			// 
			// sl
			// 
			this.sl.Name = "sl";
			// Zero width at design time. The label widens when Control_MouseEnter sets its text.
			this.sl.Size = new System.Drawing.Size(0, 17);
			// 
			// lblPrompt
			// 
			this.lblPrompt.AutoSize = true;
			this.lblPrompt.Location = new System.Drawing.Point(10, 10);
			this.lblPrompt.Name = "lblPrompt";
			this.lblPrompt.Size = new System.Drawing.Size(329, 12);
			this.lblPrompt.TabIndex = 10;
			// The prompt says bars are placed in bulk on sections that do not yet have structural
			// bars set.
			this.lblPrompt.Text = "構造鉄筋が設定されていない断面に鉄筋を一括配置します。";
			// 
			// grpColumn
			// 
			this.grpColumn.Controls.Add(this.grpColumnBand);
			// The column frame holds the main-bar group above and the band and core group below.
			// chkColumn is not inside this frame; it is a form child drawn over the frame's top
			// edge.
			this.grpColumn.Controls.Add(this.grpColumnMain);
			this.grpColumn.Location = new System.Drawing.Point(10, 35);
			this.grpColumn.Name = "grpColumn";
			this.grpColumn.Size = new System.Drawing.Size(280, 225);
			this.grpColumn.TabIndex = 1;
			this.grpColumn.TabStop = false;
			// 
			// grpColumnBand
			// 
			this.grpColumnBand.Controls.Add(this.txtColumnBandPitch);
			this.grpColumnBand.Controls.Add(this.lblColumnBandPitch);
			this.grpColumnBand.Controls.Add(this.nudColumnBandNy);
			this.grpColumnBand.Controls.Add(this.lblColumnBandNy);
			this.grpColumnBand.Controls.Add(this.nudColumnBandNx);
			this.grpColumnBand.Controls.Add(this.lblColumnBandNx);
			this.grpColumnBand.Controls.Add(this.cboColumnCoreShape);
			this.grpColumnBand.Controls.Add(this.lblColumnCoreShape);
			this.grpColumnBand.Controls.Add(this.cboColumnBandShape);
			this.grpColumnBand.Controls.Add(this.lblColumnBandShape);
			this.grpColumnBand.Controls.Add(this.cboColumnBandStrength);
			this.grpColumnBand.Controls.Add(this.lblColumnBandStrength);
			this.grpColumnBand.Controls.Add(this.cboColumnBandBar);
			this.grpColumnBand.Controls.Add(this.lblColumnBandBar);
			// Disabled at design time to match chkColumn starting unchecked. CheckedChanged
			// handlers are attached only at Load and never run for the initial state, so these
			// Enabled flags must agree with the check boxes.
			this.grpColumnBand.Enabled = false;
			this.grpColumnBand.Location = new System.Drawing.Point(5, 100);
			this.grpColumnBand.Name = "grpColumnBand";
			this.grpColumnBand.Size = new System.Drawing.Size(270, 120);
			this.grpColumnBand.TabIndex = 1;
			this.grpColumnBand.TabStop = false;
			// The group title names band bars and core bars, matching the hover hints for the
			// controls inside.
			this.grpColumnBand.Text = "帯筋・中子筋";
			// 
			// txtColumnBandPitch
			// 
			this.txtColumnBandPitch.ImeMode = System.Windows.Forms.ImeMode.Off;
			// The input method is turned off for this field, so pitch digits are typed directly
			// rather than composed.
			this.txtColumnBandPitch.Location = new System.Drawing.Point(65, 90);
			this.txtColumnBandPitch.Name = "txtColumnBandPitch";
			this.txtColumnBandPitch.Size = new System.Drawing.Size(50, 19);
			this.txtColumnBandPitch.TabIndex = 6;
			this.txtColumnBandPitch.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblColumnBandPitch
			// 
			this.lblColumnBandPitch.Location = new System.Drawing.Point(5, 90);
			this.lblColumnBandPitch.Name = "lblColumnBandPitch";
			this.lblColumnBandPitch.Size = new System.Drawing.Size(60, 20);
			this.lblColumnBandPitch.TabIndex = 13;
			this.lblColumnBandPitch.Text = "ﾋﾟｯﾁ:";
			this.lblColumnBandPitch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// nudColumnBandNy
			// 
			this.nudColumnBandNy.Location = new System.Drawing.Point(195, 65);
			this.nudColumnBandNy.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			// The decimal(int[]) constructor takes the low, middle and high 32-bit parts plus a
			// flags word. {10,0,0,0} is 10 and {2,0,0,0} below is 2, giving the 2 to 10 range that
			// the count getters rely on.
			this.nudColumnBandNy.Maximum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.nudColumnBandNy.Minimum = new decimal(new int[] {
			2,
			0,
			0,
			0});
			this.nudColumnBandNy.Name = "nudColumnBandNy";
			this.nudColumnBandNy.Size = new System.Drawing.Size(50, 19);
			this.nudColumnBandNy.TabIndex = 5;
			this.nudColumnBandNy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// Initial value 2 equals the reset value used in chkColumn_CheckedChanged, so an
			// unchecked section looks the same before and after a check and uncheck cycle.
			this.nudColumnBandNy.Value = new decimal(new int[] {
			2,
			0,
			0,
			0});
			// 
			// lblColumnBandNy
			// 
			this.lblColumnBandNy.Location = new System.Drawing.Point(135, 65);
			this.lblColumnBandNy.Name = "lblColumnBandNy";
			this.lblColumnBandNy.Size = new System.Drawing.Size(60, 20);
			this.lblColumnBandNy.TabIndex = 12;
			this.lblColumnBandNy.Text = "Y本数:";
			this.lblColumnBandNy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// nudColumnBandNx
			// 
			this.nudColumnBandNx.Location = new System.Drawing.Point(65, 65);
			this.nudColumnBandNx.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.nudColumnBandNx.Maximum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.nudColumnBandNx.Minimum = new decimal(new int[] {
			2,
			0,
			0,
			0});
			this.nudColumnBandNx.Name = "nudColumnBandNx";
			this.nudColumnBandNx.Size = new System.Drawing.Size(50, 19);
			this.nudColumnBandNx.TabIndex = 4;
			this.nudColumnBandNx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudColumnBandNx.Value = new decimal(new int[] {
			2,
			0,
			0,
			0});
			// 
			// lblColumnBandNx
			// 
			this.lblColumnBandNx.Location = new System.Drawing.Point(5, 65);
			this.lblColumnBandNx.Name = "lblColumnBandNx";
			this.lblColumnBandNx.Size = new System.Drawing.Size(60, 20);
			this.lblColumnBandNx.TabIndex = 11;
			this.lblColumnBandNx.Text = "X本数:";
			this.lblColumnBandNx.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboColumnCoreShape
			// 
			this.cboColumnCoreShape.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// With DropDownList style, set on the line above, the user cannot type free text. The
			// combo's Text is therefore either a listed item or empty, and Check's SelectedIndex
			// == -1 test covers every unset case.
			this.cboColumnCoreShape.FormattingEnabled = true;
			// These three item strings are what ColumnCoreShape returns, character for character.
			this.cboColumnCoreShape.Items.AddRange(new object[] {
			"135,135",
			"135,180",
			"180,180"});
			this.cboColumnCoreShape.Location = new System.Drawing.Point(195, 40);
			this.cboColumnCoreShape.Name = "cboColumnCoreShape";
			this.cboColumnCoreShape.Size = new System.Drawing.Size(65, 20);
			this.cboColumnCoreShape.TabIndex = 3;
			// 
			// lblColumnCoreShape
			// 
			this.lblColumnCoreShape.Location = new System.Drawing.Point(135, 40);
			this.lblColumnCoreShape.Name = "lblColumnCoreShape";
			this.lblColumnCoreShape.Size = new System.Drawing.Size(60, 20);
			this.lblColumnCoreShape.TabIndex = 10;
			this.lblColumnCoreShape.Text = "中子形状:";
			this.lblColumnCoreShape.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboColumnBandShape
			// 
			this.cboColumnBandShape.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboColumnBandShape.FormattingEnabled = true;
			// ColumnBandShape returns one of these two item strings verbatim.
			this.cboColumnBandShape.Items.AddRange(new object[] {
			"O型",
			"溶接閉鎖"});
			this.cboColumnBandShape.Location = new System.Drawing.Point(65, 40);
			this.cboColumnBandShape.Name = "cboColumnBandShape";
			this.cboColumnBandShape.Size = new System.Drawing.Size(65, 20);
			this.cboColumnBandShape.TabIndex = 2;
			// 
			// lblColumnBandShape
			// 
			this.lblColumnBandShape.Location = new System.Drawing.Point(5, 40);
			this.lblColumnBandShape.Name = "lblColumnBandShape";
			this.lblColumnBandShape.Size = new System.Drawing.Size(60, 20);
			this.lblColumnBandShape.TabIndex = 9;
			this.lblColumnBandShape.Text = "帯筋形状:";
			this.lblColumnBandShape.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboColumnBandStrength
			// 
			this.cboColumnBandStrength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboColumnBandStrength.FormattingEnabled = true;
			// Every strength combo on the form lists the same four grades, and each getter returns
			// the chosen item's text.
			this.cboColumnBandStrength.Items.AddRange(new object[] {
			"SD295",
			"SD345",
			"SD390",
			"SD490"});
			this.cboColumnBandStrength.Location = new System.Drawing.Point(195, 15);
			this.cboColumnBandStrength.Name = "cboColumnBandStrength";
			this.cboColumnBandStrength.Size = new System.Drawing.Size(65, 20);
			this.cboColumnBandStrength.TabIndex = 1;
			// 
			// lblColumnBandStrength
			// 
			this.lblColumnBandStrength.Location = new System.Drawing.Point(135, 15);
			this.lblColumnBandStrength.Name = "lblColumnBandStrength";
			this.lblColumnBandStrength.Size = new System.Drawing.Size(60, 20);
			this.lblColumnBandStrength.TabIndex = 8;
			this.lblColumnBandStrength.Text = "鋼種:";
			this.lblColumnBandStrength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboColumnBandBar
			// 
			this.cboColumnBandBar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboColumnBandBar.FormattingEnabled = true;
			// Twelve single bar sizes, used for the column and beam main and band bars. The wall
			// and slab combos use a shorter list that adds paired entries.
			this.cboColumnBandBar.Items.AddRange(new object[] {
			"D10",
			"D13",
			"D16",
			"D19",
			"D22",
			"D25",
			"D29",
			"D32",
			"D35",
			"D38",
			"D41",
			"D51"});
			this.cboColumnBandBar.Location = new System.Drawing.Point(65, 15);
			this.cboColumnBandBar.Name = "cboColumnBandBar";
			this.cboColumnBandBar.Size = new System.Drawing.Size(65, 20);
			this.cboColumnBandBar.TabIndex = 0;
			// 
			// lblColumnBandBar
			// 
			this.lblColumnBandBar.Location = new System.Drawing.Point(5, 15);
			this.lblColumnBandBar.Name = "lblColumnBandBar";
			this.lblColumnBandBar.Size = new System.Drawing.Size(60, 20);
			this.lblColumnBandBar.TabIndex = 7;
			this.lblColumnBandBar.Text = "鉄筋径:";
			this.lblColumnBandBar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// grpColumnMain
			// 
			this.grpColumnMain.Controls.Add(this.nudColumnMainNy);
			this.grpColumnMain.Controls.Add(this.lblColumnMainNy);
			this.grpColumnMain.Controls.Add(this.nudColumnMainNx);
			this.grpColumnMain.Controls.Add(this.lblColumnMainNx);
			this.grpColumnMain.Controls.Add(this.cboColumnMainStrength);
			this.grpColumnMain.Controls.Add(this.lblColumnMainStrength);
			this.grpColumnMain.Controls.Add(this.cboColumnMainBar);
			this.grpColumnMain.Controls.Add(this.lblColumnMainBar);
			// Also disabled at design time, matching chkColumn's initial unchecked state.
			this.grpColumnMain.Enabled = false;
			this.grpColumnMain.Location = new System.Drawing.Point(5, 20);
			this.grpColumnMain.Name = "grpColumnMain";
			this.grpColumnMain.Size = new System.Drawing.Size(270, 70);
			this.grpColumnMain.TabIndex = 0;
			this.grpColumnMain.TabStop = false;
			this.grpColumnMain.Text = "主筋";
			// 
			// nudColumnMainNy
			// 
			this.nudColumnMainNy.Location = new System.Drawing.Point(195, 40);
			this.nudColumnMainNy.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.nudColumnMainNy.Maximum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.nudColumnMainNy.Minimum = new decimal(new int[] {
			2,
			0,
			0,
			0});
			this.nudColumnMainNy.Name = "nudColumnMainNy";
			this.nudColumnMainNy.Size = new System.Drawing.Size(50, 19);
			this.nudColumnMainNy.TabIndex = 3;
			this.nudColumnMainNy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudColumnMainNy.Value = new decimal(new int[] {
			2,
			0,
			0,
			0});
			// 
			// lblColumnMainNy
			// 
			this.lblColumnMainNy.Location = new System.Drawing.Point(135, 40);
			this.lblColumnMainNy.Name = "lblColumnMainNy";
			this.lblColumnMainNy.Size = new System.Drawing.Size(60, 20);
			this.lblColumnMainNy.TabIndex = 7;
			this.lblColumnMainNy.Text = "Y本数:";
			this.lblColumnMainNy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// nudColumnMainNx
			// 
			this.nudColumnMainNx.Location = new System.Drawing.Point(65, 40);
			this.nudColumnMainNx.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.nudColumnMainNx.Maximum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.nudColumnMainNx.Minimum = new decimal(new int[] {
			2,
			0,
			0,
			0});
			this.nudColumnMainNx.Name = "nudColumnMainNx";
			this.nudColumnMainNx.Size = new System.Drawing.Size(50, 19);
			this.nudColumnMainNx.TabIndex = 2;
			this.nudColumnMainNx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudColumnMainNx.Value = new decimal(new int[] {
			2,
			0,
			0,
			0});
			// 
			// lblColumnMainNx
			// 
			this.lblColumnMainNx.Location = new System.Drawing.Point(5, 40);
			this.lblColumnMainNx.Name = "lblColumnMainNx";
			this.lblColumnMainNx.Size = new System.Drawing.Size(60, 20);
			this.lblColumnMainNx.TabIndex = 6;
			this.lblColumnMainNx.Text = "X本数:";
			this.lblColumnMainNx.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboColumnMainStrength
			// 
			this.cboColumnMainStrength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboColumnMainStrength.FormattingEnabled = true;
			this.cboColumnMainStrength.Items.AddRange(new object[] {
			"SD295",
			"SD345",
			"SD390",
			"SD490"});
			this.cboColumnMainStrength.Location = new System.Drawing.Point(195, 15);
			this.cboColumnMainStrength.Name = "cboColumnMainStrength";
			this.cboColumnMainStrength.Size = new System.Drawing.Size(65, 20);
			this.cboColumnMainStrength.TabIndex = 1;
			// 
			// lblColumnMainStrength
			// 
			this.lblColumnMainStrength.Location = new System.Drawing.Point(135, 15);
			this.lblColumnMainStrength.Name = "lblColumnMainStrength";
			this.lblColumnMainStrength.Size = new System.Drawing.Size(60, 20);
			this.lblColumnMainStrength.TabIndex = 5;
			this.lblColumnMainStrength.Text = "鋼種:";
			this.lblColumnMainStrength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboColumnMainBar
			// 
			this.cboColumnMainBar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboColumnMainBar.FormattingEnabled = true;
			this.cboColumnMainBar.Items.AddRange(new object[] {
			"D10",
			"D13",
			"D16",
			"D19",
			"D22",
			"D25",
			"D29",
			"D32",
			"D35",
			"D38",
			"D41",
			"D51"});
			this.cboColumnMainBar.Location = new System.Drawing.Point(65, 15);
			this.cboColumnMainBar.Name = "cboColumnMainBar";
			this.cboColumnMainBar.Size = new System.Drawing.Size(65, 20);
			this.cboColumnMainBar.TabIndex = 0;
			// 
			// lblColumnMainBar
			// 
			this.lblColumnMainBar.Location = new System.Drawing.Point(5, 15);
			this.lblColumnMainBar.Name = "lblColumnMainBar";
			this.lblColumnMainBar.Size = new System.Drawing.Size(60, 20);
			this.lblColumnMainBar.TabIndex = 4;
			this.lblColumnMainBar.Text = "鉄筋径:";
			this.lblColumnMainBar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// grpBeam
			// 
			this.grpBeam.Controls.Add(this.grpBeamStirrup);
			this.grpBeam.Controls.Add(this.grpBeamMain);
			// The beam group sits at x 295, to the right of the column group, with the same
			// height. Stirrup settings take the place of band settings.
			this.grpBeam.Location = new System.Drawing.Point(295, 35);
			this.grpBeam.Name = "grpBeam";
			this.grpBeam.Size = new System.Drawing.Size(280, 225);
			this.grpBeam.TabIndex = 3;
			this.grpBeam.TabStop = false;
			// 
			// grpBeamStirrup
			// 
			this.grpBeamStirrup.Controls.Add(this.txtBeamStirrupPitch);
			this.grpBeamStirrup.Controls.Add(this.lblBeamStirrupPitch);
			this.grpBeamStirrup.Controls.Add(this.nudBeamStirrupN);
			this.grpBeamStirrup.Controls.Add(this.lblBeamStirrupN);
			this.grpBeamStirrup.Controls.Add(this.cboBeamCoreShape);
			this.grpBeamStirrup.Controls.Add(this.lblBeamCoreShape);
			this.grpBeamStirrup.Controls.Add(this.cboBeamStirrupShape);
			this.grpBeamStirrup.Controls.Add(this.lblBeamStirrupShape);
			this.grpBeamStirrup.Controls.Add(this.cboBeamStirrupStrength);
			this.grpBeamStirrup.Controls.Add(this.lblBeamStirrupStrength);
			this.grpBeamStirrup.Controls.Add(this.cboBeamStirrupBar);
			this.grpBeamStirrup.Controls.Add(this.lblBeamStirrupBar);
			// Disabled at design time to agree with chkBeam starting unchecked.
			this.grpBeamStirrup.Enabled = false;
			this.grpBeamStirrup.Location = new System.Drawing.Point(5, 100);
			this.grpBeamStirrup.Name = "grpBeamStirrup";
			this.grpBeamStirrup.Size = new System.Drawing.Size(270, 120);
			this.grpBeamStirrup.TabIndex = 1;
			this.grpBeamStirrup.TabStop = false;
			// The group title names stirrups and core bars.
			this.grpBeamStirrup.Text = "肋筋・中子筋";
			// 
			// txtBeamStirrupPitch
			// 
			this.txtBeamStirrupPitch.ImeMode = System.Windows.Forms.ImeMode.Off;
			// The stirrup pitch box sits at the right end of the count row, whereas the column
			// pitch box has a row of its own.
			this.txtBeamStirrupPitch.Location = new System.Drawing.Point(195, 65);
			this.txtBeamStirrupPitch.Name = "txtBeamStirrupPitch";
			this.txtBeamStirrupPitch.Size = new System.Drawing.Size(50, 19);
			this.txtBeamStirrupPitch.TabIndex = 5;
			this.txtBeamStirrupPitch.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblBeamStirrupPitch
			// 
			this.lblBeamStirrupPitch.Location = new System.Drawing.Point(135, 65);
			this.lblBeamStirrupPitch.Name = "lblBeamStirrupPitch";
			this.lblBeamStirrupPitch.Size = new System.Drawing.Size(60, 20);
			this.lblBeamStirrupPitch.TabIndex = 11;
			this.lblBeamStirrupPitch.Text = "ﾋﾟｯﾁ:";
			this.lblBeamStirrupPitch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// nudBeamStirrupN
			// 
			this.nudBeamStirrupN.Location = new System.Drawing.Point(65, 65);
			this.nudBeamStirrupN.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			// Same 2 to 10 range as the other count controls, matching the reset value of 2 in
			// chkBeam_CheckedChanged.
			this.nudBeamStirrupN.Maximum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.nudBeamStirrupN.Minimum = new decimal(new int[] {
			2,
			0,
			0,
			0});
			this.nudBeamStirrupN.Name = "nudBeamStirrupN";
			this.nudBeamStirrupN.Size = new System.Drawing.Size(50, 19);
			this.nudBeamStirrupN.TabIndex = 4;
			this.nudBeamStirrupN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudBeamStirrupN.Value = new decimal(new int[] {
			2,
			0,
			0,
			0});
			// 
			// lblBeamStirrupN
			// 
			this.lblBeamStirrupN.Location = new System.Drawing.Point(5, 65);
			this.lblBeamStirrupN.Name = "lblBeamStirrupN";
			this.lblBeamStirrupN.Size = new System.Drawing.Size(60, 20);
			this.lblBeamStirrupN.TabIndex = 10;
			this.lblBeamStirrupN.Text = "本数:";
			this.lblBeamStirrupN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboBeamCoreShape
			// 
			this.cboBeamCoreShape.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboBeamCoreShape.FormattingEnabled = true;
			this.cboBeamCoreShape.Items.AddRange(new object[] {
			"135,135",
			"135,180",
			"180,180"});
			this.cboBeamCoreShape.Location = new System.Drawing.Point(195, 40);
			this.cboBeamCoreShape.Name = "cboBeamCoreShape";
			this.cboBeamCoreShape.Size = new System.Drawing.Size(65, 20);
			this.cboBeamCoreShape.TabIndex = 3;
			// 
			// lblBeamCoreShape
			// 
			this.lblBeamCoreShape.Location = new System.Drawing.Point(135, 40);
			this.lblBeamCoreShape.Name = "lblBeamCoreShape";
			this.lblBeamCoreShape.Size = new System.Drawing.Size(60, 20);
			this.lblBeamCoreShape.TabIndex = 9;
			this.lblBeamCoreShape.Text = "中子形状:";
			this.lblBeamCoreShape.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboBeamStirrupShape
			// 
			this.cboBeamStirrupShape.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboBeamStirrupShape.FormattingEnabled = true;
			this.cboBeamStirrupShape.Items.AddRange(new object[] {
			"O型",
			"溶接閉鎖"});
			this.cboBeamStirrupShape.Location = new System.Drawing.Point(65, 40);
			this.cboBeamStirrupShape.Name = "cboBeamStirrupShape";
			this.cboBeamStirrupShape.Size = new System.Drawing.Size(65, 20);
			this.cboBeamStirrupShape.TabIndex = 2;
			// 
			// lblBeamStirrupShape
			// 
			this.lblBeamStirrupShape.Location = new System.Drawing.Point(5, 40);
			this.lblBeamStirrupShape.Name = "lblBeamStirrupShape";
			this.lblBeamStirrupShape.Size = new System.Drawing.Size(60, 20);
			this.lblBeamStirrupShape.TabIndex = 8;
			this.lblBeamStirrupShape.Text = "肋筋形状:";
			this.lblBeamStirrupShape.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboBeamStirrupStrength
			// 
			this.cboBeamStirrupStrength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboBeamStirrupStrength.FormattingEnabled = true;
			this.cboBeamStirrupStrength.Items.AddRange(new object[] {
			"SD295",
			"SD345",
			"SD390",
			"SD490"});
			this.cboBeamStirrupStrength.Location = new System.Drawing.Point(195, 15);
			this.cboBeamStirrupStrength.Name = "cboBeamStirrupStrength";
			this.cboBeamStirrupStrength.Size = new System.Drawing.Size(65, 20);
			this.cboBeamStirrupStrength.TabIndex = 1;
			// 
			// lblBeamStirrupStrength
			// 
			this.lblBeamStirrupStrength.Location = new System.Drawing.Point(135, 15);
			this.lblBeamStirrupStrength.Name = "lblBeamStirrupStrength";
			this.lblBeamStirrupStrength.Size = new System.Drawing.Size(60, 20);
			this.lblBeamStirrupStrength.TabIndex = 7;
			this.lblBeamStirrupStrength.Text = "鋼種:";
			this.lblBeamStirrupStrength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboBeamStirrupBar
			// 
			this.cboBeamStirrupBar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboBeamStirrupBar.FormattingEnabled = true;
			this.cboBeamStirrupBar.Items.AddRange(new object[] {
			"D10",
			"D13",
			"D16",
			"D19",
			"D22",
			"D25",
			"D29",
			"D32",
			"D35",
			"D38",
			"D41",
			"D51"});
			this.cboBeamStirrupBar.Location = new System.Drawing.Point(65, 15);
			this.cboBeamStirrupBar.Name = "cboBeamStirrupBar";
			this.cboBeamStirrupBar.Size = new System.Drawing.Size(65, 20);
			this.cboBeamStirrupBar.TabIndex = 0;
			// 
			// lblBeamStirrupBar
			// 
			this.lblBeamStirrupBar.Location = new System.Drawing.Point(5, 15);
			this.lblBeamStirrupBar.Name = "lblBeamStirrupBar";
			this.lblBeamStirrupBar.Size = new System.Drawing.Size(60, 20);
			this.lblBeamStirrupBar.TabIndex = 6;
			this.lblBeamStirrupBar.Text = "鉄筋径:";
			this.lblBeamStirrupBar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// grpBeamMain
			// 
			this.grpBeamMain.Controls.Add(this.nudBeamMainBottom);
			this.grpBeamMain.Controls.Add(this.lblBeamMainBottom);
			this.grpBeamMain.Controls.Add(this.nudBeamMainTop);
			this.grpBeamMain.Controls.Add(this.lblBeamMainTop);
			this.grpBeamMain.Controls.Add(this.cboBeamMainStrength);
			this.grpBeamMain.Controls.Add(this.lblBeamMainStrength);
			this.grpBeamMain.Controls.Add(this.cboBeamMainBar);
			this.grpBeamMain.Controls.Add(this.lblBeamMainBar);
			this.grpBeamMain.Enabled = false;
			this.grpBeamMain.Location = new System.Drawing.Point(5, 20);
			this.grpBeamMain.Name = "grpBeamMain";
			this.grpBeamMain.Size = new System.Drawing.Size(270, 70);
			this.grpBeamMain.TabIndex = 0;
			this.grpBeamMain.TabStop = false;
			this.grpBeamMain.Text = "主筋";
			// 
			// nudBeamMainBottom
			// 
			this.nudBeamMainBottom.Location = new System.Drawing.Point(195, 40);
			this.nudBeamMainBottom.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.nudBeamMainBottom.Maximum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			// The minimum of 2 here is the same value chkBeam_CheckedChanged writes back on
			// uncheck.
			this.nudBeamMainBottom.Minimum = new decimal(new int[] {
			2,
			0,
			0,
			0});
			this.nudBeamMainBottom.Name = "nudBeamMainBottom";
			this.nudBeamMainBottom.Size = new System.Drawing.Size(50, 19);
			this.nudBeamMainBottom.TabIndex = 3;
			this.nudBeamMainBottom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudBeamMainBottom.Value = new decimal(new int[] {
			2,
			0,
			0,
			0});
			// 
			// lblBeamMainBottom
			// 
			this.lblBeamMainBottom.Location = new System.Drawing.Point(135, 40);
			this.lblBeamMainBottom.Name = "lblBeamMainBottom";
			this.lblBeamMainBottom.Size = new System.Drawing.Size(60, 20);
			this.lblBeamMainBottom.TabIndex = 7;
			this.lblBeamMainBottom.Text = "下端本数:";
			this.lblBeamMainBottom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// nudBeamMainTop
			// 
			this.nudBeamMainTop.Location = new System.Drawing.Point(65, 40);
			this.nudBeamMainTop.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.nudBeamMainTop.Maximum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.nudBeamMainTop.Minimum = new decimal(new int[] {
			2,
			0,
			0,
			0});
			this.nudBeamMainTop.Name = "nudBeamMainTop";
			this.nudBeamMainTop.Size = new System.Drawing.Size(50, 19);
			this.nudBeamMainTop.TabIndex = 2;
			this.nudBeamMainTop.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudBeamMainTop.Value = new decimal(new int[] {
			2,
			0,
			0,
			0});
			// 
			// lblBeamMainTop
			// 
			this.lblBeamMainTop.Location = new System.Drawing.Point(5, 40);
			this.lblBeamMainTop.Name = "lblBeamMainTop";
			this.lblBeamMainTop.Size = new System.Drawing.Size(60, 20);
			this.lblBeamMainTop.TabIndex = 6;
			this.lblBeamMainTop.Text = "上端本数:";
			this.lblBeamMainTop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboBeamMainStrength
			// 
			this.cboBeamMainStrength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboBeamMainStrength.FormattingEnabled = true;
			this.cboBeamMainStrength.Items.AddRange(new object[] {
			"SD295",
			"SD345",
			"SD390",
			"SD490"});
			this.cboBeamMainStrength.Location = new System.Drawing.Point(195, 15);
			this.cboBeamMainStrength.Name = "cboBeamMainStrength";
			this.cboBeamMainStrength.Size = new System.Drawing.Size(65, 20);
			this.cboBeamMainStrength.TabIndex = 1;
			// 
			// lblBeamMainStrength
			// 
			this.lblBeamMainStrength.Location = new System.Drawing.Point(135, 15);
			this.lblBeamMainStrength.Name = "lblBeamMainStrength";
			this.lblBeamMainStrength.Size = new System.Drawing.Size(60, 20);
			this.lblBeamMainStrength.TabIndex = 5;
			this.lblBeamMainStrength.Text = "鋼種:";
			this.lblBeamMainStrength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboBeamMainBar
			// 
			this.cboBeamMainBar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboBeamMainBar.FormattingEnabled = true;
			this.cboBeamMainBar.Items.AddRange(new object[] {
			"D10",
			"D13",
			"D16",
			"D19",
			"D22",
			"D25",
			"D29",
			"D32",
			"D35",
			"D38",
			"D41",
			"D51"});
			this.cboBeamMainBar.Location = new System.Drawing.Point(65, 15);
			this.cboBeamMainBar.Name = "cboBeamMainBar";
			this.cboBeamMainBar.Size = new System.Drawing.Size(65, 20);
			this.cboBeamMainBar.TabIndex = 0;
			// 
			// lblBeamMainBar
			// 
			this.lblBeamMainBar.Location = new System.Drawing.Point(5, 15);
			this.lblBeamMainBar.Name = "lblBeamMainBar";
			this.lblBeamMainBar.Size = new System.Drawing.Size(60, 20);
			this.lblBeamMainBar.TabIndex = 4;
			this.lblBeamMainBar.Text = "鉄筋径:";
			this.lblBeamMainBar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// grpWall
			// 
			this.grpWall.Controls.Add(this.grpWallH);
			this.grpWall.Controls.Add(this.grpWallV);
			this.grpWall.Controls.Add(this.cboWallStrength);
			this.grpWall.Controls.Add(this.lblWallStrength);
			this.grpWall.Location = new System.Drawing.Point(10, 275);
			this.grpWall.Name = "grpWall";
			this.grpWall.Size = new System.Drawing.Size(280, 160);
			this.grpWall.TabIndex = 5;
			this.grpWall.TabStop = false;
			// 
			// grpWallH
			// 
			this.grpWallH.Controls.Add(this.txtWallPitchH);
			this.grpWallH.Controls.Add(this.lblWallPitchH);
			this.grpWallH.Controls.Add(this.cboWallBarH);
			this.grpWallH.Controls.Add(this.lblWallBarH);
			this.grpWallH.Enabled = false;
			this.grpWallH.Location = new System.Drawing.Point(5, 105);
			this.grpWallH.Name = "grpWallH";
			this.grpWallH.Size = new System.Drawing.Size(270, 50);
			this.grpWallH.TabIndex = 2;
			this.grpWallH.TabStop = false;
			this.grpWallH.Text = "横筋";
			// 
			// txtWallPitchH
			// 
			this.txtWallPitchH.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtWallPitchH.Location = new System.Drawing.Point(195, 20);
			this.txtWallPitchH.Name = "txtWallPitchH";
			this.txtWallPitchH.Size = new System.Drawing.Size(50, 19);
			this.txtWallPitchH.TabIndex = 1;
			this.txtWallPitchH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblWallPitchH
			// 
			this.lblWallPitchH.Location = new System.Drawing.Point(135, 20);
			this.lblWallPitchH.Name = "lblWallPitchH";
			this.lblWallPitchH.Size = new System.Drawing.Size(60, 20);
			this.lblWallPitchH.TabIndex = 3;
			this.lblWallPitchH.Text = "ﾋﾟｯﾁ:";
			this.lblWallPitchH.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboWallBarH
			// 
			this.cboWallBarH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboWallBarH.FormattingEnabled = true;
			// The wall and slab size list has five single sizes and four paired entries such as
			// "D10D13". The getters return the chosen entry as one string without splitting it.
			this.cboWallBarH.Items.AddRange(new object[] {
			"D10",
			"D13",
			"D16",
			"D19",
			"D22",
			"D10D13",
			"D13D16",
			"D16D19",
			"D19D22"});
			this.cboWallBarH.Location = new System.Drawing.Point(65, 20);
			this.cboWallBarH.Name = "cboWallBarH";
			this.cboWallBarH.Size = new System.Drawing.Size(65, 20);
			this.cboWallBarH.TabIndex = 0;
			// 
			// lblWallBarH
			// 
			this.lblWallBarH.Location = new System.Drawing.Point(5, 20);
			this.lblWallBarH.Name = "lblWallBarH";
			this.lblWallBarH.Size = new System.Drawing.Size(60, 20);
			this.lblWallBarH.TabIndex = 2;
			this.lblWallBarH.Text = "鉄筋径:";
			this.lblWallBarH.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// grpWallV
			// 
			this.grpWallV.Controls.Add(this.txtWallPitchV);
			this.grpWallV.Controls.Add(this.lblWallPitchV);
			this.grpWallV.Controls.Add(this.cboWallBarV);
			this.grpWallV.Controls.Add(this.lblWallBarV);
			this.grpWallV.Enabled = false;
			this.grpWallV.Location = new System.Drawing.Point(5, 45);
			this.grpWallV.Name = "grpWallV";
			this.grpWallV.Size = new System.Drawing.Size(270, 50);
			this.grpWallV.TabIndex = 1;
			this.grpWallV.TabStop = false;
			this.grpWallV.Text = "縦筋";
			// 
			// txtWallPitchV
			// 
			this.txtWallPitchV.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtWallPitchV.Location = new System.Drawing.Point(195, 20);
			this.txtWallPitchV.Name = "txtWallPitchV";
			this.txtWallPitchV.Size = new System.Drawing.Size(50, 19);
			this.txtWallPitchV.TabIndex = 1;
			this.txtWallPitchV.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblWallPitchV
			// 
			this.lblWallPitchV.Location = new System.Drawing.Point(135, 20);
			this.lblWallPitchV.Name = "lblWallPitchV";
			this.lblWallPitchV.Size = new System.Drawing.Size(60, 20);
			this.lblWallPitchV.TabIndex = 3;
			this.lblWallPitchV.Text = "ﾋﾟｯﾁ:";
			this.lblWallPitchV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboWallBarV
			// 
			this.cboWallBarV.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboWallBarV.FormattingEnabled = true;
			this.cboWallBarV.Items.AddRange(new object[] {
			"D10",
			"D13",
			"D16",
			"D19",
			"D22",
			"D10D13",
			"D13D16",
			"D16D19",
			"D19D22"});
			this.cboWallBarV.Location = new System.Drawing.Point(65, 20);
			this.cboWallBarV.Name = "cboWallBarV";
			this.cboWallBarV.Size = new System.Drawing.Size(65, 20);
			this.cboWallBarV.TabIndex = 0;
			// 
			// lblWallBarV
			// 
			this.lblWallBarV.Location = new System.Drawing.Point(5, 20);
			this.lblWallBarV.Name = "lblWallBarV";
			this.lblWallBarV.Size = new System.Drawing.Size(60, 20);
			this.lblWallBarV.TabIndex = 2;
			this.lblWallBarV.Text = "鉄筋径:";
			this.lblWallBarV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboWallStrength
			// 
			this.cboWallStrength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// The wall grade combo is disabled directly here, because no enclosing group box is
			// disabled for it.
			this.cboWallStrength.Enabled = false;
			this.cboWallStrength.FormattingEnabled = true;
			this.cboWallStrength.Items.AddRange(new object[] {
			"SD295",
			"SD345",
			"SD390",
			"SD490"});
			this.cboWallStrength.Location = new System.Drawing.Point(70, 20);
			this.cboWallStrength.Name = "cboWallStrength";
			this.cboWallStrength.Size = new System.Drawing.Size(65, 20);
			this.cboWallStrength.TabIndex = 0;
			// 
			// lblWallStrength
			// 
			this.lblWallStrength.Enabled = false;
			this.lblWallStrength.Location = new System.Drawing.Point(10, 20);
			this.lblWallStrength.Name = "lblWallStrength";
			this.lblWallStrength.Size = new System.Drawing.Size(60, 20);
			this.lblWallStrength.TabIndex = 3;
			this.lblWallStrength.Text = "鋼種:";
			this.lblWallStrength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// grpSlab
			// 
			this.grpSlab.Controls.Add(this.grpSlabL);
			// The slab frame has the same layout as the wall frame: grade at the top, then short-
			// and long-direction groups.
			this.grpSlab.Controls.Add(this.grpSlabS);
			this.grpSlab.Controls.Add(this.cboSlabStrength);
			this.grpSlab.Controls.Add(this.lblSlabStrength);
			this.grpSlab.Location = new System.Drawing.Point(295, 275);
			this.grpSlab.Name = "grpSlab";
			this.grpSlab.Size = new System.Drawing.Size(280, 160);
			this.grpSlab.TabIndex = 7;
			this.grpSlab.TabStop = false;
			// 
			// grpSlabL
			// 
			this.grpSlabL.Controls.Add(this.txtSlabPitchL);
			this.grpSlabL.Controls.Add(this.lblSlabPitchL);
			this.grpSlabL.Controls.Add(this.cboSlabBarL);
			this.grpSlabL.Controls.Add(this.lblSlabBarL);
			this.grpSlabL.Enabled = false;
			this.grpSlabL.Location = new System.Drawing.Point(5, 105);
			this.grpSlabL.Name = "grpSlabL";
			this.grpSlabL.Size = new System.Drawing.Size(270, 50);
			this.grpSlabL.TabIndex = 2;
			this.grpSlabL.TabStop = false;
			this.grpSlabL.Text = "長辺方向";
			// 
			// txtSlabPitchL
			// 
			this.txtSlabPitchL.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtSlabPitchL.Location = new System.Drawing.Point(195, 20);
			this.txtSlabPitchL.Name = "txtSlabPitchL";
			this.txtSlabPitchL.Size = new System.Drawing.Size(50, 19);
			this.txtSlabPitchL.TabIndex = 1;
			this.txtSlabPitchL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblSlabPitchL
			// 
			this.lblSlabPitchL.Location = new System.Drawing.Point(135, 20);
			this.lblSlabPitchL.Name = "lblSlabPitchL";
			this.lblSlabPitchL.Size = new System.Drawing.Size(60, 20);
			this.lblSlabPitchL.TabIndex = 3;
			this.lblSlabPitchL.Text = "ﾋﾟｯﾁ:";
			this.lblSlabPitchL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboSlabBarL
			// 
			this.cboSlabBarL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSlabBarL.FormattingEnabled = true;
			this.cboSlabBarL.Items.AddRange(new object[] {
			"D10",
			"D13",
			"D16",
			"D19",
			"D22",
			"D10D13",
			"D13D16",
			"D16D19",
			"D19D22"});
			this.cboSlabBarL.Location = new System.Drawing.Point(65, 20);
			this.cboSlabBarL.Name = "cboSlabBarL";
			this.cboSlabBarL.Size = new System.Drawing.Size(65, 20);
			this.cboSlabBarL.TabIndex = 0;
			// 
			// lblSlabBarL
			// 
			this.lblSlabBarL.Location = new System.Drawing.Point(5, 20);
			this.lblSlabBarL.Name = "lblSlabBarL";
			this.lblSlabBarL.Size = new System.Drawing.Size(60, 20);
			this.lblSlabBarL.TabIndex = 2;
			this.lblSlabBarL.Text = "鉄筋径:";
			this.lblSlabBarL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// grpSlabS
			// 
			this.grpSlabS.Controls.Add(this.txtSlabPitchS);
			this.grpSlabS.Controls.Add(this.lblSlabPitchS);
			this.grpSlabS.Controls.Add(this.cboSlabBarS);
			this.grpSlabS.Controls.Add(this.lblSlabBarS);
			this.grpSlabS.Enabled = false;
			this.grpSlabS.Location = new System.Drawing.Point(5, 45);
			this.grpSlabS.Name = "grpSlabS";
			this.grpSlabS.Size = new System.Drawing.Size(270, 50);
			this.grpSlabS.TabIndex = 1;
			this.grpSlabS.TabStop = false;
			this.grpSlabS.Text = "短辺方向";
			// 
			// txtSlabPitchS
			// 
			this.txtSlabPitchS.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtSlabPitchS.Location = new System.Drawing.Point(195, 20);
			this.txtSlabPitchS.Name = "txtSlabPitchS";
			this.txtSlabPitchS.Size = new System.Drawing.Size(50, 19);
			this.txtSlabPitchS.TabIndex = 1;
			this.txtSlabPitchS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblSlabPitchS
			// 
			this.lblSlabPitchS.Location = new System.Drawing.Point(135, 20);
			this.lblSlabPitchS.Name = "lblSlabPitchS";
			this.lblSlabPitchS.Size = new System.Drawing.Size(60, 20);
			this.lblSlabPitchS.TabIndex = 3;
			this.lblSlabPitchS.Text = "ﾋﾟｯﾁ:";
			this.lblSlabPitchS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboSlabBarS
			// 
			this.cboSlabBarS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSlabBarS.FormattingEnabled = true;
			this.cboSlabBarS.Items.AddRange(new object[] {
			"D10",
			"D13",
			"D16",
			"D19",
			"D22",
			"D10D13",
			"D13D16",
			"D16D19",
			"D19D22"});
			this.cboSlabBarS.Location = new System.Drawing.Point(65, 20);
			this.cboSlabBarS.Name = "cboSlabBarS";
			this.cboSlabBarS.Size = new System.Drawing.Size(65, 20);
			this.cboSlabBarS.TabIndex = 0;
			// 
			// lblSlabBarS
			// 
			this.lblSlabBarS.Location = new System.Drawing.Point(5, 20);
			this.lblSlabBarS.Name = "lblSlabBarS";
			this.lblSlabBarS.Size = new System.Drawing.Size(60, 20);
			this.lblSlabBarS.TabIndex = 2;
			this.lblSlabBarS.Text = "鉄筋径:";
			this.lblSlabBarS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboSlabStrength
			// 
			this.cboSlabStrength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// Disabled directly, like the wall grade combo, since it is not inside grpSlabS or
			// grpSlabL.
			this.cboSlabStrength.Enabled = false;
			this.cboSlabStrength.FormattingEnabled = true;
			this.cboSlabStrength.Items.AddRange(new object[] {
			"SD295",
			"SD345",
			"SD390",
			"SD490"});
			this.cboSlabStrength.Location = new System.Drawing.Point(70, 20);
			this.cboSlabStrength.Name = "cboSlabStrength";
			this.cboSlabStrength.Size = new System.Drawing.Size(65, 20);
			this.cboSlabStrength.TabIndex = 0;
			// 
			// lblSlabStrength
			// 
			this.lblSlabStrength.Enabled = false;
			this.lblSlabStrength.Location = new System.Drawing.Point(10, 20);
			this.lblSlabStrength.Name = "lblSlabStrength";
			this.lblSlabStrength.Size = new System.Drawing.Size(60, 20);
			this.lblSlabStrength.TabIndex = 3;
			this.lblSlabStrength.Text = "鋼種:";
			this.lblSlabStrength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// chkColumn
			// 
			this.chkColumn.Location = new System.Drawing.Point(25, 32);
			// The four section check boxes are children of the form, not of the group boxes, so
			// disabling a section's groups never disables its own check box. Their y of 32
			// (chkWall and chkSlab use 272) places them over the frames whose tops are at 35 and
			// 275.
			this.chkColumn.Name = "chkColumn";
			this.chkColumn.Size = new System.Drawing.Size(50, 20);
			this.chkColumn.TabIndex = 0;
			this.chkColumn.Text = "柱筋";
			this.chkColumn.UseVisualStyleBackColor = true;
			// 
			// chkBeam
			// 
			this.chkBeam.Location = new System.Drawing.Point(310, 32);
			this.chkBeam.Name = "chkBeam";
			this.chkBeam.Size = new System.Drawing.Size(50, 20);
			this.chkBeam.TabIndex = 2;
			this.chkBeam.Text = "梁筋";
			this.chkBeam.UseVisualStyleBackColor = true;
			// 
			// chkWall
			// 
			this.chkWall.Location = new System.Drawing.Point(20, 272);
			this.chkWall.Name = "chkWall";
			this.chkWall.Size = new System.Drawing.Size(50, 20);
			this.chkWall.TabIndex = 4;
			this.chkWall.Text = "壁筋";
			this.chkWall.UseVisualStyleBackColor = true;
			// 
			// chkSlab
			// 
			this.chkSlab.Location = new System.Drawing.Point(310, 272);
			this.chkSlab.Name = "chkSlab";
			this.chkSlab.Size = new System.Drawing.Size(60, 20);
			this.chkSlab.TabIndex = 6;
			this.chkSlab.Text = "ｽﾗﾌﾞ筋";
			this.chkSlab.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnCancel.Location = new System.Drawing.Point(515, 440);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(60, 25);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "ｷｬﾝｾﾙ";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOk
			// 
			this.btnOk.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnOk.Location = new System.Drawing.Point(450, 440);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(60, 25);
			this.btnOk.TabIndex = 8;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			// 
			// frmAddStructuralBar
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			// DPI scaling against a 96 DPI design base rescales the fixed pixel positions above
			// when the display uses another DPI.
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			// AcceptButton, set above, sends the Enter key to btnOk, and this line sends the Esc
			// key to btnCancel. Keyboard closes therefore go through btnOk_Click and
			// btnCancel_Click under the same m_Cancel rules as mouse clicks.
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(584, 491);
			// Controls added earlier get lower indexes and sit higher in the z-order. The buttons
			// and check boxes are added before the group boxes, so they are drawn in front of the
			// frames they overlap.
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.chkSlab);
			this.Controls.Add(this.chkWall);
			this.Controls.Add(this.chkBeam);
			this.Controls.Add(this.chkColumn);
			this.Controls.Add(this.grpSlab);
			this.Controls.Add(this.grpWall);
			this.Controls.Add(this.grpBeam);
			this.Controls.Add(this.grpColumn);
			this.Controls.Add(this.lblPrompt);
			this.Controls.Add(this.sts);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			// The fixed single border, together with the disabled maximize and minimize boxes,
			// keeps the form at its designed size.
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAddStructuralBar";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			// Load is the only handler wired in the designer code. All other handlers come from
			// AddHandler, which this Load handler calls.
			this.Load += new System.EventHandler(this.frmAddStructuralBar_Load);
			((System.ComponentModel.ISupportInitialize)(this.err)).EndInit();
			// Ends the batch opened near the top of the method. ResumeLayout(false) defers layout,
			// and the PerformLayout calls then lay out each container once.
			this.sts.ResumeLayout(false);
			this.sts.PerformLayout();
			this.grpColumn.ResumeLayout(false);
			this.grpColumnBand.ResumeLayout(false);
			this.grpColumnBand.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudColumnBandNy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudColumnBandNx)).EndInit();
			this.grpColumnMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudColumnMainNy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudColumnMainNx)).EndInit();
			this.grpBeam.ResumeLayout(false);
			this.grpBeamStirrup.ResumeLayout(false);
			this.grpBeamStirrup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudBeamStirrupN)).EndInit();
			this.grpBeamMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudBeamMainBottom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudBeamMainTop)).EndInit();
			this.grpWall.ResumeLayout(false);
			this.grpWallH.ResumeLayout(false);
			this.grpWallH.PerformLayout();
			this.grpWallV.ResumeLayout(false);
			this.grpWallV.PerformLayout();
			this.grpSlab.ResumeLayout(false);
			this.grpSlabL.ResumeLayout(false);
			this.grpSlabL.PerformLayout();
			this.grpSlabS.ResumeLayout(false);
			this.grpSlabS.PerformLayout();
			// The form's own layout resumes last, after every nested container has been laid out.
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
