/*
 * Holds the product data for a base plate: company, product code, an integer direction type and a
 * mortar height. Only the code and the mortar height come from the constructor. Company stays
 * empty and DirectionType stays 0 until they are set.
 */
using System.Security.Principal;

namespace SYRALIO
{
    //Cs BoxベースPLの製品情報
    public class StbSecBasePlateProductS
    {
        private string m_ProductCompany = string.Empty;
        private string m_ProductCode = string.Empty;
        private int m_DirectionType = 0;
        private double m_HeightMortar = 0d;

        /// <summary>
        /// Neither argument is checked, so a zero heightMortar is stored as zero.
        /// </summary>
        public StbSecBasePlateProductS(string productCode, double heightMortar)
        {
            m_ProductCode = productCode;
            m_HeightMortar = heightMortar;
        }
        public string ProductCompany
        {
            get { return m_ProductCompany; }
            set { m_ProductCompany = value; }
        }
        public string ProductCode
        {
            get { return m_ProductCode; }
            set { m_ProductCode = value; }
        }
        public int DirectionType
        {
            get { return m_DirectionType; }
            set { m_DirectionType = value; }
        }
        public double HeightMortar
        {
            get { return m_HeightMortar; }
            set { m_HeightMortar = value; }
        }


    }
}
