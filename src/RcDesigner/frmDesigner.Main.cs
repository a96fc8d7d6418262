/*
 * Holds the designer form's state and its start-up, closing and display-option events. Load fills
 * the combo boxes, legend and floor list, and checking rdoBaseLine raises Mode_Changed. Shown then
 * draws the default grid lines and clears the change flag. Layer, floor and view changes all go
 * through SelectCommand, which replays the click handler of the current m_Command with the changed
 * control as sender. Undo and Redo keep file names on two ArrayList stacks: Restore moves one name
 * from one stack to the other, and GetUndoFileName ties each name to its stack position in the
 * temp folder.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SYRALIO;

namespace RcDesigner
{
    /// <summary>
    /// フレーム線・梁伏図フォーム(変数、コンストラクタ、フォームと表示オプションのイベント)
    /// </summary>
    public partial class frmDesigner : Form
    {
        #region 変数
        private Rcd m_Rcd = null;                                           // 配筋データ
        private string m_FileName = string.Empty;                           // 図面ファイル名(.rcds)
        private string m_Layer = string.Empty;                              // 追加するオブジェクトのレイヤ
        /// <summary>
        /// m_Mode and m_Command together decide which click handler SelectCommand replays and on
        /// which layer; Edit is the starting command, so the first Mode_Changed on load replays
        /// btnEdit_Click.
        /// </summary>
        private SelectedModeEnum m_Mode = SelectedModeEnum.BaseLine;        // 編集するレイヤ
        private SelectedCommandEnum m_Command = SelectedCommandEnum.Edit;   // コマンド
        private bool m_WallOutIn = false;                                   // 壁の内外指定中
        private bool m_ChangeFloor = false;                                 // 所属階の変更中
        private bool m_AvoidLayerStatusChanged = false;                     // 表示レイヤの一括変更中
        private float m_PrevX = 0F;                                         // 前回の移動・複写距離(X)
        private float m_PrevY = 0F;                                         // 前回の移動・複写距離(Y)
        private float m_ZoomRatio = 1F;                                     // 表示倍率
        private float m_ZoomUnit = 1.2F;                                    // ホイール1目盛の倍率
        private frmColumn m_FormColumn = null;                              // 柱
        private frmBeam m_FormBeam = null;                                  // 梁
        private frmWall m_FormWall = null;                                  // 壁
        private frmSlab m_FormSlab = null;                                  // スラブ
        private frmFooting m_FormFooting = null;                            // 基礎
        private frmElevation m_FormElevation = null;                        // 軸組図
        private frm3D m_Form3D = null;                                      // 3D描画
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="rcd">配筋データ</param>
        public frmDesigner(Rcd rcd)
        {
            // InitializeComponent must run first, because AddHandler and the lines below attach to
            // the controls it creates.
            InitializeComponent();
            m_Rcd = rcd;
            AddHandler();

            // 最近使用したファイル
            mnuRecentFile0.Click += mnuRecentFile_Click;
            mnuRecentFile1.Click += mnuRecentFile_Click;
            mnuRecentFile2.Click += mnuRecentFile_Click;
            // Rebuilds the recent-file items each time the File menu opens, so the list is current
            // whenever it is shown, not only at load.
            mnuFile.DropDownOpening += (sender, e) => UpdateRecentFileMenu();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// Undo用に保存する図面ファイル名
        /// </summary>
        /// <remarks>
        /// The group commands save to this name and then push it on dp.UndoStack, so the name
        /// follows the stack's depth and each snapshot keeps its own file.
        /// </remarks>
        private string m_UndoFileName
        {
            // Example: with two snapshots on the stack the name ends in Undo2.xml. After Restore
            // pops one, the next name is Undo1.xml again, and the entry that used that name is
            // already off the stack.
            get { return GetUndoFileName("Undo", dp.UndoStack.Count); }
        }
        #endregion

        #region イベント
        /// <summary>
        /// 読込時：凡例、階、最近使用したファイルを表示し、通り芯の編集から始める
        /// </summary>
        private void frmDesigner_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = Application.ProductName + "：新規";
                // Index 0 is the first item of each combo box, so the items must already exist by
                // this point.
                cboTop.SelectedIndex = 0;
                cboBottom.SelectedIndex = 0;
                DrawLegend();
                SetFloorItems();
                UpdateRecentFileMenu();
                SetCommandButtonEnabled();
                // Setting Checked raises Mode_Changed only when the button was not already
                // checked; that call sets m_Mode and replays the Edit command.
                rdoBaseLine.Checked = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 表示時：図面の大きさが決まってから既定の通り芯(X1、Y1)を引く
        /// </summary>
        private void frmDesigner_Shown(object sender, EventArgs e)
        {
            try
            {
                DrawBaseLine();
                // Clearing the flag after drawing keeps the default grid lines from counting as an
                // unsaved change, so closing an untouched new drawing asks nothing.
                dp.Changed = false;
                SetLayerStatus();
                dp.Refresh();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// サイズ変更時：凡例をステータスバーの上に置く(コマンドの下より上には上げない)
        /// </summary>
        private void frmDesigner_Resize(object sender, EventArgs e)
        {
            // Example: ClientSize.Height 600, status bar 22 and legend 100 give 600-22-100-4 =
            // 474. If grpCommand.Bottom is 500, Max picks 505 instead, and the legend stays below
            // the commands.
            dpLegend.Top = Math.Max(grpCommand.Bottom + 5, ClientSize.Height - sts.Height - dpLegend.Height - 4);
        }

        /// <summary>
        /// 終了時：変更を破棄してよいか確かめ、最近使用したファイルを保存する
        /// </summary>
        private void frmDesigner_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (dp.Changed)
                {
                    DialogResult ret = MessageBox.Show("ﾃﾞｰﾀは変更されています。破棄してよろしいですか？", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    // Answering No cancels the close and returns before WriteConfig, so the config
                    // is written only when the form really closes.
                    if (ret == DialogResult.No)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                // An exception here is shown, but e.Cancel stays false, so the form still closes.
                m_Rcd.WriteConfig();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// レイヤ(部材)の選択時：選んだレイヤで今のコマンドを続ける
        /// </summary>
        private void Mode_Changed(object sender, EventArgs e)
        {
            try
            {
                RadioButton rdo = (RadioButton)sender;
                // 選択が外れたボタンでは何もしない
                if (!rdo.Checked) return;

                // Any radio button other than the seven tested here falls through to Text.
                if (rdo == rdoBaseLine) m_Mode = SelectedModeEnum.BaseLine;
                else if (rdo == rdoSubLine) m_Mode = SelectedModeEnum.SubLine;
                else if (rdo == rdoColumn) m_Mode = SelectedModeEnum.Column;
                else if (rdo == rdoBeam) m_Mode = SelectedModeEnum.Beam;
                else if (rdo == rdoWall) m_Mode = SelectedModeEnum.Wall;
                else if (rdo == rdoSlab) m_Mode = SelectedModeEnum.Slab;
                else if (rdo == rdoFooting) m_Mode = SelectedModeEnum.Footing;
                else m_Mode = SelectedModeEnum.Text;

                // The layer button fonts are reset first, so only the chosen button is left bold.
                SetDefaultLayerButtonFont();
                rdo.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Bold);
                SetCommandStatus();
                // m_Mode is set before this call, so the replayed command handler works on the new
                // layer.
                SelectCommand(sender);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 階の選択時、見下げの切替時：その階のレイヤで今のコマンドを続け、その階の部材を表示する
        /// </summary>
        private void cboFloor_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The command handlers keep the wall inside/outside mode when the sender is the
                // floor combo box.
                SelectCommand(sender);
                SetLayerStatus();
                dp.Refresh();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void chkUpDown_CheckedChanged(object sender, EventArgs e)
        {
            // Passes its own sender, so the handlers see chkUpDown rather than the floor combo
            // box.
            cboFloor_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// 配筋表示、上端筋・下端筋と段の切替時：配筋を描き直す
        /// </summary>
        private void chkDrawRebar_CheckedChanged(object sender, EventArgs e)
        {
            dp.Refresh();
        }

        private void TopBottom_Changed(object sender, EventArgs e)
        {
            dp.Refresh();
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 今のコマンドのボタンのクリックｲﾍﾞﾝﾄを呼ぶ(レイヤと描画モードを設定し直す)
        /// </summary>
        /// <param name="sender">変更したコントロール</param>
        private void SelectCommand(object sender)
        {
            // A command outside these five calls no handler.
            switch (m_Command)
            {
                case SelectedCommandEnum.Add: btnAdd_Click(sender, EventArgs.Empty); break;
                case SelectedCommandEnum.Edit: btnEdit_Click(sender, EventArgs.Empty); break;
                case SelectedCommandEnum.Move: btnMove_Click(sender, EventArgs.Empty); break;
                case SelectedCommandEnum.Copy: btnCopy_Click(sender, EventArgs.Empty); break;
                case SelectedCommandEnum.Delete: btnDelete_Click(sender, EventArgs.Empty); break;
            }
        }

        /// <summary>
        /// 階の一覧を配筋データの階リストにする(今の階がなければ最下階を選ぶ)
        /// </summary>
        private void SetFloorItems()
        {
            // The shown floor is saved before Clear empties the list, so the same floor stays
            // selected if it still exists.
            string floor = cboFloor.Text;
            cboFloor.Items.Clear();
            cboFloor.Items.AddRange(m_Rcd.GetFloorList(SortOrder.Descending).ToArray());
            // Example: if the selected floor is gone from the data, the base floor is chosen; if
            // the base floor is not listed either, neither branch runs.
            if (cboFloor.Items.Contains(floor)) cboFloor.Text = floor;
            else if (cboFloor.Items.Contains(m_Rcd.BaseFloor)) cboFloor.Text = m_Rcd.BaseFloor;
        }

        /// <summary>
        /// 図面を戻す(fromに積んだ最後の図面を読み、今の図面をtoに積む)
        /// </summary>
        /// <param name="from">戻す図面のスタック</param>
        /// <param name="to">今の図面を積むスタック</param>
        /// <param name="kind">toの種類(Undo/Redo)</param>
        private void Restore(ArrayList from, ArrayList to, string kind)
        {
            try
            {
                // An empty stack does nothing more, yet the finally block still refreshes the
                // layers and display.
                if (from.Count == 0) return;
                // The current state is saved under a name indexed by to.Count before the load
                // replaces it; in the reverse order it would be lost.
                string fileName = GetUndoFileName(kind, to.Count);
                dp.Save(fileName, false, false);
                to.Add(fileName);
                // Example: with Undo0 and Undo1 on the undo stack and an empty redo stack, an undo
                // saves Redo0, loads Undo1 and leaves only Undo0.
                dp.Load(from[from.Count - 1].ToString(), false, false);
                from.RemoveAt(from.Count - 1);
                dp.Changed = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // Runs even after an error or an empty stack, so the layers shown match whatever
                // is now loaded.
                SetLayerStatus();
                dp.Refresh();
            }
        }

        /// <summary>
        /// Undo/Redoの図面ファイル名(一時フォルダ)
        /// </summary>
        /// <param name="kind">Undo/Redo</param>
        /// <param name="index">スタックでの位置</param>
        private static string GetUndoFileName(string kind, int index)
        {
            // Example: kind "Redo" and index 0 give <temp>\<ProductName>_Redo0.xml. A name is
            // reused whenever its stack position is reused.
            return Path.Combine(Path.GetTempPath(), Application.ProductName + "_" + kind + index.ToString() + ".xml");
        }
        #endregion
    }
}
