/*
 * Turns a two-point column tie bar with a hook at each end into vertex data for drawing. The
 * constructor parses the bar diameter, splits the shape string into a start and an end hook angle,
 * and fixes the straight length of each hook. GetVertices then picks one of five builders by
 * matching the exact shape string. Each builder lays the bar out in a local frame that runs along
 * +X from the first point, as a chain of straight pipes and bent arcs. It then rotates every piece
 * about the first point onto the real direction of the segment and collects the vertices. Body
 * vertices are returned, and pipe end data is appended to a list the caller passes in.
 */
using System.Collections.Generic;
using System.Drawing;

namespace SYRALIO
{
    /// <summary>
    /// Builds the vertex data of a column inner tie bar with hooked ends.
    /// </summary>
    public class ColumnInnerBarGLX
    {

        #region Field

        /// <summary>
        /// Appended to the message of each builder's exception, so a failure names the method it
        /// came from.
        /// </summary>
        private string m_ClassName = "ColumnInnerBarGLX";
        private string m_Name = string.Empty;
        private string m_Type = string.Empty;
        private string m_Layer = string.Empty;
        private string m_Tag = string.Empty;
        /// <summary>
        /// Colour passed to every pipe and arc; no code shown here changes it from black.
        /// </summary>
        private Color m_Color = Color.Black;
        private byte m_Alpha = 255;
        private bool m_Visible = true;
        private bool m_Enabled = true;

        /// <summary>
        /// Holds two hook angles joined by a comma, start end first, for example "135,180";
        /// GetVertices compares the whole string exactly.
        /// </summary>
        private string m_Shape = string.Empty;
        private float m_Diameter = 0f;
        /// <summary>
        /// Only the first two points are read: their XY gives the length and direction, and the Z
        /// of the first point is the height of every piece.
        /// </summary>
        private Point3D[] m_Point = null;
        /// <summary>
        /// Distance from each bend centre to the straight pipe centrelines; it is also passed to
        /// every arc as its radius.
        /// </summary>
        private float m_BendR = 0f;
        /// <summary>
        /// Straight tail lengths of the two hooks, fixed once by the constructor from the diameter
        /// and the shape or ratio.
        /// </summary>
        private float m_HookLengthLeft = 0f;
        private float m_HookLengthRight = 0f;

        #endregion

        #region Constructor

        /// <summary>
        /// Leaves m_Shape empty and m_Point null, so GetVertices on such an instance matches no
        /// shape and returns an empty list without reading m_Point.
        /// </summary>
        public ColumnInnerBarGLX()
        {

        }

        /// <summary>
        /// A hook ratio of zero means "use the default for that hook angle"; any other value is
        /// multiplied by the diameter instead.
        /// </summary>
        public ColumnInnerBarGLX(string shape, string diameter, Point3D[] point,
                                 float bendR, float hookRatioLeft = 0f, float hookRatioRight = 0f)
        {
            m_Shape = shape;
            // Strips every "D" and "U" before parsing, so "D13" gives 13; float.Parse throws on
            // any other non-numeric text and follows the current culture's number format.
            m_Diameter = float.Parse(diameter.Replace("D", "").Replace("U", ""));
            m_Point = point;
            m_BendR = bendR;
            // The split must give at least two parts when hookRatioRight is zero, otherwise
            // reading shape1[1] throws IndexOutOfRangeException.
            string[] shape1 = m_Shape.Split(',');

            // Defaults: 90 gives 8 diameters, 135 gives 6, and anything else (such as 180) gives
            // 4; with "D13" and "135,180", the left hook is 78 and the right hook 52.
            if (hookRatioLeft == 0)
            {
                // 左側末端フックの比率
                if (shape1[0] == "90") m_HookLengthLeft = 8 * m_Diameter;
                else if (shape1[0] == "135") m_HookLengthLeft = 6 * m_Diameter;
                else m_HookLengthLeft = 4 * m_Diameter;
            }
            else
            {
                // Any nonzero ratio, even a negative one, replaces the default: a ratio of 10 with
                // D13 gives 130.
                m_HookLengthLeft = hookRatioLeft * m_Diameter;
            }

            // Mirrors the left side but reads the second part of the shape.
            if (hookRatioRight == 0)
            {
                // 右側末端フックの比率
                if (shape1[1] == "90") m_HookLengthRight = 8 * m_Diameter;
                else if (shape1[1] == "135") m_HookLengthRight = 6 * m_Diameter;
                else m_HookLengthRight = 4 * m_Diameter;
            }
            else
            {
                m_HookLengthRight = hookRatioRight * m_Diameter;
            }

        }

