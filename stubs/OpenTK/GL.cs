// Stand-in for OpenTK 4's OpenTK.Graphics.OpenGL (compatibility profile): the GL functions and
// enum members the 3D view names, forwarded to OpenTK 2.0.0's GL (extern alias TK2). Until a
// GLControl has made a context current every call does nothing, Gen* hand out fresh ids and
// CheckFramebufferStatus reports a complete framebuffer, so the program runs where GL can't be had.
extern alias TK2;

using System;
using G = TK2::OpenTK.Graphics.OpenGL;

namespace OpenTK.Graphics.OpenGL
{
    public static class GL
    {
        private static int s_NextId = 0;

        /// <summary>
        /// GLControl がコンテキストを作りカレントにして関数を読み込んだら true
        /// </summary>
        internal static bool ContextReady { get; set; }

        private static int NewId(Func<int> gen)
        {
            return ContextReady ? gen() : ++s_NextId;
        }

        public static int GenBuffer() => NewId(G.GL.GenBuffer);
        public static int GenTexture() => NewId(G.GL.GenTexture);
        public static int GenFramebuffer() => NewId(G.GL.GenFramebuffer);
        public static int GenRenderbuffer() => NewId(G.GL.GenRenderbuffer);

        public static void DeleteBuffer(int id) { if (ContextReady) G.GL.DeleteBuffer(id); }
        public static void DeleteTexture(int id) { if (ContextReady) G.GL.DeleteTexture(id); }
        public static void DeleteFramebuffer(int id) { if (ContextReady) G.GL.DeleteFramebuffer(id); }
        public static void DeleteRenderbuffer(int id) { if (ContextReady) G.GL.DeleteRenderbuffer(id); }

        public static void BindBuffer(BufferTarget target, int id) { if (ContextReady) G.GL.BindBuffer((G.BufferTarget)target, id); }
        public static void BindTexture(TextureTarget target, int id) { if (ContextReady) G.GL.BindTexture((G.TextureTarget)target, id); }
        public static void BindFramebuffer(FramebufferTarget target, int id) { if (ContextReady) G.GL.BindFramebuffer((G.FramebufferTarget)target, id); }
        public static void BindRenderbuffer(RenderbufferTarget target, int id) { if (ContextReady) G.GL.BindRenderbuffer((G.RenderbufferTarget)target, id); }

        public static void BufferData<T>(BufferTarget target, int size, T[] data, BufferUsageHint usage) where T : struct
        {
            if (ContextReady) G.GL.BufferData((G.BufferTarget)target, size, data, (G.BufferUsageHint)usage);
        }

        public static void MatrixMode(MatrixMode mode) { if (ContextReady) G.GL.MatrixMode((G.MatrixMode)mode); }
        public static void LoadIdentity() { if (ContextReady) G.GL.LoadIdentity(); }
        public static void LoadMatrix(ref Mathematics.Matrix4 mat) { if (ContextReady) G.GL.LoadMatrix(mat.ToArray()); }
        public static void Viewport(int x, int y, int width, int height) { if (ContextReady) G.GL.Viewport(x, y, width, height); }

        public static void Enable(EnableCap cap) { if (ContextReady) G.GL.Enable((G.EnableCap)cap); }
        public static void Disable(EnableCap cap) { if (ContextReady) G.GL.Disable((G.EnableCap)cap); }
        public static void EnableClientState(ArrayCap array) { if (ContextReady) G.GL.EnableClientState((G.ArrayCap)array); }
        public static void DisableClientState(ArrayCap array) { if (ContextReady) G.GL.DisableClientState((G.ArrayCap)array); }

