/*
 * LineObject holds a 2D segment from start to end, plus drawing attributes (band thickness, fill,
 * side marker and a list of openings), and supplies its geometry: moving, rotating, mirroring,
 * measuring, extending, splitting, intersecting and comparing lines. Most calculations use the
 * parametric form start + t·(end − start). GetParameter projects a point to its t, and
 * GetCrossParameter finds the t of an intersection from cross products. The inherited Tolerance
 * decides point equality and horizontal/vertical classification. Copies come from CloneObject, and
 * CopyParts gives the copy its own OpenObject instances.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SYRALIO
{
    /// <summary>
    /// 線オブジェクト(通り芯、梁・壁の部材線、鉄筋線)
    /// </summary>
    public class LineObject : DrawingObject
    {
        private PointF m_Start;
        private PointF m_End;
        private float m_Thickness = 0.0f;
        private Color m_FillColor = Color.White;
        private bool m_IsFill = false;
        private bool m_ShowMarker = false;
        private bool m_LeftTopMarker = false;
        private Color m_MarkerColor = Color.Black;
        private float m_MarkerWidth = 1.0f;
        /// <summary>
        /// The list object is exposed through Opens without a setter, so callers add and remove
        /// openings on this instance directly.
        /// </summary>
        private List<OpenObject> m_Opens = new List<OpenObject>();

        public LineObject(PointF start, PointF end)
        {
            m_Start = start;
            m_End = end;
        }
        public LineObject(PointF start, PointF end, string name, Color color, float width, DashStyle style, string layer) : this(start, end)
        {
            SetStyle(name, color, width, style, layer);
        }

        #region プロパティ
        public PointF Start
        {
            get { return m_Start; }
            set { m_Start = value; }
        }
        public PointF End
        {
            get { return m_End; }
            set { m_End = value; }
        }
        public float Sx { get { return m_Start.X; } }
        public float Sy { get { return m_Start.Y; } }
        public float Ex { get { return m_End.X; } }
        public float Ey { get { return m_End.Y; } }
        public PointF MidPoint
        {
            get { return new PointF((m_Start.X + m_End.X) / 2.0f, (m_Start.Y + m_End.Y) / 2.0f); }
        }
        public bool IsHorizontal
        {
            // Vertical wins when both differences are within Tolerance, so a near-zero-length line
            // counts only as vertical and never as inclined.
            get { return Math.Abs(m_End.Y - m_Start.Y) < Tolerance && !IsVertical; }
        }
        public bool IsVertical
        {
            get { return Math.Abs(m_End.X - m_Start.X) < Tolerance; }
        }
        public bool IsInclined
        {
            get { return !IsHorizontal && !IsVertical; }
        }
        /// <summary>
        /// 左の端点(Xが小さい方、鉛直線は下の端点)
        /// </summary>
        public PointF Left
        {
            get { return IsStartLeft() ? m_Start : m_End; }
            // The setter writes to whichever endpoint is currently the left one; the new value can
            // change which endpoint is left on the next call.
            set { if (IsStartLeft()) m_Start = value; else m_End = value; }
        }
        /// <summary>
        /// 右の端点(Leftの反対側)
        /// </summary>
        public PointF Right
        {
            get { return IsStartLeft() ? m_End : m_Start; }
            set { if (IsStartLeft()) m_End = value; else m_Start = value; }
        }
        /// <summary>
        /// 下の端点(Yが小さい方、水平線は左の端点)。部材の局所座標の原点
        /// </summary>
        public PointF Bottom
        {
            // Example: start (5,0) and end (0,0) form a horizontal line, and start.X > end.X, so
            // Bottom is the end (0,0).
            get { return IsStartBottom() ? m_Start : m_End; }
            set { if (IsStartBottom()) m_Start = value; else m_End = value; }
        }
        /// <summary>
        /// 上の端点(Bottomの反対側)
        /// </summary>
        public PointF Top
        {
            get { return IsStartBottom() ? m_End : m_Start; }
            set { if (IsStartBottom()) m_End = value; else m_Start = value; }
        }
        /// <summary>
        /// 部材の幅(梁幅、壁厚)
        /// </summary>
        public float Thickness
        {
            get { return m_Thickness; }
            set { m_Thickness = value; }
        }
        public Color FillColor
        {
            get { return m_FillColor; }
            set { m_FillColor = value; }
        }
        public bool IsFill
        {
            get { return m_IsFill; }
            set { m_IsFill = value; }
        }
        public bool ShowMarker
        {
            get { return m_ShowMarker; }
            set { m_ShowMarker = value; }
        }
        /// <summary>
        /// マーカーを左・上側に付けるか
        /// </summary>
        public bool LeftTopMarker
        {
            get { return m_LeftTopMarker; }
            set { m_LeftTopMarker = value; }
        }
        public Color MarkerColor
        {
            get { return m_MarkerColor; }
            set { m_MarkerColor = value; }
        }
        public float MarkerWidth
        {
            get { return m_MarkerWidth; }
            set { m_MarkerWidth = value; }
        }
        /// <summary>
        /// 壁の開口
        /// </summary>
        public List<OpenObject> Opens
        {
            get { return m_Opens; }
        }
        /// <summary>
        /// 始点・終点の表示文字列
        /// </summary>
        public string StartEndString
        {
            // Format "0" rounds each coordinate to a whole number, so a start of (1.6, 2) prints
            // as "(2,2)".
            get { return "(" + m_Start.X.ToString("0") + "," + m_Start.Y.ToString("0") + ")-(" + m_End.X.ToString("0") + "," + m_End.Y.ToString("0") + ")"; }
        }
        #endregion

        #region メソッド
        public LineObject Clone()
        {
            return (LineObject)CloneObject();
        }
        protected override void CopyParts()
        {
            // Replaces the shared list reference with a list of cloned openings, so editing a
            // copy's openings leaves the source line unaffected.
            m_Opens = m_Opens.ConvertAll(o => o.Clone());
        }
        public override void Move(float dx, float dy)
        {
            m_Start = Offset(m_Start, dx, dy);
            m_End = Offset(m_End, dx, dy);
        }
        /// <summary>
        /// 中心点周りに回転する(度、反時計回り)
        /// </summary>
        public void Rotate(PointF center, float angle)
        {
            m_Start = DrawingPanel.GetRotatedPoint(m_Start, center, angle);
            m_End = DrawingPanel.GetRotatedPoint(m_End, center, angle);
        }
        /// <summary>
        /// 回転した線を返す(この線は変えない)
        /// </summary>
        public LineObject GetRotated(PointF center, float angle)
        {
            LineObject line = Clone();
            line.Rotate(center, angle);
            return line;
        }
        /// <summary>
        /// 軸線に対して反転する
        /// </summary>
        public void Invert(LineObject axis)
        {
            // Each endpoint is reflected across the infinite line through the axis, not just
            // across its segment.
            m_Start = axis.GetMirrorPoint(m_Start);
            m_End = axis.GetMirrorPoint(m_End);
        }
        public float GetLength()
        {
            return DrawingPanel.GetDistanceFromPtoP(m_Start, m_End);
        }
        /// <summary>
        /// 基点から他端へ向かう方向のX軸からの角度(度、0～360)
        /// </summary>
        public float GetAngle(PointF basePoint)
        {
            // The comparison is exact, so any basePoint not exactly equal to the start is treated
            // as the other end. Example: start (0,0), end (0,−1), base start gives atan2(−1,0) =
            // −90°, returned as 270.
            PointF other = (basePoint == m_Start) ? m_End : m_Start;
            float angle = (float)(Math.Atan2(other.Y - basePoint.Y, other.X - basePoint.X) * 180.0 / Math.PI);
            return (angle < 0) ? angle + 360.0f : angle;
        }
        /// <summary>
        /// 線に直交する方向へoffsetだけ平行移動した線(左側が正)
        /// </summary>
        public LineObject GetTranslated(float offset)
        {
            float length = GetLength();
            // (−dy, dx)/length is the unit normal to the left of the start→end direction. Example:
            // (0,0)-(10,0) with offset 2 gives a move of (0, 2).
            float nx = -(m_End.Y - m_Start.Y) / length * offset;
            float ny = (m_End.X - m_Start.X) / length * offset;
            LineObject line = Clone();
            line.Move(nx, ny);
            return line;
        }
        /// <summary>
        /// 端点を線の方向へlengthだけ延長した点(負は短縮)。keepがfalseならこの線の端点も移す
        /// </summary>
        public PointF GetExtendedPoint(bool atStart, float length, bool keep)
        {
            // "to" is the endpoint being moved and "from" is the opposite end, so the extension
            // continues the from→to direction. Example: (0,0)-(10,0), atStart false, length 5
            // gives ratio 0.5 and point (15,0).
            PointF from = atStart ? m_End : m_Start;
            PointF to = atStart ? m_Start : m_End;
            float ratio = length / GetLength();
            PointF p = new PointF(to.X + (to.X - from.X) * ratio, to.Y + (to.Y - from.Y) * ratio);
            if (!keep)
            {
                if (atStart) m_Start = p; else m_End = p;
            }
            return p;
        }
        /// <summary>
        /// 両端を延長した線(負は短縮)。keepがfalseならこの線を変えて返す
        /// </summary>
        public LineObject GetExtendedLine(float startLength, float endLength, bool keep)
        {
            LineObject line = keep ? Clone() : this;
            // Both new points are computed from this line's unchanged endpoints before either is
            // assigned, so when keep is false and line is this, the second extension still uses
            // the original geometry.
            PointF s = GetExtendedPoint(true, startLength, true);
            PointF e = GetExtendedPoint(false, endLength, true);
            line.m_Start = s;
            line.m_End = e;
            return line;
        }
        /// <summary>
        /// 端点を指定点へ移したときの延長量(縮む場合は負)
        /// </summary>
        public float GetExtendedLength(bool atStart, PointF point)
        {
            PointF from = atStart ? m_End : m_Start;
            PointF to = atStart ? m_Start : m_End;
            float length = GetLength();
            // Projects the endpoint's displacement onto the outward unit direction. Example:
            // (0,0)-(10,0), atStart false, point (12,3) gives (2·10 + 3·0)/10 = 2; a point (8,0)
            // gives −2.
            return ((point.X - to.X) * (to.X - from.X) + (point.Y - to.Y) * (to.Y - from.Y)) / length;
        }
        /// <summary>
        /// 指定点で2本に分割する
        /// </summary>
        public LineObject[] GetDivided(PointF point)
        {
            // Both halves keep every attribute, including cloned openings. The split point is used
            // as given and is not checked to lie on the line.
            LineObject first = Clone();
            LineObject second = Clone();
            first.m_End = point;
            second.m_Start = point;
            return new LineObject[] { first, second };
        }
        /// <summary>
        /// 線を幅Thicknessの帯の多角形にする(両端をextensionだけ延長)
        /// </summary>
        public PolygonObject ToPolygonObject(float extension = 0)
        {
            // Extension is done on a clone, so this line is unchanged. Example: (0,0)-(10,0) with
            // Thickness 4 gives the right edge (0,−2),(10,−2) and the left edge (10,2),(0,2),
            // ordered as one loop around the band.
            LineObject line = GetExtendedLine(extension, extension, true);
            LineObject left = line.GetTranslated(m_Thickness / 2.0f);
            LineObject right = line.GetTranslated(-m_Thickness / 2.0f);
            PointF[] points = new PointF[] { right.Start, right.End, left.End, left.Start };
            return new PolygonObject(points, this.Name, this.Color, this.Width, this.Style, this.Layer);
        }
        /// <summary>
        /// 平行か(同一直線上を含む)
        /// </summary>
        public bool IsParallel(LineObject line)
        {
            // The cross product equals |a||b|·sinθ, so the test is sinθ ≤ 1e-4 whatever the line
            // lengths are.
            return Math.Abs(GetCross(line)) <= 1.0e-4 * GetLength() * line.GetLength();
        }
        /// <summary>
        /// 両端点が一致するか(向きは問わない)
        /// </summary>
        public bool IsMatch(LineObject line)
        {
            return (IsSamePoint(m_Start, line.m_Start) && IsSamePoint(m_End, line.m_End))
                || (IsSamePoint(m_Start, line.m_End) && IsSamePoint(m_End, line.m_Start));
        }
        /// <summary>
        /// 同一直線上で重なっているか
        /// </summary>
        public bool IsDuplicate(LineObject line)
        {
            // A parallel line whose start lies within Tolerance of this infinite line is
            // collinear. Its endpoints are then measured as distances along this line. They must
            // reach past this start and begin before this end by more than Tolerance, so lines
            // that only touch end to end do not count. Example: (0,0)-(10,0) against (10,0)-(20,0)
            // gives min 10, which is not < 10 − Tolerance.
            if (!IsParallel(line) || GetDistanceFromPoint(line.m_Start, true) > Tolerance) return false;
            float length = GetLength();
            float t1 = GetParameter(line.m_Start) * length;
            float t2 = GetParameter(line.m_End) * length;
            return Math.Max(t1, t2) > Tolerance && Math.Min(t1, t2) < length - Tolerance;
        }
        /// <summary>
        /// 交点を返す。extendがfalseなら線分同士の交点のみ。交点がなければ(float.MaxValue, float.MaxValue)
        /// </summary>
        public PointF GetCrossPoint(LineObject line, bool extend)
        {
            // The same extend flag is passed for both lines, so false means both segments must
            // actually meet.
            if (!HasCrossPoint(line, extend, extend)) return new PointF(float.MaxValue, float.MaxValue);
            float t = GetCrossParameter(line);
            return new PointF(m_Start.X + (m_End.X - m_Start.X) * t, m_Start.Y + (m_End.Y - m_Start.Y) * t);
        }
        /// <summary>
        /// 交点があるか(extendThis/extendLineがtrueならその線を延長して調べる)
        /// </summary>
        public bool HasCrossPoint(LineObject line, bool extendThis, bool extendLine)
        {
            if (IsParallel(line)) return false;
            float t = GetCrossParameter(line);
            float u = line.GetCrossParameter(this);
            // Tolerance is converted from a length into parameter units for each line, so an
            // intersection just beyond an endpoint still counts.
            float et = Tolerance / GetLength();
            float eu = Tolerance / line.GetLength();
            return (extendThis || (t >= -et && t <= 1 + et)) && (extendLine || (u >= -eu && u <= 1 + eu));
        }
        /// <summary>
        /// 端点を共有する線のうち、始点側(atStart)または終点側で最初の線
        /// </summary>
        public LineObject GetConnectLine(List<LineObject> lines, bool atStart)
        {
            PointF p = atStart ? m_Start : m_End;
            // List order decides which line wins when several share the endpoint; the result is
            // null when none does. This line is excluded by reference, and either end of another
            // line can match.
            return lines.Find(l => l != this && (IsSamePoint(p, l.m_Start) || IsSamePoint(p, l.m_End)));
        }
        /// <summary>
        /// 始点側・終点側で端点を共有する線([0]始点側、[1]終点側、なければnull)
        /// </summary>
        public LineObject[] GetConnectLines(List<LineObject> lines)
        {
            return new LineObject[] { GetConnectLine(lines, true), GetConnectLine(lines, false) };
        }
        /// <summary>
        /// 点までの距離(infiniteがtrueなら直線、falseなら線分)
        /// </summary>
        internal float GetDistanceFromPoint(PointF p, bool infinite)
        {
            float t = GetParameter(p);
            // Clamping t to 0..1 makes the nearest endpoint the closest point when the projection
            // falls outside the segment.
            if (!infinite) t = Math.Max(0.0f, Math.Min(1.0f, t));
            PointF q = new PointF(m_Start.X + (m_End.X - m_Start.X) * t, m_Start.Y + (m_End.Y - m_Start.Y) * t);
            return DrawingPanel.GetDistanceFromPtoP(p, q);
        }
        /// <summary>
        /// 軸線(この線)に対する鏡像の点
        /// </summary>
        internal PointF GetMirrorPoint(PointF p)
        {
            float t = GetParameter(p);
            PointF q = new PointF(m_Start.X + (m_End.X - m_Start.X) * t, m_Start.Y + (m_End.Y - m_Start.Y) * t);
            // q is the foot of the perpendicular, and the reflection is 2q − p. Example: axis
            // (0,0)-(10,0) and p (3,4) give t 0.3, q (3,0) and result (3,−4).
            return new PointF(2.0f * q.X - p.X, 2.0f * q.Y - p.Y);
        }
        /// <summary>
        /// 点を線へ投影したときの位置(始点0、終点1)
        /// </summary>
        private float GetParameter(PointF p)
        {
            float dx = m_End.X - m_Start.X;
            float dy = m_End.Y - m_Start.Y;
            // t = (p − start)·d / |d|². Example: (0,0)-(10,0) and p (5,7) give 50/100 = 0.5.
            return ((p.X - m_Start.X) * dx + (p.Y - m_Start.Y) * dy) / (dx * dx + dy * dy);
        }
        /// <summary>
        /// 他の線との交点のこの線上の位置(始点0、終点1)
        /// </summary>
        private float GetCrossParameter(LineObject line)
        {
            float qx = line.m_Start.X - m_Start.X;
            float qy = line.m_Start.Y - m_Start.Y;
            float sx = line.m_End.X - line.m_Start.X;
            float sy = line.m_End.Y - line.m_Start.Y;
            // This solves start + t·d = line.start + u·e for t as (q × e)/(d × e). HasCrossPoint
            // calls it only after the parallel check, so the divisor is not near zero there.
            return (qx * sy - qy * sx) / GetCross(line);
        }
        /// <summary>
        /// 方向ベクトルの外積
        /// </summary>
        private float GetCross(LineObject line)
        {
            // The result is positive when the other line's direction lies counterclockwise from
            // this one.
            return (m_End.X - m_Start.X) * (line.m_End.Y - line.m_Start.Y) - (m_End.Y - m_Start.Y) * (line.m_End.X - line.m_Start.X);
        }
        private bool IsStartLeft()
        {
            // A vertical line has no meaningful X order, so the lower Y endpoint is treated as
            // left.
            if (IsVertical) return m_Start.Y <= m_End.Y;
            return m_Start.X <= m_End.X;
        }
        private bool IsStartBottom()
        {
            // A horizontal line has no meaningful Y order, so the smaller X endpoint is treated as
            // bottom, matching Left.
            if (IsHorizontal) return m_Start.X <= m_End.X;
            return m_Start.Y <= m_End.Y;
        }
        internal static bool IsSamePoint(PointF p1, PointF p2)
        {
            return DrawingPanel.GetDistanceFromPtoP(p1, p2) < Tolerance;
        }
        #endregion
    }
}
