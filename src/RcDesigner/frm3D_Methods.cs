/*
 * Implements color-based mouse picking for the 3D view. An offscreen framebuffer with an RGBA8
 * color texture and a 24-bit depth renderbuffer is created at a given size. Each visible
 * structural body with a nonzero PickId is drawn into it in a flat color, and the pixel under the
 * mouse is read back and decoded into an id. That id is looked up in m_PickIdMap, so
 * BuildPickIdMap has to be run before PickObject. After the read, the window framebuffer,
 * viewport, clear color and projection are restored.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SYRALIO;
using OpenTK.Graphics.OpenGL;
using OpenTK.Mathematics;

namespace RcDesigner
{
    public partial class frm3D
    {
        #region Method

        #region vm3D

        /// <summary>
        /// Pic FBO 저장
        /// * Main.3D ViewMode3D() 참조
        /// </summary>
        private void InitPickingFbo(int width, int height)
        {
            // The stored size is used later by PickObject to reject out-of-range mouse positions
            // and to flip the Y coordinate.
            m_PickWidth = width;
            m_PickHeight = height;

            // FBO 생성
            m_PickFbo = GL.GenFramebuffer();
            GL.BindFramebuffer(FramebufferTarget.Framebuffer, m_PickFbo);

            // Color texture
            m_PickColorTex = GL.GenTexture();
            GL.BindTexture(TextureTarget.Texture2D, m_PickColorTex);
            GL.TexImage2D(
                TextureTarget.Texture2D,
                0,
                PixelInternalFormat.Rgba8,
                width,
                height,
                0,
                PixelFormat.Rgba,
                PixelType.UnsignedByte,
                IntPtr.Zero
            );
            // Nearest filtering keeps texel values unblended, since pick colors must stay exact
            // byte values.
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)TextureMinFilter.Nearest);
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, (int)TextureMagFilter.Nearest);

            GL.FramebufferTexture2D(
                FramebufferTarget.Framebuffer,
                FramebufferAttachment.ColorAttachment0,
                TextureTarget.Texture2D,
                m_PickColorTex,
                0
            );

            // Depth buffer
            m_PickDepthRbo = GL.GenRenderbuffer();
            GL.BindRenderbuffer(RenderbufferTarget.Renderbuffer, m_PickDepthRbo);
            // With a depth attachment and depth testing, only the nearest body's color survives at
            // each pixel.
            GL.RenderbufferStorage(
                RenderbufferTarget.Renderbuffer,
                RenderbufferStorage.DepthComponent24,
                width,
                height
            );
            GL.FramebufferRenderbuffer(
                FramebufferTarget.Framebuffer,
                FramebufferAttachment.DepthAttachment,
                RenderbufferTarget.Renderbuffer,
                m_PickDepthRbo
            );

            // An incomplete framebuffer, such as one with a zero width or height, is reported as
            // an exception carrying the status.
            var status = GL.CheckFramebufferStatus(FramebufferTarget.Framebuffer);
            if (status != FramebufferErrorCode.FramebufferComplete)
                throw new Exception("Picking FBO incomplete: " + status);

            // Unbinding returns normal rendering to the window's framebuffer.
            GL.BindFramebuffer(FramebufferTarget.Framebuffer, 0);

        }
        /// <summary>
        /// Each handle is zeroed after deletion, so a second call does nothing and InitPickingFbo
        /// can create fresh objects.
        /// </summary>
        private void DeletePickingFbo()
        {
            if (m_PickColorTex != 0)
            {
                GL.DeleteTexture(m_PickColorTex);
                m_PickColorTex = 0;
            }
            if (m_PickDepthRbo != 0)
            {
                GL.DeleteRenderbuffer(m_PickDepthRbo);
                m_PickDepthRbo = 0;
            }
            if (m_PickFbo != 0)
            {
                GL.DeleteFramebuffer(m_PickFbo);
                m_PickFbo = 0;
            }
        }

        /// <summary>
        /// Pic ID 조회
        /// </summary>
        private void BuildPickIdMap()
        {
            // Clearing first keeps ids from an earlier model from resolving. Bodies with PickId 0
            // are left out. If two bodies share an id, the later category wins, so a column and a
            // beam with the same id map to the beam.
            m_PickIdMap.Clear();

            foreach (var b in m_BodyColumn)
                if (b.PickId != 0) m_PickIdMap[b.PickId] = b;

            foreach (var b in m_BodyBeam)
                if (b.PickId != 0) m_PickIdMap[b.PickId] = b;

            foreach (var b in m_BodyWall)
                if (b.PickId != 0) m_PickIdMap[b.PickId] = b;

            foreach (var b in m_BodySlab)
                if (b.PickId != 0) m_PickIdMap[b.PickId] = b;

            foreach (var b in m_BodyFooting)
                if (b.PickId != 0) m_PickIdMap[b.PickId] = b;
        }
        /// <summary>
        /// Unlike the map, this keeps every visible body with the id, in category order. It returns
        /// an empty list when none match or all categories are unchecked.
        /// </summary>
        private List<BufferGLX> GetBuffersByPickId(int pickId)
        {
            var list = new List<BufferGLX>();

            if (chkBodyColumn.Checked)
                list.AddRange(m_BodyColumn.Where(b => b.PickId == pickId));

            if (chkBodyBeam.Checked)
                list.AddRange(m_BodyBeam.Where(b => b.PickId == pickId));

            if (chkBodyWall.Checked)
                list.AddRange(m_BodyWall.Where(b => b.PickId == pickId));

            if (chkBodySlab.Checked)
                list.AddRange(m_BodySlab.Where(b => b.PickId == pickId));

            if (chkBodyFooting.Checked)
                list.AddRange(m_BodyFooting.Where(b => b.PickId == pickId));

            return list;
        }
        #endregion vm3D

        #region vp3D : Pick Object

        public BufferGLX PickObject(int mouseX, int mouseY, Matrix4 view, Matrix4 projection)
        {
            // Returns null before the picking framebuffer is ready and for coordinates outside its
            // size.
            if (!m_PickFboInitialized)
                return null;

            // 그리기 영역 외 영역 포함시 예외처리
            if (mouseX < 0 || mouseY < 0 || mouseX >= m_PickWidth || mouseY >= m_PickHeight)
                return null;

            int pickId = 0;
            try
            {
                // OpenGL Send 에 사용된 Context
                glc.MakeCurrent();

                // FBO 적용
                GL.BindFramebuffer(FramebufferTarget.Framebuffer, m_PickFbo);

                // Canvas 적용
                GL.Viewport(0, 0, m_PickWidth, m_PickHeight);

                // 색상 저장
                GL.ClearColor(0, 0, 0, 0);
                // Clearing to all zeros makes the empty background decode to id 0, which returns
                // null.
                GL.Clear(ClearBufferMask.ColorBufferBit | ClearBufferMask.DepthBufferBit);

                // 표시부 그리 적용
                GL.MatrixMode(MatrixMode.Projection);
                GL.LoadMatrix(ref projection);
                GL.MatrixMode(MatrixMode.Modelview);
                GL.LoadMatrix(ref view);

                DrawPicked(); // ★ 피킹용 draw

                GL.Flush();
                // Finish blocks until drawing completes, so ReadPixels sees the finished frame.
                GL.Finish();

                // 화면 좌표 → OpenGL 좌표 변환
                byte[] pixel = new byte[4];
                // Window Y runs downward but GL rows run upward. For example, with a height of
                // 600, mouseY 0 reads row 599.
                int readY = m_PickHeight - 1 - mouseY;

                // Color 읽기가 완료될때까지 대기 필요
                GL.ReadPixels(mouseX, readY, 1, 1, PixelFormat.Rgba, PixelType.UnsignedByte, pixel);

                // Color → 피킹 ID복원
                pickId = pixel[0] | (pixel[1] << 8) | (pixel[2] << 16);
            }
            finally
            {
                // OpenGL → 실제 화면으로 복귀
                GL.BindFramebuffer(FramebufferTarget.Framebuffer, 0);
                // Restores the viewport to the control's current size for normal drawing.
                GL.Viewport(0, 0, glc.Width, glc.Height);
                GL.ClearColor(glc.BackColor);

                // 원래 MainCamera 투영 행렬로 복원
                SetupProjection();
            }

            // The id comes from red as the low byte, then green, then blue; alpha is ignored. For
            // example, pixel (5,1,0) gives 5 + 256 = 261, and only the low 24 bits of an id can be
            // recovered.
            if (pickId == 0)
                return null;

            BufferGLX buffer;
            // An id missing from the map, for example after the bodies change without a rebuild,
            // leaves buffer null.
            m_PickIdMap.TryGetValue(pickId, out buffer);
            return buffer;
        }
        private void DrawPicked()
        {
            // Emission 영향 제거
            GL.PushAttrib(AttribMask.CurrentBit | AttribMask.PolygonBit | AttribMask.EnableBit | AttribMask.LightingBit);
            // Lighting, texturing, blending and multisampling would change the written bytes and
            // so decode to the wrong id. PopAttrib restores them afterwards.
            GL.Disable(EnableCap.Lighting);
            GL.Disable(EnableCap.Texture2D);
            GL.Disable(EnableCap.Blend);
            GL.Disable(EnableCap.Multisample);

            GL.Enable(EnableCap.DepthTest);
            GL.ShadeModel(ShadingModel.Flat);

            // Only checked categories are drawn, the same filter that GetBuffersByPickId applies.
            if (chkBodyColumn.Checked) DrawPickedObject(m_BodyColumn);
            if (chkBodyBeam.Checked) DrawPickedObject(m_BodyBeam);
            if (chkBodyWall.Checked) DrawPickedObject(m_BodyWall);
            if (chkBodySlab.Checked) DrawPickedObject(m_BodySlab);
            if (chkBodyFooting.Checked) DrawPickedObject(m_BodyFooting);

            // The buffer binding isn't part of the pushed attributes, so it is reset by hand.
            GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
            GL.PopAttrib();
        }
        private void DrawPickedObject(List<BufferGLX> list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                BufferGLX buffer = list[i];
                // Id 0 is skipped because it already stands for the background.
                if (buffer.PickId == 0)
                    continue;

                GL.Color4(buffer.PickColor);

                GL.EnableClientState(ArrayCap.VertexArray);
                GL.BindBuffer(BufferTarget.ArrayBuffer, buffer.Number);
                // A stride of 24 bytes means six floats per vertex, of which only the first three,
                // the position, are read. NofVertices is divided by 6, so it counts floats; for
                // example, 36 floats draw 6 vertices.
                GL.VertexPointer(3, VertexPointerType.Float, 24, 0);
                GL.DrawArrays(buffer.PrimitiveType, 0, buffer.NofVertices / 6);
                GL.DisableClientState(ArrayCap.VertexArray);
            }
        }

        #endregion vp3D

        /// <summary>
        /// Disposes the form's components container when disposing, then passes on to the base
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Method
    }
}
