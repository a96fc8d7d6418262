/*
 * Wires the designer form's controls to their handlers, and supplies helpers those handlers share:
 * closing child forms, clearing the selection held by dp, finding neighbouring floors in cboFloor,
 * building the print legend in dpLegend, and creating or stretching base lines in dp.BaseLines.
 * AddHandler subscribes with +=, so it must run once per form instance or every handler fires
 * repeatedly. The floor helpers treat the item just before the selection in cboFloor as the upper
 * floor and the last item as the bottom floor. DrawBaseLine fills dp.BaseLines in world
 * coordinates, and RedrawBaseLine later stretches whatever lines are there to a given drawing area
 * and repaints.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using C1.Win.FlexGrid;
using SYRALIO;

namespace RcDesigner
{
    public partial class frmDesigner : Form
    {
        #region イベントハンドラ
        /// <summary>
        /// イベントハンドラの追加
        /// </summary>
        private void AddHandler()
        {
            //図面エリア
            this.MouseWheel += frmDesigner_MouseWheel;

            //表示オプション
            cboFloor.SelectedIndexChanged += cboFloor_SelectedIndexChanged;
            chkUpDown.CheckedChanged += chkUpDown_CheckedChanged;
            chkDrawRebar.CheckedChanged += chkDrawRebar_CheckedChanged;

            // All four top/bottom controls share TopBottom_Changed; radio buttons in one container
            // raise CheckedChanged both when cleared and when set, so switching between rdoTop and
            // rdoBottom calls the handler twice.
            rdoTop.CheckedChanged += TopBottom_Changed;
            rdoBottom.CheckedChanged += TopBottom_Changed;
            cboTop.SelectedIndexChanged += TopBottom_Changed;
            cboBottom.SelectedIndexChanged += TopBottom_Changed;

            // The eight mode radios share Mode_Changed, which is raised for the radio being
            // cleared as well as for the one being checked, so it must read the mode from the
            // controls' current state rather than from the sender alone.
            rdoBaseLine.CheckedChanged += Mode_Changed;
            rdoSubLine.CheckedChanged += Mode_Changed;
            rdoColumn.CheckedChanged += Mode_Changed;
            rdoBeam.CheckedChanged += Mode_Changed;
            rdoWall.CheckedChanged += Mode_Changed;
            rdoSlab.CheckedChanged += Mode_Changed;
            rdoFooting.CheckedChanged += Mode_Changed;
            rdoText.CheckedChanged += Mode_Changed;

            // Each layer has a menu item and a checkbox bound to LayerStatus_Changed, so that
            // handler receives either a Click from a menu item or a CheckedChanged from a checkbox
            // and has to accept both kinds of sender.
            mnuShowBaseLine.Click += LayerStatus_Changed;
            chkBaseLine.CheckedChanged += LayerStatus_Changed;
            mnuShowSubLine.Click += LayerStatus_Changed;
            chkSubLine.CheckedChanged += LayerStatus_Changed;
            mnuShowColumn.Click += LayerStatus_Changed;
            chkColumn.CheckedChanged += LayerStatus_Changed;
            mnuShowBeam.Click += LayerStatus_Changed;
            chkBeam.CheckedChanged += LayerStatus_Changed;
            mnuShowWall.Click += LayerStatus_Changed;
            chkWall.CheckedChanged += LayerStatus_Changed;
            mnuShowSlab.Click += LayerStatus_Changed;
            chkSlab.CheckedChanged += LayerStatus_Changed;
            mnuShowFooting.Click += LayerStatus_Changed;
            chkFooting.CheckedChanged += LayerStatus_Changed;
            mnuShowCode.Click += LayerStatus_Changed;
            chkCode.CheckedChanged += LayerStatus_Changed;

            btnAdd.Click += btnAdd_Click;
            btnEdit.Click += btnEdit_Click;
            btnMove.Click += btnMove_Click;
            btnCopy.Click += btnCopy_Click;
            btnDelete.Click += btnDelete_Click;
            tbtSearch.Click += tbtSearch_Click;


            //メニュー
            mnuNew.Click += mnuNew_Click;
            // Most commands from here on pair a menu item with a toolbar button on one handler, so
            // changing a handler changes both entry points.
            tbtNew.Click += mnuNew_Click;

            mnuOpen.Click += mnuOpen_Click;
            tbtOpen.Click += mnuOpen_Click;

            mnuOpenStb.Click += mnuOpenStb_Click;
            tbtOpenStb.Click += mnuOpenStb_Click;

            mnuSave.Click += mnuSave_Click;
            tbtSave.Click += mnuSave_Click;

             mnuOverWrite.Click += mnuOverWrite_Click;
            tbtOverWrite.Click += mnuOverWrite_Click;

             mnuPrint.Click += mnuPrint_Click;
            tbtPrint.Click += mnuPrint_Click;

            mnuInfo.Click += mnuInfo_Click;
            tbtInfo.Click += mnuInfo_Click;

            mnuGenerateBaseLine.Click += mnuGenerateBaseLine_Click;
            mnuLicenseKey.Click += mnuLicenseKey_Click;
            mnuConfig.Click += mnuConfig_Click;
            mnuParameter.Click += mnuParameter_Click;
            mnuEditFix.Click += mnuEditFix_Click;
            mnuQuit.Click += mnuQuit_Click;

             // The check-on and check-off links reuse the show-all and hide-all menu handlers
             // rather than having their own.
             mnuShowAll.Click += mnuShowAll_Click;
            lnkCheckOn.Click += mnuShowAll_Click;

             mnuHideAll.Click += mnuHideAll_Click;
            lnkCheckOff.Click += mnuHideAll_Click;

            mnuAddStructuralBar.Click += mnuAddStructuralBar_Click;
            mnuAddNonStructuralBar.Click += mnuAddNonStructuralBar_Click;

            mnuSetFc.Click += mnuSetFc_Click;
            mnuSetStrength.Click += mnuSetStrength_Click;
            mnuSetDepthCover.Click += mnuSetDepthCover_Click;
            mnuSetThicknessAdd.Click += mnuSetThicknessAdd_Click;
            mnuSetWallSide.Click += mnuSetWallSide_Click;

            mnuChangeFloor.Click += mnuChangeFloor_Click;
            mnuSectionList.Click += mnuSectionList_Click;
            mnuNormalize.Click += mnuNormalize_Click;
            mnuSetFix.Click += mnuSetFix_Click;

            mnuUndo.Click += mnuUndo_Click;
            tbtUndo.Click += mnuUndo_Click;

            mnuRedo.Click += mnuRedo_Click;
            tbtRedo.Click += mnuRedo_Click;

            mnuElevation.Click += mnuElevation_Click;
            tbtElevation.Click += mnuElevation_Click;

            mnu3D.Click += mnu3D_Click;
            tbt3D.Click += mnu3D_Click;

            mnuDrawing.Click += mnuDrawing_Click;
            tbtDrawing.Click += mnuDrawing_Click;

            mnuSummary.Click += mnuSummary_Click;
            tbtSummary.Click += mnuSummary_Click;

            mnuDistanceFromPtoP.Click += mnuDistanceFromPtoP_Click;
            tmnDistanceFromPtoP.Click += mnuDistanceFromPtoP_Click;
            mnuDistanceFromLtoL.Click += mnuDistanceFromLtoL_Click;
            tmnDistanceFromLtoL.Click += mnuDistanceFromLtoL_Click;
            mnuAngle.Click += mnuAngle_Click;
            tmnAngle.Click += mnuAngle_Click;
            mnuArea.Click += mnuArea_Click;
            tmnArea.Click += mnuArea_Click;


             mnuAreaZoom.Click += mnuAreaZoom_Click;
            tmnAreaZoom.Click += mnuAreaZoom_Click;
            mnuDisplayAll.Click += mnuDisplayAll_Click;
            tmnDisplayAll.Click += mnuDisplayAll_Click;

            mnuManual.Click += mnuManual_Click;
            mnuVersion.Click += mnuVersion_Click;

            tm.Tick += new EventHandler(tm_Tick);

            pd.PrintPage += pd_PrintPage;

            //図面エリア
            dp.Paint += dp_Paint;

            dp.MouseMove += dp_MouseMove;
            dp.MouseUp += dp_MouseUp;
            dp.MouseClick += dp_MouseClick;

            // The remaining subscriptions are events declared by dp that report drawing, selection
            // and measuring results back to the form.
            dp.BaseLineSelected += dp_BaseLineSelected;
            dp.PointDrawn += dp_PointDrawn;
            dp.PointSelected += dp_PointSelected;
            dp.LineDrawn += dp_LineDrawn;
            dp.LineSelected += dp_LineSelected;
            dp.RectangleDrawn += dp_RectangleDrawn;
            dp.PolygonDrawn += dp_PolygonDrawn;
            dp.PolygonSelected += dp_PolygonSelected;
            dp.ObjectSelected += dp_ObjectSelected;

            dp.FinishMeasuring += dp_FinishMeasuring;
        }

        #endregion
        #region メソッド

        /// <summary>
        /// 子フォームをクローズする
        /// </summary>
        /// <param name="frm">null 子フォーム以外/ frm 子フォーム</param>
        private void CloseForms(Form frm)
        {
            // Each block closes one child form. The test reduces to: close when frm is null and
            // the form exists, or when the form exists and is not frm. Example: CloseForms(null)
            // closes every non-null child form, while CloseForms(m_FormBeam) closes the others and
            // leaves m_FormBeam open. With a null frm the first clause is already true, so
            // frm.Equals is never reached on null, and a null field is never closed.
            if (!(frm != null || m_FormElevation == null)
                    || (m_FormElevation != null
                        && !frm.Equals(m_FormElevation)))
                m_FormElevation.Close();

            if (!(frm != null || m_FormColumn == null)
                    || (m_FormColumn != null
                        && !frm.Equals(m_FormColumn)))
                m_FormColumn.Close();

            if (!(frm != null || m_FormBeam == null)
                    || (m_FormBeam != null
                        && !frm.Equals(m_FormBeam)))
                m_FormBeam.Close();

            if (!(frm != null || m_FormWall == null)
                    || (m_FormWall != null
                        && !frm.Equals(m_FormWall)))
                m_FormWall.Close();

            if (!(frm != null || m_FormSlab == null)
                    || (m_FormSlab != null
                        && !frm.Equals(m_FormSlab)))
                m_FormSlab.Close();

            // The same test is repeated for all six child-form fields; another child form needs
            // its own block here to be closed along with the rest.
            if (!(frm != null || m_FormFooting == null)
                    || (m_FormFooting != null
                        && !frm.Equals(m_FormFooting)))
                m_FormFooting.Close();
        }

        /// <summary>
        /// 選択中のオブジェクトを解除する
        /// </summary>
        public void ClearSelectedObjects()
        {
            // All five selection collections are emptied before SetLayerStatus runs, so that call
            // sees no selected objects.
            dp.SelectedPoints.Clear();
            dp.SelectedLines.Clear();
            dp.SelectedRectangles.Clear();
            dp.SelectedPolygons.Clear();
            dp.SelectedStrings.Clear();
            SetLayerStatus();
        }

        /// <summary>
        /// 直上階を取得する
        /// </summary>
        /// <returns></returns>
        private string GetUpperFloor()
        {
            // SelectedIndex is -1 when nothing is chosen; idx > 0 then fails and an empty string
            // is returned, just as for the first item, which has no entry before it.
            int idx = cboFloor.SelectedIndex;

            if (idx > 0)
                return cboFloor.Items[idx - 1].ToString();
            else
                return string.Empty;
        }

        /// <summary>
        /// 直下階を取得する
        /// </summary>
        /// <returns></returns>
        private string GetLowerFloor()
        {
            int idx = cboFloor.SelectedIndex;

            // The item after the selection is taken as the floor below. Example: with four items
            // and idx 1, Items[2] is returned; with idx 3, the last, 3 < 3 fails and an empty
            // string comes back. An empty list gives -1 < -1, so it also returns an empty string.
            if (idx < cboFloor.Items.Count - 1)
                return cboFloor.Items[idx + 1].ToString();
            else
                return string.Empty;
        }

        /// <summary>
        /// 最下階を取得する
        /// </summary>
        /// <returns></returns>
        private string GetBottomFloor()
        {
            // The last item is taken as the bottom floor; the count check keeps an empty list from
            // indexing Items[-1] and returns an empty string instead.
            if (cboFloor.Items.Count > 0)
                return cboFloor.Items[cboFloor.Items.Count - 1].ToString();
            else
                return string.Empty;
        }

        /// <summary>
        /// 印刷時のカラー設定
        /// </summary>
        private void DrawLegend()
        {
            // Entries are laid out in steps of pitch going down from top: the eleven entries land
            // at y = 1200, 1100, and so on down to 200. Each is a filled 300 by 40 rectangle at x
            // 400, with its label at (50, top + 30). Objects are only appended and never cleared,
            // so calling DrawLegend again duplicates every entry.
            float top = 1200;
            float pitch = 100;

            //D10
            PointObject pD10 = new PointObject(new PointF(400, top), string.Empty, PointShapeEnum.Rectangle, new SizeF(300, 40), Rcd.D10Color);
            pD10.IsFill = true;
            dpLegend.Points.Add(pD10);

            StringObject sD10 = new StringObject("D10", new PointF(50, top + 30), 0, new Font("ＭＳ ゴシック", 9));
            dpLegend.Strings.Add(sD10);

            //D13
            top = top - pitch;

            // Each later entry repeats the same pattern one pitch lower; only the Rcd colour field
            // and the label text change, so a colour changed in Rcd is reflected here.
            PointObject pD13 = new PointObject(new PointF(400, top), string.Empty, PointShapeEnum.Rectangle, new SizeF(300, 40), Rcd.D13Color);
            pD13.IsFill = true;
            dpLegend.Points.Add(pD13);

            StringObject sD13 = new StringObject("D13", new PointF(50, top + 30), 0, new Font("ＭＳ ゴシック", 9));
            dpLegend.Strings.Add(sD13);

            //D16
            top = top - pitch;

            PointObject p1 = new PointObject(new PointF(400, top), string.Empty, PointShapeEnum.Rectangle, new SizeF(300, 40), Rcd.D16Color);
            p1.IsFill = true;
            dpLegend.Points.Add(p1);

            StringObject s1 = new StringObject("D16", new PointF(50, top + 30), 0, new Font("ＭＳ ゴシック", 9));
            dpLegend.Strings.Add(s1);

            //D19
            top = top - pitch;

            PointObject p2 = new PointObject(new PointF(400, top), string.Empty, PointShapeEnum.Rectangle, new SizeF(300, 40), Rcd.D19Color);
            p2.IsFill = true;
            dpLegend.Points.Add(p2);

            StringObject s2 = new StringObject("D19", new PointF(50, top + 30), 0, new Font("ＭＳ ゴシック", 9));
            dpLegend.Strings.Add(s2);

            //D22
            top = top - pitch;

            PointObject p3 = new PointObject(new PointF(400, top), string.Empty, PointShapeEnum.Rectangle, new SizeF(300, 40), Rcd.D22Color);
            p3.IsFill = true;
            dpLegend.Points.Add(p3);

            StringObject s3 = new StringObject("D22", new PointF(50, top + 30), 0, new Font("ＭＳ ゴシック", 9));
            dpLegend.Strings.Add(s3);

            //D25
            top = top - pitch;

            PointObject p4 = new PointObject(new PointF(400, top), string.Empty, PointShapeEnum.Rectangle, new SizeF(300, 40), Rcd.D25Color);
            p4.IsFill = true;
            dpLegend.Points.Add(p4);

            StringObject s4 = new StringObject("D25", new PointF(50, top + 30), 0, new Font("ＭＳ ゴシック", 9));
            dpLegend.Strings.Add(s4);

            // D29
            top = top - pitch;

            PointObject p5 = new PointObject(new PointF(400, top), string.Empty, PointShapeEnum.Rectangle, new SizeF(300, 40), Rcd.D29Color);
            p5.IsFill = true;
            dpLegend.Points.Add(p5);

            StringObject s5 = new StringObject("D29", new PointF(50, top + 30), 0, new Font("ＭＳ ゴシック", 9));
            dpLegend.Strings.Add(s5);

            // D32
            top = top - pitch;

            PointObject p6 = new PointObject(new PointF(400, top), string.Empty, PointShapeEnum.Rectangle, new SizeF(300, 40), Rcd.D32Color);
            p6.IsFill = true;
            dpLegend.Points.Add(p6);

            StringObject s6 = new StringObject("D32", new PointF(50, top + 30), 0, new Font("ＭＳ ゴシック", 9));
            dpLegend.Strings.Add(s6);

            // D35
            top = top - pitch;

            PointObject p7 = new PointObject(new PointF(400, top), string.Empty, PointShapeEnum.Rectangle, new SizeF(300, 40), Rcd.D35Color);
            p7.IsFill = true;
            dpLegend.Points.Add(p7);

            StringObject s7 = new StringObject("D35", new PointF(50, top + 30), 0, new Font("ＭＳ ゴシック", 9));
            dpLegend.Strings.Add(s7);

            // D38~
            top = top - pitch;

            PointObject p8 = new PointObject(new PointF(400, top), string.Empty, PointShapeEnum.Rectangle, new SizeF(300, 40), Rcd.D38Color);
            p8.IsFill = true;
            dpLegend.Points.Add(p8);

            // One entry covers every bar size from D38 upward, so all of them share Rcd.D38Color
            // in the legend.
            StringObject s8 = new StringObject("D38≧", new PointF(50, top + 30), 0, new Font("ＭＳ ゴシック", 9));
            dpLegend.Strings.Add(s8);

            // High Strength
            top = top - pitch;

            // The high-strength entry is the last and lowest one, at y = 1200 - 10 × 100 = 200.
            PointObject p9 = new PointObject(new PointF(400, top), string.Empty, PointShapeEnum.Rectangle, new SizeF(300, 40), Rcd.HighStrengthColor);
            p9.IsFill = true;
            dpLegend.Points.Add(p9);

            StringObject s9 = new StringObject("高強", new PointF(50, top + 30), 0, new Font("ＭＳ ゴシック", 9));
            dpLegend.Strings.Add(s9);
        }

        /// <summary>
        /// 基準線を引く
        /// </summary>
        private void DrawBaseLine()
        {
            try
            {
                // Existing base lines are dropped first, so this overload always leaves exactly
                // two lines, X1 and Y1.
                dp.BaseLines.Clear();

                // The margins and the control's width and height are converted with ConvertToWcs,
                // so the line extents below are in the same world units as the drawing.
                float left = dp.ConvertToWcs(dp.LeftMargin);
                float bottom = dp.ConvertToWcs(dp.BottomMargin);
                float right = dp.ConvertToWcs(dp.Width);
                float top = dp.ConvertToWcs(dp.Height);

                var baseLineColor = Color.SkyBlue;
                var baseLineScale = 0.5f;
                var baseLineStyle = DashStyle.DashDot;
                var baseLineLayer = LayerEnum.BaseLine.ToString();

                // X1 is the vertical line x = 0. It starts 0.6 of the converted bottom margin
                // below the origin and ends at the converted height. Example: if BottomMargin
                // converts to 500 and Height to 8000, it runs from (0, -300) to (0, 8000).
                PointF start = new PointF(0, -0.6f * bottom);
                PointF end = new PointF(0, top);
                LineObject lineObject = new LineObject(start, end, "X1", baseLineColor, baseLineScale, baseLineStyle, baseLineLayer);

                dp.BaseLines.Add(lineObject);

                // Y1 is the horizontal line y = 0, running from 0.6 of the converted left margin
                // left of the origin to the converted width.
                start = new PointF(-0.6f * left, 0);
                end = new PointF(right, 0);
                lineObject = new LineObject(start, end, "Y1", baseLineColor, baseLineScale, baseLineStyle, baseLineLayer);

                dp.BaseLines.Add(lineObject);
            }
            catch (Exception err)
            {
                // Callers receive any failure as an ApplicationException carrying only the
                // original message; the caught exception is not passed on as InnerException.
                throw new ApplicationException(err.Message);
            }
        }

        /// <summary>
        /// 基準線を引く
        /// </summary>
        /// <param name="xPitch">ピッチ</param>
        /// <param name="xNames">線の名称</param>
        /// <param name="yPitch">ピッチ</param>
        /// <param name="yNames">線の名称</param>
        private void DrawBaseLine(float xPitch, string[] xNames, float yPitch, string[] yNames)
        {
            try
            {
                // Replaces all base lines with a regular grid: one vertical line for each name in
                // xNames and one horizontal line for each name in yNames, each extended as in the
                // two-line overload.
                dp.BaseLines.Clear();

                float left = dp.ConvertToWcs(dp.LeftMargin);
                float bottom = dp.ConvertToWcs(dp.BottomMargin);
                float right = dp.ConvertToWcs(dp.Width);
                float top = dp.ConvertToWcs(dp.Height);

                var baseLineColor = Color.SkyBlue;
                var baseLineScale = 0.5f;
                var baseLineStyle = DashStyle.DashDot;
                var baseLineLayer = LayerEnum.BaseLine.ToString();

                // Vertical lines start at x = 0 and step by xPitch. Example: xPitch 6000 with
                // three names gives lines at x = 0, 6000 and 12000. An empty xNames yields no
                // vertical lines, and a null array throws and is rewrapped below.
                float cx = 0;
                for (int i = 0; i < xNames.Length; i++)
                {
                    PointF start = new PointF(cx, -0.6f * bottom);
                    PointF end = new PointF(cx, top);
                    LineObject lineObject = new LineObject(start, end, xNames[i], baseLineColor, baseLineScale, baseLineStyle, baseLineLayer);
                    dp.BaseLines.Add(lineObject);

                    cx += xPitch;
                }

                // Horizontal lines are laid out the same way from y = 0 in steps of yPitch; the
                // number of x lines and the number of y lines are independent of each other.
                float cy = 0;
                for (int i = 0; i < yNames.Length; i++)
                {
                    PointF start = new PointF(-0.6f * left, cy);
                    PointF end = new PointF(right, cy);
                    LineObject lineObject = new LineObject(start, end, yNames[i], baseLineColor, baseLineScale, baseLineStyle, baseLineLayer);
                    dp.BaseLines.Add(lineObject);

                    cy += yPitch;
                }
            }
            catch (Exception err)
            {
                throw new ApplicationException(err.Message);
            }
        }

        /// <summary>
        /// 基準線を再表示する
        /// </summary>
        private void RedrawBaseLine(SizeF drawingArea)
        {
            try
            {
                // The grid counts cover the drawing area plus four extra divisions, and the int
                // cast truncates. Example: width 20000 with XPitch 6000 gives 3.33, which
                // truncates to 3, plus 4 = 7.
                dp.XGrid = (int)(drawingArea.Width / dp.XPitch) + 4;
                dp.YGrid = (int)(drawingArea.Height / dp.YPitch) + 4;

                // Unlike DrawBaseLine, only the margins come from dp here; the far ends of the
                // lines come from drawingArea.
                float left = dp.ConvertToWcs(dp.LeftMargin);
                float bottom = dp.ConvertToWcs(dp.BottomMargin);

                // Existing lines keep their position and name; only their extents are reassigned.
                for (int i = 0; i < dp.BaseLines.Count; i++)
                {
                    LineObject obj = dp.BaseLines[i];
                    // A horizontal line keeps obj.Sy as its y and is stretched from 0.8 of the
                    // left margin left of the origin to 1.2 times the drawing-area width. Example:
                    // a left margin of 500 and a width of 20000 give x from -400 to 24000.
                    if (obj.IsHorizontal)
                    {
                        obj.Left = new PointF(-0.8f * left, obj.Sy);
                        obj.Right = new PointF(1.2f * drawingArea.Width, obj.Sy);
                    }
                    else if (obj.IsVertical)
                    {
                        // A vertical line keeps obj.Sx as its x and spans from -0.8 of the bottom
                        // margin to 1.2 times the drawing-area height; lines that are neither
                        // horizontal nor vertical are left as they are.
                        obj.Bottom = new PointF(obj.Sx, -0.8f * bottom);
                        obj.Top = new PointF(obj.Sx, 1.2f * drawingArea.Height);
                    }
                }

                // Refresh repaints dp so the new grid counts and line extents appear at once.
                dp.Refresh();
            }
            catch (Exception err)
            {
                throw new ApplicationException(err.Message);
            }
        }
        #endregion
    }
}
