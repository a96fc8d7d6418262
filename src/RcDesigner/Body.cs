/*
 * A plain record with one integer Id, one float Volume and seven strings, each behind a get/set
 * property that reads or writes its backing field without checks. The parameterless constructor
 * leaves Id and Volume at zero and every string empty. The three-argument constructor fills only
 * Id, Fc and Volume, so Type, Member, Floor, Code, Location and Tag stay empty until set.
 */
using System;

namespace RcDesigner
{
    public class Body
    {
        private int m_Id = 0;
        /// <summary>
        /// The strings start empty rather than null, so string methods can be called on them safely
        /// until a setter assigns null.
        /// </summary>
        private string m_Fc = string.Empty;
        private float m_Volume = 0.0f;
        private string m_Type = string.Empty;
        private string m_Member = string.Empty;
        private string m_Floor = string.Empty;
        private string m_Code = string.Empty;
        private string m_Location = string.Empty;
        private string m_Tag = string.Empty;

        public Body()
        {
        }

        /// <summary>
        /// Sets only these three fields; the other six keep their empty or zero defaults. fc is
        /// stored as passed, so a null argument leaves Fc null.
        /// </summary>
        public Body(int id, string fc, float volume)
        {
            m_Id = id;
            m_Fc = fc;
            m_Volume = volume;
        }

        // 以下プロパティ。

        public int Id
        {
            get
            {
                return m_Id;
            }
            set
            {
                m_Id = value;
            }
        }

        public string Fc
        {
            get
            {
                return m_Fc;
            }
            set
            {
                // Like every setter here, this one stores any value, including null, without
                // validation.
                m_Fc = value;
            }
        }

        public float Volume
        {
            get
            {
                return m_Volume;
            }
            set
            {
                m_Volume = value;
            }
        }

        public string Type
        {
            get
            {
                return m_Type;
            }
            set
            {
                m_Type = value;
            }
        }

        public string Member
        {
            get
            {
                return m_Member;
            }
            set
            {
                m_Member = value;
            }
        }

        public string Floor
        {
            get
            {
                return m_Floor;
            }
            set
            {
                m_Floor = value;
            }
        }

        public string Code
        {
            get
            {
                return m_Code;
            }
            set
            {
                m_Code = value;
            }
        }

        public string Location
        {
            get
            {
                return m_Location;
            }
            set
            {
                m_Location = value;
            }
        }

        public string Tag
        {
            get
            {
                return m_Tag;
            }
            set
            {
                m_Tag = value;
            }
        }
    }
}
