/*
 * Describes one reinforcing bar (shape, diameter, reference point, hook and bend sizes, colour and
 * display flags) and turns it into a flat float list of mesh data by chaining straight PipeGLX
 * segments and TaurusGLX arcs. GetVertices is the entry point: it can shift the bar along X for
 * one call, then dispatches on Shape to one of the five GetVerticesOfU/V/W/X/Y builders. Each
 * builder appends its pieces, in order from one free end of the bar to the other, to a new result
 * list. It also appends the end data of the two outermost pipes to the caller's lstEnd list. The
 * isVbo flag picks, for every piece, between the GetVbo/GetEndVbo and GetVertices/GetEndVertices
 * forms, so one call never mixes the two.
 */
namespace SYRALIO
{
    /// <summary>
    ///  철근 정보 클래스
    /// </summary>    
    public class BaseBarGLX
    {
        /////////////////////////////////////////////////////////////////////////////////////////////////
        // Private variable(in insertion order)
        //
        private string m_ClassName = "BaseBarGLX";            // 클래스명
        /// <summary>
        /// Name, Type, Layer and Tag are only stored and returned; none of the mesh builders read
        /// them.
        /// </summary>
        private string m_Name = string.Empty;                 // 부재명
        private string m_Type = string.Empty;                 // 타입
        private string m_Layer = string.Empty;                // 레이어
        private string m_Tag = string.Empty;                  // 부가정보
        /// <summary>
        /// Only the R, G and B bytes of this colour reach Color4, where m_Alpha replaces the
        /// colour's own alpha; the whole Color value is also passed to every pipe and arc that is
        /// built.
        /// </summary>
        private System.Drawing.Color m_Color = System.Drawing.Color.Black; // 객체의 기본 색상(ToRgb)
        private byte m_Alpha = 255;                           // 객체의 기본 투명도(Render<->Opacity)
        /// <summary>
        /// Visible and Enabled, like the text fields above, are only stored and exposed;
        /// GetVertices and the builders produce geometry whatever their values.
        /// </summary>
        private bool m_Visible = true;                        // 화면에서 보여질지 결정(true:보여짐,false:사라짐)
        private bool m_Enabled = true;                         // 객체의 선택 가능 여부(true:선택가능,false:선택불능)
        /// <summary>
        /// Chooses the builder in GetVertices; Default, and any value other than U, V, W, X or Y,
        /// yields an empty mesh.
        /// </summary>
        private RebarShapeEnum m_Shape = RebarShapeEnum.Default;    // 철근 종류
        /// <summary>
        /// Set by the constructor from a designation string with every 'D' removed; passed to each
        /// piece as its thickness and halved by R to lift centrelines off m_Point.Z.
        /// </summary>
        private float m_Diameter = 0;                         // 철근 지름
        /// <summary>
        /// Reference point: X offsets are measured from m_Point.X, every piece lies at Y =
        /// m_Point.Y, and the lowest centreline of each shape sits at m_Point.Z + R, so m_Point.Z
        /// is the underside of the bar's lowest part.
        /// </summary>
        private Point3D m_Point = Point3D.Null;               // 철근 위치
        /// <summary>
        /// Read only by GetVerticesOfY: true gives a bar with hooked, turned-back legs, false gives
        /// a single straight pipe.
        /// </summary>
        private bool m_HasHook = true;                        // 철근 갈고리 유무 - 기본:true
        /// <summary>
        /// In GetVerticesOfY this places the hook arc centres and lifts the returned legs to 2 *
        /// HookR above the bottom run, while the arc itself is drawn with BendR; the pieces join
        /// only when the two are equal, as with the defaults of 20.
        /// </summary>
        private float m_HookR = 20;                           // 철근 갈고리 곡률 반경 - 기본:20
        /// <summary>
        /// Length of each straight hook leg in GetVerticesOfY, measured from the hook arc back
        /// toward the middle of the bar.
        /// </summary>
        private float m_HookL = 30;                           // 철근 갈고리 길이 - 기본:30
        /// <summary>
        /// Radius passed to every TaurusGLX arc; in U, V, W and X it also sets the tangent offsets
        /// that place the straight pieces against those arcs.
        /// </summary>
        private float m_BendR = 20;                            // 철근 굽힘 곡률 반경 - 기본:20
        private float m_Z = 0;                                // 중심에서 최외단 철근까지 거리
        /// <summary>
        /// Spread of the bottom run in U, W and Y: its ends lie near X ± A/2, pulled inward by the
        /// bend or hook offsets.
        /// </summary>
        private float m_A = 0;                                // 철근의 폭(W형)
        private float m_B = 0;                                // 철근의 폭(X형)
        /// <summary>
        /// Flange length in W and X: each horizontal end pipe reaches out to X ± (A/2 + D + C) in W
        /// and to X ± (BendR·sin45 + D + C) in X.
        /// </summary>
        private float m_C = 0;                                // 철근의 길이(L형)   
        /// <summary>
        /// Rise of the sloped legs in U, V, W and X; the top of each leg, or its flange, sits near
        /// m_Point.Z + D plus a term based on R.
        /// </summary>
        private float m_D = 0;                                // 철근의 높이(D형)

        #region ===[Data]============================================================================

        /// <summary>
        /// Only stored and returned through DistPoint; no geometry in this class reads it.
        /// </summary>
        private Point3D m_DistPoint = Point3D.Empty;          // 대표위치지정점 확인용
        #endregion

