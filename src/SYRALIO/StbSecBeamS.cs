/*
 * Describes a steel beam section: identity, floor, kind and joint ids, plus either one StbSteel
 * for a straight section or up to five StbSteel parts for a non-prismatic one. GetSteel chooses
 * the part for a position based on SectionType, GetMember reads that part's Shape string, and
 * GetSize parses that string into a size. SectionType has to be set before the parts are read,
 * because an empty type is handled like a non-prismatic one.
 */
namespace SYRALIO
{
    // 鉄骨梁断面（StbSecBeam_S）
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
    public class StbSecBeamS
    {
        private int m_Id = 0;
        private string m_Guid = string.Empty;
        private string m_Name = string.Empty;
        private string m_Floor = string.Empty;
        /// <summary>
        /// Kind defaults to "GIRDER" and both flags default to false when the caller sets nothing.
        /// </summary>
        private string m_Kind = "GIRDER";
        private bool m_IsCanti = false;
        private bool m_IsOutin = false;
        private int m_JointIdStart = 0;
        private int m_JointIdEnd = 0;
        private string m_SectionType = string.Empty;    //Straight または Non-Prismatic
        /// <summary>
        /// GetSteel reads only the fields that match SectionType, so the others may stay null.
        /// </summary>
        private StbSteel m_Steel = null;                    // SectionType = Straigｔの場合
        private StbSteel m_SteelStart = null;           // SectionType = Non-Prismaticの場合
        private StbSteel m_SteelCenter = null;          // SectionType = Non-Prismaticの場合
        private StbSteel m_SteelEnd = null;             // SectionType = Non-Prismaticの場合
        private StbSteel m_SteelHaunchStart = null; // SectionType = Non-Prismaticの場合
        private StbSteel m_SteelHaunchEnd = null;       // SectionType = Non-Prismaticの場合

        public StbSecBeamS(int id, string name)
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
        public bool IsCanti
        {
            get { return m_IsCanti; }
            set { m_IsCanti = value; }
        }
        public bool IsOutin
        {
            get { return m_IsOutin; }
            set { m_IsOutin = value; }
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
        public SYRALIO.StbSteel SteelStart
        {
            get { return m_SteelStart; }
            set { m_SteelStart = value; }
        }
        public SYRALIO.StbSteel SteelCenter
        {
            get { return m_SteelCenter; }
            set { m_SteelCenter = value; }
        }
        public SYRALIO.StbSteel SteelEnd
        {
            get { return m_SteelEnd; }
            set { m_SteelEnd = value; }
        }
        public SYRALIO.StbSteel SteelHaunchStart
        {
            get { return m_SteelHaunchStart; }
            set { m_SteelHaunchStart = value; }
        }
        public SYRALIO.StbSteel SteelHaunchEnd
        {
            get { return m_SteelHaunchEnd; }
            set { m_SteelHaunchEnd = value; }
        }

        public SYRALIO.StbSteel GetSteel(string pos = "CENTER")
        {
            // Only the exact string "Straight" takes this branch. Any other value, including the
            // empty default, selects a part by position.
            if (m_SectionType == "Straight")
            {
                return m_Steel;
            }
            else
            {
                // The position keys are "START", "END", "HAUNCH_S" and "HAUNCH_E". Any other key,
                // such as the default "CENTER", returns the center part. For a straight section
                // pos is ignored.
                if (pos == "START") return m_SteelStart;
                else if (pos == "END") return m_SteelEnd;
                else if (pos == "HAUNCH_S") return m_SteelHaunchStart;
                else if (pos == "HAUNCH_E") return m_SteelHaunchEnd;
                else return m_SteelCenter;
            }
        }

        public string GetMember(string pos = "CENTER")
        {
            // The chosen part must be non-null, because Shape is read from it directly and a
            // missing part throws here.
            SYRALIO.StbSteel steel = GetSteel(pos);
            return steel.Shape;
        }

        public System.Drawing.SizeF GetSize(string pos = "CENTER")
        {
            float height = 0f;
            float width = 0f;

            string str = GetMember(pos);
            // The shape string is split at the first '-' into a prefix and dimensions separated by
            // 'x'. A string without '-' leaves both sizes at zero.
            int i = str.IndexOf("-");
            if (i != -1)
            {
                string prefix = str.Substring(0, i);
                string[] vals = str.Substring(i + 1).Split('x');
                // For these prefixes the first two dimensions are taken, so "H-400x200x8x13" gives
                // width 400 and height 200. A prefix such as "FB" or "φ" matches no branch and
                // yields zero sizes.
                if (prefix == "H" || prefix == "BH" || prefix == "□" || prefix == "CT" || prefix == "[" || prefix == "L" || prefix == "C")
                {
                    width = System.Convert.ToSingle(vals[0]);
                    height = System.Convert.ToSingle(vals[1]);
                }
                else if (prefix == "○")
                {
                    // A pipe has a single diameter, so "○-216.3x8.2" gives 216.3 for both values.
                    width = System.Convert.ToSingle(vals[0]);
                    height = System.Convert.ToSingle(vals[0]);
                }
            }

            // The local height goes into the SizeF width slot and the local width into its height
            // slot, so "H-400x200x8x13" gives Width 200 and Height 400.
            return new System.Drawing.SizeF(height, width);
        }
    }
}
