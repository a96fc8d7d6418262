/*
 * Value type for a 3D point that carries its own IsNull flag, so that "no point" can be told apart
 * from the origin without a nullable wrapper. Empty and Null both give the coordinates (0,0,0) and
 * differ only in that flag.
 */
namespace SYRALIO
{
    public struct StbPoint3D
    {
        private double m_X;
        private double m_Y;
        private double m_Z;
        private bool m_IsNull;

        public StbPoint3D(double x, double y, double z, bool isNull = false)
        {
            m_X = x;
            m_Y = y;
            m_Z = z;
            m_IsNull = isNull;
        }
        public double X
        {
            get { return m_X; }
            set { m_X = value; }
        }
        public double Y
        {
            get { return m_Y; }
            set { m_Y = value; }
        }
        public double Z
        {
            get { return m_Z; }
            set { m_Z = value; }
        }
        public bool IsNull
        {
            get { return m_IsNull; }
            set { m_IsNull = value; }
        }
        public string PointString
        {
            get
            {
                // Formats the point as "(x,y,z)" using each double's default ToString, so X=1.5,
                // Y=0, Z=2 gives "(1.5,0,2)".
                return "(" + m_X.ToString() + "," + m_Y.ToString() + "," + m_Z.ToString() + ")";
            }
        }
        public static StbPoint3D Empty
        {
            get{ return new StbPoint3D(0.0f, 0.0f, 0.0f, false); }
        }
        public static StbPoint3D Null
        {
            get
            {
                // Starts from a copy of Empty, so the result is (0,0,0) with IsNull set to true.
                StbPoint3D p = Empty;
                p.IsNull = true;
                return p;
            }
        }
    }
}