        #region  ===[Constructor]=====================================================================

        /// <summary>
        /// Leaves every field at its initialiser, so Shape is Default and GetVertices returns an
        /// empty list until Shape is set.
        /// </summary>
        public BaseBarGLX()
        {
        }

        /// <summary>
        /// The diameter arrives as a designation string; the point is stored as given, and hasHook
        /// affects only the Y shape.
        /// </summary>
        public BaseBarGLX(RebarShapeEnum shape, string diameter, Point3D point, bool hasHook)
        {
            m_Shape = shape;
            // Every 'D' is stripped before parsing, so "D13" becomes 13 and R then returns 6.5;
            // float.Parse uses the current culture and throws FormatException when non-numeric
            // text remains, and a null string fails at Replace.
            m_Diameter = float.Parse(diameter.Replace("D", ""));
            m_Point = point;
            m_HasHook = hasHook;
        }
        #region ============[Method]=======================================================================

        /// <summary>
        /// 부재명
        /// </summary>
        public string Name
        {
            get
            {
                return m_Name;
            }
            set { m_Name = value; }

        }

        /// <summary>
        /// 타입
        /// </summary>
        public string Type
        {
            get
            {
                return m_Type;
            }
            set { m_Type = value; }

        }        

        /// <summary>
        /// 레이어명
        /// </summary>
        public string Layer
        {
            get
            {
                return m_Layer;
            }
            set { m_Layer = value; }
        }
        /// <summary>
        /// 부가정보
        /// </summary>
        public string Tag
        {
            get
            {
                return m_Tag;
            }
            set { m_Tag = value; }
        }

        /// <summary>
        /// 객체의 기본 색상
        /// </summary>
        public System.Drawing.Color Color
        {
            get
            {
                return m_Color;
            }
            set { m_Color = value; }
        }

        /// <summary>
        /// 객체의 기본 투명도
        /// </summary>
        public byte Alpha
        {
            get
            {
                return m_Alpha;
            }
            set { m_Alpha = value; }
        }

        public OpenTK.Mathematics.Color4 Color4
        {
            get
            {
                // A new value is built on each read from four byte arguments, so OpenTK's byte
                // overload is used; changing m_Color's alpha never changes the result.
                return new OpenTK.Mathematics.Color4(m_Color.R, m_Color.G, m_Color.B, m_Alpha);
            }
        }
        /// <summary>
        /// 화면에서 보여질지 결정(true:보여짐,false:사라짐)
        /// </summary>
        public bool Visible
        {
            get
            {
                return m_Visible;
            }
            set { m_Visible = value; }
        }

        /// <summary>
        /// 객체의 선택 가능 여부(true:선택가능,false:선택불능)
        /// </summary>
        public bool Enabled
        {
            get
            {
                return m_Enabled;
            }
            set { m_Enabled = value; }
        }
        /// <summary>
        /// 철근 종류
        /// </summary>
        public RebarShapeEnum Shape
        {
            get
            {
                return m_Shape;
            }
            set { m_Shape = value; }
        }
        /// <summary>
        /// 철근 지름
        /// </summary>
        public float Diameter
        {
            get
            {
                return m_Diameter;
            }
            set { m_Diameter = value; }
        }
        /// <summary>
        /// 철근 반경
        /// </summary>
        public float R
        {
            get
            {
                // Half the diameter, e.g. 13 gives 6.5; the builders add it to m_Point.Z so
                // centrelines sit one radius above the reference height, and also use it in the
                // tangent offsets.
                return m_Diameter / 2;
            }
        }
        /// <summary>
        /// 철근 갈고리 유무
        /// </summary>
        public bool HasHook
        {
            get
            {
                return m_HasHook;
            }
            set { m_HasHook = value; }
        }

        /// <summary>
        /// 철근 갈고리 곡률 반경
        /// </summary>
        public float HookR
        {
            get
            {
                return m_HookR;
            }
            set { m_HookR = value; }
        }

        /// <summary>
        /// 철근 갈고리 길이
        /// </summary>
        public float HookL
        {
            get
            {
                return m_HookL;
            }
            set { m_HookL = value; }
        }

        /// <summary>
        /// 철근 굽힘 곡률 반경
        /// </summary>
        public float BendR
        {
            get
            {
                return m_BendR;
            }
            set { m_BendR = value; }
        }
        /// <summary>
        /// 중심에서 최외단 철근까지 거리
        /// </summary>
        public float Z
        {
            get
            {
                return m_Z;
            }
            set { m_Z = value; }
        }
        /// <summary>
        /// 철근의 폭(W형)
        /// </summary>
        public float A
        {
            get
            {
                return m_A;
            }
            set { m_A = value; }
        }
        /// <summary>
        /// 철근의 폭(X형)
        /// </summary>
        public float B
        {
            get
            {
                return m_B;
            }
            set { m_B = value; }
        }
        /// <summary>
        /// 철근의 길이(L형)
        /// </summary>
        public float C
        {
            get
            {
                return m_C;
            }
            set { m_C = value; }
        }
        /// <summary>
        /// 철근의 높이(D형)
        /// </summary>
        public float D
        {
            get
            {
                return m_D;
            }
            set { m_D = value; }
        }

        /// <summary>
        /// 대표위치지정점
        /// </summary>
        public Point3D DistPoint
        {
            get
            {
                return m_DistPoint;
            }
            set { m_DistPoint = value; }
        }

