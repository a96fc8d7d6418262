/*
 * Describes a steel brace section: identity, floor, kind, the joint ids at each end, and its steel
 * parts. A straight section uses one StbSteel, while a non-prismatic one splits it into bottom,
 * center and top parts. Unlike the beam section, there is no method to pick a part by position, so
 * callers read SectionType and then the matching property themselves.
 */
namespace SYRALIO
{
    // 鉄骨ブレース断面（StbSecBrace_S）
    //
    //*******************************
    // ・StbSecSteelタグの断面名は、m_Nameで管理する
    // ・表示はm_Nameを標準とする
    //  ・Saveするときに、StbSecSteelタグのname属性を記入する
    //  ・Openするときに、StbSecSteelタグのname属性があれば、それをm_Nameとして読み込む
    // ・StbSecSteelタグのname属性がなければ、DesignNameを除去したattrをm_Nameに登録する
    // ・StbSecSteelタグが無いときは、StbSection.Add後にDesignationで名前をm_Nameにコピーして、StbSecSteelを作成する
    //*******************************
    //

    public class StbSecBraceS
    {
        private int m_Id = 0;
        private string m_Guid = string.Empty;
        private string m_Name = string.Empty;
        private string m_Floor = string.Empty;
        /// <summary>
        /// Kind defaults to "VERTICAL" when the caller never sets it.
        /// </summary>
        private string m_Kind = "VERTICAL";
        private int m_JointIdStart = 0;
        private int m_JointIdEnd = 0;
        /// <summary>
        /// SectionType starts empty, so a brace read before its type is set matches neither
        /// "Straight" nor "Non-Prismatic".
        /// </summary>
        private string m_SectionType = string.Empty;    //Straight または Non-Prismatic
        /// <summary>
        /// Every steel part starts null and nothing here fills it. Which parts get set depends on
        /// SectionType.
        /// </summary>
        private StbSteel m_Steel = null;                // SectionType = Straigｔの場合
        private StbSteel m_SteelBottom = null;          // SectionType = Non-Prismaticの場合
        private StbSteel m_SteelCenter = null;          // SectionType = Non-Prismaticの場合
        private StbSteel m_SteelTop = null;         // SectionType = Non-Prismaticの場合

        /// <summary>
        /// Only id and name are taken here. Guid and Floor stay empty and the joint ids stay 0
        /// until they are set.
        /// </summary>
        public StbSecBraceS(int id, string name)
        {
            m_Id = id;
            m_Name = name;
        }
        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }
        public string Guid
        {
            get { return m_Guid; }
            set { m_Guid = value; }
        }
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        public string Floor
        {
            get { return m_Floor; }
            set { m_Floor = value; }
        }
        public string Kind
        {
            get { return m_Kind; }
            set { m_Kind = value; }
        }
        public int JointIdStart
        {
            get { return m_JointIdStart; }
            set { m_JointIdStart = value; }
        }
        public int JointIdEnd
        {
            get { return m_JointIdEnd; }
            set { m_JointIdEnd = value; }
        }
        public string SectionType
        {
            get { return m_SectionType; }
            set { m_SectionType = value; }
        }

        public SYRALIO.StbSteel Steel
        {
            get { return m_Steel; }
            set { m_Steel = value; }
        }
        public SYRALIO.StbSteel SteelBottom
        {
            get { return m_SteelBottom; }
            set { m_SteelBottom = value; }
        }
        public SYRALIO.StbSteel SteelCenter
        {
            get { return m_SteelCenter; }
            set { m_SteelCenter = value; }
        }
        public SYRALIO.StbSteel SteelTop
        {
            get { return m_SteelTop; }
            set { m_SteelTop = value; }
        }
    }
}
