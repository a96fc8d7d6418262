/*
 * Draws two reinforcement drawings on SYRALIO drawing panels for the row selected in grid fg: a
 * beam cross-section on the panel passed in, and a wall elevation on dp1. DrawBeamSection reads
 * bar names, covers and pitch from fg and sizes and bar counts from the child grid fgChild; row 2
 * of fgChild holds the first shape, and rows 3 and 4 are also read when the kind contains ２種形状 or
 * ３種形状. Bar diameters, bend radii and bar positions come from Rcd helpers. Both methods clear
 * their panel first, draw nothing for a row index below 2, and rethrow any failure as an
 * ApplicationException tagged with the form and method name.
 */
using SYRALIO;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace RcDesigner
{
	/// <summary>
	/// 配筋情報リスト
	/// </summary>
	public partial class frmSectionList : Form
	{
		/// <summary>
		/// 梁断面図
		/// </summary>
		/// <param name="dp"></param>
		/// <param name="pos">断面位置</param>
		private void DrawBeamSection(SYRALIO.DrawingPanel dp, string pos)
		{
			try
			{
				// The panel is cleared before the row check, so selecting a row below 2 leaves an
				// empty drawing rather than the previous one.
				dp.ClearAll(false);
				int i = fg.Row;
				if (i < 2) return;

				//梁種別
				string sKind = fg[i, "Section"].ToString();

				//梁サイズ取得
				string[] steps = fgChild[2, "Size"].ToString().Split('x');
				// Size is text split on 'x', e.g. "400x700" gives Dx 400 and Dy 700; text that is
				// not a number throws, and the catch below wraps the error.
				float Dx = System.Convert.ToSingle(steps[0]);
				float Dy = System.Convert.ToSingle(steps[1]);
				// The depth becomes the largest depth among the shape rows, so the grid fits the
				// deepest section; the width always comes from row 2.
				if (sKind.IndexOf("２種形状") != -1)
				{
					steps = fgChild[3, "Size"].ToString().Split('x');
					float _Dx = System.Convert.ToSingle(steps[0]);
					float _Dy = System.Convert.ToSingle(steps[1]);
					if (_Dy > Dy) Dy = _Dy;
				}
				else if (sKind.IndexOf("３種形状") != -1)
				{
					steps = fgChild[3, "Size"].ToString().Split('x');
					float _Dx = System.Convert.ToSingle(steps[0]);
					float _Dy = System.Convert.ToSingle(steps[1]);
					if (_Dy > Dy) Dy = _Dy;

					steps = fgChild[4, "Size"].ToString().Split('x');
					_Dx = System.Convert.ToSingle(steps[0]);
					_Dy = System.Convert.ToSingle(steps[1]);
					if (_Dy > Dy) Dy = _Dy;
				}

				// Grid extent in cells of 100 units, e.g. Dx 400 and Dy 700 give xd = 4/2 = 2 and
				// yd = 7/2 = 3 (integer division), so kd = 3 + 4 = 7.
				float Sx = 100;
				float Sy = 100;
				int xd = (int)(Dx / Sx) / 2;
				int yd = (int)(Dy / Sy) / 2;
				int kd = xd;
				if (yd > xd) kd = yd;
				kd = kd + 4;
				dp.XPitch = Sx;
				dp.YPitch = Sy;
				dp.XGrid = kd;
				dp.YGrid = kd;
				// The origin sits at the panel centre, and the section is built centred on (0,0).
				dp.LeftMargin = dp.Width / 2;
				dp.BottomMargin = dp.Height / 2;

				//断面
				float L = -Dx / 2f;
				float R = Dx / 2f;
				// T is the negative half-depth and B the positive one; the stirrup lines below
				// measure the KB cover from T and the KT cover from B.
				float T = -Dy / 2f;
				float B = Dy / 2f;
				string sowner = "";
				Color COLOR = Color.DarkGray;
				float WIDTH = 2;
				System.Drawing.Drawing2D.DashStyle STYLE = System.Drawing.Drawing2D.DashStyle.Solid;
				string sLayer = "Outline";
				PointF[] pt = new PointF[4];
				pt[0] = new PointF(L, T);
				pt[1] = new PointF(R, T);
				pt[2] = new PointF(R, B);
				pt[3] = new PointF(L, B);
				PolygonObject po = new PolygonObject(pt, sowner, COLOR, WIDTH, STYLE, sLayer);
				dp.Polygons.Add(po);

				//寸法
				dp.Dimensions.Font = new Font("ＭＳ ゴシック", 9);
				dp.Dimensions.StartSize = new SizeF(20, 20);
				dp.Dimensions.EndSize = new SizeF(20, 20);
				SYRALIO.DimLayoutEnum _Layout = SYRALIO.DimLayoutEnum.Horizontal;
				SYRALIO.DimTextLocationEnum _TextPos = SYRALIO.DimTextLocationEnum.Up;
				float yOffset = 50;
				float arrowL = 150;
				string _Text = Dx.ToString();
				// The width dimension runs along the edge pt0→pt1, and the depth dimension below
				// runs along pt1→pt2.
				SYRALIO.DimensionObject _dim = new SYRALIO.DimensionObject(pt[0], pt[1], _Text, _Layout, _TextPos, yOffset, arrowL, sLayer);
				dp.Dimensions.Add(_dim);

				_Layout = SYRALIO.DimLayoutEnum.Vertical;
				_Text = Dy.ToString();
				_dim = new SYRALIO.DimensionObject(pt[1], pt[2], _Text, _Layout, _TextPos, yOffset, arrowL, sLayer);
				dp.Dimensions.Add(_dim);

				//見付かり
				float KL = System.Convert.ToSingle(fg[i, "Kl"]);  // 左側面かぶり
				float KR = System.Convert.ToSingle(fg[i, "Kr"]);  // 右側面かぶり
				float KB = System.Convert.ToSingle(fg[i, "Kb"]);  // 下面かぶり
				float KT = System.Convert.ToSingle(fg[i, "Kt"]);  // 上面かぶり

				string Strp = fg[i, "StirrupBar"].ToString();
				string Robj = fg[i, "StirrupStrength"].ToString();
				float Diameter = Rcd.GetBarDiameter(Strp, true);
				float BendR = Rcd.GetBarBendR(Strp, Robj);

				COLOR = Color.Blue;
				// Line thickness follows the bar diameter converted by dp.ConvertToUcs, but is
				// never thinner than 2.
				WIDTH = dp.ConvertToUcs(Diameter);
				if (WIDTH < 2) WIDTH = 2;
				// Each straight leg runs 2 units past the arc tangent points, so it overlaps the
				// corner arc and leaves no visible gap.
				float offset = 2;
				PointF ps, pe;

				// Legs lie on the bar centreline, cover plus half the diameter in from the face.
				// For example, with L = -200, KL = 40, Diameter = 10 and BendR = 20, x = -155, and
				// the leg starts at T + KB + 5 + 20 - 2.
				ps = new PointF(L + KL + Diameter / 2, T + KB + Diameter / 2 + BendR - offset);
				pe = new PointF(L + KL + Diameter / 2, B - KT - Diameter / 2 - BendR + offset);
				sLayer = "StirrupBar";
				LineObject lo = new LineObject(ps, pe, sowner, COLOR, WIDTH, STYLE, sLayer);
				dp.Lines.Add(lo);

				ps = new PointF(L + KL + Diameter / 2 + BendR - offset, T + KB + Diameter / 2);
				pe = new PointF(R - KR - Diameter / 2 - BendR + offset, T + KB + Diameter / 2);
				lo = new LineObject(ps, pe, sowner, COLOR, WIDTH, STYLE, sLayer);
				dp.Lines.Add(lo);

				ps = new PointF(R - KR - Diameter / 2, T + KB + Diameter / 2 + BendR - offset);
				pe = new PointF(R - KR - Diameter / 2, B - KT - Diameter / 2 - BendR + offset);
				lo = new LineObject(ps, pe, sowner, COLOR, WIDTH, STYLE, sLayer);
				dp.Lines.Add(lo);

				ps = new PointF(L + KL + Diameter / 2 + BendR - offset, B - KT - Diameter / 2);
				pe = new PointF(R - KR - Diameter / 2 - BendR + offset, B - KT - Diameter / 2);
				lo = new LineObject(ps, pe, sowner, COLOR, WIDTH, STYLE, sLayer);
				dp.Lines.Add(lo);

				PointF center;
				// Arc centres are set in by BendR from the centreline corners. The four angle
				// pairs step round in 90° turns (180–270, 270–0, 0–90, 90–180), one for each
				// corner.
				center = new PointF(L + KL + Diameter / 2 + BendR, T + KB + Diameter / 2 + BendR);
				ArcObject ao = new ArcObject(center, BendR, 180f, 270, sowner, COLOR, WIDTH, STYLE, sLayer);
				dp.Arcs.Add(ao);

				center = new PointF(R - KR - Diameter / 2 - BendR, T + KB + Diameter / 2 + BendR);
				ao = new ArcObject(center, BendR, 270f, 0, sowner, COLOR, WIDTH, STYLE, sLayer);
				dp.Arcs.Add(ao);

				center = new PointF(R - KR - Diameter / 2 - BendR, B - KT - Diameter / 2 - BendR);
				ao = new ArcObject(center, BendR, 0, 90 - 0, sowner, COLOR, WIDTH, STYLE, sLayer);
				dp.Arcs.Add(ao);

				center = new PointF(L + KL + Diameter / 2 + BendR, B - KT - Diameter / 2 - BendR);
				ao = new ArcObject(center, BendR, 90f, 180, sowner, COLOR, WIDTH, STYLE, sLayer);
				dp.Arcs.Add(ao);

				// Hooks are drawn only for the O型 and U型 stirrup shapes, at the corner on the R
				// and B sides.
				if (fg[i, "StirrupShape"].ToString() == "O型" || fg[i, "StirrupShape"].ToString() == "U型")
				{
					float wd = 80f;  //フックの長さ
					// l2 = 80/√2 ≈ 56.57, so each hook is 80 units long at 45°.
					float l2 = wd / (float)Math.Sqrt(2);

					// Each hook starts one bar diameter past the end of the corner arc and runs
					// diagonally inward.
					ps = new PointF(R - KR - Diameter / 2, B - KT - Diameter / 2 - BendR - Diameter);
					pe = new PointF(R - KR - Diameter / 2 - l2, B - KT - Diameter / 2 - BendR - Diameter - l2);
					LineObject hook1 = new LineObject(ps, pe, sowner, COLOR, WIDTH, STYLE, sLayer);
					dp.Lines.Add(hook1);

					ps = new PointF(R - KR - Diameter / 2 - BendR - Diameter, B - KT - Diameter / 2);
					pe = new PointF(R - KR - Diameter / 2 - BendR - Diameter - l2, B - KT - Diameter / 2 - l2);
					LineObject hook2 = new LineObject(ps, pe, sowner, COLOR, WIDTH, STYLE, sLayer);
					dp.Lines.Add(hook2);

					// For U型, clones of both hooks are inverted against a vertical segment on x =
					// 0, the section's centre line, and added beside the originals.
					if (fg[i, "StirrupShape"].ToString() == "U型")
					{
						//置換線分
						LineObject l0 = new LineObject(new PointF(0, -10), new PointF(0, 10));

						LineObject _h1 = hook1.Clone() as LineObject;
						_h1.Invert(l0);
						dp.Lines.Add(_h1);

						LineObject _h2 = hook2.Clone() as LineObject;
						_h2.Invert(l0);
						dp.Lines.Add(_h2);
					}
				}

				//主筋			
				string Mainp = fg[i, "MainBar"].ToString();
				float Dmain = Rcd.GetBarDiameter(Mainp, true);

				// These corners equal the stirrup arc centres. They are handed to the main-bar
				// layout, and later filter and bound the core bars.
				PointF[] corner = new PointF[4];
				corner[0] = new PointF(L + KL + Diameter / 2 + BendR, T + KB + Diameter / 2 + BendR);
				corner[1] = new PointF(R - KR - Diameter / 2 - BendR, T + KB + Diameter / 2 + BendR);
				corner[2] = new PointF(R - KR - Diameter / 2 - BendR, B - KT - Diameter / 2 - BendR);
				corner[3] = new PointF(L + KL + Diameter / 2 + BendR, B - KT - Diameter / 2 - BendR);

				// Counts start from row 2. The blocks below replace them by position: for ２種形状, 終端
				// reads row 3; for ３種形状, 中央 reads row 3 and 終端 reads row 4. Any other case keeps
				// row 2.
				int N1 = System.Convert.ToInt32(fgChild[2, "NofMainTop1"]);
				int N2 = System.Convert.ToInt32(fgChild[2, "NofMainBottom1"]);
				int N3 = System.Convert.ToInt32(fgChild[2, "NofMainTop2"]);
				int N4 = System.Convert.ToInt32(fgChild[2, "NofMainBottom2"]);
				int N5 = System.Convert.ToInt32(fgChild[2, "NofMainTop3"]);
				int N6 = System.Convert.ToInt32(fgChild[2, "NofMainBottom3"]);

				if (sKind.IndexOf("２種形状") != -1)
				{
					if (pos == "終端")
					{
						N1 = System.Convert.ToInt32(fgChild[3, "NofMainTop1"]);
						N2 = System.Convert.ToInt32(fgChild[3, "NofMainBottom1"]);
						N3 = System.Convert.ToInt32(fgChild[3, "NofMainTop2"]);
						N4 = System.Convert.ToInt32(fgChild[3, "NofMainBottom2"]);
						N5 = System.Convert.ToInt32(fgChild[3, "NofMainTop3"]);
						N6 = System.Convert.ToInt32(fgChild[3, "NofMainBottom3"]);
					}
				}
				else if (sKind.IndexOf("３種形状") != -1)
				{
					if (pos == "中央")
					{
						N1 = System.Convert.ToInt32(fgChild[3, "NofMainTop1"]);
						N2 = System.Convert.ToInt32(fgChild[3, "NofMainBottom1"]);
						N3 = System.Convert.ToInt32(fgChild[3, "NofMainTop2"]);
						N4 = System.Convert.ToInt32(fgChild[3, "NofMainBottom2"]);
						N5 = System.Convert.ToInt32(fgChild[3, "NofMainTop3"]);
						N6 = System.Convert.ToInt32(fgChild[3, "NofMainBottom3"]);
					}
					else if (pos == "終端")
					{
						N1 = System.Convert.ToInt32(fgChild[4, "NofMainTop1"]);
						N2 = System.Convert.ToInt32(fgChild[4, "NofMainBottom1"]);
						N3 = System.Convert.ToInt32(fgChild[4, "NofMainTop2"]);
						N4 = System.Convert.ToInt32(fgChild[4, "NofMainBottom2"]);
						N5 = System.Convert.ToInt32(fgChild[4, "NofMainTop3"]);
						N6 = System.Convert.ToInt32(fgChild[4, "NofMainBottom3"]);
					}
				}

				float Pitch = System.Convert.ToSingle(fg[i, "Interval"]);
				List<PointF> mainPoints = Rcd.GetBeamMainBarPoint(Mainp, corner, N1, N2, Pitch, N3, N4, N5, N6);

				SYRALIO.PointShapeEnum _Shape = SYRALIO.PointShapeEnum.Solid;
				// Main bars are drawn as solid dots sized to the main bar diameter.
				System.Drawing.SizeF _Size = new SizeF(Dmain, Dmain);
				COLOR = Color.Red;
				WIDTH = 1;
				STYLE = System.Drawing.Drawing2D.DashStyle.Solid;
				sLayer = "MainBar";
				for (int k = 0; k < mainPoints.Count; k++)
				{
					SYRALIO.PointObject _pt = new SYRALIO.PointObject(mainPoints[k], sowner, _Shape, _Size, COLOR, WIDTH, STYLE, sLayer);
					dp.Points.Add(_pt);
				}

				//Web筋
				int NofWeb = System.Convert.ToInt32(fgChild[2, "NofWeb"]);
				// Unlike the main-bar counts, web and stirrup counts for 中央 and 終端 ignore the
				// shape kind: 中央 reads row 3, and 終端 reads the last row of fgChild.
				if (pos == "中央") NofWeb = System.Convert.ToInt32(fgChild[3, "NofWeb"]);
				else if (pos == "終端") NofWeb = System.Convert.ToInt32(fgChild[fgChild.Rows.Count - 1, "NofWeb"]);

				string Web = fg[i, "WebBar"].ToString();
				float DiameterWeb = Rcd.GetBarDiameter(Web, true);
				List<PointF>? webPoints = null;

				// Web bars are drawn only when more than one is given; otherwise webPoints stays
				// null.
				if (NofWeb > 1)
				{
					webPoints = Rcd.GetBeamWebBarPoint(Mainp, Web, corner, NofWeb);

					_Shape = SYRALIO.PointShapeEnum.Arrow_Cone;
					_Size = new SizeF(25, 25);
					COLOR = Color.Magenta;
					sLayer = "WebBar";
					for (int k = 0; k < webPoints.Count; k++)
					{
						SYRALIO.PointObject _pt = new SYRALIO.PointObject(webPoints[k], sowner, _Shape, _Size, COLOR, WIDTH, STYLE, sLayer);
						dp.Points.Add(_pt);
					}
				}

				//コア筋
				int NS = System.Convert.ToInt32(fgChild[2, "NofStirrup"]);
				if (pos == "中央") NS = System.Convert.ToInt32(fgChild[3, "NofStirrup"]);
				else if (pos == "終端") NS = System.Convert.ToInt32(fgChild[fgChild.Rows.Count - 1, "NofStirrup"]);

				// For example, NS = 4 gives 2 core bars. Core bars are placed only when the first
				// top and bottom layers each have more than 2 bars.
				int Nstr = NS - 2;  //コア筋数
				if (Nstr > 0 && N2 > 2 && N1 > 2)
				{
					// Keeps the main bars on the top corner row that lie strictly between the two
					// top corners, so the corner bars themselves are excluded.
					List<PointF> xP = mainPoints.FindAll(mp => (mp.Y == corner[0].Y) && (corner[0].X < mp.X) && (mp.X < corner[1].X));
					PointFSortComparer _comp = new PointFSortComparer();
					_comp.CompareY = false;
					xP.Sort(_comp);  //X座標で昇順ソート
					// Core bars are placed only when there are at least as many interior top bars
					// as core bars. Placement is written out for 1, 2 and 3 core bars.
					if (xP.Count >= Nstr)
					{
						PointF[] p1 = new PointF[Nstr];
						PointF[] p2 = new PointF[Nstr];
						if (Nstr == 1)
						{
							//１個
							int q1 = xP.Count / 2;
							p1[0] = xP[q1];
							// The lower end drops straight down to the bottom corner row, so each
							// core bar spans the full height between main-bar rows.
							p2[0] = new PointF(p1[0].X, corner[3].Y);
						}
						else if (Nstr == 2)
						{
							//2個
							p1[0] = xP[0];
							// Two core bars take the outermost interior bars; three also add the
							// middle one.
							p2[0] = new PointF(p1[0].X, corner[3].Y);
							p1[1] = xP[xP.Count - 1];
							p2[1] = new PointF(p1[1].X, corner[3].Y);
						}
						else if (Nstr == 3)
						{
							//3個
							int q1 = xP.Count / 2;

							p1[0] = xP[0];
							p2[0] = new PointF(p1[0].X, corner[3].Y);
							p1[1] = xP[q1];
							p2[1] = new PointF(p1[1].X, corner[3].Y);
							p1[2] = xP[xP.Count - 1];
							p2[2] = new PointF(p1[2].X, corner[3].Y);
						}

						string bCore = fg[i, "StirrupBar"].ToString();
						string Rcore = fg[i, "StirrupStrength"].ToString();
						//コア筋の呼び径
						float dCore = Rcd.GetBarDiameter(bCore, true);
						//曲げ内法半径
						float RCore = Rcd.GetBarDiameter(bCore, false);
						string coreShape = fg[i, "CoreShape"].ToString();
						float hook = 4 * RCore;  //フック長さ

						COLOR = Color.Green;
						WIDTH = dp.ConvertToUcs(dCore);
						if (WIDTH < 2) WIDTH = 2;
						sLayer = "CoreBar";
						for (int k = 0; k < Nstr; k++)
						{
							// _ds alternates false, true, false… with k and is passed to
							// GetCoreObject for each bar in turn.
							bool _ds = (k % 2) == 1;
							// The returned list may hold LineObject and ArcObject items. Each one
							// is moved to the CoreBar layer and given green colour and the core
							// width; any other item type is ignored.
							System.Collections.ArrayList core = Rcd.GetCoreObject(coreShape, Strp, Rcore, p1[k], p2[k], hook, 90f, _ds);
							for (int c = 0; c < core.Count; c++)
							{
								//曲げなし
								LineObject? _lo = core[c] as LineObject;
								if (_lo != null)
								{
									_lo.Layer = sLayer;
									_lo.Color = COLOR;
									_lo.Width = WIDTH;
									dp.Lines.Add(_lo);
								}

								//曲げあり
								ArcObject? _ao = core[c] as ArcObject;
								if (_ao != null)
								{
									_ao.Layer = sLayer;
									_ao.Color = COLOR;
									_ao.Width = WIDTH;
									dp.Arcs.Add(_ao);
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Only the message is kept, with the form name and method name appended.
				throw new ApplicationException(ex.Message + "(" + this.Name + ".DrawBeamSection)");
			}
		}

		/// <summary>
		/// 壁立面図
		/// </summary>
		private void DrawWallElevation()
		{
			try
			{
				// This uses the same clear-then-check order as the beam section, on panel dp1.
				dp1.ClearAll(false);
				int i = fg.Row;
				if (i < 2) return;

				dp1.LeftMargin = dp1.Width / 2;
				dp1.BottomMargin = dp1.Height / 2;
				// The grid is fixed at 10 cells of 100 units from the centred origin.
				dp1.XPitch = 100;
				dp1.YPitch = 100;
				dp1.XGrid = 10;
				dp1.YGrid = 10;

				// Wall size and bar spacing are fixed values here, not read from the grid.
				float width = 1900f;   //壁幅(input)
				float height = 1900f;  //壁高さ(input)
				float Hdsp = 200f;     //横筋間隔(input)
				float Vdsp = 200f;     //縦筋間隔(input)

				string sOwner = string.Empty;
				System.Drawing.Color _Color = Color.Black;
				float _Width = 2f;
				System.Drawing.Drawing2D.DashStyle _Type = System.Drawing.Drawing2D.DashStyle.Solid;
				string sLayer = string.Empty;
				string phase = this.fg[i, "BarForm"].ToString();  //配筋形式
				// A BarForm containing ﾓﾁｱﾐ draws each bar as one full-length line. Any other form
				// draws each bar in three pieces with overlaps.
				if (phase.IndexOf("ﾓﾁｱﾐ") != -1)
				{
					_Color = Color.Blue;
					// x takes -900, -700, … 900 (-900 + 9×200 = 900 < 950), giving 10 vertical
					// bars.
					for (float x = -900f; x < width / 2f; x += Hdsp)
					{
						PointF ps = new PointF(x, -height / 2f);
						PointF pe = new PointF(x, height / 2f);
						LineObject lo = new LineObject(ps, pe, sOwner, _Color, _Width, _Type, sLayer);
						this.dp1.Lines.Add(lo);
					}

					_Color = Color.Red;
					for (float y = -900f; y < height / 2f; y += Vdsp)
					{
						PointF ps = new PointF(-width / 2f, y);
						PointF pe = new PointF(width / 2f, y);
						LineObject lo = new LineObject(ps, pe, sOwner, _Color, _Width, _Type, sLayer);
						this.dp1.Lines.Add(lo);
					}
				}
				else
				{
					// doff is the overlap length. The lower piece ends at -475 + 125 = -350, and
					// the middle piece starts at -600, so they overlap by 250.
					float doff = 250;
					for (float x = -900f; x < width / 2f; x += Hdsp)
					{
						_Color = Color.Blue;
						PointF ps, pe;
						ps = new PointF(x, -height / 2f);
						pe = new PointF(x, -height / 4f + doff / 2f);
						LineObject lo = new LineObject(ps, pe, sOwner, _Color, _Width, _Type, sLayer);
						this.dp1.Lines.Add(lo);

						_Color = Color.DeepSkyBlue;
						// The middle piece is moved 15 units sideways so it shows beside the end
						// pieces instead of on top of them.
						float offset = 15;  //水平方向のすらし 
						ps = new PointF(x + offset, -height / 4f - doff / 2f);
						pe = new PointF(x + offset, height / 4f + doff / 2f);
						lo = new LineObject(ps, pe, sOwner, _Color, _Width, _Type, sLayer);
						this.dp1.Lines.Add(lo);

						_Color = Color.Blue;
						ps = new PointF(x, height / 4f - doff / 2f);
						pe = new PointF(x, height / 2f);
						lo = new LineObject(ps, pe, sOwner, _Color, _Width, _Type, sLayer);
						this.dp1.Lines.Add(lo);
					}

					// Horizontal bars are built the same way along y, with a Plum middle piece
					// raised by 15 units.
					for (float y = -900f; y < height / 2f; y += Vdsp)
					{
						_Color = Color.Red;
						PointF ps, pe;
						ps = new PointF(-width / 2f, y);
						pe = new PointF(-width / 4f + doff / 2f, y);
						LineObject lo = new LineObject(ps, pe, sOwner, _Color, _Width, _Type, sLayer);
						this.dp1.Lines.Add(lo);

						_Color = Color.Plum;
						float offset = 15;  //垂直方向のすらし 
						ps = new PointF(-width / 4f - doff / 2f, y + offset);
						pe = new PointF(width / 4f + doff / 2f, y + offset);
						lo = new LineObject(ps, pe, sOwner, _Color, _Width, _Type, sLayer);
						this.dp1.Lines.Add(lo);

						_Color = Color.Red;
						ps = new PointF(width / 4f - doff / 2f, y);
						pe = new PointF(width / 2f, y);
						lo = new LineObject(ps, pe, sOwner, _Color, _Width, _Type, sLayer);
						this.dp1.Lines.Add(lo);
					}
				}
			}
			catch (Exception ex)
			{
				// The tag written here is DrawWall, not the method's full name.
				throw new ApplicationException(ex.Message + "(" + this.Name + ".DrawWall)");
			}
		}
	}
}