        /// <summary>
        /// lstEnd belongs to the caller and is only appended to, never cleared, so several bars can
        /// gather their end data into one list; the returned list is new on each call.
        /// </summary>
        public System.Collections.Generic.List<float> GetVertices(System.Collections.Generic.List<float> lstEnd, bool isVbo, float dx = 0)
        {
            // Captured before the try so the finally block can restore X on every exit, including
            // when a builder throws.
            var orgX = m_Point.X;
            try
            {
                // 철근 모델을 생성한다.
                System.Collections.Generic.List<float> lstResult = new System.Collections.Generic.List<float>();

                // A nonzero dx moves m_Point only while the mesh is built; X is put back afterwards,
                // so repeated calls with the same dx give the same result.
                if (dx != 0)
                {
                    m_Point.X = m_Point.X + dx;
                }

                // Default or any other shape value matches no branch, so the empty list is
                // returned and lstEnd is left unchanged.
                if (m_Shape == RebarShapeEnum.U) lstResult = GetVerticesOfU(lstEnd, isVbo);
                else if (m_Shape == RebarShapeEnum.V) lstResult = GetVerticesOfV(lstEnd, isVbo);
                else if (m_Shape == RebarShapeEnum.W) lstResult = GetVerticesOfW(lstEnd, isVbo);
                else if (m_Shape == RebarShapeEnum.X) lstResult = GetVerticesOfX(lstEnd, isVbo);
                else if (m_Shape == RebarShapeEnum.Y) lstResult = GetVerticesOfY(lstEnd, isVbo);
                return lstResult;
            }
            catch (System.Exception ex)
            {
                // The new exception carries only the message text. Data that a builder appended to
                // lstEnd before it failed stays in the caller's list.
                throw new System.ApplicationException(ex.Message);
            }
            finally
            {
                // Runs after the return value is computed and also on a throw, so m_Point leaves
                // the call as it entered.
                m_Point.X = orgX;
            }
        }
        
        /// <summary>
        /// With a hook the Y shape is built as a top-left leg, a half-turn down the left, the
        /// straight bottom run, a half-turn up the right and a top-right leg pointing back inward;
        /// without one it is a single pipe.
        /// </summary>
        public System.Collections.Generic.List<float> GetVerticesOfY(System.Collections.Generic.List<float> lstEnd, bool isVbo)
        {
            try
            {
                System.Collections.Generic.List<float> lstResult = new System.Collections.Generic.List<float>();
                Point3D srtPos = Point3D.Empty;
                Point3D endPos = Point3D.Empty;
                Point3D center = Point3D.Empty;
                float startAngele = 0f;
                float endAngle = 0f;

                PipeGLX pipeInst = null;
                TaurusGLX taurusInst = null;

                if (m_HasHook)
                {
                    // Worked example, m_Point at the origin, A = 200, HookR = 20, HookL = 30, R =
                    // 6.5: this leg runs from x = -50 to x = -80 at z = 46.5, two hook radii above
                    // the bottom run at z = 6.5.
                    srtPos = new Point3D(m_Point.X - m_A / 2 + m_HookR + m_HookL, m_Point.Y, m_Point.Z + R + 2 * m_HookR, false);
                    endPos = new Point3D(m_Point.X - m_A / 2 + m_HookR, m_Point.Y, m_Point.Z + R + 2 * m_HookR, false);
                    pipeInst = new PipeGLX(srtPos, endPos, m_Diameter, m_Color, false, false, 24);
                    // Only this first leg sets CloseStart and only the last leg sets CloseEnd, and
                    // only those two pipes add data to lstEnd; the pieces between them set neither
                    // flag.
                    pipeInst.CloseStart = true;
                    if (isVbo)
                    {
                        lstResult.AddRange(pipeInst.GetVbo());
                        lstEnd.AddRange(pipeInst.GetEndVbo());
                    }
                    else
                    {
                        lstResult.AddRange(pipeInst.GetVertices());
                        lstEnd.AddRange(pipeInst.GetEndVertices());
                    }

                    // The pipe ends around this arc fit reading 90 as straight up (+Z) and 270 as
                    // straight down, so the sweep covers the left side, from the top leg's end at
                    // (-80, 46.5) to the bottom run's start at (-80, 6.5) in the example.
                    startAngele = 90f;
                    endAngle = 270f;
                    center = new Point3D(m_Point.X - m_A / 2 + m_HookR, m_Point.Y, m_Point.Z + R + m_HookR, false);
                    taurusInst = new TaurusGLX(center, m_BendR, m_Diameter, m_Color, -90f, 0, 0, startAngele, endAngle, false, false, 24, 24);
                    if (isVbo) lstResult.AddRange(taurusInst.GetVbo());
                    else lstResult.AddRange(taurusInst.GetVertices());

                    // The bottom run lies between the two hook arc centres, so it is A - 2*HookR
                    // long: 160 in the example.
                    srtPos = new Point3D(m_Point.X - m_A / 2 + m_HookR, m_Point.Y, m_Point.Z + R, false);
                    endPos = new Point3D(m_Point.X + m_A / 2 - m_HookR, m_Point.Y, m_Point.Z + R, false);
                    pipeInst = new PipeGLX(srtPos, endPos, m_Diameter, m_Color, false, false, 24);
                    if (isVbo) lstResult.AddRange(pipeInst.GetVbo());
                    else lstResult.AddRange(pipeInst.GetVertices());

                    // The end angle is smaller than the start, so the sweep runs from 270 through
                    // 0 (+X) to 90, mirroring the left half-turn on the right side.
                    startAngele = 270f;
                    endAngle = 90f;
                    center = new Point3D(m_Point.X + m_A / 2 - m_HookR, m_Point.Y, m_Point.Z + R + m_HookR, false);
                    taurusInst = new TaurusGLX(center, m_BendR, m_Diameter, m_Color, -90f, 0, 0, startAngele, endAngle, false, false, 24, 24);
                    if (isVbo) lstResult.AddRange(taurusInst.GetVbo());
                    else lstResult.AddRange(taurusInst.GetVertices());

                    // The upper-right leg runs from x = 80 back to x = 50 in the example, pointing
                    // toward the centre like the left leg.
                    srtPos = new Point3D(m_Point.X + m_A / 2 - m_HookR, m_Point.Y, m_Point.Z + R + 2 * m_HookR, false);
                    endPos = new Point3D(m_Point.X + m_A / 2 - m_HookR - m_HookL, m_Point.Y, m_Point.Z + R + 2 * m_HookR, false);
                    pipeInst = new PipeGLX(srtPos, endPos, m_Diameter, m_Color, false, false, 24);
                    pipeInst.CloseEnd = true;
                    if (isVbo)
                    {
                        lstResult.AddRange(pipeInst.GetVbo());
                        lstEnd.AddRange(pipeInst.GetEndVbo());
                    }
                    else
                    {
                        lstResult.AddRange(pipeInst.GetVertices());
                        lstEnd.AddRange(pipeInst.GetEndVertices());
                    }
                }
                else
                {
                    // Without a hook there is one pipe exactly A long, centred on m_Point.X and
                    // closed at both ends; its single GetEndVbo or GetEndVertices call supplies
                    // all of this shape's lstEnd data.
                    srtPos = new Point3D(m_Point.X - m_A / 2, m_Point.Y, m_Point.Z + R, false);
                    endPos = new Point3D(m_Point.X + m_A / 2, m_Point.Y, m_Point.Z + R, false);
                    pipeInst = new PipeGLX(srtPos, endPos, m_Diameter, m_Color, false, false, 24);
                    pipeInst.CloseStart = true;
                    pipeInst.CloseEnd = true;
                    if (isVbo)
                    {
                        lstResult.AddRange(pipeInst.GetVbo());
                        lstEnd.AddRange(pipeInst.GetEndVbo());
                    }
                    else
                    {
                        lstResult.AddRange(pipeInst.GetVertices());
                        lstEnd.AddRange(pipeInst.GetEndVertices());
                    }
                }
                return lstResult;
            }
            catch (System.Exception ex)
            {
                // Each builder appends its own name to the message, so the rethrow in GetVertices
                // still shows which shape failed.
                throw new System.ApplicationException(ex.Message + "(" + m_ClassName + ".GetVerticesOfY)");
            }
        }

