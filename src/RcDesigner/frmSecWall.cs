/*
 * Edits one wall section of the shared Rcd model in a dialog. Text boxes and combo boxes hold the
 * values for the whole section, and an in-memory DataTable bound to a FlexGrid holds one rebar row
 * per direction and face. Setting Id and then Code finds the section, copies it into the controls
 * and the table, and redraws two schematic preview panels; the Load event then binds the grid and
 * only after that attaches the change handlers. The update button validates every input, writes
 * the values into a new or existing SecWall, refreshes the caller's drawing panels and, when a
 * section list form is attached, rewrites this section's parent and child rows there. Changing the
 * bar form or bar type rebuilds the empty row set, so grid entries made before are dropped.
 */
namespace RcDesigner
{
    using C1.Win.FlexGrid;
    using SYRALIO;
    using Microsoft.VisualBasic;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>
    /// 壁断面登録・編集画面アプレットクラスです。
    /// </summary>
    public class frmSecWall : System.Windows.Forms.Form
    {
        #region メンバ変数定義

        /// <summary>
        /// Shared model. Its SecWalls list is searched by LoadSection and by the update button, a
        /// new section is appended to it on save, and WallChanged is raised after every successful
        /// save.
        /// </summary>
        private Rcd m_Rcd = null;                           //入力データ
        /// <summary>
        /// Drawing panel of the calling screen. It is refreshed after each successful update so it
        /// shows the saved section.
        /// </summary>
        private SYRALIO.DrawingPanel m_Dp = null;              //親画面の描画パネル
        /// <summary>
        /// Optional. When it is set, its Dp panel is refreshed after an update too; when it is
        /// null, that step is skipped.
        /// </summary>
        private frmElevation m_FormElevation = null;        //立面図画面
        /// <summary>
        /// Optional. When it is set, UpdateSectionList mirrors the saved values into its Table and
        /// ChildTable, and its row-change handler is called afterwards.
        /// </summary>
        private frmSectionList m_FormSectionList = null;    //断面リスト帳
        /// <summary>
        /// The section being edited, or null while the dialog describes a section not yet in the
        /// model. LoadSection and the update button both reassign it by searching SecWalls, so it
        /// always follows the section named by the latest lookup.
        /// </summary>
        private SecWall m_Wall = null;                      //壁断面
        /// <summary>
        /// When greater than zero, LoadSection finds the section by this Id instead of by name.
        /// After a save it holds the saved section's Id, which UpdateSectionList uses as its filter
        /// key.
        /// </summary>
        private int m_Id = 0;                               //断面Id
        private string m_Code = string.Empty;               //断面符号
        /// <summary>
        /// Rebar rows with the columns Direction, Side, Bar1, Pitch1, Bar2, Pitch2 and Order,
        /// created once by CreateTable. AddEmptyData and LoadSection fill it, ShowTable shows it
        /// through a DataView, and Check, the update button and GetTableData read it back.
        /// </summary>
        private DataTable m_Table = null;                   //鉄筋
        /// <summary>
        /// Set true by every edit handler and false after a successful update, always together with
        /// the enabled state of btnUpdate.
        /// </summary>
        private bool m_Changed = false;                     //変更したか

        #endregion

        #region フォーム変数定義

        private System.Windows.Forms.ErrorProvider err;
        private System.Windows.Forms.StatusStrip sts;
        private System.Windows.Forms.ToolStripStatusLabel sl;

        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label lblCode;

        private System.Windows.Forms.ComboBox cboStrength;
        private System.Windows.Forms.Label lblStrength;

        private System.Windows.Forms.ComboBox cboFc;
        private System.Windows.Forms.Label lblFc;

        private System.Windows.Forms.TextBox txtKi;
        private System.Windows.Forms.TextBox txtThickness;
        private System.Windows.Forms.Label lblThickness;

        private System.Windows.Forms.TextBox txtKo;
        private System.Windows.Forms.Label lblCover;

        private System.Windows.Forms.ComboBox cboBarLayout;
        private System.Windows.Forms.Label lblBarLayout;
        private System.Windows.Forms.ComboBox cboBarType;
        private System.Windows.Forms.ComboBox cboBarForm;
        private System.Windows.Forms.Label lblBarArrangement;

        /// <summary>
        /// Rebar grid bound to m_Table. Grid column n shows the table's n-th column, counting from
        /// 1, because column 0 is the fixed column that ShowTable shrinks to zero width.
        /// </summary>
        private SYRALIO.FlexGridEx fg;
        /// <summary>
        /// Schematic elevation preview, redrawn by DrawElevation when the bar form changes or a
        /// section is loaded.
        /// </summary>
        private SYRALIO.DrawingPanel dpElevation;
        /// <summary>
        /// Schematic cross-section preview, redrawn by DrawSection when the bar type or layout
        /// changes or a section is loaded.
        /// </summary>
        private SYRALIO.DrawingPanel dpSection;

        private System.Windows.Forms.Button btnUpdate;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmSecWall(Rcd rcd, SYRALIO.DrawingPanel dp)
        {
            // Must run first, because every later step uses designer-created controls, such as
            // cboFc in SetComboList.
            InitializeComponent();

            //入力データ
            m_Rcd = rcd;
            m_Dp = dp;

            //コンボボックスの値
            CreateTable();
            // CreateTable has to run before anything fills or binds m_Table. SetComboList clears
            // cboFc and reloads it from Rcd.FcList, so any Fc items set in the designer are
            // replaced.
            SetComboList();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 立面図画面の設定
        /// </summary>
        public frmElevation FormElevation
        {
            set { m_FormElevation = value; }
        }
        /// <summary>
        /// 断面リスト帳の設定
        /// </summary>
        public frmSectionList FormSectionList
        {
            set { m_FormSectionList = value; }
        }
        /// <summary>
        /// 断面IDの設定・取得
        /// </summary>
        public int Id
        {
            // Assign Id before Code. The Code setter calls LoadSection, which reads m_Id to choose
            // between a lookup by Id and a lookup by name; an Id left at 0 means a name search.
            set { m_Id = value; }
            get { return m_Id; }
        }
        /// <summary>
        /// 断面符号の設定
        /// </summary>
        public string Code
        {
            set
            {

                m_Code = value;
                // The setter does the whole loading sequence: title and code box first, then
                // LoadSection, then both previews, so the drawings reflect the combo values
                // LoadSection has just written.
                this.Text = "壁断面:" + m_Code;
                this.txtCode.Text = m_Code;

                // If the form has already loaded and its handlers are attached, the combo and text
                // assignments inside LoadSection also fire their change handlers. Those handlers
                // mark the form changed and enable btnUpdate even though nothing was edited by
                // hand.
                LoadSection(m_Code);
                DrawElevation();
                DrawSection();
            }
        }
        #endregion

        #region フォーム変数イベント

        /// <summary>
        /// 読込時
        /// </summary>
        private void frmSecWall_Load(object sender, System.EventArgs e)
        {
            try
            {
                //タイトル
                this.Text = "壁断面:";

                // Default covers apply only when no section has been found, that is when the Code
                // setter was not used or matched nothing. Index 0 of Rcd.CoverDefaultWall goes to
                // the outer cover box and index 1 to the inner one.
                if (this.m_Wall == null)
                {
                    //初期値
                    float[] cover = Rcd.CoverDefaultWall;
                    // These writes do not count as edits, because AddHandler runs only in the
                    // finally block below, after them.
                    this.txtKo.Text = cover[0].ToString();
                    this.txtKi.Text = cover[1].ToString();
                }

                // Binds the grid to m_Table through a sorted view. Rows that AddEmptyData or
                // LoadSection add later show up through the same view without binding again.
                ShowTable();
            }
            catch (System.Exception ex)
            {
                // A failure while loading is shown as a warning, and the form stays open.
                System.Windows.Forms.MessageBox.Show(ex.Message, System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
            finally
            {
                // In finally so the handlers are attached even when loading fails. Attaching them
                // only here keeps the values written by the code before and during Load from being
                // counted as user edits.
                AddHandler();
            }
        }

        #region TextBox以外
        #region マウス移動時
        /// <summary>
        /// コントロールにマウスが乗った時
        /// </summary>
        private void Control_MouseEnter(object sender, System.EventArgs e)
        {
            // The hint is chosen by the control's Name string, which InitializeComponent sets
            // equal to the field name. A control whose Name is not listed gets an empty hint.
            Control obj = (Control)sender;
            #region 説明文
            switch (obj.Name)
            {
                case "txtCode":
                    this.sl.Text = "符号を入力します。";
                    break;
                case "txtThickness":
                    this.sl.Text = "壁厚(mm)を入力します。";
                    break;
                case "txtKo":
                    this.sl.Text = "外側かぶり(mm)を入力します。";
                    break;
                case "txtKi":
                    this.sl.Text = "内側かぶり(mm)を入力します。";
                    break;
                case "cboBarForm":
                    this.sl.Text = "配筋形式を選択します。";
                    break;
                case "cboBarType":
                    this.sl.Text = "配筋種別を選択します。";
                    break;
                case "cboBarLayout":
                    this.sl.Text = "ﾀﾃﾖｺ配置を選択します。";
                    break;
                case "cboStrength":
                    this.sl.Text = "鋼種を選択します。";
                    break;
                case "cboFc":
                    this.sl.Text = "FCを選択します。";
                    break;
                case "btnUpdate":
                    this.sl.Text = "ﾃﾞｰﾀを更新します。";
                    break;
                default:
                    this.sl.Text = string.Empty;
                    break;
            }
            #endregion
        }
        /// <summary>
        /// コントロールからマウスが離れた時
        /// </summary>
        private void Control_MouseLeave(object sender, System.EventArgs e)
        {
            //説明分削除
            this.sl.Text = string.Empty;
        }
        #endregion

        #region 選択変更時
        /// <summary>
        /// 配筋形式
        /// </summary>
        private void cboBarForm_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Exact comparison, so "ﾓﾁｱﾐ内外" takes the taller layout together with "分割", because
            // both have four rows.
            if (this.cboBarForm.Text == "ﾓﾁｱﾐ")
            {
                // "ﾓﾁｱﾐ" has two data rows. With the 19-pixel row height and two fixed header rows
                // set in ShowTable, the grid needs 4 × 19 = 76 of its 80 pixels. Four rows need 6
                // × 19 = 114 of 118, and the form grows by 40 pixels to make room.
                this.Height = 465;
                this.fg.Height = 80;
            }
            else
            {
                this.Height = 505;
                this.fg.Height = 118;
            }

            //データ追加
            AddEmptyData();

            //テーブル表示
            ShowTable();

            // AddEmptyData has just replaced every row, so rebar entered for the previous form is
            // gone. Only the elevation is redrawn, because DrawSection reads the bar type and
            // layout but not the bar form.
            DrawElevation();

            this.m_Changed = true;
            this.btnUpdate.Enabled = true;
        }
        /// <summary>
        /// 配筋種別
        /// </summary>
        private void cboBarType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            //データ追加
            AddEmptyData();

            //テーブル表示
            ShowTable();

            // The bar type changes the section drawing (wall width and bar bands) and, through
            // ShowTable, whether the Side column is visible. The rows are reset here as well.
            DrawSection();

            this.m_Changed = true;
            this.btnUpdate.Enabled = true;
        }
        /// <summary>
        /// 縦横配置
        /// </summary>
        private void cboBarLayout_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The layout only moves bars in the section drawing, so the table and the elevation
            // are left as they are.
            DrawSection();

            this.m_Changed = true;
            this.btnUpdate.Enabled = true;
        }
        #endregion

