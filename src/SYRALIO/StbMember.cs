/*
 * Holds the parsed data of line-shaped structural members: columns running from a bottom node to a
 * top node, and beams and braces running from a start node to an end node. StbLineMember carries
 * the fields that beams and braces share, and StbBeam and StbBrace inherit it and add their own
 * fields and typed section references. Each class is a plain data holder. Its constructor stores
 * the ids and the structure string, and every other field starts at zero, an empty string,
 * "COLUMN" or null. Read-write properties let other code fill in the rest later. No member checks
 * an id against any node or section list.
 */
namespace SYRALIO
{
    /// <summary>
    /// 柱・間柱
    /// </summary>
    public class StbColumn
    {
        #region privateメンバ
        /// <summary>
        /// Member id, set by the constructor; Guid stays empty until it is assigned through its
        /// property.
        /// </summary>
        private int m_Id = 0;
        private string m_Guid = string.Empty;
        /// <summary>
        /// 種類("COLUMN"、"POST")。間柱は読み込み時に"POST"になる
        /// </summary>
        private string m_Kind = "COLUMN";
        /// <summary>
        /// Node ids of the lower and upper ends, taken from the constructor.
        /// </summary>
        private int m_IdBottom = 0;
        private int m_IdTop = 0;
        /// <summary>
        /// Section id only; the matching section object goes into SectionRc or SectionS below and
        /// is not looked up here.
        /// </summary>
        private int m_IdSection = 0;
        private string m_Structure = string.Empty;
        private double m_Rotate = 0.0;
        private string m_Fc = string.Empty;
        /// <summary>
        /// Bottom-end offsets in X, Y and Z; the three top-end fields below mirror them, and all
        /// six start at 0.0.
        /// </summary>
        private double m_OffsetBottomX = 0.0;
        private double m_OffsetBottomY = 0.0;
        private double m_OffsetBottomZ = 0.0;
        private double m_OffsetTopX = 0.0;
        private double m_OffsetTopY = 0.0;
        private double m_OffsetTopZ = 0.0;
        /// <summary>
        /// Start and end values in X and Y, 0.0 until a property sets them.
        /// </summary>
        private double m_AddStartX = 0.0;
        private double m_AddEndX = 0.0;
        private double m_AddStartY = 0.0;
        private double m_AddEndY = 0.0;
        /// <summary>
        /// Condition strings for the bottom and top ends, empty by default.
        /// </summary>
        private string m_ConditionBottom = string.Empty;
        private string m_ConditionTop = string.Empty;
        /// <summary>
        /// Each end has a joint value, a joint kind string and a joint id, defaulting to 0.0, empty
        /// and 0.
        /// </summary>
        private double m_JointBottom = 0.0;
        private double m_JointTop = 0.0;
        private string m_KindJointBottom = string.Empty;
        private string m_KindJointTop = string.Empty;
        private int m_JointIdBottom = 0;
        private int m_JointIdTop = 0;
        /// <summary>
        /// 断面はkind_structureに合う方だけが設定される
        /// </summary>
        private StbSecColumnRc m_SectionRc = null;
        private StbSecColumnS m_SectionS = null;
        #endregion

        /// <summary>
        /// Stores the id, the bottom and top node ids, the section id and the structure; every
        /// other field keeps the default declared above until a property setter changes it.
        /// </summary>
        public StbColumn(int id, string name, int idBottom, int idTop, int idSection, string structure)
        {
            m_Id = id;
            m_IdBottom = idBottom;
            m_IdTop = idTop;
            m_IdSection = idSection;
            m_Structure = structure;
        }