        /// <summary>
        /// The U shape has five pieces: a left leg rising outward at 45° by about D, a 45° bend,
        /// the straight bottom run, a mirrored 45° bend and the right leg.
        /// </summary>
        public System.Collections.Generic.List<float> GetVerticesOfU(System.Collections.Generic.List<float> lstEnd, bool isVbo)
        {
            try
            {
                System.Collections.Generic.List<float> lstResult = new System.Collections.Generic.List<float>();
                Point3D srtPos = Point3D.Empty;
                Point3D endPos = Point3D.Empty;
                Point3D center = Point3D.Empty;
                float startAngele = 0f;
                float endAngle = 0f;

                PipeGLX pipeInst = null;
                TaurusGLX taurusInst = null;

                // These literals approximate sin/cos 45° and tan 22.5°; every joint position in U,
                // V, W and X is computed from them, so the three builders that repeat them must
                // change together.
                System.Single cos45 = 0.707f;
                System.Single sin45 = 0.707f;
                System.Single tan22d5 = 0.414f;

                // 각도 별로 정점 계산하여 배열에 추가
                srtPos = new Point3D(m_Point.X - m_A / 2 - m_D + R * sin45, m_Point.Y, m_Point.Z + m_D + R * cos45, false);
                // The leg ends on the left bend's 225° point: the centre x minus BendR·sin45, at
                // height Z + R + BendR(1 − sin45). With A = 200, BendR = 20, R = 6.5 at the origin
                // this is about (-103.17, 12.36).
                endPos = new Point3D(m_Point.X - m_A / 2 + (m_BendR + R) * tan22d5 - m_BendR * sin45, m_Point.Y, m_Point.Z + R + m_BendR * (1 - sin45), false);
                pipeInst = new PipeGLX(srtPos, endPos, m_Diameter, m_Color, false, false, 24);
                pipeInst.CloseStart = true;
                if (isVbo)
                {
                    lstResult.AddRange(pipeInst.GetVbo());
                    lstEnd.AddRange(pipeInst.GetEndVbo());
                }
                else
                {
                    lstResult.AddRange(pipeInst.GetVertices());
                    lstEnd.AddRange(pipeInst.GetEndVertices());
                }

                startAngele = 225f;
                endAngle = 270f;
                // (BendR + R)·tan 22.5° pulls the bend centre inward from X − A/2; in the example
                // 26.5 × 0.414 ≈ 10.97, giving a centre x of about -89.03, BendR above the bottom
                // run's centreline.
                center = new Point3D(m_Point.X - m_A / 2 + (m_BendR + R) * tan22d5, m_Point.Y, m_Point.Z + R + m_BendR, false);
                taurusInst = new TaurusGLX(center, m_BendR, m_Diameter, m_Color, -90f, 0, 0, startAngele, endAngle, false, false, 24, 24);
                if (isVbo) lstResult.AddRange(taurusInst.GetVbo());
                else lstResult.AddRange(taurusInst.GetVertices());

                // The bottom run spans between the two bend centres' x positions, about -89.03 to
                // 89.03 in the example, so the bends' 270° points meet its ends.
                srtPos = new Point3D(m_Point.X - m_A / 2 + (m_BendR + R) * tan22d5, m_Point.Y, m_Point.Z + R, false);
                endPos = new Point3D(m_Point.X + m_A / 2 - (m_BendR + R) * tan22d5, m_Point.Y, m_Point.Z + R, false);
                pipeInst = new PipeGLX(srtPos, endPos, m_Diameter, m_Color, false, false, 24);
                if (isVbo) lstResult.AddRange(pipeInst.GetVbo());
                else lstResult.AddRange(pipeInst.GetVertices());

                // The right bend mirrors the left, sweeping from 270 (bottom) to 315, the
                // lower-right point where the right leg begins.
                startAngele = 270f;
                endAngle = 315f;
                center = new Point3D(m_Point.X + m_A / 2 - (m_BendR + R) * tan22d5, m_Point.Y, m_Point.Z + R + m_BendR, false);
                taurusInst = new TaurusGLX(center, m_BendR, m_Diameter, m_Color, -90f, 0, 0, startAngele, endAngle, false, false, 24, 24);
                if (isVbo) lstResult.AddRange(taurusInst.GetVbo());
                else lstResult.AddRange(taurusInst.GetVertices());

                srtPos = new Point3D(m_Point.X + m_A / 2 - (m_BendR + R) * tan22d5 + m_BendR * sin45, m_Point.Y, m_Point.Z + R + m_BendR * (1 - sin45), false);
                // The right leg ends at X + A/2 + D − R·sin45, the mirror of the left leg's start,
                // at the same height, so the U is symmetric about m_Point.X.
                endPos = new Point3D(m_Point.X + m_A / 2 + m_D - R * sin45, m_Point.Y, m_Point.Z + m_D + R * cos45, false);
                pipeInst = new PipeGLX(srtPos, endPos, m_Diameter, m_Color, false, false, 24);
                pipeInst.CloseEnd = true;
                if (isVbo)
                {
                    lstResult.AddRange(pipeInst.GetVbo());
                    lstEnd.AddRange(pipeInst.GetEndVbo());
                }
                else
                {
                    lstResult.AddRange(pipeInst.GetVertices());
                    lstEnd.AddRange(pipeInst.GetEndVertices());
                }

                return lstResult;
            }
            catch (System.Exception ex)
            {
                throw new System.ApplicationException(ex.Message + "(" + m_ClassName + ".GetVerticesOfU)");
            }
        }

