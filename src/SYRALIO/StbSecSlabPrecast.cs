/*
 * Describes a composite precast slab section: identity, type, concrete strength name, section
 * type, depth, top cover, bar arrangement data and the precast slab product. It follows the deck
 * slab, but keeps only a top cover and starts Type empty instead of "FLAT". The bar arrangement
 * list exists from construction, and PcSlab stays null until a product is assigned.
 */
using System;
using System.Collections.Generic;

namespace SYRALIO
{
    // プレキャスト合成スラブ断面（StbSecSlab_Precast）
    //
    public class StbSecSlabPrecast
    {
        private int m_Id = 0;
        private string m_Guid = string.Empty;
        private string m_Name = string.Empty;
        private string m_Type = string.Empty;
        private string m_Fc = string.Empty;
        private string m_SectionType = string.Empty;
        private double m_Depth = 0d;
        private double m_DepthCoverTop = 0d;
        private string m_BarArrangementType = string.Empty;
        /// <summary>
        /// The list starts empty but non-null. Assigning through the setter swaps the whole list
        /// and can also set it to null.
        /// </summary>
        private List<SYRALIO.StbSecBarArrangementSlab> m_BarArrangement = new List<SYRALIO.StbSecBarArrangementSlab>();
        private SYRALIO.StbSecProductSlab m_PcSlab = null;

        /// <summary>
        /// Only id and name are taken here, and every other value keeps its default until it is
        /// set.
        /// </summary>
        public StbSecSlabPrecast(int id, string name)
        {
            m_Id = id;
            m_Name = name;
        }
        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }
        public string Guid
        {
            get { return m_Guid; }
            set { m_Guid = value; }
        }
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        public string Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }
        public string Fc
        {
            get { return m_Fc; }
            set { m_Fc = value; }
        }
        public string SectionType
        {
            get { return m_SectionType; }
            set { m_SectionType = value; }
        }
        public double Depth
        {
            get { return m_Depth; }
            set { m_Depth = value; }
        }
        public double DepthCoverTop
        {
            get { return m_DepthCoverTop; }
            set { m_DepthCoverTop = value; }
        }
        public string BarArrangementType
        {
            get { return m_BarArrangementType; }
            set { m_BarArrangementType = value; }
        }
        public List<SYRALIO.StbSecBarArrangementSlab> BarArrangement
        {
            get { return m_BarArrangement; }
            set { m_BarArrangement = value; }
        }

        public SYRALIO.StbSecProductSlab PcSlab
        {
            get { return m_PcSlab; }
            set { m_PcSlab = value; }
        }
    }

}
