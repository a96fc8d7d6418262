/*
 * Renders a string in a given font into an OpenGL texture once, then hands back the same texture
 * for the same text and font. GetOrCreate measures the string with GDI+, draws it into a 32-bit
 * bitmap, flips it for GL's row order and uploads it. Clear deletes every stored texture. Both
 * methods issue GL calls, so they need a current GL context.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using OpenTK.Graphics.OpenGL;

namespace SYRALIO
{
    /// <summary>
    /// 文字列のテクスチャ(文字列とフォントごとに1つ作って使い回す)
    /// </summary>
    public static class TextTextureCache
    {
        /// <summary>
        /// Maps the joined key to the GL texture name and the bitmap's width and height in pixels,
        /// returned exactly as stored.
        /// </summary>
        private static Dictionary<string, (int texId, int pixW, int pixH)> m_Cache = new Dictionary<string, (int texId, int pixW, int pixH)>();

        /// <summary>
        /// テクスチャを削除して空にする
        /// </summary>
        public static void Clear()
        {
            // Each GL texture is deleted before its entry is dropped, so nothing stays allocated
            // on the GPU once the dictionary is empty.
            foreach (var item in m_Cache.Values) GL.DeleteTexture(item.texId);
            m_Cache.Clear();
        }

        /// <summary>
        /// 文字列のテクスチャ(黒文字、背景は透明)と、その画素の幅・高さ
        /// </summary>
        public static (int texId, int pixW, int pixH) GetOrCreate(string text, Font font)
        {
            // Example key: text "A1" in font "X", size 9, regular style gives "A1|X|9|Regular".
            // Other font properties are not part of the key.
            string key = text + "|" + font.Name + "|" + font.Size + "|" + font.Style;
            if (m_Cache.ContainsKey(key)) return m_Cache[key];

            Size size;
            using (Bitmap b = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(b))
            {
                // Measuring needs a Graphics, so a throw-away 1 × 1 bitmap supplies one; Ceiling
                // rounds the size up to whole pixels.
                size = Size.Ceiling(g.MeasureString(text, font));
            }
            // An empty string can measure to zero width, and a Bitmap of size zero throws, so both
            // sides are held at 1 or more.
            size = new Size(Math.Max(1, size.Width), Math.Max(1, size.Height));
            using (Bitmap bmp = new Bitmap(size.Width, size.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.Transparent);
                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                    g.DrawString(text, font, Brushes.Black, 0, 0);
                }
                // GLのテクスチャは下の行から始まるので上下を反転する
                bmp.RotateFlip(RotateFlipType.RotateNoneFlipY);
                // A locked Format32bppArgb bitmap holds bytes in B, G, R, A order on little-endian
                // machines, which is why the upload below says Bgra.
                BitmapData data = bmp.LockBits(new Rectangle(Point.Empty, size), ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                int texId = GL.GenTexture();
                GL.BindTexture(TextureTarget.Texture2D, texId);
                // Linear filtering without mipmaps is set here; GL's default minification filter
                // expects mipmaps and would leave this single-level texture incomplete.
                GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)TextureMinFilter.Linear);
                GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, (int)TextureMagFilter.Linear);
                // No row stride is passed, which works because 32-bit rows carry no padding.
                GL.TexImage2D(TextureTarget.Texture2D, 0, PixelInternalFormat.Rgba8, size.Width, size.Height, 0, OpenTK.Graphics.OpenGL.PixelFormat.Bgra, PixelType.UnsignedByte, data.Scan0);
                GL.BindTexture(TextureTarget.Texture2D, 0);
                // Unlocked only after TexImage2D has copied the pixels out of Scan0.
                bmp.UnlockBits(data);
                m_Cache[key] = (texId, size.Width, size.Height);
            }
            return m_Cache[key];
        }
    }
}