        #endregion

        #region Method

        // 頂点データの取得
        public List<float> GetVertices(List<float> lstEnd, bool isVbo)
        {
            // Returns the body vertices and appends pipe end data to lstEnd, which must be
            // non-null for a matching shape; isVbo selects the GetVbo/GetEndVbo forms over
            // GetVertices/GetEndVertices.
            try
            {
                // Only these five exact strings are drawn; the start angle is never larger than
                // the end angle, so a pair such as "135,90", or a string with spaces, falls
                // through.
                if (m_Shape == "90,135") return Get_90_135(lstEnd, isVbo);
                else if (m_Shape == "90,180") return Get_90_180(lstEnd, isVbo);
                else if (m_Shape == "135,135") return Get_135_135(lstEnd, isVbo);
                else if (m_Shape == "135,180") return Get_135_180(lstEnd, isVbo);
                else if (m_Shape == "180,180") return Get_180_180(lstEnd, isVbo);

                // For an unmatched shape the result is empty and lstEnd is left untouched.
                return new List<float>();
            }
            catch (System.Exception e)
            {
                // Any failure, including a builder's own ApplicationException, is rethrown as a
                // new ApplicationException that carries only the message text.
                throw new System.ApplicationException(e.Message);
            }
        }

        /// <summary>
        /// 開始端：90，終了端：135 のX軸方向の配筋データを取得する
        /// </summary>
        /// <returns></returns>
        private List<float> Get_90_135(List<float> lstEnd, bool isVbo)
        {

            // Builds a 90° start hook and a 135° end hook in a local frame with the bar along +X
            // from the first point, then rotates the result into place.
            try
            {
                List<float> lstValue = new List<float>();
                Point3D ptSt = Point3D.Empty;
                Point3D ptEd = Point3D.Empty;
                Point3D ptCr = Point3D.Empty;
                PipeGLX objPipeGLX = null;
                TaurusGLX objTaurusGLX = null;

                // Only the XY of the two points affects length and angle; a null m_Point or one
                // with fewer than two points throws here and comes out as ApplicationException.
                PointF pt0 = new PointF(m_Point[0].X, m_Point[0].Y);
                PointF pt1 = new PointF(m_Point[1].X, m_Point[1].Y);

                Line2D Ln = new Line2D(pt0, pt1);
                // ln is the distance between the two bend centres; angle is the direction of the
                // segment taken at pt0, used later to turn the local +X layout onto the real
                // segment.
                float ln = Ln.GetLength();
                float angle = Ln.GetAngle(pt0);

                // 135度の先端の長さ
                float x = 0.707f;
                // 0.707 is about √2/2, the sine and cosine of 45°, used both for the point where
                // the 135° tail leaves its bend circle and for the unit direction of that tail.
                float y = x;

                // Pieces are kept in drawing order, alternating pipe and arc, so the output runs
                // from the start hook to the end hook.
                List<object> tmp = new List<object>();

                // 左端
                // 開始端2Diaまで 
                ptSt = new Point3D(m_Point[0].X - m_BendR, m_Point[0].Y + m_HookLengthLeft, m_Point[0].Z);
                // The 90° start hook is a vertical pipe at X − R from hookLeft above P0 down to
                // P0's height; with R = 20 and hookLeft = 104 it runs from (−20, 104) to (−20, 0)
                // relative to P0.
                ptEd = new Point3D(m_Point[0].X - m_BendR, m_Point[0].Y, m_Point[0].Z);
                objPipeGLX = new PipeGLX(ptSt, ptEd, m_Diameter, m_Color, false, false, 24);
                // Only the first piece gets CloseStart and only the last gets CloseEnd, the two
                // free ends of the bar; inner joints are left without them.
                objPipeGLX.CloseStart = true;
                tmp.Add(objPipeGLX);

                // 2Dia～135°まで 
                ptCr = m_Point[0];
                // The arc is centred on P0; its 180 and 270 values match where the hook pipe at X
                // − R and the main pipe at Y − R touch the circle of radius R.
                objTaurusGLX = new TaurusGLX(ptCr, m_BendR, m_Diameter, m_Color, 0, 0, 0, 180, 270, false, false, 24, 24);
                tmp.Add(objTaurusGLX);

                // The main pipe sits R below the line through both centres and is exactly ln long,
                // so it ends directly under the second bend centre.
                ptSt = new Point3D(m_Point[0].X, m_Point[0].Y - m_BendR, m_Point[0].Z);
                ptEd = new Point3D(ptSt.X + ln, ptSt.Y, ptSt.Z);
                objPipeGLX = new PipeGLX(ptSt, ptEd, m_Diameter, m_Color, false, false, 24);
                tmp.Add(objPipeGLX);

                ptCr = new Point3D(m_Point[0].X + ln, m_Point[0].Y, m_Point[0].Z);
                // The end bend sweeps from 270 through 0 to 45, 135° in total, and stops at the
                // 45° point of its circle.
                objTaurusGLX = new TaurusGLX(ptCr, m_BendR, m_Diameter, m_Color, 0, 0, 0, 270, 45, false, false, 24, 24);
                tmp.Add(objTaurusGLX);

                // The tail starts at that 45° point and runs back up along (−0.707, 0.707); with
                // ln = 0, R = 20 and hookRight = 78, it starts at offset (14.1, 14.1) and ends
                // near (−41.0, 69.3).
                ptSt = new Point3D(m_Point[0].X + ln + m_BendR * x, m_Point[0].Y + m_BendR * y, m_Point[0].Z);
                ptEd = new Point3D(ptSt.X - m_HookLengthRight * y, ptSt.Y + m_HookLengthRight * x, ptSt.Z);
                objPipeGLX = new PipeGLX(ptSt, ptEd, m_Diameter, m_Color, false, false, 24);
                objPipeGLX.CloseEnd = true;
                tmp.Add(objPipeGLX);

                // 回転
                for (int i = 0; i < tmp.Count; i++)
                {
                    // Every entry is one of the two types, so the else branch treats each non-pipe
                    // as an arc.
                    PipeGLX objPipe = tmp[i] as PipeGLX;
                    TaurusGLX objTaurus = tmp[i] as TaurusGLX;

                    if (objPipe != null)
                    {
                        // With an angle of 0 the local layout already lies on the segment, so
                        // rotation is skipped.
                        if (angle != 0)
                        {
                            PointF sp = new PointF(objPipe.Start.X, objPipe.Start.Y);
                            PointF ep = new PointF(objPipe.End.X, objPipe.End.Y);

                            // Both ends are turned about pt0 in the XY plane only; Sz and Ez keep
                            // each end's original height.
                            sp = ThreeD.Rotate2D(sp, pt0, angle);
                            ep = ThreeD.Rotate2D(ep, pt0, angle);

                            objPipe.Start = new Point3D(sp.X, sp.Y, objPipe.Sz);
                            objPipe.End = new Point3D(ep.X, ep.Y, objPipe.Ez);
                        }

                        // Only pipes add end data; arcs contribute body vertices alone.
                        if (isVbo)
                        {
                            lstValue.AddRange(objPipe.GetVbo());
                            // lstEnd is the caller's list and is only appended to, never cleared,
                            // so repeated calls with the same list keep adding end data.
                            lstEnd.AddRange(objPipe.GetEndVbo());
                        }
                        else
                        {
                            lstValue.AddRange(objPipe.GetVertices());
                            lstEnd.AddRange(objPipe.GetEndVertices());
                        }
                    }
                    else
                    {
                        if (angle != 0)
                        {
                            // An arc is placed by rotating only its centre about pt0 and giving it
                            // the same turn through RotateZ, because its sweep angles were set in
                            // the local frame.
                            PointF c = new PointF(objTaurus.Center.X, objTaurus.Center.Y);
                            c = ThreeD.Rotate2D(c, pt0, angle);
                            objTaurus.Center = new Point3D(c.X, c.Y, objTaurus.Cz);
                            objTaurus.RotateZ = angle;
                        }

                        if (isVbo) lstValue.AddRange(objTaurus.GetVbo());
                        else lstValue.AddRange(objTaurus.GetVertices());
                    }
                }

                return lstValue;
            }
            catch (System.Exception e)
            {
                // The method name in parentheses identifies which shape builder failed.
                throw new System.ApplicationException(e.Message + "(" + m_ClassName + ".Get_90_135)");
            }

        }

