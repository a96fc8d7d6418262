/*
 * Keeps program-wide initial values in static fields. There is a cover value for each of column,
 * beam, wall, slab and footing, and an add value for column, beam, wall and footing. Each value
 * starts at 0f and is read and written through static get/set properties, so all callers share one
 * copy and a write from anywhere is seen everywhere. No value is range-checked, so zero or
 * negative settings pass through as given.
 */
namespace RcDesigner
{
    // 初期値クラス
    public class Default
    {
        /// <summary>
        /// Static fields are initialised once, so code that reads a property before any assignment
        /// gets 0f rather than an error.
        /// </summary>
        private static float m_CoverColumn = 0f;
        private static float m_CoverBeam = 0f;
        private static float m_CoverWall = 0f;
        private static float m_CoverSlab = 0f;
        private static float m_CoverFooting = 0f;
        private static float m_AddColumn = 0f;
        private static float m_AddBeam = 0f;
        private static float m_AddWall = 0f;
        private static float m_AddFooting = 0f;
        private static Fix m_FixColumnBottom = null;

        /// <summary>
        /// The constructor does nothing because every member is static; an instance adds no state
        /// and none is needed to reach the values.
        /// </summary>
        public Default()
        {
        }

        #region 初期値

        //柱
        public static float CoverColumn
        {
            get
            {
                return m_CoverColumn;
            }
            set
            {
                m_CoverColumn = value;
            }
        }

        //梁
        public static float CoverBeam
        {
            get
            {
                return m_CoverBeam;
            }
            set
            {
                m_CoverBeam = value;
            }
        }

        //壁
        public static float CoverWall
        {
            get
            {
                return m_CoverWall;
            }
            set
            {
                m_CoverWall = value;
            }
        }

        //スラブ
        public static float CoverSlab
        {
            get
            {
                return m_CoverSlab;
            }
            set
            {
                m_CoverSlab = value;
            }
        }

        //基礎
        public static float CoverFooting
        {
            get
            {
                return m_CoverFooting;
            }
            set
            {
                m_CoverFooting = value;
            }
        }

        //柱
        public static float AddColumn
        {
            // The add values are separate from the cover values; setting one never changes the
            // other, and there is no slab entry among them.
            get
            {
                return m_AddColumn;
            }
            set
            {
                m_AddColumn = value;
            }
        }

        //梁
        public static float AddBeam
        {
            get
            {
                return m_AddBeam;
            }
            set
            {
                m_AddBeam = value;
            }
        }

        //壁
        public static float AddWall
        {
            get
            {
                return m_AddWall;
            }
            set
            {
                m_AddWall = value;
            }
        }

        //基礎
        public static float AddFooting
        {
            get
            {
                return m_AddFooting;
            }
            set
            {
                m_AddFooting = value;
            }
        }

        #endregion
    }
}
