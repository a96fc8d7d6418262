/*
 * Draws reinforcement sketches from the values in row fg.Row of fg. A wall or slab cross-section
 * goes onto dp2, and a slab bar plan or a footing outline plan goes onto dp1. Each method first
 * calls ClearAll(false) on its target and returns when the row index is below 2. It then sets
 * pitch, grid and margins and adds line, point, string, polygon or dimension objects to the
 * target's collections. Except for the footing plan, all sizes are fixed constants, and the row
 * only picks a layout by matching text cells against fixed strings; both section methods share dp2
 * and both plan methods share dp1, so the last one run decides what that target holds.
 */
using C1.Win.FlexGrid;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SYRALIO;
using Microsoft.VisualBasic;


namespace RcDesigner
{
    public partial class frmSectionList : Form
    {
        //----------------------------------------
        //  壁配筋図を描く
        //----------------------------------------
        private void DrawWallSection()
        {
            // Builds a fixed 550-long strip of wall seen in section, with x running across the
            // thickness and y along the wall, both centred on 0. BarType picks single bars (150
            // thick) or double bars (200 thick), and BarLayout picks the layout. Vertical bars are
            // drawn as red circles and bar layers as pairs of blue lines d_bar apart.
            try
            {
                // The clear happens before the row check, so for a row below 2 nothing is added
                // after the clear.
                dp2.ClearAll(false);

                int row = fg.Row;
                if (row < 2) return;

                float B = 550;
                float d_bar = 14;       //鉄筋サイズ
                float cover = 40;       //かぶり厚さ
                float ptxy = 125;       //筋間隔
                float thk = 200;        // 壁厚さ

                // The cell value is turned into text directly; if the cell returns null this
                // throws NullReferenceException, which the catch below rewraps.
                string barType = fg[row, "BarType"].ToString();
                // Only the exact string ｼﾝｸﾞﾙ selects the 150 thickness. Every other value,
                // including ﾁﾄﾞﾘ, keeps 200 and takes the double-bar branch further down.
                if (barType == "ｼﾝｸﾞﾙ") thk = 150;

                //-----------------
                //  座標系を設定
                //-----------------
                dp2.LeftMargin = dp2.Width / 2;
                dp2.BottomMargin = dp2.Height / 2;
                dp2.XPitch = 100;
                dp2.YPitch = 100;
                dp2.XGrid = 4;
                dp2.YGrid = 4;

                //---------------
                //  壁断面を描く
                //---------------
                PointF stP = new PointF(-thk / 2, -B / 2);
                PointF edP = new PointF(-thk / 2, B / 2);
                // These style variables are reassigned and reused by every later object, so each
                // constructor picks up the text, colour and thickness set last. The text stays
                // empty until the face labels are made.
                string text = string.Empty;
                Color color = Color.DarkGray;
                float thickness = 2;
                DashStyle style = DashStyle.Solid;
                string tag = string.Empty;
                LineObject line = new LineObject(stP, edP, text, color, thickness, style, tag);
                dp2.Lines.Add(line);

                stP = new PointF(thk / 2, -B / 2);
                edP = new PointF(thk / 2, B / 2);
                line = new LineObject(stP, edP, text, color, thickness, style, tag);
                dp2.Lines.Add(line);

                string barLayout = fg[row, "BarLayout"].ToString();
                if (barType == "ｼﾝｸﾞﾙ")
                {

                    // In the single layout the bar band sits on the centre line. With ﾀﾃ筋が外 the
                    // blue lines are at x = -14 and 0 and the red circles at x = 7, on the other
                    // side of x = 0. The else branch mirrors this, with lines at 0 and 14 and
                    // circles at -7.
                    if (barLayout == "ﾀﾃ筋が外")
                    {
                        color = Color.Blue;
                        thickness = 1;
                        stP = new PointF(-d_bar, -B / 2);
                        edP = new PointF(-d_bar, B / 2);
                        line = new LineObject(stP, edP, text, color, thickness, style, tag);
                        dp2.Lines.Add(line);

                        stP = new PointF(0, -B / 2);
                        edP = new PointF(0, B / 2);
                        line = new LineObject(stP, edP, text, color, thickness, style, tag);
                        dp2.Lines.Add(line);

                        //-----------------------
                        //  筋を配置する（ﾀﾃ筋）
                        //-----------------------
                        color = Color.Red;
                        PointShapeEnum symbol = PointShapeEnum.Circle;
                        SizeF size = new SizeF(d_bar, d_bar);

                        // pt starts at -187.5 and steps by 125, giving circles at -187.5, -62.5,
                        // 62.5 and 187.5. The next value, 312.5, is not below 275, so four circles
                        // are drawn, symmetric about 0.
                        for (float pt = -1.5f * ptxy; pt < B / 2; pt += ptxy)
                        {
                            PointF pos = new PointF(d_bar / 2, pt);
                            PointObject point = new PointObject(pos, text, symbol, size, color, thickness, style, tag);
                            dp2.Points.Add(point);
                        }

                        // The outer label goes 100 left of the left face and the inner label 50
                        // right of the right face, both at y = 0; with the single thickness of 150
                        // that is x = -175 and x = 125.
                        text = "外";
                        Font font = new Font("ＭＳ ゴシック", 9);
                        color = Color.Black;
                        PointF pos1 = new PointF(-thk / 2 - 100, 0);

                        StringObject str = new StringObject(text, pos1, 0, font, color, tag);
                        dp2.Strings.Add(str);

                        text = "内";
                        pos1 = new PointF(thk / 2 + 50, 0);
                        str = new StringObject(text, pos1, 0, font, color, tag);
                        dp2.Strings.Add(str);
                    }
                    else
                    {
                        color = Color.Blue;
                        thickness = 1;
                        stP = new PointF(0, -B / 2);
                        edP = new PointF(0, B / 2);
                        line = new LineObject(stP, edP, text, color, thickness, style, tag);
                        dp2.Lines.Add(line);

                        stP = new PointF(d_bar, -B / 2);
                        edP = new PointF(d_bar, B / 2);
                        line = new LineObject(stP, edP, text, color, thickness, style, tag);
                        dp2.Lines.Add(line);

                        //-----------------------
                        //  筋を配置する（ﾀﾃ筋）
                        //-----------------------
                        color = Color.Red;
                        PointShapeEnum symbol = PointShapeEnum.Circle;
                        SizeF size = new SizeF(d_bar, d_bar);

                        // The circles take the same four y positions as in the other single
                        // layout; only their x changes sign.
                        for (float pt = -1.5f * ptxy; pt < B / 2; pt += ptxy)
                        {
                            PointF pos = new PointF(-d_bar / 2, pt);
                            PointObject point = new PointObject(pos, text, symbol, size, color, thickness, style, tag);
                            dp2.Points.Add(point);
                        }

                        text = "外";
                        Font font = new Font("ＭＳ ゴシック", 9);
                        color = Color.Black;
                        PointF pos1 = new PointF(-thk / 2 - 100, 0);
                        StringObject str = new StringObject(text, pos1, 0, font, color, tag);
                        dp2.Strings.Add(str);

                        text = "内";
                        pos1 = new PointF(thk / 2 + 50, 0);
                        str = new StringObject(text, pos1, 0, font, color, tag);
                        dp2.Strings.Add(str);
                    }
                }
                else // ダブル筋
                {
                    // Double bars place one layer near each face, set in by cover. With ﾀﾃ筋が外 and
                    // thk 200 the blue pairs are at x = -60, -46 and 60, 46. The red circles sit
                    // further in at x = ±39 (-100 + 40 + 14 + 7), so each circle layer lies on the
                    // inner side of its pair of lines.
                    if (barLayout == "ﾀﾃ筋が外")
                    {
                        color = Color.Blue;
                        thickness = 1;
                        //---------------
                        //  外面かぶり
                        //---------------
                        stP = new PointF(-thk / 2 + cover, -B / 2);
                        edP = new PointF(-thk / 2 + cover, B / 2);
                        line = new LineObject(stP, edP, text, color, thickness, style, tag);
                        dp2.Lines.Add(line);

                        stP = new PointF(-thk / 2 + cover + d_bar, -B / 2);
                        edP = new PointF(-thk / 2 + cover + d_bar, B / 2);
                        line = new LineObject(stP, edP, text, color, thickness, style, tag);
                        dp2.Lines.Add(line);

                        //--------------
                        //  内面かぶり
                        //--------------
                        stP = new PointF(thk / 2 - cover, -B / 2);
                        edP = new PointF(thk / 2 - cover, B / 2);
                        line = new LineObject(stP, edP, text, color, thickness, style, tag);
                        dp2.Lines.Add(line);

                        stP = new PointF(thk / 2 - cover - d_bar, -B / 2);
                        edP = new PointF(thk / 2 - cover - d_bar, B / 2);
                        line = new LineObject(stP, edP, text, color, thickness, style, tag);
                        dp2.Lines.Add(line);
                        //-----------------------
                        //  筋を配置する（ﾀﾃ筋）
                        //-----------------------
                        color = Color.Red;
                        PointShapeEnum symbol = PointShapeEnum.Circle;
                        SizeF size = new SizeF(d_bar, d_bar);

                        // Starting at -250, pt takes -250, -125, 0, 125 and 250 (375 ends the
                        // loop), so the outer layer always gets five circles.
                        for (float pt = -2 * ptxy; pt < B / 2; pt += ptxy)
                        {
                            PointF pos = new PointF(-thk / 2 + cover + d_bar + d_bar / 2, pt);

                            PointObject point = new PointObject(pos, text, symbol, size, color, thickness, style, tag);
                            dp2.Points.Add(point);

                            // For ﾁﾄﾞﾘ the inner layer is shifted down by half a spacing to
                            // stagger the bars, so y becomes -312.5, -187.5, -62.5, 62.5 and
                            // 187.5. The first value lies outside the strip and the check below
                            // drops it, leaving four inner circles. Any other type keeps y equal
                            // to pt, and all five circles pass.
                            if (barType == "ﾁﾄﾞﾘ") pos = new PointF(thk / 2 - cover - d_bar - d_bar / 2, pt - ptxy / 2);
                            else pos = new PointF(thk / 2 - cover - d_bar - d_bar / 2, pt);

                            // Both ends use a strict comparison, so a circle exactly on y = ±275
                            // is not drawn.
                            if (-B / 2 < pos.Y && pos.Y < B / 2)
                            {
                                point = new PointObject(pos, text, symbol, size, color, thickness, style, tag);
                                dp2.Points.Add(point);
                            }
                        }
                    }
                    else //  外壁と内壁の筋をﾌﾞﾚｰｽ
                    {
                        // Here the blue pairs move one bar inward, to x = -46, -32 and 46, 32 with
                        // thk 200. The red circles move outward to x = ±53 (-100 + 40 + 7), so
                        // each circle spans from the cover depth at ±60 to the first line at ±46,
                        // outside its pair of lines.
                        color = Color.Blue;
                        thickness = 1;
                        stP = new PointF(-thk / 2 + cover + d_bar, -B / 2);
                        edP = new PointF(-thk / 2 + cover + d_bar, B / 2);
                        line = new LineObject(stP, edP, text, color, thickness, style, tag);
                        dp2.Lines.Add(line);

                        stP = new PointF(-thk / 2 + cover + d_bar + d_bar, -B / 2);
                        edP = new PointF(-thk / 2 + cover + d_bar + d_bar, B / 2);
                        line = new LineObject(stP, edP, text, color, thickness, style, tag);
                        dp2.Lines.Add(line);

                        //--------------
                        //  内面かぶり
                        //--------------
                        stP = new PointF(thk / 2 - cover - d_bar, -B / 2);
                        edP = new PointF(thk / 2 - cover - d_bar, B / 2);
                        line = new LineObject(stP, edP, text, color, thickness, style, tag);
                        dp2.Lines.Add(line);

                        stP = new PointF(thk / 2 - cover - d_bar - d_bar, -B / 2);
                        edP = new PointF(thk / 2 - cover - d_bar - d_bar, B / 2);
                        line = new LineObject(stP, edP, text, color, thickness, style, tag);
                        dp2.Lines.Add(line);
                        //-----------------------
                        //  筋を配置する（ﾀﾃ筋）
                        //-----------------------
                        color = Color.Red;
                        PointShapeEnum symbol = PointShapeEnum.Circle;
                        SizeF size = new SizeF(d_bar, d_bar);

                        // The pt sequence, the ﾁﾄﾞﾘ stagger and the range check match the other
                        // double layout; only the circle x differs.
                        for (float pt = -2 * ptxy; pt < B / 2; pt += ptxy)
                        {
                            PointF pos = new PointF(-thk / 2 + cover + d_bar / 2, pt);

                            PointObject point = new PointObject(pos, text, symbol, size, color, thickness, style, tag);
                            dp2.Points.Add(point);


                            if (barType == "ﾁﾄﾞﾘ") pos = new PointF(thk / 2 - cover - d_bar / 2, pt - ptxy / 2);
                            else pos = new PointF(thk / 2 - cover - d_bar / 2, pt);

                            if (-B / 2 < pos.Y && pos.Y < B / 2)
                            {
                                point = new PointObject(pos, text, symbol, size, color, thickness, style, tag);
                                dp2.Points.Add(point);
                            }
                        }
                    }
                    //-------------
                    //  文字列を配置
                    //-------------
                    text = "外";
                    Font font = new Font("ＭＳ ゴシック", 9);
                    color = Color.Black;
                    PointF pos1 = new PointF(-thk / 2 - 100, 0);

                    StringObject str = new StringObject(text, pos1, 0, font, color, tag);
                    dp2.Strings.Add(str);

                    text = "内";
                    pos1 = new PointF(thk / 2 + 50, 0);
                    str = new StringObject(text, pos1, 0, font, color, tag);
                    dp2.Strings.Add(str);
                }
            }
            catch (Exception ex)
            {
                // Only the original message is carried over, with the form's Name and the method
                // name appended in parentheses to show where the failure happened.
                throw new ApplicationException(ex.Message + "(" + this.Name + ".DrawWallSection)");
            }
        }
        //========================================
        //  スラブ配筋の伏図を描く
        //========================================
        private void DrawSlabPlan()
        {
            // Draws a 1900 by 1900 plan of slab bars on dp1, with lines every 200. BarForm chooses
            // the pattern: 標準 splits the middle bars into lapped segments, 2方向 and 1方向 draw a
            // plain grid, and any other value draws the cantilever pattern.
            try
            {
                // As in the section methods, the clear comes before the row check, so a row below
                // 2 leaves dp1 with nothing added.
                dp1.ClearAll(false);

                int row = fg.Row;
                if (row < 2) return;

                // The margins are set to half the width and height as for the sections, but with
                // 10 grid units per axis instead of 4.
                dp1.LeftMargin = dp1.Width / 2;
                dp1.BottomMargin = dp1.Height / 2;
                dp1.XPitch = 100;
                dp1.YPitch = 100;
                dp1.XGrid = 10;
                dp1.YGrid = 10;

                float Lx = 1900;
                float Ly = 1900;
                float px = 200;
                float py = 200;

                string text = string.Empty;
                Color color = Color.Black;
                float thickness = 2;
                DashStyle style = DashStyle.Solid;
                string tag = string.Empty;

                string barForm = fg[row, "BarForm"].ToString();
                if (barForm == "標準")
                {
                    //--------------
                    //  構造図を描く
                    //--------------
                    float d_bar = 300;       //筋の太さ
                    Color color1 = Color.LightBlue;
                    Color color2 = Color.Blue;

                    Color color11 = Color.DeepSkyBlue;
                    Color color22 = Color.Pink;
                    Color color3 = Color.Red;
                    Color color4 = Color.Magenta;

                    //--------------------------
                    //  縦筋（1系と2系の筋あり）
                    //--------------------------
                    for (float x = -900; x < Lx / 2; x += px)
                    {
                        PointF stP;
                        PointF edP;
                        LineObject line = null;

                        // x takes -900, -700, ..., 900, giving ten lines, because 1100 is not
                        // below 950. Only x = -300, -100, 100 and 300 fall inside |x| ≤ 475, a
                        // quarter of Lx. Each of these becomes three segments: blue from y = -950
                        // to -325, deep sky blue from -625 to 625, and blue from 325 to 950. The
                        // other six lines run the full height in light blue.
                        if ((-Lx / 4 <= x) && (x <= Lx / 4))
                        {
                            stP = new PointF(x, -Ly / 2);
                            edP = new PointF(x, -Ly / 4 + d_bar / 2);
                            line = new LineObject(stP, edP, text, color2, thickness, style, tag);
                            dp1.Lines.Add(line);

                            // The 15 offset moves the middle segment sideways, so it does not lie
                            // on top of the end segments where they overlap.
                            stP = new PointF(x + 15, -Ly / 4 - d_bar / 2);
                            edP = new PointF(x + 15, Ly / 4 + d_bar / 2);
                            line = new LineObject(stP, edP, text, color11, thickness, style, tag);
                            dp1.Lines.Add(line);

                            stP = new PointF(x, Ly / 4 - d_bar / 2);
                            edP = new PointF(x, Ly / 2);


                            line = new LineObject(stP, edP, text, color2, thickness, style, tag);
                            dp1.Lines.Add(line);
                        }
                        else
                        {
                            stP = new PointF(x, -Ly / 2);
                            edP = new PointF(x, Ly / 2);
                            line = new LineObject(stP, edP, text, color1, thickness, style, tag);
                            dp1.Lines.Add(line);
                        }
                    }
                    //----------------------
                    //  横筋（1系と2系の筋）
                    //----------------------
                    for (float y = -900; y < Ly / 2; y += py)
                    {
                        PointF stP;
                        PointF edP;
                        LineObject line = null;

                        // Horizontal lines are split the same way by y. Rows -300, -100, 100 and
                        // 300 get red end segments and a magenta middle raised by 15; the other
                        // six rows are pink and full width.
                        if ((-Ly / 4 <= y) && (y <= Ly / 4))
                        {
                            stP = new PointF(-Lx / 2, y);
                            edP = new PointF(-Lx / 4 + d_bar / 2, y);
                            line = new LineObject(stP, edP, text, color3, thickness, style, tag);
                            dp1.Lines.Add(line);

                            stP = new PointF(-Lx / 4 - d_bar / 2, y + 15);
                            edP = new PointF(Lx / 4 + d_bar / 2, y + 15);
                            line = new LineObject(stP, edP, text, color4, thickness, style, tag);
                            dp1.Lines.Add(line);

                            stP = new PointF(Lx / 4 - d_bar / 2, y);
                            edP = new PointF(Lx / 2, y);
                            line = new LineObject(stP, edP, text, color3, thickness, style, tag);
                            dp1.Lines.Add(line);
                        }
                        else
                        {
                            stP = new PointF(-Lx / 2, y);
                            edP = new PointF(Lx / 2, y);
                            line = new LineObject(stP, edP, text, color22, thickness, style, tag);
                            dp1.Lines.Add(line);
                        }
                    }
                }
                else if(barForm == "2方向" || barForm == "1方向")
                {
                    // Both 2方向 and 1方向 draw the same grid here: ten blue vertical and ten red
                    // horizontal full-length lines. In this file the two values differ only in the
                    // legend chosen by DrawSlabSection.
                    color = Color.Blue;
                    for (float x = -900; x < Lx / 2; x += px)
                    {
                        PointF stP = new PointF(x, -Ly / 2);
                        PointF edP = new PointF(x, Ly / 2);
                        LineObject line = new LineObject(stP, edP, text, color, thickness, style, tag);
                        dp1.Lines.Add(line);
                    }

                    color = Color.Red;
                    for (float y = -900; y < Ly / 2; y += py)
                    {
                        PointF stP = new PointF(-Lx / 2, y);
                        PointF edP = new PointF(Lx / 2, y);
                        LineObject line = new LineObject(stP, edP, text, color, thickness, style, tag);
                        dp1.Lines.Add(line);
                    }
                }
                else // 片持ち
                {
                    //--------------
                    //  構造図を描く
                    //--------------
                    float d_bar = 300;       //筋の太さ
                    // Any BarForm other than 標準, 2方向 and 1方向, including an empty cell, lands in
                    // this branch. All ten vertical lines run the full height in deep sky blue.
                    Color color1 = Color.DeepSkyBlue;
                    Color color2 = Color.Red;
                    Color color3 = Color.Magenta;

                    //--------------------------
                    //  縦筋（1系と2系の筋あり）
                    //--------------------------
                    for (float x = -900; x < Lx / 2; x += px)
                    {
                        PointF stP = new PointF(x, -Ly / 2);
                        PointF edP = new PointF(x, Ly / 2);
                        LineObject line = new LineObject(stP, edP, text, color1, thickness, style, tag);
                        dp1.Lines.Add(line);
                    }
                    //----------------------
                    //  横筋（1系と2系の筋）
                    //----------------------
                    for (float y = -900; y < Ly / 2; y += py)
                    {
                        PointF stP;
                        PointF edP;
                        LineObject line = null;

                        // Each horizontal line is split at x = 0 into a red part from -950 to 150
                        // and a magenta part from -150 to 950, raised by 15. The two parts overlap
                        // by 300 around the centre.
                        stP = new PointF(-Lx / 2, y);
                        edP = new PointF(d_bar / 2, y);
                        line = new LineObject(stP, edP, text, color2, thickness, style, tag);
                        dp1.Lines.Add(line);

                        stP = new PointF(-d_bar / 2, y + 15);
                        edP = new PointF(Lx / 2, y + 15);
                        line = new LineObject(stP, edP, text, color3, thickness, style, tag);
                        dp1.Lines.Add(line);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + this.Name + ".DrawSlabPlan)");
            }
        }
        //========================================
        //  スラブ配筋の短辺方向断面図を描く
        //========================================
        private void DrawSlabSection()
        {
            // Draws a 550-wide strip of slab in section on dp2, laid out like the wall section
            // turned on its side: y runs through the thickness and x along the slab. Red lines
            // mark the bar layers and blue circles the bars crossing the cut. A legend line below
            // the slab closes the drawing.
            try
            {
                dp2.ClearAll(false);

                int row = fg.Row;
                if (row < 2) return;

                float B = 550;
                float d_bar = 14;       //鉄筋サイズ
                float cover = 40;       //かぶり厚さ
                float ptxy = 125;       //筋間隔
                float thk = 200;        // スラブ厚さ

                // BarForm is used only for choosing the legend at the end.
                string barForm = fg[row, "BarForm"].ToString();
                //--------------
                //  配筋の種類
                //--------------
                string barType = fg[row, "BarType"].ToString();
                // As for the wall, only ｼﾝｸﾞﾙ gives the 150 thickness and the single-layer branch;
                // every other value draws two layers.
                if (barType == "ｼﾝｸﾞﾙ") thk = 150;

                //-----------------
                //  座標系を設定
                //-----------------
                dp2.LeftMargin = dp2.Width / 2;
                dp2.BottomMargin = dp2.Height / 2;
                dp2.XPitch = 100;
                dp2.YPitch = 100;
                dp2.XGrid = 4;
                dp2.YGrid = 4;

                //---------------
                //  スラブ断面を描く
                //---------------
                PointF stP = new PointF(-B / 2, -thk / 2);
                PointF edP = new PointF(B / 2, -thk / 2);
                string text = string.Empty;
                Color color = Color.DarkGray;
                float thickness = 2;
                DashStyle style = DashStyle.Solid;
                string tag = string.Empty;
                LineObject line = new LineObject(stP, edP, text, color, thickness, style, tag);
                dp2.Lines.Add(line);

                stP = new PointF(-B / 2, thk / 2);
                edP = new PointF(B / 2, thk / 2);
                line = new LineObject(stP, edP, text, color, thickness, style, tag);
                dp2.Lines.Add(line);

                // With thk 200 the top pair of red lines is at y = -60 and -46, and the bottom
                // pair at 60 and 46.
                if (barType != "ｼﾝｸﾞﾙ")
                {
                    //---------------
                    //  上面かぶり
                    //---------------
                    color = Color.Red;
                    thickness = 1;
                    stP = new PointF(-B / 2, -thk / 2 + cover);
                    edP = new PointF(B / 2, -thk / 2 + cover);
                    line = new LineObject(stP, edP, text, color, thickness, style, tag);
                    dp2.Lines.Add(line);

                    stP = new PointF(-B / 2, -thk / 2 + cover + d_bar);
                    edP = new PointF(B / 2, -thk / 2 + cover + d_bar);
                    line = new LineObject(stP, edP, text, color, thickness, style, tag);
                    dp2.Lines.Add(line);

                    //--------------
                    //  下面かぶり
                    //--------------
                    stP = new PointF(-B / 2, thk / 2 - cover);
                    edP = new PointF(B / 2, thk / 2 - cover);
                    line = new LineObject(stP, edP, text, color, thickness, style, tag);
                    dp2.Lines.Add(line);

                    stP = new PointF(-B / 2, thk / 2 - cover - d_bar);
                    edP = new PointF(B / 2, thk / 2 - cover - d_bar);
                    line = new LineObject(stP, edP, text, color, thickness, style, tag);
                    dp2.Lines.Add(line);

                    //-----------------------
                    //  筋を配置する（上側と下側）
                    //-----------------------
                    color = Color.Blue;
                    PointShapeEnum symbol = PointShapeEnum.Circle;
                    SizeF size = new SizeF(d_bar, d_bar);

                    for (float x = -1.5f * ptxy; x < B / 2; x += ptxy)
                    {
                        // The extra 2 leaves a small gap between each circle and the nearer line.
                        // Top circles sit at y = -100 + 40 + 14 + 7 + 2 = -37 and bottom circles
                        // at 37. x runs -187.5, -62.5, 62.5 and 187.5, giving eight circles in
                        // total.
                        PointF pos1 = new PointF(x, -thk / 2 + cover + d_bar + d_bar / 2 + 2);
                        PointObject point1 = new PointObject(pos1, text, symbol, size, color, thickness, style, tag);
                        PointF pos2 = new PointF(x, thk / 2 - cover - d_bar - d_bar / 2 - 2);
                        PointObject point2 = new PointObject(pos2, text, symbol, size, color, thickness, style, tag);
                        dp2.Points.Add(point1);
                        dp2.Points.Add(point2);
                    }
                }
                else // ｼﾝｸﾞﾙ配筋
                {
                    // The single layer puts red lines at y = 0 and -14 in the middle of the 150
                    // slab. Its four circles sit at y = 7 + 2 = 9, on the other side of y = 0, at
                    // the same x positions as the double layout.
                    color = Color.Red;
                    thickness = 1;
                    stP = new PointF(-B / 2, 0);
                    edP = new PointF(B / 2, 0);
                    line = new LineObject(stP, edP, text, color, thickness, style, tag);
                    dp2.Lines.Add(line);

                    stP = new PointF(-B / 2, -d_bar);
                    edP = new PointF(B / 2, -d_bar);
                    line = new LineObject(stP, edP, text, color, thickness, style, tag);
                    dp2.Lines.Add(line);

                    //-----------------------
                    //  筋を配置する（上側）
                    //-----------------------
                    color = Color.Blue;
                    PointShapeEnum symbol = PointShapeEnum.Circle;
                    SizeF size = new SizeF(d_bar, d_bar);

                    for (float x = -1.5f * ptxy; x < B / 2; x += ptxy)
                    {
                        PointF pos1 = new PointF(x, d_bar / 2 + 2);
                        PointObject point1 = new PointObject(pos1, text, symbol, size, color, thickness, style, tag);
                        dp2.Points.Add(point1);
                    }
                }
                string nosic = "短辺方向…赤,長辺方向…青";
                // IndexOf finds 1方向 anywhere in the cell, so any BarForm containing it switches to
                // the second legend; every other value keeps the default one.
                if (barForm.IndexOf("1方向") != -1) nosic = "主筋方向…赤,配力筋方向…青";
                // The legend starts at the left end of the strip at y = -thk. That is -200 for
                // double bars and -150 for single, half a thickness beyond the face at -thk/2.
                PointF strPos = new PointF(-B / 2, -thk);
                Font font = new Font("ＭＳ ゴシック", 8);
                StringObject nosicstr = new StringObject(nosic, strPos, 0, font, Color.Black);
                dp2.Strings.Add(nosicstr);
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + this.Name + ".DrawSlabSection)");
            }
        }
        /// <summary>
        /// Draws a footing's plan outline on dp1 from sizes held in the row, followed by a
        /// horizontal and a vertical dimension and a title. Unlike the other methods, the grid
        /// count here grows with Dx and Dy instead of staying fixed.
        /// </summary>
        private void DrawFootingPlan()
        {
            try
            {
                dp1.ClearAll(false);

                int row = fg.Row;
                if (row < 2) return;

                //--------------------
                //  基礎の断面を取得する
                //--------------------
                string shape = fg[row, "Shape"].ToString();
                // Every column is converted whatever the shape, seventeen in all. Convert.ToSingle
                // turns a null cell into 0, while a cell that cannot be converted throws and is
                // reported through the catch.
                float Dx = Convert.ToSingle(fg[row, "Dx"]);
                float Dy = Convert.ToSingle(fg[row, "Dy"]);

                float Dbase = Convert.ToSingle(fg[row, "Dbase"]);
                float Depth = Convert.ToSingle(fg[row, "Depth"]);
                float H1 = Convert.ToSingle(fg[row, "H1"]);
                float H2 = Convert.ToSingle(fg[row, "H2"]);

                float Tx = Convert.ToSingle(fg[row, "Tx"]);
                float Ty = Convert.ToSingle(fg[row, "Ty"]);

                float C = Convert.ToSingle(fg[row, "C"]);
                float Cx1 = Convert.ToSingle(fg[row, "Cx1"]);
                float Cy1 = Convert.ToSingle(fg[row, "Cy1"]);
                float Cx2 = Convert.ToSingle(fg[row, "Cx2"]);
                float Cy2 = Convert.ToSingle(fg[row, "Cy2"]);
                float Cx3 = Convert.ToSingle(fg[row, "Cx3"]);
                float Cy3 = Convert.ToSingle(fg[row, "Cy3"]);
                float Cx4 = Convert.ToSingle(fg[row, "Cx4"]);
                float Cy4 = Convert.ToSingle(fg[row, "Cy4"]);

                //----------------------
                //  確認の為一般化する
                //----------------------
                if (shape == "正三角形")
                {
                    // For 正三角形, Dx and Dy are replaced by Dbase + C and (Dbase + C)·√3/2, the side
                    // and height of an equilateral triangle with side Dbase + C. The grid and
                    // dimension texts below use these values; for example, Dbase 1000 and C 200
                    // give Dx 1200 and Dy about 1039.2.
                    float a = (float)(Math.Sqrt(3) / 2);
                    Dx = Dbase + C;
                    Dy = (Dbase + C) * a;
                }

                //-----------------
                //  座標系を設定
                //-----------------

                float Xpitch = 100;
                float Ypitch = 100;
                // The int casts truncate. With Dx 1200 and Dy 1039.2, Xpart = 12 / 2 = 6 and Ypart
                // = 10 / 2 = 5. The larger one plus 10 gives Max_Pt = 16, which is used for both
                // XGrid and YGrid.
                int Xpart = (int)(Dx / Xpitch) / 2;
                int Ypart = (int)(Dy / Ypitch) / 2;

                int Max_Pt = Xpart;
                if (Ypart > Xpart) Max_Pt = Ypart;

                Max_Pt += 10;

                dp1.XPitch = Xpitch;
                dp1.YPitch = Ypitch;
                dp1.XGrid = Max_Pt;
                dp1.YGrid = Max_Pt;
                dp1.LeftMargin = dp1.Width / 2;
                dp1.BottomMargin = dp1.Height / 2;

                string text = string.Empty;
                Color color = Color.DarkGray;
                float thickness = 2;
                DashStyle style = DashStyle.Solid;
                // The tag Outline is shared by the outline polygon and both dimensions.
                string tag = "Outline";
                // The rectangle is the default. Only 直角三角形, 正三角形 and 八角形 replace it, so any other
                // shape string is drawn as a Dx by Dy rectangle. Every outline is built around
                // PointF.Empty, which is (0, 0).
                PointF[] Pts = SecFooting.GetRectVertices(PointF.Empty, Dx, Dy);
                if (shape == "直角三角形") Pts = SecFooting.GetTriangleVertices(PointF.Empty, Dx, Dy);
                else if (shape == "正三角形") Pts = SecFooting.GetEquiTriangleVertices(PointF.Empty, Dbase, C);
                else if (shape == "八角形") Pts = SecFooting.GetOctagonVertices(PointF.Empty, Dx, Dy, Cx1, Cy1, Cx2, Cy2, Cx3, Cy3, Cx4, Cy4);


                PolygonObject polygon = new PolygonObject(Pts, text, color, thickness, style, tag);
                dp1.Polygons.Add(polygon);

                //----------------------------
                //  基礎下端の角点座標を求める
                //----------------------------
                PointF[] Corner = GetCorner(Pts);

                //-----------------
                //  寸法線を描く
                //-----------------
                dp1.Dimensions.Font = new Font("ＭＳ ゴシック", 9);
                dp1.Dimensions.StartSize = new SizeF(50, 50);
                dp1.Dimensions.EndSize = new SizeF(50, 50);
                DimLayoutEnum layout = DimLayoutEnum.Horizontal;
                DimTextLocationEnum textLocation = DimTextLocationEnum.Top;

                // Both offsets scale with Max_Pt: 16 gives TextOffset = 100·16/20 = 80 and
                // DimOffset = 100·16/5 = 320, so they grow with the footing size.
                float TextOffset = Xpitch * Max_Pt / 20;
                float DimOffset = Xpitch * Max_Pt / 5;

                // The text is Dx formatted by float.ToString() in the current culture, so for 正三角形
                // it shows Dbase + C rather than Dbase.
                string text1 = Dx.ToString();
                // Corner[0] to Corner[1] carries the Dx dimension and Corner[1] to Corner[2] the
                // Dy dimension, so GetCorner must return at least three points in that order.
                DimensionObject dim1 = new DimensionObject(Corner[0], Corner[1], text1, layout, textLocation, TextOffset, DimOffset, tag);
                dp1.Dimensions.Add(dim1);

                layout = DimLayoutEnum.Vertical;
                text1 = Dy.ToString();

                // The vertical dimension reuses the text location, offsets and tag of the
                // horizontal one; only the layout and text change.
                DimensionObject dim2 = new DimensionObject(Corner[1], Corner[2], text1, layout, textLocation, TextOffset, DimOffset, tag);
                dp1.Dimensions.Add(dim2);

                //-------------------
                //  タイトルを描く
                //-------------------
                text1 = "伏図";
                // The title is placed at the point that ConvertToWcs returns for Point.Empty, not
                // at a fixed drawing coordinate.
                PointF title1 = dp1.ConvertToWcs(Point.Empty);
                Font fonts = new Font("ＭＳ ゴシック", 9);
                StringObject title1str = new StringObject(text1, title1, 0, fonts, Color.Black);
                dp1.Strings.Add(title1str);
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + this.Name + ".DrawFootingPlan)");
            }
        }
    }
}
