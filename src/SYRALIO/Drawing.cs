/*
 * Collects lines, polylines, circles, text and aligned dimensions as DXF group-code/value text in
 * two buffers. WriteDxf then copies a template DXF pair by pair and splices the buffers in just
 * before the ENDSEC of its BLOCKS and ENTITIES sections. Each dimension adds an anonymous block
 * holding its drawn geometry, plus a DIMENSION entity that names that block. Text heights,
 * dimension offsets and tick sizes are paper millimetres multiplied by Scale. The template is read
 * and the output written with code page 932.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;

namespace SYRALIO
{
	/// <summary>
	/// 図面(DXF)作成クラス
	/// </summary>
	/// <remarks>
	/// 座標は実寸(mm)で受け取り、図枠ﾌｧｲﾙ(ﾃﾝﾌﾟﾚｰﾄ)の図形に追加してASCII DXF(R12)で書き出します。
	/// 文字高さは用紙上の寸法(mm)で、ｽｹｰﾙを掛けて実寸にします。
	/// 文字はShift-JISで書き出します(3つのCADとも同じ形式で読めます)。
	/// </remarks>
	public class Drawing
	{
		#region privateメンバ
		/// <summary>
		/// Used only to tag wrapped exception messages with the class name.
		/// </summary>
		private string m_ClassName = "Drawing";
		private CadEnum m_Cad = CadEnum.Jww;
		private float m_Scale = 100f;
		private string m_TextStyle = "STANDARD";
		private float m_TextHeight = 2.5f;
		private string m_DimensionStyle = "STANDARD";
		private float m_DimensionTextHeight = 2.5f;
		private bool m_DimensionUseText = false;
		private StringBuilder m_Entities = new StringBuilder();		//ENTITIESに追加する図形
		private StringBuilder m_Blocks = new StringBuilder();		//BLOCKSに追加する寸法図形
		/// <summary>
		/// Numbers the dimension blocks *D1, *D2 and so on; Clear resets it, so numbering starts
		/// again at *D1.
		/// </summary>
		private int m_NofDimensions = 0;
		#endregion

		public Drawing() { }

		#region publicプロパティ
		/// <summary>
		/// 出力先のCAD
		/// </summary>
		public CadEnum Cad { get { return m_Cad; } set { m_Cad = value; } }
		/// <summary>
		/// ｽｹｰﾙの分母(1/100なら100)
		/// </summary>
		public float Scale { get { return m_Scale; } set { m_Scale = value; } }
		/// <summary>
		/// 文字ｽﾀｲﾙ名(図枠ﾌｧｲﾙのSTYLE)
		/// </summary>
		public string TextStyle { get { return m_TextStyle; } set { m_TextStyle = value; } }
		/// <summary>
		/// 文字高さ(用紙上mm)
		/// </summary>
		public float TextHeight { get { return m_TextHeight; } set { m_TextHeight = value; } }
		/// <summary>
		/// 寸法ｽﾀｲﾙ名(図枠ﾌｧｲﾙのDIMSTYLE)
		/// </summary>
		public string DimensionStyle { get { return m_DimensionStyle; } set { m_DimensionStyle = value; } }
		/// <summary>
		/// 寸法文字高さ(用紙上mm)
		/// </summary>
		public float DimensionTextHeight { get { return m_DimensionTextHeight; } set { m_DimensionTextHeight = value; } }
		/// <summary>
		/// 寸法値に指定文字を使う(falseなら実測値)
		/// </summary>
		public bool DimensionUseText { get { return m_DimensionUseText; } set { m_DimensionUseText = value; } }
		#endregion

		#region publicメソッド
		/// <summary>
		/// 追加した図形を全て消去する
		/// </summary>
		public void Clear()
		{
			m_Entities.Clear();
			m_Blocks.Clear();
			m_NofDimensions = 0;
		}

		/// <summary>
		/// 線を追加する
		/// </summary>
		public void AddLine(PointF sp, PointF ep, string layer)
		{
			WriteLine(m_Entities, sp, ep, layer);
		}

		/// <summary>
		/// ﾎﾟﾘﾗｲﾝを追加する
		/// </summary>
		/// <param name="closed">閉じる場合true</param>
		public void AddPolyline(PointF[] points, bool closed, string layer)
		{
			// Group 66 = 1 marks that VERTEX records follow, and group 70 = 1 closes the shape.
			// With an empty array the header and SEQEND are still written.
			Write(m_Entities, 0, "POLYLINE", 8, layer, 66, "1", 70, closed ? "1" : "0");
			for (int i = 0; i < points.Length; i++)
			{
				Write(m_Entities, 0, "VERTEX", 8, layer);
				WritePoint(m_Entities, 10, points[i]);
			}
			Write(m_Entities, 0, "SEQEND", 8, layer);
		}

		/// <summary>
		/// 円を追加する
		/// </summary>
		public void AddCircle(PointF center, float radius, string layer)
		{
			Write(m_Entities, 0, "CIRCLE", 8, layer);
			WritePoint(m_Entities, 10, center);
			Write(m_Entities, 40, ToText(radius));
		}

		/// <summary>
		/// 文字を追加する
		/// </summary>
		/// <param name="point">基点(centerがtrueなら文字の中心)</param>
		/// <param name="angle">角度(度)</param>
		public void AddText(string text, PointF point, float angle, bool center, string layer)
		{
			// Example: height 2.5 at scale 100 becomes 250 model units. Align 4 centers the text
			// on the point, while 0 uses it as the left-bottom base.
			WriteText(m_Entities, text, point, m_TextHeight * m_Scale, angle, center ? 4 : 0, layer);
		}

		/// <summary>
		/// 平行寸法を追加する
		/// </summary>
		/// <param name="p1">始点</param>
		/// <param name="p2">終点</param>
		/// <param name="offset">寸法線までの距離(用紙上mm、p1→p2の左側が正)</param>
		/// <param name="text">寸法値(DimensionUseTextがtrueの場合)</param>
		public void AddDimension(PointF p1, PointF p2, float offset, string text, string layer)
		{
			try
			{
				// A zero-length span returns before anything is written, and the block counter
				// stays unchanged.
				float len = (float)Math.Sqrt((p2.X - p1.X) * (p2.X - p1.X) + (p2.Y - p1.Y) * (p2.Y - p1.Y));
				if (len == 0f) return;

				//寸法線の方向と法線
				float ux = (p2.X - p1.X) / len;
				// (ux, uy) is the unit direction from p1 to p2, and (-uy, ux) is its left normal,
				// which the offset follows.
				float uy = (p2.Y - p1.Y) / len;
				float d = offset * m_Scale;
				// Example: p1 (0,0), p2 (1000,0), offset 10 and scale 100 give d = 1000, d1
				// (0,1000) and d2 (1000,1000).
				PointF d1 = new PointF(p1.X - uy * d, p1.Y + ux * d);
				PointF d2 = new PointF(p2.X - uy * d, p2.Y + ux * d);
				float t = m_Scale;		//補助線のはみ出し、文字の離れ(1mm)
				// The text point is the midpoint of the dimension line moved one more t along the
				// normal: (500,1100) in the example.
				PointF tp = new PointF((d1.X + d2.X) / 2f - uy * t, (d1.Y + d2.Y) / 2f + ux * t);
				float angle = (float)(Math.Atan2(uy, ux) * 180d / Math.PI);
				// Math.Round rounds halves to even, so a length of 1234.5 shows as 1234.
				string value = m_DimensionUseText ? text : Math.Round(len).ToString(CultureInfo.InvariantCulture);

				//寸法図形のﾌﾞﾛｯｸ
				m_NofDimensions++;
				// The counter is raised only after the zero-length check, so block names stay
				// consecutive.
				string name = "*D" + m_NofDimensions.ToString();
				// Flag 70 = 1 marks an anonymous block. With its base point at the origin, the
				// block geometry uses the same coordinates as the entities.
				Write(m_Blocks, 0, "BLOCK", 8, layer, 2, name, 70, "1");
				WritePoint(m_Blocks, 10, PointF.Empty);
				Write(m_Blocks, 3, name);
				WriteLine(m_Blocks, d1, d2, layer);
				// Each extension line runs from the measured point to t past d1 or d2 along the
				// left normal.
				WriteLine(m_Blocks, p1, new PointF(d1.X - uy * t, d1.Y + ux * t), layer);
				WriteLine(m_Blocks, p2, new PointF(d2.X - uy * t, d2.Y + ux * t), layer);
				//端部の斜線
				float k = 0.7f * t;
				// The ticks always slope at 45° in drawing axes, whatever the dimension direction,
				// and span ±0.7t in X and Y.
				WriteLine(m_Blocks, new PointF(d1.X - k, d1.Y - k), new PointF(d1.X + k, d1.Y + k), layer);
				WriteLine(m_Blocks, new PointF(d2.X - k, d2.Y - k), new PointF(d2.X + k, d2.Y + k), layer);
				// Align 1 puts the bottom center of the text on tp, and the angle follows the
				// direction from p1 to p2.
				WriteText(m_Blocks, value, tp, m_DimensionTextHeight * m_Scale, angle, 1, layer);
				Write(m_Blocks, 0, "ENDBLK", 8, layer);

				//寸法
				Write(m_Entities, 0, "DIMENSION", 8, layer, 2, name, 3, m_DimensionStyle);
				// Group 10 is d2 and 11 is the text point; 70 = 1 marks an aligned dimension, and
				// 13/14 are the measured points. Group 1 is written only when fixed text is used.
				WritePoint(m_Entities, 10, d2);
				WritePoint(m_Entities, 11, tp);
				Write(m_Entities, 70, "1");
				if (m_DimensionUseText) Write(m_Entities, 1, text);
				WritePoint(m_Entities, 13, p1);
				WritePoint(m_Entities, 14, p2);
			}
			catch (Exception e)
			{
				// The message gets the method name appended, and the original exception is not
				// attached as the inner exception.
				throw new ApplicationException(e.Message + "(" + m_ClassName + ".AddDimension)");
			}
		}

		/// <summary>
		/// 図枠ﾌｧｲﾙの図面に追加した図形を加えてDXFﾌｧｲﾙに書き出す
		/// </summary>
		/// <param name="templateDxf">図枠ﾌｧｲﾙ(BLOCKSとENTITIESのｾｸｼｮﾝが必要)</param>
		/// <param name="outFile">出力ﾌｧｲﾙ</param>
		public void WriteDxf(string templateDxf, string outFile)
		{
			try
			{
				Encoding enc = Encoding.GetEncoding(932);
				// Code page 932 is Shift-JIS; the same encoding is used again for the output file.
				string[] lines = File.ReadAllLines(templateDxf, enc);
				StringBuilder sb = new StringBuilder();
				string section = string.Empty;
				int inserted = 0;

				//ｸﾞﾙｰﾌﾟｺｰﾄﾞと値の組で読み、BLOCKSとENTITIESの終わりに図形を入れる
				for (int i = 0; i + 1 < lines.Length; i += 2)
				{
					// Lines are read as code/value pairs, and a trailing unpaired line is ignored.
					string code = lines[i].Trim();
					string value = lines[i + 1].Trim();
					// A section name is taken from a code-2 pair whose preceding value line is
					// SECTION; i >= 2 keeps lines[i - 1] in range.
					if (code == "2" && i >= 2 && lines[i - 1].Trim() == "SECTION") section = value;
					if (code == "0" && value == "ENDSEC")
					{
						// The buffers are appended before the ENDSEC pair itself is copied, so the
						// new records land inside the section.
						if (section == "BLOCKS") sb.Append(m_Blocks);
						if (section == "ENTITIES") sb.Append(m_Entities);
						// Counts how many times a BLOCKS or ENTITIES section ends; the check below
						// needs exactly two.
						if (section == "BLOCKS" || section == "ENTITIES") inserted++;
					}
					// Every pair is rewritten through Write, which pads codes to three characters
					// and uses CRLF. A non-numeric code line throws and gets wrapped.
					Write(sb, Convert.ToInt32(code), value);
				}
				if (inserted != 2) throw new InvalidDataException("図枠ﾌｧｲﾙにBLOCKSまたはENTITIESのｾｸｼｮﾝがありません。");

				// The output file is written only after the whole template has been copied and
				// both sections were found.
				File.WriteAllText(outFile, sb.ToString(), enc);
			}
			catch (Exception e)
			{
				throw new ApplicationException(e.Message + "(" + m_ClassName + ".WriteDxf)");
			}
		}
		#endregion

		#region privateメソッド
		/// <summary>
		/// Z is always 0, because WritePoint writes a fixed zero.
		/// </summary>
		private static void WriteLine(StringBuilder sb, PointF sp, PointF ep, string layer)
		{
			Write(sb, 0, "LINE", 8, layer);
			WritePoint(sb, 10, sp);
			WritePoint(sb, 11, ep);
		}

		/// <param name="align">0:左下 1:中下 4:中心</param>
		private void WriteText(StringBuilder sb, string text, PointF point, float height, float angle, int align, string layer)
		{
			Write(sb, 0, "TEXT", 8, layer);
			WritePoint(sb, 10, point);
			// Dimension text also uses TextStyle, not DimensionStyle.
			Write(sb, 40, ToText(height), 1, text, 50, ToText(angle), 7, m_TextStyle);
			// Left-bottom text needs no justification group or second point.
			if (align == 0) return;
			// For non-zero justification, group 11 holds the alignment point, so the same point is
			// written again.
			Write(sb, 72, align.ToString());
			WritePoint(sb, 11, point);
		}

		private static void WritePoint(StringBuilder sb, int code, PointF p)
		{
			// Example: code 10 writes X under 10, Y under 20 and Z = 0 under 30.
			Write(sb, code, ToText(p.X), code + 10, ToText(p.Y), code + 20, "0");
		}

		/// <summary>
		/// ｸﾞﾙｰﾌﾟｺｰﾄﾞと値の組を書く
		/// </summary>
		private static void Write(StringBuilder sb, params object[] pairs)
		{
			// Arguments alternate code and value, and an odd count throws at pairs[i + 1]. A code
			// such as 0 becomes "  0" and 10 becomes " 10".
			for (int i = 0; i < pairs.Length; i += 2)
			{
				sb.Append(pairs[i].ToString().PadLeft(3)).Append("\r\n");
				sb.Append(pairs[i + 1]).Append("\r\n");
			}
		}

		private static string ToText(float value)
		{
			// Up to four decimals with a '.' separator: 12.34567 gives "12.3457", and 2500 gives
			// "2500".
			return value.ToString("0.####", CultureInfo.InvariantCulture);
		}
		#endregion
	}
}
