/*
 * Builds the OpenGL vertex buffers that show the reinforcing bars of each beam line in the
 * drawing, and stores them in m_BarBeam after clearing that list. For every line on a "Beam_"
 * layer that has a beam section, it takes longitudinal bars, stirrups, core bars and spacing bars
 * from the section. Each bar is built in a local frame where the beam runs along +Y from
 * line.Bottom, then turned by one angle onto the beam's plan direction. Each piece of geometry is
 * uploaded as its own GL buffer and tagged with the line's Id. Any exception leaves the method as
 * an ApplicationException that names the form and the method.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SYRALIO;
using OpenTK.Graphics.OpenGL;
using OpenTK.Mathematics;

namespace RcDesigner
{
    public partial class frm3D : Form
    {
        /// <summary>
        /// 梁の鉄筋を作図する
        /// </summary>
        private void SetBeamBar()
        {
            // Everything below runs inside one try, so any failure, from a missing Info key to a
            // GL call, surfaces through the single catch at the end. Buffers added to m_BarBeam
            // before the failure remain in the list.
            try
            {
                //配置鉄筋を水平線情報からロードする

                this.m_BarBeam.Clear();

                // Each qualifying beam line adds many buffers to m_BarBeam, all tagged with its
                // line.Id, so one line can contribute dozens of entries.
                for (int i = 0; i < this.m_Dp.Lines.Count; i++)
                {
                    // A line counts as a beam if its layer name contains "Beam_" anywhere, not
                    // only at the start.
                    if (this.m_Dp.Lines[i].Layer.IndexOf("Beam_") == -1) continue;

                    LineObject line = this.m_Dp.Lines[i];

                    //梁部材オブジェクトの情報

                    float sx = line.Sx;
                    // Both heights default to 0, so a beam line without the Info override gets its
                    // bars at z = 0 plus the section offsets.
                    float sy = line.Sy;
                    float sz = 0;
                    float ex = line.Ex;
                    float ey = line.Ey;
                    float ez = 0;

                    //梁中心線で情報がもっていたらそちらを優先
                    if (line.Info.ContainsKey("SX"))
                    {
                        // Once "SX" is present, all six keys SX to EZ are read. If any one is
                        // missing, a KeyNotFoundException is thrown and the catch wraps it. Of
                        // these values, sz and ez set the bar heights further down.
                        sx = Convert.ToSingle(line.Info["SX"]);
                        sy = Convert.ToSingle(line.Info["SY"]);
                        sz = Convert.ToSingle(line.Info["SZ"]);
                        ex = Convert.ToSingle(line.Info["EX"]);
                        ey = Convert.ToSingle(line.Info["EY"]);
                        ez = Convert.ToSingle(line.Info["EZ"]);
                    }

                    string shapeBeam = line.Layer.Replace("Beam_", "");

                    string info = Rcd.GetLineInfo(this.m_Dp, line, false, false);

                    // barlength sets the length of the local frame lineLocal, and the top of that
                    // frame caps how far the stirrups run.
                    float barlength = line.GetLength();


                    // Every buffer of this beam gets the same DistPoint: the line's plan mid-point
                    // at height sz.
                    Point3D distpoint = new Point3D(line.MidPoint.X, line.MidPoint.Y, sz, false);

                    //作図面の回転角度(Z軸)
                    float ang = 0;
                    // ang turns the local frame, where the beam runs along +Y, onto the beam's
                    // direction. A horizontal line turns by -90. An inclined line turns by its
                    // angle measured at Bottom minus 90, so an angle of 30 gives -60. Any other
                    // line keeps 0 and is drawn along +Y.
                    if (line.IsHorizontal) ang = -90f;
                    else if (line.IsInclined)
                    {
                        ang = line.GetAngle(line.Bottom);
                        ang -= 90f;
                    }


                    // A null section means this line gets no bars at all and the loop moves on to
                    // the next line.
                    SecBeam fldSect = this.m_Rcd.GetSecBeam(line);

                    if (fldSect != null)
                    {
                        //鉄筋(3D)情報をリストに追加する
                        List<Line3D[]> barlineList = fldSect.GetLinearBar3D(line);

                        // Each entry is one group of longitudinal bars. It becomes one Quads
                        // buffer, plus one Triangles buffer when any bar in the group has a closed
                        // end.
                        for (int j = 0; j < barlineList.Count; j++)
                        {
                            // The whole group takes the colour of its element 0, so every group
                            // array must have at least one Line3D.
                            Color color = barlineList[j][0].Color;

                            // GetBar3D turns the group's lines into drawable pieces. The loop
                            // tells them apart by as-casts: a PipeGLX is a straight run, and every
                            // other piece goes to the torus branch.
                            List<object> barsList = this.m_Rcd.GetBar3D(barlineList[j]);

                            // vertexlist collects the side surfaces of all pieces in the group.
                            // vertexlistEnd collects only end caps, so those can go into a
                            // separate triangle buffer.
                            List<float> vertexlist = new List<float>();
                            List<float> vertexlistEnd = new List<float>();

                            for (int k = 0; k < barsList.Count; k++)
                            {
                                PipeGLX pipe = barsList[k] as PipeGLX;

                                TaurusGLX taurus = barsList[k] as TaurusGLX;

                                if (pipe != null)
                                {
                                    // Pipe ends arrive relative to the origin of the local frame
                                    // that ang turns onto the beam; only x and y are transformed
                                    // here.
                                    PointF s = new PointF(pipe.Sx, pipe.Sy);
                                    PointF e = new PointF(pipe.Ex, pipe.Ey);

                                    // The rotation pivots on the origin because the shift to
                                    // line.Bottom follows. Reversing the two steps would swing the
                                    // bar around the wrong point.
                                    if (ang != 0)
                                    {
                                        //作図面の描画方向を変更する場合は現在作域に戻す

                                        s = ThreeD.Rotate2D(s, PointF.Empty, ang);
                                        e = ThreeD.Rotate2D(e, PointF.Empty, ang);
                                    }

                                    //さらにローカルを全体座標へ
                                    s = new PointF(s.X + line.Bottom.X, s.Y + line.Bottom.Y);
                                    // Adding line.Bottom moves the rotated local point into
                                    // drawing coordinates.
                                    e = new PointF(e.X + line.Bottom.X, e.Y + line.Bottom.Y);

                                    //断面位置を梁下面へ移動

                                    pipe.Start = new Point3D(s.X, s.Y, sz + pipe.Sz, false);
                                    // The start height uses sz and the end height uses ez, each
                                    // plus the pipe's own offset, so a beam whose ends sit at
                                    // different heights gives sloped pipes. Writing Start and End
                                    // replaces the local values, so GetVbo below works in drawing
                                    // coordinates.
                                    pipe.End = new Point3D(e.X, e.Y, ez + pipe.Ez, false);

                                    vertexlist.AddRange(pipe.GetVbo());

                                    // Caps are added only for pipes with at least one closed end.
                                    // If no pipe in the group is closed, vertexlistEnd stays empty
                                    // and no second buffer is made.
                                    if (pipe.CloseStart || pipe.CloseEnd) vertexlistEnd.AddRange(pipe.GetEndVbo());

                                }
                                else
                                {
                                    // The torus centre goes through the same rotate-then-translate
                                    // steps as the pipe ends.
                                    PointF tc = new PointF(taurus.Cx, taurus.Cy);

                                    // ang2 stays 0 for unrotated beams, which leaves the torus's
                                    // own RotateZ unchanged.
                                    float ang2 = 0;

                                    if (ang != 0)
                                    {
                                        //作図面の描画方向を変更する場合は現在作域に戻す

                                        tc = ThreeD.Rotate2D(tc, PointF.Empty, ang);

                                        ang2 = ang;
                                    }

                                    //さらにローカルを全体座標へ
                                    tc = new PointF(tc.X + line.Bottom.X, tc.Y + line.Bottom.Y);

                                    // The torus centre height uses sz alone, while a pipe end uses
                                    // ez.
                                    taurus.Center = new Point3D(tc.X, tc.Y, sz + taurus.Cz, false);

                                    // The torus is also spun about Z so its bend plane follows the
                                    // beam. Using += keeps whatever RotateZ GetBar3D set; for
                                    // example, 0 on a horizontal beam becomes -90.
                                    taurus.RotateZ += ang2;

                                    vertexlist.AddRange(taurus.GetVbo());
                                }

                            }

                            //頂点配列バッファを作成
                            int vbuffer = GL.GenBuffer();

                            // The upload happens only after every piece of the group has been
                            // collected. An empty group still gets a buffer with zero floats.
                            float[] vertices = vertexlist.ToArray();

                            GL.BindBuffer(BufferTarget.ArrayBuffer, vbuffer);
                            // The size is given in bytes, 4 per float, so 720 floats give 2880
                            // bytes. StaticDraw suits data written once per rebuild.
                            GL.BufferData(BufferTarget.ArrayBuffer, vertices.Length * 4, vertices, BufferUsageHint.StaticDraw);
                            // Unbinding resets ArrayBuffer to 0, so later GL calls cannot write
                            // into this bar buffer by accident.
                            GL.BindBuffer(BufferTarget.ArrayBuffer, 0);

                            //バッファに追加する
                            BufferGLX buffer = new BufferGLX(line.Id, "BeamBar", vbuffer, PrimitiveType.Quads, vertices, color, 255);
                            // The BufferGLX keeps the GL handle together with the vertex array,
                            // the primitive type, the colour and the owning line's Id.
                            buffer.DistPoint = distpoint;
                            this.m_BarBeam.Add(buffer);



                            //鉄筋端部表示用バッファ

                            if (vertexlistEnd.Count > 0)
                            {
                                // This separate buffer holds only the caps, drawn as Triangles,
                                // while the side surfaces above are Quads.
                                int vbufferEnd = GL.GenBuffer();
                                float[] eVertices = vertexlistEnd.ToArray();

                                GL.BindBuffer(BufferTarget.ArrayBuffer, vbufferEnd);
                                GL.BufferData(BufferTarget.ArrayBuffer, eVertices.Length * 4, eVertices, BufferUsageHint.StaticDraw);
                                GL.BindBuffer(BufferTarget.ArrayBuffer, 0);

                                //バッファに追加する
                                BufferGLX eBuffer = new BufferGLX(line.Id, "BeamBar", vbufferEnd, PrimitiveType.Triangles, eVertices, color, 255);
                                eBuffer.DistPoint = distpoint;
                                this.m_BarBeam.Add(eBuffer);
                            }

                        }


                        //---------------------------------------------
                        //梁のスタートのスターラップの3D鉄筋情報を取得
                        //---------------------------------------------


                        bool isSsb= true;


                        //スターラップの最大終了位置

                        Rebar rstr = fldSect.GetStirrupBar("START");

                        // The START stirrup's bar name and strength set the diameter, bend radius
                        // and colour. Those same values are reused below for the core bars.
                        string rname = rstr.Bar;
                        string rstyle = rstr.Strength;

                        // d is the stirrup diameter. It also offsets the first core bar by +d and
                        // the first spacing bar by -d from the first stirrup.
                        float d = Rcd.GetBarDiameter(rname, true);
                        float r = Rcd.GetBarBendR(rname, rstyle);
                        // pitch is the stirrup spacing along the beam. A value of 0 stops both the
                        // stirrup loop and the core-bar loop before anything is drawn.
                        float pitch = fldSect.GetStirrupPitch("START");
                        bool isHighStrength = Rcd.IsHighStrengthBar(rstyle);
                        Color c = Rcd.GetBarColor(rname, isHighStrength);

                        // This is the outline of one stirrup: X runs across the beam, and Y is
                        // height, which below becomes z on top of sz.
                        PointF[] pointsLocal = fldSect.GetStirrupBarPoints("START");

                        // This one array is reused for every stirrup, and each iteration
                        // overwrites all of its entries.
                        Point3D[] points3D = new Point3D[pointsLocal.Length];


                        //このスターラップの始端から終端まで繰り返し配筋表示を行う

                        LineObject lineLocal = new LineObject(line.Bottom, new PointF(line.Bottom.X, line.Bottom.Y + barlength));

                        // count tracks how many stirrups have been placed and goes up by one for
                        // each.
                        int count = 0;

                        //設定モデルブロックサイズ以下はスタートから50mmとする
                        float sPitch = 50f;

                        // The first stirrup sits sPitch from the beam's Bottom: 50 by default, or
                        // the line's "StirrupStart" value when that key exists.
                        if (line.Info.ContainsKey("StirrupStart")) sPitch = Convert.ToSingle(line.Info["StirrupStart"]);

                        // Positions along the beam are kept as local Y measured from
                        // line.Bottom.Y, because the frame is turned onto the beam only later.
                        float stirrupStart = lineLocal.Bottom.Y + sPitch;
                        // The last position comes from the section's bar end point. The next line
                        // clamps it to the top of lineLocal, so no stirrup lies beyond barlength.
                        float stirrupEnd = lineLocal.Bottom.Y + fldSect.GetBarEndPoint(line);
                        if (stirrupEnd > lineLocal.Top.Y) stirrupEnd = lineLocal.Top.Y;

                        // Worked example: with Bottom.Y 0, sPitch 50, an end of 6000 and pitch
                        // 200, stirrups go at 50, 250, and so on up to 5850, which makes 30
                        // stirrups. The next value, 6050, fails the strict < test.
                        while (stirrupStart < stirrupEnd)
                        {
                            // Without this check, a pitch of 0 would never advance stirrupStart
                            // and the loop would never end.
                            if (pitch == 0) break;

                            for (int j = 0; j < points3D.Length; j++)
                            {
                                // The outline X is shifted by line.Bottom.X, the position along
                                // the beam becomes Y, and the outline Y is raised by sz to give z.
                                points3D[j] = new Point3D(line.Bottom.X + pointsLocal[j].X, stirrupStart, sz + pointsLocal[j].Y, false);
                            }

                            StirrupGLX bar = new StirrupGLX(points3D, rname, r, true);


                            // GetVertices fills tmpVertices with triangle vertices for the bends
                            // and returns quad vertices for the straight faces. Both are flat
                            // x,y,z triplets.
                            List<float> tmpVertices = new List<float>();

                            //矩形メッシュの頂点配列の配列
                            List<float> td = new List<float>();

                            //矩形頂点配列(":"で区切られている
                            List<float> tmpVb = bar.GetVertices(tmpVertices, false, false);

                            //回転角度があれば回転を行う
                            if(ang != 0)
                            {
                                //作図面の描画方向を変更する場合は現在作域に戻す

                                for (int j = 0; j < tmpVb.Count; j += 3)
                                {
                                    // Here the rotation comes after translation, so it pivots on
                                    // line.Bottom. This matches the pivot-at-origin-then-translate
                                    // order used for pipes, and z is left as it is.
                                    PointF pR = ThreeD.Rotate2D(new PointF(tmpVb[j], tmpVb[j + 1]), line.Bottom, ang);
                                    tmpVb[j] = pR.X;
                                    tmpVb[j + 1] = pR.Y;
                                }

                                // The triangle list gets the same rotation, otherwise the bends
                                // would separate from the faces.
                                for (int j = 0; j < tmpVertices.Count; j += 3)
                                {
                                    PointF pR = ThreeD.Rotate2D(new PointF(tmpVertices[j], tmpVertices[j + 1]), line.Bottom, ang);
                                    tmpVertices[j] = pR.X;
                                    tmpVertices[j + 1] = pR.Y;
                                }

                            }

                            //鉄筋の表面を作る

                            {
                                // Each quad takes 12 floats, 4 vertices of x,y,z. The loop relies
                                // on tmpVb's length being a multiple of 12.
                                for (int j = 0; j < tmpVb.Count; j += 12)
                                {
                                    float[] x = new float[4];
                                    float[] y = new float[4];
                                    float[] z = new float[4];

                                    x[0] = tmpVb[j];
                                    y[0] = tmpVb[j + 1];
                                    z[0] = tmpVb[j + 2];

                                    x[1] = tmpVb[j + 3];
                                    y[1] = tmpVb[j + 4];
                                    z[1] = tmpVb[j + 5];

                                    x[2] = tmpVb[j + 6];
                                    y[2] = tmpVb[j + 7];
                                    z[2] = tmpVb[j + 8];

                                    x[3] = tmpVb[j + 9];
                                    y[3] = tmpVb[j + 10];
                                    z[3] = tmpVb[j + 11];


                                    //１つの平面節を定義する頂点配列から法線ベクトルを計算する
                                    Vector3 v1 = new Vector3(x[1] - x[0], y[1] - y[0], z[1] - z[0]);
                                    Vector3 v2 = new Vector3(x[2] - x[0], y[2] - y[0], z[2] - z[0]);
                                    // The normal is (v1 - v0) × (v2 - v0), so its direction
                                    // follows the vertex winding that GetVertices produced. A
                                    // degenerate face gives a zero vector, and normalising that
                                    // produces NaN components.
                                    Vector3 nvec = Vector3.Cross(v1, v2);
                                    nvec.Normalize();

                                    // The output is interleaved as x,y,z,nx,ny,nz per vertex, so
                                    // each quad grows from 12 to 24 floats and all four vertices
                                    // share one flat normal.
                                    for (int k = 0; k < 4; k++)
                                    {
                                        td.Add(x[k]);
                                        td.Add(y[k]);
                                        td.Add(z[k]);
                                        td.Add(nvec.X);
                                        td.Add(nvec.Y);
                                        td.Add(nvec.Z);
                                    }

                                }
                            }

                            //矩形の頂点配列の配列
                            List<float> td2 = new List<float>();

                            //タウラス
                            {
                                // Each triangle takes 9 floats, and the same flat-normal
                                // interleaving turns it into 18 floats in td2.
                                for (int j = 0; j < tmpVertices.Count; j += 9)
                                {
                                    float[] x = new float[3];
                                    float[] y = new float[3];
                                    float[] z = new float[3];

                                    x[0] = tmpVertices[j];
                                    y[0] = tmpVertices[j + 1];
                                    z[0] = tmpVertices[j + 2];

                                    x[1] = tmpVertices[j + 3];
                                    y[1] = tmpVertices[j + 4];
                                    z[1] = tmpVertices[j + 5];

                                    x[2] = tmpVertices[j + 6];
                                    y[2] = tmpVertices[j + 7];
                                    z[2] = tmpVertices[j + 8];


                                    //１つの平面節を定義する頂点配列から法線ベクトルを計算する
                                    Vector3 v1 = new Vector3(x[1] - x[0], y[1] - y[0], z[1] - z[0]);
                                    Vector3 v2 = new Vector3(x[2] - x[0], y[2] - y[0], z[2] - z[0]);
                                    Vector3 nvec = Vector3.Cross(v1, v2);
                                    nvec.Normalize();

                                    for (int k = 0; k < 3; k++)
                                    {
                                        td2.Add(x[k]);
                                        td2.Add(y[k]);
                                        td2.Add(z[k]);
                                        td2.Add(nvec.X);
                                        td2.Add(nvec.Y);
                                        td2.Add(nvec.Z);
                                    }

                                }
                            }

                            //描画頂点配列

                            int vbuffer = GL.GenBuffer();

                            // Each stirrup gets its own Quads buffer in colour c. A beam with 30
                            // stirrups therefore adds 30 such buffers, plus up to 30 triangle
                            // buffers.
                            float[] vertices = td.ToArray();

                            GL.BindBuffer(BufferTarget.ArrayBuffer, vbuffer);
                            GL.BufferData(BufferTarget.ArrayBuffer, vertices.Length * 4, vertices, BufferUsageHint.StaticDraw);
                            GL.BindBuffer(BufferTarget.ArrayBuffer, 0);


                            //バッファに追加する
                            BufferGLX buffer = new BufferGLX(line.Id, "BeamBar", vbuffer, PrimitiveType.Quads, vertices, c, 255);
                            buffer.DistPoint = distpoint;
                            this.m_BarBeam.Add(buffer);


                            //鉄筋端部表示用バッファ

                            if (td2.Count > 0)
                            {
                                int vbufferEnd = GL.GenBuffer();
                                float[] eVertices = td2.ToArray();

                                GL.BindBuffer(BufferTarget.ArrayBuffer, vbufferEnd);
                                GL.BufferData(BufferTarget.ArrayBuffer, eVertices.Length * 4, eVertices, BufferUsageHint.StaticDraw);
                                GL.BindBuffer(BufferTarget.ArrayBuffer, 0);


                                //バッファに追加する
                                BufferGLX eBuffer = new BufferGLX(line.Id, "BeamBar", vbufferEnd, PrimitiveType.Triangles, eVertices, c, 255);
                                eBuffer.DistPoint = distpoint;
                                this.m_BarBeam.Add(eBuffer);


                            }

                            count++;
                            // stirrupStart is reused afterwards as the position cursor for core
                            // bars and spacing bars, and each of those blocks resets it first.
                            stirrupStart += pitch;
                        }

                        //中子筋
                        if (fldSect.GetNofCoreBar("START") > 0)
                        {
                            // Core bars are drawn only when the section reports at least one at
                            // START. They reuse the stirrup bar name, bend radius r, pitch, colour
                            // c and stirrupEnd.
                            string shape = fldSect.GetCoreShape("START");

                            //中子筋の配筋点はスターラップホールの左右端点の2単位素
                            List<PointF[]> pointsCore = fldSect.GetCorePoints("START");

                            int target = 0;

                            //菓子筋は最初のスターラップの1ピッチの距離から配筋する
                            stirrupStart = lineLocal.Bottom.Y + sPitch + d;

                            // The first core bar sits one stirrup diameter past the first stirrup.
                            // With sPitch 50 and d 13, core bars go at 63, 263, 463 and so on
                            // while below stirrupEnd.
                            while (stirrupStart < stirrupEnd)
                            {
                                // This is the same zero-pitch guard as for the stirrups, which
                                // keeps this loop from running forever.
                                if (pitch == 0) break;

                                // Each entry of pointsCore is a pair of outline points, each given
                                // as across and height. Both become 3D ends at the current
                                // position along the beam.
                                for (int j = 0; j < pointsCore.Count; j++)
                                {
                                    Point3D[] coreline3D = new Point3D[2];

                                    coreline3D[0] = new Point3D(line.Bottom.X + pointsCore[j][0].X, stirrupStart, sz + pointsCore[j][0].Y, false);
                                    coreline3D[1] = new Point3D(line.Bottom.X + pointsCore[j][1].X, stirrupStart, sz + pointsCore[j][1].Y, false);

                                    // Each core bar is split into quad faces and triangles just
                                    // like a stirrup: the faces are returned and the triangles are
                                    // filled into tmpVertices.
                                    BeamInnerBarGLX coreBar = new BeamInnerBarGLX(shape, rname, coreline3D, r, 0, 0);

                                    List<float> tmpVertices = new List<float>();

                                    //メッシュの頂点配列の配列
                                    List<float> td = new List<float>();

                                    //矩形頂点配列
                                    //両端矩形(":"で区切られている
                                    List<float> tmpVb = coreBar.GetVertices(tmpVertices, false);

                                    //回転角度があれば回転を行う
                                    if(ang != 0)
                                    {
                                        //作図面の描画方向を変更する場合は現在作域に戻す

                                        for (int k = 0; k < tmpVb.Count; k += 3)
                                        {
                                            // The rotation about line.Bottom is the same as for
                                            // stirrups and is applied to both lists.
                                            PointF pR = ThreeD.Rotate2D(new PointF(tmpVb[k], tmpVb[k + 1]), line.Bottom, ang);
                                            tmpVb[k] = pR.X;
                                            tmpVb[k + 1] = pR.Y;
                                        }

                                        for (int k = 0; k < tmpVertices.Count; k += 3)
                                        {
                                            PointF pR = ThreeD.Rotate2D(new PointF(tmpVertices[k], tmpVertices[k + 1]), line.Bottom, ang);
                                            tmpVertices[k] = pR.X;
                                            tmpVertices[k + 1] = pR.Y;
                                        }

                                    }

                                    //鉄筋の表面を作る

                                    {
                                        // Face and normal building repeats the stirrup steps: 12
                                        // floats in and 24 out per quad, and 9 in and 18 out per
                                        // triangle.
                                        for (int k = 0; k < tmpVb.Count; k += 12)
                                        {
                                            float[] x = new float[4];
                                            float[] y = new float[4];
                                            float[] z = new float[4];

                                            x[0] = tmpVb[k];
                                            y[0] = tmpVb[k + 1];
                                            z[0] = tmpVb[k + 2];

                                            x[1] = tmpVb[k + 3];
                                            y[1] = tmpVb[k + 4];
                                            z[1] = tmpVb[k + 5];

                                            x[2] = tmpVb[k + 6];
                                            y[2] = tmpVb[k + 7];
                                            z[2] = tmpVb[k + 8];

                                            x[3] = tmpVb[k + 9];
                                            y[3] = tmpVb[k + 10];
                                            z[3] = tmpVb[k + 11];


                                            //１つの平面節を定義する頂点配列から法線ベクトルを計算する
                                            Vector3 v1 = new Vector3(x[1] - x[0], y[1] - y[0], z[1] - z[0]);
                                            Vector3 v2 = new Vector3(x[2] - x[0], y[2] - y[0], z[2] - z[0]);
                                            Vector3 nvec = Vector3.Cross(v1, v2);
                                            nvec.Normalize();

                                            for (int l = 0; l < 4; l++)
                                            {
                                                td.Add(x[l]);
                                                td.Add(y[l]);
                                                td.Add(z[l]);
                                                td.Add(nvec.X);
                                                td.Add(nvec.Y);
                                                td.Add(nvec.Z);
                                            }

                                        }
                                    }

                                    //矩形の頂点配列の配列
                                    List<float> td2 = new List<float>();

                                    //タウラス
                                    {
                                        for (int k = 0; k < tmpVertices.Count; k += 9)
                                        {
                                            float[] x = new float[3];
                                            float[] y = new float[3];
                                            float[] z = new float[3];

                                            x[0] = tmpVertices[k];
                                            y[0] = tmpVertices[k + 1];
                                            z[0] = tmpVertices[k + 2];

                                            x[1] = tmpVertices[k + 3];
                                            y[1] = tmpVertices[k + 4];
                                            z[1] = tmpVertices[k + 5];

                                            x[2] = tmpVertices[k + 6];
                                            y[2] = tmpVertices[k + 7];
                                            z[2] = tmpVertices[k + 8];


                                            //１つの平面節を定義する頂点配列から法線ベクトルを計算する
                                            Vector3 v1 = new Vector3(x[1] - x[0], y[1] - y[0], z[1] - z[0]);
                                            Vector3 v2 = new Vector3(x[2] - x[0], y[2] - y[0], z[2] - z[0]);
                                            Vector3 nvec = Vector3.Cross(v1, v2);
                                            nvec.Normalize();

                                            for (int l = 0; l < 3; l++)
                                            {
                                                td2.Add(x[l]);
                                                td2.Add(y[l]);
                                                td2.Add(z[l]);
                                                td2.Add(nvec.X);
                                                td2.Add(nvec.Y);
                                                td2.Add(nvec.Z);
                                            }

                                        }
                                    }

                                    //描画頂点配列

                                    int vbuffer = GL.GenBuffer();

                                    // Each core bar at each position gets its own Quads buffer, so
                                    // the buffer count grows as pointsCore.Count times the number
                                    // of positions.
                                    float[] vertices = td.ToArray();

                                    GL.BindBuffer(BufferTarget.ArrayBuffer, vbuffer);
                                    GL.BufferData(BufferTarget.ArrayBuffer, vertices.Length * 4, vertices, BufferUsageHint.StaticDraw);
                                    GL.BindBuffer(BufferTarget.ArrayBuffer, 0);


                                    //バッファに追加する
                                    BufferGLX buffer = new BufferGLX(line.Id, "BeamBar", vbuffer, PrimitiveType.Quads, vertices, c, 255);
                                    buffer.DistPoint = distpoint;
                                    this.m_BarBeam.Add(buffer);


                                    //鉄筋端部表示用バッファ

                                    if (td2.Count > 0)
                                    {
                                        int vbufferEnd = GL.GenBuffer();
                                        float[] eVertices = td2.ToArray();

                                        GL.BindBuffer(BufferTarget.ArrayBuffer, vbufferEnd);
                                        GL.BufferData(BufferTarget.ArrayBuffer, eVertices.Length * 4, eVertices, BufferUsageHint.StaticDraw);
                                        GL.BindBuffer(BufferTarget.ArrayBuffer, 0);


                                        //バッファに追加する
                                        BufferGLX eBuffer = new BufferGLX(line.Id, "BeamBar", vbufferEnd, PrimitiveType.Triangles, eVertices, c, 255);
                                        eBuffer.DistPoint = distpoint;
                                        this.m_BarBeam.Add(eBuffer);

                                    }

                                }

                                target++;
                                // Core bars step by the stirrup pitch rather than by a pitch of
                                // their own.
                                stirrupStart += pitch;
                            }

                        }


                        //あばら筋
                        if (fldSect.GetNofSpacingBar("START") > 0)
                        {
                            // Spacing bars take their own bar, strength, shape and pitch from the
                            // START section. Their range still ends at the stirrup's stirrupEnd.
                            Rebar srb = fldSect.GetSpacingBar("START");

                            string sname = srb.Bar;
                            string sstyle = srb.Strength;

                            string shape = fldSect.GetSpacingShape("START");

                            // spitch alone drives the spacing loop, and a value of 0 breaks it at
                            // once.
                            float spitch = fldSect.GetSpacingPitch("START");

                            float ds = Rcd.GetBarDiameter(sname, true);
                            // rs is the spacing bar's own bend radius, and it is passed to every
                            // spacing BeamInnerBarGLX below.
                            float rs = Rcd.GetBarBendR(sname, sstyle);

                            // The colour lookup passes false as the high-strength flag, so sstyle
                            // does not affect cs.
                            Color cs = Rcd.GetBarColor(sname, false);


                            //リブバーの配筋点はスターラップホールの左右端点の2単位素
                            List<PointF[]> pointsCore = fldSect.GetSpacingPoints("START");

                            int target = 0;

                            //菓子筋は最初のスターラップの1ピッチの距離から配筋する
                            stirrupStart = lineLocal.Bottom.Y + sPitch - d;

                            // The start point was set one stirrup diameter d before the first
                            // stirrup, using the stirrup's d rather than the spacing bar's. With
                            // sPitch 50 and d 13 that gives 37, then 337, 637 and so on for spitch
                            // 300.
                            while (stirrupStart < stirrupEnd)
                            {


                                // This guard keeps the loop from running forever when spitch is 0.
                                if (spitch == 0) break;

                                // Each point pair becomes a straight BeamInnerBarGLX at the
                                // current position. It is built exactly like a core bar, but with
                                // sname, rs and colour cs.
                                for (int j = 0; j < pointsCore.Count; j++)
                                {
                                    Point3D[] coreline3D = new Point3D[2];

                                    coreline3D[0] = new Point3D(line.Bottom.X + pointsCore[j][0].X, stirrupStart, sz + pointsCore[j][0].Y, false);
                                    coreline3D[1] = new Point3D(line.Bottom.X + pointsCore[j][1].X, stirrupStart, sz + pointsCore[j][1].Y, false);

                                    BeamInnerBarGLX coreBar = new BeamInnerBarGLX(shape, sname, coreline3D, rs, 0, 0);

                                    List<float> tmpVertices = new List<float>();

                                    //メッシュの頂点配列の配列
                                    List<float> td = new List<float>();

                                    //矩形頂点配列
                                    //両端矩形(":"で区切られている
                                    List<float> tmpVb = coreBar.GetVertices(tmpVertices, false);

                                    //回転角度があれば回転を行う
                                    if(ang != 0)
                                    {
                                        //作図面の描画方向を変更する場合は現在作域に戻す

                                        for (int k = 0; k < tmpVb.Count; k += 3)
                                        {
                                            // The rotation pivots on line.Bottom, so spacing bars
                                            // line up with the stirrups and core bars of the same
                                            // beam.
                                            PointF pR = ThreeD.Rotate2D(new PointF(tmpVb[k], tmpVb[k + 1]), line.Bottom, ang);
                                            tmpVb[k] = pR.X;
                                            tmpVb[k + 1] = pR.Y;
                                        }

                                        for (int k = 0; k < tmpVertices.Count; k += 3)
                                        {
                                            PointF pR = ThreeD.Rotate2D(new PointF(tmpVertices[k], tmpVertices[k + 1]), line.Bottom, ang);
                                            tmpVertices[k] = pR.X;
                                            tmpVertices[k + 1] = pR.Y;
                                        }

                                    }

                                    //鉄筋の表面を作る

                                    {
                                        for (int k = 0; k < tmpVb.Count; k += 12)
                                        {
                                            float[] x = new float[4];
                                            float[] y = new float[4];
                                            float[] z = new float[4];

                                            x[0] = tmpVb[k];
                                            y[0] = tmpVb[k + 1];
                                            z[0] = tmpVb[k + 2];

                                            x[1] = tmpVb[k + 3];
                                            y[1] = tmpVb[k + 4];
                                            z[1] = tmpVb[k + 5];

                                            x[2] = tmpVb[k + 6];
                                            y[2] = tmpVb[k + 7];
                                            z[2] = tmpVb[k + 8];

                                            x[3] = tmpVb[k + 9];
                                            y[3] = tmpVb[k + 10];
                                            z[3] = tmpVb[k + 11];


                                            //１つの平面節を定義する頂点配列から法線ベクトルを計算する
                                            Vector3 v1 = new Vector3(x[1] - x[0], y[1] - y[0], z[1] - z[0]);
                                            Vector3 v2 = new Vector3(x[2] - x[0], y[2] - y[0], z[2] - z[0]);
                                            Vector3 nvec = Vector3.Cross(v1, v2);
                                            nvec.Normalize();

                                            for (int l = 0; l < 4; l++)
                                            {
                                                td.Add(x[l]);
                                                td.Add(y[l]);
                                                td.Add(z[l]);
                                                td.Add(nvec.X);
                                                td.Add(nvec.Y);
                                                td.Add(nvec.Z);
                                            }

                                        }
                                    }

                                    //矩形の頂点配列の配列
                                    List<float> td2 = new List<float>();

                                    //タウラス
                                    {
                                        for (int k = 0; k < tmpVertices.Count; k += 9)
                                        {
                                            float[] x = new float[3];
                                            float[] y = new float[3];
                                            float[] z = new float[3];

                                            x[0] = tmpVertices[k];
                                            y[0] = tmpVertices[k + 1];
                                            z[0] = tmpVertices[k + 2];

                                            x[1] = tmpVertices[k + 3];
                                            y[1] = tmpVertices[k + 4];
                                            z[1] = tmpVertices[k + 5];

                                            x[2] = tmpVertices[k + 6];
                                            y[2] = tmpVertices[k + 7];
                                            z[2] = tmpVertices[k + 8];


                                            //１つの平面節を定義する頂点配列から法線ベクトルを計算する
                                            Vector3 v1 = new Vector3(x[1] - x[0], y[1] - y[0], z[1] - z[0]);
                                            Vector3 v2 = new Vector3(x[2] - x[0], y[2] - y[0], z[2] - z[0]);
                                            Vector3 nvec = Vector3.Cross(v1, v2);
                                            nvec.Normalize();

                                            for (int l = 0; l < 3; l++)
                                            {
                                                td2.Add(x[l]);
                                                td2.Add(y[l]);
                                                td2.Add(z[l]);
                                                td2.Add(nvec.X);
                                                td2.Add(nvec.Y);
                                                td2.Add(nvec.Z);
                                            }

                                        }
                                    }

                                    //描画頂点配列

                                    int vbuffer = GL.GenBuffer();

                                    // Each spacing bar at each position gets its own Quads buffer
                                    // in colour cs, with a Triangles buffer only when td2 has
                                    // vertices.
                                    float[] vertices = td.ToArray();

                                    GL.BindBuffer(BufferTarget.ArrayBuffer, vbuffer);
                                    GL.BufferData(BufferTarget.ArrayBuffer, vertices.Length * 4, vertices, BufferUsageHint.StaticDraw);
                                    GL.BindBuffer(BufferTarget.ArrayBuffer, 0);


                                    //バッファに追加する
                                    BufferGLX buffer = new BufferGLX(line.Id, "BeamBar", vbuffer, PrimitiveType.Quads, vertices, cs, 255);
                                    buffer.DistPoint = distpoint;
                                    this.m_BarBeam.Add(buffer);




                                    //鉄筋端部表示用バッファ

                                    if (td2.Count > 0)
                                    {
                                        int vbufferEnd = GL.GenBuffer();
                                        float[] eVertices = td2.ToArray();

                                        GL.BindBuffer(BufferTarget.ArrayBuffer, vbufferEnd);
                                        GL.BufferData(BufferTarget.ArrayBuffer, eVertices.Length * 4, eVertices, BufferUsageHint.StaticDraw);
                                        GL.BindBuffer(BufferTarget.ArrayBuffer, 0);


                                        //バッファに追加する
                                        BufferGLX eBuffer = new BufferGLX(line.Id, "BeamBar", vbufferEnd, PrimitiveType.Triangles, eVertices, cs, 255);
                                        eBuffer.DistPoint = distpoint;
                                        this.m_BarBeam.Add(eBuffer);

                                    }

                                }

                                target++;
                                // Spacing bars advance by spitch, independent of the stirrup
                                // pitch.
                                stirrupStart += spitch;
                            }

                        }

                    }
                }
            }
            catch (Exception e)
            {
                // Only the message text is carried over, with "(" + Name + ".SetBeamBar)"
                // appended. The original exception is not attached as an inner exception, so its
                // type and stack are lost to the caller.
                throw new ApplicationException(e.Message + "(" + this.Name + ".SetBeamBar)");
            }
        }

    }
}