        /// <summary>
        /// The V shape has a left leg, one 90° bend from 225° to 315° through the bottom, and a
        /// right leg. The lowest centreline point, (m_Point.X, m_Point.Z + R), lies directly under
        /// the reference point, and A plays no part.
        /// </summary>
        public System.Collections.Generic.List<float> GetVerticesOfV(System.Collections.Generic.List<float> lstEnd, bool isVbo)
        {
            try
            {
                System.Collections.Generic.List<float> lstResult = new System.Collections.Generic.List<float>();
                Point3D srtPos = Point3D.Empty;
                Point3D endPos = Point3D.Empty;
                Point3D center = Point3D.Empty;
                float startAngele = 0f;
                float endAngle = 0f;

                PipeGLX pipeInst = null;
                TaurusGLX taurusInst = null;

                System.Single cos45 = 0.707f;
                System.Single sin45 = 0.707f;
                System.Single tan22d5 = 0.414f;

                // 각도 별로 정점 계산하여 배열에 추가
                srtPos = new Point3D(m_Point.X - (m_BendR + R) * tan22d5 - m_D + R * sin45, m_Point.Y, m_Point.Z + m_D + R * cos45, false);
                // The leg ends on the arc's 225° point; with BendR = 20 and R = 6.5 that is about
                // x = -14.14, z = 12.36 relative to m_Point, while the start lies about D further
                // out and up.
                endPos = new Point3D(m_Point.X - m_BendR * sin45, m_Point.Y, m_Point.Z + R + m_BendR * (1 - sin45), false);
                pipeInst = new PipeGLX(srtPos, endPos, m_Diameter, m_Color, false, false, 24);
                pipeInst.CloseStart = true;
                if (isVbo)
                {
                    lstResult.AddRange(pipeInst.GetVbo());
                    lstEnd.AddRange(pipeInst.GetEndVbo());
                }
                else
                {
                    lstResult.AddRange(pipeInst.GetVertices());
                    lstEnd.AddRange(pipeInst.GetEndVertices());
                }

                startAngele = 225f;
                endAngle = 315f;
                // The centre sits BendR above the lowest centreline height, so the 270° point of
                // the 225°–315° sweep is exactly (m_Point.X, m_Point.Z + R).
                center = new Point3D(m_Point.X, m_Point.Y, m_Point.Z + R + m_BendR, false);
                taurusInst = new TaurusGLX(center, m_BendR, m_Diameter, m_Color, -90f, 0, 0, startAngele, endAngle, false, false, 24, 24);
                if (isVbo) lstResult.AddRange(taurusInst.GetVbo());
                else lstResult.AddRange(taurusInst.GetVertices());

                srtPos = new Point3D(m_Point.X + m_BendR * sin45, m_Point.Y, m_Point.Z + R + m_BendR * (1 - sin45), false);
                // The right leg's end mirrors the left leg's start, so the V is symmetric about
                // m_Point.X.
                endPos = new Point3D(m_Point.X + (m_BendR + R) * tan22d5 + m_D - R * sin45, m_Point.Y, m_Point.Z + m_D + R * cos45, false);
                pipeInst = new PipeGLX(srtPos, endPos, m_Diameter, m_Color, false, false, 24);
                pipeInst.CloseEnd = true;
                if (isVbo)
                {
                    lstResult.AddRange(pipeInst.GetVbo());
                    lstEnd.AddRange(pipeInst.GetEndVbo());
                }
                else
                {
                    lstResult.AddRange(pipeInst.GetVertices());
                    lstEnd.AddRange(pipeInst.GetEndVertices());
                }

                return lstResult;
            }
            catch (System.Exception ex)
            {
                throw new System.ApplicationException(ex.Message + "(" + m_ClassName + ".GetVerticesOfV)");
            }
        }

