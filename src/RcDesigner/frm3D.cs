/*
 * Shows a structural model in an OpenGL control and lets the user orbit, pan, zoom, walk with the
 * keys, and click parts to select them. On the first glc_Load it builds vertex buffers for the
 * baselines and for the concrete and bar lists of five member kinds. Later calls, made through
 * btnRedraw, rebuild only the bar lists whose Rcd change flags are set. The camera is kept twice:
 * as eye and target points, and as distance, azimuth and elevation around the target. Each change
 * to one form is followed by a call that recomputes the other. glc_Paint stores the view matrix it
 * draws with, and mouse-up picking reuses it, so a click is tested against the frame on screen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SYRALIO;

namespace RcDesigner
{
    public partial class frm3D : Form
    {
        // 移動限界
        private const float m_MinDistance = 200.0f;
        private const float m_MaxDistance = 50000.0f;
        /// <summary>
        /// Keeps elevation just short of straight up or down. At exactly ±π/2 the view direction
        /// would be parallel to the UnitZ up vector given to LookAt, and the Cross(forward, UnitZ)
        /// used by panning would be a zero vector.
        /// </summary>
        private const float m_ElevationLimit = 1.5607964f;   // π/2 - 0.01

        // マウス操作関連
        private Point m_LastMousePos;
        /// <summary>
        /// m_LastMousePos moves with every MouseMove and gives the per-event deltas. m_MouseDownPos
        /// stays at the press point and is only used for the drag test.
        /// </summary>
        private Point m_MouseDownPos;
        /// <summary>
        /// The test uses a strict greater-than on each axis separately. A move of exactly 4 pixels
        /// in both X and Y still counts as a click, while 5 pixels on either axis makes it a drag.
        /// </summary>
        private const int DRAG_THRESHOLD = 4;    // 4ピクセル以上動いたらドラッグとみなす
        // マウス感度
        private const float m_RotateSpeed = 0.001f;
        /// <summary>
        /// Multiplied by m_Distance, so panning scales with zoom: at distance 10000 each pixel
        /// moves the target 10 units.
        /// </summary>
        private const float m_PanSpeed = 0.001f;
        /// <summary>
        /// One wheel notch (Delta 120) gives a factor of 0.9 when zooming in and 1.1 when zooming
        /// out.
        /// </summary>
        private const float m_ZoomSpeed = 0.1f;     // 10%ずつ変化

        // ピッキング
        private int m_PickFbo;
        private int m_PickColorTex;
        private int m_PickDepthRbo;
        private int m_PickWidth;
        private int m_PickHeight;

        // コントロール
        private System.Windows.Forms.StatusStrip sts;
        private System.Windows.Forms.ToolStripStatusLabel sl;
        private System.Windows.Forms.GroupBox grpBody;
        private System.Windows.Forms.CheckBox chkBody;
        private System.Windows.Forms.CheckBox chkBodyFooting;
        private System.Windows.Forms.CheckBox chkBodySlab;
        private System.Windows.Forms.CheckBox chkBodyWall;
        private System.Windows.Forms.CheckBox chkBodyBeam;
        private System.Windows.Forms.CheckBox chkBodyColumn;
        private System.Windows.Forms.GroupBox grpRebar;
        private System.Windows.Forms.CheckBox chkBarFooting;
        private System.Windows.Forms.CheckBox chkBarSlab;
        private System.Windows.Forms.CheckBox chkBarWall;
        private System.Windows.Forms.CheckBox chkBarBeam;
        private System.Windows.Forms.CheckBox chkBarColumn;
        private System.Windows.Forms.CheckBox chkBar;
        private DrawingPanel dpLegend;
        private OpenTK.GLControl.GLControl glc;
        private System.Windows.Forms.ToolTip tip;
        private System.Windows.Forms.Timer tm;
        private System.Windows.Forms.Button btnRedraw;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Supplies the floor level and the per-kind change flags that decide which bar buffers
        /// glc_Load rebuilds.
        /// </summary>
        private Rcd? m_Rcd = null;
        private DrawingPanel m_Dp = null;
        private string m_Floor = string.Empty;
        /// <summary>
        /// Height from Rcd.GetLevel for the floor given to the constructor. Both home positions are
        /// placed relative to it.
        /// </summary>
        private float m_Level = 0;

        private frmSecColumn? m_FormSecColumn = null;

        /// <summary>
        /// One buffer list per drawn category. glc_Paint draws bars, then bodies, then m_BaseLine.
        /// m_BaseLine holds both plain line buffers and textured label buffers, told apart by
        /// IsTextured.
        /// </summary>
        private List<BufferGLX> m_BaseLine = new List<BufferGLX>();
        private List<BufferGLX> m_BodyColumn = new List<BufferGLX>();
        private List<BufferGLX> m_BodyBeam = new List<BufferGLX>();
        private List<BufferGLX> m_BodyWall = new List<BufferGLX>();
        private List<BufferGLX> m_BodySlab = new List<BufferGLX>();
        private List<BufferGLX> m_BodyFooting = new List<BufferGLX>();
        private List<BufferGLX> m_BarColumn = new List<BufferGLX>();
        private List<BufferGLX> m_BarBeam = new List<BufferGLX>();
        private List<BufferGLX> m_BarWall = new List<BufferGLX>();
        private List<BufferGLX> m_BarSlab = new List<BufferGLX>();
        private List<BufferGLX> m_BarFooting = new List<BufferGLX>();

        private Color m_BodyColor = Color.Teal;
        /// <summary>
        /// Applied to every concrete buffer in place of its own alpha. 50/255 gives about 20%
        /// opacity, so bars drawn earlier show through. Bars keep the alpha of their own color.
        /// </summary>
        private byte m_BodyAlpha = 50;
        /// <summary>
        /// m_Target and m_Eye are what glc_Paint uses. m_Distance, m_Azimuth and m_Elevation
        /// describe the eye relative to the target. After editing the points, call
        /// UpdateSphericalFromEye; after editing the angles or distance, call
        /// UpdateEyeFromSpherical. The initial m_Distance of 5 is replaced on the first load, when
        /// the home points are converted.
        /// </summary>
        private OpenTK.Mathematics.Vector3 m_Target = OpenTK.Mathematics.Vector3.Zero;
        private OpenTK.Mathematics.Vector3 m_Eye = OpenTK.Mathematics.Vector3.Zero;
        private Point3D m_Center = Point3D.Empty;
        private float m_Distance = 5.0f;
        private float m_Azimuth = 0.0f;
        private float m_Elevation = 0.0f;
        /// <summary>
        /// Rotating is set by a left press; panning is set by a middle or right press. Dragging
        /// becomes true once the threshold is passed, and glc_MouseUp uses it to tell a click from
        /// a drag.
        /// </summary>
        private bool m_IsRotating = false;
        private bool m_IsPanning = false;
        private bool m_IsDragging = false;

        private Font m_BaseLineFont = new Font("ＭＳ ゴシック", 150);

        /// <summary>
        /// Stays true until a glc_Load finishes without an exception. It gates all one-time setup:
        /// clearing caches, creating the pick target, placing the home camera, building bodies and
        /// baselines, and building the pick id map.
        /// </summary>
        private bool m_Is1st = true;
        /// <summary>
        /// Set while an all-checkbox changes its five children. The children's handlers then skip
        /// their own Refresh, and one Refresh follows at the end.
        /// </summary>
        private bool m_IgnoreEvent = false;

        /// <summary>
        /// Overwritten on every paint. Clicks are then picked against the same matrices the user is
        /// looking at.
        /// </summary>
        private OpenTK.Mathematics.Matrix4 m_ViewMatrix = OpenTK.Mathematics.Matrix4.Identity;
        private OpenTK.Mathematics.Matrix4 m_ProjectionMatrix = OpenTK.Mathematics.Matrix4.Identity;

        // 辞書管理用フィールド
        private List<BufferGLX> m_SelectedBuffers = new List<BufferGLX>();
        private int m_NextPickId = 1; // 0は「何も無し」を意味するため1から開始
        /// <summary>
        /// Filled by BuildPickIdMap during the first glc_Load, after the map was cleared earlier in
        /// that same call.
        /// </summary>
        private Dictionary<int, BufferGLX> m_PickIdMap = new Dictionary<int, BufferGLX>();

        private Color m_PickedColor = Color.Red;

        /// <summary>
        /// Lets glc_Resize skip recreating the pick target until glc_Load has created it. A resize
        /// before loading, or to a zero size, therefore does nothing to it.
        /// </summary>
        private bool m_PickFboInitialized = false;
        /// <summary>
        /// Raised for every left or right click that is not a drag, on a hit or a miss. On a miss
        /// the PickId is null. The last argument is true for the right button.
        /// </summary>
        public event EventHandler<ObjectPickedEventArgs>? ObjectPicked;

        /// <summary>
        /// Home view target: the point (2000, 2000) at floor level.
        /// </summary>
        private OpenTK.Mathematics.Vector3 TargetHome
        {
            get
            {
                return new OpenTK.Mathematics.Vector3(2000, 2000, m_Level);
            }
        }
        /// <summary>
        /// Home eye sits 10000 units back in Y and 1000 above the floor, looking along +Y with a
        /// slight downward tilt. The eye-to-target distance is √(10000² + 1000²) ≈ 10050.
        /// </summary>
        private OpenTK.Mathematics.Vector3 EyeHome
        {
            get
            {
                return new OpenTK.Mathematics.Vector3(2000, -8000, m_Level + 1000);
            }
        }

        //########################################################################################
        // プロパティ
        //########################################################################################
        public OpenTK.Mathematics.Vector3[] TargetPoint
        {
            set
            {
                m_Target = value[0];
                m_Eye = value[1];
                UpdateSphericalFromEye();
                glc.Invalidate();
            }
        }

        /// <summary>
        /// Only stores references and the floor level; no GL work happens here. Buffers are built
        /// later in glc_Load, once the control has a context.
        /// </summary>
        public frm3D(Rcd rcd, DrawingPanel dp, string floor)
        {
            InitializeComponent();
            m_Rcd = rcd;
            m_Dp = dp;
            m_Floor = floor;
            m_Level = m_Rcd.GetLevel(m_Floor, "0");
        }

        // ツールチップ
        private void tm_Tick(object sender, EventArgs e)
        {
            tip.SetToolTip(glc, string.Empty);
            tm.Stop();
        }

        // フォームの読み込み
        private void frm3D_Load(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.Text = Application.ProductName + "：3D View";

                DrawLegend();   // 鉄筋径
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // イベントを追加
                AddHandler();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// フォームを閉じた
        /// </summary>
        private void frm3D_FormClosed(object sender, FormClosedEventArgs e)
        {
            ClearBuffer();
        }

        /// <summary>
        /// キー押下
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            Keys key = keyData & Keys.KeyCode;

            // 現在の視線ベクトル
            
            OpenTK.Mathematics.Vector3 forward = new OpenTK.Mathematics.Vector3(m_Target.X - m_Eye.X, m_Target.Y - m_Eye.Y, m_Target.Z - m_Eye.Z);
            // XY平面に投影
            OpenTK.Mathematics.Vector3 forwardXY = new OpenTK.Mathematics.Vector3(forward.X, forward.Y, 0);
            // Looking almost straight up or down leaves a tiny XY projection; below a length of
            // 0.01, +Y is used as forward instead.
            if (forwardXY.LengthSquared > 0.0001f) forwardXY.Normalize();
            else forwardXY = new OpenTK.Mathematics.Vector3(0, 1, 0);

            // 右方向ベクトル
            OpenTK.Mathematics.Vector3 right = new OpenTK.Mathematics.Vector3(forwardXY.Y, -forwardXY.X, 0);

            // Fixed world step of 200 units, the same whether the camera is close or far.
            float speed = m_MinDistance;

            // Home snaps both points back. The spherical values are rebuilt from them just below.
            if (key == Keys.Home)
            {   // Home
                m_Target = TargetHome;
                m_Eye = EyeHome;
            }
            else if (key == Keys.PageUp)
            {   // Page Up
                // PageUp and PageDown raise or lower eye and target together, keeping the view
                // angle.
                m_Eye.Z += speed;
                m_Target.Z += speed;
            }
            else if (key == Keys.PageDown)
            {   // Page Down
                m_Eye.Z -= speed;
                m_Target.Z -= speed;
            }
            else if (key == Keys.Left)
            {   // ←
                m_Eye.X -= right.X * speed;
                m_Eye.Y -= right.Y * speed;
                m_Target.X -= right.X * speed;
                m_Target.Y -= right.Y * speed;
            }
            else if (key == Keys.Right)
            {   // →
                m_Eye.X += right.X * speed;
                m_Eye.Y += right.Y * speed;
                m_Target.X += right.X * speed;
                m_Target.Y += right.Y * speed;
            }
            else if (key == Keys.Up)
            {   // ↑
                m_Eye.X += forwardXY.X * speed;
                m_Eye.Y += forwardXY.Y * speed;
                m_Target.X += forwardXY.X * speed;
                m_Target.Y += forwardXY.Y * speed;
            }
            else if (key == Keys.Down)
            {   // ↓
                m_Eye.X -= forwardXY.X * speed;
                m_Eye.Y -= forwardXY.Y * speed;
                m_Target.X -= forwardXY.X * speed;
                m_Target.Y -= forwardXY.Y * speed;
            }

            // Runs for every key that reaches this method, handled or not, so distance and angles
            // always match the current eye before any mouse orbit.
            UpdateSphericalFromEye();
            glc.Invalidate();
            // Only the movement keys above are reported as handled. Other keys go on to the
            // form's normal processing and reach other controls.
            if (key == Keys.Home || key == Keys.PageUp || key == Keys.PageDown || key == Keys.Left || key == Keys.Right || key == Keys.Up || key == Keys.Down)
                return true;
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Runs after any size change. The viewport and projection follow the new aspect, and the
        /// pick target is rebuilt so its pixels still line up with mouse coordinates.
        /// </summary>
        private void glc_Resize(object sender, EventArgs e)
        {
            try
            {
                // GL calls act on the current context, so the control's context must be made
                // current first.
                glc.MakeCurrent();
                OpenTK.Graphics.OpenGL.GL.Viewport(0, 0, glc.Width, glc.Height);
                SetupProjection();

                if (m_PickFboInitialized && glc.Width > 0 && glc.Height > 0)
                {
                    DeletePickingFbo();
                    InitPickingFbo(glc.Width, glc.Height);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// With no subscribers the event is simply not raised.
        /// </summary>
        protected virtual void OnObjectPicked(ObjectPickedEventArgs e)
        {
            ObjectPicked?.Invoke(this, e);
        }

        /// <summary>
        /// OpenGL初期化
        /// </summary>
        private void glc_Load(object sender, EventArgs e)
        {
            frmWaiting? frm = null;

            try
            {
                this.Cursor = Cursors.WaitCursor;

                frm = new frmWaiting();
                frm.Status = "Rendering ・・・";
                frm.ShowCancelButton = false;
                frm.PgbMin = 0;
                frm.PgbMax = 5;
                frm.Owner = this;
                frm.Show();
                frm.Refresh();

                // On the first run, old text textures, buffers, the selection and the pick id map
                // are dropped before new buffers are made. Stale ids then cannot point at buffers
                // that are no longer drawn.
                if (m_Is1st)
                {
                    TextTextureCache.Clear();
                    ClearBuffer();
                    m_SelectedBuffers.Clear();
                    m_PickIdMap.Clear();
                    InitPickingFbo(glc.Width, glc.Height);
                    m_PickFboInitialized = true;
                }

                glc.MakeCurrent();
                OpenTK.Graphics.OpenGL.GL.ClearColor(glc.BackColor);         // 背景色

                // 3D 表示用設定
                OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.DepthTest);   // 深度テスト有効
                OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.RescaleNormal);   // 法線の再スケーリング有効
                OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.Lighting);    // ライディングを有効
                OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.Light0);  // Light0を有効

                // 光源設定
                OpenTK.Graphics.OpenGL.GL.Light(OpenTK.Graphics.OpenGL.LightName.Light0, OpenTK.Graphics.OpenGL.LightParameter.Position, new float[] { 1.0f, -1.0f, 1.5f, 0.0f });   // 光源位置設定
                OpenTK.Graphics.OpenGL.GL.Light(OpenTK.Graphics.OpenGL.LightName.Light0, OpenTK.Graphics.OpenGL.LightParameter.Diffuse, new float[] { 1.0f, 1.0f, 1.0f, 1.0f });  // 拡散光設定
                OpenTK.Graphics.OpenGL.GL.Light(OpenTK.Graphics.OpenGL.LightName.Light0, OpenTK.Graphics.OpenGL.LightParameter.Ambient, new float[] { 0.30f, 0.3f, 0.3f, 1.0f });  // 環境光設定

                // The first camera is placed at home, and its spherical form is derived from it
                // before any mouse input.
                if (m_Is1st)
                {
                    m_Target = TargetHome;
                    m_Eye = EyeHome;

                    UpdateSphericalFromEye();

                    SetCenter();
                }

                frm.PgbValue = 1;

                // Blocks the UI thread for one second while the dialog shows step 1.
                System.Threading.Thread.Sleep(1000);
                // ベースラインを作成
                if (m_Is1st)
                    SetBaseLine();

                // 柱コンクリート描画用バッファ作成
                if (m_Is1st)
                    SetColumnBody();

                // 大梁コンクリート描画用バッファ作成
                if (m_Is1st)
                    SetBeamBody();

                // 壁コンクリート描画用バッファ作成
                if (m_Is1st)
                    SetWallBody();

                // 床コンクリート描画用バッファ作成
                if (m_Is1st)
                    SetSlabBody();

                // 基礎コンクリート描画用バッファ作成
                if (m_Is1st)
                    SetFootingBody();

                frm.PgbValue = 3;
                // 柱鉄筋描画用バッファ作成
                if (m_Is1st ||m_Rcd.ColumnChanged)
                    SetColumnBar();

                // 大梁鉄筋描画用バッファ作成
                if (m_Is1st || m_Rcd.BeamChanged)
                    SetBeamBar();

                // 壁鉄筋描画用バッファ作成
                if (m_Is1st || m_Rcd.WallChanged)
                    SetWallBar();

                // 床鉄筋描画用バッファ作成
                if (m_Is1st || m_Rcd.SlabChanged)
                    SetSlabBar();

                // 基礎鉄筋描画用バッファ作成
                if (m_Is1st || m_Rcd.FootingChanged)
                    SetFootingBar();

                frm.PgbValue = 5;
                System.Threading.Thread.Sleep(1000);

                // The pick id map must be built after all Set calls so that it covers every
                // buffer. Only the bodies carry pick ids, and they are built on the first run
                // only, so the map is built then.
                if (m_Is1st)
                    BuildPickIdMap();   // 描画バッファと PickId の紐づけを作成（SetXXXX() より後）

                // Viewport and projection are set again here because the first Resize may have run
                // before this setup.
                OpenTK.Graphics.OpenGL.GL.Viewport(0, 0, glc.Width, glc.Height);
                SetupProjection();

                glc.Invalidate();   // 再描画要求

                // Reached only when nothing above threw. After a failure m_Is1st and the change
                // flags stay set, so the next redraw tries the same work again.
                m_Is1st = false;
                m_Rcd.ColumnChanged = false;
                m_Rcd.BeamChanged = false;
                m_Rcd.WallChanged = false;
                m_Rcd.SlabChanged = false;
                m_Rcd.FootingChanged = false;

                frm.Close();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // Dispose runs on both paths; on an exception the dialog has not been closed yet
                // and is removed here.
                if (frm != null)
                    frm.Dispose();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 描画
        /// </summary>
        private void glc_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                glc.MakeCurrent();

                // 描画クリア
                OpenTK.Graphics.OpenGL.GL.Clear(OpenTK.Graphics.OpenGL.ClearBufferMask.ColorBufferBit | OpenTK.Graphics.OpenGL.ClearBufferMask.DepthBufferBit);

                // モデルビュー 変換行列
                OpenTK.Graphics.OpenGL.GL.MatrixMode(OpenTK.Graphics.OpenGL.MatrixMode.Modelview);
                // Z is the up axis, matching the elevation clamp and the Z-based keyboard and pan
                // math.
                OpenTK.Mathematics.Matrix4 modelView = OpenTK.Mathematics.Matrix4.LookAt(m_Eye, m_Target, OpenTK.Mathematics.Vector3.UnitZ);
                OpenTK.Graphics.OpenGL.GL.LoadMatrix(ref modelView);
                m_ViewMatrix = modelView;

                // 描画
                // 鉄筋
                List<BufferGLX>[] barLists = new List<BufferGLX>[]
                {
                    this.m_BarColumn,
                    this.m_BarBeam,
                    this.m_BarWall,
                    this.m_BarSlab,
                    this.m_BarFooting
                };

                bool[] barChecked = new bool[] {
                    this.chkBarColumn.Checked,
                    this.chkBarBeam.Checked,
                    this.chkBarWall.Checked,
                    this.chkBarSlab.Checked,
                    this.chkBarFooting.Checked
                };

                // barLists[i] and barChecked[i] are paired by index, so both arrays must keep the
                // same kind order.
                for (int i = 0; i < barLists.Length; i++)
                {
                    List<BufferGLX> list = barLists[i];
                    if (!barChecked[i])
                        continue;

                    for (int j = 0; j < list.Count; j++)
                    {
                        BufferGLX buffer = list[j];
                        OpenTK.Graphics.OpenGL.GL.EnableClientState(OpenTK.Graphics.OpenGL.ArrayCap.VertexArray);
                        OpenTK.Graphics.OpenGL.GL.EnableClientState(OpenTK.Graphics.OpenGL.ArrayCap.NormalArray);
                        OpenTK.Graphics.OpenGL.GL.BindBuffer(OpenTK.Graphics.OpenGL.BufferTarget.ArrayBuffer, buffer.Number);
                        Color baseColor = buffer.Color;
                        float[] color = new float[] { baseColor.R / 255f, baseColor.G / 255f, baseColor.B / 255f, buffer.Color.A / 255.0f };
                        OpenTK.Graphics.OpenGL.GL.Material(OpenTK.Graphics.OpenGL.MaterialFace.Front, OpenTK.Graphics.OpenGL.MaterialParameter.Diffuse, color);
                        // Vertices are interleaved as 6 floats (position xyz, then normal xyz): a
                        // 24-byte stride with normals at byte 12. NofVertices is divided by 6, so
                        // it counts floats: 216 floats draw 36 vertices.
                        OpenTK.Graphics.OpenGL.GL.VertexPointer(3, OpenTK.Graphics.OpenGL.VertexPointerType.Float, 24, 0);
                        OpenTK.Graphics.OpenGL.GL.NormalPointer(OpenTK.Graphics.OpenGL.NormalPointerType.Float, 24, 12);
                        OpenTK.Graphics.OpenGL.GL.DrawArrays(buffer.PrimitiveType, 0, buffer.NofVertices / 6);
                        OpenTK.Graphics.OpenGL.GL.DisableClientState(OpenTK.Graphics.OpenGL.ArrayCap.NormalArray);
                        OpenTK.Graphics.OpenGL.GL.DisableClientState(OpenTK.Graphics.OpenGL.ArrayCap.VertexArray);
                    }
                }

                // αブレンディング（半透明用）
                OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.Blend);
                OpenTK.Graphics.OpenGL.GL.BlendFunc(OpenTK.Graphics.OpenGL.BlendingFactor.SrcAlpha, OpenTK.Graphics.OpenGL.BlendingFactor.OneMinusSrcAlpha);

                // コンクリート
                List<BufferGLX>[] bodyLists = new List<BufferGLX>[]
                {
                    this.m_BodyColumn,
                    this.m_BodyBeam,
                    this.m_BodyWall,
                    this.m_BodySlab,
                    this.m_BodyFooting
                };

                bool[] bodyChecked = new bool[] {
                    this.chkBodyColumn.Checked,
                    this.chkBodyBeam.Checked,
                    this.chkBodyWall.Checked,
                    this.chkBodySlab.Checked,
                    this.chkBodyFooting.Checked
                };

                for (int i = 0; i < bodyLists.Length; i++)
                {
                    List<BufferGLX> list = bodyLists[i];
                    if (!bodyChecked[i])
                        continue;

                    for (int j = 0; j < list.Count; j++)
                    {
                        BufferGLX buffer = list[j];
                        OpenTK.Graphics.OpenGL.GL.EnableClientState(OpenTK.Graphics.OpenGL.ArrayCap.VertexArray);
                        OpenTK.Graphics.OpenGL.GL.EnableClientState(OpenTK.Graphics.OpenGL.ArrayCap.NormalArray);
                        OpenTK.Graphics.OpenGL.GL.BindBuffer(OpenTK.Graphics.OpenGL.BufferTarget.ArrayBuffer, buffer.Number);

                        Color baseColor = buffer.Color;
                        // A selected body is drawn in the pick color but keeps the shared body
                        // alpha, so it stays translucent.
                        if (m_SelectedBuffers.Contains(buffer))
                            baseColor = m_PickedColor;

                        float[] color = new float[] { baseColor.R / 255f, baseColor.G / 255f, baseColor.B / 255f, m_BodyAlpha / 255.0f };

                        OpenTK.Graphics.OpenGL.GL.Material(OpenTK.Graphics.OpenGL.MaterialFace.Front, OpenTK.Graphics.OpenGL.MaterialParameter.Diffuse, color);
                        OpenTK.Graphics.OpenGL.GL.VertexPointer(3, OpenTK.Graphics.OpenGL.VertexPointerType.Float, 24, 0);
                        OpenTK.Graphics.OpenGL.GL.NormalPointer(OpenTK.Graphics.OpenGL.NormalPointerType.Float, 24, 12);
                        OpenTK.Graphics.OpenGL.GL.DrawArrays(buffer.PrimitiveType, 0, buffer.NofVertices / 6);
                        OpenTK.Graphics.OpenGL.GL.DisableClientState(OpenTK.Graphics.OpenGL.ArrayCap.NormalArray);
                        OpenTK.Graphics.OpenGL.GL.DisableClientState(OpenTK.Graphics.OpenGL.ArrayCap.VertexArray);
                    }
                }

                // 属性保存
                OpenTK.Graphics.OpenGL.GL.PushAttrib(OpenTK.Graphics.OpenGL.AttribMask.LightingBit | OpenTK.Graphics.OpenGL.AttribMask.CurrentBit);

                // ライティング無効化
                OpenTK.Graphics.OpenGL.GL.Disable(OpenTK.Graphics.OpenGL.EnableCap.Lighting);
                OpenTK.Graphics.OpenGL.GL.Disable(OpenTK.Graphics.OpenGL.EnableCap.CullFace);

                // 線描画
                for (int i = 0; i < this.m_BaseLine.Count; i++)
                {
                    BufferGLX buffer = this.m_BaseLine[i];
                    if (buffer.IsTextured)
                        continue;

                    OpenTK.Graphics.OpenGL.GL.EnableClientState(OpenTK.Graphics.OpenGL.ArrayCap.VertexArray);
                    OpenTK.Graphics.OpenGL.GL.BindBuffer(OpenTK.Graphics.OpenGL.BufferTarget.ArrayBuffer, buffer.Number);
                    OpenTK.Graphics.OpenGL.GL.Color4(buffer.Color4);
                    OpenTK.Graphics.OpenGL.GL.VertexPointer(3, OpenTK.Graphics.OpenGL.VertexPointerType.Float, 12, 0);
                    OpenTK.Graphics.OpenGL.GL.DrawArrays(buffer.PrimitiveType, 0, buffer.NofVertices / 3);
                    OpenTK.Graphics.OpenGL.GL.DisableClientState(OpenTK.Graphics.OpenGL.ArrayCap.VertexArray);
                }

                // 文字描画
                OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.Texture2D);
                OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.Blend);
                OpenTK.Graphics.OpenGL.GL.BlendFunc(OpenTK.Graphics.OpenGL.BlendingFactor.SrcAlpha, OpenTK.Graphics.OpenGL.BlendingFactor.OneMinusSrcAlpha);

                // With Modulate and a white current color, the texture's colors pass through
                // unchanged and its alpha drives the blending.
                OpenTK.Graphics.OpenGL.GL.TexEnv(OpenTK.Graphics.OpenGL.TextureEnvTarget.TextureEnv, OpenTK.Graphics.OpenGL.TextureEnvParameter.TextureEnvMode, (float)OpenTK.Graphics.OpenGL.TextureEnvMode.Modulate);
                OpenTK.Graphics.OpenGL.GL.Color4(1.0f, 1.0f, 1.0f, 1.0f);

                for (int i = 0; i < this.m_BaseLine.Count; i++)
                {
                    BufferGLX buffer = this.m_BaseLine[i];
                    if (!buffer.IsTextured)
                        continue;

                    OpenTK.Graphics.OpenGL.GL.BindTexture(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, buffer.TextureId);

                    OpenTK.Graphics.OpenGL.GL.EnableClientState(OpenTK.Graphics.OpenGL.ArrayCap.VertexArray);
                    OpenTK.Graphics.OpenGL.GL.BindBuffer(OpenTK.Graphics.OpenGL.BufferTarget.ArrayBuffer, buffer.Number);
                    // Each pointer call records whichever buffer is bound at that moment.
                    // Positions must be set up while Number is bound, and texture coordinates
                    // after TexCoordNumber is bound.
                    OpenTK.Graphics.OpenGL.GL.VertexPointer(3, OpenTK.Graphics.OpenGL.VertexPointerType.Float, sizeof(float) * 3, 0);

                    // テクスチャ座標バッファ
                    OpenTK.Graphics.OpenGL.GL.EnableClientState(OpenTK.Graphics.OpenGL.ArrayCap.TextureCoordArray);
                    OpenTK.Graphics.OpenGL.GL.BindBuffer(OpenTK.Graphics.OpenGL.BufferTarget.ArrayBuffer, buffer.TexCoordNumber);
                    OpenTK.Graphics.OpenGL.GL.TexCoordPointer(2, OpenTK.Graphics.OpenGL.TexCoordPointerType.Float, sizeof(float) * 2, 0);

                    OpenTK.Graphics.OpenGL.GL.DrawArrays(buffer.PrimitiveType, 0, buffer.NofVertices / 3);

                    OpenTK.Graphics.OpenGL.GL.DisableClientState(OpenTK.Graphics.OpenGL.ArrayCap.TextureCoordArray);
                    OpenTK.Graphics.OpenGL.GL.DisableClientState(OpenTK.Graphics.OpenGL.ArrayCap.VertexArray);
                }

                // テクスチャ解除
                OpenTK.Graphics.OpenGL.GL.BindTexture(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, 0);
                OpenTK.Graphics.OpenGL.GL.BindBuffer(OpenTK.Graphics.OpenGL.BufferTarget.ArrayBuffer, 0);

                // 属性戻し
                OpenTK.Graphics.OpenGL.GL.PopAttrib();

                // ダブルバッファ描画
                glc.SwapBuffers();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }



        /// <summary>
        /// Both positions restart at the press point. The right button pans like the middle one,
        /// but a right press without a drag also picks in glc_MouseUp.
        /// </summary>
        private void glc_MouseDown(object sender, MouseEventArgs e)
        {
            m_LastMousePos = e.Location;
            m_MouseDownPos = e.Location;
            m_IsDragging = false;

            if (e.Button == MouseButtons.Left) m_IsRotating = true;
            else if (e.Button == MouseButtons.Middle || e.Button == MouseButtons.Right) m_IsPanning = true;
        }

        private void glc_MouseMove(object sender, MouseEventArgs e)
        {
            // Deltas are measured from the previous move event, so each event adds only its own
            // step.
            int dx = e.X - m_LastMousePos.X;
            int dy = e.Y - m_LastMousePos.Y;

            // ドラッグ検出（しきい値を超えたらドラッグ扱いにする）
            if (!m_IsDragging && (Math.Abs(e.X - m_MouseDownPos.X) > DRAG_THRESHOLD || Math.Abs(e.Y - m_MouseDownPos.Y) > DRAG_THRESHOLD))
            {
                m_IsDragging = true;
            }

            if (m_IsRotating)
            {   // 左ドラッグ：回転
                // Dragging right lowers the azimuth; dragging down raises the elevation. 200
                // pixels right subtracts 0.2 rad.
                m_Azimuth -= dx * m_RotateSpeed;
                m_Elevation += dy * m_RotateSpeed;

                m_Elevation = OpenTK.Mathematics.MathHelper.Clamp(m_Elevation, -m_ElevationLimit, m_ElevationLimit);

                // The target stays put and the eye is recomputed around it, so the camera orbits
                // the target.
                UpdateEyeFromSpherical();
                glc.Invalidate();
            }
            else if (m_IsPanning)
            {   // 中・右クリックドラッグ視点移動
                // Builds a screen-aligned basis: right = forward × Z and up = right × forward.
                // Moving the target by -right·dx + up·dy makes the scene follow the cursor. At
                // distance 10000, a 50-pixel drag moves it 500 units.
                OpenTK.Mathematics.Vector3 forward = OpenTK.Mathematics.Vector3.Normalize(m_Target - m_Eye);
                OpenTK.Mathematics.Vector3 right = OpenTK.Mathematics.Vector3.Normalize(OpenTK.Mathematics.Vector3.Cross(forward, OpenTK.Mathematics.Vector3.UnitZ));
                OpenTK.Mathematics.Vector3 up = OpenTK.Mathematics.Vector3.Cross(right, forward);

                float speed = m_PanSpeed * m_Distance;
                OpenTK.Mathematics.Vector3 delta = (-right * dx + up * dy) * speed;

                // Only the target is moved. Recomputing the eye with unchanged distance and angles
                // shifts it by the same delta.
                m_Target += delta;

                UpdateEyeFromSpherical();
                glc.Invalidate();
            }

            m_LastMousePos = e.Location;
        }

        /// <summary>
        /// Picks only when the button's mode was active and the pointer never passed the drag
        /// threshold; the middle button only ends panning. On a hit the selection is replaced by a
        /// new list. On a miss the existing list is cleared in place and that same list is passed
        /// in the event.
        /// </summary>
        private void glc_MouseUp(object sender, MouseEventArgs e)
        {
            // クリックとドラッグの判定
            bool wasRotating = m_IsRotating;
            bool wasPanning = m_IsPanning;

            if (e.Button == MouseButtons.Left)
            {
                m_IsRotating = false;
                if (wasRotating && !m_IsDragging)
                {
                    // ---- ここがPick処理（クリック確定） ----
                    var buf = PickObject(e.X, e.Y, m_ViewMatrix, m_ProjectionMatrix);
                    if (buf != null)
                    {
                        m_SelectedBuffers = GetBuffersByPickId(buf.PickId);
                        OnObjectPicked(new ObjectPickedEventArgs(buf.PickId, m_SelectedBuffers, false));
                    }
                    else
                    {
                        // 何も当たらなかった場合も通知→フォーム側でクリア
                        m_SelectedBuffers.Clear();
                        OnObjectPicked(new ObjectPickedEventArgs(null, m_SelectedBuffers, false));
                    }
                    glc.Invalidate();
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                m_IsPanning = false;
                if (wasPanning && !m_IsDragging)
                {
                    // ---- 右クリックピッキング（クリック確定）----
                    var buf = PickObject(e.X, e.Y, m_ViewMatrix, m_ProjectionMatrix);
                    if (buf != null)
                    {
                        m_SelectedBuffers = GetBuffersByPickId(buf.PickId);
                        OnObjectPicked(new ObjectPickedEventArgs(buf.PickId, m_SelectedBuffers, true));
                    }
                    else
                    {
                        m_SelectedBuffers.Clear();
                        OnObjectPicked(new ObjectPickedEventArgs(null, m_SelectedBuffers, true));
                    }
                    glc.Invalidate();
                }
            }
            else if (e.Button == MouseButtons.Middle)
            {
                m_IsPanning = false;
            }
        }

        /// <summary>
        /// Delta 120 gives 0.9 and -120 gives 1.1. A Delta of 1200 or more makes the factor zero or
        /// negative, which the clamp turns into the 200-unit minimum.
        /// </summary>
        private void glc_MouseWheel(object sender, MouseEventArgs e)
        {
            float zoomFactor = 1.0f - (e.Delta / 120.0f) * m_ZoomSpeed;

            // 距離変更
            m_Distance *= zoomFactor;
            m_Distance = OpenTK.Mathematics.MathHelper.Clamp(m_Distance, m_MinDistance, m_MaxDistance);

            // Eye更新
            UpdateEyeFromSpherical();

            glc.Invalidate();
        }


        /// <summary>
        /// コンクリートチェックボックス 一括切り替え
        /// </summary>
        private void chkBodyAll_CheckedChanged(object sender, EventArgs e)
        {
            m_IgnoreEvent = true;
            chkBodyColumn.Checked = chkBody.Checked;
            chkBodyBeam.Checked = chkBody.Checked;
            chkBodyWall.Checked = chkBody.Checked;
            chkBodySlab.Checked = chkBody.Checked;
            chkBodyFooting.Checked = chkBody.Checked;
            m_IgnoreEvent = false;

            glc.Refresh();
        }

        /// <summary>
        /// 鉄筋チェックボックス 一括切り替え
        /// </summary>
        private void chkBarAll_CheckedChanged(object sender, EventArgs e)
        {
            m_IgnoreEvent = true;
            chkBarColumn.Checked = chkBar.Checked;
            chkBarBeam.Checked = chkBar.Checked;
            chkBarWall.Checked = chkBar.Checked;
            chkBarSlab.Checked = chkBar.Checked;
            chkBarFooting.Checked = chkBar.Checked;
            m_IgnoreEvent = false;

            glc.Refresh();
        }

        /// <summary>
        /// コンクリートチェックボックスの状態が変更された
        /// </summary>
        private void chkBody_CheckedChanged(object sender, EventArgs e)
        {
            if (m_IgnoreEvent)
                return;
            glc.Refresh();
        }

        /// <summary>
        /// 鉄筋チェックボックスの状態が変更されたとき
        /// </summary>
        private void chkBar_CheckedChanged(object sender, EventArgs e)
        {
            if (m_IgnoreEvent)
                return;
            glc.Refresh();
        }

        /// <summary>
        /// Empties the bar list of each kind whose Rcd flag is set, then reruns glc_Load with
        /// m_Is1st already false, so only those bar kinds are rebuilt. If no flag is set, nothing
        /// is reloaded.
        /// </summary>
        private void btnRedraw_Click(object sender, EventArgs e)
        {
            // 再描画
            try
            {
                // 変更された場合、鉄筋データを削除する
                if (m_Rcd.ColumnChanged)
                    m_BarColumn.Clear();
                if (m_Rcd.BeamChanged)
                    m_BarBeam.Clear();
                if (m_Rcd.WallChanged)
                    m_BarWall.Clear();
                if (m_Rcd.SlabChanged)
                    m_BarSlab.Clear();
                if (m_Rcd.FootingChanged)
                    m_BarFooting.Clear();

                if (m_Rcd.ColumnChanged || m_Rcd.BeamChanged || m_Rcd.WallChanged || m_Rcd.SlabChanged || m_Rcd.FootingChanged)
                {
                    this.glc_Load(this, new EventArgs());

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
