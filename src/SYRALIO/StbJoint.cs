/*
 * Holds the data of one joint. This covers identifying strings, plate and bolt strengths and bolt
 * designations as text, a clearance value, and two optional plate descriptions for flanges and
 * web. StbJointFrangePlate and StbJointWebPlate are plain holders of counts, dimensions and a
 * zigzag flag, with zero or false defaults. StbJoint never creates them itself, so both stay null
 * until assigned.
 */
namespace SYRALIO
{
    /// <summary>
    /// 継手(H形鋼)
    /// </summary>
    public class StbJoint
    {
        #region privateメンバ
        /// <summary>
        /// Every string starts empty rather than null, so comparisons and concatenation work before
        /// values are set.
        /// </summary>
        private string m_Guid = string.Empty;
        private string m_Name = string.Empty;
        private string m_Mark = string.Empty;
        private string m_StrengthPlate = string.Empty;
        private string m_StrengthBolt = string.Empty;
        private string m_Bolt = string.Empty;
        /// <summary>
        /// Stored as a double with no range check; defaults to 0.
        /// </summary>
        private double m_Clearance = 0.0;
        /// <summary>
        /// フランジ、ウェブの添え板はファイルにあるときだけ作られる
        /// </summary>
        private StbJointFrangePlate m_FrangeH = null;
        /// <summary>
        /// Null by default, like m_FrangeH, so callers must check both for null before reading
        /// plate values.
        /// </summary>
        private StbJointWebPlate m_WebH = null;
        #endregion

        public StbJoint(string type, int id)
        {
        }

        #region publicプロパティ
        public string Guid { get { return m_Guid; } set { m_Guid = value; } }
        public string Name { get { return m_Name; } set { m_Name = value; } }
        public string Mark { get { return m_Mark; } set { m_Mark = value; } }
        public string StrengthPlate { get { return m_StrengthPlate; } set { m_StrengthPlate = value; } }
        public string StrengthBolt { get { return m_StrengthBolt; } set { m_StrengthBolt = value; } }
        public string Bolt { get { return m_Bolt; } set { m_Bolt = value; } }
        public double Clearance { get { return m_Clearance; } set { m_Clearance = value; } }
        /// <summary>
        /// The setters accept null, which leaves the joint with no plate of that kind.
        /// </summary>
        public StbJointFrangePlate FrangeH { get { return m_FrangeH; } set { m_FrangeH = value; } }
        public StbJointWebPlate WebH { get { return m_WebH; } set { m_WebH = value; } }
        #endregion
    }

    /// <summary>
    /// フランジ添え板
    /// </summary>
    public class StbJointFrangePlate
    {
        #region privateメンバ
        /// <summary>
        /// The two counts are ints and the other measures are doubles. All start at 0, and nothing
        /// checks that they are positive or consistent with each other.
        /// </summary>
        private int m_nf = 0;
        private int m_mf = 0;
        private double m_g1 = 0.0;
        private double m_g2 = 0.0;
        private double m_p = 0.0;
        private double m_e1 = 0.0;
        private double m_e2 = 0.0;
        private bool m_IsZigzag = false;
        /// <summary>
        /// The outside and inside plates each carry their own thickness, width and length, so the
        /// two can differ; all start at 0.
        /// </summary>
        private double m_OutsideThickness = 0.0;
        private double m_OutsideWidth = 0.0;
        private double m_OutsideLength = 0.0;
        private double m_InsideThickness = 0.0;
        private double m_InsideWidth = 0.0;
        private double m_InsideLength = 0.0;
        #endregion

        public StbJointFrangePlate() { }

        #region publicプロパティ
        public int nf { get { return m_nf; } set { m_nf = value; } }
        public int mf { get { return m_mf; } set { m_mf = value; } }
        public double g1 { get { return m_g1; } set { m_g1 = value; } }
        public double g2 { get { return m_g2; } set { m_g2 = value; } }
        public double p { get { return m_p; } set { m_p = value; } }
        public double e1 { get { return m_e1; } set { m_e1 = value; } }
        public double e2 { get { return m_e2; } set { m_e2 = value; } }
        public bool IsZigzag { get { return m_IsZigzag; } set { m_IsZigzag = value; } }
        public double OutsideThickness { get { return m_OutsideThickness; } set { m_OutsideThickness = value; } }
        public double OutsideWidth { get { return m_OutsideWidth; } set { m_OutsideWidth = value; } }
        public double OutsideLength { get { return m_OutsideLength; } set { m_OutsideLength = value; } }
        public double InsideThickness { get { return m_InsideThickness; } set { m_InsideThickness = value; } }
        public double InsideWidth { get { return m_InsideWidth; } set { m_InsideWidth = value; } }
        public double InsideLength { get { return m_InsideLength; } set { m_InsideLength = value; } }
        #endregion
    }

    /// <summary>
    /// ウェブ添え板
    /// </summary>
    public class StbJointWebPlate
    {
        #region privateメンバ
        /// <summary>
        /// As with the flange plate, the two counts are ints and every other value is a double, all
        /// starting at 0 with no validation.
        /// </summary>
        private int m_mw = 0;
        private int m_nw = 0;
        private double m_e1 = 0.0;
        private double m_e2 = 0.0;
        private double m_pc = 0.0;
        private double m_pl = 0.0;
        /// <summary>
        /// Unlike the flange plate, this stores only one set of thickness, width and length.
        /// </summary>
        private double m_Thickness = 0.0;
        private double m_Width = 0.0;
        private double m_Length = 0.0;
        #endregion

        public StbJointWebPlate() { }

        #region publicプロパティ
        public int mw { get { return m_mw; } set { m_mw = value; } }
        public int nw { get { return m_nw; } set { m_nw = value; } }
        public double e1 { get { return m_e1; } set { m_e1 = value; } }
        public double e2 { get { return m_e2; } set { m_e2 = value; } }
        public double pc { get { return m_pc; } set { m_pc = value; } }
        public double pl { get { return m_pl; } set { m_pl = value; } }
        public double Thickness { get { return m_Thickness; } set { m_Thickness = value; } }
        public double Width { get { return m_Width; } set { m_Width = value; } }
        public double Length { get { return m_Length; } set { m_Length = value; } }
        #endregion
    }
}