        public static void Light(LightName light, LightParameter pname, float[] values) { if (ContextReady) G.GL.Light((G.LightName)light, (G.LightParameter)pname, values); }
        public static void Material(MaterialFace face, MaterialParameter pname, float[] values) { if (ContextReady) G.GL.Material((G.MaterialFace)face, (G.MaterialParameter)pname, values); }
        public static void ShadeModel(ShadingModel mode) { if (ContextReady) G.GL.ShadeModel((G.ShadingModel)mode); }
        public static void BlendFunc(BlendingFactor src, BlendingFactor dst) { if (ContextReady) G.GL.BlendFunc((G.BlendingFactorSrc)src, (G.BlendingFactorDest)dst); }
        public static void PushAttrib(AttribMask mask) { if (ContextReady) G.GL.PushAttrib((G.AttribMask)mask); }
        public static void PopAttrib() { if (ContextReady) G.GL.PopAttrib(); }

        public static void VertexPointer(int size, VertexPointerType type, int stride, int offset) { if (ContextReady) G.GL.VertexPointer(size, (G.VertexPointerType)type, stride, offset); }
        public static void NormalPointer(NormalPointerType type, int stride, int offset) { if (ContextReady) G.GL.NormalPointer((G.NormalPointerType)type, stride, offset); }
        public static void TexCoordPointer(int size, TexCoordPointerType type, int stride, int offset) { if (ContextReady) G.GL.TexCoordPointer(size, (G.TexCoordPointerType)type, stride, offset); }
        public static void DrawArrays(PrimitiveType mode, int first, int count) { if (ContextReady) G.GL.DrawArrays((G.PrimitiveType)mode, first, count); }

        public static void Color4(float red, float green, float blue, float alpha) { if (ContextReady) G.GL.Color4(red, green, blue, alpha); }
        public static void Color4(Mathematics.Color4 color) => Color4(color.R, color.G, color.B, color.A);
        public static void ClearColor(float red, float green, float blue, float alpha) { if (ContextReady) G.GL.ClearColor(red, green, blue, alpha); }
        public static void ClearColor(System.Drawing.Color color) { if (ContextReady) G.GL.ClearColor(color); }
        public static void Clear(ClearBufferMask mask) { if (ContextReady) G.GL.Clear((G.ClearBufferMask)mask); }
        public static void Flush() { if (ContextReady) G.GL.Flush(); }
        public static void Finish() { if (ContextReady) G.GL.Finish(); }

        public static void TexEnv(TextureEnvTarget target, TextureEnvParameter pname, float value) { if (ContextReady) G.GL.TexEnv((G.TextureEnvTarget)target, (G.TextureEnvParameter)pname, value); }
        public static void TexParameter(TextureTarget target, TextureParameterName pname, int value) { if (ContextReady) G.GL.TexParameter((G.TextureTarget)target, (G.TextureParameterName)pname, value); }
        public static void TexImage2D(TextureTarget target, int level, PixelInternalFormat internalFormat, int width, int height, int border, PixelFormat format, PixelType type, IntPtr pixels)
        {
            if (ContextReady) G.GL.TexImage2D((G.TextureTarget)target, level, (G.PixelInternalFormat)internalFormat, width, height, border, (G.PixelFormat)format, (G.PixelType)type, pixels);
        }

        public static void FramebufferTexture2D(FramebufferTarget target, FramebufferAttachment attachment, TextureTarget texTarget, int texture, int level)
        {
            if (ContextReady) G.GL.FramebufferTexture2D((G.FramebufferTarget)target, (G.FramebufferAttachment)attachment, (G.TextureTarget)texTarget, texture, level);
        }
        public static void RenderbufferStorage(RenderbufferTarget target, RenderbufferStorage internalFormat, int width, int height)
        {
            if (ContextReady) G.GL.RenderbufferStorage((G.RenderbufferTarget)target, (G.RenderbufferStorage)internalFormat, width, height);
        }
        public static void FramebufferRenderbuffer(FramebufferTarget target, FramebufferAttachment attachment, RenderbufferTarget rbTarget, int renderbuffer)
        {
            if (ContextReady) G.GL.FramebufferRenderbuffer((G.FramebufferTarget)target, (G.FramebufferAttachment)attachment, (G.RenderbufferTarget)rbTarget, renderbuffer);
        }
        public static FramebufferErrorCode CheckFramebufferStatus(FramebufferTarget target)
        {
            return ContextReady ? (FramebufferErrorCode)G.GL.CheckFramebufferStatus((G.FramebufferTarget)target) : FramebufferErrorCode.FramebufferComplete;
        }

