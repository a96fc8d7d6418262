using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using C1.Win.FlexGrid;
using Microsoft.VisualBasic;

namespace RcDesigner
{
public class frmSetDepthCover : Form
{
// 手動で変更しないでください。

#region " Windows フォーム デザイナで生成されたコード "

  private System.Windows.Forms.ErrorProvider err;
  private System.Windows.Forms.StatusStrip sts;
  private System.Windows.Forms.ToolStripStatusLabel sl;
  private System.Windows.Forms.Label lblPrompt;
  private System.Windows.Forms.ComboBox cboPart;
  private System.Windows.Forms.Label lblPart;
  private System.Windows.Forms.Button btnBulk;
  private System.Windows.Forms.TextBox txtBulk;
  private SYRALIO.FlexGridEx fg;
  private System.Windows.Forms.Button btnCancel;
  private System.Windows.Forms.Button btnOk;
  private System.Windows.Forms.LinkLabel lnkCheckOff;
  private System.Windows.Forms.LinkLabel lnkCheckOn;

  private Rcd m_Rcd = null;
  private string m_Target = string.Empty;
  private DataTable m_Table = null;
  private bool m_Cancel = true;

  public frmSetDepthCover(Rcd rcd, string target)
  {
    InitializeComponent();
    m_Rcd = rcd;
    m_Target = target;

    CreateTable();
    SetComboList();
  }

  // このフォームは Dispose をオーバーライドしてコンポーネント一覧を消去します。
  protected override void Dispose(bool disposing)
  {
    if (disposing)
    {
      if (components != null)
      {
        components.Dispose();
      }
    }
    base.Dispose(disposing);
  }

  // Windows フォーム デザイナで必要です。
  private System.ComponentModel.IContainer components = null;

