/*
 * Draws a reinforced-concrete beam cross-section for one of three positions (始端, 中央, 終端) onto that
 * position's DrawingPanel, and binds the start and centre bar-count tables to their FlexGrids.
 * DrawSection reads the position's width, depth, covers and bar choices from form controls and the
 * matching DataTable. It returns without drawing if any required value is not numeric; otherwise
 * it adds the outline, dimensions, stirrup, main bars, web bars, core ties and spacing bars in
 * that order, the bar kinds each on their own layer. Later steps reuse earlier results: the inset
 * corner points of the stirrup bends anchor the main, core and spacing bars, and the web-bar
 * points decide whether spacing bars are drawn. ShowStart and ShowCenter wrap m_StartTable and
 * m_CenterTable in DataViews sorted on TopBottom descending and configure headers, widths and 0–10
 * choice lists, and all three methods rethrow failures as an ApplicationException tagged with the
 * form and method name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using C1.Win.FlexGrid;
using SYRALIO;
using Microsoft.VisualBasic;

namespace RcDesigner;

/// <summary>
/// はり断面図作成指示画面クラス
/// </summary>
public partial class frmSecBeam : Form
{
    /// <summary>
    /// 断面図描画
    /// </summary>
    /// <param name="pos">選択中の部位</param>
    private void DrawSection(string pos)
    {
        // All of DrawSection runs inside this try, so an early return from any guard below still
        // passes through the finally block and calls SetLayerStatus.
        try
        {
            // The four cover boxes are needed for every position; if any is blank or not numeric
            // the method returns quietly, and the panel keeps its previous drawing because
            // ClearAll has not run yet.
            if (!Information.IsNumeric(txtKl.Text) || !Information.IsNumeric(txtKr.Text)) return;
            if (!Information.IsNumeric(txtKb.Text) || !Information.IsNumeric(txtKt.Text)) return;

            // Only the fields of the chosen position are checked; any pos other than 始端 or 中央
            // takes the default branch and checks the end-section fields.
            switch (pos)
            {
                //始端
                case "始端":
                    if (!Information.IsNumeric(txtSB.Text) || !Information.IsNumeric(txtSD.Text)) return;
                    if (!Information.IsNumeric(txtSStirrupPitch.Text)) return;
                    // Every bar-count row must hold numeric N1, N2 and N3, one per tier; a single
                    // DBNull or non-numeric cell stops drawing, while an empty table passes the
                    // loop.
                    for (int i = 0; i < m_StartTable.Rows.Count; i++)
                    {
                        DataRow dr = m_StartTable.Rows[i];
                        if (dr["N1"] == DBNull.Value || !Information.IsNumeric(dr["N1"])) return;
                        if (dr["N2"] == DBNull.Value || !Information.IsNumeric(dr["N2"])) return;
                        if (dr["N3"] == DBNull.Value || !Information.IsNumeric(dr["N3"])) return;
                    }
                    break;
                //中央
                case "中央":
                    if (!Information.IsNumeric(txtCB.Text) || !Information.IsNumeric(txtCD.Text)) return;
                    if (!Information.IsNumeric(txtCStirrupPitch.Text)) return;
                    for (int i = 0; i < m_CenterTable.Rows.Count; i++)
                    {
                        DataRow dr = m_CenterTable.Rows[i];
                        if (dr["N1"] == DBNull.Value || !Information.IsNumeric(dr["N1"])) return;
                        if (dr["N2"] == DBNull.Value || !Information.IsNumeric(dr["N2"])) return;
                        if (dr["N3"] == DBNull.Value || !Information.IsNumeric(dr["N3"])) return;
                    }
                    break;
                //終端
                default:
                    if (!Information.IsNumeric(txtEB.Text) || !Information.IsNumeric(txtED.Text)) return;
                    if (!Information.IsNumeric(txtEStirrupPitch.Text)) return;
                    for (int i = 0; i < m_EndTable.Rows.Count; i++)
                    {
                        DataRow dr = m_EndTable.Rows[i];
                        if (dr["N1"] == DBNull.Value || !Information.IsNumeric(dr["N1"])) return;
                        if (dr["N2"] == DBNull.Value || !Information.IsNumeric(dr["N2"])) return;
                        if (dr["N3"] == DBNull.Value || !Information.IsNumeric(dr["N3"])) return;
                    }
                    break;
            }

            //エラーアイコンを消去
            Rcd.ClearErrIcon(err, this);

            //描画領域を取得
            DrawingPanel dp = dpStart;
            // Panel selection starts from dpStart and switches only on the exact strings 中央 and
            // 終端.
            if (pos == "中央") dp = dpCenter;
            else if (pos == "終端") dp = dpEnd;

            //描画領域を初期化
            dp.ClearAll(false);

            //画面の中心を原点にする
            dp.LeftMargin = dp.Width / 2;
            // Margins of half the panel size put model point (0,0) at the panel centre, so the
            // section, which is built symmetrically about the origin, sits in the middle of the
            // panel.
            dp.BottomMargin = dp.Height / 2;

            //全長B[mm]、全せいD[mm]を取得
            string sbText = txtSB.Text;
            // Width and depth default to the start boxes and are swapped for the centre or end
            // boxes; the guards above already proved the chosen pair numeric, so the conversions
            // below do not fail.
            string sdText = txtSD.Text;
            if (pos == "中央") { sbText = txtCB.Text; sdText = txtCD.Text; }
            else if (pos == "終端") { sbText = txtEB.Text; sdText = txtED.Text; }
            float b = Convert.ToSingle(sbText);
            float d = Convert.ToSingle(sdText);
            // gd is used only to size the grid; the outline itself is drawn with this section's
            // own depth d.
            float gd = d;

            //中央部のせいが最大値になることもある。
            if (cboSection.Text.IndexOf("２種形状") != -1)
            {
                // For a two-shape section the grid depth also considers the start and end depths;
                // a non-numeric box counts as 0 and so never raises gd.
                float sd = Information.IsNumeric(txtSD.Text) ? Convert.ToSingle(txtSD.Text) : 0f;
                if (sd > gd) gd = sd;
                float md = Information.IsNumeric(txtED.Text) ? Convert.ToSingle(txtED.Text) : 0f;
                // The grid depth is raised to the largest depth of the sections that take part. This
                // keeps the grid and scale the same across the start, centre and end drawings.
                if (md > gd) gd = md;
            }
            else if (cboSection.Text.IndexOf("３種形状") != -1)
            {
                // For a three-shape section the start, centre and end depths are all compared, so
                // the depth part of the grid count is the same on all three panels.
                float sd = Information.IsNumeric(txtSD.Text) ? Convert.ToSingle(txtSD.Text) : 0f;
                if (sd > gd) gd = sd;
                float md = Information.IsNumeric(txtCD.Text) ? Convert.ToSingle(txtCD.Text) : 0f;
                if (md > gd) gd = md;
                float nd = Information.IsNumeric(txtED.Text) ? Convert.ToSingle(txtED.Text) : 0f;
                if (nd > gd) gd = nd;
            }

            //X方向ピッチ、Y方向ピッチを取得
            //     ・寸法線の高さや文字のサイズを考慮して
            //     ・X方向ピッチ＝50[mm]
            //     ・Y方向ピッチ＝50[mm]
            float XPitch = 50f;
            float YPitch = 50f;

            //X方向グリッド数、Y方向グリッド数を決める。
            int x = (int)(b / XPitch) / 2;
            // The grid count is half the larger extent in 50 mm pitches plus four, applied to both
            // axes. Example: b = 400 and gd = 700 give x = (int)(400/50)/2 = 4 and y =
            // (int)(700/50)/2 = 7, so gnum = 11. Division truncates, so b = 449 still gives x = 4.
            int y = (int)(gd / YPitch) / 2;
            int gnum = x;
            if (y > x) gnum = y;
            gnum += 4;

            //X方向ピッチ、Y方向ピッチを描画領域にセットする。
            dp.XPitch = XPitch;
            dp.YPitch = YPitch;

            //X方向グリッド数、Y方向グリッド数を描画領域にセットする。
            dp.XGrid = gnum;
            dp.YGrid = gnum;

            //矩形の左下端を(X1,Y1)、右上端を(X2,Y2)として求める。
            float x1 = -b / 2;
            // Corners are centred on the origin: b = 400 and d = 700 give x from -200 to 200 and y
            // from -350 to 350.
            float x2 = b / 2;
            float y1 = -d / 2;
            float y2 = d / 2;

            //共通データを用意する。
            string Name = string.Empty;          //管理用の名前
            Color Color = Color.DarkGray;        //図形の描画色
            float Width = 2.0f;                  //線の太さ（図形の場合はUCSで与えられた値をそのまま描く。）
            DashStyle Style = DashStyle.Solid;   //線の種類（点描、鎖線など。図形の線はソリッド）
            string Layer = "Outline";            //図形を配置するレイヤー名

            //四角形（折れ線で描画）き描きます。
            PointF[] CornerPt = new PointF[4];//四角形の四隅の点を配列にして保管する。
            // Corner order is bottom-left, bottom-right, top-right, top-left; the width dimension
            // uses points 0 to 1 (bottom edge) and the depth dimension points 1 to 2 (right edge),
            // so reordering this array moves the dimensions.
            CornerPt[0] = new PointF(x1, y1);
            CornerPt[1] = new PointF(x2, y1);
            CornerPt[2] = new PointF(x2, y2);
            CornerPt[3] = new PointF(x1, y2);
            PolygonObject Polygon = new PolygonObject(CornerPt, Name, Color, Width, Style, Layer);
            dp.Polygons.Add(Polygon);   //オブジェクトを描く。

            //寸法線を描く。
            dp.Dimensions.Font = new Font("ＭＳ ゴシック", 9);   //フォントを日本人のお気に入りにする。
            dp.Dimensions.StartSize = new SizeF(20f, 20f);          //寸法始点のアイコンのサイズ
            dp.Dimensions.EndSize = new SizeF(20f, 20f);            //寸法終点のアイコンのサイズ
            DimLayoutEnum DimLayout = DimLayoutEnum.Horizontal;     //水平寸法
            DimTextLocationEnum DimTextLocation = DimTextLocationEnum.Top;  //文字表示位置
            float DimHeight = 30f;                                        //寸法線の高さ
            float DimTextOffset = 120f;                                         //文字のオフセット
            string DimText;

            // The label is the float formatted with ToString, so a width entered as 400.0 shows as
            // 400.
            DimText = b.ToString();

            DimensionObject Dimension = new DimensionObject(CornerPt[0], CornerPt[1], DimText
                                                            , DimLayout, DimTextLocation, DimHeight, DimTextOffset, Layer);
            dp.Dimensions.Add(Dimension);   //寸法オブジェクトを描く。

            // Only layout and text change for the depth dimension; height, text location, offset
            // and layer carry over from the width dimension.
            DimLayout = DimLayoutEnum.Vertical;  //鉛直寸法
            DimText = d.ToString();

            Dimension = new DimensionObject(CornerPt[1], CornerPt[2], DimText
                                            , DimLayout, DimTextLocation, DimHeight, DimTextOffset, Layer);
            dp.Dimensions.Add(Dimension);   //寸法オブジェクトを描く。

            //かぶりを取得する。
            float A1 = Convert.ToSingle(txtKl.Text);
            // From how they are used below, A1 is measured in from the left face, A2 from the
            // right, A3 from the bottom and A4 from the top.
            float A2 = Convert.ToSingle(txtKr.Text);
            float A3 = Convert.ToSingle(txtKb.Text);
            float A4 = Convert.ToSingle(txtKt.Text);

            //鉄筋の直径を取得する。
            float dia = Rcd.GetBarDiameter(cboStirrupBar.Text,true,false);

            //鉄筋の曲げ半径を取得する。
            float bendR = Rcd.GetBarBendR(cboStirrupBar.Text, cboStirrupStrength.Text);

            //上下左右のスターラップ筋を描く。
            Color = Color.Blue;                    //図形の描画色（青）
            Width = dp.ConvertToUcs(dia);          //スターラップ筋の直径は[mm]、UCSに変換する。
            if (Width < 2f) Width = 2f;            //直径４[mm]以下は表示できない、線の太さ短小確保（暫定）
            float cl = 2f;                              //曲げ加工と直線加工との間のすき間

            // Each stirrup leg lies on the bar centreline, cover plus dia/2 in from its face, and
            // stops bendR short of each corner, then is lengthened by cl so it overlaps the corner
            // arc. Example: x1 = -200, A1 = 40, dia = 10, bendR = 20, y1 = -350, A3 = 40 puts this
            // left leg at x = -155, starting at y = -350 + 40 + 5 + 20 - 2 = -287.
            PointF StPt = new PointF(x1 + A1 + dia /2 ,y1 + A3 + dia /2  + bendR - cl);
            PointF EndPt = new PointF(x1 + A1 + dia / 2, y2 - A4 - dia / 2 - bendR + cl);
            Layer = "StirrupBar";
            LineObject StirrupBar = new LineObject(StPt,EndPt, Name, Color, Width, Style, Layer);
            dp.Lines.Add(StirrupBar);

            // Bottom leg, running between the two lower bends with the same cl overlap at each
            // end.
            StPt = new PointF(x1 + A1 + dia / 2 + bendR - cl, y1 + A3 + dia / 2);
            EndPt = new PointF(x2 - A2 - dia / 2 - bendR + cl, y1 + A3 + dia / 2);
            StirrupBar = new LineObject(StPt, EndPt, Name, Color, Width, Style, Layer);
            dp.Lines.Add(StirrupBar);

            // Right leg, placed like the left leg but measured from x2 with A2.
            StPt = new PointF(x2 - A2 - dia / 2, y1 + A3 + dia / 2 + bendR - cl);
            EndPt = new PointF(x2 - A2 - dia / 2, y2 - A4 - dia / 2 - bendR + cl);
            StirrupBar = new LineObject(StPt, EndPt, Name, Color, Width, Style, Layer);
            dp.Lines.Add(StirrupBar);

            // Top leg, measured down from the top face by A4 plus dia/2.
            StPt = new PointF(x1 + A1 + dia / 2 + bendR - cl, y2 - A4 - dia / 2);
            EndPt = new PointF(x2 - A2 - dia / 2 - bendR + cl, y2 - A4 - dia / 2);
            StirrupBar = new LineObject(StPt, EndPt, Name, Color, Width, Style, Layer);
            dp.Lines.Add(StirrupBar);

            //鉄筋を曲げる
            PointF ArcCenter;
            ArcObject Arc;

            // Each arc is centred bendR inside the leg centrelines, so its extreme point touches
            // the leg: with the numbers above the centre is (-135, -285) and the leftmost point x
            // = -155 lies on the left leg. The four calls differ only in centre and angle pair,
            // one quarter-turn per corner.
            ArcCenter = new PointF(x1 + A1 + dia / 2 + bendR, y1 + A3 + dia / 2 + bendR);   //支点（左下）
            Arc = new ArcObject(ArcCenter, bendR, 180f, 270f, Name, Color, Width, Style, Layer);
            dp.Arcs.Add(Arc);   //曲げ加工を描く

            ArcCenter = new PointF(x2 - A2 - dia / 2 - bendR, y1 + A3 + dia / 2 + bendR);  //支点（右下）
            Arc = new ArcObject(ArcCenter, bendR, 270f, 0f, Name, Color, Width, Style, Layer);
            dp.Arcs.Add(Arc);   //曲げ加工を描く

            ArcCenter = new PointF(x2 - A2 - dia / 2 - bendR, y2 - A4 - dia / 2 - bendR);  //支点（右上）
            Arc = new ArcObject(ArcCenter, bendR, 0f, 90f, Name, Color, Width, Style, Layer);
            dp.Arcs.Add(Arc);   //曲げ加工を描く

            ArcCenter = new PointF(x1 + A1 + dia / 2 + bendR, y2 - A4 - dia / 2 - bendR);  //支点（左上）
            Arc = new ArcObject(ArcCenter, bendR, 90f, 180f, Name, Color, Width, Style, Layer);
            dp.Arcs.Add(Arc);   //曲げ加工を描く

            //スターラップ筋のフック
            if (cboStirrupShape.Text == "O型" || cboStirrupShape.Text== "U型")
            {
                // HookAngle serves as a length here: HookX = 80 / √2 ≈ 56.57, so each hook is an
                // 80-unit segment at 45 degrees, running down and to the left from its start
                // point.
                float HookAngle = 80f;
                float HookX = HookAngle / (float)Math.Sqrt(2);
                // Both hooks start at the top-right corner: Hook1 on the right leg, dia below
                // where the bend begins, and Hook2 on the top leg, dia left of it.
                StPt = new PointF(x2 - A2 - dia / 2, y2 - A4 - dia / 2 - bendR - dia);
                EndPt = new PointF(x2 - A2 - dia/2- HookX, y2 - A4 - dia / 2 - bendR - dia  - HookX);
                LineObject Hook1 = new LineObject(StPt, EndPt, Name, Color, Width, Style, Layer);
                dp.Lines.Add(Hook1);
                StPt = new PointF(x2 - A2 - dia / 2 - bendR-dia, y2 - A4 - dia / 2 );
                EndPt = new PointF(x2 - A2 - dia / 2 - bendR -dia - HookX, y2 - A4 - dia / 2 - HookX);
                LineObject Hook2 = new LineObject(StPt, EndPt, Name, Color, Width, Style, Layer);
                dp.Lines.Add(Hook2);

                if (cboStirrupShape.Text == "U型")
                {
                    // The mirror line lies on x = 0, the vertical centreline of the origin-centred
                    // section; the inverted clones are added in addition to the originals, so U型
                    // gets a second pair of hook lines.
                    LineObject MirrorAxis = new LineObject(new PointF(0f, -10f), new PointF(0f, 10f));
                    LineObject MirrorHook1 = Hook1.Clone();
                    MirrorHook1.Invert(MirrorAxis);
                    dp.Lines.Add(MirrorHook1);

                    LineObject MirrorHook2 = Hook2.Clone();
                    MirrorHook2.Invert(MirrorAxis);
                    dp.Lines.Add(MirrorHook2);
                }
            }

            //主筋を配置する。

            //鉄筋の直径を取得する。
            float diaM = Rcd.GetBarDiameter(cboMainBar.Text,true,false);

            //上下左右四隅の鉄筋を描く。
            PointF[] CornerBarpt = new PointF[4];
            // These inner corner points equal the stirrup bend centres, so corner main bars sit
            // inside the bends; diaM above sets only the drawn symbol size. Main, core and spacing
            // placement below all measure from these points: index 0 bottom-left, 1 bottom-right,
            // 2 top-right, 3 top-left.
            CornerBarpt[0] = new PointF(x1 + A1 + dia / 2 + bendR , y1 + A3 + dia / 2 + bendR);
            CornerBarpt[1] = new PointF(x2 - A2 - dia / 2 - bendR, y1 + A3 + dia / 2 + bendR);
            CornerBarpt[2] = new PointF(x2 - A2 - dia / 2 - bendR, y2 - A4 - dia / 2 - bendR);
            CornerBarpt[3] = new PointF(x1 + A1 + dia / 2 + bendR, y2 - A4 - dia / 2 - bendR);
           
            //各段の本数を取得する。
            int nT1 = GetNofMainBar(pos, "上端", 1);
            // Counts per face (上端 top, 下端 bottom) and tier 1 to 3 for this position; nT1 and nB1
            // also decide further down whether core ties are drawn.
            int nB1 = GetNofMainBar(pos, "下端", 1);
            int nT2 = GetNofMainBar(pos, "上端", 2);
            int nB2 = GetNofMainBar(pos, "下端", 2);
            int nT3 = GetNofMainBar(pos, "上端", 3);
            int nB3 = GetNofMainBar(pos, "下端", 3);

            // txtInterval is not among the guarded boxes; if it is not numeric, Convert.ToSingle
            // throws, the catch rewraps the error, and the panel is left holding the outline,
            // dimensions and stirrup already added.
            float a = Convert.ToSingle(txtInterval.Text);

            //鉄筋を配置する座標点群
            List<PointF> alPointMainBar = Rcd.GetBeamMainBarPoint(cboMainBar.Text, CornerBarpt, nT1, nB1, a, nT2, nB2, nT3, nB3);

            //これらの座標点に図形を描く、
            PointShapeEnum PointShape = PointShapeEnum.Circle01;      //●
            SizeF Size = new SizeF(diaM, diaM);                        //鉄筋の直径DIAで描く
            Color = Color.Red;                                      //図形の描画色（赤）
            // Width 1 is the outline thickness of each bar symbol, and Style is set back to Solid
            // for the points.
            Width =　1f;                                             //図形の場合はUCSで与えられた値をそのまま描く。           
            Style = DashStyle.Solid;                                 //ソリッド
            Layer = "MainBar";

            // One PointObject is added per returned point; an empty list simply draws no main
            // bars.
            for (int i = 0; i < alPointMainBar.Count; i++)
            {
                PointObject MainBar = new PointObject(alPointMainBar[i], Name, PointShape, Size, Color, Width, Style, Layer);
                dp.Points.Add(MainBar);
            }



            //腹部筋を配置する。

            //腹部筋の本数を取得する。
            int nWebBarNum = (int)nudSNofWeb.Value;
            // The web bar count comes from the position's up-down control, truncated to int.
            if (pos == "中央") nWebBarNum = (int)nudCNofWeb.Value;
            else if (pos == "終端") nWebBarNum = (int)nudENofWeb.Value;

            //鉄筋の直径を取得する。
            float diaW = Rcd.GetBarDiameter(cboWebBar.Text,true,false);

            List<PointF> alPointWEbBar = null;
            // Web bars are placed only when the count is above one; with 0 or 1, alPointWEbBar
            // stays null, which also suppresses the spacing bars later.
            if (nWebBarNum > 1)
            {
                //鉄筋を配置する座標点群
                alPointWEbBar = Rcd.GetBeamWebBarPoint(cboMainBar.Text,cboWebBar.Text, CornerBarpt, nWebBarNum, true);

                //これらの座標点に図形を描く、
                PointShape = PointShapeEnum.HollowDoubleCircle03;           //◎
                // The symbol is a fixed 25 mm whatever the web bar diameter; Width and Style carry
                // over from the main bars.
                Size = new SizeF(25f, 25f);                                   //直径25[mm]で描く
                Color = Color.Magenta;                                        //図形の描画色（マゼンタ）
                Layer="WebBar";

                for (int i = 0; i < alPointWEbBar.Count; i++)
                {
                    PointObject WebBar = new PointObject(alPointWEbBar[i], Name, PointShape, Size, Color, Width, Style, Layer);
                    dp.Points.Add(WebBar);
                }
            }

            //中子筋を配置する。
            //中子筋は上端筋・下端筋の１段目がともに３本以上の時に、下端筋の１段目の位置に配置する。

            int nCoreBarDanNum = (int)nudSNofStirrup.Value;
            if (pos == "中央") nCoreBarDanNum = (int)nudCNofStirrup.Value;
            else if (pos == "終端") nCoreBarDanNum = (int)nudENofStirrup.Value;
            int nCoreBarNum = nCoreBarDanNum - 2;
            if (nCoreBarNum > 0 && nB1 > 2 && nT1 > 2)
            {

                //下端筋を抽出する
                List<PointF> alCoreBarPt = alPointMainBar.FindAll((PointF mp) => mp.Y==CornerBarpt[0].Y && CornerBarpt[0].X < mp.X && mp.X < CornerBarpt[1].X );
                // Sorting with CompareY turned off sets the order from which the first, middle and
                // last candidates are picked below.
                PointFSortComparer CoreBarComparer = new PointFSortComparer();
                CoreBarComparer.CompareY = false;
                alCoreBarPt.Sort(CoreBarComparer);

                // There must be at least as many candidates as ties; otherwise no ties are drawn
                // and an error icon is shown instead.
                if (alCoreBarPt.Count >= nCoreBarNum)
                {
                    //中子筋を配置する座標点群を作図する。
                    PointF[] CoreBarCenterPt = new PointF[nCoreBarNum];
                    PointF[] CoreBarEndPt = new PointF[nCoreBarNum];

                    // One tie takes index Count/2: 3 candidates give index 1 and 4 give index 2,
                    // the later of the two middle entries. Every tie runs vertically from its
                    // bottom bar up to the top corner row's Y.
                    if (nCoreBarNum == 1)
                    {
                        //１段の場合（暫定）
                        int nm = alCoreBarPt.Count / 2;
                        CoreBarCenterPt[0] = alCoreBarPt[nm];
                        CoreBarEndPt[0] = new PointF(CoreBarCenterPt[0].X, CornerBarpt[3].Y);
                    }
                    else if (nCoreBarNum == 2)
                    {
                        //２段の場合（暫定）
                        CoreBarCenterPt[0] = alCoreBarPt[0];
                        CoreBarEndPt[0] = new PointF(CoreBarCenterPt[0].X, CornerBarpt[3].Y);
                        CoreBarCenterPt[1] = alCoreBarPt[alCoreBarPt.Count - 1];
                        CoreBarEndPt[1] = new PointF(CoreBarCenterPt[1].X, CornerBarpt[3].Y);
                    }
                    else if (nCoreBarNum == 3)
                    {
                        //３段の場合（暫定）
                        int nm = alCoreBarPt.Count / 2;
                        // Three ties take first, middle (Count/2) and last; with exactly 3
                        // candidates that is every one of them.
                        CoreBarCenterPt[0] = alCoreBarPt[0];
                        CoreBarEndPt[0] = new PointF(CoreBarCenterPt[0].X, CornerBarpt[3].Y);
                        CoreBarCenterPt[1] = alCoreBarPt[nm];
                        CoreBarEndPt[1] = new PointF(CoreBarCenterPt[1].X, CornerBarpt[3].Y);
                        CoreBarCenterPt[2] = alCoreBarPt[alCoreBarPt.Count - 1];
                        CoreBarEndPt[2] = new PointF(CoreBarCenterPt[2].X, CornerBarpt[3].Y);
                    }

                    //中子筋を配置する
                    string BarGrade = cboStirrupBar.Text;
                    string StrGrade = cboStirrupStrength.Text;
                    string CoreShape = cboCoreShape.Text;
                    float CoreBarDiameter = Rcd.GetBarDiameter(BarGrade,false,false);         //中子筋の径を取得する。
                    float CoreBendR = 4 * CoreBarDiameter;                                         //中子筋の曲げは鉄筋径の４倍にする。

                    //鉄筋を全長にわたって連続して描く。
                    Color = Color.Green;    //鉄筋の描画色（緑）
                    Width = dp.ConvertToUcs(CoreBarDiameter);          //中子筋の直径[mm]をUCSに変換する。
                    if (Width < 2f) Width = 2f;    //直径４[mm]以下は表示できない、線の太さ短小確保（暫定）
                    Layer = "CoreBar";

                    for (int i = 0; i < nCoreBarNum; i++)
                    {
                        //90度鉄筋曲げの代わりをする。
                        bool blnBendR = (i % 2) ==1 ;
                        // GetCoreObject returns a mixed ArrayList; each LineObject or ArcObject
                        // has its layer, colour and width overwritten before being added, and
                        // entries of any other type are ignored.
                        ArrayList alCoreObject = Rcd.GetCoreObject(CoreShape, BarGrade, StrGrade, CoreBarCenterPt[i], CoreBarEndPt[i], CoreBendR, 90f, blnBendR);
                        for (int oi = 0; oi < alCoreObject.Count; oi++)
                        {
                            LineObject fline = alCoreObject[oi] as LineObject;
                            if (fline != null)
                            {
                                fline.Layer=Layer;
                                fline.Color=Color;
                                fline.Width=Width;
                                dp.Lines.Add(fline);
                            }

                            ArcObject farc = alCoreObject[oi] as ArcObject;
                            if (farc != null)
                            {
                                farc.Layer=Layer;
                                farc.Color=Color;
                                farc.Width=Width;
                                dp.Arcs.Add(farc);
                            }
                        }
                    }
                }
                else
                {
                    // On too few candidates the message says how many ties fit, or that none fit;
                    // the position's tab is switched to page index 1 and the icon is set on that
                    // position's stirrup-count control. Since icons were cleared near the top, it
                    // stays until the next call that gets past the guards.
                    string ErrMsg = string.Empty;
                    if (alCoreBarPt.Count == 0)
                        ErrMsg = "中子筋が取付可能な主筋がありません。";
                    else
                        ErrMsg = "中子筋が取付可能な本数は" + alCoreBarPt.Count.ToString() + "本です。";

                    switch (pos)
                    {
                        case "始端":                            
                            tabStart.SelectedIndex = 1;
                            err.SetError(nudSNofStirrup, ErrMsg);
                            break;
                        case "中央":                            
                            tabCenter.SelectedIndex = 1;
                            err.SetError(nudCNofStirrup, ErrMsg);
                            break;
                        default:                            
                            tabEnd.SelectedIndex = 1;
                            err.SetError(nudENofStirrup, ErrMsg);
                            break;
                    }
                }
            }


            //座屈止め筋を配置する
            int nSpacingDanNum = (int)nudSNofSpacing.Value;
            // Spacing bar rows come from the position's spacing up-down control and are drawn only
            // when web bars exist.
            if (pos == "中央") nSpacingDanNum = (int)nudCNofSpacing.Value;
            else if (pos == "終端") nSpacingDanNum = (int)nudENofSpacing.Value;
            if (nSpacingDanNum > 0 && alPointWEbBar != null)
            {
                // Only web bars at or left of the left corner bar line are used, so each spacing
                // bar starts on the left side; FindAll keeps the order GetBeamWebBarPoint
                // returned, and no sort is applied here.
                List<PointF> alSpacingPt = alPointWEbBar.FindAll((PointF mp) => mp.X <= CornerBarpt[0].X);

                // With fewer left-side web bars than rows, spacing bars are skipped without any
                // error icon.
                if (alSpacingPt.Count >= nSpacingDanNum)
                {
                    //座屈止め筋を配置する座標点群を作図する。
                    PointF[] SpacingCenterPt = new PointF[nSpacingDanNum];
                    PointF[] SpacingEndPt = new PointF[nSpacingDanNum];

                    // Each spacing bar ends at the mirrored X on the same Y; because the section
                    // is centred on x = 0, a web bar at (-135, 50) gives an end point of (135,
                    // 50). One row takes the middle entry (Count/2).
                    if (nSpacingDanNum == 1)
                    {
                        //１段の場合（暫定）
                        int nm = alSpacingPt.Count / 2;
                        SpacingCenterPt[0] = alSpacingPt[nm];
                        SpacingEndPt[0] = new PointF(-SpacingCenterPt[0].X, SpacingCenterPt[0].Y);
                    }
                    else if (nSpacingDanNum == 2)
                    {
                        //２段の場合（暫定）
                        SpacingCenterPt[0] = alSpacingPt[0];
                        // Two rows take the first and last entries, and three rows take first,
                        // middle and last, the same picks as the core ties.
                        SpacingEndPt[0] = new PointF(-SpacingCenterPt[0].X, SpacingCenterPt[0].Y);
                        SpacingCenterPt[1] = alSpacingPt[alSpacingPt.Count - 1];
                        SpacingEndPt[1] = new PointF(-SpacingCenterPt[1].X, SpacingCenterPt[1].Y);
                    }
                    else if (nSpacingDanNum == 3)
                    {
                        //３段の場合（暫定）
                        int nm = alSpacingPt.Count / 2;
                        SpacingCenterPt[0] = alSpacingPt[0];
                        SpacingEndPt[0] = new PointF(-SpacingCenterPt[0].X, SpacingCenterPt[0].Y);
                        SpacingCenterPt[1] = alSpacingPt[nm];
                        SpacingEndPt[1] = new PointF(-SpacingCenterPt[1].X, SpacingCenterPt[1].Y);
                        SpacingCenterPt[2] = alSpacingPt[alSpacingPt.Count - 1];
                        SpacingEndPt[2] = new PointF(-SpacingCenterPt[2].X, SpacingCenterPt[2].Y);
                    }

                    //座屈止め筋を配置する
                    string BarGrade = cboSpacingBar.Text;
                    string StrGrade = cboSpacingStrength.Text;
                    string CoreShape = cboSpacingShape.Text;
                    float CoreBarDiameter = Rcd.GetBarDiameter(BarGrade,false,false);         //座屈止め筋の径を取得する。
                    float CoreBendR = 4 * CoreBarDiameter;                                         //座屈止め筋の曲げは鉄筋径の４倍にする。

                    //鉄筋を全長にわたって連続して描く。
                    Color = Color.Brown;    //鉄筋の描画色（茶色）
                    Width = dp.ConvertToUcs(CoreBarDiameter);          //座屈止め筋の直径[mm]をUCSに変換する。
                    if (Width < 2f) Width = 2f;    //直径４[mm]以下は表示できない、線の太さ短小確保（暫定）
                    Layer = "SpacingBar";

                    for (int i = 0; i < nSpacingDanNum; i++)
                    {
                        //90度鉄筋曲げの代わりをする。
                        bool blnBendR = (i % 2) ==1 ;
                        // 0f is passed as the angle for these horizontal bars, and the same line
                        // and arc override loop follows as for the core ties.
                        ArrayList alCoreObject = Rcd.GetCoreObject(CoreShape, BarGrade, StrGrade, SpacingCenterPt[i], SpacingEndPt[i], CoreBendR, 0f, blnBendR);
                        for (int oi = 0; oi < alCoreObject.Count; oi++)
                        {
                            LineObject fline = alCoreObject[oi] as LineObject;
                            if (fline != null)
                            {
                                fline.Layer=Layer;
                                fline.Color=Color;
                                fline.Width=Width;
                                dp.Lines.Add(fline);
                            }
                            ArcObject farc = alCoreObject[oi] as ArcObject;
                            if (farc != null)
                            {
                                farc.Layer=Layer;
                                farc.Color=Color;
                                farc.Width=Width;
                                dp.Arcs.Add(farc);
                            }
                        }
                    }
                }
            }

        }
        catch (Exception ex)
        {
            // Inside catch, Name is the form's Name property, because the local Name declared in
            // the try block is out of scope; the message becomes the original text followed by the
            // form name and .DrawSection in parentheses.
            throw new ApplicationException(ex.Message + "(" + Name + ".DrawSection)");
        }
        finally
        {
           // SetLayerStatus runs on every exit: normal completion, any guard's early return and a
           // thrown exception.
           SetLayerStatus(pos);
        }
    }

    /// <summary>
    /// 始端部のグリッドに始端部のデータを表示する。
    /// </summary>
    private void ShowStart()
    {
        // Redraw is turned off first and restored in finally, so the grid is repainted once even
        // if configuration throws.
        try
        {
            //データの再表示まで画面の更新を抑止する
            fgStart.Redraw = false;

            //検索条件
            string Filter = string.Empty;

            //並びの条件
            string Sort = "TopBottom DESC";

            //データソースのビューにする（並べ替え、フィルターのため）
            DataView dv = new DataView(m_StartTable, Filter, Sort, DataViewRowState.CurrentRows);
            // The grid binds to the view rather than the table: an empty filter keeps every
            // current row, the TopBottom descending sort fixes the row order, and edits still
            // write through to the m_StartTable rows that DrawSection validates.
            fgStart.DataSource = dv;

            //各種の設定
            fgStart.ShowCursor = false;                             //フォーカスセルを見えないようにする。
            fgStart.ShowErrors = true;                              //エラーアイコンを表示する。
            fgStart.ShowSortPosition = ShowSortPositionEnum.None;   //列ヘッダにソートアイコンを表示しない。
            fgStart.HighLight = HighLightEnum.WithFocus;            //「セル」単位でフォーカス表示
            fgStart.AllowAddNew = false;                            //新規追加を抑止する。
            fgStart.AllowEditing = true;                            //編集を可能にする。
            fgStart.AllowDelete = false;                            //削除を抑止する。
            fgStart.AllowSorting = AllowSortingEnum.None;           //並び替えを抑止する。

            //列ヘッダの項目名を作る
            fgStart[0, 0] = " ";        //No.
            // Row 0 is the fixed header row; column 0 gets a blank header and zero width below, so
            // only the face and the three tier columns show.
            fgStart[0, 1] = "部位";     //上端筋or下端筋
            fgStart[0, 2] = "1段";      //1段目の本数
            fgStart[0, 3] = "2段";      //2段目の本数
            fgStart[0, 4] = "3段";      //3段目の本数

            //固定列の文字位置を中央揃えにする。
            //1列目も中央にする。
            for (int i = 1; i < fgStart.Cols.Count; i++)
            {
                // Alignment starts at column 1 and covers every column the binding produced.
                fgStart.Cols[i].TextAlignFixed = TextAlignEnum.CenterCenter;
                fgStart.Cols[i].TextAlign = TextAlignEnum.CenterCenter;
            }

            //２～４列目の選択リストを作る。
            fgStart.Cols[2].ComboList = "0|1|2|3|4|5|6|7|8|9|10";
            // Tier columns 2 to 4 each offer the choices 0 through 10.
            fgStart.Cols[3].ComboList = "0|1|2|3|4|5|6|7|8|9|10";
            fgStart.Cols[4].ComboList = "0|1|2|3|4|5|6|7|8|9|10";

            //列幅を調整する。
            fgStart.Cols[0].Width = 0;
            // A width of 0 hides column 0 completely.
            fgStart.Cols[1].Width = 53;    //上端筋or下端筋
            fgStart.Cols[2].Width = 50;    //1段目の本数
            fgStart.Cols[3].Width = 50;    //2段目の本数
            fgStart.Cols[4].Width = 50;    //3段目の本数

            //行の高さを変える
            fgStart.Rows.DefaultSize = 18;
        }
        catch (Exception ex)
        {
            // Errors are rewrapped the same way as in DrawSection, tagged with .ShowStart.
            throw new ApplicationException(ex.Message + "(" + Name + ".ShowStart)");
        }
        finally
        {
            fgStart.Redraw = true;
        }
    }

    /// <summary>
    /// 中央部のグリッドに中央部のデータを表示する。
    /// </summary>
    private void ShowCenter()
    {
        // Same steps as ShowStart; the two methods differ only in grid, table and error tag, so a
        // layout change in one grid needs matching here.
        try
        {
            //データの再表示まで画面の更新を抑止する
            fgCenter.Redraw = false;
            
            //検索条件
            string Filter = string.Empty;

            //並びの条件
            string Sort = "TopBottom DESC";

            //データソースのビューにする（並べ替え、フィルターのため）
            DataView dv = new DataView(m_CenterTable, Filter, Sort, DataViewRowState.CurrentRows);
            // Edits made in fgCenter write through the view to m_CenterTable, the table
            // DrawSection validates for 中央.
            fgCenter.DataSource = dv;

            //各種の設定
            fgCenter.ShowCursor = false;                             //フォーカスセルを見えないようにする。
            fgCenter.ShowErrors = true;                              //エラーアイコンを表示する。
            fgCenter.ShowSortPosition = ShowSortPositionEnum.None;   //列ヘッダにソートアイコンを表示しない。
            fgCenter.HighLight = HighLightEnum.WithFocus;            //「セル」単位でフォーカス表示
            fgCenter.AllowAddNew = false;                            //新規追加を抑止する。
            fgCenter.AllowEditing = true;                            //編集を可能にする。
            fgCenter.AllowDelete = false;                            //削除を抑止する。
            fgCenter.AllowSorting = AllowSortingEnum.None;           //並び替えを抑止する。

            //列ヘッダの項目名を作る
            fgCenter[0, 0] = " ";        //No.
            fgCenter[0, 1] = "部位";     //上端筋or下端筋
            fgCenter[0, 2] = "1段";      //1段目の本数
            fgCenter[0, 3] = "2段";      //2段目の本数
            fgCenter[0, 4] = "3段";      //3段目の本数

            //固定列の文字位置を中央揃えにする。
            //1列目も中央にする。
            for (int i = 1; i < fgCenter.Cols.Count; i++)
            {
                fgCenter.Cols[i].TextAlignFixed = TextAlignEnum.CenterCenter;
                fgCenter.Cols[i].TextAlign = TextAlignEnum.CenterCenter;
            }

            //２～４列目の選択リストを作る。
            fgCenter.Cols[2].ComboList = "0|1|2|3|4|5|6|7|8|9|10";
            fgCenter.Cols[3].ComboList = "0|1|2|3|4|5|6|7|8|9|10";
            fgCenter.Cols[4].ComboList = "0|1|2|3|4|5|6|7|8|9|10";

            //列幅を調整する。
            fgCenter.Cols[0].Width = 0;
            fgCenter.Cols[1].Width = 53;    //上端筋or下端筋
            fgCenter.Cols[2].Width = 50;    //1段目の本数
            fgCenter.Cols[3].Width = 50;    //2段目の本数
            fgCenter.Cols[4].Width = 50;    //3段目の本数

            //行の高さを変える
            fgCenter.Rows.DefaultSize = 18;
        }
        catch (Exception ex)
        {
            // Errors are rewrapped with the form name and .ShowCenter.
            throw new ApplicationException(ex.Message + "(" + Name + ".ShowCenter)");
        }
        finally
        {
            // Redraw is restored on every exit, including after an exception.
            fgCenter.Redraw = true;
        }
    }
}
