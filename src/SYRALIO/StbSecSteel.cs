/*
 * Holds the detail of one steel shape and builds its member string. Each constructor stores its
 * numeric arguments in different fields depending on the shape name, and Member reads back the
 * fields that match that shape. A shape therefore has to be built through the constructor whose
 * mapping fits it. Fields that a constructor does not touch stay at zero or empty, and Member
 * returns an empty string for a shape it does not know.
 */
using System.CodeDom;

namespace SYRALIO
{
    // 鉄骨断面詳細（StbSecSteel）
    //
    //*********************************
    // 名称とSteelType, Memberの整合を考える
    // ・名称
    // ・鉄骨タイプ（建柱H、建柱BOX、棒鋼　等）
    // ・部材名（H-●x●x●x●、□-●x●x●　等）
    //
    //*********************************
    public class StbSecSteel
    {
        private string m_Shape = string.Empty;
        private string m_Name = string.Empty;
        private string m_Type = string.Empty;
        private double m_A = 0d;
        private double m_B = 0d;
        private double m_C = 0d;
        private double m_D = 0d;
        private double m_H = 0d;
        private double m_t = 0d;
        private double m_t1 = 0d;
        private double m_t2 = 0d;
        private double m_r = 0d;
        private double m_r1 = 0d;
        private double m_r2 = 0d;

        public StbSecSteel()
        {
        }
        /// <summary>
        /// Used for shapes with two thicknesses and one radius: a and b go to A and B, and t1 and
        /// t2 go to t1 and t2.
        /// </summary>
        public StbSecSteel(string shape, string name, string type, double a, double b, double t1, double t2, double r)
        {
            m_Shape = shape;
            m_Name = name;
            m_Type = type;

            m_A = a;
            m_B = b;
            m_t1 = t1;
            m_t2 = t2;
            m_r = r;
        }
        public StbSecSteel(string shape, string name, string type, double a, double b, double t, double r)
        {
            m_Shape = shape;
            m_Name = name;
            m_Type = type;

            m_A = a;
            m_B = b;
            // For "LipC" the arguments shift: a becomes H, b becomes A, t becomes C and r becomes
            // the thickness t. B still keeps the value b from the line above.
            if (shape == "LipC")
            {
                m_H = a;
                m_A = b;
                m_C = t;
                m_t = r;
            }
            else if (shape == "Build-BOX")
            {
                // For "Build-BOX", t and r are the two plate thicknesses t1 and t2, which Member
                // prints as the third and fourth values.
                m_t1 = t;
                m_t2 = r;
            }
            else
            {
                // Other shapes, such as "Roll-BOX", keep t as a single thickness and r as a
                // radius.
                m_t = t;
                m_r = r;
            }
        }
        /// <summary>
        /// Type is not set here and stays empty. A "FlatBar" stores d as its width B, and every
        /// other shape stores it as the diameter D. t is stored in both cases.
        /// </summary>
        public StbSecSteel(string shape, string name, double d, double t)
        {
            m_Shape = shape;
            m_Name = name;
            if (shape == "FlatBar")
            {
                m_B = d;
            }
            else
            {
                m_D = d;
            }
            m_t = t;
        }
        public StbSecSteel(string shape, string name, string type, double a, double b, double t1, double t2, double r1, double r2)
        {
            m_Shape = shape;
            m_Name = name;
            m_Type = type;

            m_A = a;
            m_B = b;
            m_t1 = t1;
            m_t2 = t2;
            m_r1 = r1;
            m_r2 = r2;
        }
        /// <summary>
        /// Only a diameter is stored, which Member uses for "RoundBar" as "φ-" followed by D.
        /// </summary>
        public StbSecSteel(string shape, string name, double d)
        {
            m_Shape = shape;
            m_Name = name;
            m_D = d;
        }


        public string Member
        {
            get
            {
                // Each shape maps to a prefix followed by its own fields joined by 'x', so
                // "Roll-H" with A=400, B=200, t1=8, t2=13 gives "H-400x200x8x13". Roll-BOX and
                // Build-BOX share the "□-" prefix and differ only in having three or four values.
                if (m_Shape == "Roll-H") return "H-" + m_A.ToString() + "x" + m_B.ToString() + "x" + m_t1.ToString() + "x" + m_t2.ToString();
                else if (m_Shape == "Build-H") return "BH-" + m_A.ToString() + "x" + m_B.ToString() + "x" + m_t1.ToString() + "x" + m_t2.ToString();
                else if (m_Shape == "Roll-BOX") return "□-" + m_A.ToString() + "x" + m_B.ToString() + "x" + m_t.ToString();
                else if (m_Shape == "Build-BOX") return "□-" + m_A.ToString() + "x" + m_B.ToString() + "x" + m_t1.ToString() + "x" + m_t2.ToString();
                else if (m_Shape == "Pipe") return "○-" + m_D.ToString() + "x" + m_t.ToString();
                else if (m_Shape == "Roll-T") return "CT-" + m_A.ToString() + "x" + m_B.ToString() + "x" + m_t1.ToString() + "x" + m_t2.ToString();
                else if (m_Shape == "Roll-C") return "[-" + m_A.ToString() + "x" + m_B.ToString() + "x" + m_t1.ToString() + "x" + m_t2.ToString();
                else if (m_Shape == "Roll-L")
                {
                    // Equal thicknesses are printed once, so A=65, B=65, t1=t2=6 gives
                    // "L-65x65x6". Unequal thicknesses are both printed.
                    if (m_t1 == m_t2) return "L-" + m_A.ToString() + "x" + m_B.ToString() + "x" + m_t1.ToString();
                    else return "L-" + m_A.ToString() + "x" + m_B.ToString() + "x" + m_t1.ToString() + "x" + m_t2.ToString();
                }
                else if (m_Shape == "LipC") return "C-" + m_H.ToString() + "x" + m_A.ToString() + "x" + m_C.ToString() + "x" + m_t.ToString();
                else if (m_Shape == "FlatBar") return "FB-" + m_t.ToString() + "x" + m_B.ToString();
                else if (m_Shape == "RoundBar") return "φ-" + m_D.ToString();
                else return string.Empty;
            }
        }

    }
}
