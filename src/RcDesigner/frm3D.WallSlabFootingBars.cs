/*
 * Turns the reinforcement of walls, slabs and footings in m_Dp into OpenGL vertex buffers, and
 * keeps the spherical orbit camera and the perspective projection up to date. Each builder first
 * clears its list, filters drawing objects by a layer substring, asks m_Rcd for the section that
 * belongs to each object, and passes each bar group through m_Rcd.GetBar3D to get pipe and torus
 * primitives. The vertices of each group go into one Quads buffer, plus a Triangles buffer for
 * pipe caps, and each buffer is tagged with the object's Id and a distance point. Wall bars come
 * in wall-local coordinates, so they are rotated and offset here. Slab and footing bars are
 * uploaded as they are returned.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Windows.Forms;

using OpenTK;
using OpenTK.GLControl;
using OpenTK.Graphics.OpenGL;
using OpenTK.Mathematics;
using OpenTK.Windowing.Common;

using SYRALIO;

namespace RcDesigner
{
	#region ○ frm3D 형식을 정의합니다. ---------------------------------------------------------------

	public partial class frm3D : System.Windows.Forms.Form
	{
		#region ◇ SetWallBar : Wall Bar를 설정합니다.
		/// <summary>
		/// Rebuilds m_BarWall from every line whose layer contains "Wall_". Each bar group gives
		/// one Quads buffer for the bar bodies and, if any pipe is capped, a second Triangles
		/// buffer for the caps. All GL calls need the GL context of glc to be current.
		/// </summary>
		private void SetWallBar()
		{
			// Any failure is thrown again as an ApplicationException whose message has the form
			// and method name appended, so the source of an error shows in the text.
			try
			{
				// The list is rebuilt from scratch on every call. Each call adds buffers for every
				// wall again rather than patching the existing ones.
				m_BarWall.Clear();

				for (int i = 0; i < m_Dp.Lines.Count; i++)
				{
					// This is a substring test, not a prefix test: a layer such as "Wall_3F"
					// matches, and so does any layer with "Wall_" anywhere in its name.
					if (m_Dp.Lines[i].Layer.IndexOf("Wall_") != -1)
					{
						LineObject l = m_Dp.Lines[i];

						float l_X0 = Convert.ToSingle(l.Info["X0"]);
						float l_Y0 = Convert.ToSingle(l.Info["Y0"]);
						float l_Z0 = Convert.ToSingle(l.Info["Z0"]);

						float l_X1 = Convert.ToSingle(l.Info["X1"]);
						float l_Y1 = Convert.ToSingle(l.Info["Y1"]);
						float l_Z1 = Convert.ToSingle(l.Info["Z1"]);

						float l_X2 = Convert.ToSingle(l.Info["X2"]);
						float l_Y2 = Convert.ToSingle(l.Info["Y2"]);
						float l_Z2 = Convert.ToSingle(l.Info["Z2"]);

						float l_X3 = Convert.ToSingle(l.Info["X3"]);
						float l_Y3 = Convert.ToSingle(l.Info["Y3"]);
						float l_Z3 = Convert.ToSingle(l.Info["Z3"]);

						SYRALIO.Point3D[] l_Position = new SYRALIO.Point3D[4];

						l_Position[0] = new SYRALIO.Point3D(l_X0, l_Y0, l_Z0, false);
						l_Position[1] = new SYRALIO.Point3D(l_X1, l_Y1, l_Z1, false);
						l_Position[2] = new SYRALIO.Point3D(l_X2, l_Y2, l_Z2, false);
						l_Position[3] = new SYRALIO.Point3D(l_X3, l_Y3, l_Z3, false);

						string l_Floor = l.Layer.Replace("Wall_", "");
						string l_Location = Rcd.GetLineInfo(m_Dp, l, false, false);
						// The distance point is the plan midpoint of the wall line at half height
						// between Z0 and Z3. Every buffer made for this wall shares it.
						SYRALIO.Point3D l_DistPoint = new SYRALIO.Point3D(l.MidPoint.X, l.MidPoint.Y, (l_Z0 + l_Z3) / 2F, false);

						SecWall l_SecWall = m_Rcd.GetSecWall(l);
						// A wall line with no matching section gets no bar buffers at all. Its
						// corner values are still read from Info first, so missing X0..Z3 keys
						// throw even here.
						if (l_SecWall != null)
						{
							float l_Length = l.GetLength();
							float l_Height = l_Z3 - l_Z0;
							float l_Angle = 0F;

							// The rotation is -90° for horizontal lines and the bottom edge's
							// angle minus 90° for inclined lines. In any other case it stays 0 and
							// the rotation step below is skipped, leaving only the translation.
							if (l.IsHorizontal) l_Angle = -90F;
							else if (l.IsInclined)
							{
								l_Angle = l.GetAngle(l.Bottom);
								l_Angle -= 90F;
							}

							// The default base point is (50, 50). A "BasePoint" entry overrides it
							// and must be text of the form "x,y". Only the first two comma parts
							// are read, so "30,70" gives (30, 70).
							PointF l_BasePoint = new PointF(50F, 50F);
							if (l.Info.ContainsKey("BasePoint"))
							{
								string[] l_BasePoints = l.Info["BasePoint"].ToString().Split(',');
								l_BasePoint = new PointF(Convert.ToSingle(l_BasePoints[0]), Convert.ToSingle(l_BasePoints[1]));
							}

							#region :: 세로철근을 작성합니다.
							// Each entry is one bar group. Its colour is taken from its first
							// Line3D, so every group is expected to have at least one line.
							List<Line3D[]> l_VLines = l_SecWall.GetVerticalBar3D(l, l_BasePoint, l.LeftTopMarker);
							for (int j = 0; j < l_VLines.Count; j++)
							{
								Color l_BarColor = l_VLines[j][0].Color;
								List<object> l_PipeList = m_Rcd.GetBar3D(l_VLines[j]);

								List<float> l_ArrayList = new List<float>();
								List<float> l_ArrayListEnds = new List<float>();
								for (int k = 0; k < l_PipeList.Count; k++)
								{
									// Any item that is not a PipeGLX is treated as a TaurusGLX
									// below.
									PipeGLX l_Pipe = l_PipeList[k] as PipeGLX;
									TaurusGLX l_Taurus = l_PipeList[k] as TaurusGLX;
									if (l_Pipe != null)
									{
										PointF point1 = new PointF(l_Pipe.Sx, l_Pipe.Sy);
										PointF point2 = new PointF(l_Pipe.Ex, l_Pipe.Ey);

										// The local plan coordinates are rotated about the
										// wall-local origin first, and only then moved to
										// l.Bottom. Swapping these two steps would rotate the
										// wall's own position as well.
										if (l_Angle != 0F)
										{
											point1 = SYRALIO.ThreeD.Rotate2D(point1, PointF.Empty, l_Angle);
											point2 = SYRALIO.ThreeD.Rotate2D(point2, PointF.Empty, l_Angle);
										}

										// Worked example: with no rotation, l.Bottom at (1000,
										// 2000) and a local start of (40, 0), point1 becomes
										// (1040, 2000).
										point1 = new PointF(point1.X + l.Bottom.X, point1.Y + l.Bottom.Y);
										point2 = new PointF(point2.X + l.Bottom.X, point2.Y + l.Bottom.Y);

										// Local heights are measured from the wall's Z0. With Z0 =
										// 300 and Sz = 50, the start sits at Z 350.
										l_Pipe.Start = new SYRALIO.Point3D(point1.X, point1.Y, l_Z0 + l_Pipe.Sz, false);
										l_Pipe.End = new SYRALIO.Point3D(point2.X, point2.Y, l_Z0 + l_Pipe.Ez, false);
										l_ArrayList.AddRange(l_Pipe.GetVbo());
										// Caps are gathered separately because they are drawn as
										// triangles, not quads.
										if (l_Pipe.CloseStart || l_Pipe.CloseEnd) l_ArrayListEnds.AddRange(l_Pipe.GetEndVbo());
									}
									else
									{
										PointF point1 = new PointF(l_Taurus.Cx, l_Taurus.Cy);
										float l_RotateZ = 0F;

										if (l_Angle != 0F)
										{
											point1 = SYRALIO.ThreeD.Rotate2D(point1, PointF.Empty, l_Angle);
											// A torus is also turned about Z by the wall angle so
											// that the bend keeps facing along the wall. Its
											// centre is moved in the same way as a pipe end.
											l_RotateZ = l_Angle;
										}

										point1 = new PointF(point1.X + l.Bottom.X, point1.Y + l.Bottom.Y);

										l_Taurus.Center = new SYRALIO.Point3D(point1.X, point1.Y, l_Z0 + l_Taurus.Cz, false);
										// This adds to the rotation the torus already carries
										// instead of replacing it.
										l_Taurus.RotateZ += l_RotateZ;
										l_ArrayList.AddRange(l_Taurus.GetVbo());
									}
								}

								// The data is copied into a new GL buffer as StaticDraw, and the
								// binding is reset to 0 so later code does not write into this
								// buffer by accident. A group with no primitives still gets a
								// buffer holding zero floats.
								int l_VBO = GL.GenBuffer();
								float[] l_VertexArray = l_ArrayList.ToArray();
								GL.BindBuffer(BufferTarget.ArrayBuffer, l_VBO);
								GL.BufferData(BufferTarget.ArrayBuffer, l_VertexArray.Length * sizeof(float), l_VertexArray, BufferUsageHint.StaticDraw);
								GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
								// The BufferGLX keeps the GL name, the primitive type and its own
								// copy of the vertex array, and it is tagged with the wall's Id
								// and "WallBar" so all parts of one wall can be found together.
								SYRALIO.BufferGLX l_BufferGLX = new BufferGLX(l.Id, "WallBar", l_VBO, OpenTK.Graphics.OpenGL.PrimitiveType.Quads, l_VertexArray, l_BarColor, 255, 0);
								l_BufferGLX.DistPoint = l_DistPoint;
								m_BarWall.Add(l_BufferGLX);

								// A cap buffer is added only when at least one pipe in the group
								// has a closed end. A group therefore gives one or two entries,
								// for example 3 capped groups give 6 buffers.
								if (l_ArrayListEnds.Count > 0)
								{
									l_VBO = GL.GenBuffer();
									l_VertexArray = l_ArrayListEnds.ToArray();
									GL.BindBuffer(BufferTarget.ArrayBuffer, l_VBO);
									GL.BufferData(BufferTarget.ArrayBuffer, l_VertexArray.Length * sizeof(float), l_VertexArray, BufferUsageHint.StaticDraw);
									GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
									l_BufferGLX = new BufferGLX(l.Id, "WallBar", l_VBO, OpenTK.Graphics.OpenGL.PrimitiveType.Triangles, l_VertexArray, l_BarColor, 255, 0);
									l_BufferGLX.DistPoint = l_DistPoint;
									m_BarWall.Add(l_BufferGLX);
								}
							}
							#endregion

							#region :: 수평철근을 작성합니다.
							// Horizontal groups use the same angle, base point and marker as the
							// vertical ones, so both bar sets line up on the same wall. Their
							// buffers are added after all vertical buffers.
							List<Line3D[]> l_HLines = l_SecWall.GetHorizontalBar3D(l, l_BasePoint, l.LeftTopMarker);
							for (int j = 0; j < l_HLines.Count; j++)
							{
								Color l_BarColor = l_HLines[j][0].Color;
								List<object> l_PipeList = m_Rcd.GetBar3D(l_HLines[j]);

								List<float> l_ArrayList = new List<float>();
								List<float> l_ArrayListEnds = new List<float>();
								for (int k = 0; k < l_PipeList.Count; k++)
								{
									PipeGLX l_Pipe = l_PipeList[k] as PipeGLX;
									TaurusGLX l_Taurus = l_PipeList[k] as TaurusGLX;
									if (l_Pipe != null)
									{
										PointF point1 = new PointF(l_Pipe.Sx, l_Pipe.Sy);
										PointF point2 = new PointF(l_Pipe.Ex, l_Pipe.Ey);

										if (l_Angle != 0F)
										{
											point1 = SYRALIO.ThreeD.Rotate2D(point1, PointF.Empty, l_Angle);
											point2 = SYRALIO.ThreeD.Rotate2D(point2, PointF.Empty, l_Angle);
										}

										point1 = new PointF(point1.X + l.Bottom.X, point1.Y + l.Bottom.Y);
										point2 = new PointF(point2.X + l.Bottom.X, point2.Y + l.Bottom.Y);

										l_Pipe.Start = new SYRALIO.Point3D(point1.X, point1.Y, l_Z0 + l_Pipe.Sz, false);
										l_Pipe.End = new SYRALIO.Point3D(point2.X, point2.Y, l_Z0 + l_Pipe.Ez, false);
										l_ArrayList.AddRange(l_Pipe.GetVbo());
										if (l_Pipe.CloseStart || l_Pipe.CloseEnd) l_ArrayListEnds.AddRange(l_Pipe.GetEndVbo());
									}
									else
									{
										PointF point1 = new PointF(l_Taurus.Cx, l_Taurus.Cy);
										float l_RotateZ = 0F;

										if (l_Angle != 0F)
										{
											point1 = SYRALIO.ThreeD.Rotate2D(point1, PointF.Empty, l_Angle);
											l_RotateZ = l_Angle;
										}

										point1 = new PointF(point1.X + l.Bottom.X, point1.Y + l.Bottom.Y);

										l_Taurus.Center = new SYRALIO.Point3D(point1.X, point1.Y, l_Z0 + l_Taurus.Cz, false);
										l_Taurus.RotateZ += l_RotateZ;
										l_ArrayList.AddRange(l_Taurus.GetVbo());
									}
								}

								int l_VBO = GL.GenBuffer();
								float[] l_VertexArray = l_ArrayList.ToArray();
								GL.BindBuffer(BufferTarget.ArrayBuffer, l_VBO);
								GL.BufferData(BufferTarget.ArrayBuffer, l_VertexArray.Length * sizeof(float), l_VertexArray, BufferUsageHint.StaticDraw);
								GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
								SYRALIO.BufferGLX l_BufferGLX = new BufferGLX(l.Id, "WallBar", l_VBO, OpenTK.Graphics.OpenGL.PrimitiveType.Quads, l_VertexArray, l_BarColor, 255, 0);
								l_BufferGLX.DistPoint = l_DistPoint;
								m_BarWall.Add(l_BufferGLX);

								if (l_ArrayListEnds.Count > 0)
								{
									l_VBO = GL.GenBuffer();
									l_VertexArray = l_ArrayListEnds.ToArray();
									GL.BindBuffer(BufferTarget.ArrayBuffer, l_VBO);
									GL.BufferData(BufferTarget.ArrayBuffer, l_VertexArray.Length * sizeof(float), l_VertexArray, BufferUsageHint.StaticDraw);
									GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
									l_BufferGLX = new BufferGLX(l.Id, "WallBar", l_VBO, OpenTK.Graphics.OpenGL.PrimitiveType.Triangles, l_VertexArray, l_BarColor, 255, 0);
									l_BufferGLX.DistPoint = l_DistPoint;
									m_BarWall.Add(l_BufferGLX);
								}
							}
							#endregion

							#region :: 개구부 보강철근을 작성합니다.
							// Opening reinforcement comes as single Line3D items rather than
							// groups. Each one becomes a straight pipe directly, without going
							// through GetBar3D.
							List<Line3D> l_OpenLines = l_SecWall.GetOpenBar3D(l);
							for (int j = 0; j < l_OpenLines.Count; j++)
							{
								Line3D l_Line = l_OpenLines[j];
								Color l_BarColor = l_Line.Color;

								string l_BarInfo = l_Line.Info1;
								string l_BarInfo2 = l_Line.Info2;

								// The diameter comes from the line's Info1 text. The pipe is built
								// from it, with both ends requested closed and the line's colour.
								float l_BarDiameter = Rcd.GetBarDiameter(l_BarInfo, true, false);
								float l_BarBendR = Rcd.GetBarBendR(l_BarInfo, l_BarInfo2);

								List<float> l_ArrayList = new List<float>();
								List<float> l_ArrayListEnds = new List<float>();

								PointF point1 = new PointF(l_Line.Sx, l_Line.Sy);
								PointF point2 = new PointF(l_Line.Ex, l_Line.Ey);

								if (l_Angle != 0F)
								{
									point1 = SYRALIO.ThreeD.Rotate2D(point1, PointF.Empty, l_Angle);
									point2 = SYRALIO.ThreeD.Rotate2D(point2, PointF.Empty, l_Angle);
								}

								point1 = new PointF(point1.X + l.Bottom.X, point1.Y + l.Bottom.Y);
								point2 = new PointF(point2.X + l.Bottom.X, point2.Y + l.Bottom.Y);

								// The local to world transform is the same one used for the
								// grouped bars: rotate, add l.Bottom, and add Z0 to the local
								// heights.
								SYRALIO.Point3D point3 = new Point3D(point1.X, point1.Y, l_Z0 + l_Line.Sz, false);
								SYRALIO.Point3D point4 = new Point3D(point2.X, point2.Y, l_Z0 + l_Line.Ez, false);

								SYRALIO.PipeGLX l_Pipe = new PipeGLX(point3, point4, l_BarDiameter, l_BarColor, true, true, 24);
								l_ArrayList.AddRange(l_Pipe.GetVbo());
								if (l_Pipe.CloseStart || l_Pipe.CloseEnd) l_ArrayListEnds.AddRange(l_Pipe.GetEndVbo());

								int l_VBO = GL.GenBuffer();
								float[] l_VertexArray = l_ArrayList.ToArray();
								GL.BindBuffer(BufferTarget.ArrayBuffer, l_VBO);
								GL.BufferData(BufferTarget.ArrayBuffer, l_VertexArray.Length * sizeof(float), l_VertexArray, BufferUsageHint.StaticDraw);
								GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
								SYRALIO.BufferGLX l_BufferGLX = new BufferGLX(l.Id, "WallBar", l_VBO, OpenTK.Graphics.OpenGL.PrimitiveType.Quads, l_VertexArray, l_BarColor, 255, 0);
								l_BufferGLX.DistPoint = l_DistPoint;
								m_BarWall.Add(l_BufferGLX);

								if (l_ArrayListEnds.Count > 0)
								{
									l_VBO = GL.GenBuffer();
									l_VertexArray = l_ArrayListEnds.ToArray();
									GL.BindBuffer(BufferTarget.ArrayBuffer, l_VBO);
									GL.BufferData(BufferTarget.ArrayBuffer, l_VertexArray.Length * sizeof(float), l_VertexArray, BufferUsageHint.StaticDraw);
									GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
									l_BufferGLX = new BufferGLX(l.Id, "WallBar", l_VBO, OpenTK.Graphics.OpenGL.PrimitiveType.Triangles, l_VertexArray, l_BarColor, 255, 0);
									l_BufferGLX.DistPoint = l_DistPoint;
									m_BarWall.Add(l_BufferGLX);
								}
							}
							#endregion
						}
					}
				}
			}
			catch (Exception e) { throw new System.ApplicationException(e.Message + "(" + this.Name + ".SetWallBar)"); }
		}
		#endregion

		#region ◇ SetSlabBar : Slab Bar를 설정합니다.
		/// <summary>
		/// Rebuilds m_BarSlab from every polygon whose layer contains "Slab_". Each bar group of a
		/// slab section becomes one Quads buffer tagged "SlabBar", plus a Triangles buffer when
		/// capped pipes are present. All GL calls need the GL context of glc to be current.
		/// </summary>
		private void SetSlabBar()
		{
			try
			{
				m_BarSlab.Clear();

				for (int i = 0; i < m_Dp.Polygons.Count; i++)
				{
					if (m_Dp.Polygons[i].Layer.IndexOf("Slab_") != -1)
					{
						PolygonObject p = m_Dp.Polygons[i];

						// "Level" must be present and convertible for every matching polygon, even
						// one with no slab section, because it is read before the section lookup.
						float l_Level = Convert.ToSingle(p.Info["Level"]);

						SYRALIO.Point3D[] l_Vertices = new SYRALIO.Point3D[p.Points.Length];
						for (int j = 0; j < l_Vertices.Length; j++)
						{
							l_Vertices[j] = new SYRALIO.Point3D(p.Points[j].X, p.Points[j].Y, l_Level, false);
						}

						// The distance point lies at the polygon's (Gx, Gy) on the slab level.
						SYRALIO.Point3D l_DistPoint = new SYRALIO.Point3D(p.Gx, p.Gy, l_Level, false);

						string l_Floor = p.Info["Floor"].ToString();
						string l_Location = Rcd.GetPointLocation(m_Dp, new PointObject(p.GravityCenter), false);

						SecSlab l_SecSlab = m_Rcd.GetSecSlab(p);
						// A polygon with no slab section contributes nothing.
						if (l_SecSlab != null)
						{
							// 가로로 배근되는 바를 먼저 표시합니다.
							List<Line3D[]> l_HLines = l_SecSlab.GetHorizontalBar3D(m_Rcd, m_Dp, p);
							// The horizontal and vertical bar builders receive m_Rcd, m_Dp and the
							// polygon themselves. The buffers follow that order: all horizontal
							// groups come before all vertical ones.
							for (int j = 0; j < l_HLines.Count; j++)
							{
								Color l_BarColor = l_HLines[j][0].Color;
								List<object> l_PipeList = m_Rcd.GetBar3D(l_HLines[j]);

								List<float> l_ArrayList = new List<float>();
								List<float> l_ArrayListEnds = new List<float>();
								for (int k = 0; k < l_PipeList.Count; k++)
								{
									PipeGLX l_Pipe = l_PipeList[k] as PipeGLX;
									TaurusGLX l_Taurus = l_PipeList[k] as TaurusGLX;
									if (l_Pipe != null)
									{
										// Unlike SetWallBar, no rotation or offset is applied
										// here. The primitives' coordinates are uploaded as
										// GetBar3D returns them.
										l_ArrayList.AddRange(l_Pipe.GetVbo());
										if (l_Pipe.CloseStart || l_Pipe.CloseEnd) l_ArrayListEnds.AddRange(l_Pipe.GetEndVbo());
									}
									else
									{
										l_ArrayList.AddRange(l_Taurus.GetVbo());
									}
								}

								// The upload sequence is the same as for walls: a new StaticDraw
								// buffer, unbind, then a BufferGLX holding the vertex copy and the
								// group's colour.
								int l_VBO = GL.GenBuffer();
								float[] l_VertexArray = l_ArrayList.ToArray();
								GL.BindBuffer(BufferTarget.ArrayBuffer, l_VBO);
								GL.BufferData(BufferTarget.ArrayBuffer, l_VertexArray.Length * sizeof(float), l_VertexArray, BufferUsageHint.StaticDraw);
								GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
								SYRALIO.BufferGLX l_BufferGLX = new BufferGLX(p.Id, "SlabBar", l_VBO, OpenTK.Graphics.OpenGL.PrimitiveType.Quads, l_VertexArray, l_BarColor, 255, 0);
								l_BufferGLX.DistPoint = l_DistPoint;
								m_BarSlab.Add(l_BufferGLX);

								if (l_ArrayListEnds.Count > 0)
								{
									l_VBO = GL.GenBuffer();
									l_VertexArray = l_ArrayListEnds.ToArray();
									GL.BindBuffer(BufferTarget.ArrayBuffer, l_VBO);
									GL.BufferData(BufferTarget.ArrayBuffer, l_VertexArray.Length * sizeof(float), l_VertexArray, BufferUsageHint.StaticDraw);
									GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
									l_BufferGLX = new BufferGLX(p.Id, "SlabBar", l_VBO, OpenTK.Graphics.OpenGL.PrimitiveType.Triangles, l_VertexArray, l_BarColor, 255, 0);
									l_BufferGLX.DistPoint = l_DistPoint;
									m_BarSlab.Add(l_BufferGLX);
								}
							}

							// 세로로 배근되는 바를 표시합니다.
							List<Line3D[]> l_VLines = l_SecSlab.GetVerticalBar3D(m_Rcd, m_Dp, p);
							for (int j = 0; j < l_VLines.Count; j++)
							{
								Color l_BarColor = l_VLines[j][0].Color;
								List<object> l_PipeList = m_Rcd.GetBar3D(l_VLines[j]);

								List<float> l_ArrayList = new List<float>();
								List<float> l_ArrayListEnds = new List<float>();
								for (int k = 0; k < l_PipeList.Count; k++)
								{
									PipeGLX l_Pipe = l_PipeList[k] as PipeGLX;
									TaurusGLX l_Taurus = l_PipeList[k] as TaurusGLX;
									if (l_Pipe != null)
									{
										l_ArrayList.AddRange(l_Pipe.GetVbo());
										if (l_Pipe.CloseStart || l_Pipe.CloseEnd) l_ArrayListEnds.AddRange(l_Pipe.GetEndVbo());
									}
									else
									{
										l_ArrayList.AddRange(l_Taurus.GetVbo());
									}
								}

								int l_VBO = GL.GenBuffer();
								float[] l_VertexArray = l_ArrayList.ToArray();
								GL.BindBuffer(BufferTarget.ArrayBuffer, l_VBO);
								GL.BufferData(BufferTarget.ArrayBuffer, l_VertexArray.Length * sizeof(float), l_VertexArray, BufferUsageHint.StaticDraw);
								GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
								SYRALIO.BufferGLX l_BufferGLX = new BufferGLX(p.Id, "SlabBar", l_VBO, OpenTK.Graphics.OpenGL.PrimitiveType.Quads, l_VertexArray, l_BarColor, 255, 0);
								l_BufferGLX.DistPoint = l_DistPoint;
								m_BarSlab.Add(l_BufferGLX);

								if (l_ArrayListEnds.Count > 0)
								{
									l_VBO = GL.GenBuffer();
									l_VertexArray = l_ArrayListEnds.ToArray();
									GL.BindBuffer(BufferTarget.ArrayBuffer, l_VBO);
									GL.BufferData(BufferTarget.ArrayBuffer, l_VertexArray.Length * sizeof(float), l_VertexArray, BufferUsageHint.StaticDraw);
									GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
									l_BufferGLX = new BufferGLX(p.Id, "SlabBar", l_VBO, OpenTK.Graphics.OpenGL.PrimitiveType.Triangles, l_VertexArray, l_BarColor, 255, 0);
									l_BufferGLX.DistPoint = l_DistPoint;
									m_BarSlab.Add(l_BufferGLX);
								}
							}
						}
					}
				}
			}
			catch (Exception e) { throw new System.ApplicationException(e.Message + "(" + this.Name + ".SetSlabBar)"); }
		}
		#endregion

		#region ◇ SetFootingBar : Footing Bar를 설정합니다.
		/// <summary>
		/// Rebuilds m_BarFooting from every polygon whose layer contains "Footing". It uses the
		/// same per-group scheme of a Quads body buffer plus an optional Triangles cap buffer,
		/// tagged "FootingBar". All GL calls need the GL context of glc to be current.
		/// </summary>
		private void SetFootingBar()
		{
			try
			{
				m_BarFooting.Clear();

				for (int i = 0; i < m_Dp.Polygons.Count; i++)
				{
					// The match here has no underscore, so any layer whose name contains "Footing"
					// matches.
					if (m_Dp.Polygons[i].Layer.IndexOf("Footing") != -1)
					{
						PolygonObject p = m_Dp.Polygons[i];

						SecFooting l_SecFooting = m_Rcd.GetSecFooting(p);
						if (l_SecFooting != null)
						{
							SYRALIO.PointObject l_GravityCenter = new SYRALIO.PointObject(p.Center);
							l_GravityCenter.Layer = p.Layer;
							string l_Location = Rcd.GetPointLocation(m_Dp, l_GravityCenter, false);

							// "BottomLevel" is read only after a footing section is found, so
							// polygons with no section do not need that key. The distance point
							// sits at (Cx, Cy) on that level.
							float l_BottomLevel = Convert.ToSingle(p.Info["BottomLevel"]);
							SYRALIO.Point3D l_DistPoint = new SYRALIO.Point3D(p.Cx, p.Cy, l_BottomLevel, false);

							// Every bar group of the footing comes from one call and is uploaded
							// without any transform.
							List<Line3D[]> l_Lines = l_SecFooting.GetBar3D(p);
							for (int j = 0; j < l_Lines.Count; j++)
							{
								Color l_BarColor = l_Lines[j][0].Color;
								List<object> l_PipeList = m_Rcd.GetBar3D(l_Lines[j]);

								List<float> l_ArrayList = new List<float>();
								List<float> l_ArrayListEnds = new List<float>();
								for (int k = 0; k < l_PipeList.Count; k++)
								{
									PipeGLX l_Pipe = l_PipeList[k] as PipeGLX;
									TaurusGLX l_Taurus = l_PipeList[k] as TaurusGLX;
									if (l_Pipe != null)
									{
										l_ArrayList.AddRange(l_Pipe.GetVbo());
										if (l_Pipe.CloseStart || l_Pipe.CloseEnd) l_ArrayListEnds.AddRange(l_Pipe.GetEndVbo());
									}
									else
									{
										l_ArrayList.AddRange(l_Taurus.GetVbo());
									}
								}

								int l_VBO = GL.GenBuffer();
								float[] l_VertexArray = l_ArrayList.ToArray();
								GL.BindBuffer(BufferTarget.ArrayBuffer, l_VBO);
								GL.BufferData(BufferTarget.ArrayBuffer, l_VertexArray.Length * sizeof(float), l_VertexArray, BufferUsageHint.StaticDraw);
								GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
								SYRALIO.BufferGLX l_BufferGLX = new BufferGLX(p.Id, "FootingBar", l_VBO, OpenTK.Graphics.OpenGL.PrimitiveType.Quads, l_VertexArray, l_BarColor, 255, 0);
								l_BufferGLX.DistPoint = l_DistPoint;
								m_BarFooting.Add(l_BufferGLX);

								if (l_ArrayListEnds.Count > 0)
								{
									l_VBO = GL.GenBuffer();
									l_VertexArray = l_ArrayListEnds.ToArray();
									GL.BindBuffer(BufferTarget.ArrayBuffer, l_VBO);
									GL.BufferData(BufferTarget.ArrayBuffer, l_VertexArray.Length * sizeof(float), l_VertexArray, BufferUsageHint.StaticDraw);
									GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
									l_BufferGLX = new BufferGLX(p.Id, "FootingBar", l_VBO, OpenTK.Graphics.OpenGL.PrimitiveType.Triangles, l_VertexArray, l_BarColor, 255, 0);
									l_BufferGLX.DistPoint = l_DistPoint;
									m_BarFooting.Add(l_BufferGLX);
								}
							}
						}
					}
				}
			}
			catch (Exception e) { throw new System.ApplicationException(e.Message + "(" + this.Name + ".SetFootingBar)"); }
		}
		#endregion

		#region ◇ UpdateEyeFromSpherical : 카메라 회전용 세트 함수들 - 구면에서 위치로 업데이트
		/// <summary>
		/// Places m_Eye on a sphere of radius m_Distance around m_Target, with Z up. The angles are
		/// in radians. Example: distance 1000, elevation 0 and azimuth 0 give m_Target + (1000, 0,
		/// 0). Elevation π/2 puts the eye straight above the target.
		/// </summary>
		void UpdateEyeFromSpherical()
		{
			// 구면좌표계에서 위치 계산 (Z축 위쪽)
			float x = m_Distance * (float)Math.Cos(m_Elevation) * (float)Math.Cos(m_Azimuth);
			float y = m_Distance * (float)Math.Cos(m_Elevation) * (float)Math.Sin(m_Azimuth);
			// Elevation alone sets the height. The horizontal radius is m_Distance·cos(elevation),
			// which azimuth then splits between X and Y.
			float z = m_Distance * (float)Math.Sin(m_Elevation);

			m_Eye = m_Target + new Vector3(x, y, z);
		}
		#endregion
		#region ◇ UpdateSphericalFromEye : 카메라 회전용 세트 함수들 - Eye 위치 → 구면좌표 업데이트 (카메라 이동 시 호출)
		/// <summary>
		/// Inverse of UpdateEyeFromSpherical, so a camera moved directly can be orbited from its
		/// new place. Example: eye − target = (0, 500, 500) gives a distance of about 707.1, an
		/// elevation of π/4 and an azimuth of π/2.
		/// </summary>
		void UpdateSphericalFromEye()
		{
			Vector3 delta = m_Eye - m_Target;
			m_Distance = delta.Length;

			// When the eye is almost on the target, the distance is still stored, but both angles
			// keep their old values. This avoids dividing by a near-zero length and an undefined
			// Atan2 direction.
			if (m_Distance > 0.0001f)
			{
				// Asin yields an elevation in [−π/2, π/2], and Atan2 yields an azimuth in (−π, π].
				m_Elevation = (float)Math.Asin(delta.Z / m_Distance);
				m_Azimuth = (float)Math.Atan2(delta.Y, delta.X);
			}
		}
		#endregion
		#region ◇ SetupProjection : 원근 투영 행렬을 설정합니다.
		/// <summary>
		/// Loads a 45° vertical perspective into the fixed-function projection stack and also
		/// caches it in m_ProjectionMatrix. It leaves GL in Projection matrix mode, so callers must
		/// switch back before they set the model view.
		/// </summary>
		void SetupProjection()
		{
			GL.MatrixMode(MatrixMode.Projection);
			GL.LoadIdentity();

			// This is float division, so a control height of 0 gives an infinite or NaN ratio
			// instead of an exception.
			float aspectRatio = (float)glc.Width / (float)glc.Height;
			float fovY = 45.0f; // 시야각
			float near = 10f;
			// The far plane follows m_MaxDistance. OpenTK requires it to be greater than the fixed
			// near plane of 10, and a larger near value gives more depth precision for scenes
			// measured in the same units.
			float far = m_MaxDistance;

			Matrix4 projection = Matrix4.CreatePerspectiveFieldOfView(MathHelper.DegreesToRadians(fovY), aspectRatio, near, far);

			GL.LoadMatrix(ref projection);

			m_ProjectionMatrix = projection;
		}
		#endregion
	}
	#endregion
}