        #region publicプロパティ
        /// <summary>
        /// Each property reads or writes its backing field directly with no checks, so any value,
        /// including null for a string or a section, is kept as given.
        /// </summary>
        public int Id { get { return m_Id; } set { m_Id = value; } }
        public string Guid { get { return m_Guid; } set { m_Guid = value; } }
        public string Kind { get { return m_Kind; } set { m_Kind = value; } }
        public int IdBottom { get { return m_IdBottom; } set { m_IdBottom = value; } }
        public int IdTop { get { return m_IdTop; } set { m_IdTop = value; } }
        public int IdSection { get { return m_IdSection; } set { m_IdSection = value; } }
        public string Structure { get { return m_Structure; } set { m_Structure = value; } }
        public double Rotate { get { return m_Rotate; } set { m_Rotate = value; } }
        public string Fc { get { return m_Fc; } set { m_Fc = value; } }
        public double OffsetBottomX { get { return m_OffsetBottomX; } set { m_OffsetBottomX = value; } }
        public double OffsetBottomY { get { return m_OffsetBottomY; } set { m_OffsetBottomY = value; } }
        public double OffsetBottomZ { get { return m_OffsetBottomZ; } set { m_OffsetBottomZ = value; } }
        public double OffsetTopX { get { return m_OffsetTopX; } set { m_OffsetTopX = value; } }
        public double OffsetTopY { get { return m_OffsetTopY; } set { m_OffsetTopY = value; } }
        public double OffsetTopZ { get { return m_OffsetTopZ; } set { m_OffsetTopZ = value; } }
        public double AddStartX { get { return m_AddStartX; } set { m_AddStartX = value; } }
        public double AddEndX { get { return m_AddEndX; } set { m_AddEndX = value; } }
        public double AddStartY { get { return m_AddStartY; } set { m_AddStartY = value; } }
        public double AddEndY { get { return m_AddEndY; } set { m_AddEndY = value; } }
        public string ConditionBottom { get { return m_ConditionBottom; } set { m_ConditionBottom = value; } }
        public string ConditionTop { get { return m_ConditionTop; } set { m_ConditionTop = value; } }
        public double JointBottom { get { return m_JointBottom; } set { m_JointBottom = value; } }
        public double JointTop { get { return m_JointTop; } set { m_JointTop = value; } }
        public string KindJointBottom { get { return m_KindJointBottom; } set { m_KindJointBottom = value; } }
        public string KindJointTop { get { return m_KindJointTop; } set { m_KindJointTop = value; } }
        public int JointIdBottom { get { return m_JointIdBottom; } set { m_JointIdBottom = value; } }
        public int JointIdTop { get { return m_JointIdTop; } set { m_JointIdTop = value; } }
        /// <summary>
        /// Both section properties can be null at the same time, since both fields start null and
        /// nothing in this class sets them.
        /// </summary>
        public StbSecColumnRc SectionRc { get { return m_SectionRc; } set { m_SectionRc = value; } }
        public StbSecColumnS SectionS { get { return m_SectionS; } set { m_SectionS = value; } }
        #endregion
    }

    /// <summary>
    /// 始点・終点をもつ部材(梁・ブレース)の共通項目
    /// </summary>
    public class StbLineMember
    {
        #region privateメンバ
        /// <summary>
        /// Fields shared by beams and braces; the subclasses add their own fields beside these.
        /// </summary>
        private int m_Id = 0;
        private string m_Guid = string.Empty;
        /// <summary>
        /// Node ids of the two ends, taken from the constructor.
        /// </summary>
        private int m_IdStart = 0;
        private int m_IdEnd = 0;
        private int m_IdSection = 0;
        private string m_Structure = string.Empty;
        private double m_Rotate = 0.0;
        /// <summary>
        /// Offsets in X, Y and Z at the start end, then the same three at the other end; all six
        /// start at 0.0.
        /// </summary>
        private double m_OffsetStartX = 0.0;
        private double m_OffsetStartY = 0.0;
        private double m_OffsetStartZ = 0.0;
        private double m_OffsetEndX = 0.0;
        private double m_OffsetEndY = 0.0;
        private double m_OffsetEndZ = 0.0;
        /// <summary>
        /// End conditions, joint values, joint kinds and joint ids come in start/end pairs, with
        /// defaults of empty, 0.0, empty and 0.
        /// </summary>
        private string m_ConditionStart = string.Empty;
        private string m_ConditionEnd = string.Empty;
        private double m_JointStart = 0.0;
        private double m_JointEnd = 0.0;
        private string m_KindJointStart = string.Empty;
        private string m_KindJointEnd = string.Empty;
        private int m_JointIdStart = 0;
        private int m_JointIdEnd = 0;
        #endregion

        /// <summary>
        /// Stores the id, the start and end node ids, the section id and the structure; the
        /// subclasses call this through base and then keep their own defaults.
        /// </summary>
        public StbLineMember(int id, string name, int idStart, int idEnd, int idSection, string structure)
        {
            m_Id = id;
            m_IdStart = idStart;
            m_IdEnd = idEnd;
            m_IdSection = idSection;
            m_Structure = structure;
        }

        #region publicプロパティ
        /// <summary>
        /// Direct pass-throughs to the fields above, inherited unchanged by StbBeam and StbBrace.
        /// </summary>
        public int Id { get { return m_Id; } set { m_Id = value; } }
        public string Guid { get { return m_Guid; } set { m_Guid = value; } }
        public int IdStart { get { return m_IdStart; } set { m_IdStart = value; } }
        public int IdEnd { get { return m_IdEnd; } set { m_IdEnd = value; } }
        public int IdSection { get { return m_IdSection; } set { m_IdSection = value; } }
        public string Structure { get { return m_Structure; } set { m_Structure = value; } }
        public double Rotate { get { return m_Rotate; } set { m_Rotate = value; } }
        public double OffsetStartX { get { return m_OffsetStartX; } set { m_OffsetStartX = value; } }
        public double OffsetStartY { get { return m_OffsetStartY; } set { m_OffsetStartY = value; } }
        public double OffsetStartZ { get { return m_OffsetStartZ; } set { m_OffsetStartZ = value; } }
        public double OffsetEndX { get { return m_OffsetEndX; } set { m_OffsetEndX = value; } }
        public double OffsetEndY { get { return m_OffsetEndY; } set { m_OffsetEndY = value; } }
        public double OffsetEndZ { get { return m_OffsetEndZ; } set { m_OffsetEndZ = value; } }
        public string ConditionStart { get { return m_ConditionStart; } set { m_ConditionStart = value; } }
        public string ConditionEnd { get { return m_ConditionEnd; } set { m_ConditionEnd = value; } }
        public double JointStart { get { return m_JointStart; } set { m_JointStart = value; } }
        public double JointEnd { get { return m_JointEnd; } set { m_JointEnd = value; } }
        public string KindJointStart { get { return m_KindJointStart; } set { m_KindJointStart = value; } }
        public string KindJointEnd { get { return m_KindJointEnd; } set { m_KindJointEnd = value; } }
        public int JointIdStart { get { return m_JointIdStart; } set { m_JointIdStart = value; } }
        public int JointIdEnd { get { return m_JointIdEnd; } set { m_JointIdEnd = value; } }
        #endregion
    }