        /// <summary>
        /// 開始端：90，終了端：180 のX軸方向の配筋データを取得する
        /// </summary>
        /// <returns></returns>
        private List<float> Get_90_180(List<float> lstEnd, bool isVbo)
        {

            // Same 90° start hook as Get_90_135; only the end differs, with a 180° return bend in
            // place of the 135° one.
            try
            {
                List<float> lstValue = new List<float>();
                Point3D ptSt = Point3D.Empty;
                Point3D ptEd = Point3D.Empty;
                Point3D ptCr = Point3D.Empty;
                PipeGLX objPipeGLX = null;
                TaurusGLX objTaurusGLX = null;

                PointF pt0 = new PointF(m_Point[0].X, m_Point[0].Y);
                PointF pt1 = new PointF(m_Point[1].X, m_Point[1].Y);

                Line2D Ln = new Line2D(pt0, pt1);
                float ln = Ln.GetLength();
                float angle = Ln.GetAngle(pt0);

                List<object> tmp = new List<object>();

                // 左端
                // 開始端2Diaまで 
                ptSt = new Point3D(m_Point[0].X - m_BendR, m_Point[0].Y + m_HookLengthLeft, m_Point[0].Z);
                ptEd = new Point3D(m_Point[0].X - m_BendR, m_Point[0].Y, m_Point[0].Z);
                objPipeGLX = new PipeGLX(ptSt, ptEd, m_Diameter, m_Color, false, false, 24);
                objPipeGLX.CloseStart = true;
                tmp.Add(objPipeGLX);

                // 2Dia～135°まで 
                ptCr = m_Point[0];
                objTaurusGLX = new TaurusGLX(ptCr, m_BendR, m_Diameter, m_Color, 0, 0, 0, 180, 270, false, false, 24, 24);
                tmp.Add(objTaurusGLX);

                ptSt = new Point3D(m_Point[0].X, m_Point[0].Y - m_BendR, m_Point[0].Z);
                ptEd = new Point3D(ptSt.X + ln, ptSt.Y, ptSt.Z);
                objPipeGLX = new PipeGLX(ptSt, ptEd, m_Diameter, m_Color, false, false, 24);
                tmp.Add(objPipeGLX);

                ptCr = new Point3D(m_Point[0].X + ln, m_Point[0].Y, m_Point[0].Z);
                // The end bend sweeps from 270 through 0 to 90, a half turn, so the bar comes back
                // R above the second centre.
                objTaurusGLX = new TaurusGLX(ptCr, m_BendR, m_Diameter, m_Color, 0, 0, 0, 270, 90, false, false, 24, 24);
                tmp.Add(objTaurusGLX);

                // The tail runs back along −X at Y + R; with ln = 300, R = 20 and hookRight = 52,
                // it goes from (300, 20) to (248, 20) relative to P0.
                ptSt = new Point3D(m_Point[0].X + ln, m_Point[0].Y + m_BendR, m_Point[0].Z);
                ptEd = new Point3D(ptSt.X - m_HookLengthRight, ptSt.Y, ptSt.Z);
                objPipeGLX = new PipeGLX(ptSt, ptEd, m_Diameter, m_Color, false, false, 24);
                objPipeGLX.CloseEnd = true;
                tmp.Add(objPipeGLX);

                // 回転
                for (int i = 0; i < tmp.Count; i++)
                {
                    PipeGLX objPipe = tmp[i] as PipeGLX;
                    TaurusGLX objTaurus = tmp[i] as TaurusGLX;

                    // Rotation and output follow the same steps in all five builders, so a change
                    // to this loop is needed in each of them.
                    if (objPipe != null)
                    {
                        if (angle != 0)
                        {
                            PointF sp = new PointF(objPipe.Start.X, objPipe.Start.Y);
                            PointF ep = new PointF(objPipe.End.X, objPipe.End.Y);

                            sp = ThreeD.Rotate2D(sp, pt0, angle);
                            ep = ThreeD.Rotate2D(ep, pt0, angle);

                            objPipe.Start = new Point3D(sp.X, sp.Y, objPipe.Sz);
                            objPipe.End = new Point3D(ep.X, ep.Y, objPipe.Ez);
                        }

                        if (isVbo)
                        {
                            lstValue.AddRange(objPipe.GetVbo());
                            lstEnd.AddRange(objPipe.GetEndVbo());
                        }
                        else
                        {
                            lstValue.AddRange(objPipe.GetVertices());
                            lstEnd.AddRange(objPipe.GetEndVertices());
                        }
                    }
                    else
                    {
                        if (angle != 0)
                        {
                            PointF c = new PointF(objTaurus.Center.X, objTaurus.Center.Y);
                            c = ThreeD.Rotate2D(c, pt0, angle);
                            objTaurus.Center = new Point3D(c.X, c.Y, objTaurus.Cz);
                            objTaurus.RotateZ = angle;
                        }

                        if (isVbo) lstValue.AddRange(objTaurus.GetVbo());
                        else lstValue.AddRange(objTaurus.GetVertices());
                    }
                }

                return lstValue;

            }
            catch (System.Exception e)
            {
                // The method name in parentheses identifies which shape builder failed.
                throw new System.ApplicationException(e.Message + "(" + m_ClassName + ".Get_90_180)");
            }

        }

