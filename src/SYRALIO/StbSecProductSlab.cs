/*
 * Holds catalogue data for a slab product such as a deck plate or a precast slab unit: company,
 * product name, code and depth. The parameterless constructor leaves every string empty and the
 * depth at zero, while the other constructor sets only code and depth.
 */
using System.Reflection.Emit;

// デッキプレート製品、PCaスラブ製品（StbSecProduct_Slab）
//
namespace SYRALIO
{
    //デッキプレート製品、PCaスラブ製品（StbSecProduct_Slab）
    public class StbSecProductSlab
    {
        private string m_ProductCompany = string.Empty;
        private string m_ProductName = string.Empty;
        private string m_ProductCode = string.Empty;
        private double m_Depth = 0d;

        public StbSecProductSlab()
        {
        }
        /// <summary>
        /// Company and name stay empty here and have to be set separately.
        /// </summary>
        public StbSecProductSlab(string code, double depth)
        {
            m_ProductCode = code;
            m_Depth = depth;
        }
        public string ProductCompany
        {
            get { return m_ProductCompany; }
            set { m_ProductCompany = value; }
        }
        public string ProductName
        {
            get { return m_ProductName; }
            set { m_ProductName = value; }
        }
        public string ProductCode
        {
            get { return m_ProductCode; }
            set { m_ProductCode = value; }
        }
        public double Depth
        {
            get { return m_Depth; }
            set { m_Depth = value; }
        }
    }
}