  // メモ : 以下のプロシージャは Windows フォーム デザイナで必要です。
  // Windows フォーム デザイナを使用して変更できます。
  // コード エディタは使用しないでください。
  [System.Diagnostics.DebuggerStepThrough()]
  private void InitializeComponent()
  {
    this.components = new System.ComponentModel.Container();
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetDepthCover));
    this.err = new System.Windows.Forms.ErrorProvider(this.components);
    this.sts = new System.Windows.Forms.StatusStrip();
    this.sl = new System.Windows.Forms.ToolStripStatusLabel();
    this.lblPrompt = new System.Windows.Forms.Label();
    this.cboPart = new System.Windows.Forms.ComboBox();
    this.lblPart = new System.Windows.Forms.Label();
    this.btnBulk = new System.Windows.Forms.Button();
    this.txtBulk = new System.Windows.Forms.TextBox();
    this.fg = new SYRALIO.FlexGridEx();
    this.btnCancel = new System.Windows.Forms.Button();
    this.btnOk = new System.Windows.Forms.Button();
    this.lnkCheckOff = new System.Windows.Forms.LinkLabel();
    this.lnkCheckOn = new System.Windows.Forms.LinkLabel();
    ((System.ComponentModel.ISupportInitialize)this.err).BeginInit();
    this.sts.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)this.fg).BeginInit();
    this.SuspendLayout();
    // 
    //err
    // 
    this.err.ContainerControl = this;
    // 
    //sts
    // 
    this.sts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.sl });
    this.sts.Location = new System.Drawing.Point(0, 299);
    this.sts.Name = "sts";
    this.sts.Size = new System.Drawing.Size(344, 22);
    this.sts.SizingGrip = false;
    this.sts.TabIndex = 26;
    this.sts.Text = "statusStrip1";
    // 
    //sl
    // 
    this.sl.Name = "sl";
    this.sl.Size = new System.Drawing.Size(0, 17);

    // 
    //lblPrompt
    // 
    this.lblPrompt.AutoSize = true;
    this.lblPrompt.Location = new System.Drawing.Point(10, 10);
    this.lblPrompt.Name = "lblPrompt";
    this.lblPrompt.Size = new System.Drawing.Size(233, 12);
    this.lblPrompt.TabIndex = 27;
    this.lblPrompt.Text = "数値を設定してOKﾎﾞﾀﾝをｸﾘｯｸして下さい。";
    // 
    //cboPart
    // 
    this.cboPart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    this.cboPart.FormattingEnabled = true;
    this.cboPart.Items.AddRange(new object[] { "柱", "梁", "壁", "スラブ", "基礎" });
    this.cboPart.Location = new System.Drawing.Point(50, 30);
    this.cboPart.Name = "cboPart";
    this.cboPart.Size = new System.Drawing.Size(100, 20);
    this.cboPart.TabIndex = 28;
    // 
    //lblPart
    // 
    this.lblPart.Location = new System.Drawing.Point(10, 30);
    this.lblPart.Name = "lblPart";
    this.lblPart.Size = new System.Drawing.Size(40, 20);
    this.lblPart.TabIndex = 29;
    this.lblPart.Text = "部材:";
    this.lblPart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
    // 
    //btnBulk
    // 
    this.btnBulk.Location = new System.Drawing.Point(195, 28);
    this.btnBulk.Name = "btnBulk";
    this.btnBulk.Size = new System.Drawing.Size(70, 23);
    this.btnBulk.TabIndex = 30;
    this.btnBulk.Text = "一括入力";
    this.btnBulk.UseVisualStyleBackColor = true;
    // 
    //txtBulk
    // 
    this.txtBulk.ImeMode = System.Windows.Forms.ImeMode.Off;
    this.txtBulk.Location = new System.Drawing.Point(270, 30);
    this.txtBulk.Name = "txtBulk";
    this.txtBulk.Size = new System.Drawing.Size(60, 19);
    this.txtBulk.TabIndex = 31;
    this.txtBulk.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
    // 
    //fg
    // 
    this.fg.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
    this.fg.ColumnInfo = "10,1,0,0,0,-1,Columns:";
    this.fg.Location = new System.Drawing.Point(5, 60);
    this.fg.Name = "fg";
    this.fg.Size = new System.Drawing.Size(335, 200);
    this.fg.TabIndex = 32;
    // 
    //btnCancel
    // 
    this.btnCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
    this.btnCancel.Location = new System.Drawing.Point(275, 270);
    this.btnCancel.Name = "btnCancel";
    this.btnCancel.Size = new System.Drawing.Size(60, 25);
    this.btnCancel.TabIndex = 63;
    this.btnCancel.Text = "ｷｬﾝｾﾙ";
    this.btnCancel.UseVisualStyleBackColor = true;
    // 
    //btnOk
    // 
    this.btnOk.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
    this.btnOk.Location = new System.Drawing.Point(210, 270);
    this.btnOk.Name = "btnOk";
    this.btnOk.Size = new System.Drawing.Size(60, 25);
    this.btnOk.TabIndex = 62;
    this.btnOk.Text = "OK";
    this.btnOk.UseVisualStyleBackColor = true;
    // 
    //lnkCheckOff
    // 
    this.lnkCheckOff.AutoSize = true;
    this.lnkCheckOff.Location = new System.Drawing.Point(75, 275);
    this.lnkCheckOff.Name = "lnkCheckOff";
    this.lnkCheckOff.Size = new System.Drawing.Size(65, 12);
    this.lnkCheckOff.TabIndex = 65;
    this.lnkCheckOff.TabStop = true;
    this.lnkCheckOff.Text = "全てﾁｪｯｸｵﾌ";
    // 
    //lnkCheckOn
    // 
    this.lnkCheckOn.AutoSize = true;
    this.lnkCheckOn.Location = new System.Drawing.Point(10, 275);
    this.lnkCheckOn.Name = "lnkCheckOn";
    this.lnkCheckOn.Size = new System.Drawing.Size(53, 12);
    this.lnkCheckOn.TabIndex = 64;
    this.lnkCheckOn.TabStop = true;
    this.lnkCheckOn.Text = "全てﾁｪｯｸ";
    // 
    //frmSetDepthCover
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(96, 96);
    this.AutoScaleMode = AutoScaleMode.Dpi;
    this.ClientSize = new System.Drawing.Size(344, 321);
    this.Controls.Add(this.lnkCheckOff);
    this.Controls.Add(this.lnkCheckOn);
    this.Controls.Add(this.btnCancel);
    this.Controls.Add(this.btnOk);
    this.Controls.Add(this.fg);
    this.Controls.Add(this.txtBulk);
    this.Controls.Add(this.btnBulk);
    this.Controls.Add(this.cboPart);
    this.Controls.Add(this.lblPart);
    this.Controls.Add(this.lblPrompt);
    this.Controls.Add(this.sts);
    this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)128);
    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
    this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
    this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
    this.MaximizeBox = false;
    this.MinimizeBox = false;
    this.Name = "frmSetDepthCover";
    this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
    ((System.ComponentModel.ISupportInitialize)this.err).EndInit();
    this.sts.ResumeLayout(false);
    this.sts.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)this.fg).EndInit();
    this.ResumeLayout(false);
    this.PerformLayout();

    this.Load += new System.EventHandler(this.frmSetDepthCover_Load);

  }

