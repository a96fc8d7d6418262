/*
 * Builds OpenGL vertex buffers for the structural members of the drawing `m_Dp`: columns, beams,
 * walls, slabs and footings. Each member is chosen by a substring of its layer name. Each Set*Body
 * method clears its own list and reads coordinates and add-on sizes from the item's Info
 * dictionary. Except for columns, it also fetches a section from `m_Rcd`, builds a geometry object
 * and uploads that object's vertices into a new StaticDraw buffer. The buffer is wrapped in a
 * BufferGLX tagged with a pick id taken from the shared counter `m_NextPickId` and a DistPoint.
 * Because GL.GenBuffer and GL.BufferData are called, a GL context must be current when any of
 * these methods runs.
 */
using System;
using System.Drawing;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using SYRALIO;
using System.Windows.Forms;

namespace RcDesigner
{
	public partial class frm3D : Form
	{
		/// <summary>
		/// 柱の三次元形状オブジェクト作成
		/// </summary>
		private void SetColumnBody()
		{
			// Any failure in the loop, such as a missing Info key or an unconvertible value, is
			// rethrown below as an ApplicationException whose message names the form and this
			// method.
			try{
				m_BodyColumn.Clear();
				for(int i = 0; i < m_Dp.Points.Count; i++){
					// IndexOf anywhere in the layer name counts, so a layer such as "1F_Column_C1"
					// matches as well as one starting with "Column_".
					if(!(m_Dp.Points[i].Layer.IndexOf("Column_") == -1)){
						PointObject po = (PointObject)m_Dp.Points[i];
						// With no SX key, the column defaults to a zero-length segment at its plan
						// position, with both ends at z = 0.
						float sx = po.X;
						float sy = po.Y;
						float sz = 0.0f;
						float ex = po.X;
						float ey= po.Y;
						float ez = 0.0f;
						// Only SX is tested; once it is present, all six keys must exist, or the
						// lookup throws and the catch below reports it.
						if(po.Info.ContainsKey("SX")){
							sx = Convert.ToSingle(po.Info["SX"]);
							sy = Convert.ToSingle(po.Info["SY"]);
							sz = Convert.ToSingle(po.Info["SZ"]);
							ex = Convert.ToSingle(po.Info["EX"]);
							ey = Convert.ToSingle(po.Info["EY"]);
							ez = Convert.ToSingle(po.Info["EZ"]);
						}
						Point3D ps = new Point3D(sx, sy, sz);
						Point3D pe = new Point3D(ex, ey, ez);
						// The midpoint becomes the DistPoint of every buffer this column produces.
						Point3D mid = Point3D.GetMidPoint(ps, pe);

						float w = po.Size.Width;
						float h = po.Size.Height;
						float wl = 0.0f; // 左側幅
						if(po.Info.ContainsKey("AddWest")) wl = Convert.ToSingle(po.Info["AddWest"]);
						float wr = 0.0f; // 右側幅
						if(po.Info.ContainsKey("AddEast")) wr = Convert.ToSingle(po.Info["AddEast"]);
						float hb = 0.0f; // 下側高
						if(po.Info.ContainsKey("AddSouth")) hb = Convert.ToSingle(po.Info["AddSouth"]);
						float ht = 0.0f; // 上側高
						if(po.Info.ContainsKey("AddNorth")) ht = Convert.ToSingle(po.Info["AddNorth"]);
						// The add-ons widen the section, e.g. width 600 with AddWest 50 and
						// AddEast 100 gives 750, and AddSouth and AddNorth add to the height in
						// the same way.
						SizeF size = new SizeF(w + wl + wr, h + hb + ht);

						// Every shape other than Rectangle takes the pipe branch.
						if(po.Shape == PointShapeEnum.Rectangle){
							ColumnGLX column = new ColumnGLX(size, ps, pe);
							// The pick id is drawn once per column, before any buffer is made.
							int pid = m_NextPickId++;
							int id = GL.GenBuffer();
							float[] vertices = column.GetVertices(true).ToArray();
							GL.BindBuffer(BufferTarget.ArrayBuffer, id);
							// The byte size is the float count times 4; for example, 72 floats
							// give 288 bytes.
							GL.BufferData<float>(BufferTarget.ArrayBuffer, vertices.Length * sizeof(float), vertices, BufferUsageHint.StaticDraw);
							// Unbinding keeps later GL buffer calls from writing into this
							// column's buffer.
							GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
							BufferGLX vBuffer = new BufferGLX(po.Id, "ColumnBody", id, PrimitiveType.Quads, vertices, m_BodyColor, m_BodyAlpha); 
							vBuffer.PickId = pid;
							vBuffer.DistPoint = mid;
							m_BodyColumn.Add(vBuffer);
						}else{
							// Only size.Width is passed, so AddSouth and AddNorth change nothing
							// for a round column.
							PipeGLX pipe = new PipeGLX(ps, pe, size.Width, true, true, 24);

							int pid = m_NextPickId++;
							int id = GL.GenBuffer();
							float[] vertices = pipe.GetVbo().ToArray();
							GL.BindBuffer(BufferTarget.ArrayBuffer, id);
							GL.BufferData<float>(BufferTarget.ArrayBuffer, vertices.Length * sizeof(float), vertices, BufferUsageHint.StaticDraw);
							GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
							BufferGLX vBuffer = new BufferGLX(po.Id, "ColumnBody", id, PrimitiveType.Quads, vertices, m_BodyColor, m_BodyAlpha);
							vBuffer.PickId = pid;
							vBuffer.DistPoint = mid;
							m_BodyColumn.Add(vBuffer);

							// 円筒端部の表示追加
							id = GL.GenBuffer();
							// The end caps go into a second buffer drawn as Triangles, while the
							// side buffer uses Quads.
							vertices = pipe.GetEndVbo().ToArray();
							GL.BindBuffer(BufferTarget.ArrayBuffer, id);
							GL.BufferData<float>(BufferTarget.ArrayBuffer, vertices.Length * sizeof(float), vertices, BufferUsageHint.StaticDraw);
							GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
							BufferGLX vBuffer1 = new BufferGLX(po.Id, "ColumnBody", id, PrimitiveType.Triangles, vertices, m_BodyColor, m_BodyAlpha);
							// Both pipe buffers share one pick id and DistPoint, so picking either
							// selects the same column.
							vBuffer1.PickId = pid;
							vBuffer1.DistPoint = mid;
							m_BodyColumn.Add(vBuffer1);
						}
					}
				}
			}catch(Exception ex){
				throw new System.ApplicationException(ex.Message + "(" + this.Name + ".SetColumnBody)");
			}
		}

