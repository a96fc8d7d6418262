/*
 * Draws one floor's plan onto a DrawingSheet: the named base lines with span dimensions, then the
 * outlines, codes and section text of the columns, beams, walls and slabs on that floor, and
 * footings when the floor is "F". Members are picked by exact layer name, formed as kind + "_" +
 * Floor ("Slab_2", for example), except footings, whose layer is plain "Footing". When DrawBar is
 * set and a section is found through Rcd, each member's bars are fetched in the section's local
 * coordinates, moved and rotated into the plan, and then drawn.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SYRALIO;

namespace RcDesigner
{
	/// <summary>
	/// 伏図(DXF)作成クラス
	/// </summary>
	/// <remarks>
	/// 1つの階(Floorが"F"なら基礎)の通り芯、その階のﾚｲﾔの部材の外形・符号・鉄筋、部材ﾘｽﾄを描きます。
	/// </remarks>
	public class Plan : DrawingSheet
	{
		#region privateメンバ
		/// <summary>
		/// Floor name used as the layer suffix and in the title; "F" selects the foundation plan,
		/// and an empty value matches only layers ending in "_".
		/// </summary>
		private string m_Floor = string.Empty;
		#endregion

		/// <summary>
		/// ｺﾝｽﾄﾗｸﾀ
		/// </summary>
		public Plan(Rcd rcd, DrawingPanel dp, SYRALIO.Drawing cd) : base(rcd, dp, cd) { }

		#region publicプロパティ
		/// <summary>
		/// 階名("F"は基礎)
		/// </summary>
		public string Floor { get { return m_Floor; } set { m_Floor = value; } }
		#endregion

		#region protectedメソッド
		protected override string SetArea(DrawingArea area)
		{
			area.SetPlan();
			// Builds the sheet title, e.g. floor "2" gives "2階伏図".
			return (m_Floor == "F") ? "基礎伏図" : m_Floor + "階伏図";
		}

		protected override void DrawMembers(DrawingArea area)
		{
			// Base lines go first so the member outlines are drawn over them.
			DrawBaseLines(area);
			DrawColumns();
			DrawLineMembers("Beam");
			DrawLineMembers("Wall");
			DrawPolygonMembers("Slab_" + m_Floor);
			// Footings have no floor suffix in their layer, so only the foundation plan looks for
			// them.
			if (m_Floor == "F") DrawPolygonMembers("Footing");
		}
		#endregion

		#region privateメソッド
		/// <summary>
		/// 名前のある通り芯を範囲の外まで描き、間の寸法を付ける
		/// </summary>
		private void DrawBaseLines(DrawingArea area)
		{
			// Overrun of 15 scaled by m_Cd.Scale, e.g. 1500 at scale 100, so base lines run past
			// the area edges by the same distance on paper at any scale.
			float m = 15f * m_Cd.Scale;
			List<float> xs = new List<float>();
			List<float> ys = new List<float>();
			for (int i = 0; i < m_Dp.BaseLines.Count; i++)
			{
				LineObject l = m_Dp.BaseLines[i];
				// Unnamed base lines are neither drawn nor dimensioned.
				if (l.Name == string.Empty) continue;

				PointF sp = l.Start;
				PointF ep = l.End;
				// Vertical and horizontal lines are stretched across the whole area and their
				// positions (offset by m_Shift) are kept for dimensions; inclined lines keep their
				// own ends and get no dimension.
				if (l.IsVertical)
				{
					sp = new PointF(l.Sx, area.Sy - m);
					ep = new PointF(l.Sx, area.Ey + m);
					xs.Add(l.Sx + m_Shift.X);
				}
				else if (l.IsHorizontal)
				{
					sp = new PointF(area.Sx - m, l.Sy);
					ep = new PointF(area.Ex + m, l.Sy);
					ys.Add(l.Sy + m_Shift.Y);
				}
				DrawBaseLine(ToSheet(sp), ToSheet(ep), l.Name);
			}
			// Span dimensions are placed 4 scaled units from Origin, below for x positions and to
			// the left for y positions.
			DrawSpans(xs, true, Origin.Y - 4f * m_Cd.Scale);
			DrawSpans(ys, false, Origin.X - 4f * m_Cd.Scale);
		}

		/// <summary>
		/// 柱の外形、符号、主筋
		/// </summary>
		private void DrawColumns()
		{
			string layer = "Column_" + m_Floor;
			for (int i = 0; i < m_Dp.Points.Count; i++)
			{
				PointObject pt = m_Dp.Points[i];
				if (pt.Layer != layer) continue;

				// Section text is width x height, e.g. "600x700".
				DrawOutline(pt.ToPolygonObject().Points, "Column", GetCode(pt), pt.Size.Width.ToString() + "x" + pt.Size.Height.ToString());

				SecColumn sec = m_Rcd.GetSecColumn(pt);
				// The outline and code are already drawn, so a missing section or hidden bars only
				// drop the rebar circles.
				if (DrawBar == false || sec == null) continue;
				//主筋は柱の点からの位置で返るので、点に移して柱の回転角だけ回す
				float r = pt.Info.ContainsKey("Rotate") ? Convert.ToSingle(pt.Info["Rotate"]) : 0f;
				foreach (PointObject bar in sec.GetMainBarList(true))
				{
					// The bar offset is added to the column point, then turned about that point by
					// the column's Rotate value, which is 0 when absent.
					PointF p = DrawingPanel.GetRotatedPoint(new PointF(pt.X + bar.X, pt.Y + bar.Y), pt.Point, r);
					m_Cd.AddCircle(ToSheet(p), bar.Size.Width / 2f, "Rebar");
				}
			}
		}

		/// <summary>
		/// 梁・壁の外形(幅Thicknessの帯)、符号、鉄筋
		/// </summary>
		/// <param name="kind">"Beam"または"Wall"</param>
		private void DrawLineMembers(string kind)
		{
			string layer = kind + "_" + m_Floor;
			for (int i = 0; i < m_Dp.Lines.Count; i++)
			{
				LineObject lo = m_Dp.Lines[i];
				if (lo.Layer != layer) continue;

				// Beams with a "Size" entry show it, and every other member shows its thickness,
				// e.g. "t=180".
				string section = (kind == "Beam" && lo.Info.ContainsKey("Size")) ? lo.Info["Size"].ToString() : "t=" + lo.Thickness.ToString();
				DrawOutline(lo.ToPolygonObject().Points, kind, GetCode(lo), section);

				if (DrawBar == false) continue;
				List<LineObject> bars = new List<LineObject>();
				if (kind == "Beam")
				{
					SecBeam sec = m_Rcd.GetSecBeam(lo);
					if (sec != null) bars.AddRange(sec.GetPlaneBars(lo, true, 1));
				}
				else
				{
					SecWall sec = m_Rcd.GetSecWall(lo);
					if (sec != null) sec.GetHorizontalBar(lo, lo.LeftTopMarker).ForEach(a => bars.AddRange(a));
				}
				//鉄筋は下端を基点とする垂直な部材の座標で返るので、下端に移して部材の向きに回す
				float r = 0f;
				// Horizontal members turn by -90 degrees, vertical ones stay at 0, and inclined
				// ones turn by their angle at Bottom minus 90.
				if (lo.IsHorizontal) r = -90f;
				else if (lo.IsInclined) r = lo.GetAngle(lo.Bottom) - 90f;
				foreach (LineObject bar in bars)
				{
					// Each bar is moved before it is rotated so that it turns about Bottom in plan
					// coordinates.
					bar.Move(lo.Bottom.X, lo.Bottom.Y);
					bar.Rotate(lo.Bottom, r);
				}
				DrawBarLines(bars);
			}
		}

		/// <summary>
		/// ｽﾗﾌﾞ・基礎の外形、符号、鉄筋(ｽﾗﾌﾞは上端筋、基礎は下端筋)
		/// </summary>
		private void DrawPolygonMembers(string layer)
		{
			for (int i = 0; i < m_Dp.Polygons.Count; i++)
			{
				PolygonObject po = m_Dp.Polygons[i];
				if (po.Layer != layer) continue;

				List<LineObject> bars = new List<LineObject>();
				if (layer == "Footing")
				{
					SecFooting sec = m_Rcd.GetSecFooting(po);
					// A footing without a section is still outlined, with empty section text.
					DrawOutline(po.Points, "Footing", GetCode(po), (sec != null) ? GetSection(sec) : string.Empty);
					if (sec != null && DrawBar)
					{
						//基礎の鉄筋は中心(三角形は重心)からの位置で返る
						PointF c = (sec.Shape.IndexOf("三角形") != -1) ? po.GravityCenter : po.Center;
						// Footing bars are relative to the centre, or to the centroid when Shape
						// contains "三角形", so they are shifted by c.
						bars = sec.GetGetPlaneBars(po, false);
						bars.ForEach(b => b.Move(c.X, c.Y));
					}
				}
				else
				{
					SecSlab sec = m_Rcd.GetSecSlab(po);
					DrawOutline(po.Points, "Slab", GetCode(po), (sec != null) ? "t=" + sec.t.ToString() : string.Empty);
					if (sec != null && DrawBar)
					{
						// Slab bars in both directions go into one list and are drawn together.
						bars.AddRange(sec.GetHorizontalBar(m_Rcd, m_Dp, po, true));
						bars.AddRange(sec.GetVerticalBar(m_Rcd, m_Dp, po, true));
					}
				}
				DrawBarLines(bars);
			}
		}
		#endregion
	}
}
