/*
 * Holds plain size values. StbSizeRectRc stores a width W and depth D; StbSizeFoundationRc stores
 * the foundation dimensions, four chamfer pairs and a continuous type string. The only logic is
 * IsSymmetry, which compares the chamfer values exactly.
 */
namespace SYRALIO
{
    /// <summary>
    /// 長方形断面サイズを表現したクラス
    /// </summary>
    public class StbSizeRectRc
    {
        #region privateメンバ
        /// <summary>
        /// Both start at 0, and no range is checked on either.
        /// </summary>
        private double m_W = 0.0;
        private double m_D = 0.0;
        #endregion

        public StbSizeRectRc() { }

        #region publicプロパティ
        public double W { get { return m_W; } set {  m_W = value; } }
        public double D { get { return m_D; } set {  m_D = value; } }
        #endregion
    }

    /// <summary>
    /// 基礎断面サイズを表現したクラス
    /// </summary>
    public class StbSizeFoundationRc
    {
        #region privateメンバ
        private double m_Dx = 0.0;
        private double m_Dy = 0.0;
        private double m_Width = 0.0;
        private double m_Dbase = 0.0;
        private double m_Depth = 0.0;
        private double m_DepthBase = 0.0;
        private double m_DepthTip = 0.0;
        private double m_Chamfer = 0.0;
        /// <summary>
        /// Chamfer pairs for corners 1 to 4, each with an X and a Y. The single Chamfer value is
        /// stored separately and is not part of the symmetry test.
        /// </summary>
        private double m_Chamfer1X = 0.0;
        private double m_Chamfer1Y = 0.0;
        private double m_Chamfer2X = 0.0;
        private double m_Chamfer2Y = 0.0;
        private double m_Chamfer3X = 0.0;
        private double m_Chamfer3Y = 0.0;
        private double m_Chamfer4X = 0.0;
        private double m_Chamfer4Y = 0.0;
        private string m_ContinuousType = string.Empty;
        #endregion

        public StbSizeFoundationRc() { }

        #region publicプロパティ
        public double Dx { get { return m_Dx; } set {  m_Dx = value; } }
        public double Dy { get { return m_Dy; } set {  m_Dy = value; } }
        public double Width { get { return m_Width; } set {  m_Width = value; } }
        public double Dbase { get { return m_Dbase; } set {  m_Dbase = value; } }
        public double Depth { get { return m_Depth; } set {  m_Depth = value; } }
        public double DepthBase { get { return m_DepthBase; } set {  m_DepthBase = value; } }
        public double DepthTip { get { return m_DepthTip; } set {  m_DepthTip = value; } }
        public double Chamfer { get { return m_Chamfer; } set {  m_Chamfer = value; } }
        public double Chamfer1X { get { return m_Chamfer1X; } set {  m_Chamfer1X = value; } }
        public double Chamfer1Y { get { return m_Chamfer1Y; } set {  m_Chamfer1Y = value; } }
        public double Chamfer2X { get { return m_Chamfer2X; } set {  m_Chamfer2X = value; } }
        public double Chamfer2Y { get { return m_Chamfer2Y; } set {  m_Chamfer2Y = value; } }
        public double Chamfer3X { get { return m_Chamfer3X; } set {  m_Chamfer3X = value; } }
        public double Chamfer3Y { get { return m_Chamfer3Y; } set {  m_Chamfer3Y = value; } }
        public double Chamfer4X { get { return m_Chamfer4X; } set {  m_Chamfer4X = value; } }
        public double Chamfer4Y { get { return m_Chamfer4Y; } set {  m_Chamfer4Y = value; } }
        public string ContinuousType { get { return m_ContinuousType; } set {  m_ContinuousType = value; } }
        /// <summary>
        /// True only when corners 2, 3 and 4 match corner 1 in both X and Y, using exact double
        /// equality. For example, all X = 100 and all Y = 50 gives true, but a single Y of 50.0001
        /// gives false. With every chamfer at the default 0 it is also true.
        /// </summary>
        public bool IsSymmetry
        {
            get
            {
                return (m_Chamfer2X == m_Chamfer1X)&&(m_Chamfer3X==m_Chamfer1X)&&(m_Chamfer4X==m_Chamfer1X)
                    && (m_Chamfer2Y == m_Chamfer1Y) && (m_Chamfer3Y == m_Chamfer1Y) && (m_Chamfer4Y == m_Chamfer1Y);
            }
        }
        #endregion
    }
}
