/*
 * Stores a bar's size and strength as two strings, and lists the rebar shape codes as an enum.
 */
namespace SYRALIO
{
    /// <summary>
    /// 鉄筋(径と強度)
    /// </summary>
    public class StbRebar
    {
        #region privateメンバ
        private string m_Bar = string.Empty;
        private string m_Strength = string.Empty;
        #endregion

        public StbRebar() { }
        public StbRebar(string bar, string strength)
        {
            m_Bar = bar;
            m_Strength = strength;
        }

        #region publicプロパティ
        public string Bar { get { return m_Bar; } set { m_Bar = value; } }
        public string Strength { get { return m_Strength; } set { m_Strength = value; } }
        #endregion
    }

    /// <summary>
    /// 鉄筋の形状
    /// </summary>
    public enum RebarShapeEnum
    {
        /// <summary>
        /// Default is listed first, so it has value 0 and is what an unset RebarShapeEnum holds.
        /// </summary>
        Default, O, H, I, J, K, L, R, S, U, V, W, X, Y
    }
}