        /// <summary>
        /// 開始端：135，終了端：135 のX軸方向の配筋データを取得する
        /// </summary>
        /// <returns></returns>
        private List<float> Get_135_135(List<float> lstEnd, bool isVbo)
        {
            // Both ends get 135° hooks: the end side is laid out as in Get_90_135, and the start
            // side as its mirror image about the middle of the bar.
            try
            {

                List<float> lstValue = new List<float>();
                Point3D ptSt = Point3D.Empty;
                Point3D ptEd = Point3D.Empty;
                Point3D ptCr = Point3D.Empty;
                PipeGLX objPipeGLX = null;
                TaurusGLX objTaurusGLX = null;

                PointF pt0 = new PointF(m_Point[0].X, m_Point[0].Y);
                PointF pt1 = new PointF(m_Point[1].X, m_Point[1].Y);

                Line2D Ln = new Line2D(pt0, pt1);
                float ln = Ln.GetLength();
                float angle = Ln.GetAngle(pt0);

                // 135度の先端の長さ
                float x = 0.707f;
                float y = x;

                List<object> tmp = new List<object>();

                // 左端
                // 開始端2Diaまで 
                ptSt = new Point3D(m_Point[0].X - m_BendR * x + m_HookLengthLeft * y, m_Point[0].Y + m_BendR * y + m_HookLengthLeft * x, m_Point[0].Z);
                ptEd = new Point3D(m_Point[0].X - m_BendR * x, m_Point[0].Y + m_BendR * y, m_Point[0].Z);
                objPipeGLX = new PipeGLX(ptSt, ptEd, m_Diameter, m_Color, false, false, 24);
                objPipeGLX.CloseStart = true;
                tmp.Add(objPipeGLX);

                // 2Dia～135°まで 
                ptCr = m_Point[0];
                // This bend starts at 135 instead of 180, so it covers 135° to reach the main pipe
                // at 270.
                objTaurusGLX = new TaurusGLX(ptCr, m_BendR, m_Diameter, m_Color, 0, 0, 0, 135, 270, false, false, 24, 24);
                tmp.Add(objTaurusGLX);

                ptSt = new Point3D(m_Point[0].X, m_Point[0].Y - m_BendR, m_Point[0].Z);
                ptEd = new Point3D(ptSt.X + ln, ptSt.Y, ptSt.Z);
                objPipeGLX = new PipeGLX(ptSt, ptEd, m_Diameter, m_Color, false, false, 24);
                tmp.Add(objPipeGLX);

                ptCr = new Point3D(m_Point[0].X + ln, m_Point[0].Y, m_Point[0].Z);
                objTaurusGLX = new TaurusGLX(ptCr, m_BendR, m_Diameter, m_Color, 0, 0, 0, 270, 45, false, false, 24, 24);
                tmp.Add(objTaurusGLX);

                // 終点端2Diaから
                ptSt = new Point3D(m_Point[0].X + ln + m_BendR * x, m_Point[0].Y + m_BendR * y, m_Point[0].Z);
                // Because the end tail leans along (−0.707, 0.707) and the start tail along
                // (0.707, 0.707), both tails lean toward the middle of the bar.
                ptEd = new Point3D(ptSt.X - m_HookLengthRight * y, ptSt.Y + m_HookLengthRight * x, ptSt.Z);
                objPipeGLX = new PipeGLX(ptSt, ptEd, m_Diameter, m_Color, false, false, 24);
                objPipeGLX.CloseEnd = true;
                tmp.Add(objPipeGLX);

                // 回転
                for (int i = 0; i < tmp.Count; i++)
                {
                    PipeGLX objPipe = tmp[i] as PipeGLX;
                    TaurusGLX objTaurus = tmp[i] as TaurusGLX;

                    if (objPipe != null)
                    {
                        // Rotation is about pt0, the first bend centre, so the first arc keeps its
                        // position and only turns.
                        if (angle != 0)
                        {
                            PointF sp = new PointF(objPipe.Start.X, objPipe.Start.Y);
                            PointF ep = new PointF(objPipe.End.X, objPipe.End.Y);

                            sp = ThreeD.Rotate2D(sp, pt0, angle);
                            ep = ThreeD.Rotate2D(ep, pt0, angle);

                            objPipe.Start = new Point3D(sp.X, sp.Y, objPipe.Sz);
                            objPipe.End = new Point3D(ep.X, ep.Y, objPipe.Ez);
                        }

                        if (isVbo)
                        {
                            lstValue.AddRange(objPipe.GetVbo());
                            lstEnd.AddRange(objPipe.GetEndVbo());
                        }
                        else
                        {
                            lstValue.AddRange(objPipe.GetVertices());
                            lstEnd.AddRange(objPipe.GetEndVertices());
                        }
                    }
                    else
                    {
                        if (angle != 0)
                        {
                            PointF c = new PointF(objTaurus.Center.X, objTaurus.Center.Y);
                            c = ThreeD.Rotate2D(c, pt0, angle);
                            objTaurus.Center = new Point3D(c.X, c.Y, objTaurus.Cz);
                            objTaurus.RotateZ = angle;
                        }

                        if (isVbo) lstValue.AddRange(objTaurus.GetVbo());
                        else lstValue.AddRange(objTaurus.GetVertices());
                    }
                }

                return lstValue;

            }
            catch (System.Exception e)
            {
                // The method name in parentheses identifies which shape builder failed.
                throw new System.ApplicationException(e.Message + "(" + m_ClassName + ".Get_135_135)");
            }

        }

