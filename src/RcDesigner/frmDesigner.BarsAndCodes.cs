/*
 * Draws the reinforcing bars of columns, beams, walls, slabs and footings onto a Graphics surface,
 * and adds member code labels to the drawing panel. Each bar method keeps only the dp objects
 * whose layer is a member prefix plus the floor shown in cboFloor. It looks up each object's
 * section through m_Rcd and gets bar geometry relative to the member. It then moves that geometry
 * onto the member, rotates it if needed, converts it with dp.ConvertToUcs and draws it. The label
 * methods add StringObjects to dp.Strings, and EraseCode removes them again by layer prefix. Every
 * call to DrawCode adds new StringObjects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using OpenTK;
using SYRALIO;
using C1.Win.FlexGrid;

namespace RcDesigner
{
	public partial class frmDesigner : Form
	{
		#region 印刷関連


		/// <summary>
		/// 柱を描画する
		/// </summary>
		/// <param name="g">Graphics</param>
		private void DrawColumnBar(Graphics g)
		{
			try
			{
				// When the column checkbox is off the method returns at once, so no column bars
				// are drawn.
				if (!this.chkColumn.Checked) return;	// 柱表示チェック
				Pen pen = new Pen(Color.Black);
				SolidBrush brush = new SolidBrush(Color.Black);
				string floor = this.cboFloor.Text;
				// Only points on "Column_" plus the floor text are drawn; for example, floor "2F"
				// gives layer "Column_2F".
				string layer = "Column_" + floor;

				// Checking the up/down box passes false to the section queries below; the same box
				// switches beams and slabs to the upper floor.
				bool bMaxBar = (!this.chkUpDown.Checked);

				for (int i = 0; i < dp.Points.Count; i++)
				{
					if (dp.Points[i].Layer == layer)
					{
						PointObject pt = dp.Points[i];
						// Points for which m_Rcd returns no section are skipped without drawing
						// anything.
						SecColumn sec = m_Rcd.GetSecColumn(pt);
						if (sec != null)
						{
							float r = 0f;
							// The "Rotate" entry in Info is read as a float; without it r stays 0
							// and no rotation is applied.
							if (pt.Info.ContainsKey("Rotate")) r = Convert.ToSingle(pt.Info["Rotate"]);
							// 主筋
							List<PointObject> lstBar = sec.GetMainBarList(bMaxBar);
							for (int j = 0; j < lstBar.Count; j++)
							{
								PointObject bar = lstBar[j];
								// Bar offsets are relative to the column point. Column (1000,2000)
								// with bar (-200,150) gives (800,2150), which is then rotated
								// about the column point. This overwrites the returned bar object.
								bar.Point = new PointF(pt.X + bar.X, pt.Y + bar.Y);
								if (r != 0f) bar.Rotate(pt.Point, r);
								Rectangle rect = dp.ConvertToUcs(bar.Rectangle);
								brush.Color = bar.Color;
								g.FillEllipse(brush, rect);
							}
							// 小梁主筋
							ArrayList lst = sec.GetBandSingle(bMaxBar, "RightTop");
							for (int j = 0; j < lst.Count; j++)
							{
								LineObject line = lst[j] as LineObject;
								if (line != null)
								{
									line.Start = new PointF(pt.X + line.Sx, pt.Y + line.Sy);
									line.End = new PointF(pt.X + line.Ex, pt.Y + line.Ey);
									if (r != 0f) line.Rotate(pt.Point, r);
									Point sp = dp.ConvertToUcs(line.Start);
									Point ep = dp.ConvertToUcs(line.End);
									pen.Color = line.Color;
									// One is added to the converted real width, so a bar whose
									// width converts to zero still draws.
									pen.Width = dp.ConvertToUcs(line.RealWidth) + 1;
									g.DrawLine(pen, sp, ep);
								}
								else
								{
									ArcObject arc = lst[j] as ArcObject;
									if (arc != null)
									{
										arc.Center = new PointF(pt.X + arc.Cx, pt.Y + arc.Cy);
										if (r != 0f) arc.Rotate(pt.Point, r);
										RectangleF rect = arc.Rectangle;
										// The start angle is taken as 360 minus EndAngle, and 360
										// is folded to 0. The sweep is End minus Start, wrapped
										// when negative. Start 300, End 30 gives sa 330, wa 90.
										float sa = 360f - arc.EndAngle;
										if (sa == 360f) sa = 0;
										float wa = arc.EndAngle - arc.StartAngle;
										if (wa < 0) wa += 360f;
										pen.Color = arc.Color;
										pen.Width = dp.ConvertToUcs(arc.RealWidth) + 1;
										g.DrawArc(pen, dp.ConvertToUcs(rect), sa, wa);
									}
									else
									{
										// An item that is neither a line nor an arc is taken to be
										// a CircleObject and is only offset by the column point.
										CircleObject cir = lst[j] as CircleObject;
										cir.Center = new PointF(pt.X + cir.Cx, pt.Y + cir.Cy);
										Rectangle rect = dp.ConvertToUcs(cir.Rectangle);
										pen.Color = cir.Color;
										pen.Width = dp.ConvertToUcs(cir.RealWidth) + 1;
										g.DrawEllipse(pen, rect);
									}
								}
							}
							// 大梁主筋ｘ方向
							List<ArrayList> lstX = sec.GetCoreXSingle(false, true, bMaxBar, 0, 0);
							for (int k = 0; k < lstX.Count; k++)
							{
								ArrayList lstLine = lstX[k];
								for (int j = 0; j < lstLine.Count; j++)
								{
									LineObject line = lstLine[j] as LineObject;
									if (line != null)
									{
										line.Start = new PointF(pt.X + line.Sx, pt.Y + line.Sy);
										line.End = new PointF(pt.X + line.Ex, pt.Y + line.Ey);
										if (r != 0f) line.Rotate(pt.Point, r);
										Point sp = dp.ConvertToUcs(line.Start);
										Point ep = dp.ConvertToUcs(line.End);
										pen.Color = line.Color;
										pen.Width = dp.ConvertToUcs(line.RealWidth) + 1;
										g.DrawLine(pen, sp, ep);
									}
									else
									{
										// This arc handling matches the mixed-list case above,
										// using the same mirrored start angle and wrapped sweep.
										ArcObject arc = lstLine[j] as ArcObject;
										arc.Center = new PointF(pt.X + arc.Cx, pt.Y + arc.Cy);
										if (r != 0f) arc.Rotate(pt.Point, r);
										RectangleF rect = arc.Rectangle;
										float sa = 360f - arc.EndAngle;
										if (sa == 360f) sa = 0f;
										float wa = arc.EndAngle - arc.StartAngle;
										if (wa < 0) wa += 360f;
										pen.Color = arc.Color;
										pen.Width = dp.ConvertToUcs(arc.RealWidth) + 1;
										g.DrawArc(pen, dp.ConvertToUcs(rect), sa, wa);
									}
								}
							}
							// 大梁主筋ｙ方向
							List<ArrayList> lstY = sec.GetCoreYSingle(false, true, bMaxBar, 0, 0);
							for (int k = 0; k < lstY.Count; k++)
							{
								ArrayList lstLine = lstY[k];
								for (int j = 0; j < lstLine.Count; j++)
								{
									LineObject line = lstLine[j] as LineObject;
									if (line != null)
									{
										line.Start = new PointF(pt.X + line.Sx, pt.Y + line.Sy);
										line.End = new PointF(pt.X + line.Ex, pt.Y + line.Ey);
										if (r != 0f) line.Rotate(pt.Point, r);
										Point sp = dp.ConvertToUcs(line.Start);
										Point ep = dp.ConvertToUcs(line.End);
										pen.Color = line.Color;
										pen.Width = dp.ConvertToUcs(line.RealWidth) + 1;
										g.DrawLine(pen, sp, ep);
									}
									else
									{
										ArcObject arc = lstLine[j] as ArcObject;
										arc.Center = new PointF(pt.X + arc.Cx, pt.Y + arc.Cy);
										if (r != 0f) arc.Rotate(pt.Point, r);
										RectangleF rect = arc.Rectangle;
										float sa = 360f - arc.EndAngle;
										if (sa == 360f) sa = 0f;
										float wa = arc.EndAngle - arc.StartAngle;
										if (wa < 0) wa += 360f;
										pen.Color = arc.Color;
										pen.Width = dp.ConvertToUcs(arc.RealWidth) + 1;
										g.DrawArc(pen, dp.ConvertToUcs(rect), sa, wa);
									}
								}
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				// Any failure is rethrown as an ApplicationException that carries only the
				// original message.
				throw new ApplicationException(e.Message);
			}
		}
		/// <summary>
		/// 梁を描画する
		/// </summary>
		/// <param name="g">Graphics</param>
		private void DrawBeamBar(Graphics g)
		{
			try
			{
				// When the beam checkbox is off, no beam bars are drawn.
				if (!this.chkBeam.Checked) return;	// 梁表示チェック
				Pen pen = new Pen(Color.Black);
				SolidBrush brush = new SolidBrush(Color.Black);
				string floor = this.cboFloor.Text;
				// 一つ上階にする
				if (this.chkUpDown.Checked) floor = GetUpperFloor();
				string layer = "Beam_" + floor;
				bool bTopBar = this.rdoTop.Checked;
				int nCnt = 1;
				// The bar count comes from the 0-based combo index plus one. Index 0 gives 1,
				// index 2 gives 3, read from cboTop or cboBottom to match the radio choice.
				if (bTopBar) nCnt = this.cboTop.SelectedIndex + 1;
				else nCnt = this.cboBottom.SelectedIndex + 1;

				for (int i = 0; i < dp.Lines.Count; i++)
				{
					if (dp.Lines[i].Layer == layer)
					{
						LineObject bn = dp.Lines[i];
						SecBeam sec = m_Rcd.GetSecBeam(bn);
						if (sec != null)
						{
							float r = 0f;
							// Horizontal beams are rotated by -90, and inclined beams by their
							// angle at Bottom minus 90. Any other beam keeps r = 0.
							if (bn.IsHorizontal) r = -90f;
							else if (bn.IsInclined) r = bn.GetAngle(bn.Bottom) - 90f;
							List<LineObject> planeBars = sec.GetPlaneBars(bn, bTopBar , nCnt);
							for (int j = 0; j < planeBars.Count; j++)
							{
								LineObject bar = planeBars[j];
								// Plane bar offsets are relative to the beam's Bottom point, which
								// is also the centre of rotation.
								PointF bp = new PointF(bn.Bottom.X + bar.Sx, bn.Bottom.Y + bar.Sy);
								PointF ep = new PointF(bn.Bottom.X + bar.Ex, bn.Bottom.Y + bar.Ey);
								bar.Start = bp;
								bar.End = ep;
								if (r != 0f) bar.Rotate(bn.Bottom, r);
								bp = (PointF)dp.ConvertToUcs(bar.Start);
								ep = (PointF)dp.ConvertToUcs(bar.End);
								pen.Color = bar.Color;
								// Unlike columns, beam, wall, slab and footing bars use the
								// converted width without adding one.
								pen.Width = dp.ConvertToUcs(bar.RealWidth);
								g.DrawLine(pen, bp, ep);
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				throw new ApplicationException(e.Message);
			}
		}
		/// <summary>
		/// 壁を描画する
		/// </summary>
		/// <param name="g">Graphics</param>
		private void DrawWallBar(Graphics g)
		{
			try
			{
				if (!this.chkWall.Checked) return;	// 壁表示チェック
				Pen pen = new Pen(Color.Black);
				SolidBrush brush = new SolidBrush(Color.Black);
				string floor = this.cboFloor.Text;
				string layer = "Wall_" + floor;
				for (int i = 0; i < dp.Lines.Count; i++)
				{
					if (dp.Lines[i].Layer == layer)
					{
						LineObject wl = dp.Lines[i];
						SecWall sec = m_Rcd.GetSecWall(wl);
						if (sec != null)
						{
							float r = 0f;
							// Walls use the same rotation rule as beams, with Bottom as both the
							// origin and the pivot.
							if (wl.IsHorizontal) r = -90f;
							else if (wl.IsInclined) r = wl.GetAngle(wl.Bottom) - 90f;
							// The base point defaults to (50,50). An Info "BasePoint" of "120,80"
							// gives (120,80). Only its X is passed on.
							PointF basePt = new PointF(50f ,50f);
							if (wl.Info.ContainsKey("BasePoint"))
							{
								string[] ss = wl.Info["BasePoint"].ToString().Split(',');
								basePt = new PointF(Convert.ToSingle(ss[0]), Convert.ToSingle(ss[1]));
							}
							// Vertical bars come back as points and are drawn as filled dots;
							// horizontal bars come back as arrays of segments.
							List<PointObject> lstVertical = sec.GetVerticalBar(wl, basePt.X, wl.LeftTopMarker);
							for (int j = 0; j < lstVertical.Count; j++)
							{
								PointObject bar = (PointObject)lstVertical[j];
								bar.Point = new PointF(wl.Bottom.X + bar.X, wl.Bottom.Y + bar.Y);
								if (r != 0f) bar.Rotate(wl.Bottom , r);
								Rectangle barRect = dp.ConvertToUcs(bar.Rectangle);
								brush.Color = bar.Color;
								g.FillEllipse(brush, barRect);
							}
							List<LineObject[]> lstHorizontal = sec.GetHorizontalBar(wl, wl.LeftTopMarker);
							for (int j = 0; j < lstHorizontal.Count; j++)
							{
								LineObject[] lines = lstHorizontal[j];
								// Every segment is moved and rotated before DrawBar, so DrawBar
								// works in absolute world coordinates.
								for (int k = 0; k < lines.Length; k++)
								{
									PointF bp = new PointF(wl.Bottom.X + lines[k].Sx, wl.Bottom.Y + lines[k].Sy);
									PointF ep = new PointF(wl.Bottom.X + lines[k].Ex, wl.Bottom.Y + lines[k].Ey);
									lines[k].Start = bp;
									lines[k].End = ep;
									if (r != 0f) lines[k].Rotate(wl.Bottom, r);
								}
								// The first segment's Width is passed as DrawBar's r, which is the
								// fillet radius used at every joint.
								float width = lines[0].Width;
								DrawBar(g, lines, width);
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				throw new ApplicationException(e.Message + "(" + this.Name + ".DrawWallBar)");
			}
		}
		/// <summary>
		/// Draws one bent bar. A single segment is drawn as a plain line; otherwise each segment is
		/// trimmed at its joints and joined by an arc of radius r. Errors are caught and ignored
		/// here, so a bar may be left partly drawn.
		/// </summary>
		private void DrawBar(Graphics g, LineObject[] lines, float r)
		{
			try
			{
				Pen pen = new Pen(Color.Black);
				if (lines.Length == 1)
				{
					LineObject line = lines[0];
					Point sp = dp.ConvertToUcs(line.Start);
					Point ep = dp.ConvertToUcs(line.End);
					pen.Color = line.Color;
					pen.Width = dp.ConvertToUcs(line.RealWidth);
					g.DrawLine(pen, sp, ep);
				}
				else
				{
					// ext carries the trim length from the previous joint, so the next segment is
					// shortened at its start by the same amount.
					float ext = 0;
					for (int i = 0; i < lines.Length - 1; i++)
					{
						LineObject bl = lines[i];
						LineObject nl = lines[i + 1];
						// The returned array is read below as arc centre X, centre Y, start angle
						// and sweep angle.
						float[] result = m_Rcd.GetArcParameter(bl, nl, r, true);
						// The clone keeps the untrimmed segment's colour and width for the pen.
						LineObject pl = bl.Clone();
						if (ext != 0)
							bl = bl.GetExtendedLine(-ext, 0, true);
						float ang = DrawingPanel.GetAngleOfLines(bl, nl);
						double rt = Math.PI * ang / 180d;
						double t = Math.Tan(rt / 2);
						// The trim length is r / tan(ang/2). At ang 90 this gives ext = r; at ang
						// 60, tan 30 ≈ 0.577, so ext ≈ 1.73r.
						ext = r / (float)t;
						// GetExtendedLine is given negative amounts, so this call trims the end
						// and the (-ext, 0) calls trim the start.
						bl = bl.GetExtendedLine(0, -ext, true);
						Point wp1 = dp.ConvertToUcs(bl.Start);
						Point wp2 = dp.ConvertToUcs(bl.End);
						pen.Color = pl.Color;
						pen.Width = dp.ConvertToUcs(pl.RealWidth);
						g.DrawLine(pen, wp1, wp2);
						PointF cp = new PointF(result[0], result[1]);
						float sa = result[2];
						float wa = result[3];
						// The arc's bounding square has side 2r around the centre, with its corner
						// at cp.X - r and cp.Y + r.
						RectangleF rect = new RectangleF(new PointF(cp.X - r, cp.Y + r), new SizeF(2 * r, 2 * r));
						g.DrawArc(pen, dp.ConvertToUcs(rect), sa, wa);
						// At the last joint the final segment is also drawn, trimmed at its start
						// so it meets the arc.
						if (i == lines.Length - 2)
						{
							nl = nl.GetExtendedLine(-ext, 0, true);
							wp1 = dp.ConvertToUcs(nl.Start);
							wp2 = dp.ConvertToUcs(nl.End);
							g.DrawLine(pen, wp1, wp2);
						}
					}
				}
			}
			catch
			{
			}
		}


		/// <summary>
		/// スラブを描画する
		/// </summary>
		/// <param name="g">Graphics</param>
		private void DrawSlabBar(Graphics g)
		{
			try
			{
				// When the slab checkbox is off, no slab bars are drawn.
				if (!this.chkSlab.Checked) return;	// スラブ表示チェック
				Pen pen = new Pen(Color.Black);
				SolidBrush brush = new SolidBrush(Color.Black);
				string floor = this.cboFloor.Text;
				// 一つ上階にする
				if (this.chkUpDown.Checked) floor = GetUpperFloor();
				string layer = "Slab_" + floor;
				bool bTopBar = this.rdoTop.Checked;
				for (int i = 0; i < dp.Polygons.Count; i++)
				{
					if (dp.Polygons[i].Layer == layer)
					{
						PolygonObject slab = dp.Polygons[i];
						SecSlab sec = m_Rcd.GetSecSlab(slab);
						if (sec != null)
						{
							// Slab bar lines are used in world coordinates as returned, with no
							// offset or rotation, and are only converted to screen points.
							List<LineObject> lstX = sec.GetHorizontalBar(m_Rcd, dp, slab, bTopBar);
							for (int j = 0; j < lstX.Count; j++)
							{
								LineObject barLine = lstX[j];
								PointF sp = (PointF)dp.ConvertToUcs(barLine.Start);
								PointF ep = (PointF)dp.ConvertToUcs(barLine.End);
								pen.Color = barLine.Color;
								pen.Width = dp.ConvertToUcs(barLine.RealWidth);
								g.DrawLine(pen, sp, ep);
							}
							List<LineObject> lstY = sec.GetVerticalBar(m_Rcd, dp, slab, bTopBar);
							for (int j = 0; j < lstY.Count; j++)
							{
								LineObject barLine = lstY[j];		// 鉄筋線
								PointF sp = (PointF)dp.ConvertToUcs(barLine.Start);
								PointF ep = (PointF)dp.ConvertToUcs(barLine.End);
								pen.Color = barLine.Color;
								pen.Width = dp.ConvertToUcs(barLine.RealWidth);
								g.DrawLine(pen, sp, ep);
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				throw new ApplicationException(e.Message + "(" + this.Name + ".DrawSlabBar)");
			}
		}
		/// <summary>
		/// 基礎を描画する
		/// </summary>
		/// <param name="g">Graphics</param>
		private void DrawFootingBar(Graphics g)
		{
			try
			{
				// When the footing checkbox is off, no footing bars are drawn.
				if (!this.chkFooting.Checked) return;	// 基礎表示チェック
				Pen pen = new Pen(Color.Black);
				SolidBrush brush = new SolidBrush(Color.Black);
				string floor = this.cboFloor.Text;
				// 基礎階以外では表示しない
				if (floor != m_Rcd.BaseFloor) return;
				string layer = "Footing";
				bool bTopBar = this.rdoTop.Checked;
				for (int i = 0; i < dp.Polygons.Count; i++)
				{
					if (dp.Polygons[i].Layer == layer)
					{
						PolygonObject fd = dp.Polygons[i];
						SecFooting sec = m_Rcd.GetSecFooting(fd);
						if (sec != null)
						{
							List<LineObject> lst = sec.GetGetPlaneBars(fd, bTopBar);
							for (int j = 0; j < lst.Count; j++)
							{
								LineObject barLine = lst[j];
								float cx = fd.Cx;
								float cy = fd.Cy;
								// When the section's Shape contains the triangle text, bars are
								// placed from Gx/Gy instead of Cx/Cy.
								if (sec.Shape.IndexOf("三角形") != -1)
								{
									cx = fd.Gx;
									cy = fd.Gy;
								}

								PointF sp = new PointF(cx + barLine.Sx, cy + barLine.Sy);
								PointF ep = new PointF(cx + barLine.Ex, cy + barLine.Ey);
								sp = (PointF)dp.ConvertToUcs(sp);
								ep = (PointF)dp.ConvertToUcs(ep);
								pen.Color = barLine.Color;
								pen.Width = dp.ConvertToUcs(barLine.RealWidth);
								g.DrawLine(pen, sp, ep);
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				throw new ApplicationException(e.Message + "(" + this.Name + ".DrawFootingBar)");
			}
		}
		#endregion
		#region プログラム符号
		/// <summary>
		/// 部材符号を表示する
		/// 引数はnullの時は符号編集対象の全符号、要素がある時はその符号のみ
		/// </summary>
		/// <param name="lst">符号リスト</param>
		private void DrawCode(List<string> lst = null)
		{
			try
			{
				// The five label methods run in a fixed order and share one filter list. A failure
				// in any of them is shown in a message box rather than thrown, and the remaining
				// methods are skipped.
				DrawColumnCode(lst);
				DrawBeamCode(lst);
				DrawWallCode(lst);
				DrawSlabCode(lst);
				DrawFootingCode(lst);
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
		/// <summary>
		/// 柱部材の符号を表示する
		/// </summary>
		/// <param name="lstCode">符号リスト</param>
		private void DrawColumnCode(List<string> lstCode = null)
		{
			try
			{
				string floor = this.cboFloor.Text;
				string layer = "Column_" + floor;
				Font font = new Font("ＭＳ ゴシック", 9f);
				for (int i = 0; i < dp.Points.Count; i++)
				{
					// SubLayer is a comma-separated list, so a point matches if its main layer or
					// any of its sublayers equals the column layer.
					string[] sl = dp.Points[i].SubLayer.Split(',');
					if (dp.Points[i].Layer == layer || sl.Contains(layer))
					{
						PointObject pt = dp.Points[i];
						if (pt.Info.ContainsKey("Code"))
						{
							string code = pt.Info["Code"].ToString();
							// The filter accepts either the bare code or the floor plus the code;
							// floor "2F" with code "C1" also matches "2FC1".
							string check = floor + code;
							// With no filter list every code is labelled in black; with a list,
							// only matching codes are labelled, in red.
							if (lstCode == null)
							{
								// The label anchor is shifted by half the point's size, +X and -Y
								// from the column point.
								PointF p = new PointF(pt.X + pt.Size.Width / 2, pt.Y - pt.Size.Height / 2);
								StringObject dpsTag = new StringObject(code, p, 0,  font, Color.Black,layer);
								dp.Strings.Add(dpsTag);
							}
							else
							{
								if (lstCode.Contains(code) || lstCode.Contains(check))
								{
									PointF p = new PointF(pt.X + pt.Size.Width / 2, pt.Y - pt.Size.Height / 2);
									StringObject dpsTag = new StringObject(code, p, 0, font, Color.Red, layer);
									dp.Strings.Add(dpsTag);
								}
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				throw new ApplicationException(e.Message);
			}
		}
		/// <summary>
		/// 梁部材の符号を表示する
		/// </summary>
		/// <param name="lstCode">符号リスト</param>
		private void DrawBeamCode(List<string> lstCode = null)
		{
			// This Graphics is used only to measure label text and is disposed in the finally
			// block.
			Graphics g = this.dp.CreateGraphics();
			try
			{
				string floor = this.cboFloor.Text;
				if (this.chkUpDown.Checked) floor = GetUpperFloor();
				string layer = "Beam_" + floor;
				Font font = new Font("ＭＳ ゴシック", 9f);
				for (int i = 0; i < dp.Lines.Count; i++)
				{
					if (dp.Lines[i].Layer == layer)
					{
						LineObject bn = dp.Lines[i];
						// 符号
						if (bn.Info.ContainsKey("Code"))
						{
							string code = bn.Info["Code"].ToString();
							string check = floor + code;
							// The text size is measured in pixels and converted back to world
							// units, so the label can be centred in drawing coordinates.
							SizeF mz = g.MeasureString(code, font);
							Size sz = new Size((int)mz.Width, (int)mz.Height);
							mz = dp.ConvertToWcs(sz);
							float wl = bn.GetLength();
							// The label is laid out on an unrotated copy of the beam running +X
							// from Left with the same length. The anchor is then rotated about
							// Left by the beam angle. Length 6000 with text width 400 puts the
							// anchor at Left.X + 2800 before rotation.
							PointF p = bn.Left;
							PointF p2 = new PointF(p.X + wl, p.Y);
							LineObject ln = new LineObject(p, p2);
							PointF ap = new PointF(ln.MidPoint.X - mz.Width / 2, ln.MidPoint.Y - bn.Thickness / 2);
							float r = bn.GetAngle(p);
							if (r != 0f) ap = DrawingPanel.GetRotatedPoint(ap, p, r);
							if (lstCode == null)
							{
								// The text angle is -r, the opposite sign of the anchor rotation.
								StringObject dpsTag = new StringObject(code, ap, -r, font, Color.Black, layer);
								dp.Strings.Add(dpsTag);
							}
							else
							{
								if (lstCode.Contains(code) || lstCode.Contains(check))
								{
									StringObject dpsTag = new StringObject(code, ap, -r, font, Color.Red, layer);
									dp.Strings.Add(dpsTag);
								}
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				throw new ApplicationException(e.Message);
			}
			finally
			{
				if (g != null) g.Dispose();
			}
		}
		/// <summary>
		/// 壁部材の符号を表示する
		/// </summary>
		/// <param name="lstCode">符号リスト</param>
		private void DrawWallCode(List<string> lstCode = null)
		{
			Graphics g = this.dp.CreateGraphics();
			try
			{
				string floor = this.cboFloor.Text;
				string layer = "Wall_" + floor;
				Font font = new Font("ＭＳ ゴシック", 9f);
				for (int i = 0; i < dp.Lines.Count; i++)
				{
					string[] sl = dp.Lines[i].SubLayer.Split(',');
					// Walls also match through SubLayer, as columns do, but the wall layer ignores
					// the up/down box.
					if (dp.Lines[i].Layer == layer || sl.Contains(layer))
					{
						LineObject wl = dp.Lines[i];
						// 符号
						if (wl.Info.ContainsKey("Code"))
						{
							string code = wl.Info["Code"].ToString();
							SizeF mz = g.MeasureString(code, font);
							Size sz = new Size((int)mz.Width, (int)mz.Height);
							mz = dp.ConvertToWcs(sz);
							float wl2 = wl.GetLength();
							PointF p = wl.Left;
							PointF p2 = new PointF(p.X + wl2, p.Y);
							LineObject ln = new LineObject(p, p2);
							// The wall label sits half the thickness plus one text height from the
							// centreline, opposite in sign to the beam label's offset.
							PointF ap = new PointF(ln.MidPoint.X - mz.Width / 2, ln.MidPoint.Y + wl.Thickness / 2 + mz.Height);
							float r = wl.GetAngle(p);
							if (r != 0f) ap = DrawingPanel.GetRotatedPoint(ap, p, r);
							if (lstCode == null)
							{
								StringObject dpsTag = new StringObject(code, ap, -r, font, Color.Black, layer);
								dp.Strings.Add(dpsTag);
							}
							else
							{
								// Walls are filtered by the bare code only; the floor-prefixed
								// form is not checked.
								if (lstCode.Contains(code))
								{
									StringObject dpsTag = new StringObject(code, ap, -r, font, Color.Red, layer);
									dp.Strings.Add(dpsTag);
								}
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				throw new ApplicationException(e.Message);
			}
			finally
			{
				if (g != null) g.Dispose();
			}
		}
		/// <summary>
		/// スラブ部材の符号を表示する
		/// </summary>
		/// <param name="lstCode">符号リスト</param>
		private void DrawSlabCode(List<string> lstCode = null)
		{
			Graphics g = this.dp.CreateGraphics();
			try
			{
				string floor = this.cboFloor.Text;
				// 一つ上階にする
				if (this.chkUpDown.Checked) floor = GetUpperFloor();
				string layer = "Slab_" + floor;
				Font font = new Font("ＭＳ ゴシック", 9f);
				for (int i = 0; i < dp.Polygons.Count; i++)
				{
					if (dp.Polygons[i].Layer == layer)
					{
						PolygonObject sb = dp.Polygons[i];
						// 符号
						if (sb.Info.ContainsKey("Code"))
						{
							string code = sb.Info["Code"].ToString();
							float level = 0.0f;
							if (sb.Info.ContainsKey("LevelString") == true)
							{
								// "LevelString" is stored as two parts split by '|'. Only the second
								// part is used, and any other shape leaves the level at 0.
								string[] ss = sb.Info["LevelString"].ToString().Split('|');
								if (ss.Length == 2) level = Convert.ToSingle(ss[1]);
							}
							// The level is appended in brackets: 0.5 gives "[+0.5]", 0 gives
							// "[0]", -0.3 gives "[-0.3]". The filter then compares against this
							// suffixed text.
							if (level > 0) code += "[+" + level.ToString() + "]";
							else code += "[" + level.ToString() + "]";
							SizeF mz = g.MeasureString(code, font);
							Size sz = new Size((int)mz.Width, (int)mz.Height);
							mz = dp.ConvertToWcs(sz);
							// Slab and footing labels are centred horizontally on the polygon's Gx
							// and start at Gy.
							PointF ap = new PointF(sb.Gx - mz.Width / 2, sb.Gy);
							if (lstCode == null)
							{
								StringObject dpsTag = new StringObject(code, ap, 0, font, Color.Black, layer);
								dp.Strings.Add(dpsTag);
							}
							else
							{
								if (lstCode.Contains(code))
								{
									StringObject dpsTag = new StringObject(code, ap, 0, font, Color.Red, layer);
									dp.Strings.Add(dpsTag);
								}
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				throw new ApplicationException(e.Message);
			}
			finally
			{
				if (g != null) g.Dispose();
			}
		}
		/// <summary>
		/// 基礎部材の符号を表示する
		/// </summary>
		/// <param name="lstCode">符号リスト</param>
		private void DrawFootingCode(List<string> lstCode = null)
		{
			Graphics g = this.dp.CreateGraphics();
			try
			{
				// Footing labels use the fixed "Footing" layer and are added on every floor,
				// unlike DrawFootingBar.
				string layer = "Footing";
				Font font = new Font("ＭＳ ゴシック", 9f);
				for (int i = 0; i < dp.Polygons.Count; i++)
				{
					if (dp.Polygons[i].Layer == layer)
					{
						PolygonObject fd = dp.Polygons[i];
						// 符号
						if (fd.Info.ContainsKey("Code"))
						{
							string code = fd.Info["Code"].ToString();
							SizeF mz = g.MeasureString(code, font);
							Size sz = new Size((int)mz.Width, (int)mz.Height);
							mz = dp.ConvertToWcs(sz);
							PointF ap = new PointF(fd.Gx - mz.Width / 2, fd.Gy);
							if (lstCode == null)
							{
								StringObject dpsTag = new StringObject(code, ap, 0, font, Color.Black, layer);
								dp.Strings.Add(dpsTag);
							}
							else
							{
								if (lstCode.Contains(code))
								{
									StringObject dpsTag = new StringObject(code, ap, 0, font, Color.Red, layer);
									dp.Strings.Add(dpsTag);
								}
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				throw new ApplicationException(e.Message);
			}
			finally
			{
				if (g != null) g.Dispose();
			}
		}
		/// <summary>
		/// 個々の部材の符号を消去する
		/// </summary>
		private void EraseCode()
		{
			try
			{
				List<StringObject> lstStr = new List<StringObject>();
				string[] src = new string[] { "Column_", "Beam_", "Wall_", "Slab_", "Footing" };
				// Strings are scanned from the end. Any whose layer contains one of the prefixes
				// is collected, with a substring match, so labels of every floor are collected
				// together.
				for (int i = dp.Strings.Count - 1; i >= 0; i--)
				{
					for (int j = 0; j < src.Length; j++)
					{
						if (dp.Strings[i].Layer.IndexOf(src[j]) != -1)
						{
							lstStr.Add(dp.Strings[i]);
							break;
						}
					}
				}
				// All collected labels are removed in one call after the scan, so dp.Strings is
				// not changed while it is being walked.
				dp.Strings.RemoveRange(lstStr);
			}
			catch (Exception e)
			{
				// As elsewhere, a failure is rethrown with only the original message.
				throw new ApplicationException(e.Message);
			}
		}
		#endregion
	}
}
