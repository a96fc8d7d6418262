/*
 * Opens a .rcds archive by extracting it beside itself into a drawing XML and a section XML, then
 * loads each and deletes it. The drawing goes into dp, and its FloorList job entry rebuilds
 * m_Rcd's floor list and the floor combo, listed descending. Sections are read into m_Rcd. Any
 * failure is rethrown tagged with the form name.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using SYRALIO;

namespace RcDesigner
{
    public partial class frmDesigner : Form
    {
        private void LoadData(string fileName)
        {
            try
            {
                // ZIPを解凍して図面ファイルと基礎断面ファイルを取得
                string baseName = fileName.Replace(".rcds", "").Replace(".Rcds", "");
                // For example "C:\work\plan.rcds" gives "C:\work\plan.xml" and
                // "C:\work\plan_sec.xml".
                string drawingFile = baseName + ".xml";
                string sectionFile = baseName + "_sec.xml";

                // 既存ファイルを削除してからZIP解凍
                if (File.Exists(drawingFile)) File.Delete(drawingFile);
                // Deleting stale copies first means the File.Exists checks below see only files
                // extracted from this archive.
                if (File.Exists(sectionFile)) File.Delete(sectionFile);

                dp.LoadZip(fileName, "");

                // 階伏図データ読込み
                if (File.Exists(drawingFile))
                {
                    dp.Load(drawingFile, false, false);
                    File.Delete(drawingFile);

                    // Both lists are cleared even when FloorList is absent, so no floors from an
                    // earlier file remain.
                    m_Rcd.FloorList.Clear();
                    cboFloor.Items.Clear();

                    if (((Hashtable)dp.JobInfo).ContainsKey("FloorList"))
                    {
                        m_Rcd.SetFloorList(((Hashtable)dp.JobInfo)["FloorList"].ToString());
                        cboFloor.Items.AddRange(m_Rcd.GetFloorList(SortOrder.Descending).ToArray());
                    }
                    if (cboFloor.Items.Contains(m_Rcd.BaseFloor))
                        cboFloor.Text = m_Rcd.BaseFloor;
                }

                // 基礎断面データ読込み
                if (File.Exists(sectionFile))
                {
                    m_Rcd.ReadSection(sectionFile);
                    File.Delete(sectionFile);
                }
                else
                {
                    // A missing section file fails the load even after drawing data has already
                    // been loaded.
                    throw new ApplicationException("断面ﾃﾞｰﾀがありません。");
                }
            }
            catch (Exception err)
            {
                // Only the message survives, with the form name appended, so the inner exception's
                // type and stack trace are lost.
                throw new ApplicationException(err.Message + "(" + Name + ".LoadData)");
            }
        }
    }
}
