/*
 * Builds and releases the OpenGL vertex buffers this 3D form draws, and reacts to picks in the
 * view. A pick looks up the hit point, line or polygon in m_Dp by buffer name and id and, on a
 * left click, shows its floor and code as a tooltip on glc while starting timer tm. SetBaseLine
 * turns the m_Dp grid lines into line, circle and text-quad buffers through GetCircleBuffer,
 * GetTextBuffer and GetBuffer, which upload vertices with GL calls. ClearBuffer and SetBaseLine
 * delete the GL buffer names held in the m_ lists before clearing those lists. DrawLegend fills
 * dpLegend with colored swatches and their labels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SYRALIO;
using OpenTK.Graphics.OpenGL;
using System.Drawing.Drawing2D;
using System.Text;

namespace RcDesigner {
	/// <summary>
	/// 三次元表示フォーム
	/// </summary>
	public partial class frm3D : Form {
		#region イベントハンドラ
		/// <summary>
		/// ピッキング取得イベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void frm3D_ObjectPicked(object sender, ObjectPickedEventArgs e) {
			// Only the first selected buffer is used, so any other entries in the selection are
			// ignored. When nothing is selected the handler does nothing.
			if (e.SelectedBuffers.Count > 0) {
				string name = e.SelectedBuffers[0].Name;
				int id = e.SelectedBuffers[0].Id;
				bool isRight = e.IsRightClick;
				// The buffer name decides which m_Dp collection the id is looked up in. ColumnBody
				// uses Points, BeamBody and WallBody use Lines, and SlabBody and FootingBody use
				// Polygons. Any other name is ignored.
				if (name == "ColumnBody") {
					//円
					PointObject po = m_Dp.Points.SearchById(id);
					// An id that is not found (null) does nothing. A missing Floor or Code key
					// falls back to empty text, so Floor "2F" with no Code gives the tag "2F".
					if (po != null) {
						string floor = string.Empty;
						if (po.Info.ContainsKey("Floor")) floor = po.Info["Floor"].ToString();
						string code = string.Empty;
						if (po.Info.ContainsKey("Code")) code = po.Info["Code"].ToString();
						string tag = floor + code;
						// Only left clicks show a tooltip, because the right-click branch is
						// empty. The tip is skipped when both parts are empty. Otherwise the timer
						// is set to 3000 ms and started before the tip is shown; AddHandler wires
						// the timer's Tick to tm_Tick.
						if (!isRight) {
							if (tag != string.Empty) {
								tm.Interval = 3000;
								tm.Start();
								tip.SetToolTip(glc, tag);
							}
						} else {

						}
					}
				} else if (name == "BeamBody") {
					//線
					LineObject lo = m_Dp.Lines.SearchById(id);
					// Same floor-plus-code tooltip as the column case, read from the picked line
					// object.
					if (lo != null) {
						string floor = string.Empty;
						if (lo.Info.ContainsKey("Floor")) floor = lo.Info["Floor"].ToString();
						string code = string.Empty;
						if (lo.Info.ContainsKey("Code")) code = lo.Info["Code"].ToString();
						string tag = floor + code;
						if (!isRight) {
							if (tag != string.Empty) {
								tm.Interval = 3000;
								tm.Start();
								tip.SetToolTip(glc, tag);
							}
						} else {

						}
					}
				} else if (name == "WallBody") {
					//線
					LineObject lo = m_Dp.Lines.SearchById(id);
					// Walls are stored as line objects, so the lookup is the same as for beams.
					if (lo != null) {
						string floor = string.Empty;
						if (lo.Info.ContainsKey("Floor")) floor = lo.Info["Floor"].ToString();
						string code = string.Empty;
						if (lo.Info.ContainsKey("Code")) code = lo.Info["Code"].ToString();
						string tag = floor + code;
						if (!isRight) {
							if (tag != string.Empty) {
								tm.Interval = 3000;
								tm.Start();
								tip.SetToolTip(glc, tag);
							}
						} else {

						}
					}
				} else if (name == "SlabBody") {
					//面
					PolygonObject po = m_Dp.Polygons.SearchById(id);
					// Slabs resolve through the polygon collection and build the same tag.
					if (po != null) {
						string floor = string.Empty;
						if (po.Info.ContainsKey("Floor")) floor = po.Info["Floor"].ToString();
						string code = string.Empty;
						if (po.Info.ContainsKey("Code")) code = po.Info["Code"].ToString();
						string tag = floor + code;
						if (!isRight) {
							if (tag != string.Empty) {
								tm.Interval = 3000;
								tm.Start();
								tip.SetToolTip(glc, tag);
							}
						} else {

						}
					}
				} else if (name == "FootingBody") {
					//面
					PolygonObject po = m_Dp.Polygons.SearchById(id);
					// Footings are polygons too and share the slab lookup and tooltip steps.
					if (po != null) {
						string floor = string.Empty;
						if (po.Info.ContainsKey("Floor")) floor = po.Info["Floor"].ToString();
						string code = string.Empty;
						if (po.Info.ContainsKey("Code")) code = po.Info["Code"].ToString();
						string tag = floor + code;
						if (!isRight) {
							if (tag != string.Empty) {
								tm.Interval = 3000;
								tm.Start();
								tip.SetToolTip(glc, tag);
							}
						} else {

						}
					}
				}
			}
		}
		#endregion

		#region メソッド
		/// <summary>
		/// イベントハンドラ追加
		/// </summary>
		private void AddHandler() {
			// Call this once only, because += adds a second subscription if it runs again. The two
			// group checkboxes go to the *All handlers. The per-member checkboxes of each group
			// share one handler, chkBody_CheckedChanged for bodies and chkBar_CheckedChanged for
			// bars.
			this.chkBody.CheckedChanged += new EventHandler(this.chkBodyAll_CheckedChanged);
			this.chkBar.CheckedChanged += new EventHandler(this.chkBarAll_CheckedChanged);
			this.chkBodyColumn.CheckedChanged += new EventHandler(this.chkBody_CheckedChanged);
			this.chkBodyBeam.CheckedChanged += new EventHandler(this.chkBody_CheckedChanged);
			this.chkBodyWall.CheckedChanged += new EventHandler(this.chkBody_CheckedChanged);
			this.chkBodySlab.CheckedChanged += new EventHandler(this.chkBody_CheckedChanged);
			this.chkBodyFooting.CheckedChanged += new EventHandler(chkBody_CheckedChanged);
			this.chkBarColumn.CheckedChanged += new EventHandler(this.chkBar_CheckedChanged);
			this.chkBarBeam.CheckedChanged += new EventHandler(this.chkBar_CheckedChanged);
			this.chkBarWall.CheckedChanged += new EventHandler(this.chkBar_CheckedChanged);
			this.chkBarSlab.CheckedChanged += new EventHandler(this.chkBar_CheckedChanged);
			this.chkBarFooting.CheckedChanged += new EventHandler(this.chkBar_CheckedChanged);
			this.btnRedraw.Click += new EventHandler(btnRedraw_Click);
			this.tm.Tick += new EventHandler(tm_Tick);
			this.ObjectPicked += new EventHandler<ObjectPickedEventArgs>(this.frm3D_ObjectPicked);
		}
		/// <summary>
		/// 凡例
		/// </summary>
		private void DrawLegend() {
			// Rows stack downward from y=1200 in steps of elevation (100). Row k, counting from 0,
			// sits at y = 1200 - 100k, so the eleventh row, high strength, ends at y=200.
			float topPos = 1200;
			float elevation = 100;
			//D10--pos1
			var pos1 = new PointF(400, topPos);
			var ps1 = PointShapeEnum.Sq;
			var size1 = new SizeF(300, 40);
			var color1 = Rcd.D10Color;
			var penWidth1 = 1f;
			var style1 = DashStyle.Solid;
			// Each swatch is a filled square shape at x=400, sized 300 by 40, in the bar color
			// taken from Rcd.
			PointObject po1 = new PointObject(pos1, string.Empty, ps1, size1, color1, penWidth1, style1);
			po1.IsFill = true;
			dpLegend.Points.Add(po1);

			//D10文面
			string text1 = "D10";
			Font font1 = new Font("ＭＳ ゴシック", 9);
			// The label is offset -350 in X and +30 in Y from its swatch, so the first label is at
			// (50, 1230).
			var pos2 = new PointF(pos1.X - 350, pos1.Y + 30);
			var object1 = new StringObject(text1, pos2, 0, font1, Color.Black);
			dpLegend.Strings.Add(object1);

			// Each later row repeats the swatch-and-label pattern after lowering topPos by one
			// elevation step.
			topPos -= elevation;//D13--pos2
			var pos3 = new PointF(400, topPos);
			var ps2 = PointShapeEnum.Sq;
			var size2 = new SizeF(300, 40);
			var color2 = Rcd.D13Color;
			var penWidth2 = 1f;
			var style2 = DashStyle.Solid;
			PointObject po2 = new PointObject(pos3, string.Empty, ps2, size2, color2, penWidth2, style2);
			po2.IsFill = true;
			dpLegend.Points.Add(po2);

			//D13文面
			string text2 = "D13";
			Font font2 = new Font("ＭＳ ゴシック", 9);
			var pos4 = new PointF(pos3.X - 350, pos3.Y + 30);
			var object2 = new StringObject(text2, pos4, 0, font2, Color.Black);
			dpLegend.Strings.Add(object2);

			topPos -= elevation;//D16--pos3
			var pos5 = new PointF(400, topPos);
			var ps3 = PointShapeEnum.Sq;
			var size3 = new SizeF(300, 40);
			var color3 = Rcd.D16Color;
			var penWidth3 = 1f;
			var style3 = DashStyle.Solid;
			PointObject po3 = new PointObject(pos5, string.Empty, ps3, size3, color3, penWidth3, style3);
			po3.IsFill = true;
			dpLegend.Points.Add(po3);

			//D16文面
			string text3 = "D16";
			Font font3 = new Font("ＭＳ ゴシック", 9);
			var pos6 = new PointF(pos5.X - 350, pos5.Y + 30);
			var object3 = new StringObject(text3, pos6, 0, font3, Color.Black);
			dpLegend.Strings.Add(object3);

			topPos -= elevation;//D19--pos4
			var pos7 = new PointF(400, topPos);
			var ps4 = PointShapeEnum.Sq;
			var size4 = new SizeF(300, 40);
			var color4 = Rcd.D19Color;
			var penWidth4 = 1f;
			var style4 = DashStyle.Solid;
			PointObject po4 = new PointObject(pos7, string.Empty, ps4, size4, color4, penWidth4, style4);
			po4.IsFill = true;
			dpLegend.Points.Add(po4);

			//D19文面
			string text4 = "D19";
			Font font4 = new Font("ＭＳ ゴシック", 9);
			var pos8 = new PointF(pos7.X - 350, pos7.Y + 30);
			var object4 = new StringObject(text4, pos8, 0, font4, Color.Black);
			dpLegend.Strings.Add(object4);

			topPos -= elevation;//D22--pos5
			var pos9 = new PointF(400, topPos);
			var ps5 = PointShapeEnum.Sq;
			var size5 = new SizeF(300, 40);
			var color5 = Rcd.D22Color;
			var penWidth5 = 1f;
			var style5 = DashStyle.Solid;
			PointObject po5 = new PointObject(pos9, string.Empty, ps5, size5, color5, penWidth5, style5);
			po5.IsFill = true;
			dpLegend.Points.Add(po5);

			//D22文面
			string text5 = "D22";
			Font font5 = new Font("ＭＳ ゴシック", 9);
			var pos10 = new PointF(pos9.X - 350, pos9.Y + 30);
			var object5 = new StringObject(text5, pos10, 0, font5, Color.Black);
			dpLegend.Strings.Add(object5);

			topPos -= elevation;//D25--pos6
			var pos11 = new PointF(400, topPos);
			var ps6 = PointShapeEnum.Sq;
			var size6 = new SizeF(300, 40);
			var color6 = Rcd.D25Color;
			var penWidth6 = 1f;
			var style6 = DashStyle.Solid;
			PointObject po6 = new PointObject(pos11, string.Empty, ps6, size6, color6, penWidth6, style6);
			po6.IsFill = true;
			dpLegend.Points.Add(po6);

			//D25文面
			string text6 = "D25";
			Font font6 = new Font("ＭＳ ゴシック", 9);
			var pos12 = new PointF(pos11.X - 350, pos11.Y + 30);
			var object6 = new StringObject(text6, pos12, 0, font6, Color.Black);
			dpLegend.Strings.Add(object6);

			topPos -= elevation;//D29--pos7
			var pos13 = new PointF(400, topPos);
			var ps7 = PointShapeEnum.Sq;
			var size7 = new SizeF(300, 40);
			var color7 = Rcd.D29Color;
			var penWidth7 = 1f;
			var style7 = DashStyle.Solid;
			PointObject po7 = new PointObject(pos13, string.Empty, ps7, size7, color7, penWidth7, style7);
			po7.IsFill = true;
			dpLegend.Points.Add(po7);

			//D29文面
			string text7 = "D29";
			Font font7 = new Font("ＭＳ ゴシック", 9);
			var pos14 = new PointF(pos13.X - 350, pos13.Y + 30);
			var object7 = new StringObject(text7, pos14, 0, font7, Color.Black);
			dpLegend.Strings.Add(object7);

			topPos -= elevation;//D32--pos8
			var pos15 = new PointF(400, topPos);
			var ps8 = PointShapeEnum.Sq;
			var size8 = new SizeF(300, 40);
			var color8 = Rcd.D32Color;
			var penWidth8 = 1f;
			var style8 = DashStyle.Solid;
			PointObject po8 = new PointObject(pos15, string.Empty, ps8, size8, color8, penWidth8, style8);
			po8.IsFill = true;
			dpLegend.Points.Add(po8);

			//D32文面
			string text8 = "D32";
			Font font8 = new Font("ＭＳ ゴシック", 9);
			var pos16 = new PointF(pos15.X - 350, pos15.Y + 30);
			var object8 = new StringObject(text8, pos16, 0, font8, Color.Black);
			dpLegend.Strings.Add(object8);

			topPos -= elevation;//D35--pos9
			var pos17 = new PointF(400, topPos);
			var ps9 = PointShapeEnum.Sq;
			var size9 = new SizeF(300, 40);
			var color9 = Rcd.D35Color;
			var penWidth9 = 1f;
			var style9 = DashStyle.Solid;
			PointObject po9 = new PointObject(pos17, string.Empty, ps9, size9, color9, penWidth9, style9);
			po9.IsFill = true;
			dpLegend.Points.Add(po9);

			//D35文面
			string text9 = "D35";
			Font font9 = new Font("ＭＳ ゴシック", 9);
			var pos18 = new PointF(pos17.X - 350, pos17.Y + 30);
			var object9 = new StringObject(text9, pos18, 0, font9, Color.Black);
			dpLegend.Strings.Add(object9);

			topPos -= elevation;//D38--pos10
			var pos19 = new PointF(400, topPos);
			var ps10 = PointShapeEnum.Sq;
			var size10 = new SizeF(300, 40);
			var color10 = Rcd.D38Color;
			var penWidth10 = 1f;
			var style10 = DashStyle.Solid;
			PointObject po10 = new PointObject(pos19, string.Empty, ps10, size10, color10, penWidth10, style10);
			po10.IsFill = true;
			dpLegend.Points.Add(po10);

			//D38文面
			string text10 = "D38≧";
			Font font10 = new Font("ＭＳ ゴシック", 9);
			var pos20 = new PointF(pos19.X - 350, pos19.Y + 30);
			var object10 = new StringObject(text10, pos20, 0, font10, Color.Black);
			dpLegend.Strings.Add(object10);

			topPos -= elevation;//高強度--pos11
			var pos21 = new PointF(400, topPos);
			var ps11 = PointShapeEnum.Sq;
			var size11 = new SizeF(300, 40);
			// The high-strength row comes last, at y=200.
			var color11 = Rcd.HighStrengthColor;
			var penWidth11 = 1f;
			var style11 = DashStyle.Solid;
			PointObject po11 = new PointObject(pos21, string.Empty, ps11, size11, color11, penWidth11, style11);
			po11.IsFill = true;
			dpLegend.Points.Add(po11);

			//高強度(D38以上)文面
			string text11 = "高強";
			Font font11 = new Font("ＭＳ ゴシック", 9);
			var pos22 = new PointF(pos21.X - 350, pos21.Y + 30);
			var object11 = new StringObject(text11, pos22, 0, font11, Color.Black);
			dpLegend.Strings.Add(object11);
		}
		/// <summary>
		/// 内部バッファをクリアする
		/// </summary>
		private void ClearBuffer() {
			// Any failure is rethrown as ApplicationException carrying only the message, so the
			// original exception type and stack trace are not kept in the new one.
			try {
				// Null lists are skipped. Each entry's GL buffer name is deleted before the list
				// is cleared, because clearing the list alone would leave the GL buffers
				// allocated. Base-line entries made by GetTextBuffer also hold a
				// texture-coordinate buffer, and a TexCoordNumber of 0 means there is none.
				if (this.m_BaseLine != null) {
					//前に生成されたバッファをクリアする
					foreach (BufferGLX buf in m_BaseLine) {
						GL.DeleteBuffer(buf.Number);
						if (buf.TexCoordNumber != 0) GL.DeleteBuffer(buf.TexCoordNumber);
					}
					m_BaseLine.Clear();
				}

				// The remaining body and bar lists follow the same delete-then-clear pattern,
				// deleting only Number for each entry.
				if (this.m_BodyColumn != null) {
					//前に生成されたバッファをクリアする
					foreach (BufferGLX buf in m_BodyColumn) {
						GL.DeleteBuffer(buf.Number);
					}
					m_BodyColumn.Clear();
				}

				if (this.m_BodyBeam != null) {
					//前に生成されたバッファをクリアする
					foreach (BufferGLX buf in m_BodyBeam) {
						GL.DeleteBuffer(buf.Number);
					}
					m_BodyBeam.Clear();
				}

				if (this.m_BodyWall != null) {
					//前に生成されたバッファをクリアする
					foreach (BufferGLX buf in m_BodyWall) {
						GL.DeleteBuffer(buf.Number);
					}
					m_BodyWall.Clear();
				}

				if (this.m_BodySlab != null) {
					//前に生成されたバッファをクリアする
					foreach (BufferGLX buf in m_BodySlab) {
						GL.DeleteBuffer(buf.Number);
					}
					m_BodySlab.Clear();
				}

				if (this.m_BodyFooting != null) {
					//前に生成されたバッファをクリアする
					foreach (BufferGLX buf in m_BodyFooting) {
						GL.DeleteBuffer(buf.Number);
					}
					m_BodyFooting.Clear();
				}

				if (this.m_BarColumn != null) {
					//前に生成されたバッファをクリアする
					foreach (BufferGLX buf in m_BarColumn) {
						GL.DeleteBuffer(buf.Number);
					}
					m_BarColumn.Clear();
				}

				if (this.m_BarBeam != null) {
					//前に生成されたバッファをクリアする
					foreach (BufferGLX buf in m_BarBeam) {
						GL.DeleteBuffer(buf.Number);
					}
					m_BarBeam.Clear();
				}

				if (this.m_BarWall != null) {
					//前に生成されたバッファをクリアする
					foreach (BufferGLX buf in m_BarWall) {
						GL.DeleteBuffer(buf.Number);
					}
					m_BarWall.Clear();
				}

				if (this.m_BarSlab != null) {
					//前に生成されたバッファをクリアする
					foreach (BufferGLX buf in m_BarSlab) {
						GL.DeleteBuffer(buf.Number);
					}
					m_BarSlab.Clear();
				}

				if (this.m_BarFooting != null) {
					//前に生成されたバッファをクリアする
					foreach (BufferGLX buf in m_BarFooting) {
						GL.DeleteBuffer(buf.Number);
					}
					m_BarFooting.Clear();
				}
			} catch (Exception ex) {
				throw new ApplicationException(ex.Message);
			}
		}
		/// <summary>
		/// カメラの中心位置を設定
		/// </summary>
		private void SetCenter() {
			try {
				// m_Center is set only when there are at least two horizontal and two vertical
				// lines. Otherwise it keeps its previous value.
				var lstHorizontal = m_Dp.BaseLines.GetHorizontals(true).ToList();
				var lstVertical = m_Dp.BaseLines.GetVerticals(true).ToList();
				if (lstHorizontal.Count > 1 && lstVertical.Count > 1) {
					//座標でソートする
					var comparer = new LineSortComparer();
					lstHorizontal.Sort(comparer);
					lstVertical.Sort(comparer);

					//中心を求める(Z軸は0)
					float cx1 = lstVertical[0].Sx;
					float cx2 = lstVertical[lstVertical.Count - 1].Sx;
					float cy1 = lstHorizontal[0].Sy;
					float cy2 = lstHorizontal[lstHorizontal.Count - 1].Sy;

					//中心
					float x = (cx1 + cx2) / 2;
					float y = (cy1 + cy2) / 2;
					float z = 0;
					m_Center = new Point3D(x, y, z);
				}
			} catch (Exception ex) {
				throw new ApplicationException(ex.Message);
			}
		}
		/// <summary>
		/// 基準線バッファの作成
		/// </summary>
		private void SetBaseLine() {
			// The Graphics object is used only to measure label text and is disposed in finally,
			// even on failure.
			var g = glc.CreateGraphics();

			try {
				//バッファのクリア
				foreach (BufferGLX buf in m_BaseLine) {
					GL.DeleteBuffer(buf.Number);
					if (buf.TexCoordNumber != 0) GL.DeleteBuffer(buf.TexCoordNumber);
				}
				m_BaseLine.Clear();

				//レイヤ「基準線」の線オブジェクトを取得する
				List<BaseLineGLX> lstBaseLine = new List<BaseLineGLX>();
				var lstLine = m_Dp.BaseLines.SearchByLayer(LayerEnum.BaseLine.ToString(), true).ToList();

				//テキストサイズの取得
				var lastBaseLine = lstLine.OrderBy(b => b.Name.Length).LastOrDefault();//最も長い名前の基準線
				string baseLineText = "XXX";//3文字で計算する
				int length = 3;//文字サイズの幅
				if (lastBaseLine != null) {
					baseLineText = lastBaseLine.Name;
					length = Encoding.GetEncoding("Shift_JIS").GetByteCount(lastBaseLine.Name);
				}
				var baseLineSize = g.MeasureString(baseLineText, m_BaseLineFont);
				// The radius is half the measured text width. Text 60 wide gives circles of radius
				// 30 at every line end.
				var baseLineCircleRadius = baseLineSize.Width / 2;

				//設定用リストに追加
				for (int i = 0; i < lstLine.Count; i++) {
					var line = lstLine[i];
					// Z is forced to 0 so the grid lies in the ground plane.
					Point3D start = new Point3D(line.Left.X, line.Left.Y, 0);
					Point3D end = new Point3D(line.Right.X, line.Right.Y, 0);
					//円の中心は線の端点から円の半径分ずらした位置
					Point3D center1 = new Point3D(start.X - baseLineCircleRadius, start.Y, start.Z);
					Point3D center2 = new Point3D(end.X + baseLineCircleRadius, end.Y, end.Z);
					//垂直線
					if (line.IsVertical) {
						center1 = new Point3D(start.X, start.Y - baseLineCircleRadius, start.Z);
						center2 = new Point3D(end.X, end.Y + baseLineCircleRadius, end.Z);
					}
					var item = new BaseLineGLX(start, end, center1, center2, baseLineCircleRadius, line.Name);
					lstBaseLine.Add(item);
				}

				foreach (var item in lstBaseLine) {
					//線
					List<float> lstVertex = new List<float>() {
						item.Start.X, item.Start.Y, item.Start.Z,
						item.End.X, item.End.Y, item.End.Z
					};
					// The two-vertex line (six floats) is uploaded here directly rather than
					// through GetBuffer, so its BufferGLX gets no DistPoint.
					int line = GL.GenBuffer();
					float[] vertices = lstVertex.ToArray();
					GL.BindBuffer(BufferTarget.ArrayBuffer, line);
					GL.BufferData(BufferTarget.ArrayBuffer, vertices.Length * sizeof(float), vertices, BufferUsageHint.StaticDraw);
					GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
					BufferGLX bufLine = new("BaseLine", line, PrimitiveType.Lines, vertices, item.Color);
					m_BaseLine.Add(bufLine);

					//円1
					if (!item.Center1.Equals(Point3D.Null)) {
						bufLine = GetCircleBuffer("BaseLine", item.Center1, item.Radius, item.Color);
						m_BaseLine.Add(bufLine);
						var bufLine2 = GetTextBuffer(item.Text, item.Center1, item.Radius * 1.6f, item.Radius * 1.6f, m_BaseLineFont);
						m_BaseLine.Add(bufLine2);
					}
					//円2
					if (!item.Center2.Equals(Point3D.Null)) {
						bufLine = GetCircleBuffer("BaseLine", item.Center2, item.Radius, item.Color);
						m_BaseLine.Add(bufLine);
						var bufLine2 = GetTextBuffer(item.Text, item.Center2, item.Radius * 1.6f, item.Radius * 1.6f, m_BaseLineFont);
						m_BaseLine.Add(bufLine2);
					}
				}
			} catch (Exception ex) {
				// The form name and method name are appended to the message to locate where the
				// failure happened.
				throw new ApplicationException(ex.Message + "(" + this.Name + ".SetBaseLine" + ")");
			} finally {
				g.Dispose();
			}
		}
		#endregion
		/// <summary>
		/// 円バッファの作成
		/// 円は正n角形で近似する(円に内接する)
		/// 半径radiusの正n角形の頂点、3次元ベクトル(X,Y,Z)がn個生成
		/// </summary>
		/// <param name="name">名前</param>
		/// <param name="center">中心位置</param>
		/// <param name="radius">半径</param>
		/// <param name="color">色</param>
		/// <param name="n">分割数</param>
		/// <returns></returns>
		private BufferGLX GetCircleBuffer(string name, Point3D center, float radius, Color color, int n = 24) {
			List<float> lstVertex = new List<float>(n * 3);

			//中心(center)半径(r)の円上の点
			for (int i = 0; i < n; i++) {
				// Vertex i lies at angle 2πi/n in the plane z = center.Z. The default n=24 places
				// a vertex every 15 degrees, giving 72 floats in all. LineLoop joins the last
				// vertex back to the first, so the start is not repeated.
				double theta = 2 * Math.PI * i / n;
				lstVertex.Add(center.X + radius * (float)Math.Cos(theta));
				lstVertex.Add(center.Y + radius * (float)Math.Sin(theta));
				lstVertex.Add(center.Z);
			}
			// The circle's center becomes its DistPoint.
			return GetBuffer(name, PrimitiveType.LineLoop, lstVertex, color, center);
		}
		/// <summary>
		/// 文字列バッファの作成
		/// 四角形のテクスチャを貼り付ける
		/// 4頂点の3次元ベクトル(X,Y,Z)のバッファ
		/// </summary>
		/// <param name="text">表示する文字列</param>
		/// <param name="center">文字の中心</param>
		/// <param name="width">文字幅</param>
		/// <param name="height">文字高さ</param>
		/// <param name="font">Font</param>
		/// <returns></returns>
		private BufferGLX GetTextBuffer(string text, Point3D center, float width, float height, Font font) {
			(int texId, int pixW, int pixH) = TextTextureCache.GetOrCreate(text, font);

			//実サイズ計算
			var w = width > 0 ? width : pixW;
			var h = height > 0 ? height : pixH;

			//描く矩形
			float left = center.X - w / 2f;
			float right = center.X + w / 2f;
			float top = center.Y + h / 2f;
			float bottom = center.Y - h / 2f;
			float[] verts = { left, top, center.Z, right, top, center.Z, right, bottom, center.Z, left, bottom, center.Z };

			// UV
			float[] uv = { 0, 1, 1, 1, 1, 0, 0, 0 };
			// The UV pairs follow the same corner order, with v=1 on the top corners and v=0 on
			// the bottom ones. Vertex positions and texture coordinates go into two separate GL
			// buffers.
			int vbo = GL.GenBuffer();
			GL.BindBuffer(BufferTarget.ArrayBuffer, vbo);
			GL.BufferData(BufferTarget.ArrayBuffer, verts.Length * sizeof(float), verts, BufferUsageHint.StaticDraw);
			GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
			int uvVbo = GL.GenBuffer();
			GL.BindBuffer(BufferTarget.ArrayBuffer, uvVbo);
			GL.BufferData(BufferTarget.ArrayBuffer, uv.Length * sizeof(float), uv, BufferUsageHint.StaticDraw);
			GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
			// The text becomes the buffer name. The UV buffer name is stored so that ClearBuffer
			// and SetBaseLine can delete it later. Neither of them deletes the texture id itself.
			var buf = new BufferGLX(text, vbo, PrimitiveType.Quads, verts, Color.White) { DistPoint = center };
			buf.TextureId = texId;
			buf.TexCoordNumber = uvVbo; // 解放時に GL.DeleteBuffer する
			buf.TexCoords = uv;
			return buf;
		}
		/// <summary>
		/// バッファの作成
		/// </summary>
		/// <param name="name">名前</param>
		/// <param name="type">バッファタイプ(PrimitiveType)</param>
		/// <param name="lstVertex">頂点情報</param>
		/// <param name="color">色</param>
		/// <param name="distPoint">背面かどうか判定する位置</param>
		/// <returns></returns>
		private BufferGLX GetBuffer(string name, PrimitiveType type, List<float> lstVertex, Color color, Point3D distPoint) {
			// The floats are uploaded as a static array buffer and then unbound. The caller keeps
			// the returned buffer name and deletes it later, as ClearBuffer does for its lists.
			int buffer = GL.GenBuffer();
			float[] vertices = lstVertex.ToArray();
			GL.BindBuffer(BufferTarget.ArrayBuffer, buffer);
			GL.BufferData(BufferTarget.ArrayBuffer, vertices.Length * sizeof(float), vertices, BufferUsageHint.StaticDraw);
			GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
			BufferGLX result = new(name, buffer, type, vertices, color) { DistPoint = distPoint };
			return result;
		}
	}
}
