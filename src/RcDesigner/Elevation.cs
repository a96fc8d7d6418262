/*
 * Draws the elevation along one base line. SetArea fixes the range and decides whether the
 * horizontal axis is plan X ("南") or plan Y (any other Direction). DrawMembers then draws the
 * crossing base lines and floor levels with their spans, followed by columns, beams, walls and
 * footings. Each member's plan position is reduced to one horizontal value by Along and combined
 * with heights from its Info entries into a polygon for DrawOutline; rebar lines are added only
 * when DrawBar is set and a section is found. BaseLine must be assigned before Draw.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SYRALIO;

namespace RcDesigner
{
	/// <summary>
	/// 軸組図(DXF)作成クラス
	/// </summary>
	/// <remarks>
	/// 1つの通り芯に沿った柱・梁・壁・基礎の立面を、横に通り芯方向の位置、縦に高さを取って描きます。
	/// Directionが"南"なら平面のX、それ以外はYを横方向に取ります。
	/// </remarks>
	public class Elevation : DrawingSheet
	{
		#region privateメンバ
		private LineObject m_BaseLine = null;
		private string m_Direction = "南";
		private bool m_AlongX = true;		//横方向が平面のXか
		#endregion

		/// <summary>
		/// ｺﾝｽﾄﾗｸﾀ
		/// </summary>
		public Elevation(Rcd rcd, DrawingPanel dp, SYRALIO.Drawing cd) : base(rcd, dp, cd) { }

		#region publicプロパティ
		/// <summary>
		/// 通り芯
		/// </summary>
		public LineObject BaseLine { get { return m_BaseLine; } set { m_BaseLine = value; } }
		/// <summary>
		/// 見る方向("南"、"東")
		/// </summary>
		public string Direction { get { return m_Direction; } set { m_Direction = value; } }
		#endregion

		#region protectedメソッド
		protected override string SetArea(DrawingArea area)
		{
			area.SetElevation(m_BaseLine, m_Direction);
			// Only the exact string "南" selects plan X; "東" or any other value selects plan Y.
			m_AlongX = (m_Direction == "南");
			return m_BaseLine.Name + "通り軸組図";
		}

		protected override void DrawMembers(DrawingArea area)
		{
			DrawBaseLines(area);
			DrawColumns();
			DrawBeams();
			DrawWalls();
			DrawFootings();
		}
		#endregion

		#region privateメソッド
		/// <summary>
		/// 平面の点の横方向の位置
		/// </summary>
		private float Along(PointF p)
		{
			return m_AlongX ? p.X : p.Y;
		}

		/// <summary>
		/// 横方向の範囲x1～x2、高さz1～z2の矩形
		/// </summary>
		private static PointF[] Rect(float x1, float x2, float z1, float z2)
		{
			// Vertices run bottom-left, bottom-right, top-right, top-left when x1 < x2 and z1 <
			// z2; DrawBeams relies on this order for its diagonals.
			return new PointF[] { new PointF(x1, z1), new PointF(x2, z1), new PointF(x2, z2), new PointF(x1, z2) };
		}

		/// <summary>
		/// 交差する通り芯(縦線)と階の高さ(横線)、それぞれの間の寸法
		/// </summary>
		private void DrawBaseLines(DrawingArea area)
		{
			// The margin m is 10 mm on the sheet, scaled to real size.
			float m = 10f * m_Cd.Scale;
			float right = area.Ex + m_Shift.X + m;
			List<float> xs = new List<float>();
			foreach (LineObject l in m_Dp.BaseLines.GetCrossed(m_BaseLine))
			{
				if (l.Name == string.Empty) continue;
				// Positions are put into sheet coordinates here, so DrawSpans measures distances
				// on the sheet.
				float x = (l.IsHorizontal ? l.Sy : l.Sx) + m_Shift.X;
				//梁・基礎は下がるので、下側は25mm離す
				DrawBaseLine(new PointF(x, Origin.Y - 25f * m_Cd.Scale), new PointF(x, area.Ey + m_Shift.Y + m), l.Name);
				// Exact duplicates are dropped, so two lines at the same position add no extra
				// span.
				if (xs.Contains(x) == false) xs.Add(x);
			}
			DrawSpans(xs, true, Origin.Y - 15f * m_Cd.Scale);

			string layer = LayerEnum.BaseLine.ToString();
			List<float> zs = new List<float>();
			for (int i = 0; i < m_Rcd.FloorList.Count; i++)
			{
				SYRALIO.Floor fl = m_Rcd.FloorList[i];
				float z = fl.Level + m_Shift.Y;
				// Each level line runs from 2m left of the origin to the right edge plus the
				// margin, where its level label is written.
				m_Cd.AddLine(new PointF(Origin.X - 2f * m, z), new PointF(right, z), layer);
				m_Cd.AddText("▽" + fl.Name + "FL", new PointF(right, z), 0f, false, layer);
				if (zs.Contains(z) == false) zs.Add(z);
			}
			DrawSpans(zs, false, Origin.X - 4f * m_Cd.Scale);
		}

		/// <summary>
		/// 柱(SZ～EZ)の外形、符号、鉄筋
		/// </summary>
		private void DrawColumns()
		{
			foreach (PointObject pt in m_Rcd.GetColumns(m_Dp, m_BaseLine))
			{
				float x = Along(pt.Point);
				// This is the column's depth as seen in this view: Width when the horizontal axis
				// is plan X, Height otherwise.
				float d = m_AlongX ? pt.Size.Width : pt.Size.Height;
				PointF[] ps = Rect(x - d / 2f, x + d / 2f, Convert.ToSingle(pt.Info["SZ"]), Convert.ToSingle(pt.Info["EZ"]));
				// The label is the layer name without "Column_" followed by the code, and the
				// section is written as width x height.
				DrawOutline(ps, "Column", pt.Layer.Replace("Column_", "") + GetCode(pt), pt.Size.Width.ToString() + "x" + pt.Size.Height.ToString());

				SecColumn sec = m_Rcd.GetSecColumn(pt);
				if (DrawBar && sec != null) sec.GetElevationBars(pt, m_AlongX).ForEach(a => DrawBarLines(a));
			}
		}

		/// <summary>
		/// 通り芯に沿う梁(立面)と交わる梁(断面、対角線付き)、符号、鉄筋
		/// </summary>
		private void DrawBeams()
		{
			// Beams along the line are drawn in the first pass, and crossing beams in the second.
			foreach (bool crossing in new bool[] { false, true })
			{
				foreach (LineObject lo in m_Rcd.GetBeams(m_Dp, m_BaseLine, crossing))
				{
					//梁の天端SZから、せい(Sizeの"幅x せい")だけ下まで
					string[] size = lo.Info["Size"].ToString().Split('x');
					float b = Convert.ToSingle(size[0]);
					float top = Convert.ToSingle(lo.Info["SZ"]);
					float bottom = top - Convert.ToSingle(size[1]);
					if (crossing)
					{
						// A crossing beam is shown as its section, b wide and centred on its start
						// point, with both diagonals, and with no code, list entry or bars.
						PointF[] cs = Rect(Along(lo.Start) - b / 2f, Along(lo.Start) + b / 2f, bottom, top);
						DrawOutline(cs, "Beam", string.Empty, null);
						m_Cd.AddLine(ToSheet(cs[0]), ToSheet(cs[2]), "Beam");
						m_Cd.AddLine(ToSheet(cs[1]), ToSheet(cs[3]), "Beam");
						continue;
					}
					// A beam along the line spans from its Bottom end point to its Top end point.
					DrawOutline(Rect(Along(lo.Bottom), Along(lo.Top), bottom, top), "Beam", lo.Layer.Replace("Beam_", "") + GetCode(lo), lo.Info["Size"].ToString());

					SecBeam sec = m_Rcd.GetSecBeam(lo);
					if (DrawBar && sec != null) sec.GetElevationBars(lo).ForEach(a => DrawBarLines(a));
				}
			}
		}

		/// <summary>
		/// 壁(下端Z0・Z1、上端Z2・Z3)の外形、符号、表側の鉄筋
		/// </summary>
		private void DrawWalls()
		{
			foreach (LineObject lo in m_Rcd.GetWalls(m_Dp, m_BaseLine, 500f))
			{
				float x0 = Along(lo.Bottom);
				float x1 = Along(lo.Top);
				// The four heights let the outline slope: Z0 and Z3 sit at x0, and Z1 and Z2 at
				// x1.
				PointF[] ps = new PointF[] {
					new PointF(x0, Convert.ToSingle(lo.Info["Z0"])), new PointF(x1, Convert.ToSingle(lo.Info["Z1"])),
					new PointF(x1, Convert.ToSingle(lo.Info["Z2"])), new PointF(x0, Convert.ToSingle(lo.Info["Z3"])) };
				DrawOutline(ps, "Wall", GetCode(lo), "t=" + lo.Thickness.ToString());

				SecWall sec = m_Rcd.GetSecWall(lo);
				if (DrawBar == false || sec == null) continue;
				DrawBarLines(sec.GetVerticalBar(lo, lo.LeftTopMarker, true));
				DrawBarLines(sec.GetHorizontalBar(lo, lo.LeftTopMarker, true));
			}
		}

		/// <summary>
		/// 基礎(底からせいDepthまで、平面の幅)の外形、符号、鉄筋
		/// </summary>
		private void DrawFootings()
		{
			foreach (PolygonObject po in m_Rcd.GetFootings(m_Dp, m_BaseLine))
			{
				SecFooting sec = m_Rcd.GetSecFooting(po);
				// A footing without a section is skipped entirely, outline included, unlike
				// columns and walls.
				if (sec == null) continue;

				float bottom = Convert.ToSingle(po.Info["BottomLevel"]);
				float x1 = m_AlongX ? po.Xmin : po.Ymin;
				float x2 = m_AlongX ? po.Xmax : po.Ymax;
				DrawOutline(Rect(x1, x2, bottom, bottom + sec.Size.Depth), "Footing", GetCode(po), GetSection(sec));

				if (DrawBar == false) continue;
				//90°・270°付近に回した基礎は他方の面が見える
				float angle = po.Info.ContainsKey("Rotate") ? Convert.ToSingle(po.Info["Rotate"]) : 0f;
				// For example, with the horizontal axis on plan X, a footing rotated 90° gives h =
				// false, while one rotated 30°, or exactly 45°, gives h = true.
				bool h = m_AlongX ^ ((45f < angle && angle < 135f) || (225f < angle && angle < 315f));
				// Bars are placed at the footing's centroid along the line and at its bottom
				// level.
				sec.GetElevationBars(new PointF(Along(po.GravityCenter), bottom), h).ForEach(a => DrawBarLines(a));
			}
		}
		#endregion
	}
}
