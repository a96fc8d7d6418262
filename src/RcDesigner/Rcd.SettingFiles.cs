/*
 * Joins two lines with a tangent arc of a given radius, puts a chain of touching lines in order,
 * and loads, saves and deletes the application's XML settings files. Each settings file is a
 * DataSet named "Rcd" with one table, and only its first row holds values. Readers copy matching
 * columns into the class's m_ fields. Writers rebuild the table from those fields and overwrite
 * the file in Shift-JIS. The Setup, Config and Parameter readers first create a missing file by
 * copying the same-named template from the startup folder. The read, write and copy routines
 * swallow every exception, so a failure just ends them part way, while GetSorted and the Delete
 * routines rethrow as ApplicationException.
 */
namespace RcDesigner
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;
    using System.Management;
    using System.Xml;
    using System.IO;
    using System.Text;

    using System.Net.NetworkInformation;

    using SYRALIO;
    using System.Drawing.Drawing2D;


    public partial class Rcd : IDisposable
    {

        /// <summary>
        /// Finds the arc of radius r that touches both lines and returns {centreX, centreY, a, b}.
        /// With isGDI, a and b are a start angle and a positive sweep in mirrored (360 minus)
        /// angles. Otherwise they are a start angle and an end angle as GetAngle measures them. The
        /// first two entries are the centre itself, not a corner of a bounding box.
        /// </summary>
        public float[] GetArcParameter(LineObject line1, LineObject line2, float r, bool isGDI = true)
        {
            // The lines' crossing point; each tangent point is measured out from here.
            var intCross = line1.GetCrossPoint(line2, true);
            var intAngle = DrawingPanel.GetAngleOfLines(line1, line2);
            // GetAngleOfLines gives degrees, converted here to radians for Math.Tan.
            var Q = Math.PI * intAngle / 180;
            var B = Math.Tan(Q / 2);
            // l = r / tan(Q/2) is the distance from the crossing to each tangent point. At 90° tan
            // 45° = 1, so l = r. At 60° tan 30° ≈ 0.577, so r = 10 gives l ≈ 17.3. An angle of 0
            // makes B zero and l infinite.
            var l = r / (float)B;

            var l1 = line1.GetRotated(intCross, intAngle / 2);
            var l2 = line2.GetRotated(intCross, -intAngle / 2);

            if (DrawingPanel.GetAngleOfLines(l1, l2) > 0.1f)
            {
                l1 = line1.GetRotated(intCross, -intAngle / 2);
                l2 = line2.GetRotated(intCross, intAngle / 2);
            }

            // The point at distance l on line1 is first taken with the true end flag. It is
            // retaken with the false flag when line1's End lies exactly on the crossing, so the
            // point is measured from the end that meets line2. Equals is an exact match, so an End
            // only near the crossing keeps the first choice.
            var m1 = line1.GetExtendedPoint(true, -l, true);
            if (line1.End.Equals(intCross))
                m1 = line1.GetExtendedPoint(false, -l, true);

            // Same end choice for line2.
            var m2 = line2.GetExtendedPoint(true, -l, true);
            if (line2.End.Equals(intCross))
                m2 = line2.GetExtendedPoint(false, -l, true);

            // Copies of each line turned 90° about its tangent point are the normals there, and
            // for a tangent arc both pass through the centre.
            var v1 = line1.Clone().GetRotated(m1, 90);
            var v2 = line2.Clone().GetRotated(m2, 90);

            // The crossing of the two normals is the arc's centre.
            var intCross2 = v1.GetCrossPoint(v2, true);

            // Each normal is split at its tangent point, and the half lying nearer the centre is
            // kept.
            var ts1 = v1.GetDivided(m1);
            var ts2 = v2.GetDivided(m2);
            if (DrawingPanel.GetDistanceFromPtoL(intCross2, ts1[0]) < DrawingPanel.GetDistanceFromPtoL(intCross2, ts1[1]))
                v1 = ts1[0];
            else
                v1 = ts1[1];

            if (DrawingPanel.GetDistanceFromPtoL(intCross2, ts2[0]) < DrawingPanel.GetDistanceFromPtoL(intCross2, ts2[1]))
                v2 = ts2[0];
            else
                v2 = ts2[1];

            // Whichever end of the kept half is not the tangent point is moved onto the centre, so
            // v1 becomes the radius from tangent point to centre.
            if (v1.Start.Equals(m1)) v1.End = intCross2;
            else v1.Start = intCross2;

            if (v2.Start.Equals(m2)) v2.End = intCross2;
            else v2.Start = intCross2;




            // [0] and [1] hold the centre; [2] and [3] are filled by one of the two angle rules
            // below.
            var gstr = new float[4];
            gstr[0] = intCross2.X;
            gstr[1] = intCross2.Y;

            if (isGDI)
            {
                // Angles of the two radii seen from the centre, mirrored as 360 minus the angle so
                // they run the other way round.
                var o1 = 360 - v1.GetAngle(intCross2);
                var o2 = 360 - v2.GetAngle(intCross2);

                // Under 180° apart, the arc starts at the smaller angle and sweeps by the
                // difference. Otherwise it starts at the larger angle and wraps past 0°, always
                // taking the short side. Example: o1 = 350 and o2 = 20 are 330 apart, so the arc
                // starts at 350 with sweep 360 − 350 + 20 = 30.
                if (Math.Abs(o1 - o2) < 180)
                {
                    if (o1 < o2)
                    {
                        gstr[2] = o1;
                        gstr[3] = o2 - o1;
                    }
                    else
                    {
                        gstr[2] = o2;
                        gstr[3] = o1 - o2;
                    }
                }
                else
                {
                    if (o1 < o2)
                    {
                        gstr[2] = o2;
                        gstr[3] = 360 - o2 + o1;
                    }
                    else
                    {
                        gstr[2] = o1;
                        gstr[3] = 360 - o1 + o2;
                    }
                }
            }
            else
            {
                // Raw angles are used here and returned as a start and an end angle rather than a
                // sweep.
                var o1 = v1.GetAngle(intCross2);
                var o2 = v2.GetAngle(intCross2);

                // A zero angle is handled on its own so 0° can stand for the end of the circle.
                // With o1 = 0 and o2 = 270 the pair is (270, 0), a 90° arc through 360. With o2 =
                // 90 the pair is (0, 90). If both angles are zero this branch returns (0, 0).
                if (o1 == 0f)
                {

                    if (Math.Abs(o2 - o1) > 180)
                    {
                        gstr[2] = o2;
                        gstr[3] = o1;
                    }
                    else
                    {
                        gstr[2] = o1;
                        gstr[3] = o2;
                    }

                }
                else if (o2 == 0f)
                {

                    // Mirror of the case above, with o2 as the zero angle.
                    if (Math.Abs(o2 - o1) > 180)
                    {
                        gstr[2] = o1;
                        gstr[3] = o2;
                    }
                    else
                    {
                        gstr[2] = o2;
                        gstr[3] = o1;
                    }
                }
                else
                {
                    // Neither angle is zero, so the pair is put in ascending order, or in
                    // descending order when the angles are more than 180° apart so the arc keeps
                    // to the short side across 0°.
                    if ((o1 < o2) == (Math.Abs(o1 - o2) <= 180))
                    {
                        gstr[2] = o1;
                        gstr[3] = o2;
                    }
                    else
                    {
                        gstr[2] = o2;
                        gstr[3] = o1;
                    }
                }
            }

            // Callers must read [2] and [3] according to isGDI: a sweep in one mode, an end angle
            // in the other.
            return gstr;

        }

        /// <summary>
        /// Orders connected lines so that each one follows a line it touches, starting from one
        /// free end. Only a set with exactly two end lines is reordered, and the result is a new
        /// list while the caller's list keeps its order. Lists of zero or one line, closed loops
        /// with no end line, and branched sets with more than two come back as the same list
        /// object.
        /// </summary>
        public static List<LineObject> GetSorted(List<LineObject> lstLine, bool isVerticalMember, bool isAscending = true)
        {
            try
            {
                if (lstLine.Count > 1)
                {
                    // An end line has exactly one of the two GetConnectLines entries null, so it
                    // touches other lines at one end only. A line with no neighbour at either end
                    // does not count.
                    var lstFirst = lstLine.FindAll(l =>
                        (l.GetConnectLines(lstLine)[0] == null && l.GetConnectLines(lstLine)[1] != null)
                        || (l.GetConnectLines(lstLine)[0] != null && l.GetConnectLines(lstLine)[1] == null)
                        );

                    if (lstFirst.Count == 2)
                    {
                        var lstData = new List<LineObject>();
                        var f1 = lstFirst[0];
                        var f2 = lstFirst[1];
                        LineObject first = null;

                        // For a vertical member the start is picked by the Y of the two end lines'
                        // midpoints, with X breaking a tie. Otherwise it is picked by X, with Y
                        // breaking a tie. Ascending takes the smaller value and descending the
                        // larger. Example: on a vertical member, midpoints (0,50) and (0,10) in
                        // ascending order start at the second line.
                        if (isVerticalMember)
                        {
                            if (f1.MidPoint.Y < f2.MidPoint.Y)
                            {
                                if (isAscending)
                                    first = f1;
                                else
                                    first = f2;
                            }
                            else if (f1.MidPoint.Y > f2.MidPoint.Y)
                            {
                                if (isAscending)
                                    first = f2;
                                else
                                    first = f1;
                            }
                            else
                            {
                                if (f1.MidPoint.X < f2.MidPoint.X)
                                {
                                    if (isAscending)
                                        first = f1;
                                    else
                                        first = f2;
                                }
                                else
                                {
                                    // Also reached when the midpoints are equal in both
                                    // coordinates, so f2 starts an ascending order and f1 a
                                    // descending one.
                                    if (isAscending)
                                        first = f2;
                                    else
                                        first = f1;
                                }
                            }
                        }
                        else
                        {

                            if (f1.MidPoint.X < f2.MidPoint.X)
                            {
                                if (isAscending)
                                    first = f1;
                                else
                                    first = f2;
                            }
                            else if (f1.MidPoint.X > f2.MidPoint.X)
                            {
                                if (isAscending)
                                    first = f2;
                                else
                                    first = f1;
                            }
                            else
                            {
                                if (f1.MidPoint.Y < f2.MidPoint.Y)
                                {
                                    if (isAscending)
                                        first = f1;
                                    else
                                        first = f2;
                                }
                                else
                                {
                                    // Same tie rule as the vertical case: equal midpoints pick f2
                                    // for ascending.
                                    if (isAscending)
                                        first = f2;
                                    else
                                        first = f1;
                                }
                            }
                        }
                        if (first != null)
                        {
                            // The walk works on a copy, so removals leave the caller's list alone.
                            // Each line taken into the chain is removed so it cannot be picked
                            // twice.
                            var X = new List<LineObject>(lstLine);
                            lstData.Add(first);
                            X.Remove(first);
                            var lo = first;

                            // Follows the chain by taking a neighbour that touches the current
                            // line, trying the first end and then the second. If no remaining line
                            // touches it, the walk stops and the lines not joined to the chain are
                            // left out.
                            while (X.Count > 0)
                            {
                                var Y = lo.GetConnectLine(X, true);
                                if (Y == null)
                                    Y = lo.GetConnectLine(X, false);
                                if (Y != null)
                                {
                                    lstData.Add(Y);
                                    X.Remove(Y);
                                    lo = Y;
                                }
                                else
                                    break;
                            }
                        }
                        return lstData;
                    }
                }
                return lstLine;
            }
            catch (Exception exc)
            {
                // Only the message is carried into the new exception; the caught exception is not
                // attached as its inner exception.
                throw new ApplicationException(exc.Message);
            }
        }


        /// <summary>
        /// Setup.xmlを読み込むメソッド
        /// </summary>
        public static void ReadSetup()
        {
            DataSet dsStrct = null;
            FileStream fileStream = null;
            XmlTextReader xmlTextReader = null;

            try
            {
                dsStrct = new DataSet("Rcd");
                string fldSetup = Path.GetDirectoryName(m_SetupFileName);
                // The template is Setup.xml beside the executable. If it is absent, the copies
                // below throw and the catch ends the method.
                string fileName = Application.StartupPath + "\\Setup.xml";

                // If the folder is missing it is created and the template copied in. If the folder
                // exists but the file does not, only the copy is made. In both cases nothing is
                // read on this call, and the m_ fields keep their current values.
                if (Directory.Exists(fldSetup))
                {
                    if (!File.Exists(m_SetupFileName))
                    {
                        File.Copy(fileName, m_SetupFileName, true);
                    }
                    else
                    {
                        fileStream = new FileStream(m_SetupFileName, System.IO.FileMode.Open);
                        xmlTextReader = new XmlTextReader(fileStream);
                        // With no resolver, the reader fetches no external DTDs or entities the
                        // file refers to.
                        xmlTextReader.XmlResolver = null;
                        // ReadXml infers tables from the XML: each Setup element under the root
                        // becomes a row of a Setup table, and its child elements become columns.
                        dsStrct.ReadXml(xmlTextReader);
                        xmlTextReader.Close();
                        fileStream.Close();

                        // Only the first row is used. Each field is set only when its column
                        // exists and the value is not DBNull, so a value missing from the file
                        // leaves that field unchanged. F_Edition, which WriteSetup writes, is not
                        // read here.
                        if (dsStrct.Tables.Contains("Setup") && dsStrct.Tables["Setup"].Rows.Count > 0)
                        {
                            if (dsStrct.Tables["Setup"].Columns.Contains("F_SetupDate"))
                            {
                                if (dsStrct.Tables["Setup"].Rows[0]["F_SetupDate"] != DBNull.Value)
                                    m_SetupDate = dsStrct.Tables["Setup"].Rows[0]["F_SetupDate"].ToString();
                            }
                            if (dsStrct.Tables["Setup"].Columns.Contains("F_SetupPath"))
                            {
                                if (dsStrct.Tables["Setup"].Rows[0]["F_SetupPath"] != DBNull.Value)
                                    m_SetupPath = dsStrct.Tables["Setup"].Rows[0]["F_SetupPath"].ToString();
                            }
                            if (dsStrct.Tables["Setup"].Columns.Contains("F_SerialCode"))
                            {
                                if (dsStrct.Tables["Setup"].Rows[0]["F_SerialCode"] != DBNull.Value)
                                    m_SerialCode = dsStrct.Tables["Setup"].Rows[0]["F_SerialCode"].ToString();
                            }
                            if (dsStrct.Tables["Setup"].Columns.Contains("F_LicenseKey"))
                            {
                                if (dsStrct.Tables["Setup"].Rows[0]["F_LicenseKey"] != DBNull.Value)
                                    m_LicenseKey = dsStrct.Tables["Setup"].Rows[0]["F_LicenseKey"].ToString();
                            }
                        }

                    }
                }
                else
                {
                    Directory.CreateDirectory(fldSetup);
                    File.Copy(fileName, m_SetupFileName, true);
                }
            }
            catch
            {
            }
            finally
            {
                // Cleanup for an early exit: the reader is closed only if an exception skipped the
                // Close in the try block.
                if (dsStrct != null)
                    dsStrct.Dispose();
                if (xmlTextReader != null && xmlTextReader.ReadState != ReadState.Closed)
                    xmlTextReader.Close();
                if (fileStream != null)
                    fileStream.Close();
            }

        }

        /// <summary>
        /// Setup.xmlを書き込むメソッド
        /// </summary>
        public static void WriteSetup()
        {
            // The DataSet name "Rcd" becomes the root element and the table name "Setup" the row
            // element, which matches what ReadSetup looks for.
            DataSet dsStrct = new DataSet("Rcd");
            DataTable dtStrct = new DataTable("Setup");
            DataColumn colStrct = null;
            DataRow rowDoc = null;
            FileStream fs = null;
            XmlTextWriter tw = null;

            try
            {

                colStrct = new DataColumn("F_SetupDate", typeof(String));
                dtStrct.Columns.Add(colStrct);

                colStrct = new DataColumn("F_SetupPath", typeof(String));
                dtStrct.Columns.Add(colStrct);

                colStrct = new DataColumn("F_Edition", typeof(String));
                dtStrct.Columns.Add(colStrct);

                colStrct = new DataColumn("F_SerialCode", typeof(String));
                dtStrct.Columns.Add(colStrct);

                colStrct = new DataColumn("F_LicenseKey", typeof(String));
                dtStrct.Columns.Add(colStrct);

                rowDoc = dtStrct.NewRow();

                rowDoc["F_SetupDate"] = m_SetupDate;
                rowDoc["F_SetupPath"] = m_SetupPath;
                rowDoc["F_Edition"] = Edition;
                rowDoc["F_SerialCode"] = m_SerialCode;
                rowDoc["F_LicenseKey"] = m_LicenseKey;

                dtStrct.Rows.Add(rowDoc);
                dsStrct.Tables.Add(dtStrct);

                // FileMode.Create replaces any existing file. The folder is not created here, so
                // if it is missing this constructor throws and nothing is written.
                fs = new FileStream(m_SetupFileName, FileMode.Create);
                // WriteStartDocument puts an XML declaration naming Shift-JIS at the top, so the
                // readers decode the file with that encoding.
                tw = new XmlTextWriter(fs, Encoding.GetEncoding("Shift-JIS"));
                tw.Formatting = Formatting.Indented;
                tw.WriteStartDocument();
                dsStrct.WriteXml(tw);
                tw.Close();
                fs.Close();
            }
            catch
            {
            }
            finally
            {
                // The set, the table and the last column are disposed whether or not writing
                // succeeded. The writer is closed only if the try did not already close it.
                if (dsStrct != null)
                    dsStrct.Dispose();
                if (dtStrct != null)
                    dtStrct.Dispose();
                if (colStrct != null)
                    colStrct.Dispose();
                if (tw != null && tw.WriteState != WriteState.Closed)
                    tw.Close();
                if (fs != null)
                    fs.Close();
            }
        }

        /// <summary>
        /// Setup.xmlを削除するメソッド
        /// </summary>
        public static void DeleteSetup()
        {
            try
            {
                // A missing file is not an error. Other failures, such as a file in use, surface
                // as ApplicationException carrying only the message.
                if (File.Exists(m_SetupFileName))
                    File.Delete(m_SetupFileName);
            }
            catch (Exception exc)
            {
                throw new ApplicationException(exc.Message);
            }
        }

        /// <summary>
        /// Profile.xmlを読み込むメソッド
        /// </summary>
        public static void ReadProfile()
        {
            DataSet dsStrct = null;
            FileStream fileStream = null;
            XmlTextReader xmlTextReader = null;

            try
            {
                dsStrct = new DataSet("Rcd");

                // Unlike the Setup and Config readers, nothing is copied or created when the file
                // is missing, so m_OfflineCode keeps its value.
                if (File.Exists(m_ProfileFileName))
                {
                    fileStream = new FileStream(m_ProfileFileName, System.IO.FileMode.Open);
                    xmlTextReader = new XmlTextReader(fileStream);
                    xmlTextReader.XmlResolver = null;
                    dsStrct.ReadXml(xmlTextReader);
                    xmlTextReader.Close();
                    fileStream.Close();

                    // A file with no Profile element yields no such table. The exception this
                    // raises is absorbed by the catch, and m_OfflineCode stays unchanged.
                    if (dsStrct.Tables["Profile"].Rows.Count > 0)
                    {
                        if (dsStrct.Tables["Profile"].Columns.Contains("F_OfflineCode"))
                        {
                            if (dsStrct.Tables["Profile"].Rows[0]["F_OfflineCode"] != DBNull.Value)
                                m_OfflineCode = dsStrct.Tables["Profile"].Rows[0]["F_OfflineCode"].ToString();
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                if (dsStrct != null)
                    dsStrct.Dispose();
                if (xmlTextReader != null && xmlTextReader.ReadState != ReadState.Closed)
                    xmlTextReader.Close();
                if (fileStream != null)
                    fileStream.Close();
            }

        }

        /// <summary>
        /// Profile.xmlを書き込むメソッド
        /// </summary>
        public static void WriteProfile()
        {
            // Same one-row layout as WriteSetup, with a single F_OfflineCode column under a
            // Profile element.
            DataSet dsStrct = new DataSet("Rcd");
            DataTable dtStrct = new DataTable("Profile");
            DataColumn colStrct = null;
            DataRow rowDoc = null;
            FileStream fs = null;
            XmlTextWriter tw = null;

            try
            {

                colStrct = new DataColumn("F_OfflineCode", typeof(String));
                dtStrct.Columns.Add(colStrct);

                rowDoc = dtStrct.NewRow();

                rowDoc["F_OfflineCode"] = m_OfflineCode;

                dtStrct.Rows.Add(rowDoc);
                dsStrct.Tables.Add(dtStrct);

                // Unlike WriteSetup and WriteConfig, this writer creates the file's folder first,
                // so it works even when the folder is missing.
                string fldProfile = Path.GetDirectoryName(m_ProfileFileName);
                if (!Directory.Exists(fldProfile))
                    Directory.CreateDirectory(fldProfile);

                fs = new FileStream(m_ProfileFileName, FileMode.Create);
                tw = new XmlTextWriter(fs, Encoding.GetEncoding("Shift-JIS"));
                tw.Formatting = Formatting.Indented;
                tw.WriteStartDocument();
                dsStrct.WriteXml(tw);
                tw.Close();
                fs.Close();
            }
            catch
            {
            }
            finally
            {
                if (dsStrct != null)
                    dsStrct.Dispose();
                if (dtStrct != null)
                    dtStrct.Dispose();
                if (colStrct != null)
                    colStrct.Dispose();
                if (tw != null && tw.WriteState != WriteState.Closed)
                    tw.Close();
                if (fs != null)
                    fs.Close();
            }
        }

        /// <summary>
        /// Profile.xmlを削除するメソッド
        /// </summary>
        public static void DeleteProfile()
        {
            try
            {
                // Same rule as DeleteSetup: no file means nothing to do, and other failures are
                // rethrown with the message only.
                if (File.Exists(m_ProfileFileName))
                    File.Delete(m_ProfileFileName);
            }
            catch (Exception exc)
            {
                throw new ApplicationException(exc.Message);
            }
        }

        /// <summary>
        /// Config.xmlを読み込むメソッド
        /// </summary>
        public void ReadConfig()
        {
            DataSet dsStrct = null;
            FileStream fileStream = null;
            XmlTextReader xmlTextReader = null;

            try
            {
                dsStrct = new DataSet("Rcd");
                string fldConfig = Path.GetDirectoryName(m_ConfigFileName);
                string fileName = Application.StartupPath + "\\Config.xml";

                // A missing folder or file is filled from the startup folder's Config.xml as in
                // ReadSetup. Here, though, the file is read in every case, so on a first run the
                // template's values are loaded.
                if (Directory.Exists(fldConfig))
                {
                    if (!File.Exists(m_ConfigFileName))
                    {
                        File.Copy(fileName, m_ConfigFileName, true);
                    }
                    else
                    {
                        // For a file that already existed, its last-write time is compared with
                        // now. TimeSpan.Days truncates toward zero, so the flag is set only when
                        // that time is a full day or more ahead. A write time 30 hours ahead gives
                        // −1 and sets m_IsFraud; 20 hours ahead gives 0 and does not. The flag is
                        // never cleared here.
                        var lastWriteTime = File.GetLastWriteTime(m_ConfigFileName);
                        var days = (DateTime.Now - lastWriteTime).Days;

                        if (days <= -1)
                            m_IsFraud = true;
                    }
                }
                else
                {
                    Directory.CreateDirectory(fldConfig);
                    File.Copy(fileName, m_ConfigFileName, true);
                }

                // The read comes after seeding, so a failed template copy makes this Open throw,
                // and the catch ends the method with no field set.
                fileStream = new FileStream(m_ConfigFileName, System.IO.FileMode.Open);
                xmlTextReader = new XmlTextReader(fileStream);
                xmlTextReader.XmlResolver = null;
                dsStrct.ReadXml(xmlTextReader);
                xmlTextReader.Close();
                fileStream.Close();

                // Fields follow the ReadSetup rule: first row only, column present, value not
                // DBNull. Columns are read top to bottom, so an exception skips every field after
                // it.
                if (dsStrct.Tables.Contains("Config"))
                {
                    if (dsStrct.Tables["Config"].Rows.Count > 0)
                    {
                        if (dsStrct.Tables["Config"].Columns.Contains("CompanyName"))
                        {
                            if (dsStrct.Tables["Config"].Rows[0]["CompanyName"] != DBNull.Value)
                                m_CompanyName = dsStrct.Tables["Config"].Rows[0]["CompanyName"].ToString();
                        }
                        if (dsStrct.Tables["Config"].Columns.Contains("CompanyAddress"))
                        {
                            if (dsStrct.Tables["Config"].Rows[0]["CompanyAddress"] != DBNull.Value)
                                m_CompanyAddress = dsStrct.Tables["Config"].Rows[0]["CompanyAddress"].ToString();
                        }
                        if (dsStrct.Tables["Config"].Columns.Contains("CompanyPhone"))
                        {
                            if (dsStrct.Tables["Config"].Rows[0]["CompanyPhone"] != DBNull.Value)
                                m_CompanyPhone = dsStrct.Tables["Config"].Rows[0]["CompanyPhone"].ToString();
                        }
                        if (dsStrct.Tables["Config"].Columns.Contains("CompanyUrl"))
                        {
                            if (dsStrct.Tables["Config"].Rows[0]["CompanyUrl"] != DBNull.Value)
                                m_CompanyUrl = dsStrct.Tables["Config"].Rows[0]["CompanyUrl"].ToString();
                        }
                        if (dsStrct.Tables["Config"].Columns.Contains("UserName"))
                        {
                            if (dsStrct.Tables["Config"].Rows[0]["UserName"] != DBNull.Value)
                                m_UserName = dsStrct.Tables["Config"].Rows[0]["UserName"].ToString();
                        }

                        if (dsStrct.Tables["Config"].Columns.Contains("JobFolder"))
                        {
                            if (dsStrct.Tables["Config"].Rows[0]["JobFolder"] != DBNull.Value)
                                m_JobFolder = dsStrct.Tables["Config"].Rows[0]["JobFolder"].ToString();
                        }

                        if (dsStrct.Tables["Config"].Columns.Contains("Cad"))
                        {
                            // Enum.Parse throws on text that is not a CadEnum name or number. The
                            // catch then skips every later column, including the recent-file
                            // entries.
                            if (dsStrct.Tables["Config"].Rows[0]["Cad"] != DBNull.Value)
                                m_Cad = (CadEnum)Enum.Parse(typeof(CadEnum), dsStrct.Tables["Config"].Rows[0]["Cad"].ToString());
                        }

                        if (dsStrct.Tables["Config"].Columns.Contains("RecentFixFile"))
                        {
                            // The recent fix file and output folder are kept only if they still
                            // exist on disk, so a stale path leaves its field as it was.
                            if (dsStrct.Tables["Config"].Rows[0]["RecentFixFile"] != DBNull.Value)
                            {
                                string fileNameFix = dsStrct.Tables["Config"].Rows[0]["RecentFixFile"].ToString();
                                if (File.Exists(fileNameFix))
                                    m_RecentFixFile = dsStrct.Tables["Config"].Rows[0]["RecentFixFile"].ToString();
                            }
                        }
                        if (dsStrct.Tables["Config"].Columns.Contains("RecentOutputFolder"))
                        {
                            if (dsStrct.Tables["Config"].Rows[0]["RecentOutputFolder"] != DBNull.Value)
                            {
                                string fldOutput = dsStrct.Tables["Config"].Rows[0]["RecentOutputFolder"].ToString();
                                if (Directory.Exists(fldOutput))
                                    m_RecentOutputFolder = fldOutput;
                            }
                        }
                        // Entries are read in the order 2, 1, 0 and appended, so RecentFile0 ends
                        // up last in m_RecentFiles, the end WriteConfig treats as newest. Example:
                        // RecentFile0 = A, 1 = B, 2 = C gives [C, B, A], and writing back puts A
                        // in RecentFile0 again. Missing files and names already listed are
                        // skipped, and the list is added to rather than cleared.
                        if (dsStrct.Tables["Config"].Columns.Contains("RecentFile2"))
                        {
                            if (dsStrct.Tables["Config"].Rows[0]["RecentFile2"] != DBNull.Value)
                            {
                                string fileNameRs2 = dsStrct.Tables["Config"].Rows[0]["RecentFile2"].ToString();
                                if (File.Exists(fileNameRs2))
                                {
                                    if (!m_RecentFiles.Contains(fileNameRs2))
                                        m_RecentFiles.Add(fileNameRs2);
                                }
                            }
                        }
                        if (dsStrct.Tables["Config"].Columns.Contains("RecentFile1"))
                        {
                            if (dsStrct.Tables["Config"].Rows[0]["RecentFile1"] != DBNull.Value)
                            {
                                string fileNameRs1 = dsStrct.Tables["Config"].Rows[0]["RecentFile1"].ToString();
                                if (File.Exists(fileNameRs1))
                                {
                                    if (!m_RecentFiles.Contains(fileNameRs1))
                                        m_RecentFiles.Add(fileNameRs1);
                                }
                            }
                        }
                        if (dsStrct.Tables["Config"].Columns.Contains("RecentFile0"))
                        {
                            if (dsStrct.Tables["Config"].Rows[0]["RecentFile0"] != DBNull.Value)
                            {
                                string fileNameRs0 = dsStrct.Tables["Config"].Rows[0]["RecentFile0"].ToString();
                                if (File.Exists(fileNameRs0))
                                {
                                    if (!m_RecentFiles.Contains(fileNameRs0))
                                        m_RecentFiles.Add(fileNameRs0);
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                if (dsStrct != null)
                    dsStrct.Dispose();
                if (xmlTextReader != null && xmlTextReader.ReadState != ReadState.Closed)
                    xmlTextReader.Close();
                if (fileStream != null)
                    fileStream.Close();
            }

        }

        /// <summary>
        /// Config.xmlを書き込むメソッド
        /// </summary>
        public void WriteConfig()
        {
            DataSet dsStrct = null;
            DataTable dtStrct = null;
            DataColumn colStrct = null;
            DataRow rowDoc = null;
            FileStream fs = null;
            XmlTextWriter tw = null;

            try
            {
                dsStrct = new DataSet("Rcd");
                dtStrct = new DataTable("Config");

                colStrct = new DataColumn("CompanyName", typeof(String));
                dtStrct.Columns.Add(colStrct);
                colStrct = new DataColumn("CompanyAddress", typeof(String));
                dtStrct.Columns.Add(colStrct);
                colStrct = new DataColumn("CompanyPhone", typeof(String));
                dtStrct.Columns.Add(colStrct);
                colStrct = new DataColumn("CompanyUrl", typeof(String));
                dtStrct.Columns.Add(colStrct);
                colStrct = new DataColumn("UserName", typeof(String));
                dtStrct.Columns.Add(colStrct);
                colStrct = new DataColumn("JobFolder", typeof(String));
                dtStrct.Columns.Add(colStrct);
                colStrct = new DataColumn("Cad", typeof(String));
                dtStrct.Columns.Add(colStrct);

                colStrct = new DataColumn("RecentFixFile", typeof(String));
                dtStrct.Columns.Add(colStrct);
                colStrct = new DataColumn("RecentOutputFolder", typeof(String));
                dtStrct.Columns.Add(colStrct);
                colStrct = new DataColumn("RecentFile0", typeof(String));
                dtStrct.Columns.Add(colStrct);
                colStrct = new DataColumn("RecentFile1", typeof(String));
                dtStrct.Columns.Add(colStrct);
                colStrct = new DataColumn("RecentFile2", typeof(String));
                dtStrct.Columns.Add(colStrct);

                rowDoc = dtStrct.NewRow();

                rowDoc["CompanyName"] = m_CompanyName;
                rowDoc["CompanyAddress"] = m_CompanyAddress;
                rowDoc["CompanyPhone"] = m_CompanyPhone;
                rowDoc["CompanyUrl"] = m_CompanyUrl;
                rowDoc["UserName"] = m_UserName;
                rowDoc["JobFolder"] = m_JobFolder;
                rowDoc["Cad"] = m_Cad;

                // A path that no longer exists is written as an empty string, which ReadConfig's
                // existence checks also drop.
                if (File.Exists(m_RecentFixFile))
                    rowDoc["RecentFixFile"] = m_RecentFixFile;
                else
                    rowDoc["RecentFixFile"] = string.Empty;

                if (Directory.Exists(m_RecentOutputFolder))
                    rowDoc["RecentOutputFolder"] = m_RecentOutputFolder;
                else
                    rowDoc["RecentOutputFolder"] = string.Empty;

                // Only the last three list entries are saved, with the last element as
                // RecentFile0, and older entries are dropped. With fewer than three, the remaining
                // columns stay DBNull, and WriteXml writes no element for them.
                if (m_RecentFiles.Count > 0)
                    rowDoc["RecentFile0"] = m_RecentFiles[m_RecentFiles.Count - 1];
                if (m_RecentFiles.Count > 1)
                    rowDoc["RecentFile1"] = m_RecentFiles[m_RecentFiles.Count - 2];
                if (m_RecentFiles.Count > 2)
                    rowDoc["RecentFile2"] = m_RecentFiles[m_RecentFiles.Count - 3];

                dtStrct.Rows.Add(rowDoc);
                dsStrct.Tables.Add(dtStrct);

                // As in WriteSetup, the file is replaced, and its folder must already exist.
                fs = new FileStream(m_ConfigFileName, FileMode.Create);
                tw = new XmlTextWriter(fs, Encoding.GetEncoding("Shift-JIS"));
                tw.Formatting = Formatting.Indented;
                tw.WriteStartDocument();
                dsStrct.WriteXml(tw);
                tw.Close();
                fs.Close();
            }
            catch
            {
            }
            finally
            {
                if (dsStrct != null)
                    dsStrct.Dispose();
                if (dtStrct != null)
                    dtStrct.Dispose();
                if (colStrct != null)
                    colStrct.Dispose();
                if (tw != null && tw.WriteState != WriteState.Closed)
                    tw.Close();
                if (fs != null)
                    fs.Close();
            }
        }

        /// <summary>
        /// ジョブフォルダに修正変更ファイルかない場合デフォルトファイルをコピーするメソッド
        /// </summary>
        public void CopyFixDefaultFile()
        {
            try
            {
                // A copy is made only when the job folder exists, it has no Default.Fix.xml, and
                // the template exists. An existing Default.Fix.xml is left as it is, and copy
                // failures are ignored.
                if (Directory.Exists(m_JobFolder))
                {
                    string fileNameFixDst = m_JobFolder + "\\Default.Fix.xml";
                    if (!File.Exists(fileNameFixDst))
                    {
                        string fileNameFixSrc = Application.StartupPath + "\\Template\\Default.Fix.xml";
                        if (File.Exists(fileNameFixSrc))
                            File.Copy(fileNameFixSrc, fileNameFixDst, true);
                    }
                }
            }
            catch { }
        }


        /// <summary>
        /// Parameter.xmlを読み込むメソッド
        /// </summary>
        public void ReadParameter()
        {
            DataSet dsStrct = null;
            DataTable dtStrct = null;
            FileStream fileStream = null;
            XmlTextReader xmlTextReader = null;

            try
            {
                dsStrct = new DataSet("Rcd");
                string fldParameter = Path.GetDirectoryName(m_ParameterFileName);
                string fileName = Application.StartupPath + "\\Parameter.xml";

                // The file is filled from the startup folder's Parameter.xml only when it is
                // missing. Unlike ReadConfig, there is no last-write-time check.
                if (Directory.Exists(fldParameter))
                {
                    if (!File.Exists(m_ParameterFileName))
                    {
                        File.Copy(fileName, m_ParameterFileName, true);
                    }
                }
                else
                {
                    Directory.CreateDirectory(fldParameter);
                    File.Copy(fileName, m_ParameterFileName, true);
                }

                fileStream = new FileStream(m_ParameterFileName, System.IO.FileMode.Open);
                xmlTextReader = new XmlTextReader(fileStream);
                xmlTextReader.XmlResolver = null;
                dsStrct.ReadXml(xmlTextReader);
                xmlTextReader.Close();
                fileStream.Close();

                if (dsStrct.Tables.Contains("Parameter"))
                {
                    // Copy makes a separate table holding every row, including items not handled
                    // below, so it is not tied to dsStrct, which the finally block disposes.
                    m_ParameterTable = dsStrct.Tables["Parameter"].Copy();

                    // Each row is an Item/Value pair taken in file order, so a repeated Item ends
                    // with its last value. A file without Item or Value columns makes the indexer
                    // throw and stops the loop.
                    for (int i = 0; i < dsStrct.Tables["Parameter"].Rows.Count; i++)
                    {
                        DataRow row = dsStrct.Tables["Parameter"].Rows[i];
                        string item = row["Item"].ToString();

                        // FcDefault keeps the raw string. Other single values go through
                        // Convert.ToSingle, and SlabBarFormSimplified through Convert.ToBoolean,
                        // which accepts True or False in any letter case.
                        if (item == "FcDefault")
                            m_FcDefault = row["Value"].ToString();

                        else if (item == "CoverDefaultColumn")
                        {
                            // Value is a comma-separated list parsed with Convert.ToSingle under
                            // the current culture, so "40,50" gives {40, 50}. An empty or
                            // non-numeric piece throws FormatException, which stops the loop so
                            // later rows are not applied. The other cover items below parse the
                            // same way.
                            string[] items = row["Value"].ToString().Split(',');
                            float[] floats = new float[items.Length];

                            for (int j = 0; j < items.Length; j++)
                            {
                                floats[j] = Convert.ToSingle(items[j]);
                            }

                            m_CoverDefaultColumn = floats;
                        }
                        else if (item == "CoverDefaultBeam")
                        {
                            string[] items = row["Value"].ToString().Split(',');
                            float[] floats = new float[items.Length];

                            for (int j = 0; j < items.Length; j++)
                            {
                                floats[j] = Convert.ToSingle(items[j]);
                            }

                            m_CoverDefaultBeam = floats;
                        }
                        else if (item == "CoverDefaultWall")
                        {
                            string[] items = row["Value"].ToString().Split(',');
                            float[] floats = new float[items.Length];

                            for (int j = 0; j < items.Length; j++)
                            {
                                floats[j] = Convert.ToSingle(items[j]);
                            }

                            m_CoverDefaultWall = floats;
                        }
                        else if (item == "CoverDefaultSlab")
                        {
                            string[] items = row["Value"].ToString().Split(',');
                            float[] floats = new float[items.Length];

                            for (int j = 0; j < items.Length; j++)
                            {
                                floats[j] = Convert.ToSingle(items[j]);
                            }

                            m_CoverDefaultSlab = floats;
                        }

                        else if (item == "CoverDefaultFooting")
                        {
                            string[] items = row["Value"].ToString().Split(',');
                            float[] floats = new float[items.Length];

                            for (int j = 0; j < items.Length; j++)
                            {
                                floats[j] = Convert.ToSingle(items[j]);
                            }

                            m_CoverDefaultFooting = floats;
                        }

                        else if (item == "MinLengthBar")
                            m_MinLengthBar = Convert.ToSingle(row["Value"]);

                        else if (item == "IntervalDefaultColumn")
                            m_IntervalDefaultColumn = Convert.ToSingle(row["Value"]);
                        else if (item == "IntervalDefaultBeam")
                            m_IntervalDefaultBeam = Convert.ToSingle(row["Value"]);


                        else if (item == "SlabBarFormSimplified")
                            m_SlabBarFormSimplified = Convert.ToBoolean(row["Value"]);
                    }
                }

            }
            catch
            {
            }
            finally
            {
                if (dsStrct != null)
                    dsStrct.Dispose();
                if (xmlTextReader != null && xmlTextReader.ReadState != ReadState.Closed)
                    xmlTextReader.Close();
                if (fileStream != null)
                    fileStream.Close();
            }

        }

    }
}