        /// <summary>
        /// 開始端：135，終了端：180 のX軸方向の配筋データを取得する
        /// </summary>
        /// <returns></returns>
        private List<float> Get_135_180(List<float> lstEnd, bool isVbo)
        {
            // Combines the 135° start of Get_135_135 with the 180° end of Get_90_180.
            try
            {
                List<float> lstValue = new List<float>();
                Point3D ptSt = Point3D.Empty;
                Point3D ptEd = Point3D.Empty;
                Point3D ptCr = Point3D.Empty;
                PipeGLX objPipeGLX = null;
                TaurusGLX objTaurusGLX = null;

                PointF pt0 = new PointF(m_Point[0].X, m_Point[0].Y);
                PointF pt1 = new PointF(m_Point[1].X, m_Point[1].Y);

                Line2D Ln = new Line2D(pt0, pt1);
                float ln = Ln.GetLength();
                float angle = Ln.GetAngle(pt0);

                // 135度の先端の長さ
                float x = 0.707f;
                float y = x;

                List<object> tmp = new List<object>();

                // 左端
                // 開始端2Diaまで 
                ptSt = new Point3D(m_Point[0].X - m_BendR * x + m_HookLengthLeft * y, m_Point[0].Y + m_BendR * y + m_HookLengthLeft * x, m_Point[0].Z);
                ptEd = new Point3D(m_Point[0].X - m_BendR * x, m_Point[0].Y + m_BendR * y, m_Point[0].Z);
                objPipeGLX = new PipeGLX(ptSt, ptEd, m_Diameter, m_Color, false, false, 24);
                objPipeGLX.CloseStart = true;
                tmp.Add(objPipeGLX);

                // 2Dia～135°まで 
                ptCr = m_Point[0];
                objTaurusGLX = new TaurusGLX(ptCr, m_BendR, m_Diameter, m_Color, 0, 0, 0, 135, 270, false, false, 24, 24);
                tmp.Add(objTaurusGLX);

                ptSt = new Point3D(m_Point[0].X, m_Point[0].Y - m_BendR, m_Point[0].Z);
                ptEd = new Point3D(ptSt.X + ln, ptSt.Y, ptSt.Z);
                objPipeGLX = new PipeGLX(ptSt, ptEd, m_Diameter, m_Color, false, false, 24);
                tmp.Add(objPipeGLX);

                ptCr = new Point3D(m_Point[0].X + ln, m_Point[0].Y, m_Point[0].Z);
                // A half-turn end bend, 270 through 0 to 90, bringing the tail back parallel to
                // the main pipe.
                objTaurusGLX = new TaurusGLX(ptCr, m_BendR, m_Diameter, m_Color, 0, 0, 0, 270, 90, false, false, 24, 24);
                tmp.Add(objTaurusGLX);

                // 終点端2Diaから
                ptSt = new Point3D(m_Point[0].X + ln, m_Point[0].Y + m_BendR, m_Point[0].Z);
                // With D13 and the default ratio, hookRight is 4 × 13 = 52, so the tail runs 52
                // back along −X from (ln, R).
                ptEd = new Point3D(ptSt.X - m_HookLengthRight, ptSt.Y, ptSt.Z);
                objPipeGLX = new PipeGLX(ptSt, ptEd, m_Diameter, m_Color, false, false, 24);
                objPipeGLX.CloseEnd = true;
                tmp.Add(objPipeGLX);

                // 回転
                for (int i = 0; i < tmp.Count; i++)
                {
                    PipeGLX objPipe = tmp[i] as PipeGLX;
                    TaurusGLX objTaurus = tmp[i] as TaurusGLX;

                    if (objPipe != null)
                    {
                        if (angle != 0)
                        {
                            PointF sp = new PointF(objPipe.Start.X, objPipe.Start.Y);
                            PointF ep = new PointF(objPipe.End.X, objPipe.End.Y);

                            sp = ThreeD.Rotate2D(sp, pt0, angle);
                            ep = ThreeD.Rotate2D(ep, pt0, angle);

                            objPipe.Start = new Point3D(sp.X, sp.Y, objPipe.Sz);
                            objPipe.End = new Point3D(ep.X, ep.Y, objPipe.Ez);
                        }

                        if (isVbo)
                        {
                            lstValue.AddRange(objPipe.GetVbo());
                            lstEnd.AddRange(objPipe.GetEndVbo());
                        }
                        else
                        {
                            lstValue.AddRange(objPipe.GetVertices());
                            lstEnd.AddRange(objPipe.GetEndVertices());
                        }
                    }
                    else
                    {
                        if (angle != 0)
                        {
                            PointF c = new PointF(objTaurus.Center.X, objTaurus.Center.Y);
                            c = ThreeD.Rotate2D(c, pt0, angle);
                            objTaurus.Center = new Point3D(c.X, c.Y, objTaurus.Cz);
                            objTaurus.RotateZ = angle;
                        }

                        if (isVbo) lstValue.AddRange(objTaurus.GetVbo());
                        else lstValue.AddRange(objTaurus.GetVertices());
                    }
                }

                return lstValue;
            }
            catch (System.Exception e)
            {
                // The method name in parentheses identifies which shape builder failed.
                throw new System.ApplicationException(e.Message + "(" + m_ClassName + ".Get_135_180)");
            }

        }

