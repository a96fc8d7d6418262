/*
 * Handles the designer form's menu commands and the events raised by dp. The bulk-setting commands
 * (strength, cover, thickening, anchorage) share one path: clear the m_WallOutIn and m_ChangeFloor
 * flags, show a modal form anchored to dp's top-right corner, ask for confirmation, then call into
 * m_Rcd. Most of them then raise the matching ColumnChanged, BeamChanged, WallChanged, SlabChanged
 * or FootingChanged flag. Measuring, zoom and wall-direction commands only switch dp.Mode or the
 * zoom state, and the elevation and 3D windows are kept in fields and reused until disposed. The
 * dp event handlers draw rebar, show coordinates, pass clicks on to the 3D window, and finish
 * base-line edits and point placements with the column and footing input forms.
 */
using SYRALIO;
using OpenTK.Mathematics;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace RcDesigner
{
    public partial class frmDesigner : Form
    {
        /// <summary>
        /// が鋼種を一括設定するメニューが選択されたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータを格納している EventArgs。</param>
        private void mnuSetStrength_Click(Object sender, EventArgs e)
        {
            // Declared outside the try so the finally block can dispose the modal form on every
            // exit: confirm, cancel or a thrown exception.
            frmSetFcStrength frm = null;

            try
            {
                // モードを設定する
                m_WallOutIn = false;
                // Clearing both mode flags means that a wall-direction or floor-change mode armed
                // by an earlier menu command ends as soon as this command starts.
                m_ChangeFloor = false;

                // 【フォーム】部材鋼種一括設定
                frm = new frmSetFcStrength(m_Rcd, "鋼種");
                // Aligns the form's right edge with dp's right edge and its top with dp's top in
                // this form's client coordinates, then converts to screen coordinates; e.g.
                // dp.Left 200, dp.Width 800 and a form width of 300 give client x 700.
                frm.Location = PointToScreen(new Point(dp.Left + dp.Width - frm.Width, dp.Top));
                // Modal, so frm.Cancel and frm.Part below hold the user's final choice once the
                // form is closed.
                frm.ShowDialog();

                // OKの場合
                if (frm.Cancel == false)
                {
                    // 部材種別を取得する
                    String part = frm.Part;

                    // A second confirmation follows the form; answering Cancel here drops the
                    // form's choices without touching m_Rcd.
                    DialogResult result = MessageBox.Show(part + "の鋼種を一括設定します。よろしいですか？", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    // The count that m_Rcd.SetStrength returns is shown as the number of section
                    // kinds updated; unlike the cover and thickening commands, no Changed flag is
                    // raised here.
                    if (result == DialogResult.OK)
                    {
                        // 鋼種リストを取得する
                        List<String[]> stList = frm.GetStrength();

                        // 鋼種を設定する
                        MessageBox.Show(m_Rcd.SetStrength(frm.Part, stList).ToString() + "種類の" + part + "断面について鋼種を設定しました。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception exp)
            {
                // エラーメッセージを表示する
                MessageBox.Show(exp.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // ShowDialog does not dispose a form when it closes, so it is disposed here even
                // when it was cancelled.
                if (frm != null) frm.Dispose();
            }
        }

        /// <summary>
        /// かぶりを一括設定するメニューが選択されたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータを格納している EventArgs。</param>
        private void mnuSetDepthCover_Click(Object sender, EventArgs e)
        {
            // Same dispose-in-finally pattern as the strength command, plus a wait cursor that is
            // restored in finally.
            frmSetDepthCover frm = null;

            try
            {
                // モードを設定する
                m_WallOutIn = false;
                m_ChangeFloor = false;

                // カーソルを変更する
                this.Cursor = Cursors.WaitCursor;

                // 【フォーム】部材かぶり一括設定
                frm = new frmSetDepthCover(m_Rcd, "かぶり");
                frm.Location = PointToScreen(new Point(dp.Left + dp.Width - frm.Width, dp.Top));
                frm.ShowDialog();

                // OKの場合
                if (frm.Cancel == false)
                {
                    // 部材種別を取得する
                    String part = frm.Part;

                    // Confirmation is asked once for the whole run; after OK, every floor is
                    // processed without further prompts.
                    DialogResult result = MessageBox.Show(part + "のかぶりを一括設定します。よろしいですか？", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    if (result == DialogResult.OK)
                    {
                        // 階リストを取得する
                        List<String> floorList = m_Rcd.GetFloorList(SortOrder.Descending);

                        // 階数分繰り返す
                        for (int i = 0; i < floorList.Count; i++)
                        {
                            // Floors come from m_Rcd in descending order, and a floor for which
                            // the form returns null is skipped, so only floors with entered values
                            // are changed. The Changed flag is raised for each floor with data,
                            // keyed on the exact part string. A part outside the five listed
                            // values still updates m_Rcd but raises no flag, and no flag is raised
                            // if no floor had data.
                            String floor = floorList[i];

                            // 階に指定されているかぶり厚を取得する
                            float[] depthList = frm.GetDepth(floor);

                            // データが存在する場合
                            if (depthList != null)
                            {
                                // 指定の部材、階、かぶり厚で設定する
                                m_Rcd.SetDepthCover(dp, part, floor, depthList);

                                // 部材の変更があったことを示すフラグをONにする
                                if (part == "柱") m_Rcd.ColumnChanged = true;
                                else if (part == "梁") m_Rcd.BeamChanged = true;
                                else if (part == "壁") m_Rcd.WallChanged = true;
                                else if (part == "スラブ") m_Rcd.SlabChanged = true;
                                else if (part == "基礎") m_Rcd.FootingChanged = true;
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // エラーメッセージを表示する
                MessageBox.Show(exp.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // The wait cursor set inside try is restored here even when the form was cancelled
                // or an exception occurred.
                if (frm != null) frm.Dispose();

                // カーソルをもとに戻す
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// ふかしを一括設定するメニューが選択されたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータを格納している EventArgs。</param>
        private void mnuSetThicknessAdd_Click(Object sender, EventArgs e)
        {
            // Same flow as the cover command, reusing frmSetDepthCover with a different caption
            // argument; the per-floor values go to SetThicknessAdd instead of SetDepthCover.
            frmSetDepthCover frm = null;

            try
            {
                // モードを設定する
                m_WallOutIn = false;
                m_ChangeFloor = false;

                // カーソルを変更する
                this.Cursor = Cursors.WaitCursor;

                // 【フォーム】部材ふかし一括設定
                frm = new frmSetDepthCover(m_Rcd, "ふかし");
                frm.Location = PointToScreen(new Point(dp.Left + dp.Width - frm.Width, dp.Top));
                frm.ShowDialog();

                // OKの場合
                if (frm.Cancel == false)
                {
                    // 部材種別を取得する
                    String part = frm.Part;

                    DialogResult result = MessageBox.Show(part + "のふかしを一括設定します。よろしいですか？", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    if (result == DialogResult.OK)
                    {
                        // 階リストを取得する
                        List<String> floorList = m_Rcd.GetFloorList(SortOrder.Descending);

                        // 階数分繰り返す
                        for (int i = 0; i < floorList.Count; i++)
                        {
                            // As in the cover loop, a null result for this floor skips it and
                            // leaves its Changed flag untouched.
                            String floor = floorList[i];

                            // 階に指定されているふかし厚を取得する
                            float[] depthList = frm.GetDepth(floor);

                            // データが存在する場合
                            if (depthList != null)
                            {
                                // 指定の部材、階、ふかし厚で設定する
                                m_Rcd.SetThicknessAdd(dp, part, floor, depthList);

                                // 部材の変更があったことを示すフラグをONにする
                                if (part == "柱") m_Rcd.ColumnChanged = true;
                                else if (part == "梁") m_Rcd.BeamChanged = true;
                                else if (part == "壁") m_Rcd.WallChanged = true;
                                else if (part == "スラブ") m_Rcd.SlabChanged = true;
                                else if (part == "基礎") m_Rcd.FootingChanged = true;
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // エラーメッセージを表示する
                MessageBox.Show(exp.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // Disposes the shared form type and restores the cursor regardless of outcome.
                if (frm != null) frm.Dispose();

                // カーソルをもとに戻す
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// に壁縦筋方向を変更するメニューが選択されたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータを格納している EventArgs。</param>
        private void mnuSetWallSide_Click(Object sender, EventArgs e)
        {
            // モードを設定する
            m_WallOutIn = true;
            // Unlike the other commands, this one arms m_WallOutIn while clearing m_ChangeFloor,
            // so the two modes are not left pending together by this handler.
            m_ChangeFloor = false;

            // Puts dp into a selection mode and records walls as the current target kind.
            dp.Mode = ModeEnum.SelectLeft;
            m_Mode = SelectedModeEnum.Wall;

            // すべての帳を入力不可にする
            dp.Points.SetEnabled(false);
            // Every object collection on dp is disabled first, so that re-enabling one layer
            // afterwards leaves only that layer's lines selectable.
            dp.Lines.SetEnabled(false);
            dp.Rectangles.SetEnabled(false);
            dp.Polygons.SetEnabled(false);
            dp.Strings.SetEnabled(false);

            // 階の名称を取得する
            String floor = cboFloor.Text;
            // The layer name is built from the floor combo text, e.g. floor text 2F gives layer
            // Wall_2F.
            m_Layer = "Wall_" + floor;

            // Only lines are re-enabled for this layer; points, rectangles, polygons and strings
            // on it stay disabled.
            dp.Lines.SetEnabled(m_Layer, true);
        }

        /// <summary>
        /// 階を変更するメニューが選択されたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータを格納している EventArgs。</param>
        private void mnuChangeFloor_Click(Object sender, EventArgs e)
        {
            // モードを設定する
            m_WallOutIn = false;
            // The flag is cleared before the check, so a rejected or cancelled request leaves
            // floor-change mode off.
            m_ChangeFloor = false;

            // Only the column, beam, wall and slab target kinds are accepted; footing, base line
            // and any other kind fall through to the warning branch.
            if (m_Mode == SelectedModeEnum.Column || m_Mode == SelectedModeEnum.Beam ||
                m_Mode == SelectedModeEnum.Wall || m_Mode == SelectedModeEnum.Slab)
            {
                // The prompt says only the layer will change and member levels must be edited
                // separately; OK arms m_ChangeFloor, which this handler sets but does not act on
                // itself.
                DialogResult result = MessageBox.Show("ﾚｲﾔのみを変更します。部材ﾚﾍﾞﾙは別途修正する必要があります。よろしいですか？", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (result == DialogResult.OK) m_ChangeFloor = true;
            }
            else
            {
                MessageBox.Show("階変更したいｵﾌﾞｼﾞｪｸﾄのﾚｲﾔを選択してから実行して下さい。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// を断面リストのウィンドウを表示するメニューが選択されたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータを格納している EventArgs。</param>
        private void mnuSectionList_Click(object sender, EventArgs e)
        {
            try
            {
                // モードを設定する
                m_WallOutIn = false;
                m_ChangeFloor = false;

                // A new modeless section list window is built on every click, getting m_Rcd, dp
                // and this form; setting Owner keeps it above this form and closes it together
                // with it.
                frmSectionList frm = new frmSectionList(m_Rcd, dp, this);
                frm.Owner = this;
                frm.Location = PointToScreen(new Point(dp.Left + dp.Width - frm.Width, dp.Top));
                frm.Show();
            }
            catch (Exception exp)
            {
                // エラーメッセージを表示する
                MessageBox.Show(exp.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// を正規化を実行するメニューが選択されたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータを格納している EventArgs。</param>
        private void mnuNormalize_Click(Object sender, EventArgs e)
        {
            try
            {
                // モードを設定する
                m_WallOutIn = false;
                m_ChangeFloor = false;

                // Nothing runs and no wait cursor is shown if the user declines.
                DialogResult result = MessageBox.Show("正規化を実行します。よろしいですか？", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (result == DialogResult.OK)
                {
                    // カーソルを変更する
                    this.Cursor = Cursors.WaitCursor;

                    // 正規化を実行する
                    NormalizeJoint();
                }
            }
            catch (Exception exp)
            {
                // エラーメッセージを表示する
                MessageBox.Show(exp.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // SetLayerStatus is called on every exit path, including Cancel and an exception
                // from NormalizeJoint.
                SetLayerStatus();

                // カーソルをもとに戻す
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// を定着を設定するメニューが選択されたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータを格納している EventArgs。</param>
        private void mnuSetFix_Click(Object sender, EventArgs e)
        {
            // Two forms are tracked so finally can dispose both; frmClone stays null unless the
            // summary message is shown.
            frmSetFix frm = null;
            frmMessage frmClone = null;

            try
            {
                // モードを設定する
                m_WallOutIn = false;
                m_ChangeFloor = false;

                // 【フォーム】定着
                frm = new frmSetFix(m_Rcd);
                frm.Location = PointToScreen(new Point(dp.Left + dp.Width - frm.Width, dp.Top));
                frm.ShowDialog();

                // OKの場合
                if (frm.Cancel == false)
                {
                    // Confirmation comes after the anchorage form closes with OK, so cancelling
                    // either step changes nothing.
                    DialogResult result = MessageBox.Show("定着を設定します。よろしいですか？", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    if (result == DialogResult.OK)
                    {
                        // カーソルを変更する
                        this.Cursor = Cursors.WaitCursor;

                        // 定着リストを取得する
                        List<Fix> fixList = m_Rcd.GetFixList(frm.FileName);

                        // Collects one line per selected member kind; the four kinds are
                        // independent, so any combination is applied with the same fixList read
                        // from frm.FileName.
                        StringBuilder sb = new StringBuilder();

                        // 柱の場合
                        if (frm.SetColumn == true)
                        {
                            // The count is reported even when it is zero, but ColumnChanged is
                            // raised only when at least one place was set.
                            int count = m_Rcd.SetColumnFix(dp, fixList);

                            sb.Append(count.ToString() + "箇所の柱定着を設定しました。\r\n");

                            // 部材の変更があったことを示すフラグをONにする
                            if (count > 0) m_Rcd.ColumnChanged = true;
                        }

                        // 梁の場合
                        if (frm.SetBeam == true)
                        {
                            // Same rule as for columns: always reported, BeamChanged only for a
                            // positive count.
                            int count = m_Rcd.SetBeamFix(dp, fixList);

                            sb.Append(count.ToString() + "箇所の梁定着を設定しました。\r\n");

                            // 部材の変更があったことを示すフラグをONにする
                            if (count > 0) m_Rcd.BeamChanged = true;
                        }

                        // 壁の場合
                        if (frm.SetWall == true)
                        {
                            // Walls follow the same rule, raising WallChanged only when count is
                            // above zero.
                            int count = m_Rcd.SetWallFix(dp, fixList);

                            sb.Append(count.ToString() + "箇所の壁定着を設定しました。\r\n");

                            // 部材の変更があったことを示すフラグをONにする
                            if (count > 0) m_Rcd.WallChanged = true;
                        }

                        // スラブの場合
                        if (frm.SetSlab == true)
                        {
                            // Slabs follow the same rule with SlabChanged.
                            int count = m_Rcd.SetSlabFix(dp, fixList);

                            sb.Append(count.ToString() + "箇所のｽﾗﾌﾞ定着を設定しました。\r\n");

                            // 部材の変更があったことを示すフラグをONにする
                            if (count > 0) m_Rcd.SlabChanged = true;
                        }

                        // sb is empty only when no member kind was selected, and then no summary
                        // appears; e.g. columns and slabs selected with 3 and 0 places yield two
                        // lines.
                        if (sb.Length > 0)
                        {
                            // 【フォーム】メッセージ
                            frmClone = new frmMessage();
                            // The summary form is shown with only an OK-style close, since there
                            // is nothing left to cancel.
                            frmClone.Prompt = "一括配置";
                            frmClone.ShowCancelButton = false;
                            frmClone.Message = sb.ToString();
                            frmClone.ShowDialog();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // エラーメッセージを表示する
                MessageBox.Show(exp.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // Both forms are disposed here whichever branch was taken.
                if (frm != null) frm.Dispose();
                if (frmClone != null) frmClone.Dispose();

                // カーソルをもとに戻す
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// を軸組図を表示するメニューが選択されたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータを格納している EventArgs。</param>
        private void mnuElevation_Click(object sender, EventArgs e)
        {
            try
            {
                // The elevation window is built once and kept in m_FormElevation; a new one is
                // made only when none exists or the previous one was disposed, e.g. by the user
                // closing it.
                if (m_FormElevation == null || m_FormElevation.IsDisposed)
                {
                    m_FormElevation = new frmElevation(m_Rcd, dp, this);
                    m_FormElevation.Location = PointToScreen(new Point(dp.Left + dp.Width - m_FormElevation.Width, dp.Top));
                    m_FormElevation.Owner = this;
                }

                // Showing an existing window reuses it as is; this handler does not clear the mode
                // flags as the dialog commands do.
                m_FormElevation.Show();
            }
            catch (Exception exp)
            {
                // エラーメッセージを表示する
                MessageBox.Show(exp.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// を3D描画を表示するメニューが選択されたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータを格納している EventArgs。</param>
        private void mnu3D_Click(object sender, EventArgs e)
        {
            try
            {
                // The floor text is passed only when the window is created; this handler does not
                // pass it again when reopening a live 3D window.
                if (m_Form3D == null || m_Form3D.IsDisposed)
                {
                    // 【フォーム】3D描画
                    m_Form3D = new frm3D(m_Rcd, dp, cboFloor.Text);
                    m_Form3D.Location = PointToScreen(new Point(dp.Left + dp.Width - m_Form3D.Width, dp.Top));
                    m_Form3D.Owner = this;
                }

                m_Form3D.Show();
            }
            catch (Exception exp)
            {
                // エラーメッセージを表示する
                MessageBox.Show(exp.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // A full garbage collection is forced after each attempt to open the 3D window,
                // whether or not it succeeded.
                GC.Collect();
            }
        }

        /// <summary>
        /// を図面一覧を表示するメニューが選択されたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータを格納している EventArgs。</param>
        private void mnuDrawing_Click(object sender, EventArgs e)
        {
            frmDrawing frm = null;

            try
            {
                // モードを設定する
                m_WallOutIn = false;
                m_ChangeFloor = false;

                // カーソルを変更する
                this.Cursor = Cursors.WaitCursor;

                // 【フォーム】図面一覧
                frm = new frmDrawing(m_Rcd, dp);
                frm.Location = PointToScreen(new Point(dp.Left + dp.Width - frm.Width, dp.Top));
                // The drawing list is modal, so the wait cursor set above stays on this form until
                // the dialog closes.
                frm.ShowDialog();
            }
            catch (Exception exp)
            {
                // エラーメッセージを表示する
                MessageBox.Show(exp.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                if (frm != null) frm.Dispose();

                // カーソルをもとに戻す
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// を部材数集計のウィンドウを表示するメニューが選択されたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータを格納している EventArgs。</param>
        private void mnuSummary_Click(Object sender, EventArgs e)
        {
            try
            {
                // モードを設定する
                m_WallOutIn = false;
                m_ChangeFloor = false;

                // カーソルを変更する
                this.Cursor = Cursors.WaitCursor;

                // A fresh summary window is made on each click, unlike the reused elevation and 3D
                // windows; the wait cursor covers only its construction because Show returns at
                // once.
                frmSummary frm = new frmSummary(m_Rcd, dp);
                frm.Owner = this;
                frm.Location = PointToScreen(new Point(dp.Left + dp.Width - frm.Width, dp.Top));
                frm.Show();
            }
            catch (Exception exp)
            {
                // エラーメッセージを表示する
                MessageBox.Show(exp.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // カーソルをもとに戻す
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 点間距離を表示するメニューが選択されたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータを格納している EventArgs。</param>
        private void mnuDistanceFromPtoP_Click(Object sender, EventArgs e)
        {
            // モードを設定する
            m_WallOutIn = false;
            m_ChangeFloor = false;

            // Each measuring command only clears the mode flags and switches dp.Mode; this handler
            // does no measuring itself.
            dp.Mode = ModeEnum.DistanceLeft;
        }

        /// <summary>
        /// 芯距離を表示するメニューが選択されたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータを格納している EventArgs。</param>
        private void mnuDistanceFromLtoL_Click(Object sender, EventArgs e)
        {
            // モードを設定する
            m_WallOutIn = false;
            m_ChangeFloor = false;

            // Same pattern as the point-to-point command with a different dp.Mode value.
            dp.Mode = ModeEnum.DistanceFromLayerLeft;
        }

        /// <summary>
        /// 角度を表示するメニューが選択されたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータを格納している EventArgs。</param>
        private void mnuAngle_Click(Object sender, EventArgs e)
        {
            // モードを設定する
            m_WallOutIn = false;
            m_ChangeFloor = false;

            // Angle measuring is chosen the same way, by dp.Mode alone.
            dp.Mode = ModeEnum.AngleLeft;
        }

        /// <summary>
        /// を面積を表示するメニューが選択されたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータを格納している EventArgs。</param>
        private void mnuArea_Click(Object sender, EventArgs e)
        {
            // モードを設定する
            m_WallOutIn = false;
            m_ChangeFloor = false;

            // Area measuring is chosen the same way, by dp.Mode alone.
            dp.Mode = ModeEnum.AreaLeft;
        }

        /// <summary>
        /// 範囲拡大モードを表示するメニューが選択されたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータを格納している EventArgs。</param>
        private void mnuAreaZoom_Click(Object sender, EventArgs e)
        {
            // Sets only the AreaZoom flag and leaves the mode flags untouched; a right-button
            // release in dp_MouseUp clears it again.
            dp.AreaZoom = true;
        }

        /// <summary>
        /// を全体表示するメニューが選択されたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータを格納している EventArgs。</param>
        private void mnuDisplayAll_Click(object sender, EventArgs e)
        {
            // マウスポインタの位置をコントロール座標に変換する
            System.Drawing.Point location = dp.PointToClient(new System.Drawing.Point(Control.MousePosition.X, Control.MousePosition.Y));

            // 原点位置に全体表示する
            dp.Zoom(location, 0F, 1.2F, 0.833F);
            // After the zoom call, the view position is reset to 0,0 and m_ZoomRatio to 1, so the
            // next wheel step starts from 100%.
            dp.X = 0F;
            dp.Y = 0F;
            m_ZoomRatio = 1F;
        }

        /// <summary>
        /// を操作マニュアルを開くメニューが選択されたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータを格納している EventArgs。</param>
        private void mnuManual_Click(Object sender, EventArgs e)
        {
            try
            {
                // マニュアルファイルのパスを取得する
                String csysPath = Application.StartupPath + "\\マニュアル.pdf";
                // The manual is looked for only in the application's startup folder; if it is
                // absent, a warning shows the full path tried.
                if (System.IO.File.Exists(csysPath) == true)
                {
                    // Shell execution opens the file with its associated program; without it,
                    // Process.Start would try to run the PDF as an executable.
                    Process.Start(new ProcessStartInfo(csysPath) { UseShellExecute = true });
                }
                else
                {
                    MessageBox.Show(csysPath + "\nが見つかりません。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception exp)
            {
                // エラーメッセージを表示する
                MessageBox.Show(exp.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// を[ソフトウェア情報]を表示するメニューが選択されたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータを格納している EventArgs。</param>
        private void mnuVersion_Click(Object sender, EventArgs e)
        {
            // ShowDialog does not dispose the form on close, so it is disposed after returning; an
            // exception from the dialog would skip that Dispose.
            frmVersion frm = new frmVersion();
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// がマウスのホイールが動いたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータを格納しているMouseEventArgs。</param>
        void frmDesigner_MouseWheel(object sender, MouseEventArgs e)
        {
            // Each wheel event multiplies or divides the stored ratio by m_ZoomUnit based only on
            // the sign of Delta, so a larger Delta zooms no further and a Delta of zero counts as
            // zooming in.
            float ratio = m_ZoomRatio;
            if (e.Delta < 0)
            {
                // 縮小する
                ratio *= 1F / m_ZoomUnit;
            }
            else
            {
                // 拡大する
                ratio *= m_ZoomUnit;
            }

            // 100％付近の場合は、100％にする
            if (Math.Abs(ratio - 1) < 0.1) ratio = 1;

            // Snapping comes before clamping: any result within 0.1 of 1 becomes exactly 1 (0.95
            // or 1.05 gives 1), then the ratio is held between 0.1 and 20, e.g. 0.08 becomes 0.1
            // and 24 becomes 20.
            if (ratio < 0.1F) ratio = 0.1F;
            else if (ratio > 20) ratio = 20;

            // マウスポインタの位置をコントロール座標に変換する
            System.Drawing.Point location = dp.PointToClient(new System.Drawing.Point(Control.MousePosition.X, Control.MousePosition.Y));

            // The zoom is centred on the mouse position in dp's client coordinates; m_ZoomRatio is
            // stored only after dp.Zoom returns, so an exception there leaves it unchanged.
            dp.Zoom(location, ratio, 1.2F, 0.833F);
            m_ZoomRatio = ratio;

            // Repaints at once instead of waiting for the next paint message.
            dp.Refresh();
        }

        /// <summary>
        /// が時間が経過したときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータを格納している EventArgs。</param>
        private void tm_Tick(Object sender, EventArgs e)
        {
            // Clears the tooltip text on dp and turns balloon style off, then stops tm so this
            // clearing happens once per start.
            tip.SetToolTip(dp, String.Empty);
            tip.IsBalloon = false;
            tm.Stop();
        }

        /// <summary>
        /// がDrawingPanelのPaintイベント処理を行います。
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータを格納しているEventArgs。</param>
        private void dp_Paint(Object sender, PaintEventArgs e)
        {
            // Nothing is drawn when the rebar checkbox is off; otherwise footings (only while
            // chkUpDown is unchecked), walls, slabs, beams and columns are drawn in that order, so
            // later kinds paint over earlier ones where they overlap.
            try
            {
                // 配筋を表示しない場合は表示しない
                if (chkDrawRebar.Checked == false) return;

                // 基礎
                if (chkUpDown.Checked == false) DrawFootingBar(e.Graphics);

                // 壁・開口
                DrawWallBar(e.Graphics);

                // スラブ
                DrawSlabBar(e.Graphics);

                // 梁
                DrawBeamBar(e.Graphics);

                // 柱
                DrawColumnBar(e.Graphics);
            }
            catch (Exception exp)
            {
                // エラーメッセージを表示する
                MessageBox.Show(exp.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// がDrawingPanelのMouseMoveイベント処理を行います。
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータを格納しているMouseEventArgs。</param>
        private void dp_MouseMove(Object sender, MouseEventArgs e)
        {
            // WCS座標を表示する
            sts.Items[1].Text = dp.GetWcsPointString(new System.Drawing.Point(e.X, e.Y));
        }

        /// <summary>
        /// がDrawingPanelのMouseUpイベント処理を行います。
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータを格納しているMouseEventArgs。</param>
        private void dp_MouseUp(Object sender, MouseEventArgs e)
        {
            // 右ボタンの場合
            if (e.Button == MouseButtons.Right)
            {
                // 範囲拡大モードを解除する
                dp.AreaZoom = false;

                // バッファを解放する
                dp.ClearPointBuffer();

                // ラバーバンドを消去する
                dp.RectRubberBand.Erase();
            }
        }

        /// <summary>
        /// がDrawingPanelのMouseClickイベント処理を行います。
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータを格納しているMouseEventArgs。</param>
        private void dp_MouseClick(Object sender, MouseEventArgs e)
        {
            // 3D描画が表示されている場合
            if (m_Form3D != null && m_Form3D.IsDisposed == false)
            {
                // 現在の階を取得する
                String floor = cboFloor.Text;
                // Runs only while a 3D window exists and is not disposed; the base level is read
                // for the current floor with the second argument "0".
                float baseLevel = m_Rcd.GetLevel(floor, "0");

                // クリック位置のWCS座標を取得する
                PointF point = dp.ConvertToWcs(e.Location);

                // Two points go to the 3D window: the click point at the floor's base level, and a
                // point 2000 lower in Y and 500 higher in level; e.g. a click at (1000, 3000) with
                // base level 4000 gives (1000, 3000, 4000) and (1000, 1000, 4500).
                Vector3[] targetPoints = new Vector3[2];
                targetPoints[0] = new Vector3(point.X, point.Y, baseLevel);
                targetPoints[1] = new Vector3(point.X, point.Y - 2000, baseLevel + 500);
                m_Form3D.TargetPoint = targetPoints;
            }
        }

        /// <summary>
        /// がDrawingPanelで通り芯が選択されたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータを格納しているObjectSelectedEventArgs。</param>
        private void dp_BaseLineSelected(Object sender, ObjectSelectedEventArgs e)
        {
            frmDistance frm = null;

            // Every mode branch below ends in the same finally, which disposes any distance form,
            // clears dp's selection and refreshes layer status.
            try
            {
                // カーソルを変更する
                this.Cursor = Cursors.WaitCursor;

                // 選択されている通り芯を取得する
                LineObject line = dp.BaseLines[e.Index];

                // モードによって分岐する
                switch (dp.Mode)
                {
                    // 選択、選択の解除
                    case ModeEnum.LeftSelectLeft:

                        // Selection mode needs no action here, but the finally block still clears
                        // the selected object.
                        break;

                    // 移動
                    case ModeEnum.MoveLeft:

                        // 【フォーム】距離
                        frm = new frmDistance();
                        frm.Text = Application.ProductName + "：移動";
                        frm.Prompt = "移動距離を入力して下さい。";
                        // The move dialog never shows the name field, since moving keeps the
                        // line's name.
                        frm.ShowBaseLineName = false;

                        // 横方向（通り芯名称）の場合
                        if (line.IsHorizontal == true)
                        {
                            // A horizontal line can only move in Y, so X is disabled and Y is
                            // prefilled with the last Y used; a vertical line gets the reverse
                            // with X.
                            frm.XEnabled = false;
                            frm.Y = m_PrevY;
                        }
                        // 縦方向（階名称）の場合
                        else
                        {
                            frm.YEnabled = false;
                            frm.X = m_PrevX;
                        }

                        frm.ShowDialog();

                        // OKの場合
                        if (frm.Cancel == false)
                        {
                            // A zero offset in both directions returns early; finally still runs,
                            // and m_PrevX and m_PrevY keep their earlier values.
                            float x = frm.X;
                            float y = frm.Y;

                            // 0の場合は何もしない
                            if (x == 0 && y == 0) return;

                            // 移動する
                            dp.BaseLines.Move(e.Index, x, y);

                            // The last non-zero offset is remembered, and move and copy share it,
                            // so either dialog starts with the offset last used by either.
                            m_PrevX = x;
                            m_PrevY = y;
                        }
                        // キャンセルの場合
                        else
                        {
                            // Setting e.Cancel reports the cancelled dialog back through the event
                            // arguments.
                            e.Cancel = true;
                        }

                        break;

                    // 複写
                    case ModeEnum.CopyLeft:

                        // 【フォーム】距離
                        frm = new frmDistance();
                        frm.Text = Application.ProductName + "：複写";

                        // 通りの場合
                        if (m_Mode == SelectedModeEnum.BaseLine)
                        {
                            // Base lines ask for a name as well as a distance; sub lines ask only
                            // for a distance.
                            frm.Prompt = "複写距離と通り芯名称を入力して下さい。";
                            frm.ShowBaseLineName = true;
                            // The name field starts with the selected line's name, and whatever is
                            // entered is passed to Copy.
                            frm.BaseLineName = line.Name;
                        }
                        // サブラインの場合
                        else
                        {
                            frm.Prompt = "複写距離を入力して下さい。";
                            frm.ShowBaseLineName = false;
                        }

                        // 横方向（通り芯名称）の場合
                        if (line.IsHorizontal == true)
                        {
                            frm.XEnabled = false;
                            frm.Y = m_PrevY;
                        }
                        // 縦方向（階名称）の場合
                        else
                        {
                            frm.YEnabled = false;
                            frm.X = m_PrevX;
                        }

                        frm.ShowDialog();

                        // OKの場合
                        if (frm.Cancel == false)
                        {
                            float x = frm.X;
                            float y = frm.Y;

                            // 0の場合は何もしない
                            if (x == 0 && y == 0) return;

                            // 複写する
                            dp.BaseLines.Copy(e.Index, x, y, frm.BaseLineName);

                            // 追加した通り芯を取得する
                            LineObject addedLine = dp.BaseLines[dp.BaseLines.Count - 1];

                            // サブラインの場合
                            if (m_Mode == SelectedModeEnum.SubLine)
                            {
                                // The copy is taken as the last item of dp.BaseLines, which relies
                                // on Copy appending it; for sub lines it is moved to the SubLine
                                // layer and drawn black, dash-dot-dot, width 1.
                                addedLine.Layer = LayerEnum.SubLine.ToString();
                                addedLine.Color = Color.Black;
                                addedLine.Style = DashStyle.DashDotDot;
                                addedLine.Width = 1F;
                            }

                            m_PrevX = x;
                            m_PrevY = y;
                        }
                        // キャンセルの場合
                        else
                        {
                            // As for move, a cancelled copy dialog is reported through e.Cancel
                            // and nothing is copied.
                            e.Cancel = true;
                        }

                        break;

                    // 削除
                    case ModeEnum.DeleteLeft:

                        // 削除する
                        dp.BaseLines.Remove(e.Index);

                        // Removes the line at e.Index at once, with no confirmation prompt.
                        break;
                }
            }
            catch (Exception exp)
            {
                // エラーメッセージを表示する
                MessageBox.Show(exp.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // Whatever the mode or outcome, the dialog is disposed, dp's selection is cleared
                // and layer status is refreshed.
                if (frm != null) frm.Dispose();
                dp.ClearSelectedObject();
                SetLayerStatus();

                // カーソルをもとに戻す
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// がDrawingPanelから描画が完了したときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータを格納しているObjectDrawnEventArgs。</param>
        private void dp_PointDrawn(Object sender, ObjectDrawnEventArgs e)
        {
            // The point has already been added to dp by the time this runs, so each rejecting
            // branch must remove it again; in other target modes it is left as drawn.
            try
            {
                // 追加した点オブジェクトを取得する
                PointObject point = dp.Points[e.Index];

                // カーソルを変更する
                this.Cursor = Cursors.WaitCursor;

                // 柱の場合
                if (m_Mode == SelectedModeEnum.Column)
                {
                    // A column is kept only while the column form is open; otherwise the drawn
                    // point is removed. After a passing check, the point is moved by Mx and My
                    // when either is non-zero, handed to the form, and the form's Object replaces
                    // it at e.Index with Id one above dp.GetMaxId().
                    if (m_FormColumn != null && m_FormColumn.IsDisposed == false)
                    {
                        // 入力チェックをする
                        if (m_FormColumn.Check() == false)
                        {
                            // Invalid input removes the drawn point and returns; finally still
                            // refreshes layer status and restores the cursor.
                            MessageBox.Show("入力に不備があります。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            dp.Points.Remove(point);
                            return;
                        }

                        // 移動する
                        if (m_FormColumn.Mx != 0 || m_FormColumn.My != 0) dp.Points.Move(point, m_FormColumn.Mx, m_FormColumn.My);

                        // 【フォーム】柱
                        m_FormColumn.Point = point;

                        // 入力フォームのオブジェクトを設定する
                        point = m_FormColumn.Object;

                        // IDを最大値に設定する
                        point.Id = dp.GetMaxId() + 1;

                        // 開始点オブジェクトを更新する
                        dp.Points[e.Index] = point;
                    }
                    else
                    {
                        // Without an open column form the point is discarded.
                        dp.Points.Remove(point);
                    }
                }
                // 基礎の場合
                else if (m_Mode == SelectedModeEnum.Footing)
                {
                    // Footings are placed only while the footing form is open, and the same input
                    // check runs first.
                    if (m_FormFooting != null && m_FormFooting.IsDisposed == false)
                    {
                        // 入力チェックをする
                        if (m_FormFooting.Check() == false)
                        {
                            MessageBox.Show("入力に不備があります。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            dp.Points.Remove(point);
                            return;
                        }

                        // 多角形オブジェクトを追加する
                        PolygonObject region = point.ToPolygonObject();
                        // The polygon copies the point's layer, colour, width and style before
                        // being added, so it lands on the layer the point was drawn on.
                        region.Layer = point.Layer;
                        region.Color = point.Color;
                        region.Width = point.Width;
                        region.Style = point.Style;
                        // The polygon is added before the point is removed; the local point still
                        // holds its position, which is then passed to the footing form as Center.
                        dp.Polygons.Add(region);

                        // 点オブジェクトを削除する
                        dp.Points.Remove(point);

                        // 【フォーム】基礎
                        m_FormFooting.Center = point.Point;
                        // The form's Object replaces the last polygon in dp.Polygons with Id one
                        // above dp.GetMaxId(); this relies on the Add above having put the region
                        // at the end.
                        m_FormFooting.Polygon = region;

                        // 入力フォームのオブジェクトを設定する
                        region = m_FormFooting.Object;

                        // IDを最大値に設定する
                        region.Id = dp.GetMaxId() + 1;

                        // 多角形オブジェクトを更新する
                        dp.Polygons[dp.Polygons.Count - 1] = region;
                    }
                    else
                    {
                        // Without an open footing form the drawn point is discarded and no polygon
                        // is made.
                        dp.Points.Remove(point);
                    }
                }
            }
            catch (Exception exp)
            {
                // エラーメッセージを表示する
                MessageBox.Show(exp.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // Runs on every exit, including the early return after failed input checks.
                SetLayerStatus();

                // カーソルをもとに戻す
                this.Cursor = Cursors.Default;
            }
        }
    }
}
