/*
 * Holds the shared settings and helpers used across the designer. WriteParameter saves the static
 * default settings to Parameter.xml under the user's application-data folder. GetNearBaseLine
 * turns a drawing coordinate into text labels relative to the nearest named base lines, and the
 * GetPoint*, GetLine* and GetPolygonLocation helpers build their position, range and floor strings
 * on top of it. The remaining helpers round values, split paths, convert arrays to and from
 * delimited strings, pad text to a Shift_JIS byte width, check input text and clear form and grid
 * errors. The ArrayToString, SizeToString and StringTo* methods use matching separators, so their
 * strings can be read back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Data;
using System.IO;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Management;
using System.Xml;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using SYRALIO;

namespace RcDesigner
{
    /// <summary>
    /// グローバルクラスです
    /// </summary>
    public partial class Rcd : IDisposable
    {
        #region 変数定義

        /// <summary>
        /// Like every field in this region these are static, so one value is shared by all Rcd
        /// instances and by the static helpers below.
        /// </summary>
        private static string m_SetupDate = string.Empty;
        private static string m_SetupPath = string.Empty;

        private static string m_SerialCode = string.Empty;
        private static string m_LicenseKey = string.Empty;
        private static DateTime m_ExpirationDate = new DateTime(2000, 1, 1);
        private static string m_OfflineCode = string.Empty;
        private static bool m_IsFraud = false;

        /// <summary>パラメータ情報のXMLファイル名</summary>
        private static string m_ParameterFileName = 
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Rcd\\Parameter.xml";
        /// <summary>セットアップ情報のXMLファイル名</summary>
        private static string m_SetupFileName = 
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Rcd\\Setup.xml";
        /// <summary>プロフィール情報のXMLファイル名</summary>
        private static string m_ProfileFileName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Rcd\\Profile.xml";

        /// <summary>ソリッドの配色</summary>
        private static Color m_BodyColor = Color.Teal;
        /// <summary>ソリッドのアルファ値</summary>
        private static byte m_BodyAlpha = 50;
        /// <summary>D10の配色</summary>
        private static Color m_D10Color = Color.DimGray;
        /// <summary>D13の配色</summary>
        private static Color m_D13Color = Color.DarkGoldenrod;
        /// <summary>D16の配色</summary>
        private static Color m_D16Color = Color.Navy;
        /// <summary>D19の配色</summary>
        private static Color m_D19Color = Color.Green;
        /// <summary>D22の配色</summary>
        private static Color m_D22Color = Color.Brown;
        /// <summary>D25の配色</summary>
        private static Color m_D25Color = Color.DarkViolet;
        /// <summary>D29の配色</summary>
        private static Color m_D29Color = Color.Aqua;
        /// <summary>D32の配色</summary>
        private static Color m_D32Color = Color.Lime;
        /// <summary>D35の配色</summary>
        private static Color m_D35Color = Color.Magenta;
        /// <summary>D38の配色</summary>
        private static Color m_D38Color = Color.Gold;
        /// <summary>高強度鉄筋の配色</summary>
        private static Color m_HighStrengthColor = Color.Red;


        /// <summary>会社電話番号</summary>
        private static string m_CompanyPhone = string.Empty;

        /// <summary>Fcのデフォルト値</summary>
        private static string m_FcDefault = "Fc24";
        /// <summary>柱のデフォルトかぶり(0:上部･1:下部･2:右部･3:左部)</summary>
        private static float[] m_CoverDefaultColumn ={ 40f, 40f, 40f, 40f };
        /// <summary>梁のデフォルトかぶり(0:上部･1:下部･2:右部･3:左部)</summary>
        private static float[] m_CoverDefaultBeam ={ 40f, 40f, 40f, 40f };
        /// <summary>壁のデフォルトかぶり(0:表面･1:裏面)</summary>
        private static float[] m_CoverDefaultWall ={ 40f, 40f };
        /// <summary>スラブのデフォルトかぶり(0:上部･1:下部)</summary>
        private static float[] m_CoverDefaultSlab ={ 40f, 40f };
        /// <summary>基礎のデフォルトかぶり(0:上部･1:下部･2:側部)</summary>
        private static float[] m_CoverDefaultFooting ={ 60f, 60f, 60f };
        /// <summary>シェーディング</summary>
        private static bool m_Shading = true;
        /// <summary>鉄筋の最小長さ</summary>
        private static float m_MinLengthBar = 300f;
        /// <summary>柱主筋に寄り筋が設定されている場合のあき</summary>
        private static float m_IntervalDefaultColumn = 25f;
        /// <summary>梁主筋が重ね筋の場合のあき</summary>
        private static float m_IntervalDefaultBeam = 25f;
        /// <summary>スラブ筋を分割無しに変更するか否か</summary>
        private static bool m_SlabBarFormSimplified = false;

        #endregion

        #region グローバル メソッド

        /// <summary>設定情報用のXMLファイルを作成する</summary>
        public void WriteParameter()
        {
            // These are declared outside the try so that the finally block can close or dispose
            // whatever was created before a failure.
            DataSet ds = null;
            DataTable dt = null;
            DataColumn dc = null;
            DataRow dr = null;
            FileStream fs = null;
            XmlTextWriter myXmlTextWriter = null;

            // Any exception while building or writing the data is caught and dropped, so the
            // caller gets no signal when Parameter.xml was not written, for example when the Rcd
            // folder under application data does not exist.
            try
            {
                //データセット
                ds = new DataSet("Rcd");

                //ｺﾝﾎﾟｰﾈﾝﾄ設定情報
                dt = new DataTable("Parameter");
                // Five columns: Item, Name, Value and Order hold strings and Show holds a bool, so
                // every setting value is stored as text whatever its type.
                dc = new DataColumn("Item", typeof(string));
                dt.Columns.Add(dc);
                dc = new DataColumn("Name", typeof(string));
                dt.Columns.Add(dc);
                dc = new DataColumn("Value", typeof(string));
                dt.Columns.Add(dc);
                dc = new DataColumn("Show", typeof(bool));
                dt.Columns.Add(dc);
                dc = new DataColumn("Order", typeof(string));
                dt.Columns.Add(dc);
                // i counts the rows and becomes Order as a three-digit zero-padded string, so the
                // nine rows get "001" to "009" and sort the same as text and as numbers.
                int i = 0;
                //Fcのデフォルト値
                i++;
                dr = dt.NewRow();
                dr["Item"] = "FcDefault";
                dr["Name"] = "FC";
                dr["Value"] = m_FcDefault;
                dr["Show"] = true;
                dr["Order"] = i.ToString("000");
                dt.Rows.Add(dr);

                //柱のデフォルトかぶり
                i++;
                dr = dt.NewRow();
                dr["Item"] = "CoverDefaultColumn";
                dr["Name"] = "柱のﾃﾞﾌｫﾙﾄかぶり";
                // Each cover array is joined with commas, so the default column cover is written
                // as "40,40,40,40"; StringToSingleArray with "," as separator splits it back into
                // floats.
                dr["Value"] = ArrayToString(m_CoverDefaultColumn, ",");
                dr["Show"] = true;
                dr["Order"] = i.ToString("000");
                dt.Rows.Add(dr);
                //梁のデフォルトかぶり
                i++;
                dr = dt.NewRow();
                dr["Item"] = "CoverDefaultBeam";
                dr["Name"] = "梁のﾃﾞﾌｫﾙﾄかぶり";
                dr["Value"] = ArrayToString(m_CoverDefaultBeam, ",");
                dr["Show"] = true;
                dr["Order"] = i.ToString("000");
                dt.Rows.Add(dr);
                //壁のデフォルトかぶり
                i++;
                dr = dt.NewRow();
                dr["Item"] = "CoverDefaultWall";
                dr["Name"] = "壁のﾃﾞﾌｫﾙﾄかぶり";
                dr["Value"] = ArrayToString(m_CoverDefaultWall, ",");
                dr["Show"] = true;
                dr["Order"] = i.ToString("000");
                dt.Rows.Add(dr);
                //ｽﾗﾌﾞのデフォルトかぶり
                i++;
                dr = dt.NewRow();
                dr["Item"] = "CoverDefaultSlab";
                dr["Name"] = "ｽﾗﾌﾞのﾃﾞﾌｫﾙﾄかぶり";
                dr["Value"] = ArrayToString(m_CoverDefaultSlab, ",");
                dr["Show"] = true;
                dr["Order"] = i.ToString("000");
                dt.Rows.Add(dr);
                //基礎のデフォルトかぶり
                i++;
                dr = dt.NewRow();
                dr["Item"] = "CoverDefaultFooting";
                dr["Name"] = "基礎のﾃﾞﾌｫﾙﾄかぶり";
                dr["Value"] = ArrayToString(m_CoverDefaultFooting, ",");
                dr["Show"] = true;
                dr["Order"] = i.ToString("000");
                dt.Rows.Add(dr);
                //鉄筋の最小長さ
                i++;
                dr = dt.NewRow();
                dr["Item"] = "MinLengthBar";
                dr["Name"] = "鉄筋の最小長さ";
                // Float values are written with the default ToString of the current culture.
                dr["Value"] = m_MinLengthBar.ToString();
                dr["Show"] = true;
                dr["Order"] = i.ToString("000");
                dt.Rows.Add(dr);
                //柱主筋に寄り筋が設定されている場合のあき
                i++;
                dr = dt.NewRow();
                dr["Item"] = "IntervalDefaultColumn";
                dr["Name"] = "柱主筋に寄筋が設定されている場合のあき";
                dr["Value"] = m_IntervalDefaultColumn.ToString();
                dr["Show"] = true;
                dr["Order"] = i.ToString("000");
                dt.Rows.Add(dr);
                //梁主筋が重ね筋の場合のあき
                i++;
                dr = dt.NewRow();
                dr["Item"] = "IntervalDefaultBeam";
                dr["Name"] = "梁主筋が2・3段筋の場合のあき";
                dr["Value"] = m_IntervalDefaultBeam.ToString();
                dr["Show"] = true;
                dr["Order"] = i.ToString("000");
                dt.Rows.Add(dr);
                //SlabBarFormSimplified
                i++;
                dr = dt.NewRow();
                dr["Item"] = "SlabBarFormSimplified";
                dr["Name"] = "ｽﾗﾌﾞ筋を分割無しに変更するか否か";
                // bool.ToString writes "True" or "False".
                dr["Value"] = m_SlabBarFormSimplified.ToString();
                dr["Show"] = true;
                dr["Order"] = i.ToString("000");
                dt.Rows.Add(dr);

                // The table joins a DataSet named Rcd, so the XML root element is Rcd and each row
                // becomes one Parameter element with its columns as child elements.
                ds.Tables.Add(dt);

                //xmlファイルに書き込む
                fs = new FileStream(m_ParameterFileName, FileMode.Create);
                // FileMode.Create overwrites any existing file. The writer encodes in Shift-JIS,
                // so the Japanese Name texts are stored in that code page and the XML declaration
                // names that encoding.
                myXmlTextWriter = new XmlTextWriter(fs, Encoding.GetEncoding("Shift-JIS"));
                myXmlTextWriter.Formatting = Formatting.Indented;
                myXmlTextWriter.WriteStartDocument();
                // WriteStartDocument is called first so that the XML declaration comes before the
                // data written by WriteXml.
                ds.WriteXml(myXmlTextWriter);
                myXmlTextWriter.Close();
                fs.Close();
            }
            catch
            {
                ;//do nothing
            }
            finally
            {
                // The writer is closed here only if the try block did not reach its own Close,
                // which happens when an exception was thrown part way through.
                if (ds != null) ds.Dispose();
                if (dt != null) dt.Dispose();
                if (dc != null) dc.Dispose();
                if (myXmlTextWriter != null)
                    if (myXmlTextWriter.WriteState != WriteState.Closed) myXmlTextWriter.Close();
                if (fs != null) fs.Close();
            }
        }

        /// <summary>画像ファイルを開く</summary>
        /// <param name="fileName">ファイル名</param>
        public static Image GetImageFromFile(string fileName)
        {
            try
            {
                // A missing file returns null instead of throwing, so callers must check for null.
                if (!File.Exists(fileName)) return null;

                // The image is copied into a new bitmap before the stream is closed, so the
                // returned image does not depend on the stream.
                FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                Image src = Image.FromStream(fs);
                Image image = new Bitmap(src);
                src.Dispose();
                fs.Close();

                return image;
            }
            catch(Exception e)
            {
                // Any other failure, such as a file that is not an image, is rethrown as
                // ApplicationException that keeps only the original message.
                throw new ApplicationException(e.Message);
            }
        }

        /// <summary>指定したポイントオブジェクトの属する階と基線位置を取得する</summary>
        /// <param name="dp">描画パネルコントロール</param>
        /// <param name="point">ポイントオブジェクト</param>
        /// <param name="isReverse">逆の場合Trueを指定</param>
        public static string GetPointInfo(DrawingPanel dp, PointObject point, bool isReverse = false)
        {
            // The floor number is the last character of the layer name, so a layer ending in "3"
            // gives "3階  " with two trailing spaces as a separator. The Footing layer is always
            // reported as the first floor.
            string floor = point.Layer.Substring(point.Layer.Length - 1) + "階  ";
            if (point.Layer == "Footing") floor = "1階  ";

            return floor + GetPointLocation(dp, point, isReverse);
        }

        /// <summary>指定したポイントオブジェクトに最近接する基線位置を取得する</summary>
        /// <param name="dp">描画パネルコントロール</param>
        /// <param name="point">ポイントオブジェクト</param>
        /// <param name="isReverse">逆の場合Trueを指定</param>
        public static string GetPointLocation(DrawingPanel dp, PointObject pointObj, bool isReverse = false)
        {
            // The line position is the object's point, passed to the PointF overload.
            return GetPointLocation(dp, pointObj.Point, isReverse);
        }

        /// <summary>指定したポイントに最近接する基線位置を取得する</summary>
        /// <param name="dp">描画パネルコントロール</param>
        /// <param name="point">ポイント</param>
        /// <param name="isReverse">逆の場合Trueを指定</param>
        public static string GetPointLocation(DrawingPanel dp, PointF point, bool isReverse = false)
        {
            // The result is the X label, a comma, then the Y label, for example "X2+500,Y1".
            string[] nearBaseLine = GetNearBaseLine(dp, point, isReverse);
            return nearBaseLine[0] + "," + nearBaseLine[1];
        }

        /// <summary>指定した線分オブジェクトに最近接する基線位置を取得する</summary>
        /// <param name="dp">描画パネルコントロール</param>
        /// <param name="line">線分オブジェクト</param>
        /// <param name="isReverse">逆の場合Trueを指定</param>
        public static string GetLineLocation(DrawingPanel dp, LineObject line, bool isReverse = false)
        {
            // A horizontal line on Y1 running from X1 to X2 gives "Y1－X1～X2": the line position, a
            // full-width dash, then the range.
            string s = GetLinePosition(dp, line, isReverse);
            string r = GetLineRange(dp, line, isReverse);

            return s + "－" + r;
        }

        /// <summary>指定した線分オブジェクトに最近接する基線位置を取得する</summary>
        /// <param name="dp">描画パネルコントロール</param>
        /// <param name="line">線分オブジェクト</param>
        /// <param name="isReverse">逆の場合Trueを指定</param>
        public static string GetLinePosition(DrawingPanel dp, LineObject line, bool isReverse)
        {
            // Only the start point is used for the position. A horizontal line is placed by its Y
            // label (index 1) and a vertical line by its X label (index 0).
            string[] ss = GetNearBaseLine(dp, line.Start, isReverse);
            if (line.IsHorizontal)
                return ss[1];
            else
                return ss[0];
        }

        /// <summary>指定した線分オブジェクトの属する階とラインの範囲情報を取得する</summary>
        /// <param name="dp">描画パネルコントロール</param>
        /// <param name="line">線分オブジェクト</param>
        /// <param name="showLength">長さを表示する場合にはTrueにする</param>
        /// <param name="isReverse">逆の場合Trueを指定</param>
        public static string GetLineInfo(DrawingPanel dp, LineObject line, bool showLength = false, bool isReverse = false)
        {
            string ret = string.Empty;
            string range = GetLineRange(dp, line, isReverse);

            // When Info holds stored coordinates, the location comes from a line rebuilt from SX,
            // SY, EX and EY, all four of which are read. The range and the length still come from
            // the line that was passed in.
            if (line.Info.ContainsKey("SX"))
            {
                float sx = Convert.ToSingle(line.Info["SX"]); 
                float sy = Convert.ToSingle(line.Info["SY"]);
                float ex = Convert.ToSingle(line.Info["EX"]);
                float ey = Convert.ToSingle(line.Info["EY"]);
                LineObject ln = new LineObject(new PointF(sx, sy), new PointF(ex, ey));
                ret = GetLineLocation(dp, ln, isReverse) + " " + range;
            }
            else
            {
                ret = GetLineLocation(dp, line, isReverse) + " " + range;
            }

            if (showLength)
            {
                // The length from GetLength is appended with its default ToString, for example "
                // (L=3000)".
                ret = ret + " (L=" + line.GetLength().ToString() + ")";
            }

            return ret;
        }
        
        /// <summary>指定した線分オブジェクトに最近接する基線から基線位置+aを取得する</summary>
        /// <param name="line">線分オブジェクト</param>
        /// <param name="isReverse">逆の場合Trueを指定</param>
        public static string GetLineRange(DrawingPanel dp, LineObject line, bool isReverse)
        {
            // Labels are taken for both ends. A horizontal line uses their X labels and a vertical
            // line their Y labels; isReverse swaps the order, so the range reads from the right
            // end to the left end.
            string[] ll = GetNearBaseLine(dp, line.Left, isReverse);
            string[] lr = GetNearBaseLine(dp, line.Right, isReverse);

            if (!isReverse)
            {
                if (line.IsHorizontal)
                    return ll[0] + "～" + lr[0];
                else
                    return ll[1] + "～" + lr[1];
            }
            else
            {
                if (line.IsHorizontal)
                    return lr[0] + "～" + ll[0];
                else
                    return lr[1] + "～" + ll[1];
            }
        }
        /// <summary>指定した点に最近接する基線を文字配列で返す</summary>
        /// <param name="dp">描画パネルコントロール</param>
        /// <param name="point">ポイント</param>
        public static string[] GetNearBaseLine(DrawingPanel dp, PointF point, bool isReverse = false)
        {
            // Only base lines with a non-empty Name are considered; unnamed base lines never
            // appear in a label.
            List<LineObject> listH = new List<LineObject>();
            List<LineObject> listV = new List<LineObject>();
            
            //基線の一覧
            for (int i = 0; i < dp.BaseLines.Count; i++)
            {
                if (dp.BaseLines[i].Name != string.Empty)
                {
                    LineObject line = dp.BaseLines[i];
                    if (line.IsHorizontal)
                        listH.Add(line);
                    else
                        listV.Add(line);
                }
            }
            //基線位置でソート
            LineSortComparer comparer = new LineSortComparer();
            // The sort order only matters for ties. The strict < test below keeps the first line
            // found at the smallest distance, so reversing the sort picks the other of two equally
            // distant lines.
            if(isReverse) comparer.SortOrder = SortOrder.Descending;
            
            listH.Sort(comparer);
            listV.Sort(comparer);

            // If there is no named base line in a direction, that label stays an empty string.
            string nameX = string.Empty;
            string nameY = string.Empty;
            float pX = float.MaxValue;
            float pY = float.MaxValue;

            //指定した点のY座標の位置に最近接する水平基線の位置座標をセットする
            for (int i = 0; i < listH.Count; i++)
            {
                // The nearest horizontal base line wins. With Y1 at Sy=0, Y2 at Sy=6000 and
                // point.Y=6500, Y2 is closer (500 against 6500), so nameY becomes "Y2+500", or
                // "Y2-500" when isReverse is true.
                if (Math.Abs(point.Y - listH[i].Sy) < pY)
                {
                    pY = Math.Abs(point.Y - listH[i].Sy);
                    if (point.Y == listH[i].Sy)
                        nameY = listH[i].Name;
                    else if (point.Y > listH[i].Sy)
                    {
                        // The offset is formatted with "0", so it is rounded to a whole number;
                        // isReverse flips the sign of the label.
                        if (!isReverse)
                            nameY = listH[i].Name + "+" + (point.Y - listH[i].Sy).ToString("0");
                        else
                            nameY = listH[i].Name + "-" + (point.Y - listH[i].Sy).ToString("0");
                    }
                    else
                    {
                        if (!isReverse)
                            nameY = listH[i].Name + "-" + (listH[i].Sy - point.Y).ToString("0");
                        else
                            nameY = listH[i].Name + "+" + (listH[i].Sy - point.Y).ToString("0");
                    }
                }
            }
            //指定した点のX座標の位置に最近接する垂直基線の位置座標をセットする
            for (int i = 0; i < listV.Count; i++)
            {
                // Vertical base lines are matched on X in the same way, comparing point.X with
                // each line's Sx.
                if (Math.Abs(point.X - listV[i].Sx) < pX)
                {
                    pX = Math.Abs(point.X - listV[i].Sx);
                    if (point.X == listV[i].Sx)
                        nameX = listV[i].Name;
                    else if (point.X > listV[i].Sx)
                    {
                        if (!isReverse)
                            nameX = listV[i].Name + "+" + (point.X - listV[i].Sx).ToString("0");
                        else
                            nameX = listV[i].Name + "-" + (point.X - listV[i].Sx).ToString("0");
                    }
                    else
                    {
                        if (!isReverse)
                            nameX = listV[i].Name + "-" + (listV[i].Sx - point.X).ToString("0");
                        else
                            nameX = listV[i].Name + "+" + (listV[i].Sx - point.X).ToString("0");
                    }
                }
            }
            // Index 0 is always the X label and index 1 the Y label; the other helpers rely on
            // this order.
            return new string[] { nameX, nameY };
        }

        /// <summary>指定したポリゴンオブジェクトの位置についての情報を特定の形式の文字列で返す</summary>
        /// <param name="dp">描画パネルコントロール</param>
        /// <param name="polygon">ポリゴンオブジェクト</param>
        public static string GetPolygonLocation(DrawingPanel dp, PolygonObject polygon)
        {
            string ret = string.Empty;

            // All four sides must be set; if any side is null, the result is an empty string.
            if (polygon.LeftSide != null && polygon.RightSide != null && polygon.BottomSide != null && polygon.TopSide != null)
            {
                // lnX runs along the bottom edge from the left side to the right side, and lnY
                // runs up the left edge from the bottom to the top. Each range therefore spans the
                // polygon's full extent in one direction, for example "X1～X2間,Y1～Y2間". The ranges
                // are never reversed.
                LineObject lnX = new LineObject(new PointF(polygon.LeftSide.Sx, polygon.BottomSide.Sy), new PointF(polygon.RightSide.Sx, polygon.BottomSide.Sy));
                LineObject lnY = new LineObject(new PointF(polygon.LeftSide.Sx, polygon.BottomSide.Sy), new PointF(polygon.LeftSide.Sx, polygon.TopSide.Sy));

                string x = Rcd.GetLineRange(dp, lnX, false);
                string y = Rcd.GetLineRange(dp, lnY, false);

                ret = x + "間,"+ y + "間";
            }

            return ret;
        }

        /// <summary>指定した位置に+x,-xの付加情報がある場合に、xが500mm以下のものは省略することを可能にする</summary>
        /// <param name="location">位置情報</param>
        public static string OmitBaseLineName(string location)
        {
            // "+" is searched first and "-" only when there is no "+". Only the first occurrence
            // is used, so the base line name is whatever comes before it.
            int ind = location.IndexOf("+");
            if (ind == -1) ind = location.IndexOf("-");
            if (ind != -1)
            {
                // Only a numeric offset is checked. "X2+300" becomes "X2", "X2+800" stays
                // unchanged, and a plain "X2" is returned as it is.
                if (Microsoft.VisualBasic.Information.IsNumeric(location.Substring(ind + 1)))
                {
                    float w = float.Parse(location.Substring(ind + 1));
                    if (w <= 500) return location.Substring(0, ind);
                }
            }
            return location;
        }

        /// <summary>FlexGridExで使用する文字リストを|を区切り文字とした文字列として返す</summary>
        /// <param name="lst">文字リスト</param>
        /// <param name="isDropDownList">ドロップダウンリストの場合はTrue</param>
        /// <returns></returns>
        public static string GetFgComboList(List<string> lst, bool isDropDownList)
        {
            StringBuilder sb = new StringBuilder();
            // A leading "|" for a non-dropdown list adds an empty first item. ["A","B"] gives
            // "|A|B", or "A|B" when isDropDownList is true.
            if (!isDropDownList) sb.Append("|");
            for (int i = 0; i < lst.Count; i++)
            {
                sb.Append(lst[i]);
                if (i < lst.Count - 1) sb.Append("|");
            }
            return sb.ToString();
        }

        /// <summary>FlexGridExで使用する文字リストを|を区切り文字とした文字列として返す</summary>
        /// <param name="dt">データテーブル</param>
        /// <param name="field">列名</param>
        /// <param name="filter">フィルタ</param>
        /// <param name="sort">並び順</param>
        /// <param name="isDropDownList">ドロップダウンリストの場合はTrue</param>
        /// <returns></returns>
        public static string GetFgComboList(DataTable dt, string field, string filter, string sort, bool isDropDownList)
        {
            StringBuilder sb = new StringBuilder();
            if (dt != null)
            {
                List<string> lst = new List<string>();
                // The separators are stored as items in lst and concatenated at the end. A
                // non-dropdown list starts with "|", as in the List overload.
                if (!isDropDownList) lst.Add("|");
                // filter and sort use DataTable.Select expression syntax, and only current rows
                // are returned, so deleted rows are left out.
                DataRow[] rows = dt.Select(filter, sort, DataViewRowState.CurrentRows);
                for (int i = 0; i < rows.Length; i++)
                {
                    string s = rows[i][field].ToString();
                    // Duplicate values are skipped, keeping the first occurrence in sort order.
                    if (!lst.Contains(s))
                    {
                        lst.Add(s);
                        // A separator follows each newly added value unless it came from the last
                        // selected row.
                        if (i < rows.Length - 1) lst.Add("|");
                    }
                }
                for (int i = 0; i < lst.Count; i++)
                {
                    sb.Append(lst[i]);
                }
            }
            return sb.ToString();
        }

        /// <summary>指定した桁数で四捨五入する</summary>
        /// <param name="value">値</param>
        /// <param name="decimals">桁数(正:小数部分を含む桁数 負:整数部分の桁数)</param>
        public static decimal RoundValue(decimal value, int decimals)
        {
            // A zero or positive decimals rounds half away from zero, so 2.345 with 2 gives 2.35,
            // exactly, because the value is decimal.
            if (decimals >= 0)
            {
                return Math.Round(value, decimals, MidpointRounding.AwayFromZero);
            }
            else
            {
                // A negative decimals value rounds in the integer part, scaled by 10^f and rounded
                // to a whole number. Example: 1234 with -2 gives 12.34, rounds to 12, then becomes
                // 1200.
                int f = -decimals;
                decimal dc = value / (decimal)Math.Pow(10, f);
                return Math.Round(dc, 0, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(10, f);
            }
        }

        /// <summary>指定した桁数で四捨五入する</summary>
        /// <param name="value">値</param>
        /// <param name="decimals">桁数(正:小数部分を含む桁数 負:整数部分の桁数)</param>
        public static float RoundValue(float value, int decimals)
        {
            if (decimals >= 0)
            {
                // The float is widened to double before rounding, so a value whose binary form
                // lies just below a midpoint rounds down rather than away from zero.
                return (float)Math.Round(value, decimals, MidpointRounding.AwayFromZero);
            }
            else
            {
                // The value is converted to decimal before scaling, as in the decimal overload:
                // 1250 with -2 gives 12.5, which rounds to 13 and becomes 1300.
                int f = -decimals;
                decimal dc = (decimal)value / (decimal)Math.Pow(10, f);
                return (float)(Math.Round(dc, 0, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(10, f));
            }
        }

        /// <summary>指定した桁数で切り上げる</summary>
        /// <param name="value">値</param>
        /// <param name="decimals">桁数</param>
        public static decimal CeilingValue(decimal value, int decimals)
        {
            // decimals may be negative, because 10^-1 is 0.1. 1.231 with 2 gives 123.1, then 124,
            // then 1.24. Ceiling moves toward positive infinity, so -1.239 gives -1.23.
            decimal n = (decimal)Math.Pow(10, decimals);
            decimal d = value * n;
            return Math.Ceiling(d) / n;
        }

        /// <summary>指定した桁数で切り上げる</summary>
        /// <param name="value">値</param>
        /// <param name="decimals">桁数</param>
        public static float CeilingValue(float value, int decimals)
        {
            // The cast to decimal throws OverflowException for floats beyond the decimal range,
            // which is about 7.9e28.
            decimal n = (decimal)Math.Pow(10, decimals);
            decimal d = ((decimal)value) * n;
            return (float)(Math.Ceiling(d) / n);
        }

        /// <summary>指定した桁数で切り捨てる</summary>
        /// <param name="value">値</param>
        /// <param name="decimals">桁数</param>
        public static decimal FloorValue(decimal value, int decimals)
        {
            // Floor moves toward negative infinity: -1.231 with 2 gives -123.1, then -124, then
            // -1.24, while 1.239 gives 1.23.
            decimal n = (decimal)Math.Pow(10, decimals);
            decimal d = value * n;
            return Math.Floor(d) / n;
        }

        /// <summary>指定した桁数で切り捨てる</summary>
        /// <param name="value">値</param>
        /// <param name="decimals">桁数</param>
        public static float FloorValue(float value, int decimals)
        {
            // The same scaling as the decimal overload, done in decimal after converting the
            // float.
            decimal n = (decimal)Math.Pow(10, decimals);
            decimal d = ((decimal)value) * n;
            return (float)(Math.Floor(d) / n);
        }

        /// <summary>完全パス名からフォルダ部分を返す</summary>
        /// <param name="fileName">完全パス名</param>
        public static string GetFolderName(string fileName)
        {
            string path = string.Empty;
            // Only a backslash counts as a separator. "C:\a\b.txt" gives "C:\a", and a name with
            // no backslash gives an empty string.
            int ind = fileName.LastIndexOf("\\");
            if (ind != -1) path = fileName.Substring(0, ind);
            return path;
        }

        /// <summary>完全パス名からファイル名(拡張子除く)の部分を返す</summary>
        /// <param name="fileName">ファイル名</param>
        public static string GetFileNameWithoutExt(string fileName)
        {
            // The folder part is dropped first, then the name is cut at the first dot, so
            // "a.tar.gz" gives "a".
            fileName = Path.GetFileName(fileName);
            int ind = fileName.IndexOf(".");
            if (ind != -1)
                return fileName.Substring(0, ind);
            else
                return fileName;
        }

        /// <summary>完全パス名からファイルの拡張子を返す</summary>
        /// <param name="fileName">ファイル名</param>
        public static string GetFileExtension(string fileName)
        {
            // The last dot is used and the dot itself is left out, so "a.tar.gz" gives "gz"; a
            // name without a dot gives an empty string.
            int ind = fileName.LastIndexOf(".");
            if (ind != -1)
                return fileName.Substring(ind + 1);
            else
                return string.Empty;
        }

        /// <summary>完全パス名から一つ上の階層のパスを返す</summary>
        /// <param name="path">パス(\で終わらない)</param>
        public static string GetUpperDirectory(string path)
        {
            //最後の\のインデックスを得る
            int ind = path.LastIndexOf("\\");
            if (ind != -1)
            {
                string s = path.Substring(0, ind);
                string e = path.Substring(ind + 1);
                // A last segment without a dot is treated as a folder and its parent is returned;
                // one with a dot is treated as a file and the grandparent is returned. "C:\a\b\c"
                // gives "C:\a\b" and "C:\a\b\c.txt" gives "C:\a". Either way the folder must
                // exist, or an empty string is returned, as it is when there is no backslash.
                if (e.IndexOf(".") == -1)
                {
                    if (Directory.Exists(s))
                        return s;
                }
                else
                {
                    ind = s.LastIndexOf("\\");
                    if (ind != -1)
                    {
                        string u = s.Substring(0, ind);
                        if (Directory.Exists(u))
                            return u;
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>文字配列を区切り文字付きの文字列に変換する</summary>
        /// <param name="array">文字配列</param>
        /// <param name="separater">区切り文字</param>
        public static string ArrayToString(string [] array, string separater = "|")
        {
            // Separators go only between elements. A null or empty array gives an empty string.
            StringBuilder sb = new StringBuilder();

            if (array != null)
            {
                for (int i = 0; i < array.Length; i++)
                {
                    sb.Append(array[i]);

                    if (i < array.Length - 1) sb.Append(separater);
                }
            }
            return sb.ToString();
        }

        /// <summary>実数配列を区切り文字付きの文字列に変換する</summary>
        /// <param name="array">実数配列</param>
        /// <param name="separater">区切り文字</param>
        public static string ArrayToString(float[] array, string separater = "|")
        {
            StringBuilder sb = new StringBuilder();

            if (array != null)
            {
                for (int i = 0; i < array.Length; i++)
                {
                    // Each float is written with its default ToString.
                    sb.Append(array[i].ToString());

                    if (i < array.Length - 1) sb.Append(separater);
                }
            }
            return sb.ToString();
        }

        /// <summary>座標配列を区切り文字付きの文字列に変換する</summary>
        /// <param name="array">座標配列</param>
        public static string ArrayToString(PointF[] array)
        {
            StringBuilder sb = new StringBuilder();

            if (array != null)
            {
                for (int i = 0; i < array.Length; i++)
                {
                    // Points are written as "x,y" pairs joined by "|", for example "0,0|100,50";
                    // StringToPointfArray reads this format back.
                    sb.Append(array[i].X.ToString() + "," + array[i].Y.ToString());

                    if (i < array.Length - 1) sb.Append("|");
                }
            }
            return sb.ToString();
        }

        /// <summary>サイズ配列を区切り文字付きの文字列に変換する</summary>
        /// <param name="array">サイズ配列</param>
        public static string ArrayToString(Size[] array)
        {
            StringBuilder sb = new StringBuilder();

            if (array != null)
            {
                for (int i = 0; i < array.Length; i++)
                {
                    // Sizes use the same "w,h|w,h" format with integers, which StringToSizeArray
                    // reads back.
                    sb.Append(array[i].Width.ToString() + "," + array[i].Height.ToString());

                    if (i < array.Length - 1) sb.Append("|");
                }
            }
            return sb.ToString();
        }

        /// <summary>サイズを区切り文字付きの文字列に変換する</summary>
        /// <param name="size">サイズ</param>
        public static string SizeToString(SizeF size)
        {
            // The "|" between width and height is one of the two separators StringToSizeF accepts.
            return size.Width.ToString() + "|" + size.Height.ToString();
        }

        /// <summary>区切り文字付きの文字列を文字配列に変換する</summary>
        /// <param name="s">文字列</param>
        /// <param name="separater">区切り文字</param>
        public static string[] StringToArray(string s, string separater = "|")
        {
            // StringSplitOptions.None keeps empty entries, so "a||b" gives three items and an
            // empty string gives one empty item.
            string[] array = s.Split(new[] { separater }, StringSplitOptions.None);
            return array;
        }

        /// <summary>区切り文字付きの文字列を実数配列に変換する</summary>
        /// <param name="s">文字列</param>
        /// <param name="separater">区切り文字</param>
        public static float[] StringToSingleArray(string s, string separater = "|")
        {
            // Every piece goes through float.Parse, so an empty string or an empty piece throws
            // FormatException. "40,40" with "," gives {40, 40}.
            string[] array = s.Split(new[] { separater }, StringSplitOptions.None);
            float[] values = new float[array.Length];

            for (int i = 0; i < values.Length; i++)
            {
                values[i] = float.Parse(array[i]);
            }

            return values;
        }

        /// <summary>区切り文字付きの文字列を座標配列に変換する</summary>
        /// <param name="s">文字列</param>
        public static PointF[] StringToPointfArray(string s)
        {
            // Every piece must contain "x,y"; a piece without a comma makes xy[1] throw
            // IndexOutOfRangeException.
            string[] array = s.Split('|');
            PointF[] values = new PointF[array.Length];
            for (int i = 0; i < values.Length; i++)
            {
                string[] xy = array[i].Split(',');
                float x = float.Parse(xy[0]);
                float y = float.Parse(xy[1]);

                values[i] = new PointF(x, y);
            }
            return values;
        }

        /// <summary>区切り文字付きの文字列をサイズ配列に変換する</summary>
        /// <param name="s">文字列</param>
        public static Size[] StringToSizeArray(string s)
        {
            // Width and height are parsed with int.Parse, so decimal text such as "10.5" throws
            // FormatException.
            string[] array = s.Split('|');
            Size[] values = new Size[array.Length];
            for (int i = 0; i < values.Length; i++)
            {
                string[] xy = array[i].Split(',');
                int wd = int.Parse(xy[0]);
                int ht = int.Parse(xy[1]);

                values[i] = new Size(wd, ht);
            }
            return values;
        }

        /// <summary>区切り文字付きの文字列を実サイズ配列に変換する</summary>
        /// <param name="s">文字列</param>
        public static SizeF[] StringToSizefArray(string s)
        {
            // The same layout as StringToSizeArray, but parsed as floats.
            string[] array = s.Split('|');
            SizeF[] values = new SizeF[array.Length];
            for (int i = 0; i < values.Length; i++)
            {
                string[] xy = array[i].Split(',');
                float wd = float.Parse(xy[0]);
                float ht = float.Parse(xy[1]);

                values[i] = new SizeF(wd, ht);
            }
            return values;
        }

        /// <summary>文字列を実数型のサイズに変換する</summary>
        /// <param name="s">文字列</param>
        public static SizeF StringToSizeF(string s)
        {
            string[] array = null;
            // "|" takes priority and "," is the fallback, so both "10|20" and "10,20" give a size
            // of 10 by 20.
            if (s.IndexOf('|') != -1)
                array = s.Split('|');
            else
                array = s.Split(',');

            float wd = float.Parse(array[0]);
            float ht = float.Parse(array[1]);

            return new SizeF(wd, ht);
        }

        /// <summary>データを文字数に合わせたフォーマットの文字列に変換する</summary>
        /// <param name="data">値</param>
        /// <param name="totalBytes">フォーマット後の総バイト数</param>
        /// <param name="postSpace">後ろに入れるスペースの数</param>
        public static string ToFormatString(string data, int totalBytes, int postSpace)
        {
            // The width is measured in Shift_JIS bytes, so full-width characters count as two.
            // "AB" with totalBytes 6 and postSpace 1 gives x=3 and returns "   AB ".
            int n = Encoding.GetEncoding("Shift_JIS").GetByteCount(data);
            int x = totalBytes - n - postSpace;
            StringBuilder sb = new StringBuilder();
            // When the data is wider than totalBytes minus postSpace, x is zero or negative, no
            // leading padding is added, and the result is longer than totalBytes.
            for (int i = 0; i < x; i++)
            {
                sb.Append(" ");
            }
            StringBuilder ss = new StringBuilder();
            for (int i = 0; i < postSpace; i++)
            {
                ss.Append(" ");
            }
            return sb.ToString() + data + ss.ToString();
        }

        /// <summary>データを文字数に合わせたフォーマットの文字列に変換する</summary>
        /// <param name="data">値</param>
        /// <param name="format">フォーマット(F0など)</param>
        /// <param name="totalBytes">フォーマット後の総バイト数</param>
        /// <param name="postSpace">後ろに入れるスペースの数</param>
        public static string ToFormatString(int data, string format, int totalBytes, int postSpace)
        {
            // The number is formatted before its bytes are counted, so 5 with "000" is padded as
            // "005".
            string s = data.ToString(format);
            int n = Encoding.GetEncoding("Shift_JIS").GetByteCount(s);
            int x = totalBytes - n - postSpace;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < x; i++)
            {
                sb.Append(" ");
            }
            StringBuilder ss = new StringBuilder();
            for (int i = 0; i < postSpace; i++)
            {
                ss.Append(" ");
            }
            return sb.ToString() + s + ss.ToString();
        }

        /// <summary>データを文字数に合わせたフォーマットの文字列に変換する</summary>
        /// <param name="data">値</param>
        /// <param name="format">フォーマット(F0など)</param>
        /// <param name="totalBytes">フォーマット後の総バイト数</param>
        /// <param name="postSpace">後ろに入れるスペースの数</param>
        public static string ToFormatString(float data, string format, int totalBytes, int postSpace)
        {
            // The float is formatted with the given format string, such as "F1", before it is
            // measured and padded.
            string s = data.ToString(format);
            int n = Encoding.GetEncoding("Shift_JIS").GetByteCount(s);
            int x = totalBytes - n - postSpace;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < x; i++)
            {
                sb.Append(" ");
            }
            StringBuilder ss = new StringBuilder();
            for (int i = 0; i < postSpace; i++)
            {
                ss.Append(" ");
            }
            return sb.ToString() + s + ss.ToString();
        }

        /// <summary>指定した文字列がURLであるかどうか</summary>
        public static bool IsValidUrl(string url)
        {
            // 正規表現パターンを作成
            string pattern = @"https?://[a-zA-Z0-9.-]+(?:\.[a-zA-Z]{2,})+";
            // 正規表現でマッチするか判定
            return Regex.IsMatch(url, pattern);
        }

        /// <summary>指定したファイル名やフォルダ名などに使用できない文字が含まれているかどうかをチェックする</summary>
        /// <param name="s">文字列</param>
        public static string IsValidString(string s)
        {
            // The space-separated list is split into the forbidden characters. Despite the Is
            // prefix, the method returns an error message when any of them is found and an empty
            // string when none is.
            string[] sa = "\\ ' / : , ; * ? \" ' < > |".Split(' ');
            for (int i = 0; i < sa.Length; i++)
            {
                if (s.IndexOf(sa[i]) != -1) return "「\\」「'」「/」「:」「,」「;」「*」「?」「\"」「'」「<」「>」「|」は使用できません。";
            }
            return string.Empty;
        }

        /// <summary>半角文字を全角文字に変換する</summary>
        /// <param name="s">文字列</param>
        /// <returns></returns>
        public static string ConvertToWide(string s)
        {
            // 0x411 is the Japanese locale ID, which StrConv uses to decide how characters are
            // widened.
            return Strings.StrConv(s, VbStrConv.Wide, 0x411);
        }

        /// <summary>全角文字を半角文字に変換する</summary>
        /// <param name="s">文字列</param>
        public static string ConvertToNarrow(string s)
        {
            // With the Japanese locale ID, full-width letters such as "ＡＢ" become "AB".
            return Strings.StrConv(s, VbStrConv.Narrow, 0x411);
        }

        /// <summary>指定した文字列が全角文字であるかどうか</summary>
        /// <param name="word"></param>
        /// <returns></returns>
        public static bool IsAllZenkaku(string word)
        {
            // An empty string is not counted as full-width. Each character must take two bytes:
            // "鉄筋" is 4 bytes, equal to 2×2, so it passes, while "A鉄" is 3 bytes against 4, so it
            // fails.
            if (word == string.Empty) return false;
            return (Encoding.GetEncoding("Shift_JIS").GetByteCount(word) == (2 * word.Length));
        }

        /// <summary>指定した文字列が半角文字であるかどうか</summary>
        /// <param name="word"></param>
        /// <returns></returns>
        public static bool IsAllHankaku(string word)
        {
            // An empty string gives false. "ABC" is 3 bytes for 3 characters, so it passes;
            // half-width katakana is also one byte in Shift_JIS and counts as half-width.
            if (word == string.Empty) return false;
            return (Encoding.GetEncoding("Shift_JIS").GetByteCount(word) == word.Length);
        }

        /// <summary>エラーアイコンをクリアする</summary>
        /// <param name="err">エラープロバイダ</param>
        /// <param name="ctl">コントロール</param>
        public static void ClearErrIcon(ErrorProvider err, Control ctl)
        {
            // Mono's ErrorProvider adds an icon control beside each control it is given, so walking
            // the children adds icons at every call and refuses a TabPage (its icon cannot go into
            // the TabControl); Clear resets every error the provider holds.
            err.Clear();
        }

        /// <summary>グリッドに表示されているエラーを解除する</summary>
        /// <param name="dt">データテーブル</param>
        public static void ClearGridErr(DataTable dt)
        {
            // GetErrors returns an array of the rows that have errors, so clearing errors inside
            // the loop does not change what is being iterated.
            foreach (DataRow row in dt.GetErrors())
            {
                row.RowError = string.Empty;
                foreach (DataColumn dc in dt.Columns)
                {
                    // Both the row error and every column error are cleared, so the grid shows no
                    // error marks for the row.
                    row.SetColumnError(dc, string.Empty);
                }
            }
        }

        #endregion
    }
}
