/*
 * Holds the parsed data of walls, slabs, footings and openings. Walls and slabs describe their
 * outline as an ordered array of StbNodeAndOffset entries, and a wall also owns a list of StbOpen
 * openings. A footing takes either a single-node or a start/end form, chosen by which constructor
 * is called. Each class stores its ids from the constructor and leaves everything else to
 * read-write properties that check nothing. StbSlab also offers two read-only properties that
 * rebuild text from its node array with LINQ each time they are read, so they always reflect the
 * current Nodes.
 */
using System.Collections.Generic;
using System.Linq;

namespace SYRALIO
{
    /// <summary>
    /// 壁
    /// </summary>
    public class StbWall
    {
        #region privateメンバ
        /// <summary>
        /// The wall id and section id come from the constructor; Guid and the other strings stay
        /// empty until set.
        /// </summary>
        private int m_Id = 0;
        private string m_Guid = string.Empty;
        private int m_IdSection = 0;
        private string m_Structure = string.Empty;
        private string m_Fc = string.Empty;
        /// <summary>
        /// Add values to the left and right, 0.0 by default.
        /// </summary>
        private double m_AddLeft = 0.0;
        private double m_AddRight = 0.0;
        private string m_KindWall = string.Empty;
        /// <summary>
        /// Slit values on all four sides, 0.0 until a setter changes them.
        /// </summary>
        private double m_SlitUpper = 0.0;
        private double m_SlitBottom = 0.0;
        private double m_SlitLeft = 0.0;
        private double m_SlitRight = 0.0;
        private string m_TypeOutside = string.Empty;
        private bool m_IsPress = false;
        /// <summary>
        /// 節点(StbNodeIdOrderの順)と偏心
        /// </summary>
        private StbNodeAndOffset[] m_Nodes = new StbNodeAndOffset[0];
        /// <summary>
        /// Starts as an empty list; the Opens getter returns this same list object, so adding
        /// through it changes the wall.
        /// </summary>
        private List<StbOpen> m_Opens = new List<StbOpen>();
        /// <summary>
        /// Walls have only an RC section reference, and it starts null.
        /// </summary>
        private StbSecWallRc m_SectionRc = null;
        #endregion

        /// <summary>
        /// Stores the id, section id and structure only; every other field, including Nodes and
        /// Opens, keeps its default.
        /// </summary>
        public StbWall(int id, string name, int idSection, string structure, string kindLayout)
        {
            m_Id = id;
            m_IdSection = idSection;
            m_Structure = structure;
        }

        #region publicプロパティ
        /// <summary>
        /// Each property passes straight to its field; assigning Nodes or Opens replaces the whole
        /// collection rather than copying it.
        /// </summary>
        public int Id { get { return m_Id; } set { m_Id = value; } }
        public string Guid { get { return m_Guid; } set { m_Guid = value; } }
        public int IdSection { get { return m_IdSection; } set { m_IdSection = value; } }
        public string Structure { get { return m_Structure; } set { m_Structure = value; } }
        public string Fc { get { return m_Fc; } set { m_Fc = value; } }
        public double AddLeft { get { return m_AddLeft; } set { m_AddLeft = value; } }
        public double AddRight { get { return m_AddRight; } set { m_AddRight = value; } }
        public string KindWall { get { return m_KindWall; } set { m_KindWall = value; } }
        public double SlitUpper { get { return m_SlitUpper; } set { m_SlitUpper = value; } }
        public double SlitBottom { get { return m_SlitBottom; } set { m_SlitBottom = value; } }
        public double SlitLeft { get { return m_SlitLeft; } set { m_SlitLeft = value; } }
        public double SlitRight { get { return m_SlitRight; } set { m_SlitRight = value; } }
        public string TypeOutside { get { return m_TypeOutside; } set { m_TypeOutside = value; } }
        public bool IsPress { get { return m_IsPress; } set { m_IsPress = value; } }
        public StbNodeAndOffset[] Nodes { get { return m_Nodes; } set { m_Nodes = value; } }
        public List<StbOpen> Opens { get { return m_Opens; } set { m_Opens = value; } }
        public StbSecWallRc SectionRc { get { return m_SectionRc; } set { m_SectionRc = value; } }
        #endregion
    }

    /// <summary>
    /// スラブ
    /// </summary>
    public class StbSlab
    {
        #region privateメンバ
        /// <summary>
        /// The slab id and section id come from the constructor; other values start empty or at
        /// 0.0.
        /// </summary>
        private int m_Id = 0;
        private string m_Guid = string.Empty;
        private int m_IdSection = 0;
        private string m_Structure = string.Empty;
        private string m_Fc = string.Empty;
        /// <summary>
        /// Add values at the top and bottom, 0.0 by default.
        /// </summary>
        private double m_AddTop = 0.0;
        private double m_AddBottom = 0.0;
        /// <summary>
        /// Load direction string and the load and main-bar angles, empty and 0.0 until set.
        /// </summary>
        private string m_DirectionLoad = string.Empty;
        private double m_AngleLoad = 0.0;
        private double m_AngleMainBar = 0.0;
        private string m_TypeHaunch = string.Empty;
        /// <summary>
        /// Outline entries; this starts as an empty array, so NodeString and OffsetString below
        /// both return an empty string on a new slab.
        /// </summary>
        private StbNodeAndOffset[] m_Nodes = new StbNodeAndOffset[0];
        /// <summary>
        /// 断面はkind_structure(RC、DECK、PRECAST)に合うものだけが設定される
        /// </summary>
        private StbSecSlabRc m_SectionRc = null;
        /// <summary>
        /// The deck and precast section references start null, like SectionRc.
        /// </summary>
        private StbSecSlabDeck m_SectionDeck = null;
        private StbSecSlabPrecast m_SectionPc = null;
        #endregion