		/// <summary>
		/// 梁の三次元形状オブジェクト作成
		/// </summary>
		private void SetBeamBody(){
			try{
				m_BodyBeam.Clear();
				// Beams come from lines whose layer contains "Beam_".
				for(int i = 0; i < m_Dp.Lines.Count; i++){
					if(!(m_Dp.Lines[i].Layer.IndexOf("Beam_") == -1)){
						LineObject lo = m_Dp.Lines[i];
						float sx = lo.Sx;
						float sy = lo.Sy;
						float sz = 0.0f;
						float ex = lo.Ex;
						float ey= lo.Ey;
						float ez = 0.0f;
						// The same rule as for columns applies: if SX is present, all six end
						// coordinates are required; otherwise the plan ends are used at z = 0.
						if(lo.Info.ContainsKey("SX")){
							sx = Convert.ToSingle(lo.Info["SX"]);
							sy = Convert.ToSingle(lo.Info["SY"]);
							sz = Convert.ToSingle(lo.Info["SZ"]);
							ex = Convert.ToSingle(lo.Info["EX"]);
							ey = Convert.ToSingle(lo.Info["EY"]);
							ez = Convert.ToSingle(lo.Info["EZ"]);
						}
						Point3D ps = new Point3D(sx, sy, sz);
						Point3D pe = new Point3D(ex, ey, ez);
						Point3D mid = Point3D.GetMidPoint(ps, pe);

						// A beam with no section is skipped entirely and takes no pick id.
						SecBeam sec = m_Rcd.GetSecBeam(lo);
						if(sec != null){
							// 梁断面と作図上のサイズは作成時の状況等で若干異なる場合がある。
							SizeF size = sec.GetSize("START");
							// The START section size is used for the whole length of the beam.
							float w = size.Width;
							float h = size.Height;
							float wl = 0.0f; // 左側幅
							if(lo.Info.ContainsKey("AddLeft")) wl = Convert.ToSingle(lo.Info["AddLeft"]);
							float wr = 0.0f; // 右側幅
							if(lo.Info.ContainsKey("AddRight")) wr = Convert.ToSingle(lo.Info["AddRight"]);
							float hb = 0.0f; // 下側高
							if(lo.Info.ContainsKey("AddBottom")) hb = Convert.ToSingle(lo.Info["AddBottom"]);
							float ht = 0.0f; // 上側高
							if(lo.Info.ContainsKey("AddTop")) ht = Convert.ToSingle(lo.Info["AddTop"]);
							// AddLeft and AddRight add to the width, and AddBottom and AddTop add
							// to the height.
							SizeF size2 = new SizeF(w + wl + wr, h + hb + ht);
							BeamGLX beam = new BeamGLX(size2, ps, pe);
							int pid = m_NextPickId++;
							int id = GL.GenBuffer();
							float[] vertices = beam.GetVertices(true).ToArray();
							GL.BindBuffer(BufferTarget.ArrayBuffer, id);
							GL.BufferData<float>(BufferTarget.ArrayBuffer, vertices.Length * sizeof(float), vertices, BufferUsageHint.StaticDraw);
							GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
							BufferGLX vBuffer = new BufferGLX(lo.Id, "BeamBody", id, PrimitiveType.Quads, vertices, m_BodyColor, m_BodyAlpha); 
							vBuffer.PickId = pid;
							vBuffer.DistPoint = mid;
							m_BodyBeam.Add(vBuffer);
						}
					}
				}
			}catch(Exception ex){
				throw new System.ApplicationException(ex.Message + "(" + this.Name + ".SetBeamBody)");
			}
		}
		/// <summary>
		/// 壁の三次元形状オブジェクト作成
		/// </summary>
		private void SetWallBody(){
			try{
				m_BodyWall.Clear();
				for(int i = 0; i < m_Dp.Lines.Count; i++){
					// Walls come from lines whose layer contains "Wall_".
					if(!(m_Dp.Lines[i].Layer.IndexOf("Wall_") == -1)){
						LineObject lo = m_Dp.Lines[i];
						// All twelve corner keys are read without a check, so a wall line missing
						// any of them makes the whole method throw.
						float x0 = Convert.ToSingle(lo.Info["X0"]);
						float y0 = Convert.ToSingle(lo.Info["Y0"]);
						float z0 = Convert.ToSingle(lo.Info["Z0"]);
						float x1 = Convert.ToSingle(lo.Info["X1"]);
						float y1 = Convert.ToSingle(lo.Info["Y1"]);
						float z1 = Convert.ToSingle(lo.Info["Z1"]);
						float x2 = Convert.ToSingle(lo.Info["X2"]);
						float y2 = Convert.ToSingle(lo.Info["Y2"]);
						float z2 = Convert.ToSingle(lo.Info["Z2"]);
						float x3 = Convert.ToSingle(lo.Info["X3"]);
						float y3 = Convert.ToSingle(lo.Info["Y3"]);
						float z3 = Convert.ToSingle(lo.Info["Z3"]);
						Point3D[] pts = new Point3D[4];
						pts[0] = new Point3D(x0, y0, z0);
						pts[1] = new Point3D(x1, y1, z1);
						pts[2] = new Point3D(x2, y2, z2);
						pts[3] = new Point3D(x3, y3, z3);
						// The DistPoint takes the line's 2D midpoint, with z set to the average of
						// corners 0 and 3.
						Point3D mid = new Point3D(lo.MidPoint.X, lo.MidPoint.Y, (z0 + z3)/2);
						string flname = lo.Info["Floor"].ToString();
						SecWall sec = m_Rcd.GetSecWall(lo);
						if(sec != null){
							var opens = new System.Collections.Generic.List<RectangleF>();
							float openArea = 0.0f;
							for(int j = 0; j < lo.Opens.Count; j++){
								OpenObject oo = lo.Opens[j];
								// An opening tag is split on '|'; only tags with exactly five
								// fields are used, and any other tag is skipped.
								string[] opss = oo.Tag.Split('|');
								if(opss.Length == 5){
									// Field 1 holds comma-separated numbers read as left, width,
									// top, height and z, so it needs at least five entries.
									string[] sizes = opss[1].Split(',');
									float ol = Convert.ToSingle(sizes[0]);
									float ow = Convert.ToSingle(sizes[1]);
									float ot = Convert.ToSingle(sizes[2]);
									float oh = Convert.ToSingle(sizes[3]);
									float oz = Convert.ToSingle(sizes[4]);
									// The rectangle's location is (left, top + height); e.g. left
									// 1000, top 800 and height 2000 give the point (1000, 2800)
									// with size (width, 2000).
									PointF p1 = new PointF(ol, ot+oh);
									SizeF size = new SizeF(ow, oh);
									RectangleF rect = new RectangleF(p1, size);
									opens.Add(rect);
									openArea += ow * oh;
								}
							}
							float wt = sec.t;
							float wal = 0.0f; // 左側幅
							if(lo.Info.ContainsKey("AddLeft")) wal = Convert.ToSingle(lo.Info["AddLeft"]);
							float war = 0.0f; // 右側幅
							if(lo.Info.ContainsKey("AddRight")) war = Convert.ToSingle(lo.Info["AddRight"]);
							// The thickness grows by both add-ons, e.g. t 180 with AddLeft 20 and
							// AddRight 0 gives 200.
							wt += wal + war;
							WallGLX wall = new WallGLX(pts, wt, opens);
							int pid = m_NextPickId++;
							int id = GL.GenBuffer();
							float[] vertices = wall.GetVertices(true).ToArray();
							GL.BindBuffer(BufferTarget.ArrayBuffer, id);
							GL.BufferData<float>(BufferTarget.ArrayBuffer, vertices.Length * sizeof(float), vertices, BufferUsageHint.StaticDraw);
							GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
							BufferGLX vBuffer = new BufferGLX(lo.Id, "WallBody", id, PrimitiveType.Quads, vertices, m_BodyColor, m_BodyAlpha); 
							vBuffer.PickId = pid;
							vBuffer.DistPoint = mid;

							m_BodyWall.Add(vBuffer);
						}
					}
				}
			}catch(Exception ex){
				throw new System.ApplicationException(ex.Message + "(" + this.Name + ".SetWallBody)");
			}
		}
		/// <summary>
		/// スラブの三次元形状オブジェクト作成
		/// </summary>
		private void SetSlabBody(){
			try{
				m_BodySlab.Clear();
				// Slabs come from polygons whose layer contains "Slab_".
				for(int i = 0; i < m_Dp.Polygons.Count; i++){
					if(!(m_Dp.Polygons[i].Layer.IndexOf("Slab_") == -1)){
						PolygonObject po = m_Dp.Polygons[i];
						// The Level key is required, and every outline vertex is placed at that
						// height.
						float level = Convert.ToSingle(po.Info["Level"]);
						Point3D[] pts = new Point3D[po.Points.Length];
						for(int j = 0; j < pts.Length; j++){
							pts[j] = new Point3D(po.Points[j].X, po.Points[j].Y, level);
						}
						// The DistPoint is the polygon's (Gx, Gy) at slab level.
						Point3D p = new Point3D(po.Gx, po.Gy, level);
						string flname = po.Info["Floor"].ToString();
						SecSlab sec = m_Rcd.GetSecSlab(po);
						if(sec != null){
							// A slab without a section is skipped; otherwise it is built from its
							// outline and the section thickness t.
							SlabGLX slab = new SlabGLX(pts, sec.t);
							int pid = m_NextPickId++;
							int id = GL.GenBuffer();
							float[] vertices = slab.GetVertices(true).ToArray();
							GL.BindBuffer(BufferTarget.ArrayBuffer, id);
							GL.BufferData<float>(BufferTarget.ArrayBuffer, vertices.Length * sizeof(float), vertices, BufferUsageHint.StaticDraw);
							GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
							BufferGLX vBuffer = new BufferGLX(po.Id, "SlabBody", id, PrimitiveType.Quads, vertices, m_BodyColor, m_BodyAlpha); 
							vBuffer.PickId = pid;
							vBuffer.DistPoint = p;
							m_BodySlab.Add(vBuffer);
						}
					}
				}
			}catch(Exception ex){
				throw new System.ApplicationException(ex.Message + "(" + this.Name + ".SetSlabBody)");
			}
		}
		/// <summary>
		/// フーチングの三次元形状オブジェクト作成
		/// </summary>
		private void SetFootingBody(){
			try{
				m_BodyFooting.Clear();
				for(int i = 0; i < m_Dp.Polygons.Count; i++){
					// The test uses "Footing" with no underscore, so any layer containing that
					// word qualifies.
					if(!(m_Dp.Polygons[i].Layer.IndexOf("Footing") == -1)){
						PolygonObject po = m_Dp.Polygons[i];

						SecFooting sec = m_Rcd.GetSecFooting(po);
						if(sec != null){
							float depth = sec.Size.Depth;
							// For the tapered rectangle shape, the lower block height H1 replaces
							// Depth when the top level is set.
							if(sec.Shape == "矩形(ﾃｰﾊﾟｰ)") depth = sec.Size.H1;
							float bottom = Convert.ToSingle(po.Info["BottomLevel"]);
							// Outline points are raised to the top, e.g. BottomLevel -1500 with
							// depth 500 gives -1000, while the DistPoint stays at the bottom at
							// (Cx, Cy).
							float top = bottom + depth;
							Point3D p = new Point3D(po.Cx, po.Cy, bottom);
							Point3D[] pts = new Point3D[po.Points.Length];
							for(int j = 0; j < pts.Length; j++){
								pts[j] = new Point3D(po.Points[j].X, po.Points[j].Y, top);
							}
							FootingGLX footing = new FootingGLX(sec.Shape, pts, sec.Size.Depth);
							if(sec.Shape == "矩形(ﾃｰﾊﾟｰ)"){
								// The upper outline is inset by half the plan difference, e.g. Dx
								// 2000 and Tx 600 give x = 700 on each side.
								float x = (sec.Size.Dx - sec.Size.Tx)/2f;
								float y = (sec.Size.Dy - sec.Size.Ty)/2f;
								float topInt = top + sec.Size.H2;
								Point3D[] pts1 = new Point3D[4];
								// The sign pattern assumes points 0 to 3 run min-x/min-y,
								// max-x/min-y, max-x/max-y, min-x/max-y; the polygon needs at
								// least four points, and the inset outline sits H2 above the top.
								pts1[0] = new Point3D(po.Points[0].X + x, po.Points[0].Y + y, topInt);
								pts1[1] = new Point3D(po.Points[1].X - x, po.Points[1].Y + y, topInt);
								pts1[2] = new Point3D(po.Points[2].X - x, po.Points[2].Y - y, topInt);
								pts1[3] = new Point3D(po.Points[3].X + x, po.Points[3].Y - y, topInt);
								// This constructor replaces the one built above, taking the
								// outline, the inset outline and both heights.
								footing = new FootingGLX(sec.Shape, pts, pts1, sec.Size.H1, sec.Size.H2);
							}
							// Any shape other than the octagon needs only one Quads buffer.
							if(sec.Shape != "八角形"){
								int pid = m_NextPickId++;
								int id = GL.GenBuffer();
								float[] vertices = footing.GetVertices(true).ToArray();
								GL.BindBuffer(BufferTarget.ArrayBuffer, id);
								GL.BufferData<float>(BufferTarget.ArrayBuffer, vertices.Length * sizeof(float), vertices, BufferUsageHint.StaticDraw);
								GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
								BufferGLX vBuffer = new BufferGLX(po.Id, "FootingBody", id, PrimitiveType.Quads, vertices, m_BodyColor, m_BodyAlpha); 
								vBuffer.PickId = pid;
								vBuffer.DistPoint = p;
								m_BodyFooting.Add(vBuffer);
							}else{
								// 8角形の場合は２つの独立した三次元形状で表現する。
								// 下側
								int pid = m_NextPickId++;
								int id = GL.GenBuffer();
								float[] vertices = footing.GetVertices(true).ToArray();
								GL.BindBuffer(BufferTarget.ArrayBuffer, id);
								GL.BufferData<float>(BufferTarget.ArrayBuffer, vertices.Length * sizeof(float), vertices, BufferUsageHint.StaticDraw);
								GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
								BufferGLX vBuffer = new BufferGLX(po.Id, "FootingBody", id, PrimitiveType.Quads, vertices, m_BodyColor, m_BodyAlpha); 
								vBuffer.PickId = pid;
								vBuffer.DistPoint = p;
								m_BodyFooting.Add(vBuffer);
								// 上側
								id = GL.GenBuffer();
								// The upper octagon part comes from a separate vertex set drawn as
								// Triangles and shares the lower part's pick id and DistPoint.
								vertices = footing.GetOctagonTopVertices(true).ToArray();
								GL.BindBuffer(BufferTarget.ArrayBuffer, id);
								GL.BufferData<float>(BufferTarget.ArrayBuffer, vertices.Length * sizeof(float), vertices, BufferUsageHint.StaticDraw);
								GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
								BufferGLX vBuffer1 = new BufferGLX(po.Id, "FootingBody", id, PrimitiveType.Triangles, vertices, m_BodyColor, m_BodyAlpha); 
								vBuffer1.PickId = pid;
								vBuffer1.DistPoint = p;
								m_BodyFooting.Add(vBuffer1);
							}
						}
					}
				}
			}catch(Exception ex){
				// The rethrown message ends with the form name and ".SetFootingBody" so the
				// failing builder can be identified.
				throw new System.ApplicationException(ex.Message + "(" + this.Name + ".SetFootingBody)");
			}
		}
	}
}
