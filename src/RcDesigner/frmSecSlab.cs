/*
 * Edits one slab section and its reinforcement: code, thickness, top and bottom cover, flags, bar
 * form and type, steel grade, Fc, and a grid of bar sizes and pitches. The constructor builds the
 * empty grid table and the Fc list. Setting Code then loads a matching SecSlab from the Rcd's
 * SecSlabs into the controls and table, draws a schematic plan and section, and binds the grid.
 * Load attaches the event handlers; from then on, a change of bar form or type rebuilds the empty
 * rows and redraws, while other edits only re-enable the update button. The update button
 * validates with Check, writes everything into a new or existing SecSlab, and mirrors it into the
 * section list form's parent and child tables when that form is attached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using SYRALIO;
using C1.Win.FlexGrid;
using Microsoft.VisualBasic;

namespace RcDesigner {
	public class frmSecSlab : Form {

		#region　メンバーフィールド

		private ErrorProvider 	   err;
		private StatusStrip 	   sts;
		private ToolStripStatusLabel sl;
		/// <summary>
		/// Data model that owns the SecSlabs list, the next section id, default covers, the Fc list
		/// and the SlabChanged flag.
		/// </summary>
		private Rcd m_Rcd = null;
		/// <summary>
		/// Panel passed in by the caller; it is only refreshed after a successful update.
		/// </summary>
		private DrawingPanel m_Dp = null;
		/// <summary>
		/// Optional list form; while it is null, updates skip syncing its tables.
		/// </summary>
		private frmSectionList m_FormSectionList = null;
		/// <summary>
		/// Section being edited. It is null until LoadSection or btnUpdate_Click finds one, and
		/// null at update time means a new section will be added.
		/// </summary>
		private SecSlab m_Slab = null;
		/// <summary>
		/// Id of the section. When it is greater than zero, LoadSection looks the section up by id
		/// instead of by code; a new section gets the current maximum section id plus one.
		/// </summary>
		private int m_Id = 0;
		private string m_Code = string.Empty;
		/// <summary>
		/// Backing table for the grid, with the columns Direction, Side, Bar1..3, Pitch1..3 and
		/// Order in that order. The grid column indices used elsewhere (1 = Direction through 9 =
		/// Order) depend on this order.
		/// </summary>
		private DataTable m_Table = null;
		/// <summary>
		/// Chooses which colour family and line/dot arrangement the plan and section drawings use;
		/// it defaults to true and can only be changed through IsShortHorizontal.
		/// </summary>
		private bool m_IsShortHorizontal = true;
		/// <summary>
		/// Set to true by every edit handler alongside enabling the update button.
		/// </summary>
		private bool m_Changed = false;
		private System.ComponentModel.IContainer components = null;

		#endregion
		#region　コントロール配置

        protected override void Dispose(bool disposing)
        {
            // Releases the designer container, which owns the ErrorProvider.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The bar form items (標準, 2方向, 1方向, 1方向2分割) and bar type items (ｼﾝｸﾞﾙ,
        /// ﾀﾞﾌﾞﾙ) are compared as literal text throughout the form, so renaming an item here
        /// changes which branch every method takes. Only the Load handler is wired here; the rest
        /// are attached in AddHandler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSecSlab));
            this.err = new System.Windows.Forms.ErrorProvider(this.components);
            this.sts = new System.Windows.Forms.StatusStrip();
            this.sl = new System.Windows.Forms.ToolStripStatusLabel();
            this.cboBarType = new System.Windows.Forms.ComboBox();
            this.cboBarForm = new System.Windows.Forms.ComboBox();
            this.lblBarArrangement = new System.Windows.Forms.Label();
            this.txtKl = new System.Windows.Forms.TextBox();
            this.txtThickness = new System.Windows.Forms.TextBox();
            this.lblThickness = new System.Windows.Forms.Label();
            this.txtKu = new System.Windows.Forms.TextBox();
            this.lblCover = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.cboStrength = new System.Windows.Forms.ComboBox();
            this.lblStrength = new System.Windows.Forms.Label();
            this.cboFc = new System.Windows.Forms.ComboBox();
            this.lblFc = new System.Windows.Forms.Label();
            this.chkIsCanti = new System.Windows.Forms.CheckBox();
            this.chkIsFoundation = new System.Windows.Forms.CheckBox();
            this.chkIsEarthen = new System.Windows.Forms.CheckBox();
            this.fg = new SYRALIO.FlexGridEx();
            this.dpPlan = new SYRALIO.DrawingPanel();
            this.dpSection = new SYRALIO.DrawingPanel();
            this.btnUpdate = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.err)).BeginInit();
            this.sts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dpPlan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dpSection)).BeginInit();
            this.SuspendLayout();
            // err
            this.err.ContainerControl = this;
            // sts
            this.sts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sl});
            this.sts.Location = new System.Drawing.Point(0, 434);
            this.sts.Name = "sts";
            this.sts.Size = new System.Drawing.Size(409, 22);
            this.sts.SizingGrip = false;
            this.sts.TabIndex = 19;
            this.sts.Text = "statusStrip1";
            // sl
            this.sl.Name = "sl";
            this.sl.Size = new System.Drawing.Size(0, 17);
            // cboBarType
            this.cboBarType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBarType.FormattingEnabled = true;
            this.cboBarType.Items.AddRange(new object[] {
            "ｼﾝｸﾞﾙ",
            "ﾀﾞﾌﾞﾙ"});
            this.cboBarType.Location = new System.Drawing.Point(140, 35);
            this.cboBarType.Name = "cboBarType";
            this.cboBarType.Size = new System.Drawing.Size(60, 20);
            this.cboBarType.TabIndex = 6;
            // cboBarForm
            this.cboBarForm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBarForm.FormattingEnabled = true;
            this.cboBarForm.Items.AddRange(new object[] {
            "標準",
            "2方向",
            "1方向",
            "1方向2分割"});
            this.cboBarForm.Location = new System.Drawing.Point(40, 35);
            this.cboBarForm.Name = "cboBarForm";
            this.cboBarForm.Size = new System.Drawing.Size(95, 20);
            this.cboBarForm.TabIndex = 5;
            // lblBarArrangement
            this.lblBarArrangement.Location = new System.Drawing.Point(5, 35);
            this.lblBarArrangement.Name = "lblBarArrangement";
            this.lblBarArrangement.Size = new System.Drawing.Size(35, 20);
            this.lblBarArrangement.TabIndex = 15;
            this.lblBarArrangement.Text = "配筋:";
            this.lblBarArrangement.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // txtKl
            this.txtKl.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtKl.Location = new System.Drawing.Point(325, 35);
            this.txtKl.Name = "txtKl";
            this.txtKl.Size = new System.Drawing.Size(40, 19);
            this.txtKl.TabIndex = 8;
            this.txtKl.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // txtThickness
            this.txtThickness.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtThickness.Location = new System.Drawing.Point(140, 10);
            this.txtThickness.Name = "txtThickness";
            this.txtThickness.Size = new System.Drawing.Size(50, 19);
            this.txtThickness.TabIndex = 1;
            this.txtThickness.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // lblThickness
            this.lblThickness.Location = new System.Drawing.Point(90, 10);
            this.lblThickness.Name = "lblThickness";
            this.lblThickness.Size = new System.Drawing.Size(50, 20);
            this.lblThickness.TabIndex = 14;
            this.lblThickness.Text = "ｽﾗﾌﾞ厚:";
            this.lblThickness.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // txtKu
            this.txtKu.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtKu.Location = new System.Drawing.Point(280, 35);
            this.txtKu.Name = "txtKu";
            this.txtKu.Size = new System.Drawing.Size(40, 19);
            this.txtKu.TabIndex = 7;
            this.txtKu.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // lblCover
            this.lblCover.Location = new System.Drawing.Point(205, 35);
            this.lblCover.Name = "lblCover";
            this.lblCover.Size = new System.Drawing.Size(75, 20);
            this.lblCover.TabIndex = 16;
            this.lblCover.Text = "ｶﾌﾞﾘ 上,下:";
            this.lblCover.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // txtCode
            this.txtCode.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtCode.Location = new System.Drawing.Point(40, 10);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(50, 19);
            this.txtCode.TabIndex = 0;
            // lblCode
            this.lblCode.Location = new System.Drawing.Point(5, 10);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(35, 20);
            this.lblCode.TabIndex = 13;
            this.lblCode.Text = "符号:";
            this.lblCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // cboStrength
            this.cboStrength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStrength.FormattingEnabled = true;
            this.cboStrength.Items.AddRange(new object[] {
            "SD295",
            "SD345",
            "SD390",
            "SD490"});
            this.cboStrength.Location = new System.Drawing.Point(40, 60);
            this.cboStrength.Name = "cboStrength";
            this.cboStrength.Size = new System.Drawing.Size(60, 20);
            this.cboStrength.TabIndex = 9;
            // lblStrength
            this.lblStrength.Location = new System.Drawing.Point(5, 60);
            this.lblStrength.Name = "lblStrength";
            this.lblStrength.Size = new System.Drawing.Size(35, 20);
            this.lblStrength.TabIndex = 17;
            this.lblStrength.Text = "鋼種:";
            this.lblStrength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // cboFc
            this.cboFc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFc.FormattingEnabled = true;
            this.cboFc.Location = new System.Drawing.Point(140, 60);
            this.cboFc.Name = "cboFc";
            this.cboFc.Size = new System.Drawing.Size(60, 20);
            this.cboFc.TabIndex = 10;
            // lblFc
            this.lblFc.Location = new System.Drawing.Point(105, 60);
            this.lblFc.Name = "lblFc";
            this.lblFc.Size = new System.Drawing.Size(35, 20);
            this.lblFc.TabIndex = 18;
            this.lblFc.Text = "FC:";
            this.lblFc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // chkIsCanti
            this.chkIsCanti.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkIsCanti.Location = new System.Drawing.Point(285, 10);
            this.chkIsCanti.Name = "chkIsCanti";
            this.chkIsCanti.Size = new System.Drawing.Size(55, 20);
            this.chkIsCanti.TabIndex = 3;
            this.chkIsCanti.Text = "片持:";
            this.chkIsCanti.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkIsCanti.UseVisualStyleBackColor = true;
            // chkIsFoundation
            this.chkIsFoundation.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkIsFoundation.Location = new System.Drawing.Point(200, 10);
            this.chkIsFoundation.Name = "chkIsFoundation";
            this.chkIsFoundation.Size = new System.Drawing.Size(78, 20);
            this.chkIsFoundation.TabIndex = 2;
            this.chkIsFoundation.Text = "基礎ｽﾗﾌﾞ:";
            this.chkIsFoundation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkIsFoundation.UseVisualStyleBackColor = true;
            // chkIsEarthen
            this.chkIsEarthen.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkIsEarthen.Location = new System.Drawing.Point(345, 10);
            this.chkIsEarthen.Name = "chkIsEarthen";
            this.chkIsEarthen.Size = new System.Drawing.Size(55, 20);
            this.chkIsEarthen.TabIndex = 4;
            this.chkIsEarthen.Text = "土間:";
            this.chkIsEarthen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkIsEarthen.UseVisualStyleBackColor = true;
            // fg
            this.fg.ColumnInfo = "10,1,0,0,0,-1,Columns:";
            this.fg.Location = new System.Drawing.Point(5, 85);
            this.fg.Name = "fg";
            this.fg.Size = new System.Drawing.Size(400, 120);
            this.fg.StyleInfo = resources.GetString("fg.StyleInfo");
            this.fg.TabIndex = 11;
            // dpPlan
            this.dpPlan.AddGridLine = true;
            this.dpPlan.AllowMove = false;
            this.dpPlan.AllowObjectMove = false;
            this.dpPlan.AllowResize = false;
            this.dpPlan.AreaZoom = false;
            this.dpPlan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dpPlan.BottomMargin = 5;
            this.dpPlan.CheckApplicationName = false;
            this.dpPlan.DashDotDotPattern = null;
            this.dpPlan.DashDotPattern = null;
            this.dpPlan.DashPattern = null;
            this.dpPlan.DeformLine = 0F;
            this.dpPlan.DeformLineLayers = ((string[])(null));
            this.dpPlan.DeformPoint = 0F;
            this.dpPlan.DeformPointLayers = ((string[])(null));
            this.dpPlan.DotPattern = null;
            this.dpPlan.DrawingMode = SYRALIO.DrawingModeEnum.WorldStyle;
            this.dpPlan.DrawingRatio = 0F;
            this.dpPlan.DrawingScale = 0F;
            this.dpPlan.GridLineColor = System.Drawing.Color.White;
            this.dpPlan.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.dpPlan.GridLineVisible = false;
            this.dpPlan.GridLineWidth = 1F;
            this.dpPlan.GridShadowColor = System.Drawing.Color.DarkGray;
            this.dpPlan.HighSpeedSnap = true;
            this.dpPlan.ImageData = null;
            this.dpPlan.ImageDensity = 1F;
            this.dpPlan.ImageOrigin = ((System.Drawing.PointF)(resources.GetObject("dpPlan.ImageOrigin")));
            this.dpPlan.ImageSize = new System.Drawing.Size(0, 0);
            this.dpPlan.ImageVisible = true;
            this.dpPlan.IsImageLast = false;
            this.dpPlan.IsMoving = false;
            this.dpPlan.IsResizing = false;
            this.dpPlan.IsSnapFree = false;
            this.dpPlan.LastDrawArcLayers = ((string[])(null));
            this.dpPlan.LastDrawBaseLineLayers = ((string[])(null));
            this.dpPlan.LastDrawCircleLayers = ((string[])(null));
            this.dpPlan.LastDrawDimensionLayers = ((string[])(null));
            this.dpPlan.LastDrawLineLayers = ((string[])(null));
            this.dpPlan.LastDrawPointLayers = ((string[])(null));
            this.dpPlan.LastDrawPolygonLayers = ((string[])(null));
            this.dpPlan.LastDrawPolylineLayers = ((string[])(null));
            this.dpPlan.LastDrawRectangleLayers = ((string[])(null));
            this.dpPlan.LastDrawStringLayers = ((string[])(null));
            this.dpPlan.LastDrawTableLayers = ((string[])(null));
            this.dpPlan.LeftMargin = 5;
            this.dpPlan.LicenseKey = "";
            this.dpPlan.Location = new System.Drawing.Point(5, 210);
            this.dpPlan.MarkerColor = System.Drawing.Color.Black;
            this.dpPlan.MarkerFill = true;
            this.dpPlan.MarkerRect = new System.Drawing.Rectangle[] {
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0)};
            this.dpPlan.MarkerShape = SYRALIO.PointShapeEnum.PointOctagon;
            this.dpPlan.MarkerSize = new System.Drawing.Size(10, 10);
            this.dpPlan.MarkerStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.dpPlan.MarkerWidth = 1F;
            this.dpPlan.MaxUndo = 100;
            this.dpPlan.MaxVertex = 100;
            this.dpPlan.MinusXGrid = 0;
            this.dpPlan.MinusYGrid = 0;
            this.dpPlan.Mode = SYRALIO.ModeEnum.NormalMode;
            this.dpPlan.Name = "dpPlan";
            this.dpPlan.Object = "";
            this.dpPlan.OfflineCode = "";
            this.dpPlan.OffsetX = 0F;
            this.dpPlan.OffsetY = 0F;
            this.dpPlan.Origin = new System.Drawing.Point(5, 210);
            this.dpPlan.Ratio = 0.205F;
            this.dpPlan.RedoFileName = "";
            this.dpPlan.Redraw = true;
            this.dpPlan.RightAngleOnly = false;
            this.dpPlan.RightMargin = 5;
            this.dpPlan.SelectMode = SYRALIO.SelectModeEnum.Area;
            this.dpPlan.SerialCode = "";
            this.dpPlan.ShowCenterMarker = false;
            this.dpPlan.ShowConerMarker = false;
            this.dpPlan.ShowMidMarker = false;
            this.dpPlan.Size = new System.Drawing.Size(215, 215);
            this.dpPlan.SnapCrossPoint = false;
            this.dpPlan.SnapDimensionEnd = false;
            this.dpPlan.SnapGuideRectangleVertex = false;
            this.dpPlan.SnapLineEnd = false;
            this.dpPlan.SnapMode = SYRALIO.SnapModeEnum.OneGridSnap;
            this.dpPlan.SnapPointObject = false;
            this.dpPlan.SnapPolygonSideCrossPoint = false;
            this.dpPlan.SnapPolygonVertex = false;
            this.dpPlan.SnapRectangleVertex = false;
            this.dpPlan.StretchPointSize = new System.Drawing.SizeF(50F, 50F);
            this.dpPlan.StretchRect = null;
            this.dpPlan.TabIndex = 77;
            this.dpPlan.TableTemp = null;
            this.dpPlan.TabStop = false;
            this.dpPlan.TextRatio = 0.75F;
            this.dpPlan.TopMargin = 5;
            this.dpPlan.TrimR = 500F;
            this.dpPlan.UndoFileName = "";
            this.dpPlan.UseRightClick = false;
            this.dpPlan.X = 0F;
            this.dpPlan.XGrid = 20;
            this.dpPlan.XMax = 1000F;
            this.dpPlan.XPitch = 50F;
            this.dpPlan.Y = 0F;
            this.dpPlan.YGrid = 20;
            this.dpPlan.YMax = 1000F;
            this.dpPlan.YPitch = 50F;
            this.dpPlan.ZoomingRatio = 1F;
            // dpSection
            this.dpSection.AddGridLine = true;
            this.dpSection.AllowMove = false;
            this.dpSection.AllowObjectMove = false;
            this.dpSection.AllowResize = false;
            this.dpSection.AreaZoom = false;
            this.dpSection.BottomMargin = 5;
            this.dpSection.CheckApplicationName = false;
            this.dpSection.DashDotDotPattern = null;
            this.dpSection.DashDotPattern = null;
            this.dpSection.DashPattern = null;
            this.dpSection.DeformLine = 0F;
            this.dpSection.DeformLineLayers = ((string[])(null));
            this.dpSection.DeformPoint = 0F;
            this.dpSection.DeformPointLayers = ((string[])(null));
            this.dpSection.DotPattern = null;
            this.dpSection.DrawingMode = SYRALIO.DrawingModeEnum.WorldStyle;
            this.dpSection.DrawingRatio = 0F;
            this.dpSection.DrawingScale = 0F;
            this.dpSection.GridLineColor = System.Drawing.Color.White;
            this.dpSection.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.dpSection.GridLineVisible = false;
            this.dpSection.GridLineWidth = 1F;
            this.dpSection.GridShadowColor = System.Drawing.Color.DarkGray;
            this.dpSection.HighSpeedSnap = true;
            this.dpSection.ImageData = null;
            this.dpSection.ImageDensity = 1F;
            this.dpSection.ImageOrigin = ((System.Drawing.PointF)(resources.GetObject("dpSection.ImageOrigin")));
            this.dpSection.ImageSize = new System.Drawing.Size(0, 0);
            this.dpSection.ImageVisible = true;
            this.dpSection.IsImageLast = false;
            this.dpSection.IsMoving = false;
            this.dpSection.IsResizing = false;
            this.dpSection.IsSnapFree = false;
            this.dpSection.LastDrawArcLayers = ((string[])(null));
            this.dpSection.LastDrawBaseLineLayers = ((string[])(null));
            this.dpSection.LastDrawCircleLayers = ((string[])(null));
            this.dpSection.LastDrawDimensionLayers = ((string[])(null));
            this.dpSection.LastDrawLineLayers = ((string[])(null));
            this.dpSection.LastDrawPointLayers = ((string[])(null));
            this.dpSection.LastDrawPolygonLayers = ((string[])(null));
            this.dpSection.LastDrawPolylineLayers = ((string[])(null));
            this.dpSection.LastDrawRectangleLayers = ((string[])(null));
            this.dpSection.LastDrawStringLayers = ((string[])(null));
            this.dpSection.LastDrawTableLayers = ((string[])(null));
            this.dpSection.LeftMargin = 5;
            this.dpSection.LicenseKey = "";
            this.dpSection.Location = new System.Drawing.Point(225, 210);
            this.dpSection.MarkerColor = System.Drawing.Color.Black;
            this.dpSection.MarkerFill = true;
            this.dpSection.MarkerRect = new System.Drawing.Rectangle[] {
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0)};
            this.dpSection.MarkerShape = SYRALIO.PointShapeEnum.PointOctagon;
            this.dpSection.MarkerSize = new System.Drawing.Size(10, 10);
            this.dpSection.MarkerStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.dpSection.MarkerWidth = 1F;
            this.dpSection.MaxUndo = 100;
            this.dpSection.MaxVertex = 100;
            this.dpSection.MinusXGrid = 0;
            this.dpSection.MinusYGrid = 0;
            this.dpSection.Mode = SYRALIO.ModeEnum.NormalMode;
            this.dpSection.Name = "dpSection";
            this.dpSection.Object = "";
            this.dpSection.OfflineCode = "";
            this.dpSection.OffsetX = 0F;
            this.dpSection.OffsetY = 0F;
            this.dpSection.Origin = new System.Drawing.Point(5, 130);
            this.dpSection.Ratio = 0.625F;
            this.dpSection.RedoFileName = "";
            this.dpSection.Redraw = true;
            this.dpSection.RightAngleOnly = false;
            this.dpSection.RightMargin = 5;
            this.dpSection.SelectMode = SYRALIO.SelectModeEnum.Area;
            this.dpSection.SerialCode = "";
            this.dpSection.ShowCenterMarker = false;
            this.dpSection.ShowConerMarker = false;
            this.dpSection.ShowMidMarker = false;
            this.dpSection.Size = new System.Drawing.Size(180, 135);
            this.dpSection.SnapCrossPoint = false;
            this.dpSection.SnapDimensionEnd = false;
            this.dpSection.SnapGuideRectangleVertex = false;
            this.dpSection.SnapLineEnd = false;
            this.dpSection.SnapMode = SYRALIO.SnapModeEnum.OneGridSnap;
            this.dpSection.SnapPointObject = false;
            this.dpSection.SnapPolygonSideCrossPoint = false;
            this.dpSection.SnapPolygonVertex = false;
            this.dpSection.SnapRectangleVertex = false;
            this.dpSection.StretchPointSize = new System.Drawing.SizeF(50F, 50F);
            this.dpSection.StretchRect = null;
            this.dpSection.TabIndex = 78;
            this.dpSection.TableTemp = null;
            this.dpSection.TabStop = false;
            this.dpSection.TextRatio = 0.75F;
            this.dpSection.TopMargin = 5;
            this.dpSection.TrimR = 500F;
            this.dpSection.UndoFileName = "";
            this.dpSection.UseRightClick = false;
            this.dpSection.X = 0F;
            this.dpSection.XGrid = 10;
            this.dpSection.XMax = 200F;
            this.dpSection.XPitch = 20F;
            this.dpSection.Y = 0F;
            this.dpSection.YGrid = 10;
            this.dpSection.YMax = 200F;
            this.dpSection.YPitch = 20F;
            this.dpSection.ZoomingRatio = 1F;
            // btnUpdate
            this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdate.Location = new System.Drawing.Point(340, 405);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(60, 25);
            this.btnUpdate.TabIndex = 12;
            this.btnUpdate.Text = "更新";
            this.btnUpdate.UseVisualStyleBackColor = true;
            // frmSecSlab
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(409, 456);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.dpSection);
            this.Controls.Add(this.dpPlan);
            this.Controls.Add(this.fg);
            this.Controls.Add(this.chkIsEarthen);
            this.Controls.Add(this.chkIsFoundation);
            this.Controls.Add(this.chkIsCanti);
            this.Controls.Add(this.cboBarType);
            this.Controls.Add(this.cboBarForm);
            this.Controls.Add(this.lblBarArrangement);
            this.Controls.Add(this.txtKl);
            this.Controls.Add(this.txtThickness);
            this.Controls.Add(this.lblThickness);
            this.Controls.Add(this.txtKu);
            this.Controls.Add(this.lblCover);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.cboStrength);
            this.Controls.Add(this.lblStrength);
            this.Controls.Add(this.cboFc);
            this.Controls.Add(this.lblFc);
            this.Controls.Add(this.sts);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.Name = "frmSecSlab";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.frmSecSlab_Load);
            ((System.ComponentModel.ISupportInitialize)(this.err)).EndInit();
            this.sts.ResumeLayout(false);
            this.sts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dpPlan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dpSection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private ComboBox cboBarType;
        private ComboBox cboBarForm;
        private Label lblBarArrangement;
        private TextBox txtKl;
        private TextBox txtThickness;
        private Label lblThickness;
        private TextBox txtKu;
        private Label lblCover;
        private TextBox txtCode;
        private Label lblCode;
        private ComboBox cboStrength;
        private Label lblStrength;
        private ComboBox cboFc;
        private Label lblFc;
        private CheckBox chkIsEarthen;
        private CheckBox chkIsFoundation;
        private CheckBox chkIsCanti;
        /// <summary>
        /// Bar grid bound to m_Table through a DataView in ShowTable; its columns 1-9 mirror the
        /// table's columns.
        /// </summary>
        private FlexGridEx fg;
        /// <summary>
        /// Plan drawing of bar lines, rebuilt from scratch by DrawPlan.
        /// </summary>
        private DrawingPanel dpPlan;
        /// <summary>
        /// Cross-section drawing, rebuilt from scratch by DrawSection.
        /// </summary>
        private DrawingPanel dpSection;
        private Button btnUpdate;

		#endregion
		#region　イベント処理
		
		/// *******************************************************************
		/// <summary>
		/// フォームロード
		/// </summary>
		/// <param name="sender">イベントソース</param> 
		/// <param name="e">イベント引数</param> 
		/// <remarks></remarks>
		/// *******************************************************************
		private void frmSecSlab_Load(object sender,EventArgs e) {
			try{
	            // Title without a code; LoadSection appends the code when it runs.
	            this.Text = "ｽﾗﾌﾞ断面:";
				// m_Slab is still null unless the Code setter already found a section, so only a
				// form with no loaded section gets the default covers.
				if (m_Slab == null){
					// Index 0 fills the top-cover box (txtKu) and index 1 the bottom-cover box
					// (txtKl).
					System.Single[] cover = Rcd.CoverDefaultSlab;
					txtKu.Text = cover[0].ToString();
					txtKl.Text = cover[1].ToString();
				}
			}
			catch(Exception ex) {
				// Errors are shown as a warning and the form stays open.
				MessageBox.Show(ex.Message, Application.ProductName,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally {
				// Handlers are attached in finally so they exist even if setting defaults fails.
				// Because they are attached only now, control values set before the form first
				// loads (for example through the Code setter) do not fire Bar_Changed or
				// CommonData_Changed.
				this.AddHandler();
			}
		}

        /// ****************************************************
        /// <summary>
        /// コントロールのMouseEnterイベント
        /// </summary>
        /// <param name="sender">イベントソース</param> 
        /// <param name="e">イベント引数</param> 
        /// <remarks></remarks>
		/// ****************************************************
		private void Control_MouseEnter(object sender,EventArgs e) {
            // The switch keys on each control's Name property, so a control renamed in the
            // designer falls to the default case and clears the hint.
            Control ctrl = (Control)sender;
			switch(ctrl.Name) {
                case "txtCode":
					sl.Text = "符号を入力します。";
					break;
                case "txtThickness":
					sl.Text = "ｽﾗﾌﾞ厚(mm)を入力します。";
					break;
                case "chkIsFoundation":
					sl.Text = "基礎ｽﾗﾌﾞの場合、ﾁｪｯｸします。";
					break;
                case "chkIsCanti":
                    sl.Text = "片持ｽﾗﾌﾞの場合、ﾁｪｯｸします。";
                    break;
                case "chkIsEarthen":
                    sl.Text = "土間の場合、ﾁｪｯｸします。";
                    break;
                case "cboBarForm":
                    sl.Text = "配筋形式を選択します。";
                    break;
                case "cboBarType":
                    sl.Text = "配筋種別を選択します。";
                    break;
                case "txtKu":
                    sl.Text = "上面かぶり(mm)を入力します。";
                    break;
				case "txtKl":
					sl.Text = "下面かぶり(mm)を入力します。";
					break;
				case "cboStrength":
					sl.Text = "鋼種を選択します。";
					break;
				case "cboFc":
					sl.Text = "FCを選択します。";
					break;
				case "btnUpdate":
					sl.Text = "ﾃﾞｰﾀを更新します。";
					break;
				default:
					sl.Text = string.Empty;
					break;
			}
		}

        /// ****************************************************
        /// <summary>
        /// コントロールのMouseLeaveイベント
        /// </summary>
        /// <param name="sender">イベントソース</param> 
        /// <param name="e">イベント引数</param> 
        /// <remarks></remarks>
		/// ****************************************************
		private void Control_MouseLeave(object sender,EventArgs e) {
			// Clears the hint so it does not linger after the pointer leaves the control.
			sl.Text = string.Empty;
		}

		/// *******************************************************************
		/// <summary>
		/// 配筋変更
		/// </summary>
		/// <param name="sender">イベントソース</param> 
		/// <param name="e">イベント引数</param> 
		/// <remarks></remarks>
		/// *******************************************************************
		private void Bar_Changed(object sender,EventArgs e) {
			ComboBox cbo = (ComboBox)sender;
			// The standard form is forced to double bars. When that changes the selection, setting
			// cboBarType.Text raises cboBarType's SelectedIndexChanged, so this handler runs once
			// nested before the outer call continues.
			if(cbo == cboBarForm) {
				if(cboBarForm.Text == "標準") { cboBarType.Text = "ﾀﾞﾌﾞﾙ"; }
			}
			// Both drawings read only the combo boxes and m_IsShortHorizontal, so they can be
			// redrawn before the table is rebuilt.
			this.DrawPlan();
			this.DrawSection();
            // AddEmptyData clears the table, so any bar sizes and pitches already entered are
            // discarded whenever the form or type changes.
            this.AddEmptyData();
			// The grid is rebound because column visibility and headers depend on the new form and
			// type.
			this.ShowTable();
			m_Changed = true;
            btnUpdate.Enabled = true;
		}

        /// ****************************************************
        /// <summary>
        /// 共通データの変更
        /// </summary>
        /// <param name="sender">イベントソース</param> 
        /// <param name="e">イベント引数</param> 
        /// <remarks></remarks>
		/// ****************************************************
		private void CommonData_Changed(object sender, EventArgs e) {
			// Plain field edits only mark the data dirty; nothing is redrawn or revalidated until
			// the update button is pressed.
			m_Changed = true;
            btnUpdate.Enabled = true;
		}
		
		/// *******************************************************************
		/// <summary>
		/// 更新ボタンクリック
		/// </summary>
		/// <param name="sender">イベントソース</param> 
		/// <param name="e">イベント引数</param> 
		/// <remarks></remarks>
		/// *******************************************************************
		private void btnUpdate_Click(object sender,EventArgs e) {
			System.Data.DataRow row = null;
			try {
				// On failure, Check has already marked the offending controls and grid cells, so
				// only a summary message is shown.
				if(this.Check() == false) {
					MessageBox.Show("入力に不備があります。", Application.ProductName,
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
                // The code box always decides the target. An existing section with this name is
                // overwritten even if a different one was loaded, and a name no section uses
                // leaves m_Slab null, so editing the code of a loaded section adds a new section
                // rather than renaming it.
                if (txtCode.Text != string.Empty) { m_Slab = m_Rcd.SecSlabs.Find(new Predicate<SecSlab>(
                            delegate(SecSlab s) { return s.Name == txtCode.Text; })); }
                // Adopting the found section's id keeps the section list lookup in
                // UpdateSectionList pointed at the row being overwritten.
                if (m_Slab != null) { m_Id = m_Slab.Id; }
                // Cancelling either prompt returns before anything is written, so m_Slab may now
                // hold the found section or null for the next attempt.
                if (m_Slab == null) {
					DialogResult ret =MessageBox.Show("新規断面として追加します。よろしいですか？", Application.ProductName,
						MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
					if(ret == DialogResult.Cancel) { return; }
				}
				else {
					DialogResult ret =MessageBox.Show("既存断面に上書きします。よろしいですか？", Application.ProductName,
						MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
					if(ret == DialogResult.Cancel) { return; }
				}

				// isNew defers adding the section to SecSlabs until all fields are filled, so a
				// conversion error below leaves the list without a half-written entry.
				bool isNew = false;
				if (m_Slab == null){
					isNew = true;
                    m_Slab = new SecSlab();
                    // For example, when the highest existing section id is 7, the new slab gets id
                    // 8.
                    int maxId = m_Rcd.GetMaxSectionId();
					m_Id = maxId + 1;
				}
				m_Slab.Id = m_Id;
				m_Slab.Name = txtCode.Text;
				// Check has already confirmed that these three boxes are numeric, so the
				// conversions are expected to succeed.
				m_Slab.t = System.Convert.ToSingle(txtThickness.Text);
				m_Slab.Ku = System.Convert.ToSingle(txtKu.Text);
				m_Slab.Kl = System.Convert.ToSingle(txtKl.Text);
				m_Slab.IsFoundation = chkIsFoundation.Checked;
                m_Slab.IsCanti = chkIsCanti.Checked;
                m_Slab.IsEarthen = chkIsEarthen.Checked;
                m_Slab.BarForm = cboBarForm.Text;
                m_Slab.BarType = cboBarType.Text;
                // Check rejects an unselected grade, but the guard still keeps any previous
                // BarStrength if nothing is selected.
                if (cboStrength.SelectedIndex != -1){ m_Slab.BarStrength = cboStrength.Text; }
                // Fc may be left empty (Check accepts that), in which case an existing slab keeps
                // its previous Fc.
                if (cboFc.SelectedIndex != -1) { m_Slab.Fc = cboFc.Text; }
				
				// Single rows carry no Side, so only the upper bar group of BarSingle is written:
				// short direction to SUpper and every other row to LUpper.
				if(m_Slab.BarType == "ｼﾝｸﾞﾙ"){
					for(int r=0; r<m_Table.Rows.Count; r++){
						row = m_Table.Rows[r];
						string direction = row["Direction"].ToString();
						string bar = row["Bar1"].ToString();
						float pitch = System.Convert.ToSingle(row["Pitch1"]);
						if(direction == "短辺") {
							m_Slab.BarSingle.SUpper.Bar = bar;
							m_Slab.BarSingle.SUpper.Pitch = pitch;
						}
						else {
							m_Slab.BarSingle.LUpper.Bar = bar;
							m_Slab.BarSingle.LUpper.Pitch = pitch;
						}
					}
				}
				else{
					// Bar1/Pitch1 are read for every double row. Which extra columns are read, and
					// which bar groups receive them, depends on the form.
					for(int r=0; r<m_Table.Rows.Count; r++) {
						row = m_Table.Rows[r];
						string direction = row["Direction"].ToString();
						string side = row["Side"].ToString();
						string bar1 = row["Bar1"].ToString();
						float pitch1 = System.Convert.ToSingle(row["Pitch1"]);
                        // Under the standard form, the three column pairs go to BarEnd, BarCenter
                        // and BarEdge, matching the end, centre and column-strip headers in
                        // ShowTable.
                        if(m_Slab.BarForm == "標準") {
							string bar2 = row["Bar2"].ToString();
							float pitch2 = System.Convert.ToSingle(row["Pitch2"]);
							string bar3 = row["Bar3"].ToString();
							float pitch3 = System.Convert.ToSingle(row["Pitch3"]);
							if(direction == "短辺"){
								if(side == "上端筋") {
									m_Slab.BarEnd.SUpper.Bar = bar1;
									m_Slab.BarEnd.SUpper.Pitch = pitch1;
									m_Slab.BarCenter.SUpper.Bar = bar2;
									m_Slab.BarCenter.SUpper.Pitch = pitch2;
									m_Slab.BarEdge.SUpper.Bar = bar3;
									m_Slab.BarEdge.SUpper.Pitch = pitch3;
								}
								else {
									m_Slab.BarEnd.SLower.Bar = bar1;
									m_Slab.BarEnd.SLower.Pitch = pitch1;
									m_Slab.BarCenter.SLower.Bar = bar2;
									m_Slab.BarCenter.SLower.Pitch = pitch2;
									m_Slab.BarEdge.SLower.Bar = bar3;
									m_Slab.BarEdge.SLower.Pitch = pitch3;
								}
							}
							else {
								if(side == "上端筋") {
									m_Slab.BarEnd.LUpper.Bar = bar1;
									m_Slab.BarEnd.LUpper.Pitch = pitch1;
									m_Slab.BarCenter.LUpper.Bar = bar2;
									m_Slab.BarCenter.LUpper.Pitch = pitch2;
									m_Slab.BarEdge.LUpper.Bar = bar3;
									m_Slab.BarEdge.LUpper.Pitch = pitch3;
								}
								else {
									m_Slab.BarEnd.LLower.Bar = bar1;
									m_Slab.BarEnd.LLower.Pitch = pitch1;
									m_Slab.BarCenter.LLower.Bar = bar2;
									m_Slab.BarCenter.LLower.Pitch = pitch2;
									m_Slab.BarEdge.LLower.Bar = bar3;
									m_Slab.BarEdge.LLower.Pitch = pitch3;
								}
							}
						}
                        else if (m_Slab.BarForm == "2方向" || m_Slab.BarForm == "1方向") {
							// Any direction other than 短辺 or 主筋 (长辺 or 配力筋) falls to the
							// long-direction slots.
							if(direction == "短辺" || direction == "主筋"){
								if(side == "上端筋") {
									m_Slab.BarDouble.SUpper.Bar = bar1;
									m_Slab.BarDouble.SUpper.Pitch = pitch1;
								}
								else {
									m_Slab.BarDouble.SLower.Bar = bar1;
									m_Slab.BarDouble.SLower.Pitch = pitch1;
								}
							}
							else {
								if(side == "上端筋") {
									m_Slab.BarDouble.LUpper.Bar = bar1;
									m_Slab.BarDouble.LUpper.Pitch = pitch1;
								}
								else {
									m_Slab.BarDouble.LLower.Bar = bar1;
									m_Slab.BarDouble.LLower.Pitch = pitch1;
								}
							}
						}
						else {
							// Under 1方向2分割, main bars keep base and tip pairs, and distribution
							// bars keep one pair.
							if(direction == "主筋"){
								// Bar2/Pitch2 are read only for main-bar rows here, since
								// distribution bars keep a single pair.
								string bar2 = row["Bar2"].ToString();
								float pitch2 = System.Convert.ToSingle(row["Pitch2"]);
								if(side == "上端筋") {
									m_Slab.BarBase.SUpper.Bar = bar1;
									m_Slab.BarBase.SUpper.Pitch = pitch1;
									m_Slab.BarTip.SUpper.Bar = bar2;
									m_Slab.BarTip.SUpper.Pitch = pitch2;
								}
								else {
									m_Slab.BarBase.SLower.Bar = bar1;
									m_Slab.BarBase.SLower.Pitch = pitch1;
									m_Slab.BarTip.SLower.Bar = bar2;
									m_Slab.BarTip.SLower.Pitch = pitch2;
								}
							}
							else {
								if(side == "上端筋") {
									m_Slab.BarTransverse.LUpper.Bar = bar1;
									m_Slab.BarTransverse.LUpper.Pitch = pitch1;
								}
								else {
									m_Slab.BarTransverse.LLower.Bar = bar1;
									m_Slab.BarTransverse.LLower.Pitch = pitch1;
								}
							}
						}
					}
				}

				// Redraws the caller's panel so it reflects the changed section.
				m_Dp.Refresh();

                // Added only now, after every field and bar group has been written.
                if (isNew) { m_Rcd.SecSlabs.Add(m_Slab); }
				if(m_FormSectionList != null){
					// Syncs the list form's tables, then calls its row-change handler to refresh
					// whatever it shows for the selected row.
					this.UpdateSectionList();
					m_FormSectionList.fg_RowColChange(this,EventArgs.Empty);
				}
				// Flags the model as modified for whatever later consumes SlabChanged.
				m_Rcd.SlabChanged = true;
				// Disabled until the next edit handler re-enables it.
				btnUpdate.Enabled = false;
			}
			catch(Exception ex) {
				MessageBox.Show(ex.Message, Application.ProductName,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// *******************************************************************
		/// <summary>
		/// グリッドのMouseMoveイベント
		/// </summary>
		/// <param name="sender">イベントソース</param> 
		/// <param name="e">イベント引数</param> 
		/// <remarks></remarks>
		/// *******************************************************************
		private void fg_MouseMove(object sender,MouseEventArgs e) {
			// MouseCol values match the grid layout from ShowTable: 1 is Direction, 2 is Side, odd
			// columns 3/5/7 are bar sizes and even columns 4/6/8 are pitches.
			switch(fg.MouseCol) {
				case 1:
					sl.Text = "方向を示します。";
					break;
				case 2:
					sl.Text = "部位を示します。";
					break;
				case 3:
				case 5:
				case 7:
					sl.Text = "鉄筋径を選択します。";
					break;
				case 4:
				case 6:
				case 8:
					sl.Text = "ﾋﾟｯﾁ(mm)を入力します。";
					break;
				default:
					sl.Text = string.Empty;
					break;
			}
		}

		/// *******************************************************************
		/// <summary>
		/// グリッドのMouseLeaveイベント
		/// </summary>
		/// <param name="sender">イベントソース</param> 
		/// <param name="e">イベント引数</param> 
		/// <remarks></remarks>
		/// *******************************************************************
		private void fg_MouseLeave(object sender,EventArgs e) {
			sl.Text = string.Empty;
		}

		/// *******************************************************************
		/// <summary>
		/// AfterEdit
		/// </summary>
		/// <param name="sender">イベントソース</param> 
		/// <param name="e">イベント引数</param> 
		/// <remarks></remarks>
		/// *******************************************************************
		private void fg_AfterEdit(object sender,RowColEventArgs e) {
            // Grid edits write straight into m_Table through the bound DataView; this only marks
            // the form dirty.
            m_Changed = true;
            btnUpdate.Enabled = true;
		}

		#endregion	
		#region　内部関数

		/// ********************************************************************
		/// <summary>
		/// ハンドラー追加
		/// </summary>
		/// <remarks></remarks>
		/// ********************************************************************
		private void AddHandler(){
			// Every control that raises Control_MouseEnter has a matching case there; fg uses its
			// own MouseMove hint instead.
			txtCode.MouseEnter += new EventHandler(this.Control_MouseEnter);
			txtThickness.MouseEnter += new EventHandler(this.Control_MouseEnter);
			chkIsFoundation.MouseEnter += new EventHandler(this.Control_MouseEnter);
			chkIsCanti.MouseEnter += new EventHandler(this.Control_MouseEnter);
			chkIsEarthen.MouseEnter += new EventHandler(this.Control_MouseEnter);
			cboBarForm.MouseEnter += new EventHandler(this.Control_MouseEnter);
			cboBarType.MouseEnter += new EventHandler(this.Control_MouseEnter);
			txtKu.MouseEnter += new EventHandler(this.Control_MouseEnter);
			txtKl.MouseEnter += new EventHandler(this.Control_MouseEnter);
			cboStrength.MouseEnter += new EventHandler(this.Control_MouseEnter);
			cboFc.MouseEnter += new EventHandler(this.Control_MouseEnter);
			btnUpdate.MouseEnter += new EventHandler(this.Control_MouseEnter);

			txtCode.MouseLeave += new EventHandler(this.Control_MouseLeave);
			txtThickness.MouseLeave += new EventHandler(this.Control_MouseLeave);
			chkIsFoundation.MouseLeave += new EventHandler(this.Control_MouseLeave);
            chkIsCanti.MouseLeave += new EventHandler(this.Control_MouseLeave);
            chkIsEarthen.MouseLeave += new EventHandler(this.Control_MouseLeave);
            cboBarForm.MouseLeave += new EventHandler(this.Control_MouseLeave);
			cboBarType.MouseLeave += new EventHandler(this.Control_MouseLeave);
            txtKu.MouseLeave += new EventHandler(this.Control_MouseLeave);
			txtKl.MouseLeave += new EventHandler(this.Control_MouseLeave);
			cboStrength.MouseLeave += new EventHandler(this.Control_MouseLeave);
			cboFc.MouseLeave += new EventHandler(this.Control_MouseLeave);
			btnUpdate.MouseLeave += new EventHandler(this.Control_MouseLeave);

			// Bar form and type rebuild the table and drawings through Bar_Changed; Fc and grade
			// only mark the data dirty.
			cboBarForm.SelectedIndexChanged += new EventHandler(this.Bar_Changed);
			cboBarType.SelectedIndexChanged += new EventHandler(this.Bar_Changed);
			cboFc.SelectedIndexChanged += new EventHandler(this.CommonData_Changed);
			cboStrength.SelectedIndexChanged += new EventHandler(this.CommonData_Changed);
			// TextChanged fires on each keystroke, so any typed change re-enables the update
			// button.
			txtCode.TextChanged += new EventHandler(this.CommonData_Changed);
			txtThickness.TextChanged += new EventHandler(this.CommonData_Changed);
            txtKu.TextChanged += new EventHandler(this.CommonData_Changed);
			txtKl.TextChanged += new EventHandler(this.CommonData_Changed);
			// Click is wired here rather than in the designer, so the button does nothing until
			// Load has run.
			btnUpdate.Click += new EventHandler(this.btnUpdate_Click);

			fg.MouseMove += new MouseEventHandler(this.fg_MouseMove);
			fg.MouseLeave += new EventHandler(this.fg_MouseLeave);
			fg.AfterEdit += new RowColEventHandler(this.fg_AfterEdit);
		}

        /// ********************************************************************
        /// <summary>
        /// テーブル作成
        /// </summary>
        /// <remarks></remarks>
        /// ********************************************************************
        private void CreateTable() {
			System.Data.DataColumn column = null;
			try {
				// A new table replaces any previous one, so the grid must be rebound by ShowTable
				// after this.
				m_Table =new System.Data.DataTable();
				column = new System.Data.DataColumn("Direction", typeof(System.String)); m_Table.Columns.Add(column);
				column = new System.Data.DataColumn("Side", typeof(System.String)); m_Table.Columns.Add(column);
				column = new System.Data.DataColumn("Bar1", typeof(System.String)); m_Table.Columns.Add(column);
				// Pitch columns are Single, so a non-numeric grid entry is rejected by the
				// DataTable itself, while an untouched cell stays DBNull and fails Check.
				column = new System.Data.DataColumn("Pitch1", typeof(System.Single)); m_Table.Columns.Add(column);
				column = new System.Data.DataColumn("Bar2", typeof(System.String)); m_Table.Columns.Add(column);
				column = new System.Data.DataColumn("Pitch2", typeof(System.Single)); m_Table.Columns.Add(column);
				column = new System.Data.DataColumn("Bar3", typeof(System.String)); m_Table.Columns.Add(column);
				column = new System.Data.DataColumn("Pitch3", typeof(System.Single)); m_Table.Columns.Add(column);
				// Order is a string used only as the sort key in ShowTable; with at most four
				// rows, "1" to "4" sort the same as numbers.
				column = new System.Data.DataColumn("Order", typeof(System.String)); m_Table.Columns.Add(column);
			}
			catch(Exception ex) {
				throw new ApplicationException(ex.Message + "(" + this.Name + ".CreateTable)");
			}
			finally {
				if(column != null) { column.Dispose(); }
			}
        }

		/// *****************************************************************
		/// <summary>
		/// Fc選択リストにデータ設定
		/// </summary>
		/// <remarks></remarks>
		/// *****************************************************************
		private void SetComboList() {
            cboFc.Items.Clear();
            cboFc.Items.AddRange(Rcd.FcList);
		}

        /// ****************************************************************
        /// <summary>
        /// 配筋タイプにより空のデーターを追加
        /// </summary>
        /// <remarks></remarks>
        /// ****************************************************************
        private void AddEmptyData() {
			try {
				// Clearing first means every call discards all existing bar data, which is why
				// LoadSection calls this before filling rows.
				m_Table.Clear();
				// Double bars give four rows, one per direction and side. Single bars give two
				// direction-only rows, so their Side stays DBNull.
				if(cboBarType.Text != "ｼﾝｸﾞﾙ"){
					// IndexOf matches both 1方向 and 1方向2分割, so both one-way forms get main and
					// distribution rows, while 標準 and 2方向 get short and long rows.
					if(cboBarForm.Text.IndexOf("1方向") == -1){
						DataRow row = m_Table.NewRow();
						row["Direction"] = "短辺"; row["Side"] = "上端筋";row["Order"] = "1"; m_Table.Rows.Add(row);
						row = m_Table.NewRow();
						row["Direction"] = "短辺"; row["Side"] = "下端筋"; row["Order"] = "2"; m_Table.Rows.Add(row);
						row = m_Table.NewRow();
						row["Direction"] = "長辺"; row["Side"] = "上端筋"; row["Order"] = "3"; m_Table.Rows.Add(row);
						row = m_Table.NewRow();
						row["Direction"] = "長辺"; row["Side"] = "下端筋"; row["Order"] = "4"; m_Table.Rows.Add(row);
					}
					else{
						DataRow row = m_Table.NewRow();
						row["Direction"] = "主筋"; row["Side"] = "上端筋";row["Order"] = "1"; m_Table.Rows.Add(row);
						row = m_Table.NewRow();
						row["Direction"] = "主筋"; row["Side"] = "下端筋"; row["Order"] = "2"; m_Table.Rows.Add(row);
						row = m_Table.NewRow();
						row["Direction"] = "配力筋"; row["Side"] = "上端筋"; row["Order"] = "3"; m_Table.Rows.Add(row);
						row = m_Table.NewRow();
						row["Direction"] = "配力筋"; row["Side"] = "下端筋"; row["Order"] = "4"; m_Table.Rows.Add(row);
					}
				}
				else{
					// The single-bar rows are 短辺 and 長辺 whatever the form is, which is why one-way
					// single sections still use short/long labels.
					DataRow row = m_Table.NewRow();
					row["Direction"] = "短辺"; row["Order"] = "1"; m_Table.Rows.Add(row);
					row = m_Table.NewRow();
					row["Direction"] = "長辺"; row["Order"] = "2"; m_Table.Rows.Add(row);
				}
			}
			catch(Exception ex) {
				// Errors are rethrown with the method name so the caller's message box shows where
				// they came from.
				throw new ApplicationException(ex.Message + "(" + this.Name + ".AddEmptyData)");
			}
		}

        /// ****************************************************
        /// <summary>
        /// 断面データの読み込み
        /// </summary>
        /// <param name="code">符号</param> 
        /// <remarks></remarks>
		/// ****************************************************
		private void LoadSection(string code) {
            System.Data.DataRow[] rowsSelect;
			try {
	            // The title shows the requested code even if no section is found.
	            this.Text = "ｽﾗﾌﾞ断面:" + code;
				// Id wins over code: a positive m_Id looks up by id, and the code is used only
				// when no id was set. Find returns null when nothing matches, which leaves the
				// controls as they were and m_Slab null, so a later update adds a new section.
				if(m_Id > 0) 
                { m_Slab = m_Rcd.SecSlabs.Find(new Predicate<SecSlab>(
                            delegate(SecSlab s) { return s.Id == m_Id; })); }
				else 
                { m_Slab = m_Rcd.SecSlabs.Find(new Predicate<SecSlab>(
                            delegate(SecSlab s) { return s.Name == code; })); }

                // With no match, nothing is loaded and the table is not rebuilt.
                if (m_Slab != null){
					txtCode.Text = m_Slab.Name;
					txtThickness.Text = m_Slab.t.ToString();
					txtKu.Text = m_Slab.Ku.ToString();
					txtKl.Text = m_Slab.Kl.ToString();
					chkIsFoundation.Checked = m_Slab.IsFoundation;
                    chkIsCanti.Checked = m_Slab.IsCanti;
                    chkIsEarthen.Checked = m_Slab.IsEarthen;
                    // Setting the form and type text selects the matching combo items. If handlers
                    // are already attached, Bar_Changed fires and rebuilds the table, which is
                    // harmless because AddEmptyData runs again below.
                    cboBarForm.Text = m_Slab.BarForm;
                    cboBarType.Text = m_Slab.BarType;
					cboFc.Text = m_Slab.Fc;

					// Rows are created for the current form and type before the Select calls below
					// look them up by Direction and Side.
					this.AddEmptyData();

                    // The displayed grade comes from one representative bar group per form
                    // (BarEdge top-short here), not from a section-level value.
                    if (m_Slab.BarForm == "標準") {
                        cboStrength.Text = m_Slab.BarEdge.SUpper.Strength;

                        // Each Select can come back empty. For example, a single-bar section under
                        // 標準 has rows with no Side, so these four lookups match nothing and the
                        // single-bar block below fills the rows instead.
                        rowsSelect = m_Table.Select("Direction = '短辺' AND Side = '上端筋'");
                        if (rowsSelect.Length > 0) {
                            rowsSelect[0]["Bar1"] = m_Slab.BarEnd.SUpper.Bar;
                            rowsSelect[0]["Pitch1"] = m_Slab.BarEnd.SUpper.Pitch;
                            rowsSelect[0]["Bar2"] = m_Slab.BarCenter.SUpper.Bar;
                            rowsSelect[0]["Pitch2"] = m_Slab.BarCenter.SUpper.Pitch;
                            rowsSelect[0]["Bar3"] = m_Slab.BarEdge.SUpper.Bar;
                            rowsSelect[0]["Pitch3"] = m_Slab.BarEdge.SUpper.Pitch;
                        }
                        rowsSelect = m_Table.Select("Direction = '短辺' AND Side = '下端筋'");
                        if (rowsSelect.Length > 0) {
                            rowsSelect[0]["Bar1"] = m_Slab.BarEnd.SLower.Bar;
                            rowsSelect[0]["Pitch1"] = m_Slab.BarEnd.SLower.Pitch;
                            rowsSelect[0]["Bar2"] = m_Slab.BarCenter.SLower.Bar;
                            rowsSelect[0]["Pitch2"] = m_Slab.BarCenter.SLower.Pitch;
                            rowsSelect[0]["Bar3"] = m_Slab.BarEdge.SLower.Bar;
                            rowsSelect[0]["Pitch3"] = m_Slab.BarEdge.SLower.Pitch;
                        }
                        rowsSelect = m_Table.Select("Direction = '長辺' AND Side = '上端筋'");
                        if (rowsSelect.Length > 0) {
                            rowsSelect[0]["Bar1"] = m_Slab.BarEnd.LUpper.Bar;
                            rowsSelect[0]["Pitch1"] = m_Slab.BarEnd.LUpper.Pitch;
                            rowsSelect[0]["Bar2"] = m_Slab.BarCenter.LUpper.Bar;
                            rowsSelect[0]["Pitch2"] = m_Slab.BarCenter.LUpper.Pitch;
                            rowsSelect[0]["Bar3"] = m_Slab.BarEdge.LUpper.Bar;
                            rowsSelect[0]["Pitch3"] = m_Slab.BarEdge.LUpper.Pitch;
                        }
                        rowsSelect = m_Table.Select("Direction = '長辺' AND Side = '下端筋'");
                        if (rowsSelect.Length > 0)
                        {
                            rowsSelect[0]["Bar1"] = m_Slab.BarEnd.LLower.Bar;
                            rowsSelect[0]["Pitch1"] = m_Slab.BarEnd.LLower.Pitch;
                            rowsSelect[0]["Bar2"] = m_Slab.BarCenter.LLower.Bar;
                            rowsSelect[0]["Pitch2"] = m_Slab.BarCenter.LLower.Pitch;
                            rowsSelect[0]["Bar3"] = m_Slab.BarEdge.LLower.Bar;
                            rowsSelect[0]["Pitch3"] = m_Slab.BarEdge.LLower.Pitch;
                        }
					}
                    else if (m_Slab.BarForm == "2方向")
                    {
                        // Two-way reads BarDouble into the short/long rows, using only the
                        // Bar1/Pitch1 columns.
                        cboStrength.Text = m_Slab.BarDouble.SUpper.Strength;
                        rowsSelect = m_Table.Select("Direction = '短辺' AND Side = '上端筋'");
                        if (rowsSelect.Length > 0)
                        {
                            rowsSelect[0]["Bar1"] = m_Slab.BarDouble.SUpper.Bar;
                            rowsSelect[0]["Pitch1"] = m_Slab.BarDouble.SUpper.Pitch;
                        }
                        rowsSelect = m_Table.Select("Direction = '短辺' AND Side = '下端筋'");
                        if (rowsSelect.Length > 0)
                        {
                            rowsSelect[0]["Bar1"] = m_Slab.BarDouble.SLower.Bar;
                            rowsSelect[0]["Pitch1"] = m_Slab.BarDouble.SLower.Pitch;
                        }
                        rowsSelect = m_Table.Select("Direction = '長辺' AND Side = '上端筋'");
                        if (rowsSelect.Length > 0)
                        {
                            rowsSelect[0]["Bar1"] = m_Slab.BarDouble.LUpper.Bar;
                            rowsSelect[0]["Pitch1"] = m_Slab.BarDouble.LUpper.Pitch;
                        }
                        rowsSelect = m_Table.Select("Direction = '長辺' AND Side = '下端筋'");
                        if (rowsSelect.Length > 0)
                        {
                            rowsSelect[0]["Bar1"] = m_Slab.BarDouble.LLower.Bar;
                            rowsSelect[0]["Pitch1"] = m_Slab.BarDouble.LLower.Pitch;
                        }
					}
                    else if (m_Slab.BarForm == "1方向")
                    {
                        // One-way stores main bars in the S slots and distribution bars in the L
                        // slots of BarDouble, mirroring btnUpdate_Click.
                        cboStrength.Text = m_Slab.BarDouble.SUpper.Strength;
                        rowsSelect = m_Table.Select("Direction = '主筋' AND Side = '上端筋'");
                        if (rowsSelect.Length > 0)
                        {
                            rowsSelect[0]["Bar1"] = m_Slab.BarDouble.SUpper.Bar;
                            rowsSelect[0]["Pitch1"] = m_Slab.BarDouble.SUpper.Pitch;
                        }
                        rowsSelect = m_Table.Select("Direction = '主筋' AND Side = '下端筋'");
                        if (rowsSelect.Length > 0)
                        {
                            rowsSelect[0]["Bar1"] = m_Slab.BarDouble.SLower.Bar;
                            rowsSelect[0]["Pitch1"] = m_Slab.BarDouble.SLower.Pitch;
                        }
                        rowsSelect = m_Table.Select("Direction = '配力筋' AND Side = '上端筋'");
                        if (rowsSelect.Length > 0)
                        {
                            rowsSelect[0]["Bar1"] = m_Slab.BarDouble.LUpper.Bar;
                            rowsSelect[0]["Pitch1"] = m_Slab.BarDouble.LUpper.Pitch;
                        }
                        rowsSelect = m_Table.Select("Direction = '配力筋' AND Side = '下端筋'");
                        if (rowsSelect.Length > 0)
                        {
                            rowsSelect[0]["Bar1"] = m_Slab.BarDouble.LLower.Bar;
                            rowsSelect[0]["Pitch1"] = m_Slab.BarDouble.LLower.Pitch;
                        }
                    }
                    else
                    {
                        // Every other form is treated as 1方向2分割: main rows get base and tip pairs,
                        // and distribution rows get BarTransverse.
                        cboStrength.Text = m_Slab.BarBase.SUpper.Strength;
                        rowsSelect = m_Table.Select("Direction = '主筋' AND Side = '上端筋'");
                        if (rowsSelect.Length > 0)
                        {
                            rowsSelect[0]["Bar1"] = m_Slab.BarBase.SUpper.Bar;
                            rowsSelect[0]["Pitch1"] = m_Slab.BarBase.SUpper.Pitch;
                            rowsSelect[0]["Bar2"] = m_Slab.BarTip.SUpper.Bar;
                            rowsSelect[0]["Pitch2"] = m_Slab.BarTip.SUpper.Pitch;
                        }
                        rowsSelect = m_Table.Select("Direction = '主筋' AND Side = '下端筋'");
                        if (rowsSelect.Length > 0)
                        {
                            rowsSelect[0]["Bar1"] = m_Slab.BarBase.SLower.Bar;
                            rowsSelect[0]["Pitch1"] = m_Slab.BarBase.SLower.Pitch;
                            rowsSelect[0]["Bar2"] = m_Slab.BarTip.SLower.Bar;
                            rowsSelect[0]["Pitch2"] = m_Slab.BarTip.SLower.Pitch;
                        }
                        rowsSelect = m_Table.Select("Direction = '配力筋' AND Side = '上端筋'");
                        if (rowsSelect.Length > 0)
                        {
                            rowsSelect[0]["Bar1"] = m_Slab.BarTransverse.LUpper.Bar;
                            rowsSelect[0]["Pitch1"] = m_Slab.BarTransverse.LUpper.Pitch;
                        }
                        rowsSelect = m_Table.Select("Direction = '配力筋' AND Side = '下端筋'");
                        if (rowsSelect.Length > 0)
                        {
                            rowsSelect[0]["Bar1"] = m_Slab.BarTransverse.LLower.Bar;
                            rowsSelect[0]["Pitch1"] = m_Slab.BarTransverse.LLower.Pitch;
                        }
					}
					// Single-layer rows have no side, so they are filled by direction only.
					if (m_Slab.BarType == "ｼﾝｸﾞﾙ")
					{
						rowsSelect = m_Table.Select("Direction = '短辺'");
						if (rowsSelect.Length > 0)
						{
							rowsSelect[0]["Bar1"] = m_Slab.BarSingle.SUpper.Bar;
							rowsSelect[0]["Pitch1"] = m_Slab.BarSingle.SUpper.Pitch;
						}
						rowsSelect = m_Table.Select("Direction = '長辺'");
						if (rowsSelect.Length > 0)
						{
							rowsSelect[0]["Bar1"] = m_Slab.BarSingle.LUpper.Bar;
							rowsSelect[0]["Pitch1"] = m_Slab.BarSingle.LUpper.Pitch;
						}
					}
				}
			}
			catch (Exception ex)
			{
				throw new ApplicationException(ex.Message + "(" + this.Name + ".LoadSection)");
			}
		}

		/// *************************************************
		/// <summary>
		/// SectionListフォームのテーブルを更新
		/// </summary>
		/// <remarks></remarks>
		/// *************************************************
		private void UpdateSectionList() {
			try{
				//断面テーブルを更新
				string filter = "Id = " + m_Id.ToString();
				// The parent table is keyed by Id, so this relies on m_Id having been set by
				// btnUpdate_Click before the call.
				System.Data.DataRow[] rows = m_FormSectionList.Table.Select(filter,string.Empty,DataViewRowState.CurrentRows);
				// No row means the section is new to the list, so a full row including Id and Name
				// is added. The else branch updates only the dimensional and bar-form fields.
				if (rows.Length == 0){
					System.Data.DataRow row =m_FormSectionList.Table.NewRow();
					row["Id"] = m_Id;
					row["Name"] = txtCode.Text;
					row["T"] = System.Convert.ToSingle(txtThickness.Text);
					row["BarForm"] = cboBarForm.Text;
					row["BarType"] = cboBarType.Text;
					row["Fc"] = cboFc.Text;
					row["Strength"] = cboStrength.Text;
					row["Ku"] = System.Convert.ToSingle(txtKu.Text);
					row["Kl"] = System.Convert.ToSingle(txtKl.Text);
					row["Order"] = "";
					m_FormSectionList.Table.Rows.Add(row);
				}
				else {
					rows[0]["T"] = System.Convert.ToSingle(txtThickness.Text);
					rows[0]["BarForm"] = cboBarForm.Text;
					rows[0]["BarType"] = cboBarType.Text;
					rows[0]["Fc"] = cboFc.Text;
					rows[0]["Strength"] = cboStrength.Text;
					rows[0]["Ku"] = System.Convert.ToSingle(txtKu.Text);
					rows[0]["Kl"] = System.Convert.ToSingle(txtKl.Text);
				}
				//子テーブルを更新
				rows = m_FormSectionList.ChildTable.Select(filter);
				// All child rows for this id are removed and rebuilt, so the child table always
				// reflects the current form even when the row count changes (for example from four
				// double rows to two single rows).
				for(int r=0; r<rows.Length; r++) {
					m_FormSectionList.ChildTable.Rows.Remove(rows[r]);
				}
				// The regeneration loops mirror AddEmptyData's row layout. Each loop builds
				// strings of the form "bar,pitch" through GetTableData and splits them back into
				// separate fields.
				if(cboBarForm.Text == "標準"){
					string[] directions = {"短辺","長辺"};
					string[] sides = {"上端筋","下端筋"};
					// Single bars use only the 上端筋 pass, and GetTableData ignores the side for
					// single rows, so each direction yields one child row.
					if(cboBarType.Text == "ｼﾝｸﾞﾙ") { sides = (new string[] { "上端筋" }); }
					// order counts every direction and side pair, even one skipped below. For
					// double bars the order is 1 short-top, 2 short-bottom, 3 long-top, 4
					// long-bottom.
					int order = 0;
					for(int i=0; i<directions.Length; i++){
						string direction = directions[i];
						for(int j=0; j<sides.Length; j++){
							order ++;
							string side = sides[j];
							// The three lookups pick the 端部, 中央 and 柱列帯 column pairs, which are
							// Bar1, Bar2 and Bar3 in m_Table.
							string[] segs1 =this.GetTableData(direction, side, "端部").Split(',');
							string[] segs2 =this.GetTableData(direction, side, "中央").Split(',');
							string[] segs3 =this.GetTableData(direction, side, "柱列帯").Split(',');
							// GetTableData returns an empty string when no row matches, and
							// splitting that gives one element, so a missing row is skipped
							// instead of writing partial data.
							if(segs1.Length == 2 && segs2.Length == 2 && segs3.Length == 2){
								System.Data.DataRow row = m_FormSectionList.ChildTable.NewRow();
								row["Id"] = m_Id;
								row["Direction"] = direction;
								// Side is written only for double bars, matching the single rows
								// in m_Table, which have no side.
								if(cboBarType.Text == "ﾀﾞﾌﾞﾙ") { row["Side"] = side; }
								row["Bar1"] =segs1[0];
								row["Pitch1"] =segs1[1];
								row["Bar2"] =segs2[0];
								row["Pitch2"] =segs2[1];
								row["Bar3"] =segs3[0];
								row["Pitch3"] =segs3[1];
								row["Order"] = order.ToString();
								m_FormSectionList.ChildTable.Rows.Add(row);
							}
						}
					}
				}
				else if (cboBarForm.Text == "2方向"){
					string[] directions = {"短辺","長辺"};
					string[] sides = {"上端筋","下端筋"};
					if(cboBarType.Text == "ｼﾝｸﾞﾙ") { sides = (new string[] { "上端筋" }); }
					int order = 0;
					for(int i=0; i<directions.Length; i++){
						string direction = directions[i];
						for(int j=0; j<sides.Length; j++){
							order ++;
							string side = sides[j];
							string[] segs =this.GetTableData(direction, side).Split(',');
							if(segs.Length == 2){
								System.Data.DataRow row = m_FormSectionList.ChildTable.NewRow();
								row["Id"] = m_Id;
								row["Direction"] = direction;
								if(cboBarType.Text == "ﾀﾞﾌﾞﾙ") { row["Side"] = side; }
								row["Bar1"] =segs[0];
								row["Pitch1"] =segs[1];
								row["Order"] = order.ToString();
								m_FormSectionList.ChildTable.Rows.Add(row);
							}
						}
					}
				}
				else if (cboBarForm.Text == "1方向"){
					string[] directions = {"主筋","配力筋"};
					string[] sides = {"上端筋","下端筋"};
					// For single bars the directions switch to 短辺/長辺, because AddEmptyData labels
					// single rows that way even under one-way forms.
					if(cboBarType.Text == "ｼﾝｸﾞﾙ") { sides = (new string[] { "上端筋" }); directions = (new string[] { "短辺", "長辺" }); }
					int order = 0;
					for(int i=0; i<directions.Length; i++){
						string direction = directions[i];
						for(int j=0; j<sides.Length; j++){
							order ++;
							string side = sides[j];
							string[] segs =this.GetTableData(direction, side).Split(',');
							if(segs.Length == 2){
								System.Data.DataRow row = m_FormSectionList.ChildTable.NewRow();
								row["Id"] = m_Id;
								row["Direction"] = direction;
								if(cboBarType.Text == "ﾀﾞﾌﾞﾙ") { row["Side"] = side; }
								row["Bar1"] =segs[0];
								row["Pitch1"] =segs[1];
								row["Order"] = order.ToString();
								m_FormSectionList.ChildTable.Rows.Add(row);
							}
						}
					}
				}
				else {
					string[] directions = {"主筋","配力筋"};
					string[] sides = {"上端筋","下端筋"};
					if(cboBarType.Text == "ｼﾝｸﾞﾙ") { sides = (new string[] { "上端筋" }); directions = (new string[] { "短辺", "長辺" }); }
					int order = 0;
					for(int i=0; i<directions.Length; i++){
						string direction = directions[i];
						for(int j=0; j<sides.Length; j++){
							order ++;
							string side = sides[j];
							// 根元 reads Bar1/Pitch1 and 先端 reads Bar2/Pitch2. Distribution rows
							// have no tip pair, and they are still rebuilt from whatever those
							// cells hold.
							string[] segs1 =this.GetTableData(direction, side, "根元").Split(',');
							string[] segs2 =this.GetTableData(direction, side, "先端").Split(',');
							if(segs1.Length == 2 && segs2.Length == 2){
								System.Data.DataRow row = m_FormSectionList.ChildTable.NewRow();
								row["Id"] = m_Id;
								row["Direction"] = direction;
								if(cboBarType.Text == "ﾀﾞﾌﾞﾙ") { row["Side"] = side; }
								row["Bar1"] =segs1[0];
								row["Pitch1"] =segs1[1];
								row["Bar2"] =segs2[0];
								row["Pitch2"] =segs2[1];
								row["Order"] = order.ToString();
								m_FormSectionList.ChildTable.Rows.Add(row);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				throw new ApplicationException(ex.Message);
			}
		}

		/// <summary>
		/// 'テーブル内容を取得
		/// </summary>
		/// <param name="direction">方向</param>
		/// <param name="side">上下</param>
		/// <param name="pos">部位</param>
		/// <returns></returns>
		private string GetTableData(string direction, string side, string pos = ""){
			try{
				// The result is "bar,pitch", with the pitch formatted by float.ToString. For
				// example, a row whose Bar2 is D13 and Pitch2 is 200 gives "D13,200" when pos is
				// 中央.
				if(cboBarForm.Text == "標準"){
					string filter = "Direction = '" + direction +"' AND Side = '" + side +"'";
					// Single rows have no Side, so the filter drops it. Otherwise a Side condition
					// would match nothing.
					if(cboBarType.Text == "ｼﾝｸﾞﾙ") { filter = "Direction = '" + direction +"'"; }
					System.Data.DataRow[] rowsSelect = m_Table.Select(filter,string.Empty, DataViewRowState.CurrentRows);
					if (rowsSelect.Length > 0){
						string seg1 = rowsSelect[0]["Bar1"].ToString();
						float pitch1 = System.Convert.ToSingle(rowsSelect[0]["Pitch1"]);
						// Any pos other than 中央 or 柱列帯, including the default empty string and 端部,
						// returns the first pair.
						if (pos == "中央"){
							seg1 =rowsSelect[0]["Bar2"].ToString();
							pitch1 = System.Convert.ToSingle(rowsSelect[0]["Pitch2"]);
						}
						else if (pos == "柱列帯"){
							seg1 =rowsSelect[0]["Bar3"].ToString();
							pitch1 = System.Convert.ToSingle(rowsSelect[0]["Pitch3"]);
						}

                        // Convert.ToSingle throws on an empty (DBNull) pitch cell, and that error
                        // is rethrown as an ApplicationException.
                        return seg1 + "," + pitch1.ToString();
					}
				}
				else if (cboBarForm.Text == "1方向" || cboBarForm.Text == "2方向"){
					string filter = "Direction = '" + direction +"' AND Side = '" + side +"'";
					if(cboBarType.Text == "ｼﾝｸﾞﾙ") { filter = "Direction = '" + direction +"'"; }
					System.Data.DataRow[] rowsSelect = m_Table.Select(filter,string.Empty, DataViewRowState.CurrentRows);
					if (rowsSelect.Length > 0){
						string seg1 = rowsSelect[0]["Bar1"].ToString();
						float pitch = System.Convert.ToSingle(rowsSelect[0]["Pitch1"]);

                        return seg1 + "," + pitch.ToString();
					}
				}
				else {
					// This branch handles every form except 標準, 1方向 and 2方向, so in practice it
					// serves 1方向2分割.
					string filter1 = "Direction = '" + direction +"' AND Side = '" + side +"'";
					if(cboBarType.Text == "ｼﾝｸﾞﾙ") { filter1 = "Direction = '" + direction +"'"; }
					System.Data.DataRow[] rowsSelect = m_Table.Select(filter1,string.Empty, DataViewRowState.CurrentRows);
					if (rowsSelect.Length > 0){
						string seg1 = rowsSelect[0]["Bar1"].ToString();
						float pitch = System.Convert.ToSingle(rowsSelect[0]["Pitch1"]);
						// Only 先端 selects the second pair; any other pos, including 根元, returns
						// Bar1/Pitch1.
						if (pos == "先端"){
							seg1 =rowsSelect[0]["Bar2"].ToString();
							pitch = System.Convert.ToSingle(rowsSelect[0]["Pitch2"]);
						}

                        return seg1 + "," + pitch.ToString();
					}
				}
				// No matching row gives an empty string, which UpdateSectionList detects through
				// the split length.
				return string.Empty;
			}
			catch (Exception ex)
			{
				throw new ApplicationException(ex.Message);
			}
		}

		/// ********************************************************************
		/// <summary>
		/// 平面図描画
		/// </summary>
		/// <remarks></remarks>
		/// ********************************************************************
		private void DrawPlan() {
			try {
				// The plan is redrawn from scratch on every call, so repeated calls do not stack
				// lines.
				dpPlan.ClearAll(false);
				dpPlan.LeftMargin = dpPlan.Width /2;
				dpPlan.BottomMargin = dpPlan.Height /2;
	
				// All plan coordinates lie in a 2000 by 2000 square centred on zero (-1000 to
				// 1000), with bar lines every 200 starting at -900. That gives 10 lines per
				// direction: -900, -700, ... 900.
				float scpx = 200F; float scpy = 200F; float width = 2000F; float height = 2000F;
				string str = string.Empty; Color color = Color.Black; float wt = 2; 
				DashStyle style = DashStyle.Solid; string layer = string.Empty;

				// The standard form splits the ten lines in each direction. The two outer lines on
				// each side are full length, and the six middle ones (-500 to 500) are drawn as
				// two outer pieces plus an offset middle piece in a third colour.
				if(cboBarForm.Text == "標準"){
					float w = 250;
					Color colorB11 = Color.LightBlue;
					Color colorB12 = Color.Blue;
					Color colorB13 = Color.DeepSkyBlue;
					Color colorT11 = Color.Pink;
					Color colorT12 = Color.Red;
					Color colorT13 = Color.Magenta;

					// When false, the vertical and horizontal colour families swap, so the blue
					// and red groups trade orientation.
					if(m_IsShortHorizontal == false) {
						colorB11 = Color.Pink;
						colorB12 = Color.Red;
						colorB13 = Color.Magenta;
						colorT11 = Color.LightBlue;
						colorT12 = Color.Blue;
						colorT13 = Color.DeepSkyBlue;
					}

					// The first loop covers x = -900 and -700, which are less than -500.
					float x1 = -900;
					while(x1 < - width / 4)
					{
						PointF spt = new PointF(x1, -height / 2);
						PointF ept = new PointF(x1, height / 2);
						LineObject line = new LineObject(spt, ept, str, colorB11, wt, style, layer);
						dpPlan.Lines.Add(line);
						x1 = x1 + scpx;
					}
					// This loop covers x = -500 to 500 inclusive. Each outer piece runs from an
					// edge to 125 past the quarter line (-1000 to -375 and 375 to 1000).
					while(x1 <= width / 4)
					{
						PointF spt = new PointF(x1, -height / 2);
						PointF ept = new PointF(x1, -height / 4 + w / 2);
						LineObject line = new LineObject(spt, ept, str, colorB12, wt, style, layer);
						dpPlan.Lines.Add(line);

						// The middle piece is shifted 15 sideways so it stays visible where it
						// overlaps the outer pieces. It spans -625 to 625 and overlaps each outer
						// piece by 250.
						spt = new PointF(x1 + 15, -height / 4 - w / 2);
						ept = new PointF(x1 + 15, height / 4 + w / 2);
						line = new LineObject(spt, ept, str, colorB13, wt, style, layer);
						dpPlan.Lines.Add(line);

						spt = new PointF(x1, height / 4 - w / 2);
						ept = new PointF(x1, height / 2);
						line = new LineObject(spt, ept, str, colorB12, wt, style, layer);
						dpPlan.Lines.Add(line);
						x1 = x1 + scpx;
					}
					// The remaining x = 700 and 900 are drawn full length again.
					while(x1 < width / 2)
					{
						PointF spt = new PointF(x1, -height / 2);
						PointF ept = new PointF(x1, height / 2);
						LineObject line = new LineObject(spt, ept, str, colorB11, wt, style, layer);
						dpPlan.Lines.Add(line);
						x1 = x1 + scpx;
					}

					// Horizontal lines repeat the same three-band pattern along y, using the
					// second colour family.
					float y1 = -900;
					while(y1 < -height / 4)
					{
						PointF spt = new PointF(-width / 2, y1);
						PointF ept = new PointF(width / 2, y1);
						LineObject line = new LineObject(spt, ept, str, colorT11, wt, style, layer);
						dpPlan.Lines.Add(line);
						y1 = y1 + scpy;
					}
					while(y1 <= height / 4)
					{
						PointF spt = new PointF(-width / 2, y1);
						PointF ept = new PointF(-width / 4 + w / 2, y1);
						LineObject line = new LineObject(spt, ept, str, colorT12, wt, style, layer);
						dpPlan.Lines.Add(line);

						spt = new PointF(-width / 4 - w / 2, y1 + 15);
						ept = new PointF(width / 4 + w / 2, y1 + 15);
						line = new LineObject(spt, ept, str, colorT13, wt, style, layer);
						dpPlan.Lines.Add(line);

						spt = new PointF(width / 4 - w /2, y1);
						ept = new PointF(width / 2, y1);
						line = new LineObject(spt, ept, str, colorT12, wt, style, layer);
						dpPlan.Lines.Add(line);
						y1 = y1 + scpy;
					}
					while(y1 < height / 2)
					{
						PointF spt = new PointF(-width / 2, y1);
						PointF ept = new PointF(width / 2, y1);
						LineObject line = new LineObject(spt, ept, str, colorT11, wt, style, layer);
						dpPlan.Lines.Add(line);
						y1 = y1 + scpy;
					}
				}
				else if (cboBarForm.Text == "2方向" || cboBarForm.Text == "1方向"){
					// Two-way and one-way plans are a plain grid. Only the colour assignment of
					// verticals and horizontals flips with m_IsShortHorizontal.
					if (m_IsShortHorizontal) { color = Color.Blue; } else { color = Color.Red; }
					float x1 = -900;
					while (x1 < width / 2)
					{
						PointF spt = new PointF(x1, -height / 2);
						PointF ept = new PointF(x1, height / 2);
						LineObject line = new LineObject(spt, ept, str, color, wt, style, layer);
						dpPlan.Lines.Add(line);
						x1 = x1 + scpx;
					}
					if (m_IsShortHorizontal) { color = Color.Red; } else { color = Color.Blue; }
					float y1 = -900;
					while (y1 < height / 2)
					{
						PointF spt = new PointF(-width / 2, y1);
						PointF ept = new PointF(width / 2, y1);
						LineObject line = new LineObject(spt, ept, str, color, wt, style, layer);
						dpPlan.Lines.Add(line);
						y1 = y1 + scpy;
					}
				}
				else{
					// 1方向2分割 draws one bar direction split into two overlapping pieces, each 1300
					// long, that overlap by 600 around the centre (-300 to 300); the other
					// direction is full length.
					float exLen = 300; 
					Color colorB = Color.Red;
					Color colorT1 = Color.Magenta;
					Color colorT2 = Color.DeepSkyBlue;

					// When true, the horizontal lines are the split ones. Otherwise the vertical
					// lines are split and the horizontals are full length.
					if (m_IsShortHorizontal)
					{
						float y1 = -900;
						while (y1 < width / 2)
						{
							PointF spt = new PointF(y1, -height / 2);
							PointF ept = new PointF(y1, height / 2);
							LineObject line = new LineObject(spt, ept, str, colorT2, wt, style, layer);
							dpPlan.Lines.Add(line);
							y1 = y1 + scpy;
						}

						float x1 = -900;
						while(x1 < height / 2)
						{
							PointF spt = new PointF(-width / 2, x1);
							// The first piece runs from the left edge to x = 300.
							PointF ept = new PointF(exLen, x1);
							LineObject line = new LineObject(spt, ept, str, colorB, wt, style, layer);
							dpPlan.Lines.Add(line);

							// The second piece starts at x = -300 and is offset 15 so the overlap
							// stays distinguishable.
							spt = new PointF(-exLen, x1 + 15);
							ept = new PointF(width / 2, x1 + 15);
							line = new LineObject(spt, ept, str, colorT1, wt, style, layer);
							dpPlan.Lines.Add(line);
							x1 = x1 + scpx;
						}
					}
					else
					{
						// Same split, rotated: vertical pieces run from -1000 to 300 and from -300
						// to 1000, offset by 15.
						float x1 = -900;
						while(x1 < width / 2)
						{
							PointF spt = new PointF(x1, -height / 2);
							PointF ept = new PointF(x1, exLen);
							LineObject line = new LineObject(spt, ept, str, colorB, wt, style, layer);
							dpPlan.Lines.Add(line);

							spt = new PointF(x1 + 15, -exLen);
							ept = new PointF(x1 + 15, height / 2);
							line = new LineObject(spt, ept, str, colorT1, wt, style, layer);
							dpPlan.Lines.Add(line);
							x1 = x1 + scpx;
						}

						float y1 = -900;
						while(y1 < height / 2)
						{
							PointF spt = new PointF(-width / 2, y1);
							PointF ept = new PointF(width / 2, y1);
							LineObject line = new LineObject(spt, ept, str, colorT2, wt, style, layer);
							dpPlan.Lines.Add(line);
							y1 = y1 + scpy;
						}
					}
				}
				
			}
			catch(Exception ex) {
				throw new ApplicationException(ex.Message);
			}
		}

		/// ********************************************************************
		/// <summary>
		/// 断面図描画
		/// </summary>
		/// <remarks></remarks>
		/// ********************************************************************
		private void DrawSection() {
			try {
				dpSection.ClearAll(false);
				dpSection.LeftMargin = dpSection.Width /2;
				dpSection.BottomMargin = dpSection.Height /2;
	
				// The section is a fixed schematic, not drawn from the entered values: width 550,
				// bar diameter 14, cover 40, dot pitch 125, and thickness 200 for double bars or
				// 150 for single.
				float width = 550F; float t = 14F; float bcover = 40; float pitch = 125; 
				float thick = 200;
				if(cboBarType.Text == "ｼﾝｸﾞﾙ") { thick = 150; }

				// The slab's top and bottom faces are drawn at y = ±thick/2, which is ±100 for
				// double bars.
				PointF spt = new PointF(-width / 2, -thick / 2);
				PointF ept = new PointF(width / 2, -thick / 2);
				string str = string.Empty; Color color = Color.DarkGray; float wt = 2; 
				DashStyle style = DashStyle.Solid; string layer = string.Empty;
				LineObject line = new LineObject(spt, ept, str, color, wt, style, layer);
				dpSection.Lines.Add(line);

				spt = new PointF(-width / 2, thick / 2);
				ept = new PointF(width / 2, thick / 2);
				line = new LineObject(spt, ept, str, color, wt, style, layer);
				dpSection.Lines.Add(line);

				// Double bars draw two layers near each face. One direction appears as a pair of
				// lines (bar seen along its length) and the other as a row of dots (bar cut
				// across); which one depends on m_IsShortHorizontal.
				if(cboBarType.Text != "ｼﾝｸﾞﾙ") {
					// Red line pairs sit at the cover: y = -60/-46 and 60/46 for thickness 200.
					if(m_IsShortHorizontal){
						color = Color.Red; wt = 1; 
						spt = new PointF(-width / 2, -thick / 2 + bcover);
						ept = new PointF(width / 2, -thick / 2 + bcover);
						line = new LineObject(spt, ept, str, color, wt, style, layer);
						dpSection.Lines.Add(line);

						spt = new PointF(-width / 2, -thick / 2 + bcover + t);
						ept = new PointF(width / 2, -thick / 2 + bcover + t);
						line = new LineObject(spt, ept, str, color, wt, style, layer);
						dpSection.Lines.Add(line);

						spt = new PointF(-width / 2, thick / 2 - bcover);
						ept = new PointF(width / 2, thick / 2 - bcover);
						line = new LineObject(spt, ept, str, color, wt, style, layer);
						dpSection.Lines.Add(line);

						spt = new PointF(-width / 2, thick / 2 - bcover - t);
						ept = new PointF(width / 2, thick / 2 - bcover - t);
						line = new LineObject(spt, ept, str, color, wt, style, layer);
						dpSection.Lines.Add(line);

						color = Color.Blue;
						PointShapeEnum shape = PointShapeEnum.PointCircle;
						SizeF size = new SizeF(t, t);
						// Dots run from -187.5 in steps of 125, giving -187.5, -62.5, 62.5 and
						// 187.5. The next value, 312.5, is past the half width 275, so the loop
						// stops after 4 dots per layer.
						float x1 = -1.5f * pitch;
						while(x1 < width / 2) {
							// Dots sit just inside the red pair, at y = -100 + 40 + 14 + 7 + 2 =
							// -37 and +37 on the other face.
							PointF pt1 = new PointF(x1, -thick / 2 + bcover + t + t / 2 + 2);
							PointObject pt = new PointObject(pt1, str, shape, size, color, wt, style, layer);

							PointF pt2 = new PointF(x1, thick / 2 - bcover - t - t / 2 - 2);
							PointObject pt22 = new PointObject(pt2, str, shape, size, color, wt, style, layer);

							dpSection.Points.Add(pt);
							dpSection.Points.Add(pt22);
							x1 = x1 + pitch;
						}
					}
					else {
						// In this arrangement red is the outer layer as dots and blue the inner
						// layer as lines.
						color = Color.Red; wt = 1; 
						PointShapeEnum shape = PointShapeEnum.PointCircle;
						SizeF size = new SizeF(t, t);
						float x1 = -1.5f * pitch;
						while(x1 < width / 2) {
							// Outer dots are centred one radius inside the cover: y = -100 + 40 +
							// 7 = -53 and 53.
							PointF pt1 = new PointF(x1, -thick / 2 + bcover + t / 2);
							PointObject pt = new PointObject(pt1, str, shape, size, color, wt, style, layer);

							PointF pt2 = new PointF(x1, thick / 2 - bcover - t / 2);
							PointObject pt22 = new PointObject(pt2, str, shape, size, color, wt, style, layer);

							dpSection.Points.Add(pt);
							dpSection.Points.Add(pt22);
							x1 = x1 + pitch;
						}

						color = Color.Blue;
						// Blue line pairs sit 2 beyond the dots: -44/-30 near the bottom and 44/30
						// near the top.
						spt = new PointF(-width / 2, -thick / 2 + bcover + t + 2);
						ept = new PointF(width / 2, -thick / 2 + bcover + t + 2);
						line = new LineObject(spt, ept, str, color, wt, style, layer);
						dpSection.Lines.Add(line);

						spt = new PointF(-width / 2, -thick / 2 + bcover + t + t + 2);
						ept = new PointF(width / 2, -thick / 2 + bcover + t + t + 2);
						line = new LineObject(spt, ept, str, color, wt, style, layer);
						dpSection.Lines.Add(line);

						spt = new PointF(-width / 2, thick / 2 - bcover - t - 2);
						ept = new PointF(width / 2, thick / 2 - bcover - t - 2);
						line = new LineObject(spt, ept, str, color, wt, style, layer);
						dpSection.Lines.Add(line);

						spt = new PointF(-width / 2, thick / 2 - bcover - t - t - 2);
						ept = new PointF(width / 2, thick / 2 - bcover - t - t - 2);
						line = new LineObject(spt, ept, str, color, wt, style, layer);
						dpSection.Lines.Add(line);
					}
				}
				else {
					// Single bars are drawn at mid-depth of the 150 slab: red lines at y = 0 and
					// -14 with blue dots above, or red dots with blue lines when the orientation
					// flips.
					if(m_IsShortHorizontal) {
						color = Color.Red; wt = 1; 
						spt = new PointF(-width / 2, 0);
						ept = new PointF(width / 2, 0);
						line = new LineObject(spt, ept, str, color, wt, style, layer);
						dpSection.Lines.Add(line);

						spt = new PointF(-width / 2, -t);
						ept = new PointF(width / 2, -t);
						line = new LineObject(spt, ept, str, color, wt, style, layer);
						dpSection.Lines.Add(line);

						color = Color.Blue;
						PointShapeEnum shape = PointShapeEnum.PointCircle;
						SizeF size = new SizeF(t, t);
						float x1 = -1.5f * pitch;
						while(x1 < width / 2) {
							// Dots are centred at y = 14/2 + 2 = 9, just above the red pair.
							PointF pt1 = new PointF(x1, t / 2 + 2);
							PointObject pt = new PointObject(pt1, str, shape, size, color, wt, style, layer);
							dpSection.Points.Add(pt);
							x1 = x1 + pitch;
						}
					}
					else {
						color = Color.Red; wt = 1; 
						PointShapeEnum shape = PointShapeEnum.PointCircle;
						SizeF size = new SizeF(t, t);
						float x1 = -1.5f * pitch;
						while(x1 < width / 2) {
							// Red dots are centred at y = -7, and the blue lines sit at y = 2 and
							// 16 above them.
							PointF pt1 = new PointF(x1, -t / 2);
							PointObject pt = new PointObject(pt1, str, shape, size, color, wt, style, layer);
							dpSection.Points.Add(pt);
							x1 = x1 + pitch;
						}

						color = Color.Blue;
						spt = new PointF(-width / 2, 2);
						ept = new PointF(width / 2, 2);
						line = new LineObject(spt, ept, str, color, wt, style, layer);
						dpSection.Lines.Add(line);

						spt = new PointF(-width / 2, t + 2);
						ept = new PointF(width / 2, t + 2);
						line = new LineObject(spt, ept, str, color, wt, style, layer);
						dpSection.Lines.Add(line);
					}
				}

				//注記
				string strComment = "短辺方向…赤,長辺方向…青";
				// The legend names short/long directions, or main/distribution for either one-way
				// form (IndexOf also matches 1方向2分割).
				if(cboBarForm.Text.IndexOf("1方向") != -1) { strComment = "主筋方向…赤,配力筋方向…青"; }
				// The legend is placed 20 below the bottom face: y = -120 for double bars and -95
				// for single.
				PointF sp = new PointF(-width / 2, -thick /2 -20);
				Font f = new Font("ＭＳ ゴシック", 8);
				StringObject st = new StringObject(strComment, sp, 0, f, Color.Black);
				dpSection.Strings.Add(st);

			}
			catch(Exception ex) {
				throw new ApplicationException(ex.Message);
			}
		}

		/// **************************************************
		/// <summary>
		/// 表示
		/// </summary>
		/// <remarks></remarks>
		/// **************************************************
		private void ShowTable() {
			try {
                // Drawing is suspended while the grid is reconfigured and restored in finally,
                // even if setup throws.
                fg.Redraw = false;
				//テーブルビュー作成
				string filter=string.Empty;
				string sort="Order";

				// The view sorts by Order, so rows appear in the order AddEmptyData numbered them,
				// regardless of their order in the table.
				System.Data.DataView dv =new System.Data.DataView(m_Table, filter, sort, DataViewRowState.CurrentRows);
				fg.DataSource = dv;
				fg.ShowCursor = false;
				fg.ShowErrors = true;
				fg.HighLight = HighLightEnum.Always;
				fg.AllowAddNew = false;
				fg.AllowEditing = true;
				fg.AllowDelete = false;
				fg.AllowSorting = AllowSortingEnum.None;
				fg.AllowMerging = AllowMergingEnum.RestrictCols;
				// Two fixed rows give a group header (row 0) above the field header (row 1). Data
				// rows start at grid row 2.
				fg.Rows.Fixed = 2;
				fg.Cols.Frozen = 2;
				// With RestrictCols merging, equal adjacent cells in header row 0 and in columns 1
				// and 2 merge. Pairs such as 端部 over columns 3-4 become one header, and repeated
				// directions merge down column 1.
				fg.Rows[0].AllowMerging = true;
				fg.Cols[1].AllowMerging = true;
				fg.Cols[2].AllowMerging = true;
				fg.Cols[1].AllowEditing = false;
				fg.Cols[2].AllowEditing = false;
				
				//上段ヘッダー
				fg[0, 1] ="方向";
				fg[0, 2] ="部位";
				fg[0, 3] ="端部";
				fg[0, 4] ="端部";
				fg[0, 5] ="中央";
				fg[0, 6] ="中央";
				fg[0, 7] ="柱列帯";
				fg[0, 8] ="柱列帯";
				fg[0,9] = "表示順";

				//下段ヘッダー
				fg[1, 1] ="方向";
				fg[1, 2] ="部位";
				fg[1, 3] ="鉄筋径";
				fg[1, 4] ="ﾋﾟｯﾁ";
				fg[1, 5] ="鉄筋径";
				fg[1, 6] ="ﾋﾟｯﾁ";
				fg[1, 7] ="鉄筋径";
				fg[1, 8] ="ﾋﾟｯﾁ";
				fg[1,9] = "表示順";

				// Alignment is set for every visible and hidden column from 1 to the last,
				// including Order.
				for(int c=1;c<fg.Cols.Count; c++){
					fg.Cols[c].TextAlignFixed = TextAlignEnum.CenterCenter;
					fg.Cols[c].TextAlign = TextAlignEnum.CenterCenter;
				}

				// The three bar-size columns share one pipe-separated list. Check validates
				// entries against column 3's list through ComboListContains, so this list must be
				// set before Check runs.
				fg.Cols[3].ComboList = "D10|D13|D16|D19|D22|D10D13|D13D16|D16D19|D19D22";
				fg.Cols[5].ComboList = "D10|D13|D16|D19|D22|D10D13|D13D16|D16D19|D19D22";
				fg.Cols[7].ComboList = "D10|D13|D16|D19|D22|D10D13|D13D16|D16D19|D19D22";
	
				// Width 0 hides the row header column.
				fg.Cols[0].Width = 0;
				fg.Cols[1].Width = 45;
				fg.Cols[2].Width = 50;
				fg.Cols[3].Width = 55;
				fg.Cols[4].Width = 45;
				fg.Cols[5].Width = 55;
				fg.Cols[6].Width = 45;
				fg.Cols[7].Width = 55;
				fg.Cols[8].Width = 45;
				// Order is kept in the data for sorting but never shown.
				fg.Cols[9].Visible = false;

				fg.Rows.DefaultSize = 19;

				// Two-way and one-way use only the first pair, labelled 全断面, so columns 5-8 are
				// hidden. Single bars also hide the side column, since those rows have no Side.
				if(cboBarForm.Text == "1方向" || cboBarForm.Text == "2方向"){
					fg[0, 3] = "全断面";
					fg[0, 4] = "全断面";
					fg.Cols[5].Visible = false;
					fg.Cols[6].Visible = false;
					fg.Cols[7].Visible = false;
					fg.Cols[8].Visible = false;
					// Only this branch hides the side column; other forms keep it visible even
					// with single bars.
					if(cboBarType.Text == "ｼﾝｸﾞﾙ") { fg.Cols[2].Visible = false; }
				}
				else if(cboBarForm.Text == "1方向2分割"){
					fg[0, 3] = "根元";
					fg[0, 4] = "根元";
					fg[0, 5] = "先端";
					fg[0, 6] = "先端";
					fg.Cols[7].Visible = false;
					fg.Cols[8].Visible = false;
				}
			}
			catch(Exception ex) {
				throw new ApplicationException(ex.Message + "(" + this.Name + ".ShowTable)");
			}
			finally {
				fg.Redraw = true;
			}
		}

        /// **********************************************************
        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns>チェック結果</returns>
        /// <remarks></remarks>
		/// **********************************************************
		private bool Check() {
			bool blnRet=true;
			// Icons and cell errors from the previous attempt are cleared first, so only the
			// current problems are shown.
			Rcd.ClearErrIcon(err,this);
			Rcd.ClearGridErr(m_Table);
			
			// Every check runs even after a failure, so all invalid fields are flagged in one pass
			// rather than only the first.
			if(txtCode.Text == string.Empty){
				blnRet=false;
				err.SetError(txtCode, "入力して下さい。");
			}
			// IsNumeric guards the conversion, so non-numeric text gets the same message as a
			// non-positive value and never throws.
			if(Information.IsNumeric(txtThickness.Text)){
				float thickness = System.Convert.ToSingle(txtThickness.Text);
				if(thickness <= 0){
					blnRet=false;
					err.SetError(txtThickness, "0より大きい数値を入力して下さい。");
				}
			}
			else{
				blnRet=false;
				err.SetError(txtThickness, "0より大きい数値を入力して下さい。");
			}
			// Covers may be zero; only negative or non-numeric values are rejected.
			if(Information.IsNumeric(txtKu.Text)){
				float ku = System.Convert.ToSingle(txtKu.Text);
				if(ku < 0){
					blnRet=false;
					err.SetError(txtKu, "0以上の数値を入力して下さい。");
				}
			}
			else{
				blnRet=false;
				err.SetError(txtKu, "0以上の数値を入力して下さい。");
			}
			if(Information.IsNumeric(txtKl.Text)){
				float kl = System.Convert.ToSingle(txtKl.Text);
				if(kl < 0){
					blnRet=false;
					err.SetError(txtKl, "0以上の数値を入力して下さい。");
				}
			}
			else{
				blnRet=false;
				err.SetError(txtKl, "0以上の数値を入力して下さい。");
			}
			// SelectedIndex is -1 when nothing is selected, which these DropDownList combos allow
			// until the user or LoadSection picks an item.
			if(cboBarForm.SelectedIndex == -1){
				blnRet=false;
				err.SetError(cboBarForm, "選択して下さい。");
			}
			if(cboBarType.SelectedIndex == -1){
				blnRet=false;
				err.SetError(cboBarType, "選択して下さい。");
			}
			if(cboStrength.SelectedIndex == -1){
				blnRet=false;
				err.SetError(cboStrength, "選択して下さい。");
			}
			// Fc is optional. When given, it must be FC followed by a number, so FC21 passes,
			// while FC (too short) and F21 (wrong prefix) fail.
			if(cboFc.Text != string.Empty){
				if(cboFc.Text.Length > 2){
					// The empty if-body is the passing case; only the else branch records an
					// error.
					if(cboFc.Text.Substring(0, 2) == "FC" && Information.IsNumeric(cboFc.Text.Substring(2))){
                    }
					else{
						blnRet=false;
						err.SetError(cboFc, "「FCxx」という形式で入力して下さい。");
					}
				}
				else{
					blnRet=false;
					err.SetError(cboFc, "「FCxx」という形式で入力して下さい。");
				}
			}

			//鉄筋データのチェック
			System.Data.DataRow row=null;
			// Every row needs Bar1/Pitch1. Bar2/Pitch2 are also required under 標準 and 1方向2分割, and
			// Bar3/Pitch3 only under 標準.
			for(int r=0;r <m_Table.Rows.Count;r++) {
				row = m_Table.Rows[r];
				string direction = row["Direction"].ToString();
				string side = row["Side"].ToString();
				string bar1 = row["Bar1"].ToString();
				string pitch1 = row["Pitch1"].ToString();
				// Errors are set on the DataRow columns. With ShowErrors enabled in ShowTable, the
				// grid displays them on the matching cells.
				if(fg.ComboListContains(fg.Cols[3], bar1) == false) { blnRet = false; row.SetColumnError("Bar1", "ﾘｽﾄから選択して下さい。"); }
				// An untouched pitch cell is DBNull, which turns into an empty string and fails
				// IsNumeric, so blank pitches are reported rather than reaching Convert.ToSingle
				// in btnUpdate_Click.
				if(Information.IsNumeric(pitch1)){
					float p = System.Convert.ToSingle(pitch1);
					if(p <= 0) { blnRet=false; row.SetColumnError("Pitch1", "0より大きい数値を入力して下さい。"); }
				}
				else { blnRet=false; row.SetColumnError("Pitch1", "0より大きい数値を入力して下さい。"); }

                // Under 1方向2分割 this also requires a second pair on distribution rows, even though
                // btnUpdate_Click reads Bar2 only for main rows.
                if (cboBarForm.Text == "標準" || cboBarForm.Text == "1方向2分割") {
					string bar2 = row["Bar2"].ToString();
					string pitch2 = row["Pitch2"].ToString();
					if(fg.ComboListContains(fg.Cols[5], bar2) == false) { blnRet = false; row.SetColumnError("Bar2", "ﾘｽﾄから選択して下さい。"); }
					if(Information.IsNumeric(pitch2)){
						float p = System.Convert.ToSingle(pitch2);
						if(p <= 0) { blnRet=false; row.SetColumnError("Pitch2", "0より大きい数値を入力して下さい。"); }
					}
					else { blnRet=false; row.SetColumnError("Pitch2", "0より大きい数値を入力して下さい。"); }
				}

				if(cboBarForm.Text == "標準") {
					string bar3 = row["Bar3"].ToString();
					string pitch3 = row["Pitch3"].ToString();
					if(fg.ComboListContains(fg.Cols[7], bar3) == false) { blnRet = false; row.SetColumnError("Bar3", "ﾘｽﾄから選択して下さい。"); }
					if(Information.IsNumeric(pitch3)){
						float p = System.Convert.ToSingle(pitch3);
						if(p <= 0) { blnRet=false; row.SetColumnError("Pitch3", "0より大きい数値を入力して下さい。"); }
					}
					else { blnRet=false; row.SetColumnError("Pitch3", "0より大きい数値を入力して下さい。"); }
				}
			}

			// True only when no control and no grid cell received an error.
			return blnRet;
		}

		#endregion
		#region　プロパティ

		/// <summary>
		/// Write-only. It changes the drawings only when DrawPlan/DrawSection next run, so it
		/// should be set before Code to affect the initial drawing.
		/// </summary>
		public bool IsShortHorizontal {
			set { m_IsShortHorizontal = value; }
		}
		/// <summary>
		/// Optional link to the list form whose tables btnUpdate_Click keeps in sync.
		/// </summary>
		public frmSectionList FormSectionList{
			set{m_FormSectionList = value;}
		}
		/// <summary>
		/// A positive id makes LoadSection search by id, so set it before Code when loading by id.
		/// </summary>
		public int Id{
			get{return m_Id;}
			set{m_Id = value;}
		}
		/// <summary>
		/// Setting the code drives the whole load: it fills the code box, loads the section, draws
		/// both views and binds the grid, in that order. ShowTable runs last so the grid binds to
		/// the table LoadSection just filled.
		/// </summary>
		public string Code{
			set{
				m_Code = value;
				txtCode.Text = m_Code;
				this.LoadSection(m_Code);
				this.DrawPlan();
				this.DrawSection();
				this.ShowTable();
			}
		}

		#endregion
		#region　コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <remarks></remarks>
		public frmSecSlab(Rcd rcd,DrawingPanel dp) {
			// Controls must exist before the table and Fc list are set up.
			this.InitializeComponent();
			m_Rcd = rcd; m_Dp = dp;
			// The table starts with no rows. Rows appear only when AddEmptyData runs through
			// LoadSection or Bar_Changed.
			this.CreateTable();
			// Fills the Fc choices from the model once; Check later validates whatever Fc text is
			// selected.
			this.SetComboList();
		}

		#endregion
	}
}
