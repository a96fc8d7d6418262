/*
 * Holds one anchor bolt section: kind, name, length and material strength, plus an arrangement
 * made of two x distances, two y distances and the counts Nx and Ny. The constructor sets only
 * kind, name and length. Everything else keeps its field default until a setter changes it, and no
 * member checks or relates the values.
 */
using System.Net.NetworkInformation;

namespace SYRALIO
{
    // アンカーボルト断面
    public class StbSecAnchorBoltS
    {
        /// <summary>
        /// Kind and Arrangement both start as "STD". The constructor overwrites Kind, while
        /// Arrangement keeps "STD" unless it is set.
        /// </summary>
        private string m_Kind = "STD";
        private string m_Name = string.Empty;
        private double m_Length = 0d;
        private string m_Strength = string.Empty;
        private string m_Arrangement = "STD";
        /// <summary>
        /// Spacings and counts start at zero, so an arrangement that is never set reads as zero
        /// bolts in each direction.
        /// </summary>
        private double m_Dx1 = 0d;
        private double m_Dx2 = 0d;
        private double m_Dy1 = 0d;
        private double m_Dy2 = 0d;
        private int m_Nx = 0;
        private int m_Ny = 0;

        /// <summary>
        /// A null kind or name is stored as given, because nothing is validated here.
        /// </summary>
        public StbSecAnchorBoltS(string kind, string name, double length)
        {
            m_Kind= kind;
            m_Name = name;
            m_Length = length;
        }

        public string Kind
        {
            get { return m_Kind; }
            set { m_Kind = value; }
        }
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        public double Length
        {
            get { return m_Length; }
            set { m_Length = value; }
        }
        public string Strength
        {
            get { return m_Strength; }
            set { m_Strength = value; }
        }
        public string Arrangement
        {
            get { return m_Arrangement; }
            set { m_Arrangement = value; }
        }
        public double Dx1
        {
            get { return m_Dx1; }
            set { m_Dx1 = value; }
        }
        public double Dx2
        {
            get { return m_Dx2; }
            set { m_Dx2 = value; }
        }
        public double Dy1
        {
            get { return m_Dy1; }
            set { m_Dy1 = value; }
        }
        public double Dy2
        {
            get { return m_Dy2; }
            set { m_Dy2 = value; }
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
