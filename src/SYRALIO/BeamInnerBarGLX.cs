/*
 * Builds the render geometry of one bar with a hook at each end as a flat list of floats, from two
 * bend-centre points, a bend-shape string, a diameter and a bend radius. The constructor parses
 * the diameter, records whether the bar is vertical and works out both hook lengths. GetVertices
 * then picks one of three builders by orientation and shape. Each builder chains five PipeGLX and
 * TaurusGLX pieces in a fixed order: left hook, left bend, straight run, right bend, right hook.
 * The isVbo flag chooses between the VBO and plain-vertex output of every piece, and only the two
 * hook pipes also write their end geometry into the caller's list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace SYRALIO {
    public class BeamInnerBarGLX {
        #region "Field"
        /// <summary>
        /// Appended to the error messages of the private builders, so a failure names the method
        /// that raised it.
        /// </summary>
        private string m_ClassName = "BeamInnerBarGLX";

        private string m_Name = string.Empty;
        private string m_Type = string.Empty;
        private string m_Layer = string.Empty;
        private string m_Tag = string.Empty;
        /// <summary>
        /// Every pipe and torus the builders create takes this colour.
        /// </summary>
        private Color m_Color = Color.Black;
        private byte m_Alpha = 255;
        private bool m_Visible = true;
        private bool m_Enabled = true;

        /// <summary>
        /// Two comma-separated bend types, left then right, such as "90,135". The constructor
        /// indexes both entries, and GetVertices compares the whole string exactly.
        /// </summary>
        private string m_Shape = string.Empty;
        private bool m_IsVertical = false;
        /// <summary>
        /// Also used as the unit for hook lengths, which are multiples of it.
        /// </summary>
        private float m_Diameter = 0f;
        /// <summary>
        /// Bend-centre points. Index 0 is the left end and index 1 the right end. The constructor
        /// and builders read both, so the array needs at least two entries.
        /// </summary>
        private Point3D[] m_Point = null;
        private float m_BendR = 0f;
        private float m_HookLengthLeft = 0f;
        private float m_HookLengthRight = 0f;
        #endregion

        #region "Constructor"
        public BeamInnerBarGLX() { }

        /// <summary>
        /// The diameter arrives as text. Every "D" and "U" is removed, and the rest is parsed as a
        /// float with the current culture, so "D13" becomes 13. Text that is still not numeric
        /// throws a FormatException.
        /// </summary>
        public BeamInnerBarGLX(string shape, string diameter, Point3D[] point, float bendR, float hookRatioLeft = 0, float hookRatioRight = 0) {
            m_Shape = shape;
            m_Diameter = Single.Parse(diameter.Replace("D", "").Replace("U", ""));
            m_Point = point;
            m_BendR = bendR;

            // Set true only when both points share the same X. The bar then runs in Y or Z, and
            // GetVertices sends it to the vertical builder.
            m_IsVertical = m_Point[0].X == m_Point[1].X;

            // A shape with no comma has only one entry, so arrBendType[1] throws
            // IndexOutOfRangeException further down. This happens only if hookRatioRight is zero.
            string[] arrBendType = m_Shape.Split(',');
            // With no ratio given, the hook length comes from the bend type. For example, with
            // diameter 10 and shape "90,135" the left hook is 8×10=80 and the right hook is
            // 6×10=60. Any other text gives 4×diameter.
            if (hookRatioLeft == 0) {
                if (arrBendType[0] == "90") m_HookLengthLeft = 8 * m_Diameter;
                else if (arrBendType[0] == "135") m_HookLengthLeft = 6 * m_Diameter;
                else m_HookLengthLeft = 4 * m_Diameter;
            }
            else {
                // A nonzero ratio overrides the bend-type rule. A ratio of 12 with diameter 10
                // gives a hook of 120.
                m_HookLengthLeft = hookRatioLeft * m_Diameter;
            }

            if (hookRatioRight == 0) {
                if (arrBendType[1] == "90") m_HookLengthRight = 8 * m_Diameter;
                else if (arrBendType[1] == "135") m_HookLengthRight = 6 * m_Diameter;
                else m_HookLengthRight = 4 * m_Diameter;
            }
            else {
                m_HookLengthRight = hookRatioRight * m_Diameter;
            }
        }
        #endregion

        #region "Method"
        /// <summary>
        /// Returns an empty list for any shape the builders do not cover, such as horizontal
        /// "90,90" or vertical "90,135". In that case lstEnd is left untouched. Any failure is
        /// rethrown as an ApplicationException that carries only the message.
        /// </summary>
        public List<float> GetVertices(List<float> lstEnd, bool isVbo) {
            try {
                if (!m_IsVertical) {
                    if (m_Shape == "90,135") return GetH_90_135(lstEnd, isVbo);
                    else if (m_Shape == "135,135") return GetH_135_135(lstEnd, isVbo);
                }
                else {
                    // 모두 135도 밖에 없음
                    if (m_Shape == "135,135") return GetV_135_135(lstEnd, isVbo);
                }

                return new List<float>();
            }
            catch (Exception ex) {
                throw new ApplicationException(ex.Message);
            }
        }
        /// <summary>
        /// Horizontal bar with a 90° left hook and a 135° right hook. The points are bend centres,
        /// so the straight run lies one bend radius above them in Z. For example, with R=20, left
        /// hook 80 and m_Point[0]=(0,0,0), the hook goes from (-20,0,-80) to (-20,0,0) and the run
        /// starts at (0,0,20).
        /// </summary>
        private List<float> GetH_90_135(List<float> lstEnd, bool isVbo) {
            try {
                List<float> arrVertex = new List<float>();
                Point3D pt0 = Point3D.Empty, pt1 = Point3D.Empty, ptO = Point3D.Empty;
                PipeGLX pipe = null;
                TaurusGLX taurus = null;
                PointF ptOriginL = new PointF(m_Point[0].X, m_Point[0].Y);
                PointF ptOriginR = new PointF(m_Point[1].X, m_Point[1].Y);
                // Both values approximate cos 45° and sin 45° (√2/2). They place the 135° hook
                // ends on the diagonal of the bend.
                float CST14 = 0.707f, SND14 = 0.707f;

                // left hook
                pt0 = new Point3D(m_Point[0].X - m_BendR, m_Point[0].Y, m_Point[0].Z - m_HookLengthLeft, false);
                // Ends where the left bend starts, directly left of the centre at radius R, so the
                // hook and torus meet.
                pt1 = new Point3D(m_Point[0].X - m_BendR, m_Point[0].Y, m_Point[0].Z, false);
                pipe = new PipeGLX(pt0, pt1, m_Diameter, m_Color);
                // Only the outer end of each hook is closed. The joints between pieces stay open
                // because neighbouring pieces continue there.
                pipe.CloseStart = true;
                if (isVbo) {
                    arrVertex.AddRange(pipe.GetVbo());
                    lstEnd.AddRange(pipe.GetEndVbo());
                }
                else {
                    arrVertex.AddRange(pipe.GetVertices());
                    lstEnd.AddRange(pipe.GetEndVertices());
                }

                ptO = m_Point[0];
                // Quarter bend around the left centre. Its final pair of angle arguments, 90 and
                // 180, differs from the 90 and 225 in GetH_135_135.
                taurus = new TaurusGLX(ptO, m_BendR, m_Diameter, m_Color, -90, 0, 0, 90, 180);
                if (isVbo) arrVertex.AddRange(taurus.GetVbo());
                else arrVertex.AddRange(taurus.GetVertices());

                // Straight run from one centre to the other, raised by R so it is tangent to the
                // top of both bends.
                pt0 = new Point3D(m_Point[0].X, m_Point[0].Y, m_Point[0].Z + m_BendR, false);
                pt1 = new Point3D(m_Point[1].X, m_Point[1].Y, m_Point[1].Z + m_BendR, false);
                pipe = new PipeGLX(pt0, pt1, m_Diameter, m_Color);
                if (isVbo) arrVertex.AddRange(pipe.GetVbo());
                else arrVertex.AddRange(pipe.GetVertices());

                ptO = new Point3D(m_Point[1].X, m_Point[1].Y, m_Point[1].Z, false);
                // Same bend call as in GetH_135_135, ending on the 45° diagonal where the right
                // hook starts.
                taurus = new TaurusGLX(ptO, m_BendR, m_Diameter, m_Color, -90, 0, 0, 315, 90);
                if (isVbo) arrVertex.AddRange(taurus.GetVbo());
                else arrVertex.AddRange(taurus.GetVertices());

                // right hook
                pt0 = new Point3D(m_Point[1].X + m_BendR * CST14, m_Point[1].Y, m_Point[1].Z - m_BendR * SND14, false);
                // Runs down and back toward the bar along the diagonal. With R=20 and right hook
                // 60, it starts at X1+14.14, Z1-14.14 and ends 42.42 lower in both X and Z, at
                // X1-28.28, Z1-56.56.
                pt1 = new Point3D(pt0.X - m_HookLengthRight * SND14, pt0.Y, pt0.Z - m_HookLengthRight * CST14, false);
                pipe = new PipeGLX(pt0, pt1, m_Diameter, m_Color);
                // Closes the far end of the right hook, matching the closed start of the left
                // hook.
                pipe.CloseEnd = true;
                if (isVbo) {
                    arrVertex.AddRange(pipe.GetVbo());
                    lstEnd.AddRange(pipe.GetEndVbo());
                }
                else {
                    arrVertex.AddRange(pipe.GetVertices());
                    lstEnd.AddRange(pipe.GetEndVertices());
                }

                return arrVertex;
            }
            catch (Exception ex) {
                throw new ApplicationException(ex.Message + "(" + m_ClassName + ".GetH_90_135)");
            }
        }
        /// <summary>
        /// Same sequence as GetH_90_135, except that the left hook is the mirror image of the right
        /// hook, on the 45° diagonal.
        /// </summary>
        private List<float> GetH_135_135(List<float> lstEnd, bool isVbo) {
            try {
                List<float> arrVertex = new List<float>();
                Point3D pt0 = Point3D.Empty, pt1 = Point3D.Empty, ptO = Point3D.Empty;
                PipeGLX pipe = null;
                TaurusGLX taurus = null;
                PointF ptOriginL = new PointF(m_Point[0].X, m_Point[0].Y);
                PointF ptOriginR = new PointF(m_Point[1].X, m_Point[1].Y);
                float CST14 = 0.707f, SND14 = 0.707f;

                // left hook
                pt0 = new Point3D(m_Point[0].X - m_BendR * CST14 + m_HookLengthLeft * SND14, m_Point[0].Y, m_Point[0].Z - m_BendR * SND14 - m_HookLengthLeft * CST14, false);
                pt1 = new Point3D(m_Point[0].X - m_BendR * CST14, m_Point[0].Y, m_Point[0].Z - m_BendR * SND14, false);
                pipe = new PipeGLX(pt0, pt1, m_Diameter, m_Color);
                pipe.CloseStart = true;
                if (isVbo) {
                    arrVertex.AddRange(pipe.GetVbo());
                    lstEnd.AddRange(pipe.GetEndVbo());
                }
                else {
                    arrVertex.AddRange(pipe.GetVertices());
                    lstEnd.AddRange(pipe.GetEndVertices());
                }

                ptO = m_Point[0];
                // The bend sweeps 45° further than in the 90° variant, ending at 225 so it meets
                // the diagonal hook.
                taurus = new TaurusGLX(ptO, m_BendR, m_Diameter, m_Color, -90, 0, 0, 90, 225);
                if (isVbo) arrVertex.AddRange(taurus.GetVbo());
                else arrVertex.AddRange(taurus.GetVertices());

                pt0 = new Point3D(m_Point[0].X, m_Point[0].Y, m_Point[0].Z + m_BendR, false);
                pt1 = new Point3D(m_Point[1].X, m_Point[1].Y, m_Point[1].Z + m_BendR, false);
                pipe = new PipeGLX(pt0, pt1, m_Diameter, m_Color);
                if (isVbo) arrVertex.AddRange(pipe.GetVbo());
                else arrVertex.AddRange(pipe.GetVertices());

                // The right bend and hook that follow are identical to those in GetH_90_135.
                ptO = m_Point[1];
                taurus = new TaurusGLX(ptO, m_BendR, m_Diameter, m_Color, -90, 0, 0, 315, 90);
                if (isVbo) arrVertex.AddRange(taurus.GetVbo());
                else arrVertex.AddRange(taurus.GetVertices());

                // right hook
                pt0 = new Point3D(m_Point[1].X + m_BendR * CST14, m_Point[1].Y, m_Point[1].Z - m_BendR * SND14, false);
                pt1 = new Point3D(pt0.X - m_HookLengthRight * SND14, pt0.Y, pt0.Z - m_HookLengthRight * CST14, false);
                pipe = new PipeGLX(pt0, pt1, m_Diameter, m_Color);
                pipe.CloseEnd = true;
                if (isVbo) {
                    arrVertex.AddRange(pipe.GetVbo());
                    lstEnd.AddRange(pipe.GetEndVbo());
                }
                else {
                    arrVertex.AddRange(pipe.GetVertices());
                    lstEnd.AddRange(pipe.GetEndVertices());
                }

                return arrVertex;
            }
            catch (Exception ex) {
                throw new ApplicationException(ex.Message + "(" + m_ClassName + ".GetH_135_135)");
            }
        }
        /// <summary>
        /// Vertical bar. Both centres share X, and the straight run is offset by -R in X instead of
        /// +R in Z, so the bends and hooks turn in the X–Z plane on the other side.
        /// </summary>
        private List<float> GetV_135_135(List<float> lstEnd, bool isVbo) {
            try {
                List<float> arrVertex = new List<float>();
                Point3D pt0 = Point3D.Empty, pt1 = Point3D.Empty, ptO = Point3D.Empty;
                PipeGLX pipe = null;
                TaurusGLX taurus = null;
                PointF ptOriginL = new PointF(m_Point[0].X, m_Point[0].Y);
                PointF ptOriginR = new PointF(m_Point[1].X, m_Point[1].Y);
                float CST14 = 0.707f, SND14 = 0.707f;

                // left hook
                pt0 = new Point3D(m_Point[0].X + m_BendR * SND14 + m_HookLengthLeft * CST14, m_Point[0].Y, m_Point[0].Z - m_BendR * CST14 + m_HookLengthLeft * SND14, false);
                // Hook joint at (X0+0.707R, Z0-0.707R). The hook's free end lies beyond it by
                // +0.707×hook length in both X and Z.
                pt1 = new Point3D(m_Point[0].X + m_BendR * SND14, m_Point[0].Y, m_Point[0].Z - m_BendR * CST14, false);
                pipe = new PipeGLX(pt0, pt1, m_Diameter, m_Color);
                pipe.CloseStart = true;
                if (isVbo) {
                    arrVertex.AddRange(pipe.GetVbo());
                    lstEnd.AddRange(pipe.GetEndVbo());
                }
                else {
                    arrVertex.AddRange(pipe.GetVertices());
                    lstEnd.AddRange(pipe.GetEndVertices());
                }

                ptO = m_Point[0];
                // Left bend arguments 180 to 315, chosen to meet the run at X0-R and the diagonal
                // joint above.
                taurus = new TaurusGLX(ptO, m_BendR, m_Diameter, m_Color, -90, 0, 0, 180, 315);
                if (isVbo) arrVertex.AddRange(taurus.GetVbo());
                else arrVertex.AddRange(taurus.GetVertices());

                // Run from (X0-R, Y0, Z0) to (X1-R, Y1, Z1), tangent to the side of both bends.
                pt0 = new Point3D(m_Point[0].X - m_BendR, m_Point[0].Y, m_Point[0].Z, false);
                pt1 = new Point3D(m_Point[1].X - m_BendR, m_Point[1].Y, m_Point[1].Z, false);
                pipe = new PipeGLX(pt0, pt1, m_Diameter, m_Color);
                if (isVbo) arrVertex.AddRange(pipe.GetVbo());
                else arrVertex.AddRange(pipe.GetVertices());

                ptO = m_Point[1];
                // Right bend arguments 45 to 180, ending at the joint (X1+0.707R, Z1+0.707R) used
                // by the right hook.
                taurus = new TaurusGLX(ptO, m_BendR, m_Diameter, m_Color, -90, 0, 0, 45, 180);
                if (isVbo) arrVertex.AddRange(taurus.GetVbo());
                else arrVertex.AddRange(taurus.GetVertices());

                // right hook
                pt0 = new Point3D(m_Point[1].X + m_BendR * SND14, m_Point[1].Y, m_Point[1].Z + m_BendR * CST14, false);
                // The hook leaves the joint at +0.707×hook length in X and -0.707×hook length in
                // Z. With R=20 and hook 60, it goes from (X1+14.14, Z1+14.14) to (X1+56.56,
                // Z1-28.28).
                pt1 = new Point3D(pt0.X + m_HookLengthRight * CST14, pt0.Y, pt0.Z - m_HookLengthRight * SND14, false);
                pipe = new PipeGLX(pt0, pt1, m_Diameter, m_Color);
                pipe.CloseEnd = true;
                if (isVbo) {
                    arrVertex.AddRange(pipe.GetVbo());
                    lstEnd.AddRange(pipe.GetEndVbo());
                }
                else {
                    arrVertex.AddRange(pipe.GetVertices());
                    lstEnd.AddRange(pipe.GetEndVertices());
                }

                return arrVertex;
            }
            catch (Exception ex) {
                throw new ApplicationException(ex.Message + "(" + m_ClassName + ".GetV_135_135)");
            }
        }
        #endregion
    }
}
