/*
 * Draws a footing cross-section for the grid's current row, builds a column reinforcement object
 * from that row and its child-table rows, and sets up the section grid with a two-row merged
 * header. Every method that reads section data reads it from the current row of `fg`. They return
 * early when the current row is below 2, because `ShowColumn` makes rows 0 and 1 fixed header
 * rows. Failures are caught and rethrown as `ApplicationException`. Most handlers add the form
 * name and method name to the message.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Data;
using SYRALIO;
using C1.Win.FlexGrid;

namespace RcDesigner
{
	public partial class frmSectionList
	{
		/// <summary>
		/// Redraws the X-direction section on `dp2` or the Y-direction section on `dp3`. It builds
		/// the outline polygon, adds the dimension lines and places a direction label. All values
		/// come from named columns of the current grid row.
		/// </summary>
		private void DrawFootingSection(bool isX)
		{
			try
			{
				DrawingPanel dp = dp2;
				if(!isX) dp = dp3;
				// Clears the target panel first, so each call rebuilds the drawing from scratch
				// rather than adding to the previous one.
				dp.ClearAll(false);

				int row = fg.Row;
                // Rows 0 and 1 are the fixed header rows that `ShowColumn` sets, so they hold no
                // section data.
                if(row < 2) return;

				string shape = fg[row, "Shape"].ToString();
                // `Convert.ToSingle` throws on non-numeric cell text, and the catch below turns
                // that into an `ApplicationException`.
                float dx = Convert.ToSingle(fg[row, "Dx"]);
                float dy = Convert.ToSingle(fg[row, "Dy"]);
                float dbase = Convert.ToSingle(fg[row, "Dbase"]);
                float dn = Convert.ToSingle(fg[row, "Depth"]);
                float h1 = Convert.ToSingle(fg[row, "H1"]);
                float h2 = Convert.ToSingle(fg[row, "H2"]);
                float tx = Convert.ToSingle(fg[row, "Tx"]);
                float ty = Convert.ToSingle(fg[row, "Ty"]);
                float triDegree = Convert.ToSingle(fg[row, "C"]);
                float cx1 = Convert.ToSingle(fg[row, "Cx1"]);
                float cy1 = Convert.ToSingle(fg[row, "Cy1"]);
                float cx2 = Convert.ToSingle(fg[row, "Cx2"]);
                float cy2 = Convert.ToSingle(fg[row, "Cy2"]);
                float cx3 = Convert.ToSingle(fg[row, "Cx3"]);
                float cy3 = Convert.ToSingle(fg[row, "Cy3"]);
                float cx4 = Convert.ToSingle(fg[row, "Cx4"]);
                float cy4 = Convert.ToSingle(fg[row, "Cy4"]);

				// `d` and `t` are the width and T value for the chosen direction; they are used
				// only as dimension label text.
				float d = dx;
                float t = tx;
				if(!isX)
				{
					d = dy;
					t = ty;
				}

				// For the shape drawn with `GetTaperedRectPoints`, the depth label becomes `h1 +
				// h2`, and the Depth column is ignored.
				if(shape == "矩形(ﾃｰﾊﾟｰ)")
				{
					dn = h1 + h2;
				}
				// For this shape the width label is `Dbase` plus the `C` column value, not a
				// measured width.
				if(shape == "正三角形")
				{
					d = dbase + triDegree;
				}

                float xpitch = 100;
                float ypitch = 100;
                // The grid extent comes from `dx` and `dn` in 100-unit pitches. For example, `dx`
                // = 2000 and `dn` = 1500 give `temp1` = 20/2 = 10 and `temp2` = 15/2 = 7, so
                // `xmax` = 10 + 10 = 20 grid cells each way.
                int temp1 = (int)(dx / xpitch) / 2;
                int temp2 = (int)(dn / ypitch) / 2;
                int xmax = temp1;
                if(temp2 > temp1) xmax = temp2;
                xmax += 10;

                dp.XPitch = xpitch;
				dp.YPitch = ypitch;
				dp.XGrid = xmax;
				dp.YGrid = xmax;
                // The origin is placed half the panel width from the left and a quarter of the
                // panel height from the bottom.
                dp.LeftMargin = dp.Width / 2;
                dp.BottomMargin = dp.Height / 4;
                string layer = string.Empty;
                Color color = Color.DarkGray;
                float size = 2f;
                DashStyle dashStyle = DashStyle.Solid;
                string outlineStyle = "Outline";

				// The plain rectangle outline is the default; the tapered shape replaces it with
				// the points from `GetTaperedRectPoints`.
				PointF[] points = SecFooting.GetRectPoints(PointF.Empty, dx, dy, dn, isX);
				if(shape == "矩形(ﾃｰﾊﾟｰ)") points = SecFooting.GetTaperedRectPoints(PointF.Empty, dx, dy, tx, ty, h1, h2, isX);
				PolygonObject area = new PolygonObject(points, layer, color, size, dashStyle, outlineStyle);
				dp.Polygons.Add(area);

				// For non-tapered shapes the dimensions follow the bounding box from `GetCorner`,
				// not the polygon's own vertices. This is why a non-rectangular outline still gets
				// a single width dimension and a single height dimension.
				if (shape != "矩形(ﾃｰﾊﾟｰ)")
                {
                    PointF[] points1 = GetCorner(points);

                    dp.Dimensions.Font = new Font("ＭＳ ゴシック", 9f);
                    dp.Dimensions.StartSize = new SizeF(50f, 50f);
                    dp.Dimensions.EndSize = new SizeF(50f, 50f);
                    DimLayoutEnum dimLayout = DimLayoutEnum.WholeWidthDim;
                    DimTextLocationEnum textLoc = DimTextLocationEnum.Center;
                    // Dimension offset and extension-line length scale with the grid size. With
                    // `xmax` = 20, the offset is 100 × 20 / 20 = 100 and the line length is 100 ×
                    // 20 / 5 = 400.
                    float dimOffset = xpitch * xmax / 20f;
                    float extLineLen = xpitch * xmax / 5f;
                    string text = d.ToString();
                    // Corners 0 to 1 form the bottom edge, labelled with `d`. Corners 1 to 2 form
                    // the right edge, labelled with `dn`.
                    DimensionObject dim = new DimensionObject(points1[0], points1[1], text, dimLayout, textLoc,
                                            dimOffset, extLineLen, outlineStyle);
                    dp.Dimensions.Add(dim);

                    dimLayout = DimLayoutEnum.WholeHeightDim;
                    text = dn.ToString();
                    dim = new DimensionObject(points1[1], points1[2], text, dimLayout, textLoc, dimOffset, extLineLen, outlineStyle);
                    dp.Dimensions.Add(dim);
                }
                else
                {
                    // This branch indexes `points` directly up to index 5. It therefore depends on
                    // `GetTaperedRectPoints` returning at least six points in its fixed vertex
                    // order.
                    dp.Dimensions.Font = new Font("ＭＳ ゴシック", 9f);
                    dp.Dimensions.StartSize = new SizeF(50f, 50f);
                    dp.Dimensions.EndSize = new SizeF(50f, 50f);
                    DimLayoutEnum dimLayout = DimLayoutEnum.WholeWidthDim;
                    DimTextLocationEnum textLoc = DimTextLocationEnum.Center;
                    float dimOffset = xpitch * xmax / 20f;
                    float extLineLen = xpitch * xmax / 5f;
                    string text = d.ToString();
                    DimensionObject dim = new DimensionObject(points[0], points[1], text, dimLayout, textLoc,
                                            dimOffset, extLineLen, outlineStyle);
                    dp.Dimensions.Add(dim);

                    dimLayout = DimLayoutEnum.Horizontal;
                    // Each side step is half the difference between width and T. For example, `d`
                    // = 3000 and `t` = 1000 label both side steps 1000.
                    text = ((d - t) / 2f).ToString();
                    // The two side-step dimensions are projected onto the level of points 4 and 3,
                    // so each measures only a horizontal offset.
                    dim = new DimensionObject(new PointF(points[5].X, points[4].Y), points[4], text, dimLayout, textLoc,
                                            dimOffset, extLineLen, outlineStyle);
                    dp.Dimensions.Add(dim);
                    dim = new DimensionObject(points[3], new PointF(points[2].X, points[3].Y), text, dimLayout, textLoc,
                                            dimOffset, extLineLen, outlineStyle);
                    dp.Dimensions.Add(dim);
                    // The span between points 4 and 3 is labelled with `t`.
                    text = t.ToString();
                    dim = new DimensionObject(points[4], points[3], text, dimLayout, textLoc,
                                            dimOffset, extLineLen, outlineStyle);
                    dp.Dimensions.Add(dim);

                    dimLayout = DimLayoutEnum.WholeHeightDim;
                    // The two vertical dimensions are labelled `h1` and `h2`. The `h2` dimension
                    // runs from point 2 up to the height of point 3.
                    text = h1.ToString();
                    dim = new DimensionObject(points[1], points[2], text, dimLayout, textLoc,
                                            dimOffset, extLineLen, outlineStyle);
                    dp.Dimensions.Add(dim);
                    text = h2.ToString();
                    dim = new DimensionObject(points[2], new PointF(points[2].X, points[3].Y), text, dimLayout, textLoc,
                                            dimOffset, extLineLen, outlineStyle);
                    dp.Dimensions.Add(dim);
                }

				#region 断面位置の表示

				bool onTop = true;
				string name = "X-X断面";
				if(!isX) name = "Y-Y断面";
				// The direction label is anchored at panel point (0,0), converted to world
				// coordinates by `ConvertToWcs`.
				PointF pt = dp.ConvertToWcs(Point.Empty);
                Font font = new Font("ＭＳ ゴシック", 9f);
                StringObject so = new StringObject(name, pt, 0f, font, Color.Black);
				dp.Strings.Add(so);

				#endregion
			}
			catch(Exception ex)
			{
				// The form name and method name are appended so the message shows where the error
				// arose.
				throw new ApplicationException(ex.Message + "(" + Name + ".DrawFootingSection)");
            }
        }

		/// <summary>
		/// Builds a `BarColumn` from the current row's bar sizes, strengths and shapes. It returns
		/// null on header rows. With `isBottom` true, the counts and pitches come from the first
		/// child row whose `Pos` matches one of the two values in the first filter; otherwise the
		/// single top value is used. When no child row matches, the counts keep whatever
		/// `BarColumn` initialises them to.
		/// </summary>
		private BarColumn GetColumnBar(bool isBottom)
		{
			try
			{
				int row = fg.Row;
                if(row < 2) return null;

                // `Id` is read by name, so it still works even though `ShowColumn` hides this
                // column.
                int id = Convert.ToInt32(fg[row, "Id"]);
				string shape = fg[row, "Shape"].ToString();
                string mainBar = fg[row, "MainBar"].ToString();
                string mainStrength = fg[row, "MainStrength"].ToString();
                string bandBar = fg[row, "BandBar"].ToString();
                string bandStrength = fg[row, "BandStrength"].ToString();
                string bandShape = fg[row, "BandShape"].ToString();
                string bandCore = fg[row, "CoreShape"].ToString();
                string spaBar = fg[row, "SpacingBar"].ToString();
                string spaStrength = fg[row, "SpacingStrength"].ToString();
                string spaShape = fg[row, "SpacingShape"].ToString();
                BarColumn bar = new BarColumn();
                bar.MainBar = new Rebar(mainBar, mainStrength);
                bar.BandBar = new Rebar(bandBar, bandStrength);
                bar.BandShape = bandShape;
                bar.CoreShape = bandCore;
                bar.SpacingBar = new Rebar(spaBar, spaStrength);
                bar.SpacingShape = spaShape;

                // The id is an integer converted to text, so it needs no quoting in the
                // `DataTable.Select` expression.
                string filter = "Id = " + id.ToString() + " AND (Pos = '全断面' OR Pos = '柱脚')";
                if(!isBottom) filter = "Id = " + id.ToString() + " AND Pos = '柱頭'";
                DataRow[] rows = m_ChildTable.Select(filter, string.Empty,
                                    DataViewRowState.CurrentRows);
                // Only `rows[0]` is used; any further matching child rows are ignored.
                if(rows.Length != 0)
                {
                    // Rectangular columns take per-side main-bar counts and X/Y band and spacing
                    // counts.
                    if(shape == "矩形")
                    {
                        bar.NofMainX1 = Convert.ToInt32(rows[0]["NofMainX1"]);
                        bar.NofMainY1 = Convert.ToInt32(rows[0]["NofMainY1"]);
                        bar.NofMainX2 = Convert.ToInt32(rows[0]["NofMainX2"]);
                        bar.NofMainY2 = Convert.ToInt32(rows[0]["NofMainY2"]);
                        bar.NofBandX = Convert.ToInt32(rows[0]["NofBandX"]);
                        bar.NofBandY = Convert.ToInt32(rows[0]["NofBandY"]);
                        bar.BandPitch = Convert.ToSingle(rows[0]["BandPitch"]);
                        bar.NofSpacingX = Convert.ToInt32(rows[0]["NofSpacingX"]);
                        bar.NofSpacingY = Convert.ToInt32(rows[0]["NofSpacingY"]);
                        bar.SpacingPitch = Convert.ToSingle(rows[0]["SpacingPitch"]);
                    }
                    else
                    {
                        // Other shapes store their single main-bar count in `NofMainX1` and their
                        // band count in `NofBandX`, so those columns serve both cases.
                        bar.NofMain = Convert.ToInt32(rows[0]["NofMainX1"]);
                        bar.NofBand = Convert.ToInt32(rows[0]["NofBandX"]);
                        bar.BandPitch = Convert.ToSingle(rows[0]["BandPitch"]);
                        bar.NofSpacingX = Convert.ToInt32(rows[0]["NofSpacingX"]);
                        bar.NofSpacingY = Convert.ToInt32(rows[0]["NofSpacingY"]);
                        bar.SpacingPitch = Convert.ToSingle(rows[0]["SpacingPitch"]);

                    }
				}

				return bar;
            }
			catch(Exception ex)
			{
				// Unlike the other handlers, this one rethrows only the original message, without
				// a location suffix.
				throw new ApplicationException(ex.Message);
			}
		}

		/// <summary>
		/// Returns the axis-aligned bounding box of `points` as (xmin,ymin), (xmax,ymin),
		/// (xmax,ymax), (xmin,ymax). For example, the triangle (0,0), (100,0), (50,80) gives (0,0),
		/// (100,0), (100,80), (0,80). An empty array leaves the corners at the `float.MaxValue` and
		/// `float.MinValue` seeds.
		/// </summary>
		private PointF[] GetCorner(PointF[] points) 
		{
			float xmin = float.MaxValue;
			float xmax = float.MinValue;
			float ymin = float.MaxValue;
			float ymax = float.MinValue;
			for(int i=0; i<points.Length; i++)
			{
				if(points[i].X < xmin) xmin = points[i].X;
				if (points[i].X > xmax) xmax = points[i].X;
				if (points[i].Y < ymin) ymin = points[i].Y;
				if (points[i].Y > ymax) ymax = points[i].Y;
			}

			PointF[] pts = new PointF[4];
			pts[0] = new PointF(xmin, ymin);
			pts[1] = new PointF(xmax, ymin);
			pts[2] = new PointF(xmax, ymax);
			pts[3] = new PointF(xmin, ymax);

			return pts;
		}

		/// <summary>
		/// Binds `m_Table`, sorted by Order then Name, to the grid as a read-only view. It then
		/// writes a two-row header whose cells merge into grouped headings, and sets column
		/// alignment, widths and visibility.
		/// </summary>
		public void ShowColumn()
		{
			try
			{
                // Repainting stays off during setup; the `finally` block turns it back on even
                // when setup throws.
                fg.Redraw = false;
                string filter = string.Empty;
                string sort = "Order, Name";
                DataView dv = new DataView(m_Table, filter, sort, DataViewRowState.CurrentRows);
                fg.DataSource = dv;
                fg.ShowCursor = true;
                fg.ShowErrors = true;
                fg.HighLight = HighLightEnum.Always;
                fg.AllowAddNew = false;
                fg.AllowEditing = false;
                fg.AllowDelete = false;
                fg.AllowSorting = AllowSortingEnum.None;
                // With custom merging, only the flagged row and columns merge adjacent cells with
                // equal text.
                fg.AllowMerging = AllowMergingEnum.Custom;
                fg.Rows.Fixed = 2;

                // Row 0 repeats a heading across columns 10–13, 14–17, 18–21 and 22–24, so each
                // group merges horizontally. Columns 0–9 carry the same text in both header rows,
                // so each merges vertically.
                fg.Rows[0].AllowMerging = true;
                fg.Cols[0].AllowMerging = true;
                fg.Cols[1].AllowMerging = true;
                fg.Cols[2].AllowMerging = true;
                fg.Cols[3].AllowMerging = true;
                fg.Cols[4].AllowMerging = true;
                fg.Cols[5].AllowMerging = true;
                fg.Cols[6].AllowMerging = true;
                fg.Cols[7].AllowMerging = true;
                fg.Cols[8].AllowMerging = true;
                fg.Cols[9].AllowMerging = true;

                // These assignments index columns up to 25, so the bound view must supply at least
                // 26 grid columns.
                fg[0,0] = " ";
                fg[0,1] = "ID";
                fg[0,2] = "階";
                fg[0,3] = "符号";
                fg[0,4] = "種別";
                fg[0,5] = "形状";
                fg[0,6] = "ｻｲｽﾞ";
                fg[0,7] = "Fc";
                fg[0,8] = "同断面";
                fg[0,9] = "ｽﾊﾟｲﾗﾙ";
                fg[0, 10] = "かぶり";
                fg[0, 11] = "かぶり";
                fg[0, 12] = "かぶり";
                fg[0, 13] = "かぶり";
                fg[0, 14] = "主筋";
                fg[0, 15] = "主筋";
                fg[0, 16] = "主筋";
                fg[0, 17] = "主筋";
                fg[0, 18] = "帯筋・中子筋";
                fg[0, 19] = "帯筋・中子筋";
                fg[0, 20] = "帯筋・中子筋";
                fg[0, 21] = "帯筋・中子筋";
                fg[0, 22] = "巾止筋";
                fg[0, 23] = "巾止筋";
                fg[0, 24] = "巾止筋";
                fg[0, 25] = "表示順";

                fg[1, 0] = " ";
                fg[1, 1] = "ID";
                fg[1, 2] = "階";
                fg[1, 3] = "符号";
                fg[1, 4] = "種別";
                fg[1, 5] = "形状";
                fg[1, 6] = "ｻｲｽﾞ";
                fg[1, 7] = "Fc";
                fg[1, 8] = "同断面";
                fg[1, 9] = "ｽﾊﾟｲﾗﾙ";
                fg[1, 10] = "北";
                fg[1, 11] = "南";
                fg[1, 12] = "西";
                fg[1, 13] = "東";
                fg[1, 14] = "径";
                fg[1, 15] = "鋼種";
                fg[1, 16] = "寄筋";
                fg[1, 17] = "あき";
                fg[1, 18] = "径";
                fg[1, 19] = "鋼種";
                fg[1, 20] = "帯筋形";
                fg[1, 21] = "中子形";
                fg[1, 22] = "径";
                fg[1, 23] = "鋼種";
                fg[1, 24] = "形状";
                fg[1, 25] = "表示順";

                // The loop starts at 1, so column 0, the narrow row-selector column, keeps its
                // default alignment.
                for (int i = 1; i < fg.Cols.Count; i++)
                {
                    fg.Cols[i].TextAlignFixed = TextAlignEnum.CenterCenter;
                    fg.Cols[i].TextAlign = TextAlignEnum.CenterCenter;
                }

                fg.Cols[0].Width = 20;
                // Columns 1 and 25 are hidden, but their values remain readable through the grid
                // indexer.
                fg.Cols[1].Visible = false;
                fg.Cols[2].Width = 40;
                fg.Cols[3].Width = 40;
                fg.Cols[4].Width = 40;
                fg.Cols[5].Width = 40;
                fg.Cols[6].Width = 60;
                fg.Cols[7].Width = 40;
                fg.Cols[8].Width = 40;
                fg.Cols[9].Width = 40;
                fg.Cols[10].Width = 30;
                fg.Cols[11].Width = 30;
                fg.Cols[12].Width = 30;
                fg.Cols[13].Width = 30;
                fg.Cols[14].Width = 40;
                fg.Cols[15].Width = 45;
                fg.Cols[16].Width = 30;
                fg.Cols[17].Width = 30;
                fg.Cols[18].Width = 40;
                fg.Cols[19].Width = 45;
                fg.Cols[20].Width = 45;
                fg.Cols[21].Width = 50;
                fg.Cols[22].Width = 40;
                fg.Cols[23].Width = 45;
                fg.Cols[24].Width = 50;
                fg.Cols[25].Visible = false;

                fg.Rows.DefaultSize = 20;

            }
            catch(Exception ex)
			{
				throw new ApplicationException(ex.Message + "(" + Name + ".ShowColumn)");
            }
			finally
			{
                // Restoring `Redraw` here makes the grid repaint after both success and failure.
                fg.Redraw = true;
            }
		}
	}
}