        /// <summary>
        /// The W shape has nine pieces, built left to right: flange, top bend, sloped leg, bottom
        /// bend, bottom run, bottom bend, sloped leg, top bend, flange. It uses A, C and D, and
        /// only the two flanges feed lstEnd.
        /// </summary>
        public System.Collections.Generic.List<float> GetVerticesOfW(System.Collections.Generic.List<float> lstEnd, bool isVbo)
        {
            try
            {
                System.Collections.Generic.List<float> lstResult = new System.Collections.Generic.List<float>();
                Point3D srtPos = Point3D.Empty;
                Point3D endPos = Point3D.Empty;
                Point3D center = Point3D.Empty;
                float startAngele = 0f;
                float endAngle = 0f;

                PipeGLX pipeInst = null;
                TaurusGLX taurusInst = null;

                System.Single cos45 = 0.707f;
                System.Single sin45 = 0.707f;
                System.Single tan22d5 = 0.414f;

                // 각도 별로 정점 계산하여 배열에 추가
                srtPos = new Point3D(m_Point.X - m_A / 2 - m_D - m_C, m_Point.Y, m_Point.Z + m_D + R, false);
                // The top bends use (BendR − R)·tan 22.5° as their offset; with BendR = 20 and R =
                // 6.5 that is 13.5 × 0.414 ≈ 5.59, so the flange stops about 5.59 beyond X − A/2 −
                // D.
                endPos = new Point3D(m_Point.X - m_A / 2 - m_D - (m_BendR - R) * tan22d5, m_Point.Y, m_Point.Z + m_D + R, false);
                pipeInst = new PipeGLX(srtPos, endPos, m_Diameter, m_Color, false, false, 24);
                pipeInst.CloseStart = true;
                if (isVbo)
                {
                    lstResult.AddRange(pipeInst.GetVbo());
                    lstEnd.AddRange(pipeInst.GetEndVbo());
                }
                else
                {
                    lstResult.AddRange(pipeInst.GetVertices());
                    lstEnd.AddRange(pipeInst.GetEndVertices());
                }

                startAngele = 45f;
                endAngle = 90f;
                // The centre lies BendR below the flange centreline, so the arc's 90° (top) point
                // meets the flange end and its 45° point starts the sloped leg.
                center = new Point3D(m_Point.X - m_A / 2 - m_D - (m_BendR - R) * tan22d5, m_Point.Y, m_Point.Z + m_D + R - m_BendR, false);
                taurusInst = new TaurusGLX(center, m_BendR, m_Diameter, m_Color, -90f, 0, 0, startAngele, endAngle, false, false, 24, 24);
                if (isVbo) lstResult.AddRange(taurusInst.GetVbo());
                else lstResult.AddRange(taurusInst.GetVertices());

                // Matches the 45° point of the arc above: the centre x plus BendR·sin45, at flange
                // height minus BendR(1 − cos45).
                srtPos = new Point3D(m_Point.X - m_A / 2 - m_D + m_BendR * sin45 - (m_BendR - R) * tan22d5, m_Point.Y, m_Point.Z + m_D + R - m_BendR * (1 - cos45), false);
                // The leg ends on the bottom bend's 225° point, the same position as the left
                // leg's end in GetVerticesOfU.
                endPos = new Point3D(m_Point.X - m_A / 2 + (m_BendR + R) * tan22d5 - m_BendR * sin45, m_Point.Y, m_Point.Z + R + m_BendR * (1 - sin45), false);
                pipeInst = new PipeGLX(srtPos, endPos, m_Diameter, m_Color, false, false, 24);
                if (isVbo) lstResult.AddRange(pipeInst.GetVbo());
                else lstResult.AddRange(pipeInst.GetVertices());

                startAngele = 225f;
                endAngle = 270f;
                // From this bend to the right leg's start, the positions and angles repeat
                // GetVerticesOfU's bend, bottom run, bend sequence exactly.
                center = new Point3D(m_Point.X - m_A / 2 + (m_BendR + R) * tan22d5, m_Point.Y, m_Point.Z + R + m_BendR, false);
                taurusInst = new TaurusGLX(center, m_BendR, m_Diameter, m_Color, -90f, 0, 0, startAngele, endAngle, false, false, 24, 24);
                if (isVbo) lstResult.AddRange(taurusInst.GetVbo());
                else lstResult.AddRange(taurusInst.GetVertices());

                srtPos = new Point3D(m_Point.X - m_A / 2 + (m_BendR + R) * tan22d5, m_Point.Y, m_Point.Z + R, false);
                endPos = new Point3D(m_Point.X + m_A / 2 - (m_BendR + R) * tan22d5, m_Point.Y, m_Point.Z + R, false);
                pipeInst = new PipeGLX(srtPos, endPos, m_Diameter, m_Color, false, false, 24);
                if (isVbo) lstResult.AddRange(pipeInst.GetVbo());
                else lstResult.AddRange(pipeInst.GetVertices());

                startAngele = 270f;
                endAngle = 315f;
                center = new Point3D(m_Point.X + m_A / 2 - (m_BendR + R) * tan22d5, m_Point.Y, m_Point.Z + R + m_BendR, false);
                taurusInst = new TaurusGLX(center, m_BendR, m_Diameter, m_Color, -90f, 0, 0, startAngele, endAngle, false, false, 24, 24);
                if (isVbo) lstResult.AddRange(taurusInst.GetVbo());
                else lstResult.AddRange(taurusInst.GetVertices());

                srtPos = new Point3D(m_Point.X + m_A / 2 - (m_BendR + R) * tan22d5 + m_BendR * sin45, m_Point.Y, m_Point.Z + R + m_BendR * (1 - sin45), false);
                // The leg ends on the right top bend's 135° point: its centre x minus BendR·sin45,
                // at flange height minus BendR(1 − cos45), mirroring the left leg's start.
                endPos = new Point3D(m_Point.X + m_A / 2 + m_D - m_BendR * sin45 + (m_BendR - R) * tan22d5, m_Point.Y, m_Point.Z + m_D + R - m_BendR * (1 - cos45), false);
                pipeInst = new PipeGLX(srtPos, endPos, m_Diameter, m_Color, false, false, 24);
                if (isVbo) lstResult.AddRange(pipeInst.GetVbo());
                else lstResult.AddRange(pipeInst.GetVertices());

                startAngele = 90f;
                endAngle = 135f;
                // Mirror of the left top bend: the centre is BendR below the flange and the sweep
                // runs from 90° (top) to 135°.
                center = new Point3D(m_Point.X + m_A / 2 + m_D + (m_BendR - R) * tan22d5, m_Point.Y, m_Point.Z + m_D + R - m_BendR, false);
                taurusInst = new TaurusGLX(center, m_BendR, m_Diameter, m_Color, -90f, 0, 0, startAngele, endAngle, false, false, 24, 24);
                if (isVbo) lstResult.AddRange(taurusInst.GetVbo());
                else lstResult.AddRange(taurusInst.GetVertices());

                srtPos = new Point3D(m_Point.X + m_A / 2 + m_D + (m_BendR - R) * tan22d5, m_Point.Y, m_Point.Z + m_D + R, false);
                // The flange ends at X + A/2 + D + C, so C is measured from X + A/2 + D; the pipe
                // itself is C − (BendR − R)·tan 22.5° long, e.g. C = 150 gives about 144.41.
                endPos = new Point3D(m_Point.X + m_A / 2 + m_D + m_C, m_Point.Y, m_Point.Z + m_D + R, false);
                pipeInst = new PipeGLX(srtPos, endPos, m_Diameter, m_Color, false, false, 24);
                pipeInst.CloseEnd = true;
                if (isVbo)
                {
                    lstResult.AddRange(pipeInst.GetVbo());
                    lstEnd.AddRange(pipeInst.GetEndVbo());
                }
                else
                {
                    lstResult.AddRange(pipeInst.GetVertices());
                    lstEnd.AddRange(pipeInst.GetEndVertices());
                }

                return lstResult;
            }
            catch (System.Exception ex)
            {
                throw new System.ApplicationException(ex.Message + "(" + m_ClassName + ".GetVerticesOfW)");
            }
        }

