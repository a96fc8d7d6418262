/*
 * Holds a node id together with X, Y and Z offsets, so that a position can refer to a node and be
 * shifted from it. The offsets start at zero and change only through their setters.
 */
namespace SYRALIO
{
    // Offset要素を持つSTBノード（StbNodeAndOffset）
    public class StbNodeAndOffset
    {
        private int m_IdNode = 0;
        private double m_OffsetX = 0d;
        private double m_OffsetY = 0d;
        private double m_OffsetZ = 0d;

        /// <summary>
        /// Only the node id is taken here, so a node with no offset keeps all three offsets at
        /// zero.
        /// </summary>
        public StbNodeAndOffset(int idNode)
        {
            m_IdNode = idNode;
        }

        public int IdNode
        {
            get { return m_IdNode; }
            set { m_IdNode = value; }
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
        public double OffsetZ
        {
            get { return m_OffsetZ; }
            set { m_OffsetZ = value; }
        }
    }
}