    /// <summary>
    /// 大梁・小梁
    /// </summary>
    public class StbBeam : StbLineMember
    {
        #region privateメンバ
        /// <summary>
        /// Beam-only fields on top of StbLineMember; strings start empty and numbers start at 0.0.
        /// </summary>
        private string m_IoStart = string.Empty;
        private string m_IoEnd = string.Empty;
        private string m_Fc = string.Empty;
        /// <summary>
        /// Add values for top, bottom, right and left, all 0.0 until set.
        /// </summary>
        private double m_AddTop = 0.0;
        private double m_AddBottom = 0.0;
        private double m_AddRight = 0.0;
        private double m_AddLeft = 0.0;
        /// <summary>
        /// Haunch values at each end with a kind string per end, plus separate H and V type
        /// strings.
        /// </summary>
        private double m_HaunchStart = 0.0;
        private double m_HaunchEnd = 0.0;
        private string m_KindHaunchStart = string.Empty;
        private string m_KindHaunchEnd = string.Empty;
        private string m_TypeHaunchH = string.Empty;
        private string m_TypeHaunchV = string.Empty;
        /// <summary>
        /// Beam section references; both start null and only a setter fills them.
        /// </summary>
        private StbSecBeamRc m_SectionRc = null;
        private StbSecBeamS m_SectionS = null;
        #endregion

        /// <summary>
        /// Forwards the id, name, node ids, section id and structure to StbLineMember; the beam's
        /// own fields keep the defaults above.
        /// </summary>
        public StbBeam(int id, string name, int idStart, int idEnd, int idSection, string structure, bool isFoundation)
            : base(id, name, idStart, idEnd, idSection, structure)
        {
        }

        #region publicプロパティ
        /// <summary>
        /// Plain get/set over the beam fields; the inherited properties cover the ids, offsets and
        /// joints.
        /// </summary>
        public string IoStart { get { return m_IoStart; } set { m_IoStart = value; } }
        public string IoEnd { get { return m_IoEnd; } set { m_IoEnd = value; } }
        public string Fc { get { return m_Fc; } set { m_Fc = value; } }
        public double AddTop { get { return m_AddTop; } set { m_AddTop = value; } }
        public double AddBottom { get { return m_AddBottom; } set { m_AddBottom = value; } }
        public double AddRight { get { return m_AddRight; } set { m_AddRight = value; } }
        public double AddLeft { get { return m_AddLeft; } set { m_AddLeft = value; } }
        public double HaunchStart { get { return m_HaunchStart; } set { m_HaunchStart = value; } }
        public double HaunchEnd { get { return m_HaunchEnd; } set { m_HaunchEnd = value; } }
        public string KindHaunchStart { get { return m_KindHaunchStart; } set { m_KindHaunchStart = value; } }
        public string KindHaunchEnd { get { return m_KindHaunchEnd; } set { m_KindHaunchEnd = value; } }
        public string TypeHaunchH { get { return m_TypeHaunchH; } set { m_TypeHaunchH = value; } }
        public string TypeHaunchV { get { return m_TypeHaunchV; } set { m_TypeHaunchV = value; } }
        public StbSecBeamRc SectionRc { get { return m_SectionRc; } set { m_SectionRc = value; } }
        public StbSecBeamS SectionS { get { return m_SectionS; } set { m_SectionS = value; } }
        #endregion
    }

    /// <summary>
    /// ブレース
    /// </summary>
    public class StbBrace : StbLineMember
    {
        /// <summary>
        /// A brace holds only an S section reference, which is null until set.
        /// </summary>
        private StbSecBraceS m_SectionS = null;

        /// <summary>
        /// Adds nothing to the base construction, so every inherited field is set exactly as in
        /// StbLineMember.
        /// </summary>
        public StbBrace(int id, string name, int idStart, int idEnd, int idSection, string structure)
            : base(id, name, idStart, idEnd, idSection, structure) { }

        public StbSecBraceS SectionS { get { return m_SectionS; } set { m_SectionS = value; } }
    }
}