        #region 値変更
        /// <summary>
        /// 共通データ
        /// </summary>
        private void CommonData_Changed(object sender, System.EventArgs e)
        {
            // Shared by the four text boxes and by the Fc and strength combos. It only marks the
            // change; none of these values affects the schematic previews.
            this.m_Changed = true;
            this.btnUpdate.Enabled = true;
        }
        #endregion

        #region 更新ボタンクリック
        /// <summary>
        /// The whole save runs inside one try. A failed conversion or lookup shows its message and
        /// returns before m_Changed and the button are reset, so the edit stays pending.
        /// </summary>
        private void btnUpdate_Click(object sender, System.EventArgs e)
        {
            try
            {
                //入力チェック
                if (!Check())
                {
                    // Check has already put an error icon on each bad control or a column error on
                    // each bad grid cell, so the message only tells the user to look for them.
                    MessageBox.Show("入力に不備があります。", System.Windows.Forms.Application.ProductName,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                //断面の存在チェック
                if (this.txtCode.Text != string.Empty)
                    this.m_Wall = this.m_Rcd.SecWalls.Find(w => w.Name == this.txtCode.Text);

                // The lookup just above is by name. Typing the code of another existing section
                // sends the save to overwrite that section. Typing an unused code creates a new
                // section, even when the dialog was opened on an existing one.
                if (this.m_Wall == null)
                {
                    DialogResult ret = MessageBox.Show("新規断面として追加します。よろしいですか？", System.Windows.Forms.Application.ProductName,
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    // Cancelling returns with m_Wall left as the name lookup set it, and with
                    // nothing written.
                    if (ret == DialogResult.Cancel) return;
                }
                else
                {
                    DialogResult ret = MessageBox.Show("既存断面に上書きします。よろしいですか？", System.Windows.Forms.Application.ProductName,
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (ret == DialogResult.Cancel) return;
                }

                //断面の追加・上書き
                bool isAdd = false;
                if (this.m_Wall == null)
                {
                    // isAdd decides two things below: where the Id comes from and whether the wall
                    // is appended to SecWalls.
                    isAdd = true;                               //追加
                    this.m_Wall = new SecWall();                //壁断面を作成
                    int maxId = this.m_Rcd.GetMaxSectionId();        //最大断面Idを取得
                    // A new section takes the highest existing Id plus one. If GetMaxSectionId
                    // returns 7, the new wall gets Id 8. An existing wall keeps its own Id, which
                    // the next statement copies into m_Id.
                    this.m_Id = maxId + 1;                      //新規断面のId取得
                }

                #region データセット
                //セットするデータ
                if (isAdd) this.m_Wall.Id = this.m_Id;
                else this.m_Id = this.m_Wall.Id;
                // Check has required the thickness and both cover texts to be numeric before this
                // point, and a conversion failure would land in the catch below.
                this.m_Wall.Name = this.txtCode.Text;
                this.m_Wall.t = Convert.ToSingle(this.txtThickness.Text);
                this.m_Wall.Ko = Convert.ToSingle(this.txtKo.Text);
                this.m_Wall.Ki = Convert.ToSingle(this.txtKi.Text);
                this.m_Wall.BarForm = this.cboBarForm.Text;
                this.m_Wall.BarType = this.cboBarType.Text;
                this.m_Wall.BarLayout = this.cboBarLayout.Text;
                // Strength and Fc are written only when an item is selected. Check insists on a
                // strength, but Fc may be left empty, and then the wall keeps whatever Fc it
                // already holds.
                if (cboStrength.SelectedIndex != -1) this.m_Wall.BarStrength = this.cboStrength.Text;
                if (cboFc.SelectedIndex != -1) this.m_Wall.Fc = this.cboFc.Text;

                // The three branches match the three bar forms and copy each grid row into the
                // wall's bar fields for that form.
                if (this.m_Wall.BarForm == "ﾓﾁｱﾐ")
                {
                    #region ﾓﾁｱﾐ
                    // "ﾓﾁｱﾐ" rows have no Side. The row whose Direction is "たて筋" fills BarV, and
                    // any other row fills BarH.
                    for (int i = 0; i < this.m_Table.Rows.Count; i++)
                    {
                        DataRow dr = this.m_Table.Rows[i];
                        string direction = dr["Direction"].ToString();
                        string bar1 = dr["Bar1"].ToString();
                        float pitch1 = Convert.ToSingle(dr["Pitch1"]);

                        if (direction == "たて筋")
                        {
                            this.m_Wall.Bar.BarV.Bar = bar1;
                            this.m_Wall.Bar.BarV.Pitch = pitch1;
                        }
                        else
                        {
                            this.m_Wall.Bar.BarH.Bar = bar1;
                            this.m_Wall.Bar.BarH.Pitch = pitch1;
                        }
                    }
                    #endregion
                }
                else if (this.m_Wall.BarForm == "ﾓﾁｱﾐ内外")
                {
                    #region ﾓﾁｱﾐ内外
                    // Four rows, keyed by Direction and by Side. "外" selects the Outer field and
                    // any other side value selects the Inner one.
                    for (int i = 0; i < this.m_Table.Rows.Count; i++)
                    {
                        DataRow dr = this.m_Table.Rows[i];
                        string direction = dr["Direction"].ToString();
                        string side = dr["Side"].ToString();
                        string bar1 = dr["Bar1"].ToString();
                        float pitch1 = Convert.ToSingle(dr["Pitch1"]);

                        if (direction == "たて筋")
                        {
                            if (side == "外")
                            {
                                this.m_Wall.Bar.BarVOuter.Bar = bar1;
                                this.m_Wall.Bar.BarVOuter.Pitch = pitch1;
                            }
                            else
                            {
                                this.m_Wall.Bar.BarVInner.Bar = bar1;
                                this.m_Wall.Bar.BarVInner.Pitch = pitch1;
                            }
                        }
                        else
                        {
                            if (side == "外")
                            {
                                this.m_Wall.Bar.BarHOuter.Bar = bar1;
                                this.m_Wall.Bar.BarHOuter.Pitch = pitch1;
                            }
                            else
                            {
                                this.m_Wall.Bar.BarHInner.Bar = bar1;
                                this.m_Wall.Bar.BarHInner.Pitch = pitch1;
                            }
                        }
                    }
                    #endregion
                }
                else
                {
                    #region 分割
                    // Bar1 and Pitch1 go to both end zones (Top and Bottom for "たて筋", Start and
                    // End otherwise), and Bar2 and Pitch2 go to Middle. For example, an outer
                    // "たて筋" row with D13/200 and D10/250 sets BarVOuterTop and BarVOuterBottom to
                    // D13/200 and BarVOuterMiddle to D10/250. LoadSection reads back only Bottom
                    // and Start, which this keeps equal to Top and End.
                    for (int i = 0; i < this.m_Table.Rows.Count; i++)
                    {
                        DataRow dr = this.m_Table.Rows[i];
                        string direction = dr["Direction"].ToString();
                        string side = dr["Side"].ToString();
                        string bar1 = dr["Bar1"].ToString();
                        float pitch1 = Convert.ToSingle(dr["Pitch1"]);
                        string bar2 = dr["Bar2"].ToString();
                        // Pitch2 is converted for every row on this path. Check validates Bar2 and
                        // Pitch2 when the form is "分割", which is the only listed form that reaches
                        // this branch.
                        float pitch2 = Convert.ToSingle(dr["Pitch2"]);

                        if (direction == "たて筋")
                        {
                            if (side == "外")
                            {
                                this.m_Wall.Bar.BarVOuterTop.Bar = bar1;
                                this.m_Wall.Bar.BarVOuterTop.Pitch = pitch1;
                                this.m_Wall.Bar.BarVOuterBottom.Bar = bar1;
                                this.m_Wall.Bar.BarVOuterBottom.Pitch = pitch1;
                                this.m_Wall.Bar.BarVOuterMiddle.Bar = bar2;
                                this.m_Wall.Bar.BarVOuterMiddle.Pitch = pitch2;
                            }
                            else
                            {
                                this.m_Wall.Bar.BarVInnerTop.Bar = bar1;
                                this.m_Wall.Bar.BarVInnerTop.Pitch = pitch1;
                                this.m_Wall.Bar.BarVInnerBottom.Bar = bar1;
                                this.m_Wall.Bar.BarVInnerBottom.Pitch = pitch1;
                                this.m_Wall.Bar.BarVInnerMiddle.Bar = bar2;
                                this.m_Wall.Bar.BarVInnerMiddle.Pitch = pitch2;
                            }
                        }
                        else
                        {
                            if (side == "外")
                            {
                                this.m_Wall.Bar.BarHOuterStart.Bar = bar1;
                                this.m_Wall.Bar.BarHOuterStart.Pitch = pitch1;
                                this.m_Wall.Bar.BarHOuterEnd.Bar = bar1;
                                this.m_Wall.Bar.BarHOuterEnd.Pitch = pitch1;
                                this.m_Wall.Bar.BarHOuterMiddle.Bar = bar2;
                                this.m_Wall.Bar.BarHOuterMiddle.Pitch = pitch2;
                            }
                            else
                            {
                                this.m_Wall.Bar.BarHInnerStart.Bar = bar1;
                                this.m_Wall.Bar.BarHInnerStart.Pitch = pitch1;
                                this.m_Wall.Bar.BarHInnerEnd.Bar = bar1;
                                this.m_Wall.Bar.BarHInnerEnd.Pitch = pitch1;
                                this.m_Wall.Bar.BarHInnerMiddle.Bar = bar2;
                                this.m_Wall.Bar.BarHInnerMiddle.Pitch = pitch2;
                            }
                        }
                    }
                    #endregion
                }
                #endregion

                //親画面を再描画
                this.m_Dp.Refresh();
                // The parent panel is always refreshed, and the elevation form's panel only when
                // one was attached.
                if (this.m_FormElevation != null)
                    this.m_FormElevation.Dp.Refresh();

                // The new wall is appended only after all its fields and bars are set.
                if (isAdd) this.m_Rcd.SecWalls.Add(this.m_Wall);

                // Only when a section list form is attached; UpdateSectionList reads m_Id, which
                // both the add and overwrite paths have set above.
                if (this.m_FormSectionList != null)
                {
                    //断面リストに反映
                    UpdateSectionList();

                    //断面リストテーブルにフォーカスを戻す
                    this.m_FormSectionList.fg_RowColChange(this, System.EventArgs.Empty);
                }

                // Reset only at the end of a successful save, so any earlier return or exception
                // leaves the pending state and the enabled button as they were.
                this.m_Changed = false;
                // Raises the model's flag for wall changes after each successful save.
                this.m_Rcd.WallChanged = true;
                this.btnUpdate.Enabled = false;
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message,
                    System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }
        #endregion
        #endregion

        #region FlexGrid
        #region fg_MouseMove
        /// <summary>
        /// MouseCol follows the bound column order: 1 Direction, 2 Side, 3 and 5 bar sizes, 4 and 6
        /// pitches. Column 0 and the hidden Order column get no hint.
        /// </summary>
        private void fg_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            switch (this.fg.MouseCol)
            {
                #region 情報表示列
                case 1:
                    this.sl.Text = "部位を示します。";
                    break;
                case 2:
                    this.sl.Text = "内外を示します。";
                    break;
                case 3:
                case 5:
                    this.sl.Text = "鉄筋径を選択します。";
                    break;
                case 4:
                case 6:
                    this.sl.Text = "ﾋﾟｯﾁ(mm)を入力します。";
                    break;
                #endregion
                default:
                    this.sl.Text = string.Empty;
                    break;
            }
        }
        #endregion

        #region fg_MouseLeave
        /// <summary>
        /// グリッド外にマウスが出た時
        /// </summary>
        private void fg_MouseLeave(object sender, System.EventArgs e)
        {
            //説明分削除
            this.sl.Text = string.Empty;
        }
        #endregion

        #region fg_AfterEdit
        private void fg_AfterEdit(object sender, C1.Win.FlexGrid.RowColEventArgs e)
        {
            // Only marks the change. The previews are schematic and do not read grid values, so
            // nothing is redrawn.
            this.m_Changed = true;
            this.btnUpdate.Enabled = true;
        }
        #endregion
        #endregion
        #endregion

        #region ハンドラー追加
        /// <summary>
        /// ハンドラー追加
        /// </summary>
        private void AddHandler()
        {
            // TextBox以外
            #region マウス移動
            // マウスが乗った時
            this.txtCode.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // Hover hints for every input control and the button; each one's Name must appear in
            // the switch in Control_MouseEnter to get text.
            this.txtThickness.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.txtKo.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.txtKi.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.cboBarForm.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.cboBarType.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.cboBarLayout.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.cboStrength.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.cboFc.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.btnUpdate.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            // マウスが離れた時
            this.txtCode.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.txtThickness.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.txtKo.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.txtKi.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.cboBarForm.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.cboBarType.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.cboBarLayout.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.cboStrength.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.cboFc.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.btnUpdate.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            #endregion

            #region 選択変更時
            // The bar form, type and layout get their own handlers because they reset rows or
            // redraw previews. Fc and strength only mark the change.
            this.cboBarForm.SelectedIndexChanged += new System.EventHandler(this.cboBarForm_SelectedIndexChanged);
            this.cboBarType.SelectedIndexChanged += new System.EventHandler(this.cboBarType_SelectedIndexChanged);
            this.cboBarLayout.SelectedIndexChanged += new System.EventHandler(this.cboBarLayout_SelectedIndexChanged);
            this.cboFc.SelectedIndexChanged += new System.EventHandler(this.CommonData_Changed);
            this.cboStrength.SelectedIndexChanged += new System.EventHandler(this.CommonData_Changed);
            #endregion

            #region 値変更
            // TextChanged fires on each keystroke, so typing any character enables btnUpdate.
            this.txtCode.TextChanged += new System.EventHandler(this.CommonData_Changed);
            this.txtThickness.TextChanged += new System.EventHandler(this.CommonData_Changed);
            this.txtKo.TextChanged += new System.EventHandler(this.CommonData_Changed);
            this.txtKi.TextChanged += new System.EventHandler(this.CommonData_Changed);
            #endregion

            #region クリック
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            #endregion

            #region FlexGrid
            // The grid has its own hint and edit handlers, because its hint depends on the column
            // under the mouse and not on the control.
            this.fg.MouseMove += new System.Windows.Forms.MouseEventHandler(this.fg_MouseMove);
            this.fg.MouseLeave += new System.EventHandler(this.fg_MouseLeave);
            this.fg.AfterEdit += new C1.Win.FlexGrid.RowColEventHandler(this.fg_AfterEdit);
            #endregion
        }
        #endregion

        #region 各テーブルをセット・入出力
        #region CreateTable
        /// <summary>
        /// テーブルを作成する
        /// </summary>
        private void CreateTable()
        {
            #region Local
            // 行
            DataColumn cmnColumn = null;
            #endregion

            try
            {
                #region Initialize
                this.m_Table = new DataTable();
                #endregion

                #region 共通の項目 - TableColumn
                // The order in which columns are added sets grid column order 1 to 7, which
                // fg_MouseMove, ShowTable and Check all address by index.
                cmnColumn = new DataColumn("Direction", typeof(string));
                this.m_Table.Columns.Add(cmnColumn);
                cmnColumn = new DataColumn("Side", typeof(string));
                this.m_Table.Columns.Add(cmnColumn);
                cmnColumn = new DataColumn("Bar1", typeof(string));
                this.m_Table.Columns.Add(cmnColumn);
                // The pitch columns are typed float, so their cells hold numbers or DBNull, never
                // raw text.
                cmnColumn = new DataColumn("Pitch1", typeof(float));
                this.m_Table.Columns.Add(cmnColumn);
                cmnColumn = new DataColumn("Bar2", typeof(string));
                this.m_Table.Columns.Add(cmnColumn);
                cmnColumn = new DataColumn("Pitch2", typeof(float));
                this.m_Table.Columns.Add(cmnColumn);
                // Order is a string, and ShowTable sorts on it. For the single-digit values "1" to
                // "4" that AddEmptyData writes, text order and numeric order agree.
                cmnColumn = new DataColumn("Order", typeof(string));
                this.m_Table.Columns.Add(cmnColumn);
                #endregion
            }
            catch (System.Exception ex)
            {
                // Adds the form and method name to the message before passing it to the caller's
                // handler.
                throw new System.ApplicationException(ex.Message + "(" + this.Name + ".CreateTable)");
            }
            finally
            {
                if (cmnColumn != null) cmnColumn.Dispose();
            }
        }
        #endregion

        #region SetComboList
        private void SetComboList()
        {
            this.cboFc.Items.Clear();
            // Items are cleared first, so calling this again does not duplicate the Fc list.
            this.cboFc.Items.AddRange(Rcd.FcList);
        }
        #endregion

        #region AddEmptyData - 項目を全て足して0にしたもの
        /// <summary>
        /// 部材の項目を全て追加して全項目を０にしたものをセットする
        /// </summary>
        private void AddEmptyData()
        {
            try
            {
                this.m_Table.Clear();       //テーブルをクリアしてからでないと不整合を起こす

                // After the clear, "ﾓﾁｱﾐ" gets two rows with no Side, and "ﾓﾁｱﾐ内外" and "分割" both
                // get the same four direction and face rows. Bar and pitch cells are left DBNull,
                // so Check flags them until the user fills them in.
                if (this.cboBarForm.Text == "ﾓﾁｱﾐ")
                {
                    #region モチアミ
                    DataRow dr = this.m_Table.NewRow();
                    dr["Direction"] = "たて筋";
                    dr["Order"] = "1";
                    this.m_Table.Rows.Add(dr);

                    dr = this.m_Table.NewRow();
                    dr["Direction"] = "よこ筋";
                    dr["Order"] = "2";
                    this.m_Table.Rows.Add(dr);
                    #endregion
                }
                else
                {
                    #region 分割
                    // Order fixes the grid order: "たて筋" outer, "たて筋" inner, "よこ筋" outer, "よこ筋"
                    // inner. Pairs of equal Direction values stay next to each other, so the grid
                    // can merge them.
                    DataRow dr = this.m_Table.NewRow();
                    dr["Direction"] = "たて筋";
                    dr["Side"] = "外";
                    dr["Order"] = "1";
                    this.m_Table.Rows.Add(dr);

                    dr = this.m_Table.NewRow();
                    dr["Direction"] = "たて筋";
                    dr["Side"] = "内";
                    dr["Order"] = "2";
                    this.m_Table.Rows.Add(dr);

                    dr = this.m_Table.NewRow();
                    dr["Direction"] = "よこ筋";
                    dr["Side"] = "外";
                    dr["Order"] = "3";
                    this.m_Table.Rows.Add(dr);

                    dr = this.m_Table.NewRow();
                    dr["Direction"] = "よこ筋";
                    dr["Side"] = "内";
                    dr["Order"] = "4";
                    this.m_Table.Rows.Add(dr);
                    #endregion
                }
            }
            catch (System.Exception ex)
            {
                throw new System.ApplicationException(ex.Message + "(" + this.Name + ".AddEmptyData)");
            }
        }
        #endregion

        #region LoadSection - コードから断面情報を読み込む
        /// <summary>
        /// コードから断面情報を読み込む
        /// </summary>
        private void LoadSection(string code)
        {
            try
            {
                //断面リストの符号のを確認
                if (m_Id > 0)
                    this.m_Wall = this.m_Rcd.SecWalls.Find(w => w.Id == this.m_Id);
                else
                    this.m_Wall = this.m_Rcd.SecWalls.Find(w => w.Name == code);

                // When no section matches, the controls and the table are left exactly as they
                // were, and m_Wall stays null.
                if (this.m_Wall != null)
                {
                    this.txtCode.Text = this.m_Wall.Name;
                    this.txtThickness.Text = this.m_Wall.t.ToString();
                    this.txtKo.Text = this.m_Wall.Ko.ToString();
                    this.txtKi.Text = this.m_Wall.Ki.ToString();
                    // With handlers attached, setting cboBarForm and cboBarType here fires their
                    // change handlers, which rebuild empty rows. The AddEmptyData call below then
                    // rebuilds them once more for the loaded form before filling.
                    this.cboBarForm.Text = this.m_Wall.BarForm;
                    this.cboBarType.Text = this.m_Wall.BarType;
                    this.cboBarLayout.Text = this.m_Wall.BarLayout;
                    this.cboStrength.Text = this.m_Wall.BarStrength;
                    this.cboFc.Text = this.m_Wall.Fc;

                    // Must run after cboBarForm is set, because AddEmptyData reads that combo to
                    // decide between two and four rows.
                    AddEmptyData();     //データ追加

                    //配筋形式ごと
                    if (this.m_Wall.BarForm == "ﾓﾁｱﾐ")
                    {
                        #region ﾓﾁｱﾐ
                        //たて筋
                        DataRow[] rows = this.m_Table.Select("Direction = 'たて筋'");
                        // Select uses DataTable filter syntax. Only rows[0] is filled, which is
                        // enough because AddEmptyData creates each direction and side at most
                        // once.
                        if (rows.Length != 0)
                        {
                            rows[0]["Bar1"] = this.m_Wall.Bar.BarV.Bar;
                            rows[0]["Pitch1"] = this.m_Wall.Bar.BarV.Pitch;
                        }
                        //よこ筋
                        rows = this.m_Table.Select("Direction = 'よこ筋'");
                        if (rows.Length != 0)
                        {
                            rows[0]["Bar1"] = this.m_Wall.Bar.BarH.Bar;
                            rows[0]["Pitch1"] = this.m_Wall.Bar.BarH.Pitch;
                        }
                        #endregion
                    }
                    else if (this.m_Wall.BarForm == "ﾓﾁｱﾐ内外")
                    {
                        #region ﾓﾁｱﾐ内外
                        //たて筋
                        DataRow[] rows = this.m_Table.Select("Direction = 'たて筋' AND Side = '外'");
                        if (rows.Length != 0)
                        {
                            rows[0]["Bar1"] = this.m_Wall.Bar.BarVOuter.Bar;
                            rows[0]["Pitch1"] = this.m_Wall.Bar.BarVOuter.Pitch;
                        }
                        rows = this.m_Table.Select("Direction = 'たて筋' AND Side = '内'");
                        if (rows.Length != 0)
                        {
                            rows[0]["Bar1"] = this.m_Wall.Bar.BarVInner.Bar;
                            rows[0]["Pitch1"] = this.m_Wall.Bar.BarVInner.Pitch;
                        }
                        //よこ筋
                        rows = this.m_Table.Select("Direction = 'よこ筋' AND Side = '外'");
                        if (rows.Length != 0)
                        {
                            rows[0]["Bar1"] = this.m_Wall.Bar.BarHOuter.Bar;
                            rows[0]["Pitch1"] = this.m_Wall.Bar.BarHOuter.Pitch;
                        }
                        rows = this.m_Table.Select("Direction = 'よこ筋' AND Side = '内'");
                        if (rows.Length != 0)
                        {
                            rows[0]["Bar1"] = this.m_Wall.Bar.BarHInner.Bar;
                            rows[0]["Pitch1"] = this.m_Wall.Bar.BarHInner.Pitch;
                        }
                        #endregion
                    }
                    else
                    {

                        #region 分割
                        //たて筋
                        DataRow[] rows = this.m_Table.Select("Direction = 'たて筋' AND Side = '外'");
                        // For "分割" the end columns are read from the Bottom zone for "たて筋" and
                        // from the Start zone for "よこ筋". The update button writes Top equal to
                        // Bottom and End equal to Start, so nothing is lost.
                        if (rows.Length != 0)
                        {
                            rows[0]["Bar1"] = this.m_Wall.Bar.BarVOuterBottom.Bar;
                            rows[0]["Pitch1"] = this.m_Wall.Bar.BarVOuterBottom.Pitch;
                            rows[0]["Bar2"] = this.m_Wall.Bar.BarVOuterMiddle.Bar;
                            rows[0]["Pitch2"] = this.m_Wall.Bar.BarVOuterMiddle.Pitch;
                        }
                        rows = this.m_Table.Select("Direction = 'たて筋' AND Side = '内'");
                        if (rows.Length != 0)
                        {
                            rows[0]["Bar1"] = this.m_Wall.Bar.BarVInnerBottom.Bar;
                            rows[0]["Pitch1"] = this.m_Wall.Bar.BarVInnerBottom.Pitch;
                            rows[0]["Bar2"] = this.m_Wall.Bar.BarVInnerMiddle.Bar;
                            rows[0]["Pitch2"] = this.m_Wall.Bar.BarVInnerMiddle.Pitch;
                        }
                        //よこ筋
                        rows = this.m_Table.Select("Direction = 'よこ筋' AND Side = '外'");
                        if (rows.Length != 0)
                        {
                            rows[0]["Bar1"] = this.m_Wall.Bar.BarHOuterStart.Bar;
                            rows[0]["Pitch1"] = this.m_Wall.Bar.BarHOuterStart.Pitch;
                            rows[0]["Bar2"] = this.m_Wall.Bar.BarHOuterMiddle.Bar;
                            rows[0]["Pitch2"] = this.m_Wall.Bar.BarHOuterMiddle.Pitch;
                        }
                        rows = this.m_Table.Select("Direction = 'よこ筋' AND Side = '内'");
                        if (rows.Length != 0)
                        {
                            rows[0]["Bar1"] = this.m_Wall.Bar.BarHInnerStart.Bar;
                            rows[0]["Pitch1"] = this.m_Wall.Bar.BarHInnerStart.Pitch;
                            rows[0]["Bar2"] = this.m_Wall.Bar.BarHInnerMiddle.Bar;
                            rows[0]["Pitch2"] = this.m_Wall.Bar.BarHInnerMiddle.Pitch;
                        }
                        #endregion
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Adds the method name so the message shows where loading failed.
                throw new System.ApplicationException(ex.Message + "(" + this.Name + ".LoadSection)");
            }
        }
        #endregion

        #region UpdateSectionList - 断面リストを更新する
        private void UpdateSectionList()
        {
            try
            {
                //リストテーブルに書き込む
                string filter = "Id = " + this.m_Id.ToString();
                // Filter on the saved Id, for example "Id = 8", over current rows only, so rows
                // already deleted are ignored.
                DataRow[] rows = this.m_FormSectionList.Table.Select(filter, string.Empty, DataViewRowState.CurrentRows);
                // No list row with this Id yet means the section is new to the list, so every
                // field is written, with an empty Order.
                if (rows.Length == 0)
                {
                    #region 新規追加
                    DataRow row = this.m_FormSectionList.Table.NewRow();
                    row["Id"] = this.m_Id;
                    row["Name"] = this.txtCode.Text;
                    row["T"] = Convert.ToSingle(this.txtThickness.Text);
                    row["BarForm"] = this.cboBarForm.Text;
                    row["BarType"] = this.cboBarType.Text;
                    row["BarLayout"] = this.cboBarLayout.Text;
                    row["Fc"] = this.cboFc.Text;
                    row["Strength"] = this.cboStrength.Text;
                    row["Ko"] = Convert.ToSingle(this.txtKo.Text);
                    row["Ki"] = Convert.ToSingle(this.txtKi.Text);
                    row["Order"] = "";
                    this.m_FormSectionList.Table.Rows.Add(row);
                    #endregion
                }
                else
                {
                    #region 上書き編集
                    // An existing list row has only these fields overwritten. Its Id and Name are
                    // not touched on this path.
                    rows[0]["T"] = Convert.ToSingle(this.txtThickness.Text);
                    rows[0]["BarForm"] = this.cboBarForm.Text;
                    rows[0]["BarType"] = this.cboBarType.Text;
                    rows[0]["BarLayout"] = this.cboBarLayout.Text;
                    rows[0]["Fc"] = this.cboFc.Text;
                    rows[0]["Strength"] = this.cboStrength.Text;
                    rows[0]["Ko"] = Convert.ToSingle(this.txtKo.Text);
                    rows[0]["Ki"] = Convert.ToSingle(this.txtKi.Text);
                    #endregion
                }

                //明細リストを更新
                rows = this.m_FormSectionList.ChildTable.Select(filter, string.Empty, DataViewRowState.CurrentRows);
                // Select returned a separate array, so removing rows from the table while walking
                // it does not skip any entry.
                for(int i = 0; i < rows.Length; i++)
                {
                    this.m_FormSectionList.ChildTable.Rows.Remove(rows[i]);
                }

                // The child rows for this Id are rebuilt from scratch with the layout of the
                // current bar form.
                if (this.cboBarForm.Text == "ﾓﾁｱﾐ")
                {
                    #region ﾓﾁｱﾐ
                    string[] directions = { "たて筋", "よこ筋" };
                    int order = 0;
                    for (int i = 0; i < directions.Length; i++)
                    {
                        order++;
                        string direction = directions[i];
                        // GetTableData returns "bar,pitch", for example "D13,200", which splits
                        // into two parts. An empty result splits into one part and is skipped by
                        // the length check.
                        string[] data = GetTableData(direction,"").Split(',');
                        if (data.Length == 2)
                        {
                            DataRow row = this.m_FormSectionList.ChildTable.NewRow();
                            row["Id"] = this.m_Id;
                            row["Direction"] = direction;
                            row["Bar1"] = data[0];
                            row["Pitch1"] = data[1];
                            row["Order"] = order.ToString();
                            this.m_FormSectionList.ChildTable.Rows.Add(row);
                        }
                    }
                    #endregion
                }
                else if (this.cboBarForm.Text == "ﾓﾁｱﾐ内外")
                {
                    #region ﾓﾁｱﾐ内外
                    string[] directions = { "たて筋", "よこ筋" };
                    string[] sides = { "外", "内" };
                    int order = 0;
                    for (int i = 0; i < directions.Length; i++)
                    {
                        string direction = directions[i];
                        for (int j = 0; j < sides.Length; j++)
                        {
                            // order is raised before the data check, so numbering stays by
                            // position even when a row is skipped: outer "たて筋" 1, inner 2, outer
                            // "よこ筋" 3, inner 4.
                            order++;
                            string side = sides[j];
                            string[] data = GetTableData(direction, side).Split(',');
                            if (data.Length == 2)
                            {
                                DataRow row = this.m_FormSectionList.ChildTable.NewRow();
                                row["Id"] = this.m_Id;
                                row["Direction"] = direction;
                                row["Side"] = side;
                                row["Bar1"] = data[0];
                                row["Pitch1"] = data[1];
                                row["Order"] = order.ToString();
                                this.m_FormSectionList.ChildTable.Rows.Add(row);
                            }
                        }
                    }
                    #endregion
                }
                else
                {
                    #region 分割
                    string[] directions = { "たて筋", "よこ筋" };
                    string[] sides = { "外", "内" };
                    // A "ｼﾝｸﾞﾙ" bar type writes only the outer rows, numbered 1 for "たて筋" and 2
                    // for "よこ筋". The inner rows that m_Table still holds are not copied.
                    if (this.cboBarType.Text == "ｼﾝｸﾞﾙ") sides = new string[] { "外" };
                    int order = 0;
                    for (int i = 0; i < directions.Length; i++)
                    {
                        string direction = directions[i];
                        for (int j = 0; j < sides.Length; j++)
                        {
                            order++;
                            string side = sides[j];
                            // "端部" returns the Bar1 and Pitch1 pair and "中央" the Bar2 and Pitch2
                            // pair of the same row, and both must be present for a child row to be
                            // written.
                            string[] data1 = GetTableData(direction, side, "端部").Split(',');
                            string[] data2 = GetTableData(direction, side, "中央").Split(',');
                            if (data1.Length == 2 && data2.Length == 2)
                            {
                                DataRow row = this.m_FormSectionList.ChildTable.NewRow();
                                row["Id"] = this.m_Id;
                                row["Direction"] = direction;
                                row["Side"] = side;
                                row["Bar1"] = data1[0];
                                row["Pitch1"] = data1[1];
                                row["Bar2"] = data2[0];
                                row["Pitch2"] = data2[1];
                                row["Order"] = order.ToString();
                                this.m_FormSectionList.ChildTable.Rows.Add(row);
                            }
                        }
                    }
                    #endregion
                }
            }
            catch (System.Exception ex)
            {
                // Unlike the other helpers, this one passes the message on without the method
                // name.
                throw new System.ApplicationException(ex.Message);
            }
        }
        #endregion

        #region GetTableData - 各行のデータを取得
        /// <summary>
        /// 各行のデータを取得
        /// </summary>
        private string GetTableData(string direction, string side,string pos="")
        {
            try
            {
                // Returns "bar,pitch" from the first matching row, or an empty string when no row
                // matches. The pitch goes through float.ToString, so a stored 200 becomes "200".
                if (this.cboBarForm.Text == "ﾓﾁｱﾐ")
                {
                    string filter = "Direction = '" + direction + "'";
                    DataRow[] rows = this.m_Table.Select(filter, string.Empty, DataViewRowState.CurrentRows);
                    if (rows.Length != 0)
                    {
                        string bar = rows[0]["Bar1"].ToString();
                        float pitch = Convert.ToSingle(rows[0]["Pitch1"]);

                        return bar + "," + pitch.ToString();
                    }

                }
                else if (this.cboBarForm.Text == "ﾓﾁｱﾐ内外")
                {
                    string filter = "Direction = '" + direction + "' AND Side = '" + side + "'";
                    DataRow[] rows = this.m_Table.Select(filter, string.Empty, DataViewRowState.CurrentRows);
                    if (rows.Length != 0)
                    {
                        string bar = rows[0]["Bar1"].ToString();
                        float pitch = Convert.ToSingle(rows[0]["Pitch1"]);

                        return bar + "," + pitch.ToString();
                    }
                }
                else
                {
                    string filter = "Direction = '" + direction + "' AND Side = '" + side + "'";
                    DataRow[] rows = this.m_Table.Select(filter, string.Empty, DataViewRowState.CurrentRows);
                    if (rows.Length != 0)
                    {
                        string bar = rows[0]["Bar1"].ToString();
                        float pitch = Convert.ToSingle(rows[0]["Pitch1"]);
                        // Any pos other than "中央", including the default empty string, returns the
                        // end-zone pair.
                        if (pos == "中央")
                        {
                            bar = rows[0]["Bar2"].ToString();
                            pitch = Convert.ToSingle(rows[0]["Pitch2"]);
                        }
                        return bar + "," + pitch.ToString();
                    }
                }
                // Reached when the matching branch finds no row, which callers read as one part
                // after the split.
                return string.Empty;
            }
            catch (System.Exception ex)
            {
                throw new System.ApplicationException(ex.Message);
            }
        }
        #endregion
        #endregion

        #region 描画処理
        #region  DrawElevation - 立面図を描画
        /// <summary>
        /// 立面図を描画
        /// </summary>
        private void DrawElevation()
        {
            // Draws a fixed sample mesh in drawing units. The entered pitches are not read, and
            // only the bar form changes the picture.
            try
            {
                //変数初期化
                this.dpElevation.ClearAll(false);

                //原点を移動
                this.dpElevation.LeftMargin = (this.dpElevation.Width / 2);
                // Margins of half the panel size move the drawing origin to the panel centre; the
                // 200 × 200 panel gets 100 each way.
                this.dpElevation.BottomMargin = (this.dpElevation.Height) / 2;

                // A 2000 × 2000 sample area drawn with a fixed 200 spacing in both directions.
                float pitchV = 200;
                float pitchH = 200;
                float r = 2000;
                float tall = 2000;

                string code = string.Empty;
                Color col = Color.Black;
                float width = 2.0f;
                // A DashStyle created with new is value 0, which is Solid.
                DashStyle dash = new DashStyle();
                string layer = string.Empty;

                // IndexOf matches both "ﾓﾁｱﾐ" and "ﾓﾁｱﾐ内外", so only "分割" reaches the split
                // drawing.
                if (this.cboBarForm.Text.IndexOf("ﾓﾁｱﾐ") != -1)
                {
                    #region 立面図に描画(ﾓﾁｱﾐ)
                    col = Color.Blue;
                    // x runs from -900 in steps of 200 while below 1000, so the lines sit at -900,
                    // -700, ..., 900, which is ten blue verticals. The loop below draws ten red
                    // horizontals the same way.
                    for (float x = -(tall / 2 - 100); x < r / 2; x += pitchV)
                    {
                        PointF pt1 = new PointF(x, -tall / 2);
                        PointF pt2 = new PointF(x, tall / 2);
                        LineObject line = new LineObject(pt1, pt2, code, col, width, dash, layer);
                        this.dpElevation.Lines.Add(line);
                    }
                    col = Color.Red;
                    for (float y = -(tall / 2 - 100); y < tall / 2; y += pitchH)
                    {
                        PointF pt1 = new PointF(-r / 2, y);
                        PointF pt2 = new PointF(r / 2, y);
                        LineObject line = new LineObject(pt1, pt2, code, col, width, dash, layer);
                        this.dpElevation.Lines.Add(line);
                    }
                    #endregion
                }
                else
                {
                    #region 立面図に描画(分割)
                    // gap is the lap length where end and middle bars overlap in the "分割" drawing.
                    float gap = 250;
                    for (float x = -(tall / 2 - 100); x < r / 2; x += pitchV)
                    {
                        col = Color.Blue;
                        PointF pt1 = new PointF(x, -tall / 2);
                        // Each vertical bar is drawn in three pieces: bottom from -1000 to -375,
                        // middle shifted 15 to the right from -625 to 625, and top from 375 to
                        // 1000. Each joint overlaps by 250, equal to gap.
                        PointF pt2 = new PointF(x, -tall / 4 + gap / 2);
                        LineObject line = new LineObject(pt1, pt2, code, col, width, dash, layer);
                        this.dpElevation.Lines.Add(line);
                        col = Color.DeepSkyBlue;
                        pt1 = new PointF(x + 15, -tall / 4 - gap / 2);
                        pt2 = new PointF(x + 15, tall / 4 + gap / 2);
                        line = new LineObject(pt1, pt2, code, col, width, dash, layer);
                        this.dpElevation.Lines.Add(line);
                        col = Color.Blue;
                        pt1 = new PointF(x, tall / 4 - gap / 2);
                        pt2 = new PointF(x, tall / 2);
                        line = new LineObject(pt1, pt2, code, col, width, dash, layer);
                        this.dpElevation.Lines.Add(line);
                    }
                    // Horizontal bars use the same three-piece pattern along x, with the middle
                    // piece in Plum shifted 15 upward.
                    for (float y = -(tall / 2 - 100); y < tall / 2; y += pitchH)
                    {
                        col = Color.Red;
                        PointF pt1 = new PointF(-r / 2, y);
                        PointF pt2 = new PointF(-r / 4 + gap / 2, y);
                        LineObject line = new LineObject(pt1, pt2, code, col, width, dash, layer);
                        this.dpElevation.Lines.Add(line);
                        col = Color.Plum;
                        pt1 = new PointF(-r / 4 - gap / 2, y + 15);
                        pt2 = new PointF(r / 4 + gap / 2, y + 15);
                        line = new LineObject(pt1, pt2, code, col, width, dash, layer);
                        this.dpElevation.Lines.Add(line);
                        col = Color.Red;
                        pt1 = new PointF(r / 4 - gap / 2, y);
                        pt2 = new PointF(r / 2, y);
                        line = new LineObject(pt1, pt2, code, col, width, dash, layer);
                        this.dpElevation.Lines.Add(line);
                    }
                    #endregion
                }
            }
            catch (System.Exception ex)
            {
                // Adds the method name to the rethrown message.
                throw new System.ApplicationException(ex.Message + "(" + this.Name + ".DrawElevation)");
            }
        }
        #endregion

        #region DrawSection - 断面を描画
        /// <summary>
        /// 断面を描画
        /// </summary>
        private void DrawSection()
        {
            // Draws a fixed sample section. Only the bar type and layout choose the picture; the
            // entered thickness and covers are not read.
            try
            {
                //変数初期化
                this.dpSection.ClearAll(false);

                //原点を移動
                this.dpSection.LeftMargin = (this.dpSection.Width / 2);
                this.dpSection.BottomMargin = (this.dpSection.Height) / 2;

                //壁厚描画
                float extdWidth = 550;      //下駄長さ
                float ht = 14;              //鉄筋径

                float maxPitch = 40;        //最大間隔
                float pitch = 125;          //  鉄筋ﾋﾟｯﾁ

                // 200 units of wall in the drawing, narrowed to 150 for "ｼﾝｸﾞﾙ", so the faces sit
                // at ±100 or ±75.
                float shape_width = 200;      //壁厚

                if (this.cboBarType.Text == "ｼﾝｸﾞﾙ")
                {
                    shape_width = 150;
                }

                PointF pt1 = new PointF(-shape_width / 2, -extdWidth / 2);
                PointF pt2 = new PointF(-shape_width / 2, extdWidth / 2);
                string code = string.Empty;
                Color col = Color.DarkGray;
                float width = 2.0f;
                DashStyle dash = new DashStyle();
                string layer = string.Empty;
                LineObject line = new LineObject(pt1, pt2, code, col, width, dash, layer);
                this.dpSection.Lines.Add(line);

                pt1 = new PointF(shape_width / 2, -extdWidth / 2);
                pt2 = new PointF(shape_width / 2, extdWidth / 2);
                line = new LineObject(pt1, pt2, code, col, width, dash, layer);
                this.dpSection.Lines.Add(line);

                if (this.cboBarType.Text == "ｼﾝｸﾞﾙ")
                {
                    if (this.cboBarLayout.Text == "ﾀﾃ筋が外")
                    {
                        #region ｼﾝｸﾞﾙ・ﾀﾃ筋外
                        // Vertical bars are shown as a blue band between x = -14 and 0, one bar
                        // diameter wide, with horizontal bars as red dots just inside it at x = 7.
                        col = Color.Blue;
                        width = 1.0f;
                        pt1 = new PointF(-ht, -extdWidth / 2);
                        pt2 = new PointF(-ht, extdWidth / 2);
                        line = new LineObject(pt1, pt2, code, col, width, dash, layer);
                        this.dpSection.Lines.Add(line);

                        pt1 = new PointF(0, -extdWidth / 2);
                        pt2 = new PointF(0, extdWidth / 2);
                        line = new LineObject(pt1, pt2, code, col, width, dash, layer);
                        this.dpSection.Lines.Add(line);

                        col = Color.Red;
                        PointShapeEnum markStyleP = new PointShapeEnum();
                        SizeF markSizeP = new SizeF(ht, ht);
                        // Dots start at -187.5 and step 125 while below 275, so four are drawn:
                        // -187.5, -62.5, 62.5 and 187.5.
                        float st = -1.5f * pitch;
                        for (float y = st; y < extdWidth / 2; y += pitch)
                        {
                            pt1 = new PointF(ht / 2, y);
                            PointObject point = new PointObject(pt1, code, markStyleP, markSizeP, col, width, dash, layer);
                            this.dpSection.Points.Add(point);
                        }
                        string str = "外";
                        Font font = new Font("ＭＳ ゴシック", 9);
                        col = Color.Black;
                        // The "外" label goes 100 left of the left face (-175 here) and "内" 50
                        // right of the right face (125).
                        PointF pt = new PointF(-shape_width / 2 - 100, 0);
                        StringObject strObj = new StringObject(str, pt, 0, font, col, layer);
                        this.dpSection.Strings.Add(strObj);

                        str = "内";
                        pt = new PointF(shape_width / 2 + 50, 0);
                        strObj = new StringObject(str, pt, 0, font, col, layer);
                        this.dpSection.Strings.Add(strObj);
                        #endregion
                    }
                    else
                    {
                        #region ｼﾝｸﾞﾙ・ﾖｺ筋外
                        // The sides are swapped: the band runs from 0 to 14 and the dots sit at
                        // -7, on the "外" side.
                        col = Color.Blue;
                        width = 1.0f;
                        pt1 = new PointF(0, -extdWidth / 2);
                        pt2 = new PointF(0, extdWidth / 2);
                        line = new LineObject(pt1, pt2, code, col, width, dash, layer);
                        this.dpSection.Lines.Add(line);

                        pt1 = new PointF(ht, -extdWidth / 2);
                        pt2 = new PointF(ht, extdWidth / 2);
                        line = new LineObject(pt1, pt2, code, col, width, dash, layer);
                        this.dpSection.Lines.Add(line);

                        col = Color.Red;
                        PointShapeEnum markStyleP = new PointShapeEnum();
                        SizeF markSizeP = new SizeF(ht, ht);
                        float st = -1.5f * pitch;
                        for (float y = st; y < extdWidth / 2; y += pitch)
                        {
                            pt1 = new PointF(-ht / 2, y);
                            PointObject point = new PointObject(pt1, code, markStyleP, markSizeP, col, width, dash, layer);
                            this.dpSection.Points.Add(point);
                        }

                        string str = "外";
                        Font font = new Font("ＭＳ ゴシック", 9);
                        col = Color.Black;
                        PointF pt = new PointF(-shape_width / 2 - 100, 0);
                        StringObject strObj = new StringObject(str, pt, 0, font, col, layer);
                        this.dpSection.Strings.Add(strObj);

                        str = "内";
                        pt = new PointF(shape_width / 2 + 50, 0);
                        strObj = new StringObject(str, pt, 0, font, col, layer);
                        this.dpSection.Strings.Add(strObj);
                        #endregion
                    }
                }
                else
                {
                    // Double and "ﾁﾄﾞﾘ" share this drawing: two bands, one near each face, each
                    // set 40 in from the face.
                    if (this.cboBarLayout.Text == "ﾀﾃ筋が外")
                    {

                        #region ﾀﾞﾌﾞﾙ/ﾁﾄﾞﾘ・ﾀﾃ筋外
                        col = Color.Blue;
                        width = 1.0f;
                        // With the 200 width, the outer-layer bands run from -60 to -46 and from
                        // 46 to 60, and the dots go inside them at ±39.
                        pt1 = new PointF(-shape_width / 2 + maxPitch, -extdWidth / 2);
                        pt2 = new PointF(-shape_width / 2 + maxPitch, extdWidth / 2);
                        line = new LineObject(pt1, pt2, code, col, width, dash, layer);
                        this.dpSection.Lines.Add(line);

                        pt1 = new PointF(-shape_width / 2 + maxPitch + ht, -extdWidth / 2);
                        pt2 = new PointF(-shape_width / 2 + maxPitch + ht, extdWidth / 2);
                        line = new LineObject(pt1, pt2, code, col, width, dash, layer);
                        this.dpSection.Lines.Add(line);

                        pt1 = new PointF(shape_width / 2 - maxPitch, -extdWidth / 2);
                        pt2 = new PointF(shape_width / 2 - maxPitch, extdWidth / 2);
                        line = new LineObject(pt1, pt2, code, col, width, dash, layer);
                        this.dpSection.Lines.Add(line);

                        pt1 = new PointF(shape_width / 2 - maxPitch - ht, -extdWidth / 2);
                        pt2 = new PointF(shape_width / 2 - maxPitch - ht, extdWidth / 2);
                        line = new LineObject(pt1, pt2, code, col, width, dash, layer);
                        this.dpSection.Lines.Add(line);

                        col = Color.Red;
                        PointShapeEnum markStyleP = new PointShapeEnum();
                        SizeF markSizeP = new SizeF(ht, ht);
                        // Rows start at -250 and step 125 while below 275, so five dots per face:
                        // -250, -125, 0, 125 and 250.
                        float st = -2 * pitch;
                        for (float y = st; y < extdWidth / 2; y += pitch)
                        {
                            pt1 = new PointF(-shape_width / 2 + maxPitch + ht + ht / 2, y);
                            PointObject point = new PointObject(pt1, code, markStyleP, markSizeP, col, width, dash, layer);
                            this.dpSection.Points.Add(point);

                            if (this.cboBarType.Text != "ﾁﾄﾞﾘ")
                            {
                                pt1 = new PointF(shape_width / 2 - maxPitch - ht - ht / 2, y);
                            }
                            else
                            {
                                // "ﾁﾄﾞﾘ" moves the second face down half a pitch (62.5). The first
                                // shifted dot at -312.5 lies outside the wall and is dropped by
                                // the range check below, leaving four.
                                pt1 = new PointF(shape_width / 2 - maxPitch - ht - ht / 2, y - pitch / 2);
                            }
                            // Keeps each dot strictly inside the 550 length, since only the
                            // shifted points can fall outside.
                            if (-extdWidth / 2 < pt1.Y && pt1.Y < extdWidth / 2)
                            {
                                point = new PointObject(pt1, code, markStyleP, markSizeP, col, width, dash, layer);
                                this.dpSection.Points.Add(point);
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        #region ﾀﾞﾌﾞﾙ/ﾁﾄﾞﾘ・ﾖｺ筋外
                        // The bands move inward, to -46 to -32 and 32 to 46, and the dots move
                        // outward to ±53, so horizontal bars sit nearer the faces.
                        col = Color.Blue;
                        width = 1.0f;
                        pt1 = new PointF(-shape_width / 2 + maxPitch + ht, -extdWidth / 2);
                        pt2 = new PointF(-shape_width / 2 + maxPitch + ht, extdWidth / 2);
                        line = new LineObject(pt1, pt2, code, col, width, dash, layer);
                        this.dpSection.Lines.Add(line);

                        pt1 = new PointF(-shape_width / 2 + maxPitch + ht + ht, -extdWidth / 2);
                        pt2 = new PointF(-shape_width / 2 + maxPitch + ht + ht, extdWidth / 2);
                        line = new LineObject(pt1, pt2, code, col, width, dash, layer);
                        this.dpSection.Lines.Add(line);

                        pt1 = new PointF(shape_width / 2 - maxPitch - ht, -extdWidth / 2);
                        pt2 = new PointF(shape_width / 2 - maxPitch - ht, extdWidth / 2);
                        line = new LineObject(pt1, pt2, code, col, width, dash, layer);
                        this.dpSection.Lines.Add(line);

                        pt1 = new PointF(shape_width / 2 - maxPitch - ht - ht, -extdWidth / 2);
                        pt2 = new PointF(shape_width / 2 - maxPitch - ht - ht, extdWidth / 2);
                        line = new LineObject(pt1, pt2, code, col, width, dash, layer);
                        this.dpSection.Lines.Add(line);

                        col = Color.Red;
                        PointShapeEnum markStyleP = new PointShapeEnum();
                        SizeF markSizeP = new SizeF(ht, ht);
                        float st = -2 * pitch;
                        for (float y = st; y < extdWidth / 2; y += pitch)
                        {
                            pt1 = new PointF(-shape_width / 2 + maxPitch + ht / 2, y);
                            PointObject point = new PointObject(pt1, code, markStyleP, markSizeP, col, width, dash, layer);
                            this.dpSection.Points.Add(point);

                            if (this.cboBarType.Text != "ﾁﾄﾞﾘ")
                            {
                                pt1 = new PointF(shape_width / 2 - maxPitch - ht / 2, y);
                            }
                            else
                            {
                                pt1 = new PointF(shape_width / 2 - maxPitch - ht / 2, y - pitch / 2);
                            }
                            if (-extdWidth / 2 < pt1.Y && pt1.Y < extdWidth / 2)
                            {
                                point = new PointObject(pt1, code, markStyleP, markSizeP, col, width, dash, layer);
                                this.dpSection.Points.Add(point);
                            }
                        }
                        #endregion
                    }
                    // Face labels for double and "ﾁﾄﾞﾘ": "外" at -200 and "内" at 150 relative to
                    // the centre.
                    string str = "外";
                    Font font = new Font("ＭＳ ゴシック", 9);
                    col = Color.Black;
                    PointF pt = new PointF(-shape_width / 2 - 100, 0);
                    StringObject strObj = new StringObject(str, pt, 0, font, col, layer);
                    this.dpSection.Strings.Add(strObj);

                    str = "内";
                    pt = new PointF(shape_width / 2 + 50, 0);
                    strObj = new StringObject(str, pt, 0, font, col, layer);
                    this.dpSection.Strings.Add(strObj);
                }
            }
            catch (System.Exception ex)
            {
                throw new System.ApplicationException(ex.Message + "(" + this.Name + ".DrawSection)");
            }
        }
        #endregion
        #endregion

        #region ShowTable - 部材を横断的に表示する
        /// <summary>
        /// 部材を横断的に表示します
        /// </summary>
        private void ShowTable()
        {
            try
            {
                // Redraw stays off while the grid is reconfigured and is turned back on in
                // finally, even when a step fails.
                this.fg.Redraw = false;

                //ソートを入れる
                string filter = string.Empty;
                string sort = "Order";
                // A new view sorted by Order over current rows. The grid follows later row changes
                // in m_Table through it.
                DataView view = new DataView(this.m_Table, filter, sort, DataViewRowState.CurrentRows);
                this.fg.DataSource = view;

                //Flexグリッドのスタイルを指定する
                this.fg.ShowCursor = false;					//セルポインタを表示しない
                this.fg.ShowErrors = true;					//エラー表示をする
                this.fg.HighLight = HighLightEnum.WithFocus;	    //フォーカス時に選択した行をハイライトする
                // Users cannot add or delete rows, so the row set always comes from AddEmptyData
                // or LoadSection.
                this.fg.AllowAddNew = false;                //新規行を許可しない
                this.fg.AllowEditing = true;                //編集可能
                this.fg.AllowDelete = false;                //行削除を許可しない
                this.fg.AllowSorting = C1.Win.FlexGrid.AllowSortingEnum.None;	//ソート不可
                // RestrictCols merges only in rows and columns with AllowMerging set, which are
                // header row 0 and columns 1 and 2 below.
                this.fg.AllowMerging = AllowMergingEnum.RestrictCols;

                //固定行／固定列数を指定
                this.fg.Rows.Fixed = 2;       //行
                // Two fixed header rows and two frozen columns keep Direction and Side in view.
                this.fg.Cols.Frozen = 2;        //列

                //行と列のﾏｰｼﾞをON設定
                this.fg.Rows[0].AllowMerging = true;
                // Adjacent equal cells merge: the "端部" captions over columns 3 and 4 in row 0, and
                // the two "たて筋" or two "よこ筋" cells in column 1.
                this.fg.Cols[1].AllowMerging = true;
                this.fg.Cols[2].AllowMerging = true;

                //データがセットされていないｾﾙは編集不可とする
                this.fg.Cols[1].AllowEditing = false;
                // Direction and Side come from AddEmptyData and are read-only, because the save
                // and Check logic key on their exact values.
                this.fg.Cols[2].AllowEditing = false;

                //ヘッダを追加
                this.fg[0, 1] = "部位";
                this.fg[0, 2] = "内外";
                // The first caption row names the zone: "全断面" for both "ﾓﾁｱﾐ" forms and "端部" for
                // "分割". Columns 5 and 6 are always captioned "中央".
                if (this.cboBarForm.Text.IndexOf("ﾓﾁｱﾐ") != -1)
                {
                    this.fg[0, 3] = "全断面";
                    this.fg[0, 4] = "全断面";
                }
                else
                {
                    this.fg[0, 3] = "端部";
                    this.fg[0, 4] = "端部";
                }
                this.fg[0, 5] = "中央";
                this.fg[0, 6] = "中央";
                this.fg[0, 7] = "表示順";

                this.fg[1, 1] = "部位";
                this.fg[1, 2] = "内外";
                this.fg[1, 3] = "鉄筋径";
                this.fg[1, 4] = "ﾋﾟｯﾁ";
                this.fg[1, 5] = "鉄筋径";
                this.fg[1, 6] = "ﾋﾟｯﾁ";
                this.fg[1, 7] = "表示順";

                for (int i = 1; i < this.fg.Cols.Count; i++)
                {
                    this.fg.Cols[i].TextAlignFixed = TextAlignEnum.CenterCenter;
                    this.fg.Cols[i].TextAlign = TextAlignEnum.CenterCenter;
                }

                // Pipe-separated dropdown lists for both bar columns. Check validates Bar1 and
                // Bar2 against these same lists through ComboListContains.
                this.fg.Cols[3].ComboList = "D10|D13|D16|D19|D22|D10D13|D13D16|D16D19|D19D22";
                this.fg.Cols[5].ComboList = "D10|D13|D16|D19|D22|D10D13|D13D16|D16D19|D19D22";

                //列のｻｲｽﾞ指定
                this.fg.Cols[0].Width = 0;
                // Column 0 has zero width, which hides the fixed column; the other widths fit the
                // 330-pixel grid.
                this.fg.Cols[1].Width = 55;
                this.fg.Cols[2].Width = 50;
                this.fg.Cols[3].Width = 50;
                this.fg.Cols[4].Width = 50;
                this.fg.Cols[5].Width = 50;
                this.fg.Cols[6].Width = 50;
                this.fg.Cols[7].Visible = false;  //表示順

                // 行高さ指定
                this.fg.Rows.DefaultSize = 19;

                // Both "ﾓﾁｱﾐ" forms have one bar and pitch per row, so the "中央" columns are
                // hidden.
                if (this.cboBarForm.Text.IndexOf("ﾓﾁｱﾐ") != -1)
                {
                    this.fg.Cols[5].Visible = false;
                    this.fg.Cols[6].Visible = false;
                }

                // Side is hidden when rows have no side ("ﾓﾁｱﾐ") or when the bar type is "ｼﾝｸﾞﾙ".
                if (this.cboBarForm.Text == "ﾓﾁｱﾐ" || this.cboBarType.Text == "ｼﾝｸﾞﾙ")
                {
                    this.fg.Cols[2].Visible = false;
                }
            }
            catch (System.Exception ex)
            {
                throw new System.ApplicationException(ex.Message + "(" + this.Name + ".ShowTable)");
            }
            finally
            {
                this.fg.Redraw = true;
            }
        }
        #endregion

        #region Check - 入力チェック
        /// <summary>
        /// 入力チェック
        /// </summary>
        private bool Check()
        {
            // Collects every problem instead of stopping at the first one, so each failing field
            // gets its own mark in one pass.
            bool ret = true;

            Rcd.ClearErrIcon(this.err, this);

            Rcd.ClearGridErr(this.m_Table);

            #region 共通部
            if (this.txtCode.Text == string.Empty)
            {
                ret = false;
                this.err.SetError(this.txtCode, "入力して下さい。");
            }
            // Thickness must be numeric and greater than 0. The covers below must be numeric and 0
            // or more, so a cover of "0" passes while a thickness of "0" fails.
            if (Information.IsNumeric(this.txtThickness.Text))
            {
                float t = Convert.ToSingle(this.txtThickness.Text);
                if (t <= 0)
                {
                    ret = false;
                    this.err.SetError(this.txtThickness, "0より大きい数値を入力して下さい。");
                }
            }
            else
            {
                ret = false;
                this.err.SetError(this.txtThickness, "0より大きい数値を入力して下さい。");
            }
            if (Information.IsNumeric(this.txtKo.Text))
            {
                float ko = Convert.ToSingle(this.txtKo.Text);
                if (ko < 0)
                {
                    ret = false;
                    this.err.SetError(this.txtKo, "0以上の数値を入力して下さい。");
                }
            }
            else
            {
                ret = false;
                this.err.SetError(this.txtKo, "0以上の数値を入力して下さい。");
            }
            if (Information.IsNumeric(this.txtKi.Text))
            {
                float ko = Convert.ToSingle(this.txtKi.Text);
                if (ko < 0)
                {
                    ret = false;
                    this.err.SetError(this.txtKi, "0以上の数値を入力して下さい。");
                }
            }
            else
            {
                ret = false;
                this.err.SetError(this.txtKi, "0以上の数値を入力して下さい。");
            }
            // SelectedIndex is -1 when nothing is picked in these drop-down lists, and each of the
            // four must have a selection.
            if (this.cboBarForm.SelectedIndex == -1)
            {
                ret = false;
                this.err.SetError(this.cboBarForm, "選択して下さい。");
            }
            if (this.cboBarType.SelectedIndex == -1)
            {
                ret = false;
                this.err.SetError(this.cboBarType, "選択して下さい。");
            }
            if (this.cboBarLayout.SelectedIndex == -1)
            {
                ret = false;
                this.err.SetError(this.cboBarLayout, "選択して下さい。");
            }
            if (this.cboStrength.SelectedIndex == -1)
            {
                ret = false;
                this.err.SetError(this.cboStrength, "選択して下さい。");
            }
            // Fc is optional. When entered it must be "FC" followed by a numeric part: "FC21"
            // passes, while "FC" (length 2) and "Fc21" fail.
            if (this.cboFc.Text != string.Empty)
            {
                if (this.cboFc.Text.Length > 2)
                {
                    if (this.cboFc.Text.Substring(0, 2) == "FC" && Information.IsNumeric(this.cboFc.Text.Substring(2)))
                    {
                    }
                    else
                    {
                        ret = false;
                        this.err.SetError(this.cboFc, "「FCxx」という形式で入力して下さい。");
                    }
                }
                else
                {
                    ret = false;
                    this.err.SetError(this.cboFc, "「FCxx」という形式で入力して下さい。");
                }
            }
            #endregion

            #region 鉄筋
            // Every row is checked, including rows whose columns are hidden. Errors set on a
            // DataRow show in the grid because ShowTable turns ShowErrors on.
            for (int i = 0; i < this.m_Table.Rows.Count; i++)
            {
                DataRow dr = this.m_Table.Rows[i];

                string direction = dr["Direction"].ToString();
                string side = dr["Side"].ToString();
                string bar1 = dr["Bar1"].ToString();
                string pitch1 = dr["Pitch1"].ToString();

                // Bar1 must be one of the entries in column 3's ComboList, so an empty or typed
                // value not on the list fails.
                if (!this.fg.ComboListContains(this.fg.Cols[3], bar1))
                {
                    ret = false;
                    dr.SetColumnError("Bar1", "ﾘｽﾄから選択して下さい。");
                }
                if (Information.IsNumeric(pitch1))
                {
                    float pt1 = Convert.ToSingle(pitch1);
                    if (pt1 <= 0)
                    {
                        ret = false;
                        dr.SetColumnError("Pitch1", "0より大きい数値を入力して下さい。");
                    }
                }
                else
                {
                    ret = false;
                    dr.SetColumnError("Pitch1", "0より大きい数値を入力して下さい。");
                }

                // Bar2 and Pitch2 are checked only for "分割", the only form that shows and saves
                // them.
                if (this.cboBarForm.Text == "分割")
                {
                    string bar2 = dr["Bar2"].ToString();
                    string pitch2 = dr["Pitch2"].ToString();

                    if (!this.fg.ComboListContains(this.fg.Cols[5], bar2))
                    {
                        ret = false;
                        dr.SetColumnError("Bar2", "ﾘｽﾄから選択して下さい。");
                    }
                    if (Information.IsNumeric(pitch2))
                    {
                        float pt2 = Convert.ToSingle(pitch2);
                        if (pt2 <= 0)
                        {
                            ret = false;
                            dr.SetColumnError("Pitch2", "0より大きい数値を入力して下さい。");
                        }
                    }
                    else
                    {
                        ret = false;
                        dr.SetColumnError("Pitch2", "0より大きい数値を入力して下さい。");
                    }
                }
            }
            #endregion
            return ret;
        }
        #endregion

        #region Visual Studio .NET で生成されたコード 
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the components container, which owns the ErrorProvider, before the base
            // form disposes its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで
        /// 変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSecWall));
            this.err = new System.Windows.Forms.ErrorProvider(this.components);
            this.sts = new System.Windows.Forms.StatusStrip();
            this.sl = new System.Windows.Forms.ToolStripStatusLabel();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.cboStrength = new System.Windows.Forms.ComboBox();
            this.lblStrength = new System.Windows.Forms.Label();
            this.cboFc = new System.Windows.Forms.ComboBox();
            this.lblFc = new System.Windows.Forms.Label();
            this.txtKo = new System.Windows.Forms.TextBox();
            this.lblCover = new System.Windows.Forms.Label();
            this.txtThickness = new System.Windows.Forms.TextBox();
            this.lblThickness = new System.Windows.Forms.Label();
            this.txtKi = new System.Windows.Forms.TextBox();
            this.cboBarForm = new System.Windows.Forms.ComboBox();
            this.lblBarArrangement = new System.Windows.Forms.Label();
            this.cboBarType = new System.Windows.Forms.ComboBox();
            this.cboBarLayout = new System.Windows.Forms.ComboBox();
            this.lblBarLayout = new System.Windows.Forms.Label();
            this.fg = new SYRALIO.FlexGridEx();
            this.dpElevation = new SYRALIO.DrawingPanel();
            this.dpSection = new SYRALIO.DrawingPanel();
            this.btnUpdate = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.err)).BeginInit();
            this.sts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dpElevation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dpSection)).BeginInit();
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
            this.sts.Location = new System.Drawing.Point(0, 404);
            this.sts.Name = "sts";
            this.sts.Size = new System.Drawing.Size(344, 22);
            this.sts.SizingGrip = false;
            this.sts.TabIndex = 18;
            this.sts.Text = "statusStrip1";
            // 
            // sl
            // 
            this.sl.Name = "sl";
            this.sl.Size = new System.Drawing.Size(0, 17);
            // 
            // txtCode
            // 
            this.txtCode.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtCode.Location = new System.Drawing.Point(40, 10);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(50, 19);
            this.txtCode.TabIndex = 0;
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(5, 10);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(35, 20);
            this.lblCode.TabIndex = 11;
            this.lblCode.Text = "符号:";
            this.lblCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboStrength
            // 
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
            this.cboStrength.TabIndex = 7;
            // 
            // lblStrength
            // 
            this.lblStrength.Location = new System.Drawing.Point(5, 60);
            this.lblStrength.Name = "lblStrength";
            this.lblStrength.Size = new System.Drawing.Size(35, 20);
            this.lblStrength.TabIndex = 16;
            this.lblStrength.Text = "鋼種:";
            this.lblStrength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboFc
            // 
            this.cboFc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFc.FormattingEnabled = true;
            this.cboFc.Location = new System.Drawing.Point(140, 60);
            this.cboFc.Name = "cboFc";
            this.cboFc.Size = new System.Drawing.Size(50, 20);
            this.cboFc.TabIndex = 8;
            // 
            // lblFc
            // 
            this.lblFc.Location = new System.Drawing.Point(105, 60);
            this.lblFc.Name = "lblFc";
            this.lblFc.Size = new System.Drawing.Size(35, 20);
            this.lblFc.TabIndex = 17;
            this.lblFc.Text = "FC:";
            this.lblFc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtKo
            // 
            this.txtKo.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtKo.Location = new System.Drawing.Point(250, 10);
            this.txtKo.Name = "txtKo";
            this.txtKo.Size = new System.Drawing.Size(40, 19);
            this.txtKo.TabIndex = 2;
            this.txtKo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblCover
            // 
            this.lblCover.Location = new System.Drawing.Point(175, 10);
            this.lblCover.Name = "lblCover";
            this.lblCover.Size = new System.Drawing.Size(75, 20);
            this.lblCover.TabIndex = 13;
            this.lblCover.Text = "ｶﾌﾞﾘ 外,内:";
            this.lblCover.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtThickness
            // 
            this.txtThickness.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtThickness.Location = new System.Drawing.Point(135, 10);
            this.txtThickness.Name = "txtThickness";
            this.txtThickness.Size = new System.Drawing.Size(40, 19);
            this.txtThickness.TabIndex = 1;
            this.txtThickness.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblThickness
            // 
            this.lblThickness.Location = new System.Drawing.Point(100, 10);
            this.lblThickness.Name = "lblThickness";
            this.lblThickness.Size = new System.Drawing.Size(35, 20);
            this.lblThickness.TabIndex = 12;
            this.lblThickness.Text = "壁厚:";
            this.lblThickness.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtKi
            // 
            this.txtKi.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtKi.Location = new System.Drawing.Point(295, 10);
            this.txtKi.Name = "txtKi";
            this.txtKi.Size = new System.Drawing.Size(40, 19);
            this.txtKi.TabIndex = 3;
            this.txtKi.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cboBarForm
            // 
            this.cboBarForm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBarForm.FormattingEnabled = true;
            this.cboBarForm.Items.AddRange(new object[] {
            "ﾓﾁｱﾐ",
            "ﾓﾁｱﾐ内外",
            "分割"});
            this.cboBarForm.Location = new System.Drawing.Point(40, 35);
            this.cboBarForm.Name = "cboBarForm";
            this.cboBarForm.Size = new System.Drawing.Size(85, 20);
            this.cboBarForm.TabIndex = 4;
            // 
            // lblBarArrangement
            // 
            this.lblBarArrangement.Location = new System.Drawing.Point(5, 35);
            this.lblBarArrangement.Name = "lblBarArrangement";
            this.lblBarArrangement.Size = new System.Drawing.Size(35, 20);
            this.lblBarArrangement.TabIndex = 14;
            this.lblBarArrangement.Text = "配筋:";
            this.lblBarArrangement.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboBarType
            // 
            this.cboBarType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBarType.FormattingEnabled = true;
            this.cboBarType.Items.AddRange(new object[] {
            "ｼﾝｸﾞﾙ",
            "ﾀﾞﾌﾞﾙ",
            "ﾁﾄﾞﾘ"});
            this.cboBarType.Location = new System.Drawing.Point(130, 35);
            this.cboBarType.Name = "cboBarType";
            this.cboBarType.Size = new System.Drawing.Size(60, 20);
            this.cboBarType.TabIndex = 5;
            // 
            // cboBarLayout
            // 
            this.cboBarLayout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBarLayout.FormattingEnabled = true;
            this.cboBarLayout.Items.AddRange(new object[] {
            "ﾀﾃ筋が外",
            "ﾖｺ筋が外"});
            this.cboBarLayout.Location = new System.Drawing.Point(235, 35);
            this.cboBarLayout.Name = "cboBarLayout";
            this.cboBarLayout.Size = new System.Drawing.Size(100, 20);
            this.cboBarLayout.TabIndex = 6;
            // 
            // lblBarLayout
            // 
            this.lblBarLayout.Location = new System.Drawing.Point(200, 35);
            this.lblBarLayout.Name = "lblBarLayout";
            this.lblBarLayout.Size = new System.Drawing.Size(35, 20);
            this.lblBarLayout.TabIndex = 15;
            this.lblBarLayout.Text = "縦横:";
            this.lblBarLayout.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // fg
            // 
            this.fg.ColumnInfo = "10,1,0,0,0,-1,Columns:";
            this.fg.Location = new System.Drawing.Point(5, 85);
            this.fg.Name = "fg";
            this.fg.Size = new System.Drawing.Size(330, 80);
            this.fg.StyleInfo = resources.GetString("fg.StyleInfo");
            this.fg.TabIndex = 9;
            // 
            // dpElevation
            // 
            this.dpElevation.AddGridLine = true;
            this.dpElevation.AllowMove = false;
            this.dpElevation.AllowObjectMove = false;
            this.dpElevation.AllowResize = false;
            this.dpElevation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dpElevation.AreaZoom = false;
            this.dpElevation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dpElevation.BottomMargin = 5;
            this.dpElevation.CheckApplicationName = false;
            this.dpElevation.DashDotDotPattern = null;
            this.dpElevation.DashDotPattern = null;
            this.dpElevation.DashPattern = null;
            this.dpElevation.DeformLine = 0F;
            this.dpElevation.DeformLineLayers = null;
            this.dpElevation.DeformPoint = 0F;
            this.dpElevation.DeformPointLayers = null;
            this.dpElevation.DotPattern = null;
            this.dpElevation.DrawingMode = SYRALIO.DrawingModeEnum.Manual;
            this.dpElevation.DrawingRatio = ((float)(0));
            this.dpElevation.DrawingScale = ((float)(0));
            this.dpElevation.GridLineColor = System.Drawing.Color.White;
            this.dpElevation.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.dpElevation.GridLineVisible = false;
            this.dpElevation.GridLineWidth = 1F;
            this.dpElevation.GridShadowColor = System.Drawing.Color.DarkGray;
            this.dpElevation.HighSpeedSnap = true;
            this.dpElevation.ImageData = null;
            this.dpElevation.ImageDensity = 1F;
            this.dpElevation.ImageOrigin = ((System.Drawing.PointF)(resources.GetObject("dpElevation.ImageOrigin")));
            this.dpElevation.ImageSize = new System.Drawing.Size(0, 0);
            this.dpElevation.ImageVisible = true;
            this.dpElevation.IsImageLast = false;
            this.dpElevation.IsMoving = false;
            this.dpElevation.IsResizing = false;
            this.dpElevation.IsSnapFree = false;
            this.dpElevation.LastDrawArcLayers = null;
            this.dpElevation.LastDrawBaseLineLayers = null;
            this.dpElevation.LastDrawCircleLayers = null;
            this.dpElevation.LastDrawDimensionLayers = null;
            this.dpElevation.LastDrawLineLayers = null;
            this.dpElevation.LastDrawPointLayers = null;
            this.dpElevation.LastDrawPolygonLayers = null;
            this.dpElevation.LastDrawPolylineLayers = null;
            this.dpElevation.LastDrawRectangleLayers = null;
            this.dpElevation.LastDrawStringLayers = null;
            this.dpElevation.LastDrawTableLayers = null;
            this.dpElevation.LeftMargin = 5;
            this.dpElevation.LicenseKey = "";
            this.dpElevation.Location = new System.Drawing.Point(5, 170);
            this.dpElevation.MarkerColor = System.Drawing.Color.Black;
            this.dpElevation.MarkerFill = true;
            this.dpElevation.MarkerRect = new System.Drawing.Rectangle[] {
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0)};
            this.dpElevation.MarkerShape = SYRALIO.PointShapeEnum.CIRCLE;
            this.dpElevation.MarkerSize = new System.Drawing.Size(10, 10);
            this.dpElevation.MarkerStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.dpElevation.MarkerWidth = 1F;
            this.dpElevation.MaxUndo = 100;
            this.dpElevation.MaxVertex = 100;
            this.dpElevation.MinusXGrid = 0;
            this.dpElevation.MinusYGrid = 0;
            this.dpElevation.Mode = SYRALIO.ModeEnum.Delete;
            this.dpElevation.Name = "dpElevation";
            this.dpElevation.Object = "";
            this.dpElevation.OfflineCode = "";
            this.dpElevation.OffsetX = 0F;
            this.dpElevation.OffsetY = 0F;
            this.dpElevation.Origin = new System.Drawing.Point(5, 195);
            this.dpElevation.Ratio = ((float)(0.19));
            this.dpElevation.RedoFileName = "";
            this.dpElevation.Redraw = true;
            this.dpElevation.RightAngleOnly = false;
            this.dpElevation.RightMargin = 5;
            this.dpElevation.SelectMode = SYRALIO.SelectModeEnum.AddData;
            this.dpElevation.SerialCode = "";
            this.dpElevation.ShowCenterMarker = false;
            this.dpElevation.ShowConerMarker = false;
            this.dpElevation.ShowMidMarker = false;
            this.dpElevation.Size = new System.Drawing.Size(200, 200);
            this.dpElevation.SnapCrossPoint = false;
            this.dpElevation.SnapDimensionEnd = false;
            this.dpElevation.SnapGuideRectangleVertex = false;
            this.dpElevation.SnapLineEnd = false;
            this.dpElevation.SnapMode = SYRALIO.SnapModeEnum.Disable;
            this.dpElevation.SnapPointObject = false;
            this.dpElevation.SnapPolygonSideCrossPoint = false;
            this.dpElevation.SnapPolygonVertex = false;
            this.dpElevation.SnapRectangleVertex = false;
            this.dpElevation.StretchPointSize = new System.Drawing.SizeF(50F, 50F);
            this.dpElevation.StretchRect = null;
            this.dpElevation.TabIndex = 77;
            this.dpElevation.TableTemp = null;
            this.dpElevation.TabStop = false;
            this.dpElevation.TextRatio = 0.75F;
            this.dpElevation.TopMargin = 5;
            this.dpElevation.TrimR = 500F;
            this.dpElevation.UndoFileName = "";
            this.dpElevation.UseRightClick = false;
            this.dpElevation.X = 0F;
            this.dpElevation.XGrid = 20;
            this.dpElevation.XMax = 1000F;
            this.dpElevation.XPitch = 50F;
            this.dpElevation.Y = 0F;
            this.dpElevation.YGrid = 20;
            this.dpElevation.YMax = 1000F;
            this.dpElevation.YPitch = 50F;
            this.dpElevation.ZoomingRatio = ((float)(1));
            // 
            // dpSection
            // 
            this.dpSection.AddGridLine = true;
            this.dpSection.AllowMove = false;
            this.dpSection.AllowObjectMove = false;
            this.dpSection.AllowResize = false;
            this.dpSection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dpSection.AreaZoom = false;
            this.dpSection.BottomMargin = 5;
            this.dpSection.CheckApplicationName = false;
            this.dpSection.DashDotDotPattern = null;
            this.dpSection.DashDotPattern = null;
            this.dpSection.DashPattern = null;
            this.dpSection.DeformLine = 0F;
            this.dpSection.DeformLineLayers = null;
            this.dpSection.DeformPoint = 0F;
            this.dpSection.DeformPointLayers = null;
            this.dpSection.DotPattern = null;
            this.dpSection.DrawingMode = SYRALIO.DrawingModeEnum.Manual;
            this.dpSection.DrawingRatio = ((float)(0));
            this.dpSection.DrawingScale = ((float)(0));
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
            this.dpSection.LastDrawArcLayers = null;
            this.dpSection.LastDrawBaseLineLayers = null;
            this.dpSection.LastDrawCircleLayers = null;
            this.dpSection.LastDrawDimensionLayers = null;
            this.dpSection.LastDrawLineLayers = null;
            this.dpSection.LastDrawPointLayers = null;
            this.dpSection.LastDrawPolygonLayers = null;
            this.dpSection.LastDrawPolylineLayers = null;
            this.dpSection.LastDrawRectangleLayers = null;
            this.dpSection.LastDrawStringLayers = null;
            this.dpSection.LastDrawTableLayers = null;
            this.dpSection.LeftMargin = 5;
            this.dpSection.LicenseKey = "";
            this.dpSection.Location = new System.Drawing.Point(210, 170);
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
            this.dpSection.MarkerShape = SYRALIO.PointShapeEnum.CIRCLE;
            this.dpSection.MarkerSize = new System.Drawing.Size(10, 10);
            this.dpSection.MarkerStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.dpSection.MarkerWidth = 1F;
            this.dpSection.MaxUndo = 100;
            this.dpSection.MaxVertex = 100;
            this.dpSection.MinusXGrid = 0;
            this.dpSection.MinusYGrid = 0;
            this.dpSection.Mode = SYRALIO.ModeEnum.Delete;
            this.dpSection.Name = "dpSection";
            this.dpSection.Object = "";
            this.dpSection.OfflineCode = "";
            this.dpSection.OffsetX = 0F;
            this.dpSection.OffsetY = 0F;
            this.dpSection.Origin = new System.Drawing.Point(5, 195);
            this.dpSection.Ratio = ((float)(0.575));
            this.dpSection.RedoFileName = "";
            this.dpSection.Redraw = true;
            this.dpSection.RightAngleOnly = false;
            this.dpSection.RightMargin = 5;
            this.dpSection.SelectMode = SYRALIO.SelectModeEnum.AddData;
            this.dpSection.SerialCode = "";
            this.dpSection.ShowCenterMarker = false;
            this.dpSection.ShowConerMarker = false;
            this.dpSection.ShowMidMarker = false;
            this.dpSection.Size = new System.Drawing.Size(125, 200);
            this.dpSection.SnapCrossPoint = false;
            this.dpSection.SnapDimensionEnd = false;
            this.dpSection.SnapGuideRectangleVertex = false;
            this.dpSection.SnapLineEnd = false;
            this.dpSection.SnapMode = SYRALIO.SnapModeEnum.Disable;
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
            this.dpSection.ZoomingRatio = ((float)(1));
            // 
            // btnUpdate
            // 
            this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdate.Location = new System.Drawing.Point(275, 375);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(60, 25);
            this.btnUpdate.TabIndex = 10;
            this.btnUpdate.Text = "更新";
            this.btnUpdate.UseVisualStyleBackColor = true;
            // 
            // frmSecWall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(344, 426);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.dpSection);
            this.Controls.Add(this.dpElevation);
            this.Controls.Add(this.fg);
            this.Controls.Add(this.cboBarLayout);
            this.Controls.Add(this.lblBarLayout);
            this.Controls.Add(this.cboBarType);
            this.Controls.Add(this.cboBarForm);
            this.Controls.Add(this.lblBarArrangement);
            this.Controls.Add(this.txtKi);
            this.Controls.Add(this.txtThickness);
            this.Controls.Add(this.lblThickness);
            this.Controls.Add(this.txtKo);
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
            this.Name = "frmSecWall";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.frmSecWall_Load);
            ((System.ComponentModel.ISupportInitialize)(this.err)).EndInit();
            this.sts.ResumeLayout(false);
            this.sts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dpElevation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dpSection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
