/*
 * Builds the render geometry of one reinforcing bar bent into a stirrup or tie by chaining
 * straight PipeGLX pieces and curved TaurusGLX pieces along the bar, from one free end to the
 * other. GetVertices reads Shape and hands the work to one builder per letter shape. Each builder
 * creates its pieces in travel order, appends their surface data to the list it returns, and
 * appends the end data of the bar's free ends to the caller's lstEnd. The O shape is placed from
 * four corner points; the other shapes are placed from Point together with H, A, C, D and the hook
 * and bend radii. isVbo picks which of two output forms every piece produces, and isInvert mirrors
 * the H, I, L, J, K, R and S shapes left to right about Point.X. Every failure is rethrown as
 * ApplicationException with the failing method's name appended.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using OpenTK.Mathematics;

namespace SYRALIO
{
    public class StirrupGLX
    {
        #region Member Variables
        /// <summary>
        /// Appended to every rethrown message together with the method name. Because both the
        /// dispatcher and the builders wrap, a failure inside GetVerticesOfO reached through
        /// GetVertices ends in "(StirrupGLX.GetVerticesOfO)(StirrupGLX.GetVertices)".
        /// </summary>
        string m_ClassName = "StirrupGLX";
        string m_Name = string.Empty;
        string m_Type = string.Empty;
        string m_Layer = string.Empty;
        string m_Tag = string.Empty;
        Color m_Color = Color.Black;
        /// <summary>
        /// Opacity is kept apart from m_Color. The Color4 property combines m_Color's red, green
        /// and blue with this byte, so the alpha channel of m_Color itself is not read there.
        /// </summary>
        byte m_Alpha = 255;
        bool m_Visible = true;
        bool m_Enabled = true;

        /// <summary>
        /// The parameterless constructor leaves this at Default, and GetVertices has no branch for
        /// Default, so such a bar produces an empty list and leaves lstEnd untouched.
        /// </summary>
        RebarShapeEnum m_Shape = RebarShapeEnum.Default;
        /// <summary>
        /// Bar diameter as parsed from text such as "D13". The R property halves it, and the second
        /// half of the O and H loops is shifted by this amount in Y.
        /// </summary>
        float m_Diameter = 0;
        /// <summary>
        /// Read only by the O shape, which uses indices 0 to 3, so it needs at least four points.
        /// It stays null after the parameterless or shape constructor. Each point is the centre of
        /// a corner bend, not the outside corner. With X to the right and Z up, corner 0 is bottom
        /// left, 1 bottom right, 2 top right and 3 top left, and the straights run m_BendR outside
        /// these centres.
        /// </summary>
        Point3D[] m_Corner = null;

        //아래 변수들을 조합하여 겐지O, H, I, J, K, L, R, S의 다양한 형상을 표현함.
        Point3D m_Point = Point3D.Null;
        float m_Z = 0;
        /// <summary>
        /// Height measured downward from m_Point.Z. In the H shape the top bend centres sit at
        /// Point.Z - R - BendR and the bottom ones at Point.Z - H + R + BendR, so H spans the bar's
        /// outer faces. The single-leg shapes likewise put the bottom centreline at Point.Z - H +
        /// R.
        /// </summary>
        float m_H = 0;
        /// <summary>
        /// Width of the H shape, split evenly either side of m_Point.X. In the L, J and K shapes it
        /// is the bottom leg length, measured from the outer face of the vertical leg at Point.X -
        /// HookR - R.
        /// </summary>
        float m_A = 0;
        float m_B = 0;
        /// <summary>
        /// Length added after the upper bend in the K and S shapes. The top leg ends at A + D + C
        /// past the vertical leg's outer face in K, and at Point.X + 0.414 × (BendR + R) + D + C in
        /// S.
        /// </summary>
        float m_C = 0;
        /// <summary>
        /// Rise of the sloped part in J, K, R and S. In K and S the upper leg centreline sits at
        /// Point.Z - H + D + R, exactly D above the bottom centreline at Point.Z - H + R.
        /// </summary>
        float m_D = 0;

        /// <summary>
        /// Only the I, L, J, K, R and S builders read this, choosing between a top hook (straight
        /// tail plus half-circle) and a plain straight start. The O and H builders start and end
        /// with tails whatever its value.
        /// </summary>
        bool m_HasHook = true;
        /// <summary>
        /// Offsets the hook tail and the main leg either side of Point.X, while the arcs themselves
        /// are drawn with radius m_BendR. With both left at 20 the straight ends land on the arc
        /// ends: an arc centred at Point.X with radius 20 meets a tail at Point.X + 20 and a leg at
        /// Point.X - 20.
        /// </summary>
        float m_HookR = 20;
        /// <summary>
        /// Length of each hook tail. In O and H the tail leaves the bend at 45 degrees, so 30 moves
        /// the far end 30 × 0.707 ≈ 21.2 in both X and Z.
        /// </summary>
        float m_HookL = 30;
        /// <summary>
        /// Centreline radius of every bend. It also insets the straights from the corner points in
        /// O and from the width and height in H. For example, with R = 6.5 and BendR = 20 the H
        /// shape's bend centres sit 26.5 inside each outer face.
        /// </summary>
        float m_BendR = 20;

        Point3D m_DistPoint = Point3D.Empty;
        #endregion

        #region Constructors
        /// <summary>
        /// Leaves Shape at Default, Corner null and all lengths zero. Callers must set Shape, Point
        /// and the lengths through the properties before GetVertices draws anything.
        /// </summary>
        public StirrupGLX() { }

        /// <summary>
        /// Always makes an O-shaped bar. The corner array is stored by reference, so later changes
        /// to the caller's array change the drawn stirrup on the next call.
        /// </summary>
        public StirrupGLX(Point3D[] corner, string diameter, float bendR, bool hasHook)
        {
            m_Shape = RebarShapeEnum.O;
            m_Corner = corner;
            // Removes every 'D' and 'U' before parsing, so "D13" becomes 13. The parse follows the
            // current culture and throws FormatException for any other leftover text; a null
            // string throws at the first Replace call.
            m_Diameter = float.Parse(diameter.Replace("D", "").Replace("U", ""));
            m_BendR = bendR;
            m_HasHook = hasHook;
        }

        /// <summary>
        /// For the shapes placed from a single reference point. Corners stay null here, so an O bar
        /// needs the corner constructor instead.
        /// </summary>
        public StirrupGLX(RebarShapeEnum shape, string diameter, Point3D point, bool hasHook)
        {
            m_Shape = shape;
            // Only 'D' is removed here, so "D16" parses to 16. BendR, HookR and HookL keep their
            // defaults of 20, 20 and 30 until they are set through the properties.
            m_Diameter = float.Parse(diameter.Replace("D", ""));
            m_Point = point;
            m_HasHook = hasHook;
        }
        #endregion

        #region Properties
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public string Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        public string Layer
        {
            get { return m_Layer; }
            set { m_Layer = value; }
        }

        public string Tag
        {
            get { return m_Tag; }
            set { m_Tag = value; }
        }

        public Color Color
        {
            get { return m_Color; }
            set { m_Color = value; }
        }

        public byte Alpha
        {
            get { return m_Alpha; }
            set { m_Alpha = value; }
        }

        /// <summary>
        /// Built from byte channels, which this OpenTK type scales into the 0 to 1 range, so Alpha
        /// 255 gives 1.0 and 128 gives about 0.502. The value is recomputed on each read.
        /// </summary>
        public Color4 Color4
        {
            get { return new Color4(m_Color.R, m_Color.G, m_Color.B, m_Alpha); }
        }

        public bool Visible
        {
            get { return m_Visible; }
            set { m_Visible = value; }
        }

        public bool Enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        public RebarShapeEnum Shape
        {
            get { return m_Shape; }
            set { m_Shape = value; }
        }

        public float Diameter
        {
            get { return m_Diameter; }
            set { m_Diameter = value; }
        }

        /// <summary>
        /// Bar radius, used throughout the builders to move centrelines off outer faces; a D13 bar
        /// gives 6.5.
        /// </summary>
        public float R
        {
            get { return m_Diameter / 2; }
        }

        public Point3D Point
        {
            get { return m_Point; }
            set { m_Point = value; }
        }

        public float Z
        {
            get { return m_Z; }
            set { m_Z = value; }
        }

        public float H
        {
            get { return m_H; }
            set { m_H = value; }
        }

        public float A
        {
            get { return m_A; }
            set { m_A = value; }
        }

        public float B
        {
            get { return m_B; }
            set { m_B = value; }
        }

        public float C
        {
            get { return m_C; }
            set { m_C = value; }
        }

        public float D
        {
            get { return m_D; }
            set { m_D = value; }
        }

        public bool HasHook
        {
            get { return m_HasHook; }
            set { m_HasHook = value; }
        }

        public float HookR
        {
            get { return m_HookR; }
            set { m_HookR = value; }
        }

        public float HookL
        {
            get { return m_HookL; }
            set { m_HookL = value; }
        }

        public float BendR
        {
            get { return m_BendR; }
            set { m_BendR = value; }
        }

        public Point3D DistPoint
        {
            get { return m_DistPoint; }
            set { m_DistPoint = value; }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// 스터럽의 vertices(좌표)를 구함.
        /// </summary>
        public List<float> GetVertices(List<float> lstEnd, bool isVbo, bool isInvert)
        {
            try
            {
                // Collects the chosen builder's output. Each call creates a new list, so the
                // caller never shares it with an earlier call.
                List<float> lstVer = new List<float>();

                // Exactly one builder runs, chosen by m_Shape. Its list is copied into lstVer,
                // while the builder writes free-end data straight into the caller's lstEnd, so
                // lstEnd keeps growing across calls unless the caller clears it.
                if (m_Shape == RebarShapeEnum.O)
                    lstVer.AddRange(GetVerticesOfO(lstEnd, isVbo, isInvert));
                else if (m_Shape == RebarShapeEnum.H)
                    lstVer.AddRange(GetVerticesOfH(lstEnd, isVbo, isInvert));
                else if (m_Shape == RebarShapeEnum.I)
                    lstVer.AddRange(GetVerticesOfI(lstEnd, isVbo, isInvert));
                else if (m_Shape == RebarShapeEnum.L)
                    lstVer.AddRange(GetVerticesOfL(lstEnd, isVbo, isInvert));
                else if (m_Shape == RebarShapeEnum.J)
                    lstVer.AddRange(GetVerticesOfJ(lstEnd, isVbo, isInvert));
                else if (m_Shape == RebarShapeEnum.K)
                    lstVer.AddRange(GetVerticesOfK(lstEnd, isVbo, isInvert));
                else if (m_Shape == RebarShapeEnum.R)
                    lstVer.AddRange(GetVerticesOfR(lstEnd, isVbo, isInvert));
                else if (m_Shape == RebarShapeEnum.S)
                    lstVer.AddRange(GetVerticesOfS(lstEnd, isVbo, isInvert));

                // Empty when m_Shape matches none of the eight letters.
                return lstVer;
            }
            catch (Exception ex)
            {
                // Only the message text survives, with the class and method name appended. The
                // original exception object and its stack are not attached to the new
                // ApplicationException.
                throw new ApplicationException(ex.Message + "(" + m_ClassName + ".GetVertices)");
            }
        }

        /// <summary>
        /// 겐지 O형 철근의 Vertices 좌표를 구함.
        /// </summary>
        public List<float> GetVerticesOfO(List<float> lstEnd, bool isVbo, bool isInvert)
        {
            try
            {
                List<float> lstVer = new List<float>();

                // 0.707107 is √2/2, the cosine and sine of 45 degrees. It places both hook tails
                // on the 45-degree diagonals of corner 2's bend circle.
                float fCos = 0.707107f;
                float fSin = fCos;

                // The bar starts with a tail that ends on corner 2's bend circle at its upper-left
                // 45-degree point and runs HookL down-left at 45 degrees. With corner 2 at (300,
                // 0, 400), BendR 20 and HookL 30, pt2 = (285.86, 0, 414.14) and pt1 = (264.65, 0,
                // 392.93), so the tail points into the stirrup.
                Point3D pt1 = new Point3D(m_Corner[2].X - (m_BendR * fCos) - (m_HookL * fSin), m_Corner[2].Y, m_Corner[2].Z + (m_BendR * fSin) - (m_HookL * fCos));
                Point3D pt2 = new Point3D(m_Corner[2].X - (m_BendR * fCos), m_Corner[2].Y, m_Corner[2].Z + (m_BendR * fSin));
                // The first piece closes its start. Together with the last piece, it is one of
                // only two pieces whose end data goes into lstEnd, so lstEnd receives data for
                // exactly the bar's two free ends.
                PipeGLX pipe = new PipeGLX(pt1, pt2, m_Diameter, m_Color, false, false, 24);
                pipe.CloseStart = true;

                // isVbo selects GetVbo/GetEndVbo over GetVertices/GetEndVertices. The flag is
                // fixed for the whole call, so the returned list and lstEnd are each in one form
                // only.
                if (isVbo)
                {
                    lstVer.AddRange(pipe.GetVbo());
                    lstEnd.AddRange(pipe.GetEndVbo());
                }
                else
                {
                    lstVer.AddRange(pipe.GetVertices());
                    lstEnd.AddRange(pipe.GetEndVertices());
                }

                // Opening bend around corner 2. Its angle pair 0 and 135 differs by 135, matching
                // the 45-degree hook, while the plain corner bends that follow use pairs 90 apart.
                TaurusGLX taurus = new TaurusGLX(m_Corner[2], m_BendR, m_Diameter, m_Color, -90, 0, 0, 0, 135, false, false, 24, 24);
                if (isVbo)
                    lstVer.AddRange(taurus.GetVbo());
                else
                    lstVer.AddRange(taurus.GetVertices());

                // Straight on the +X side, BendR outside corners 1 and 2, so X = 320 for corners
                // at X = 300. Its points are given from corner 1 up to corner 2.
                pt1 = new Point3D(m_Corner[1].X + m_BendR, m_Corner[1].Y, m_Corner[1].Z);
                pt2 = new Point3D(m_Corner[2].X + m_BendR, m_Corner[2].Y, m_Corner[2].Z);
                pipe = new PipeGLX(pt1, pt2, m_Diameter, m_Color, false, false, 24);
                if (isVbo)
                    lstVer.AddRange(pipe.GetVbo());
                else
                    lstVer.AddRange(pipe.GetVertices());

                // Bend at corner 1, joining the +X straight to the bottom straight with the pair
                // 270/360.
                taurus = new TaurusGLX(m_Corner[1], m_BendR, m_Diameter, m_Color, -90, 0, 0, 270, 360, false, false, 24, 24);
                if (isVbo)
                    lstVer.AddRange(taurus.GetVbo());
                else
                    lstVer.AddRange(taurus.GetVertices());

                // Bottom straight, BendR below the centres of corners 0 and 1.
                pt1 = new Point3D(m_Corner[0].X, m_Corner[0].Y, m_Corner[0].Z - m_BendR);
                pt2 = new Point3D(m_Corner[1].X, m_Corner[1].Y, m_Corner[1].Z - m_BendR);
                pipe = new PipeGLX(pt1, pt2, m_Diameter, m_Color, false, false, 24);
                if (isVbo)
                    lstVer.AddRange(pipe.GetVbo());
                else
                    lstVer.AddRange(pipe.GetVertices());

                // Bend at corner 0, joining the bottom straight to the -X straight with the pair
                // 180/270.
                taurus = new TaurusGLX(m_Corner[0], m_BendR, m_Diameter, m_Color, -90, 0, 0, 180, 270, false, false, 24, 24);
                if (isVbo)
                    lstVer.AddRange(taurus.GetVbo());
                else
                    lstVer.AddRange(taurus.GetVertices());

                // The -X straight is the only piece that changes Y: it starts at corner 0's Y and
                // ends one bar diameter behind corner 3. Every later piece keeps that -m_Diameter
                // offset, so the closing leg and end hook around corner 2 lie beside the opening
                // hook and bend instead of in the same place.
                pt1 = new Point3D(m_Corner[0].X - m_BendR, m_Corner[0].Y, m_Corner[0].Z);
                pt2 = new Point3D(m_Corner[3].X - m_BendR, m_Corner[3].Y - m_Diameter, m_Corner[3].Z);
                pipe = new PipeGLX(pt1, pt2, m_Diameter, m_Color, false, false, 24);
                if (isVbo)
                    lstVer.AddRange(pipe.GetVbo());
                else
                    lstVer.AddRange(pipe.GetVertices());

                // Bend at corner 3, centred on the shifted Y, with the pair 90/180.
                pt1 = new Point3D(m_Corner[3].X, m_Corner[3].Y - m_Diameter, m_Corner[3].Z);
                taurus = new TaurusGLX(pt1, m_BendR, m_Diameter, m_Color, -90, 0, 0, 90, 180, false, false, 24, 24);
                if (isVbo)
                    lstVer.AddRange(taurus.GetVbo());
                else
                    lstVer.AddRange(taurus.GetVertices());

                // Top straight, BendR above the centres of corners 3 and 2, at the shifted Y.
                pt1 = new Point3D(m_Corner[3].X, m_Corner[3].Y - m_Diameter, m_Corner[3].Z + m_BendR);
                pt2 = new Point3D(m_Corner[2].X, m_Corner[2].Y - m_Diameter, m_Corner[2].Z + m_BendR);
                pipe = new PipeGLX(pt1, pt2, m_Diameter, m_Color, false, false, 24);
                if (isVbo)
                    lstVer.AddRange(pipe.GetVbo());
                else
                    lstVer.AddRange(pipe.GetVertices());

                pt1 = new Point3D(m_Corner[2].X, m_Corner[2].Y - m_Diameter, m_Corner[2].Z);
                // Closing bend at corner 2 with the pair -45 and 90, which is 135 apart like the
                // opening bend, so the bar turns past the top onto the end hook.
                taurus = new TaurusGLX(pt1, m_BendR, m_Diameter, m_Color, -90, 0, 0, -45, 90, false, false, 24, 24);
                if (isVbo)
                    lstVer.AddRange(taurus.GetVbo());
                else
                    lstVer.AddRange(taurus.GetVertices());

                // The end tail starts at corner 2's lower-right 45-degree point and runs HookL
                // down-left. Continuing the example with a D13 bar, pt1 = (314.14, -13, 385.86)
                // and pt2 = (292.93, -13, 364.65), parallel to the start tail and one diameter
                // back in Y.
                pt1 = new Point3D(m_Corner[2].X + (m_BendR * fCos), m_Corner[2].Y - m_Diameter, m_Corner[2].Z - (m_BendR * fSin));
                pt2 = new Point3D(pt1.X - (m_HookL * fSin), pt1.Y, pt1.Z - (m_HookL * fCos));

                pipe = new PipeGLX(pt1, pt2, m_Diameter, m_Color, false, false, 24);
                // Closes the bar's second free end, whose end data is appended to lstEnd after the
                // start tail's.
                pipe.CloseEnd = true;
                if (isVbo)
                {
                    lstVer.AddRange(pipe.GetVbo());
                    lstEnd.AddRange(pipe.GetEndVbo());
                }
                else
                {
                    lstVer.AddRange(pipe.GetVertices());
                    lstEnd.AddRange(pipe.GetEndVertices());
                }

                // Eleven pieces in travel order: the start tail, the bend at corner 2, the
                // straights and bends at corners 1, 0 and 3, the top straight, a second bend at
                // corner 2, and the end tail.
                return lstVer;
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + m_ClassName + ".GetVerticesOfO)");
            }
        }

        /// <summary>
        /// 겐지 H형 철근의 Vertices 좌표를 구함.
        /// </summary>
        public List<float> GetVerticesOfH(List<float> lstEnd, bool isVbo, bool isInvert)
        {
            try
            {
                List<float> lstVer = new List<float>();

                Point3D pt1 = Point3D.Empty, pt2 = Point3D.Empty, pt3 = Point3D.Empty;
                float fStart = 0, fSweep = 0;
                PipeGLX pipe = null;
                TaurusGLX taurus = null;

                // 주근 중심점 좌표를 구함.
                Point3D ptBR = new Point3D(m_Point.X - (m_A / 2) + R + m_BendR, m_Point.Y, m_Point.Z - m_H + R + m_BendR);
                // Bend centres for the closed H loop, each inset R + BendR from the outer faces.
                // Whatever their names say, ptBR and ptTR lie on the -X side and ptBL and ptTL on
                // the +X side. With Point (0, 0, 0), A 300, H 400, R 6.5 and BendR 20, the centres
                // are at X = ±123.5, top Z = -26.5 and bottom Z = -373.5, which puts the outer
                // faces at X = ±150, Z = 0 and Z = -400.
                Point3D ptBL = new Point3D(m_Point.X + (m_A / 2) - R - m_BendR, m_Point.Y, m_Point.Z - m_H + R + m_BendR);
                Point3D ptTL = new Point3D(m_Point.X + (m_A / 2) - R - m_BendR, m_Point.Y, m_Point.Z - R - m_BendR);
                Point3D ptTR = new Point3D(m_Point.X - (m_A / 2) + R + m_BendR, m_Point.Y, m_Point.Z - R - m_BendR);

                // Rounded 45-degree cosine and sine, slightly below the 0.707107 used by the O
                // shape.
                float fCos = 0.707f;
                float fSin = 0.707f;
                // Without inversion both tails sit at the +X top bend (ptTL): the start tail
                // leaves its upper-left 45-degree point and runs down-left. Inverted, they sit at
                // ptTR and the tail runs down-right. With the numbers above and HookL 30, pt3 =
                // (109.36, 0, -12.36) and pt1 = (88.15, 0, -33.57).
                if (!isInvert)
                {
                    pt3 = new Point3D(ptTL.X - (m_BendR * fCos), ptTL.Y, ptTL.Z + (m_BendR * fSin));
                    pt1 = new Point3D(pt3.X - (m_HookL * fSin), pt3.Y, pt3.Z - (m_HookL * fCos));
                }
                else
                {
                    pt3 = new Point3D(ptTR.X + (m_BendR * fCos), ptTR.Y, ptTR.Z + (m_BendR * fSin));
                    pt1 = new Point3D(pt3.X + (m_HookL * fSin), pt3.Y, pt3.Z - (m_HookL * fCos));
                }

                // Start tail. It is one of only two pieces here that feed lstEnd.
                pipe = new PipeGLX(pt1, pt3, m_Diameter, m_Color, false, false, 24);
                pipe.CloseStart = true;
                if (isVbo)
                {
                    lstVer.AddRange(pipe.GetVbo());
                    lstEnd.AddRange(pipe.GetEndVbo());
                }
                else
                {
                    lstVer.AddRange(pipe.GetVertices());
                    lstEnd.AddRange(pipe.GetEndVertices());
                }

                // Opening hook bend. The pairs 0/135 and 45/180 both span 135 and are mirror
                // images about the vertical.
                if (!isInvert)
                {
                    pt1 = ptTL;
                    fStart = 0;
                    fSweep = 135;
                }
                else
                {
                    pt1 = ptTR;
                    fStart = 45;
                    fSweep = 180;
                }
                taurus = new TaurusGLX(pt1, m_BendR, m_Diameter, m_Color, -90, 0, 0, fStart, fSweep, false, false, 24, 24);
                if (isVbo)
                    lstVer.AddRange(taurus.GetVbo());
                else
                    lstVer.AddRange(taurus.GetVertices());

                // First side straight, BendR outside the hook-side bend centres. The inverted
                // branch lists its points top to bottom, the plain one bottom to top.
                if (!isInvert)
                {
                    pt1 = new Point3D(ptBL.X + m_BendR, ptBL.Y, ptBL.Z);
                    pt2 = new Point3D(ptTL.X + m_BendR, ptTL.Y, ptTL.Z);
                }
                else
                {
                    pt1 = new Point3D(ptTR.X - m_BendR, ptTR.Y, ptTR.Z);
                    pt2 = new Point3D(ptBR.X - m_BendR, ptBR.Y, ptBR.Z);
                }
                pipe = new PipeGLX(pt1, pt2, m_Diameter, m_Color, false, false, 24);
                if (isVbo)
                    lstVer.AddRange(pipe.GetVbo());
                else
                    lstVer.AddRange(pipe.GetVertices());

                // Bottom bend on the hook side: 270/360 at ptBL, or 180/270 at ptBR when inverted.
                // The two pairs are mirror images.
                if (!isInvert)
                {
                    pt1 = ptBL;
                    fStart = 270;
                    fSweep = 360;
                }
                else
                {
                    pt1 = ptBR;
                    fStart = 180;
                    fSweep = 270;
                }
                taurus = new TaurusGLX(pt1, m_BendR, m_Diameter, m_Color, -90, 0, 0, fStart, fSweep, false, false, 24, 24);
                if (isVbo)
                    lstVer.AddRange(taurus.GetVbo());
                else
                    lstVer.AddRange(taurus.GetVertices());

                // Bottom straight, BendR below the bottom centres, running toward the side away
                // from the hooks.
                if (!isInvert)
                {
                    pt1 = new Point3D(ptBL.X, ptBL.Y, ptBL.Z - m_BendR);
                    pt2 = new Point3D(ptBR.X, ptBR.Y, ptBR.Z - m_BendR);
                }
                else
                {
                    pt1 = new Point3D(ptBR.X, ptBR.Y, ptBR.Z - m_BendR);
                    pt2 = new Point3D(ptBL.X, ptBL.Y, ptBL.Z - m_BendR);
                }
                pipe = new PipeGLX(pt1, pt2, m_Diameter, m_Color, false, false, 24);
                if (isVbo)
                    lstVer.AddRange(pipe.GetVbo());
                else
                    lstVer.AddRange(pipe.GetVertices());

                // Bottom bend on the far side, with the angle pairs swapped relative to the
                // previous bend.
                if (!isInvert)
                {
                    pt1 = ptBR;
                    fStart = 180;
                    fSweep = 270;
                }
                else
                {
                    pt1 = ptBL;
                    fStart = 270;
                    fSweep = 360;
                }
                taurus = new TaurusGLX(pt1, m_BendR, m_Diameter, m_Color, -90, 0, 0, fStart, fSweep, false, false, 24, 24);
                if (isVbo)
                    lstVer.AddRange(taurus.GetVbo());
                else
                    lstVer.AddRange(taurus.GetVertices());

                // Far-side straight. It also moves from Point.Y at the bottom to Point.Y -
                // m_Diameter at the top. Every later piece stays at that Y, so the closing pieces
                // near the hook corner lie one diameter behind the opening ones.
                if (!isInvert)
                {
                    pt1 = new Point3D(ptBR.X - m_BendR, ptBR.Y, ptBR.Z);
                    pt2 = new Point3D(ptTR.X - m_BendR, ptTR.Y - m_Diameter, ptTR.Z);
                }
                else
                {
                    pt1 = new Point3D(ptBL.X + m_BendR, ptBL.Y, ptBL.Z);
                    pt2 = new Point3D(ptTL.X + m_BendR, ptTL.Y - m_Diameter, ptTL.Z);
                }
                pipe = new PipeGLX(pt1, pt2, m_Diameter, m_Color, false, false, 24);
                if (isVbo)
                    lstVer.AddRange(pipe.GetVbo());
                else
                    lstVer.AddRange(pipe.GetVertices());

                // Top bend on the far side, at the shifted Y: 90/180 plainly, or 0/90 inverted.
                if (!isInvert)
                {
                    pt1 = new Point3D(ptTR.X, ptTR.Y - m_Diameter, ptTR.Z);
                    fStart = 90;
                    fSweep = 180;
                }
                else
                {
                    pt1 = new Point3D(ptTL.X, ptTL.Y - m_Diameter, ptTL.Z);
                    fStart = 0;
                    fSweep = 90;
                }
                taurus = new TaurusGLX(pt1, m_BendR, m_Diameter, m_Color, -90, 0, 0, fStart, fSweep, false, false, 24, 24);
                if (isVbo)
                    lstVer.AddRange(taurus.GetVbo());
                else
                    lstVer.AddRange(taurus.GetVertices());

                // Top straight, BendR above the top centres at the shifted Y, heading back toward
                // the hook corner.
                if (!isInvert)
                {
                    pt1 = new Point3D(ptTR.X, ptTR.Y - m_Diameter, ptTR.Z + m_BendR);
                    pt2 = new Point3D(ptTL.X, ptTL.Y - m_Diameter, ptTL.Z + m_BendR);
                }
                else
                {
                    pt1 = new Point3D(ptTL.X, ptTL.Y - m_Diameter, ptTL.Z + m_BendR);
                    pt2 = new Point3D(ptTR.X, ptTR.Y - m_Diameter, ptTR.Z + m_BendR);
                }
                pipe = new PipeGLX(pt1, pt2, m_Diameter, m_Color, false, false, 24);
                if (isVbo)
                    lstVer.AddRange(pipe.GetVbo());
                else
                    lstVer.AddRange(pipe.GetVertices());

                // Closing bend at the hook corner. The pairs -45/90 and 90/225 are both 135 apart,
                // turning the bar onto the end tail.
                if (!isInvert)
                {
                    pt1 = new Point3D(ptTL.X, ptTL.Y - m_Diameter, ptTL.Z);
                    fStart = -45;
                    fSweep = 90;
                }
                else
                {
                    pt1 = new Point3D(ptTR.X, ptTR.Y - m_Diameter, ptTR.Z);
                    fStart = 90;
                    fSweep = 225;
                }
                taurus = new TaurusGLX(pt1, m_BendR, m_Diameter, m_Color, -90, 0, 0, fStart, fSweep, false, false, 24, 24);
                if (isVbo)
                    lstVer.AddRange(taurus.GetVbo());
                else
                    lstVer.AddRange(taurus.GetVertices());

                // End tail, starting from the bend's lower 45-degree point on the inner side and
                // running HookL inward and down. With the earlier numbers and a D13 bar, pt1 =
                // (137.64, -13, -40.64) and pt2 = (116.43, -13, -61.85).
                if (!isInvert)
                {
                    pt1 = new Point3D(ptTL.X + (m_BendR * fCos), ptTL.Y - m_Diameter, ptTL.Z - (m_BendR * fSin));
                    pt2 = new Point3D(pt1.X - (m_HookL * fSin), pt1.Y, pt1.Z - (m_HookL * fCos));
                }
                else
                {
                    pt1 = new Point3D(ptTR.X - (m_BendR * fCos), ptTR.Y - m_Diameter, ptTR.Z - (m_BendR * fSin));
                    pt2 = new Point3D(pt1.X + (m_HookL * fSin), pt1.Y, pt1.Z - (m_HookL * fCos));
                }
                pipe = new PipeGLX(pt1, pt2, m_Diameter, m_Color, false, false, 24);
                // Second free end. Its end data follows the start tail's in lstEnd.
                pipe.CloseEnd = true;
                if (isVbo)
                {
                    lstVer.AddRange(pipe.GetVbo());
                    lstEnd.AddRange(pipe.GetEndVbo());
                }
                else
                {
                    lstVer.AddRange(pipe.GetVertices());
                    lstEnd.AddRange(pipe.GetEndVertices());
                }
        
                // Eleven pieces in travel order. lstEnd gained end data only from the first and
                // last.
                return lstVer;
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + m_ClassName + ".GetVerticesOfH)");
            }
        }

        /// <summary>
        /// 겐지 I형 철근의 Vertices 좌표를 구함.
        /// </summary>
        public List<float> GetVerticesOfI(List<float> lstEnd, bool isVbo, bool isInvert)
        {
            try
            {
                List<float> lstVer = new List<float>();

                Point3D pt1 = Point3D.Empty, pt2 = Point3D.Empty, pt3 = Point3D.Empty;
                float fStart = 0, fSweep = 0;
                PipeGLX pipe = null;
                TaurusGLX taurus = null;

                // 좌표 Hook 적용
                if (m_HasHook)
                {
                    // 상부정착 직선 구간 좌표
                    if (!isInvert)
                    {
                        // Hook tail: a vertical straight HookL long, hanging beside the main leg
                        // on the opposite side of Point.X (+X unless inverted). With Point (0, 0,
                        // 0), R 6.5, HookR 20 and HookL 30, it runs from Z = -56.5 up to -26.5 at
                        // X = 20.
                        pt1 = new Point3D(m_Point.X + m_HookR, m_Point.Y, m_Point.Z - R - m_HookR - m_HookL);
                        pt2 = new Point3D(m_Point.X + m_HookR, m_Point.Y, m_Point.Z - R - m_HookR);
                    }
                    else
                    {
                        pt1 = new Point3D(m_Point.X - m_HookR, m_Point.Y, m_Point.Z - R - m_HookR - m_HookL);
                        pt2 = new Point3D(m_Point.X - m_HookR, m_Point.Y, m_Point.Z - R - m_HookR);
                    }
                    // The tail's open lower end is the bar's first free end, so it closes its
                    // start and feeds lstEnd.
                    pipe = new PipeGLX(pt1, pt2, m_Diameter, m_Color, false, false, 24);
                    pipe.CloseStart = true;
                    if (isVbo)
                    {
                        lstVer.AddRange(pipe.GetVbo());
                        lstEnd.AddRange(pipe.GetEndVbo());
                    }
                    else
                    {
                        lstVer.AddRange(pipe.GetVertices());
                        lstEnd.AddRange(pipe.GetEndVertices());
                    }

                    // 상부정착 원호 좌표
                    fStart = 0;
                    fSweep = 180;
                    // Top half-circle centred on Point.X. It keeps 0/180 in both directions
                    // because a half circle about Point.X is its own mirror image. With BendR
                    // equal to HookR, its outer top face sits exactly at Point.Z (-26.5 + 20 + 6.5
                    // = 0).
                    pt3 = new Point3D(m_Point.X, m_Point.Y, m_Point.Z - R - m_HookR);
                    taurus = new TaurusGLX(pt3, m_BendR, m_Diameter, m_Color, -90, 0, 0, fStart, fSweep, false, false, 24, 24);
                    if (isVbo)
                        lstVer.AddRange(taurus.GetVbo());
                    else
                        lstVer.AddRange(taurus.GetVertices());

                    // 주근 직선 구간 좌표
                    if (!isInvert)
                    {
                        // Main leg on the other side of Point.X, between the two half-circle
                        // centres. With H 400 it runs from Z = -26.5 to -373.5.
                        pt1 = new Point3D(m_Point.X - m_HookR, m_Point.Y, m_Point.Z - R - m_HookR);
                        pt2 = new Point3D(m_Point.X - m_HookR, m_Point.Y, m_Point.Z - m_H + R + m_HookR);
                    }
                    else
                    {
                        pt1 = new Point3D(m_Point.X + m_HookR, m_Point.Y, m_Point.Z - R - m_HookR);
                        pt2 = new Point3D(m_Point.X + m_HookR, m_Point.Y, m_Point.Z - m_H + R + m_HookR);
                    }
                    // Inner piece joining the two half-circles; it adds nothing to lstEnd.
                    pipe = new PipeGLX(pt1, pt2, m_Diameter, m_Color, false, false, 24);
                    if (isVbo)
                        lstVer.AddRange(pipe.GetVbo());
                    else
                        lstVer.AddRange(pipe.GetVertices());

                    // 하부정착 원호 좌표
                    fStart = 180;
                    fSweep = 360;
                    // Bottom half-circle, 180/360 in both directions. It is centred so that its
                    // lower outer face is at Point.Z - H when BendR equals HookR.
                    pt3 = new Point3D(m_Point.X, m_Point.Y, m_Point.Z - m_H + R + m_HookR);
                    taurus = new TaurusGLX(pt3, m_BendR, m_Diameter, m_Color, -90, 0, 0, fStart, fSweep, false, false, 24, 24);
                    if (isVbo)
                        lstVer.AddRange(taurus.GetVbo());
                    else
                        lstVer.AddRange(taurus.GetVertices());

                    // 하부정착 직선 구간 좌표
                    if (!isInvert)
                    {
                        // Bottom tail rising HookL from the bottom centre on the tail side, for
                        // example from Z = -373.5 to -343.5. It closes the second free end.
                        pt1 = new Point3D(m_Point.X + m_HookR, m_Point.Y, m_Point.Z - m_H + R + m_HookR);
                        pt2 = new Point3D(m_Point.X + m_HookR, m_Point.Y, m_Point.Z - m_H + R + m_HookR + m_HookL);
                    }
                    else
                    {
                        pt1 = new Point3D(m_Point.X - m_HookR, m_Point.Y, m_Point.Z - m_H + R + m_HookR);
                        pt2 = new Point3D(m_Point.X - m_HookR, m_Point.Y, m_Point.Z - m_H + R + m_HookR + m_HookL);  
                    } 
                    pipe = new PipeGLX(pt1, pt2, m_Diameter, m_Color, false, false, 24);
                    pipe.CloseEnd = true;
                    if (isVbo)
                    {
                        lstVer.AddRange(pipe.GetVbo());
                        lstEnd.AddRange(pipe.GetEndVbo());
                    }
                    else
                    {
                        lstVer.AddRange(pipe.GetVertices());
                        lstEnd.AddRange(pipe.GetEndVertices());
                    }
                }
                // Hook이 없을 경우 주근 직선 길이 30mm 좌표
                else
                {
                    if (!isInvert)
                    {
                        // Plain bar: a single vertical straight from Point.Z down to Point.Z - H,
                        // 15 to the -X side of Point, or to the +X side when inverted. Being the
                        // only piece, it closes both ends and supplies all of lstEnd's data.
                        pt1 = new Point3D(m_Point.X - 15, m_Point.Y, m_Point.Z);
                        pt2 = new Point3D(m_Point.X - 15, m_Point.Y, m_Point.Z - m_H);
                    }
                    else
                    {
                        pt1 = new Point3D(m_Point.X + 15, m_Point.Y, m_Point.Z);
                        pt2 = new Point3D(m_Point.X + 15, m_Point.Y, m_Point.Z - m_H);
                    }
                        
                    pipe = new PipeGLX(pt1, pt2, m_Diameter, m_Color, false, false, 24);
                    pipe.CloseStart = true;
                    pipe.CloseEnd = true;
                    if (isVbo)
                    {
                        lstVer.AddRange(pipe.GetVbo());
                        lstEnd.AddRange(pipe.GetEndVbo());
                    }   
                    else
                    {
                        lstVer.AddRange(pipe.GetVertices());
                        lstEnd.AddRange(pipe.GetEndVertices());
                    }           
                }

                // Five pieces with a hook, one without. lstEnd receives end data from the first
                // and last pipes, which are the same pipe when there is no hook.
                return lstVer;
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + m_ClassName + ".GetVerticesOfI)");
            }
        }

        /// <summary>
        /// 겐지 L형 철근의 Vertices 좌표를 구함.
        /// </summary>
        public List<float> GetVerticesOfL(List<float> lstEnd, bool isVbo, bool isInvert)
        {
            try
            {
                List<float> lstVer = new List<float>();

                Point3D pt1 = Point3D.Empty, pt2 = Point3D.Empty, pt3 = Point3D.Empty;
                float fStart = 0, fSweep = 0;
                PipeGLX pipe = null;
                TaurusGLX taurus = null;

                // 좌표 Hook 적용
                if (m_HasHook)
                {
                    // 상부정착 직선 구간 좌표
                    if (!isInvert)
                    {
                        pt1 = new Point3D(m_Point.X + m_HookR, m_Point.Y, m_Point.Z - R - m_HookR - m_HookL);
                        pt2 = new Point3D(m_Point.X + m_HookR, m_Point.Y, m_Point.Z - R - m_HookR);
                    }
                    else
                    {
                        pt1 = new Point3D(m_Point.X - m_HookR, m_Point.Y, m_Point.Z - R - m_HookR - m_HookL);
                        pt2 = new Point3D(m_Point.X - m_HookR, m_Point.Y, m_Point.Z - R - m_HookR);
                    }
                    pipe = new PipeGLX(pt1, pt2, m_Diameter, m_Color, false, false, 24);
                    pipe.CloseStart = true;
                    if (isVbo)
                    {
                        lstVer.AddRange(pipe.GetVbo());
                        lstEnd.AddRange(pipe.GetEndVbo());
                    }
                    else
                    {
                        lstVer.AddRange(pipe.GetVertices());
                        lstEnd.AddRange(pipe.GetEndVertices());
                    }

                    // 상부정착 원호 좌표
                    pt3 = new Point3D(m_Point.X, m_Point.Y, m_Point.Z - R - m_HookR);
                    fStart = 0;
                    fSweep = 180;
                    taurus = new TaurusGLX(pt3, m_BendR, m_Diameter, m_Color, -90, 0, 0, fStart, fSweep, false, false, 24, 24);
                    if (isVbo)
                        lstVer.AddRange(taurus.GetVbo());
                    else
                        lstVer.AddRange(taurus.GetVertices());

                    // 주근 직선 구간 좌표
                    if (!isInvert)
                    {
                        pt1 = new Point3D(m_Point.X - m_HookR, m_Point.Y, m_Point.Z - R - m_HookR);
                        pt2 = new Point3D(m_Point.X - m_HookR, m_Point.Y, m_Point.Z - m_H + R + m_HookR);
                    }
                    else
                    {
                        pt1 = new Point3D(m_Point.X + m_HookR, m_Point.Y, m_Point.Z - R - m_HookR);
                        pt2 = new Point3D(m_Point.X + m_HookR, m_Point.Y, m_Point.Z - m_H + R + m_HookR);
                    }
                    pipe = new PipeGLX(pt1, pt2, m_Diameter, m_Color, false, false, 24);
                    if (isVbo)
                        lstVer.AddRange(pipe.GetVbo());
                    else
                        lstVer.AddRange(pipe.GetVertices());
                }
                // Hook이 없을 경우 좌우 주근 직선 좌표
                else
                {
                    // Without a hook, the main leg starts right at Point.Z and reaches the bottom
                    // bend centre height. With H 400, R 6.5 and HookR 20 it runs from 0 down to
                    // -373.5.
                    if (!isInvert)
                    {
                        pt1 = new Point3D(m_Point.X - m_HookR, m_Point.Y, m_Point.Z);
                        pt2 = new Point3D(m_Point.X - m_HookR, m_Point.Y, m_Point.Z - m_H + R + m_HookR);
                    }
                    else
                    {
                        pt1 = new Point3D(m_Point.X + m_HookR, m_Point.Y, m_Point.Z);
                        pt2 = new Point3D(m_Point.X + m_HookR, m_Point.Y, m_Point.Z - m_H + R + m_HookR);
                    }
                    // This leg is the start piece here, so it closes its start and feeds lstEnd in
                    // place of the hook tail.
                    pipe = new PipeGLX(pt1, pt2, m_Diameter, m_Color, false, false, 24);
                    pipe.CloseStart = true;
                    if (isVbo)
                    {
                        lstVer.AddRange(pipe.GetVbo());
                        lstEnd.AddRange(pipe.GetEndVbo());
                    }
                    else
                    {
                        lstVer.AddRange(pipe.GetVertices());
                        lstEnd.AddRange(pipe.GetEndVertices());
                    }
                }

                // 하부정착 원호 좌표
                pt1 = new Point3D(m_Point.X, m_Point.Y, m_Point.Z - m_H + R + m_HookR);
                if (!isInvert)
                {
                    fStart = 180;
                    fSweep = 270;
                }
                else
                {
                    fStart = 270;
                    fSweep = 360;
                }
                taurus = new TaurusGLX(pt1, m_BendR, m_Diameter, m_Color, -90, 0, 0, fStart, fSweep, false, false, 24, 24);
                if (isVbo)
                    lstVer.AddRange(taurus.GetVbo());
                else
                    lstVer.AddRange(taurus.GetVertices());

                // 하부정착 직선 길이 L 좌표
                if (!isInvert)
                {
                    // Bottom leg on its centreline at Point.Z - H + R. It runs from Point.X to a
                    // point A beyond the vertical leg's outer face at Point.X - HookR - R. With A
                    // 200, HookR 20 and R 6.5 the end lies at X = 173.5 and carries the second
                    // free end's data.
                    pt1 = new Point3D(m_Point.X, m_Point.Y, m_Point.Z - m_H + R);
                    pt2 = new Point3D(m_Point.X - m_HookR - R + m_A, m_Point.Y, m_Point.Z - m_H + R);
                }
                else
                {
                    pt1 = new Point3D(m_Point.X, m_Point.Y, m_Point.Z - m_H + R);
                    pt2 = new Point3D(m_Point.X + m_HookR + R - m_A, m_Point.Y, m_Point.Z - m_H + R);
                }              
                pipe = new PipeGLX(pt1, pt2, m_Diameter, m_Color, false, false, 24);
                pipe.CloseEnd = true;
                if (isVbo)
                {
                    lstVer.AddRange(pipe.GetVbo());
                    lstEnd.AddRange(pipe.GetEndVbo());
                }
                else
                {
                    lstVer.AddRange(pipe.GetVertices());
                    lstEnd.AddRange(pipe.GetEndVertices());
                }

                return lstVer;
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + m_ClassName + ".GetVerticesOfL)");
            }
        }

        /// <summary>
        /// 겐지 J형 철근의 Vertices 좌표를 구함.
        /// </summary>
        public List<float> GetVerticesOfJ(List<float> lstEnd, bool isVbo, bool isInvert)
        {
            try
            {
                List<float> lstVer = new List<float>();

                Point3D pt1 = Point3D.Empty, pt2 = Point3D.Empty, pt3 = Point3D.Empty;
                float fStart = 0, fSweep = 0;
                PipeGLX pipe = null;
                TaurusGLX taurus = null;

                // 좌표 Hook 적용
                if (m_HasHook)
                {
                    // 상부정착 직선 구간 좌표
                    if (!isInvert)
                    {
                        pt1 = new Point3D(m_Point.X + m_HookR, m_Point.Y, m_Point.Z - R - m_HookR - m_HookL);
                        pt2 = new Point3D(m_Point.X + m_HookR, m_Point.Y, m_Point.Z - R - m_HookR);
                    }
                    else
                    {
                        pt1 = new Point3D(m_Point.X - m_HookR, m_Point.Y, m_Point.Z - R - m_HookR - m_HookL);
                        pt2 = new Point3D(m_Point.X - m_HookR, m_Point.Y, m_Point.Z - R - m_HookR);
                    }
                    pipe = new PipeGLX(pt1, pt2, m_Diameter, m_Color, false, false, 24);
                    pipe.CloseStart = true;
                    if (isVbo)
                    {
                        lstVer.AddRange(pipe.GetVbo());
                        lstEnd.AddRange(pipe.GetEndVbo());
                    }
                    else
                    {
                        lstVer.AddRange(pipe.GetVertices());
                        lstEnd.AddRange(pipe.GetEndVertices());
                    }

                    // 상부정착 원호 좌표
                    pt3 = new Point3D(m_Point.X, m_Point.Y, m_Point.Z - R - m_HookR);
                    fStart = 0;
                    fSweep = 180;
                    taurus = new TaurusGLX(pt3, m_BendR, m_Diameter, m_Color, -90, 0, 0, fStart, fSweep, false, false, 24, 24);
                    if (isVbo)
                        lstVer.AddRange(taurus.GetVbo());
                    else
                        lstVer.AddRange(taurus.GetVertices());

                    // 주근 직선 구간 좌표
                    if (!isInvert)
                    {
                        pt1 = new Point3D(m_Point.X - m_HookR, m_Point.Y, m_Point.Z - R - m_HookR);
                        pt2 = new Point3D(m_Point.X - m_HookR, m_Point.Y, m_Point.Z - m_H + R + m_HookR);
                    }
                    else
                    {
                        pt1 = new Point3D(m_Point.X + m_HookR, m_Point.Y, m_Point.Z - R - m_HookR);
                        pt2 = new Point3D(m_Point.X + m_HookR, m_Point.Y, m_Point.Z - m_H + R + m_HookR);
                    }
                    pipe = new PipeGLX(pt1, pt2, m_Diameter, m_Color, false, false, 24);
                    if (isVbo)
                        lstVer.AddRange(pipe.GetVbo());
                    else
                        lstVer.AddRange(pipe.GetVertices());
                }
                // Hook이 없을 경우 좌우 주근 직선 좌표
                else
                {
                    if (!isInvert)
                    {
                        pt1 = new Point3D(m_Point.X - m_HookR, m_Point.Y, m_Point.Z);
                        pt2 = new Point3D(m_Point.X - m_HookR, m_Point.Y, m_Point.Z - m_H + R + m_HookR);
                    }
                    else
                    {
                        pt1 = new Point3D(m_Point.X + m_HookR, m_Point.Y, m_Point.Z);
                        pt2 = new Point3D(m_Point.X + m_HookR, m_Point.Y, m_Point.Z - m_H + R + m_HookR);
                    }
                    pipe = new PipeGLX(pt1, pt2, m_Diameter, m_Color, false, false, 24);
                    pipe.CloseStart = true;
                    if (isVbo)
                    {
                        lstVer.AddRange(pipe.GetVbo());
                        lstEnd.AddRange(pipe.GetEndVbo());
                    }
                    else
                    {
                        lstVer.AddRange(pipe.GetVertices());
                        lstEnd.AddRange(pipe.GetEndVertices());
                    }
                }

                // 하부정착 원호 좌표
                pt1 = new Point3D(m_Point.X, m_Point.Y, m_Point.Z - m_H + R + m_HookR);
                if (!isInvert)
                {
                    fStart = 180;
                    fSweep = 270;
                }
                else
                {
                    fStart = 270;
                    fSweep = 360;
                }
                taurus = new TaurusGLX(pt1, m_BendR, m_Diameter, m_Color, -90, 0, 0, fStart, fSweep, false, false, 24, 24);
                if (isVbo)
                    lstVer.AddRange(taurus.GetVbo());
                else
                    lstVer.AddRange(taurus.GetVertices());

                // 하부정착 직선 길이 L 좌표
                if (!isInvert)
                {
                    pt1 = new Point3D(m_Point.X, m_Point.Y, m_Point.Z - m_H + R);
                    // The bottom leg stops BendR short of the L shape's end, so the 45-degree bend
                    // that follows starts where the leg ends. With A 200 and BendR 20 it ends at X
                    // = 153.5.
                    pt2 = new Point3D(m_Point.X - m_HookR - R + m_A - m_BendR, m_Point.Y, m_Point.Z - m_H + R);
                }
                else
                {
                    pt1 = new Point3D(m_Point.X, m_Point.Y, m_Point.Z - m_H + R);
                    pt2 = new Point3D(m_Point.X + m_HookR + R - m_A + m_BendR, m_Point.Y, m_Point.Z - m_H + R);
                }
                pipe = new PipeGLX(pt1, pt2, m_Diameter, m_Color, false, false, 24);
                pipe.CloseEnd = true;
                if (isVbo)
                {
                    lstVer.AddRange(pipe.GetVbo());
                    lstEnd.AddRange(pipe.GetEndVbo());
                }
                else
                {
                    lstVer.AddRange(pipe.GetVertices());
                    lstEnd.AddRange(pipe.GetEndVertices());
                }

                // 45도 꺾임 원호 좌표
                pt1 = new Point3D(m_Point.X - m_HookR - R + m_A - m_BendR, m_Point.Y, m_Point.Z - m_H + R + m_BendR);
                // Upturn bend centred BendR above the leg end, with the pair 270/315 or 225/270,
                // each 45 apart.
                if (!isInvert)
                {
                    fStart = 270;
                    fSweep = 315;
                }
                else
                {
                    // The inverted centre mirrors the plain one about Point.X.
                    pt1 = new Point3D(m_Point.X + m_HookR + R - m_A + m_BendR, m_Point.Y, m_Point.Z - m_H + R + m_BendR);
                    fStart = 225;
                    fSweep = 270;
                }
                taurus = new TaurusGLX(pt1, m_BendR, m_Diameter, m_Color, -90, 0, 0, fStart, fSweep, false, false, 24, 24);
                if (isVbo)
                    lstVer.AddRange(taurus.GetVbo());
                else
                    lstVer.AddRange(taurus.GetVertices());

                float fCos = 0.707f;
                float fSin = 0.707f;
                if (!isInvert)
                {
                    // Sloped leg from the upturn bend's 45-degree point. Both its X and Z spans
                    // come to D - 0.293 × (BendR + R), so it runs at exactly 45 degrees. With
                    // BendR 20, R 6.5 and D 100 it climbs 92.24 in each direction and ends at Z =
                    // Point.Z - H + 104.6.
                    pt1 = new Point3D(m_Point.X - m_HookR - R + m_A - ((1 - fSin) * m_BendR), m_Point.Y, m_Point.Z - m_H + R + ((1 - fCos) * m_BendR));
                    pt2 = new Point3D(pt1.X + m_D - ((m_BendR + R) * (1 - fSin)), m_Point.Y, m_Point.Z - m_H + m_D + (fSin * R));
                }
                else
                {
                    pt1 = new Point3D(m_Point.X + m_HookR + R - m_A + ((1 - fSin) * m_BendR), m_Point.Y, m_Point.Z - m_H + R + ((1 - fCos) * m_BendR));
                    pt2 = new Point3D(pt1.X - m_D + ((m_BendR + R) * (1 - fSin)), m_Point.Y, m_Point.Z - m_H + m_D + (fSin * R));
                }
                pipe = new PipeGLX(pt1, pt2, m_Diameter, m_Color, false, false, 24);
                pipe.CloseEnd = true;
                if (isVbo)
                {
                    lstVer.AddRange(pipe.GetVbo());
                    lstEnd.AddRange(pipe.GetEndVbo());
                }
                else
                {
                    lstVer.AddRange(pipe.GetVertices());
                    lstEnd.AddRange(pipe.GetEndVertices());
                }
                return lstVer;
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + m_ClassName + ".GetVerticesOfJ)");
            }
        }

        /// <summary>
        /// 겐지 K형 철근의 Vertices 좌표를 구함.
        /// </summary>
        public List<float> GetVerticesOfK(List<float> lstEnd, bool isVbo, bool isInvert)
        {
            try
            {
                List<float> lstVer = new List<float>();

                Point3D pt1 = Point3D.Empty, pt2 = Point3D.Empty, pt3 = Point3D.Empty;
                float fStart = 0, fSweep = 0;
                PipeGLX pipe = null;
                TaurusGLX taurus = null;

                // 좌표 Hook 적용
                if (m_HasHook)
                {
                    // 상부정착 직선 구간 좌표
                    if (!isInvert)
                    {
                        pt1 = new Point3D(m_Point.X + m_HookR, m_Point.Y, m_Point.Z - R - m_HookR - m_HookL);
                        pt2 = new Point3D(m_Point.X + m_HookR, m_Point.Y, m_Point.Z - R - m_HookR);
                    }
                    else
                    {
                        pt1 = new Point3D(m_Point.X - m_HookR, m_Point.Y, m_Point.Z - R - m_HookR - m_HookL);
                        pt2 = new Point3D(m_Point.X - m_HookR, m_Point.Y, m_Point.Z - R - m_HookR);
                    }
                    pipe = new PipeGLX(pt1, pt2, m_Diameter, m_Color, false, false, 24);
                    pipe.CloseStart = true;
                    if (isVbo)
                    {
                        lstVer.AddRange(pipe.GetVbo());
                        lstEnd.AddRange(pipe.GetEndVbo());
                    }
                    else
                    {
                        lstVer.AddRange(pipe.GetVertices());
                        lstEnd.AddRange(pipe.GetEndVertices());
                    }

                    // 상부정착 원호 좌표
                    pt3 = new Point3D(m_Point.X, m_Point.Y, m_Point.Z - R - m_HookR);
                    fStart = 0;
                    fSweep = 180;
                    taurus = new TaurusGLX(pt3, m_BendR, m_Diameter, m_Color, -90, 0, 0, fStart, fSweep, false, false, 24, 24);
                    if (isVbo)
                        lstVer.AddRange(taurus.GetVbo());
                    else
                        lstVer.AddRange(taurus.GetVertices());

                    // 주근 직선 구간 좌표
                    if (!isInvert)
                    {
                        pt1 = new Point3D(m_Point.X - m_HookR, m_Point.Y, m_Point.Z - R - m_HookR);
                        pt2 = new Point3D(m_Point.X - m_HookR, m_Point.Y, m_Point.Z - m_H + R + m_HookR);
                    }
                    else
                    {
                        pt1 = new Point3D(m_Point.X + m_HookR, m_Point.Y, m_Point.Z - R - m_HookR);
                        pt2 = new Point3D(m_Point.X + m_HookR, m_Point.Y, m_Point.Z - m_H + R + m_HookR);
                    }
                    pipe = new PipeGLX(pt1, pt2, m_Diameter, m_Color, false, false, 24);
                    if (isVbo)
                        lstVer.AddRange(pipe.GetVbo());
                    else
                        lstVer.AddRange(pipe.GetVertices());
                }
                // Hook이 없을 경우 좌우 주근 직선 좌표
                else
                {
                    if (!isInvert)
                    {
                        pt1 = new Point3D(m_Point.X - m_HookR, m_Point.Y, m_Point.Z);
                        pt2 = new Point3D(m_Point.X - m_HookR, m_Point.Y, m_Point.Z - m_H + R + m_HookR);
                    }
                    else
                    {
                        pt1 = new Point3D(m_Point.X + m_HookR, m_Point.Y, m_Point.Z);
                        pt2 = new Point3D(m_Point.X + m_HookR, m_Point.Y, m_Point.Z - m_H + R + m_HookR);
                    }
                    pipe = new PipeGLX(pt1, pt2, m_Diameter, m_Color, false, false, 24);
                    pipe.CloseStart = true;
                    if (isVbo)
                    {
                        lstVer.AddRange(pipe.GetVbo());
                        lstEnd.AddRange(pipe.GetEndVbo());
                    }
                    else
                    {
                        lstVer.AddRange(pipe.GetVertices());
                        lstEnd.AddRange(pipe.GetEndVertices());
                    }
                }

                // 하부정착 원호 좌표
                pt1 = new Point3D(m_Point.X, m_Point.Y, m_Point.Z - m_H + R + m_HookR);
                if (!isInvert)
                {
                    fStart = 180;
                    fSweep = 270;
                }
                else
                {
                    fStart = 270;
                    fSweep = 360;
                }
                taurus = new TaurusGLX(pt1, m_BendR, m_Diameter, m_Color, -90, 0, 0, fStart, fSweep, false, false, 24, 24);
                if (isVbo)
                    lstVer.AddRange(taurus.GetVbo());
                else
                    lstVer.AddRange(taurus.GetVertices());

                // 하부정착 직선 길이 L 좌표
                float fTan = 0.414f;

                // 0.414 is tan 22.5° (√2 - 1). The bottom leg is shortened by 0.414 × (BendR + R)
                // before the 45-degree bend; with BendR 20 and R 6.5 that is about 10.97.
                if (!isInvert)
                {
                    pt1 = new Point3D(m_Point.X, m_Point.Y, m_Point.Z - m_H + R);
                    pt2 = new Point3D(m_Point.X - m_HookR - R + m_A - (fTan * (m_BendR + R)), m_Point.Y, m_Point.Z - m_H + R);
                }
                else
                {
                    pt1 = new Point3D(m_Point.X, m_Point.Y, m_Point.Z - m_H + R);
                    pt2 = new Point3D(m_Point.X + m_HookR + R - m_A + (fTan * (m_BendR + R)), m_Point.Y, m_Point.Z - m_H + R);
                }
                // The bottom leg is an inner piece in K and adds nothing to lstEnd.
                pipe = new PipeGLX(pt1, pt2, m_Diameter, m_Color, false, false, 24);
                if (isVbo)
                    lstVer.AddRange(pipe.GetVbo());
                else
                    lstVer.AddRange(pipe.GetVertices());

                // 45도 꺾임 원호 좌표
                if (!isInvert)
                {
                    // Lower upturn bend centred BendR above the shortened leg end, with the pair
                    // 270/315 or 225/270, each 45 apart.
                    pt1 = new Point3D(m_Point.X - m_HookR - R + m_A - (fTan * (m_BendR + R)), m_Point.Y, m_Point.Z - m_H + R + m_BendR);
                    fStart = 270;
                    fSweep = 315;
                }
                else
                {
                    pt1 = new Point3D(m_Point.X + m_HookR + R - m_A + (fTan * (m_BendR + R)), m_Point.Y, m_Point.Z - m_H + R + m_BendR);
                    fStart = 225;
                    fSweep = 270;
                }
                taurus = new TaurusGLX(pt1, m_BendR, m_Diameter, m_Color, -90, 0, 0, fStart, fSweep, false, false, 24, 24);
                if (isVbo)
                    lstVer.AddRange(taurus.GetVbo());
                else
                    lstVer.AddRange(taurus.GetVertices());

                float fCos = 0.707f;
                float fSin = 0.707f;
                if (!isInvert)
                {
                    // Sloped leg between the two bends. Its X and Z spans both work out to D -
                    // 0.586 × BendR, and R cancels from both, so it is a true 45-degree line.
                    // BendR 20 and D 100 give 88.28 each way.
                    pt1 = new Point3D(m_Point.X - m_HookR - R + m_A - (fTan * (m_BendR + R)) + (fSin * m_BendR), m_Point.Y, m_Point.Z - m_H + R + (m_BendR * (1 - fSin)));
                    pt2 = new Point3D(m_Point.X - m_HookR - R + m_A + m_D + (fTan * (m_BendR - R)) - (fCos * m_BendR), m_Point.Y, m_Point.Z - m_H + m_D + R - ((1 - fSin) * m_BendR));
                }
                else
                {
                    pt1 = new Point3D(m_Point.X + m_HookR + R - m_A + (fTan * (m_BendR + R)) - (fSin * m_BendR), m_Point.Y, m_Point.Z - m_H + R + (m_BendR * (1 - fSin)));
                    pt2 = new Point3D(m_Point.X + m_HookR + R - m_A - m_D - (fTan * (m_BendR - R)) + (fCos * m_BendR), m_Point.Y, m_Point.Z - m_H + m_D + R - ((1 - fSin) * m_BendR));
                }
                pipe = new PipeGLX(pt1, pt2, m_Diameter, m_Color, false, false, 24);
                if (isVbo)
                    lstVer.AddRange(pipe.GetVbo());
                else
                    lstVer.AddRange(pipe.GetVertices());

                if (!isInvert)
                {
                    // Upper bend centred BendR below the top leg's centreline at Point.Z - H + D +
                    // R. Its pair 90/135 or 45/90 turns the slope back to horizontal.
                    pt1 = new Point3D(m_Point.X - m_HookR - R + m_A + m_D + (fTan * (m_BendR - R)), m_Point.Y, m_Point.Z - m_H + m_D + R - m_BendR);
                    fStart = 90;
                    fSweep = 135;
                }
                else
                {
                    pt1 = new Point3D(m_Point.X + m_HookR + R - m_A - m_D - (fTan * (m_BendR - R)), m_Point.Y, m_Point.Z - m_H + m_D + R - m_BendR);
                    fStart = 45;
                    fSweep = 90;
                }
                taurus = new TaurusGLX(pt1, m_BendR, m_Diameter, m_Color, -90, 0, 0, fStart, fSweep, false, false, 24, 24);
                if (isVbo)
                    lstVer.AddRange(taurus.GetVbo());
                else
                    lstVer.AddRange(taurus.GetVertices());

                if (!isInvert)
                {
                    // Top leg, exactly D above the bottom leg's centreline, running out to A + D +
                    // C past the vertical leg's outer face. With A 200, D 100, C 150, HookR 20 and
                    // R 6.5 its end is at X = 423.5.
                    pt1 = new Point3D(m_Point.X - m_HookR - R + m_A + m_D + (fTan * (m_BendR - R)), m_Point.Y, m_Point.Z - m_H + m_D + R);
                    pt2 = new Point3D(m_Point.X - m_HookR - R + m_A + m_D + m_C, m_Point.Y, m_Point.Z - m_H + m_D + R);
                }
                else
                {
                    pt1 = new Point3D(m_Point.X + m_HookR + R - m_A - m_D - (fTan * (m_BendR - R)), m_Point.Y, m_Point.Z - m_H + m_D + R);
                    pt2 = new Point3D(m_Point.X + m_HookR + R - m_A - m_D - m_C, m_Point.Y, m_Point.Z - m_H + m_D + R);
                }
                pipe = new PipeGLX(pt1, pt2, m_Diameter, m_Color, false, false, 24);
                // Only this last piece closes the bar's far end.
                pipe.CloseEnd = true;
                if (isVbo)
                {
                    lstVer.AddRange(pipe.GetVbo());
                    lstEnd.AddRange(pipe.GetEndVbo());
                }
                else
                {
                    lstVer.AddRange(pipe.GetVertices());
                    lstEnd.AddRange(pipe.GetEndVertices());
                }
                
                return lstVer;
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + m_ClassName + ".GetVerticesOfK)");
            }
        }

        /// <summary>
        /// 겐지 R형 철근의 Vertices 좌표를 구함.
        /// </summary>
        public List<float> GetVerticesOfR(List<float> lstEnd, bool isVbo, bool isInvert)
        {
            try
            {
                List<float> lstVer = new List<float>();

                Point3D pt1 = Point3D.Empty, pt2 = Point3D.Empty, pt3 = Point3D.Empty;
                float fStart = 0, fSweep = 0;
                PipeGLX pipe = null;
                TaurusGLX taurus = null;

                // 좌표 Hook 적용
                if (m_HasHook)
                {
                    // 상부정착 직선 구간 좌표
                    if (!isInvert)
                    {
                        pt1 = new Point3D(m_Point.X + m_HookR, m_Point.Y, m_Point.Z - R - m_HookR - m_HookL);
                        pt2 = new Point3D(m_Point.X + m_HookR, m_Point.Y, m_Point.Z - R - m_HookR);
                    }
                    else
                    {
                        pt1 = new Point3D(m_Point.X - m_HookR, m_Point.Y, m_Point.Z - R - m_HookR - m_HookL);
                        pt2 = new Point3D(m_Point.X - m_HookR, m_Point.Y, m_Point.Z - R - m_HookR);
                    }
                    pipe = new PipeGLX(pt1, pt2, m_Diameter, m_Color, false, false, 24);
                    pipe.CloseStart = true;
                    if (isVbo)
                    {
                        lstVer.AddRange(pipe.GetVbo());
                        lstEnd.AddRange(pipe.GetEndVbo());
                    }
                    else
                    {
                        lstVer.AddRange(pipe.GetVertices());
                        lstEnd.AddRange(pipe.GetEndVertices());
                    }

                    // 상부정착 원호 좌표
                    pt3 = new Point3D(m_Point.X, m_Point.Y, m_Point.Z - R - m_HookR);
                    fStart = 0;
                    fSweep = 180;
                    taurus = new TaurusGLX(pt3, m_BendR, m_Diameter, m_Color, -90, 0, 0, fStart, fSweep, false, false, 24, 24);
                    if (isVbo)
                        lstVer.AddRange(taurus.GetVbo());
                    else
                        lstVer.AddRange(taurus.GetVertices());

                    // 주근 직선 구간 좌표
                    if (!isInvert)
                    {
                        pt1 = new Point3D(m_Point.X - m_HookR, m_Point.Y, m_Point.Z - R - m_HookR);
                        pt2 = new Point3D(m_Point.X - m_HookR, m_Point.Y, m_Point.Z - m_H + R + m_HookR);
                    }
                    else
                    {
                        pt1 = new Point3D(m_Point.X + m_HookR, m_Point.Y, m_Point.Z - R - m_HookR);
                        pt2 = new Point3D(m_Point.X + m_HookR, m_Point.Y, m_Point.Z - m_H + R + m_HookR);
                    }
                    pipe = new PipeGLX(pt1, pt2, m_Diameter, m_Color, false, false, 24);
                    if (isVbo)
                        lstVer.AddRange(pipe.GetVbo());
                    else
                        lstVer.AddRange(pipe.GetVertices());
                }
                // Hook이 없을 경우 좌우 주근 직선 좌표
                else
                {
                    if (!isInvert)
                    {
                        pt1 = new Point3D(m_Point.X - m_HookR, m_Point.Y, m_Point.Z);
                        pt2 = new Point3D(m_Point.X - m_HookR, m_Point.Y, m_Point.Z - m_H + R + m_HookR);
                    }
                    else
                    {
                        pt1 = new Point3D(m_Point.X + m_HookR, m_Point.Y, m_Point.Z);
                        pt2 = new Point3D(m_Point.X + m_HookR, m_Point.Y, m_Point.Z - m_H + R + m_HookR);
                    }
                    pipe = new PipeGLX(pt1, pt2, m_Diameter, m_Color, false, false, 24);
                    pipe.CloseStart = true;
                    if (isVbo)
                    {
                        lstVer.AddRange(pipe.GetVbo());
                        lstEnd.AddRange(pipe.GetEndVbo());
                    }
                    else
                    {
                        lstVer.AddRange(pipe.GetVertices());
                        lstEnd.AddRange(pipe.GetEndVertices());
                    }
                }

                // 하부정착 원호 좌표
                pt1 = new Point3D(m_Point.X, m_Point.Y, m_Point.Z - m_H + R + m_HookR);
                // Foot bend 180/315, or 225/360 inverted, 135 apart. The bar turns through the
                // horizontal straight onto a 45-degree leg, with no bottom straight.
                if (!isInvert)
                {
                    fStart = 180;
                    fSweep = 315;
                }
                else
                {
                    fStart = 225;
                    fSweep = 360;
                }
                taurus = new TaurusGLX(pt1, m_BendR, m_Diameter, m_Color, -90, 0, 0, fStart, fSweep, false, false, 24, 24);
                if (isVbo)
                    lstVer.AddRange(taurus.GetVbo());
                else
                    lstVer.AddRange(taurus.GetVertices());

                float fCos = 0.707f;
                float fSin = 0.707f;
                float fTan = 0.414f;
                if (!isInvert)
                {
                    // Sloped leg starting on the foot bend's 45-degree point, placed using HookR
                    // while the arc is drawn with BendR. With the two equal, both spans are D -
                    // 0.293 × (BendR + R). BendR 20, R 6.5 and D 100 give 92.24, a 45-degree line
                    // ending at Z = Point.Z - H + 104.6.
                    pt1 = new Point3D(m_Point.X + (fCos * m_HookR), m_Point.Y, m_Point.Z - m_H + R + (m_HookR * (1 - fSin)));
                    pt2 = new Point3D(m_Point.X + (fTan * (m_BendR + R)) + m_D - (fSin * R), m_Point.Y, m_Point.Z - m_H + m_D + (fCos * R));
                }
                else
                {
                    pt1 = new Point3D(m_Point.X - (fCos * m_HookR), m_Point.Y, m_Point.Z - m_H + R + (m_HookR * (1 - fSin)));
                    pt2 = new Point3D(m_Point.X - (fTan * (m_BendR + R)) - m_D + (fSin * R), m_Point.Y, m_Point.Z - m_H + m_D + (fCos * R));
                }
                // The sloped leg is the last piece and closes the far end.
                pipe = new PipeGLX(pt1, pt2, m_Diameter, m_Color, false, false, 24);
                pipe.CloseEnd = true;
                if (isVbo)
                {
                    lstVer.AddRange(pipe.GetVbo());
                    lstEnd.AddRange(pipe.GetEndVbo());
                }
                else
                {
                    lstVer.AddRange(pipe.GetVertices());
                    lstEnd.AddRange(pipe.GetEndVertices());
                }

                return lstVer;
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + m_ClassName + ".GetVerticesOfR)");
            }
        }

        /// <summary>
        /// 겐지 S형 철근의 Vertices 좌표를 구함.
        /// </summary>
        public List<float> GetVerticesOfS(List<float> lstEnd, bool isVbo, bool isInvert)
        {
            try
            {
                List<float> lstVer = new List<float>();

                Point3D pt1 = Point3D.Empty, pt2 = Point3D.Empty, pt3 = Point3D.Empty;
                float fStart = 0, fSweep = 0;
                PipeGLX pipe = null;
                TaurusGLX taurus = null;

                // 좌표 Hook 적용
                if (m_HasHook)
                {
                    // 상부정착 직선 구간 좌표
                    if (!isInvert)
                    {
                        pt1 = new Point3D(m_Point.X + m_HookR, m_Point.Y, m_Point.Z - R - m_HookR - m_HookL);
                        pt2 = new Point3D(m_Point.X + m_HookR, m_Point.Y, m_Point.Z - R - m_HookR);
                    }
                    else
                    {
                        pt1 = new Point3D(m_Point.X - m_HookR, m_Point.Y, m_Point.Z - R - m_HookR - m_HookL);
                        pt2 = new Point3D(m_Point.X - m_HookR, m_Point.Y, m_Point.Z - R - m_HookR);
                    }
                    pipe = new PipeGLX(pt1, pt2, m_Diameter, m_Color, false, false, 24);
                    pipe.CloseStart = true;
                    if (isVbo)
                    {
                        lstVer.AddRange(pipe.GetVbo());
                        lstEnd.AddRange(pipe.GetEndVbo());
                    }
                    else
                    {
                        lstVer.AddRange(pipe.GetVertices());
                        lstEnd.AddRange(pipe.GetEndVertices());
                    }

                    // 상부정착 원호 좌표
                    pt3 = new Point3D(m_Point.X, m_Point.Y, m_Point.Z - R - m_HookR);
                    fStart = 0;
                    fSweep = 180;
                    taurus = new TaurusGLX(pt3, m_BendR, m_Diameter, m_Color, -90, 0, 0, fStart, fSweep, false, false, 24, 24);
                    if (isVbo)
                        lstVer.AddRange(taurus.GetVbo());
                    else
                        lstVer.AddRange(taurus.GetVertices());

                    // 주근 직선 구간 좌표
                    if (!isInvert)
                    {
                        pt1 = new Point3D(m_Point.X - m_HookR, m_Point.Y, m_Point.Z - R - m_HookR);
                        pt2 = new Point3D(m_Point.X - m_HookR, m_Point.Y, m_Point.Z - m_H + R + m_HookR);
                    }
                    else
                    {
                        pt1 = new Point3D(m_Point.X + m_HookR, m_Point.Y, m_Point.Z - R - m_HookR);
                        pt2 = new Point3D(m_Point.X + m_HookR, m_Point.Y, m_Point.Z - m_H + R + m_HookR);
                    }
                    pipe = new PipeGLX(pt1, pt2, m_Diameter, m_Color, false, false, 24);
                    if (isVbo)
                        lstVer.AddRange(pipe.GetVbo());
                    else
                        lstVer.AddRange(pipe.GetVertices());
                }
                // Hook이 없을 경우 좌우 주근 직선 좌표
                else
                {
                    if (!isInvert)
                    {
                        pt1 = new Point3D(m_Point.X - m_HookR, m_Point.Y, m_Point.Z);
                        pt2 = new Point3D(m_Point.X - m_HookR, m_Point.Y, m_Point.Z - m_H + R + m_HookR);
                    }
                    else
                    {
                        pt1 = new Point3D(m_Point.X + m_HookR, m_Point.Y, m_Point.Z);
                        pt2 = new Point3D(m_Point.X + m_HookR, m_Point.Y, m_Point.Z - m_H + R + m_HookR);
                    }
                    pipe = new PipeGLX(pt1, pt2, m_Diameter, m_Color, false, false, 24);
                    pipe.CloseStart = true;
                    if (isVbo)
                    {
                        lstVer.AddRange(pipe.GetVbo());
                        lstEnd.AddRange(pipe.GetEndVbo());
                    }
                    else
                    {
                        lstVer.AddRange(pipe.GetVertices());
                        lstEnd.AddRange(pipe.GetEndVertices());
                    }
                }

                // 하부정착 원호 좌표
                pt1 = new Point3D(m_Point.X, m_Point.Y, m_Point.Z - m_H + R + m_HookR);
                if (!isInvert)
                {
                    fStart = 180;
                    fSweep = 315;
                }
                else
                {
                    fStart = 225;
                    fSweep = 360;
                }
                taurus = new TaurusGLX(pt1, m_BendR, m_Diameter, m_Color, -90, 0, 0, fStart, fSweep, false, false, 24, 24);
                if (isVbo)
                    lstVer.AddRange(taurus.GetVbo());
                else
                    lstVer.AddRange(taurus.GetVertices());

                float fCos = 0.707f;
                float fSin = 0.707f;
                float fTan = 0.414f;
                // Sloped leg from the foot bend's 45-degree point to the start of the upper bend.
                // With HookR equal to BendR, both spans equal D - 0.586 × BendR, for example 88.28
                // for D 100 and BendR 20, so it runs at 45 degrees.
                if (!isInvert)
                {
                    pt1 = new Point3D(m_Point.X + (fCos * m_HookR), m_Point.Y, m_Point.Z - m_H + R + (m_HookR * (1 - fSin)));
                    pt2 = new Point3D(m_Point.X + m_D - (fSin * m_BendR) + (2 * m_BendR * fTan), m_Point.Y, m_Point.Z - m_H + m_D + R - ((1 - fSin) * m_BendR));
                }
                else
                {
                    pt1 = new Point3D(m_Point.X - (fCos * m_HookR), m_Point.Y, m_Point.Z - m_H + R + (m_HookR * (1 - fSin)));
                    pt2 = new Point3D(m_Point.X - m_D + (fSin * m_BendR) - (2 * m_BendR * fTan), m_Point.Y, m_Point.Z - m_H + m_D + R - ((1 - fSin) * m_BendR));
                }
                // Inner piece in S; it adds nothing to lstEnd.
                pipe = new PipeGLX(pt1, pt2, m_Diameter, m_Color, false, false, 24);
                 if (isVbo)
                    lstVer.AddRange(pipe.GetVbo());
                else
                    lstVer.AddRange(pipe.GetVertices());

                // Upper bend centred at X = Point.X + D + 0.828 × BendR and BendR below the top
                // leg's centreline. Its pair 90/135 or 45/90 levels the bar out.
                if (!isInvert)
                {
                    pt1 = new Point3D(m_Point.X + m_D + (2 * m_BendR * fTan), m_Point.Y, m_Point.Z - m_H + m_D + R - m_BendR);
                    fStart = 90;
                    fSweep = 135;
                }
                else
                {
                    pt1 = new Point3D(m_Point.X - m_D - (2 * m_BendR * fTan), m_Point.Y, m_Point.Z - m_H + m_D + R - m_BendR);
                    fStart = 45;
                    fSweep = 90;
                }
                taurus = new TaurusGLX(pt1, m_BendR, m_Diameter, m_Color, -90, 0, 0, fStart, fSweep, false, false, 24, 24);
                if (isVbo)
                    lstVer.AddRange(taurus.GetVbo());
                else
                    lstVer.AddRange(taurus.GetVertices());

                 // Top leg D above the foot bend's lowest centreline point, running from the upper
                 // bend's end to Point.X + 0.414 × (BendR + R) + D + C. With BendR 20, R 6.5, D
                 // 100 and C 150 it ends at X ≈ 260.97.
                 if (!isInvert)
                {
                    pt1 = new Point3D(m_Point.X + m_D + (2 * m_BendR * fTan), m_Point.Y, m_Point.Z - m_H + m_D + R);
                    pt2 = new Point3D(m_Point.X + ((m_BendR + R) * fTan) + m_D + m_C, m_Point.Y, m_Point.Z - m_H + m_D + R);
                }
                else
                {
                    pt1 = new Point3D(m_Point.X - m_D - (2 * m_BendR * fTan), m_Point.Y, m_Point.Z - m_H + m_D + R);
                    pt2 = new Point3D(m_Point.X - ((m_BendR + R) * fTan) - m_D - m_C, m_Point.Y, m_Point.Z - m_H + m_D + R);
                }
                pipe = new PipeGLX(pt1, pt2, m_Diameter, m_Color, false, false, 24);
                // Final piece; it closes the far end and adds the second set of end data.
                pipe.CloseEnd = true;
                if (isVbo)
                {
                    lstVer.AddRange(pipe.GetVbo());
                    lstEnd.AddRange(pipe.GetEndVbo());
                }
                else
                {
                    lstVer.AddRange(pipe.GetVertices());
                    lstEnd.AddRange(pipe.GetEndVertices());
                }
                // The pieces are in travel order, from the hook tail (or plain start leg) to the
                // top leg.
                return lstVer;
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + m_ClassName + ".GetVerticesOfS)");
            }
        }
        #endregion
    }
}