        /// <summary>
        /// 開始端：180，終了端：180 のX軸方向の配筋データを取得する
        /// </summary>
        /// <returns></returns>
        private List<float> Get_180_180(List<float> lstEnd, bool isVbo)
        {
            // Both ends turn back 180°: in the local frame both tails lie at Y + R, parallel to
            // the main pipe at Y − R, and point toward each other.
            try
            {
                List<float> lstValue = new List<float>();
                Point3D ptSt = Point3D.Empty;
                Point3D ptEd = Point3D.Empty;
                Point3D ptCr = Point3D.Empty;
                PipeGLX objPipeGLX = null;
                TaurusGLX objTaurusGLX = null;

                PointF pt0 = new PointF(m_Point[0].X, m_Point[0].Y);
                PointF pt1 = new PointF(m_Point[1].X, m_Point[1].Y);

                Line2D Ln = new Line2D(pt0, pt1);
                float ln = Ln.GetLength();
                float angle = Ln.GetAngle(pt0);


                List<object> tmp = new List<object>();

                // 左端
                // 開始端2Dia～135°まで 
                ptSt = new Point3D(m_Point[0].X + m_HookLengthLeft, m_Point[0].Y + m_BendR, m_Point[0].Z);
                ptEd = new Point3D(m_Point[0].X, m_Point[0].Y + m_BendR, m_Point[0].Z);
                objPipeGLX = new PipeGLX(ptSt, ptEd, m_Diameter, m_Color, false, false, 24);
                objPipeGLX.CloseStart = true;
                tmp.Add(objPipeGLX);

                ptCr = m_Point[0];
                // The start bend goes from 90 to 270, a half turn on the −X side of P0, joining
                // the tail at Y + R to the main pipe at Y − R.
                objTaurusGLX = new TaurusGLX(ptCr, m_BendR, m_Diameter, m_Color, 0, 0, 0, 90, 270, false, false, 24, 24);
                tmp.Add(objTaurusGLX);

                ptSt = new Point3D(m_Point[0].X, m_Point[0].Y - m_BendR, m_Point[0].Z);
                ptEd = new Point3D(ptSt.X + ln, ptSt.Y, ptSt.Z);
                objPipeGLX = new PipeGLX(ptSt, ptEd, m_Diameter, m_Color, false, false, 24);
                tmp.Add(objPipeGLX);

                ptCr = new Point3D(m_Point[0].X + ln, m_Point[0].Y, m_Point[0].Z);
                // A half turn on the +X side of the second centre, mirroring the start bend.
                objTaurusGLX = new TaurusGLX(ptCr, m_BendR, m_Diameter, m_Color, 0, 0, 0, 270, 90, false, false, 24, 24);
                tmp.Add(objTaurusGLX);

                // 終点端2Diaから
                ptSt = new Point3D(m_Point[0].X + ln, m_Point[0].Y + m_BendR, m_Point[0].Z);
                // With ln = 300 and hookRight = 52, this tail covers X from 300 down to 248, while
                // the start tail with hookLeft = 52 covers 52 down to 0.
                ptEd = new Point3D(ptSt.X - m_HookLengthRight, ptSt.Y, ptSt.Z);
                objPipeGLX = new PipeGLX(ptSt, ptEd, m_Diameter, m_Color, false, false, 24);
                objPipeGLX.CloseEnd = true;
                tmp.Add(objPipeGLX);

                // 回転
                for (int i = 0; i < tmp.Count; i++)
                {
                    PipeGLX objPipe = tmp[i] as PipeGLX;
                    TaurusGLX objTaurus = tmp[i] as TaurusGLX;

                    if (objPipe != null)
                    {
                        if (angle != 0)
                        {
                            PointF sp = new PointF(objPipe.Start.X, objPipe.Start.Y);
                            PointF ep = new PointF(objPipe.End.X, objPipe.End.Y);

                            sp = ThreeD.Rotate2D(sp, pt0, angle);
                            ep = ThreeD.Rotate2D(ep, pt0, angle);

                            objPipe.Start = new Point3D(sp.X, sp.Y, objPipe.Sz);
                            objPipe.End = new Point3D(ep.X, ep.Y, objPipe.Ez);
                        }

                        if (isVbo)
                        {
                            lstValue.AddRange(objPipe.GetVbo());
                            lstEnd.AddRange(objPipe.GetEndVbo());
                        }
                        else
                        {
                            lstValue.AddRange(objPipe.GetVertices());
                            lstEnd.AddRange(objPipe.GetEndVertices());
                        }
                    }
                    else
                    {
                        if (angle != 0)
                        {
                            PointF c = new PointF(objTaurus.Center.X, objTaurus.Center.Y);
                            c = ThreeD.Rotate2D(c, pt0, angle);
                            objTaurus.Center = new Point3D(c.X, c.Y, objTaurus.Cz);
                            objTaurus.RotateZ = angle;
                        }

                        if (isVbo) lstValue.AddRange(objTaurus.GetVbo());
                        else lstValue.AddRange(objTaurus.GetVertices());
                    }
                }

                return lstValue;
            }
            catch (System.Exception e)
            {
                // The method name in parentheses identifies which shape builder failed.
                throw new System.ApplicationException(e.Message + "(" + m_ClassName + ".Get_180_180)");
            }

        }

        #endregion

    }
}
