/*
 * Holds the dimensions of a rib plate: thickness t, sizes A1, A2, B1 and B2, a strength name, the
 * values Ex and Ey and the counts Nx and Ny. The constructor fills only A1, B1 and t. The rest
 * start at zero or empty and are set later through their properties, and nothing here links or
 * checks them.
 */
namespace SYRALIO
{
    //Cs リブプレートの断面
    public class StbSecRibPlateS
    {
        private double m_t = 0d;
        private double m_A1 = 0d;
        private double m_A2 = 0d;
        private double m_B1 = 0d;
        private double m_B2 = 0d;
        private string m_Strength = string.Empty;
        private double m_Ex = 0d;
        private double m_Ey = 0d;
        private int m_Nx = 0;
        private int m_Ny = 0;

        /// <summary>
        /// The argument order a1, b1, t differs from the field order, so callers must pass the
        /// thickness last.
        /// </summary>
        public StbSecRibPlateS(double a1, double b1, double t )
        {
            m_A1 = a1;
            m_B1 = b1;
            m_t = t;
        }
        public double t
        {
            get { return m_t; }
            set { m_t = value; }
        }
        public double A1
        {
            get { return m_A1; }
            set { m_A1 = value; }
        }
        /// <summary>
        /// A2 and B2 are separate from A1 and B1 and stay zero unless they are set.
        /// </summary>
        public double A2
        {
            get { return m_A2; }
            set { m_A2 = value; }
        }
        public double B1
        {
            get { return m_B1; }
            set { m_B1 = value; }
        }
        public double B2
        {
            get { return m_B2; }
            set { m_B2 = value; }
        }
        public string Strength
        {
            get { return m_Strength; }
            set { m_Strength = value; }
        }
        public double Ex
        {
            get { return m_Ex; }
            set { m_Ex = value; }
        }
        public double Ey
        {
            get { return m_Ey; }
            set { m_Ey = value; }
        }
        public int Nx
        {
            get { return m_Nx; }
            set { m_Nx = value; }
        }
        public int Ny
        {
            get { return m_Ny; }
            set { m_Ny = value; }
        }
    }
}
