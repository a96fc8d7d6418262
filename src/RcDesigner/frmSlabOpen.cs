/*
 * Edits the rectangular openings of one slab on a local drawing panel and writes them back as
 * polygons on the main panel. The caller sets Opens and then Object. The Object setter runs
 * DrawPlan, which draws the slab at a local origin and turns each stored opening's packed "Open"
 * string back into an editable polygon. The Add, Edit and Delete buttons switch the panel mode:
 * drawn rectangles become "Open" layer polygons, and a selected polygon's values are loaded into
 * the fields by ShowParameter. Field edits flow through Parameter_Changed into the selected
 * polygon, and btnUpdate_Click replaces the main panel's openings with new polygons built from the
 * local ones.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using SYRALIO;
using Microsoft.VisualBasic;

namespace RcDesigner
{
    public class frmSlabOpen : Form
    {
        //=========================================================
        // コンストラクタ
        //=========================================================
        public frmSlabOpen(Rcd rcd, DrawingPanel dp)
        {
            // InitializeComponent must run first, since it creates dp, which DrawPlan uses once
            // the Object setter is called.
            InitializeComponent();
            this.m_Rcd = rcd;
            this.m_Dp = dp;
        }
		
		private System.Windows.Forms.ErrorProvider err;
		private System.Windows.Forms.StatusStrip sts;
		private System.Windows.Forms.ToolStripStatusLabel sl;
		/// <summary>
		/// Local editing panel. Shapes drawn here stay apart from m_Dp until btnUpdate_Click copies
		/// the openings across.
		/// </summary>
		private DrawingPanel dp;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.ComboBox cboShape;
		private System.Windows.Forms.Label lblShape;
		private System.Windows.Forms.ComboBox cboBaseX;
		private System.Windows.Forms.Label lblBaseX;
		private System.Windows.Forms.TextBox txtA;
		private System.Windows.Forms.Label lblA;
		private System.Windows.Forms.GroupBox grpReinforce;
		private System.Windows.Forms.TextBox txtH;
		private System.Windows.Forms.Label lblH;
		private System.Windows.Forms.TextBox txtT;
		private System.Windows.Forms.Label lblT;
		private System.Windows.Forms.ComboBox cboBaseY;
		private System.Windows.Forms.Label lblBaseY;
		private System.Windows.Forms.TextBox txtW;
		private System.Windows.Forms.Label lblW;
		private System.Windows.Forms.TextBox txtDiagonal;
		private System.Windows.Forms.ComboBox cboDiagonal;
		private System.Windows.Forms.NumericUpDown nudDiagonal;
		private System.Windows.Forms.Label lblDiagonal;
		private System.Windows.Forms.TextBox txtHorizontal;
		private System.Windows.Forms.ComboBox cboHorizontal;
		private System.Windows.Forms.NumericUpDown nudHorizontal;
		private System.Windows.Forms.Label lblHorizontal;
		private System.Windows.Forms.TextBox txtVertical;
		private System.Windows.Forms.ComboBox cboVertical;
		private System.Windows.Forms.NumericUpDown nudVertical;
		private System.Windows.Forms.Label lblVertical;
		private System.Windows.Forms.LinkLabel lnkLegend;
		private System.Windows.Forms.Button btnUpdate;
		private System.Windows.Forms.ComboBox cboStrength;
		private System.Windows.Forms.Label lblStrength;
		#region "変数定義"
		/// <summary>
		/// Used only in DrawPlan, to fetch the slab's base lines.
		/// </summary>
		Rcd m_Rcd = null;
		//全体ﾎﾞｰﾄﾞ
		DrawingPanel m_Dp = null;
		//スラブ
		PolygonObject m_Object = null;
		//開口
		List<PolygonObject> m_Opens = new List<PolygonObject>();
		//選択開口
		PolygonObject m_Selected = null;
		//階
		string m_Floor = string.Empty;
		//更新フラグ
		bool m_Changed = false;
		//表示
		bool m_Flag = false;
		private System.ComponentModel.IContainer components = null;

		#endregion
		//=========================================================
		// 起動プロパティ
		//=========================================================
		public PolygonObject Object
		{
			set
			{
				m_Object = value;
				// Strips the "Slab_" prefix from the slab's layer name, so a layer "Slab_2F" gives
				// floor "2F". btnUpdate_Click uses the result to name the "SlabOpen_" layer of new
				// openings.
				m_Floor = m_Object.Layer.Replace("Slab_", "");
				// DrawPlan reads m_Opens, so Opens must be assigned before this property;
				// otherwise the stored openings are not drawn.
				this.DrawPlan();

			}
		}

		//=========================================================
		// 開口プロパティ
		//=========================================================
		public List<PolygonObject> Opens
		{
			// Keeps the caller's list itself, not a copy, so the caller sees btnUpdate_Click clear
			// and refill it.
			set { m_Opens = value; }
		}

		//=========================================================
		//フォームロード
		//=========================================================
		private void frmSlabOpen_Load(object sender, System.EventArgs e)
		{
			try {
				this.Cursor = Cursors.WaitCursor;
				this.Text = Application.ProductName + "：ｽﾗﾌﾞ開口";

				//描画ﾊﾟﾈﾙ
				dp.IsSnapFree = true;
				dp.Rectangles.Color = Color.Navy;
				dp.Rectangles.Width = 1;
				dp.Rectangles.ShowCrossLine = true;
				dp.Rectangles.CrossColor = Color.Navy;
				dp.Rectangles.CrossStyle = System.Drawing.Drawing2D.DashStyle.Solid;
				// Disables polygons as a whole and then re-enables the "Open" layer, so the "Slab"
				// outline and the opening polygons are treated differently by the panel.
				dp.Polygons.SetEnabled(false);
				dp.Polygons.SetEnabled("Open", true, false);

				//開口形状
				this.cboShape.SelectedIndex = 0;
				//左右基点
				this.cboBaseX.SelectedIndex = 0;
				//上下基点
				this.cboBaseY.SelectedIndex = 0;
			} catch (Exception ex) {
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			} finally {
				// Handlers are attached in finally, so the form still reacts to input if a setup
				// step above throws.
				this.AddHandler();
				this.Cursor = Cursors.Default;
			}
		}

		//=========================================================
		//ｷｰ入力制卸
		//=========================================================
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			//現在のマウス位置
			Point p = dp.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y));

			// Masking with Keys.KeyCode drops Shift, Ctrl and Alt, so Ctrl+PageUp zooms like
			// PageUp. The mouse position in panel coordinates is the zoom anchor: Home passes a
			// factor of 1, PageUp 1.2 and PageDown 0.8. The arrow keys shift the view by 50, with
			// Up as positive Y.
			switch ((keyData & Keys.KeyCode)) {
				case Keys.Home:
					//ﾎｰﾑﾎﾟｼﾞｼｮﾝｷｰ（等倍）
					dp.Zoom(p, 1, 1.2f, 0.833f);
					break;
				case Keys.PageUp:
					//PageUpｷｰ（20%拡大）
					dp.Zoom(p, 1.2f, 1.2f, 0.833f);
					break;
				case Keys.PageDown:
					//PageDownｷｰ（20%縮少）
					dp.Zoom(p, 0.8f, 1.2f, 0.833f);
					break;
				case Keys.Left:
					//左矢印
					dp.Shift(-50, 0);
					break;
				case Keys.Right:
					//右矢印
					dp.Shift(50, 0);
					break;
				case Keys.Up:
					//上矢印
					dp.Shift(0, 50);
					break;
				case Keys.Down:
					//下矢印
					dp.Shift(0, -50);
					break;
			}

			// Always passes the key on to the base command-key processing, so the focused control
			// still gets its usual key handling.
			return base.ProcessCmdKey(ref msg, keyData);
		}

		//=========================================================
		//パラメータ変更
		//=========================================================
		private void Parameter_Changed(object sender, System.EventArgs e)
		{
			// Runs on every wired field change. The m_Flag check skips changes made while
			// ShowParameter fills the fields, so loading a selection does not mark the form
			// changed.
			try {
				//表示中か？
				if (m_Flag) return;

				//更新フラグ
				m_Changed = true;
				// The update button is enabled even when the values are not numeric. Only the
				// geometry update below waits for all four values to parse.
				btnUpdate.Enabled = true;

				//入力値
				if (Information.IsNumeric(txtA.Text) && Information.IsNumeric(txtW.Text) && Information.IsNumeric(txtT.Text) && Information.IsNumeric(txtH.Text)) {
					//入力値
					float A = Convert.ToSingle(txtA.Text);
					float W = Convert.ToSingle(txtW.Text);
					float T = Convert.ToSingle(txtT.Text);
					float H = Convert.ToSingle(txtH.Text);


					//図形表示
					if (!(m_Selected == null)) {
						// A, W, T and H are stored as floats here, while dp_PolygonSelected stores
						// the raw text. The readers use Convert.ToSingle or ToString, which accept
						// either form.
						m_Selected.Info.Set("A", A);
						m_Selected.Info.Set("W", W);
						m_Selected.Info.Set("T", T);
						m_Selected.Info.Set("H", H);
						// Each bar string joins the up-down count, the combo's bar size and the
						// text box value with commas, e.g. "2,D13,800". ShowParameter and DrawPlan
						// split it at the same commas.
						m_Selected.Info.Set("BarV", nudVertical.Text + "," + cboVertical.Text + "," + txtVertical.Text);
						m_Selected.Info.Set("BarH", nudHorizontal.Text + "," + cboHorizontal.Text + "," + txtHorizontal.Text);
						m_Selected.Info.Set("BarD", nudDiagonal.Text + "," + cboDiagonal.Text + "," + txtDiagonal.Text);

						//頂点
						PointF[] Points = new PointF[4];
						// Rebuilds the rectangle from corner A, T and size W, H. For example,
						// A=100, W=500, T=200, H=300 gives (100,200), (600,200), (600,500),
						// (100,500).
						Points[0] = new PointF(A, T);
						Points[1] = new PointF(A + W, T);
						Points[2] = new PointF(A + W, T + H);
						Points[3] = new PointF(A, T + H);
						m_Selected.Points = Points;
					}
				}
			} catch (Exception ex) {
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		//=========================================================
		//追加
		//=========================================================
		private void btnAdd_Click(System.Object sender, System.EventArgs e)
		{
			//追加
			dp.Mode = SYRALIO.ModeEnum.RectangleDraw;
			// Red marks the active mode's button. Clearing m_Selected means later field edits
			// change no polygon until one is selected again.
			btnAdd.ForeColor = Color.Red;
			btnEdit.ForeColor = Color.Black;
			btnDelete.ForeColor = Color.Black;

			//選択なし
			m_Selected = null;
			//表示
			ShowParameter(null);
		}

		//=========================================================
		//編集
		//=========================================================
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			// In this mode a polygon click goes to the PolygonSelect branch of dp_PolygonSelected,
			// which loads the polygon into the fields.
			dp.Mode = SYRALIO.ModeEnum.PolygonSelect;
			btnAdd.ForeColor = Color.Black;
			btnEdit.ForeColor = Color.Red;
			btnDelete.ForeColor = Color.Black;

			//選択なし
			m_Selected = null;
			//表示
			ShowParameter(null);
		}

		//=========================================================
		//削除
		//=========================================================
		private void btnDelete_Click(System.Object sender, System.EventArgs e)
		{
			// In this mode dp_PolygonSelected removes the clicked polygon from the local panel
			// instead of selecting it.
			dp.Mode = SYRALIO.ModeEnum.ObjectDelete;
			btnAdd.ForeColor = Color.Black;
			btnEdit.ForeColor = Color.Black;
			btnDelete.ForeColor = Color.Red;

			//選択なし
			m_Selected = null;
			//表示
			ShowParameter(null);
		}

		//=========================================================
		//更新
		//=========================================================
		private void btnUpdate_Click(System.Object sender, System.EventArgs e)
		{
			// Replaces rather than merges. Every polygon held in m_Opens is taken off the main
			// panel, then one new polygon is built for each "Open" layer polygon on the local
			// panel; the "Slab" outline is skipped by the layer test.
			try {
				foreach (PolygonObject old in m_Opens) m_Dp.Polygons.Remove(old);
				m_Opens.Clear();
				for (int i = 0; i <= dp.Polygons.Count - 1; i++) {
					//開口を追加
					if (dp.Polygons[i].Layer == "Open") {
						PolygonObject rect = dp.Polygons[i];

						//開口形状
						string strShape = "矩形";
						//左右基点
						string strBaseX = cboBaseX.Text;
						//上下基点
						string strBaseY = cboBaseY.Text;
						//水平位置
						float fltA = Convert.ToSingle(rect.Info["A"]);
						//幅
						float fltW = Convert.ToSingle(rect.Info["W"]);
						//垂直位置
						float fltT = Convert.ToSingle(rect.Info["T"]);
						//高さ
						float fltH = Convert.ToSingle(rect.Info["H"]);
						//水平高さ
						float fltZ = 0;
						//縦筋
						string strVertical = rect.Info.ContainsKey("BarV") ? rect.Info["BarV"].ToString() : "0,,";
						//横筋
						string strHorizontal = rect.Info.ContainsKey("BarH") ? rect.Info["BarH"].ToString() : "0,,";
						//斜め筋
						string strDiagonal = rect.Info.ContainsKey("BarD") ? rect.Info["BarD"].ToString() : "0,,";

						//文字列
						string strInfo = strShape + "," + strBaseX + "," + strBaseY;
						// The packed string has five '|' sections: shape and base points, then
						// A,W,T,H,Z, then the vertical, horizontal and diagonal bar strings. An
						// example is "矩形,壁始端,壁下端|100,500,200,300,0|2,D13,800|0,,|0,,". DrawPlan
						// splits it in this same order.
						strInfo += "|" + fltA + "," + fltW + "," + fltT + "," + fltH + "," + fltZ;
						// A missing bar key is written as "0,,", a zero count. DrawPlan skips zero
						// counts when restoring, so the key stays absent after a round trip.
						strInfo += "|" + strVertical + "|" + strHorizontal + "|" + strDiagonal;

						//座標の変換
						PointF[] Points = new PointF[rect.Points.Length];
						for (int j = 0; j <= rect.Points.Length - 1; j++) {
							PointF p = rect.Points[j];
							// Adds the slab's LeftBottom back, undoing DrawPlan's subtraction.
							// Local (100,200) with LeftBottom (5000,3000) lands at (5100,3200) on
							// the main panel.
							Points[j] = new PointF(m_Object.LeftBottom.X + p.X, m_Object.LeftBottom.Y + p.Y);
						}

						//ポリゴン
						PolygonObject Open = new PolygonObject(Points);
						Open.Layer = "SlabOpen_" + m_Floor;
						Open.Color = Color.Brown;
						Open.Style = System.Drawing.Drawing2D.DashStyle.Dot;
						Open.ShowCrossLine = true;
						Open.CrossStyle = System.Drawing.Drawing2D.DashStyle.Dot;

						//開口
						Open.Info.Set("Open", strInfo);
						// New openings are added to the main panel after the ones held in Opens
						// are removed, and they become the new Opens.
						m_Dp.Polygons.Add(Open);
						m_Opens.Add(Open);
					}
				}

				// Clearing m_Changed and disabling the button marks the local edits as written to
				// the main panel.
				m_Dp.Refresh();
				m_Changed = false;
				btnUpdate.Enabled = false;
			} catch (Exception ex) {
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		//=========================================================
		//開口凡例リンク
		//=========================================================
		private void lnkLegend_Click(object sender, System.EventArgs e)
		{
			try {
			} catch (Exception ex) {
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		//=========================================================
		//矩形作成
		//=========================================================
		private void dp_RectangleDrawn(System.Object sender, SYRALIO.ObjectDrawnEventArgs e)
		{
			// Turns a newly drawn rectangle into an "Open" polygon. Its left, bottom, width and
			// height are rounded by Rcd.RoundValue, shown in the fields, and stored in Info
			// together with the current bar settings.
			try {
				//矩形
				RectangleObject rect = dp.Rectangles[e.Index];

				//表示
				float A = Rcd.RoundValue(rect.Left, -1);
				float W = Rcd.RoundValue(rect.Size.Width, -1);
				float T = Rcd.RoundValue(rect.Bottom, -1);
				float H = Rcd.RoundValue(rect.Size.Height, -1);
				// Setting these texts fires Parameter_Changed, which enables the update button.
				// While m_Selected is null, as btnAdd_Click leaves it, no polygon is changed.
				txtA.Text = A.ToString();
				txtW.Text = W.ToString();
				txtT.Text = T.ToString();
				txtH.Text = H.ToString();

				//ﾎﾟﾘｺﾞﾝ作成
				PolygonObject polygon = rect.ToPolygonObject();
				polygon.ShowCrossLine = true;
				polygon.CrossColor = polygon.Color;
				polygon.CrossStyle = System.Drawing.Drawing2D.DashStyle.Solid;
				polygon.Layer = "Open";
				// Base points are fixed to the single item that each of the cboBaseX and cboBaseY
				// lists offers.
				polygon.Info.Set("BaseX", "壁始端");
				polygon.Info.Set("BaseY", "壁下端");
				polygon.Info.Set("A", A);
				polygon.Info.Set("W", W);
				polygon.Info.Set("T", T);
				polygon.Info.Set("H", H);
				polygon.Info.Set("BarV", nudVertical.Text + "," + cboVertical.Text + "," + txtVertical.Text);
				polygon.Info.Set("BarH", nudHorizontal.Text + "," + cboHorizontal.Text + "," + txtHorizontal.Text);
				polygon.Info.Set("BarD", nudDiagonal.Text + "," + cboDiagonal.Text + "," + txtDiagonal.Text);

				//追加
				dp.Polygons.Add(polygon);
				//矩形削除
				dp.Rectangles.Remove(rect);
			} catch (Exception ex) {
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}


		//=========================================================
		//開口選択
		//=========================================================
		private void dp_PolygonSelected(System.Object sender, SYRALIO.ObjectSelectedEventArgs e)
		{
			try {
				PolygonObject rect = dp.Polygons[e.Index];

				// Only the PolygonSelect and ObjectDelete modes are handled; a selection in any
				// other mode does nothing.
				switch (dp.Mode) {
					// The previous selection first gets the current field texts written back, so
					// its edits are kept. This must happen before ShowParameter overwrites the
					// fields with the new polygon's values.
					case SYRALIO.ModeEnum.PolygonSelect:
						//選択状態解除
						dp.ClearSelectedObject();
						//かごに入れる
						dp.SelectedPolygons.Add(rect);

						//修正
						if (!(this.m_Selected == null)) {
							//情報
							this.m_Selected.Info.Set("BaseX", this.cboBaseX.Text);
							//情報
							this.m_Selected.Info.Set("BaseY", this.cboBaseY.Text);
							//情報
							this.m_Selected.Info.Set("A", this.txtA.Text);
							//情報
							this.m_Selected.Info.Set("W", this.txtW.Text);
							//情報
							this.m_Selected.Info.Set("T", this.txtT.Text);
							//情報
							this.m_Selected.Info.Set("H", this.txtH.Text);
							//縦筋
							this.m_Selected.Info.Set("BarV", nudVertical.Text + "," + cboVertical.Text + "," + txtVertical.Text);
							//横筋
							this.m_Selected.Info.Set("BarH", nudHorizontal.Text + "," + cboHorizontal.Text + "," + txtHorizontal.Text);
							//斜め筋
							this.m_Selected.Info.Set("BarD", nudDiagonal.Text + "," + cboDiagonal.Text + "," + txtDiagonal.Text);
	
							//フラグをfalseにします
							this.m_Changed = false;
						}

						//表示
						this.ShowParameter(rect);
						//選択
						this.m_Selected = rect;
						break;

					// Deletion only touches the local panel. The main panel changes when Update
					// rebuilds the openings, which is why the button is enabled here.
					case SYRALIO.ModeEnum.ObjectDelete:
						//ﾎﾟﾘｺﾞﾝが選択された場合はそれを削除する
						dp.Polygons.Remove(rect);

						//表示
						this.ShowParameter(null);
						//フラグをtrueにします
						this.m_Changed = true;
						//更新を可能にします
						btnUpdate.Enabled = true;

						//選択状態解除
						dp.ClearSelectedObject();
						break;
				}

			} catch (Exception ex) {
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		//=========================================================
		//ハンドラ追加
		//=========================================================
		private void AddHandler()
		{
			//パラメータ変更
			txtA.TextChanged += Parameter_Changed;
			txtW.TextChanged += Parameter_Changed;
			txtT.TextChanged += Parameter_Changed;
			txtH.TextChanged += Parameter_Changed;
			// Up-downs and combos use their own value events but share Parameter_Changed.
			// cboShape, cboBaseX, cboBaseY and cboStrength are not wired, so they never mark the
			// form changed.
			nudVertical.ValueChanged += Parameter_Changed;
			nudHorizontal.ValueChanged += Parameter_Changed;
			nudDiagonal.ValueChanged += Parameter_Changed;
			cboVertical.SelectedIndexChanged += Parameter_Changed;
			cboHorizontal.SelectedIndexChanged += Parameter_Changed;
			cboDiagonal.SelectedIndexChanged += Parameter_Changed;
			txtVertical.TextChanged += Parameter_Changed;
			txtHorizontal.TextChanged += Parameter_Changed;
			txtDiagonal.TextChanged += Parameter_Changed;

			//矩形追加
			btnAdd.Click += btnAdd_Click;
			//矩形編集
			btnEdit.Click += btnEdit_Click;
			//矩形削除
			btnDelete.Click += btnDelete_Click;
			//更新
			btnUpdate.Click += btnUpdate_Click;
			//開口凡例リンク
			lnkLegend.Click += lnkLegend_Click;

			//矩形作成
			dp.RectangleDrawn += dp_RectangleDrawn;
			//開口選択
			dp.PolygonSelected += dp_PolygonSelected;
		}

		//=========================================================
		//プラン表示
		//=========================================================
		private void DrawPlan()
		{
			Graphics g = dp.CreateGraphics();

			// Rebuilds the local panel from scratch: the slab outline, extended base lines, a
			// square grid sized to fit, and one editable polygon for each stored opening.
			try {
				//ｷｬﾝﾊﾞｽ消去
				dp.ClearAll(false);

				// 原点　座標の最大値・最小値
				float minX = 9999;
				// The points are shifted so the first ordered point sits at 0,0. Checking that
				// point replaces the 9999 seeds with 0, and the maxima start at 0.
				float maxX = 0;
				float minY = 9999;
				float maxY = 0;

				//左下を基準に頂点を求める
				PointF[] Points = m_Object.GetOrderedPoints();
				// Shifting by the first ordered point gives the slab local coordinates. Base line
				// positions from GetBaseLineOfSlab widen the bounds further below.
				PointF P0 = Points[0];
				for (int i = 0; i <= Points.Length - 1; i++) {
					Points[i] = new PointF(Points[i].X - P0.X, Points[i].Y - P0.Y);
					if (Points[i].X < minX) minX = Points[i].X;
					if (Points[i].X > maxX) maxX = Points[i].X;
					if (Points[i].Y < minY) minY = Points[i].Y;
					if (Points[i].Y > maxY) maxY = Points[i].Y;
				}

				//壁芯線
				List<LineObject> BaseLine = m_Rcd.GetBaseLineOfSlab(m_Dp, m_Object, 1000);
				//壁芯線
				for (int i = 0; i <= BaseLine.Count - 1; i++) {
					LineObject LineH = BaseLine[i];

					//横
					if (LineH.IsHorizontal) {
						//最小
						if (BaseLine[i].Sy < minY) minY = BaseLine[i].Sy;
						//最大
						if (BaseLine[i].Sy > maxY) maxY = BaseLine[i].Sy;

					//縦
					} else if (LineH.IsVertical) {
						//最小
						if (BaseLine[i].Sx < minX) minX = BaseLine[i].Sx;
						//最大
						if (BaseLine[i].Sx > maxX) maxX = BaseLine[i].Sx;
					}
				}

				//間隔
				float sx = maxX - minX;
				float sy = maxY - minY;

				//ｸﾞﾘｯﾄﾞ間隔
				float gx = 100;
				float gy = 100;

				// The grid count is the larger span in 100-unit cells plus 5. Spans of 6000 by
				// 4000 give 60 and 40 cells, so both directions get 65.
				int intGridX = (int)(sx / gx);
				int intGridY = (int)(sy / gy);
				int intGrid = intGridX;
				if (intGridY > intGridX) intGrid = intGridY;
				intGrid += 5;


				//ｸﾞﾘｯﾄﾞ間隔
				dp.XPitch = gx;
				dp.YPitch = gy;
				//ｸﾞﾘｯﾄﾞ数
				dp.XGrid = intGrid;
				dp.YGrid = intGrid;

				//壁芯線
				for (int i = 0; i <= BaseLine.Count - 1; i++) {
					LineObject LineH = BaseLine[i];
					if (LineH.IsHorizontal) {
						// Base lines run 5 pitches (500) past the bounds on each side. Here any
						// line that is not horizontal is laid out as vertical.
						LineH.Start = new PointF(minX - 5 * gx, LineH.Sy);
						LineH.End = new PointF(maxX + 5 * gx, LineH.Sy);
					} else {
						LineH.Start = new PointF(LineH.Sx, minY - 5 * gy);
						LineH.End = new PointF(LineH.Sx, maxY + 5 * gy);
					}
					LineH.Layer = "BaseLine";
					LineH.Color = Color.SkyBlue;
					LineH.Style = System.Drawing.Drawing2D.DashStyle.DashDot;
					LineH.Width = 1;

					dp.BaseLines.Add(LineH);
				}


				//スラブ
				PolygonObject Slab = new PolygonObject(Points, "", Color.Blue, 2, System.Drawing.Drawing2D.DashStyle.Solid, "Slab");
				dp.Polygons.Add(Slab);

				//開口
				for (int i = 0; i <= m_Opens.Count - 1; i++) {
					PolygonObject open = m_Opens[i];

					//頂点
					PointF[] pt = new PointF[open.Points.Length];
					for (int j = 0; j <= open.Points.Length - 1; j++) {
						PointF p = open.Points[j];
						// Openings are held in main panel coordinates. Subtracting LeftBottom is
						// the inverse of the addition in btnUpdate_Click.
						pt[j] = new PointF(p.X - m_Object.LeftBottom.X, p.Y - m_Object.LeftBottom.Y);
					}

					// Only entries whose shape is "矩形" are restored; other shape names are
					// skipped.
					string[] Info = open.Info["Open"].ToString().Split('|');
					string[] split = Info[0].Split(',');
					//矩形
					if (split[0] == "矩形") {
						//左右基点
						string baseX = split[1];
						//上下基点
						string baseY = split[2];
						//水平位置	幅	垂直位置	高さ	水平高さ
						string[] A_T = Info[1].Split(',');
						// 縦筋
						string[] R1 = Info[2].Split(',');
						// 横筋
						string[] R2 = Info[3].Split(',');
						// 斜め筋
						string[] R3 = Info[4].Split(',');

						//水平位置
						float fltA = Convert.ToSingle(A_T[0]);
						//幅
						float fltW = Convert.ToSingle(A_T[1]);
						//垂直位置
						float fltT = Convert.ToSingle(A_T[2]);
						//高さ
						float fltH = Convert.ToSingle(A_T[3]);
						//水平高さ
						float fltZ = Convert.ToSingle(A_T[4]);

						//ポリゴン
						PolygonObject polygon = new PolygonObject(pt, "", Color.Navy, 1, System.Drawing.Drawing2D.DashStyle.Solid, "Open");
						polygon.ShowCrossLine = true;
						polygon.CrossColor = Color.Navy;
						polygon.CrossStyle = System.Drawing.Drawing2D.DashStyle.Solid;
						//左右基点
						polygon.Info.Set("BaseX", "壁始端");
						//上下基点
						polygon.Info.Set("BaseY", "壁下端");
						//水平位置
						polygon.Info.Set("A", fltA);
						//幅
						polygon.Info.Set("W", fltW);
						//垂直位置
						polygon.Info.Set("T", fltT);
						//高さ
						polygon.Info.Set("H", fltH);

						//縦筋
						if (R1[0] != "0") polygon.Info.Set("BarV", Info[2]);
						//横筋
						if (R2[0] != "0") polygon.Info.Set("BarH", Info[3]);
						//斜め筋
						if (R3[0] != "0") polygon.Info.Set("BarD", Info[4]);

						// A bar string with count "0" is not stored. ShowParameter then finds no
						// key and leaves that row's fields as they were.
						dp.Polygons.Add(polygon);
					}
				}

				// The freshly drawn state counts as saved, so the update button starts out
				// disabled.
				m_Changed = false;
				btnUpdate.Enabled = false;
			} catch (Exception ex) {
				// Errors are rethrown as ApplicationException carrying only the message, and reach
				// the caller of the Object setter.
				throw new ApplicationException(ex.Message);
			} finally {
				if (!(g == null)) g.Dispose();
			}
		}

		//=========================================================
		//ﾊﾟﾗﾒｰﾀ表示
		//=========================================================
		private void ShowParameter(PolygonObject open)
		{
			try {
				// m_Flag stays true while the fields are filled, so the change events raised here
				// return early in Parameter_Changed.
				m_Flag = true;

				//選択値
				if (!(open == null)) {
					//情報
					if (open.Info.ContainsKey("A")) txtA.Text = open.Info["A"].ToString();
					if (open.Info.ContainsKey("W")) txtW.Text = open.Info["W"].ToString();
					if (open.Info.ContainsKey("T")) txtT.Text = open.Info["T"].ToString();
					if (open.Info.ContainsKey("H")) txtH.Text = open.Info["H"].ToString();

					//縦筋
					if (open.Info.ContainsKey("BarV")) {
						string[] split = open.Info["BarV"].ToString().Split(',');
						// The count part of a string such as "2,D13,800" must lie within the
						// up-down's range of 0 to 99. An empty length part, as in "0,,", fails
						// IsNumeric, so the text box keeps its earlier value.
						nudVertical.Value = Convert.ToInt32(split[0]);
						cboVertical.Text = split[1];
						if (Information.IsNumeric(split[2])) txtVertical.Text = split[2];
					}

					//横筋
					if (open.Info.ContainsKey("BarH")) {
						string[] split = open.Info["BarH"].ToString().Split(',');
						nudHorizontal.Value = Convert.ToInt32(split[0]);
						cboHorizontal.Text = split[1];
						if (Information.IsNumeric(split[2])) txtHorizontal.Text = split[2];
					}

					//斜め筋
					if (open.Info.ContainsKey("BarD")) {
						string[] split = open.Info["BarD"].ToString().Split(',');
						nudDiagonal.Value = Convert.ToInt32(split[0]);
						cboDiagonal.Text = split[1];
						if (Information.IsNumeric(split[2])) txtDiagonal.Text = split[2];
					}

				//選択なし
				} else {
					//入力値
					txtA.Text = string.Empty;
					txtW.Text = string.Empty;
					txtT.Text = string.Empty;
					txtH.Text = string.Empty;

					//縦筋
					nudVertical.Value = 0;
					nudHorizontal.Value = 0;
					nudDiagonal.Value = 0;
					// Index -1 leaves the bar size combos with no selection.
					cboVertical.SelectedIndex = -1;
					cboHorizontal.SelectedIndex = -1;
					cboDiagonal.SelectedIndex = -1;
					txtVertical.Text = string.Empty;
					txtHorizontal.Text = string.Empty;
					txtDiagonal.Text = string.Empty;
				}

				m_Flag = false;
			} catch (Exception ex) {
				// Any failure while filling the fields is rethrown as ApplicationException with
				// the original message.
				throw new ApplicationException(ex.Message);
			}
		}

		
		
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			// components holds the ErrorProvider, so disposing it releases that provider along
			// with the form.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region インスペクター生成のコード
		/// <summary>
		/// デザイナで必要なメソッドです。
		/// コードエディタを使用してこのメソッドの内容を変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSlabOpen));
			this.err = new System.Windows.Forms.ErrorProvider(this.components);
			this.sts = new System.Windows.Forms.StatusStrip();
			this.sl = new System.Windows.Forms.ToolStripStatusLabel();
			this.dp = new SYRALIO.DrawingPanel();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnEdit = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.cboShape = new System.Windows.Forms.ComboBox();
			this.lblShape = new System.Windows.Forms.Label();
			this.cboBaseX = new System.Windows.Forms.ComboBox();
			this.lblBaseX = new System.Windows.Forms.Label();
			this.txtA = new System.Windows.Forms.TextBox();
			this.lblA = new System.Windows.Forms.Label();
			this.txtW = new System.Windows.Forms.TextBox();
			this.lblW = new System.Windows.Forms.Label();
			this.txtH = new System.Windows.Forms.TextBox();
			this.lblH = new System.Windows.Forms.Label();
			this.txtT = new System.Windows.Forms.TextBox();
			this.lblT = new System.Windows.Forms.Label();
			this.cboBaseY = new System.Windows.Forms.ComboBox();
			this.lblBaseY = new System.Windows.Forms.Label();
			this.grpReinforce = new System.Windows.Forms.GroupBox();
			this.cboStrength = new System.Windows.Forms.ComboBox();
			this.lblStrength = new System.Windows.Forms.Label();
			this.txtDiagonal = new System.Windows.Forms.TextBox();
			this.cboDiagonal = new System.Windows.Forms.ComboBox();
			this.nudDiagonal = new System.Windows.Forms.NumericUpDown();
			this.lblDiagonal = new System.Windows.Forms.Label();
			this.txtHorizontal = new System.Windows.Forms.TextBox();
			this.cboHorizontal = new System.Windows.Forms.ComboBox();
			this.nudHorizontal = new System.Windows.Forms.NumericUpDown();
			this.lblHorizontal = new System.Windows.Forms.Label();
			this.txtVertical = new System.Windows.Forms.TextBox();
			this.cboVertical = new System.Windows.Forms.ComboBox();
			this.nudVertical = new System.Windows.Forms.NumericUpDown();
			this.lblVertical = new System.Windows.Forms.Label();
			this.btnUpdate = new System.Windows.Forms.Button();
			this.lnkLegend = new System.Windows.Forms.LinkLabel();
			((System.ComponentModel.ISupportInitialize)(this.err)).BeginInit();
			this.sts.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dp)).BeginInit();
			this.grpReinforce.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudDiagonal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudHorizontal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudVertical)).BeginInit();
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
			this.sts.Size = new System.Drawing.Size(484, 22);
			this.sts.SizingGrip = false;
			this.sts.TabIndex = 20;
			this.sts.Text = "statusStrip1";
			// 
			// sl
			// 
			this.sl.Name = "sl";
			this.sl.Size = new System.Drawing.Size(0, 17);
			// 
			// dp
			// 
			this.dp.AddGridLine = true;
			this.dp.AllowMove = false;
			this.dp.AllowObjectMove = false;
			this.dp.AllowResize = false;
			this.dp.AreaZoom = false;
			this.dp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dp.BottomMargin = 50;
			this.dp.CheckApplicationName = false;
			this.dp.DashDotDotPattern = null;
			this.dp.DashDotPattern = null;
			this.dp.DashPattern = null;
			this.dp.DeformLine = 0F;
			this.dp.DeformLineLayers = null;
			this.dp.DeformPoint = 0F;
			this.dp.DeformPointLayers = null;
			this.dp.DotPattern = null;
			this.dp.DrawingMode = SYRALIO.DrawingModeEnum.Normal;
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
			this.dp.LeftMargin = 50;
			this.dp.LicenseKey = "";
			this.dp.Location = new System.Drawing.Point(5, 5);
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
			this.dp.MarkerShape = SYRALIO.PointShapeEnum.X;
			this.dp.MarkerSize = new System.Drawing.Size(10, 10);
			this.dp.MarkerStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.dp.MarkerWidth = 1F;
			this.dp.MaxUndo = 100;
			this.dp.MaxVertex = 100;
			this.dp.MinusXGrid = 0;
			this.dp.MinusYGrid = 0;
			this.dp.Mode = SYRALIO.ModeEnum.Default;
			this.dp.Name = "dp";
			this.dp.Object = "";
			this.dp.OfflineCode = "";
			this.dp.OffsetX = 0F;
			this.dp.OffsetY = 0F;
			this.dp.Origin = new System.Drawing.Point(50, 260);
			this.dp.Ratio = 0.0208F;
			this.dp.RedoFileName = "";
			this.dp.Redraw = true;
			this.dp.RightAngleOnly = false;
			this.dp.RightMargin = 0;
			this.dp.SelectMode = SYRALIO.SelectModeEnum.One;
			this.dp.SerialCode = "";
			this.dp.ShowCenterMarker = false;
			this.dp.ShowConerMarker = false;
			this.dp.ShowMidMarker = false;
			this.dp.Size = new System.Drawing.Size(310, 310);
			this.dp.SnapCrossPoint = false;
			this.dp.SnapDimensionEnd = false;
			this.dp.SnapGuideRectangleVertex = false;
			this.dp.SnapLineEnd = false;
			this.dp.SnapMode = SYRALIO.SnapModeEnum.StartPointAndLine;
			this.dp.SnapPointObject = false;
			this.dp.SnapPolygonSideCrossPoint = false;
			this.dp.SnapPolygonVertex = false;
			this.dp.SnapRectangleVertex = false;
			this.dp.StretchPointSize = new System.Drawing.SizeF(50F, 50F);
			this.dp.StretchRect = null;
			this.dp.TabIndex = 51;
			this.dp.TableTemp = null;
			this.dp.TabStop = false;
			this.dp.TextRatio = 0.75F;
			this.dp.TopMargin = 0;
			this.dp.TrimR = 500F;
			this.dp.UndoFileName = "";
			this.dp.UseRightClick = false;
			this.dp.X = 0F;
			this.dp.XGrid = 25;
			this.dp.XMax = 12500F;
			this.dp.XPitch = 500F;
			this.dp.Y = 0F;
			this.dp.YGrid = 25;
			this.dp.YMax = 12500F;
			this.dp.YPitch = 500F;
			this.dp.ZoomingRatio = 1F;
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(320, 5);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(50, 25);
			this.btnAdd.TabIndex = 0;
			this.btnAdd.Text = "追加";
			this.btnAdd.UseVisualStyleBackColor = true;
			// 
			// btnEdit
			// 
			this.btnEdit.Location = new System.Drawing.Point(375, 5);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(50, 25);
			this.btnEdit.TabIndex = 1;
			this.btnEdit.Text = "編集";
			this.btnEdit.UseVisualStyleBackColor = true;
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(430, 5);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(50, 25);
			this.btnDelete.TabIndex = 2;
			this.btnDelete.Text = "削除";
			this.btnDelete.UseVisualStyleBackColor = true;
			// 
			// cboShape
			// 
			this.cboShape.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboShape.FormattingEnabled = true;
			this.cboShape.Items.AddRange(new object[] {
            "矩形"});
			this.cboShape.Location = new System.Drawing.Point(380, 35);
			this.cboShape.Name = "cboShape";
			this.cboShape.Size = new System.Drawing.Size(70, 20);
			this.cboShape.TabIndex = 3;
			// 
			// lblShape
			// 
			this.lblShape.Location = new System.Drawing.Point(320, 35);
			this.lblShape.Name = "lblShape";
			this.lblShape.Size = new System.Drawing.Size(60, 20);
			this.lblShape.TabIndex = 13;
			this.lblShape.Text = "開口形状:";
			this.lblShape.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboBaseX
			// 
			this.cboBaseX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboBaseX.FormattingEnabled = true;
			this.cboBaseX.Items.AddRange(new object[] {
            "壁始端"});
			this.cboBaseX.Location = new System.Drawing.Point(380, 60);
			this.cboBaseX.Name = "cboBaseX";
			this.cboBaseX.Size = new System.Drawing.Size(70, 20);
			this.cboBaseX.TabIndex = 4;
			// 
			// lblBaseX
			// 
			this.lblBaseX.Location = new System.Drawing.Point(320, 60);
			this.lblBaseX.Name = "lblBaseX";
			this.lblBaseX.Size = new System.Drawing.Size(60, 20);
			this.lblBaseX.TabIndex = 14;
			this.lblBaseX.Text = "左右基点:";
			this.lblBaseX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtA
			// 
			this.txtA.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtA.Location = new System.Drawing.Point(345, 85);
			this.txtA.Name = "txtA";
			this.txtA.Size = new System.Drawing.Size(50, 19);
			this.txtA.TabIndex = 5;
			this.txtA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblA
			// 
			this.lblA.Location = new System.Drawing.Point(320, 85);
			this.lblA.Name = "lblA";
			this.lblA.Size = new System.Drawing.Size(25, 20);
			this.lblA.TabIndex = 15;
			this.lblA.Text = "A:";
			this.lblA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtW
			// 
			this.txtW.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtW.Location = new System.Drawing.Point(425, 85);
			this.txtW.Name = "txtW";
			this.txtW.Size = new System.Drawing.Size(50, 19);
			this.txtW.TabIndex = 6;
			this.txtW.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblW
			// 
			this.lblW.Location = new System.Drawing.Point(400, 85);
			this.lblW.Name = "lblW";
			this.lblW.Size = new System.Drawing.Size(25, 20);
			this.lblW.TabIndex = 16;
			this.lblW.Text = "DX:";
			this.lblW.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtH
			// 
			this.txtH.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtH.Location = new System.Drawing.Point(425, 135);
			this.txtH.Name = "txtH";
			this.txtH.Size = new System.Drawing.Size(50, 19);
			this.txtH.TabIndex = 9;
			this.txtH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblH
			// 
			this.lblH.Location = new System.Drawing.Point(400, 135);
			this.lblH.Name = "lblH";
			this.lblH.Size = new System.Drawing.Size(25, 20);
			this.lblH.TabIndex = 19;
			this.lblH.Text = "DY:";
			this.lblH.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtT
			// 
			this.txtT.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtT.Location = new System.Drawing.Point(345, 135);
			this.txtT.Name = "txtT";
			this.txtT.Size = new System.Drawing.Size(50, 19);
			this.txtT.TabIndex = 8;
			this.txtT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblT
			// 
			this.lblT.Location = new System.Drawing.Point(320, 135);
			this.lblT.Name = "lblT";
			this.lblT.Size = new System.Drawing.Size(25, 20);
			this.lblT.TabIndex = 18;
			this.lblT.Text = "T:";
			this.lblT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboBaseY
			// 
			this.cboBaseY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboBaseY.FormattingEnabled = true;
			this.cboBaseY.Items.AddRange(new object[] {
            "壁下端"});
			this.cboBaseY.Location = new System.Drawing.Point(380, 110);
			this.cboBaseY.Name = "cboBaseY";
			this.cboBaseY.Size = new System.Drawing.Size(70, 20);
			this.cboBaseY.TabIndex = 7;
			// 
			// lblBaseY
			// 
			this.lblBaseY.Location = new System.Drawing.Point(320, 110);
			this.lblBaseY.Name = "lblBaseY";
			this.lblBaseY.Size = new System.Drawing.Size(60, 20);
			this.lblBaseY.TabIndex = 17;
			this.lblBaseY.Text = "上下基点:";
			this.lblBaseY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// grpReinforce
			// 
			this.grpReinforce.Controls.Add(this.cboStrength);
			this.grpReinforce.Controls.Add(this.lblStrength);
			this.grpReinforce.Controls.Add(this.txtDiagonal);
			this.grpReinforce.Controls.Add(this.cboDiagonal);
			this.grpReinforce.Controls.Add(this.nudDiagonal);
			this.grpReinforce.Controls.Add(this.lblDiagonal);
			this.grpReinforce.Controls.Add(this.txtHorizontal);
			this.grpReinforce.Controls.Add(this.cboHorizontal);
			this.grpReinforce.Controls.Add(this.nudHorizontal);
			this.grpReinforce.Controls.Add(this.lblHorizontal);
			this.grpReinforce.Controls.Add(this.txtVertical);
			this.grpReinforce.Controls.Add(this.cboVertical);
			this.grpReinforce.Controls.Add(this.nudVertical);
			this.grpReinforce.Controls.Add(this.lblVertical);
			this.grpReinforce.Location = new System.Drawing.Point(320, 160);
			this.grpReinforce.Name = "grpReinforce";
			this.grpReinforce.Size = new System.Drawing.Size(160, 125);
			this.grpReinforce.TabIndex = 10;
			this.grpReinforce.TabStop = false;
			this.grpReinforce.Text = "補強筋(本数,径,長さ)";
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
			this.cboStrength.Location = new System.Drawing.Point(80, 95);
			this.cboStrength.Name = "cboStrength";
			this.cboStrength.Size = new System.Drawing.Size(75, 20);
			this.cboStrength.TabIndex = 19;
			// 
			// lblStrength
			// 
			this.lblStrength.Location = new System.Drawing.Point(5, 95);
			this.lblStrength.Name = "lblStrength";
			this.lblStrength.Size = new System.Drawing.Size(75, 20);
			this.lblStrength.TabIndex = 20;
			this.lblStrength.Text = "鋼種(共通):";
			this.lblStrength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtDiagonal
			// 
			this.txtDiagonal.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtDiagonal.Location = new System.Drawing.Point(115, 70);
			this.txtDiagonal.Name = "txtDiagonal";
			this.txtDiagonal.Size = new System.Drawing.Size(40, 19);
			this.txtDiagonal.TabIndex = 8;
			this.txtDiagonal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// cboDiagonal
			// 
			this.cboDiagonal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDiagonal.FormattingEnabled = true;
			this.cboDiagonal.Items.AddRange(new object[] {
            "D10",
            "D13",
            "D16",
            "D19",
            "D22"});
			this.cboDiagonal.Location = new System.Drawing.Point(70, 70);
			this.cboDiagonal.Name = "cboDiagonal";
			this.cboDiagonal.Size = new System.Drawing.Size(40, 20);
			this.cboDiagonal.TabIndex = 7;
			// 
			// nudDiagonal
			// 
			this.nudDiagonal.Location = new System.Drawing.Point(30, 70);
			this.nudDiagonal.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.nudDiagonal.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
			this.nudDiagonal.Name = "nudDiagonal";
			this.nudDiagonal.Size = new System.Drawing.Size(34, 19);
			this.nudDiagonal.TabIndex = 6;
			this.nudDiagonal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblDiagonal
			// 
			this.lblDiagonal.Location = new System.Drawing.Point(5, 70);
			this.lblDiagonal.Name = "lblDiagonal";
			this.lblDiagonal.Size = new System.Drawing.Size(25, 20);
			this.lblDiagonal.TabIndex = 11;
			this.lblDiagonal.Text = "斜:";
			this.lblDiagonal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtHorizontal
			// 
			this.txtHorizontal.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtHorizontal.Location = new System.Drawing.Point(115, 45);
			this.txtHorizontal.Name = "txtHorizontal";
			this.txtHorizontal.Size = new System.Drawing.Size(40, 19);
			this.txtHorizontal.TabIndex = 5;
			this.txtHorizontal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// cboHorizontal
			// 
			this.cboHorizontal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboHorizontal.FormattingEnabled = true;
			this.cboHorizontal.Items.AddRange(new object[] {
            "D10",
            "D13",
            "D16",
            "D19",
            "D22"});
			this.cboHorizontal.Location = new System.Drawing.Point(70, 45);
			this.cboHorizontal.Name = "cboHorizontal";
			this.cboHorizontal.Size = new System.Drawing.Size(40, 20);
			this.cboHorizontal.TabIndex = 4;
			// 
			// nudHorizontal
			// 
			this.nudHorizontal.Location = new System.Drawing.Point(30, 45);
			this.nudHorizontal.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.nudHorizontal.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
			this.nudHorizontal.Name = "nudHorizontal";
			this.nudHorizontal.Size = new System.Drawing.Size(34, 19);
			this.nudHorizontal.TabIndex = 3;
			this.nudHorizontal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblHorizontal
			// 
			this.lblHorizontal.Location = new System.Drawing.Point(5, 45);
			this.lblHorizontal.Name = "lblHorizontal";
			this.lblHorizontal.Size = new System.Drawing.Size(25, 20);
			this.lblHorizontal.TabIndex = 10;
			this.lblHorizontal.Text = "横:";
			this.lblHorizontal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtVertical
			// 
			this.txtVertical.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtVertical.Location = new System.Drawing.Point(115, 20);
			this.txtVertical.Name = "txtVertical";
			this.txtVertical.Size = new System.Drawing.Size(40, 19);
			this.txtVertical.TabIndex = 2;
			this.txtVertical.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// cboVertical
			// 
			this.cboVertical.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboVertical.FormattingEnabled = true;
			this.cboVertical.Items.AddRange(new object[] {
            "D10",
            "D13",
            "D16",
            "D19",
            "D22"});
			this.cboVertical.Location = new System.Drawing.Point(70, 20);
			this.cboVertical.Name = "cboVertical";
			this.cboVertical.Size = new System.Drawing.Size(40, 20);
			this.cboVertical.TabIndex = 1;
			// 
			// nudVertical
			// 
			this.nudVertical.Location = new System.Drawing.Point(30, 20);
			this.nudVertical.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.nudVertical.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
			this.nudVertical.Name = "nudVertical";
			this.nudVertical.Size = new System.Drawing.Size(34, 19);
			this.nudVertical.TabIndex = 0;
			this.nudVertical.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblVertical
			// 
			this.lblVertical.Location = new System.Drawing.Point(5, 20);
			this.lblVertical.Name = "lblVertical";
			this.lblVertical.Size = new System.Drawing.Size(25, 20);
			this.lblVertical.TabIndex = 9;
			this.lblVertical.Text = "縦:";
			this.lblVertical.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnUpdate
			// 
			this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnUpdate.Location = new System.Drawing.Point(415, 290);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Size = new System.Drawing.Size(60, 25);
			this.btnUpdate.TabIndex = 12;
			this.btnUpdate.Text = "更新";
			this.btnUpdate.UseVisualStyleBackColor = true;
			// 
			// lnkLegend
			// 
			this.lnkLegend.AutoSize = true;
			this.lnkLegend.Location = new System.Drawing.Point(330, 295);
			this.lnkLegend.Name = "lnkLegend";
			this.lnkLegend.Size = new System.Drawing.Size(53, 12);
			this.lnkLegend.TabIndex = 11;
			this.lnkLegend.TabStop = true;
			this.lnkLegend.Text = "開口凡例";
			// 
			// frmSlabOpen
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(484, 341);
			this.Controls.Add(this.lnkLegend);
			this.Controls.Add(this.btnUpdate);
			this.Controls.Add(this.grpReinforce);
			this.Controls.Add(this.txtH);
			this.Controls.Add(this.lblH);
			this.Controls.Add(this.txtT);
			this.Controls.Add(this.lblT);
			this.Controls.Add(this.cboBaseY);
			this.Controls.Add(this.lblBaseY);
			this.Controls.Add(this.txtW);
			this.Controls.Add(this.lblW);
			this.Controls.Add(this.txtA);
			this.Controls.Add(this.lblA);
			this.Controls.Add(this.cboBaseX);
			this.Controls.Add(this.lblBaseX);
			this.Controls.Add(this.cboShape);
			this.Controls.Add(this.lblShape);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.dp);
			this.Controls.Add(this.sts);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.MaximizeBox = false;
			this.Name = "frmSlabOpen";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Load += new System.EventHandler(this.frmSlabOpen_Load);
			((System.ComponentModel.ISupportInitialize)(this.err)).EndInit();
			this.sts.ResumeLayout(false);
			this.sts.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dp)).EndInit();
			this.grpReinforce.ResumeLayout(false);
			this.grpReinforce.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudDiagonal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudHorizontal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudVertical)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion



	}


}
