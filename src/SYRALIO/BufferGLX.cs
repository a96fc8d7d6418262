/*
 * Holds one OpenGL buffer number plus its drawing attributes: primitive type, float count, color
 * with alpha, pick ID, optional texture and a representative point. The constructor keeps only the
 * length of the vertex array, not the array itself. PickColor packs PickId into the red, green and
 * blue bytes, so reading a pixel's bytes back gives the ID as R + G×256 + B×65536. Texture fields
 * and DistPoint are set afterwards through their setters.
 */
using System.Drawing;
using OpenTK.Graphics.OpenGL;
using OpenTK.Mathematics;

namespace SYRALIO
{
    /// <summary>
    /// 描画用バッファ(GLのバッファ番号と描画の属性)
    /// NofVertices は頂点配列の要素数(float の数)
    /// </summary>
    public class BufferGLX
    {
        #region privateメンバ
        private int m_Id = 0;                               // 図形のID
        private string m_Name = string.Empty;               // 名前("ColumnBody"など)
        private int m_Number = 0;                           // GLのバッファ番号
        private PrimitiveType m_PrimitiveType = PrimitiveType.Triangles;
        private int m_NofVertices = 0;                      // 頂点配列の要素数
        private Color m_Color = Color.Black;                // 色(Aは透明度)
        private int m_PickId = 0;                           // ピック用ID(0はピック対象外)
        private int m_TextureId = 0;                        // テクスチャ番号(0はなし)
        private int m_TexCoordNumber = 0;                   // テクスチャ座標のバッファ番号(0はなし)
        private float[] m_TexCoords = null;                 // テクスチャ座標
        private Point3D m_DistPoint = Point3D.Empty;        // 代表位置
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Gives id 0 and, through the defaults, alpha 255 and pick ID 0, which the field comment
        /// marks as not pickable.
        /// </summary>
        public BufferGLX(string name, int number, PrimitiveType type, float[] vertices, Color color)
            : this(0, name, number, type, vertices, color)
        {
        }
        public BufferGLX(int id, string name, int number, PrimitiveType type, float[] vertices, Color color, byte alpha = 255, int pickId = 0)
        {
            m_Id = id;
            m_Name = name;
            m_Number = number;
            m_PrimitiveType = type;
            // Counts floats, not vertices: with normals each vertex takes six floats, so four
            // vertices give 24.
            m_NofVertices = vertices.Length;
            // The alpha argument replaces whatever alpha the passed color had; the default 255 is
            // opaque.
            m_Color = Color.FromArgb(alpha, color);
            m_PickId = pickId;
        }
        #endregion

        #region プロパティ
        public int Id { get { return m_Id; } }
        public string Name { get { return m_Name; } }
        public int Number { get { return m_Number; } }
        public PrimitiveType PrimitiveType { get { return m_PrimitiveType; } }
        public int NofVertices { get { return m_NofVertices; } }
        public Color Color { get { return m_Color; } }
        /// <summary>
        /// Built with the byte overload, so each 0–255 channel becomes a 0–1 float.
        /// </summary>
        public Color4 Color4 { get { return new Color4(m_Color.R, m_Color.G, m_Color.B, m_Color.A); } }
        /// <summary>
        /// Depends only on TextureId being non-zero; TexCoords and TexCoordNumber are not checked.
        /// </summary>
        public bool IsTextured { get { return m_TextureId != 0; } }
        public int PickId
        {
            get { return m_PickId; }
            set { m_PickId = value; }
        }
        /// <summary>
        /// ピック用の色(R:IDの下位8ビット、G:次の8ビット、B:その次の8ビット)
        /// </summary>
        public Color4 PickColor
        {
            // Example: PickId 70000 is 0x011170, giving R 112, G 17 and B 1. Bits above the lowest
            // 24 are dropped, and alpha is always 255.
            get { return new Color4((byte)(m_PickId & 0xFF), (byte)((m_PickId >> 8) & 0xFF), (byte)((m_PickId >> 16) & 0xFF), 255); }
        }
        public int TextureId
        {
            get { return m_TextureId; }
            set { m_TextureId = value; }
        }
        public int TexCoordNumber
        {
            get { return m_TexCoordNumber; }
            set { m_TexCoordNumber = value; }
        }
        public float[] TexCoords
        {
            get { return m_TexCoords; }
            set { m_TexCoords = value; }
        }
        public Point3D DistPoint
        {
            get { return m_DistPoint; }
            set { m_DistPoint = value; }
        }
        #endregion
    }
}
