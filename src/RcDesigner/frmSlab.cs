/*
 * Edits the attributes of one slab polygon in a small tool window: section code, direction, level,
 * reinforcement base point and the left-base flag. The Object setter loads a polygon and fills the
 * controls from its Info entries. The Object getter writes the controls back into the working
 * object and returns it. The Update button copies that result onto the source polygon and sets
 * Rcd.SlabChanged. A context menu opens one of four sub-forms (section, anchorage, edge, opening)
 * below this window and closes the others first. Callers construct the form, set Index, Opens and
 * Object or Polygon, then show it; Load wires the control events.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace RcDesigner
{
    /// <summary>
    /// スラブ詳細フォーム
    /// </summary>
    public partial class frmSlab : Form
    {
        /// <summary>
        /// Formを構築します。
        /// </summary>
        /// <param name="rcd">データ</param>
        /// <param name="dp">描画ﾊﾟﾈﾙ</param>
        /// <param name="frm">フォームデザイナー</param>
        public frmSlab(Rcd rcd, SYRALIO.DrawingPanel dp, frmDesigner frm)
        {
            // Windows フォーム デザイナ サポートに必要です。
            InitializeComponent();
            // These fields must be assigned before SetComboList, because SetComboList reads m_Rcd
            // to fill the code and floor lists.
            m_Rcd = rcd;
            m_Dp = dp;
            m_FormDesigner = frm;
            SetComboList();
        }

        #region プロパティ

        /// <summary>
        /// Indexを設定します。
        /// </summary>
        public int Index
        {
            // The value is used only by Load for the window title; the default -1 leaves the index
            // out of the title.
            set
            {
                m_Index = value;
            }
        }

        /// <summary>
        /// 「更新」ボタンを非表示にするかどうかを設定します。
        /// </summary>
        public bool HideUpdateButton
        {
            // Inverted on purpose: true hides the button and false shows it.
            set
            {
                btnUpdate.Visible = !value;
            }
        }

        /// <summary>
        /// ｽﾗﾌﾞ領域を設定します。
        /// </summary>
        public SYRALIO.PolygonObject Polygon
        {
            // Unlike the Object setter, this does not clone, so m_Source and m_Object are the same
            // instance and the getter's writes go straight into the caller's polygon. It also
            // leaves the controls unfilled.
            set
            {
                // Floor is taken from the layer name with "Slab_" removed, so layer "Slab_3F"
                // gives Floor "3F".
                m_Source = value;
                m_Object = value;
                // 所属階は取込み・所属階変更と同じくレイヤの階
                m_Object.Info.Set("Floor", value.Layer.Replace("Slab_", ""));
            }
        }

        /// <summary>
        /// ｽﾗﾌﾞを設定または取得します。
        /// </summary>
        public SYRALIO.PolygonObject Object
        {
            get
            {
                // The eight anchorage keys are copied from m_Source, because frmFixSetting is
                // given m_Source and edits it there. A key missing on the source is removed from
                // the result, so an anchorage cleared in that form does not survive in the
                // returned object.
                if (m_Source.Info.ContainsKey("FixNorthUpper")) m_Object.Info.Set("FixNorthUpper", m_Source.Info["FixNorthUpper"]); else m_Object.Info.Remove("FixNorthUpper");
                if (m_Source.Info.ContainsKey("FixSouthUpper")) m_Object.Info.Set("FixSouthUpper", m_Source.Info["FixSouthUpper"]); else m_Object.Info.Remove("FixSouthUpper");
                if (m_Source.Info.ContainsKey("FixEastUpper")) m_Object.Info.Set("FixEastUpper", m_Source.Info["FixEastUpper"]); else m_Object.Info.Remove("FixEastUpper");
                if (m_Source.Info.ContainsKey("FixWestUpper")) m_Object.Info.Set("FixWestUpper", m_Source.Info["FixWestUpper"]); else m_Object.Info.Remove("FixWestUpper");

                if (m_Source.Info.ContainsKey("FixNorthLower")) m_Object.Info.Set("FixNorthLower", m_Source.Info["FixNorthLower"]); else m_Object.Info.Remove("FixNorthLower");
                if (m_Source.Info.ContainsKey("FixSouthLower")) m_Object.Info.Set("FixSouthLower", m_Source.Info["FixSouthLower"]); else m_Object.Info.Remove("FixSouthLower");
                if (m_Source.Info.ContainsKey("FixEastLower")) m_Object.Info.Set("FixEastLower", m_Source.Info["FixEastLower"]); else m_Object.Info.Remove("FixEastLower");
                if (m_Source.Info.ContainsKey("FixWestLower")) m_Object.Info.Set("FixWestLower", m_Source.Info["FixWestLower"]); else m_Object.Info.Remove("FixWestLower");
                // The combo texts are stored as displayed, so Direction holds "水平" or "垂直". The
                // setter restores them by assigning the same text back.
                m_Object.Info.Set("Code", cboCode.Text);
                m_Object.Info.Set("Direction", cboDirection.Text);
                // Only the key's presence matters: the setter checks the box when the key exists,
                // whatever its value, so unchecking removes the key instead of storing false.
                if (chkIsLeftBase.Checked) m_Object.Info.Set("IsLeftBase", true); else m_Object.Info.Remove("IsLeftBase");
                // Stored as the ST-Bridge import does: Level as a number, and LevelString as
                // "floor|offset", for example floor "2F" with offset 150 gives "2F|150".
                m_Object.Info.Set("Level", m_Rcd.GetLevel(cboLevel.Text, txtLevel.Text));
                m_Object.Info.Set("LevelString", cboLevel.Text + "|" + txtLevel.Text);
                // Written as "X,Y" from the two text boxes, for example "100,200". The setter
                // splits it on the comma back into the two boxes.
                m_Object.Info.Set("BasePoint", txtBasePointX.Text + "," + txtBasePointY.Text);
                return m_Object;
            }
            set
            {
                // The working object is a clone with the source's Id, so edits stay off the
                // drawing until Update copies them back. m_Source is kept for the sub-forms and
                // for Update.
                m_Source = value;
                m_Object = value.Clone();
                m_Object.Id = value.Id;

                //短辺方向／主筋方向
                lblDirection.Text = "短辺方向";
                //左支点は1方向2分割の場合のみ表示する
                chkIsLeftBase.Visible = false;
                // When no section matches, slab is null, the label stays "短辺方向" and the left-base
                // box stays hidden.
                SecSlab slab = m_Rcd.GetSecSlab(m_Object);
                if (slab != null)
                {
                    // For one-way reinforcement the combo means the main-bar direction, so the
                    // label changes. The left-base box is shown only for the split one-way form
                    // "1方向2分割".
                    if (slab.BarForm == "1方向" || slab.BarForm == "1方向2分割")
                    {
                        lblDirection.Text = "主筋方向";
                        //1方向2分割
                        if (slab.BarForm == "1方向2分割") chkIsLeftBase.Visible = true;
                    }
                }

                // When a key is absent, m_IdSection and m_Floor keep whatever value they already
                // hold, since nothing resets them in this setter.
                if (m_Object.Info.ContainsKey("IdSection")) m_IdSection = System.Convert.ToInt32(m_Object.Info["IdSection"]);
                if (m_Object.Info.ContainsKey("Floor")) m_Floor = m_Object.Info["Floor"].ToString();

                //配置
                if (m_Floor != string.Empty)
                    txtLocation.Text = m_Floor + "階 " + m_Object.GravityCenterString;
                else
                    txtLocation.Text = m_Object.GravityCenterString;

                //符号
                if (m_Object.Info.ContainsKey("Code")) cboCode.Text = m_Object.Info["Code"].ToString();
                
                //短辺方向
                if (m_Object.Info.ContainsKey("Direction"))
                    cboDirection.Text = m_Object.Info["Direction"].ToString();
                else
                {
                    // With no stored Direction, a polygon that is not landscape gets "水平" and a
                    // landscape one gets "垂直".
                    if (!m_Object.IsLandscape) 
                        cboDirection.Text = "水平"; 
                    else 
                        cboDirection.Text = "垂直";
                }

                //左支点
                if (m_Object.Info.ContainsKey("IsLeftBase"))
                    chkIsLeftBase.Checked = true;
                else
                    chkIsLeftBase.Checked = false;

                //ﾚﾍﾞﾙ
                if (m_Object.Info.ContainsKey("LevelString"))
                {
                    // Only a value with exactly two parts is applied. "2F|150" sets the floor
                    // combo to "2F" and the offset box to "150"; any other shape leaves both
                    // controls as they were.
                    string[] s = m_Object.Info["LevelString"].ToString().Split('|');
                    if (s.Length == 2)
                    {
                        cboLevel.Text = s[0];
                        txtLevel.Text = s[1];
                    }
                }

                //配筋基点
                if (m_Object.Info.ContainsKey("BasePoint"))
                {
                    // Expects the "X,Y" form the getter writes, so "100,200" puts 100 in X and 200
                    // in Y.
                    string[] s = m_Object.Info["BasePoint"].ToString().Split(',');
                    txtBasePointX.Text = s[0];
                    txtBasePointY.Text = s[1];
                }

                //ID
                StringBuilder sb = new StringBuilder();
                // Shows, for example, "Id=5  IdSection=12" followed by a line break, or only
                // "Id=5" when there is no section ID.
                sb.Append("Id=" + m_Object.Id.ToString());
                //IdSection
                if (m_Object.Info.ContainsKey("IdSection"))
                {
                    sb.Append("  IdSection=" + m_Object.Info["IdSection"].ToString() + "\r\n");
                }
                txtStb.Text = sb.ToString();

                //編集中のフォームがあれば、内容を更新する。
                if (m_FormSecSlab != null && !m_FormSecSlab.IsDisposed)
                {
                    // Only the first live sub-form in the order section, opening, anchorage is
                    // refreshed, matching the new slab. The edge form is not refreshed here.
                    m_FormSecSlab.IsShortHorizontal = (cboDirection.Text == "水平");
                    m_FormSecSlab.Id = m_IdSection;
                    m_FormSecSlab.Code = cboCode.Text;
                }
                else if (m_FormSlabOpen != null && !m_FormSlabOpen.IsDisposed)
                {
                    m_FormSlabOpen.Opens = m_Opens;
                    m_FormSlabOpen.Object = m_Object;
                }
                else if (m_FormFix != null && !m_FormFix.IsDisposed)
                {
                    // The anchorage form is given the source, not the clone, matching ctmFix_Click
                    // and the Fix key copy in the getter.
                    m_FormFix.SlabObject = m_Source;
                }
            }
        }

        /// <summary>
        /// 開口を設定します。
        /// </summary>
        public List<SYRALIO.PolygonObject> Opens
        {
            set
            {
                m_Opens = value;
            }
        }

        #endregion

        #region privateフィールド

        private Rcd m_Rcd = null; //データ
        private SYRALIO.DrawingPanel m_Dp = null; //描画ﾊﾟﾈﾙ
        private frmDesigner m_FormDesigner = null; //ﾌｫｰﾑﾃﾞｻﾞｲﾅｰ
        /// <summary>
        /// Each sub-form field is null until its menu item is first used. After the user closes
        /// that form it stays non-null but disposed, which is why every check tests both null and
        /// IsDisposed.
        /// </summary>
        private frmSecSlab m_FormSecSlab = null; //ｽﾗﾌﾞ断面詳細
        private frmEdge m_FormEdge = null; //端部
        private frmSlabOpen m_FormSlabOpen = null; //開口
        private frmFixSetting m_FormFix = null; //定着
        /// <summary>
        /// -1 means no index was given and the title omits it.
        /// </summary>
        private int m_Index = -1; //Index
        /// <summary>
        /// Working copy that the controls read and write. It is null until Object or Polygon is
        /// set, and Load uses that null to detect a new slab.
        /// </summary>
        private SYRALIO.PolygonObject m_Object = null; //领域
        /// <summary>
        /// The polygon as held by the caller. Update and the sub-forms act on it directly.
        /// </summary>
        private SYRALIO.PolygonObject m_Source = null; //元スラブ
        /// <summary>
        /// Handed by reference to the opening form, so that form's changes to the list are seen by
        /// whoever passed it in via Opens.
        /// </summary>
        private List<SYRALIO.PolygonObject> m_Opens = new List<SYRALIO.PolygonObject>(); //スラブ開口区域
        /// <summary>
        /// Section ID given to the section form. It stays 0 when the slab has no IdSection.
        /// </summary>
        private int m_IdSection = 0; //ｽﾗﾌﾞ断面ID
        /// <summary>
        /// An empty value makes the location box show only the gravity centre, with no floor
        /// prefix.
        /// </summary>
        private string m_Floor = string.Empty; //配置階

        #endregion

        #region eventハンドラ

        /// <summary>
        /// frmSlab_Loadイベントハンドラ
        /// </summary>
        private void frmSlab_Load(object sender, System.EventArgs e)
        {
            try
            {
                // The finally block restores the cursor even when setting defaults throws.
                this.Cursor = Cursors.WaitCursor;

                //Index
                if (m_Index == -1)
                    this.Text = Application.ProductName + "：ｽﾗﾌﾞ";
                else
                    this.Text = Application.ProductName + "：ｽﾗﾌﾞ" + "(index=" + m_Index + ")";

                //新規の場合
                if (m_Object == null)
                {
                    // Neither Object nor Polygon was set, so the numeric boxes start at "0" and
                    // pass the numeric checks in Check.
                    txtLevel.Text = "0";
                    txtBasePointX.Text = "0";
                    txtBasePointY.Text = "0";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // Handlers are attached here, not in the designer, so the menu, Update and hover
                // help do nothing before Load. Putting the call in finally wires them even after
                // an exception. Load runs once per form, so each handler is added once.
                AddHandler();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// frmSlab_Moveイベントハンドラ
        /// </summary>
        private void frmSlab_Move(object sender, EventArgs e)
        {
            //ｽﾗﾌﾞｾｸｼｮﾝﾌｫｰﾑ
            if (m_FormSecSlab != null && !m_FormSecSlab.IsDisposed)
            {
                m_FormSecSlab.Location = new System.Drawing.Point(m_FormDesigner.Right - m_FormSecSlab.Width, this.Bottom);
            }
            //ｽﾗﾌﾞ端部ﾌｫｰﾑ
            else if (m_FormEdge != null && !m_FormEdge.IsDisposed)
            {
                m_FormEdge.Location = new System.Drawing.Point(m_FormDesigner.Right - m_FormEdge.Width, this.Bottom);
            }
            //ｽﾗﾌﾞ開口ﾌｫｰﾑ
            else if (m_FormSlabOpen != null && !m_FormSlabOpen.IsDisposed)
            {
                m_FormSlabOpen.Location = new System.Drawing.Point(m_FormDesigner.Right - m_FormSlabOpen.Width, this.Bottom);
            }
            //定着設定ﾌｫｰﾑ
            else if (m_FormFix != null && !m_FormFix.IsDisposed)
            {
                m_FormFix.Location = new System.Drawing.Point(m_FormDesigner.Right - m_FormFix.Width, this.Bottom);
            }
        }

        /// <summary>
        /// frmSlab_FormClosedイベントハンドラ
        /// </summary>
        private void frmSlab_FormClosed(object sender, FormClosedEventArgs e)
        {
            //デザイナの選択を外す
            m_FormDesigner.ClearSelectedObjects();
        }

        /// <summary>
        /// Controlイベントハンドラ（MouseEnter）
        /// </summary>
        private void Control_MouseEnter(object sender, EventArgs e)
        {
            // Every subscribed sender is a Control, since AddHandler attaches this handler only to
            // controls.
            Control con = (Control)sender;
            // Matched against the designer Name strings, so renaming a control without changing
            // its case here leaves its hover help blank. Unmatched names leave the status text
            // unchanged.
            switch (con.Name)
            {
                case "cboCode":
                    sl.Text = "符号を選択します。";
                    break;
                case "btnCode":
                    sl.Text = "断面編集, 定着編集を行います。";
                    break;
                case "cboDirection":
                    sl.Text = "短辺方向を選択します。";
                    break;
                case "chkIsLeftBase":
                    sl.Text = "左(下)が根本の場合ﾁｪｯｸします。※1方向配筋";
                    break;
                case "cboLevel":
                    sl.Text = "ｽﾗﾌﾞ天端の階を選択します。";
                    break;
                case "txtLevel":
                    sl.Text = "ｽﾗﾌﾞ天端の階とのﾚﾍﾞﾙ差(mm)を入力します。";
                    break;
                case "txtBasePointX":
                    sl.Text = "左下を原点とした場合のｽﾗﾌﾞ筋ｽﾀｰﾄ位置(mm)のX座標を入力します。";
                    break;
                case "txtBasePointY":
                    sl.Text = "左下を原点とした場合のｽﾗﾌﾞ筋ｽﾀｰﾄ位置(mm)のY座標を入力します。";
                    break;
                case "btnUpdate":
                    sl.Text = "ﾃﾞｰﾀを更新します。";
                    break;
            }
        }

        /// <summary>
        /// Controlイベントハンドラ（MouseLeave）
        /// </summary>
        private void Control_MouseLeave(object sender, EventArgs e)
        {
            // Clears the hint set by Control_MouseEnter once the pointer leaves the control.
            sl.Text = "";
        }

        /// <summary>
        /// btnCodeｸﾘｯｸ時（断面／定着ﾒﾆｭｰ表示)
        /// </summary>
        private void btnCode_Click(object sender, EventArgs e)
        {
            // Opens the menu at the button's top-left corner, so it appears over the button.
            ctm.Show(btnCode, 0, 0);
        }

        /// <summary>
        /// 「断面」ﾒﾆｭｰｸﾘｯｸ時（断面）
        /// </summary>
        private void ctmSection_Click(object sender, EventArgs e)
        {
            try
            {
                // CloseForms closes every existing sub-form other than the one passed in. When the
                // field is still null, as on the first click, it closes all the others. Passing
                // m_FormSecSlab therefore keeps an open section form and closes the edge, opening
                // and anchorage forms.
                CloseForms(m_FormSecSlab);
                
                //ｽﾗﾌﾞ断面詳細
                if (m_FormSecSlab == null || m_FormSecSlab.IsDisposed)
                {
                    // A new form is created only when none is open, so repeated clicks reuse the
                    // open window.
                    m_FormSecSlab = new frmSecSlab(m_Rcd, m_Dp);
                    // Owner makes the sub-form stay above this window and close or minimise with
                    // it.
                    m_FormSecSlab.Owner = this;
                    // The left edge is the designer's right edge minus the sub-form's width, and
                    // the top is this window's bottom. A designer whose right edge is at 1200 and
                    // a 400-wide form therefore gives x = 800.
                    m_FormSecSlab.Location = new System.Drawing.Point(m_FormDesigner.Right - m_FormSecSlab.Width, this.Bottom);
                    m_FormSecSlab.Show();
                }

                // Pushed on every click, even when the form is reused, so it always reflects the
                // current combo selections and section ID.
                m_FormSecSlab.IsShortHorizontal = (cboDirection.Text == "水平");
                m_FormSecSlab.Id = m_IdSection;
                m_FormSecSlab.Code = cboCode.Text;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 「端部」ﾒﾆｭｰｸﾘｯｸ時（端部）
        /// </summary>
        private void ctmEdge_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes the other sub-forms and keeps an open edge form. The edge form edits
                // m_Source directly.
                CloseForms(m_FormEdge);

                //スラブ端部
                if (m_FormEdge == null || m_FormEdge.IsDisposed)
                {
                    // Unlike the section form, an already open edge form is not reloaded on later
                    // clicks.
                    m_FormEdge = new frmEdge(m_Rcd, m_Dp, false);
                    m_FormEdge.Slab = m_Source;
                    m_FormEdge.Owner = this;
                    m_FormEdge.Location = new System.Drawing.Point(m_FormDesigner.Right - m_FormEdge.Width, this.Bottom);
                    m_FormEdge.Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 「開口」ﾒﾆｭｰｸﾘｯｸ時（開口）
        /// </summary>
        private void ctmOpen_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes the other sub-forms. The opening form receives the shared opening list
                // and the source polygon.
                CloseForms(m_FormSlabOpen);

                //スラブ開口
                if (m_FormSlabOpen == null || m_FormSlabOpen.IsDisposed)
                {
                    m_FormSlabOpen = new frmSlabOpen(m_Rcd, m_Dp);
                    m_FormSlabOpen.Opens = m_Opens;
                    m_FormSlabOpen.Object = m_Source;
                    m_FormSlabOpen.Owner = this;
                    m_FormSlabOpen.Location = new System.Drawing.Point(m_FormDesigner.Right - m_FormSlabOpen.Width, this.Bottom);
                    m_FormSlabOpen.Show();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 「定着」ﾒﾆｭｰｸﾘｯｸ時（定着）
        /// </summary>
        private void ctmFix_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes the other sub-forms. The anchorage form is created with the slab mode
                // string and edits m_Source, whose Fix keys the Object getter later copies.
                CloseForms(m_FormFix);
                //定着
                if (m_FormFix == null || m_FormFix.IsDisposed)
                {
                    m_FormFix = new frmFixSetting(m_Rcd, m_Dp, "ｽﾗﾌﾞ");
                    m_FormFix.SlabObject = m_Source;
                    m_FormFix.Owner = this;
                    m_FormFix.Location = new System.Drawing.Point(m_FormDesigner.Right - m_FormFix.Width, this.Bottom);
                    m_FormFix.Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// [更新]ｸﾘｯｸ時（更新）
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                // A failed check keeps the error icons set by Check and leaves m_Source unchanged.
                if (!Check())
                {
                    MessageBox.Show("入力に不備があります。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The getter folds the control values and the source's anchorage keys into the
                // working object before its properties are copied back.
                SYRALIO.PolygonObject p = Object;
                //名称
                m_Source.Name = p.Name;
                //ﾀｸﾞ
                m_Source.Tag = p.Tag;
                //色
                m_Source.Color = p.Color;
                //線幅
                m_Source.Width = p.Width;
                //塗り潰しﾌﾗｸﾞ
                m_Source.IsFill = p.IsFill;
                //塗り潰し色
                m_Source.FillColor = p.FillColor;
                //ｸﾛｽ表示
                m_Source.ShowCrossLine = p.ShowCrossLine;
                //ｸﾛｽ線色
                m_Source.CrossColor = p.CrossColor;
                //ｸﾛｽ線種類
                m_Source.CrossStyle = p.CrossStyle;
                //ｸﾛｽ線幅
                m_Source.CrossWidth = p.CrossWidth;
                //情報
                m_Source.Info.Clear();
                // Drawing properties are copied one by one onto the existing source object instead
                // of replacing it, so anything holding m_Source sees the change. Info gets a copy
                // of the working object's entries.
                m_Source.Info = p.Info.Clone();

                //ｽﾗﾌﾞ更新フラグ
                m_Rcd.SlabChanged = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion

        #region publicメソッド(値の取得用)

        /// <summary>
        /// 入力された値をチェックします。
        /// </summary>
        public bool Check()
        {
            // Every field is checked even after one fails, so all invalid inputs are flagged at
            // once.
            bool b = true;
            // Removes the icons left by an earlier check, so only current problems are shown.
            err.Clear();

            //符号
            if (cboCode.SelectedIndex == -1)
            {
                b = false;
                err.SetError(cboCode, "選択してください。");
            }
            //短辺方向
            if (cboDirection.SelectedIndex == -1)
            {
                b = false;
                err.SetError(cboDirection, "選択してください。");
            }
            //レベル
            if (cboLevel.SelectedIndex == -1)
            {
                b = false;
                err.SetError(cboLevel, "選択してください。");
            }
            // The Visual Basic numeric test accepts text such as "150" or "-20". The text is
            // checked here but not parsed.
            if (!Microsoft.VisualBasic.Information.IsNumeric(txtLevel.Text))
            {
                b = false;
                err.SetError(txtLevel, "数値を入力してください。");
            }
            //配筋基点
            if (!Microsoft.VisualBasic.Information.IsNumeric(txtBasePointX.Text))
            {
                b = false;
                err.SetError(txtBasePointX, "数値を入力してください。");
            }
            if (!Microsoft.VisualBasic.Information.IsNumeric(txtBasePointY.Text))
            {
                b = false;
                err.SetError(txtBasePointY, "数値を入力してください。");
            }
            return b;
        }

        #endregion

        #region privateメソッド

        /// <summary>
        /// イベントハンドラを追加します。
        /// </summary>
        private void AddHandler()
        {
            //ﾏｳｽｲﾍﾞﾝﾄ
            cboCode.MouseEnter += new EventHandler(Control_MouseEnter);
            btnCode.MouseEnter += new EventHandler(Control_MouseEnter);
            cboDirection.MouseEnter += new EventHandler(Control_MouseEnter);
            chkIsLeftBase.MouseEnter += new EventHandler(Control_MouseEnter);
            cboLevel.MouseEnter += new EventHandler(Control_MouseEnter);
            txtLevel.MouseEnter += new EventHandler(Control_MouseEnter);
            txtBasePointX.MouseEnter += new EventHandler(Control_MouseEnter);
            txtBasePointY.MouseEnter += new EventHandler(Control_MouseEnter);
            btnUpdate.MouseEnter += new EventHandler(Control_MouseEnter);

            // Clears the status text on leaving, so a hint is shown only while the pointer is over
            // the same nine controls wired above.
            cboCode.MouseLeave += new EventHandler(Control_MouseLeave);
            btnCode.MouseLeave += new EventHandler(Control_MouseLeave);
            cboDirection.MouseLeave += new EventHandler(Control_MouseLeave);
            chkIsLeftBase.MouseLeave += new EventHandler(Control_MouseLeave);
            cboLevel.MouseLeave += new EventHandler(Control_MouseLeave);
            txtLevel.MouseLeave += new EventHandler(Control_MouseLeave);
            txtBasePointX.MouseLeave += new EventHandler(Control_MouseLeave);
            txtBasePointY.MouseLeave += new EventHandler(Control_MouseLeave);
            btnUpdate.MouseLeave += new EventHandler(Control_MouseLeave);

            // Menu items and Update get their only click wiring here; the designer wires only Load
            // and FormClosed.
            btnCode.Click += new EventHandler(btnCode_Click);
            ctmSection.Click += new EventHandler(ctmSection_Click);
            ctmEdge.Click += new EventHandler(ctmEdge_Click);
            ctmOpen.Click += new EventHandler(ctmOpen_Click);
            ctmFix.Click += new EventHandler(ctmFix_Click);

            btnUpdate.Click += new EventHandler(btnUpdate_Click);
        }

        /// <summary>
        /// ｺﾝﾎﾞﾎﾞｯｸｽリストﾃﾞﾀを設定します。
        /// </summary>
        private void SetComboList()
        {
            // Section codes come from Rcd, so the code list always reflects the sections defined
            // when the form was built.
            cboCode.Items.Clear();
            cboCode.Items.AddRange(m_Rcd.GetSecSlabCodeList().ToArray());
            // Clearing drops the two items set in the designer and fills the list with the floors
            // from Rcd, in descending order.
            cboLevel.Items.Clear();
            cboLevel.Items.AddRange(m_Rcd.GetFloorList(SortOrder.Descending).ToArray());
        }

        /// <summary>
        /// 「断面」「開口」「端部」「定着」フォームを閉じます。
        /// </summary>
        private void CloseForms(Form frm)
        {
            //断面
            if (frm == null && m_FormSecSlab != null || m_FormSecSlab != null && !frm.Equals(m_FormSecSlab))
                m_FormSecSlab.Close();
            //開口
            if (frm == null && m_FormSlabOpen != null || m_FormSlabOpen != null && !frm.Equals(m_FormSlabOpen))
                m_FormSlabOpen.Close();
            //端部
            if (frm == null && m_FormEdge != null || m_FormEdge != null && !frm.Equals(m_FormEdge))
                m_FormEdge.Close();
            //定着
            if (frm == null && m_FormFix != null || m_FormFix != null && !frm.Equals(m_FormFix))
                m_FormFix.Close();
        }
        #endregion
    }
}
