/*
 * Edits one footing section in a form: a shape combo, a code box, three cover boxes and an FC
 * combo hold the common values, and two grids bound to in-memory DataTables hold the shape's
 * dimensions and the five bar positions. Choosing a shape redraws a fixed sample outline with
 * labelled dimensions on the form's DrawingPanel, rebuilds the dimension rows for that shape and
 * resets the bar rows to blank positions. Setting Code loads a stored section from the main
 * object's SecFootings list into these controls and tables. The update button validates with
 * Check, writes the values back into a SecFooting, appends it when new and mirrors it into the
 * section-list form's tables. Change handlers are attached at the end of the Load handler, after
 * defaults are filled, and m_Changed together with the update button's Enabled state tracks
 * unsaved edits.
 */
using C1.Win.FlexGrid;
using SYRALIO;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// フーチング断面入力基本画面クラス。
/// </summary>
namespace RcDesigner
{
    /// <summary>
    /// Construct with the main Rcd object and an outer DrawingPanel, then optionally set
    /// FormSectionList, Id and Code before showing the form. Id must be set before Code, because
    /// the Code setter loads at once and LoadSection looks a section up by Id whenever Id is above
    /// 0, falling back to the name only otherwise.
    /// </summary>
    public class frmSecFooting : Form
    {
        // システム
        private ErrorProvider err;

        // 親画面
        private Rcd m_Rcd = null;
        /// <summary>
        /// Outer panel handed in by the creator, separate from the form's own dp preview; the shown
        /// code touches it only once, repainting it after a successful update once SetBarData has
        /// written the bar values into the section.
        /// </summary>
        private DrawingPanel m_Dp = null;
        /// <summary>
        /// Optional section-list form; when it is null, btnUpdate_Click skips UpdateSectionList and
        /// the call to its row-change handler, so the form also works standalone.
        /// </summary>
        private frmSectionList m_FormSectionList = null;

        // 共通変数
        private SecFooting m_Footing = null;

        // テーブル
        private System.Data.DataTable m_SizeTable = null;
        /// <summary>
        /// Bar rows identified by their Pos text and sorted by Order '1' to '5'. SetBarData maps
        /// rows to the SecFooting bar fields by comparing Pos strings, so the Pos labels written in
        /// AddEmptyData and the branches in SetBarData must be changed together.
        /// </summary>
        private System.Data.DataTable m_BarTable = null;

        // 編集モード
        private int m_Id = 0;       // ID
        /// <summary>
        /// Code passed in through the Code setter; LoadSection uses it for a lookup by name only
        /// when m_Id is 0 or less.
        /// </summary>
        private string m_Code = string.Empty;// 符号

        private BarFooting m_Bar = new BarFooting();

        private StatusStrip sts;

        private ToolStripStatusLabel sl;

        /// <summary>
        /// Cover boxes hold plain text; Check requires numeric text of 0 or more, and
        /// btnUpdate_Click then parses it with Convert.ToSingle.
        /// </summary>
        private TextBox txtKb;

        private TextBox txtKt;

        private Label lblCover;

        private TextBox txtCode;

        private Label lblCode;

        private ComboBox cboFc;

        private Label lblFc;

        private TextBox txtKs;

        private ComboBox cboShape;

        private Label lblShape;

        private DrawingPanel dp;

        /// <summary>
        /// Bar grid bound to a DataView over m_BarTable; its columns 1 to 9 follow the table's
        /// column order Pos, Shape, Bar, Strength, N, Height, HookLength, Pitch, Order, and
        /// fgBar_MouseMove, fgBar_AfterEdit and ShowBarTable address columns by those indexes.
        /// </summary>
        private FlexGridEx fgBar;

        /// <summary>
        /// Dimension grid bound to a DataView over m_SizeTable; the rows it shows are replaced
        /// whenever a Draw method clears and refills the table.
        /// </summary>
        private FlexGridEx fgSize;

        private Label lblBarArrangement;

        /// <summary>
        /// Starts in its designer state, is enabled by every change handler and disabled again at
        /// the end of a successful update.
        /// </summary>
        private Button btnUpdate;

        // データ変更判断フラグ
        private bool m_Changed = false;

        /// <summary>
        /// Container that owns the ErrorProvider created in InitializeComponent; released in
        /// Dispose.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 画面初期化
        /// </summary>
        /// <param name="rcd">親画面</param>
        /// <param name="dp">親画面</param>
        public frmSecFooting(Rcd rcd, DrawingPanel dp)
        {
            // InitializeComponent has to come first, since SetComboList fills cboFc, which it
            // creates.
            InitializeComponent();

            // Tables are built here, before any caller can assign Code, because the Code setter
            // runs LoadSection, which fills m_SizeTable through the Draw methods and m_BarTable
            // through AddEmptyData.
            m_Rcd = rcd;
            m_Dp = dp;

            // テーブル作成
            CreateTable();
            // コンボボックスリスト
            SetComboList();
        }

        /// <summary>
        /// 親画面(断面リスト)の設定
        /// </summary>
        public frmSectionList FormSectionList
        {
            set
            {
                m_FormSectionList = value;
            }
        }

        /// <summary>
        /// ID
        /// </summary>
        public int Id
        {
            get
            {
                return m_Id;
            }
            // Setting Id above 0 makes the next LoadSection find the section by Id instead of by
            // name; btnUpdate_Click later overwrites this value with the saved section's Id.
            set
            {
                m_Id = value;
            }
        }

        /// <summary>
        /// 符号
        /// </summary>
        public string Code
        {
            // Assigning Code shows it and loads the matching section immediately; when no section
            // matches, only the window title changes and the controls keep their current values.
            set
            {
                m_Code = value;

                // 表示
                txtCode.Text = m_Code;
                // LoadSection rethrows failures as ApplicationException, which leaves this setter
                // and reaches whoever assigned Code.
                LoadSection(m_Code);
            }
        }

        /// <summary>
        /// 画面ロード
        /// </summary>
        private void frmSecFooting_Load(object sender, EventArgs e)
        {
            // Any failure while filling the form is shown as a warning, but the finally block
            // still attaches the handlers so the controls react to later edits.
            try
            {
                // フォームタイトル
                Text = "基礎断面:";

                // 新規の場合
                if (m_Footing == null)
                {
                    // 標準かぶり
                    float[] cover = Rcd.CoverDefaultFooting;	// 上,下,横
                    // Defaults apply only when no section was loaded through Code; the three
                    // values are read as top, bottom and side. This runs before AddHandler, so
                    // filling the boxes does not fire CommonData_Changed or mark the form as
                    // changed.
                    txtKt.Text = cover[0].ToString();
                    txtKb.Text = cover[1].ToString();
                    txtKs.Text = cover[2].ToString();
                }

                // 寸法リスト
                ShowSizeTable();

                // 配筋リスト
                ShowBarTable();
            }
            catch (Exception ex)
            {
                // Messages may carry a suffix naming the method that failed, added by the
                // ApplicationException wrappers further down.
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // ハンドラ追加
                AddHandler();
            }
        }

        /// <summary>
        /// マウスが乗ったときのハンドラ
        /// </summary>
        private void Control_MouseEnter(object sender, EventArgs e)
        {
            // Hint text is chosen by the control's Name string, so a control renamed in the
            // designer would fall to the default branch and clear the label instead.
            Control ctrl = (Control)sender;

            switch (ctrl.Name)
            {
                case "txtCode":
                    sl.Text = "符号を入力します。";
                    break;
                case "cboShape":
                    sl.Text = "形状を選択します。";
                    break;
                case "txtKt":
                    sl.Text = "上面かぶり(mm)を入力します。";
                    break;
                case "txtKb":
                    sl.Text = "下面かぶり(mm)を入力します。";
                    break;
                case "txtKs":
                    sl.Text = "側面かぶり(mm)を入力します。";
                    break;
                case "cboFc":
                    sl.Text = "FCを選択します。";
                    break;
                case "btnUpdate":
                    sl.Text = "ﾃﾞｰﾀを更新します。";
                    break;
                default:
                    // Controls wired to this handler in AddHandler each have a case above; the
                    // default branch just clears the label.
                    sl.Text = string.Empty;
                    break;
            }
        }

        /// <summary>
        /// マウスが離れたときのハンドラ
        /// </summary>
        private void Control_MouseLeave(object sender, EventArgs e)
        {
            sl.Text = string.Empty;
        }

        /// <summary>
        /// 形状選択変更
        /// </summary>
        private void cboShape_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 矩形
            if (cboShape.Text == "矩形")
                DrawRect();
            // 矩形(テーパー)
            else if (cboShape.Text == "矩形(ﾃｰﾊﾟｰ)")
                DrawTaperedRect();
            // 直角三角形
            else if (cboShape.Text == "直角三角形")
                DrawTriangle();
            // 正三角形
            else if (cboShape.Text == "正三角形")
                DrawEquiTriangle();
            // 八角形
            else if (cboShape.Text == "八角形")
                DrawOctagon();

            // 配筋形状を空白に（無い）
            AddEmptyData();

            // データ変更
            m_Changed = true;
            // Reached from the combo's event and from LoadSection's explicit call. A shape text
            // outside the five branches draws nothing and leaves the previous size rows in place,
            // but the bar rows are still reset by AddEmptyData and the data is marked changed.
            btnUpdate.Enabled = true;
        }

        /// <summary>
        /// データ内容変更
        /// </summary>
        private void CommonData_Changed(object sender, EventArgs e)
        {
            // データ変更
            m_Changed = true;
            // Shared by the code, FC and cover controls once AddHandler has run; it only raises
            // the flag, and the values themselves are read again when the update runs.
            btnUpdate.Enabled = true;
        }