        /// <summary>
        /// The X shape is a V with W-style horizontal flanges: flange, top bend (45°–90°), sloped
        /// leg, one bottom bend from 225° to 315° under m_Point.X, sloped leg, top bend (90°–135°),
        /// flange. It uses C and D but not A.
        /// </summary>
        public System.Collections.Generic.List<float> GetVerticesOfX(System.Collections.Generic.List<float> lstEnd, bool isVbo)
        {
            try
            {
                System.Collections.Generic.List<float> lstResult = new System.Collections.Generic.List<float>();
                Point3D srtPos = Point3D.Empty;
                Point3D endPos = Point3D.Empty;
                Point3D center = Point3D.Empty;
                float startAngele = 0f;
                float endAngle = 0f;

                PipeGLX pipeInst = null;
                TaurusGLX taurusInst = null;

                System.Single cos45 = 0.707f;
                System.Single sin45 = 0.707f;
                System.Single tan22d5 = 0.414f;

                // The outer end of the flange also depends on BendR: with BendR = 20, D = 100 and
                // C = 150 it lies at x ≈ -264.14 relative to m_Point, and the flange runs inward
                // to X − D − 2·BendR·tan 22.5° ≈ X − 116.56.
                srtPos = new Point3D(m_Point.X - m_BendR * sin45 - m_D - m_C, m_Point.Y, m_Point.Z + m_D + R, false);
                endPos = new Point3D(m_Point.X - m_D - 2 * m_BendR * tan22d5, m_Point.Y, m_Point.Z + m_D + R, false);
                pipeInst = new PipeGLX(srtPos, endPos, m_Diameter, m_Color, false, false, 24);
                pipeInst.CloseStart = true;
                if (isVbo)
                {
                    lstResult.AddRange(pipeInst.GetVbo());
                    lstEnd.AddRange(pipeInst.GetEndVbo());
                }
                else
                {
                    lstResult.AddRange(pipeInst.GetVertices());
                    lstEnd.AddRange(pipeInst.GetEndVertices());
                }

                startAngele = 45f;
                endAngle = 90f;
                // The centre is 2·BendR·tan 22.5° beyond X − D and BendR below the flange, so the
                // 90° point meets the flange end.
                center = new Point3D(m_Point.X - m_D - 2 * m_BendR * tan22d5, m_Point.Y, m_Point.Z + m_D + R - m_BendR, false);
                taurusInst = new TaurusGLX(center, m_BendR, m_Diameter, m_Color, -90f, 0, 0, startAngele, endAngle, false, false, 24, 24);
                if (isVbo) lstResult.AddRange(taurusInst.GetVbo());
                else lstResult.AddRange(taurusInst.GetVertices());

                // The leg starts D + Diameter·tan 22.5° left of m_Point.X, at the height of the
                // top bend's 45° point, and ends on the bottom arc's 225° point as in
                // GetVerticesOfV.
                srtPos = new Point3D(m_Point.X - m_D - m_Diameter * tan22d5, m_Point.Y, m_Point.Z + m_D + R - m_BendR * (1 - cos45), false);
                endPos = new Point3D(m_Point.X - m_BendR * sin45, m_Point.Y, m_Point.Z + R + m_BendR * (1 - sin45), false);
                pipeInst = new PipeGLX(srtPos, endPos, m_Diameter, m_Color, false, false, 24);
                if (isVbo) lstResult.AddRange(pipeInst.GetVbo());
                else lstResult.AddRange(pipeInst.GetVertices());

                startAngele = 225f;
                endAngle = 315f;
                // The same single bottom bend as in the V builder, so the lowest centreline point
                // is (m_Point.X, m_Point.Z + R).
                center = new Point3D(m_Point.X, m_Point.Y, m_Point.Z + R + m_BendR, false);
                taurusInst = new TaurusGLX(center, m_BendR, m_Diameter, m_Color, -90f, 0, 0, startAngele, endAngle, false, false, 24, 24);
                if (isVbo) lstResult.AddRange(taurusInst.GetVbo());
                else lstResult.AddRange(taurusInst.GetVertices());

                srtPos = new Point3D(m_Point.X + m_BendR * sin45, m_Point.Y, m_Point.Z + R + m_BendR * (1 - sin45), false);
                // Mirror of the left leg: it ends D + Diameter·tan 22.5° right of m_Point.X, at
                // the same height.
                endPos = new Point3D(m_Point.X + m_D + m_Diameter * tan22d5, m_Point.Y, m_Point.Z + m_D + R - m_BendR * (1 - cos45), false);
                pipeInst = new PipeGLX(srtPos, endPos, m_Diameter, m_Color, false, false, 24);
                if (isVbo) lstResult.AddRange(pipeInst.GetVbo());
                else lstResult.AddRange(pipeInst.GetVertices());

                startAngele = 90f;
                endAngle = 135f;
                // Right top bend: centre D + 2·BendR·tan 22.5° right of m_Point.X and BendR below
                // the flange; its 90° (top) point starts the right flange.
                center = new Point3D(m_Point.X + m_D + 2 * m_BendR * tan22d5, m_Point.Y, m_Point.Z + m_D + R - m_BendR, false);
                taurusInst = new TaurusGLX(center, m_BendR, m_Diameter, m_Color, -90f, 0, 0, startAngele, endAngle, false, false, 24, 24);
                if (isVbo) lstResult.AddRange(taurusInst.GetVbo());
                else lstResult.AddRange(taurusInst.GetVertices());

                srtPos = new Point3D(m_Point.X + m_D + 2 * m_BendR * tan22d5, m_Point.Y, m_Point.Z + m_D + R, false);
                // The right flange ends at X + BendR·sin45 + D + C, mirroring the left flange's
                // start, and CloseEnd makes it the second and last pipe to feed lstEnd.
                endPos = new Point3D(m_Point.X + m_BendR * sin45 + m_D + m_C, m_Point.Y, m_Point.Z + m_D + R, false);
                pipeInst = new PipeGLX(srtPos, endPos, m_Diameter, m_Color, false, false, 24);
                pipeInst.CloseEnd = true;
                if (isVbo)
                {
                    lstResult.AddRange(pipeInst.GetVbo());
                    lstEnd.AddRange(pipeInst.GetEndVbo());
                }
                else
                {
                    lstResult.AddRange(pipeInst.GetVertices());
                    lstEnd.AddRange(pipeInst.GetEndVertices());
                }

                return lstResult;
            }
            catch (System.Exception ex)
            {
                throw new System.ApplicationException(ex.Message + "(" + m_ClassName + ".GetVerticesOfX)");
            }
        }

        #endregion Retrieve Methods
        #endregion
    }
}
