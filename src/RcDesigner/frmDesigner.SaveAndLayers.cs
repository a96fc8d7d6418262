/*
 * Saves the drawing as a zipped project, fills the recent-file menu, snaps structural members onto
 * one another, and chooses which drawing layers are editable and which are shown. Members live in
 * the shared dp collections on layers named by a kind prefix plus the floor text from cboFloor,
 * such as Column_ or Beam_ followed by the floor; when chkUpDown is checked, several of these
 * names use GetUpperFloor instead. Member heights and sizes are read from and written to each
 * object's Info entries (SZ, EZ, Size, Z0 to Z3), mostly with help from m_Rcd. SetLayer drives
 * editing through m_Mode and m_Layer, while SetLayerStatus drives visibility from the layer check
 * boxes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using SYRALIO;

namespace RcDesigner
{
    public partial class frmDesigner : Form
    {
        #region ** 定数、変数 **
        // ==============================================================
        // ** 定数、変数 **
        // ==============================================================

        #endregion

        #region ** 入出力　**
        // ==============================================================
        // ** 入出力　**
        // ==============================================================
        private void SaveData(string fileName)
        {
            // Writes the drawing and the section data as two XML files beside the target path,
            // then packs both into the archive at fileName. The steps must stay in this order,
            // because SaveZip is handed the paths the two earlier calls have just written.
            try
            {
                // FloorList is stored in JobInfo before dp.Save runs, so the saved XML carries the
                // floor list as it is at save time.
                dp.JobInfo.Set("FloorList", m_Rcd.FloorListString);

                // Both casings of the extension are removed wherever they occur. For plan.rcds the
                // base is plan, the parts are plan.xml and plan_sec.xml, and the archive keeps the
                // name plan.rcds. Any other casing, such as .RCDS, stays in the base and gives
                // plan.RCDS.xml.
                string sFilePath = fileName.Replace(".rcds", "").Replace(".Rcds", "");

                string xmlFile = sFilePath + ".xml";
                dp.Save(xmlFile);
                string secFile = sFilePath + "_sec.xml";
                m_Rcd.WriteSection(secFile);

                // The order of this array is the order in which the two parts are passed to
                // SaveZip.
                string[] fileNames = { xmlFile, secFile };
                dp.SaveZip(fileName, fileNames);
            }
            catch (Exception e)
            {
                // A failure in either write or in the zip step is rethrown as an
                // ApplicationException. Its message ends with the form's Name and the method name,
                // and the original exception is not attached as the inner exception.
                throw new ApplicationException(e.Message + "("+this.Name+".SaveData)");
            }
        }

        /// <summary>
        /// Fills up to three recent-file menu items from m_Rcd.RecentFiles and treats the end of
        /// the list as the newest entry. Item 0 gets the last path, item 1 the one before it and
        /// item 2 the one before that, so with entries A, B, C, D the menu shows D, C, B.
        /// </summary>
        private void UpdateRecentFileMenu()
        {
            List<string> mru = null;
            try
            {
                mru = m_Rcd.RecentFiles;
                // Items are only ever made visible here, never hidden. With two entries, items 0
                // and 1 are set and item 2 keeps its earlier state. The separator appears as soon
                // as there is one entry.
                if (mru.Count > 0)
                {
                    mnuSep1.Visible = true;
                    mnuRecentFile0.Visible = true;
                    // The menu text is the file name without its extension, while Tag keeps the
                    // full path, so two files with the same name in different folders look alike
                    // and differ only in Tag.
                    mnuRecentFile0.Text = Rcd.GetFileNameWithoutExt(mru[mru.Count - 1]);
                    mnuRecentFile0.Tag = mru[mru.Count - 1];
                }
                if (mru.Count > 1)
                {
                    mnuRecentFile1.Visible = true;
                    mnuRecentFile1.Text = Rcd.GetFileNameWithoutExt(mru[mru.Count - 2]);
                    mnuRecentFile1.Tag = mru[mru.Count - 2];
                }
                if (mru.Count > 2)
                {
                    mnuRecentFile2.Visible = true;
                    mnuRecentFile2.Text = Rcd.GetFileNameWithoutExt(mru[mru.Count - 3]);
                    mnuRecentFile2.Tag = mru[mru.Count - 3];
                }
            }
            catch (Exception e)
            {
                // Only the message survives this rewrap. A null RecentFiles list fails at the
                // first Count check and ends up here as a null-reference message.
                throw new ApplicationException(e.Message);
            }
            finally
            {
                // Clearing the local drops only this method's reference; the list itself still
                // belongs to m_Rcd.
                mru = null;
            }
        }

        #endregion

        #region ** サブ　メソッド **
        // ==============================================================
        // ** サブ　メソッド　**
        // ==============================================================
        private void NormalizeJoint()
        {
            // Runs five passes over every floor at once, in a fixed order: column tops (EZ),
            // column bases (SZ), beam ends, walls (both ends and their levels), then slab
            // outlines. The order matters. The base pass copies an EZ that the top pass has
            // already corrected, and the slab pass reads beam outlines after the beam pass has
            // moved the beam ends.
            try
            {
                //　柱頭の補正　                                           
                for (int i = 0; i < dp.Points.Count; i++)
                {
                    // IndexOf matches the prefix anywhere in the layer name, so the columns of
                    // every floor are visited here, not only those of the floor on display.
                    if (dp.Points[i].Layer.IndexOf("Column_")!=-1)
                    {
                        PointObject p = dp.Points[i];
                        // When this lookup finds a beam, the column top becomes the beam's SZ
                        // minus its depth, and the depth is the number after the x in Size. SZ
                        // 3000 with Size 300x600 gives EZ 2400. A Size without an x, or with text
                        // after it that is not a number, makes the conversion throw.
                        LineObject b = m_Rcd.GetColumnJointBeam(dp, p, false);
                        if (b != null)
                        {
                            float z1 = Convert.ToSingle(b.Info["SZ"]);
                            string[] ss = b.Info["Size"].ToString().Split('x');
                            float beamH = Convert.ToSingle(ss[1]);
                            p.Info.Set("EZ", z1 - beamH);
                        }
                        else
                        {
                            // Without that beam, the column's current EZ is compared with the SZ
                            // of each beam attached to it. Only beams within 1000 of EZ count, and
                            // the highest of those wins. With EZ 3000 and beams at 2800, 3500 and
                            // 4200, the last is 1200 away and is skipped, so EZ becomes 3500. No
                            // depth is subtracted in this branch.
                            float bottomZ = Convert.ToSingle(p.Info["EZ"]);
                            // -9999 means no beam has qualified yet, so a beam whose SZ is not
                            // above -9999 can never be chosen.
                            float topZ = -9999;
                            List<LineObject> beams = m_Rcd.GetBeamsJointColumn(dp, p);
                            for (int j = 0; j < beams.Count; j++)
                            {
                                LineObject beam = beams[j];
                                float z0 = Convert.ToSingle(beam.Info["SZ"]);
                                if (Math.Abs(bottomZ - z0) < 1000)
                                {
                                    if (z0 > topZ) topZ = z0;
                                }
                            }
                            // If no beam qualified, the existing EZ is written back unchanged.
                            if (topZ > -9999) bottomZ = topZ;
                            p.Info.Set("EZ", bottomZ);
                        }
                    }
                }
                //　柱脚の補正
                for (int i = 0; i < dp.Points.Count; i++)
                {
                    if (dp.Points[i].Layer.IndexOf("Column_") != -1)
                    {
                        PointObject p = dp.Points[i];
                        // The base takes its value from the first source found, in this order: a
                        // column from this lookup, whose corrected EZ becomes this column's SZ;
                        // then a footing; then a beam.
                        PointObject topPoint = m_Rcd.GetColumnJointColumn(dp, p, true);
                        if(topPoint != null)
                        {
                            float z0 = Convert.ToSingle(topPoint.Info["EZ"]);
                            p.Info.Set("SZ", z0);
                        }
                        else
                        {
                            //　基礎
                            PolygonObject footing = m_Rcd.GetColumnJointFooting(dp, p);
                            if (footing != null)
                            {
                                // A footing that lacks BottomLevel or H leaves SZ as it was and
                                // does not fall through to the beam lookup. With both present, SZ
                                // = BottomLevel + H, for example -1500 + 1000 = -500.
                                if (footing.Info.ContainsKey("BottomLevel") && footing.Info.ContainsKey("H"))
                                {
                                    float bottomLevel = Convert.ToSingle(footing.Info["BottomLevel"]);
                                    float fLevel = Convert.ToSingle(footing.Info["H"]);
                                    float z0 = bottomLevel+fLevel;
                                    p.Info.Set("SZ", z0);
                                }
                            }
                            else
                            {
                                // This is reached only when there is neither a column nor a
                                // footing below. A beam without an SZ entry also leaves SZ
                                // unchanged.
                                LineObject topBeam = m_Rcd.GetColumnJointBeam(dp, p, true);
                                if (topBeam != null && topBeam.Info.ContainsKey("SZ"))
                                {
                                    float z0 = Convert.ToSingle(topBeam.Info["SZ"]);
                                    p.Info.Set("SZ", z0);
                                }

                            }
                        }

                    }
                }
                //　梁端部の補正
                for (int i = 0; i < dp.Lines.Count; i++)
                {
                    // Beam-end pass. Each end is moved onto the nearest suitable side of a column
                    // or of a joined beam. The first end is searched from bm.Right and written to
                    // bm.Bottom; the second is searched from bm.Left and written to bm.Top.
                    if (dp.Lines[i].Layer.IndexOf("Beam_") != -1)
                    {
                        LineObject bm = dp.Lines[i];
                        // The section is read once per beam. For beam-to-beam joints, its IsCanti
                        // flag decides which face of the joined beam each end meets.
                        SecBeam sec = m_Rcd.GetSecBeam(bm);
                        PointObject leftColumn = m_Rcd.GetBeamJointColumn(dp, bm, true); 
                        if (leftColumn != null)
                        {
                            // The column becomes an outline polygon. Sides parallel to the beam
                            // are skipped, because a parallel side has no single crossing with the
                            // beam line. Of the remaining sides, the one closest to bm.Right is
                            // kept.
                            PolygonObject pPoly = leftColumn.ToPolygonObject();
                            // 99999 starts the search above any expected distance, so a side
                            // farther away than that is never picked.
                            float minDistance = 99999;
                            LineObject minSide = null;
                            for(int j = 0; j < pPoly.Side.Length;j++)
                            {
                                if (!pPoly.Side[j].IsParallel(bm))
                                {
                                    float d = DrawingPanel.GetDistanceFromPtoL(bm.Right, pPoly.Side[j]);
                                    if (d < minDistance)
                                    {
                                        minSide = pPoly.Side[j];
                                        minDistance = d;
                                    }
                                }
                            }
                            PointF cp = minSide.GetCrossPoint(bm, true);
                            bm.Bottom = cp;
                        }
                        else
                        {
                            // Without a column, the first beam from the joint lookup is used. Only
                            // sides of its outline that are longer than its Thickness are
                            // searched, which leaves out the short end caps so that only its long
                            // faces compete.
                            List<LineObject> jtBeams = m_Rcd.GetBeamJointBeam(dp, bm, true);
                            if(jtBeams.Count > 0)
                            {
                                LineObject jtBeam = jtBeams[0];
                                PolygonObject pPoly = jtBeam.ToPolygonObject(0);
                                float minDistance = 99999;
                                LineObject minSide = null;
                                for (int j = 0; j < pPoly.Side.Length; j++)
                                {
                                    // 梁幅より長い辺のみ対象
                                    if (pPoly.Side[j].GetLength() > jtBeam.Thickness)
                                    {
                                        float d = DrawingPanel.GetDistanceFromPtoL(bm.Right, pPoly.Side[j]);
                                        if (d < minDistance)
                                        {
                                            minSide = pPoly.Side[j];
                                            minDistance = d;
                                        }
                                    }
                                }
                                // If no side qualifies, this end is left where it is.
                                if (minSide != null)
                                {
                                    // 片持ち梁の場合は接続先の梁の外側の辺と交差するように補正する
                                    // 内部梁の場合接続先の梁の内側の辺と交差するように補正する
                                    if (!sec.IsCanti) //内部梁の場合
                                    {
                                        // Both coordinates must lie strictly inside ±999999 before
                                        // the point is applied. A far-off point, or a NaN point
                                        // (every comparison with NaN is false), leaves the end
                                        // unchanged.
                                        PointF cp = minSide.GetCrossPoint(bm, true);
                                        if (-999999f < cp.X && cp.X < 999999f && -999999f < cp.Y && cp.Y < 999999f)
                                        {
                                            bm.Bottom = cp;
                                        }
                                    }
                                    else//　片持ち梁の場合
                                    {
                                        // For a cantilever, the end goes to a face that is
                                        // parallel to the nearest face but not the same one, which
                                        // is the far face of the joined beam. The loop stops at
                                        // the first such face whose crossing passes the range
                                        // test.
                                        for(int j = 0; j<pPoly.Side.Length;j++)
                                        {
                                            // 反対側の辺の場合
                                            if (!pPoly.Side[j].IsMatch(minSide) && pPoly.Side[j].IsParallel(minSide))
                                            {
                                                LineObject ms = pPoly.Side[j];
                                                PointF cp = ms.GetCrossPoint(bm, true);
                                                if (-999999f < cp.X && cp.X < 999999f && -999999f < cp.Y && cp.Y < 999999f)
                                                {
                                                    bm.Bottom = cp;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // The second end repeats both cases, measuring from bm.Left and writing
                        // bm.Top. Here the crossing with the column side is range-checked before
                        // it is applied.
                        PointObject rightColumn = m_Rcd.GetBeamJointColumn(dp, bm, false); 
                        if (rightColumn != null)
                        {
                            PolygonObject pPoly = rightColumn.ToPolygonObject();
                            float minDistance = 99999;
                            LineObject minSide = null;
                            for (int j = 0; j < pPoly.Side.Length; j++)
                            {
                                if (!pPoly.Side[j].IsParallel(bm))
                                {
                                    float d = DrawingPanel.GetDistanceFromPtoL(bm.Left, pPoly.Side[j]);
                                    if (d < minDistance)
                                    {
                                        minSide = pPoly.Side[j];
                                        minDistance = d;
                                    }
                                }
                            }
                            PointF cp = minSide.GetCrossPoint(bm, true);
                            if (-999999f < cp.X && cp.X < 999999f && -999999f < cp.Y && cp.Y < 999999f)
                            {
                                bm.Top = cp;
                            }
                        }
                        else
                        {
                            // Same long-face search on the first joined beam as at the first end,
                            // measured from bm.Left.
                            List<LineObject> jtBeams = m_Rcd.GetBeamJointBeam(dp, bm, false);
                            if (jtBeams.Count > 0)
                            {
                                LineObject jtBeam = jtBeams[0];
                                PolygonObject pPoly = jtBeam.ToPolygonObject(0);
                                float minDistance = 99999;
                                LineObject minSide = null;
                                // 梁幅より長い辺のみ対象
                                for (int j = 0; j < pPoly.Side.Length; j++)
                                {
                                    if (pPoly.Side[j].GetLength() > jtBeam.Thickness)
                                    {
                                        float d = DrawingPanel.GetDistanceFromPtoL(bm.Left, pPoly.Side[j]);
                                        if (d < minDistance)
                                        {
                                            minSide = pPoly.Side[j];
                                            minDistance = d;
                                        }
                                    }
                                }
                                if (minSide != null)
                                {
                                    // 片持ち梁の場合は接続先の梁の外側の辺と交差するように補正する
                                    // 内部梁の場合接続先の梁の内側の辺と交差するように補正する
                                    if (!sec.IsCanti)
                                    {
                                        PointF cp = minSide.GetCrossPoint(bm, true);
                                        if (-999999f < cp.X && cp.X < 999999f && -999999f < cp.Y && cp.Y < 999999f)
                                        {
                                            bm.Top = cp;
                                        }
                                    }
                                    else
                                    {
                                        for(int j = 0; j < pPoly.Side.Length;j++)
                                        {
                                            // 反対側の辺の場合
                                            if (!pPoly.Side[j].IsMatch(minSide) && pPoly.Side[j].IsParallel(minSide))
                                            {
                                                LineObject ms = pPoly.Side[j];
                                                PointF cp = ms.GetCrossPoint(bm, true);
                                                if (-999999f < cp.X && cp.X < 999999f && -999999f < cp.Y && cp.Y < 999999f)
                                                {
                                                    bm.Top = cp;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if(dp.Lines[i].Layer.IndexOf("Wall_") != -1)
                    {
                        // Wall pass. It works like the beam pass, but no column sides are skipped
                        // for being parallel. The first end is searched from wall.Top and written
                        // to wall.Bottom.
                        LineObject wall = dp.Lines[i];
                        PointObject lCol = m_Rcd.GetWallJointColumn(dp, wall,true);
                        if(lCol != null)
                        {
                            PolygonObject cp = lCol.ToPolygonObject();
                            float minDistance = 99999;
                            LineObject minSide = null;
                            for (int j = 0; j < cp.Side.Length; j++)
                            {
                                float d = DrawingPanel.GetDistanceFromPtoL(wall.Top, cp.Side[j]);
                                if (d < minDistance)
                                {
                                    minSide = cp.Side[j];
                                    minDistance = d;
                                }
                            }
                            // change is the value GetExtendedLength returns for the new point, and
                            // it is computed before wall.Bottom moves. It stays 0 when the
                            // crossing is rejected, and the openings are then left alone.
                            float change = 0;
                            PointF cp2 = minSide.GetCrossPoint(wall, true);
                            if (-999999f < cp2.X && cp2.X < 999999f && -999999f < cp2.Y && cp2.Y < 999999f)
                            {
                                change = wall.GetExtendedLength(true, cp2);
                                wall.Bottom = cp2;
                            }

                            // Each opening moves by the same amount. With change 150, Start 1000
                            // becomes 1150, and the first comma value in the second Tag field goes
                            // from 1000 to 1150 as well.
                            if (change != 0)
                            {
                                for(int j = 0; j < wall.Opens.Count; j++)
                                {
                                    OpenObject op = wall.Opens[j];
                                    op.Start += change;
                                    // The Tag is read as five '|' fields, and the second field
                                    // must hold at least five comma values. A Tag with fewer than
                                    // five fields makes the rebuild below throw, and fields after
                                    // the fifth are dropped when the Tag is written back.
                                    string[] sInfo = op.Tag.Split('|');
                                    if (sInfo.Length == 5)
                                    {
                                        string[] sPos = sInfo[1].Split(',');
                                        float x = Convert.ToSingle(sPos[0]);
                                        x += change;
                                        sInfo[1] = x.ToString() + "," + sPos[1] + "," + sPos[2] + "," + sPos[3] + "," + sPos[4];
                                    }
                                    op.Tag = sInfo[0] + "|" + sInfo[1] + "|" + sInfo[2] + "|" + sInfo[3] + "|" + sInfo[4];
                                }
                            }
                        }
                        else
                        {
                            List<LineObject> jtWalls = m_Rcd.GetWallJointWall(dp, wall, true);
                            if (jtWalls.Count > 0)
                            {
                                // Among the joined walls, one whose Start or End lies within its
                                // own Thickness of wall.Bottom is preferred. For such a wall, a
                                // horizontal wall's Left X becomes jtWall.Sx minus half the
                                // thickness (Sx 5000 and Thickness 200 give 4900). A vertical
                                // wall's Bottom Y becomes jtWall.Sy plus half the thickness.
                                LineObject jtWall = jtWalls.Find(w => DrawingPanel.GetDistanceFromPtoP(wall.Bottom, w.Start) < w.Thickness || DrawingPanel.GetDistanceFromPtoP(wall.Bottom, w.End) < w.Thickness);
                                if (jtWall != null)
                                {
                                    if (wall.IsHorizontal) //横壁
                                        wall.Left = new PointF(jtWall.Sx - jtWall.Thickness / 2, wall.Sy);
                                    else//　縦壁
                                        wall.Bottom = new PointF(wall.Sx, jtWall.Sy + jtWall.Thickness / 2);
                                }
                                else
                                {

                                    // Otherwise the first joined wall is used. The horizontal case
                                    // flips the sign to Sx plus half the thickness (5100 in the
                                    // same example); the vertical case is unchanged.
                                    jtWall = jtWalls[0];
                                    if (wall.IsHorizontal) //横壁
                                        wall.Left = new PointF(jtWall.Sx + jtWall.Thickness / 2, wall.Sy);
                                    else//　縦壁
                                        wall.Bottom = new PointF(wall.Sx, jtWall.Sy + jtWall.Thickness / 2);

                                }
                            }
                        }

                        // The second end uses the column side nearest to wall.Bottom, which the
                        // first end may already have moved, and the crossing becomes wall.Top.
                        // Openings are not shifted for this end.
                        PointObject rCol = m_Rcd.GetWallJointColumn(dp,wall, false);
                        if (rCol != null)
                        {
                            PolygonObject cp = rCol.ToPolygonObject();
                            float minDistance = 99999;
                            LineObject minSide = null;
                            for (int j = 0; j < cp.Side.Length; j++)
                            {
                                float d = DrawingPanel.GetDistanceFromPtoL(wall.Bottom, cp.Side[j]);
                                if (d < minDistance)
                                {
                                    minSide = cp.Side[j];
                                    minDistance = d;
                                }
                            }
                            PointF cp2 = minSide.GetCrossPoint(wall, true);
                            if (-999999f < cp2.X && cp2.X < 999999f && -999999f < cp2.Y && cp2.Y < 999999f)
                            {
                                wall.Top = cp2;
                            }
                            
                        }
                        else
                        {
                            List<LineObject> jtWalls = m_Rcd.GetWallJointWall(dp, wall, false);
                            if (jtWalls.Count > 0)
                            {
                                // Mirror of the first end, matched from wall.Top. The preferred
                                // wall sets Right X to Sx plus half the thickness, or Top Y to Sy
                                // minus half; the fallback flips only the horizontal sign.
                                LineObject jtWall = jtWalls.Find(w => DrawingPanel.GetDistanceFromPtoP(wall.Top, w.Start) < w.Thickness || DrawingPanel.GetDistanceFromPtoP(wall.Top, w.End) < w.Thickness);
                                if (jtWall != null)
                                {
                                    if (wall.IsHorizontal) //横壁
                                        wall.Right = new PointF(jtWall.Sx + jtWall.Thickness / 2, wall.Sy);
                                    else//　縦壁
                                        wall.Top = new PointF(wall.Sx, jtWall.Sy - jtWall.Thickness / 2);
                                }
                                else
                                {
                                    jtWall = jtWalls[0];
                                    if (wall.IsHorizontal) //横壁
                                        wall.Right = new PointF(jtWall.Sx - jtWall.Thickness / 2, wall.Sy);
                                    else//　縦壁
                                        wall.Top = new PointF(wall.Sx, jtWall.Sy - jtWall.Thickness / 2);

                                }
                            }
                        }
                        // ** 壁の上下レベルを補正 **
                        // 下部梁　接続チェック
                        List<LineObject> lowerBeams = m_Rcd.GetWallJointBeams(dp, wall,true);
                        // Only the first lower beam is used. Its SZ becomes Z0, Z1 and, through
                        // GetLevelString, the BottomLevel text. The old Z0 is read first because
                        // its difference from the new value is needed for the openings.
                        if (lowerBeams.Count > 0)
                        {
                            float oldZ = Convert.ToSingle(wall.Info["Z0"]);

                            LineObject c = lowerBeams[0];
                            float z0 = Convert.ToSingle(c.Info["SZ"]);

                            wall.Info.Set("Z0", z0);
                            wall.Info.Set("Z1", z0);
                            wall.Info.Set("BottomLevel", m_Rcd.GetLevelString(z0));

                            // 壁勝ちの場合は開口部の高さを補正する
                            float change = oldZ - z0;

                            // Each opening's third comma value grows by oldZ - z0, so that value
                            // plus Z0 stays the same. When Z0 goes from 0 to -200, 800 becomes
                            // 1000. The same Tag format rules as above apply.
                            if (change != 0)
                            {
                                for (int j = 0; j < wall.Opens.Count; j++)
                                {
                                    OpenObject op = wall.Opens[j];
                                    string[] sInfo = op.Tag.Split('|');
                                    if (sInfo.Length == 5)
                                    {
                                        string[] sH = sInfo[1].Split(',');
                                        float oh = Convert.ToSingle(sH[2]);
                                        oh += change;
                                        sInfo[1] = sH[0] + "," + sH[1] + "," + oh.ToString() + "," + sH[3] + "," + sH[4];
                                    }
                                    op.Tag = sInfo[0] + "|" + sInfo[1] + "|" + sInfo[2] + "|" + sInfo[3] + "|" + sInfo[4];
                                }
                            }
                        }

                        // 上部梁　接続チェック
                        List<LineObject> upperBeams = m_Rcd.GetWallJointBeams(dp, wall,false);
                        // Only the first upper beam is used. Z2, Z3 and TopLevel become its SZ
                        // minus its depth, so SZ 3000 with Size 300x700 gives 2300.
                        if (upperBeams.Count > 0)
                        {
                            LineObject c = upperBeams[0];
                            string[] ss = c.Info["Size"].ToString().Split('x');
                            float beamHeight = Convert.ToSingle(ss[1]);

                            float z1 = Convert.ToSingle(c.Info["SZ"]);
                            wall.Info.Set("Z2", z1 - beamHeight);
                            wall.Info.Set("Z3", z1 - beamHeight);
                            wall.Info.Set("TopLevel", m_Rcd.GetLevelString(z1 - beamHeight));
                        }
                    }
                }
                //　スラブ開口部の補正
                for (int i = 0; i < dp.Polygons.Count; i++)
                {
                    // Slab pass. Each of the four sides starts as the slab's own side. It may be
                    // replaced by a long face of the first beam found in one compass direction,
                    // choosing the face closest, line to line, to the slab side named in that
                    // search.
                    if (dp.Polygons[i].Layer.IndexOf("Slab_")!=-1)
                    {
                        PolygonObject slab = dp.Polygons[i];
                        LineObject top = slab.TopSide;
                        LineObject bottom = slab.BottomSide;
                        LineObject right = slab.RightSide;
                        LineObject left = slab.LeftSide;
                        List<LineObject> north = m_Rcd.GetSlabJointBeams(dp, slab, "North");
                        // North is measured from BottomSide and replaces top. South replaces
                        // bottom, measured from TopSide; East replaces right, from LeftSide; West
                        // replaces left, from RightSide. Each direction is skipped when the slab
                        // property checked beside it is null.
                        if (north.Count > 0 && slab.Bottom != null)
                        {
                            LineObject beam = north[0];
                            PolygonObject beamPoly = beam.ToPolygonObject(0);
                            float minDistance = 99999;

                            for (int j = 0; j < beamPoly.Side.Length;j++)
                            {
                                if (beamPoly.Side[j].GetLength() > beam.Thickness)
                                {
                                    float d = DrawingPanel.GetDistanceFromLtoL(slab.BottomSide, beamPoly.Side[j]);
                                    if (d < minDistance)
                                    {
                                        top = beamPoly.Side[j];
                                        minDistance = d;
                                    }
                                }
                            }
                        }

                        List<LineObject> sourth = m_Rcd.GetSlabJointBeams(dp, slab, "South");
                        if(sourth.Count>0 && slab.Top != null)
                        {
                            LineObject beam = sourth[0];
                            PolygonObject beamPoly = beam.ToPolygonObject(0);
                            float minDistance = 99999;

                            for (int j = 0; j < beamPoly.Side.Length; j++)
                            {
                                if (beamPoly.Side[j].GetLength() > beam.Thickness)
                                {
                                    float d = DrawingPanel.GetDistanceFromLtoL(slab.TopSide, beamPoly.Side[j]);
                                    if (d < minDistance)
                                    {
                                        bottom = beamPoly.Side[j];
                                        minDistance = d;
                                    }
                                }
                            }
                        }

                        List<LineObject> east = m_Rcd.GetSlabJointBeams(dp, slab, "East");
                        if (east.Count > 0 && slab.Left != null)
                        {
                            LineObject beam = east[0];
                            PolygonObject beamPoly = beam.ToPolygonObject(0);
                            float minDistance = 99999;

                            for (int j = 0; j < beamPoly.Side.Length; j++)
                            {
                                if (beamPoly.Side[j].GetLength() > beam.Thickness)
                                {
                                    float d = DrawingPanel.GetDistanceFromLtoL(slab.LeftSide, beamPoly.Side[j]);
                                    if (d < minDistance)
                                    {
                                        right = beamPoly.Side[j];
                                        minDistance = d;
                                    }
                                }
                            }
                        }

                        List<LineObject> west = m_Rcd.GetSlabJointBeams(dp, slab, "West");
                        if (west.Count > 0 && slab.Right != null)
                        {
                            LineObject beam = west[0];
                            PolygonObject beamPoly = beam.ToPolygonObject(0);
                            float minDistance = 99999;

                            for (int j = 0; j < beamPoly.Side.Length; j++)
                            {
                                if (beamPoly.Side[j].GetLength() > beam.Thickness)
                                {
                                    float d = DrawingPanel.GetDistanceFromLtoL(slab.RightSide, beamPoly.Side[j]);
                                    if (d < minDistance)
                                    {
                                        left = beamPoly.Side[j];
                                        minDistance = d;
                                    }
                                }
                            }
                        }
                        // The outline is rebuilt only when all four sides exist and at least one
                        // differs from the slab's own. The corners are the crossings bottom-left,
                        // bottom-right, top-right and top-left, and they replace all of the slab's
                        // points with these four.
                        if (top != null && bottom != null && right != null && left != null)
                        {
                            if (!(top.IsDuplicate(slab.TopSide) && bottom.IsDuplicate(slab.BottomSide) && right.IsDuplicate(slab.RightSide) && left.IsDuplicate(slab.LeftSide)))
                            {
                                PointF[] cp = new PointF[4];
                                cp[0] = bottom.GetCrossPoint(left, true);
                                cp[1] = bottom.GetCrossPoint(right, true);
                                cp[2] = top.GetCrossPoint(right, true);
                                cp[3] = top.GetCrossPoint(left, true);
                                slab.Points= cp;
                            }
                        }
                    }
                    else if(dp.Polygons[i].Layer.IndexOf("Footing") != -1)
                    {

                    }
                }
            }
            catch (Exception e)
            {
                // Every failure in the five passes, including an Info value that cannot be
                // converted, ends here with the method name added to the message.
                throw new ApplicationException(e.Message + "(" + this.Name + ".NormalizeJoint)");
            }
        }

        /// <summary>
        /// Sets fill on the walls of the floor chosen in cboFloor only. The layer must equal Wall_
        /// plus the floor text exactly, unlike the substring tests in NormalizeJoint, so other
        /// floors keep their setting.
        /// </summary>
        private void ChangeFill(bool isFill)
        {
            try
            {
                string floor = cboFloor.Text;
                for (int i = 0; i < dp.Lines.Count; i++)
                {
                    if (dp.Lines[i].Layer == "Wall_" + floor)
                    {
                        LineObject l = dp.Lines[i];
                        l.IsFill = isFill;
                    }
                }
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message);
            }
        }

        /// <summary>
        /// Returns the openings on the floor's SlabOpen_ layer that IsInsideOrOnline accepts for
        /// the given slab. In up/down mode the upper floor's layer is searched instead. If nothing
        /// matches, the result is an empty list.
        /// </summary>
        private List<PolygonObject> GetSlabOpen(PolygonObject slab)
        {
            try
            {
                List<PolygonObject> slabOpens= new List<PolygonObject>();
                
                string cFloor = cboFloor.Text;
                string layerName = "SlabOpen_" + cFloor;
                if (chkUpDown.Checked) layerName = "SlabOpen_" + GetUpperFloor();
                Polygons opens = dp.Polygons.SearchByLayer(layerName);
                for (int i = 0; i < opens.Count; i++)
                {
                    PolygonObject open = opens[i];
                    if(slab.IsInsideOrOnline(open))slabOpens.Add(open);
                }

                return slabOpens;
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message);
            }
        }

        private void SetLayer()
        {
            // Makes at most one layer editable for the current mode. Every editable collection is
            // disabled and selection is turned off first, so the previous mode's layer does not
            // stay editable. The mode's branch then sets m_Layer and the style of one collection
            // and enables that layer.
            try
            {
                // ** DPの設定をいったん解除 **
                dp.Points.SetEnabled(false);
                dp.Lines.SetEnabled(false);
                dp.Rectangles.SetEnabled(false);
                dp.Polygons.SetEnabled(false);
                dp.Strings.SetEnabled(false);
                dp.SelectMode = SelectModeEnum.None;
                string cFloor = cboFloor.Text;
                // In up/down mode, every floor-based layer in this method uses the upper floor.
                if (chkUpDown.Checked) cFloor = GetUpperFloor();
                // A mode without a case leaves m_Layer as it was and leaves every collection
                // disabled.
                switch (m_Mode)
                {
                    // Both guide-line modes share dp.BaseLines and differ only in layer name and
                    // look. They enable nothing, and BaseLines is not part of the reset above.
                    case SelectedModeEnum.BaseLine:
                        m_Layer = "BaseLine";
                        dp.BaseLines.Layer = m_Layer;
                        dp.BaseLines.Color = Color.SkyBlue;
                        dp.BaseLines.Width = 0.5f;
                        dp.BaseLines.Style = DashStyle.DashDot;
                        break;
                    case SelectedModeEnum.SubLine:
                        m_Layer = "SubLine";
                        dp.BaseLines.Layer = m_Layer;
                        dp.BaseLines.Color = Color.Black;
                        dp.BaseLines.Width = 0.5f;
                        dp.BaseLines.Style = DashStyle.Dot;
                        break;

                    // Columns are styled as 500 by 500 squares on the floor's Column_ layer.
                    case SelectedModeEnum.Column:
                        m_Layer = "Column_" + cFloor;
                        dp.Points.Layer = m_Layer;
                        dp.Points.Shape = PointShapeEnum.Square;
                        dp.Points.Size = new SizeF(500f, 500f);
                        dp.Points.Color = Rcd.ColorColumn;
                        dp.Points.Width =1.0f;
                        dp.Points.Style = DashStyle.Solid;
                        dp.Points.SetEnabled(m_Layer, true);
                        break;
                    case SelectedModeEnum.Beam:
                        m_Layer = "Beam_" + cFloor;
                        dp.Lines.Layer = m_Layer;
                        dp.Lines.Color = Rcd.ColorGirder;
                        dp.Lines.Width =1.0f;
                        dp.Lines.Style = DashStyle.Solid;
                        dp.Lines.SetEnabled(m_Layer, true);
                        break;
                    case SelectedModeEnum.Wall:
                        m_Layer = "Wall_" + cFloor;
                        dp.Lines.Layer = m_Layer;
                        dp.Lines.Color = Rcd.ColorWall;
                        dp.Lines.Width = 1f;
                        dp.Lines.Style = DashStyle.Solid;
                        dp.Lines.SetEnabled(m_Layer, true);
                        break;
                    // Slab mode sets the style of dp.Rectangles but enables its layer in
                    // dp.Polygons.
                    case SelectedModeEnum.Slab:
                        m_Layer = "Slab_" + cFloor;
                        dp.Rectangles.Layer = m_Layer;
                        dp.Rectangles.Color = Rcd.ColorSlab;
                        dp.Rectangles.Width = 1.0f;
                        dp.Rectangles.Style = DashStyle.Solid;
                        dp.Polygons.SetEnabled(m_Layer, true, false);
                        break;
                    // Footing uses one layer for all floors and 1000 by 1000 point squares. As
                    // with slabs, the layer that is enabled is in dp.Polygons.
                    case SelectedModeEnum.Footing:
                        m_Layer = "Footing";
                        dp.Points.Layer = m_Layer;
                        dp.Points.Shape = PointShapeEnum.Square;
                        dp.Points.Size = new SizeF(1000f, 1000f);
                        dp.Points.Color = Rcd.ColorFooting;
                        dp.Points.Width = 1f;
                        dp.Points.Style = DashStyle.Solid;

                        dp.Polygons.SetEnabled(m_Layer, true, false);
                        break;
                    // Text mode only names and enables the layer; no style is changed.
                    case SelectedModeEnum.Text:
                        m_Layer = "Text_" + cFloor.ToString();
                        dp.Strings.Layer = m_Layer;
                        dp.Strings.SetEnabled(m_Layer.ToString(), true);
                        break;

                }



            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message);
            }
        }


        #endregion

        #region ** UI制御　**
        // ==============================================================
        // ** UI制御　**
        // ==============================================================
        private void SetLayerStatus()
        {
            // Rebuilds what is shown. Every collection is hidden first, then each checked box
            // shows its layers. Unlike SetLayer, columns, walls and text always use the floor in
            // cboFloor, while beams and slabs switch to the upper floor in up/down mode.
            dp.BaseLines.HideLayer();
            dp.Points.HideLayer();
            dp.Lines.HideLayer();
            dp.Circles.HideLayer();
            dp.Arcs.HideLayer();
            dp.Rectangles.HideLayer();
            dp.Polygons.HideLayer();
            dp.Strings.HideLayer();
            dp.GuidePoints.HideLayer();
            dp.GuideLines.HideLayer();

                if (chkBaseLine.Checked) dp.BaseLines.ShowLayer("BaseLine");
                if (chkSubLine.Checked) dp.BaseLines.ShowLayer("SubLine");
                string cFloor = cboFloor.Text;
                if (chkColumn.Checked)
                {
                    string cLayer = "Column_" + cFloor;
                    dp.Points.ShowLayer(cLayer, false);
                    dp.Points.ShowSubLayer(cLayer);
                dp.Strings.ShowLayer(cLayer,false);
                // Outside up/down mode, columns of the floor below are cloned into GuidePoints in
                // light gray. A column is taken when its own layer or any entry of its
                // comma-separated SubLayer matches. Nothing is added when GetLowerFloor gives an
                // empty string.
                if (!chkUpDown.Checked)
                {
                    string sLower = GetLowerFloor();
                    if (sLower != string.Empty)
                    {
                        string gLayer = "Column_" + sLower;
                        for (int i = 0; i < dp.Points.Count; i++)
                        {
                            PointObject p = dp.Points[i];
                            string[] subLayers = p.SubLayer.Split(',');
                            if (p.Layer == gLayer || subLayers.Contains(gLayer))
                            {
                                PointObject newP = p.Clone();
                                newP.Color = Color.LightGray;
                                dp.GuidePoints.Add(newP);
                            }
                        }
                        dp.GuidePoints.ShowLayer(gLayer, false);
                        dp.GuidePoints.ShowSubLayer(gLayer);
                    }
                }
            }
            if (chkBeam.Checked)
            {
                string cLayer = "Beam_" + cFloor;
                if (chkUpDown.Checked) cLayer = "Beam_" + GetUpperFloor();
                dp.Lines.ShowLayer(cLayer, false);
                dp.Strings.ShowLayer(cLayer, false);
            }
            
            if (chkWall.Checked)
            {
                string cLayer = "Wall_" + cFloor;
                dp.Lines.ShowLayer(cLayer, false);
                dp.Lines.ShowSubLayer(cLayer);
                dp.Strings.ShowLayer(cLayer, false);
            }
            // The slab layer and its SlabOpen_ layer are always shown together, both in the
            // polygons and in their labels.
            if (chkSlab.Checked)
            {
                string cLayer = "Slab_" + cFloor;
                string opLayer = "SlabOpen_" + cFloor;
                if (chkUpDown.Checked)
                {
                    cLayer = "Slab_" + GetUpperFloor();
                    opLayer = "SlabOpen_" + GetUpperFloor();
                }
                dp.Polygons.ShowLayer(cLayer, false);
                dp.Polygons.ShowLayer(opLayer, false);
                dp.Strings.ShowLayer(cLayer, false);
                dp.Strings.ShowLayer(opLayer, false);
            }
            // Footings are shown only outside up/down mode, and only when the selected floor is
            // the one GetBottomFloor reports.
            if (chkFooting.Checked)
            {
                if (!chkUpDown.Checked)
                {
                    string sBottom = GetBottomFloor();
                    if (cboFloor.Text == sBottom)
                    {
                        string cLayer = "Footing";
                        dp.Polygons.ShowLayer(cLayer, false);
                        dp.Strings.ShowLayer(cLayer, false);
                    }

                }
            }
            if(chkText.Checked)
            {
                string cLayer = "Text_" + cFloor;
                dp.Strings.ShowLayer(cLayer, false);
            }
        }

        /// <summary>
        /// Gives every RadioButton directly inside grpLayer navy text and the same 9-point font
        /// instance. Buttons inside nested containers are not reached.
        /// </summary>
        private void SetDefaultLayerButtonFont()
        {
            Font font = new Font("ＭＳ ゴシック", 9);

            foreach (Control c in grpLayer.Controls)
            {
                if (c is RadioButton)
                {
                    c.ForeColor = Color.Navy;
                    c.Font = font;
                }
            }
        }
        #endregion
    }
}
