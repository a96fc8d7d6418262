/*
 * Holds a steel part's shape string together with its main and web strength names. The beam and
 * brace sections keep one of these per part, and the beam section parses Shape into dimensions.
 * Every field starts empty, and the two-argument constructor leaves StrengthWeb empty.
 */
namespace SYRALIO
{
    //　鉄骨詳細
    //
    public class StbSteel
    {
        private string m_Shape = string.Empty;
        private string m_StrengthMain = string.Empty;
        private string m_StrengthWeb = string.Empty;

        public StbSteel() { }
        public StbSteel(string shape, string strengthMain) 
        {
            m_Shape = shape;
            m_StrengthMain = strengthMain;
        }
        public StbSteel(string shape, string strengthMain, string strengthWeb)
        {
            m_Shape = shape;
            m_StrengthMain = strengthMain;
            m_StrengthWeb = strengthWeb;
        }

        public string Shape
        {
            get { return m_Shape; }
            set { m_Shape = value; }
        }
        public string StrengthMain
        {
            get { return m_StrengthMain; }
            set { m_StrengthMain = value; }
        }
        public string StrengthWeb
        {
            get { return m_StrengthWeb; }
            set { m_StrengthWeb = value; }
        }
    }

}
