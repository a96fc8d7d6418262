/*
 * Reads an ST-Bridge structural model and turns its reinforced-concrete data into section lists in
 * m_Rcd and drawing objects in dp. LoadStb first sizes the grid and margins from the model's
 * extent, draws the axis base lines and rebuilds the floor list and floor combo box. It then works
 * through the model in a fixed order: column sections and columns/posts, beam sections and
 * girders/beams, wall sections and walls with their openings, slab sections and slabs, then
 * footing sections and footings. Each section is copied into m_Rcd and checked for missing bars or
 * thin members, and any problem is added as a Japanese warning line to one shared message buffer.
 * Each member becomes a PointObject, LineObject or PolygonObject whose Info keeps source ids, node
 * coordinates and offsets. After that, joints can be normalized and anchorage rules from a fix
 * file applied, and the collected text is returned.
 */
using System;
using System.Collections.Generic;
using OpenTK.Mathematics;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using C1.Win.FlexGrid;
using Microsoft.VisualBasic;

using SYRALIO;

namespace RcDesigner
{
    public partial class frmDesigner : Form
    {


        /// <summary>
        /// Loads an ST-Bridge file.
        /// </summary>
        /// <param name="fileName">File to load</param>
        /// <returns>Result message</returns>
        private string LoadStb(string fileName, bool normalize, bool setFix, string fixFileName = "")
        {
            // Parser for the ST-Bridge model; every axis, story, section, node and member read
            // below comes from it after Load.
            Stb stb = new Stb();
            frmStbSelect frmStbSelect = null;
            // Collects warning lines, at most one per faulty section, and the anchorage counts at
            // the end; its text is the method's return value.
            StringBuilder message = new StringBuilder();

            // Any failure while parsing or converting is rethrown below as an ApplicationException
            // carrying only the original message, so callers handle one exception type.
            try
            {
                // Section lists are emptied before loading so sections from an earlier load do not
                // mix with the new model; the CopyStb loops below refill them.
                m_Rcd.SecColumns.Clear();
                m_Rcd.SecBeams.Clear();
                m_Rcd.SecWalls.Clear();
                m_Rcd.SecSlabs.Clear();
                m_Rcd.SecFootings.Clear();

                //ST-Bridge
                stb.Load(fileName);

                // Extent of the model plan, used for the grid count and saved to JobInfo below.
                SizeF areaSize = stb.DrawingArea;

                // Grid counts cover the plan plus two extra pitches, and the cast truncates: a
                // width of 20500 with pitch 1000 gives 20 + 2 = 22.
                dp.XGrid = (int)(areaSize.Width / dp.XPitch) + 2;
                dp.YGrid = (int)(areaSize.Height / dp.YPitch) + 2;

                // Margins are compared in world units: ConvertToWcs turns the stored margin into
                // model units, and ConvertToUcs turns a widened value back before it is stored.
                float leftMargin = dp.ConvertToWcs(dp.LeftMargin);
                // When the model reaches into negative X, the left margin must cover that overhang
                // plus 500; Xmin = -1200 needs 1700, so a margin of 1000 becomes 1700 while a
                // margin of 2000 is kept.
                if (stb.Xmin < 0 && System.Math.Abs(stb.Xmin) + 500.0 > leftMargin)
                {
                    leftMargin = (float)System.Math.Abs(stb.Xmin) + 500;
                    dp.LeftMargin = dp.ConvertToUcs(leftMargin);
                }

                // Same widening rule as the left margin, applied to negative Y and the bottom
                // margin.
                float bottomMargin = dp.ConvertToWcs(dp.BottomMargin);
                if (stb.Ymin < 0 && System.Math.Abs(stb.Ymin) + 500.0 > bottomMargin)
                {
                    bottomMargin = (float)System.Math.Abs(stb.Ymin) + 500;
                    dp.BottomMargin = dp.ConvertToUcs(bottomMargin);
                }

                // Full drawing width and height in world units; the base lines run out to these
                // values.
                float wx = dp.ConvertToWcs(dp.Width);
                float wy = dp.ConvertToWcs(dp.Height);

                // The plan size is stored in the job info so it is kept with the drawing.
                dp.JobInfo.Set("DrawingAreaX", areaSize.Width);
                dp.JobInfo.Set("DrawingAreaY", areaSize.Height);

                //Base lines
                Color normalColor = Color.SkyBlue;
                // Every axis line shares this colour, width and dash-dot style and goes on the
                // BaseLine sub-layer, apart from member layers.
                float lineWidth = 0.5f;
                DashStyle lineStyle = DashStyle.DashDot;
                string baseSubLayer = "BaseLine";

                // Each X axis becomes a vertical line at its distance, starting 0.7 of the bottom
                // margin below the origin; with a bottom margin of 1700 it runs from y = -1190 up
                // to the drawing height.
                for (int i = 0; i < stb.AxisX.Count; i++)
                {
                    StbAxis a = stb.AxisX[i];
                    string lineName = a.Name;
                    float x = (float)a.Distance;

                    PointF ptS = new PointF(x, -0.7f * bottomMargin);
                    PointF ptE = new PointF(x, wy);
                    LineObject lo = new LineObject(ptS, ptE, lineName, normalColor, lineWidth, lineStyle, baseSubLayer);

                    dp.BaseLines.Add(lo);
                }

                // Each Y axis becomes a horizontal line from 0.7 of the left margin left of the
                // origin out to the drawing width.
                for (int i = 0; i < stb.AxisY.Count; i++)
                {
                    StbAxis a = stb.AxisY[i];
                    string lineName = a.Name;
                    float y = (float)a.Distance;

                    PointF ptS = new PointF(-0.7f * leftMargin, y);
                    PointF ptE = new PointF(wx, y);
                    LineObject lo = new LineObject(ptS, ptE, lineName, normalColor, lineWidth, lineStyle, baseSubLayer);

                    dp.BaseLines.Add(lo);
                }

                // The floor list is rebuilt only when the model defines stories; with none, the
                // existing floors, combo box items and job info stay as they were.
                if (stb.Stories.Count > 0)
                {
                    m_Rcd.FloorList.Clear();

                    // Builds the FloorList job value as name,height,kind entries joined by |, for
                    // example 1,0,一般階|2,3500,一般階.
                    StringBuilder sFloor = new StringBuilder();

                    for (int i = 0; i < stb.Stories.Count; i++)
                    {
                        StbStory s = stb.Stories[i];

                        // The story name sets the floor suffix used for the whole model; FL is
                        // tested before SL and F so an FL name is not taken as F, and every
                        // matching story overwrites the value, so the last match wins.
                        if (s.Name.ToUpper().IndexOf("FL") != -1) m_Rcd.FloorName = "FL";
                        else if (s.Name.ToUpper().IndexOf("SL") != -1) m_Rcd.FloorName = "SL";
                        else if (s.Name.ToUpper().IndexOf("F") != -1) m_Rcd.FloorName = "F";
                        // The suffix is stripped so only the floor label remains; 3FL, 3SL and 3F
                        // all become 3.
                        s.Name = s.Name.Replace("FL", "").Replace("SL", "").Replace("F", "");

                        // Story kinds from the file are mapped to the Japanese labels the designer
                        // uses; any kind not listed gets the general label 一般階.
                        string kind = "一般階";
                        if (s.Kind.ToUpper() == "BASEMENT") kind = "地下階";
                        else if (s.Kind.ToUpper() == "ROOF") kind = "屋上階";
                        else if (s.Kind.ToUpper() == "PENTHOUSE") kind = "塔屋階";
                        else if (s.Kind.ToUpper() == "ISOLATION") kind = "免振階";
                        else if (s.Kind.ToUpper() == "DEPENDENCE") kind = "従属階";
                        s.Kind = kind;

                        sFloor.Append(s.Name + "," + s.Height.ToString() + "," + s.Kind);
                        // The separator is skipped after the last story so the string has no
                        // trailing |.
                        if (i < stb.Stories.Count - 1) sFloor.Append("|");

                        m_Rcd.FloorList.Add(new Floor(s.Name, (float)s.Height, s.Kind));
                    }

                    // Floors are sorted in descending order, the same order the combo box items
                    // are taken in.
                    FloorSortComparer comparer = new FloorSortComparer(System.Windows.Forms.SortOrder.Descending);
                    m_Rcd.FloorList.Sort(comparer);

                    cboFloor.Items.Clear();
                    cboFloor.Items.AddRange(m_Rcd.GetFloorList(System.Windows.Forms.SortOrder.Descending).ToArray());

                    // cboFloor.Text is set only when the base floor is among the new items;
                    // JobInfo gets the base floor either way.
                    string fl = m_Rcd.BaseFloor;
                    if (cboFloor.Items.Contains(fl)) cboFloor.Text = fl;

                    dp.JobInfo.Set("FloorList", sFloor.ToString());
                    dp.JobInfo.Set("BaseFloor", fl);

                }

                //SecColumn
                for (int i = 0; i < stb.SecColumnsRc.Count; i++)
                {
                    // Each column section is converted with the floor suffix found above and added
                    // to SecColumns before it is checked, so faulty sections still end up in the
                    // list.
                    SecColumn sc = new SecColumn();
                    sc.CopyStb(stb.SecColumnsRc[i], m_Rcd.FloorName);
                    m_Rcd.SecColumns.Add(sc);

                    string id = sc.Id.ToString();
                    string rFloor = sc.Floor;
                    string rName = sc.Name;
                    // Label used in every warning for this section; a warning is appended only
                    // while the label is not yet in the message, so each section reports only its
                    // first failing check.
                    string err = "柱:" + rFloor + rName + "(Id=" + id + ")";

                    // With one bar arrangement for the whole height only Bar is checked; otherwise
                    // the base and top arrangements must both pass.
                    if (sc.IsSameBarArrangement)
                    {
                        // A rectangular (矩形) section needs main bars counted on both the X and Y
                        // faces; other shapes are checked by their single main bar count.
                        if (sc.Shape == "矩形")
                        {
                            if (sc.Bar.NofMainX1 == 0 || sc.Bar.NofMainY1 == 0)
                            {
                                string w = "・" + err + "の主筋本数が0になっています。";
                                if (message.ToString().IndexOf(err) == -1) message.Append(w + "\r\n");
                            }
                        }
                        else
                        {
                            if (sc.Bar.NofMain == 0)
                            {
                                string w = "・" + err + "の主筋本数が0になっています。";
                                if (message.ToString().IndexOf(err) == -1) message.Append(w + "\r\n");
                            }
                        }

                        // Diameter and pitch checks form an else-if chain, so a missing main bar
                        // diameter hides a missing hoop diameter or a zero hoop pitch for the same
                        // section.
                        if (sc.Bar.MainBar.Bar == string.Empty)
                        {
                            string w = "・" + err + "に主筋径が定義されていません。";
                            if (message.ToString().IndexOf(err) == -1) message.Append(w + "\r\n");
                        }
                        else if (sc.Bar.BandBar.Bar == string.Empty)
                        {
                            string w = "・" + err + "に帯筋径が定義されていません。";
                            if (message.ToString().IndexOf(err) == -1) message.Append(w + "\r\n");
                        }
                        else if (sc.Bar.BandPitch == 0)
                        {
                            string w = "・" + err + "の帯筋ﾋﾟｯﾁが0になっています。";
                            if (message.ToString().IndexOf(err) == -1) message.Append(w + "\r\n");
                        }
                    }
                    else
                    {
                        if (sc.Shape == "矩形")
                        {
                            // Fails when either the base or the top arrangement has no main bars
                            // on either face.
                            if (sc.BaseBar.NofMainX1 == 0 || sc.BaseBar.NofMainY1 == 0 || sc.TopBar.NofMainX1 == 0 || sc.TopBar.NofMainY1 == 0)
                            {
                                string w = "・" + err + "の主筋本数が0になっています。";
                                if (message.ToString().IndexOf(err) == -1) message.Append(w + "\r\n");
                            }
                        }
                        else
                        {
                            if (sc.BaseBar.NofMain == 0 || sc.TopBar.NofMain == 0)
                            {
                                string w = "・" + err + "の主筋本数が0になっています。";
                                if (message.ToString().IndexOf(err) == -1) message.Append(w + "\r\n");
                            }
                        }

                        // Same chain as above, failing when either the base or the top arrangement
                        // lacks the value.
                        if (sc.BaseBar.MainBar.Bar == string.Empty || sc.TopBar.MainBar.Bar == string.Empty)
                        {
                            string w = "・" + err + "に主筋径が定義されていません。";
                            if (message.ToString().IndexOf(err) == -1) message.Append(w + "\r\n");
                        }
                        else if (sc.BaseBar.BandBar.Bar == string.Empty || sc.TopBar.BandBar.Bar == string.Empty)
                        {
                            string w = "・" + err + "に帯筋径が定義されていません。";
                            if (message.ToString().IndexOf(err) == -1) message.Append(w + "\r\n");
                        }
                        else if (sc.BaseBar.BandPitch == 0 || sc.TopBar.BandPitch == 0)
                        {
                            string w = "・" + err + "の帯筋ﾋﾟｯﾁが0になっています。";
                            if (message.ToString().IndexOf(err) == -1) message.Append(w + "\r\n");
                        }
                    }
                }

                //Column/Post
                List<StbColumn> columns = new List<StbColumn>();
                // Columns and posts are handled in one pass; their Kind tells them apart for
                // colour and for the stored kind.
                columns.AddRange(stb.Columns);
                columns.AddRange(stb.Posts);
                for (int i = 0; i < columns.Count; i++)
                {
                    StbColumn sc = columns[i];
                    // Only RC members are drawn; members of any other structure type are skipped.
                    if (sc.Structure == "RC")
                    {
                        StbPoint3D pB = stb.GetPoint(sc.IdBottom);
                        StbPoint3D pT = stb.GetPoint(sc.IdTop);

                        string floor = sc.SectionRc.Floor;
                        // The section's floor is used when it names a known floor; otherwise the
                        // floor is derived from the bottom node's height.
                        if (m_Rcd.FloorList.Find(fl => fl.Name == floor) == null) floor = m_Rcd.GetFloor((float)pB.Z);

                        // Member ends are node positions plus their offsets; the offset and raw
                        // coordinates are both kept in Info below.
                        StbPoint3D psB = new StbPoint3D(pB.X + sc.OffsetBottomX, pB.Y + sc.OffsetBottomY, pB.Z + sc.OffsetBottomZ, false);
                        StbPoint3D peB = new StbPoint3D(pT.X + sc.OffsetTopX, pT.Y + sc.OffsetTopY, pT.Z + sc.OffsetTopZ, false);
                        // In plan the column is a point shape at the offset bottom position,
                        // turned by the member's rotation.
                        PointF pt = new PointF((float)psB.X, (float)psB.Y);
                        float angle = (float)sc.Rotate;
                        string title = "";
                        PointShapeEnum shape = PointShapeEnum.Rectangle;
                        // Only a circular (円形) section draws as a circle; every other shape draws
                        // as a rectangle.
                        if (sc.SectionRc.Shape == "円形") shape = PointShapeEnum.Circle;
                        SizeF size = sc.SectionRc.Size;
                        Color color = Rcd.ColorColumn;
                        if (sc.Kind == "POST") color = Rcd.ColorPost;
                        DashStyle style = DashStyle.Solid;
                        string subLayer = "Column_" + floor;

                        PointObject po = new PointObject(pt, angle, title, shape, size, color, 1, style, subLayer);

                        po.Id = sc.Id;
                        po.Info.Set("Code", sc.SectionRc.Name);
                        po.Info.Set("Floor", floor);
                        // Kind is 柱 for COLUMN and 間柱 for anything else, which here covers posts.
                        if (sc.Kind == "COLUMN") po.Info.Set("Kind", "柱");
                        else po.Info.Set("Kind", "間柱"); //POST
                        po.Info.Set("BottomLevel", m_Rcd.GetLevelString((float)psB.Z));
                        po.Info.Set("TopLevel", m_Rcd.GetLevelString((float)peB.Z));
                        // A zero extra value means not set, so the column default is used; any
                        // non-zero value, even a negative one, is kept.
                        if (sc.AddStartX != 0) po.Info.Set("AddWest", sc.AddStartX); else po.Info.Set("AddWest", Default.AddColumn);
                        if (sc.AddEndX != 0) po.Info.Set("AddEast", sc.AddEndX); else po.Info.Set("AddEast", Default.AddColumn);
                        if (sc.AddStartY != 0) po.Info.Set("AddSouth", sc.AddStartY); else po.Info.Set("AddSouth", Default.AddColumn);
                        if (sc.AddEndY != 0) po.Info.Set("AddNorth", sc.AddEndY); else po.Info.Set("AddNorth", Default.AddColumn);
                        // Hoop start distance is fixed at 50 for every imported column.
                        po.Info.Set("BandStart", 50);
                        if (sc.Rotate != 0) po.Info.Set("Rotate", sc.Rotate);

                        // For a column spanning several floors, the sub-layer becomes the inner
                        // entries of the floor list: fls = {2, 3, 4, 5} gives Column_3,Column_4,
                        // dropping the first and last; with two or fewer entries the single floor
                        // layer stays.
                        string[] fls = m_Rcd.GetColumnFloor(po);
                        if (fls.Length > 2)
                        {
                            StringBuilder sb = new StringBuilder();
                            for (int j = 1; j < fls.Length - 1; j++)
                            {
                                sb.Append("Column_" + fls[j]);
                                if (j < fls.Length - 2) sb.Append(",");
                            }
                            po.SubLayer = sb.ToString();
                        }

                        // IdBottom, IdTop and IdSection link the drawing object back to the file's
                        // nodes and section.
                        po.Id = sc.Id;
                        po.Info.Set("IdBottom", sc.IdBottom);
                        po.Info.Set("IdTop", sc.IdTop);
                        po.Info.Set("IdSection", sc.IdSection);
                        // S* keys hold the offset ends, NS* keys hold the raw node positions, and
                        // the offsets are stored too, so either form can be rebuilt from the
                        // other.
                        po.Info.Set("SX", psB.X);
                        po.Info.Set("SY", psB.Y);
                        po.Info.Set("SZ", psB.Z);
                        po.Info.Set("EX", peB.X);
                        po.Info.Set("EY", peB.Y);
                        po.Info.Set("EZ", peB.Z);
                        po.Info.Set("NSX", pB.X);
                        po.Info.Set("NSY", pB.Y);
                        po.Info.Set("NSZ", pB.Z);
                        po.Info.Set("NEX", pT.X);
                        po.Info.Set("NEY", pT.Y);
                        po.Info.Set("NEZ", pT.Z);
                        po.Info.Set("OffsetBottomX", sc.OffsetBottomX);
                        po.Info.Set("OffsetBottomY", sc.OffsetBottomY);
                        po.Info.Set("OffsetBottomZ", sc.OffsetBottomZ);
                        po.Info.Set("OffsetTopX", sc.OffsetTopX);
                        po.Info.Set("OffsetTopY", sc.OffsetTopY);
                        po.Info.Set("OffsetTopZ", sc.OffsetTopZ);
                        po.Info.Set("Size", sc.SectionRc.SizeString);

                        dp.Points.Add(po);
                    }
                }

                //SecBeam
                for (int i = 0; i < stb.SecBeamsRc.Count; i++)
                {
                    // Beam sections follow the same pattern as column sections: stored first, then
                    // checked, with at most one warning each.
                    SecBeam sb = new SecBeam();
                    sb.CopyStb(stb.SecBeamsRc[i], m_Rcd.FloorName);
                    m_Rcd.SecBeams.Add(sb);

                    string id = sb.Id.ToString();
                    string rFloor = sb.Floor;
                    string rName = sb.Name;
                    string err = "梁:" + rFloor + rName + "(Id=" + id + ")";

                    if (sb.IsSameBarArrangement)
                    {
                        // For beams the main bar diameter is checked first, then the top and
                        // bottom main bar counts, then stirrup diameter and pitch; only the first
                        // failure is reported.
                        if (sb.Bar.MainBar.Bar == string.Empty)
                        {
                            string w = "・" + err + "に主筋径が定義されていません。";
                            if (message.ToString().IndexOf(err) == -1) message.Append(w + "\r\n");
                        }
                        else if (sb.Bar.NofMainTop1 == 0 || sb.Bar.NofMainBottom1 == 0)
                        {
                            string w = "・" + err + "の主筋本数が0になっています。";
                            if (message.ToString().IndexOf(err) == -1) message.Append(w + "\r\n");
                        }
                        else if (sb.Bar.StirrupBar.Bar == string.Empty)
                        {
                            string w = "・" + err + "にあばら筋径が定義されていません。";
                            if (message.ToString().IndexOf(err) == -1) message.Append(w + "\r\n");
                        }
                        else if (sb.Bar.StirrupPitch == 0)
                        {
                            string w = "・" + err + "のあばら筋ﾋﾟｯﾁが0になっています。";
                            if (message.ToString().IndexOf(err) == -1) message.Append(w + "\r\n");
                        }
                    }
                    else
                    {
                        // With separate arrangements, start, center and end are each checked and
                        // null positions are skipped; a fault at the start blocks reports for
                        // later positions because the label is then already in the message.
                        BarBeam[] bars = new BarBeam[] { sb.BarStart, sb.BarCenter, sb.BarEnd };
                        for (int ind = 0; ind < bars.Length; ind++)
                        {
                            if (bars[ind] != null)
                            {
                                if (bars[ind].MainBar.Bar == string.Empty)
                                {
                                    string w = "・" + err + "に主筋径が定義されていません。";
                                    if (message.ToString().IndexOf(err) == -1) message.Append(w + "\r\n");
                                }
                                else if (bars[ind].NofMainTop1 == 0 || bars[ind].NofMainBottom1 == 0)
                                {
                                    string w = "・" + err + "の主筋本数が0になっています。";
                                    if (message.ToString().IndexOf(err) == -1) message.Append(w + "\r\n");
                                }
                                else if (bars[ind].StirrupBar.Bar == string.Empty)
                                {
                                    string w = "・" + err + "にあばら筋径が定義されていません。";
                                    if (message.ToString().IndexOf(err) == -1) message.Append(w + "\r\n");
                                }
                                else if (bars[ind].StirrupPitch == 0)
                                {
                                    string w = "・" + err + "のあばら筋ﾋﾟｯﾁが0になっています。";
                                    if (message.ToString().IndexOf(err) == -1) message.Append(w + "\r\n");
                                }
                            }
                        }
                    }
                }

                //Beam/Girder
                List<StbBeam> beams = new List<StbBeam>();
                // Girders are listed before beams, so girders are added to dp.Lines first.
                beams.AddRange(stb.Girders);
                beams.AddRange(stb.Beams);
                for (int i = 0; i < beams.Count; i++)
                {
                    StbBeam sb = beams[i];
                    if (sb.Structure == "RC")
                    {
                        StbPoint3D pS = stb.GetPoint(sb.IdStart);
                        StbPoint3D pE = stb.GetPoint(sb.IdEnd);

                        string floor = sb.SectionRc.Floor;
                        // The floor falls back to the start node's height when the section's floor
                        // is not a known floor.
                        if (m_Rcd.FloorList.Find(fl => fl.Name == floor) == null) floor = m_Rcd.GetFloor((float)pS.Z);

                        StbPoint3D psS = new StbPoint3D(pS.X + sb.OffsetStartX, pS.Y + sb.OffsetStartY, pS.Z + sb.OffsetStartZ, false);
                        StbPoint3D peE = new StbPoint3D(pE.X + sb.OffsetEndX, pE.Y + sb.OffsetEndY, pE.Z + sb.OffsetEndZ, false);
                        PointF ptS = new PointF((float)psS.X, (float)psS.Y);
                        PointF ptE = new PointF((float)peE.X, (float)peE.Y);
                        string title = "";
                        // Colour and kind both depend on the section kind: only BEAM counts as 小梁,
                        // and every other kind is stored as 大梁.
                        Color color = Rcd.ColorGirder;
                        if (sb.SectionRc.Kind == "BEAM") color = Rcd.ColorBeam;
                        DashStyle style = DashStyle.Solid;
                        string subLayer = "Beam_" + floor;

                        LineObject lo = new LineObject(ptS, ptE, title, color, 1, style, subLayer);

                        lo.Id = sb.Id;
                        // The line's drawn thickness is the section width W.
                        lo.Thickness = (float)sb.SectionRc.Size.W;
                        lo.Info.Set("Code", sb.SectionRc.Name);
                        lo.Info.Set("Floor", floor);
                        if (sb.SectionRc.Kind != "BEAM") lo.Info.Set("Kind", "大梁"); else lo.Info.Set("Kind", "小梁"); //GIRDER/SUB_GIRDER/JOIST/BEAM
                        lo.Info.Set("StartLevel", m_Rcd.GetLevelString((float)psS.Z));
                        lo.Info.Set("EndLevel", m_Rcd.GetLevelString((float)peE.Z));
                        // Haunch lengths are stored only when positive, so a beam without haunches
                        // has no Haunch keys.
                        if (sb.HaunchStart > 0) lo.Info.Set("HaunchStart", sb.HaunchStart);
                        if (sb.HaunchEnd > 0) lo.Info.Set("HaunchEnd", sb.HaunchEnd);
                        lo.Info.Set("Size", sb.SectionRc.Size.W.ToString() + "x" + sb.SectionRc.Size.D.ToString());
                        // As for columns, a zero extra value falls back to the beam default on
                        // each of the four sides.
                        if (sb.AddLeft != 0) lo.Info.Set("AddLeft", sb.AddLeft); else lo.Info.Set("AddLeft", Default.AddBeam);
                        if (sb.AddRight != 0) lo.Info.Set("AddRight", sb.AddRight); else lo.Info.Set("AddRight", Default.AddBeam);
                        if (sb.AddBottom != 0) lo.Info.Set("AddBottom", sb.AddBottom); else lo.Info.Set("AddBottom", Default.AddBeam);
                        if (sb.AddTop != 0) lo.Info.Set("AddTop", sb.AddTop); else lo.Info.Set("AddTop", Default.AddBeam);
                        // Stirrup start distance is fixed at 50 for every imported beam.
                        lo.Info.Set("StirrupStart", 50);

                        lo.Id = sb.Id;
                        lo.Info.Set("IdStart", sb.IdStart);
                        lo.Info.Set("IdEnd", sb.IdEnd);
                        lo.Info.Set("IdSection", sb.IdSection);
                        lo.Info.Set("SX", psS.X);
                        lo.Info.Set("SY", psS.Y);
                        lo.Info.Set("SZ", psS.Z);
                        lo.Info.Set("EX", peE.X);
                        lo.Info.Set("EY", peE.Y);
                        lo.Info.Set("EZ", peE.Z);
                        lo.Info.Set("NSX", pS.X);
                        lo.Info.Set("NSY", pS.Y);
                        lo.Info.Set("NSZ", pS.Z);
                        lo.Info.Set("NEX", pE.X);
                        lo.Info.Set("NEY", pE.Y);
                        lo.Info.Set("NEZ", pE.Z);
                        lo.Info.Set("OffsetStartX", sb.OffsetStartX);
                        lo.Info.Set("OffsetStartY", sb.OffsetStartY);
                        lo.Info.Set("OffsetStartZ", sb.OffsetStartZ);
                        lo.Info.Set("OffsetEndX", sb.OffsetEndX);
                        lo.Info.Set("OffsetEndY", sb.OffsetEndY);
                        lo.Info.Set("OffsetEndZ", sb.OffsetEndZ);

                        dp.Lines.Add(lo);
                    }
                }

                //SecWall
                for (int i = 0; i < stb.SecWallsRc.Count; i++)
                {
                    // Wall sections are copied without a floor suffix, unlike column and beam
                    // sections.
                    SecWall sw = new SecWall();
                    sw.CopyStb(stb.SecWallsRc[i]);
                    m_Rcd.SecWalls.Add(sw);

                    string id = sw.Id.ToString();
                    string rName = sw.Name;
                    string err = "壁:" + rName + "(Id=" + id + ")";

                    // A thickness below 120 is raised to 120 in the stored section and reported; a
                    // thickness of exactly 120 passes.
                    if (sw.t < 120)
                    {
                        sw.t = 120;
                        string w = "・" + err + "の壁厚が120mm以下となっています。";
                        if (message.ToString().IndexOf(err) == -1) message.Append(w + "\r\n");
                    }

                    // Four middle-zone bars are read, named X1, Y1, X2 and Y2 here; a double layer
                    // wall needs all four and a single layer wall only X1 and Y1.
                    Rebar barX1 = sw.GetRebar(true, true, "MIDDLE");
                    Rebar barY1 = sw.GetRebar(false, true, "MIDDLE");
                    Rebar barX2 = sw.GetRebar(true, false, "MIDDLE");
                    Rebar barY2 = sw.GetRebar(false, false, "MIDDLE");

                    if (!sw.IsSingle)
                    {
                        if (barX1.Bar == string.Empty || barY1.Bar == string.Empty || barX2.Bar == string.Empty || barY2.Bar == string.Empty)
                        {
                            string w = "・" + err + "に壁筋が定義されていません。";
                            if (message.ToString().IndexOf(err) == -1) message.Append(w + "\r\n");
                        }
                    }
                    else
                    {
                        if (barX1.Bar == string.Empty || barY1.Bar == string.Empty)
                        {
                            string w = "・" + err + "に壁筋が定義されていません。";
                            if (message.ToString().IndexOf(err) == -1) message.Append(w + "\r\n");
                        }
                    }
                }

                //Wall
                List<StbWall> walls = new List<StbWall>();
                walls.AddRange(stb.Walls);
                for (int i = 0; i < walls.Count; i++)
                {
                    StbWall sw = walls[i];
                    // Only RC walls become drawing objects.
                    if (sw.Structure == "RC")
                    {
                        // Corners are read in the order 0, 1, 3, 2, so p2 holds node 3 and p3
                        // holds node 2; p2 later gives the top level, so node 3 is taken as lying
                        // above node 0, and at least four nodes are required.
                        StbPoint3D p0 = stb.GetPoint(sw.Nodes[0].IdNode);
                        StbPoint3D p1 = stb.GetPoint(sw.Nodes[1].IdNode);
                        StbPoint3D p2 = stb.GetPoint(sw.Nodes[3].IdNode);
                        StbPoint3D p3 = stb.GetPoint(sw.Nodes[2].IdNode);

                        //More than four nodes: use the bounding rectangle
                        if (sw.Nodes.Length > 4)
                        {
                            // The minimum and maximum X, Y and Z over all nodes make p0 and p1 the
                            // bottom corners and p2 and p3 the top corners, with p0 and p2 at the
                            // minimum X and Y.
                            double vX0 = 999999, vY0 = 999999, vZ0 = 999999; //min
                            double vX1 = -999999, vY1 = -999999, vZ1 = -999999; //max
                            for (int k = 0; k < sw.Nodes.Length; k++)
                            {
                                StbPoint3D p = stb.GetPoint(sw.Nodes[k].IdNode);
                                if (p.X < vX0) vX0 = p.X;
                                if (p.Y < vY0) vY0 = p.Y;
                                if (p.Z < vZ0) vZ0 = p.Z;
                                if (p.X > vX1) vX1 = p.X;
                                if (p.Y > vY1) vY1 = p.Y;
                                if (p.Z > vZ1) vZ1 = p.Z;
                            }
                            p0.X = vX0; p2.X = vX0;
                            p1.X = vX1; p3.X = vX1;

                            p0.Y = vY0; p2.Y = vY0;
                            p1.Y = vY1; p3.Y = vY1;

                            p0.Z = vZ0; p1.Z = vZ0;
                            p2.Z = vZ1; p3.Z = vZ1;
                        }

                        // The floor comes from the bottom corner's height before offsets are
                        // applied.
                        string floor = m_Rcd.GetFloor((float)p0.Z);


                        // Offsets follow the same swapped order, so node 3's offset goes to ps2
                        // and node 2's offset goes to ps3.
                        StbPoint3D ps0 = new StbPoint3D(p0.X + sw.Nodes[0].OffsetX, p0.Y + sw.Nodes[0].OffsetY, p0.Z + sw.Nodes[0].OffsetZ, false);
                        StbPoint3D ps1 = new StbPoint3D(p1.X + sw.Nodes[1].OffsetX, p1.Y + sw.Nodes[1].OffsetY, p1.Z + sw.Nodes[1].OffsetZ, false);
                        StbPoint3D ps2 = new StbPoint3D(p2.X + sw.Nodes[3].OffsetX, p2.Y + sw.Nodes[3].OffsetY, p2.Z + sw.Nodes[3].OffsetZ, false);
                        StbPoint3D ps3 = new StbPoint3D(p3.X + sw.Nodes[2].OffsetX, p3.Y + sw.Nodes[2].OffsetY, p3.Z + sw.Nodes[2].OffsetZ, false);
                        // In plan the wall is the line between the two bottom corners, ps0 to ps1.
                        PointF pt0 = new PointF((float)ps0.X, (float)ps0.Y);
                        PointF pt1 = new PointF((float)ps1.X, (float)ps1.Y);
                        string title = "";
                        Color color = Rcd.ColorWall;
                        DashStyle style = DashStyle.Solid;
                        string subLayer = "Wall_" + floor;

                        LineObject lo = new LineObject(pt0, pt1, title, color, 1, style, subLayer);

                        lo.Id = sw.Id;
                        // Drawn thickness comes from the member's own section and is never less
                        // than 50.
                        lo.Thickness = (float)sw.SectionRc.t;
                        if (lo.Thickness < 50) lo.Thickness = 50;
                        lo.IsFill = true;
                        lo.FillColor = Rcd.FillColorWall;
                        lo.Info.Set("Code", sw.SectionRc.Name);
                        lo.Info.Set("Floor", floor);
                        // Which side is outside depends on sign type and line direction: TYPE_PLUS
                        // marks left/top (左･上が外) on a non-vertical line and right/bottom (右･下が外)
                        // on a vertical one, TYPE_MINUS is the reverse, and other types store no
                        // Outside key.
                        if (sw.TypeOutside == "TYPE_PLUS")
                        {
                            if (!lo.IsVertical) lo.Info.Set("Outside", "左･上が外"); else lo.Info.Set("Outside", "右･下が外");
                        }
                        else if (sw.TypeOutside == "TYPE_MINUS")
                        {
                            if (!lo.IsVertical) lo.Info.Set("Outside", "右･下が外"); else lo.Info.Set("Outside", "左･上が外");
                        }
                        lo.Info.Set("BottomLevel", m_Rcd.GetLevelString((float)ps0.Z));
                        // The top level uses ps2, the offset corner taken from node 3.
                        lo.Info.Set("TopLevel", m_Rcd.GetLevelString((float)ps2.Z));
                        if (sw.AddLeft != 0) lo.Info.Set("AddLeft", sw.AddLeft); else lo.Info.Set("AddLeft", Default.AddWall);
                        if (sw.AddRight != 0) lo.Info.Set("AddRight", sw.AddRight); else lo.Info.Set("AddRight", Default.AddWall);
                        lo.Info.Set("BasePoint", "50,50");

                        // Walls spanning several floors get a combined sub-layer from the inner
                        // floor entries, as for columns.
                        string[] fls = m_Rcd.GetWallFloor(lo);
                        if (fls.Length > 2)
                        {
                            StringBuilder sb = new StringBuilder();
                            for (int j = 1; j < fls.Length - 1; j++)
                            {
                                sb.Append("Wall_" + fls[j]);
                                if (j < fls.Length - 2) sb.Append(",");
                            }
                            lo.SubLayer = sb.ToString();
                        }

                        lo.Id = sw.Id;
                        lo.Info.Set("IdSection", sw.IdSection);
                        // X2/Y2/Z2 take ps3 and X3/Y3/Z3 take ps2, so the Info indices match the
                        // file's node numbers again after the swapped reading.
                        lo.Info.Set("X0", ps0.X);
                        lo.Info.Set("Y0", ps0.Y);
                        lo.Info.Set("Z0", ps0.Z);
                        lo.Info.Set("X1", ps1.X);
                        lo.Info.Set("Y1", ps1.Y);
                        lo.Info.Set("Z1", ps1.Z);
                        lo.Info.Set("X2", ps3.X);
                        lo.Info.Set("Y2", ps3.Y);
                        lo.Info.Set("Z2", ps3.Z);
                        lo.Info.Set("X3", ps2.X);
                        lo.Info.Set("Y3", ps2.Y);
                        lo.Info.Set("Z3", ps2.Z);
                        // Node ids and offsets are stored as strings, while the coordinates are
                        // stored as numbers.
                        lo.Info.Set("Node0", sw.Nodes[0].IdNode.ToString());
                        lo.Info.Set("Node1", sw.Nodes[1].IdNode.ToString());
                        lo.Info.Set("Node2", sw.Nodes[2].IdNode.ToString());
                        lo.Info.Set("Node3", sw.Nodes[3].IdNode.ToString());
                        lo.Info.Set("Offset0X", sw.Nodes[0].OffsetX.ToString());
                        lo.Info.Set("Offset0Y", sw.Nodes[0].OffsetY.ToString());
                        lo.Info.Set("Offset0Z", sw.Nodes[0].OffsetZ.ToString());
                        lo.Info.Set("Offset1X", sw.Nodes[1].OffsetX.ToString());
                        lo.Info.Set("Offset1Y", sw.Nodes[1].OffsetY.ToString());
                        lo.Info.Set("Offset1Z", sw.Nodes[1].OffsetZ.ToString());
                        lo.Info.Set("Offset2X", sw.Nodes[2].OffsetX.ToString());
                        lo.Info.Set("Offset2Y", sw.Nodes[2].OffsetY.ToString());
                        lo.Info.Set("Offset2Z", sw.Nodes[2].OffsetZ.ToString());
                        lo.Info.Set("Offset3X", sw.Nodes[3].OffsetX.ToString());
                        lo.Info.Set("Offset3Y", sw.Nodes[3].OffsetY.ToString());
                        lo.Info.Set("Offset3Z", sw.Nodes[3].OffsetZ.ToString());
                        // N* keys hold corner positions before offsets; for walls with more than
                        // four nodes these are the bounding-box corners, not nodes from the file.
                        lo.Info.Set("NX0", p0.X);
                        lo.Info.Set("NY0", p0.Y);
                        lo.Info.Set("NZ0", p0.Z);
                        lo.Info.Set("NX1", p1.X);
                        lo.Info.Set("NY1", p1.Y);
                        lo.Info.Set("NZ1", p1.Z);
                        lo.Info.Set("NX2", p3.X);
                        lo.Info.Set("NY2", p3.Y);
                        lo.Info.Set("NZ2", p3.Z);
                        lo.Info.Set("NX3", p2.X);
                        lo.Info.Set("NY3", p2.Y);
                        lo.Info.Set("NZ3", p2.Z);

                        // The converted wall section with the same name; it is used only for the
                        // edge bars below and may be null.
                        SecWall swc = m_Rcd.SecWalls.Find(w => w.Name == sw.SectionRc.Name);

                        //Openings
                        for (int j = 0; j < sw.Opens.Count; j++)
                        {
                            // Every opening is stored as a rectangle measured from the wall start
                            // (壁始端) and the wall bottom (壁下端).
                            string shape = "矩形";
                            string typeX = "壁始端";
                            string typeY = "壁下端";
                            float origX = (float)sw.Opens[j].PositionX;
                            float lenX = (float)sw.Opens[j].LengthX;
                            float origY = (float)sw.Opens[j].PositionY;
                            float lenY = (float)sw.Opens[j].LengthY;
                            float angle = (float)sw.Opens[j].Rotate;

                            // Counts, bars, strengths and lengths for vertical, horizontal and
                            // diagonal bars start as zero or empty, and stay that way when no
                            // arrangement of that kind exists.
                            int num1 = 0; int num2 = 0; int num3 = 0;
                            string type1 = string.Empty; string type2 = string.Empty; string type3 = string.Empty;
                            string size1 = string.Empty; string size2 = string.Empty; string size3 = string.Empty;
                            float leng1 = 0; float leng2 = 0; float leng3 = 0;

                            // An opening's own section takes priority, and the wall section's
                            // opening bars are used only without one; in both cases the first
                            // entry whose Pos matches, ignoring case, is taken.
                            if (sw.Opens[j].Section != null)
                            {
                                StbSecBarArrangementOpenWall vopen = sw.Opens[j].Section.BarArrangement.Find(ba => ba.Pos.ToUpper() == "VERTICAL");
                                if (vopen != null)
                                {
                                    num1 = vopen.N;
                                    type1 = vopen.Rebar.Bar;
                                    size1 = vopen.Rebar.Strength;
                                    leng1 = (float)vopen.Length;
                                }

                                StbSecBarArrangementOpenWall hopen = sw.Opens[j].Section.BarArrangement.Find(ba => ba.Pos.ToUpper() == "HORIZONTAL");
                                if (hopen != null)
                                {
                                    num2 = hopen.N;
                                    type2 = hopen.Rebar.Bar;
                                    size2 = hopen.Rebar.Strength;
                                    leng2 = (float)hopen.Length;
                                }

                                StbSecBarArrangementOpenWall xopen = sw.Opens[j].Section.BarArrangement.Find(ba => ba.Pos.ToUpper() == "DIAGONAL");
                                if (xopen != null)
                                {
                                    num3 = xopen.N;
                                    type3 = xopen.Rebar.Bar;
                                    size3 = xopen.Rebar.Strength;
                                    leng3 = (float)xopen.Length;
                                }
                            }
                            else
                            {
                                StbSecBarArrangementWall vbar = sw.SectionRc.BarArrangementOpen.Find(ba => ba.Pos.ToUpper() == "VERTICAL");
                                if (vbar != null)
                                {
                                    num1 = vbar.N;
                                    type1 = vbar.Rebar.Bar;
                                    size1 = vbar.Rebar.Strength;
                                    leng1 = (float)vbar.Length;
                                }

                                StbSecBarArrangementWall hbar = sw.SectionRc.BarArrangementOpen.Find(ba => ba.Pos.ToUpper() == "HORIZONTAL");
                                if (hbar != null)
                                {
                                    num2 = hbar.N;
                                    type2 = hbar.Rebar.Bar;
                                    size2 = hbar.Rebar.Strength;
                                    leng2 = (float)hbar.Length;
                                }

                                StbSecBarArrangementWall xbar = sw.SectionRc.BarArrangementOpen.Find(ba => ba.Pos.ToUpper() == "DIAGONAL");
                                if (xbar != null)
                                {
                                    num3 = xbar.N;
                                    type3 = xbar.Rebar.Bar;
                                    size3 = xbar.Rebar.Strength;
                                    leng3 = (float)xbar.Length;
                                }
                            }

                            // Tag packs the opening into five |-separated groups: shape and
                            // reference types; X position, X length, Y position, Y length and
                            // angle; then n,bar,strength,length for the vertical, horizontal and
                            // diagonal bars in that order.
                            string sSize1 = shape + "," + typeX + "," + typeY;
                            sSize1 = sSize1 + "|" + origX.ToString() + "," + lenX.ToString() + "," + origY.ToString() + "," + lenY.ToString() + "," + angle;
                            sSize1 = sSize1 + "|" + num1.ToString() + "," + type1 + "," + size1 + "," + leng1.ToString();
                            sSize1 = sSize1 + "|" + num2.ToString() + "," + type2 + "," + size2 + "," + leng2.ToString();
                            sSize1 = sSize1 + "|" + num3.ToString() + "," + type3 + "," + size3 + "," + leng3.ToString();
                            // The opening is placed along the wall by its X position and length
                            // and takes the wall's drawn thickness.
                            OpenObject oo = new OpenObject(sw.Opens[j].Name, origX, lenX, lo.Thickness);
                            oo.Tag = sSize1;
                            oo.Color = Color.Black;
                            oo.ShowCrossLine = true;
                            oo.IsFill = false;
                            oo.FillColor = Color.White;

                            lo.Opens.Add(oo);
                        }

                        //Edge bars
                        if (swc != null)
                        {
                            Rebar barX1 = swc.Bar.BarEdgeStart;
                            Rebar barX2 = swc.Bar.BarEdgeEnd;
                            Rebar barY1 = swc.Bar.BarEdgeBottom;
                            Rebar barY2 = swc.Bar.BarEdgeTop;

                            if (barX1.N > 0 || barX2.N > 0 || barY1.N > 0 || barY2.N > 0)
                            {
                                // The Edge value lists start, end, bottom and top, each as
                                // bar,strength,length,pitch, joined by |.
                                string value = barX1.Bar + "," + barX1.Strength + "," + barX1.Length.ToString() + "," + barX1.Pitch.ToString();
                                value = value + "|" + barX2.Bar + "," + barX2.Strength + "," + barX2.Length.ToString() + "," + barX2.Pitch.ToString();
                                value = value + "|" + barY1.Bar + "," + barY1.Strength + "," + barY1.Length.ToString() + "," + barY1.Pitch.ToString();
                                value = value + "|" + barY2.Bar + "," + barY2.Strength + "," + barY2.Length.ToString() + "," + barY2.Pitch.ToString();

                                lo.Info.Set("Edge", value);
                            }
                        }

                        dp.Lines.Add(lo);
                    }
                }

                //SecSlab
                for (int i = 0; i < stb.SecSlabsRc.Count; i++)
                {
                    SecSlab ss = new SecSlab();
                    ss.CopyStb(stb.SecSlabsRc[i]);
                    // With the simplified bar form setting, a section is converted only when m_Rcd
                    // reports that the change is possible.
                    if (Rcd.SlabBarFormSimplified)
                    {
                        if (m_Rcd.IsPossibleChangeSlab(ss)) m_Rcd.ChangeSlabBarForm(ss, "");
                    }
                    m_Rcd.SecSlabs.Add(ss);

                    // The slab label serves the same one-warning-per-section rule as the other
                    // sections.
                    string id = ss.Id.ToString();
                    string rName = ss.Name;
                    string err = "ｽﾗﾌﾞ:" + rName + "(Id=" + id + ")";


                    // A thickness below 80 is raised to 80 in the stored section and reported.
                    if (ss.t < 80)
                    {
                        ss.t = 80;
                        string w = "・" + err + "のｽﾗﾌﾞ厚が80mm以下となっています。";
                        if (message.ToString().IndexOf(err) == -1) message.Append(w + "\r\n");
                    }

                    // Bars are read for the 柱列帯 zone; as for walls, a double layer slab needs all
                    // four and a single layer slab only X1 and Y1.
                    Rebar barX1 = ss.GetRebar(true, true, true, "柱列帯");
                    Rebar barY1 = ss.GetRebar(false, true, true, "柱列帯");
                    Rebar barX2 = ss.GetRebar(true, false, true, "柱列帯");
                    Rebar barY2 = ss.GetRebar(false, false, true, "柱列帯");

                    if (!ss.IsSingle)
                    {
                        if (barX1.Bar == string.Empty || barY1.Bar == string.Empty || barX2.Bar == string.Empty || barY2.Bar == string.Empty)
                        {
                            string w = "・" + err + "にｽﾗﾌﾞ筋が定義されていません。";
                            if (message.ToString().IndexOf(err) == -1) message.Append(w + "\r\n");
                        }
                    }
                    else
                    {
                        if (barX1.Bar == string.Empty || barY1.Bar == string.Empty)
                        {
                            string w = "・" + err + "にｽﾗﾌﾞ筋が定義されていません。";
                            if (message.ToString().IndexOf(err) == -1) message.Append(w + "\r\n");
                        }
                    }
                }

                //Slab
                List<StbSlab> slabs = new List<StbSlab>();
                slabs.AddRange(stb.Slabs);
                for (int i = 0; i < slabs.Count; i++)
                {
                    StbSlab ss = slabs[i];
                    if (ss.Structure == "RC")
                    {
                        // ps keeps the raw node positions, p0 the offset positions, and pt0 their
                        // plan coordinates, which form the polygon.
                        StbPoint3D[] ps = new StbPoint3D[ss.Nodes.Length];
                        StbPoint3D[] p0 = new StbPoint3D[ss.Nodes.Length];
                        PointF[] pt0 = new PointF[ss.Nodes.Length];
                        for (int s = 0; s < ss.Nodes.Length; s++)
                        {
                            ps[s] = stb.GetPoint(ss.Nodes[s].IdNode);
                            p0[s] = new StbPoint3D(ps[s].X + ss.Nodes[s].OffsetX, ps[s].Y + ss.Nodes[s].OffsetY, ps[s].Z + ss.Nodes[s].OffsetZ, false);
                            pt0[s] = new PointF((float)p0[s].X, (float)p0[s].Y);
                        }

                        // The floor comes from the first node's raw height, while Level below
                        // stores the first node's offset height.
                        string floor = m_Rcd.GetFloor((float)ps[0].Z);

                        string title = "";
                        Color color = Rcd.ColorSlab;
                        DashStyle style = DashStyle.Solid;
                        string subLayer = "Slab_" + floor;

                        PolygonObject po = new PolygonObject(pt0, title, color, 1, style, subLayer);

                        po.Id = ss.Id;
                        po.ShowCrossLine = true;
                        po.Info.Set("Code", ss.SectionRc.Name);
                        po.Info.Set("Floor", floor);
                        po.Info.Set("Level", p0[0].Z);
                        // The thickness t is taken from the section depth.
                        po.Info.Set("t", ss.SectionRc.Depth);
                        po.Info.Set("LevelString", m_Rcd.GetLevelString((float)p0[0].Z));

                        // Direction is 水平 when the polygon is not landscape and 垂直 when it is.
                        if (!po.IsLandscape) po.Info.Set("Direction", "水平"); else po.Info.Set("Direction", "垂直");

                        // The base point is fixed at 50,50, the same value used for walls.
                        po.Info.Set("BasePoint", "50,50");

                        po.Info.Set("Id", ss.Id);
                        po.Info.Set("Nodes", ss.NodeString);
                        po.Info.Set("Offsets", ss.OffsetString);
                        // Up to four node points are stored. A triangular slab stores three, and
                        // any nodes after the fourth are not stored.
                        po.Info.Set("NodePoint0", ps[0].PointString);
                        po.Info.Set("NodePoint1", ps[1].PointString);
                        po.Info.Set("NodePoint2", ps[2].PointString);
                        if (ps.Length > 3) po.Info.Set("NodePoint3", ps[3].PointString);

                        dp.Polygons.Add(po);
                    }
                }

                //SecFooting
                for (int i = 0; i < stb.SecFoundationsRc.Count; i++)
                {
                    // Footing sections need bottom bars in both X and Y; a missing one gives a
                    // single warning.
                    SecFooting sf = new SecFooting();
                    sf.CopyStb(stb.SecFoundationsRc[i]);
                    m_Rcd.SecFootings.Add(sf);

                    string id = sf.Id.ToString();
                    string rName = sf.Name;
                    string err = "基礎:" + rName + "(Id=" + id + ")";

                    if (sf.Bar.BottomBarX.Bar == string.Empty || sf.Bar.BottomBarY.Bar == string.Empty)
                    {
                        string w = "・" + err + "に下端筋が定義されていません。";
                        if (message.ToString().IndexOf(err) == -1) message.Append(w + "\r\n");
                    }
                }

                //Footing
                List<StbFooting> footings = new List<StbFooting>();
                footings.AddRange(stb.Footings);
                for (int i = 0; i < footings.Count; i++)
                {
                    StbFooting sf = footings[i];

                    // The shape name picks the outline builder: Continuous footings follow a line
                    // between two nodes, and every other shape is placed on one node.
                    string shape = sf.SectionRc.Shape;

                    PolygonObject ppFoot = null;
                    string floor = string.Empty;
                    string level = string.Empty;


                    if (shape != "Continuous")
                    {
                        StbPoint3D pCenter = stb.GetPoint(sf.IdNode);
                        // The centre is the node plus plan offsets, but its Z is the footing's
                        // bottom level; the floor still uses the node height, while the level
                        // string uses the bottom level.
                        StbPoint3D p0 = new StbPoint3D(pCenter.X + sf.OffsetX, pCenter.Y + sf.OffsetY, sf.LevelBottom, false);
                        PointF pCenterP = new PointF((float)p0.X, (float)p0.Y);
                        floor = m_Rcd.GetFloor((float)pCenter.Z);
                        level = m_Rcd.GetLevelString((float)p0.Z);

                        float angle = (float)sf.Rotate;

                        // Tapered footings pass half sizes as ix and iy, and the taper height as
                        // base depth minus tip depth: DepthBase 1000 and DepthTip 300 give depth1
                        // = 300 and depth2 = 700.
                        if (shape == "TaperedRect")
                        {
                            float x = (float)sf.SectionRc.Size.Dx;
                            float y = (float)sf.SectionRc.Size.Dy;
                            float ix = (float)sf.SectionRc.Size.Dx / 2;
                            float iy = (float)sf.SectionRc.Size.Dy / 2;
                            float depth1 = (float)sf.SectionRc.Size.DepthTip;
                            float depth2 = (float)sf.SectionRc.Size.DepthBase - depth1;

                            ppFoot = SecFooting.GetTaperedRectFooting(pCenterP, x, y, ix, iy, depth1, depth2);

                            // Outlines are rotated about the footing centre, and only when the
                            // angle is non-zero.
                            if (angle != 0) ppFoot.Rotate(pCenterP, angle);
                        }
                        else if (shape == "Triangle")
                        {
                            float x = (float)sf.SectionRc.Size.Dx;
                            float y = (float)sf.SectionRc.Size.Dy;
                            float depth1 = (float)sf.SectionRc.Size.Depth;

                            ppFoot = SecFooting.GetTriangleFooting(pCenterP, x, y, depth1);

                            if (angle != 0) ppFoot.Rotate(pCenterP, angle);

                        }
                        else if (shape == "EquiTriangle")
                        {
                            float x = (float)sf.SectionRc.Size.Dbase;
                            float chamfer = (float)sf.SectionRc.Size.Chamfer;
                            float depth1 = (float)sf.SectionRc.Size.Depth;

                            ppFoot = SecFooting.GetEquiTriangleFooting(pCenterP, x, chamfer, depth1);

                            if (angle != 0) ppFoot.Rotate(pCenterP, angle);

                        }
                        else if (shape == "Octagon")
                        {
                            float x = (float)sf.SectionRc.Size.Dx;
                            float y = (float)sf.SectionRc.Size.Dy;
                            float chamfer1x = (float)sf.SectionRc.Size.Chamfer1X;
                            float chamfer1y = (float)sf.SectionRc.Size.Chamfer1Y;
                            float chamfer2x = (float)sf.SectionRc.Size.Chamfer2X;
                            float chamfer2y = (float)sf.SectionRc.Size.Chamfer2Y;
                            float chamfer3x = (float)sf.SectionRc.Size.Chamfer3X;
                            float chamfer3y = (float)sf.SectionRc.Size.Chamfer3Y;
                            float chamfer4x = (float)sf.SectionRc.Size.Chamfer4X;
                            float chamfer4y = (float)sf.SectionRc.Size.Chamfer4Y;
                            float depth1 = (float)sf.SectionRc.Size.Depth;

                            ppFoot = SecFooting.GetOctagonFooting(pCenterP, x, y, chamfer1x, chamfer1y, chamfer2x, chamfer2y, chamfer3x, chamfer3y, chamfer4x, chamfer4y, depth1);

                            if (angle != 0) ppFoot.Rotate(pCenterP, angle);

                        }
                        else
                        {

                            // Any shape not named above, a plain rectangle included, is built as a
                            // rectangle from Dx, Dy and Depth.
                            float x = (float)sf.SectionRc.Size.Dx;
                            float y = (float)sf.SectionRc.Size.Dy;
                            float depth1 = (float)sf.SectionRc.Size.Depth;

                            ppFoot = SecFooting.GetRectFooting(pCenterP, x, y, depth1);

                            if (angle != 0) ppFoot.Rotate(pCenterP, angle);
                        }
                    }
                    else
                    {
                        // A continuous footing runs between its start and end nodes in plan.
                        StbPoint3D p0 = stb.GetPoint(sf.IdStart);
                        StbPoint3D p1 = stb.GetPoint(sf.IdEnd);
                        LineObject lo = new LineObject(new PointF((float)p0.X, (float)p0.Y), new PointF((float)p1.X, (float)p1.Y));

                        // A non-zero offset shifts the whole line sideways by that distance
                        // through GetTranslated.
                        if (sf.Offset != 0)
                        {
                            lo = lo.GetTranslated((float)sf.Offset);
                        }

                        PointF ps = lo.Start;
                        PointF pe = lo.End;
                        // Z values come from the nodes, and the floor and level both use the start
                        // node's height.
                        StbPoint3D psP = new StbPoint3D(ps.X, ps.Y, p0.Z, false);
                        StbPoint3D peP = new StbPoint3D(pe.X, pe.Y, p1.Z, false);
                        floor = m_Rcd.GetFloor((float)psP.Z);
                        level = m_Rcd.GetLevelString((float)psP.Z);

                        string contype = sf.SectionRc.Size.ContinuousType;
                        float w = (float)sf.SectionRc.Size.Width;
                        float d1 = (float)sf.SectionRc.Size.DepthBase;
                        float d2 = (float)sf.SectionRc.Size.DepthTip;

                        // Setting the width as line thickness lets ToPolygonObject widen the line
                        // into a strip, whose points are copied into a new PolygonObject.
                        lo.Thickness = w;
                        PolygonObject poly = lo.ToPolygonObject();
                        ppFoot = new PolygonObject(poly.Points);

                        ppFoot.Info.Set("ContinuousType", contype);
                        ppFoot.Info.Set("DepthBase", d1);
                        ppFoot.Info.Set("DepthTip", d2);
                        // Depth is set to the base depth so continuous footings carry a Depth key
                        // like the other shapes.
                        ppFoot.Info.Set("Depth", d1);
                    }


                    // The common footing data is added only when an outline was built.
                    if (ppFoot != null)
                    {
                        ppFoot.Id = sf.Id;
                        ppFoot.Info.Set("Code", sf.SectionRc.Name);
                        ppFoot.Info.Set("Floor", floor);
                        ppFoot.Info.Set("Level", level);

                        ppFoot.Info.Set("BottomLevel", sf.LevelBottom);
                        // A zero extra value falls back to the footing default on each of the six
                        // sides.
                        if (sf.AddBottom != 0) ppFoot.Info.Set("AddBottom", sf.AddBottom); else ppFoot.Info.Set("AddBottom", Default.AddFooting);
                        if (sf.AddTop != 0) ppFoot.Info.Set("AddTop", sf.AddTop); else ppFoot.Info.Set("AddTop", Default.AddFooting);
                        if (sf.AddStartX != 0) ppFoot.Info.Set("AddWest", sf.AddStartX); else ppFoot.Info.Set("AddWest", Default.AddFooting);
                        if (sf.AddEndX != 0) ppFoot.Info.Set("AddEast", sf.AddEndX); else ppFoot.Info.Set("AddEast", Default.AddFooting);
                        if (sf.AddStartY != 0) ppFoot.Info.Set("AddSouth", sf.AddStartY); else ppFoot.Info.Set("AddSouth", Default.AddFooting);
                        if (sf.AddEndY != 0) ppFoot.Info.Set("AddNorth", sf.AddEndY); else ppFoot.Info.Set("AddNorth", Default.AddFooting);
                        ppFoot.Info.Set("Rotate", sf.Rotate);

                        dp.Polygons.Add(ppFoot);
                    }
                }

                // Joint normalization runs only after every member has been added, so it sees the
                // whole model.
                if (normalize)
                {
                    NormalizeJoint();
                }

                //Anchorage settings
                if (setFix)
                {
                    // Anchorage is applied only when the fix file exists; a missing file adds no
                    // message.
                    if (File.Exists(fixFileName))
                    {
                        List<Fix> fll = m_Rcd.GetFixList(fixFileName);

                        // A blank line separates earlier warnings from the anchorage counts.
                        if (message.Length > 0) message.Append("\r\n");

                        // Fix rules are applied to columns, beams, walls and slabs in that order,
                        // and each returned count is reported on its own line.
                        int fixNum = m_Rcd.SetColumnFix(dp, fll);
                        message.Append(fixNum.ToString() + "箇所の柱定着を設定しました。\r\n");

                        int fixwNum = m_Rcd.SetBeamFix(dp, fll);
                        message.Append(fixwNum.ToString() + "箇所の梁定着を設定しました。\r\n");

                        int fixfNum = m_Rcd.SetWallFix(dp, fll);
                        message.Append(fixfNum.ToString() + "箇所の壁定着を設定しました。\r\n");

                        int fixsNum = m_Rcd.SetSlabFix(dp, fll);
                        message.Append(fixsNum.ToString() + "箇所のｽﾗﾌﾞ定着を設定しました。\r\n");
                    }
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message);
            }
            finally
            {
                // The selection form is disposed in every outcome, when one exists.
                if (frmStbSelect != null) frmStbSelect.Dispose();
            }
            // The returned text is empty when no warning was raised and no anchorage was applied.
            return message.ToString();
        }

    }
}
