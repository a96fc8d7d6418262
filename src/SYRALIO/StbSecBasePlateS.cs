/*
 * Holds the plate dimensions for a base plate: width Bx, depth By and thickness t, four pairs of
 * x/y values C1 to C4, a strength name, a bolt hole diameter and an x/y offset. The constructor
 * takes only the outer size and the thickness, and every other value starts at zero or empty until
 * its setter fills it. The class only stores these numbers and derives nothing from them, so any
 * relation between them has to be kept by the code that fills it.
 */
namespace SYRALIO
{
    // Cs ベースプレート断面
    public class StbSecBasePlateS
    {
        private double m_t = 0d;
        private double m_Bx = 0d;
        private double m_By = 0d;
        /// <summary>
        /// The four C pairs are independent fields, so setting C1x does not change any other pair.
        /// </summary>
        private double m_C1x = 0d;
        private double m_C1y = 0d;
        private double m_C2x = 0d;
        private double m_C2y = 0d;
        private double m_C3x = 0d;
        private double m_C3y = 0d;
        private double m_C4x = 0d;
        private double m_C4y = 0d;
        private string m_Strength = string.Empty;
        private double m_DBoltHole = 0d;
        /// <summary>
        /// Offsets start at zero, so a plate whose offsets are never set is taken as unshifted.
        /// </summary>
        private double m_OffsetX = 0d;
        private double m_OffsetY = 0d;

        /// <summary>
        /// Arguments come in the order bx, by, t, which differs from the field order. Passing them
        /// in field order stores a different plate without any error.
        /// </summary>
        public StbSecBasePlateS(double bx, double by, double t)
        {
            m_Bx = bx;
            m_By = by;
            m_t = t;
        }
        public double t
        {
            get { return m_t; }
            set { m_t = value; }
        }
        public double Bx
        {
            get { return m_Bx; }
            set { m_Bx = value; }
        }
        public double By
        {
            get { return m_By; }
            set { m_By = value; }
        }
        public double C1x
        {
            get { return m_C1x; }
            set { m_C1x = value; }
        }
        public double C1y
        {
            get { return m_C1y; }
            set { m_C1y = value; }
        }
        public double C2x
        {
            get { return m_C2x; }
            set { m_C2x = value; }
        }
        public double C2y
        {
            get { return m_C2y; }
            set { m_C2y = value; }
        }
        public double C3x
        {
            get { return m_C3x; }
            set { m_C3x = value; }
        }
        public double C3y
        {
            get { return m_C3y; }
            set { m_C3y = value; }
        }
        public double C4x
        {
            get { return m_C4x; }
            set { m_C4x = value; }
        }
        public double C4y
        {
            get { return m_C4y; }
            set { m_C4y = value; }
        }
        public string Strength
        {
            get { return m_Strength; }
            set { m_Strength = value; }
        }
        public double DBoltHole
        {
            get { return m_DBoltHole; }
            set { m_DBoltHole = value; }
        }
        public double OffsetX
        {
            get { return m_OffsetX; }
            set { m_OffsetX = value; }
        }
        public double OffsetY
        {
            get { return m_OffsetY; }
            set { m_OffsetY = value; }
        }
    }
}
