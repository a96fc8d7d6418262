/*
 * Computes a bounding box (Sx, Sy)–(Ex, Ey) around the structural objects of a DrawingPanel,
 * either as a plan or as an elevation along one base line, and derives Area and Center from it.
 * SetPlan scans the panel's base lines, points, lines and polygons, filtering by layer name.
 * SetElevation asks Rcd for the columns, beams, walls and footings on a base line, maps plan
 * coordinates onto the horizontal axis by direction, and takes heights from Info entries and floor
 * levels; it then chooses start and end base lines. One of the two Set methods must run before the
 * box, Area or Center mean anything. Both reset the bounds first, so calls never accumulate.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using SYRALIO;

namespace RcDesigner
{
    // 配筋リスト等で使われる平面、立面の図ばし指定
    public class DrawingArea
    {
        /// <summary>
        /// Used only by SetElevation, for the member queries and FloorList.
        /// </summary>
        private Rcd m_Rcd = null;
        private DrawingPanel m_Dp = null;
        /// <summary>
        /// In an elevation, Sx/Ex run along the base line and Sy/Ey are heights.
        /// </summary>
        private float m_Sx = 0;
        private float m_Sy = 0;
        private float m_Ex = 0;
        private float m_Ey = 0;
        /// <summary>
        /// Set only by SetElevation; they stay null if only SetPlan has run.
        /// </summary>
        private LineObject m_StartBaseLine = null;
        private LineObject m_EndBaseLine = null;

        public DrawingArea(Rcd rcd, DrawingPanel dp)
        {
            m_Rcd = rcd;
            m_Dp = dp;
        }

        #region プロパティ

        public float Sx
        {
            get
            {
                return m_Sx;
            }
            set
            {
                m_Sx = value;
            }
        }

        public float Sy
        {
            get
            {
                return m_Sy;
            }
            set
            {
                m_Sy = value;
            }
        }

        public float Ex
        {
            get
            {
                return m_Ex;
            }
            set
            {
                m_Ex = value;
            }
        }

        public float Ey
        {
            get
            {
                return m_Ey;
            }
            set
            {
                m_Ey = value;
            }
        }

        /// <summary>
        /// For example, Sx=0, Ex=6000, Sy=-500, Ey=3500 gives a size of 6000 × 4000. If a scan
        /// found nothing, the sentinels make this infinite.
        /// </summary>
        public SizeF Area
        {
            get
            {
                return new SizeF(m_Ex - m_Sx, m_Ey - m_Sy);
            }
        }

        /// <summary>
        /// The same example gives a center of (3000, 1500).
        /// </summary>
        public PointF Center
        {
            get
            {
                return new PointF(m_Sx + (m_Ex - m_Sx) / 2f, m_Sy + (m_Ey - m_Sy) / 2f);
            }
        }

        public LineObject StartBaseLine
        {
            get
            {
                return m_StartBaseLine;
            }
        }

        public LineObject EndBaseLine
        {
            get
            {
                return m_EndBaseLine;
            }
        }

        #endregion

        #region メソッド

        // 平面図の場合
        public void SetPlan()
        {
            // Inverted sentinels let the first value seen set both the minimum and the maximum,
            // and they discard bounds from any earlier call.
            m_Sx = float.MaxValue;
            m_Sy = float.MaxValue;
            m_Ex = float.MinValue;
            m_Ey = float.MinValue;

            //通り心
            for (int i = 0; i < m_Dp.BaseLines.Count; i++)
            {
                LineObject lo = m_Dp.BaseLines[i];

                // A horizontal grid line widens only the Y range and any other grid line only the
                // X range, so grid lengths never stretch the box sideways.
                if (lo.IsHorizontal == true)
                {
                    if (lo.Sy < m_Sy) m_Sy = lo.Sy;
                    // Both endpoints are compared because a line may be stored in either
                    // direction.
                    if (lo.Ey < m_Sy) m_Sy = lo.Ey;
                    if (lo.Sy > m_Ey) m_Ey = lo.Sy;
                    if (lo.Ey > m_Ey) m_Ey = lo.Ey;
                }
                else
                {
                    if (lo.Sx < m_Sx) m_Sx = lo.Sx;
                    if (lo.Ex < m_Sx) m_Sx = lo.Ex;
                    if (lo.Sx > m_Ex) m_Ex = lo.Sx;
                    if (lo.Ex > m_Ex) m_Ex = lo.Ex;
                }
            }

            //柱
            for (int i = 0; i < m_Dp.Points.Count; i++)
            {
                // Layers are matched by substring, so any layer name containing Column_ counts;
                // only the point position is used, not the column size.
                if (m_Dp.Points[i].Layer.IndexOf("Column_") == -1)
                {
                    continue;
                }

                PointObject po = m_Dp.Points[i];

                if (po.X < m_Sx) m_Sx = po.X;
                if (po.X > m_Ex) m_Ex = po.X;
                if (po.Y < m_Sy) m_Sy = po.Y;
                if (po.Y > m_Ey) m_Ey = po.Y;
            }

            for (int i = 0; i < m_Dp.Lines.Count; i++)
            {
                // Lines on beam or wall layers widen both axes from both endpoints.
                if (m_Dp.Lines[i].Layer.IndexOf("Beam_") == -1 && m_Dp.Lines[i].Layer.IndexOf("Wall_") == -1)
                {
                    continue;
                }

                LineObject lo = m_Dp.Lines[i];

                if (lo.Sx < m_Sx) m_Sx = lo.Sx;
                if (lo.Ex < m_Sx) m_Sx = lo.Ex;
                if (lo.Sx > m_Ex) m_Ex = lo.Sx;
                if (lo.Ex > m_Ex) m_Ex = lo.Ex;
                if (lo.Sy < m_Sy) m_Sy = lo.Sy;
                if (lo.Ey < m_Sy) m_Sy = lo.Ey;
                if (lo.Sy > m_Ey) m_Ey = lo.Sy;
                if (lo.Ey > m_Ey) m_Ey = lo.Ey;
            }

            //スラブ、基礎
            for (int i = 0; i < m_Dp.Polygons.Count; i++)
            {
                // Slabs match by substring, but footings only on a layer named exactly Footing;
                // every polygon vertex is included.
                if (m_Dp.Polygons[i].Layer.IndexOf("Slab_") == -1 && m_Dp.Polygons[i].Layer != "Footing")
                {
                    continue;
                }

                PolygonObject po = m_Dp.Polygons[i];

                for (int j = 0; j < po.Points.Length; j++)
                {
                    PointF p = po.Points[j];

                    if (p.X < m_Sx) m_Sx = p.X;
                    if (p.X > m_Ex) m_Ex = p.X;
                    if (p.Y < m_Sy) m_Sy = p.Y;
                    if (p.Y > m_Ey) m_Ey = p.Y;
                }
            }
        }

        // 立面図（軸断面図）の場合
        public void SetElevation(LineObject baseLine, string direction)
        {
            // Same reset as in SetPlan, for the same reason.
            m_Sx = float.MaxValue;
            m_Ex = float.MinValue;
            m_Sy = float.MaxValue;
            m_Ey = float.MinValue;

            //柱
            List<SYRALIO.PointObject> cols = m_Rcd.GetColumns(m_Dp, baseLine);

            for (int i = 0; i < cols.Count; i++)
            {
                PointObject po = cols[i];

                // With direction 南, plan X becomes the elevation's horizontal axis; any other
                // string uses plan Y instead.
                if (direction == "南")//直角
                {
                    if (po.X < m_Sx) m_Sx = po.X;
                    if (po.X > m_Ex) m_Ex = po.X;
                }
                else
                {
                    if (po.Y < m_Sx) m_Sx = po.Y;
                    if (po.Y > m_Ex) m_Ex = po.Y;
                }

                // Heights come from Info values converted with Convert.ToSingle; SZ can only lower
                // Sy and EZ can only raise Ey.
                if (po.Info.ContainsKey("SZ") == true || po.Info.ContainsKey("EZ") == true)
                {
                    float sz = Convert.ToSingle(po.Info["SZ"]);
                    float ez = Convert.ToSingle(po.Info["EZ"]);

                    if (sz < m_Sy) m_Sy = sz;
                    if (ez > m_Ey) m_Ey = ez;
                }
            }

            //梁
            List<SYRALIO.LineObject> bms = m_Rcd.GetBeams(m_Dp, baseLine, false);

            // Beams are mapped onto the horizontal axis exactly like columns, but from both line
            // endpoints.
            for (int i = 0; i < bms.Count; i++)
            {
                LineObject lo = bms[i];

                if (direction == "南")//直角
                {
                    if (lo.Sx < m_Sx) m_Sx = lo.Sx;
                    if (lo.Ex < m_Sx) m_Sx = lo.Ex;
                    if (lo.Sx > m_Ex) m_Ex = lo.Sx;
                    if (lo.Ex > m_Ex) m_Ex = lo.Ex;
                }
                else
                {
                    if (lo.Sy < m_Sx) m_Sx = lo.Sy;
                    if (lo.Ey < m_Sx) m_Sx = lo.Ey;
                    if (lo.Sy > m_Ex) m_Ex = lo.Sy;
                    if (lo.Ey > m_Ex) m_Ex = lo.Ey;
                }

                if (lo.Info.ContainsKey("SZ") == true || lo.Info.ContainsKey("EZ") == true)
                {
                    float sz = Convert.ToSingle(lo.Info["SZ"]);
                    float ez = Convert.ToSingle(lo.Info["EZ"]);

                    if (sz < m_Sy) m_Sy = sz;
                    if (ez > m_Ey) m_Ey = ez;
                }
            }

            //壁
            List<SYRALIO.LineObject> walls = m_Rcd.GetWalls(m_Dp, baseLine, 500f);

            // Walls take their heights from the Info keys Z0 and Z3 rather than SZ and EZ.
            for (int i = 0; i < walls.Count; i++)
            {
                LineObject lo = walls[i];

                if (direction == "南")//直角
                {
                    if (lo.Sx < m_Sx) m_Sx = lo.Sx;
                    if (lo.Ex < m_Sx) m_Sx = lo.Ex;
                    if (lo.Sx > m_Ex) m_Ex = lo.Sx;
                    if (lo.Ex > m_Ex) m_Ex = lo.Ex;
                }
                else
                {
                    if (lo.Sy < m_Sx) m_Sx = lo.Sy;
                    if (lo.Ey < m_Sx) m_Sx = lo.Ey;
                    if (lo.Sy > m_Ex) m_Ex = lo.Sy;
                    if (lo.Ey > m_Ex) m_Ex = lo.Ey;
                }

                if (lo.Info.ContainsKey("Z0") == true || lo.Info.ContainsKey("Z3") == true)
                {
                    float sz = Convert.ToSingle(lo.Info["Z0"]);
                    float ez = Convert.ToSingle(lo.Info["Z3"]);

                    if (sz < m_Sy) m_Sy = sz;
                    if (ez > m_Ey) m_Ey = ez;
                }
            }

            //基礎
            List<SYRALIO.PolygonObject> footings = m_Rcd.GetFootings(m_Dp, baseLine);

            for (int i = 0; i < footings.Count; i++)
            {
                PolygonObject po = footings[i];

                for (int j = 0; j < po.Points.Length; j++)
                {
                    PointF p = po.Points[j];

                    if (direction == "南")//直角
                    {
                        if (p.X < m_Sx) m_Sx = p.X;
                        if (p.X > m_Ex) m_Ex = p.X;
                    }
                    else
                    {
                        if (p.Y < m_Sx) m_Sx = p.Y;
                        if (p.Y > m_Ex) m_Ex = p.Y;
                    }
                }

                // A footing's BottomLevel can move either vertical bound, while its polygon
                // vertices set the horizontal extent.
                if (po.Info.ContainsKey("BottomLevel") == true)
                {
                    float y = Convert.ToSingle(po.Info["BottomLevel"]);

                    if (y < m_Sy) m_Sy = y;
                    if (y > m_Ey) m_Ey = y;
                }
            }

            //スラブの階
            for (int i = 0; i < m_Rcd.FloorList.Count; i++)
            {
                // Every floor level in FloorList widens the vertical range, whether or not
                // anything on this base line sits on that floor.
                SYRALIO.Floor fl = m_Rcd.FloorList[i];

                if (fl.Level < m_Sy) m_Sy = fl.Level;
                if (fl.Level > m_Ey) m_Ey = fl.Level;
            }

            //始点終点の通り心 壁Start、壁方向のラインがある場合があるため。
            {
                // These defaults are assigned before the search below, so they hold even when the
                // search is skipped or finds nothing.
                m_StartBaseLine = m_Dp.BaseLines.GetMinLine(!baseLine.IsVertical, true);
                m_EndBaseLine = m_Dp.BaseLines.GetMaxLine(!baseLine.IsVertical, true);

                // The search is skipped when no object set a horizontal bound.
                if (m_Sx != float.MaxValue && m_Ex != float.MinValue)
                {
                    for (int i = 0; i < m_Dp.BaseLines.Count; i++)
                    {
                        LineObject lo = m_Dp.BaseLines[i];

                        // A crossing grid line within 100 units of either end of the range
                        // replaces the default, and the last match in BaseLines wins. For example,
                        // with Ex=7200 a vertical line at Sx=7150 qualifies but one at 7350 does
                        // not.
                        if (baseLine.IsHorizontal == true && lo.IsVertical == true)
                        {
                            if (Math.Abs(lo.Sx - m_Sx) < 100f)
                            {
                                m_StartBaseLine = lo;
                            }

                            if (Math.Abs(lo.Sx - m_Ex) < 100f)
                            {
                                m_EndBaseLine = lo;
                            }
                        }
                        else if (baseLine.IsVertical == true && lo.IsHorizontal == true)
                        {
                            // For a vertical base line the range is measured in Y, so horizontal
                            // grid lines are compared by their Sy.
                            if (Math.Abs(lo.Sy - m_Sx) < 100f)
                            {
                                m_StartBaseLine = lo;
                            }

                            if (Math.Abs(lo.Sy - m_Ex) < 100f)
                            {
                                m_EndBaseLine = lo;
                            }

                        }
                    }
                }
            }
        }

        #endregion
    }
}