        /// <summary>
        /// Stores the id, section id and structure only; the section references and Nodes keep
        /// their defaults.
        /// </summary>
        public StbSlab(int id, string name, int idSection, string structure, string kind, bool isFoundation)
        {
            m_Id = id;
            m_IdSection = idSection;
            m_Structure = structure;
        }

        #region publicプロパティ
        public int Id { get { return m_Id; } set { m_Id = value; } }
        public string Guid { get { return m_Guid; } set { m_Guid = value; } }
        public int IdSection { get { return m_IdSection; } set { m_IdSection = value; } }
        public string Structure { get { return m_Structure; } set { m_Structure = value; } }
        public string Fc { get { return m_Fc; } set { m_Fc = value; } }
        public double AddTop { get { return m_AddTop; } set { m_AddTop = value; } }
        public double AddBottom { get { return m_AddBottom; } set { m_AddBottom = value; } }
        public string DirectionLoad { get { return m_DirectionLoad; } set { m_DirectionLoad = value; } }
        public double AngleLoad { get { return m_AngleLoad; } set { m_AngleLoad = value; } }
        public double AngleMainBar { get { return m_AngleMainBar; } set { m_AngleMainBar = value; } }
        public string TypeHaunch { get { return m_TypeHaunch; } set { m_TypeHaunch = value; } }
        public StbNodeAndOffset[] Nodes { get { return m_Nodes; } set { m_Nodes = value; } }
        public StbSecSlabRc SectionRc { get { return m_SectionRc; } set { m_SectionRc = value; } }
        public StbSecSlabDeck SectionDeck { get { return m_SectionDeck; } set { m_SectionDeck = value; } }
        public StbSecSlabPrecast SectionPc { get { return m_SectionPc; } set { m_SectionPc = value; } }

        /// <summary>
        /// 節点IDの文字列(空白区切り、例:"1 2 4 3")
        /// </summary>
        public string NodeString
        {
            // Reads IdNode from each entry in array order and joins the ids with single spaces, so
            // reordering Nodes reorders the string; a single node gives just its id with no space.
            get { return string.Join(" ", m_Nodes.Select(n => n.IdNode.ToString())); }
        }

        /// <summary>
        /// 偏心の文字列(節点ごとに"X,Y,Z"を"|"で区切る)
        /// </summary>
        public string OffsetString
        {
            // Builds one X,Y,Z group per entry using default double-to-string conversion and joins
            // the groups with "|". For offsets (0,0,0) and (50,-25,0) the result is
            // "0,0,0|50,-25,0", and no trailing separator is added.
            get { return string.Join("|", m_Nodes.Select(n => n.OffsetX + "," + n.OffsetY + "," + n.OffsetZ)); }
        }
        #endregion
    }

    /// <summary>
    /// 基礎(独立基礎は節点1つ、布基礎は始点・終点)
    /// </summary>
    public class StbFooting
    {
        #region privateメンバ
        /// <summary>
        /// Footing fields; which node ids are filled depends on the constructor used.
        /// </summary>
        private int m_Id = 0;
        private string m_Guid = string.Empty;
        /// <summary>
        /// IdNode belongs to the single-node form and IdStart/IdEnd to the start/end form; the ids
        /// of the form not built stay 0.
        /// </summary>
        private int m_IdNode = 0;
        private int m_IdStart = 0;
        private int m_IdEnd = 0;
        private int m_IdSection = 0;
        /// <summary>
        /// Rotation, X and Y offsets and bottom level, all 0.0 until set.
        /// </summary>
        private double m_Rotate = 0.0;
        private double m_OffsetX = 0.0;
        private double m_OffsetY = 0.0;
        private double m_LevelBottom = 0.0;
        /// <summary>
        /// Add values at both ends in X and Y, then at the bottom and top; all start at 0.0.
        /// </summary>
        private double m_AddStartX = 0.0;
        private double m_AddEndX = 0.0;
        private double m_AddStartY = 0.0;
        private double m_AddEndY = 0.0;
        private double m_AddBottom = 0.0;
        private double m_AddTop = 0.0;
        /// <summary>
        /// Level, offset and extension lengths at each end, 0.0 by default.
        /// </summary>
        private double m_Level = 0.0;
        private double m_Offset = 0.0;
        private double m_ExtLengthStart = 0.0;
        private double m_ExtLengthEnd = 0.0;
        private StbSecFoundationRc m_SectionRc = null;
        #endregion

