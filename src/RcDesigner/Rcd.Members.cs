/*
 * Holds Rcd's shared state: section lists with change flags, settings and job details, the floor
 * list, member colours, and static reinforcing-bar tables with the calculations built on them. The
 * floor list, stored in level order, drives GetFloorList, GetFloor, GetLevel and GetLevelString,
 * which turn levels into floor names and back for the joint and drawing code. GetSection finds a
 * member's section by matching its Info "Code" to section names, then narrowing by floor and
 * "IdSection". Bar helpers look sizes up by position in m_BarNames or fall back to the digits in
 * the name, and the beam-section helpers build bar centres and tie shapes from those sizes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using SYRALIO;

namespace RcDesigner
{
    /// <summary>
    /// グローバルクラスです(設定、物件情報、階、断面リスト、鉄筋表)
    /// </summary>
    public partial class Rcd : IDisposable
    {
        #region 変数定義

        /// <summary>
        /// Appended to wrapped exception messages, e.g. "(Rcd.SetFloorList)".
        /// </summary>
        private string m_ClassName = "Rcd";

        /// <summary>断面リスト</summary>
        private List<SecColumn> m_SecColumns = new List<SecColumn>();
        /// <summary>
        /// Each list is handed out as-is through its property, so callers edit sections in place;
        /// GetSection and the code-list methods read these lists.
        /// </summary>
        private List<SecBeam> m_SecBeams = new List<SecBeam>();
        private List<SecWall> m_SecWalls = new List<SecWall>();
        private List<SecSlab> m_SecSlabs = new List<SecSlab>();
        private List<SecFooting> m_SecFootings = new List<SecFooting>();

        /// <summary>断面変更フラグ</summary>
        private bool m_ColumnChanged = false;
        /// <summary>
        /// Only stored and exposed by property; Dispose leaves them unchanged.
        /// </summary>
        private bool m_BeamChanged = false;
        private bool m_WallChanged = false;
        private bool m_SlabChanged = false;
        private bool m_FootingChanged = false;

        /// <summary>初期設定(Config.xml)</summary>
        private string m_ConfigFileName =
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Rcd\\Config.xml";
        private string m_CompanyName = string.Empty;
        private string m_CompanyAddress = string.Empty;
        private string m_CompanyUrl = string.Empty;
        private string m_UserName = string.Empty;
        private string m_JobFolder = string.Empty;
        private CadEnum m_Cad = CadEnum.Jww;
        private string m_RecentFixFile = string.Empty;
        private string m_RecentOutputFolder = string.Empty;
        private List<string> m_RecentFiles = new List<string>();
        private string m_CurrentJobFolder = string.Empty;

        /// <summary>パラメータ情報(Parameter.xml)</summary>
        private DataTable m_ParameterTable = null;

        /// <summary>物件情報</summary>
        private string m_JobTitle = string.Empty;
        private string m_Staff = string.Empty;
        private string m_Design = string.Empty;
        private string m_Construction = string.Empty;
        /// <summary>
        /// Both dates start as the day the instance is created.
        /// </summary>
        private DateTime m_CreationDate = DateTime.Today;
        private DateTime m_CompletionDate = DateTime.Today;
        private string m_NofStory = string.Empty;
        private string m_NofBasement = string.Empty;
        private string m_Memo = string.Empty;
        /// <summary>
        /// Empty until a size is assigned through DrawingArea.
        /// </summary>
        private SizeF m_DrawingArea = SizeF.Empty;

        /// <summary>階</summary>
        private List<Floor> m_FloorList = new List<Floor>();
        /// <summary>階名の接尾辞(FL、SL、F)</summary>
        private string m_FloorName = string.Empty;

        /// <summary>製品情報</summary>
        private static string m_ProductsCode = "RCD";
        private static int m_Shift = 0;
        private static string m_Edition = "Standard";

        /// <summary>部材の配色</summary>
        private static Color m_ColorColumn = Color.Red;
        private static Color m_ColorPost = Color.Orange;
        private static Color m_ColorGirder = Color.Blue;
        private static Color m_ColorBeam = Color.DodgerBlue;
        private static Color m_ColorWall = Color.Green;
        private static Color m_FillColorWall = Color.PaleGreen;
        private static Color m_ColorSlab = Color.Purple;
        private static Color m_ColorFooting = Color.Brown;

        /// <summary>Fcの選択肢</summary>
        private static string[] m_FcList = { "FC18", "FC21", "FC24", "FC27", "FC30", "FC33", "FC36" };
        /// <summary>定着長さの選択肢</summary>
        private static string[] m_FixLength = { "L1", "L1h", "L2", "L2h", "L3", "L3h" };

        /// <summary>異形鉄筋(JIS G 3112)の呼び名、公称直径(mm)、最外径(mm)、単位質量(kg/m)、公称断面積(mm2)</summary>
        private static string[] m_BarNames = { "D10", "D13", "D16", "D19", "D22", "D25", "D29", "D32", "D35", "D38" };
        /// <summary>
        /// Parallel to m_BarNames: index 5 is D25 with 25.4 mm nominal, 28 mm outer, 3.98 kg/m and
        /// 506.7 mm2, so a new size must go into all five arrays at the same position.
        /// </summary>
        private static float[] m_BarDiameters = { 9.53f, 12.7f, 15.9f, 19.1f, 22.2f, 25.4f, 28.6f, 31.8f, 34.9f, 38.1f };
        private static float[] m_BarOuterDiameters = { 11f, 14f, 18f, 21f, 25f, 28f, 33f, 36f, 40f, 43f };
        private static float[] m_BarWeights = { 0.560f, 0.995f, 1.56f, 2.25f, 3.04f, 3.98f, 5.04f, 6.23f, 7.51f, 8.95f };
        private static float[] m_BarSectionAreas = { 71.33f, 126.7f, 198.6f, 286.5f, 387.1f, 506.7f, 642.4f, 794.2f, 956.6f, 1140f };

        /// <summary>定着長さL2の鉄筋径倍率(行:Fc18,21,24～27,30～36,39～45,48～60 列:SD295,SD345,SD390,SD490)</summary>
        private static int[,] m_L2Factors = { { 40, 40, 45, 50 }, { 35, 35, 40, 45 }, { 30, 35, 40, 45 }, { 30, 30, 35, 40 }, { 25, 30, 35, 40 }, { 25, 25, 30, 35 } };

        #endregion

        #region コンストラクタ・破棄

        /// <summary>
        /// Rcdクラスのコンストラクタ(初期設定とパラメータを読み込む)
        /// </summary>
        public Rcd()
        {
            ReadConfig();
            ReadParameter();
        }

        /// <summary>
        /// リソースを解放する
        /// </summary>
        public void Dispose()
        {
            // Only the section and floor lists are emptied; settings, job data and static tables
            // keep their values.
            m_SecColumns.Clear();
            m_SecBeams.Clear();
            m_SecWalls.Clear();
            m_SecSlabs.Clear();
            m_SecFootings.Clear();
            m_FloorList.Clear();
            if (m_ParameterTable != null) m_ParameterTable.Dispose();
            // Clearing the field makes a second Dispose call skip the table.
            m_ParameterTable = null;
        }

        #endregion

        #region 製品情報・配色(静的プロパティ)

        /// <summary>オフラインコード</summary>
        public static string OfflineCode { get { return m_OfflineCode; } }
        /// <summary>製品コード</summary>
        public static string ProductsCode { get { return m_ProductsCode; } }
        /// <summary>シフト値</summary>
        public static int Shift { get { return m_Shift; } }
        /// <summary>シリアルコード</summary>
        public static string SerialCode { get { return m_SerialCode; } set { m_SerialCode = value; } }
        /// <summary>ライセンスキー</summary>
        public static string LicenseKey { get { return m_LicenseKey; } set { m_LicenseKey = value; } }
        /// <summary>有効期限</summary>
        public static DateTime ExpirationDate { get { return m_ExpirationDate; } set { m_ExpirationDate = value; } }
        /// <summary>エディション</summary>
        public static string Edition { get { return m_Edition; } }

        /// <summary>柱の配色</summary>
        public static Color ColorColumn { get { return m_ColorColumn; } }
        /// <summary>間柱の配色</summary>
        public static Color ColorPost { get { return m_ColorPost; } }
        /// <summary>大梁の配色</summary>
        public static Color ColorGirder { get { return m_ColorGirder; } }
        /// <summary>小梁の配色</summary>
        public static Color ColorBeam { get { return m_ColorBeam; } }
        /// <summary>壁の配色</summary>
        public static Color ColorWall { get { return m_ColorWall; } }
        /// <summary>壁の塗り潰し色</summary>
        public static Color FillColorWall { get { return m_FillColorWall; } }
        /// <summary>スラブの配色</summary>
        public static Color ColorSlab { get { return m_ColorSlab; } }
        /// <summary>基礎の配色</summary>
        public static Color ColorFooting { get { return m_ColorFooting; } }

        /// <summary>D10～D38の配色</summary>
        public static Color D10Color { get { return m_D10Color; } }
        public static Color D13Color { get { return m_D13Color; } }
        public static Color D16Color { get { return m_D16Color; } }
        public static Color D19Color { get { return m_D19Color; } }
        public static Color D22Color { get { return m_D22Color; } }
        public static Color D25Color { get { return m_D25Color; } }
        public static Color D29Color { get { return m_D29Color; } }
        public static Color D32Color { get { return m_D32Color; } }
        public static Color D35Color { get { return m_D35Color; } }
        public static Color D38Color { get { return m_D38Color; } }
        /// <summary>高強度鉄筋の配色</summary>
        public static Color HighStrengthColor { get { return m_HighStrengthColor; } }

        #endregion

        #region パラメータ(静的プロパティ)

        /// <summary>パラメータ表(Parameter.xml)</summary>
        public DataTable ParameterTable { get { return m_ParameterTable; } }
        /// <summary>Fcのデフォルト値</summary>
        public static string FcDefault { get { return m_FcDefault; } set { m_FcDefault = value; } }
        /// <summary>Fcの選択肢</summary>
        public static string[] FcList { get { return m_FcList; } }
        /// <summary>デフォルトかぶり</summary>
        public static float[] CoverDefaultColumn { get { return m_CoverDefaultColumn; } set { m_CoverDefaultColumn = value; } }
        public static float[] CoverDefaultBeam { get { return m_CoverDefaultBeam; } set { m_CoverDefaultBeam = value; } }
        public static float[] CoverDefaultWall { get { return m_CoverDefaultWall; } set { m_CoverDefaultWall = value; } }
        public static float[] CoverDefaultSlab { get { return m_CoverDefaultSlab; } set { m_CoverDefaultSlab = value; } }
        public static float[] CoverDefaultFooting { get { return m_CoverDefaultFooting; } set { m_CoverDefaultFooting = value; } }
        /// <summary>鉄筋の最小長さ</summary>
        public static float MinLengthBar { get { return m_MinLengthBar; } set { m_MinLengthBar = value; } }
        /// <summary>柱主筋・梁主筋のあき</summary>
        public static float IntervalDefaultColumn { get { return m_IntervalDefaultColumn; } set { m_IntervalDefaultColumn = value; } }
        public static float IntervalDefaultBeam { get { return m_IntervalDefaultBeam; } set { m_IntervalDefaultBeam = value; } }
        /// <summary>スラブ筋を分割無しに変更するか否か</summary>
        public static bool SlabBarFormSimplified { get { return m_SlabBarFormSimplified; } set { m_SlabBarFormSimplified = value; } }
        /// <summary>定着長さの選択肢</summary>
        public static string[] FixLength { get { return m_FixLength; } }
        /// <summary>定着長さの選択肢(メッセージ用)</summary>
        public static string FixLengthString { get { return ArrayToString(m_FixLength, ","); } }

        #endregion

        #region 初期設定・物件情報(プロパティ)

        public string CompanyName { get { return m_CompanyName; } set { m_CompanyName = value; } }
        public string CompanyAddress { get { return m_CompanyAddress; } set { m_CompanyAddress = value; } }
        public string CompanyPhone { get { return m_CompanyPhone; } set { m_CompanyPhone = value; } }
        public string CompanyUrl { get { return m_CompanyUrl; } set { m_CompanyUrl = value; } }
        public string UserName { get { return m_UserName; } set { m_UserName = value; } }
        /// <summary>物件フォルダ(初期設定)</summary>
        public string JobFolder { get { return m_JobFolder; } set { m_JobFolder = value; } }
        /// <summary>CAD</summary>
        public CadEnum Cad { get { return m_Cad; } set { m_Cad = value; } }
        /// <summary>最近使用したファイル(最後が最新)</summary>
        public List<string> RecentFiles { get { return m_RecentFiles; } }
        /// <summary>最近使用した定着ファイル</summary>
        public string RecentFixFile { get { return m_RecentFixFile; } set { m_RecentFixFile = value; } }
        /// <summary>最近使用した出力フォルダ</summary>
        public string RecentOutputFolder { get { return m_RecentOutputFolder; } set { m_RecentOutputFolder = value; } }
        /// <summary>現在の物件フォルダ</summary>
        public string CurrentJobFolder { get { return m_CurrentJobFolder; } set { m_CurrentJobFolder = value; } }

        public string JobTitle { get { return m_JobTitle; } set { m_JobTitle = value; } }
        public string Staff { get { return m_Staff; } set { m_Staff = value; } }
        public string Design { get { return m_Design; } set { m_Design = value; } }
        public string Construction { get { return m_Construction; } set { m_Construction = value; } }
        public DateTime CreationDate { get { return m_CreationDate; } set { m_CreationDate = value; } }
        public DateTime CompletionDate { get { return m_CompletionDate; } set { m_CompletionDate = value; } }
        public string NofStory { get { return m_NofStory; } set { m_NofStory = value; } }
        public string NofBasement { get { return m_NofBasement; } set { m_NofBasement = value; } }
        public string Memo { get { return m_Memo; } set { m_Memo = value; } }
        /// <summary>図面範囲</summary>
        public SizeF DrawingArea { get { return m_DrawingArea; } set { m_DrawingArea = value; } }

        #endregion

        #region 断面リスト(プロパティ)

        public List<SecColumn> SecColumns { get { return m_SecColumns; } }
        public List<SecBeam> SecBeams { get { return m_SecBeams; } }
        public List<SecWall> SecWalls { get { return m_SecWalls; } }
        public List<SecSlab> SecSlabs { get { return m_SecSlabs; } }
        public List<SecFooting> SecFootings { get { return m_SecFootings; } }

        public bool ColumnChanged { get { return m_ColumnChanged; } set { m_ColumnChanged = value; } }
        public bool BeamChanged { get { return m_BeamChanged; } set { m_BeamChanged = value; } }
        public bool WallChanged { get { return m_WallChanged; } set { m_WallChanged = value; } }
        public bool SlabChanged { get { return m_SlabChanged; } set { m_SlabChanged = value; } }
        public bool FootingChanged { get { return m_FootingChanged; } set { m_FootingChanged = value; } }

        #endregion

        #region 階

        /// <summary>階リスト</summary>
        public List<Floor> FloorList { get { return m_FloorList; } set { m_FloorList = value; } }

        /// <summary>階名の接尾辞(FL、SL、F)</summary>
        public string FloorName { get { return m_FloorName; } set { m_FloorName = value; } }

        /// <summary>階リストの文字列("名称,レベル,種類"を|で区切る)</summary>
        public string FloorListString
        {
            get
            {
                // Writes floors in the list's current order, e.g. "A,6,k|B,3,k", the form
                // SetFloorList reads back.
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < m_FloorList.Count; i++)
                {
                    Floor fl = m_FloorList[i];
                    sb.Append(fl.Name + "," + fl.Level.ToString() + "," + fl.Kind);
                    // The separator goes between rows only, with none at the end.
                    if (i < m_FloorList.Count - 1) sb.Append("|");
                }
                return sb.ToString();
            }
        }

        /// <summary>基礎の属する階(最下階)</summary>
        public string BaseFloor
        {
            get
            {
                List<string> floors = GetFloorList(SortOrder.Ascending);
                // The lowest-level floor, or an empty string when no floors exist.
                if (floors.Count > 0) return floors[0];
                return string.Empty;
            }
        }

        /// <summary>
        /// 階リストの文字列から階リストを作成する(レベルの降順)
        /// </summary>
        /// <param name="s">"名称,レベル,種類"を|で区切った文字列</param>
        public void SetFloorList(string s)
        {
            try
            {
                // The old list is cleared first, so an empty string leaves no floors and a bad row
                // keeps the rows read before it.
                m_FloorList.Clear();
                if (s == string.Empty) return;
                string[] rows = s.Split('|');
                for (int i = 0; i < rows.Length; i++)
                {
                    string[] items = rows[i].Split(',');
                    string kind = string.Empty;
                    // The kind column is optional and defaults to an empty string.
                    if (items.Length > 2) kind = items[2];
                    // A missing or non-numeric level throws, and the catch below wraps it.
                    m_FloorList.Add(new Floor(items[0], Convert.ToSingle(items[1]), kind));
                }
                // The stored list is kept highest level first.
                m_FloorList.Sort(new FloorSortComparer(SortOrder.Descending));
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".SetFloorList)");
            }
        }

        /// <summary>
        /// レベル順の階名のリストを返す
        /// </summary>
        /// <param name="order">並び順</param>
        public List<string> GetFloorList(SortOrder order)
        {
            // Sorting a copy leaves m_FloorList's own order as it was.
            List<Floor> floors = new List<Floor>(m_FloorList);
            floors.Sort(new FloorSortComparer(order));
            return floors.Select(f => f.Name).ToList();
        }

        /// <summary>
        /// 階の並び順を2桁の文字列で返す(見つからない場合は"99")
        /// </summary>
        /// <param name="floor">階</param>
        /// <param name="order">並び順</param>
        public string GetFloorOrder(string floor, SortOrder order)
        {
            int index = GetFloorList(order).IndexOf(floor);
            if (index == -1) return "99";
            // Zero-padded index, e.g. the third floor gives "02".
            return index.ToString("00");
        }

        /// <summary>
        /// 階の並び順(レベルの昇順)に並べ替える
        /// </summary>
        /// <param name="floors">階名のリスト</param>
        public void SortFloor(List<string> floors)
        {
            List<string> order = GetFloorList(SortOrder.Ascending);
            // Unknown names go to the end, and because OrderBy is stable they keep their relative
            // order.
            List<string> sorted = floors.OrderBy(f => order.IndexOf(f) == -1 ? int.MaxValue : order.IndexOf(f)).ToList();
            // Refilling the caller's list puts the result into the same instance it passed in.
            floors.Clear();
            floors.AddRange(sorted);
        }

        /// <summary>
        /// 階のレベルを返す(見つからない場合は0)
        /// </summary>
        /// <param name="floor">階</param>
        public float GetFloorLevel(string floor)
        {
            Floor fl = m_FloorList.Find(f => f.Name == floor);
            // A missing floor also yields 0, the same as a floor at level 0.
            if (fl == null) return 0f;
            return fl.Level;
        }

        /// <summary>
        /// 指定したレベルに最も近い階を返す
        /// </summary>
        /// <param name="z">レベル</param>
        public string GetFloor(float z)
        {
            Floor near = null;
            for (int i = 0; i < m_FloorList.Count; i++)
            {
                // The strict comparison keeps the earlier floor in list order on a tie; with
                // floors at 0, 3.2 and 6.4, z = 4 picks 3.2.
                if (near == null || Math.Abs(m_FloorList[i].Level - z) < Math.Abs(near.Level - z))
                    near = m_FloorList[i];
            }
            // No floors gives an empty string.
            if (near == null) return string.Empty;
            return near.Name;
        }

        /// <summary>
        /// 階とその階からの高さからレベルを返す
        /// </summary>
        /// <param name="floor">階</param>
        /// <param name="offset">階からの高さ(文字列)</param>
        public float GetLevel(string floor, string offset)
        {
            float level = GetFloorLevel(floor);
            // A non-numeric offset is ignored, leaving the floor level alone.
            if (Microsoft.VisualBasic.Information.IsNumeric(offset)) level += Convert.ToSingle(offset);
            return level;
        }

        /// <summary>
        /// レベルを"階|階からの高さ"の文字列で返す
        /// </summary>
        /// <param name="z">レベル</param>
        public string GetLevelString(float z)
        {
            string floor = GetFloor(z);
            // Offset from the nearest floor to one decimal; with floors at 3.2 and 6.4, z = 5
            // gives that 6.4 floor and offset -1.4, which GetLevel turns back into 5.
            float offset = (float)Math.Round(z - GetFloorLevel(floor), 1);
            return floor + "|" + offset.ToString();
        }

        #endregion

        #region 断面の検索

        /// <summary>断面の検索(符号、階、断面IDの順に絞り込む)</summary>
        private T GetSection<T>(List<T> list, DrawingObject obj, Func<T, int> id, Func<T, string> name, Func<T, string> floor) where T : class
        {
            // Objects without a "Code" entry have no section.
            if (obj == null || !obj.Info.ContainsKey("Code")) return null;
            string code = obj.Info["Code"].ToString();
            List<T> secs = list.FindAll(s => name(s) == code);
            if (floor != null)
            {
                string fl = GetMemberFloor(obj);
                List<T> onFloor = secs.FindAll(s => floor(s) == fl);
                // The floor filter narrows only when it leaves at least one match; otherwise
                // sections of that code on any floor stay in play.
                if (onFloor.Count > 0) secs = onFloor;
            }
            if (obj.Info.ContainsKey("IdSection"))
            {
                int idSection = Convert.ToInt32(obj.Info["IdSection"]);
                // A matching "IdSection" wins; if none matches, the first remaining candidate is
                // used.
                T sec = secs.Find(s => id(s) == idSection);
                if (sec != null) return sec;
            }
            // Null when no section carries the code.
            return secs.FirstOrDefault();
        }

        /// <summary>部材の属する階(Info["Floor"]、なければレイヤ名の"_"以降)</summary>
        private static string GetMemberFloor(DrawingObject obj)
        {
            // Info "Floor" takes precedence; otherwise "Column_B1" gives "B1" and "Footing" gives
            // an empty string.
            if (obj.Info.ContainsKey("Floor")) return obj.Info["Floor"].ToString();
            int ind = obj.Layer.IndexOf("_");
            if (ind == -1) return string.Empty;
            return obj.Layer.Substring(ind + 1);
        }

        /// <summary>柱の断面を返す</summary>
        public SecColumn GetSecColumn(PointObject column)
        {
            return GetSection(m_SecColumns, column, s => s.Id, s => s.Name, s => s.Floor);
        }

        /// <summary>梁の断面を返す</summary>
        public SecBeam GetSecBeam(LineObject beam)
        {
            return GetSection(m_SecBeams, beam, s => s.Id, s => s.Name, s => s.Floor);
        }

        /// <summary>壁の断面を返す</summary>
        public SecWall GetSecWall(LineObject wall)
        {
            // Walls, slabs and footings pass no floor selector, so a code used on several floors
            // resolves to the same section unless IdSection picks another.
            return GetSection(m_SecWalls, wall, s => s.Id, s => s.Name, null);
        }

        /// <summary>スラブの断面を返す</summary>
        public SecSlab GetSecSlab(PolygonObject slab)
        {
            return GetSection(m_SecSlabs, slab, s => s.Id, s => s.Name, null);
        }

        /// <summary>基礎の断面を返す</summary>
        public SecFooting GetSecFooting(PolygonObject footing)
        {
            return GetSection(m_SecFootings, footing, s => s.Id, s => s.Name, null);
        }

        /// <summary>梁の符号リスト</summary>
        public List<string> GetSecBeamCodeList()
        {
            // Each code appears once, in sorted order.
            return m_SecBeams.Select(s => s.Name).Distinct().OrderBy(s => s).ToList();
        }

        /// <summary>壁の符号リスト</summary>
        public List<string> GetSecWallCodeList()
        {
            return m_SecWalls.Select(s => s.Name).Distinct().OrderBy(s => s).ToList();
        }

        /// <summary>スラブの符号リスト</summary>
        public List<string> GetSecSlabCodeList()
        {
            return m_SecSlabs.Select(s => s.Name).Distinct().OrderBy(s => s).ToList();
        }

        /// <summary>基礎の符号リスト</summary>
        public List<string> GetSecFootingCodeList()
        {
            return m_SecFootings.Select(s => s.Name).Distinct().OrderBy(s => s).ToList();
        }

        /// <summary>全ての断面IDの最大値(断面がない場合は0)</summary>
        public int GetMaxSectionId()
        {
            // Starting with 0 keeps Max from failing when every list is empty, and the result is
            // never below 0.
            List<int> ids = new List<int> { 0 };
            ids.AddRange(m_SecColumns.Select(s => s.Id));
            ids.AddRange(m_SecBeams.Select(s => s.Id));
            ids.AddRange(m_SecWalls.Select(s => s.Id));
            ids.AddRange(m_SecSlabs.Select(s => s.Id));
            ids.AddRange(m_SecFootings.Select(s => s.Id));
            return ids.Max();
        }

        #endregion

        #region 鉄筋表

        /// <summary>
        /// 鉄筋の径を返す(表にない場合は呼び名の数値)
        /// </summary>
        /// <param name="bar">呼び名(D10～D38)</param>
        /// <param name="isName">Trueは呼び名の数値(D25は25)、Falseは公称直径</param>
        /// <param name="isOuter">Trueは最外径</param>
        public static float GetBarDiameter(string bar, bool isName = true, bool isOuter = false)
        {
            // The outer diameter takes precedence over isName; D25 gives 28 outer, 25.4 nominal,
            // or 25 by name.
            int index = Array.IndexOf(m_BarNames, bar);
            if (isOuter && index != -1) return m_BarOuterDiameters[index];
            if (!isName && index != -1) return m_BarDiameters[index];
            // Names not in the table fall back to their digits even when isOuter is set, e.g.
            // "D41" gives 41.
            return GetNumber(bar);
        }

        /// <summary>文字列中の数字の値(D25は25、SD345は345、FC24は24)。数字がない場合は0</summary>
        private static float GetNumber(string s)
        {
            // Every digit in the string is joined, wherever it stands: "SD345" gives 345 and
            // "D10-2" gives 102; null gives 0.
            string digits = new string((s ?? string.Empty).Where(c => char.IsDigit(c)).ToArray());
            if (digits == string.Empty) return 0f;
            return Convert.ToSingle(digits);
        }

        /// <summary>
        /// 鉄筋の折曲げ内法半径を返す(内法直径はSD295・SD345でD16以下3d、D19以上4d、SD390で5d、SD490でD25以下5d、D29以上6d)
        /// </summary>
        /// <param name="bar">呼び名</param>
        /// <param name="strength">鋼種</param>
        public static float GetBarBendR(string bar, string strength)
        {
            float d = GetBarDiameter(bar);
            float st = GetNumber(strength);
            // The factor is the inner bend diameter in bar diameters, halved for the radius; D19
            // SD345 gives 4 x 19 / 2 = 38, and D29 SD490 gives 6 x 29 / 2 = 87.
            float factor = (d <= 16) ? 3f : 4f;
            if (st >= 490) factor = (d <= 25) ? 5f : 6f;
            else if (st >= 390) factor = 5f;
            return factor * d / 2f;
        }

        /// <summary>鉄筋の単位質量(kg/m)</summary>
        public static float GetBarWeight(string bar)
        {
            // Names outside the table weigh 0.
            int index = Array.IndexOf(m_BarNames, bar);
            if (index == -1) return 0f;
            return m_BarWeights[index];
        }

        /// <summary>鉄筋の公称断面積(mm2)</summary>
        public static float GetBarSectionArea(string bar)
        {
            int index = Array.IndexOf(m_BarNames, bar);
            if (index == -1) return 0f;
            return m_BarSectionAreas[index];
        }

        /// <summary>高強度鉄筋(SD390以上)か否か</summary>
        public static bool IsHighStrengthBar(string strength)
        {
            // SD390 and above count as high strength; SD345 or a name with no digits does not.
            return GetNumber(strength) >= 390;
        }

        /// <summary>鉄筋の配色</summary>
        /// <param name="bar">呼び名</param>
        /// <param name="isHighStrength">高強度鉄筋の場合True</param>
        public static Color GetBarColor(string bar, bool isHighStrength)
        {
            // High strength overrides size, and names outside the list draw in black.
            if (isHighStrength) return m_HighStrengthColor;
            switch (bar)
            {
                case "D10": return m_D10Color;
                case "D13": return m_D13Color;
                case "D16": return m_D16Color;
                case "D19": return m_D19Color;
                case "D22": return m_D22Color;
                case "D25": return m_D25Color;
                case "D29": return m_D29Color;
                case "D32": return m_D32Color;
                case "D35": return m_D35Color;
                case "D38": return m_D38Color;
                default: return Color.Black;
            }
        }

        /// <summary>鉄筋径の標準の鋼種(D16以下SD295、D25以下SD345、D29以上SD390)</summary>
        public static string GetDefaultBarStrength(string bar)
        {
            // Uses the number in the name, so an unknown "D41" gives SD390 and a name without
            // digits gives an empty string.
            float d = GetBarDiameter(bar);
            if (d == 0) return string.Empty;
            if (d <= 16) return "SD295";
            if (d <= 25) return "SD345";
            return "SD390";
        }

        /// <summary>
        /// 定着の長さL2(フック付きはL2h)を返す
        /// </summary>
        /// <param name="bar">呼び名</param>
        /// <param name="strength">鋼種</param>
        /// <param name="fc">コンクリートの設計基準強度(FC24など)</param>
        /// <param name="isHook">フック付きの場合True</param>
        public float GetL2(string bar, string strength, string fc, bool isHook)
        {
            float f = GetNumber(fc);
            // A strength with no digits is treated as FC24.
            if (f == 0) f = 24;
            // FC27 falls in row 2 (24 to under 30), FC36 in row 3 and FC18 in row 0.
            int row = (f < 21) ? 0 : (f < 24) ? 1 : (f < 30) ? 2 : (f < 39) ? 3 : (f < 48) ? 4 : 5;
            float st = GetNumber(strength);
            // Steel grades up to 295, 345 and 390 map to columns 0 to 2, and anything higher to
            // column 3.
            int col = (st <= 295) ? 0 : (st <= 345) ? 1 : (st <= 390) ? 2 : 3;
            int factor = m_L2Factors[row, col];
            // A hooked bar needs 10 bar diameters less.
            if (isHook) factor -= 10;
            // Multiplied by the name's number, not the nominal diameter; D25 SD345 FC24 gives 35 x
            // 25 = 875, or 625 with a hook.
            return factor * GetBarDiameter(bar);
        }

        #endregion

        #region 梁断面の配筋

        /// <summary>
        /// 梁主筋の中心を返す(1段目は隅筋の間に等間隔、2・3段目は1段目の外側から順に、段の間隔は径＋あき)
        /// </summary>
        /// <param name="bar">主筋の呼び名</param>
        /// <param name="corner">隅筋の中心(0:左下 1:右下 2:右上 3:左上)</param>
        /// <param name="nT1">上端1段目の本数</param>
        /// <param name="nB1">下端1段目の本数</param>
        /// <param name="interval">段のあき</param>
        public static List<PointF> GetBeamMainBarPoint(string bar, PointF[] corner, int nT1, int nB1, float interval, int nT2, int nB2, int nT3, int nB3)
        {
            List<PointF> result = new List<PointF>();
            // Row pitch is the name diameter plus the gap, e.g. D25 with 25 gives 50.
            float step = GetBarDiameter(bar) + interval;
            int[] nTop = { nT1, nT2, nT3 };
            int[] nBottom = { nB1, nB2, nB3 };
            // Row k = 0 has no offset; rows 2 and 3 move by one or two pitches toward the other
            // face when corner 3 lies above corner 0.
            for (int k = 0; k < 3; k++)
            {
                // Every row is laid out on the first-row positions (nT1 or nB1), so rows 2 and 3
                // sit under the first-row bars.
                result.AddRange(GetBeamMainBarRow(corner[3], corner[2], nT1, nTop[k], -k * step));
                result.AddRange(GetBeamMainBarRow(corner[0], corner[1], nB1, nBottom[k], k * step));
            }
            return result;
        }

        /// <summary>主筋1段分(n1は1段目の本数、dyは1段目からの距離)</summary>
        private static List<PointF> GetBeamMainBarRow(PointF left, PointF right, int n1, int n, float dy)
        {
            List<float> xs = new List<float>();
            for (int i = 0; i < n1; i++)
                xs.Add((i == 0) ? left.X : (i == n1 - 1) ? right.X : left.X + (right.X - left.X) * i / (n1 - 1));
            if (dy != 0)
            {
                // 2・3段目は1段目の位置を外側から交互に使う
                List<float> outer = new List<float>();
                // Order alternates from the outside in: 0, 100, 200, 300 becomes 0, 300, 100, 200,
                // so two second-row bars fill the corners.
                for (int i = 0; i < xs.Count; i++) outer.Add(xs[(i % 2 == 0) ? i / 2 : xs.Count - 1 - i / 2]);
                xs = outer;
            }
            // Take keeps at most n1 bars, so a row never has more bars than row 1.
            return xs.Take(n).Select(x => new PointF(x, left.Y + dy)).ToList();
        }

        /// <summary>
        /// 腹筋の中心を返す(左右に半数ずつ、上下の隅筋の間に等間隔)
        /// </summary>
        /// <param name="mainBar">主筋の呼び名</param>
        /// <param name="webBar">腹筋の呼び名</param>
        /// <param name="corner">隅筋の中心(0:左下 1:右下 2:右上 3:左上)</param>
        /// <param name="n">腹筋の本数(左右合計)</param>
        /// <param name="alignFace">Trueの場合はあばら筋の内面に沿わせる(主筋と腹筋の径の差の半分だけ外側)</param>
        public static List<PointF> GetBeamWebBarPoint(string mainBar, string webBar, PointF[] corner, int n, bool alignFace = true)
        {
            List<PointF> result = new List<PointF>();
            // D25 main bars with D10 web bars shift each side out by (25 - 10) / 2 = 7.5.
            float shift = alignFace ? (GetBarDiameter(mainBar) - GetBarDiameter(webBar)) / 2f : 0f;
            // Bars are paired left and right, so an odd count loses one.
            int m = n / 2;
            for (int i = 1; i <= m; i++)
            {
                // Heights split the corner span into m + 1 equal parts; n = 4 puts bars at one
                // third and two thirds.
                float y = corner[0].Y + (corner[3].Y - corner[0].Y) * i / (m + 1);
                result.Add(new PointF(corner[0].X - shift, y));
                result.Add(new PointF(corner[1].X + shift, y));
            }
            return result;
        }

        /// <summary>
        /// 中子筋・巾止筋の図形(LineObject、ArcObject)を返す。p1、p2の鉄筋に掛けるフックは曲げ角度、余長(180°:4d、135°:6d、90°:8d)による
        /// </summary>
        /// <param name="shape">フックの角度("p1側,p2側"、例"135,180")</param>
        /// <param name="bar">呼び名</param>
        /// <param name="strength">鋼種</param>
        /// <param name="p1">始端の鉄筋の中心</param>
        /// <param name="p2">終端の鉄筋の中心</param>
        /// <param name="bendR">曲げ半径</param>
        /// <param name="angle">鉄筋の向き(度、フックの側を決める)</param>
        /// <param name="isReverse">フックを反対側にする場合True</param>
        public static ArrayList GetCoreObject(string shape, string bar, string strength, PointF p1, PointF p2, float bendR, float angle, bool isReverse)
        {
            ArrayList result = new ArrayList();
            string[] s = shape.Split(',');
            // Each side defaults to a 135 degree hook when its entry is missing or not numeric.
            float[] hook = { 135f, 135f };
            for (int i = 0; i < 2 && i < s.Length; i++)
                if (Microsoft.VisualBasic.Information.IsNumeric(s[i])) hook[i] = Convert.ToSingle(s[i]);

            // The hook side is perpendicular to the bar direction, and isReverse flips it.
            float an = angle + (isReverse ? -90f : 90f);
            PointF n = GetDirection(an, bendR);
            // The straight part runs between the two bars, offset by bendR so it wraps around
            // them.
            result.Add(new LineObject(new PointF(p1.X + n.X, p1.Y + n.Y), new PointF(p2.X + n.X, p2.Y + n.Y)));

            float d = GetBarDiameter(bar);
            PointF[] ends = { p1, p2 };
            for (int i = 0; i < 2; i++)
            {
                // 回る向き(1:反時計回り -1:時計回り)
                float sign = ((i == 1) == isReverse) ? 1f : -1f;
                float ae = an + sign * hook[i];
                // Arc centred on the bar, drawn from the smaller to the larger angle after each is
                // normalised.
                result.Add(new ArcObject(ends[i], bendR, Normalize(Math.Min(an, ae)), Normalize(Math.Max(an, ae))));

                // Tail length by hook angle; a 135 degree hook on D13 is 6 x 13 = 78.
                float extension = (hook[i] >= 180) ? 4 * d : (hook[i] >= 135) ? 6 * d : 8 * d;
                PointF e = GetDirection(ae, bendR);
                PointF start = new PointF(ends[i].X + e.X, ends[i].Y + e.Y);
                // The tail starts at the arc's end and runs tangent to it.
                PointF t = GetDirection(ae + sign * 90f, extension);
                result.Add(new LineObject(start, new PointF(start.X + t.X, start.Y + t.Y)));
            }
            return result;
        }

        /// <summary>角度(度)の方向の長さlengthのベクトル</summary>
        private static PointF GetDirection(float angle, float length)
        {
            double r = angle * Math.PI / 180.0;
            // Degrees are converted to radians; 90 degrees with length 10 gives about (0, 10).
            return new PointF((float)(length * Math.Cos(r)), (float)(length * Math.Sin(r)));
        }

        /// <summary>角度を0～360度にする</summary>
        private static float Normalize(float angle)
        {
            angle %= 360f;
            // C# remainder keeps the sign, so -30 is lifted to 330 and 450 becomes 90.
            return (angle < 0) ? angle + 360f : angle;
        }

        #endregion
    }
}