        /// <summary>
        /// 更新
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Saves in a fixed order: validate, search for an existing section by the typed code,
            // confirm, settle the Id, copy the common values and the current shape's dimensions,
            // copy the bar rows, append when new, refresh the list form and clear the change flag.
            // An exception at any step is shown as a warning and leaves m_Changed and the button
            // as they were.
            try
            {
                // 入力チェック
                if (!Check())
                {
                    MessageBox.Show("入力に不備があります。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Returning here writes nothing to m_Footing or the tables; the error marks
                    // placed by Check stay visible until the next Check clears them.
                    return;
                }

                // 断面検索(符号)
                if (txtCode.Text != string.Empty)
                    m_Footing = m_Rcd.SecFootings.Find(f => f.Name == txtCode.Text);

                // 確認ダイアログ
                if (m_Footing == null)
                {
                    // New versus overwrite is decided by the typed code, not by what was loaded:
                    // renaming a loaded section from 'F1' to 'F2' and updating finds no 'F2', so a
                    // new section with a new Id is created and 'F1' remains as it was.
                    DialogResult result = MessageBox.Show("新規断面として追加します。よろしいですか？", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (result == DialogResult.Cancel) return;
                }
                else
                {
                    DialogResult result = MessageBox.Show("既存断面に上書きします。よろしいですか？", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (result == DialogResult.Cancel) return;
                }

                // 登録フラグ(ID)
                bool isNew = false;

                // 新規ID割り当て
                if (m_Footing == null)
                {
                    // A new section takes the Id one past Rcd.GetMaxSectionId(); for a maximum of
                    // 12 it gets 13. The object is added to SecFootings only near the end, after
                    // the fields and bars have been copied.
                    isNew = true;
                    m_Footing = new SecFooting();
                    int maxId = m_Rcd.GetMaxSectionId();
                    m_Id = maxId + 1;
                }
                else
                {
                    // An existing section keeps its Id, so UpdateSectionList finds and rewrites
                    // its list rows instead of adding new ones.
                    m_Id = m_Footing.Id;
                }

                // ID
                m_Footing.Id = m_Id;

                // 共通項目
                m_Footing.Name = txtCode.Text;
                // The Shape text stored here is what LoadSection later compares with cboShape.Text
                // and what chooses the dimension branch below.
                m_Footing.Shape = cboShape.Text;
                m_Footing.Kt = Convert.ToSingle(txtKt.Text);
                m_Footing.Kb = Convert.ToSingle(txtKb.Text);
                m_Footing.Ks = Convert.ToSingle(txtKs.Text);
                // Fc is stored as the combo text, which may be empty because Check lets an empty
                // FC through.
                m_Footing.Fc = cboFc.Text;

                // 寸法
                // 矩形
                if (cboShape.Text == "矩形")
                {
                    // GetSize reads the rows the current shape's Draw method created; Check has
                    // already required each of those values to be a number above 0, and an item
                    // absent from the table would come back as 0.
                    float dx = GetSize("Dx");
                    float dy = GetSize("Dy");
                    float h = GetSize("H");
                    m_Footing.Size.Dx = dx;
                    m_Footing.Size.Dy = dy;
                    m_Footing.Size.Depth = h;
                }
                // 矩形(テーパー)
                else if (cboShape.Text == "矩形(ﾃｰﾊﾟｰ)")
                {
                    float dx = GetSize("Dx");
                    float dy = GetSize("Dy");
                    float tx = GetSize("Tx");
                    float ty = GetSize("Ty");
                    float h1 = GetSize("H1");
                    float h2 = GetSize("H2");
                    m_Footing.Size.Dx = dx;
                    m_Footing.Size.Dy = dy;
                    m_Footing.Size.Tx = tx;
                    m_Footing.Size.Ty = ty;
                    // The tapered shape is stored as a tip depth and a total depth: H1 = 400 and
                    // H2 = 200 give DepthTip 400 and DepthBase 400 + 200 = 600.
                    m_Footing.Size.DepthTip = h1;
                    m_Footing.Size.DepthBase = h1 + h2;
                }
                // 直角三角形
                else if (cboShape.Text == "直角三角形")
                {
                    float dx = GetSize("Dx");
                    float dy = GetSize("Dy");
                    float h = GetSize("H");
                    m_Footing.Size.Dx = dx;
                    m_Footing.Size.Dy = dy;
                    m_Footing.Size.Depth = h;
                }
                // 正三角形
                else if (cboShape.Text == "正三角形")
                {
                    // This shape writes D to Dbase and C to Chamfer; the size object's Dx and Dy
                    // are not touched by this branch.
                    float d = GetSize("D");
                    float c = GetSize("C");
                    float h = GetSize("H");
                    m_Footing.Size.Dbase = d;
                    m_Footing.Size.Chamfer = c;
                    m_Footing.Size.Depth = h;
                }
                // 八角形
                else if (cboShape.Text == "八角形")
                {
                    // Each corner has its own X and Y chamfer; the suffixes 1 to 4 follow the
                    // status hints in fgSize_MouseMove: lower left, lower right, upper right and
                    // upper left.
                    float dx = GetSize("Dx");
                    float dy = GetSize("Dy");
                    float cx1 = GetSize("Cx1");
                    float cy1 = GetSize("Cy1");
                    float cx2 = GetSize("Cx2");
                    float cy2 = GetSize("Cy2");
                    float cx3 = GetSize("Cx3");
                    float cy3 = GetSize("Cy3");
                    float cx4 = GetSize("Cx4");
                    float cy4 = GetSize("Cy4");
                    float h = GetSize("H");
                    m_Footing.Size.Dx = dx;
                    m_Footing.Size.Dy = dy;
                    m_Footing.Size.ChamferX1 = cx1;
                    m_Footing.Size.ChamferY1 = cy1;
                    m_Footing.Size.ChamferX2 = cx2;
                    m_Footing.Size.ChamferY2 = cy2;
                    m_Footing.Size.ChamferX3 = cx3;
                    m_Footing.Size.ChamferY3 = cy3;
                    m_Footing.Size.ChamferX4 = cx4;
                    m_Footing.Size.ChamferY4 = cy4;
                    m_Footing.Size.Depth = h;
                }

                // 配筋
                SetBarData();

                // Repainted after SetBarData so the outer panel draws the section with its new
                // values; for a new section the object is not yet in SecFootings at this moment.
                m_Dp.Refresh();

                // 新規の場合、リストに追加
                if (isNew)
                    m_Rcd.SecFootings.Add(m_Footing);

                // 親画面(断面リスト)をリロード
                if (m_FormSectionList != null)
                {
                    // 親画面(断面リスト)の寸法/配筋テーブル更新
                    UpdateSectionList();
                    // Called directly with this form as sender after the list tables were
                    // rewritten, so the list form reruns its row-change handling on the updated
                    // rows.
                    m_FormSectionList.fg_RowColChange(this, EventArgs.Empty);
                }

                // 変更フラグON
                m_Rcd.FootingChanged = true;

                // 実行済み
                m_Changed = false;
                // FootingChanged is raised on the main object and the local flag cleared, so the
                // button stays disabled until the next edit fires a change handler.
                btnUpdate.Enabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #region 配筋グリッドイベント

        /// <summary>
        /// 寸法グリッド_MouseMove
        /// </summary>
        private void fgSize_MouseMove(object sender, MouseEventArgs e)
        {
            // Hint for the dimension grid is chosen by the hovered row's Item value, so it follows
            // the shape-specific rows rather than a fixed row number.
            FlexGridEx fg = (FlexGridEx)sender;
            int r = fg.MouseRow;
            int c = fg.MouseCol;
            // Row 0 is the header and column 0 is the zero-width cursor column, so only data cells
            // change the hint; an Item not listed below leaves the previous text in place.
            if (r > 0 && c > 0)
            {
                string item = fg[r, "Item"].ToString();
                switch (item)
                {
                    case "Dx":
                        sl.Text = "X方向寸法(mm)を入力します。";
                        break;
                    case "Dy":
                        sl.Text = "Y方向寸法(mm)を入力します。";
                        break;
                    case "Tx":
                        sl.Text = "上端部のX方向寸法(mm)を入力します。";
                        break;
                    case "Ty":
                        sl.Text = "上端部のY方向寸法(mm)を入力します。";
                        break;
                    case "H":
                        sl.Text = "高さ(mm)を入力します。";
                        break;
                    case "H1":
                        sl.Text = "ﾍﾞｰｽ部分の高さ(mm)を入力します。";
                        break;
                    case "H2":
                        sl.Text = "ﾃｰﾊﾟｰ部分の高さ(mm)を入力します。";
                        break;
                    case "C":
                        sl.Text = "面取寸法(mm)を入力します。";
                        break;
                    case "Cx1":
                        sl.Text = "左下面取のX方向寸法(mm)を入力します。";
                        break;
                    case "Cy1":
                        sl.Text = "左下面取のY方向寸法(mm)を入力します。";
                        break;
                    case "Cx2":
                        sl.Text = "右下面取のX方向寸法(mm)を入力します。";
                        break;
                    case "Cy2":
                        sl.Text = "右下面取のY方向寸法(mm)を入力します。";
                        break;
                    case "Cx3":
                        sl.Text = "右上面取のX方向寸法(mm)を入力します。";
                        break;
                    case "Cy3":
                        sl.Text = "右上面取のY方向寸法(mm)を入力します。";
                        break;
                    case "Cx4":
                        sl.Text = "左上面取のX方向寸法(mm)を入力します。";
                        break;
                    case "Cy4":
                        sl.Text = "左上面取のY方向寸法(mm)を入力します。";
                        break;
                }
            }
        }

        /// <summary>
        /// 配筋グリッド_MouseMove
        /// </summary>
        private void fgBar_MouseMove(object sender, MouseEventArgs e)
        {
            // グリッド位置取得
            FlexGridEx fg = (FlexGridEx)sender;
            // Hints here go by column index, matching the bound columns 1 Pos, 2 Shape, 3 Bar, 4
            // Strength, 5 N, 6 Height, 7 HookLength; other columns, including the zero-width
            // column 0, clear the label. The header row is not excluded, so hovering a header
            // shows the same hint as its column.
            int c = fg.MouseCol;

            switch (c)
            {
                case 1:
                    sl.Text = "部位を示します。";
                    break;
                case 2:
                    sl.Text = "形状を選択します。";
                    break;
                case 3:
                    sl.Text = "鉄筋径を選択します。";
                    break;
                case 4:
                    sl.Text = "鋼種を選択します。";
                    break;
                case 5:
                    sl.Text = "本数を入力します。";
                    break;
                case 6:
                    sl.Text = "Ｃ形・コ形の場合、高さ(mm)を入力します。";
                    break;
                case 7:
                    sl.Text = "Ｃ形の場合、ﾌｯｸ長さ(mm)を入力します。";
                    break;
                default:
                    sl.Text = string.Empty;
                    break;
            }
        }

        /// <summary>
        /// 寸法グリッド_MouseLeave
        /// </summary>
        private void fgSize_MouseLeave(object sender, EventArgs e)
        {
            sl.Text = string.Empty;
        }

        /// <summary>
        /// 配筋グリッド_MouseLeave
        /// </summary>
        private void fgBar_MouseLeave(object sender, EventArgs e)
        {
            sl.Text = string.Empty;
        }

        /// <summary>
        /// 寸法グリッド値の変更_AfterEdit
        /// </summary>
        private void fgSize_AfterEdit(object sender, RowColEventArgs e)
        {
            // データ変更
            m_Changed = true;
            // Dimension edits only raise the flag; the values are read back from m_SizeTable
            // through GetSize when the update runs.
            btnUpdate.Enabled = true;
        }

        /// <summary>
        /// 配筋グリッド値の変更_AfterEdit
        /// </summary>
        private void fgBar_AfterEdit(object sender, RowColEventArgs e)
        {
            try
            {
                // 鉄筋径の場合
                if (e.Col == 3)
                {
                    // Column 3 is Bar; choosing a diameter replaces Strength in the same row with
                    // Rcd.GetDefaultBarStrength for it, so a steel grade picked earlier in that
                    // row is overwritten. A failure is shown as a warning and skips setting the
                    // change flag.
                    string bar = fgBar[e.Row, e.Col].ToString();
                    string strength = Rcd.GetDefaultBarStrength(bar);
                    fgBar[e.Row, "Strength"] = strength;
                }

                // データ変更
                m_Changed = true;
                btnUpdate.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion

        /// <summary>
        /// ハンドラ追加
        /// </summary>
        private void AddHandler()
        {
            // マウスイベント
            txtCode.MouseEnter += new System.EventHandler(Control_MouseEnter);
            // Wiring is done here rather than in InitializeComponent so that values filled by the
            // constructor, the Code setter and the Load handler do not fire the change handlers.
            // The method adds delegates with +=, so calling it a second time would make each
            // handler run twice per event.
            cboShape.MouseEnter += new System.EventHandler(Control_MouseEnter);
            txtKt.MouseEnter += new System.EventHandler(Control_MouseEnter);
            txtKb.MouseEnter += new System.EventHandler(Control_MouseEnter);
            txtKs.MouseEnter += new System.EventHandler(Control_MouseEnter);
            cboFc.MouseEnter += new System.EventHandler(Control_MouseEnter);
            btnUpdate.MouseEnter += new System.EventHandler(Control_MouseEnter);

            txtCode.MouseLeave += new System.EventHandler(Control_MouseLeave);
            cboShape.MouseLeave += new System.EventHandler(Control_MouseLeave);
            txtKt.MouseLeave += new System.EventHandler(Control_MouseLeave);
            txtKb.MouseLeave += new System.EventHandler(Control_MouseLeave);
            txtKs.MouseLeave += new System.EventHandler(Control_MouseLeave);
            cboFc.MouseLeave += new System.EventHandler(Control_MouseLeave);
            btnUpdate.MouseLeave += new System.EventHandler(Control_MouseLeave);

            // データ変更イベント
            this.cboShape.SelectedIndexChanged += new EventHandler(cboShape_SelectedIndexChanged);
            // cboShape goes to its own handler, which redraws the preview and resets the bar rows;
            // the FC combo and the text boxes only raise the change flag.
            this.cboFc.SelectedIndexChanged += new EventHandler(CommonData_Changed);
            this.txtCode.TextChanged += new EventHandler(CommonData_Changed);
            this.txtKt.TextChanged += new EventHandler(CommonData_Changed);
            this.txtKb.TextChanged += new EventHandler(CommonData_Changed);
            this.txtKs.TextChanged += new EventHandler(CommonData_Changed);

            // 更新ボタンクリック
            btnUpdate.Click += new System.EventHandler(btnUpdate_Click);

            // 寸法グリッドイベント
            fgSize.MouseMove += new MouseEventHandler(fgSize_MouseMove);
            fgSize.MouseLeave += new System.EventHandler(fgSize_MouseLeave);
            fgSize.AfterEdit += new RowColEventHandler(fgSize_AfterEdit);

            // 配筋グリッドイベント
            fgBar.MouseMove += new MouseEventHandler(fgBar_MouseMove);
            fgBar.MouseLeave += new System.EventHandler(fgBar_MouseLeave);
            fgBar.AfterEdit += new RowColEventHandler(fgBar_AfterEdit);
        }

        /// <summary>
        /// テーブル作成
        /// </summary>
        private void CreateTable()
        {
            // Columns are added in the order the grids address by index: Item, Value, Order for
            // sizes and Pos, Shape, Bar, Strength, N, Height, HookLength, Pitch, Order for bars,
            // which become grid columns 1 to 3 and 1 to 9.
            DataColumn dc = null;
            try
            {
                // 寸法テーブル
                m_SizeTable = new DataTable();
                // Values are typed as string so the grid accepts any text; Check tests them with
                // IsNumeric and GetSize converts them with Convert.ToSingle.
                dc = new DataColumn("Item", typeof(string));	// 項目
                m_SizeTable.Columns.Add(dc);
                dc = new DataColumn("Value", typeof(string));	// 値
                m_SizeTable.Columns.Add(dc);
                dc = new DataColumn("Order", typeof(string));	// 順番表示用
                m_SizeTable.Columns.Add(dc);

                // 配筋テーブル
                m_BarTable = new DataTable();
                dc = new DataColumn("Pos", typeof(string));		// 部位
                m_BarTable.Columns.Add(dc);
                dc = new DataColumn("Shape", typeof(string));	// 形状
                m_BarTable.Columns.Add(dc);
                dc = new DataColumn("Bar", typeof(string));		// 径
                m_BarTable.Columns.Add(dc);
                dc = new DataColumn("Strength", typeof(string));	// 鋼種
                m_BarTable.Columns.Add(dc);
                // N, Height, HookLength and Pitch default to 0, so the blank rows made by
                // AddEmptyData hold 0 instead of DBNull and SetBarData reads 0 for them.
                dc = new DataColumn("N", typeof(int));			// 本数
                dc.DefaultValue = 0;
                m_BarTable.Columns.Add(dc);
                dc = new DataColumn("Height", typeof(float));	// 高さ
                dc.DefaultValue = 0;
                m_BarTable.Columns.Add(dc);
                dc = new DataColumn("HookLength", typeof(float));// フック長さ
                dc.DefaultValue = 0;
                m_BarTable.Columns.Add(dc);
                dc = new DataColumn("Pitch", typeof(float));	// ピッチ
                dc.DefaultValue = 0;
                m_BarTable.Columns.Add(dc);
                // Order is a string, so the DataView sorts it as text; single digits '1' to '5'
                // here and zero-padded '01' to '11' in the size rows keep text order equal to
                // numeric order, whereas unpadded '10' would sort before '2'.
                dc = new DataColumn("Order", typeof(string));	// 順番表示用
                m_BarTable.Columns.Add(dc);
            }
            catch (Exception ex)
            {
                // The wrapper appends the form's Name and the method name to the message so the
                // warning shown by the Load handler names where it failed.
                throw new ApplicationException(ex.Message + "(" + Name + ".CreateTable)");
            }
            finally
            {
                if (dc != null)
                    dc.Dispose();
            }
        }

        /// <summary>
        /// コンボボックスのリストセット
        /// </summary>
        private void SetComboList()
        {
            // FC
            cboFc.Items.Clear();
            // Filled once from the constructor with Rcd.FcList, before any section is loaded into
            // the form.
            cboFc.Items.AddRange(Rcd.FcList);
        }

        /// <summary>
        /// 配筋テーブルに空データを追加
        /// </summary>
        private void AddEmptyData()
        {
            // Clears m_BarTable and writes five fixed rows whose Pos labels depend on the current
            // shape text, so cboShape must already hold the new shape when this runs; callers run
            // it after the shape's Draw method.
            try
            {
                // 順番に空データを追加
                m_BarTable.Clear();

                // Default labels, used for the rectangle, tapered rectangle and octagon: X top, Y
                // top, X bottom, Y bottom and side.
                string barPosX = "X方向上端";	// バー位置
                string barPosY = "Y方向上端";	// バー位置
                string barPosX2 = "X方向下端";	// バー位置
                string barPosY2 = "Y方向下端";	// バー位置
                string barPosM = "側面";	// バー位置
                // The right triangle, like '連続', renames the directions to main and distribution
                // bars, and the equilateral triangle uses main direction and perimeter; SetBarData
                // maps these names back onto the same X and Y fields, so a triangle's rows land
                // where a rectangle's do.
                if (cboShape.Text == "直角三角形" || cboShape.Text == "連続")
                {
                    barPosX = "主筋方向上端";
                    barPosY = "配力筋方向上端";
                    barPosX2 = "主筋方向下端";
                    barPosY2 = "配力筋方向下端";
                }
                else if (cboShape.Text == "正三角形")
                {
                    barPosX = "主筋方向上端";
                    barPosY = "外周上端";
                    barPosX2 = "主筋方向下端";
                    barPosY2 = "外周下端";
                }

                // Orders '1' to '5' are what LoadSection selects on to place the stored values, so
                // this row sequence fixes which stored bar field lands in which row: top X, top Y,
                // bottom X, bottom Y, side.
                DataRow dr = m_BarTable.NewRow();
                dr["Pos"] = barPosX;
                dr["Order"] = "1";
                m_BarTable.Rows.Add(dr);

                dr = m_BarTable.NewRow();
                dr["Pos"] = barPosY;
                dr["Order"] = "2";
                m_BarTable.Rows.Add(dr);

                dr = m_BarTable.NewRow();
                dr["Pos"] = barPosX2;
                dr["Order"] = "3";
                m_BarTable.Rows.Add(dr);

                dr = m_BarTable.NewRow();
                dr["Pos"] = barPosY2;
                dr["Order"] = "4";
                m_BarTable.Rows.Add(dr);

                dr = m_BarTable.NewRow();
                dr["Pos"] = barPosM;
                dr["Order"] = "5";
                m_BarTable.Rows.Add(dr);
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + Name + ".AddEmptyData)");
            }
        }

        /// <summary>
        /// 断面読込
        /// </summary>
        private void LoadSection(string code)
        {
            // Looks the section up, pushes its common values into the controls, rebuilds the
            // preview and size rows through the shape handler, then refills the five bar rows from
            // m_Footing.Bar. When no section is found, m_Footing becomes null and only the title
            // changes.
            try
            {
                // 符号
                Text = "基礎断面:" + code;

                // 断面取得(Id)
                if (m_Id > 0)
                    m_Footing = m_Rcd.SecFootings.Find(f => f.Id == m_Id);
                else
                    m_Footing = m_Rcd.SecFootings.Find(f => f.Name == code);

                // 同じ符号名称が登録されていれば
                if (m_Footing != null)
                {
                    txtCode.Text = m_Footing.Name;
                    txtKt.Text = m_Footing.Kt.ToString();
                    txtKb.Text = m_Footing.Kb.ToString();
                    txtKs.Text = m_Footing.Ks.ToString();
                    cboFc.Text = m_Footing.Fc;

                    //形状に応じて表示
                    if (m_Footing.Shape != cboShape.Text)
                        cboShape.Text = m_Footing.Shape;

                    // 形状
                    cboShape_SelectedIndexChanged(this, EventArgs.Empty);

                    // 配筋形状を空白に（無い）
                    AddEmptyData();

                    // 上端筋(X)
                    DataRow[] drSels = m_BarTable.Select("Order = '1'");
                    // Rows whose stored shape is '無し' or empty get Shape '無し' and keep their zero
                    // defaults. Otherwise Bar and Strength are copied, Height for both Ｃ形 and コ形,
                    // and HookLength for Ｃ形 alone.
                    if (drSels.Length != 0)
                    {
                        if (m_Footing.Bar.TopBarShapeX != "無し" && m_Footing.Bar.TopBarShapeX != "")
                        {
                            drSels[0]["Shape"] = m_Footing.Bar.TopBarShapeX;
                            drSels[0]["Bar"] = m_Footing.Bar.TopBarX.Bar;
                            drSels[0]["Strength"] = m_Footing.Bar.TopBarX.Strength;
                            if (m_Footing.Bar.TopBarShapeX == "Ｃ形")
                            {
                                drSels[0]["Height"] = m_Footing.Bar.TopBarHeightX;
                                drSels[0]["HookLength"] = m_Footing.Bar.TopBarHookLengthX;
                            }
                            else if (m_Footing.Bar.TopBarShapeX == "コ形")
                            {
                                drSels[0]["Height"] = m_Footing.Bar.TopBarHeightX;
                            }
                            // For a section whose shape is '連続' the X rows receive Pitch instead
                            // of N; for every other shape they receive N.
                            if (m_Footing.Shape != "連続")
                                drSels[0]["N"] = m_Footing.Bar.TopBarX.N;
                            else
                                drSels[0]["Pitch"] = m_Footing.Bar.TopBarX.Pitch;
                        }
                        else
                        {
                            drSels[0]["Shape"] = "無し";
                        }
                    }
                    // 上端筋(Y)
                    drSels = m_BarTable.Select("Order = '2'");
                    if (drSels.Length != 0)
                    {
                        if (m_Footing.Bar.TopBarShapeY != "無し" && m_Footing.Bar.TopBarShapeY != "")
                        {
                            drSels[0]["Shape"] = m_Footing.Bar.TopBarShapeY;
                            drSels[0]["Bar"] = m_Footing.Bar.TopBarY.Bar;
                            drSels[0]["Strength"] = m_Footing.Bar.TopBarY.Strength;
                            if (m_Footing.Bar.TopBarShapeY == "Ｃ形")
                            {
                                drSels[0]["Height"] = m_Footing.Bar.TopBarHeightY;
                                drSels[0]["HookLength"] = m_Footing.Bar.TopBarHookLengthY;
                            }
                            else if (m_Footing.Bar.TopBarShapeY == "コ形")
                            {
                                drSels[0]["Height"] = m_Footing.Bar.TopBarHeightY;
                            }
                            // The Y rows copy N whatever the section's shape is; their Pitch is
                            // not read back.
                            drSels[0]["N"] = m_Footing.Bar.TopBarY.N;
                        }
                        else
                        {
                            drSels[0]["Shape"] = "無し";
                        }
                    }
                    // 下端筋(X)
                    drSels = m_BarTable.Select("Order = '3'");
                    if (drSels.Length != 0)
                    {
                        if (m_Footing.Bar.BottomBarShapeX != "無し" && m_Footing.Bar.BottomBarShapeX != "")
                        {
                            drSels[0]["Shape"] = m_Footing.Bar.BottomBarShapeX;
                            drSels[0]["Bar"] = m_Footing.Bar.BottomBarX.Bar;
                            drSels[0]["Strength"] = m_Footing.Bar.BottomBarX.Strength;
                            if (m_Footing.Bar.BottomBarShapeX == "Ｃ形")
                            {
                                drSels[0]["Height"] = m_Footing.Bar.BottomBarHeightX;
                                drSels[0]["HookLength"] = m_Footing.Bar.BottomBarHookLengthX;
                            }
                            else if (m_Footing.Bar.BottomBarShapeX == "コ形")
                            {
                                drSels[0]["Height"] = m_Footing.Bar.BottomBarHeightX;
                            }
                            if (m_Footing.Shape != "連続")
                                drSels[0]["N"] = m_Footing.Bar.BottomBarX.N;
                            else
                                drSels[0]["Pitch"] = m_Footing.Bar.BottomBarX.Pitch;
                        }
                        else
                        {
                            drSels[0]["Shape"] = "無し";
                        }
                    }
                    // 下端筋(Y)
                    drSels = m_BarTable.Select("Order = '4'");
                    if (drSels.Length != 0)
                    {
                        if (m_Footing.Bar.BottomBarShapeY != "無し" && m_Footing.Bar.BottomBarShapeY != "")
                        {
                            drSels[0]["Shape"] = m_Footing.Bar.BottomBarShapeY;
                            drSels[0]["Bar"] = m_Footing.Bar.BottomBarY.Bar;
                            drSels[0]["Strength"] = m_Footing.Bar.BottomBarY.Strength;
                            if (m_Footing.Bar.BottomBarShapeY == "Ｃ形")
                            {
                                drSels[0]["Height"] = m_Footing.Bar.BottomBarHeightY;
                                drSels[0]["HookLength"] = m_Footing.Bar.BottomBarHookLengthY;
                            }
                            else if (m_Footing.Bar.BottomBarShapeY == "コ形")
                            {
                                drSels[0]["Height"] = m_Footing.Bar.BottomBarHeightY;
                            }
                            drSels[0]["N"] = m_Footing.Bar.BottomBarY.N;
                        }
                        else
                        {
                            drSels[0]["Shape"] = "無し";
                        }
                    }
                    // 側面鉄筋
                    drSels = m_BarTable.Select("Order = '5'");
                    if (drSels.Length != 0)
                    {
                        // The side row is decided by the stored count alone: N above 0 copies Bar,
                        // Strength and N and leaves the Shape cell as AddEmptyData left it, while
                        // 0 or less shows '無し'.
                        if (m_Footing.Bar.MidBar.N > 0)
                        {
                            drSels[0]["Bar"] = m_Footing.Bar.MidBar.Bar;
                            drSels[0]["Strength"] = m_Footing.Bar.MidBar.Strength;
                            drSels[0]["N"] = m_Footing.Bar.MidBar.N;
                        }
                        else
                        {
                            drSels[0]["Shape"] = "無し";
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Rethrown with the method name appended; it reaches the caller of the Code
                // setter.
                throw new ApplicationException(ex.Message + "(" + Name + ".LoadSection)");
            }
        }

        /// <summary>
        /// 断面リストテーブル更新
        /// </summary>
        private void UpdateSectionList()
        {
            // Mirrors the saved section into the list form's two tables, keyed by m_Id: the master
            // row is inserted or updated, then the child rows carrying that Id are removed and the
            // current bar rows are added in their place.
            try
            {
                // 親画面(断面リスト)の寸法/配筋テーブル更新
                string filter = "Id = " + m_Id.ToString();
                // CurrentRows skips rows already deleted in the list table, so a deleted row with
                // this Id is not reused and a fresh master row is added instead.
                DataRow[] drSels = m_FormSectionList.Table.Select(filter, string.Empty,
                    DataViewRowState.CurrentRows);
                if (drSels.Length == 0)
                {
                    DataRow newRow = m_FormSectionList.Table.NewRow();
                    newRow["Id"] = m_Id;
                    newRow["Name"] = txtCode.Text;
                    newRow["Shape"] = cboShape.Text;
                    newRow["Dx"] = GetSize("Dx");
                    newRow["Dy"] = GetSize("Dy");
                    // Dx, Dy and Depth are read from the Dx, Dy and H items, and GetSize gives 0
                    // for an item the shape lacks: an equilateral triangle stores Dx 0, Dy 0 and
                    // its H as Depth, and a tapered rectangle stores Depth 0 because it has H1 and
                    // H2 but no H.
                    newRow["Depth"] = GetSize("H");
                    newRow["Fc"] = cboFc.Text;
                    newRow["Kt"] = Convert.ToSingle(txtKt.Text);
                    newRow["Kb"] = Convert.ToSingle(txtKb.Text);
                    newRow["Ks"] = Convert.ToSingle(txtKs.Text);
                    // Name and an empty Order are written only for a new master row; for an
                    // existing row the Name column is left as it was.
                    newRow["Order"] = "";
                    m_FormSectionList.Table.Rows.Add(newRow);
                }
                else
                {
                    drSels[0]["Shape"] = cboShape.Text;
                    drSels[0]["Dx"] = GetSize("Dx");
                    drSels[0]["Dy"] = GetSize("Dy");
                    drSels[0]["Depth"] = GetSize("H");
                    drSels[0]["Fc"] = cboFc.Text;
                    drSels[0]["Kt"] = Convert.ToSingle(txtKt.Text);
                    drSels[0]["Kb"] = Convert.ToSingle(txtKb.Text);
                    drSels[0]["Ks"] = Convert.ToSingle(txtKs.Text);
                }

                // 親画面(断面リスト)の子テーブルを削除
                DataRow[] drChilds = m_FormSectionList.ChildTable.Select(filter,
                    string.Empty, DataViewRowState.CurrentRows);
                // Rows are gathered by Select first and removed afterwards, so the removal does
                // not disturb the collection being searched.
                for (int i = 0; i < drChilds.Length; i++)
                {
                    m_FormSectionList.ChildTable.Rows.Remove(drChilds[i]);
                }

                // 親画面(断面リスト)の子テーブルを追加
                int order = 0;
                for (int i = 0; i < m_BarTable.Rows.Count; i++)
                {
                    order++;
                    // 配筋テーブルから
                    DataRow dr = m_BarTable.Rows[i];

                    // 親画面(断面リスト)の子テーブルを設定
                    DataRow newRow = m_FormSectionList.ChildTable.NewRow();
                    // Each copied row carries the section's Id, so the next update's Select on the
                    // same filter finds and replaces exactly these rows.
                    newRow["Id"] = m_Id;
                    newRow["Pos"] = dr["Pos"];
                    newRow["BarShape"] = dr["Shape"];
                    newRow["Bar"] = dr["Bar"];
                    newRow["Strength"] = dr["Strength"];
                    newRow["N"] = dr["N"];
                    newRow["Height"] = dr["Height"];
                    newRow["HookLength"] = dr["HookLength"];
                    newRow["Pitch"] = dr["Pitch"];
                    // The counter yields '1' to '5', matching the Order texts AddEmptyData gave
                    // the same rows.
                    newRow["Order"] = order.ToString();
                    m_FormSectionList.ChildTable.Rows.Add(newRow);
                }
            }
            catch (Exception ex)
            {
                // Rethrown without a method suffix; btnUpdate_Click catches it and shows the
                // message.
                throw new ApplicationException(ex.Message);
            }
        }
        /// <summary>
        /// 配筋テーブルの内容を断面データにセットする。
        /// </summary>
        private void SetBarData()
        {
            // Copies m_BarTable into m_Footing.Bar row by row by matching the Pos text; a row
            // whose Pos matches none of the branches is ignored. It writes through m_Footing,
            // which btnUpdate_Click has set before calling it.
            try
            {
                if (m_BarTable == null)
                    return;

                for (int i = 0; i < m_BarTable.Rows.Count; i++)
                {
                    DataRow dr = m_BarTable.Rows[i];

                    string pos = dr["Pos"].ToString();
                    string shape = dr["Shape"].ToString();
                    // An empty shape is saved as '無し', which LoadSection treats the same as an
                    // empty shape when reading it back.
                    if (shape == string.Empty)
                        shape = "無し";
                    // Bar and Strength are copied as text even for '無し' rows, so blank rows store
                    // empty strings.
                    string bar = dr["Bar"].ToString();
                    string strength = dr["Strength"].ToString();
                    int n = 0;
                    // Non-numeric or DBNull cells fall back to 0 rather than throwing; IsNumeric
                    // comes from the Visual Basic runtime library.
                    if (Microsoft.VisualBasic.Information.IsNumeric(dr["N"]))
                        n = Convert.ToInt32(dr["N"]);
                    float height = 0;
                    if (Microsoft.VisualBasic.Information.IsNumeric(dr["Height"]))
                        height = Convert.ToSingle(dr["Height"]);
                    float hookLength = 0;
                    if (Microsoft.VisualBasic.Information.IsNumeric(dr["HookLength"]))
                        hookLength = Convert.ToSingle(dr["HookLength"]);
                    float pitch = 0;
                    if (Microsoft.VisualBasic.Information.IsNumeric(dr["Pitch"]))
                        pitch = Convert.ToSingle(dr["Pitch"]);

                    // The X rows and the main-direction rows write the same TopBarX and BottomBarX
                    // fields; the main-direction rows also store Pitch, the X rows do not.
                    if (pos == "X方向上端")
                    {
                        m_Footing.Bar.TopBarShapeX = shape;
                        m_Footing.Bar.TopBarX.Bar = bar;
                        m_Footing.Bar.TopBarX.Strength = strength;
                        m_Footing.Bar.TopBarX.N = n;
                        m_Footing.Bar.TopBarHeightX = height;
                        m_Footing.Bar.TopBarHookLengthX = hookLength;
                    }
                    else if (pos == "Y方向上端")
                    {
                        m_Footing.Bar.TopBarShapeY = shape;
                        m_Footing.Bar.TopBarY.Bar = bar;
                        m_Footing.Bar.TopBarY.Strength = strength;
                        m_Footing.Bar.TopBarY.N = n;
                        m_Footing.Bar.TopBarHeightY = height;
                        m_Footing.Bar.TopBarHookLengthY = hookLength;
                    }
                    else if (pos == "X方向下端")
                    {
                        m_Footing.Bar.BottomBarShapeX = shape;
                        m_Footing.Bar.BottomBarX.Bar = bar;
                        m_Footing.Bar.BottomBarX.Strength = strength;
                        m_Footing.Bar.BottomBarX.N = n;
                        m_Footing.Bar.BottomBarHeightX = height;
                        m_Footing.Bar.BottomBarHookLengthX = hookLength;
                    }
                    else if (pos == "Y方向下端")
                    {
                        m_Footing.Bar.BottomBarShapeY = shape;
                        m_Footing.Bar.BottomBarY.Bar = bar;
                        m_Footing.Bar.BottomBarY.Strength = strength;
                        m_Footing.Bar.BottomBarY.N = n;
                        m_Footing.Bar.BottomBarHeightY = height;
                        m_Footing.Bar.BottomBarHookLengthY = hookLength;
                    }
                    else if (pos == "主筋方向上端")
                    {
                        m_Footing.Bar.TopBarShapeX = shape;
                        m_Footing.Bar.TopBarX.Bar = bar;
                        m_Footing.Bar.TopBarX.Strength = strength;
                        m_Footing.Bar.TopBarX.N = n;
                        m_Footing.Bar.TopBarHeightX = height;
                        m_Footing.Bar.TopBarHookLengthX = hookLength;
                        m_Footing.Bar.TopBarX.Pitch = pitch;
                    }
                    else if (pos == "配力筋方向上端")
                    {
                        // Distribution-direction and perimeter rows both write the Y fields, the
                        // same ones the rectangle's Y rows use, and neither stores Pitch.
                        m_Footing.Bar.TopBarShapeY = shape;
                        m_Footing.Bar.TopBarY.Bar = bar;
                        m_Footing.Bar.TopBarY.Strength = strength;
                        m_Footing.Bar.TopBarY.N = n;
                        m_Footing.Bar.TopBarHeightY = height;
                        m_Footing.Bar.TopBarHookLengthY = hookLength;
                    }
                    else if (pos == "外周上端")
                    {
                        m_Footing.Bar.TopBarShapeY = shape;
                        m_Footing.Bar.TopBarY.Bar = bar;
                        m_Footing.Bar.TopBarY.Strength = strength;
                        m_Footing.Bar.TopBarY.N = n;
                        m_Footing.Bar.TopBarHeightY = height;
                        m_Footing.Bar.TopBarHookLengthY = hookLength;
                    }
                    else if (pos == "主筋方向下端")
                    {
                        m_Footing.Bar.BottomBarShapeX = shape;
                        m_Footing.Bar.BottomBarX.Bar = bar;
                        m_Footing.Bar.BottomBarX.Strength = strength;
                        m_Footing.Bar.BottomBarX.N = n;
                        m_Footing.Bar.BottomBarHeightX = height;
                        m_Footing.Bar.BottomBarHookLengthX = hookLength;
                        m_Footing.Bar.BottomBarX.Pitch = pitch;
                    }
                    else if (pos == "配力筋方向下端")
                    {
                        m_Footing.Bar.BottomBarShapeY = shape;
                        m_Footing.Bar.BottomBarY.Bar = bar;
                        m_Footing.Bar.BottomBarY.Strength = strength;
                        m_Footing.Bar.BottomBarY.N = n;
                        m_Footing.Bar.BottomBarHeightY = height;
                        m_Footing.Bar.BottomBarHookLengthY = hookLength;
                    }
                    else if (pos == "外周下端")
                    {
                        m_Footing.Bar.BottomBarShapeY = shape;
                        m_Footing.Bar.BottomBarY.Bar = bar;
                        m_Footing.Bar.BottomBarY.Strength = strength;
                        m_Footing.Bar.BottomBarY.N = n;
                        m_Footing.Bar.BottomBarHeightY = height;
                        m_Footing.Bar.BottomBarHookLengthY = hookLength;
                    }
                    else if (pos == "側面")
                    {
                        // The side row writes Bar, Strength and N to MidBar; its Shape, Height and
                        // HookLength cells are not stored, which matches LoadSection deciding the
                        // side row from N alone.
                        m_Footing.Bar.MidBar.Bar = bar;
                        m_Footing.Bar.MidBar.Strength = strength;
                        m_Footing.Bar.MidBar.N = n;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message);
            }
        }

        /// <summary>
        /// 寸法テーブルから寸法取得
        /// </summary>
        private float GetSize(string item)
        {
            // Finds the first row whose Item equals the given name and converts its Value; with no
            // table, or no such row, the result is 0.
            try
            {
                if (m_SizeTable != null)
                {
                    string filter = "Item = '" + item + "'";
                    DataRow[] drSels = m_SizeTable.Select(filter, string.Empty, DataViewRowState.CurrentRows);
                    // A present but empty or DBNull Value makes Convert.ToSingle throw; the catch
                    // rewraps it as ApplicationException for the caller to show.
                    if (drSels.Length != 0)
                        return Convert.ToSingle(drSels[0]["Value"]);
                }

                // Reached for items the current shape does not define, such as 'H' for the tapered
                // rectangle, which UpdateSectionList relies on.
                return 0;
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message);
            }
        }

        /// <summary>
        ///	矩形断面を描画する
        /// </summary>
        private void DrawRect()
        {
            // Draws a fixed sample rather than the entered sizes: a plan rectangle 1000 by 800 at
            // (500, 600) and an elevation 1000 by 500 placed 400 to its right, labelled Dx, Dy and
            // H. It then rebuilds m_SizeTable with the Dx, Dy and H rows.
            try
            {
                // 描画クリア
                dp.ClearAll(false);

                // 図形描画
                PointF sp = new PointF(500, 600);
                // Corners run clockwise from sp: (500,600), (1500,600), (1500,1400), (500,1400);
                // Dx spans corners 0 to 1 and Dy corners 0 to 3.
                SizeF size = new SizeF(1000, 800);
                PointF[] vertexes = new PointF[4];
                vertexes[0] = sp;
                vertexes[1] = new PointF(sp.X + size.Width, sp.Y);
                vertexes[2] = new PointF(sp.X + size.Width, sp.Y + size.Height);
                vertexes[3] = new PointF(sp.X, sp.Y + size.Height);

                string layerCode = string.Empty; ;
                System.Drawing.Color color = Color.Black;
                float width = 1;
                System.Drawing.Drawing2D.DashStyle style = System.Drawing.Drawing2D.DashStyle.Solid;
                string nData = string.Empty;
                // Empty layer code and nData with black solid lines of width 1; the same values
                // are reused for the dimensions and the elevation below.
                PolygonObject obj = new PolygonObject(vertexes, layerCode, color, width, style, nData);
                dp.Polygons.Add(obj);

                // 寸法作成
                dp.Dimensions.Font = new Font("ＭＳ ゴシック", 9);

                // 外面
                // x方向
                PointF spDim = vertexes[0];
                PointF epDim = vertexes[1];
                string text = "Dx";
                DimLayoutEnum layout = DimLayoutEnum.Horizon;
                DimTextLocationEnum textLocation = DimTextLocationEnum.Front;
                // space 50 and addLen 200 are passed unchanged to the three dimensions this method
                // creates.
                float space = 50;
                float addLen = 200;
                DimensionObject dimObj = new DimensionObject(spDim, epDim, text, layout, textLocation, space, addLen, nData);
                dp.Dimensions.Add(dimObj);

                // y方向
                spDim = vertexes[0];
                epDim = vertexes[3];
                text = "Dy";
                layout = DimLayoutEnum.Vertical;
                dimObj = new DimensionObject(spDim, epDim, text, layout, textLocation, space, addLen, nData);
                dp.Dimensions.Add(dimObj);

                // 側面
                // 描画
                sp = new PointF(sp.X + size.Width + 400, 600);
                size = new SizeF(1000, 500);
                vertexes = new PointF[4];
                vertexes[0] = sp;
                vertexes[1] = new PointF(sp.X + size.Width, sp.Y);
                vertexes[2] = new PointF(sp.X + size.Width, sp.Y + size.Height);
                vertexes[3] = new PointF(sp.X, sp.Y + size.Height);
                obj = new PolygonObject(vertexes, layerCode, color, width, style, nData);
                dp.Polygons.Add(obj);

                // 寸法作成
                // z方向
                spDim = vertexes[1];
                epDim = vertexes[2];
                text = "H";
                layout = DimLayoutEnum.Slope;
                dimObj = new DimensionObject(spDim, epDim, text, layout, textLocation, space, addLen, nData);
                dp.Dimensions.Add(dimObj);

                // 寸法テーブルにコピー
                m_SizeTable.Clear();
                DataRow dr = m_SizeTable.NewRow();
                dr["Item"] = "Dx";
                if (m_Footing != null)
                    dr["Value"] = m_Footing.Size.Dx;
                // Order '01' to '03' sets the grid's row order through the DataView sort in
                // ShowSizeTable.
                dr["Order"] = "01";
                m_SizeTable.Rows.Add(dr);

                dr = m_SizeTable.NewRow();
                dr["Item"] = "Dy";
                if (m_Footing != null)
                    dr["Value"] = m_Footing.Size.Dy;
                dr["Order"] = "02";
                m_SizeTable.Rows.Add(dr);

                dr = m_SizeTable.NewRow();
                dr["Item"] = "H";
                if (m_Footing != null)
                    dr["Value"] = m_Footing.Size.Depth;
                dr["Order"] = "03";
                m_SizeTable.Rows.Add(dr);
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(frmSecFooting.DrawRect)");
            }
        }

        /// <summary>
        ///	テーパー矩形断面を描画する
        /// </summary>
        private void DrawTaperedRect()
        {
            // Sample sizes: outer 900 by 700, top 400 by 200, base height 400 and taper height
            // 200; the preview does not follow the grid values.
            try
            {
                // 描画クリア
                dp.ClearAll(false);

                // 寸法
                float dx = 900;
                float dy = 700;
                float tx = 400;
                float ty = 200;
                float h1 = 400;
                float h2 = 200;

                // 外周
                PointF sp = new PointF(600, 600);
                PointF[] vertexes = new PointF[4];
                vertexes[0] = sp;
                vertexes[1] = new PointF(sp.X + dx, sp.Y);
                vertexes[2] = new PointF(sp.X + dx, sp.Y + dy);
                vertexes[3] = new PointF(sp.X, sp.Y + dy);

                string layerCode = string.Empty; ;
                System.Drawing.Color color = Color.Black;
                float width = 1;
                System.Drawing.Drawing2D.DashStyle style = System.Drawing.Drawing2D.DashStyle.Solid;
                string nData = string.Empty;
                PolygonObject obj = new PolygonObject(vertexes, layerCode, color, width, style, nData);
                dp.Polygons.Add(obj);

                // 内周
                PointF[] innerVertexes = new PointF[4];
                // The inner rectangle is centred: (dx - tx) / 2 = 250 and (dy - ty) / 2 = 250, so
                // its corners are (850,850), (1250,850), (1250,1050) and (850,1050).
                innerVertexes[0] = new PointF(sp.X + (dx - tx) / 2, sp.Y + (dy - ty) / 2);
                innerVertexes[1] = new PointF(sp.X + (dx + tx) / 2, sp.Y + (dy - ty) / 2);
                innerVertexes[2] = new PointF(sp.X + (dx + tx) / 2, sp.Y + (dy + ty) / 2);
                innerVertexes[3] = new PointF(sp.X + (dx - tx) / 2, sp.Y + (dy + ty) / 2);
                obj = new PolygonObject(innerVertexes, layerCode, color, width, style, nData);
                dp.Polygons.Add(obj);

                // 線分
                for (int i = 0; i < 4; i++)
                {
                    // Line i joins outer corner i to inner corner i; both arrays list corners in
                    // the same clockwise order, so the four lines are the corner edges of the
                    // taper.
                    LineObject lineObj = new LineObject(vertexes[i], innerVertexes[i], layerCode, color, width, style, nData);
                    dp.Lines.Add(lineObj);
                }

                // 寸法作成
                dp.Dimensions.Font = new Font("ＭＳ ゴシック", 9);

                // 外面
                // x方向(全体)
                PointF spDim = vertexes[0];
                PointF epDim = vertexes[1];
                string text = "Dx";
                DimLayoutEnum layout = DimLayoutEnum.Horizon;
                DimTextLocationEnum textLocation = DimTextLocationEnum.Front;
                float space = 50;
                // The overall Dx and Dy are created with addLen 400 and their three-part chains
                // with 200; in the sample each (A) part is (900 - 400) / 2 = 250 and each (B) part
                // (700 - 200) / 2 = 250.
                float addLen = 400;
                DimensionObject dimObj = new DimensionObject(spDim, epDim, text, layout, textLocation, space, addLen, nData);
                dp.Dimensions.Add(dimObj);

                // x方向(A)
                addLen = 200;
                spDim = vertexes[0];
                epDim = new PointF(innerVertexes[0].X, vertexes[0].Y);
                text = "(A)";
                dimObj = new DimensionObject(spDim, epDim, text, layout, textLocation, space, addLen, nData);
                dp.Dimensions.Add(dimObj);

                spDim = epDim;
                epDim = new PointF(innerVertexes[1].X, vertexes[0].Y);
                text = "Tx";
                dimObj = new DimensionObject(spDim, epDim, text, layout, textLocation, space, addLen, nData);
                dp.Dimensions.Add(dimObj);

                spDim = epDim;
                epDim = vertexes[1];
                text = "(A)";
                dimObj = new DimensionObject(spDim, epDim, text, layout, textLocation, space, addLen, nData);
                dp.Dimensions.Add(dimObj);

                // y方向(全体)
                layout = DimLayoutEnum.Vertical;
                addLen = 400;
                spDim = vertexes[0];
                epDim = vertexes[3];
                text = "Dy";
                dimObj = new DimensionObject(spDim, epDim, text, layout, textLocation, space, addLen, nData);
                dp.Dimensions.Add(dimObj);

                // y方向(B)
                addLen = 200;
                spDim = vertexes[0];
                epDim = new PointF(vertexes[0].X, innerVertexes[0].Y);
                text = "(B)";
                dimObj = new DimensionObject(spDim, epDim, text, layout, textLocation, space, addLen, nData);
                dp.Dimensions.Add(dimObj);

                spDim = epDim;
                epDim = new PointF(vertexes[0].X, innerVertexes[3].Y);
                text = "Ty";
                dimObj = new DimensionObject(spDim, epDim, text, layout, textLocation, space, addLen, nData);
                dp.Dimensions.Add(dimObj);

                spDim = epDim;
                epDim = vertexes[3];
                text = "(B)";
                dimObj = new DimensionObject(spDim, epDim, text, layout, textLocation, space, addLen, nData);
                dp.Dimensions.Add(dimObj);

                // 側面
                // 描画
                float tipX = (dx - tx) / 2;
                // The elevation is a hexagon from X 1900: full width 900 down to H1 = 400, then
                // narrowing by tipX on each side over H2 = 200, so vertex 2 is (2800,1000) and
                // vertex 3 is (2550,1200).
                sp = new PointF(600 + dx + 400, 600);
                PointF[] sideVertexes = new PointF[6];
                sideVertexes[0] = sp;
                sideVertexes[1] = new PointF(sp.X + dx, sp.Y);
                sideVertexes[2] = new PointF(sp.X + dx, sp.Y + h1);
                sideVertexes[3] = new PointF(sp.X + dx - tipX, sp.Y + h1 + h2);
                sideVertexes[4] = new PointF(sp.X + tipX, sp.Y + h1 + h2);
                sideVertexes[5] = new PointF(sp.X, sp.Y + h1);
                obj = new PolygonObject(sideVertexes, layerCode, color, width, style, nData);
                dp.Polygons.Add(obj);

                // 寸法作成
                // z方向(全体)
                layout = DimLayoutEnum.Slope;
                addLen = 400;
                spDim = sideVertexes[1];
                // (H) runs from (2800,600) straight down to the Y of vertex 3, 1200, rather than
                // along the sloped edge; H1 and H2 split that same line at Y 1000.
                epDim = new PointF(sideVertexes[1].X, sideVertexes[3].Y);
                text = "(H)";
                dimObj = new DimensionObject(spDim, epDim, text, layout, textLocation, space, addLen, nData);
                dp.Dimensions.Add(dimObj);

                // z方向(B)
                addLen = 200;
                spDim = sideVertexes[1];
                epDim = sideVertexes[2];
                text = "H1";
                dimObj = new DimensionObject(spDim, epDim, text, layout, textLocation, space, addLen, nData);
                dp.Dimensions.Add(dimObj);

                spDim = epDim;
                epDim = new PointF(sideVertexes[1].X, sideVertexes[3].Y);
                text = "H2";
                dimObj = new DimensionObject(spDim, epDim, text, layout, textLocation, space, addLen, nData);
                dp.Dimensions.Add(dimObj);

                // 寸法テーブルにコピー
                m_SizeTable.Clear();
                DataRow dr;
                dr = m_SizeTable.NewRow();
                dr["Item"] = "Dx";
                if (m_Footing != null)
                    dr["Value"] = m_Footing.Size.Dx;
                dr["Order"] = "01";
                m_SizeTable.Rows.Add(dr);

                dr = m_SizeTable.NewRow();
                dr["Item"] = "Dy";
                if (m_Footing != null)
                    dr["Value"] = m_Footing.Size.Dy;
                dr["Order"] = "02";
                m_SizeTable.Rows.Add(dr);

                dr = m_SizeTable.NewRow();
                dr["Item"] = "Tx";
                if (m_Footing != null)
                    dr["Value"] = m_Footing.Size.Tx;
                dr["Order"] = "03";
                m_SizeTable.Rows.Add(dr);

                dr = m_SizeTable.NewRow();
                dr["Item"] = "Ty";
                if (m_Footing != null)
                    dr["Value"] = m_Footing.Size.Ty;
                dr["Order"] = "04";
                m_SizeTable.Rows.Add(dr);

                dr = m_SizeTable.NewRow();
                dr["Item"] = "H1";
                if (m_Footing != null)
                    dr["Value"] = m_Footing.Size.H1;
                dr["Order"] = "05";
                m_SizeTable.Rows.Add(dr);

                dr = m_SizeTable.NewRow();
                dr["Item"] = "H2";
                if (m_Footing != null)
                    dr["Value"] = m_Footing.Size.H2;
                dr["Order"] = "06";
                m_SizeTable.Rows.Add(dr);
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + Name + ".DrawTaperedRect)");
            }
        }

        /// <summary>
        ///	直角三角形断面を描画する
        /// </summary>
        private void DrawTriangle()
        {
            // Sample right triangle with legs 1000 along X and 800 along Y meeting at sp
            // (500,600), plus a 1000 by 500 elevation; the size rows are Dx, Dy and H as for the
            // rectangle.
            try
            {
                // 描画クリア
                dp.ClearAll(false);

                // 寸法
                float dx = 1000;
                float dy = 800;
                float h = 500;

                // 図形描画
                PointF sp = new PointF(500, 600);
                PointF[] vertexes = new PointF[3];
                vertexes[0] = sp;
                vertexes[1] = new PointF(sp.X + dx, sp.Y);
                // vertexes[2] = (500,1400) lies straight below sp, so Dx and Dy dimension the two
                // legs from the right-angle corner.
                vertexes[2] = new PointF(sp.X, sp.Y + dy);

                string layerCode = string.Empty; ;
                System.Drawing.Color color = Color.Black;
                float width = 1;
                System.Drawing.Drawing2D.DashStyle style = System.Drawing.Drawing2D.DashStyle.Solid;
                string nData = string.Empty;
                PolygonObject obj = new PolygonObject(vertexes, layerCode, color, width, style, nData);
                dp.Polygons.Add(obj);

                // 寸法作成
                dp.Dimensions.Font = new Font("ＭＳ ゴシック", 9);

                // 外面
                // x方向
                PointF spDim = vertexes[0];
                PointF epDim = vertexes[1];
                string text = "Dx";
                DimLayoutEnum layout = DimLayoutEnum.Horizon;
                DimTextLocationEnum textLocation = DimTextLocationEnum.Front;
                float space = 50;
                float addLen = 200;
                DimensionObject dimObj = new DimensionObject(spDim, epDim, text, layout, textLocation, space, addLen, nData);
                dp.Dimensions.Add(dimObj);

                // y方向
                layout = DimLayoutEnum.Vertical;
                spDim = vertexes[0];
                epDim = vertexes[2];
                text = "Dy";
                dimObj = new DimensionObject(spDim, epDim, text, layout, textLocation, space, addLen, nData);
                dp.Dimensions.Add(dimObj);

                // 側面
                // 描画
                sp = new PointF(500 + dx + 400, 600);
                PointF[] sideVertexes = new PointF[4];
                sideVertexes[0] = sp;
                sideVertexes[1] = new PointF(sp.X + dx, sp.Y);
                sideVertexes[2] = new PointF(sp.X + dx, sp.Y + h);
                sideVertexes[3] = new PointF(sp.X, sp.Y + h);
                obj = new PolygonObject(sideVertexes, layerCode, color, width, style, nData);
                dp.Polygons.Add(obj);

                // 寸法作成
                // z方向
                layout = DimLayoutEnum.Slope;
                spDim = sideVertexes[1];
                epDim = new PointF(sideVertexes[1].X, sideVertexes[2].Y);
                text = "H";
                dimObj = new DimensionObject(spDim, epDim, text, layout, textLocation, space, addLen, nData);
                dp.Dimensions.Add(dimObj);

                // 寸法テーブルにコピー
                m_SizeTable.Clear();
                DataRow dr = m_SizeTable.NewRow();
                dr["Item"] = "Dx";
                if (m_Footing != null)
                    dr["Value"] = m_Footing.Size.Dx;
                dr["Order"] = "01";
                m_SizeTable.Rows.Add(dr);

                dr = m_SizeTable.NewRow();
                dr["Item"] = "Dy";
                if (m_Footing != null)
                    dr["Value"] = m_Footing.Size.Dy;
                dr["Order"] = "02";
                m_SizeTable.Rows.Add(dr);

                dr = m_SizeTable.NewRow();
                dr["Item"] = "H";
                if (m_Footing != null)
                    dr["Value"] = m_Footing.Size.Depth;
                dr["Order"] = "03";
                m_SizeTable.Rows.Add(dr);
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + Name + ".DrawTriangle)");
            }
        }

        /// <summary>
        ///	正三角形断面を描画する
        /// </summary>
        private void DrawEquiTriangle()
        {
            // Sample triangle with side D = 1200 and corner cut C = 250, drawn as a hexagon
            // because each corner is cut off.
            try
            {
                // 描画クリア
                dp.ClearAll(false);

                // 寸法
                float d = 1200;
                float c = 250;
                // 60 degrees converted to radians; its sine is about 0.866, so dx = 1200 × 0.866 ≈
                // 1039.2 is the full triangle height and dy = 250 × 0.866 ≈ 216.5 is the height of
                // one corner cut.
                float deg = (float)(60 * 0.0174532922); //ラジアンに変換
                float dx = d * (float)System.Math.Sin(deg);
                float dy = c * (float)System.Math.Sin(deg);
                float h = 500;

                // 図形描画
                PointF sp = new PointF(400, 600);
                PointF[] vertexes = new PointF[6];
                // Vertices start on the top edge C in from each end, (650,600) and (1350,600),
                // step down the right edge to (1475,816.5), cut the bottom corner at Y 600 +
                // 1039.2 - 216.5 ≈ 1422.7 with X 1125 and 875, and return via (525,816.5).
                vertexes[0] = new PointF(sp.X + c, sp.Y);
                vertexes[1] = new PointF(sp.X + d - c, sp.Y);
                vertexes[2] = new PointF(sp.X + d - c / 2, sp.Y + dy);
                vertexes[3] = new PointF(sp.X + d / 2 + c / 2, sp.Y + dx - dy);
                vertexes[4] = new PointF(sp.X + d / 2 - c / 2, sp.Y + dx - dy);
                vertexes[5] = new PointF(sp.X + c / 2, sp.Y + dy);

                string layerCode = string.Empty; ;
                System.Drawing.Color color = Color.Black;
                float width = 1;
                System.Drawing.Drawing2D.DashStyle style = System.Drawing.Drawing2D.DashStyle.Solid;
                string nData = string.Empty;
                PolygonObject obj = new PolygonObject(vertexes, layerCode, color, width, style, nData);
                dp.Polygons.Add(obj);

                // 寸法作成
                dp.Dimensions.Font = new Font("ＭＳ ゴシック", 9);

                // 外面
                // d
                PointF spDim = vertexes[0];
                PointF epDim = vertexes[1];
                string text = "D";
                DimLayoutEnum layout = DimLayoutEnum.Horizon;
                DimTextLocationEnum textLocation = DimTextLocationEnum.Front;
                float space = 50;
                float addLen = 200;
                DimensionObject dimObj = new DimensionObject(spDim, epDim, text, layout, textLocation, space, addLen, nData);
                dp.Dimensions.Add(dimObj);

                // c
                spDim = vertexes[1];
                epDim = vertexes[2];
                text = "C";
                dimObj = new DimensionObject(spDim, epDim, text, layout, textLocation, space, addLen, nData);
                dp.Dimensions.Add(dimObj);

                // dx
                spDim = vertexes[3];
                // Labels alternate around the outline: 0 to 1 D, 1 to 2 C, 3 to 2 D, 4 to 3 C, 5
                // to 4 D and 5 to 0 C; the three middle ones use Slope2 and the last switches back
                // to Horizon.
                epDim = vertexes[2];
                text = "D";
                layout = DimLayoutEnum.Slope2;
                dimObj = new DimensionObject(spDim, epDim, text, layout, textLocation, space, addLen, nData);
                dp.Dimensions.Add(dimObj);

                // dy
                spDim = vertexes[4];
                epDim = vertexes[3];
                text = "C";
                dimObj = new DimensionObject(spDim, epDim, text, layout, textLocation, space, addLen, nData);
                dp.Dimensions.Add(dimObj);

                // dy
                spDim = vertexes[5];
                epDim = vertexes[4];
                text = "D";
                dimObj = new DimensionObject(spDim, epDim, text, layout, textLocation, space, addLen, nData);
                dp.Dimensions.Add(dimObj);

                // c
                layout = DimLayoutEnum.Horizon;
                spDim = vertexes[5];
                epDim = vertexes[0];
                text = "C";
                dimObj = new DimensionObject(spDim, epDim, text, layout, textLocation, space, addLen, nData);
                dp.Dimensions.Add(dimObj);

                // 側面
                // 描画
                sp = new PointF(400 + d + 400, 600);
                PointF[] sideVertexes = new PointF[4];
                sideVertexes[0] = sp;
                sideVertexes[1] = new PointF(sp.X + d - c, sp.Y);
                sideVertexes[2] = new PointF(sp.X + d - c, sp.Y + h);
                sideVertexes[3] = new PointF(sp.X, sp.Y + h);
                obj = new PolygonObject(sideVertexes, layerCode, color, width, style, nData);
                dp.Polygons.Add(obj);

                // 寸法作成
                // z方向
                layout = DimLayoutEnum.Slope;
                spDim = sideVertexes[1];
                epDim = new PointF(sideVertexes[1].X, sideVertexes[2].Y);
                text = "H";
                dimObj = new DimensionObject(spDim, epDim, text, layout, textLocation, space, addLen, nData);
                dp.Dimensions.Add(dimObj);

                // 寸法テーブルにコピー
                m_SizeTable.Clear();
                DataRow dr = m_SizeTable.NewRow();
                // Rows D, C and H map to Size.Dbase, Size.Chamfer and Size.Depth, the same fields
                // btnUpdate_Click writes for this shape.
                dr["Item"] = "D";
                if (m_Footing != null)
                    dr["Value"] = m_Footing.Size.Dbase;
                dr["Order"] = "01";
                m_SizeTable.Rows.Add(dr);

                dr = m_SizeTable.NewRow();
                dr["Item"] = "C";
                if (m_Footing != null)
                    dr["Value"] = m_Footing.Size.Chamfer;
                dr["Order"] = "02";
                m_SizeTable.Rows.Add(dr);

                dr = m_SizeTable.NewRow();
                dr["Item"] = "H";
                if (m_Footing != null)
                    dr["Value"] = m_Footing.Size.Depth;
                dr["Order"] = "03";
                m_SizeTable.Rows.Add(dr);
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + Name + ".DrawEquiTriangle)");
            }
        }

        /// <summary>
        ///	八角形断面を描画する
        /// </summary>
        private void DrawOctagon()
        {
            // Sample octagon 900 by 700 with every corner cut 200 by 200, plus a 900 by 500
            // elevation; it builds eleven size rows, Dx, Dy, four chamfer pairs and H.
            try
            {
                // 描画クリア
                dp.ClearAll(false);

                // 図形描画
                float dx = 900;
                float dy = 700;
                float cx = 200;
                float cy = 200;
                float h = 500;

                PointF sp = new PointF(600, 600);
                PointF[] vertexes = new PointF[8];
                // Vertices go clockwise from the top edge: (800,600), (1300,600), (1500,800),
                // (1500,1100), (1300,1300), (800,1300), (600,1100), (600,800).
                vertexes[0] = new PointF(sp.X + cx, sp.Y);
                vertexes[1] = new PointF(sp.X + dx - cx, sp.Y);
                vertexes[2] = new PointF(sp.X + dx, sp.Y + cy);
                vertexes[3] = new PointF(sp.X + dx, sp.Y + dy - cy);
                vertexes[4] = new PointF(sp.X + dx - cx, sp.Y + dy);
                vertexes[5] = new PointF(sp.X + cx, sp.Y + dy);
                vertexes[6] = new PointF(sp.X, sp.Y + dy - cy);
                vertexes[7] = new PointF(sp.X, sp.Y + cy);

                string layerCode = string.Empty; ;
                System.Drawing.Color color = Color.Black;
                float width = 1;
                System.Drawing.Drawing2D.DashStyle style = System.Drawing.Drawing2D.DashStyle.Solid;
                string nData = string.Empty;
                PolygonObject obj = new PolygonObject(vertexes, layerCode, color, width, style, nData);
                dp.Polygons.Add(obj);

                // 寸法作成
                dp.Dimensions.Font = new Font("ＭＳ ゴシック", 9);

                // 外面
                // x方向
                PointF spDim = new PointF(vertexes[7].X, vertexes[0].Y);
                PointF epDim = new PointF(vertexes[2].X, vertexes[0].Y);
                string text = "Dx";
                DimLayoutEnum layout = DimLayoutEnum.Horizon;
                DimTextLocationEnum textLocation = DimTextLocationEnum.Front;
                float space = 50;
                float addLen = 400;
                DimensionObject dimObj = new DimensionObject(spDim, epDim, text, layout, textLocation, space, addLen, nData);
                dp.Dimensions.Add(dimObj);

                // cx(1)
                addLen = 200;
                // Along the top the chain is Cx1 600 to 800, (A) 800 to 1300 and Cx2 1300 to 1500;
                // along the bottom Cx4 and Cx3 use the Slope2 layout.
                spDim = new PointF(vertexes[7].X, vertexes[0].Y);
                epDim = new PointF(vertexes[0].X, vertexes[0].Y);
                text = "Cx1";
                dimObj = new DimensionObject(spDim, epDim, text, layout, textLocation, space, addLen, nData);
                dp.Dimensions.Add(dimObj);

                spDim = new PointF(vertexes[0].X, vertexes[0].Y);
                epDim = new PointF(vertexes[1].X, vertexes[0].Y);
                text = "(A)";
                dimObj = new DimensionObject(spDim, epDim, text, layout, textLocation, space, addLen, nData);
                dp.Dimensions.Add(dimObj);

                spDim = new PointF(vertexes[1].X, vertexes[0].Y);
                epDim = new PointF(vertexes[2].X, vertexes[0].Y);
                text = "Cx2";
                dimObj = new DimensionObject(spDim, epDim, text, layout, textLocation, space, addLen, nData);
                dp.Dimensions.Add(dimObj);

                // cx(2)
                layout = DimLayoutEnum.Slope2;
                spDim = new PointF(vertexes[6].X, vertexes[5].Y);
                epDim = new PointF(vertexes[5].X, vertexes[5].Y);
                text = "Cx4";
                dimObj = new DimensionObject(spDim, epDim, text, layout, textLocation, space, addLen, nData);
                dp.Dimensions.Add(dimObj);

                spDim = new PointF(vertexes[4].X, vertexes[4].Y);
                epDim = new PointF(vertexes[3].X, vertexes[4].Y);
                text = "Cx3";
                dimObj = new DimensionObject(spDim, epDim, text, layout, textLocation, space, addLen, nData);
                dp.Dimensions.Add(dimObj);

                // y方向
                layout = DimLayoutEnum.Vertical;
                addLen = 400;
                // Dy and the left chain Cy1, (B), Cy4 run down the X of vertex 7, 600, while Cy2
                // and Cy3 are dimensioned on the right edge at X 1500 with the Slope layout.
                spDim = new PointF(vertexes[7].X, vertexes[0].Y);
                epDim = new PointF(vertexes[7].X, vertexes[5].Y);
                text = "Dy";
                dimObj = new DimensionObject(spDim, epDim, text, layout, textLocation, space, addLen, nData);
                dp.Dimensions.Add(dimObj);

                // cy(1)
                addLen = 200;
                spDim = new PointF(vertexes[7].X, vertexes[0].Y);
                epDim = new PointF(vertexes[7].X, vertexes[7].Y);
                text = "Cy1";
                dimObj = new DimensionObject(spDim, epDim, text, layout, textLocation, space, addLen, nData);
                dp.Dimensions.Add(dimObj);

                spDim = new PointF(vertexes[7].X, vertexes[7].Y);
                epDim = new PointF(vertexes[7].X, vertexes[6].Y);
                text = "(B)";
                dimObj = new DimensionObject(spDim, epDim, text, layout, textLocation, space, addLen, nData);
                dp.Dimensions.Add(dimObj);

                spDim = new PointF(vertexes[7].X, vertexes[6].Y);
                epDim = new PointF(vertexes[7].X, vertexes[5].Y);
                text = "Cy4";
                dimObj = new DimensionObject(spDim, epDim, text, layout, textLocation, space, addLen, nData);
                dp.Dimensions.Add(dimObj);

                // cy(2)
                layout = DimLayoutEnum.Slope;
                spDim = new PointF(vertexes[2].X, vertexes[1].Y);
                epDim = new PointF(vertexes[2].X, vertexes[2].Y);
                text = "Cy2";
                dimObj = new DimensionObject(spDim, epDim, text, layout, textLocation, space, addLen, nData);
                dp.Dimensions.Add(dimObj);

                spDim = new PointF(vertexes[3].X, vertexes[3].Y);
                epDim = new PointF(vertexes[3].X, vertexes[4].Y);
                text = "Cy3";
                dimObj = new DimensionObject(spDim, epDim, text, layout, textLocation, space, addLen, nData);
                dp.Dimensions.Add(dimObj);

                // 側面
                // 描画
                sp = new PointF(600 + dx + 500, 600);
                PointF[] sideVertexes = new PointF[4];
                sideVertexes[0] = sp;
                sideVertexes[1] = new PointF(sp.X + dx, sp.Y);
                sideVertexes[2] = new PointF(sp.X + dx, sp.Y + h);
                sideVertexes[3] = new PointF(sp.X, sp.Y + h);
                obj = new PolygonObject(sideVertexes, layerCode, color, width, style, nData);
                dp.Polygons.Add(obj);

                // 寸法作成
                // z方向
                layout = DimLayoutEnum.Slope;
                spDim = sideVertexes[1];
                epDim = new PointF(sideVertexes[1].X, sideVertexes[2].Y);
                text = "H";
                dimObj = new DimensionObject(spDim, epDim, text, layout, textLocation, space, addLen, nData);
                dp.Dimensions.Add(dimObj);

                // 寸法テーブルにコピー
                m_SizeTable.Clear();
                DataRow dr;
                dr = m_SizeTable.NewRow();
                dr["Item"] = "Dx";
                if (m_Footing != null)
                    dr["Value"] = m_Footing.Size.Dx;
                dr["Order"] = "01";
                m_SizeTable.Rows.Add(dr);

                dr = m_SizeTable.NewRow();
                dr["Item"] = "Dy";
                if (m_Footing != null)
                    dr["Value"] = m_Footing.Size.Dy;
                dr["Order"] = "02";
                m_SizeTable.Rows.Add(dr);

                dr = m_SizeTable.NewRow();
                dr["Item"] = "Cx1";
                if (m_Footing != null)
                    dr["Value"] = m_Footing.Size.ChamferX1;
                dr["Order"] = "03";
                m_SizeTable.Rows.Add(dr);

                dr = m_SizeTable.NewRow();
                dr["Item"] = "Cy1";
                if (m_Footing != null)
                    dr["Value"] = m_Footing.Size.ChamferY1;
                dr["Order"] = "04";
                m_SizeTable.Rows.Add(dr);

                dr = m_SizeTable.NewRow();
                dr["Item"] = "Cx2";
                if (m_Footing != null)
                    dr["Value"] = m_Footing.Size.ChamferX2;
                dr["Order"] = "05";
                m_SizeTable.Rows.Add(dr);

                dr = m_SizeTable.NewRow();
                dr["Item"] = "Cy2";
                if (m_Footing != null)
                    dr["Value"] = m_Footing.Size.ChamferY2;
                dr["Order"] = "06";
                m_SizeTable.Rows.Add(dr);

                dr = m_SizeTable.NewRow();
                dr["Item"] = "Cx3";
                if (m_Footing != null)
                    dr["Value"] = m_Footing.Size.ChamferX3;
                dr["Order"] = "07";
                m_SizeTable.Rows.Add(dr);

                dr = m_SizeTable.NewRow();
                dr["Item"] = "Cy3";
                if (m_Footing != null)
                    dr["Value"] = m_Footing.Size.ChamferY3;
                dr["Order"] = "08";
                m_SizeTable.Rows.Add(dr);

                dr = m_SizeTable.NewRow();
                dr["Item"] = "Cx4";
                if (m_Footing != null)
                    dr["Value"] = m_Footing.Size.ChamferX4;
                dr["Order"] = "09";
                m_SizeTable.Rows.Add(dr);

                dr = m_SizeTable.NewRow();
                dr["Item"] = "Cy4";
                if (m_Footing != null)
                    dr["Value"] = m_Footing.Size.ChamferY4;
                // Eleven rows '01' to '11'; the zero padding keeps '10' and '11' after '09' in the
                // text sort.
                dr["Order"] = "10";
                m_SizeTable.Rows.Add(dr);

                dr = m_SizeTable.NewRow();
                dr["Item"] = "H";
                if (m_Footing != null)
                    dr["Value"] = m_Footing.Size.Depth;
                dr["Order"] = "11";
                m_SizeTable.Rows.Add(dr);
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + Name + ".DrawOctagon)");
            }
        }

        /// <summary>
        /// 寸法テーブル表示
        /// </summary>
        private void ShowSizeTable()
        {
            // Binds fgSize once, from the Load handler; since the DataView is live over
            // m_SizeTable, later Clear and Add calls in the Draw methods show up in the grid
            // without rebinding.
            try
            {
                // 再描画OFF
                fgSize.Redraw = false;

                // DataView
                string filter = string.Empty;
                string sort = "Order";
                DataView dv = new DataView(m_SizeTable, filter, sort,
                    DataViewRowState.CurrentRows);
                // Redraw was turned off above and is turned back on in finally, so the grid
                // repaints once after the settings, even when one of them throws.
                fgSize.DataSource = dv;

                // その他の設定
                fgSize.ShowCursor = false;
                fgSize.ShowErrors = true;
                fgSize.HighLight = C1.Win.FlexGrid.HighLightEnum.WithFocus;  // 行、列ヘッダをカーソルに合せて変色
                fgSize.AllowAddNew = false;
                fgSize.AllowEditing = true;
                fgSize.AllowDelete = false;
                fgSize.AllowSorting = C1.Win.FlexGrid.AllowSortingEnum.None;
                // Column 0 is the grid's own fixed column, set to width 0 below; freezing one
                // scrollable column keeps the Item names in view.
                fgSize.Cols.Frozen = 1;				// 固定列数

                // 列ヘッダー
                fgSize[0, 1] = "項目";
                // Headers are set by index after binding, relying on the bound columns landing at
                // 1, 2 and 3 in the table's column order.
                fgSize[0, 2] = "値";
                fgSize[0, 3] = "表示順";

                // 各カラムのスタイル設定
                for (int i = 1; i < fgSize.Cols.Count; i++)
                {
                    fgSize.Cols[i].TextAlignFixed =
                        C1.Win.FlexGrid.TextAlignEnum.CenterCenter;
                    fgSize.Cols[i].TextAlign =
                        C1.Win.FlexGrid.TextAlignEnum.CenterCenter;
                }

                // 列幅
                fgSize.Cols[0].Width = 0;	// カレントセル列
                fgSize.Cols[1].Width = 60;
                fgSize.Cols[2].Width = 60;
                // Order stays in the view only for sorting and is hidden from the user.
                fgSize.Cols[3].Visible = false;

                // 行高さ
                fgSize.Rows.DefaultSize = 18;
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + Name + ".ShowSizeTable)");
            }
            finally
            {
                // 再描画ON
                fgSize.Redraw = true;
            }
        }

        /// <summary>
        /// 配筋テーブル表示
        /// </summary>
        private void ShowBarTable()
        {
            try
            {
                // 再描画OFF
                fgBar.Redraw = false;

                // DataView
                string filter = "";
                string sort = "Order";
                // Same live binding as the size grid, sorted by the Order text '1' to '5', so
                // AddEmptyData's Clear and Add calls reach the grid directly.
                DataView dv = new DataView(m_BarTable, filter, sort, DataViewRowState.CurrentRows);
                fgBar.DataSource = dv;

                // その他の設定
                fgBar.ShowCursor = false;
                fgBar.ShowErrors = true;
                fgBar.HighLight
                    = C1.Win.FlexGrid.HighLightEnum.WithFocus;  // 行、列ヘッダをカーソルに合せて変色
                // Adding, deleting and sorting are off, so the five rows and their Order stay as
                // AddEmptyData made them and SetBarData sees the expected Pos values.
                fgBar.AllowAddNew = false;
                fgBar.AllowEditing = true;
                fgBar.AllowDelete = false;
                fgBar.AllowSorting = C1.Win.FlexGrid.AllowSortingEnum.None;

                // 列ヘッダー
                fgBar[0, 1] = "部位";
                fgBar[0, 2] = "形状";
                fgBar[0, 3] = "径";
                fgBar[0, 4] = "鋼種";
                fgBar[0, 5] = "本数";
                fgBar[0, 6] = "高さ";
                fgBar[0, 7] = "曲げ";
                fgBar[0, 8] = "ﾋﾟｯﾁ";
                fgBar[0, 9] = "表示順";

                // 各カラムのスタイル設定
                for (int i = 1; i < fgBar.Cols.Count; i++)
                {
                    fgBar.Cols[i].TextAlignFixed =
                        C1.Win.FlexGrid.TextAlignEnum.CenterCenter;
                    fgBar.Cols[i].TextAlign =
                        C1.Win.FlexGrid.TextAlignEnum.CenterCenter;
                }
                // Pos is left-aligned; the combo lists set next on columns 2 to 4 are also what
                // Check uses through ComboListContains to validate Shape, Bar and Strength.
                fgBar.Cols[1].TextAlign
                    = C1.Win.FlexGrid.TextAlignEnum.LeftCenter;
                // 形状
                fgBar.Cols[2].ComboList = "無し|直線|コ形|Ｃ形";
                // 径
                fgBar.Cols[3].ComboList = "D10|D13|D16|D19|D22|D25|D29|D32|D35|D38|D41|D51";
                // 鉄筋種別
                fgBar.Cols[4].ComboList = "SD295|SD345|SD390|SD490|SD295A|SD295B";

                // 列幅
                fgBar.Cols[0].Width = 0;	// カレントセル列
                fgBar.Cols[1].Width = 100;
                fgBar.Cols[2].Width = 60;
                fgBar.Cols[3].Width = 60;
                fgBar.Cols[4].Width = 60;
                fgBar.Cols[5].Width = 60;
                fgBar.Cols[6].Width = 60;
                fgBar.Cols[7].Width = 60;
                // Pitch and Order are hidden, so Pitch cannot be edited here and keeps its default
                // 0 or the loaded value.
                fgBar.Cols[8].Visible = false;
                fgBar.Cols[9].Visible = false;

                // 行高さ
                fgBar.Rows.DefaultSize = 20;
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + Name + ".ShowBarTable)");
            }
            finally
            {
                // 再描画ON
                fgBar.Redraw = true;
            }
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        private bool Check()
        {
            // Collects every problem instead of stopping at the first: ret turns false and the
            // control or cell gets an error mark. Marks from the previous run are cleared first by
            // the Rcd helpers, so fixed inputs lose their marks.
            bool ret = true;
            Rcd.ClearErrIcon(err, this);
            Rcd.ClearGridErr(m_SizeTable);
            Rcd.ClearGridErr(m_BarTable);

            if (this.txtCode.Text == string.Empty)
            {
                ret = false;
                err.SetError(txtCode, "入力して下さい。");
            }
            if (cboShape.SelectedIndex == -1)
            {
                ret = false;
                err.SetError(cboShape, "選択して下さい。");
            }
            // Each cover must be numeric and 0 or more: '-5' and 'abc' both fail with the same
            // message, '0' passes.
            if (Microsoft.VisualBasic.Information.IsNumeric(txtKt.Text))
            {
                float val = Convert.ToSingle(txtKt.Text);
                if (val < 0)
                {
                    ret = false;
                    err.SetError(txtKt, "0以上の数値を入力して下さい。");
                }
            }
            else
            {
                ret = false;
                err.SetError(txtKt, "0以上の数値を入力して下さい。");
            }
            if (Microsoft.VisualBasic.Information.IsNumeric(txtKb.Text))
            {
                float val = Convert.ToSingle(txtKb.Text);
                if (val < 0)
                {
                    ret = false;
                    err.SetError(txtKb, "0以上の数値を入力して下さい。");
                }
            }
            else
            {
                ret = false;
                err.SetError(txtKb, "0以上の数値を入力して下さい。");
            }
            if (Microsoft.VisualBasic.Information.IsNumeric(txtKs.Text))
            {
                float val = Convert.ToSingle(txtKs.Text);
                if (val < 0)
                {
                    ret = false;
                    err.SetError(txtKs, "0以上の数値を入力して下さい。");
                }
            }
            else
            {
                ret = false;
                err.SetError(txtKs, "0以上の数値を入力して下さい。");
            }

            // An empty FC passes. Otherwise the text must be longer than two characters, start
            // with 'FC' in that exact case and have a numeric rest: 'FC24' passes, while 'FC' and
            // 'Fc24' fail.
            if (this.cboFc.Text != string.Empty)
            {
                if (this.cboFc.Text.Length > 2)
                {
                    if (this.cboFc.Text.Substring(0, 2) == "FC")
                    {
                        if (Microsoft.VisualBasic.Information.IsNumeric(cboFc.Text.Substring(2)))
                        {
                        }
                        else
                        {
                            ret = false;
                            err.SetError(cboFc, "「FCxx」という形式で入力して下さい。");
                        }
                    }
                    else
                    {
                        ret = false;
                        err.SetError(cboFc, "「FCxx」という形式で入力して下さい。");
                    }
                }
                else
                {
                    ret = false;
                    err.SetError(cboFc, "「FCxx」という形式で入力して下さい。");
                }
            }

            // 寸法テーブルチェック
            for (int i = 0; i < m_SizeTable.Rows.Count; i++)
            {
                // Size values must be above 0, so a DBNull value left for a new section fails; the
                // error goes on the row through SetColumnError, which the grid shows because
                // ShowErrors is on.
                DataRow dr = m_SizeTable.Rows[i];
                if (dr["Item"].ToString() != string.Empty)
                {
                    if (Microsoft.VisualBasic.Information.IsNumeric(dr["Value"]))
                    {
                        float val = Convert.ToSingle(dr["Value"]);
                        if (val <= 0)
                        {
                            ret = false;
                            dr.SetColumnError("Value", "0より大きい数値を入力して下さい。");
                        }
                    }
                    else
                    {
                        ret = false;
                        dr.SetColumnError("Value", "0より大きい数値を入力して下さい。");
                    }
                }
            }

            // 配筋テーブルチェック
            for (int i = 0; i < m_BarTable.Rows.Count; i++)
            {
                DataRow dr = m_BarTable.Rows[i];
                // 'pos' still finds the Pos column because DataTable column lookup by name ignores
                // case when only one column matches.
                if (dr["pos"].ToString() != string.Empty)
                {
                    string shape = dr["Shape"].ToString();
                    string bar = dr["Bar"].ToString();
                    string strength = dr["Strength"].ToString();
                    string n = dr["N"].ToString();
                    string height = dr["Height"].ToString();
                    string hookLeng = dr["HookLength"].ToString();
                    string pitch = dr["Pitch"].ToString();

                    // 形状チェック
                    if (fgBar.ComboListContains(fgBar.Cols[2], shape))
                    {
                        // Only rows whose Shape is in the combo list get this far; '無し' or empty
                        // skips the remaining checks, so blank rows pass. Otherwise Bar and
                        // Strength must come from their lists.
                        if (shape != "無し" && shape != string.Empty)
                        {
                            // コンボリストチェック
                            if (!fgBar.ComboListContains(fgBar.Cols[3], bar))
                            {
                                ret = false;
                                dr.SetColumnError("Bar", "ﾘｽﾄから選択して下さい。");
                            }
                            if (!fgBar.ComboListContains(fgBar.Cols[4], strength))
                            {
                                ret = false;
                                dr.SetColumnError("Strength", "ﾘｽﾄから選択して下さい。");
                            }
                            // N must be numeric and 0 or more, so a count of 0 is accepted for a
                            // row with a shape.
                            if (Microsoft.VisualBasic.Information.IsNumeric(n))
                            {
                                int val = Convert.ToInt32(n);
                                if (val < 0)
                                {
                                    ret = false;
                                    dr.SetColumnError("N", "0以上の数値を入力して下さい。");
                                }
                            }
                            else
                            {
                                ret = false;
                                dr.SetColumnError("N", "0以上の数値を入力して下さい。");
                            }
                            // Height and HookLength are checked only when numeric, so a blank
                            // value is accepted and SetBarData stores it as 0.
                            if (Microsoft.VisualBasic.Information.IsNumeric(height))
                            {
                                float val = Convert.ToSingle(height);
                                if (val < 0)
                                {
                                    ret = false;
                                    dr.SetColumnError("Height", "0以上の数値を入力して下さい。");
                                }
                            }
                            if (Microsoft.VisualBasic.Information.IsNumeric(hookLeng))
                            {
                                float val = Convert.ToSingle(hookLeng);
                                if (val < 0)
                                {
                                    ret = false;
                                    dr.SetColumnError("HookLength", "0以上の数値を入力して下さい。");
                                }
                            }
                        }
                    }
                    else
                    {
                        ret = false;
                        dr.SetColumnError("Shape", "ﾘｽﾄから選択して下さい。");
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the ErrorProvider created with it in InitializeComponent, so
            // disposing it releases that provider along with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///	Visual Studio で生成されたコード
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSecFooting));
            this.err = new System.Windows.Forms.ErrorProvider(this.components);
            this.sts = new System.Windows.Forms.StatusStrip();
            this.sl = new System.Windows.Forms.ToolStripStatusLabel();
            this.txtKb = new System.Windows.Forms.TextBox();
            this.txtKt = new System.Windows.Forms.TextBox();
            this.lblCover = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.cboFc = new System.Windows.Forms.ComboBox();
            this.lblFc = new System.Windows.Forms.Label();
            this.cboShape = new System.Windows.Forms.ComboBox();
            this.lblShape = new System.Windows.Forms.Label();
            this.txtKs = new System.Windows.Forms.TextBox();
            this.dp = new SYRALIO.DrawingPanel();
            this.fgBar = new SYRALIO.FlexGridEx();
            this.fgSize = new SYRALIO.FlexGridEx();
            this.lblBarArrangement = new System.Windows.Forms.Label();
            this.btnUpdate = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.err)).BeginInit();
            this.sts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fgBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fgSize)).BeginInit();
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
            this.sts.Location = new System.Drawing.Point(0, 449);
            this.sts.Name = "sts";
            this.sts.Size = new System.Drawing.Size(534, 22);
            this.sts.SizingGrip = false;
            this.sts.TabIndex = 14;
            this.sts.Text = "statusStrip1";
            // 
            // sl
            // 
            this.sl.Name = "sl";
            this.sl.Size = new System.Drawing.Size(0, 17);
            // 
            // txtKb
            // 
            this.txtKb.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtKb.Location = new System.Drawing.Point(355, 10);
            this.txtKb.Name = "txtKb";
            this.txtKb.Size = new System.Drawing.Size(40, 19);
            this.txtKb.TabIndex = 3;
            this.txtKb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtKt
            // 
            this.txtKt.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtKt.Location = new System.Drawing.Point(310, 10);
            this.txtKt.Name = "txtKt";
            this.txtKt.Size = new System.Drawing.Size(40, 19);
            this.txtKt.TabIndex = 2;
            this.txtKt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblCover
            // 
            this.lblCover.Location = new System.Drawing.Point(220, 10);
            this.lblCover.Name = "lblCover";
            this.lblCover.Size = new System.Drawing.Size(90, 20);
            this.lblCover.TabIndex = 11;
            this.lblCover.Text = "ｶﾌﾞﾘ 上,下,横:";
            this.lblCover.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCode
            // 
            this.txtCode.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtCode.Location = new System.Drawing.Point(45, 10);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(50, 19);
            this.txtCode.TabIndex = 0;
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(10, 10);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(35, 20);
            this.lblCode.TabIndex = 9;
            this.lblCode.Text = "符号:";
            this.lblCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboFc
            // 
            this.cboFc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFc.FormattingEnabled = true;
            this.cboFc.Location = new System.Drawing.Point(470, 10);
            this.cboFc.Name = "cboFc";
            this.cboFc.Size = new System.Drawing.Size(50, 20);
            this.cboFc.TabIndex = 5;
            // 
            // lblFc
            // 
            this.lblFc.Location = new System.Drawing.Point(440, 10);
            this.lblFc.Name = "lblFc";
            this.lblFc.Size = new System.Drawing.Size(30, 20);
            this.lblFc.TabIndex = 12;
            this.lblFc.Text = "FC:";
            this.lblFc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboShape
            // 
            this.cboShape.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboShape.FormattingEnabled = true;
            this.cboShape.Items.AddRange(new object[] {
            "矩形",
            "矩形(ﾃｰﾊﾟｰ)",
            "直角三角形",
            "正三角形",
            "八角形"});
            this.cboShape.Location = new System.Drawing.Point(135, 10);
            this.cboShape.Name = "cboShape";
            this.cboShape.Size = new System.Drawing.Size(80, 20);
            this.cboShape.TabIndex = 1;
            // 
            // lblShape
            // 
            this.lblShape.Location = new System.Drawing.Point(100, 10);
            this.lblShape.Name = "lblShape";
            this.lblShape.Size = new System.Drawing.Size(35, 20);
            this.lblShape.TabIndex = 10;
            this.lblShape.Text = "形状:";
            this.lblShape.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtKs
            // 
            this.txtKs.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtKs.Location = new System.Drawing.Point(400, 10);
            this.txtKs.Name = "txtKs";
            this.txtKs.Size = new System.Drawing.Size(40, 19);
            this.txtKs.TabIndex = 4;
            this.txtKs.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // dp
            // 
            this.dp.AddGridLine = true;
            this.dp.AllowMove = false;
            this.dp.AllowObjectMove = false;
            this.dp.AllowResize = false;
            this.dp.AreaZoom = false;
            this.dp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dp.BottomMargin = 0;
            this.dp.CheckApplicationName = false;
            this.dp.DashDotDotPattern = null;
            this.dp.DashDotPattern = null;
            this.dp.DashPattern = null;
            this.dp.DeformLine = 0F;
            this.dp.DeformLineLayers = null;
            this.dp.DeformPoint = 0F;
            this.dp.DeformPointLayers = null;
            this.dp.DotPattern = null;
            this.dp.DrawingMode = SYRALIO.DrawingModeEnum.ModelMode;
            this.dp.DrawingRatio = 0F;
            this.dp.DrawingScale = 0F;
            this.dp.GridLineColor = System.Drawing.Color.White;
            this.dp.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.dp.GridLineVisible = false;
            this.dp.GridLineWidth = 1F;
            this.dp.GridShadowColor = System.Drawing.Color.DarkGray;
            this.dp.HighSpeedSnap = true;
            this.dp.ImageData = null;
            this.dp.ImageDensity = 1F;
            this.dp.ImageOrigin = ((System.Drawing.PointF)(resources.GetObject("dp.ImageOrigin")));
            this.dp.ImageSize = new System.Drawing.Size(0, 0);
            this.dp.ImageVisible = true;
            this.dp.IsImageLast = false;
            this.dp.IsMoving = false;
            this.dp.IsResizing = false;
            this.dp.IsSnapFree = false;
            this.dp.LastDrawArcLayers = null;
            this.dp.LastDrawBaseLineLayers = null;
            this.dp.LastDrawCircleLayers = null;
            this.dp.LastDrawDimensionLayers = null;
            this.dp.LastDrawLineLayers = null;
            this.dp.LastDrawPointLayers = null;
            this.dp.LastDrawPolygonLayers = null;
            this.dp.LastDrawPolylineLayers = null;
            this.dp.LastDrawRectangleLayers = null;
            this.dp.LastDrawStringLayers = null;
            this.dp.LastDrawTableLayers = null;
            this.dp.LeftMargin = 0;
            this.dp.LicenseKey = "";
            this.dp.Location = new System.Drawing.Point(5, 35);
            this.dp.MarkerColor = System.Drawing.Color.Black;
            this.dp.MarkerFill = true;
            this.dp.MarkerRect = new System.Drawing.Rectangle[] {
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0)};
            this.dp.MarkerShape = SYRALIO.PointShapeEnum.Rectangle;
            this.dp.MarkerSize = new System.Drawing.Size(10, 10);
            this.dp.MarkerStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.dp.MarkerWidth = 1F;
            this.dp.MaxUndo = 100;
            this.dp.MaxVertex = 100;
            this.dp.MinusXGrid = 0;
            this.dp.MinusYGrid = 0;
            this.dp.Mode = SYRALIO.ModeEnum.None;
            this.dp.Name = "dp";
            this.dp.Object = "";
            this.dp.OfflineCode = "";
            this.dp.OffsetX = 0F;
            this.dp.OffsetY = 0F;
            this.dp.Origin = new System.Drawing.Point(0, 225);
            this.dp.Ratio = 0.1125F;
            this.dp.RedoFileName = "";
            this.dp.Redraw = true;
            this.dp.RightAngleOnly = false;
            this.dp.RightMargin = 0;
            this.dp.SelectMode = SYRALIO.SelectModeEnum.SelectOne;
            this.dp.SerialCode = "";
            this.dp.ShowCenterMarker = false;
            this.dp.ShowConerMarker = false;
            this.dp.ShowMidMarker = false;
            this.dp.Size = new System.Drawing.Size(395, 225);
            this.dp.SnapCrossPoint = false;
            this.dp.SnapDimensionEnd = false;
            this.dp.SnapGuideRectangleVertex = false;
            this.dp.SnapLineEnd = false;
            this.dp.SnapMode = SYRALIO.SnapModeEnum.None;
            this.dp.SnapPointObject = false;
            this.dp.SnapPolygonSideCrossPoint = false;
            this.dp.SnapPolygonVertex = false;
            this.dp.SnapRectangleVertex = false;
            this.dp.StretchPointSize = new System.Drawing.SizeF(50F, 50F);
            this.dp.StretchRect = null;
            this.dp.TabIndex = 78;
            this.dp.TableTemp = null;
            this.dp.TabStop = false;
            this.dp.TextRatio = 0.75F;
            this.dp.TopMargin = 0;
            this.dp.TrimR = 500F;
            this.dp.UndoFileName = "";
            this.dp.UseRightClick = false;
            this.dp.X = 0F;
            this.dp.XGrid = 33;
            this.dp.XMax = 3300F;
            this.dp.XPitch = 100F;
            this.dp.Y = 0F;
            this.dp.YGrid = 20;
            this.dp.YMax = 2000F;
            this.dp.YPitch = 100F;
            this.dp.ZoomingRatio = 1F;
            // 
            // fgBar
            // 
            this.fgBar.ColumnInfo = "10,1,0,0,0,-1,Columns:";
            this.fgBar.Location = new System.Drawing.Point(5, 285);
            this.fgBar.Name = "fgBar";
            this.fgBar.Size = new System.Drawing.Size(525, 130);
            this.fgBar.StyleInfo = resources.GetString("fgBar.StyleInfo");
            this.fgBar.TabIndex = 7;
            // 
            // fgSize
            // 
            this.fgSize.ColumnInfo = "10,1,0,0,0,-1,Columns:";
            this.fgSize.Location = new System.Drawing.Point(405, 35);
            this.fgSize.Name = "fgSize";
            this.fgSize.Size = new System.Drawing.Size(125, 225);
            this.fgSize.StyleInfo = resources.GetString("fgSize.StyleInfo");
            this.fgSize.TabIndex = 6;
            // 
            // lblBarArrangement
            // 
            this.lblBarArrangement.Location = new System.Drawing.Point(5, 265);
            this.lblBarArrangement.Name = "lblBarArrangement";
            this.lblBarArrangement.Size = new System.Drawing.Size(35, 20);
            this.lblBarArrangement.TabIndex = 13;
            this.lblBarArrangement.Text = "配筋:";
            this.lblBarArrangement.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdate.Location = new System.Drawing.Point(465, 420);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(60, 25);
            this.btnUpdate.TabIndex = 8;
            this.btnUpdate.Text = "更新";
            this.btnUpdate.UseVisualStyleBackColor = true;
            // 
            // frmSecFooting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(534, 471);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.lblBarArrangement);
            this.Controls.Add(this.fgSize);
            this.Controls.Add(this.fgBar);
            this.Controls.Add(this.dp);
            this.Controls.Add(this.txtKs);
            this.Controls.Add(this.cboShape);
            this.Controls.Add(this.lblShape);
            this.Controls.Add(this.txtKb);
            this.Controls.Add(this.txtKt);
            this.Controls.Add(this.lblCover);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.cboFc);
            this.Controls.Add(this.lblFc);
            this.Controls.Add(this.sts);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.Name = "frmSecFooting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.frmSecFooting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.err)).EndInit();
            this.sts.ResumeLayout(false);
            this.sts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fgBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fgSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