        /// <summary>
        /// Single-node form: sets IdNode and leaves IdStart and IdEnd at 0.
        /// </summary>
        public StbFooting(int id, string name, int idNode, int idSection)
        {
            m_Id = id;
            m_IdNode = idNode;
            m_IdSection = idSection;
        }
        /// <summary>
        /// Start/end form: sets IdStart and IdEnd and leaves IdNode at 0. The two overloads differ
        /// in parameter count, four against five, so the argument list picks the form.
        /// </summary>
        public StbFooting(int id, string name, int idNodeStart, int idNodeEnd, int idSection)
        {
            m_Id = id;
            m_IdStart = idNodeStart;
            m_IdEnd = idNodeEnd;
            m_IdSection = idSection;
        }

        #region publicプロパティ
        /// <summary>
        /// Plain pass-throughs; nothing here stops IdNode and IdStart/IdEnd from both being set.
        /// </summary>
        public int Id { get { return m_Id; } set { m_Id = value; } }
        public string Guid { get { return m_Guid; } set { m_Guid = value; } }
        public int IdNode { get { return m_IdNode; } set { m_IdNode = value; } }
        public int IdStart { get { return m_IdStart; } set { m_IdStart = value; } }
        public int IdEnd { get { return m_IdEnd; } set { m_IdEnd = value; } }
        public int IdSection { get { return m_IdSection; } set { m_IdSection = value; } }
        public double Rotate { get { return m_Rotate; } set { m_Rotate = value; } }
        public double OffsetX { get { return m_OffsetX; } set { m_OffsetX = value; } }
        public double OffsetY { get { return m_OffsetY; } set { m_OffsetY = value; } }
        public double LevelBottom { get { return m_LevelBottom; } set { m_LevelBottom = value; } }
        public double AddStartX { get { return m_AddStartX; } set { m_AddStartX = value; } }
        public double AddEndX { get { return m_AddEndX; } set { m_AddEndX = value; } }
        public double AddStartY { get { return m_AddStartY; } set { m_AddStartY = value; } }
        public double AddEndY { get { return m_AddEndY; } set { m_AddEndY = value; } }
        public double AddBottom { get { return m_AddBottom; } set { m_AddBottom = value; } }
        public double AddTop { get { return m_AddTop; } set { m_AddTop = value; } }
        public double Level { get { return m_Level; } set { m_Level = value; } }
        public double Offset { get { return m_Offset; } set { m_Offset = value; } }
        public double ExtLengthStart { get { return m_ExtLengthStart; } set { m_ExtLengthStart = value; } }
        public double ExtLengthEnd { get { return m_ExtLengthEnd; } set { m_ExtLengthEnd = value; } }
        public StbSecFoundationRc SectionRc { get { return m_SectionRc; } set { m_SectionRc = value; } }
        #endregion
    }

    /// <summary>
    /// 開口
    /// </summary>
    public class StbOpen
    {
        #region privateメンバ
        /// <summary>
        /// Opening fields; Name is not a constructor argument, so it stays empty until set.
        /// </summary>
        private int m_Id = 0;
        private string m_Guid = string.Empty;
        private string m_Name = string.Empty;
        /// <summary>
        /// Position and size in X and Y, plus rotation, all taken from the constructor.
        /// </summary>
        private double m_PositionX = 0.0;
        private double m_PositionY = 0.0;
        private double m_LengthX = 0.0;
        private double m_LengthY = 0.0;
        private double m_Rotate = 0.0;
        /// <summary>
        /// 断面ID。id_sectionの無い開口はどの断面にも一致しない-1のまま
        /// </summary>
        private int m_IdSection = -1;
        /// <summary>
        /// Section object for the opening, null until a setter assigns it.
        /// </summary>
        private StbSecOpenRc m_Section = null;
        #endregion

        /// <summary>
        /// Sets the id, position, size and rotation; Name, Guid, IdSection and Section keep their
        /// defaults of empty, empty, -1 and null.
        /// </summary>
        public StbOpen(int id, double positionX, double positionY, double lengthX, double lengthY, double rotate)
        {
            m_Id = id;
            m_PositionX = positionX;
            m_PositionY = positionY;
            m_LengthX = lengthX;
            m_LengthY = lengthY;
            m_Rotate = rotate;
        }

        #region publicプロパティ
        public int Id { get { return m_Id; } set { m_Id = value; } }
        public string Guid { get { return m_Guid; } set { m_Guid = value; } }
        public string Name { get { return m_Name; } set { m_Name = value; } }
        public double PositionX { get { return m_PositionX; } set { m_PositionX = value; } }
        public double PositionY { get { return m_PositionY; } set { m_PositionY = value; } }
        public double LengthX { get { return m_LengthX; } set { m_LengthX = value; } }
        public double LengthY { get { return m_LengthY; } set { m_LengthY = value; } }
        public double Rotate { get { return m_Rotate; } set { m_Rotate = value; } }
        public int IdSection { get { return m_IdSection; } set { m_IdSection = value; } }
        public StbSecOpenRc Section { get { return m_Section; } set { m_Section = value; } }
        #endregion
    }
}