        public static void ReadPixels(int x, int y, int width, int height, PixelFormat format, PixelType type, byte[] pixels)
        {
            if (ContextReady) G.GL.ReadPixels(x, y, width, height, (G.PixelFormat)format, (G.PixelType)type, pixels);
        }
    }

    // 以下、名前の使われている列挙値のみ(値はOpenGLの定数)

    public enum ArrayCap { VertexArray = 0x8074, NormalArray = 0x8075, TextureCoordArray = 0x8078 }

    [Flags]
    public enum AttribMask { CurrentBit = 0x1, PolygonBit = 0x8, LightingBit = 0x40, EnableBit = 0x2000 }

    public enum BlendingFactor { SrcAlpha = 0x0302, OneMinusSrcAlpha = 0x0303 }

    public enum BufferTarget { ArrayBuffer = 0x8892 }

    public enum BufferUsageHint { StaticDraw = 0x88E4 }

    [Flags]
    public enum ClearBufferMask { DepthBufferBit = 0x100, ColorBufferBit = 0x4000 }

    public enum EnableCap
    {
        CullFace = 0x0B44, Lighting = 0x0B50, DepthTest = 0x0B71, Blend = 0x0BE2, Texture2D = 0x0DE1,
        Light0 = 0x4000, RescaleNormal = 0x803A, Multisample = 0x809D
    }

    public enum FramebufferAttachment { ColorAttachment0 = 0x8CE0, DepthAttachment = 0x8D00 }

    public enum FramebufferErrorCode { FramebufferComplete = 0x8CD5 }

    public enum FramebufferTarget { Framebuffer = 0x8D40 }

    public enum LightName { Light0 = 0x4000 }

    public enum LightParameter { Ambient = 0x1200, Diffuse = 0x1201, Position = 0x1203 }

    public enum MaterialFace { Front = 0x0404 }

    public enum MaterialParameter { Diffuse = 0x1201 }

    public enum MatrixMode { Modelview = 0x1700, Projection = 0x1701 }

    public enum NormalPointerType { Float = 0x1406 }

    /// <summary>
    /// Bgra は文字テクスチャ(TextTextureCache)の転送用
    /// </summary>
    public enum PixelFormat { Rgba = 0x1908, Bgra = 0x80E1 }

    public enum PixelInternalFormat { Rgba8 = 0x8058 }

    public enum PixelType { UnsignedByte = 0x1401 }

    public enum PrimitiveType { Lines = 0x1, LineLoop = 0x2, Triangles = 0x4, Quads = 0x7 }

    public enum RenderbufferStorage { DepthComponent24 = 0x81A6 }

    public enum RenderbufferTarget { Renderbuffer = 0x8D41 }

    public enum ShadingModel { Flat = 0x1D00 }

    public enum TexCoordPointerType { Float = 0x1406 }

    public enum TextureEnvMode { Modulate = 0x2100 }

    public enum TextureEnvParameter { TextureEnvMode = 0x2200 }

    public enum TextureEnvTarget { TextureEnv = 0x2300 }

    public enum TextureMagFilter { Nearest = 0x2600, Linear = 0x2601 }

    public enum TextureMinFilter { Nearest = 0x2600, Linear = 0x2601 }

    public enum TextureParameterName { TextureMagFilter = 0x2800, TextureMinFilter = 0x2801 }

    public enum TextureTarget { Texture2D = 0x0DE1 }

    public enum VertexPointerType { Float = 0x1406 }
}
