/*
 * Rebuilds the 3D rebar geometry of every column point in the drawing and stores it in m_BarColumn
 * as OpenGL vertex buffers. For each qualifying point it reads the column's end coordinates and
 * looks up its section. It then builds main bars, hoops, X and Y core ties, and X and Y spacing
 * bars. Each bar group's vertex floats are gathered into lists, uploaded once with GenBuffer,
 * BindBuffer and BufferData, and wrapped in a BufferGLX tagged with the point Id and "ColumnBar".
 * Body geometry goes into Quads buffers and end caps into separate Triangles buffers, all sharing
 * the column midpoint as DistPoint. Because it calls GL directly, it needs a current OpenGL
 * context.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SYRALIO;
using OpenTK.Graphics.OpenGL;
using OpenTK.Mathematics;

namespace RcDesigner
{
	/// <summary>
	/// Frm3D 的摘要描述。
	/// </summary>
	public partial class frm3D : System.Windows.Forms.Form
	{
		#region 立體構件
		///<summary>繪製所有柱體構件鋼筋</summary>
		private void SetColumnBar()
		{
			try
			{
				SYRALIO.PointObject po = null;
				float sx = 0, sy = 0, sz = 0, ex = 0, ey = 0, ez = 0;
				// Clearing first means each call rebuilds the list from scratch instead of
				// appending to the previous result.
				m_BarColumn.Clear();
				for (int i = 0; i < m_Dp.Points.Count; i++)
				{
					// This is a substring match, not a prefix test, so any layer name containing
					// "Column_" anywhere qualifies.
					if (m_Dp.Points[i].Layer.IndexOf("Column_") != -1)
					{
						po = m_Dp.Points[i];
						sx = po.X; sy = po.Y; sz = 0;    //預設起點中點是上視情況
						ex = po.X; ey = po.Y; ez = 0;    //預設起點中點是上視情況
						// Only SX is tested, and the other five keys are then read
						// unconditionally. Without this info both ends sit at the plan point at z
						// 0, so topH is clamped to 0 and, with the default barStart of 50, no hoop
						// or tie level is generated.
						if (po.Info.ContainsKey("SX"))
						{
							sx = Convert.ToSingle(po.Info["SX"]);
							sy = Convert.ToSingle(po.Info["SY"]);
							sz = Convert.ToSingle(po.Info["SZ"]);
							ex = Convert.ToSingle(po.Info["EX"]);
							ey = Convert.ToSingle(po.Info["EY"]);
							ez = Convert.ToSingle(po.Info["EZ"]);
						}
						Point3D sp = new Point3D(sx, sy, sz);
						Point3D ep = new Point3D(ex, ey, ez);
						// This midpoint becomes the DistPoint of every buffer this column
						// produces.
						Point3D midPoint = Point3D.GetMidPoint(sp, ep);

						string n = po.Layer.Replace("Column_", "");
						string pinfo = Rcd.GetPointInfo(m_Dp, po, false);
						SecColumn sc1 = m_Rcd.GetSecColumn(po);
						// A point with no section gets no buffers at all.
						if (sc1 != null)
						{
							#region 主筋
							// Each Line3D[] is one main bar. Its first element supplies the base
							// point, colour and rotation angle used for the whole bar.
							List<Line3D[]> lines = sc1.GetLinearBar3D(po);
							for (int i1 = 0; i1 < lines.Count; i1++)
							{
								PointF xyBP = lines[i1][0].Point;
								Color c1 = lines[i1][0].Color;
								float barA = lines[i1][0].Angle;
								// The returned objects are expected to be either PipeGLX straight
								// runs or TaurusGLX bends. Anything that is not a pipe goes to the
								// torus branch.
								List<object> objs = m_Rcd.GetBar3D(lines[i1]);

								List<float> barDataC = new();
								List<float> barDataE = new();
								for (int i2 = 0; i2 < objs.Count; i2++)
								{
									PipeGLX tube1 = objs[i2] as PipeGLX;
									TaurusGLX tori1 = objs[i2] as TaurusGLX;
									if (tube1 != null)
									{
										PointF s = new PointF(tube1.Sx, tube1.Sy);
										PointF e = new PointF(tube1.Ex, tube1.Ey);
										// The rotation is done about xyBP in section-local
										// coordinates, before the shift to the column centre.
										// Rotating after the shift would pivot the bar about the
										// wrong point.
										if (barA != 0.0f)    //偏轉
										{
											s = ThreeD.Rotate2D(s, xyBP, barA);
											e = ThreeD.Rotate2D(e, xyBP, barA);
										}
										// For example, a local end at (100, 0) in a column at
										// (5000, 3000) ends up at (5100, 3000).
										s = new PointF(s.X + po.X, s.Y + po.Y);    //置於柱中心
										e = new PointF(e.X + po.X, e.Y + po.Y);

										// The pipe's z values are offsets from the column base sz,
										// so bars follow the column's actual start level.
										tube1.Start = new Point3D(s.X, s.Y, sz + tube1.Sz);
										tube1.End = new Point3D(e.X, e.Y, sz + tube1.Ez);

										barDataC.AddRange(tube1.GetVbo());
										// End-cap vertices are gathered only for pipes with a
										// closed end. They go to the separate Triangles list.
										if (tube1.CloseStart || tube1.CloseEnd)
											barDataE.AddRange(tube1.GetEndVbo());
									}
									else
									{
										PointF s = new PointF(tori1.Cx, tori1.Cy);
										float rotatez = 0;
										if (barA != 0.0f)    //偏轉
										{
											s = ThreeD.Rotate2D(s, xyBP, barA);
											// Besides moving the bend centre, the bar angle is
											// added to the torus's own RotateZ so the bend turns
											// with the bar. Using += keeps whatever rotation the
											// torus already had.
											rotatez = barA;
										}
										s = new PointF(s.X + po.X, s.Y + po.Y);    //置於柱中心

										tori1.Center = new Point3D(s.X, s.Y, sz + tori1.Cz);
										tori1.RotateZ += rotatez;

										barDataC.AddRange(tori1.GetVbo());
									}
								}

								// A Quads buffer is made for every main bar. The Triangles buffer
								// below is made only when some end-cap data was collected.
								int vbob = GL.GenBuffer();
								float[] vdataC = barDataC.ToArray();
								GL.BindBuffer(BufferTarget.ArrayBuffer, vbob);
								GL.BufferData(BufferTarget.ArrayBuffer, vdataC.Length * sizeof(float), vdataC, BufferUsageHint.StaticDraw);
								GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
								BufferGLX buffer = new(po.Id, "ColumnBar", vbob, PrimitiveType.Quads,
														vdataC, c1, 0xFF, 0);
								buffer.DistPoint = midPoint;
								m_BarColumn.Add(buffer);

								if (barDataE.Count > 0)
								{
									int vboe = GL.GenBuffer();
									float[] vdataE = barDataE.ToArray();
									GL.BindBuffer(BufferTarget.ArrayBuffer, vboe);
									GL.BufferData(BufferTarget.ArrayBuffer, vdataE.Length * sizeof(float), vdataE, BufferUsageHint.StaticDraw);
									GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
									BufferGLX bufferE = new(po.Id, "ColumnBar", vboe, PrimitiveType.Triangles,
															vdataE, c1, 0xFF, 0);
									bufferE.DistPoint = midPoint;
									m_BarColumn.Add(bufferE);
								}
							}
							#endregion

							#region 箍筋
							List<float> barData = new();
							List<float> barEData = new();
							// Hoops use a single bar size, strength, pitch and colour taken from
							// the section's band data.
							Rebar rb = sc1.GetBandBar(true);
							string d = rb.Bar;
							string t = rb.Strength;
							float barR = Rcd.GetBarDiameter(d, true);
							float barBR = Rcd.GetBarBendR(d, t);
							float bandP = sc1.GetBandPitch(true);
							bool isH = Rcd.IsHighStrengthBar(t);
							Color c = Rcd.GetBarColor(d, isH);
							// This is the default height of the first hoop above the column base.
							// A point's BandStart entry overrides it.
							float barStart = 50;     //與第一根箍筋起始點
							if (po.Info.ContainsKey("BandStart"))
								barStart = Convert.ToSingle(po.Info["BandStart"]);
							// topH is capped at the column end ez so hoops never run past the top.
							// For example, with sz 0, a bar top level of 3200 and ez 3000, topH
							// becomes 3000.
							float topH = sz + sc1.GetBarTopLevel(po);      //柱頭複筋結束高度
							if (topH > ez)
								topH = ez;
							int c1nums = 0;
							// Example: sz 0, barStart 50, pitch 100 and topH 3000 give hoops at
							// 50, 150, ... 2950, which is 30 levels.
							float currZ = sz + barStart;

							if (po.Shape == PointShapeEnum.Rectangle)
							{
								PointF[] p1 = sc1.GetBandBarPoints(true);
								Point3D[] ps = new Point3D[p1.Length];

								while (currZ < topH)
								{
									// A zero pitch would never advance currZ, so the loop exits
									// instead.
									if (bandP == 0)
									{
										break;
									}
									for (int i2 = 0; i2 < ps.Length; i2++)
									{
										// The section-local hoop corners are shifted to the column
										// centre at the current height.
										ps[i2] = new Point3D(po.X + p1[i2].X, po.Y + p1[i2].Y, currZ);
									}
									HoopGLX band1 = new HoopGLX(ps, barR, barBR, c, 6f, "O型", "右上");    //一組
									barData.AddRange(band1.GetVbo());
									barEData.AddRange(band1.GetEndVbo());

									c1nums++;
									currZ += bandP;
								}
							}
							else
							{
								// Non-rectangular columns are built as single circular hoops with
								// radius half the band width. If no hook angles are returned, no
								// hoop is generated, but the hoop Quads buffer below is still
								// created.
								float m1 = sc1.GetBandSize(true).Width / 2;
								float[] m2 = sc1.GetHookAngle(true);
								if (m2 != null)
								{
									#region 圓柱單圈

									while (currZ < topH)
									{
										if (bandP == 0)
										{
											break;
										}
										// The circle centre uses sx and sy rather than po.X and
										// po.Y. These coincide only when the point has no SX info
										// or its start lies at the plan point.
										Point3D p1 = new Point3D(sx, sy, currZ);
										// Circular hoops add nothing to barEData, so for them no
										// hoop Triangles buffer is made.
										HoopGLX band1 = new HoopGLX(p1, m1, barR, barBR, c, m2[0], 6f, "O型");    //一組
										barData.AddRange(band1.GetVbo());

										c1nums++;
										currZ += bandP;
									}
									#endregion
								}
							}

							// The hoop Quads buffer is created for every column with a section,
							// even when no hoop level was produced.
							int vbo1 = GL.GenBuffer();
							float[] vdata = barData.ToArray();
							GL.BindBuffer(BufferTarget.ArrayBuffer, vbo1);
							GL.BufferData(BufferTarget.ArrayBuffer, vdata.Length * sizeof(float), vdata, BufferUsageHint.StaticDraw);
							GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
							BufferGLX buffer1 = new(po.Id, "ColumnBar", vbo1, PrimitiveType.Quads,
													vdata, c, 0xFF, 0);
							buffer1.DistPoint = midPoint;
							m_BarColumn.Add(buffer1);

							if (barEData.Count > 0)
							{
								int vbo1e = GL.GenBuffer();
								float[] vdatae = barEData.ToArray();
								GL.BindBuffer(BufferTarget.ArrayBuffer, vbo1e);
								GL.BufferData(BufferTarget.ArrayBuffer, vdatae.Length * sizeof(float), vdatae, BufferUsageHint.StaticDraw);
								GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
								BufferGLX buffer1e = new(po.Id, "ColumnBar", vbo1e, PrimitiveType.Triangles,
														vdatae, c, 0xFF, 0);
								buffer1e.DistPoint = midPoint;
								m_BarColumn.Add(buffer1e);
							}
							#endregion

							List<PointF[]> pts;
							#region 核心X向副筋
							string idenCore = sc1.GetCoreShape(true);
							// Element 0 holds the X-direction tie count and element 1 the
							// Y-direction count. Each direction is built only when its count is
							// positive.
							int[] trwN = sc1.GetNofCoreBar(true);
							if (trwN[0] > 0)
							{
								List<float> m1 = new();
								List<float> m2 = new();
								int c2nums = 0;
								// X ties start one barR above the first hoop, while Y ties start
								// one barR below it, so the two directions sit on separate layers.
								// For example, barStart 50 and barR 13 give 63 and 37.
								currZ = sz + barStart + barR;
								while (currZ < topH)
								{
									if (bandP == 0)
									{
										break;
									}
									// The tie end pairs are section-local and are shifted to the
									// column centre below. The ties reuse the hoop pitch bandP.
									pts = sc1.GetCoreXPoints(false, true);
									for (int i2 = 0; i2 < pts.Count; i2++)
									{
										PointF s = pts[i2][0];
										PointF e = pts[i2][1];
										Point3D[] p1 = new Point3D[2];
										p1[0] = new Point3D(po.X + s.X, po.Y + s.Y, currZ);
										p1[1] = new Point3D(po.X + e.X, po.Y + e.Y, currZ);

										ColumnInnerBarGLX band1 = new ColumnInnerBarGLX(
											idenCore, d, p1, barBR, 0f, 0f);    //鋼筋位置
										// m2 is passed in to collect end-cap vertices while the
										// returned floats form the body. m2's count later decides
										// whether a Triangles buffer is made.
										m1.AddRange(band1.GetVertices(m2, true));
									}
									c2nums++;
									currZ += bandP;
								}
								int vbo2 = GL.GenBuffer();
								float[] vdata2 = m1.ToArray();
								GL.BindBuffer(BufferTarget.ArrayBuffer, vbo2);
								GL.BufferData(BufferTarget.ArrayBuffer, vdata2.Length * sizeof(float), vdata2, BufferUsageHint.StaticDraw);
								GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
								BufferGLX buffer2 = new(po.Id, "ColumnBar", vbo2, PrimitiveType.Quads,
														vdata2, c, 0xFF, 0);
								buffer2.DistPoint = midPoint;
								m_BarColumn.Add(buffer2);

								if (m2.Count > 0)
								{
									int vbo2e = GL.GenBuffer();
									float[] vdata2e = m2.ToArray();
									GL.BindBuffer(BufferTarget.ArrayBuffer, vbo2e);
									GL.BufferData(BufferTarget.ArrayBuffer, vdata2e.Length * sizeof(float), vdata2e, BufferUsageHint.StaticDraw);
									GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
									BufferGLX buffer2e = new(po.Id, "ColumnBar", vbo2e, PrimitiveType.Triangles,
															vdata2e, c, 0xFF, 0);
									buffer2e.DistPoint = midPoint;
									m_BarColumn.Add(buffer2e);
								}
							}
							#endregion
							#region 核心Y向副筋
							if (trwN[1] > 0)
							{
								List<float> m1 = new();
								List<float> m2 = new();
								int c2nums = 0;
								// Y ties start one barR below the first hoop, mirroring the X
								// ties' upward offset.
								currZ = sz + barStart - barR;
								while (currZ < topH)
								{
									if (bandP == 0)
									{
										break;
									}
									pts = sc1.GetCoreYPoints(false, true);
									for (int i2 = 0; i2 < pts.Count; i2++)
									{
										PointF s = pts[i2][0];
										PointF e = pts[i2][1];
										Point3D[] p1 = new Point3D[2];
										// The Y ties pass the end point before the start point,
										// reversing their direction relative to the X ties.
										p1[0] = new Point3D(po.X + e.X, po.Y + e.Y, currZ);
										p1[1] = new Point3D(po.X + s.X, po.Y + s.Y, currZ);

										ColumnInnerBarGLX band1 = new ColumnInnerBarGLX(
											idenCore, d, p1, barBR, 0f, 0f);    //鋼筋位置
										m1.AddRange(band1.GetVertices(m2, true));
									}
									c2nums++;
									currZ += bandP;
								}
								int vbo2 = GL.GenBuffer();
								float[] vdata2 = m1.ToArray();
								GL.BindBuffer(BufferTarget.ArrayBuffer, vbo2);
								GL.BufferData(BufferTarget.ArrayBuffer, vdata2.Length * sizeof(float), vdata2, BufferUsageHint.StaticDraw);
								GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
								BufferGLX buffer2 = new(po.Id, "ColumnBar", vbo2, PrimitiveType.Quads,
														vdata2, c, 0xFF, 0);
								buffer2.DistPoint = midPoint;
								m_BarColumn.Add(buffer2);

								if (m2.Count > 0)
								{
									int vbo2e = GL.GenBuffer();
									float[] vdata2e = m2.ToArray();
									GL.BindBuffer(BufferTarget.ArrayBuffer, vbo2e);
									GL.BufferData(BufferTarget.ArrayBuffer, vdata2e.Length * sizeof(float), vdata2e, BufferUsageHint.StaticDraw);
									GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
									BufferGLX buffer2e = new(po.Id, "ColumnBar", vbo2e, PrimitiveType.Triangles,
															vdata2e, c, 0xFF, 0);
									buffer2e.DistPoint = midPoint;
									m_BarColumn.Add(buffer2e);
								}
							}
							#endregion
							#region 核心X向間隔筋
							// Spacing bars have their own bar size, strength, bend radius, pitch
							// and colour, separate from the hoop values. The colour is always
							// looked up as non high strength.
							int[] nsN = sc1.GetNofSpacingBar(true);
							if (nsN[0] > 0)
							{
								List<float> m1 = new();
								List<float> m2 = new();
								string shape = sc1.GetSpacingShape(true);
								Rebar rbc = sc1.GetSpacingBar(true);
								string dc = rbc.Bar;
								string tc = rbc.Strength;
								float barRc = Rcd.GetBarDiameter(dc, true);
								float barBRc = Rcd.GetBarBendR(dc, tc);
								float pc = sc1.GetSpacingPitch(true);
								Color cc = Rcd.GetBarColor(dc, false);

								int c3nums = 0;
								// Spacing bars start at the same offset heights as the core ties
								// but advance by their own pitch pc.
								currZ = sz + barStart + barR;
								while (currZ < topH)
								{
									// A zero spacing pitch ends the loop, since currZ could not
									// advance.
									if (pc == 0)
									{
										break;
									}
									// The same core point query as the X ties is used, with its
									// first argument set to true here.
									pts = sc1.GetCoreXPoints(true, true);
									for (int i2 = 0; i2 < pts.Count; i2++)
									{
										PointF s = pts[i2][0];
										PointF e = pts[i2][1];
										Point3D[] p1 = new Point3D[2];
										p1[0] = new Point3D(po.X + s.X, po.Y + s.Y, currZ);
										p1[1] = new Point3D(po.X + e.X, po.Y + e.Y, currZ);

										ColumnInnerBarGLX band1 = new ColumnInnerBarGLX(
											shape, dc, p1, barBRc, 0f, 0f);    //鋼筋位置
										m1.AddRange(band1.GetVertices(m2, true));
									}
									c3nums++;
									currZ += pc;
								}
								int vbo2 = GL.GenBuffer();
								float[] vdata2 = m1.ToArray();
								GL.BindBuffer(BufferTarget.ArrayBuffer, vbo2);
								GL.BufferData(BufferTarget.ArrayBuffer, vdata2.Length * sizeof(float), vdata2, BufferUsageHint.StaticDraw);
								GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
								BufferGLX buffer2 = new(po.Id, "ColumnBar", vbo2, PrimitiveType.Quads,
														vdata2, cc, 0xFF, 0);
								buffer2.DistPoint = midPoint;
								m_BarColumn.Add(buffer2);

								if (m2.Count > 0)
								{
									int vbo2e = GL.GenBuffer();
									float[] vdata2e = m2.ToArray();
									GL.BindBuffer(BufferTarget.ArrayBuffer, vbo2e);
									GL.BufferData(BufferTarget.ArrayBuffer, vdata2e.Length * sizeof(float), vdata2e, BufferUsageHint.StaticDraw);
									GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
									BufferGLX buffer2e = new(po.Id, "ColumnBar", vbo2e, PrimitiveType.Triangles,
															vdata2e, cc, 0xFF, 0);
									buffer2e.DistPoint = midPoint;
									m_BarColumn.Add(buffer2e);
								}
							}
							#endregion
							#region 核心Y向間隔筋
							if (nsN[1] > 0)
							{
								List<float> m1 = new();
								List<float> m2 = new();
								string shape = sc1.GetSpacingShape(true);
								Rebar rbc = sc1.GetSpacingBar(true);
								string dc = rbc.Bar;
								string tc = rbc.Strength;
								float barRc = Rcd.GetBarDiameter(dc, true); ;
								float barBRc = Rcd.GetBarBendR(dc, tc);
								float pc = sc1.GetSpacingPitch(true);
								Color cc = Rcd.GetBarColor(dc, false);

								int c3nums = 0;
								// As with the Y core ties, the Y spacing bars start one barR below
								// the first hoop.
								currZ = sz + barStart - barR;
								while (currZ < topH)
								{
									if (pc == 0)
									{
										break;
									}
									pts = sc1.GetCoreYPoints(true, true);
									for (int i2 = 0; i2 < pts.Count; i2++)
									{
										PointF s = pts[i2][0];
										PointF e = pts[i2][1];
										Point3D[] p1 = new Point3D[2];
										// The start and end are reversed here just as for the Y
										// core ties.
										p1[0] = new Point3D(po.X + e.X, po.Y + e.Y, currZ);
										p1[1] = new Point3D(po.X + s.X, po.Y + s.Y, currZ);

										ColumnInnerBarGLX band1 = new ColumnInnerBarGLX(
											shape, dc, p1, barBRc, 0f, 0f);    //鋼筋位置
										m1.AddRange(band1.GetVertices(m2, true));
									}
									c3nums++;
									currZ += pc;
								}
								int vbo2 = GL.GenBuffer();
								float[] vdata2 = m1.ToArray();
								GL.BindBuffer(BufferTarget.ArrayBuffer, vbo2);
								GL.BufferData(BufferTarget.ArrayBuffer, vdata2.Length * sizeof(float), vdata2, BufferUsageHint.StaticDraw);
								GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
								BufferGLX buffer2 = new(po.Id, "ColumnBar", vbo2, PrimitiveType.Quads,
														vdata2, cc, 0xFF, 0);
								buffer2.DistPoint = midPoint;
								m_BarColumn.Add(buffer2);

								if (m2.Count > 0)
								{
									int vbo2e = GL.GenBuffer();
									float[] vdata2e = m2.ToArray();
									GL.BindBuffer(BufferTarget.ArrayBuffer, vbo2e);
									GL.BufferData(BufferTarget.ArrayBuffer, vdata2e.Length * sizeof(float), vdata2e, BufferUsageHint.StaticDraw);
									GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
									BufferGLX buffer2e = new(po.Id, "ColumnBar", vbo2e, PrimitiveType.Triangles,
															vdata2e, cc, 0xFF, 0);
									buffer2e.DistPoint = midPoint;
									m_BarColumn.Add(buffer2e);
								}
							}
							#endregion
						}
					}
				}
			}
			catch (Exception e)
			{
				// Only the message is carried over, with the form name and method appended. The
				// original exception is not attached as an inner exception.
				throw new ApplicationException(e.Message + "(" + this.Name + ".SetColumnBar)");
			}
		}
		#endregion
	}
}
