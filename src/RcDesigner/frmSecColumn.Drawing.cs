/*
 * Draws a column cross-section, rectangular or circular, onto one of two drawing panels from the
 * values typed into the form: dpBase for the bottom view and dpTop for the top view. DrawSection
 * checks the numeric text boxes, clears the chosen panel and sizes its grid. It then adds the
 * outline with dimensions, the band bars, the main bars and finally either core ties or spacing
 * ties, taking geometry from SecColumn and bar data from GetBar. Both DrawSection and GetBar
 * branch on cboShape.Text, so the shape choice decides which controls are read. A core tie and a
 * spacing tie in the same direction are rejected by marking the spacing control and switching the
 * tab, and the finally block always calls SetLayerStatus, which hides a layer according to the
 * selected tab.
 */
using SYRALIO;
using Microsoft.VisualBasic;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RcDesigner
{
    public partial class frmSecColumn : Form
    {
        /// <summary>
        /// isBottom true draws onto dpBase from the B-prefixed controls, false onto dpTop from the
        /// T-prefixed ones. The whole body sits inside try, so every exit, including the early
        /// returns below, passes through the finally block; any exception is rethrown as an
        /// ApplicationException whose message has the form name and method appended.
        /// </summary>
        void DrawSection(bool isBottom)
        {
            try
            {
                // A non-numeric size or cover value stops the redraw before the panel is cleared,
                // so the previous drawing stays on screen, though the finally block still
                // reapplies layer visibility. Other text boxes read later, such as txtInterval and
                // the pitch boxes, are not checked here.
                if (!Information.IsNumeric(txtX.Text)) return;
                if (!Information.IsNumeric(txtY.Text)) return;
                if (!Information.IsNumeric(txtKw.Text)) return;
                if (!Information.IsNumeric(txtKe.Text)) return;
                if (!Information.IsNumeric(txtKs.Text)) return;
                if (!Information.IsNumeric(txtKn.Text)) return;

                //--エラー消去
                Rcd.ClearErrIcon(err, this);

                // isBottom picks dpBase, otherwise dpTop; every later addition goes to this one
                // panel.
                var dp = dpBase;
                if (!isBottom) dp = dpTop;

                //--パネルクリア
                dp.ClearAll();

                // Half the panel size is used as margins, matching the geometry below, which is
                // laid out symmetrically around (0,0).
                dp.LeftMargin = dp.Width / 2;
                dp.BottomMargin = dp.Height / 2;

                float X = Convert.ToSingle(txtX.Text);
                float Y = Convert.ToSingle(txtY.Text);

                float xP = 50;  //グリッド間隔(X)
                float yP = 50;  //グリッド間隔(Y)

                // Integer truncation and then halving give the grid lines per half-side at a pitch
                // of 50. Example with X=600 and Y=800: nX=(int)12/2=6 and nY=(int)16/2=8, so
                // gridNum=8+4=12, which is applied to both axes so the grid stays square.
                int nX = (int)(X / xP) / 2;  //グリッド数(X)
                int nY = (int)(Y / yP) / 2;  //グリッド数(Y)
                int gridNum = nX;
                if (nY > nX) gridNum = nY;
                gridNum += 4;   //大きめにとっておく

                //パネルにグリッド(ピッチ、本数)を設定
                dp.XPitch = xP;
                dp.YPitch = yP;
                dp.XGrid = gridNum;
                dp.YGrid = gridNum;


                // Scale factor for stroke widths and bar marker sizes, proportional to the section
                // width. X=500 gives k=1, so band lines are 30 wide and main bar markers 25×25;
                // X=600 gives k=1.2, so the width is 36 and the markers are 30.
                float k = X / 500;

                //--共通引数保存用
                var bar = GetBar(isBottom);                 // 配筋情報(主筋数量、帯筋数量、スパイラル配筋情報)
                var shape = cboShape.Text;                  // 柱形状(矩形、円形)
                var Size = new SizeF(X, Y);                 // 外面寸法
                var aroundStrength = cboCorner.Text;        // 周長
                // Unlike the six boxes validated above, txtInterval is converted without a check,
                // so non-numeric text throws here and ends in the catch below.
                var interval = Convert.ToSingle(txtInterval.Text); // スパイラル帯筋ピッチ
                var Kn = Convert.ToSingle(txtKn.Text);      //梁からの各かぶり(上端筋)
                var Ke = Convert.ToSingle(txtKe.Text);      //梁からの各かぶり(右端筋)
                var Ks = Convert.ToSingle(txtKs.Text);      //梁からの各かぶり(下端筋)
                var Kw = Convert.ToSingle(txtKw.Text);      //梁からの各かぶり(左端筋)

                bool isSpacing;

                // In the rectangular branch nB and nY1 hold band counts and nX1 and nY2 hold
                // spacing counts; the circular branch reuses the same variables with different
                // roles, described there.
                int nB, nY1, nX1, nY2;
                //--矩形
                if (cboShape.Text == "矩形")
                {
                    #region "矩形"
                    //--外形線
                    var x1 = -1 * X / 2f;
                    var x2 = X / 2f;
                    var y1 = -1 * Y / 2f;
                    var y2 = Y / 2f;

                    var layerName = string.Empty;
                    Color lineColor = Color.DarkGray;
                    // The outline width is fixed at 2 and does not follow k.
                    float lineWidth = 2;
                    System.Drawing.Drawing2D.DashStyle lineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    string layoutName = "Outline";
                    // The corners start at (x1,y1); pnts[0]–pnts[1] spans the width X along y1 and
                    // feeds the first dimension, while pnts[1]–pnts[2] spans the height Y along x2
                    // and feeds the second.
                    var pnts = new PointF[4];
                    pnts[0] = new PointF(x1, y1);
                    pnts[1] = new PointF(x2, y1);
                    pnts[2] = new PointF(x2, y2);
                    pnts[3] = new PointF(x1, y2);

                    var po0 = new PolygonObject(pnts, layerName, lineColor,
                                                      lineWidth, lineStyle, layoutName);
                    dp.Polygons.Add(po0);

                    dp.Dimensions.Font = new Font("ＭＳ ゴシック", 9);
                    dp.Dimensions.StartSize = new SizeF(20, 20);//グリッドサイズ
                    dp.Dimensions.EndSize = new SizeF(20, 20);
                    var layout = DimLayoutEnum.LeftTop;//配置方法(右上、水平、左上)
                    var dimTextLocation = DimTextLocationEnum.FirstPitchCenterLine;//寸法の位置
                    // The dimension offset and text height grow with the grid count: with
                    // gridNum=12 the offset is 24 and the text height is 72.
                    float startAdjust = 2 * gridNum;//寸法線の始点からの補正値
                    float textHeight = 6 * gridNum;//テキストサイズ
                    string textString = X.ToString();
                    var d1 = new DimensionObject(pnts[0], pnts[1], textString, layout, dimTextLocation,
                                                startAdjust, textHeight, layoutName);//寸法情報作成
                    dp.Dimensions.Add(d1);

                    layout = DimLayoutEnum.RightBottom;
                    textString = Y.ToString();
                    var d2 = new DimensionObject(pnts[1], pnts[2], textString, layout, dimTextLocation,
                                                startAdjust, textHeight, layoutName);//寸法情報作成
                    dp.Dimensions.Add(d2);

                    //--帯筋
                    var bandList = SecColumn.GetBandSingle(bar, shape, Size, Ks, Ke, Kn, Kw, isBottom, "RightTop");
                    foreach (var obj in bandList)
                    {
                        // Anything that is not a LineObject is taken as an ArcObject by the else
                        // branch.
                        if (obj is LineObject)
                        {
                            var line = obj as LineObject;
                            line.Layer = "BandBar";
                            line.Color = Color.Blue;
                            line.Width = k * 30;
                            dp.Lines.Add(line);
                        }
                        else
                        {
                            var arc = obj as ArcObject;
                            arc.Layer = "BandBar";
                            arc.Color = Color.Blue;
                            arc.Width = k * 30;
                            dp.Arcs.Add(arc);
                        }
                    }

                    //--主筋
                    var mainList = SecColumn.GetMainBarList(bar, shape, Size, Ks, Ke, Kn, Kw, aroundStrength, interval, isBottom);
                    // Main bars come back as point objects; each gets a k-scaled marker size and
                    // is drawn red on the MainBar layer.
                    foreach (var obj in mainList)
                    {
                        obj.Size = new SizeF(k * 25, k * 25);
                        obj.Layer = "MainBar";
                        obj.Color = Color.Red;
                        obj.Width = 1;
                        dp.Points.Add(obj);
                    }
                    #endregion

                    //--中子筋と巾止め筋
                    nB = 0;
                    nY1 = 0;
                    nX1 = 0;
                    nY2 = 0;
                    // Each view reads its band counts from its band controls and its tie counts
                    // from its spacing controls.
                    if (isBottom)
                    {
                        nB = Convert.ToInt32(nudBBandX.Value);
                        nY1 = Convert.ToInt32(nudBBandY.Value);
                        nX1 = Convert.ToInt32(nudBSpacingX.Value);
                        nY2 = Convert.ToInt32(nudBSpacingY.Value);
                    }
                    else
                    {
                        nB = Convert.ToInt32(nudTBandX.Value);
                        nY1 = Convert.ToInt32(nudTBandY.Value);
                        nX1 = Convert.ToInt32(nudTSpacingX.Value);
                        nY2 = Convert.ToInt32(nudTSpacingY.Value);
                    }

                    // The band counts are reduced by 2, so only counts above 2 lead to CoreBar
                    // drawing. A band count of 4 leaves nB=2, while a count of 2 leaves 0 and
                    // skips core-tie drawing in that direction.
                    nB -= 2;
                    nY1 -= 2;
                    // A positive X band remainder combined with X spacing ties is rejected. The
                    // tab moves to index 2, err marks the X spacing control, and the method
                    // returns with the outline, bands and main bars already on the panel but no
                    // ties; the finally block then applies the visibility for tab 2.
                    if (nB > 0 && nX1 > 0)
                    {
                        string errMsg = "中子筋と巾止筋は併用できません。";
                        if (isBottom)
                        {
                            tabBase.SelectedIndex = 2;
                            err.SetError(nudBSpacingX, errMsg);
                        }
                        else
                        {
                            tabTop.SelectedIndex = 2;
                            err.SetError(nudTSpacingX, errMsg);
                        }
                        return;
                    }

                    // Same rule for the Y direction, with the mark placed on the Y spacing
                    // control.
                    if (nY1 > 0 && nY2 > 0)
                    {
                        string errMsg = "中子筋と巾止筋は併用できません。";
                        if (isBottom)
                        {
                            tabBase.SelectedIndex = 2;
                            err.SetError(nudBSpacingY, errMsg);
                        }
                        else
                        {
                            tabTop.SelectedIndex = 2;
                            err.SetError(nudTSpacingY, errMsg);
                        }
                        return;
                    }


                    // After the checks at most one of nB and nX1 is positive, so isSpacing alone
                    // picks the style: spacing ties are drawn green on SpacingBar at k*20, and
                    // core ties navy on CoreBar at k*30.
                    if (nB > 0 || nX1 > 0)
                    {
                        isSpacing = nX1 > 0;
                        // The result is a list of lists; both levels are walked and every line and
                        // arc is restyled and added.
                        var cList3 = SecColumn.GetCoreXSingle(bar, shape, Size, Ks, Ke, Kn, Kw, aroundStrength, interval, isSpacing, true, isBottom, 0, 0);
                        foreach (var items in cList3)
                        {
                            foreach (var obj in items)
                            {
                                if (obj is LineObject)
                                {
                                    var line = obj as LineObject;
                                    if (!isSpacing)
                                    {
                                        line.Layer = "CoreBar";
                                        line.Color = Color.Navy;
                                        line.Width = k * 30;
                                    }
                                    else
                                    {
                                        line.Layer = "SpacingBar";
                                        line.Color = Color.Green;
                                        line.Width = k * 20;
                                    }
                                    dp.Lines.Add(line);
                                }

                                // Tested separately from the LineObject case, so objects of any
                                // other type are skipped.
                                if (obj is ArcObject)
                                {
                                    var arc = obj as ArcObject;
                                    if (!isSpacing)
                                    {
                                        arc.Layer = "CoreBar";
                                        arc.Color = Color.Navy;
                                        arc.Width = k * 30;
                                    }
                                    else
                                    {
                                        arc.Layer = "SpacingBar";
                                        arc.Color = Color.Green;
                                        arc.Width = k * 20;
                                    }
                                    dp.Arcs.Add(arc);
                                }
                            }
                        }
                    }

                    // Y-direction counterpart: nY1 is the band remainder, nY2 is the spacing
                    // count, and isSpacing is reassigned for this pass.
                    if (nY1 > 0 || nY2 > 0)
                    {
                        isSpacing = nY2 > 0;
                        var cList3 = SecColumn.GetCoreYSingle(bar, shape, Size, Ks, Ke, Kn, Kw, aroundStrength, interval, isSpacing, true, isBottom, 0, 0);
                        foreach (var items in cList3)
                        {
                            foreach (var obj in items)
                            {
                                if (obj is LineObject)
                                {
                                    var line = obj as LineObject;
                                    if (!isSpacing)
                                    {
                                        line.Layer = "CoreBar";
                                        line.Color = Color.Navy;
                                        line.Width = k * 30;
                                    }
                                    else
                                    {
                                        line.Layer = "SpacingBar";
                                        line.Color = Color.Green;
                                        line.Width = k * 20;
                                    }
                                    dp.Lines.Add(line);
                                }

                                if (obj is ArcObject)
                                {
                                    var arc = obj as ArcObject;
                                    if (!isSpacing)
                                    {
                                        arc.Layer = "CoreBar";
                                        arc.Color = Color.Navy;
                                        arc.Width = k * 30;
                                    }
                                    else
                                    {
                                        arc.Layer = "SpacingBar";
                                        arc.Color = Color.Green;
                                        arc.Width = k * 20;
                                    }
                                    dp.Arcs.Add(arc);
                                }
                            }
                        }
                    }

                }
                else
                {
                    #region "円形"
                    var layerName = string.Empty;
                    Color lineColor = Color.DarkGray;
                    float lineWidth = 2;
                    var dashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    // Unlike the rectangular outline, the circle and its dimension get an empty
                    // layout name.
                    var layoutName = "";

                    //--円情報登録
                    var center = new PointF(0, 0);
                    // The radius comes from X alone; Y still feeds Size and the grid count.
                    float rad = X / 2;
                    var c1 = new CircleObject(center, rad, layerName, lineColor,
                                                      lineWidth, dashStyle, layoutName);
                    dp.Circles.Add(c1);

                    dp.Dimensions.Font = new Font("ＭＳ ゴシック", 9);
                    dp.Dimensions.StartSize = new SizeF(20, 20);//グリッドサイズ
                    dp.Dimensions.EndSize = new SizeF(20, 20);
                    // The only dimension runs from (-rad,-rad) to (rad,-rad), a horizontal span
                    // equal to the diameter X along the line y=-rad, tangent to the circle.
                    var start = new PointF(-rad, -rad);
                    var end = new PointF(rad, -rad);
                    var layout = DimLayoutEnum.LeftTop;//配置方法(右上、水平、左上)
                    var dimTextLocation = DimTextLocationEnum.FirstPitchCenterLine;//寸法の位置
                    float startAdjust = 2 * gridNum;//寸法線の始点からの補正値
                    float textHeight = 6 * gridNum;//テキストサイズ
                    string textString = X.ToString();
                    var dim = new DimensionObject(start, end, textString, layout, dimTextLocation,
                                                startAdjust, textHeight, layoutName);//寸法情報作成
                    dp.Dimensions.Add(dim);

                    //--帯筋
                    var Kn2 = Convert.ToSingle(txtKn.Text);

                    var bandList = SecColumn.GetBandSingle(bar, shape, Size, Ks, Ke, Kn, Kw, isBottom, "RightTop");
                    // Circular bands can come back as lines, full circles or arcs; anything that
                    // is neither a line nor a circle is taken as an arc.
                    foreach (var obj in bandList)
                    {
                        if (obj is LineObject)
                        {
                            var line = obj as LineObject;
                            line.Layer = "BandBar";
                            line.Color = Color.Blue;
                            line.Width = k * 30;
                            dp.Lines.Add(line);
                        }
                        else if (obj is CircleObject)
                        {
                            var cir = obj as CircleObject;
                            cir.Layer = "BandBar";
                            cir.Color = Color.Blue;
                            cir.Width = k * 30;
                            dp.Circles.Add(cir);
                        }
                        else
                        {
                            var obj2 = obj as ArcObject;
                            obj2.Layer = "BandBar";
                            obj2.Color = Color.Blue;
                            obj2.Width = k * 30;
                            dp.Arcs.Add(obj2);
                        }
                    }

                    //--主筋
                    var mainList = SecColumn.GetMainBarList(bar, shape, Size, Ks, Ke, Kn, Kw, aroundStrength, interval, isBottom);
                    foreach (var obj in mainList)
                    {
                        obj.Size = new SizeF(k * 25, k * 25);
                        obj.Layer = "MainBar";
                        // The colour stays as GetMainBarList returned it, rather than being forced
                        // to red as in the rectangular branch.
                        obj.Color = obj.Color;
                        obj.Width = 1;
                        dp.Points.Add(obj);
                    }
                    #endregion

                    //--中子筋と巾止め筋
                    nB = 0;
                    nY2 = 0;
                    nY1 = 0;
                    nX1 = 0;
                    // Here nB reads the X band control, nX1 the X spacing control and nY1 the Y
                    // spacing control. nY2 is not read from a control but is derived below as a Y
                    // core flag.
                    if (isBottom)
                    {
                        nB = Convert.ToInt32(nudBBandX.Value);
                        nX1 = Convert.ToInt32(nudBSpacingX.Value);
                        nY1 = Convert.ToInt32(nudBSpacingY.Value);
                    }
                    else
                    {
                        nB = Convert.ToInt32(nudTBandX.Value);
                        nX1 = Convert.ToInt32(nudTSpacingX.Value);
                        nY1 = Convert.ToInt32(nudTSpacingY.Value);
                    }

                    // The band count maps to core-tie flags. A count of 4 gives an X and a Y core
                    // tie and clears both spacing counts. A count of 3 gives an X core tie only
                    // and also clears both spacing counts. Any other value draws no core ties but
                    // keeps the spacing counts. Example: band count 3 with X spacing 2 leaves nB=1
                    // and nX1=0, so only an X core tie is drawn.
                    if (nB == 4)
                    {
                        nB = 1;
                        nY2 = 1;

                        nY1 = 0;
                        nX1 = 0;
                    }
                    else if (nB == 3)
                    {
                        nB = 1;
                        nY2 = 0;

                        nY1 = 0;
                        nX1 = 0;
                    }
                    else
                    {
                        nB = 0;
                        nY2 = 0;
                    }

                    // Same conflict rule as in the rectangular branch, with nY2 as the Y core flag
                    // and nY1 as the Y spacing count.
                    if (nB > 0 && nX1 > 0)
                    {
                        string errMsg = "中子筋と巾止筋は併用できません。";
                        if (isBottom)
                        {
                            tabBase.SelectedIndex = 2;
                            err.SetError(nudBSpacingX, errMsg);
                        }
                        else
                        {
                            tabTop.SelectedIndex = 2;
                            err.SetError(nudTSpacingX, errMsg);
                        }
                        return;
                    }

                    if (nY2 > 0 && nY1 > 0)
                    {
                        string errMsg = "中子筋と巾止筋は併用できません。";
                        if (isBottom)
                        {
                            tabBase.SelectedIndex = 2;
                            err.SetError(nudBSpacingY, errMsg);
                        }
                        else
                        {
                            tabTop.SelectedIndex = 2;
                            err.SetError(nudTSpacingY, errMsg);
                        }
                        return;
                    }


                    if (nB > 0 || nX1 > 0)
                    {
                        // isSpacing is true only when X spacing ties remain; when the mapping
                        // above set nB=1 it also zeroed nX1, so the core style is used.
                        isSpacing = nX1 > 0;
                        var cList3 = SecColumn.GetCoreXSingle(bar, shape, Size, Ks, Ke, Kn, Kw, aroundStrength, interval, isSpacing, true, isBottom, 0, 0);
                        foreach (var items in cList3)
                        {
                            foreach (var obj in items)
                            {
                                if (obj is LineObject)
                                {
                                    var line = obj as LineObject;
                                    if (!isSpacing)
                                    {
                                        line.Layer = "CoreBar";
                                        line.Color = Color.Navy;
                                        line.Width = k * 30;
                                    }
                                    else
                                    {
                                        line.Layer = "SpacingBar";
                                        line.Color = Color.Green;
                                        line.Width = k * 20;
                                    }
                                    dp.Lines.Add(line);
                                }

                                if (obj is ArcObject)
                                {
                                    var arc = obj as ArcObject;
                                    if (!isSpacing)
                                    {
                                        arc.Layer = "CoreBar";
                                        arc.Color = Color.Navy;
                                        arc.Width = k * 30;
                                    }
                                    else
                                    {
                                        arc.Layer = "SpacingBar";
                                        arc.Color = Color.Green;
                                        arc.Width = k * 20;
                                    }
                                    dp.Arcs.Add(arc);
                                }
                            }
                        }
                    }

                    if (nY2 > 0 || nY1 > 0)
                    {
                        // The roles are swapped relative to the rectangular branch: here nY1, the
                        // Y spacing count, selects the spacing style.
                        isSpacing = nY1 > 0;
                        var cList3 = SecColumn.GetCoreYSingle(bar, shape, Size, Ks, Ke, Kn, Kw, aroundStrength, interval, isSpacing, true, isBottom, 0, 0);
                        foreach (var items in cList3)
                        {
                            foreach (var obj in items)
                            {
                                if (obj is LineObject)
                                {
                                    var line = obj as LineObject;
                                    if (!isSpacing)
                                    {
                                        line.Layer = "CoreBar";
                                        line.Color = Color.Navy;
                                        line.Width = k * 30;
                                    }
                                    else
                                    {
                                        line.Layer = "SpacingBar";
                                        line.Color = Color.Green;
                                        line.Width = k * 20;
                                    }
                                    dp.Lines.Add(line);
                                }

                                if (obj is ArcObject)
                                {
                                    var arc = obj as ArcObject;
                                    if (!isSpacing)
                                    {
                                        arc.Layer = "CoreBar";
                                        arc.Color = Color.Navy;
                                        arc.Width = k * 30;
                                    }
                                    else
                                    {
                                        arc.Layer = "SpacingBar";
                                        arc.Color = Color.Green;
                                        arc.Width = k * 20;
                                    }
                                    dp.Arcs.Add(arc);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message text is kept, with the form's Name and the method appended in
                // parentheses; messages coming from GetBar arrive here already rewrapped once.
                throw new ApplicationException(ex.Message + "(" + this.Name + ".DrawSection)");
            }
            finally
            {
                // Runs after every exit from the try, including the numeric early returns and the
                // conflict returns that have just moved the tab to index 2.
                SetLayerStatus(isBottom);
            }

        }

        /// <summary>
        /// Collects bar data from the form's controls into a new BarColumn, reading B-prefixed
        /// controls for the bottom view and T-prefixed ones for the top view. Bar types, strengths
        /// and shapes are shared between views; counts and pitches depend on the view and on
        /// cboShape.Text, the same test DrawSection uses.
        /// </summary>
        BarColumn GetBar(bool isBottom)
        {
            try
            {
                var bar = new BarColumn();

                //--共通---------------------------------
                bar.MainBar = new Rebar(cboMainBar.Text, cboMainStrength.Text);
                bar.BandBar = new Rebar(cboBandBar.Text, cboBandStrength.Text);
                bar.BandShape = cboBandShape.Text;
                bar.CoreShape = cboCoreShape.Text;

                bar.SpacingBar = new Rebar(cboSpacingBar.Text, cboSpacingStrength.Text);
                bar.SpacingShape = cboSpacingShape.Text;

                if (isBottom)
                {
                    // A rectangular section fills per-side main counts, X and Y band counts and
                    // spacing counts; NofMain and NofBand are not set on this path.
                    if (cboShape.Text == "矩形")
                    {
                        // Casting the decimal Value with (int) truncates toward zero.
                        bar.NofMainX1 = (int)nudBMainX1.Value;
                        bar.NofMainY1 = (int)nudBMainY1.Value;
                        bar.NofMainX2 = (int)nudBMainX2.Value;
                        bar.NofMainY2 = (int)nudBMainY2.Value;

                        bar.NofBandX = (int)nudBBandX.Value;
                        bar.NofBandY = (int)nudBBandY.Value;
                        // Pitch text is converted without a numeric check; a FormatException here
                        // becomes an ApplicationException below and is wrapped again by
                        // DrawSection.
                        bar.BandPitch = Convert.ToSingle(txtBBandPitch.Text);

                        bar.NofSpacingX = (int)nudBSpacingX.Value;
                        bar.NofSpacingY = (int)nudBSpacingY.Value;
                        bar.SpacingPitch = Convert.ToSingle(txtBSpacingPitch.Text);
                    }
                    else
                    {
                        //--変更する
                        bar.NofMain = (int)nudBMainX1.Value;
                        // A circular section keeps a single band count taken from the X band
                        // control, just as its main count above comes from the X1 main control
                        // alone; the per-side rectangular fields stay unset.
                        bar.NofBand = (int)nudBBandX.Value;
                        bar.BandPitch = Convert.ToSingle(txtBBandPitch.Text);

                        bar.NofSpacingX = (int)nudBSpacingX.Value;
                        bar.NofSpacingY = (int)nudBSpacingY.Value;
                        bar.SpacingPitch = Convert.ToSingle(txtBSpacingPitch.Text);
                    }
                }


                else
                {
                    if (cboShape.Text == "矩形")
                    {
                        bar.NofMainX1 = (int)nudTMainX1.Value;
                        bar.NofMainY1 = (int)nudTMainY1.Value;
                        bar.NofMainX2 = (int)nudTMainX2.Value;
                        bar.NofMainY2 = (int)nudTMainY2.Value;

                        // The top band counts and pitch come from the band tab (nudTBand, textBox3).
                        bar.NofBandX = (int)nudTBandX.Value;
                        bar.NofBandY = (int)nudTBandY.Value;
                        bar.BandPitch = Convert.ToSingle(textBox3.Text);

                        bar.NofSpacingX = (int)nudTSpacingX.Value;
                        bar.NofSpacingY = (int)nudTSpacingY.Value;
                        bar.SpacingPitch = Convert.ToSingle(txtTSpacingPitch.Text);
                    }
                    else
                    {
                        //--変更する
                        bar.NofMain = (int)nudTMainX1.Value;
                        bar.NofBand = (int)nudTBandX.Value;
                        bar.BandPitch = Convert.ToSingle(textBox3.Text);

                        bar.NofSpacingX = (int)nudTSpacingX.Value;
                        bar.NofSpacingY = (int)nudTSpacingY.Value;
                        bar.SpacingPitch = Convert.ToSingle(txtTSpacingPitch.Text);
                    }

                }

                return bar;
            }
            catch (Exception ex)
            {
                // Only the message is carried over, so DrawSection's catch appends its own suffix
                // to this text.
                throw new ApplicationException(ex.Message);
            }
        }


        /// <summary>
        /// Resets visibility on one panel: isBase true works on tabBase and dpBase, false on tabTop
        /// and dpTop. After ShowLayer is called on the line and arc collections, tab index 1 hides
        /// SpacingBar, index 2 hides CoreBar, and any other index hides nothing. Points and circles
        /// are not touched.
        /// </summary>
        void SetLayerStatus(bool isBase)
        {
            var tabWork = tabBase;
            var dpWork = dpBase;
            if (!isBase)
            {
                tabWork = tabTop;
                dpWork = dpTop;
            }

            dpWork.Lines.ShowLayer();
            dpWork.Arcs.ShowLayer();

            if (tabWork.SelectedIndex == 1)
            {
                dpWork.Lines.HideLayer("SpacingBar");
                dpWork.Arcs.HideLayer("SpacingBar");
            }
            else if (tabWork.SelectedIndex == 2)
            {
                dpWork.Lines.HideLayer("CoreBar");
                dpWork.Arcs.HideLayer("CoreBar");
            }
        }
    }
}
