/*
 * Builds the in-memory list and detail DataTables for one structural part from the Rcd section
 * lists, binds them to the two grids with merged multi-row captions, and draws the column
 * cross-section. CreateTable picks the layout strings by part index, then adds one list row and
 * several detail rows per section, linked by Id and ordered by an Order text column. The value
 * order in each Rows.Add must follow the matching layout string. Each caption and width string
 * needs one entry per table column plus a leading fixed column.
 */
using C1.Win.FlexGrid;
using SYRALIO;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace RcDesigner
{
	public partial class frmSectionList
	{
		#region テーブル
		/// <summary>
		/// 部位(柱、梁、壁、スラブ、基礎の順)ごとの一覧の列。並びは断面編集画面の UpdateSectionList と一覧の見出しに合わせる
		/// </summary>
		private static readonly string[] m_TableColumns = {
			"Id:i,Floor,Name,Kind,Shape,Size,Fc,IsSameBarArrangement:b,IsSpiral:b,Kn:f,Ks:f,Kw:f,Ke:f,MainBar,MainStrength,KindCorner,Interval:f,BandBar,BandStrength,BandShape,CoreShape,SpacingBar,SpacingStrength,SpacingShape,Order",
			"Id:i,Floor,Name,Kind,Section,IsFoundation:b,IsCanti:b,Fc,Kt:f,Kb:f,Kl:f,Kr:f,MainBar,MainStrength,Interval:f,StirrupBar,StirrupStrength,StirrupShape,CoreShape,WebBar,WebStrength,SpacingBar,SpacingStrength,SpacingShape,Order",
			"Id:i,Name,T:f,BarForm,BarType,BarLayout,Fc,Strength,Ko:f,Ki:f,Order",
			"Id:i,Name,T:f,BarForm,BarType,Fc,Strength,Ku:f,Kl:f,Order",
			"Id:i,Name,Shape,Dx:f,Dy:f,Dbase:f,Depth:f,H1:f,H2:f,Tx:f,Ty:f,C:f,Cx1:f,Cy1:f,Cx2:f,Cy2:f,Cx3:f,Cy3:f,Cx4:f,Cy4:f,Fc,Kt:f,Kb:f,Ks:f,Order" };

		/// <summary>
		/// 部位ごとの明細の列
		/// </summary>
		private static readonly string[] m_ChildColumns = {
			"Id:i,Pos,NofMainX1:i,NofMainY1:i,NofMainX2:i,NofMainY2:i,NofBandX:i,NofBandY:i,BandPitch:f,NofSpacingX:i,NofSpacingY:i,SpacingPitch:f,Order",
			"Id:i,Pos,Size,Haunch:f,NofMainTop1:i,NofMainTop2:i,NofMainTop3:i,NofMainBottom1:i,NofMainBottom2:i,NofMainBottom3:i,NofStirrup:i,StirrupPitch:f,NofWeb:i,NofSpacing:i,SpacingPitch:f,Order",
			"Id:i,Direction,Side,Bar1,Pitch1,Bar2,Pitch2,Order",
			"Id:i,Direction,Side,Bar1,Pitch1,Bar2,Pitch2,Bar3,Pitch3,Order",
			"Id:i,Pos,BarShape,Bar,Strength,N,Height,HookLength,Pitch,Order" };

		/// <summary>
		/// 部位の一覧と明細のテーブルを作り、配筋データの断面を入れる
		/// </summary>
		/// <param name="part">部位の番号(柱、梁、壁、スラブ、基礎の順)</param>
		private void CreateTable(int part)
		{
			try
			{
				// part must be 0 to 4, since both layout arrays are read at the same index.
				m_Table = NewTable(m_TableColumns[part]);
				m_ChildTable = NewTable(m_ChildColumns[part]);
				// ForEach calls the Add method once per section in list order; an empty list
				// leaves both tables with columns but no rows.
				if (part == 0) m_Rcd.SecColumns.ForEach(AddColumn);
				else if (part == 1) m_Rcd.SecBeams.ForEach(AddBeam);
				else if (part == 2) m_Rcd.SecWalls.ForEach(AddWall);
				else if (part == 3) m_Rcd.SecSlabs.ForEach(AddSlab);
				else m_Rcd.SecFootings.ForEach(AddFooting);
			}
			catch (Exception ex)
			{
				// Any failure is rethrown with the method name appended, and the calling event
				// handler shows the message.
				throw new ApplicationException(ex.Message + "(" + Name + ".CreateTable)");
			}
		}

		/// <summary>
		/// 「名前:型」(i=int、f=float、b=bool、型なしは文字列)のカンマ区切りからテーブルを作る。
		/// 既定値は0、False、空文字(編集画面が書かない列も描画で読めるように)
		/// </summary>
		private static DataTable NewTable(string columns)
		{
			// For example, "Id:i,Name,T:f" gives an int Id defaulting to 0, a string Name
			// defaulting to empty and a float T defaulting to 0.
			DataTable table = new DataTable();
			foreach (string column in columns.Split(','))
			{
				string[] a = column.Split(':');
				Type type = typeof(string);
				object value = string.Empty;
				// An entry without a colon, or with an unknown suffix, stays a string column.
				if (a.Length == 2 && a[1] == "i") { type = typeof(int); value = 0; }
				else if (a.Length == 2 && a[1] == "f") { type = typeof(float); value = 0f; }
				else if (a.Length == 2 && a[1] == "b") { type = typeof(bool); value = false; }
				// DefaultValue fills any column that a row made by NewRow leaves unset, as happens
				// in AddSlab.
				table.Columns.Add(a[0], type).DefaultValue = value;
			}
			return table;
		}

		/// <summary>
		/// 柱断面を一覧と明細(全断面、または柱頭・柱脚)に入れる
		/// </summary>
		private void AddColumn(SecColumn c)
		{
			// When top and base differ, the list row shows the base (柱脚) arrangement.
			BarColumn bar = c.IsSameBarArrangement ? c.Bar : c.BaseBar;
			// Size is stored as text such as 600x600, which DrawColumnSection splits again on 'x'.
			m_Table.Rows.Add(c.Id, c.Floor, c.Name, c.Kind, c.Shape, c.Size.Width + "x" + c.Size.Height, c.Fc, c.IsSameBarArrangement, false,
				c.Kn, c.Ks, c.Kw, c.Ke, bar.MainBar.Bar, bar.MainBar.Strength, c.KindCorner, c.Interval,
				bar.BandBar.Bar, bar.BandBar.Strength, bar.BandShape, bar.CoreShape, bar.SpacingBar.Bar, bar.SpacingBar.Strength, bar.SpacingShape,
				m_Rcd.GetFloorOrder(c.Floor, SortOrder.Ascending));

			string[] pos = { "全断面" };
			BarColumn[] bars = { c.Bar };
			// Separate arrangements give two detail rows, Order 1 for 柱頭 and Order 2 for 柱脚;
			// otherwise there is a single 全断面 row.
			if (!c.IsSameBarArrangement)
			{
				pos = new string[] { "柱頭", "柱脚" };
				bars = new BarColumn[] { c.TopBar, c.BaseBar };
			}
			// 矩形以外は本数をX1・帯筋Xの欄に入れる(編集画面と同じ)
			bool isRect = c.Shape == "矩形";
			for (int i = 0; i < pos.Length; i++)
			{
				BarColumn b = bars[i];
				m_ChildTable.Rows.Add(c.Id, pos[i], isRect ? b.NofMainX1 : b.NofMain, b.NofMainY1, b.NofMainX2, b.NofMainY2,
					isRect ? b.NofBandX : b.NofBand, b.NofBandY, b.BandPitch, b.NofSpacingX, b.NofSpacingY, b.SpacingPitch, (i + 1).ToString());
			}
		}

		/// <summary>
		/// 梁断面を一覧と明細(全断面、または始端・(中央)・終端)に入れる
		/// </summary>
		private void AddBeam(SecBeam b)
		{
			// Only the 同一配筋 type uses Bar for the list row; every other bar type shows the start
			// arrangement.
			BarBeam bar = b.BarType == "同一配筋" ? b.Bar : b.BarStart;
			m_Table.Rows.Add(b.Id, b.Floor, b.Name, b.Kind, b.Section, b.IsFoundation, b.IsCanti, b.Fc, b.Kt, b.Kb, b.Kl, b.Kr,
				bar.MainBar.Bar, bar.MainBar.Strength, b.Interval, bar.StirrupBar.Bar, bar.StirrupBar.Strength, bar.StirrupShape, bar.CoreShape,
				bar.WebBar.Bar, bar.WebBar.Strength, bar.SpacingBar.Bar, bar.SpacingBar.Strength, bar.SpacingShape,
				m_Rcd.GetFloorOrder(b.Floor, SortOrder.Ascending));

			string[] pos = { "始端", "終端" };
			// The Section text sets the row count: 同一形状＋同一配筋 gives 1, any text containing ３種 gives
			// 3, and anything else gives 2.
			if (b.Section == "同一形状＋同一配筋") pos = new string[] { "全断面" };
			else if (b.Section.IndexOf("３種") != -1) pos = new string[] { "始端", "中央", "終端" };
			for (int i = 0; i < pos.Length; i++)
			{
				// 全断面 maps to START, so it takes the start size and the start haunch.
				string key = pos[i] == "中央" ? "MIDDLE" : (pos[i] == "終端" ? "END" : "START");
				SizeF size = b.GetSize(key);
				// 位置の配筋(２種配筋の中央は始端)
				BarBeam p = b.Bar;
				// Bar types other than ３種配筋 and ２種配筋 use Bar for every position.
				if (b.BarType == "３種配筋") p = key == "START" ? b.BarStart : (key == "END" ? b.BarEnd : b.BarCenter);
				else if (b.BarType == "２種配筋") p = key == "END" ? b.BarEnd : b.BarStart;
				// The middle position has no haunch, so 0 is stored.
				float haunch = key == "START" ? b.HaunchStart : (key == "END" ? b.HaunchEnd : 0f);
				// Order runs 1, 2, 3 along the positions, and the detail grid sorts by it.
				m_ChildTable.Rows.Add(b.Id, pos[i], size.Width + "x" + size.Height, haunch,
					p.NofMainTop1, p.NofMainTop2, p.NofMainTop3, p.NofMainBottom1, p.NofMainBottom2, p.NofMainBottom3,
					p.NofStirrup, p.StirrupPitch, p.NofWeb, p.NofSpacing, p.SpacingPitch, (i + 1).ToString());
			}
		}

		/// <summary>
		/// 壁断面を一覧と明細(たて筋・よこ筋ごと、ﾓﾁｱﾐ以外は外・内ごと)に入れる
		/// </summary>
		private void AddWall(SecWall w)
		{
			// Order is left empty for walls, and the wall list sorts by Name.
			m_Table.Rows.Add(w.Id, w.Name, w.t, w.BarForm, w.BarType, w.BarLayout, w.Fc, w.BarStrength, w.Ko, w.Ki, string.Empty);

			bool isSplit = w.BarForm == "分割";
			string[] sides = { "外", "内" };
			// ﾓﾁｱﾐ gives one row per direction with an empty side, a split single layer gives only
			// 外, and every other case gives both 外 and 内.
			if (w.BarForm == "ﾓﾁｱﾐ") sides = new string[] { string.Empty };
			else if (isSplit && w.BarType == "ｼﾝｸﾞﾙ") sides = new string[] { "外" };
			// order counts across both loops; for example, with 外 and 内, たて筋 gets 1 and 2 and よこ筋
			// gets 3 and 4.
			int order = 0;
			foreach (string direction in new string[] { "たて筋", "よこ筋" })
			{
				foreach (string side in sides)
				{
					order++;
					// 分割は端部と中央
					Rebar r1 = w.GetRebar(direction == "たて筋", side != "内", "START");
					Rebar r2 = w.GetRebar(direction == "たて筋", side != "内", "MIDDLE");
					// Non-split walls get null in the centre bar and pitch columns.
					m_ChildTable.Rows.Add(w.Id, direction, side, r1.Bar, r1.Pitch,
						isSplit ? r2.Bar : null, isSplit ? r2.Pitch.ToString() : null, order.ToString());
				}
			}
		}

		/// <summary>
		/// スラブ断面を一覧と明細(方向・上下ごとに、標準は端部・中央・柱列帯、1方向2分割は根元・先端)に入れる
		/// </summary>
		private void AddSlab(SecSlab s)
		{
			m_Table.Rows.Add(s.Id, s.Name, s.t, s.BarForm, s.BarType, s.Fc, s.BarStrength, s.Ku, s.Kl, string.Empty);

			// The default direction names apply to every form except 標準 and 2方向, which use the
			// short and long spans.
			string[] directions = { "主筋", "配力筋" };
			if (s.BarForm == "標準" || s.BarForm == "2方向") directions = new string[] { "短辺", "長辺" };
			string[] sides = { "上端筋", "下端筋" };
			if (s.IsSingle) sides = new string[] { "上端筋" };
			// The strip count sets how many Bar/Pitch pairs are filled: 3 for 標準, 1 for 2方向 and
			// 1方向, and 2 (根元, 先端) for any other form.
			string[] strips = { string.Empty };
			if (s.BarForm == "標準") strips = new string[] { "端部", "中央", "柱列帯" };
			else if (s.BarForm != "2方向" && s.BarForm != "1方向") strips = new string[] { "根元", "先端" };
			int order = 0;
			foreach (string direction in directions)
			{
				foreach (string side in sides)
				{
					order++;
					// NewRow is used because the number of filled Bar/Pitch pairs varies; the
					// unfilled ones keep their empty default.
					DataRow row = m_ChildTable.NewRow();
					row["Id"] = s.Id;
					row["Direction"] = direction;
					// Single-layer slabs leave Side empty.
					if (!s.IsSingle) row["Side"] = side;
					for (int i = 0; i < strips.Length; i++)
					{
						// The third argument is false only for 中央 and 先端, so the empty strip, 端部,
						// 柱列帯 and 根元 pass true; for example, a double-layer 標準 slab gives 2 × 2 =
						// 4 rows with three pairs each.
						Rebar r = s.GetRebar(direction == directions[0], side == "上端筋", strips[i] != "中央" && strips[i] != "先端", strips[i]);
						row["Bar" + (i + 1)] = r.Bar;
						row["Pitch" + (i + 1)] = r.Pitch.ToString();
					}
					row["Order"] = order.ToString();
					m_ChildTable.Rows.Add(row);
				}
			}
		}

		/// <summary>
		/// 基礎断面を一覧と明細(上端筋・下端筋のX・Y、側面)に入れる
		/// </summary>
		private void AddFooting(SecFooting f)
		{
			SizeFooting z = f.Size;
			m_Table.Rows.Add(f.Id, f.Name, f.Shape, z.Dx, z.Dy, z.Dbase, z.Depth, z.H1, z.H2, z.Tx, z.Ty, z.Chamfer,
				z.ChamferX1, z.ChamferY1, z.ChamferX2, z.ChamferY2, z.ChamferX3, z.ChamferY3, z.ChamferX4, z.ChamferY4,
				f.Fc, f.Kt, f.Kb, f.Ks, string.Empty);

			// 位置の名前は編集画面の配筋表と同じ
			string[] pos = { "X方向上端", "Y方向上端", "X方向下端", "Y方向下端" };
			// Only the labels follow the shape; the rebars always come from the X/Y fields in the
			// order top X, top Y, bottom X, bottom Y.
			if (f.Shape == "直角三角形" || f.Shape == "連続") pos = new string[] { "主筋方向上端", "配力筋方向上端", "主筋方向下端", "配力筋方向下端" };
			else if (f.Shape == "正三角形") pos = new string[] { "主筋方向上端", "外周上端", "主筋方向下端", "外周下端" };
			BarFooting b = f.Bar;
			string[] shapes = { b.TopBarShapeX, b.TopBarShapeY, b.BottomBarShapeX, b.BottomBarShapeY };
			Rebar[] bars = { b.TopBarX, b.TopBarY, b.BottomBarX, b.BottomBarY };
			float[] heights = { b.TopBarHeightX, b.TopBarHeightY, b.BottomBarHeightX, b.BottomBarHeightY };
			float[] hooks = { b.TopBarHookLengthX, b.TopBarHookLengthY, b.BottomBarHookLengthX, b.BottomBarHookLengthY };
			for (int i = 0; i < pos.Length; i++)
			{
				// An empty shape string is shown as 無し.
				string shape = shapes[i] == string.Empty ? "無し" : shapes[i];
				m_ChildTable.Rows.Add(f.Id, pos[i], shape, bars[i].Bar, bars[i].Strength, bars[i].N, heights[i], hooks[i], bars[i].Pitch, (i + 1).ToString());
			}
			// The side row comes last with Order 5. Its shape shows 無し when the bar count is 0 or
			// less, and height, hook length and pitch are passed as null.
			m_ChildTable.Rows.Add(f.Id, "側面", b.MidBar.N > 0 ? string.Empty : "無し", b.MidBar.Bar, b.MidBar.Strength, b.MidBar.N, null, null, null, "5");
		}
		#endregion

		#region 一覧の表示
		/// <summary>
		/// 梁の一覧
		/// </summary>
		public void ShowBeam()
		{
			// Two caption rows are used: equal neighbouring captions such as the four かぶり merge in
			// the first row, the second row names each column, and width 0 hides ID and 表示順.
			ShowGrid(fg, m_Table, "Order, Name", new string[] {
				" ,ID,階,符号,種別,断面,基礎梁,片持,Fc,かぶり,かぶり,かぶり,かぶり,主筋,主筋,主筋,あばら筋・中子筋,あばら筋・中子筋,あばら筋・中子筋,あばら筋・中子筋,腹筋,腹筋,巾止筋,巾止筋,巾止筋,表示順",
				" ,ID,階,符号,種別,断面,基礎梁,片持,Fc,上,下,左,右,径,鋼種,あき,径,鋼種,形状,中子形,径,鋼種,径,鋼種,形状,表示順" },
				"20,0,40,40,40,130,40,40,40,30,30,30,30,40,45,30,40,45,45,50,40,45,40,45,50,0");
		}

		/// <summary>
		/// 壁の一覧
		/// </summary>
		public void ShowWall()
		{
			// Sorted by Name only, since walls leave Order empty.
			ShowGrid(fg, m_Table, "Name", new string[] {
				" ,ID,符号,壁厚,配筋形式,配筋種別,配置,Fc,鋼種,かぶり,かぶり,表示順",
				" ,ID,符号,壁厚,配筋形式,配筋種別,配置,Fc,鋼種,外,内,表示順" },
				"20,0,60,40,80,60,80,40,45,30,30,0");
		}

		/// <summary>
		/// スラブの一覧
		/// </summary>
		public void ShowSlab()
		{
			// Slabs also leave Order empty, so the list sorts by Name.
			ShowGrid(fg, m_Table, "Name", new string[] {
				" ,ID,符号,厚さ,配筋形式,配筋種別,Fc,鋼種,かぶり,かぶり,表示順",
				" ,ID,符号,厚さ,配筋形式,配筋種別,Fc,鋼種,上,下,表示順" },
				"20,0,60,40,80,60,40,45,30,30,0");
		}

		/// <summary>
		/// 部位の明細(梁は断面図が明細の2～4行目を読むので見出し2段)
		/// </summary>
		private void ShowChild(string part)
		{
			// Any part text other than these four uses ShowFootingChild.
			if (part == "柱")
				ShowGrid(fgChild, m_ChildTable, "Order", new string[] { " ,ID,位置,主筋X1,主筋Y1,主筋X2,主筋Y2,帯筋X,帯筋Y,帯筋ﾋﾟｯﾁ,巾止筋X,巾止筋Y,巾止筋ﾋﾟｯﾁ,表示順" },
					"20,0,60,45,45,45,45,45,45,60,50,50,70,0");
			else if (part == "梁")
				ShowGrid(fgChild, m_ChildTable, "Order", new string[] {
					" ,ID,位置,ｻｲｽﾞ,ﾊﾝﾁ,上端筋,上端筋,上端筋,下端筋,下端筋,下端筋,あばら筋,あばら筋,腹筋,巾止筋,巾止筋,表示順",
					" ,ID,位置,ｻｲｽﾞ,ﾊﾝﾁ,1段,2段,3段,1段,2段,3段,本数,ﾋﾟｯﾁ,本数,本数,ﾋﾟｯﾁ,表示順" },
					"20,0,50,70,40,35,35,35,35,35,35,40,40,40,40,40,0");
			else if (part == "壁")
				ShowGrid(fgChild, m_ChildTable, "Order", new string[] { " ,ID,方向,位置,径,ﾋﾟｯﾁ,中央径,中央ﾋﾟｯﾁ,表示順" },
					"20,0,60,40,50,50,60,60,0");
			else if (part == "スラブ")
				ShowGrid(fgChild, m_ChildTable, "Order", new string[] { " ,ID,方向,位置,径1,ﾋﾟｯﾁ1,径2,ﾋﾟｯﾁ2,径3,ﾋﾟｯﾁ3,表示順" },
					"20,0,60,60,50,50,50,50,50,50,0");
			else
				ShowFootingChild();
		}

		/// <summary>
		/// グリッドにテーブルを表示する。見出しは段ごとのカンマ区切り(先頭は固定列)で、
		/// 同じ見出しは結合し、幅0の列は隠す
		/// </summary>
		private void ShowGrid(FlexGridEx grid, DataTable table, string sort, string[] captions, string widths)
		{
			try
			{
				grid.Redraw = false;
				// A new DataView is bound each time, so a filter set on the old view is lost;
				// fg_RowColChange sets RowFilter again on this view.
				grid.DataSource = new DataView(table, string.Empty, sort, DataViewRowState.CurrentRows);
				grid.ShowCursor = true;
				grid.ShowErrors = true;
				grid.HighLight = HighLightEnum.Always;
				grid.AllowAddNew = false;
				grid.AllowEditing = false;
				grid.AllowDelete = false;
				grid.AllowSorting = AllowSortingEnum.None;
				grid.AllowMerging = AllowMergingEnum.Custom;
				// Fixed rows equal the number of caption rows, and the handlers treat any row
				// below Rows.Fixed as no selection.
				grid.Rows.Fixed = captions.Length;
				grid.Rows[0].AllowMerging = true;
				string[] width = widths.Split(',');
				// Cols.Count includes the fixed first column, so each caption row and the width
				// string need one entry more than the table has columns; for example, the beam
				// table has 25 columns and 26 captions. A shorter string throws and is rethrown
				// below.
				for (int c = 0; c < grid.Cols.Count; c++)
				{
					for (int r = 0; r < captions.Length; r++) grid[r, c] = captions[r].Split(',')[c];
					grid.Cols[c].AllowMerging = true;
					grid.Cols[c].TextAlignFixed = TextAlignEnum.CenterCenter;
					grid.Cols[c].TextAlign = TextAlignEnum.CenterCenter;
					grid.Cols[c].Width = Convert.ToInt32(width[c]);
					grid.Cols[c].Visible = width[c] != "0";
				}
				grid.Rows.DefaultSize = 20;
			}
			catch (Exception ex)
			{
				throw new ApplicationException(ex.Message + "(" + Name + ".ShowGrid)");
			}
			finally
			{
				// Redraw is turned back on even when an exception is thrown.
				grid.Redraw = true;
			}
		}
		#endregion

		#region 柱断面図
		/// <summary>
		/// 柱断面図(外形、帯筋、主筋)
		/// </summary>
		/// <param name="dp"></param>
		/// <param name="isBottom">全断面・柱脚はTrue、柱頭はFalse</param>
		private void DrawColumnSection(DrawingPanel dp, bool isBottom)
		{
			try
			{
				dp.ClearAll(false);
				BarColumn bar = GetColumnBar(isBottom);
				// Leaves the panel empty when no bar arrangement is returned.
				if (bar == null) return;

				// Shape, size and covers come from the selected list row, so fg.Row must be a data
				// row.
				int row = fg.Row;
				string shape = fg[row, "Shape"].ToString();
				// Reads the text that AddColumn built as Width + x + Height.
				string[] size = fg[row, "Size"].ToString().Split('x');
				float x = Convert.ToSingle(size[0]);
				// 矩形以外は直径のみ
				float y = shape == "矩形" ? Convert.ToSingle(size[1]) : x;
				float kn = Convert.ToSingle(fg[row, "Kn"]);
				float ks = Convert.ToSingle(fg[row, "Ks"]);
				float kw = Convert.ToSingle(fg[row, "Kw"]);
				float ke = Convert.ToSingle(fg[row, "Ke"]);

				// 原点は中央、グリッドは断面の半分(50ピッチ)に4つ加える
				int n = (int)(Math.Max(x, y) / 50f) / 2 + 4;
				dp.XPitch = 50;
				dp.YPitch = 50;
				dp.XGrid = n;
				dp.YGrid = n;
				// Half-panel margins put the origin at the centre, matching an outline drawn
				// around (0, 0).
				dp.LeftMargin = dp.Width / 2;
				dp.BottomMargin = dp.Height / 2;

				//外形
				if (shape == "矩形")
				{
					PointF[] pts = { new PointF(-x / 2f, -y / 2f), new PointF(x / 2f, -y / 2f), new PointF(x / 2f, y / 2f), new PointF(-x / 2f, y / 2f) };
					dp.Polygons.Add(new PolygonObject(pts, string.Empty, Color.DarkGray, 2, DashStyle.Solid, "Outline"));
				}
				else
				{
					dp.Circles.Add(new CircleObject(PointF.Empty, x / 2f, string.Empty, Color.DarkGray, 2, DashStyle.Solid, "Outline"));
				}

				//帯筋
				SizeF sz = new SizeF(x, y);
				// The band objects are recoloured and sorted into the panel's lists by type; any
				// object that is neither a line nor an arc is cast to CircleObject.
				foreach (object obj in SecColumn.GetBandSingle(bar, shape, sz, ks, ke, kn, kw, isBottom, "RightTop"))
				{
					DrawingObject o = (DrawingObject)obj;
					o.Layer = "BandBar";
					o.Color = Color.Blue;
					o.Width = 2;
					if (obj is LineObject) dp.Lines.Add((LineObject)obj);
					else if (obj is ArcObject) dp.Arcs.Add((ArcObject)obj);
					else dp.Circles.Add((CircleObject)obj);
				}

				//主筋
				float d = Rcd.GetBarDiameter(bar.MainBar.Bar, true);
				// Main bars are drawn as red points sized by the bar diameter d, placed using the
				// corner kind and interval from the list row.
				string corner = fg[row, "KindCorner"].ToString();
				float interval = Convert.ToSingle(fg[row, "Interval"]);
				foreach (PointObject po in SecColumn.GetMainBarList(bar, shape, sz, ks, ke, kn, kw, corner, interval, isBottom))
				{
					po.Size = new SizeF(d, d);
					po.Layer = "MainBar";
					po.Color = Color.Red;
					dp.Points.Add(po);
				}
			}
			catch (Exception ex)
			{
				throw new ApplicationException(ex.Message + "(" + Name + ".DrawColumnSection)");
			}
		}
		#endregion
	}
}