#endregion

  public bool Cancel
  {
    get
    {
      return m_Cancel;
    }
  }

  public string Part
  {
    get
    {
      return cboPart.Text;
    }
  }

  public float[] GetDepth(string floor)
  {
    try
    {
      // 指定階の断面を調べる
      string expression = "Floor = '" + (floor ?? string.Empty).Replace("'", "''") + "'";
      DataRow[] rows = m_Table.Select(expression, string.Empty, DataViewRowState.CurrentRows);
      if (rows.Length != 0)
      {
        // 適用にﾁｪｯｸがない場合は設定なし
        bool select = Convert.ToBoolean(rows[0]["Select"]);
        if (!select)
          return null;
        // 設定を返す
        float[] depth = new float[4];
        depth[0] = Convert.ToSingle(rows[0]["Depth0"]);
        depth[1] = Convert.ToSingle(rows[0]["Depth1"]);
        depth[2] = Convert.ToSingle(rows[0]["Depth2"]);
        depth[3] = Convert.ToSingle(rows[0]["Depth3"]);
        return depth;
      }
      else
      {
        return null;
      }
    }
    catch (Exception ex)
    {
      throw new ApplicationException(ex.Message);
    }
  }

  private void frmSetDepthCover_Load(object sender, EventArgs e)
  {
    try
    {
      this.Text = Application.ProductName + "：" + m_Target + "一括設定";

      cboPart.Text = "柱";
      cboPart_SelectedIndexChanged(this, EventArgs.Empty);
    }
    catch (Exception ex)
    {
      MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      return;
    }
    finally
    {
      AddHandler();
    }
  }

  // status stripの表示
  private void Control_MouseEnter(object sender, EventArgs e)
  {
    Control control = (Control)sender;
    switch (control.Name)
    {
      case "cboPart":
        this.sl.Text = "部材を選択します。";
        break;
      case "btnBulk":
        this.sl.Text = m_Target + "(mm)を一括でｾｯﾄします。";
        break;
      case "txtBulk":
        this.sl.Text = m_Target + "(mm)を入力します。";
        break;
      case "lnkCheckOn":
        this.sl.Text = "全ての適用列にﾁｪｯｸを入れます。";
        break;
      case "lnkCheckOff":
        this.sl.Text = "全ての適用列のﾁｪｯｸをはずします。";
        break;
      case "btnOk":
        this.sl.Text = "指定した部材に" + m_Target + "をｾｯﾄします。";
        break;
      case "btnCancel":
        this.sl.Text = "ｷｬﾝｾﾙしてﾒﾆｭｰを閉じます。";
        break;
      default:
        this.sl.Text = string.Empty;
        break;
    }
  }

  private void Control_MouseLeave(object sender, EventArgs e)
  {
    this.sl.Text = string.Empty;
  }

  // 部材を変更
  private void cboPart_SelectedIndexChanged(object sender, EventArgs e)
  {
    try
    {
      AddData();
      ShowTable();
    }
    catch (Exception ex)
    {
      MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      return;
    }
  }

  // 一括入力
  private void btnBulk_Click(object sender, EventArgs e)
  {
    try
    {
      Rcd.ClearErrIcon(err, this);
      if (Information.IsNumeric(txtBulk.Text))
      {
        float value = Convert.ToSingle(txtBulk.Text);
        if (value < 0)
        {
          err.SetError(txtBulk, "0以上の数値を入力して下さい。");
          return;
        }
      }
      else
      {
        err.SetError(txtBulk, "0以上の数値を入力して下さい。");
        return;
      }

      for (int i = 0; i < m_Table.Rows.Count; i++)
      {
        DataRow row = m_Table.Rows[i];
        Boolean select = Convert.ToBoolean(row["Select"]);
        if (select)
        {
          row["Depth0"] = Convert.ToSingle(txtBulk.Text);
          row["Depth1"] = Convert.ToSingle(txtBulk.Text);
          row["Depth2"] = Convert.ToSingle(txtBulk.Text);
          row["Depth3"] = Convert.ToSingle(txtBulk.Text);
        }
      }
    }
    catch (Exception ex)
    {
      MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      return;
    }
  }

  // 全てにﾁｪｯｸを入れる
  private void lnkCheckOn_Click(object sender, EventArgs e)
  {
    for (int i = 0; i < m_Table.Rows.Count; i++)
    {
      DataRow row = m_Table.Rows[i];
      row["Select"] = true;
    }
  }

  // 全てののﾁｪｯｸをはずす 
  private void lnkCheckOff_Click(object sender, EventArgs e)
  {
    for (int i = 0; i < m_Table.Rows.Count; i++)
    {
      DataRow row = m_Table.Rows[i];
      row["Select"] = false;
    }
  }

  // OK
  private void btnOk_Click(object sender, EventArgs e)
  {
    if (!Check())
    {
      MessageBox.Show("設定に不備があります。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }
    else
    {
      m_Cancel = false;
      Close();
    }
  }

  // Cancel
  private void btnCancel_Click(object sender, EventArgs e)
  {
    Close();
  }

  // grid表示
  private void fg_MouseMove(object sender, MouseEventArgs e)
  {
    switch (fg.MouseCol)
    {
      case 1:
        this.sl.Text = "階を示します。";
        break;
      case 2:
      case 3:
      case 4:
      case 5:
        this.sl.Text = m_Target + "(mm)を入力します。";
        break;
      case 6:
        this.sl.Text = m_Target + "をｾｯﾄする階にﾁｪｯｸを入れます。";
        break;
      default:
        this.sl.Text = string.Empty;
        break;
    }
  }

  private void fg_MouseLeave(object sender, EventArgs e)
  {
    this.sl.Text = string.Empty;
  }

  private void AddHandler()
  {
    // mouse enter
    cboPart.MouseEnter += new EventHandler(Control_MouseEnter);
    btnBulk.MouseEnter += new EventHandler(Control_MouseEnter);
    txtBulk.MouseEnter += new EventHandler(Control_MouseEnter);
    lnkCheckOn.MouseEnter += new EventHandler(Control_MouseEnter);
    lnkCheckOff.MouseEnter += new EventHandler(Control_MouseEnter);
    btnOk.MouseEnter += new EventHandler(Control_MouseEnter);
    btnCancel.MouseEnter += new EventHandler(Control_MouseEnter);
    // mouse leave
    cboPart.MouseLeave += new EventHandler(Control_MouseLeave);
    btnBulk.MouseLeave += new EventHandler(Control_MouseLeave);
    txtBulk.MouseLeave += new EventHandler(Control_MouseLeave);
    lnkCheckOn.MouseLeave += new EventHandler(Control_MouseLeave);
    lnkCheckOff.MouseLeave += new EventHandler(Control_MouseLeave);
    btnOk.MouseLeave += new EventHandler(Control_MouseLeave);
    btnCancel.MouseLeave += new EventHandler(Control_MouseLeave);

    cboPart.SelectedIndexChanged += new EventHandler(cboPart_SelectedIndexChanged);
    btnBulk.Click += new EventHandler(btnBulk_Click);
    lnkCheckOn.Click += new EventHandler(lnkCheckOn_Click);
    lnkCheckOff.Click += new EventHandler(lnkCheckOff_Click);
    btnOk.Click += new EventHandler(btnOk_Click);
    btnCancel.Click += new EventHandler(btnCancel_Click);

    fg.MouseMove += new MouseEventHandler(fg_MouseMove);

    // mouse leave
    fg.MouseLeave += new EventHandler(fg_MouseLeave);
  }

  private void CreateTable()
  {
    DataColumn column = null;
    try
    {
      m_Table = new DataTable();
      column = new DataColumn("Floor", typeof(string));
      m_Table.Columns.Add(column);

      column = new DataColumn("Depth0", typeof(float));
      column.DefaultValue = 0;
      m_Table.Columns.Add(column);

      column = new DataColumn("Depth1", typeof(float));
      column.DefaultValue = 0;
      m_Table.Columns.Add(column);

      column = new DataColumn("Depth2", typeof(float));
      column.DefaultValue = 0;
      m_Table.Columns.Add(column);

      column = new DataColumn("Depth3", typeof(float));
      column.DefaultValue = 0;
      m_Table.Columns.Add(column);

      column = new DataColumn("Select", typeof(bool));
      column.DefaultValue = true;
      m_Table.Columns.Add(column);
    }
    catch (Exception ex)
    {
      throw new ApplicationException(ex.Message);
    }
  }

  private void SetComboList()
  {
    cboPart.Items.Clear();
    cboPart.Items.Add("柱");
    cboPart.Items.Add("梁");
    cboPart.Items.Add("壁");
    if (m_Target == "かぶり")
    {
      cboPart.Items.Add("スラブ");
      cboPart.Items.Add("基礎");
    }
  }

  private void AddData()
  {
    try
    {
      m_Table.Clear();

      float[] depth = new float[4];
      if (m_Target == "かぶり")
      {
        if (cboPart.Text == "柱")
          depth = Rcd.CoverDefaultColumn;
        else if (cboPart.Text == "梁")
          depth = Rcd.CoverDefaultBeam;
        else if (cboPart.Text == "壁")
          depth = Rcd.CoverDefaultWall;
        else if (cboPart.Text == "スラブ")
          depth = Rcd.CoverDefaultSlab;
        else if (cboPart.Text == "基礎")
          depth = Rcd.CoverDefaultFooting;
      }

      List<string> floorList = m_Rcd.GetFloorList(SortOrder.Descending);
      for (int i = 0; i < floorList.Count; i++)
      {
        DataRow row = m_Table.NewRow();
        row["Floor"] = floorList[i];
        row["Depth0"] = depth[0];
        row["Depth1"] = depth[1];
        if (depth.Length > 2)
          row["Depth2"] = depth[2];
        if (depth.Length > 3)
          row["Depth3"] = depth[3];

        m_Table.Rows.Add(row);
      }
    }
    catch (Exception ex)
    {
      throw new ApplicationException(ex.Message);
    }
  }

  private void ShowTable()
  {
    try
    {
      fg.Redraw = false;

      string filter = string.Empty;
      string sort = "";

      // データｾｯﾄする
      DataView view = new DataView(m_Table, filter, sort, DataViewRowState.CurrentRows);
      fg.DataSource = view;

      fg.ShowCursor = false;
      fg.ShowErrors = true;
      fg.HighLight = HighLightEnum.Always;
      fg.AllowAddNew = false;
      fg.AllowEditing = true;
      fg.AllowDelete = false;
      fg.AllowSorting = AllowSortingEnum.None;
      fg.Cols[0].Width = 0;

      fg.Cols[1].Width = 50;
      fg.Cols[2].Width = 50;
      fg.Cols[3].Width = 50;
      fg.Cols[4].Width = 50;
      fg.Cols[5].Width = 50;
      fg.Cols[6].Width = 50;

      fg[0, 1] = "階";
      if (cboPart.Text == "柱")
      {
        fg[0, 2] = "北";
        fg[0, 3] = "東";
        fg[0, 4] = "南";
        fg[0, 5] = "西";
      }
      else if (cboPart.Text == "梁")
      {
        fg[0, 2] = "上";
        fg[0, 3] = "右";
        fg[0, 4] = "下";
        fg[0, 5] = "左";
      }
      else if (cboPart.Text == "壁")
      {
        fg[0, 2] = "外";
        fg[0, 3] = "内";
        fg.Cols[4].Visible = false;
        fg.Cols[5].Visible = false;
      }
      else if (cboPart.Text == "スラブ")
      {
        fg[0, 2] = "上";
        fg[0, 3] = "下";
        fg.Cols[4].Visible = false;
        fg.Cols[5].Visible = false;
      }
      else if (cboPart.Text == "基礎")
      {
        fg[0, 2] = "上";
        fg[0, 3] = "下";
        fg[0, 4] = "横";
        fg.Cols[5].Visible = false;
      }
      fg[0, 6] = "適用";

      for (int i = 1; i < fg.Cols.Count; i++)
      {
        fg.Cols[i].TextAlignFixed = TextAlignEnum.CenterCenter;
        fg.Cols[i].TextAlign = TextAlignEnum.CenterCenter;
      }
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

  private bool Check()
  {
    bool cancel = true;

    // エラークリア
    Rcd.ClearGridErr(m_Table);

    int selectFloorCount = 0;
    string[] depthColumn = { "Depth0", "Depth1", "Depth2", "Depth3" };

    for (int i = 0; i < m_Table.Rows.Count; i++)
    {
      DataRow row = m_Table.Rows[i];
      bool select = Convert.ToBoolean(row["Select"]);
      if (select)
      {
        selectFloorCount += 1;
        for (int j = 0; j < depthColumn.Length; j++)
        {
          if (Information.IsNumeric(row[depthColumn[j]]))
          {
            float depth = Convert.ToSingle(row[depthColumn[j]]);
            if (depth < 0)
            {
              cancel = false;
              row.SetColumnError(depthColumn[j], "0以上の数値を入力して下さい。");
            }
          }
          else
          {
            cancel = false;
            row.SetColumnError(depthColumn[j], "0以上の数値を入力して下さい。");
          }
        }
      }
    }

    // 指定階数
    if (selectFloorCount == 0)
    {
      cancel = false;
      err.SetError(lnkCheckOn, "1つ以上選択して下さい。");
    }

    return cancel;
  }
}
}
