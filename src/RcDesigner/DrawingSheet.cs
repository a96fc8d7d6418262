/*
 * Base class for one DXF sheet. Draw asks the subclass for the range and the title through
 * SetArea, turns the range's lower-left corner into a shift that lands on Origin, then lets the
 * subclass draw through DrawMembers before adding the title and the member list. Subclasses pass
 * real-size coordinates to ToSheet, DrawOutline and DrawBarLines, which add m_Shift, so m_Shift
 * must be set before DrawMembers runs. DrawOutline fills m_List, which DrawMemberList writes out
 * in the dictionary's key order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SYRALIO;

namespace RcDesigner
{
	/// <summary>
	/// 図面(DXF)1枚の作成の共通部分(伏図Plan、軸組図Elevation)
	/// </summary>
	/// <remarks>
	/// 座標は実寸で、DrawingAreaで求めた範囲の左下がOriginに来るように移して図面(SYRALIO.Drawing)に追加します。
	/// 図面上の離れ(mm)はｽｹｰﾙを掛けて実寸にします。
	/// </remarks>
	public abstract class DrawingSheet
	{
		#region privateメンバ
		protected Rcd m_Rcd = null;
		protected DrawingPanel m_Dp = null;
		protected SYRALIO.Drawing m_Cd = null;
		private PointF m_Origin = PointF.Empty;
		private bool m_DrawList = true;
		private bool m_DrawBar = true;
		private bool m_DrawCode = true;
		/// <summary>
		/// 実寸→図面の移動量
		/// </summary>
		protected PointF m_Shift = PointF.Empty;
		/// <summary>
		/// 部材ﾘｽﾄ(符号、断面)
		/// </summary>
		protected SortedDictionary<string, string> m_List = new SortedDictionary<string, string>();
		#endregion

		/// <summary>
		/// ｺﾝｽﾄﾗｸﾀ
		/// </summary>
		protected DrawingSheet(Rcd rcd, DrawingPanel dp, SYRALIO.Drawing cd)
		{
			m_Rcd = rcd;
			m_Dp = dp;
			m_Cd = cd;
		}

		#region publicプロパティ
		/// <summary>
		/// 図面の原点(図の左下の位置)
		/// </summary>
		public PointF Origin { get { return m_Origin; } set { m_Origin = value; } }
		/// <summary>
		/// 部材ﾘｽﾄを描く
		/// </summary>
		public bool DrawList { get { return m_DrawList; } set { m_DrawList = value; } }
		/// <summary>
		/// 鉄筋を描く
		/// </summary>
		public bool DrawBar { get { return m_DrawBar; } set { m_DrawBar = value; } }
		/// <summary>
		/// 符号を描く
		/// </summary>
		public bool DrawCode { get { return m_DrawCode; } set { m_DrawCode = value; } }
		#endregion

		#region publicメソッド
		/// <summary>
		/// 作図する(通り芯、部材、図面名、部材ﾘｽﾄ)
		/// </summary>
		public void Draw()
		{
			try
			{
				DrawingArea area = new DrawingArea(m_Rcd, m_Dp);
				string title = SetArea(area);
				// For example, Origin (100, 50) and an area lower-left of (2000, -500) give a
				// shift of (-1900, 550), so the real point (2000, -500) lands on (100, 50).
				m_Shift = new PointF(m_Origin.X - area.Sx, m_Origin.Y - area.Sy);
				// The list is cleared on each call so that drawing the same sheet again does not
				// carry over codes from the previous run.
				m_List.Clear();

				DrawMembers(area);

				// Sheet offsets are in mm and are multiplied by Scale; at 1/100, for example, the
				// title sits 4200 in real size below the origin.
				m_Cd.AddText(title + "  S=1/" + m_Cd.Scale.ToString(), new PointF(m_Origin.X, m_Origin.Y - 42f * m_Cd.Scale), 0f, false, "List");
				// The list starts 30 mm (scaled) to the right of the drawn range, level with its
				// top edge.
				if (m_DrawList) DrawMemberList(new PointF(m_Origin.X + area.Area.Width + 30f * m_Cd.Scale, m_Origin.Y + area.Area.Height));
			}
			catch (Exception e)
			{
				// Any failure in the steps above is rethrown with the concrete class name
				// appended, e.g. "(Elevation.Draw)", keeping only the original message.
				throw new ApplicationException(e.Message + "(" + this.GetType().Name + ".Draw)");
			}
		}
		#endregion

		#region protectedメソッド
		/// <summary>
		/// 範囲を求め、図面名を返す
		/// </summary>
		protected abstract string SetArea(DrawingArea area);

		/// <summary>
		/// 通り芯と部材を描く
		/// </summary>
		protected abstract void DrawMembers(DrawingArea area);

		/// <summary>
		/// 実寸の点を図面の座標にする
		/// </summary>
		protected PointF ToSheet(PointF p)
		{
			return new PointF(p.X + m_Shift.X, p.Y + m_Shift.Y);
		}

		/// <summary>
		/// 通り芯を線で描き、始点の外側に符号の丸を付ける(図面の座標)
		/// </summary>
		protected void DrawBaseLine(PointF sp, PointF ep, string name)
		{
			float r = 4f * m_Cd.Scale;
			float len = (float)Math.Sqrt((ep.X - sp.X) * (ep.X - sp.X) + (ep.Y - sp.Y) * (ep.Y - sp.Y));
			// The circle centre lies r back from sp, opposite the line direction, so the circle
			// touches the line at its start point.
			PointF c = new PointF(sp.X - (ep.X - sp.X) / len * r, sp.Y - (ep.Y - sp.Y) / len * r);
			string layer = LayerEnum.BaseLine.ToString();
			m_Cd.AddLine(sp, ep, layer);
			m_Cd.AddCircle(c, r, layer);
			m_Cd.AddText(name, c, 0f, true, layer);
		}

		/// <summary>
		/// 並んだ位置(図面の座標)の間の寸法を、水平ならy=atに、垂直ならx=atに描く
		/// </summary>
		protected void DrawSpans(List<float> positions, bool horizontal, float at)
		{
			// Sorts the caller's list in place, so the caller sees it reordered.
			positions.Sort();
			for (int i = 0; i + 1 < positions.Count; i++)
			{
				//図面の座標の差なので、移動の丸め誤差を除く
				string span = Math.Round(positions[i + 1] - positions[i], 1).ToString();
				// Gaps that round to zero, such as two positions 0.04 apart, are skipped, so
				// near-duplicate positions add no dimension.
				if (span == "0") continue;
				// Horizontal dimensions get an offset of -5 and vertical ones +5.
				if (horizontal) m_Cd.AddDimension(new PointF(positions[i], at), new PointF(positions[i + 1], at), -5f, span, "Dimension");
				else m_Cd.AddDimension(new PointF(at, positions[i]), new PointF(at, positions[i + 1]), 5f, span, "Dimension");
			}
		}

		/// <summary>
		/// 外形(実寸)を閉じたﾎﾟﾘﾗｲﾝで描き、DrawCodeなら符号を中心に書いて部材ﾘｽﾄに加える
		/// </summary>
		protected void DrawOutline(PointF[] points, string layer, string code, string section)
		{
			PointF[] ps = new PointF[points.Length];
			float x = 0f, y = 0f;
			for (int i = 0; i < points.Length; i++)
			{
				ps[i] = ToSheet(points[i]);
				// The label point is the average of the vertices, which for a rectangle is its
				// centre.
				x += ps[i].X / points.Length;
				y += ps[i].Y / points.Length;
			}
			m_Cd.AddPolyline(ps, true, layer);
			// An empty code draws only the outline, with no label and no list entry.
			if (code == string.Empty) return;
			if (m_DrawCode) m_Cd.AddText(code, new PointF(x, y), 0f, true, "Code");
			// Entries are keyed by code, so members sharing a code share one row, and the section
			// drawn last wins.
			m_List[code] = section;
		}

		/// <summary>
		/// 鉄筋の線(実寸)を描く
		/// </summary>
		protected void DrawBarLines(IEnumerable<LineObject> bars)
		{
			foreach (LineObject l in bars)
			{
				m_Cd.AddLine(ToSheet(l.Start), ToSheet(l.End), "Rebar");
			}
		}

		/// <summary>
		/// 基礎の断面の大きさ
		/// </summary>
		protected static string GetSection(SecFooting sec)
		{
			return sec.Size.Dx.ToString() + "x" + sec.Size.Dy.ToString() + "x" + sec.Size.Depth.ToString();
		}

		/// <summary>
		/// 部材の符号(無ければ空文字)
		/// </summary>
		protected static string GetCode(DrawingObject o)
		{
			return o.Info.ContainsKey("Code") ? o.Info["Code"].ToString() : string.Empty;
		}
		#endregion

		#region privateメソッド
		/// <summary>
		/// 部材ﾘｽﾄ(符号と断面)を左上の位置から下へ書く
		/// </summary>
		private void DrawMemberList(PointF leftTop)
		{
			// Rows are two scaled text heights apart; the heading sits one row below leftTop, and
			// each entry one row further down.
			float pitch = 2f * m_Cd.TextHeight * m_Cd.Scale;
			float y = leftTop.Y - pitch;
			m_Cd.AddText("部材ﾘｽﾄ", new PointF(leftTop.X, y), 0f, false, "List");
			foreach (KeyValuePair<string, string> kv in m_List)
			{
				y -= pitch;
				m_Cd.AddText(kv.Key, new PointF(leftTop.X, y), 0f, false, "List");
				// Sections are written 10 mm (scaled) to the right of their codes.
				m_Cd.AddText(kv.Value, new PointF(leftTop.X + 10f * m_Cd.Scale, y), 0f, false, "List");
			}
		}
		#endregion
	}
}
