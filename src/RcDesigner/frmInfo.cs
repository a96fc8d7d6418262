/*
 * Shows a modal-style input form for project information (dates, staff, project name, story
 * counts, designer, constructor, drawing-area size, memo) plus an editable floor list, and hands
 * the entered values back through properties. The floor list lives in m_Table, a DataTable with
 * Name, Height and Kind columns built in the constructor, so FloorListString can fill it before
 * the form is shown. On Load, ten blank rows are appended and the table is bound to the grid
 * through a view sorted by Height descending. OK runs Check, which marks every invalid field, and
 * only when Check passes does Cancel become false. The caller reads FloorList, FloorListString and
 * the other properties afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data;
using C1.Win.FlexGrid;
using Microsoft.VisualBasic;

namespace RcDesigner
{
    /// <summary>
    /// 物件情報入力画面クラス
    /// </summary>
    public partial class frmInfo : Form
    {
        #region フィールド

        /// <summary>書類情報</summary>
        private Rcd m_Rcd = null;
        /// <summary>階リスト格納用テーブル</summary>
        private DataTable m_Table = null;
        /// <summary>ｷｬﾝｾﾙ区分</summary>
        /// <remarks>true:ｷｬﾝｾﾙ、false:OK</remarks>
        private bool m_Cancel = true;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="rcd">提出書類オブジェクト</param>
        public frmInfo(Rcd rcd)
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();

            // DrawingAreaChanged compares the form's entered size against this object's
            // DrawingArea.
            m_Rcd = rcd;

            // テーブル作成
            CreateTable();
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// ｷｬﾝｾﾙかどうかを取得する
        /// </summary>
        /// <value>true:ｷｬﾝｾﾙ、false:OK</value>
        public bool Cancel
        {
            // Starts true and is cleared only by a successful OK, so closing by the title bar, Esc
            // (CancelButton) or the Cancel button all report cancel.
            get { return m_Cancel; }
        }

        /// <summary>
        /// 入力日付を取得、設定する
        /// </summary>
        public DateTime CreationDate
        {
            get { return dtpDate.Value; }
            set { dtpDate.Value = value; }
        }

        /// <summary>
        /// 担当者名を取得、設定する
        /// </summary>
        public string Staff
        {
            get { return txtStaff.Text; }
            set { txtStaff.Text = value; }
        }

        /// <summary>
        /// 物件名を取得、設定する
        /// </summary>
        public string JobTitle
        {
            get { return txtJobTitle.Text; }
            set { txtJobTitle.Text = value; }
        }

        /// <summary>
        /// 地上階数を取得、設定する
        /// </summary>
        public string NofStory
        {
            get { return txtNofStory.Text; }
            set { txtNofStory.Text = value; }
        }

        /// <summary>
        /// 地下階数を取得、設定する
        /// </summary>
        public string NofBasement
        {
            get { return txtNofBasement.Text; }
            set { txtNofBasement.Text = value; }
        }

        /// <summary>
        /// 設計者名を取得、設定する
        /// </summary>
        public string Design
        {
            get { return txtDesign.Text; }
            set { txtDesign.Text = value; }
        }

        /// <summary>
        /// 施工者名を取得、設定する
        /// </summary>
        public string Construction
        {
            get { return txtConstruction.Text; }
            set { txtConstruction.Text = value; }
        }

        /// <summary>
        /// 施工日を取得、設定する
        /// </summary>
        public DateTime CompletionDate
        {
            get { return dtpCompletion.Value; }
            set { dtpCompletion.Value = value; }
        }

        /// <summary>
        /// 描画ｴﾘｱを取得、設定する
        /// </summary>
        public SizeF DrawingArea
        {
            // Parses both text boxes with Convert.ToSingle, so text that is not a number throws.
            // Read it after Check has accepted the input. Example: txtX "420" and txtY "297" give
            // SizeF(420, 297).
            get { return new SizeF(Convert.ToSingle(txtX.Text), Convert.ToSingle(txtY.Text)); }
            set
            {
                // Writes the float's default string form, e.g. 420 becomes "420" and 420.5 becomes
                // "420.5", which the getter parses back.
                txtX.Text = value.Width.ToString();
                txtY.Text = value.Height.ToString();
            }
        }

        /// <summary>
        /// 備考を取得、設定する
        /// </summary>
        public string Memo
        {
            get { return txtMemo.Text; }
            set { txtMemo.Text = value; }
        }

        /// <summary>
        /// 階リスト文字列を取得、設定する
        /// </summary>
        public string FloorListString
        {
            // Joins every named row as "name,height,kind", highest Height first, with "|" between
            // rows. Example: rows 1FL/0/一般階 and 2FL/3500/一般階 give "2FL,3500,一般階|1FL,0,一般階". A
            // named row with no Height makes Convert.ToSingle throw, which Check guards against.
            get 
            {
                StringBuilder sb = new StringBuilder();
                // Skips the placeholder rows from AddEmptyRecord, whose Name is the empty string.
                string strFilter = "Name <> ''";
                string strSort = "Height DESC";
                DataRow[] rows = m_Table.Select(strFilter, strSort, DataViewRowState.CurrentRows);

                for (int i = 0; i < rows.Length; i++)
                {
                    string name = rows[i]["Name"].ToString();
                    float height = Convert.ToSingle(rows[i]["Height"]);
                    string kind = rows[i]["Kind"].ToString();

                    sb.Append(name + "," + height.ToString() + "," + kind);
                    // The separator is appended only between rows, so there is no trailing "|";
                    // with no named rows the result is an empty string.
                    if (i < rows.Length - 1) sb.Append("|");
                }
                return sb.ToString();
            }
            // Appends rows without clearing the table. Each "|"-separated piece must split on ","
            // into exactly three fields or it is ignored. Example: "B1FL,-3000,地下階" adds Name
            // B1FL, Height -3000, Kind 地下階, while an empty string adds nothing. A non-numeric
            // middle field makes Convert.ToSingle throw.
            set
            {
                string[] h = value.Split('|');

                for (int i = 0; i < h.Length; i++)
                {
                    string[] r = h[i].Split(',');

                    if (r.Length == 3)
                    {
                        DataRow row = m_Table.NewRow();
                        row["Name"] = r[0];
                        row["Height"] = Convert.ToSingle(r[1]);
                        row["Kind"] = r[2];
                        m_Table.Rows.Add(row);
                    }
                }
            }
        }

        /// <summary>
        /// 階リストを取得、設定する
        /// </summary>
        public List<SYRALIO.Floor> FloorList
        {
            // Uses the same selection and order as FloorListString but returns SYRALIO.Floor
            // objects; there is no setter, so floors can be loaded only through FloorListString.
            get
            {
                List<SYRALIO.Floor> fl = new List<SYRALIO.Floor>();
                string strFilter = "Name <> ''";
                string strSort = "Height DESC";
                DataRow[] rows = m_Table.Select(strFilter, strSort, DataViewRowState.CurrentRows);

                for (int i = 0; i < rows.Length; i++)
                {
                    string name = rows[i]["Name"].ToString();
                    float height = Convert.ToSingle(rows[i]["Height"]);
                    string kind = rows[i]["Kind"].ToString();

                    SYRALIO.Floor fa = new SYRALIO.Floor(name, height, kind);
                    fl.Add(fa);
                }
                return fl;
            }
        }

        /// <summary>
        /// 書類の描画ｴﾘｱが変更されたかどうか
        /// </summary>
        public bool DrawingAreaChanged
        {
            // Goes through DrawingArea, so it parses the text boxes the same way and throws on
            // non-numeric text. SizeF inequality compares width and height exactly: 420x297
            // entered against a stored 420x297 gives false.
            get { return this.DrawingArea != m_Rcd.DrawingArea; }
        }

        #endregion

        #region 画面イベントプロシージャ

        /// <summary>
        /// 画面起動時に発生します。
        /// </summary>
        private void frmInfo_Load(object sender, EventArgs e)
        {
            // AddEmptyRecord must run before ShowTable so the bound view already holds the blank
            // rows the user fills in; they are added after any rows set through FloorListString.
            try
            {
                // ｶｰｿﾙを砂時計に
                this.Cursor = Cursors.WaitCursor;

                // ﾀｲﾄﾙ
                this.Text = Application.ProductName + "：物件情報";

                // ﾃﾞﾌｫﾙﾄ値等の設定
                AddEmptyRecord();

                // 画面表示処理
                ShowTable();

            }
            catch (Exception ex)
            {
                // A setup failure is only reported, and the form still opens.
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // Placed in finally so the status-bar and button handlers are attached even after
                // an error. Load runs once per form, so each handler is attached once; attaching
                // twice would make each event fire twice.
                AddHandler();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// ｺﾝﾄﾛｰﾙにﾏｳｽｶｰｿﾙが触れると起本起こる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_MouseEnter(object sender, EventArgs e)
        {
            // The sender is cast to Control, and its design-time Name picks the hint; renaming a
            // control requires changing the matching case here.
            Control ctl = (Control)sender;
            switch (ctl.Name)
            {
                case "dtpDate": sl.Text = "作成日付を設定します。"; break;
                case "txtStaff": sl.Text = "担当者名を入力します。"; break;
                case "txtJobTitle": sl.Text = "物件名を入力します。"; break;
                case "txtNofStory": sl.Text = "地上階数を入力します。"; break;
                case "txtNofBasement": sl.Text = "地下階数を入力します。"; break;
                case "txtDesign": sl.Text = "設計会社名を入力します。"; break;
                case "txtConstruction": sl.Text = "施工会社名を入力します。"; break;
                case "dtpCompletion": sl.Text = "竣工日を選択します。"; break;
                case "txtX": sl.Text = "描画ｴﾘｱのX方向長さ(mm)を入力します。"; break;
                case "txtY": sl.Text = "描画ｴﾘｱのY方向長さ(mm)を入力します。"; break;
                case "txtMemo": sl.Text = "備考を入力します。"; break;
                case "btnOk": sl.Text = "設定を保存してﾒﾆｭｰを閉じます。"; break;
                case "btnCancel": sl.Text = "ｷｬﾝｾﾙしてﾒﾆｭｰを閉じます。"; break;
                default: sl.Text = string.Empty; break;
            }
        }

        /// <summary>
        /// ｺﾝﾄﾛｰﾙからﾏｳｽｶｰｿﾙが離れると起本起こる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_MouseLeave(object sender, EventArgs e)
        {
            sl.Text = string.Empty;
        }

        /// <summary>
        /// OKﾎﾞﾀﾝｸﾘｯｸ時に発生します。
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Check evaluates every rule before returning, so all failing fields get error marks
            // at once instead of just the first.
            if (!Check()) // ﾁｪｯｸｴﾗｰあり
            {
                MessageBox.Show("設定に不備があります。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
           
            // Set before Close so the caller, which reads Cancel after the form closes, sees OK.
            m_Cancel = false;
            this.Close();
        }

        /// <summary>
        /// ｷｬﾝｾﾙﾎﾞﾀﾝｸﾘｯｸ時に発生します。
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // m_Cancel stays true, so the caller treats this as cancelled.
            this.Close();
        }

        #endregion

        #region コントロールイベント

        /// <summary>
        /// fg上のﾏｳｽﾎﾞﾀﾝが移動すると発生します。	
        /// </summary>
        private void fg_MouseMove(object sender, MouseEventArgs e)
        {
            // MouseCol is the grid column under the pointer. Columns 1 to 3 hold Name, Height and
            // Kind as set up in ShowTable. Column 0 has zero width and falls to the default, like
            // any position outside the data columns.
            switch (fg.MouseCol)
            {
                case 1: sl.Text = "階名称を入力します。(ex. 1FL)"; break;
                case 2: sl.Text = "GLからのﾚﾍﾞﾙ(mm)を入力します。"; break;
                case 3: sl.Text = "階区分を選択します。"; break;
                default: sl.Text = string.Empty; break;
            }
        }

        /// <summary>
        /// fg上からﾏｳｽｶｰｿﾙが離れると発生します。
        /// </summary>
        private void fg_MouseLeave(object sender, EventArgs e)
        {
            sl.Text = string.Empty;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// ｺﾝﾄﾛｰﾙへの各ﾊﾝﾄﾞﾗの追加を行います。
        /// </summary>
        private void AddHandler()
        {
            // Every control listed here must also appear as a case in Control_MouseEnter, or its
            // hint is blank. A control missing from this list never updates the status bar.
            dtpDate.MouseEnter += new System.EventHandler(Control_MouseEnter);
            txtStaff.MouseEnter += new System.EventHandler(Control_MouseEnter);
            txtJobTitle.MouseEnter += new System.EventHandler(Control_MouseEnter);
            txtNofStory.MouseEnter += new System.EventHandler(Control_MouseEnter);
            txtNofBasement.MouseEnter += new System.EventHandler(Control_MouseEnter);
            txtDesign.MouseEnter += new System.EventHandler(Control_MouseEnter);
            txtConstruction.MouseEnter += new System.EventHandler(Control_MouseEnter);
            dtpCompletion.MouseEnter += new System.EventHandler(Control_MouseEnter);
            txtX.MouseEnter += new System.EventHandler(Control_MouseEnter);
            txtY.MouseEnter += new System.EventHandler(Control_MouseEnter);
            txtMemo.MouseEnter += new System.EventHandler(Control_MouseEnter);
            btnOk.MouseEnter += new System.EventHandler(Control_MouseEnter);
            btnCancel.MouseEnter += new System.EventHandler(Control_MouseEnter);

            dtpDate.MouseLeave += new System.EventHandler(Control_MouseLeave);
            txtStaff.MouseLeave += new System.EventHandler(Control_MouseLeave);
            txtJobTitle.MouseLeave += new System.EventHandler(Control_MouseLeave);
            txtNofStory.MouseLeave += new System.EventHandler(Control_MouseLeave);
            txtNofBasement.MouseLeave += new System.EventHandler(Control_MouseLeave);
            txtDesign.MouseLeave += new System.EventHandler(Control_MouseLeave);
            txtConstruction.MouseLeave += new System.EventHandler(Control_MouseLeave);
            dtpCompletion.MouseLeave += new System.EventHandler(Control_MouseLeave);
            txtX.MouseLeave += new System.EventHandler(Control_MouseLeave);
            txtY.MouseLeave += new System.EventHandler(Control_MouseLeave);
            txtMemo.MouseLeave += new System.EventHandler(Control_MouseLeave);
            btnOk.MouseLeave += new System.EventHandler(Control_MouseLeave);
            btnCancel.MouseLeave += new System.EventHandler(Control_MouseLeave);

            // The buttons' Click handlers are wired here, at the end of Load.
            btnOk.Click += new EventHandler(btnOk_Click);
            btnCancel.Click += new EventHandler(btnCancel_Click);

            // The grid gets its own handlers because its hint depends on the column under the
            // pointer, not on the control name.
            fg.MouseMove += new MouseEventHandler(fg_MouseMove);
            fg.MouseLeave += new EventHandler(fg_MouseLeave);
        }

        /// <summary>
        /// ﾃﾞｰﾀﾃｰﾌﾞﾙの作成
        /// </summary>
        private void CreateTable()
        {
            // One variable is reused for each of the three columns; column order Name, Height,
            // Kind fixes grid columns 1, 2 and 3.
            DataColumn col = null;

            try
            {
                // ﾃｰﾌﾞﾙ作成
                m_Table = new DataTable();

                // 名称格納ﾌｨｰﾙﾄﾞ
                col = new DataColumn("Name", typeof(string));
                m_Table.Columns.Add(col);

                // 高さ格納ﾌｨｰﾙﾄﾞ
                col = new DataColumn("Height", typeof(float));
                m_Table.Columns.Add(col);

                // 区分格納ﾌｨｰﾙﾄﾞ
                col = new DataColumn("Kind", typeof(string));
                m_Table.Columns.Add(col);
            }
            catch (Exception ex)
            {
                // Appends the form and method name to the message. Because this runs from the
                // constructor, the exception reaches the code that creates the form.
                throw new ApplicationException(ex.Message + "(" + this.Name + ".CreateTable)");
            }
            finally
            {
                if (col != null) col.Dispose();
            }
        }

        /// <summary>
        /// ﾃﾞｰﾀﾃｰﾌﾞﾙに空レコードを追加する
        /// </summary>
        private void AddEmptyRecord(int n = 10)
        {
            // Adds n placeholder rows (ten by default) whose Name is empty and whose Height and
            // Kind stay DBNull. The floor filters ignore these rows until the user types a name,
            // and an n of zero or less adds nothing.
            try
            {
                // 格納ﾌｨｰﾙﾄﾞに移動
                for (int i = 0; i < n; i++)
                {
                    DataRow dr = m_Table.NewRow();
                    dr["Name"] = string.Empty;
                    m_Table.Rows.Add(dr);
                }
            }
            catch (Exception ex)
            {
                // Rethrown to frmInfo_Load, whose catch shows the message.
                throw new ApplicationException(ex.Message + "(" + this.Name + ".AddEmptyRecord)");
            }
        }

        /// <summary>
        /// ﾃﾞｰﾀﾃｰﾌﾞﾙをﾌﾚｯｸｽｸﾞﾘｯﾄﾞに表示する
        /// </summary>
        private void ShowTable()
        {
            try
            {
                // Painting is suspended while the grid is bound and formatted; the finally block
                // turns it back on even if setup throws.
                fg.Redraw = false;
                
                // FlexGridに表示
                string strFilter = string.Empty;
                string strSort = "Height DESC";
                // The empty filter keeps placeholder rows visible so they can be filled in, and
                // the Height DESC sort lists the highest level first.
                DataView dv = new DataView(m_Table, strFilter, strSort, DataViewRowState.CurrentRows);
                // Grid edits write through this view into m_Table, which Check, FloorList and
                // FloorListString read.
                fg.DataSource = dv;

                fg.ShowCursor = false;
                // Lets the grid show the column errors that Check sets on Height cells with
                // SetColumnError.
                fg.ShowErrors = true;
                fg.HighLight = HighLightEnum.WithFocus;
                // With adding and deleting off, the row count is fixed by the table; unused rows
                // stay in place with empty names and are ignored.
                fg.AllowAddNew = false;
                fg.AllowEditing = true;
                fg.AllowDelete = false;
                fg.AllowSorting = AllowSortingEnum.None;

                //列ﾍｯﾀﾞｰの設定
                fg[0, 1] = "名称";
                // Row 0 is the header row, and columns 1 to 3 follow the table's column order.
                fg[0, 2] = "ﾚﾍﾞﾙ(GL+)";
                fg[0, 3] = "種別";

                //列のﾃﾞｰﾀ表示書式
                for (int i = 1; i <= fg.Cols.Count - 1; i++)
                {
                    // Centers every column first; the next line then right-aligns the Height
                    // values.
                    fg.Cols[i].TextAlignFixed = TextAlignEnum.CenterCenter;
                    fg.Cols[i].TextAlign = TextAlignEnum.CenterCenter;
                }
                fg.Cols[2].TextAlign = TextAlignEnum.RightCenter;
                // The "|"-separated list turns Kind into a drop-down of six choices, and the
                // chosen text is stored unchanged in the Kind column.
                fg.Cols[3].ComboList = "一般階" + '|' + "地下階" + '|' + "屋上階" + '|' + "塔屋階" + '|' + "免振階" + '|' + "従属階";

                // Hides column 0, leaving only the three data columns visible.
                fg.Cols[0].Width = 0;
                fg.Cols[1].Width = 50;
                fg.Cols[2].Width = 70;
                fg.Cols[3].Width = 60;

                fg.Rows.DefaultSize = 20;
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + this.Name + ".ShowTable)");
            }
            finally
            {
                fg.Redraw = true;
            }
        }

        /// <summary>
        /// ﾁｪｯｸ処理
        /// </summary>
        /// <returns>true:ﾁｪｯｸOK、false:ﾁｪｯｸｴﾗｰあり</returns>
        private bool Check()
        {
            // Starts true, and any failed rule sets it false and attaches a message, so every
            // problem is marked in one pass.
            bool result = true;
            // Removes the error icons left from an earlier OK attempt before the rules run again.
            err.Clear();

            if (!Information.IsDate(dtpDate.Value))
            {
                result = false;
                err.SetError(dtpDate, "選択して下さい。");
            }

            // Staff and project name are mandatory, matching their underlined labels.
            if (txtStaff.Text == string.Empty)
            {
                result = false;
                err.SetError(txtStaff, "入力して下さい。");
            }

            if (txtJobTitle.Text == string.Empty)
            {
                result = false;
                err.SetError(txtJobTitle, "入力して下さい。");
            }

            // Above-ground story count is optional, but if entered it must be numeric and at least
            // 1: "0" or "abc" fails, "3" passes.
            if (txtNofStory.Text != string.Empty)
            {
                if (Information.IsNumeric(txtNofStory.Text))
                {
                    int n = Convert.ToInt32(txtNofStory.Text);
                    if ( n < 1 )
                    {
                        result = false;
                        err.SetError(txtNofStory, "1以上の数値を入力して下さい。");
                    }
                }
                else
                {
                    result = false;
                    err.SetError(txtNofStory, "1以上の数値を入力して下さい。");
                }
            }

            // Basement count follows the same rule: optional, but at least 1 when entered.
            if (txtNofBasement.Text != string.Empty)
            {
                if (Information.IsNumeric(txtNofBasement.Text))
                {
                    int n = Convert.ToInt32(txtNofBasement.Text);
                    if (n < 1)
                    {
                        result = false;
                        err.SetError(txtNofBasement, "1以上の数値を入力して下さい。");
                    }
                }
                else
                {
                    result = false;
                    err.SetError(txtNofBasement, "1以上の数値を入力して下さい。");
                }
            }

            // Drawing width is mandatory: a blank box fails IsNumeric, and values of zero or less
            // are rejected, so "0" fails and "420" passes.
            if (Information.IsNumeric(txtX.Text))
            {
                float x = Convert.ToSingle(txtX.Text);
                if ( x <= 0 )
                {
                    result = false;
                    err.SetError(txtX, "0より大きい数値を入力して下さい。");
                }
            }
            else
            {
                result = false;
                err.SetError(txtX, "0より大きい数値を入力して下さい。");
            }

            if (Information.IsNumeric(txtY.Text))
            {
                float y = Convert.ToSingle(txtY.Text);
                if (y <= 0)
                {
                    result = false;
                    err.SetError(txtY, "0より大きい数値を入力して下さい。");
                }
            }
            else
            {
                result = false;
                err.SetError(txtY, "0より大きい数値を入力して下さい。");
            }

            // Covers every table row, including placeholders. Only rows with a name must have a
            // numeric Height, and an empty Height is DBNull and fails. The error shows on the grid
            // cell because ShowErrors is on.
            for (int i = 0; i < m_Table.Rows.Count; i++)
            {
                DataRow r = m_Table.Rows[i];

                if (r["Name"].ToString() != string.Empty)
                {
                    if ( ! Information.IsNumeric(r["Height"]) )
                    {
                        result = false;
                        r.SetColumnError("Height", "数値を入力して下さい。");
                    }
                }
            }

            return result;
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container owns the ErrorProvider err, so disposing it releases that
            // provider.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInfo));
            this.err = new System.Windows.Forms.ErrorProvider(this.components);
            this.sts = new System.Windows.Forms.StatusStrip();
            this.sl = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblPrompt = new System.Windows.Forms.Label();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.txtStaff = new System.Windows.Forms.TextBox();
            this.lblStaff = new System.Windows.Forms.Label();
            this.lblDrawingArea = new System.Windows.Forms.Label();
            this.txtJobTitle = new System.Windows.Forms.TextBox();
            this.lblJobTitle = new System.Windows.Forms.Label();
            this.txtNofStory = new System.Windows.Forms.TextBox();
            this.lblNofStory = new System.Windows.Forms.Label();
            this.lblNofBasement = new System.Windows.Forms.Label();
            this.txtNofBasement = new System.Windows.Forms.TextBox();
            this.lblDesign = new System.Windows.Forms.Label();
            this.txtDesign = new System.Windows.Forms.TextBox();
            this.txtConstruction = new System.Windows.Forms.TextBox();
            this.lblConstruction = new System.Windows.Forms.Label();
            this.dtpCompletion = new System.Windows.Forms.DateTimePicker();
            this.lblCompletion = new System.Windows.Forms.Label();
            this.txtX = new System.Windows.Forms.TextBox();
            this.txtY = new System.Windows.Forms.TextBox();
            this.lblMulti = new System.Windows.Forms.Label();
            this.lblMemo = new System.Windows.Forms.Label();
            this.txtMemo = new System.Windows.Forms.TextBox();
            this.fg = new SYRALIO.FlexGridEx();
            this.lblFl = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.err)).BeginInit();
            this.sts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fg)).BeginInit();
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
            this.sts.Location = new System.Drawing.Point(0, 319);
            this.sts.Name = "sts";
            this.sts.Size = new System.Drawing.Size(564, 22);
            this.sts.SizingGrip = false;
            this.sts.TabIndex = 28;
            this.sts.Text = "statusStrip1";
            // 
            // sl
            // 
            this.sl.Name = "sl";
            this.sl.Size = new System.Drawing.Size(0, 17);
            // 
            // lblDate
            // 
            this.lblDate.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDate.Location = new System.Drawing.Point(5, 30);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(90, 20);
            this.lblDate.TabIndex = 30;
            this.lblDate.Text = "日付:";
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPrompt
            // 
            this.lblPrompt.AutoSize = true;
            this.lblPrompt.Location = new System.Drawing.Point(10, 10);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(293, 12);
            this.lblPrompt.TabIndex = 31;
            this.lblPrompt.Text = "下記項目を設定して下さい（下線付きは必須入力）。";
            // 
            // dtpDate
            // 
            this.dtpDate.Location = new System.Drawing.Point(95, 30);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(240, 19);
            this.dtpDate.TabIndex = 32;
            // 
            // txtStaff
            // 
            this.txtStaff.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtStaff.Location = new System.Drawing.Point(95, 55);
            this.txtStaff.Name = "txtStaff";
            this.txtStaff.Size = new System.Drawing.Size(240, 19);
            this.txtStaff.TabIndex = 33;
            // 
            // lblStaff
            // 
            this.lblStaff.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblStaff.Location = new System.Drawing.Point(5, 55);
            this.lblStaff.Name = "lblStaff";
            this.lblStaff.Size = new System.Drawing.Size(90, 20);
            this.lblStaff.TabIndex = 34;
            this.lblStaff.Text = "担当者:";
            this.lblStaff.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDrawingArea
            // 
            this.lblDrawingArea.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDrawingArea.Location = new System.Drawing.Point(5, 205);
            this.lblDrawingArea.Name = "lblDrawingArea";
            this.lblDrawingArea.Size = new System.Drawing.Size(90, 20);
            this.lblDrawingArea.TabIndex = 35;
            this.lblDrawingArea.Text = "描画ｴﾘｱ 横x縦:";
            this.lblDrawingArea.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtJobTitle
            // 
            this.txtJobTitle.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtJobTitle.Location = new System.Drawing.Point(95, 80);
            this.txtJobTitle.Name = "txtJobTitle";
            this.txtJobTitle.Size = new System.Drawing.Size(240, 19);
            this.txtJobTitle.TabIndex = 36;
            // 
            // lblJobTitle
            // 
            this.lblJobTitle.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblJobTitle.Location = new System.Drawing.Point(5, 80);
            this.lblJobTitle.Name = "lblJobTitle";
            this.lblJobTitle.Size = new System.Drawing.Size(90, 20);
            this.lblJobTitle.TabIndex = 37;
            this.lblJobTitle.Text = "物件名:";
            this.lblJobTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNofStory
            // 
            this.txtNofStory.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtNofStory.Location = new System.Drawing.Point(95, 105);
            this.txtNofStory.Name = "txtNofStory";
            this.txtNofStory.Size = new System.Drawing.Size(75, 19);
            this.txtNofStory.TabIndex = 38;
            this.txtNofStory.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblNofStory
            // 
            this.lblNofStory.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNofStory.Location = new System.Drawing.Point(5, 105);
            this.lblNofStory.Name = "lblNofStory";
            this.lblNofStory.Size = new System.Drawing.Size(90, 20);
            this.lblNofStory.TabIndex = 39;
            this.lblNofStory.Text = "地上階数:";
            this.lblNofStory.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNofBasement
            // 
            this.lblNofBasement.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNofBasement.Location = new System.Drawing.Point(170, 105);
            this.lblNofBasement.Name = "lblNofBasement";
            this.lblNofBasement.Size = new System.Drawing.Size(90, 20);
            this.lblNofBasement.TabIndex = 41;
            this.lblNofBasement.Text = "地下階数:";
            this.lblNofBasement.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNofBasement
            // 
            this.txtNofBasement.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtNofBasement.Location = new System.Drawing.Point(260, 105);
            this.txtNofBasement.Name = "txtNofBasement";
            this.txtNofBasement.Size = new System.Drawing.Size(75, 19);
            this.txtNofBasement.TabIndex = 40;
            this.txtNofBasement.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblDesign
            // 
            this.lblDesign.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDesign.Location = new System.Drawing.Point(5, 130);
            this.lblDesign.Name = "lblDesign";
            this.lblDesign.Size = new System.Drawing.Size(90, 20);
            this.lblDesign.TabIndex = 42;
            this.lblDesign.Text = "設計:";
            this.lblDesign.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDesign
            // 
            this.txtDesign.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtDesign.Location = new System.Drawing.Point(95, 130);
            this.txtDesign.Name = "txtDesign";
            this.txtDesign.Size = new System.Drawing.Size(240, 19);
            this.txtDesign.TabIndex = 43;
            // 
            // txtConstruction
            // 
            this.txtConstruction.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtConstruction.Location = new System.Drawing.Point(95, 155);
            this.txtConstruction.Name = "txtConstruction";
            this.txtConstruction.Size = new System.Drawing.Size(240, 19);
            this.txtConstruction.TabIndex = 45;
            // 
            // lblConstruction
            // 
            this.lblConstruction.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblConstruction.Location = new System.Drawing.Point(5, 155);
            this.lblConstruction.Name = "lblConstruction";
            this.lblConstruction.Size = new System.Drawing.Size(90, 20);
            this.lblConstruction.TabIndex = 44;
            this.lblConstruction.Text = "施工:";
            this.lblConstruction.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpCompletion
            // 
            this.dtpCompletion.Location = new System.Drawing.Point(95, 180);
            this.dtpCompletion.Name = "dtpCompletion";
            this.dtpCompletion.Size = new System.Drawing.Size(240, 19);
            this.dtpCompletion.TabIndex = 47;
            // 
            // lblCompletion
            // 
            this.lblCompletion.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCompletion.Location = new System.Drawing.Point(5, 180);
            this.lblCompletion.Name = "lblCompletion";
            this.lblCompletion.Size = new System.Drawing.Size(90, 20);
            this.lblCompletion.TabIndex = 46;
            this.lblCompletion.Text = "竣工:";
            this.lblCompletion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtX
            // 
            this.txtX.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtX.Location = new System.Drawing.Point(95, 205);
            this.txtX.Name = "txtX";
            this.txtX.Size = new System.Drawing.Size(60, 19);
            this.txtX.TabIndex = 48;
            this.txtX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtY
            // 
            this.txtY.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtY.Location = new System.Drawing.Point(170, 205);
            this.txtY.Name = "txtY";
            this.txtY.Size = new System.Drawing.Size(60, 19);
            this.txtY.TabIndex = 49;
            this.txtY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMulti
            // 
            this.lblMulti.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMulti.Location = new System.Drawing.Point(155, 205);
            this.lblMulti.Name = "lblMulti";
            this.lblMulti.Size = new System.Drawing.Size(20, 20);
            this.lblMulti.TabIndex = 50;
            this.lblMulti.Text = "×";
            this.lblMulti.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMemo
            // 
            this.lblMemo.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMemo.Location = new System.Drawing.Point(5, 230);
            this.lblMemo.Name = "lblMemo";
            this.lblMemo.Size = new System.Drawing.Size(90, 20);
            this.lblMemo.TabIndex = 51;
            this.lblMemo.Text = "備考:";
            this.lblMemo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMemo
            // 
            this.txtMemo.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtMemo.Location = new System.Drawing.Point(95, 230);
            this.txtMemo.Multiline = true;
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMemo.Size = new System.Drawing.Size(240, 50);
            this.txtMemo.TabIndex = 52;
            // 
            // fg
            // 
            this.fg.ColumnInfo = "10,1,0,0,0,-1,Columns:";
            this.fg.Location = new System.Drawing.Point(350, 50);
            this.fg.Name = "fg";
            this.fg.Size = new System.Drawing.Size(205, 230);
            this.fg.TabIndex = 53;
            // 
            // lblFl
            // 
            this.lblFl.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFl.Location = new System.Drawing.Point(350, 30);
            this.lblFl.Name = "lblFl";
            this.lblFl.Size = new System.Drawing.Size(25, 20);
            this.lblFl.TabIndex = 54;
            this.lblFl.Text = "FL:";
            this.lblFl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(495, 290);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(60, 25);
            this.btnCancel.TabIndex = 81;
            this.btnCancel.Text = "ｷｬﾝｾﾙ";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(430, 290);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(60, 25);
            this.btnOk.TabIndex = 80;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // frmInfo
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(564, 341);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblFl);
            this.Controls.Add(this.fg);
            this.Controls.Add(this.txtMemo);
            this.Controls.Add(this.lblMemo);
            this.Controls.Add(this.txtY);
            this.Controls.Add(this.lblMulti);
            this.Controls.Add(this.txtX);
            this.Controls.Add(this.dtpCompletion);
            this.Controls.Add(this.lblCompletion);
            this.Controls.Add(this.txtConstruction);
            this.Controls.Add(this.lblConstruction);
            this.Controls.Add(this.txtDesign);
            this.Controls.Add(this.lblDesign);
            this.Controls.Add(this.lblNofBasement);
            this.Controls.Add(this.txtNofBasement);
            this.Controls.Add(this.lblNofStory);
            this.Controls.Add(this.txtNofStory);
            this.Controls.Add(this.txtJobTitle);
            this.Controls.Add(this.lblJobTitle);
            this.Controls.Add(this.lblDrawingArea);
            this.Controls.Add(this.txtStaff);
            this.Controls.Add(this.lblStaff);
            this.Controls.Add(this.dtpDate);
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.sts);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.Name = "frmInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.frmInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.err)).EndInit();
            this.sts.ResumeLayout(false);
            this.sts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
