/*
 * Rebar holds one reinforcing bar entry: a diameter label, a strength, a length, a count, a pitch
 * and several descriptive labels. Volume is derived on each read from the diameter that
 * Rcd.GetBarDiameter returns for the label and from the length. Equals and Clone both treat a bar
 * as defined by diameter, strength and pitch only, so a clone always equals its source.
 */
using System;
using SYRALIO;

namespace RcDesigner
{
    /// <summary>鉄筋のクラスです</summary>
    public class Rebar
    {
        //Fields ------------------------------------------------------------
        private int m_Id = 0;
        /// <summary>
        /// The diameter label; Volume passes it to Rcd.GetBarDiameter to get a numeric diameter.
        /// </summary>
        private string m_Bar = string.Empty;
        private string m_Strength = string.Empty;
        private float m_Length = 0f;
        private int m_N = 0;
        private float m_Pitch = 0f;
        private string m_Type = string.Empty;
        private string m_Member = string.Empty;
        private string m_Parts = string.Empty;
        private string m_Floor = string.Empty;
        private string m_Code = string.Empty;
        private string m_Location = string.Empty;
        private string m_Tag = string.Empty;

        //Property ----------------------------------------------------------
        /// <summary>鉄筋のインデックス</summary>
        public int Id { get { return m_Id; } set { m_Id = value; } }
        /// <summary>鉄筋の径</summary>
        public string Bar { get { return m_Bar; } set { m_Bar = value; } }
        /// <summary>鉄筋の強度</summary>
        public string Strength { get { return m_Strength; } set { m_Strength = value; } }
        /// <summary>鉄筋の長さ</summary>
        public float Length { get { return m_Length; } set { m_Length = value; } }
        /// <summary>鉄筋の体積(m3)</summary>
        public double Volume
        {
            get
            {
                // The numeric diameter comes from Rcd.GetBarDiameter with both flags set to false.
                double db = Rcd.GetBarDiameter(m_Bar, false, false);
                // The cross-section area is πr²: a diameter of 10 gives about 78.54.
                double area = Math.PI * (db / 2.0) * (db / 2.0);
                // Dividing by 1e9 turns cubic millimetres into the cubic metres the summary names,
                // so a length of 1000 gives about 7.854e-5. This is the volume of a single bar and
                // is not multiplied by N.
                return area * m_Length / 1000000000.0;
            }
        }
        /// <summary>本数</summary>
        public int N { get { return m_N; } set { m_N = value; } }
        /// <summary>配列ピッチ</summary>
        public float Pitch { get { return m_Pitch; } set { m_Pitch = value; } }
        /// <summary>鉄筋種別</summary>
        public string Type { get { return m_Type; } set { m_Type = value; } }
        /// <summary>指定した種別</summary>
        public string Member { get { return m_Member; } set { m_Member = value; } }
        /// <summary>指定した部位(再表示などで使用)</summary>
        public string Parts { get { return m_Parts; } set { m_Parts = value; } }
        /// <summary>指定した階</summary>
        public string Floor { get { return m_Floor; } set { m_Floor = value; } }
        /// <summary>指定したコード(再表示などで使用)</summary>
        public string Code { get { return m_Code; } set { m_Code = value; } }
        /// <summary>指定した配置</summary>
        public string Location { get { return m_Location; } set { m_Location = value; } }
        /// <summary>指定したタグ(S,E)</summary>
        public string Tag { get { return m_Tag; } set { m_Tag = value; } }
        
        //Constructor -------------------------------------------------------
        /// <summary>Rebarクラスのコンストラクタ</summary>
        public Rebar() { }
        /// <summary>Rebarクラスのコンストラクタ</summary>
        /// <param name="bar">鉄筋の径</param>
        /// <param name="strength">鉄筋の強度</param>
        public Rebar(string bar, string strength)
        {
            m_Bar = bar;
            m_Strength = strength;
        }
        /// <summary>Rebarクラスのコンストラクタ</summary>
        /// <param name="bar">鉄筋の径</param>
        /// <param name="strength">鉄筋の強度</param>
        /// <param name="length">鉄筋の長さ</param>
        public Rebar(string bar, string strength, float length)
        {
            m_Bar = bar;
            m_Strength = strength;
            m_Length = length;
        }

        /// <summary>Rebarクラスのコンストラクタ</summary>
        /// <param name="id">ｲﾝﾃﾞｯｸｽ</param>
        /// <param name="bar">鉄筋の径</param>
        /// <param name="strength">鉄筋の強度</param>
        /// <param name="length">鉄筋の長さ</param>
        /// <param name="n">本数</param>
        public Rebar(int id, string bar, string strength, float length, int n)
        {
            // The only constructor that sets Id and N. The others leave them at 0.
            m_Id = id;
            m_Bar = bar;
            m_Strength = strength;
            m_Length = length;
            m_N = n;
        }

        //Method ------------------------------------------------------------
        /// <summary>指定した鉄筋と同じかどうか</summary>
        /// <param name="bar">鉄筋</param>
        public bool Equals(Rebar bar)
        {
            bool ret = false;

            // Only Bar, Strength and Pitch are compared. Length, N, Id and the descriptive labels
            // are ignored, so bars of different lengths or counts still count as equal.
            if (bar.Bar == m_Bar && bar.Strength == m_Strength && bar.Pitch == m_Pitch)
                ret = true;

            return ret;
        }
        /// <summary>この鉄筋のコピーを作成する</summary>
        public Rebar Clone()
        {
            // Only the three fields that Equals compares are copied. Id, Length, N, Type and the
            // other labels start at their defaults.
            Rebar bar = new Rebar();
            bar.Bar = m_Bar;
            bar.Strength = m_Strength;
            bar.Pitch = m_Pitch;
            return bar;
        }

        /// <summary>この鉄筋の径と強度の文字列を返す</summary>
        public string ToString()
        {
            // Returns "bar:strength" only when both are set; if either is empty, the result is an
            // empty string.
            if (m_Bar != string.Empty && m_Strength != string.Empty)
                return m_Bar + ":" + m_Strength;
            else
                return string.Empty;
        }
    }
}
