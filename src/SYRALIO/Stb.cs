/*
 * Reads a version 2 STB structural model file into memory and exposes its parts as lists. Load
 * parses the XML, strips namespaces from every element name and checks the root version. It then
 * fills the fields in a fixed order: common settings and rebar strengths, nodes, axes, stories and
 * joints, then section definitions, and finally members, which look up their sections by id in the
 * section lists already read. While nodes, axes and stories are read, a shared bounding box is
 * widened, and the Xmin to Zmax and DrawingArea properties report it. GetRebarStrength supplies a
 * strength from the common rebar table whenever a section bar omits one, and the GetPoint
 * overloads turn node ids and offsets into coordinates.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using SYRALIO;

namespace SYRALIO
{
	/// <summary>
	/// STB構造データを格納するクラス
	/// </summary>
	public class Stb
	{
		/// <summary>
		/// Appended to every wrapped exception message together with the failing method, so a parse
		/// error reads like "...(Stb.ReadNodes)" and shows which reader stopped.
		/// </summary>
		string m_ClassName = "Stb";

		/// <summary>
		/// Holds the root "version" attribute text. It stays empty when the file has no such
		/// attribute, because Load only assigns it when the attribute exists.
		/// </summary>
		string m_StbVersion = string.Empty;
		string m_Structure = string.Empty;

		/// <summary>
		/// The bounding box starts inverted, with minimums at float.MaxValue and maximums at
		/// float.MinValue, so the first value compared replaces both ends. ReadNodes widens all
		/// three axes, ReadAxes widens X or Y by axis distance, and ReadStories widens Z by story
		/// height. Load never resets these fields, so a second Load on the same instance starts
		/// from the box left by the first file.
		/// </summary>
		float m_Xmin = float.MaxValue;
		float m_Ymin = float.MaxValue;
		float m_Zmin = float.MaxValue;
		float m_Xmax = float.MinValue;
		float m_Ymax = float.MinValue;
		float m_Zmax = float.MinValue;

		/// <summary>
		/// Holds project data, the rebar strength table and the apply-condition defaults. It is
		/// null until Load runs ReadCommon, and GetRebarStrength dereferences it, so section
		/// readers can only use the strength fallback after ReadCommon has run.
		/// </summary>
		StbCommon m_Common = null;
		/// <summary>
		/// Every list field stays null until Load assigns it. The public getters return these
		/// references directly, so reading them before Load gives null rather than an empty list.
		/// </summary>
		List<StbNode> m_Nodes = null;
		List<StbAxis> m_AxisX = null;
		List<StbAxis> m_AxisY = null;
		List<StbStory> m_Stories = null;

		/// <summary>
		/// Joint definitions are split by the type suffix passed to ReadJoints: column, beam and
		/// brace H-shape joints each get their own list.
		/// </summary>
		List<StbJoint> m_ColumnJoints = null;
		List<StbJoint> m_BeamJoints = null;
		List<StbJoint> m_BraceJoints = null;

		/// <summary>
		/// Posts reuse StbColumn and girders reuse StbBeam. The same reader fills each pair, and a
		/// flag chooses which XML container is read.
		/// </summary>
		List<StbColumn> m_Columns = null;
		List<StbColumn> m_Posts = null;
		List<StbBeam> m_Girders = null;
		List<StbBeam> m_Beams = null;
		List<StbWall> m_Walls = null;
		List<StbBrace> m_Braces = null;
		List<StbSlab> m_Slabs = null;
		List<StbFooting> m_Footings = null;
		List<StbOpen> m_Opens = null;

		/// <summary>
		/// Section definitions read from StbSections. The member readers search these lists by id,
		/// so they must be filled before any member is read.
		/// </summary>
		List<StbSecColumnRc> m_SecColumnsRc = null;
		List<StbSecBeamRc> m_SecBeamsRc = null;
		List<StbSecSlabRc> m_SecSlabsRc = null;
		List<StbSecWallRc> m_SecWallsRc = null;
		List<StbSecFoundationRc> m_SecFoundationsRc = null;
		List<StbSecOpenRc> m_SecOpensRc = null;
		List<StbSecColumnS> m_SecColumnS = null;
		List<StbSecBeamS> m_SecBeamS = null;
		List<StbSecBraceS> m_SecBraceS = null;
		List<StbSecSlabDeck> m_SecSlabDeck = null;
		List<StbSecSlabPrecast> m_SecSlabPrecast = null;

		/// <summary>
		/// Catalogue of steel shapes read from StbSecSteel elements. Each entry records a shape
		/// kind such as "Roll-H" along with its dimensions.
		/// </summary>
		List<StbSecSteel> m_SecSteel = null;

		#region プロパティ

		#region データ
		/// <summary>
		/// STBバージョンを返す
		/// </summary>
		public string Version
		{
			// Returns the raw version text, for example the value whose first dot-separated part
			// Load required to be "2". It is empty if the file had no version attribute.
			get { return m_StbVersion; }
		}

		/// <summary>
		/// 比較ありデータのmin-x座標を返す
		/// </summary>
		public double Xmin
		{
			// The float field is widened to double on return. Before Load, or for a file with no
			// nodes, axes or stories, this still returns float.MaxValue.
			get { return m_Xmin; }
		}
		/// <summary>
		/// 比較ありデータのmax-x座標を返す
		/// </summary>
		public double Xmax
		{
			// Largest X among node coordinates and X axis distances. It is float.MinValue until
			// something has been read.
			get { return m_Xmax; }
		}
		/// <summary>
		/// 比較ありデータのmin-y座標を返す
		/// </summary>
		public double Ymin
		{
			// Smallest Y among node coordinates and Y axis distances.
			get { return m_Ymin; }
		}
		/// <summary>
		/// 比較ありデータのmax-y座標を返す
		/// </summary>
		public double Ymax
		{
			// Largest Y among node coordinates and Y axis distances.
			get { return m_Ymax; }
		}
		/// <summary>
		/// 比較ありデータのmin-z座標を返す
		/// </summary>
		public double Zmin
		{
			// Smallest Z among node coordinates and story heights. Only ReadNodes and ReadStories
			// touch the Z range.
			get { return m_Zmin; }
		}
		/// <summary>
		/// 比較ありデータのmax-z座標を返す
		/// </summary>
		public double Zmax
		{
			// Largest Z among node coordinates and story heights.
			get { return m_Zmax; }
		}

		/// <summary>
		/// X,Y方向の長さを返す
		/// </summary>
		public SizeF DrawingArea
		{
			// Width is Xmax minus Xmin and height is Ymax minus Ymin, both computed in float. For
			// example, nodes spanning X 0 to 12000 and Y -500 to 7500 give SizeF(12000, 8000).
			// Before anything widens the box, the fields still hold their inverted starting
			// values, so both differences come out negative.
			get { return new SizeF(m_Xmax - m_Xmin, m_Ymax - m_Ymin); }
		}

		/// <summary>
		/// StbNodeの配列を返す
		/// </summary>
		public List<StbNode> Nodes
		{
			// Nodes in file order, possibly from several StbModel elements. GetPoint searches this
			// list by id.
			get { return m_Nodes; }
		}

		/// <summary>
		/// Axes from every StbParallelAxes group whose group_name contains "X". The containment
		/// test means one group can appear in both AxisX and AxisY.
		/// </summary>
		public List<StbAxis> AxisX
		{
			get { return m_AxisX; }
		}

		public List<StbAxis> AxisY
		{
			// Axes from every StbParallelAxes group whose group_name contains "Y".
			get { return m_AxisY; }
		}

		/// <summary>
		/// StbStoryの配列を返す
		/// </summary>
		public List<StbStory> Stories
		{
			// Stories in file order. FloorList and BaseFloor both iterate this list and throw if
			// Load has not run.
			get { return m_Stories; }
		}

		#endregion

		#region 柱

		/// <summary>
		/// StbColumnの配列を返す
		/// </summary>
		public List<StbColumn> Columns
		{
			// Columns read from StbColumns. Each one has its RC or S section already attached when
			// kind_structure allowed a lookup.
			get { return m_Columns; }
		}

		/// <summary>
		/// StbPostの配列を返す
		/// </summary>
		public List<StbColumn> Posts
		{
			// Posts read from StbPosts into StbColumn objects whose Kind is set to "POST", which
			// separates them from ordinary columns.
			get { return m_Posts; }
		}

		/// <summary>
		/// StbGirderの配列を返す
		/// </summary>
		public List<StbBeam> Girders
		{
			// Girders read from StbGirders, with RC or S sections attached by id.
			get { return m_Girders; }
		}

		/// <summary>
		/// StbBeamの配列を返す
		/// </summary>
		public List<StbBeam> Beams
		{
			// Beams read from StbBeams. They are parsed exactly like girders.
			get { return m_Beams; }
		}
		#endregion

		#region 面材

		/// <summary>
		/// StbSlabの配列を返す
		/// </summary>
		public List<StbSlab> Slabs
		{
			// Slabs with their node order, per-node offsets and an RC, DECK or PRECAST section
			// attached according to kind_structure.
			get { return m_Slabs; }
		}

		/// <summary>
		/// StbWallの配列を返す
		/// </summary>
		public List<StbWall> Walls
		{
			// Walls with their node order, per-node offsets, the openings listed in their
			// StbOpenIdList, and an RC section when the structure is "RC".
			get { return m_Walls; }
		}

		/// <summary>
		/// StbBraceの配列を返す
		/// </summary>
		public List<StbBrace> Braces
		{
			// Braces. A section is attached only for kind_structure "S".
			get { return m_Braces; }
		}

		/// <summary>
		/// StbFootingの配列を返す
		/// </summary>
		public List<StbFooting> Footings
		{
			// Footings, each built either on one node or, when its foundation section shape is
			// "Continuous", on a start and an end node.
			get { return m_Footings; }
		}
		#endregion

		#region 断面情報
		//RC
		/// <summary>
		/// RCのStbSecColumnの配列を返す
		/// </summary>
		public List<StbSecColumnRc> SecColumnsRc
		{
			// RC column sections. Each holds its figure and up to three bar arrangements selected
			// by pos.
			get { return m_SecColumnsRc; }
		}

		/// <summary>
		/// RCのStbSecBeamの配列を返す
		/// </summary>
		public List<StbSecBeamRc> SecBeamsRc
		{
			// RC beam sections. Each holds either one size or start, center and end sizes, plus
			// bar arrangements selected by pos.
			get { return m_SecBeamsRc; }
		}

		/// <summary>
		/// RCのStbSecSlabの配列を返す
		/// </summary>
		public List<StbSecSlabRc> SecSlabsRc
		{
			// RC slab sections, with depth fields chosen by the figure shape.
			get { return m_SecSlabsRc; }
		}

		/// <summary>
		/// RCのStbSecWallの配列を返す
		/// </summary>
		public List<StbSecWallRc> SecWallsRc
		{
			// RC wall sections, with thickness and bar arrangements.
			get { return m_SecWallsRc; }
		}

		/// <summary>
		/// RCのStbSecFoundationの配列を返す
		/// </summary>
		public List<StbSecFoundationRc> SecFoundationsRc
		{
			// RC foundation sections. ReadFootings also uses their Shape to decide between the
			// one-node and two-node footing forms.
			get { return m_SecFoundationsRc; }
		}

		//S
		/// <summary>
		/// S造のStbSecColumnの配列を返す
		/// </summary>
		public List<StbSecColumnS> SecColumnS
		{
			// Steel column sections. Their shape strings are normalised by GetMember.
			get { return m_SecColumnS; }
		}

		/// <summary>
		/// S造のStbSecBeamの配列を返す
		/// </summary>
		public List<StbSecBeamS> SecBeamS
		{
			// Steel beam sections. There is one steel entry for Straight, otherwise entries keyed
			// by position.
			get { return m_SecBeamS; }
		}

		/// <summary>
		/// S造のStbSecBraceの配列を返す
		/// </summary>
		public List<StbSecBraceS> SecBraceS
		{
			// Steel brace sections, filled the same way as steel column sections.
			get { return m_SecBraceS; }
		}

		//Slab
		/// <summary>
		/// StbSecSlabDeckの配列を返す
		/// </summary>
		public List<StbSecSlabDeck> SecSlabDeck
		{
			// Deck slab sections with their optional deck product data.
			get { return m_SecSlabDeck; }
		}

		//Slab
		/// <summary>
		/// StbSecSlabPrecastの配列を返す
		/// </summary>
		public List<StbSecSlabPrecast> SecSlabPrecast
		{
			// Precast slab sections with their optional product data.
			get { return m_SecSlabPrecast; }
		}

		//Other
		/// <summary>
		/// StbSecSteelの配列を返す
		/// </summary>
		public List<StbSecSteel> SecSteel
		{
			// Steel shape catalogue. It holds at most one entry per StbSecSteel element.
			get { return m_SecSteel; }
		}

		/// <summary>
		/// 柱の継手情報
		/// </summary>
		public List<StbJoint> ColumnJoints
		{
			// Joints read from the "StbJointColumnShapeH" elements under StbModel.
			get { return m_ColumnJoints; }
		}

		/// <summary>
		/// 梁の継手情報
		/// </summary>
		public List<StbJoint> BeamJoints
		{
			// Joints read from the "StbJointBeamShapeH" elements under StbModel.
			get { return m_BeamJoints; }
		}

		/// <summary>
		/// ブレースの継手情報
		/// </summary>
		public List<StbJoint> BraceJoints
		{
			// Joints read from the "StbJointBraceShapeH" elements under StbModel.
			get { return m_BraceJoints; }
		}

		#endregion

    /// <summary>
    /// 階リストを返す
    /// </summary>
    public string[] FloorList
    {
      get
      {
				// Copies story names in story-list order, so the array index matches Stories.
				// Duplicate names are kept, and a story without a name contributes null. Calling
				// this before Load throws because m_Stories is null.
				List<string> sList = new List<string>();
				for (int i = 0; i < m_Stories.Count; i++)
				{
					sList.Add(m_Stories[i].Name);
				}

				return sList.ToArray();
      }
    }

    //===================================================================
    /// <summary>
    /// 基準となる階を返す(GENERALをもつ階の中の標高が一番低い階を基準とする)
    /// </summary>
    public string BaseFloor
    {
      get
      {
        // Starts with an empty result and the largest double, so the first GENERAL story always
        // replaces them.
        string sFloor=string.Empty;
        double temp=double.MaxValue;

				for (int i = 0; i < m_Stories.Count; i++)
				{
					// Kind is compared with an exact, case-sensitive match, so only the literal
					// "GENERAL" qualifies. When no story qualifies, the empty string is returned.
					if (m_Stories[i].Kind == "GENERAL")
					{
						// The absolute height is used, so the story chosen is the one nearest
						// level zero, not the lowest. For example, GENERAL stories at -3000, 0 and
						// 4000 give the 0 story. With only -3000 and 4000, the -3000 story wins
						// because 3000 < 4000.
						double higher = Math.Abs(m_Stories[i].Height);
            // The strict comparison keeps the earlier story when two share the same absolute
            // height, such as -3000 and 3000.
            if (higher < temp)
            {
              temp = higher;
              sFloor = m_Stories[i].Name;
            }
          }
        }

        return sFloor;
      }
    }
#endregion

    /// <summary>
    /// 鉄筋名からその強度を返す(F値を返す)
    /// </summary>
    /// <param name="bar">鉄筋名</param>
    /// <returns>強度</returns>
    public string GetRebarStrength(string bar)
    {
			// Find returns the first table entry whose Bar equals the name exactly. If ReadCommon
			// stored duplicate entries, the earliest in the file decides the strength. Calling
			// this before ReadCommon throws, because m_Common is still null.
			StbRebar r = m_Common.Rebars.Find(b => b.Bar == bar);
			if(r!=null)
				return r.Strength;

			// An unknown bar name gives the empty string rather than an error, so a section bar
			// with no strength attribute and no table entry ends up with an empty strength.
			return string.Empty;
    }

		/// <summary>
		/// 引数で指定した節点IDの座標値を返す
		/// </summary>
		public StbPoint3D GetPoint(int id)
		{
			// Passes StbPoint3D.Empty as the offset, so the returned point is the node position
			// plus whatever components Empty holds.
			return GetPoint(id, StbPoint3D.Empty);
		}

		/// <summary>
		/// 引数で指定した節点IDの座標値に偏心値を加えて返す
		/// </summary>
		/// <param name="id">節点ID</param>
		/// <param name="offset">偏心値</param>
		/// <returns>座標值</returns>
		public StbPoint3D GetPoint(int id, StbPoint3D offset)
		{
			try
			{
				// Find scans the node list linearly and returns the first node with this id. If
				// ids repeat, later nodes with the same id are never reached.
				StbNode node = m_Nodes.Find(n => n.Id == id);
				if (node != null)
				{
					// The offset is added component by component. For example, node (1000, 2000,
					// 3500) with offset (50, 0, -100) gives (1050, 2000, 3400).
					return new StbPoint3D(node.X + offset.X, node.Y + offset.Y, node.Z + offset.Z, false);
				}

				// An id that matches no node yields StbPoint3D.Empty instead of throwing, so
				// callers must test for Empty themselves.
				return StbPoint3D.Empty;
			}
			catch (Exception e)
			{
				// Any failure, including the null node list before Load, is rethrown as
				// ApplicationException carrying the message plus "(Stb.GetPoint)".
				throw new ApplicationException(e.Message + "(" + m_ClassName + ".GetPoint)");
			}
		}

		/// <summary>
		/// 引数で指定した始点と終点に偏心分のオフセットを加えた座標値を返す
		/// </summary>
		/// <param name="start">始点</param>
		/// <param name="end">終点</param>
		/// <param name="offset">偏心値</param>
		/// <returns>座標値（配列0が始点、配列1が終点）</returns>
		public StbPoint3D[] GetPoint(StbPoint3D start, StbPoint3D end, double offset)
		{
			try
			{
				// An offset of exactly zero returns the two input points untouched, without
				// building a line.
				if (offset == 0)
					return new StbPoint3D[] { start, end };

				// Only X and Y go through the plan line, and they are narrowed to float here.
				// Large coordinates therefore lose precision in the translated result.
				PointF sP = new PointF((float)start.X, (float)start.Y);
				PointF eP = new PointF((float)end.X, (float)end.Y);
				StbLine l = new StbLine(sP, eP);
				// StbLine.GetTranslated moves the plan line by the offset distance. The sign
				// convention is whatever StbLine defines.
				StbLine trsLine = l.GetTranslated((float)offset);

				// Each end keeps its own original Z, so a sloping member stays sloped after the
				// plan shift. Element 0 is the start and element 1 is the end.
				StbPoint3D ps = new StbPoint3D(trsLine.Sx, trsLine.Sy, start.Z, false);
				StbPoint3D pe = new StbPoint3D(trsLine.Ex, trsLine.Ey, end.Z, false);
				return new StbPoint3D[] { ps, pe };
			}
			catch (Exception e)
			{
				throw new ApplicationException(e.Message + "(" + m_ClassName + ".GetPoint)");
			}
		}

    /// <summary>
    /// stbファイルを読み込む
    /// </summary>
    /// <param name="fileName">読み込むstbファイル名</param>
    public void Load(string fileName)
    {
      try
      {
        // The existence check turns a missing file into FileNotFoundException, whose message is
        // the file name. The catch below rewraps it, so callers see an ApplicationException with
        // that name as its text.
        if (!File.Exists(fileName))
        {
          throw new FileNotFoundException(fileName);
        }

				// XDocument.Load parses the whole file into memory. Malformed XML throws here and
				// is rewrapped like every other failure.
				XDocument xDoc = XDocument.Load(fileName);
				// Renaming every element to its local name removes any XML namespace. The
				// plain-name lookups below, such as Elements("StbModel") and the comparisons on
				// cond.Name, then match whether or not the file declares a default namespace.
				foreach (var el in xDoc.Descendants())
				{
					el.Name = el.Name.LocalName;
				}

				var _StbData = xDoc.Root;

				// The version attribute is optional. Without it, no version check happens and
				// Version stays empty.
				var xAttri = _StbData.Attribute("version");
				if (xAttri != null)
				{
					m_StbVersion = (string)xAttri;
					// Only the text before the first dot is compared, and it must be exactly "2".
					// A first part such as "20" or "1" throws. Split always returns at least one
					// element, so the length test is met for any version text.
					string[] sel = m_StbVersion.Split('.');
					if (sel.Length > 0)
					{
						//Ver.2系以外のものは読み込まない
						if (sel[0] != "2")
						{
							// This message is built inside the try block, so the catch below
							// rewraps it into a new ApplicationException with the same text.
							string msg = "ﾊﾞｰｼﾞｮﾝ " + m_StbVersion +"は読み込めません。";
							throw new ApplicationException(msg);
						}
					}
				}

				//StbCommon情報の読み込み
				var common = _StbData.Elements("StbCommon");
        // Common data is read first because the section readers call GetRebarStrength, which
        // searches m_Common.Rebars, whenever a bar omits its strength.
        m_Common = ReadCommon(common);

				//StbModel情報の読み込み
				var model = _StbData.Elements("StbModel");
				
				//StbNode情報
				m_Nodes = ReadNodes(model);
				//StbAxis情報
				m_AxisX = ReadAxes(model, false);
				// X and Y axes come from the same StbAxes data. The flag only changes the letter
				// searched for in each group name and which range of the box is widened.
				m_AxisY = ReadAxes(model, true);
        //StbStory情報
        m_Stories = ReadStories(model);
        //StbJoint情報
        m_ColumnJoints = ReadJoints(model, "ColumnShapeH");
				// Each call searches StbModel for elements named "StbJoint" plus the given suffix,
				// so the three joint lists come from three differently named element sets.
				m_BeamJoints = ReadJoints(model, "BeamShapeH");
				m_BraceJoints = ReadJoints(model, "BraceShapeH");

				//StbSections情報を読み込む
				var secs = model.Elements("StbSections");
				// Every section list is filled before any member is read. ReadOpens, ReadColumns,
				// ReadBeams, ReadWalls, ReadBraces, ReadSlabs and ReadFootings all resolve
				// id_section against these lists, and a list that is still null would make the
				// lookup throw.
				m_SecColumnsRc = ReadSecColumnRc(secs);
				m_SecBeamsRc = ReadSecBeamRc(secs);
				m_SecWallsRc = ReadSecWallRc(secs);
				m_SecSlabsRc = ReadSecSlabRc(secs);
				m_SecOpensRc = ReadSecOpenRc(secs);
				m_SecFoundationsRc = ReadSecFoundationRc(secs);
				m_SecColumnS = ReadSecColumnS(secs);
				m_SecBeamS = ReadSecBeamS(secs);
				m_SecBraceS = ReadSecBraceS(secs);
				m_SecSlabDeck = ReadSecSlabDeck(secs);
				m_SecSlabPrecast = ReadSecSlabPrecast(secs);
				m_SecSteel = ReadSecSteel(secs);

        //StbMembers情報を読み込む
        var mbs = model.Elements("StbMembers");
				// Openings must be read before walls, because ReadWalls copies matching StbOpen
				// objects out of m_Opens into each wall.
				m_Opens = ReadOpens(mbs);
				// The same reader runs twice: false reads StbColumns and true reads StbPosts.
				m_Columns = ReadColumns(mbs, false);
				m_Posts = ReadColumns(mbs, true);
				// false reads StbGirders and true reads StbBeams.
				m_Girders = ReadBeams(mbs, false);
				m_Beams = ReadBeams(mbs, true);
				m_Walls = ReadWalls(mbs);
				m_Braces = ReadBraces(mbs);
				m_Slabs = ReadSlabs(mbs);
				// Footings come last among these. They need m_SecFoundationsRc both to attach a
				// section and to decide whether a footing spans two nodes.
				m_Footings = ReadFootings(mbs);
      }
      catch (Exception e)
      {
				// Every exception, including the readers' own ApplicationExceptions, is replaced
				// by a new ApplicationException that carries only the message, so the original
				// type and stack trace are lost. Fields assigned before the failure keep their new
				// values, while later ones keep what they held before.
				throw new ApplicationException(e.Message);
      }

    }

    #region ファイル読み込み

		/// <summary>
		/// StbCommon情報を読み込む
		/// </summary>
		/// <param name="commons">StbCommon</param>
		private StbCommon ReadCommon(IEnumerable<XElement> commons)
    {
      try
      {
        // A fresh StbCommon is built on every call. Its constructor values stand for any attribute
        // or condition the file omits.
        StbCommon c = new StbCommon();

				// Each StbCommon element overwrites only the attributes it carries, so if several
				// exist the last one wins per attribute.
				foreach (XElement xCm in commons)
        {
					// A missing string attribute casts to null, and the null checks leave the
					// constructor values in place for those properties.
					string name = (string)xCm.Attribute("project_name");
					string appName = (string)xCm.Attribute("app_name");
					string appVersion = (string)xCm.Attribute("app_version");
					if (name != null) c.ProjectName = name;
					if (appName != null) c.AppName = appName;
					if (appVersion != null) c.AppVersion = appVersion;

					var convertApp = xCm.Attribute("convert_app_name");
					if (convertApp != null) c.ConvertAppName = (string)convertApp;

					var convertVer = xCm.Attribute("convert_app_version");
					if (convertVer != null) c.ConvertAppVersion = (string)convertVer;

					var fc = xCm.Attribute("strength_concrete");
					if (fc != null) c.Fc = (string)fc;

					var offX = xCm.Attribute("global_offset_X");
					// Casting an XAttribute to double parses with XmlConvert, so the text must use
					// invariant XML number syntax. A value such as "1,5" throws FormatException,
					// which surfaces as ApplicationException with "(Stb.ReadCommons)" appended.
					if (offX != null) c.GlobalOffsetX = (double)offX;

					var offY = xCm.Attribute("global_offset_Y");
					if (offY != null) c.GlobalOffsetY = (double)offY;

					var offZ = xCm.Attribute("global_offset_Z");
					if (offZ != null) c.GlobalOffsetZ = (double)offZ;

					var rotate = xCm.Attribute("global_rotation");
					if (rotate != null) c.GlobalRotation = (double)rotate;
				}

				//StbRebarStrength情報の読み込み
				var rebarLists = commons.Elements("StbReinforcementStrengthList");
				// Elements over the sequence of StbCommon elements chains through all of them, so
				// strengths from every StbReinforcementStrength list go into one table in document
				// order.
				var rebar = rebarLists.Elements("StbReinforcementStrength");
				foreach (XElement xR in rebar)
				{
					string bar = (string)xR.Attribute("D");
					string strength = (string)xR.Attribute("strength");
					// An entry is skipped only when D or strength is an empty string. If an
					// attribute is absent, its value is null, which passes this test, so the entry
					// is stored. Duplicate D names are all stored, and GetRebarStrength returns
					// the first.
					if (bar != string.Empty && strength != string.Empty)
					{
						StbRebar r = new StbRebar(bar, strength);
						c.Rebars.Add(r);
					}
				}

				//StbApplyConditionsList
				var appConds = commons.Elements("StbApplyConditionsList");
				// Every child of StbApplyConditionsList is visited and dispatched by element name.
				// Names not listed below fall through and are ignored.
				var conds = appConds.Elements();
				foreach (XElement cond in conds)
				{
					// cond.Name is an XName, and the string literal converts to one implicitly, so
					// this is an exact local-name match. That works only because Load has already
					// removed namespaces.
					if (cond.Name == "StbColumn_RC_RebarPositionApply")
					{
						// Each RC column position attribute that is present replaces the matching
						// default in c.RcColumnBar. Absent ones leave it unchanged.
						var depthCover = cond.Attribute("depth_cover");
						if (depthCover != null) c.RcColumnBar.MainDepthCover = (double)depthCover;

						var center = cond.Attribute("interval");
						if (center != null) c.RcColumnBar.MainInterval = (double)center;

						var interval = cond.Attribute("center");
						if (interval != null) c.RcColumnBar.MainCenter = (double)interval;

						var length = cond.Attribute("length_to_center");
						if (length != null) c.RcColumnBar.MainLengthToCenter = (double)length;
					}
					else if (cond.Name == "StbColumn_RC_BarSpacingApply")
					{
						// The spacing bar name is stored as text. Its strength is not resolved
						// here.
						var bar = cond.Attribute("D_bar_spacing");
						if (bar != null) c.RcColumnBar.SpacingBar = (string)bar;

						var pitch = cond.Attribute("pitch_bar_spacing");
						if (pitch != null) c.RcColumnBar.SpacingPitch = (double)pitch;

						var nx = cond.Attribute("N_bar_spacing_X");
						// Casting to int requires an integer literal: "4" parses, while "4.0"
						// throws FormatException and aborts the whole load.
						if (nx != null) c.RcColumnBar.SpacingNx = (int)nx;

						var ny = cond.Attribute("N_bar_spacing_Y");
						if (ny != null) c.RcColumnBar.SpacingNy = (int)ny;
					}
					else if (cond.Name == "StbColumn_SRC_RebarPositionApply")
					{
						//StbColumn_RC_RebarPositionApply型と同じ
						//RC断面を無視するので不要
					}
					else if (cond.Name == "StbColumn_SRC_BarSpacingApply")
					{
						//StbColumn_RC_BarSpacingApply型と同じ
						//RC断面を無視するので不要
					}
					else if (cond.Name == "StbBeam_RC_RebarPositionApply")
					{
						//depth_cover_side、depth_cover_top_bottom、interval、center_side、center_top_bottom、length_to_center
						var depthSide = cond.Attribute("depth_cover_side");
						// RC beam position defaults are stored separately for side cover and
						// top/bottom cover, and likewise for center distances.
						if (depthSide != null) c.RcBeamBar.MainDepthCoverSide = (double)depthSide;

						var depthTopBottom = cond.Attribute("depth_cover_top_bottom");
						if (depthTopBottom != null) c.RcBeamBar.MainDepthCoverTopBottom = (double)depthTopBottom;

						var interval = cond.Attribute("interval");
						if (interval != null) c.RcBeamBar.MainInterval = (double)interval;

						var centerSide = cond.Attribute("center_side");
						if (centerSide != null) c.RcBeamBar.MainCenterSide = (double)centerSide;

						var centerTopBottom = cond.Attribute("center_top_bottom");
						if (centerTopBottom != null) c.RcBeamBar.MainCenterTopBottom = (double)centerTopBottom;

						var lengthToCenter = cond.Attribute("length_to_center");
						if (lengthToCenter != null) c.RcBeamBar.MainLengthToCenter = (double)lengthToCenter;
					}
					else if (cond.Name == "StbBeam_RC_BarWebApply")
					{
						// Web bar name and count defaults for RC beams. N_web must be an integer
						// literal.
						var webBar = cond.Attribute("D_web");
						if (webBar != null) c.RcBeamBar.WebBar = (string)webBar;

						var webN = cond.Attribute("N_web");
						if (webN != null) c.RcBeamBar.WebN = (int)webN;
					}
					else if (cond.Name == "StbBeam_RC_BarSpacingApply")
					{
						//D_bar、pitch_bar、N_barの3種類
						var spacingBar = cond.Attribute("D_bar_spacing");
						// Beam spacing uses one count, N_bar_spacing, whereas the column branch
						// reads separate X and Y counts.
						if (spacingBar != null) c.RcBeamBar.SpacingBar = (string)spacingBar;

						var pitch = cond.Attribute("pitch_bar_spacing");
						if (pitch != null) c.RcBeamBar.SpacingPitch = (double)pitch;

						var nx = cond.Attribute("N_bar_spacing");
						if (nx != null) c.RcBeamBar.SpacingN = (int)nx;
					}
					else if (cond.Name == "StbBeam_SRC_RebarPositionApply")
					{
						//StbBeam_RC_RebarPositionApply型と同じ
						//RC断面を無視するので不要
					}
					else if (cond.Name == "StbBeam_SRC_BarWebApply")
					{
						//StbBeam_RC_BarWebApply型と同じ
						//RC断面を無視するので不要
					}
					else if (cond.Name == "StbBeam_SRC_BarSpacingApply")
					{
						//StbBeam_RC_BarSpacingApply型と同じ
						//RC断面を無視するので不要
					}
					else if (cond.Name == "StbSlab_RC_BarPositionApply")
					{
						//depth_cover
						var depthCover = cond.Attribute("depth_cover");
						// Slabs, walls and foundations each take only a single depth_cover default
						// from their condition element.
						if (depthCover != null) c.RcSlabBar.DepthCover = (double)depthCover;
					}
					else if (cond.Name == "StbWall_RC_BarSpacingApply")
					{
						//depth_cover
						var depthCover = cond.Attribute("depth_cover");
						if (depthCover != null) c.RcWallBar.DepthCover = (double)depthCover;
					}
					else if (cond.Name == "StbFoundation_RC_BarPositionApply")
					{
						//depth_cover
						var depthCover = cond.Attribute("depth_cover");
						if (depthCover != null) c.RcFoundationBar.DepthCover = (double)depthCover;
					}
					else if (cond.Name == "StbPile_RC_BarPositionApply")
          {
          }
					else if (cond.Name == "StbParapet_RC_BarPositionApply")
          {
          }
          
        }

				// The assembled object becomes m_Common in Load. Until that assignment,
				// GetRebarStrength cannot be used.
				return c;
      }
      catch (Exception e)
      {
				throw new ApplicationException(e.Message + "(" + m_ClassName + ".ReadCommons)");
      }
    }

    /// <summary>
    /// StbNode情報を読み込む
    /// </summary>
    /// <param name="models">StbModel</param>
    private List<StbNode> ReadNodes(IEnumerable<XElement> models)
    {
      try
      {
				// Nodes from every StbModel element are merged into one list in document order.
				List<StbNode> _Node = new List<StbNode>();
				var nodes = models.Elements("StbNodes");
				var node = nodes.Elements("StbNode");
				foreach (XElement n in node)
        {
					// id, X, Y and Z are required. Casting a missing attribute to int or double
					// throws ArgumentNullException, so a single incomplete node aborts the load.
					// kind may be absent, in which case null is passed on.
					int id = (int)n.Attribute("id");
					double x = (double)n.Attribute("X");
					double y = (double)n.Attribute("Y");
					double z = (double)n.Attribute("Z");
					string kind = (string)n.Attribute("kind");

					StbNode sn = new StbNode(id, x, y, z, kind);

					// id_member is optional. When it is absent, IdMember keeps the StbNode
					// constructor value.
					var idMember = n.Attribute("id_member");
					if (idMember != null) sn.IdMember = (int)idMember;

					_Node.Add(sn);

					// Each coordinate moves the shared box only outward, after narrowing to float.
					// For example, after nodes at X 0 and 12000, Xmin stays 0 and Xmax stays 12000
					// until a node or axis lies outside that range.
					if (x < m_Xmin) m_Xmin = (float)x;
					if (x > m_Xmax) m_Xmax = (float)x;
					if (y < m_Ymin) m_Ymin = (float)y;
					if (y > m_Ymax) m_Ymax = (float)y;
					if (z < m_Zmin) m_Zmin = (float)z;
					if (z > m_Zmax) m_Zmax = (float)z;
        }

        // The list is returned even when it is empty. In that case the box fields keep their
        // inverted values unless axes or stories widen them.
        return _Node;
      }
      catch (Exception e)
      {
				throw new ApplicationException(e.Message + "(" + m_ClassName + ".ReadNodes)");
      }
    }

		/// <summary>
		/// StbAxis情報を読み込む
		/// </summary>
		/// <param name="models">StbModel</param>
		private List<StbAxis> ReadAxes(IEnumerable<XElement> models, bool isY)
		{
			try
			{
				List<StbAxis> _Axes = new List<StbAxis>();

				// isY picks the letter searched for in group_name: false collects X axes and true
				// collects Y axes.
				string axName = "X";
				if (isY)
					axName = "Y";

				var axes = models.Elements("StbAxes");
				// IndexOf is a case-sensitive substring test. A group named "GX" counts as X, a
				// lowercase "x" does not, and a name containing both letters is read into both
				// lists. A group with no group_name casts to null, and the call on it throws.
				var para = axes.Elements("StbParallelAxes").Where(el => ((string)el.Attribute("group_name")).IndexOf(axName) != -1);
				foreach (XElement p in para)
				{
					var ax = p.Elements("StbParallelAxis");
					foreach (XElement a in ax)
					{
						int id = (int)a.Attribute("id");
						string name = (string)a.Attribute("name");
						// id and distance are required. name is optional and may be null.
						double dist = (double)a.Attribute("distance");

						StbAxis sa = new StbAxis(id, name, dist);

						var guid = a.Attribute("guid");
						if (guid != null) sa.Guid = (string)guid;

						// Node ids listed under the axis are appended to sa.Nodes in file order.
						// They are not checked against the node list.
						var nodeList = a.Elements("StbNodeIdList");
						foreach (XElement n in nodeList)
						{
							var nodeId = n.Elements("StbNodeId");
							foreach (XElement node in nodeId)
							{
								int nid = (int)node.Attribute("id");
								sa.Nodes.Add(nid);
							}
						}

						_Axes.Add(sa);

						// An axis distance also widens the plan box, so a grid line beyond every
						// node still enlarges DrawingArea. X distances touch only Xmin and Xmax,
						// and Y distances only Ymin and Ymax.
						if (!isY)
						{
							if (dist < m_Xmin) m_Xmin = (float)dist;
							if (dist > m_Xmax) m_Xmax = (float)dist;
						}
						else
						{
							if (dist < m_Ymin) m_Ymin = (float)dist;
							if (dist > m_Ymax) m_Ymax = (float)dist;
						}
					}
				}

				return _Axes;
			}
			catch (Exception e)
			{
				throw new ApplicationException(e.Message + "(" + m_ClassName + ".ReadAxes)");
			}
		}

    /// <summary>
    /// StbStory情報を読み込む
    /// </summary>
    /// <param name="models">StbModel</param>
    private List<StbStory> ReadStories(IEnumerable<XElement> models)
    {
      try
      {
				List<StbStory> _Stories = new List<StbStory>() ;
				var stories = models.Elements("StbStories");
				var story = stories.Elements("StbStory");
				foreach (XElement s in story)
				{
					int id = (int)s.Attribute("id");
					string name = (string)s.Attribute("name");
					// id and height are required. name and kind may be absent and become null,
					// which BaseFloor then never matches as "GENERAL".
					double height = (double)s.Attribute("height");
					string kind = (string)s.Attribute("kind");

					StbStory ss = new StbStory(id, name, height, kind);

					var guid = s.Attribute("guid");
					if (guid != null) ss.Guid = (string)guid;

					var dependenceId = s.Attribute("id_dependence");
					// id_dependence is kept only when Visual Basic's IsNumeric accepts its text.
					// Text such as "2.5" passes that test but then fails the int cast, which
					// aborts the load. Non-numeric text is ignored, so IdDependence keeps its
					// constructor value.
					if (dependenceId != null && Microsoft.VisualBasic.Information.IsNumeric(dependenceId.Value)) ss.IdDependence = (int)dependenceId;

					var fc = s.Attribute("strength_concrete");
					if (fc != null) ss.Fc = (string)fc;

					var nodeList = s.Elements("StbNodeIdList");
					foreach (XElement n in nodeList)
					{
						var nodeId = n.Elements("StbNodeId");
						foreach (XElement node in nodeId)
						{
							int nid = (int)node.Attribute("id");
							// Story membership is stored as node ids in file order, with no lookup
							// of the node objects.
							ss.Nodes.Add(nid);
						}
					}

					_Stories.Add(ss);

					// Story heights widen only the Z range, so Zmin and Zmax cover both node Z
					// values and story levels.
					if (height < m_Zmin) m_Zmin = (float)height;
					if (height > m_Zmax) m_Zmax = (float)height;
				}

				return _Stories;
			}
      catch (Exception e)
      {
				throw new ApplicationException(e.Message + "(" + m_ClassName + ".ReadStories)");
      }
    }

		/// <summary>
		/// StbJoint情報を読み込む
		/// </summary>
		/// <param name="models">StbModel</param>
		private List<StbJoint> ReadJoints(IEnumerable<XElement> models, string type)
		{
			try
			{
				List<StbJoint> _Joints = new List<StbJoint>();

				// The element name is built from the suffix. For example, BeamJoints come from
				// "StbJointBeamShapeH" elements that are direct children of StbModel.
				var joints = models.Elements("StbJoint" + type);

				if (joints != null)
				{
					foreach (XElement j in joints)
					{
						// Only id is required on the joint. The suffix is stored in each StbJoint
						// as its type, and guid, joint_name and joint_mark are optional.
						int id = (int)j.Attribute("id");

						StbJoint sj = new StbJoint(type, id);

						//guid
						var guid = j.Attribute("guid");
						if (guid != null) sj.Guid = (string)guid;

						var name = j.Attribute("joint_name");
						if (name != null) sj.Name = (string)name;

						var mark = j.Attribute("joint_mark");
						if (mark != null) sj.Mark = (string)mark;

						//高力H形鋼継手情報
						XElement jShape = j.Element("StbJointShapeH");
						// StbJointShapeH is optional. Its plate strength, bolt strength and bolt
						// name become null when absent, while clearance is parsed only when
						// present.
						if (jShape != null)
						{
							sj.StrengthPlate = (string)jShape.Attribute("strength_plate");
							sj.StrengthBolt = (string)jShape.Attribute("strength_bolt");
							sj.Bolt = (string)jShape.Attribute("bolt");
							var clearance = jShape.Attribute("clearance");
							if (clearance != null) sj.Clearance = (double)clearance;
						}

						//フランジ添え板位置継手情報
						XElement jFrange = jShape?.Element("StbJointShapeHFlange");
						// The flange and web plates are looked up inside the shape element, and
						// the null-conditional makes both lookups null when there is no shape.
						// Within a flange element, nf, mf, g1, pitch, e1, outside_thickness and
						// outside_width are all required.
						if (jFrange != null)
						{
							sj.FrangeH = new StbJointFrangePlate();
							sj.FrangeH.nf = (int)jFrange.Attribute("nf");
							sj.FrangeH.mf = (int)jFrange.Attribute("mf");
							sj.FrangeH.g1 = (double)jFrange.Attribute("g1");
							// The flange attribute "pitch" is stored in the field p.
							sj.FrangeH.p = (double)jFrange.Attribute("pitch");
							sj.FrangeH.e1 = (double)jFrange.Attribute("e1");
							sj.FrangeH.OutsideThickness = (double)jFrange.Attribute("outside_thickness");
							sj.FrangeH.OutsideWidth = (double)jFrange.Attribute("outside_width");

							var isZigzag = jFrange.Attribute("isZigzag");
							// isZigzag uses XML boolean text, so "true", "false", "1" and "0" are
							// accepted.
							if (isZigzag != null) sj.FrangeH.IsZigzag = (bool)isZigzag;

							var g2 = jFrange.Attribute("g2");
							if (g2 != null) sj.FrangeH.g2 = (double)g2;

							var e2 = jFrange.Attribute("e2");
							if (e2 != null) sj.FrangeH.e2 = (double)e2;

							var oLength = jFrange.Attribute("outside_length");
							if (oLength != null) sj.FrangeH.OutsideLength = (double)oLength;

							var iThickness = jFrange.Attribute("inside_thickness");
							if (iThickness != null) sj.FrangeH.InsideThickness = (double)iThickness;

							var iWidth = jFrange.Attribute("inside_width");
							if (iWidth != null) sj.FrangeH.InsideWidth = (double)iWidth;

							var iLength = jFrange.Attribute("inside_length");
							if (iLength != null) sj.FrangeH.InsideLength = (double)iLength;
						}
					
						//ウェブ添え板位置継手情報
						XElement jWeb = jShape?.Element("StbJointShapeHWeb");
						// Within a web element, mw, nw, e1, plate_thickness and plate_width are
						// required. pitch_depth goes to pc, pitch to pl and plate_length to
						// Length, each only when present.
						if (jWeb != null)
						{
							sj.WebH = new StbJointWebPlate();
							sj.WebH.mw = (int)jWeb.Attribute("mw");
							sj.WebH.nw = (int)jWeb.Attribute("nw");
							sj.WebH.e1 = (double)jWeb.Attribute("e1");
							sj.WebH.Thickness = (double)jWeb.Attribute("plate_thickness");
							sj.WebH.Width = (double)jWeb.Attribute("plate_width");

							var pc = jWeb.Attribute("pitch_depth");
							if (pc != null) sj.WebH.pc = (double)pc;

							var pl = jWeb.Attribute("pitch");
							if (pl != null) sj.WebH.pl = (double)pl;

							var e2 = jWeb.Attribute("e2");
							if (e2 != null) sj.WebH.e2 = (double)e2;

							var topLength = jWeb.Attribute("plate_length");
							if (topLength != null) sj.WebH.Length = (double)topLength;
						}

						// A joint is added even when it has no shape element. In that case only
						// its id, type and optional names are set.
						_Joints.Add(sj);
					}
				}

				return _Joints;
			}
			catch (Exception e)
			{
				throw new ApplicationException(e.Message + "(" + m_ClassName + ".ReadJoints)");
			}
		}
		/// <summary>
		/// StbColumn情報を読み込む
		/// </summary>
		/// <param name="members">StbMembers</param>
		private List<StbColumn> ReadColumns(IEnumerable<XElement> members, bool isPost)
    {
      try
      {
				List<StbColumn> _Columns = new List<StbColumn>();

        // isPost switches both the container and the element name, so one parse serves
        // StbColumns/StbColumn and StbPosts/StbPost.
        string colType="StbColumns";
        string memberType="StbColumn";
        if (isPost)
        {
          colType = "StbPosts";
          memberType = "StbPost";
        }

				var columns = members.Elements(colType);
				var colList = columns.Elements(memberType);
				foreach (XElement c in colList)
				{
					// id, id_node_bottom, id_node_top and id_section are required integers. name
					// and kind_structure may be absent and become null.
					int id = (int)c.Attribute("id");
					string name = (string)c.Attribute("name");
					int idBottom = (int)c.Attribute("id_node_bottom");
					int idTop = (int)c.Attribute("id_node_top");
					int idSection = (int)c.Attribute("id_section");
					string structure = (string)c.Attribute("kind_structure");

					StbColumn column = new StbColumn(id, name, idBottom, idTop, idSection, structure);
					// Posts are marked with Kind "POST" after construction. Ordinary columns keep
					// whatever Kind the StbColumn constructor sets.
					if (isPost) column.Kind = "POST";

					var guid = c.Attribute("guid");
					if (guid != null) column.Guid = (string)guid;

					var rotate = c.Attribute("rotate");
					if (rotate != null) column.Rotate = (double)rotate;

					var fc = c.Attribute("strength_concrete");
					if (fc != null) column.Fc = (string)fc;

					var bottomX = c.Attribute("offset_bottom_X");
					if (bottomX != null) column.OffsetBottomX = (double)bottomX;

					var bottomY = c.Attribute("offset_bottom_Y");
					if (bottomY != null) column.OffsetBottomY = (double)bottomY;

					var bottomZ = c.Attribute("offset_bottom_Z");
					if (bottomZ != null) column.OffsetBottomZ = (double)bottomZ;

					var topX = c.Attribute("offset_top_X");
					if (topX != null) column.OffsetTopX = (double)topX;

					var topY = c.Attribute("offset_top_Y");
					if (topY != null) column.OffsetTopY = (double)topY;

					var topZ = c.Attribute("offset_top_Z");
					if (topZ != null) column.OffsetTopZ = (double)topZ;

					// These thickness additions are read only under the attribute names written
					// here. Any other spelling in the file counts as absent and leaves the four
					// Add values unchanged.
					var addStartX = c.Attribute("thicknss_add_start_X");
					if (addStartX != null) column.AddStartX = (double)addStartX;

					var addEndX = c.Attribute("thicknss_add_end_X");
					if (addEndX != null) column.AddEndX = (double)addEndX;

					var addStartY = c.Attribute("thicknss_add_start_Y");
					if (addStartY != null) column.AddStartY = (double)addStartY;

					var addEndY = c.Attribute("thicknss_add_end_Y");
					if (addEndY != null) column.AddEndY = (double)addEndY;

					var conBottom = c.Attribute("condition_bottom");
					if (conBottom != null) column.ConditionBottom = (string)conBottom;

					var conTop = c.Attribute("condition_top");
					if (conTop != null) column.ConditionTop = (string)conTop;

					var jBottom = c.Attribute("joint_bottom");
					if (jBottom != null) column.JointBottom = (double)jBottom;

					var jTop = c.Attribute("joint_top");
					if (jTop != null) column.JointTop = (double)jTop;

					var jKindBottom = c.Attribute("kind_joint_bottom");
					if (jKindBottom != null) column.KindJointBottom = (string)jKindBottom;

					var jKindTop = c.Attribute("kind_joint_top");
					if (jKindTop != null) column.KindJointTop = (string)jKindTop;

					// Joint ids are stored as plain integers. They are not resolved against
					// ColumnJoints here.
					var jIdBottom = c.Attribute("joint_id_bottom");
					if (jIdBottom != null) column.JointIdBottom = (int)jIdBottom;
						
					var jIdTop = c.Attribute("joint_id_top");
					if (jIdTop != null) column.JointIdTop = (int)jIdTop;

					// Only kind_structure "RC" or "S" links a section. Any other value, or a
					// missing one, leaves both section references unset. Find returns null when no
					// section carries that id, so a dangling id_section does not stop the load.
					if(structure=="RC")
						column.SectionRc = m_SecColumnsRc.Find(sec => sec.Id == column.IdSection);
					else if (structure=="S")
						column.SectionS = m_SecColumnS.Find(sec => sec.Id == column.IdSection);

					_Columns.Add(column);
				}

        return _Columns;
      }
      catch (Exception e)
      {
				throw new ApplicationException(e.Message + "(" + m_ClassName + ".ReadColumns)");
      }
    }

    /// <summary>
    /// StbBeam情報を読み込む
    /// </summary>
    /// <param name="members">StbMembers</param>
    private List<StbBeam> ReadBeams(IEnumerable<XElement> members, bool isBeam)
    {
      try
      {
				List<StbBeam> _Beams = new List<StbBeam>();

        // isBeam false reads StbGirders/StbGirder, and true reads StbBeams/StbBeam. The attribute
        // handling is identical for both.
        string memberType="StbGirders";
        string beamType="StbGirder";

        if (isBeam)
        {
          memberType = "StbBeams";
          beamType = "StbBeam";
        }

				var beams = members.Elements(memberType);
				var beam = beams.Elements(beamType);
				foreach (XElement b in beam)
				{
					int id = (int)b.Attribute("id");
					string name = (string)b.Attribute("name");
					int idStart = (int)b.Attribute("id_node_start");
					int idEnd = (int)b.Attribute("id_node_end");
					int idSection = (int)b.Attribute("id_section");
					string structure = (string)b.Attribute("kind_structure");
					// isFoundation is required on every girder and beam, because a bool cast of a
					// missing attribute throws. It accepts the XML boolean forms "true", "false",
					// "1" and "0".
					bool isFoundation = (bool)b.Attribute("isFoundation");

					StbBeam beamData = new StbBeam(id, name, idStart, idEnd, idSection, structure, isFoundation);

					var guid = b.Attribute("guid");
					if (guid != null) beamData.Guid = (string)guid;

					var rotate = b.Attribute("rotate");
					if (rotate != null) beamData.Rotate = (double)rotate;

					var ioStart = b.Attribute("section_io_start");
					if (ioStart != null) beamData.IoStart = (string)ioStart;

					var ioEnd = b.Attribute("section_io_end");
					if (ioEnd != null) beamData.IoEnd = (string)ioEnd;

					var fc = b.Attribute("strength_concrete");
					if (fc != null) beamData.Fc = (string)fc;

					var offStartX = b.Attribute("offset_start_X");
					if (offStartX != null) beamData.OffsetStartX = (double)offStartX;

					var offStartY = b.Attribute("offset_start_Y");
					if (offStartY != null) beamData.OffsetStartY = (double)offStartY;

					var offStartZ = b.Attribute("offset_start_Z");
					if (offStartZ != null) beamData.OffsetStartZ = (double)offStartZ;

					var offEndX = b.Attribute("offset_end_X");
					if (offEndX != null) beamData.OffsetEndX = (double)offEndX;

					var offEndY = b.Attribute("offset_end_Y");
					if (offEndY != null) beamData.OffsetEndY = (double)offEndY;

					var offEndZ = b.Attribute("offset_end_Z");
					if (offEndZ != null) beamData.OffsetEndZ = (double)offEndZ;

					// Thickness additions use the names thickness_add_top, _bottom, _right and
					// _left. Column and wall readers look up different attribute names.
					var addTop = b.Attribute("thickness_add_top");
					if (addTop != null) beamData.AddTop = (double)addTop;

					var addBottom = b.Attribute("thickness_add_bottom");
					if (addBottom != null) beamData.AddBottom = (double)addBottom;

					var addRight = b.Attribute("thickness_add_right");
					if (addRight != null) beamData.AddRight = (double)addRight;

					var addLeft = b.Attribute("thickness_add_left");
					if (addLeft != null) beamData.AddLeft = (double)addLeft;

					var conStart = b.Attribute("condition_start");
					if (conStart != null) beamData.ConditionStart = (string)conStart;

					var conEnd = b.Attribute("condition_end");
					if (conEnd != null) beamData.ConditionEnd = (string)conEnd;

					var haunS = b.Attribute("haunch_start");
					if (haunS != null) beamData.HaunchStart = (double)haunS;

					var haunE = b.Attribute("haunch_end");
					if (haunE != null) beamData.HaunchEnd = (double)haunE;

					var jStart = b.Attribute("joint_start");
					if (jStart != null) beamData.JointStart = (double)jStart;

					var jEnd = b.Attribute("joint_end");
					if (jEnd != null) beamData.JointEnd = (double)jEnd;

					var kindHS = b.Attribute("kind_haunch_start");
					if (kindHS != null) beamData.KindHaunchStart = (string)kindHS;

					var kindHE = b.Attribute("kind_haunch_end");
					if (kindHE != null) beamData.KindHaunchEnd = (string)kindHE;

					var typeHH = b.Attribute("type_haunch_H");
					if (typeHH != null) beamData.TypeHaunchH = (string)typeHH;

					var typeHV = b.Attribute("type_haunch_V");
					if (typeHV != null) beamData.TypeHaunchV = (string)typeHV;

					var jKindS = b.Attribute("kind_joint_start");
					if (jKindS != null) beamData.KindJointStart = (string)jKindS;

					var jKindE = b.Attribute("kind_joint_end");
					if (jKindE != null) beamData.KindJointEnd = (string)jKindE;

					// Start and end joint ids are stored as integers only, with no lookup into
					// BeamJoints.
					var jIdS = b.Attribute("joint_id_start");
					if (jIdS != null) beamData.JointIdStart = (int)jIdS;

					var jIdE = b.Attribute("joint_id_end");
					if (jIdE != null) beamData.JointIdEnd = (int)jIdE;

					// The section is resolved by id in the RC or S beam list, depending on
					// kind_structure. Other structures get no section, and an unknown id gives
					// null.
					if(structure=="RC")
						beamData.SectionRc = m_SecBeamsRc.Find(sec => sec.Id == beamData.IdSection);
					else if (structure=="S")
						beamData.SectionS = m_SecBeamS.Find(sec => sec.Id == beamData.IdSection);

					_Beams.Add(beamData);
				}

				return _Beams;
			}
      catch (Exception e)
      {
				throw new ApplicationException(e.Message + "(" + m_ClassName + ".ReadBeams)");
      }
    }

		/// <summary>
		/// StbWall情報を読み込む
		/// </summary>
		/// <param name="members">StbMembers</param>
		private List<StbWall> ReadWalls(IEnumerable<XElement> members)
		{
			try
			{
				List<StbWall> _Walls = new List<StbWall>();

				var walls = members.Elements("StbWalls");
				var wallList = walls.Elements("StbWall");
				foreach (XElement w in wallList)
				{
					// id and id_section are required. Walls only ever receive an RC section,
					// looked up after their openings are attached.
					int id = (int)w.Attribute("id");
					string name = (string)w.Attribute("name");
					int idSection = (int)w.Attribute("id_section");
					string structure = (string)w.Attribute("kind_structure");
					string layout = (string)w.Attribute("kind_layout");

					StbWall wall = new StbWall(id, name, idSection, structure, layout);

					var guid = w.Attribute("guid");
					if (guid != null) wall.Guid = (string)guid;

					var fc = w.Attribute("strength_concrete");
					if (fc != null) wall.Fc = (string)fc;

					var addLeft = w.Attribute("thicknss_add_left");
					if (addLeft != null) wall.AddLeft = (double)addLeft;

					var addRight = w.Attribute("thicknss_add_right");
					if (addRight != null) wall.AddRight = (double)addRight;

					var kindWall = w.Attribute("kind_wall");
					if (kindWall != null) wall.KindWall = (string)kindWall;

					var slitU = w.Attribute("slit_upper");
					if (slitU != null) wall.SlitUpper = (double)slitU;

					var slitB = w.Attribute("slit_bottom");
					if (slitB != null) wall.SlitBottom = (double)slitB;

					var slitL = w.Attribute("slit_left");
					if (slitL != null) wall.SlitLeft = (double)slitL;

					var slitR = w.Attribute("slit_right");
					if (slitR != null) wall.SlitRight = (double)slitR;

					var outside = w.Attribute("type_outside");
					if (outside != null) wall.TypeOutside = (string)outside;

					var isPress = w.Attribute("isPress");
					if (isPress != null) wall.IsPress = (bool)isPress;

					//StbNodeIdOrder情報の読み込み(順番は時計回りで格納)
					string[] nodeId = w.Element("StbNodeIdOrder").Value.Split(' ');
					// StbNodeIdOrder must exist, since a missing element makes .Value throw. Its
					// ids must be separated by single spaces. For example, "11 12 22 21" yields
					// four StbNodeAndOffset entries in that order, while a doubled space produces
					// an empty token that Convert.ToInt32 rejects.
					wall.Nodes = new StbNodeAndOffset[nodeId.Length];
					for (int i = 0; i < nodeId.Length; i++)
					{
						int nid = Convert.ToInt32(nodeId[i]);
						wall.Nodes[i] = new StbNodeAndOffset(nid);
					}
					
					//StbWallOffsetList情報の読み込み
					var wallOffsets = w.Element("StbWallOffsetList");
					if (wallOffsets != null)
					{
						var offsets = wallOffsets.Elements("StbWallOffset");
						int cnt = 0;
						// Each offset goes to the node of StbNodeIdOrder that its id_node names,
						// and an id_node missing from that list throws an index error.
						foreach (XElement o in offsets)
						{
							int idNode = (int)o.Attribute("id_node");
							double offX = (double)o.Attribute("offset_X");
							double offY = (double)o.Attribute("offset_Y");
							double offZ = (double)o.Attribute("offset_Z");

							cnt = Array.FindIndex(wall.Nodes, n => n.IdNode == idNode);
							wall.Nodes[cnt].OffsetX = offX;
							wall.Nodes[cnt].OffsetY = offY;
							wall.Nodes[cnt].OffsetZ = offZ;
						}
					}

					//StbOpenIdListの読み込み
					var openIds = w.Elements("StbOpenIdList");
					// Opening references are read from StbOpenIdList children. A wall without the
					// list gets no openings.
					var openId = openIds.Elements("StbOpenId");
					foreach (XElement o in openId)
					{
						int idOpen = (int)o.Attribute("id");

						// FindAll attaches every opening with that id, so duplicate opening ids
						// all attach and an id with no match adds nothing. This relies on m_Opens,
						// which Load fills before the walls are read.
						List<StbOpen>  op = m_Opens.FindAll(n => n.Id == idOpen);
						for(int i=0;i<op.Count;i++)
						{
              wall.Opens.Add(op[i]);
            }
					}

					//断面情報を設定
					if(wall.Structure=="RC")
						wall.SectionRc = m_SecWallsRc.Find(sec => sec.Id == wall.IdSection);

					// The wall is added after its nodes, offsets, openings and section are all
					// set.
					_Walls.Add(wall);
				}

				return _Walls;
			}
			catch (Exception e)
			{
				throw new ApplicationException(e.Message + "(" + m_ClassName + ".ReadWalls)");
			}
		}

		/// <summary>
		/// StbBrace情報を読み込む
		/// </summary>
		/// <param name="members">StbMembers</param>
		private List<StbBrace> ReadBraces(IEnumerable<XElement> members)
		{
			try
			{
				List<StbBrace> _Braces = new List<StbBrace>();

				var braces = members.Elements("StbBraces");
				var braceList = braces.Elements("StbBrace");
				foreach (XElement b in braceList)
				{
					int id = (int)b.Attribute("id");
					string name = (string)b.Attribute("name");
					int idStart = (int)b.Attribute("id_node_start");
					int idEnd = (int)b.Attribute("id_node_end");
					int idSection = (int)b.Attribute("id_section");
					string structure = (string)b.Attribute("kind_structure");

					// id, id_node_start, id_node_end and id_section are required integers. The
					// remaining attributes are optional.
					StbBrace brace = new StbBrace(id, name, idStart, idEnd, idSection, structure);

					var guid = b.Attribute("guid");
					if (guid != null) brace.Guid = (string)guid;

					var rotate = b.Attribute("rotate");
					if (rotate != null) brace.Rotate = (double)rotate;

					var sox = b.Attribute("offset_start_X");
					if (sox != null) brace.OffsetStartX = (double)sox;

					var soy = b.Attribute("offset_start_Y");
					if (soy != null) brace.OffsetStartY = (double)soy;

					var soz = b.Attribute("offset_start_Z");
					if (soz != null) brace.OffsetStartZ = (double)soz;

					var eox = b.Attribute("offset_end_X");
					if (eox != null) brace.OffsetEndX = (double)eox;

					var eoy = b.Attribute("offset_end_Y");
					if (eoy != null) brace.OffsetEndY = (double)eoy;

					var eoz = b.Attribute("offset_end_Z");
					if (eoz != null) brace.OffsetEndZ = (double)eoz;

					var conditionS = b.Attribute("condition_start");
					if (conditionS != null) brace.ConditionStart = (string)conditionS;

					var conditionE = b.Attribute("condition_end");
					if (conditionE != null) brace.ConditionEnd = (string)conditionE;

					var jS = b.Attribute("joint_start");
					if (jS != null) brace.JointStart = (double)jS;

					var jE = b.Attribute("joint_end");
					if (jE != null) brace.JointEnd = (double)jE;

					var jKindS = b.Attribute("kind_joint_start");
					if (jKindS != null) brace.KindJointStart = (string)jKindS;

					var jKindE = b.Attribute("kind_joint_end");
					if (jKindE != null) brace.KindJointEnd = (string)jKindE;

					var jIdS = b.Attribute("joint_id_start");
					if (jIdS != null) brace.JointIdStart = (int)jIdS;

					var jIdE = b.Attribute("joint_id_end");
					if (jIdE != null) brace.JointIdEnd = (int)jIdE;

					// Only steel braces get a section. A brace of any other kind_structure is
					// stored without one.
					if(structure=="S")
						brace.SectionS = m_SecBraceS.Find(sec => sec.Id == brace.IdSection);

					_Braces.Add(brace);
				}

				return _Braces;
			}
			catch (Exception e)
			{
				throw new ApplicationException(e.Message + "(" + m_ClassName + ".ReadBraces)");
			}
		}


    /// <summary>
    /// StbSlab情報を読み込む
    /// </summary>
    /// <param name="members">StbMembers</param>
    private List<StbSlab> ReadSlabs(IEnumerable<XElement> members)
    {
      try
      {
        List<StbSlab> _Slabs = new List<StbSlab>();

				var slabs = members.Elements("StbSlabs");
				var slabList = slabs.Elements("StbSlab");
				foreach (XElement s in slabList)
				{
					// Slabs resolve their section by kind_structure: "RC" against the RC slab
					// list, "DECK" against deck sections and "PRECAST" against precast sections.
					// Any other value leaves every section reference unset.
					int id = (int)s.Attribute("id");
					string name = (string)s.Attribute("name");
					int idSection = (int)s.Attribute("id_section");
					string structure = (string)s.Attribute("kind_structure");
					string kind = (string)s.Attribute("kind_slab");
					// Unlike girders and beams, isFoundation is optional on slabs and defaults to
					// false.
					bool isFoundation = false;
					var isF = s.Attribute("isFoundation");
					if (isF != null) isFoundation = (bool)isF;

					StbSlab slab = new StbSlab(id, name, idSection, structure, kind, isFoundation);

					var guid = s.Attribute("guid");
					if (guid != null) slab.Guid = (string)guid;

					var fc = s.Attribute("strength_concrete");
					if (fc != null) slab.Fc = (string)fc;

					var addTop = s.Attribute("thickness_add_top");
					if (addTop != null) slab.AddTop = (double)addTop;

					var addBottom = s.Attribute("thickness_add_bottom");
					if (addBottom != null) slab.AddBottom = (double)addBottom;

					// An explicit direction_load wins. Otherwise a "CANTI" slab is treated as
					// "1WAY" and every other kind, including a missing kind, as "2WAY".
					var load = s.Attribute("direction_load");
					if (load != null)
						slab.DirectionLoad = (string)load;
					else
					{
						if (kind == "CANTI")
							slab.DirectionLoad = "1WAY";
						else
							slab.DirectionLoad = "2WAY";
					}

					var angleL = s.Attribute("angle_load");
					if (angleL != null) slab.AngleLoad = (double)angleL;

					var angleM = s.Attribute("angle_main_bar_direction");
					if (angleM != null) slab.AngleMainBar = (double)angleM;

					var haunchType = s.Attribute("type_haunch");
					if (haunchType != null) slab.TypeHaunch = (string)haunchType;

					//StbNodeIdOrder情報の読み込み(順番は時計回りで格納)
					//Z値・offsetは必ず0
					string[] nodeId = s.Element("StbNodeIdOrder").Value.Split(' ');
					// The node list is built exactly as for walls: ids are split on single spaces,
					// and each gets an offset holder that the offset list below may fill.
					slab.Nodes = new StbNodeAndOffset[nodeId.Length];
					for (int i = 0; i < nodeId.Length; i++)
					{
						int nid = Convert.ToInt32(nodeId[i]);
						slab.Nodes[i] = new StbNodeAndOffset(nid);
					}

					//StbSlabOffsetList情報の読み込み
					var slabOffsets = s.Element("StbSlabOffsetList");
					if (slabOffsets != null)
					{
						var offsets = slabOffsets.Elements("StbSlabOffset");
						int cnt = 0;
						// As for walls, offsets are matched to nodes by id_node.
						foreach (XElement o in offsets)
						{
							int idNode = (int)o.Attribute("id_node");
							double offX = (double)o.Attribute("offset_X");
							double offY = (double)o.Attribute("offset_Y");
							double offZ = (double)o.Attribute("offset_Z");

							cnt = Array.FindIndex(slab.Nodes, n => n.IdNode == idNode);
							slab.Nodes[cnt].OffsetX = offX;
							slab.Nodes[cnt].OffsetY = offY;
							slab.Nodes[cnt].OffsetZ = offZ;
						}
					}

					//断面情報を設定
					if (structure == "RC")
						slab.SectionRc = m_SecSlabsRc.Find(sec => sec.Id == slab.IdSection);
					else if (structure == "DECK")
						slab.SectionDeck = m_SecSlabDeck.Find(sec => sec.Id == slab.IdSection);
					else if (structure == "PRECAST")
						slab.SectionPc = m_SecSlabPrecast.Find(sec => sec.Id == slab.IdSection);

					// The slab is added after its nodes, offsets and section are set.
					_Slabs.Add(slab);
				}

				return _Slabs;
      }
      catch (Exception e)
      {
				throw new ApplicationException(e.Message + "(" + m_ClassName + ".ReadSlabs)");
      }
    }

		/// <summary>
		/// Stb_Footing情報を読み込む
		/// </summary>
		/// <param name="members">StbMembers</param>
		private List<StbFooting> ReadFootings(IEnumerable<XElement> members)
		{
			try
			{
				List<StbFooting> _Footings = new List<StbFooting>();

				var footings = members.Elements("StbFootings");
				var footing = footings.Elements("StbFooting");
				foreach(XElement f in footing)
				{
					int id = (int)f.Attribute("id");
					string name = (string)f.Attribute("name");
					int idSection = (int)f.Attribute("id_section");

					// A footing is strip type only when its section, found in the foundation
					// sections read earlier, has Shape "Continuous". An unknown id_section falls
					// back to the single-node form.
					bool isStrip = false;
					StbSecFoundationRc sec = m_SecFoundationsRc.Find(s => s.Id == idSection);
					if(sec!=null && sec.Shape=="Continuous")
					{
						isStrip = true;
					}

					StbFooting sf = null;
					if (!isStrip)
					{
						// Single-node footings require id_node. A strip-type footing that carries
						// only id_node fails at id_node_start instead.
						int idNode = (int)f.Attribute("id_node");
            sf = new StbFooting(id, name, idNode, idSection);
					}
					else
					{

						// Strip footings require both id_node_start and id_node_end.
						int idNodeStart = (int)f.Attribute("id_node_start");
						int idNodeEnd = (int)f.Attribute("id_node_end");
						sf = new StbFooting(id, name, idNodeStart, idNodeEnd, idSection);
					}

					var guid = f.Attribute("guid");
					if (guid != null) sf.Guid = (string)guid;

					var rotate = f.Attribute("rotate");
					if (rotate != null) sf.Rotate = (double)rotate;

					var offsetX = f.Attribute("offset_X");
					if (offsetX != null) sf.OffsetX = (double)offsetX;

					var offsetY = f.Attribute("offset_Y");
					if (offsetY != null) sf.OffsetY = (double)offsetY;

					var levelB = f.Attribute("level_bottom");
					if (levelB != null) sf.LevelBottom = (double)levelB;

					var addStartX = f.Attribute("thicknss_add_start_X");
					if (addStartX != null) sf.AddStartX = (double)addStartX;

					var addEndX = f.Attribute("thicknss_add_end_X");
					if (addEndX != null) sf.AddEndX = (double)addEndX;

					var addStartY = f.Attribute("thicknss_add_start_Y");
					if (addStartY != null) sf.AddStartY = (double)addStartY;

					var addEndY = f.Attribute("thicknss_add_end_Y");
					if (addEndY != null) sf.AddEndY = (double)addEndY;

					var addBottom = f.Attribute("thicknss_add_bottom");
					if (addBottom != null) sf.AddBottom = (double)addBottom;

					var addTop = f.Attribute("thicknss_add_top");
					if (addTop != null) sf.AddTop = (double)addTop;

					var level = f.Attribute("level");
					if (level != null) sf.Level = (double)level;

					// offset and level are separate from offset_X and offset_Y. Each is copied
					// only when present.
					var offset = f.Attribute("offset");
					if (offset != null) sf.Offset = (double)offset;

					var lengthExS = f.Attribute("length_ex_start");
					if (lengthExS != null) sf.ExtLengthStart = (double)lengthExS;

					var lengthExE = f.Attribute("length_ex_end");
					if (lengthExE != null) sf.ExtLengthEnd = (double)lengthExE;

					//断面情報を設定
					sf.SectionRc = m_SecFoundationsRc.Find(s => s.Id == sf.IdSection);

					// The section is looked up a second time through sf.IdSection, so a footing
					// whose id matched no section is stored with a null SectionRc.
					_Footings.Add(sf);
				}

				return _Footings;
			}
			catch (Exception e)
			{
				throw new ApplicationException(e.Message + "(" + m_ClassName + ".ReadFootings)");
			}
		}

		/// <summary>
		/// StbOpen情報を読み込む
		/// </summary>
		/// <param name="members">StbMembers</param>
		private List<StbOpen> ReadOpens(IEnumerable<XElement> members)
		{
			try
			{
				List<StbOpen> _Opens = new List<StbOpen>();
				var opens = members.Elements("StbOpens");
				var openList = opens.Elements("StbOpen");
				foreach (XElement o in openList)
				{
					// id, position_X, position_Y, length_X, length_Y and rotate are all required.
					// A missing one throws and aborts the load.
					int id = (int)o.Attribute("id");
					double x = (double)o.Attribute("position_X");
					double y = (double)o.Attribute("position_Y");
					double l = (double)o.Attribute("length_X");
					double w = (double)o.Attribute("length_Y");
					double angle = (double)o.Attribute("rotate");

					StbOpen open = new StbOpen(id, x, y, l, w, angle);

					var guid = o.Attribute("guid");
					if (guid != null) open.Guid = (string)guid;

					var name = o.Attribute("name");
					if (name != null) open.Name = (string)name;

						var idSec = o.Attribute("id_section");
						if (idSec != null) open.IdSection = (int)idSec;

						// The section lookup runs even when id_section is absent, using whatever
						// IdSection the StbOpen already holds. Find returns null when no RC
						// opening section has that id.
						open.Section = m_SecOpensRc.Find(sec => sec.Id == open.IdSection);

					_Opens.Add(open);
				}

				return _Opens;
			}
			catch (Exception e)
			{
				throw new ApplicationException(e.Message + "(" + m_ClassName + ".ReadOpens)");
			}
		}
		/// <summary>
		/// StbSecColumn_RC情報を読み込む
		/// </summary>
		/// <param name="sections">StbSections</param>
		private List<StbSecColumnRc> ReadSecColumnRc(IEnumerable<XElement> sections)
    {
			try
			{
				List<StbSecColumnRc> _SecColumns = new List<StbSecColumnRc>();

				// Each StbSecColumn_RC needs an id. name, guid, floor, kind_column and
				// strength_concrete are optional.
				var columns = sections.Elements("StbSecColumn_RC");
				foreach(XElement c in columns)
				{
					int id = (int)c.Attribute("id");
					string name = (string)c.Attribute("name");
					StbSecColumnRc col = new StbSecColumnRc(id, name);

					var guid = c.Attribute("guid");
					if (guid != null) col.Guid = (string)guid;

					var floor = c.Attribute("floor");
					if (floor != null) col.Floor = (string)floor;
					
					var kind = c.Attribute("kind_column");
					if(kind!=null) col.Kind = (string)kind;

					var fc = c.Attribute("strength_concrete");
					if (fc != null) col.Fc = (string)fc;

					//FigureColumnRC 明確に定義されている
					var figColumns = c.Element("StbSecFigureColumn_RC");
					// StbSecFigureColumn_RC must exist, because Element on a null figColumns
					// throws. If both a rectangular and a circular child appear, the rectangular
					// one is used.
					XElement rect = figColumns.Element("StbSecColumn_RC_Rect");
					XElement circle = figColumns.Element("StbSecColumn_RC_Circle");

					// Shape is set to the rectangular or circular marker string, and the bar code
					// below branches on that marker. Any Shape other than the rectangular marker
					// follows the circular branch.
					if (rect != null)
					{
						col.Shape = "矩形";
						var sx = rect.Attribute("width_X");
						if (sx != null) col.Dx = (double)sx;
						var sy = rect.Attribute("width_Y");
						if (sy != null) col.Dy = (double)sy;
					}
					else if (circle != null)
					{
						col.Shape = "円形";
						var sr = circle.Attribute("D");
						if (sr != null) col.D = (double)sr;
					}

					//BarArrangementColumn_RC
					XElement bArrange = c.Element("StbSecBarArrangementColumn_RC");

					// StbSecBarArrangementColumn_RC must also exist. The cover, interval, corner,
					// spiral and center attributes on it are each optional.
					var dcSx = bArrange.Attribute("depth_cover_start_X");
					if (dcSx != null) col.DepthCoverSx = (double)dcSx;

					var dcEx = bArrange.Attribute("depth_cover_end_X");
					if (dcEx != null) col.DepthCoverEx = (double)dcEx;

					var dcSy = bArrange.Attribute("depth_cover_start_Y");
					if (dcSy != null) col.DepthCoverSy = (double)dcSy;

					var dcEy = bArrange.Attribute("depth_cover_end_Y");
					if (dcEy != null) col.DepthCoverEy = (double)dcEy;

					var interval = bArrange.Attribute("interval");
					if (interval != null) col.Interval = (double)interval;

					var kindCor = bArrange.Attribute("kind_corner");
					if (kindCor != null) col.KindCorner = (string)kindCor;

					var spiral = bArrange.Attribute("isSpiral");
					if (spiral != null) col.IsSpiral = (bool)spiral;

					var csx = bArrange.Attribute("center_start_X");
					if (csx != null) col.CSx = (double)csx;

					var cex = bArrange.Attribute("center_end_X");
					if (cex != null) col.CEx = (double)cex;

					var csy = bArrange.Attribute("center_start_Y");
					if (csy != null) col.CSy = (double)csy;

					var cey = bArrange.Attribute("center_end_Y");
					if (cey != null) col.CEy = (double)cey;

          var centerInterval = bArrange.Attribute("center_interval");
          if (centerInterval != null) col.CenterInterval = (double)centerInterval;

					//BarColumn_RC
					//矩形
					var barRs = bArrange.Elements("StbSecBarColumn_RC_RectSame");
					var barRns = bArrange.Elements("StbSecBarColumn_RC_RectNotSame");
					//円形
					var barCs = bArrange.Elements("StbSecBarColumn_RC_CircleSame");
					var barCns = bArrange.Elements("StbSecBarColumn_RC_CircleNotSame");

					IEnumerable<XElement> barArranges = null;

					// "Same" arrangements are preferred. Only when the shape has no Same child are
					// the NotSame children used, and then IsSameBarArrangement is set to false.
					// Rectangular and circular children are chosen by the figure shape, not by
					// which child kinds are present.
					if (col.Shape == "矩形")
					{
						barArranges = barRs;
						if (barArranges!=null && barArranges.Count() == 0)
						{
							barArranges = barRns;
							col.IsSameBarArrangement = false;
						}
          }
					else
					{
						barArranges = barCs;
            if (barArranges!=null && barArranges.Count() == 0)
						{
							barArranges = barCns;
							col.IsSameBarArrangement = false;
						}
					}

					if (barArranges!=null)
					{
						foreach (XElement bar in barArranges)
						{
							string pos = (string)bar.Attribute("pos");

							string main = (string)bar.Attribute("D_main");
							string strengthM = (string)bar.Attribute("strength_main");
							// When strength_main is absent or empty, the strength is taken from
							// the common rebar table by bar name. A name the table lacks leaves an
							// empty strength.
							if (strengthM == null || strengthM == "") strengthM = GetRebarStrength(main);
							StbRebar rm = new StbRebar(main, strengthM);

							var nxI = bar.Attribute("N_main_X_1st");
							var nyI = bar.Attribute("N_main_Y_1st");
							var nxP = bar.Attribute("N_main_X_2nd");
							var nyP = bar.Attribute("N_main_Y_2nd");
							var nm = bar.Attribute("N_main");

							string m2 = (string)bar.Attribute("D_2nd_main");
							string strength2 = (string)bar.Attribute("strength_2nd_main");
							StbRebar r2 = null;
							// The second main bar, axial bar, band bar and spacing bar are
							// optional. Each rebar object is created only when its D_ attribute is
							// present, and only then is its strength fallback applied.
							if(m2!=null)
							{
								if (strength2 == null || strength2 == "") strength2 = GetRebarStrength(m2);
								r2 = new StbRebar(m2, strength2);
							}
							var n2x1 = bar.Attribute("N_2nd_main_X_1st");
							var n2y1 = bar.Attribute("N_2nd_main_Y_1st");
							var n2x2 = bar.Attribute("N_2nd_main_X_2nd");
							var n2y2 = bar.Attribute("N_2nd_main_Y_2nd");

							string axial = (string)bar.Attribute("D_axial");
							string strengthA = (string)bar.Attribute("strength_axial");
							StbRebar ra = null;
							if (axial != null)
							{
								if (strengthA == null || strengthA == "") strengthA = GetRebarStrength(axial);
								ra = new StbRebar(axial, strengthA);
							}
							var nA = bar.Attribute("N_axial");

							string band = (string)bar.Attribute("D_band");
							string strengthB = (string)bar.Attribute("strength_band");
							StbRebar rb = null;
							if (band != null)
							{
								if (strengthB == null || strengthB == "") strengthB = GetRebarStrength(band);
								rb = new StbRebar(band, strengthB);
							}
							// pitch_band is required on every arrangement, even when no D_band is
							// given.
							double pitchB = (double)bar.Attribute("pitch_band");
							var nbx = bar.Attribute("N_band_direction_X");
							var nby = bar.Attribute("N_band_direction_Y");
							var nbc = bar.Attribute("N_band");

							string space = (string)bar.Attribute("D_bar_spacing");
							string strengthSp = (string)bar.Attribute("strength_bar_spacing");
							StbRebar rs = null;
							if (space != null)
							{
								if (strengthSp == null || strengthSp == "") strengthSp = GetRebarStrength(space);
								rs = new StbRebar(space, strengthSp);
							}
							var pitchS = bar.Attribute("pitch_bar_spacing");
							var nsx = bar.Attribute("N_bar_spacing_X");
							var nsy = bar.Attribute("N_bar_spacing_Y");

							// pos "BASE" and "TOP" select dedicated arrangement objects. Any other
							// pos, including none, writes into BarArrangement. Two entries with
							// the same pos fill the same object, and the later one overwrites.
							StbSecBarArrangementColumn barData = col.BarArrangement;
							if (pos == "BASE") barData = col.BaseBarArrangement;
							else if (pos == "TOP") barData = col.TopBarArrangement;

							barData.MainBar = rm;

							// Rectangular sections require N_main_X_1st and N_main_Y_1st, with the
							// second-layer counts optional. Circular sections require N_main
							// instead.
							if (col.Shape == "矩形")
							{
								barData.Shape = "矩形";
								barData.NofMainX1 = (int)nxI;
								barData.NofMainY1 = (int)nyI;
								if (nxP != null) barData.NofMainX2 = (int)nxP;
								if (nyP != null) barData.NofMainY2 = (int)nyP;
							}
							else
							{
								barData.Shape = "円形";
								barData.NofMain = (int)nm;
							}

							// Second-main-bar counts are copied only when the second bar itself
							// was given. Counts without a D_2nd_main are ignored.
							if (r2 != null)
							{
								barData.Main2ndBar = r2;
								if (n2x1 != null) barData.Nof2ndMainX1 = (int)n2x1;
								if (n2y1 != null) barData.Nof2ndMainY1 = (int)n2y1;
								if (n2x2 != null) barData.Nof2ndMainX2 = (int)n2x2;
								if (n2y2 != null) barData.Nof2ndMainY2 = (int)n2y2;
							}

							barData.BandBar = rb;
							barData.PitchBand = pitchB;

							// Band counts follow the same split: rectangular sections require
							// N_band_direction_X and N_band_direction_Y, and circular ones require
							// N_band.
							if (col.Shape == "矩形")
							{
								barData.NofBandX = (int)nbx;
								barData.NofBandY = (int)nby;
							}
							else
							{
								barData.NofBand = (int)nbc;
							}

							// Spacing bar data is copied only when D_bar_spacing was present.
							// Otherwise the pitch and counts are ignored even if the file has
							// them.
							if (rs != null)
							{
								barData.SpacingBar = rs;
								if (pitchS != null) barData.PitchSpacing = (double)pitchS;
								if (nsx != null) barData.NofSpacingX = (int)nsx;
								if (nsy != null) barData.NofSpacingY = (int)nsy;
							}
						}
          }

          _SecColumns.Add(col);
				}

				return _SecColumns;
			}
			catch (Exception e)
			{
				throw new ApplicationException(e.Message + "(" + m_ClassName + ".ReadSecColumnRc)");
			}
		}

    /// <summary>
    /// StbSecBeam_RC情報を読み込む
    /// </summary>
    /// <param name="sections">StbSections</param>
    private List<StbSecBeamRc> ReadSecBeamRc(IEnumerable<XElement> sections)
    {
			try
			{
				List<StbSecBeamRc> _SecBeams = new List<StbSecBeamRc>();
				var beams = sections.Elements("StbSecBeam_RC");
				foreach(XElement b in beams)
				{
					int id = (int)b.Attribute("id");
					string name = (string)b.Attribute("name");
				
					StbSecBeamRc beam = new StbSecBeamRc(id, name);

					var guid = b.Attribute("guid");
					if (guid != null) beam.Guid = (string)guid;

					var floor = b.Attribute("floor");
					if (floor != null) beam.Floor = (string)floor;

					var kind = b.Attribute("kind_beam");
					if (kind != null) beam.Kind = (string)kind;

					var isFoundation = b.Attribute("isFoundation");
					if (isFoundation != null) beam.IsFoundation = (bool)isFoundation;

					var isCanti = b.Attribute("isCanti");
					if (isCanti != null) beam.IsCanti = (bool)isCanti;

					var isOutin = b.Attribute("isOutin");
					if (isOutin != null) beam.IsOutin = (bool)isOutin;

					var fc = b.Attribute("strength_concrete");
					if (fc != null) beam.Fc = (string)fc;

					//Figure情報の読み込み
					var fBeam = b.Element("StbSecFigureBeam_RC");
					// StbSecFigureBeam_RC must exist, since Elements on a null fBeam throws.
					var fBeams = fBeam.Elements("StbSecBeam_RC_Straight");
					// Only one figure kind is used, in the priority Straight, then Taper, then
					// Haunch. Children of lower-priority kinds are ignored when a higher one
					// exists.
					if (fBeams.Count() == 0)
					{
						fBeams = fBeam.Elements("StbSecBeam_RC_Taper");
						if (fBeams.Count() == 0) fBeams = fBeam.Elements("StbSecBeam_RC_Haunch");
					}

					var p = fBeams.FirstOrDefault();
					// SectionType is the element name with its prefix removed. For example,
					// StbSecBeam_RC_Taper gives "Taper". With no figure child it stays at its
					// constructor value.
					if (p != null) beam.SectionType = p.Name.ToString().Replace("StbSecBeam_RC_", "");

					foreach (XElement f in fBeams)
					{
						//pos(直線はなし)、width、depth
						string pos = (string)f.Attribute("pos");
						double w = (double)f.Attribute("width");
						double dp = (double)f.Attribute("depth");

						// A Straight section fills Size whatever its pos. Other kinds fill
						// SizeStart, SizeCenter or SizeEnd by pos, and any other pos is ignored.
						// width and depth are required on every figure child.
						if (beam.SectionType == "Straight")
						{
							beam.Size.W = w;
							beam.Size.D = dp;
						}
						else
						{
							if (pos == "START")
							{
								beam.SizeStart.W = w;
								beam.SizeStart.D = dp;
							}
							else if (pos == "CENTER")
							{
								beam.SizeCenter.W = w;
								beam.SizeCenter.D = dp;
							}
							else if (pos == "END")
							{
								beam.SizeEnd.W = w;
								beam.SizeEnd.D = dp;
							}
						}
					}


          //BarArrangementBeam_RC
          XElement bArrange = b.Element("StbSecBarArrangementBeam_RC");
          // The bar arrangement is optional. A beam section without one keeps only its figure
          // data.
          if (bArrange != null)
          {
            var coverLeft = bArrange.Attribute("depth_cover_left");
            if (coverLeft != null) beam.DepthCoverLeft = (double)coverLeft;

            var coverRight = bArrange.Attribute("depth_cover_right");
            if (coverRight != null) beam.DepthCoverRight = (double)coverRight;

            var coverTop = bArrange.Attribute("depth_cover_top");
            if (coverTop != null) beam.DepthCoverTop = (double)coverTop;

            var coverBottom = bArrange.Attribute("depth_cover_bottom");
            if (coverBottom != null) beam.DepthCoverBottom = (double)coverBottom;

            var interval = bArrange.Attribute("interval");
            if (interval != null) beam.Interval = (double)interval;

            var centerTop = bArrange.Attribute("center_top");
            if (centerTop != null) beam.CenterTop = (double)centerTop;

            var centerBottom = bArrange.Attribute("center_bottom");
            if (centerBottom != null) beam.CenterBottom = (double)centerBottom;

            var centerSide = bArrange.Attribute("center_side");
            if (centerSide != null) beam.CenterSide = (double)centerSide;

            var centerInterval = bArrange.Attribute("center_interval");
            if (centerInterval != null) beam.CenterInterval = (double)centerInterval;

            var startLen = bArrange.Attribute("length_bar_start");
            if (startLen != null) beam.LengthBarStart = (double)startLen;

            var endLen = bArrange.Attribute("length_bar_end");
            if (endLen != null) beam.LengthBarEnd = (double)endLen;

            //BarBeam_RC
            var bars = bArrange.Elements("StbSecBarBeam_RC_Same");
            // Bar data follows its own priority: Same, then ThreeTypes, then StartEnd. Only
            // children of the first kind present are read.
            if (bars.Count() == 0)
            {
              bars = bArrange.Elements("StbSecBarBeam_RC_ThreeTypes");
              if (bars.Count() == 0) bars = bArrange.Elements("StbSecBarBeam_RC_StartEnd");
            }

            var bara = bars.FirstOrDefault();
            // BarArrangementType is the chosen element name without its prefix, such as "Same".
            if (bara != null) beam.BarArrangementType = bara.Name.ToString().Replace("StbSecBarBeam_RC_", "");

            foreach (XElement bar in bars)
            {
              //pos(一定の場合はなし)、D_main、strength_main、
              //N_main_top_1st、N_main_top_2nd、N_main_top_3rd、
              //N_main_bottom_1st、N_main_bottom_2nd、N_main_bottom_3rd、
              //D_2nd_main、strength_2nd_main
              //N_2nd_main_top_1st、N_2nd_main_top_2nd、N_2nd_main_top_3rd、
              //N_2nd_main_botom_1st、N_2nd_main_botom_2nd、N_2nd_main_botom_3rd、
              //D_stirrup、strength_stirrup、N_stirrup、pitch_stirrup、
              //D_web、strength_web、N_web、
              //D_bar_spacing、strength_bar_spacing、N_bar_spacing、pitch_bar_spacing、
              string pos = (string)bar.Attribute("pos");

              string main = (string)bar.Attribute("D_main");
              string strengthM = (string)bar.Attribute("strength_main");
              if (strengthM == null || strengthM == "") strengthM = GetRebarStrength(main);
              StbRebar rm = new StbRebar(main, strengthM);

              // N_main_top_1st, N_main_bottom_1st, N_stirrup and pitch_stirrup are required on
              // every bar entry. The second- and third-layer counts are optional.
              int mt1 = (int)bar.Attribute("N_main_top_1st");
              var mt2 = bar.Attribute("N_main_top_2nd");
              var mt3 = bar.Attribute("N_main_top_3rd");
              int mb1 = (int)bar.Attribute("N_main_bottom_1st");
              var mb2 = bar.Attribute("N_main_bottom_2nd");
              var mb3 = bar.Attribute("N_main_bottom_3rd");

              string m2 = (string)bar.Attribute("D_2nd_main");
              string strength2 = (string)bar.Attribute("strength_2nd_main");
              StbRebar r2 = null;
              if (m2 != null)
              {
                if (strength2 == null || strength2 == "") strength2 = GetRebarStrength(m2);
                r2 = new StbRebar(m2, strength2);
              }
              var n2t1 = bar.Attribute("N_2nd_main_top_1st");
              var n2t2 = bar.Attribute("N_2nd_main_top_2nd");
              var n2t3 = bar.Attribute("N_2nd_main_top_3rd");
              var n2b1 = bar.Attribute("N_2nd_main_bottom_1st");
              var n2b2 = bar.Attribute("N_2nd_main_bottom_2nd");
              var n2b3 = bar.Attribute("N_2nd_main_bottom_3rd");

              string stirrup = (string)bar.Attribute("D_stirrup");
              string strengthS = (string)bar.Attribute("strength_stirrup");
              if (strengthS == null || strengthS == "") strengthS = GetRebarStrength(stirrup);
              StbRebar rs = new StbRebar(stirrup, strengthS);
              int ns = (int)bar.Attribute("N_stirrup");
              double ps = (double)bar.Attribute("pitch_stirrup");

              string web = (string)bar.Attribute("D_web");
              string strengthW = (string)bar.Attribute("strength_web");
              StbRebar rw = null;
              if (web != null)
              {
                if (strengthW == null || strengthW == "") strengthW = GetRebarStrength(web);
                rw = new StbRebar(web, strengthW);
              }
              var nw = bar.Attribute("N_web");

              string space = (string)bar.Attribute("D_bar_spacing");
              string strengthSp = (string)bar.Attribute("strength_bar_spacing");
              StbRebar ri = null;
              if (space != null)
              {
                if (strengthSp == null || strengthSp == "") strengthSp = GetRebarStrength(space);
                ri = new StbRebar(space, strengthSp);
              }
              var ni = bar.Attribute("N_bar_spacing");
              var pi = bar.Attribute("pitch_bar_spacing");


              // pos "START", "CENTER" and "END" pick separate arrangement objects. No pos, or any
              // other value, writes into Bar. This is how Same entries, which carry no pos, end up
              // in Bar.
              StbSecBarArrangementBeam barData = beam.Bar;
              if (pos == "START") barData = beam.BarStart;
              else if (pos == "CENTER") barData = beam.BarCenter;
              else if (pos == "END") barData = beam.BarEnd;

              barData.MainBar = rm;
              barData.NofMainTop1 = mt1;
              if (mt2 != null) barData.NofMainTop2 = (int)mt2;
              if (mt3 != null) barData.NofMainTop3 = (int)mt3;
              barData.NofMainBottom1 = mb1;
              if (mb2 != null) barData.NofMainBottom2 = (int)mb2;
              if (mb3 != null) barData.NofMainBottom3 = (int)mb3;

              // As for columns, second-main-bar counts are applied only when D_2nd_main was given,
              // and web and spacing counts only when their bar names were given.
              if (r2 != null)
              {
                barData.Main2ndBar = r2;
                if (n2t1 != null) barData.Nof2ndMainTop1 = (int)n2t1;
                if (n2t2 != null) barData.Nof2ndMainTop2 = (int)n2t2;
                if (n2t3 != null) barData.Nof2ndMainTop3 = (int)n2t3;
                if (n2b1 != null) barData.Nof2ndMainBottom1 = (int)n2b1;
                if (n2b2 != null) barData.Nof2ndMainBottom2 = (int)n2b2;
                if (n2b3 != null) barData.Nof2ndMainBottom3 = (int)n2b3;
              }

              barData.StirrupBar = rs;
              barData.NofStirrup = ns;
              barData.PitchStirrup = ps;

              if (rw != null)
              {
                barData.WebBar = rw;
                if (nw != null) barData.NofWeb = (int)nw;
              }

              if (ri != null)
              {
                barData.SpacingBar = ri;
                if (ni != null) barData.NofSpacing = (int)ni;
                if (pi != null) barData.PitchSpacing = (double)pi;
              }
            }
          }

					_SecBeams.Add(beam);
				}

				return _SecBeams;
			}
			catch (Exception e)
			{
				throw new ApplicationException(e.Message + "(" + m_ClassName + ".ReadSecBeamRc)");
			}
		}

    /// <summary>
    /// StbSecWall_RC情報を読み込む
    /// </summary>
    /// <param name="sections">StbSections</param>
    private List<StbSecWallRc> ReadSecWallRc(IEnumerable<XElement> sections)
    {
			try
			{
				List<StbSecWallRc> _SecWalls = new List<StbSecWallRc>();
				var walls = sections.Elements("StbSecWall_RC");
				foreach(XElement w in walls)
				{
					int id = (int)w.Attribute("id");
					string name = (string)w.Attribute("name");
				
					StbSecWallRc wall = new StbSecWallRc(id, name);

					var guid = w.Attribute("guid");
					if (guid != null) wall.Guid = (string)guid;

					var fc = w.Attribute("strength_concrete");
					if (fc != null) wall.Fc = (string)fc;

					//FigureWall情報の読み込み
					var fWall = w.Elements("StbSecFigureWall_RC");
					// Both the figure and the Straight child are optional here, because Elements
					// over a sequence yields nothing instead of throwing. The thickness comes from
					// the first Straight child only.
					var fWalls = fWall.Elements("StbSecWall_RC_Straight");
					var fig = fWalls.FirstOrDefault();
					if(fig!=null)
          {
						var wallWidth = fig.Attribute("t");
						if (wallWidth != null) wall.t = (double)wallWidth;
          }

					//BarArrangementWall_RC情報の読み込み
					var bArrange = w.Element("StbSecBarArrangementWall_RC");
					if (bArrange != null)
					{
						var out1 = bArrange.Attribute("depth_cover_outside");
						if (out1 != null) wall.DepthCoverOutside = (double)out1;

						var in1 = bArrange.Attribute("depth_cover_inside");
						if (in1 != null) wall.DepthCoverInside = (double)in1;

						var barWalls = bArrange.Elements();
						foreach (XElement bar in barWalls)
						{
							// Each child's kind is its name with "StbSecBarWall_RC_" removed. Edge
							// children are skipped, Open children go to BarArrangementOpen, and
							// every other kind sets BarArrangementType, with the last such child
							// deciding it.
							string name1 = bar.Name.ToString().Replace("StbSecBarWall_RC_","");
							//pos2はなし
							if (name1 == "Edge")
							{
							}
							else if (name1 == "Open")
							{
								string pos = (string)bar.Attribute("pos");
								string main = (string)bar.Attribute("D");
								string strength = (string)bar.Attribute("strength");
								if (strength == null || strength == "") strength = GetRebarStrength(main);
								StbRebar r = new StbRebar(main, strength);
								// Opening reinforcement requires an integer N. length is optional.
								int n = (int)bar.Attribute("N");

								StbSecBarArrangementWall barWall = new StbSecBarArrangementWall(pos, r, n);

								var len = bar.Attribute("length");
								if (len != null) barWall.Length = (double)len;

								wall.BarArrangementOpen.Add(barWall);
                	
							}
							else
							{
								//一定の場合barArrangementにPitchで入れる
								//P1、P2の場合ははBarArrangementにPosを入れる
								wall.BarArrangementType = name1;
								string pos = (string)bar.Attribute("pos");
								string main = (string)bar.Attribute("D");
								string strength = (string)bar.Attribute("strength");
								if (strength == null || strength == "") strength = GetRebarStrength(main);
								StbRebar r = new StbRebar(main, strength);
								// Every non-Edge, non-Open bar entry requires a pitch. pos2 is
								// optional and stored when present.
								double vh = (double)bar.Attribute("pitch");

								StbSecBarArrangementWall barWall = new StbSecBarArrangementWall(pos,r);
								barWall.Pitch = vh;

								var pos2 = bar.Attribute("pos2");
								if (pos2 != null) barWall.Pos2 = (string)pos2;

								wall.BarArrangement.Add(barWall);
							}
						}
					}

					_SecWalls.Add(wall);
				}

				return _SecWalls;
			}
			catch (Exception e)
			{
				throw new ApplicationException(e.Message + "(" + m_ClassName + ".ReadSecWallRc)");
			}
		}

    /// <summary>
    /// StbSecSlab_RC情報を読み込む
    /// </summary>
    /// <param name="sections">StbSections</param>
    private List<StbSecSlabRc> ReadSecSlabRc(IEnumerable<XElement> sections)
    {
			try
			{
				List<StbSecSlabRc> _SecSlabs = new List<StbSecSlabRc>();
				var slabs = sections.Elements("StbSecSlab_RC");
				foreach(XElement s in slabs)
				{
					int id = (int)s.Attribute("id");
					string name = (string)s.Attribute("name");
				
					StbSecSlabRc slab = new StbSecSlabRc(id, name);

					var guid = s.Attribute("guid");
					if (guid != null) slab.Guid = (string)guid;

					var isFoundation = s.Attribute("isFoundation");
					if (isFoundation != null) slab.IsFoundation = (bool)isFoundation;

					var isEarthen = s.Attribute("isEarthen");
					if (isEarthen != null) slab.IsEarthen = (bool)isEarthen;

					var isCanti = s.Attribute("isCanti");
					if (isCanti != null) slab.IsCanti = (bool)isCanti;

					var fc = s.Attribute("strength_concrete");
					if (fc != null) slab.Fc = (string)fc;

					//FigureSlab情報の読み込み
					var fSlab = s.Elements("StbSecFigureSlab_RC");
					// All children of every StbSecFigureSlab_RC are read, whatever their names.
					var fSlab1 = fSlab.Elements();
					var fig = fSlab1.FirstOrDefault();
					// Shape is the first figure child's name with "StbSecSlab_RC_" removed. Every
					// later child is interpreted according to that first child's shape.
					if (fig != null) slab.Shape = fig.Name.ToString().Replace("StbSecSlab_RC_", "");

					//defualtのposは空白
					foreach (XElement fi in fSlab1)
					{
						string pos = (string)fi.Attribute("pos");
						double d = (double)fi.Attribute("depth");

						// Taper slabs take depths by pos BASE and TIP. Haunch slabs take BASE,
						// CENTER and HAUNCH, the last stored as LengthHaunch. Any other shape
						// overwrites Depth with each child, so the last child wins. depth is
						// required on every child.
						if(slab.Shape=="Taper")
						{
							if (pos == "BASE") slab.DepthBase = d;
							else if (pos == "TIP") slab.DepthTip = d;
						}
						else if(slab.Shape=="Haunch")
						{
							if (pos == "BASE") slab.DepthBase = d;
							else if (pos == "CENTER") slab.DepthCenter = d;
							else if (pos == "HAUNCH") slab.LengthHaunch = d;
						}
						else
						{
							slab.Depth = d;
						}
					}

					//BarArrangementSlab_RC情報の読み込み
					var bArrange = s.Element("StbSecBarArrangementSlab_RC");
					if (bArrange != null)
					{
						var coverTop = bArrange.Attribute("depth_cover_top");
						if (coverTop != null) slab.DepthCoverTop = (double)coverTop;

						var coverBottom = bArrange.Attribute("depth_cover_bottom");
						if (coverBottom != null) slab.DepthCoverBottom = (double)coverBottom;

						var barSlabs = bArrange.Elements();
						var bara = barSlabs.FirstOrDefault();
						// The arrangement type comes from the first child only, but every child is
						// read as a bar entry whatever its kind.
						if (bara != null) slab.BarArrangementType = bara.Name.ToString().Replace("StbSecBarSlab_RC_", "");

						//defualtのposは空白
						foreach (XElement bar in barSlabs)
						{
							string pos = (string)bar.Attribute("pos");
							string main = (string)bar.Attribute("D");
							string strength = (string)bar.Attribute("strength");
							if (strength == null || strength == "") strength = GetRebarStrength(main);
							StbRebar r = new StbRebar(main, strength);
							// D and pitch are required on every slab bar entry. A missing strength
							// falls back to the common rebar table.
							double vh = (double)bar.Attribute("pitch");

							StbSecBarArrangementSlab barSlab = new StbSecBarArrangementSlab(pos, r, vh);
							slab.BarArrangement.Add(barSlab);
						}
					}


					_SecSlabs.Add(slab);
				}

				return _SecSlabs;
      }
      catch (Exception e)
      {
				throw new ApplicationException(e.Message + "(" + m_ClassName + ".ReadSecSlabRc)");
      }
    }

    /// <summary>
    /// StbSecFoundation_RC情報を読み込む
    /// </summary>
    /// <param name="sections">StbSections</param>
    public List<StbSecFoundationRc> ReadSecFoundationRc(IEnumerable<XElement> sections)
    {
			try
			{
				// This reader is public, unlike the others. Called outside Load, it returns a list
				// without touching m_SecFoundationsRc, and it needs ReadCommon to have run only
				// when a bar omits its strength.
				List<StbSecFoundationRc> _SecFoundations = new List<StbSecFoundationRc>();
				var fours = sections.Elements("StbSecFoundation_RC");
				foreach(XElement f in fours)
				{
					int id = (int)f.Attribute("id");
					string name = (string)f.Attribute("name");

					StbSecFoundationRc fd = new StbSecFoundationRc(id, name);

					var guid = f.Attribute("guid");
					if (guid != null) fd.Guid = (string)guid;

					var fc = f.Attribute("strength_concrete");
					if (fc != null) fd.Fc = (string)fc;

					//figure読み込む
					var fFoundation = f.Element("StbSecFigureFoundation_RC");
					// StbSecFigureFoundation_RC must exist, because Elements on a null element
					// throws. Only its first child determines the shape and size.
					var fFds = fFoundation.Elements();
					var ff = fFds.FirstOrDefault();
					if (ff != null)
					{
						// Shape is the first child's name without "StbSecFoundation_RC_". Each
						// recognised shape requires all the attributes read in its branch. An
						// unrecognised shape leaves Size unchanged without any error.
						fd.Shape = ff.Name.ToString().Replace("StbSecFoundation_RC_", "");
						if(fd.Shape=="Rect")
						{
							fd.Size.Dx = (double)ff.Attribute("width_X");
							fd.Size.Dy = (double)ff.Attribute("width_Y");
							fd.Size.Depth = (double)ff.Attribute("depth");
						}
						else if(fd.Shape=="TaperedRect")
						{
							fd.Size.Dx = (double)ff.Attribute("width_X");
							fd.Size.Dy = (double)ff.Attribute("width_Y");
							fd.Size.DepthBase = (double)ff.Attribute("depth_base");
							fd.Size.DepthTip = (double)ff.Attribute("depth_tip");
						}
						else if(fd.Shape=="Triangle")
						{
							fd.Size.Dx = (double)ff.Attribute("width_X");
							fd.Size.Dy = (double)ff.Attribute("width_Y");
							fd.Size.Depth = (double)ff.Attribute("depth");
						}
						else if(fd.Shape=="EquiTriangle")
						{
							// EquiTriangle is sized by width_base, width_chamfer and depth rather
							// than by X and Y widths.
							fd.Size.Dbase = (double)ff.Attribute("width_base");
							fd.Size.Chamfer = (double)ff.Attribute("width_chamfer");
							fd.Size.Depth = (double)ff.Attribute("depth");
						}
						else if(fd.Shape=="Octagon")
						{
							fd.Size.Dx = (double)ff.Attribute("width_X");
							fd.Size.Dy = (double)ff.Attribute("width_Y");
							fd.Size.Depth = (double)ff.Attribute("depth");

							fd.Size.Chamfer1X = (double)ff.Attribute("width_chamfer1_X");
							fd.Size.Chamfer1Y = (double)ff.Attribute("width_chamfer1_Y");
							fd.Size.Chamfer2X = (double)ff.Attribute("width_chamfer2_X");
							fd.Size.Chamfer2Y = (double)ff.Attribute("width_chamfer2_Y");
							fd.Size.Chamfer3X = (double)ff.Attribute("width_chamfer3_X");
							fd.Size.Chamfer3Y = (double)ff.Attribute("width_chamfer3_Y");
							fd.Size.Chamfer4X = (double)ff.Attribute("width_chamfer4_X");
							fd.Size.Chamfer4Y = (double)ff.Attribute("width_chamfer4_Y");
						}
						else if(fd.Shape=="Continuous")
						{
							// Continuous is the shape that makes ReadFootings build a two-node
							// strip footing. Here it records width, the base and tip depths, and
							// the type text.
							fd.Size.Width = (double)ff.Attribute("width");
							fd.Size.DepthBase = (double)ff.Attribute("depth_base");
							fd.Size.DepthTip = (double)ff.Attribute("depth_tip");
							fd.Size.ContinuousType = (string)ff.Attribute("type");
						}
					}

					//BarArrangementFoundation_RC情報の読み込み
					var bArrange = f.Element("StbSecBarArrangementFoundation_RC");
					if (bArrange != null)
					{
						var coverTop = bArrange.Attribute("depth_cover_top");
						if (coverTop != null) fd.DepthCoverTop = (double)coverTop;

						var coverBottom = bArrange.Attribute("depth_cover_bottom");
						if (coverBottom != null) fd.DepthCoverBottom = (double)coverBottom;

						var coverSide = bArrange.Attribute("depth_cover_side");
						if (coverSide != null) fd.DepthCoverSide = (double)coverSide;

						var fd1 = bArrange.Elements();
						var ff1 = fd1.FirstOrDefault();
						// As with slabs, the arrangement type comes from the first child, while
						// every child is read as a bar entry.
						if (ff1 != null) fd.BarArrangementType = ff1.Name.ToString().Replace("StbSecBarFoundation_RC_","");

						foreach (XElement fb in fd1)
						{
							string pos = (string)fb.Attribute("pos");
							string main = (string)fb.Attribute("D");

							string strength = (string)fb.Attribute("strength");
							if (strength == null || strength == "") strength = GetRebarStrength(main);
							StbRebar r = new StbRebar(main, strength);

							StbSecBarArrangementFoundation ba = new StbSecBarArrangementFoundation(pos, r);

							// N and pitch are both optional for foundation bars. An entry may
							// carry either, both or neither.
							var n=fb.Attribute("N");
							if (n != null) ba.N= (int)n;

							var pitch=fb.Attribute("pitch");
							if (pitch != null) ba.Pitch = (double)pitch;

							fd.BarArrangement.Add(ba);
						}
					}
					
					_SecFoundations.Add(fd);
				}

				return _SecFoundations;
			}
			catch (Exception e)
			{
				throw new ApplicationException(e.Message + "(" + m_ClassName + ".ReadSecFoundationRc)");
			}
		}

		/// <summary>
		/// StbSecOpen_RC情報を読み込む
		/// </summary>
		/// <param name="sections">StbSections</param>
		private List<StbSecOpenRc> ReadSecOpenRc(IEnumerable<XElement> sections)
    {
			try
			{
				List<StbSecOpenRc> _SecOpens = new List<StbSecOpenRc>();

				var opens = sections.Elements("StbSecOpen_RC");
				foreach(XElement o in opens)
				{
					int id = (int)o.Attribute("id");
					// Only id is required. Opening sections carry no figure, just optional names
					// and reinforcement.
					StbSecOpenRc open = new StbSecOpenRc(id);

					var guid = o.Attribute("guid");
					if (guid != null)
						open.Guid = (string)guid;

					var name= o.Attribute("name");
					if (name != null)
						open.Name = (string)name;

					//figureはない

					//BarArrangementOpen情報の読み込み
					var bArrange = o.Element("StbSecBarArrangementOpen_RC");
					if (bArrange != null)
					{
						// Every child of the arrangement is read as a bar entry. N is required,
						// and length is optional.
						var barOpens = bArrange.Elements();
						foreach (XElement b in barOpens)
						{
							//lengthは一定の場合のみ
							string pos = (string)b.Attribute("pos");
							string main = (string)b.Attribute("D");

							string strength = (string)b.Attribute("strength");
							if (strength == null || strength == "") strength = GetRebarStrength(main);
							StbRebar r = new StbRebar(main, strength);

							int n = (int)b.Attribute("N");

							StbSecBarArrangementOpenWall bOpen = new StbSecBarArrangementOpenWall(pos, r, n);

							var len = b.Attribute("length");
							if (len != null) bOpen.Length = (double)len;

							open.BarArrangement.Add(bOpen);
						}
					}

					_SecOpens.Add(open);
				}

				return _SecOpens;
			}
			catch (Exception e)
			{
				throw new ApplicationException(e.Message + "(" + m_ClassName + ".ReadSecOpenRc)");
			}
		}

		/// <summary>
		/// StbSecColumn_S情報を読み込む
		/// </summary>
		/// <param name="sections">StbSections</param>
		private List<StbSecColumnS> ReadSecColumnS(IEnumerable<XElement> sections)
    {
			try
			{
				List<StbSecColumnS> _SecColumns = new List<StbSecColumnS>();

				var columns = sections.Elements("StbSecColumn_S");
				foreach(XElement c in columns)
				{
					int id = (int)c.Attribute("id");
					string name = (string)c.Attribute("name");

					StbSecColumnS col = new StbSecColumnS(id, name);

					var guid = c.Attribute("guid");
					if(guid!=null) col.Guid = (string)guid;

					var floor = c.Attribute("floor");
					if (floor != null) col.Floor = (string)floor;

					var kind = c.Attribute("kind_column");
					if (kind != null) col.Kind = (string)kind;

					var refClm = c.Attribute("isReferenceDirection");
					if (refClm != null) col.IsReferenceDirection = (bool)refClm;

					XElement figColumn = c.Element("StbSecSteelFigureColumn_S");
					// StbSecSteelFigureColumn_S must exist. base_type and the joint ids on it are
					// optional.
					var bType = figColumn.Attribute("base_type");
					if (bType != null) col.BaseType = (string)bType;

					var jIdT = figColumn.Attribute("joint_id_top");
					if (jIdT != null) col.JointIdTop = (int)jIdT;

					var jIdB = figColumn.Attribute("joint_id_bottom");
					if (jIdB != null) col.JointIdBottom = (int)jIdB;

					// Steel entries are taken from one kind only, in the priority Same, then
					// NotSame, then ThreeTypes.
					var steel = figColumn.Elements("StbSecSteelColumn_S_Same");
					if (steel.Count() == 0)
					{
						steel = figColumn.Elements("StbSecSteelColumn_S_NotSame");
						if (steel.Count() == 0) steel = figColumn.Elements("StbSecSteelColumn_S_ThreeTypes");
          }

					var sType = steel.FirstOrDefault();
					if(sType!=null) col.SectionType = sType.Name.ToString().Replace("StbSecSteelColumn_S_", "");

					foreach (XElement s in steel)
					{
						//posは一定の場合はなし
						string pos = (string)s.Attribute("pos");
						string m = (string)s.Attribute("shape");
						// The shape attribute is required. A missing one gives null, and GetMember
						// throws on it. The text is normalised by GetMember before storage.
						m = GetMember(m);
						string strength = (string)s.Attribute("strength_main");
						// The web strength defaults to the main strength, and is replaced only
						// when strength_web is present.
						string sw = strength;
						if(s.Attribute("strength_web")!=null)
							sw=(string)s.Attribute("strength_web");

						// A Same section stores one steel. Other kinds place each entry by pos
						// BOTTOM, CENTER or TOP, and any other pos is ignored.
						if(col.SectionType=="Same")
							col.Steel = new StbSteel(m, strength, sw);
						else
						{
							if (pos == "BOTTOM") col.SteelBottom = new StbSteel(m, strength, sw);
							else if (pos == "CENTER") col.SteelCenter = new StbSteel(m, strength, sw);
							else if (pos == "TOP") col.SteelTop = new StbSteel(m, strength, sw);	
            }
          }

					//ベースプレート
					XElement steel1 = c.Element("StbSecBaseProduct_S");
					// An optional product base plate requires product_code and height_mortar. The
					// company and direction type are optional.
					if (steel1 != null)
					{
						string code = (string)steel1.Attribute("product_code");
						double hMortar = (double)steel1.Attribute("height_mortar");

						col.BasePlateProduct = new StbSecBasePlateProductS(code, hMortar);

						var com = steel1.Attribute("product_company");
						if (com != null) col.BasePlateProduct.ProductCompany = (string)com;

						var direction = steel1.Attribute("direction_type");
						if (direction != null) col.BasePlateProduct.DirectionType = (int)direction;
					}

					// Every StbSecBaseConventional_S child is processed. If several exist, each
					// later one replaces the plate, anchor bolt and rib plate objects set by the
					// earlier one.
					var steel2 = c.Elements("StbSecBaseConventional_S");
					foreach(XElement s in steel2)
					{
						XElement pl = s.Element("StbSecBaseConventional_S_Plate");
						if(pl!=null)
						{
							double x = (double)pl.Attribute("B_X");
							double y = (double)pl.Attribute("B_Y");
							double t = (double)pl.Attribute("t");
							// A conventional plate requires B_X, B_Y, t and D_bolthole. strength
							// may be absent and become null, and the corner and offset values are
							// optional.
							col.BasePlate = new StbSecBasePlateS(x, y, t);

							col.BasePlate.Strength = (string)pl.Attribute("strength");

							col.BasePlate.DBoltHole = (double)pl.Attribute("D_bolthole");

							var c1x = pl.Attribute("C1_X");
							if (c1x != null) col.BasePlate.C1x = (double)c1x;

							var c1y = pl.Attribute("C1_Y");
							if (c1y != null) col.BasePlate.C1y = (double)c1y;

							var c2x = pl.Attribute("C2_X");
							if (c2x != null) col.BasePlate.C2x = (double)c2x;

							var c2y = pl.Attribute("C2_Y");
							if (c2y != null) col.BasePlate.C2y = (double)c2y;

							var c3x = pl.Attribute("C3_X");
							if (c3x != null) col.BasePlate.C3x = (double)c3x;

							var c3y = pl.Attribute("C3_Y");
							if (c3y != null) col.BasePlate.C3y = (double)c3y;

							var c4x = pl.Attribute("C4_X");
							if (c4x != null) col.BasePlate.C4x = (double)c4x;

							var c4y = pl.Attribute("C4_Y");
							if (c4y != null) col.BasePlate.C4y = (double)c4y;

							var ox = pl.Attribute("offset_X");
							if (ox != null) col.BasePlate.OffsetX = (double)ox;

							var oy = pl.Attribute("offset_Y");
							if (oy != null) col.BasePlate.OffsetY = (double)oy;
						}

						XElement ab = s.Element("StbSecBaseConventional_S_AnchorBolt");
						if (ab != null)
						{
							string kindBolt = (string)ab.Attribute("kind_bolt");
							string bolt = (string)ab.Attribute("name_bolt");
							double len = (double)ab.Attribute("length_bolt");

							// An anchor bolt requires its kind, name, length, the four D spacings
							// and both integer counts. Only strength_bolt and arrangement_bolt may
							// come out null.
							col.AnchorBolt = new StbSecAnchorBoltS(kindBolt, bolt, len);

							col.AnchorBolt.Strength = (string)ab.Attribute("strength_bolt");
							col.AnchorBolt.Arrangement = (string)ab.Attribute("arrangement_bolt");

							col.AnchorBolt.Dx1 = (double)ab.Attribute("D1_X");
							col.AnchorBolt.Dx2 = (double)ab.Attribute("D2_X");
							col.AnchorBolt.Dy1 = (double)ab.Attribute("D1_Y");
							col.AnchorBolt.Dy2 = (double)ab.Attribute("D2_Y");

							col.AnchorBolt.Nx = (int)ab.Attribute("N_X");
							col.AnchorBolt.Ny = (int)ab.Attribute("N_Y");
						}

						XElement rp = s.Element("StbSecBaseConventional_S_RibPlate");
						if (rp != null)
						{
							double a1 = (double)rp.Attribute("A1");
							double b1 = (double)rp.Attribute("B1");
							double t = (double)rp.Attribute("t");

							// A rib plate requires A1, B1, t, both counts and both edge lengths.
							// A2 and B2 are optional.
							col.RibPlate = new StbSecRibPlateS(a1, b1, t);

							col.RibPlate.Strength = (string)rp.Attribute("strength");
							col.RibPlate.Nx = (int)rp.Attribute("N_X");
							col.RibPlate.Ny = (int)rp.Attribute("N_Y");

							col.RibPlate.Ex = (double)rp.Attribute("length_e_X");
							col.RibPlate.Ey = (double)rp.Attribute("length_e_Y");

							var a2 = rp.Attribute("A2");
							if (a2 != null) col.RibPlate.A2 = (double)a2;

							var b2 = rp.Attribute("B2");
							if (b2 != null) col.RibPlate.B2 = (double)b2;
						}					
					}

					_SecColumns.Add(col);
				}

				return _SecColumns;
			}
			catch (Exception e)
			{
				throw new ApplicationException(e.Message + "(" + m_ClassName + ".ReadSecColumnS)");
			}
		}

    /// <summary>
    /// StbSecBeam_S情報を読み込む
    /// </summary>
    /// <param name="sections">StbSections</param>
    private List<StbSecBeamS> ReadSecBeamS(IEnumerable<XElement> sections)
    {
			try
			{
				List<StbSecBeamS> _SecBeams = new List<StbSecBeamS>();

				var beams = sections.Elements("StbSecBeam_S");
				foreach(XElement b in beams)
				{
					int id = (int)b.Attribute("id");
					string name = (string)b.Attribute("name");

					StbSecBeamS beam = new StbSecBeamS(id, name);

					var guid = b.Attribute("guid");
					if(guid!=null) beam.Guid = (string)guid;

					var floor = b.Attribute("floor");
					if (floor != null) beam.Floor = (string)floor;

					var kind = b.Attribute("kind_beam");
					if (kind != null) beam.Kind = (string)kind;
					
					var canti = b.Attribute("isCanti");
					if (canti != null) beam.IsCanti = (bool)canti;

					var outIn = b.Attribute("isOutin");
					if (outIn != null) beam.IsOutin = (bool)outIn;

					// StbSecSteelFigureBeam_S must exist. Its joint ids are optional and stored as
					// integers.
					XElement figBeam = b.Element("StbSecSteelFigureBeam_S");
					var jIdS = figBeam.Attribute("joint_id_start");
					if (jIdS != null) beam.JointIdStart = (int)jIdS;

					var jIdE = figBeam.Attribute("joint_id_end");
					if (jIdE != null) beam.JointIdEnd = (int)jIdE;

					// The priority is Straight, Taper, Joint, Haunch, then FiveTypes. Only the
					// first kind with any children is read.
					var steel = figBeam.Elements("StbSecSteelBeam_S_Straight");
					if (steel.Count() == 0)
					{
						steel = figBeam.Elements("StbSecSteelBeam_S_Taper");
						if (steel.Count() == 0) steel = figBeam.Elements("StbSecSteelBeam_S_Joint");
						if (steel.Count() == 0) steel = figBeam.Elements("StbSecSteelBeam_S_Haunch");
						if (steel.Count() == 0) steel = figBeam.Elements("StbSecSteelBeam_S_FiveTypes");
					}

					var sType = steel.FirstOrDefault();
					if (sType != null) beam.SectionType = sType.Name.ToString().Replace("StbSecSteelBeam_S_", "");

					foreach (XElement s in steel)
					{
						//posは一定の場合はなし
						string pos = (string)s.Attribute("pos");
						string m = (string)s.Attribute("shape");
						m = GetMember(m);
						string strength = (string)s.Attribute("strength_main");
						string sw = strength;
						if (s.Attribute("strength_web") != null)
							sw = (string)s.Attribute("strength_web");

						// A Straight section stores one steel. Other kinds place entries by pos
						// START, CENTER, END, HAUNCH_S or HAUNCH_E, and any other pos is dropped.
						if (beam.SectionType == "Straight")
							beam.Steel = new StbSteel(m, strength, sw);
						else
						{
							if(pos=="START") beam.SteelStart = new StbSteel(m, strength, sw);
							else if(pos=="CENTER") beam.SteelCenter = new StbSteel(m, strength, sw);
							else if(pos=="END") beam.SteelEnd = new StbSteel(m, strength, sw);
							else if(pos=="HAUNCH_S") beam.SteelHaunchStart = new StbSteel(m, strength, sw);
							else if(pos=="HAUNCH_E") beam.SteelHaunchEnd = new StbSteel(m, strength, sw);
						}
					}

					_SecBeams.Add(beam);
				}

				return _SecBeams;
			}
			catch (Exception e)
			{
				throw new ApplicationException(e.Message + "(" + m_ClassName + ".ReadSecBeamS)");
			}
		}

		/// <summary>
		/// StbSecBrace_S情報を読み込む
		/// </summary>
		/// <param name="sections">StbSections</param>
		private List<StbSecBraceS> ReadSecBraceS(IEnumerable<XElement> sections)
    {
			try
			{
				List<StbSecBraceS> _SecBraces = new List<StbSecBraceS>();
				var braces = sections.Elements("StbSecBrace_S");

				foreach (XElement b in braces)
				{
					int id = (int)b.Attribute("id");
					string name = (string)b.Attribute("name");

					StbSecBraceS brace = new StbSecBraceS(id, name);

					var guid = b.Attribute("guid");
					if (guid != null) brace.Guid = (string)guid;

					var floor = b.Attribute("floor");
					if (floor != null) brace.Floor = (string)floor;

					var kind = b.Attribute("kind_brace");
					if (kind != null) brace.Kind = (string)kind;

					// StbSecSteelFigureBrace_S must exist. Brace steel is handled like column
					// steel, with the same priority order and positions.
					XElement figBrace = b.Element("StbSecSteelFigureBrace_S");

					var jIdS = figBrace.Attribute("joint_id_start");
					if (jIdS != null) brace.JointIdStart = (int)jIdS;

					var jIdE = figBrace.Attribute("joint_id_end");
					if (jIdE != null) brace.JointIdEnd = (int)jIdE;

					var steel = figBrace.Elements("StbSecSteelBrace_S_Same");
					if (steel.Count() == 0)
					{
						steel = figBrace.Elements("StbSecSteelBrace_S_NotSame");
						if (steel.Count() == 0) steel = figBrace.Elements("StbSecSteelBrace_S_ThreeTypes");
					}

					var s1 = steel.FirstOrDefault();
					if (s1 != null) brace.SectionType = s1.Name.ToString().Replace("StbSecSteelBrace_S_", "");

					foreach (XElement s in steel)
					{
						//posは一定の場合はなし
						string pos = (string)s.Attribute("pos");

						string m = (string)s.Attribute("shape");
						m = GetMember(m);
						string strength = (string)s.Attribute("strength_main");
						string sw = strength;
						if (s.Attribute("strength_web") != null)
							sw = (string)s.Attribute("strength_web");

						// A Same section stores one steel. Otherwise pos BOTTOM, CENTER and TOP
						// fill separate slots.
						if (brace.SectionType == "Same")
							brace.Steel = new StbSteel(m, strength, sw);
						else
						{
							if (pos == "BOTTOM") brace.SteelBottom = new StbSteel(m, strength, sw);
							else if (pos == "CENTER") brace.SteelCenter = new StbSteel(m, strength, sw);
							else if (pos == "TOP") brace.SteelTop = new StbSteel(m, strength, sw);
						}
					}

					_SecBraces.Add(brace);
				}


				return _SecBraces;
			}
			catch (Exception e)
			{
				throw new ApplicationException(e.Message + "(" + m_ClassName + ".ReadSecBraceS)");
			}
		}

		/// <summary>
		/// StbSecSlabDeck情報を読み込む
		/// </summary>
		/// <param name="sections">StbSections</param>
		private List<StbSecSlabDeck> ReadSecSlabDeck(IEnumerable<XElement> sections)
		{
			try
			{
				List<StbSecSlabDeck> _SecSlabDeck = new List<StbSecSlabDeck>();
				var slabs = sections.Elements("StbSecSlabDeck");

				foreach (XElement s in slabs)
				{
					int id = (int)s.Attribute("id");
					string name = (string)s.Attribute("name");

					StbSecSlabDeck slab = new StbSecSlabDeck(id, name);

					var guid = s.Attribute("guid");
					if (guid != null) slab.Guid = (string)guid;

					var type = s.Attribute("product_type");
					if (type != null) slab.Type = (string)type;

					var fc = s.Attribute("strength_concrete");
					if (fc != null) slab.Fc = (string)fc;

					//FigureSlabDeck
					var fSlab = s.Element("StbSecFigureSlabDeck");
					// StbSecFigureSlabDeck must exist. SectionType is taken from the first
					// Straight child with its prefix removed.
					var fSlab1 = fSlab.Elements("StbSecSlabDeck_Straight");
					var fig = fSlab1.FirstOrDefault();
					if (fig != null) slab.SectionType = fig.Name.ToString().Replace("StbSecSlabDeck_", "");

					foreach (XElement f in fSlab1)
					{
						//posは無
						double depth = (double)f.Attribute("depth");
					}

					//BarArrangementSlabDeck
					var bArrange = s.Element("StbSecBarArrangementSlabDeck");
					if (bArrange != null)
					{
						var coverTop = bArrange.Attribute("depth_cover_top");
						if (coverTop != null) slab.DepthCoverTop = (double)coverTop;

						var coverBottom = bArrange.Attribute("depth_cover_bottom");
						if (coverBottom != null) slab.DepthCoverBottom = (double)coverBottom;

						//Mesh、Straight、Trussの3種類
						var barSlabs = bArrange.Elements();
						var bara = barSlabs.FirstOrDefault();
						// BarArrangementType is the first child's name with "StbSecBarSlabDeck"
						// removed. Every child is still read as a bar entry requiring D and pitch.
						if (bara != null) slab.BarArrangementType = bara.Name.ToString().Replace("StbSecBarSlabDeck", "");

						foreach (XElement b in barSlabs)
						{
							string pos = (string)b.Attribute("pos");
							string main = (string)b.Attribute("D");
							string strength = (string)b.Attribute("strength");
							if (strength == null || strength == "") strength = GetRebarStrength(main);
							StbRebar r = new StbRebar(main, strength);
							double vh = (double)b.Attribute("pitch");

							slab.BarArrangement.Add(new StbSecBarArrangementSlab(pos, r, vh));
						}
					}

					//StbSecProductSlabDeck
					var deck = s.Element("StbSecProductSlabDeck");
					if (deck != null)
					{
						// A deck product element requires product_code and depth_deck.
						// product_company is optional.
						string code = (string)deck.Attribute("product_code");
						double vh = (double)deck.Attribute("depth_deck");

						slab.DeckPlate = new StbSecProductSlab(code, vh);

						var com = deck.Attribute("product_company");
						if (com != null) slab.DeckPlate.ProductCompany = (string)com;
					}

					_SecSlabDeck.Add(slab);
				}


				return _SecSlabDeck;
			}
			catch (Exception e)
			{
				throw new ApplicationException(e.Message + "(" + m_ClassName + ".ReadSecSlabDeck)");
			}
		}

		/// <summary>
		/// StbSecSlabPrecast情報を読み込む
		/// </summary>
		/// <param name="sections">StbSections</param>
		private List<StbSecSlabPrecast> ReadSecSlabPrecast(IEnumerable<XElement> sections)
		{
			try
			{
				List<StbSecSlabPrecast> _SecSlabPrecast = new List<StbSecSlabPrecast>();
				var slabs = sections.Elements("StbSecSlabPrecast");
				foreach (XElement s in slabs)
				{
					int id = (int)s.Attribute("id");
					string name = (string)s.Attribute("name");

					StbSecSlabPrecast slab = new StbSecSlabPrecast(id, name);

					var guid = s.Attribute("guid");
					if (guid != null) slab.Guid = (string)guid;

					var type = s.Attribute("precast_type");
					if (type != null) slab.Type = (string)type;

					var fc = s.Attribute("strength_concrete");
					if (fc != null) slab.Fc = (string)fc;

					//FigureSlabPrecast
					var fSlab = s.Element("StbSecFigureSlabPrecast");
					// StbSecFigureSlabPrecast must exist. Its first Straight child gives
					// SectionType.
					var fSlab1 = fSlab.Elements("StbSecSlabPrecast_Straight");
					var fig = fSlab1.FirstOrDefault();
					if (fig != null) slab.SectionType = fig.Name.ToString().Replace("StbSecSlabPrecast_", "");

					foreach (XElement f in fSlab1)
					{
						//posは無
						double depth = (double)f.Attribute("depth");
					}

					//BarArrangementSlabPrecast
					var bArrange = s.Element("StbSecBarArrangementSlabPrecast");
					if (bArrange != null)
					{
						var coverTop = bArrange.Attribute("depth_cover_top");
						if (coverTop != null) slab.DepthCoverTop = (double)coverTop;

						var barSlabs = bArrange.Elements();
						var pa = barSlabs.FirstOrDefault();
						// The precast arrangement reads only a top cover. Its type is the first
						// child's name without "StbSecBarSlabPrecast".
						if (pa != null) slab.BarArrangementType = pa.Name.ToString().Replace("StbSecBarSlabPrecast", "");

						foreach (XElement b in barSlabs)
						{
							string pos = (string)b.Attribute("pos");
							string main = (string)b.Attribute("D");
							string strength = (string)b.Attribute("strength");
							if (strength == null || strength == "") strength = GetRebarStrength(main);
							StbRebar r = new StbRebar(main, strength);
							double vh = (double)b.Attribute("pitch");

							slab.BarArrangement.Add(new StbSecBarArrangementSlab(pos, r, vh));
						}
					}

					//StbSecProductSlabPrecast
					var pc = s.Element("StbSecProductSlabPrecast");
					if (pc != null)
					{
						string code = (string)pc.Attribute("product_code");
						// The precast product also reads its depth from an attribute named
						// depth_deck. product_company and product_name are optional.
						double vh = (double)pc.Attribute("depth_deck");

						slab.PcSlab = new StbSecProductSlab(code, vh);

						var com = pc.Attribute("product_company");
						if (com != null) slab.PcSlab.ProductCompany = (string)com;

						var name1 = pc.Attribute("product_name");
						if (name1 != null) slab.PcSlab.ProductName = (string)name1;
					}

					_SecSlabPrecast.Add(slab);
				}

				return _SecSlabPrecast;
			}
			catch (Exception e)
			{
				throw new ApplicationException(e.Message + "(" + m_ClassName + ".ReadSecSlabPrecast)");
			}
		}


		/// <summary>
		/// StbSecSteel情報を読み込む
		/// </summary>
		/// <param name="sections">StbSections</param>
		private List<StbSecSteel> ReadSecSteel(IEnumerable<XElement> sections)
    {
			try
			{
				List<StbSecSteel> _SecSteel = new List<StbSecSteel>();

				var steel = sections.Elements("StbSecSteel");
				// Each StbSecSteel element is scanned for one child of each known shape name.
				// Element returns only the first child of a given name.
				foreach(XElement s in steel)
				{
					XElement rollH = s.Element("StbSecRoll-H");
					XElement buildH = s.Element("StbSecBuild-H");
					XElement rollT = s.Element("StbSecRoll-T");
					XElement rollBOX = s.Element("StbSecRoll-BOX");
					XElement buildBox = s.Element("StbSecBuild-BOX");
					XElement C = s.Element("StbSecLipC");
					XElement pipe = s.Element("StbSecPipe");
					XElement flatBar = s.Element("StbSecFlatBar");

					XElement rollC = s.Element("StbSecRoll-C");
					XElement rollL = s.Element("StbSecRoll-L");
					XElement roundBar = s.Element("StbSecRoundBar");

					// The checks run in a fixed order, and only the first shape kind found
					// produces an entry. Each StbSecSteel element therefore adds at most one
					// catalogue entry, and one holding none of these names adds nothing.
					if (rollH != null)
					{
						string shape = "Roll-H";
						string name = (string)rollH.Attribute("name");
						string type = (string)rollH.Attribute("type");
						double a = (double)rollH.Attribute("A");
						double b = (double)rollH.Attribute("B");
						double t1 = (double)rollH.Attribute("t1");
						double t2 = (double)rollH.Attribute("t2");
						double r = (double)rollH.Attribute("r");

						StbSecSteel sec = new StbSecSteel(shape, name, type, a, b, t1, t2, r);
						_SecSteel.Add(sec);
					}
					else if (buildH != null)
					{
						string shape = "Build-H";
						string name = (string)buildH.Attribute("name");
						string type = (string)buildH.Attribute("type");
						double a = (double)buildH.Attribute("A");
						double b = (double)buildH.Attribute("B");
						double t1 = (double)buildH.Attribute("t1");
						double t2 = (double)buildH.Attribute("t2");

						// Built-up H shapes have no fillet attribute, so 0 is passed in the fillet
						// position of the same constructor used for rolled H.
						StbSecSteel sec = new StbSecSteel(shape, name, type, a, b, t1, t2, 0);
						_SecSteel.Add(sec);
					}
					else if (rollT != null)
					{
						string shape = "Roll-T";
						string name = (string)rollT.Attribute("name");
						string type = (string)rollT.Attribute("type");
						double a = (double)rollT.Attribute("A");
						double b = (double)rollT.Attribute("B");
						double t1 = (double)rollT.Attribute("t1");
						double t2 = (double)rollT.Attribute("t2");
						double r = (double)rollT.Attribute("r");

						StbSecSteel sec = new StbSecSteel(shape, name, type, a, b, t1, t2, r);
						_SecSteel.Add(sec);
					}
					else if (rollBOX != null)
					{
						string shape = "Roll-BOX";
						string name = (string)rollBOX.Attribute("name");
						string type = (string)rollBOX.Attribute("type");
						double a = (double)rollBOX.Attribute("A");
						double b = (double)rollBOX.Attribute("B");
						double t = (double)rollBOX.Attribute("t");
						double r = (double)rollBOX.Attribute("r");

						// Box shapes take a single thickness t and a radius r. Built-up boxes take
						// t1 and t2 with no radius.
						StbSecSteel sec = new StbSecSteel(shape, name, type, a, b, t, r);
						_SecSteel.Add(sec);
					}
					else if (buildBox != null)
					{
						string shape = "Build-BOX";
						string name = (string)buildBox.Attribute("name");
						string type = (string)buildBox.Attribute("type");
						double a = (double)buildBox.Attribute("A");
						double b = (double)buildBox.Attribute("B");
						double t1 = (double)buildBox.Attribute("t1");
						double t2 = (double)buildBox.Attribute("t2");

						StbSecSteel sec = new StbSecSteel(shape, name, type, a, b, t1, t2);
						_SecSteel.Add(sec);
					}
					else if (C != null)
					{
						string shape = "LipC";
						string name = (string)C.Attribute("name");
						string type = (string)C.Attribute("type");
						double h = (double)C.Attribute("H");
						double a = (double)C.Attribute("A");
						double c = (double)C.Attribute("C");
						double t = (double)C.Attribute("t");

						// Lip channels are given H, A, C and t in that order, through a
						// constructor of the same arity as the built-up box one.
						StbSecSteel sec = new StbSecSteel(shape, name, type, h, a,c, t);
						_SecSteel.Add(sec);
					}
					else if (pipe != null)
					{
						string shape = "Pipe";
						string name = (string)pipe.Attribute("name");
						double d = (double)pipe.Attribute("D");
						double t = (double)pipe.Attribute("t");

						// Pipe and flat bar use the two-dimension constructor: pipe gets D and t,
						// flat bar gets B and t.
						StbSecSteel sec = new StbSecSteel(shape, name, d, t);
						_SecSteel.Add(sec);
					}

					else if (flatBar != null)
					{
						string shape = "FlatBar";
						string name = (string)flatBar.Attribute("name");
						double b = (double)flatBar.Attribute("B");
						double t = (double)flatBar.Attribute("t");

						StbSecSteel sec = new StbSecSteel(shape, name, b, t);
						_SecSteel.Add(sec);
					}

					else if (rollC != null)
					{
						string shape = "Roll-C";
						string name = (string)rollC.Attribute("name");
						string type = (string)rollC.Attribute("type");
						double a = (double)rollC.Attribute("A");
						double b = (double)rollC.Attribute("B");
						double t1 = (double)rollC.Attribute("t1");
						double t2 = (double)rollC.Attribute("t2");
						double r1 = (double)rollC.Attribute("r1");
						double r2 = (double)rollC.Attribute("r2");

						// Rolled channel and angle shapes both carry two thicknesses and two
						// radii.
						StbSecSteel sec = new StbSecSteel(shape, name, type, a, b, t1, t2, r1, r2);
						_SecSteel.Add(sec);
					}
					else if (rollL != null)
					{
						string shape = "Roll-L";
						string name = (string)rollL.Attribute("name");
						string type = (string)rollL.Attribute("type");
						double a = (double)rollL.Attribute("A");
						double b = (double)rollL.Attribute("B");
						double t1 = (double)rollL.Attribute("t1");
						double t2 = (double)rollL.Attribute("t2");
						double r1 = (double)rollL.Attribute("r1");
						double r2 = (double)rollL.Attribute("r2");
							
						StbSecSteel sec = new StbSecSteel(shape, name, type, a, b, t1, t2, r1, r2);
						_SecSteel.Add(sec);
					}
					else if (roundBar != null)
					{
						string shape = "RoundBar ";
						string name = (string)roundBar.Attribute("name");
						double r = (double)roundBar.Attribute("R");

						// Round bars carry only a name and R.
						StbSecSteel sec = new StbSecSteel(shape, name, r);
						_SecSteel.Add(sec);
					}
				}

				return _SecSteel;
			}
			catch (Exception e)
			{
				throw new ApplicationException(e.Message + "(" + m_ClassName + ".ReadSecSteel)");
			}
		}

		#endregion

		/// <summary>
		/// Normalises a steel shape string of the form prefix, "-", then dimensions separated by
		/// lowercase "x", keeping a fixed number of dimensions per prefix. Strings that do not fit
		/// are returned unchanged.
		/// </summary>
		private string GetMember(string member)
		{
			// The split happens at the first hyphen, so everything before it is the prefix. For
			// example, "H-400x200x8x13" gives prefix "H" and the dimensions "400x200x8x13". A null
			// member throws here, which the calling reader wraps.
			int index = member.IndexOf("-");
			if (index != -1)
			{
				string top = member.Substring(0, index);
				string otherMaterial = member.Substring(index + 1);

				// Only lowercase "x" separates the dimensions. A string using another separator
				// becomes a single element and falls through to the unchanged return.
				string[] sMem = otherMaterial.Split('x');
				// H-like and channel-like prefixes keep the first four dimensions when more than
				// three exist. For example, "H-400x200x8x13x16" becomes "H-400x200x8x13", and
				// "H-400x200" is returned as is.
				if (top == "H" || top == "BH" ||
					top == "CT" || top == "[" || top == "I" || top == "C" || top == "2C" || top == "2[" ||
					top == "2CT")
				{
					if (sMem.Length > 3)
					{
						return top + "-" + sMem[0] + "x" + sMem[1] + "x" + sMem[2] + "x" + sMem[3];
					}
				}
				else if (top == "□" || top == "L" || top == "2L")
				{
					// Box and angle prefixes keep the first three dimensions when more than two
					// exist. For example, "L-100x100x7x10" becomes "L-100x100x7".
					if (sMem.Length > 2)
					{
						return top + "-" + sMem[0] + "x" + sMem[1] + "x" + sMem[2];
					}
				}
				else if (top == "○")
				{
					if (sMem.Length > 1)
					{
						// Circular shapes are rewritten with "φx" between diameter and thickness.
						// For example, "○-216.3x8.2" becomes "○-216.3φx8.2", and any further parts
						// are dropped.
						return top + "-" + sMem[0] + "φx" + sMem[1];
					}
				}
			}
			// The input is returned unchanged when it has no hyphen, an unlisted prefix or too few
			// dimensions.
			return member;
		}
	}
}
