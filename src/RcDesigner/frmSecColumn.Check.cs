/*
 * Validates the inputs of the column section form, marks each bad control with an error icon and
 * returns whether everything passed. Check does not stop at the first failure: each check that
 * fails sets the shared result flag to false and attaches a message through the err provider, so
 * one call shows every problem at once. Earlier choices decide which later fields are checked: the
 * shape, the tie and core bar counts, and the same-arrangement checkbox. Some failures also switch
 * the base or top tab page so the offending control is visible. Dispose releases the designer
 * components before the base form.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace RcDesigner
{
    /// <summary>
    /// 断面算定用の柱部材のパラメータ入力・編集用フォーム
    /// </summary>
    public partial class frmSecColumn : Form
    {
        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns></returns>
        private bool Check()
        {
            // Starts true, and each failing check below only ever sets it to false, so the method
            // returns true only when no check failed.
            bool ret = true;
            // This must run before any SetError call, because the checks below only add icons and
            // never remove them; without it a control that is now valid would keep its old icon.
            Rcd.ClearErrIcon(err, this); // エラーアイコンを一旦消す

            // 名称
            if (txtCode.Text == string.Empty)
            {
                ret = false;
                err.SetError(txtCode, "入力して下さい。");
            }

            // 種類
            if (cboKind.SelectedIndex == -1)
            {
                ret = false;
                err.SetError(cboKind, "選択して下さい。");
            }

            // 形状
            if (cboShape.SelectedIndex != -1)
            {
                // Only the literal text 矩形 counts as rectangular; any other selected shape is
                // validated as round, with txtX read as the radius and txtY ignored.
                if (cboShape.Text == "矩形")
                {
                    // 幅
                    if (Information.IsNumeric(txtX.Text))
                    {
                        // IsNumeric has already accepted the text, so the conversion is expected
                        // to succeed; the value must be strictly positive, so "0", "-5" and "abc"
                        // all get the same message.
                        float wd = Convert.ToSingle(txtX.Text);
                        if (wd <= 0)
                        {
                            ret = false;
                            err.SetError(txtX, "0より大きい数値を入力して下さい。");
                        }
                    }
                    else
                    {
                        ret = false;
                        err.SetError(txtX, "0より大きい数値を入力して下さい。");
                    }

                    // せい
                    if (Information.IsNumeric(txtY.Text))
                    {

                        // Height uses the same rule as width: strictly greater than zero.
                        float h = Convert.ToSingle(txtY.Text);
                        if (h <= 0)
                        {
                            ret = false;
                            err.SetError(txtY, "0より大きい数値を入力して下さい。");
                        }
                    }
                    else
                    {
                        ret = false;
                        err.SetError(txtY, "0より大きい数値を入力して下さい。");
                    }
                }
                else
                {
                    // 半径
                    if (Information.IsNumeric(txtX.Text))
                    {
                        // For a round section txtX holds the radius, with the same strictly
                        // positive rule.
                        float rds = Convert.ToSingle(txtX.Text);
                        if (rds <= 0)
                        {
                            ret = false;
                            err.SetError(txtX, "0より大きい数値を入力して下さい。");
                        }
                    }
                    else
                    {
                        ret = false;
                        err.SetError(txtX, "0より大きい数値を入力して下さい。");
                    }
                }
            }
            else
            {
                ret = false;
                err.SetError(cboShape, "選択して下さい。");
            }

            // かぶり厚さn
            if (Information.IsNumeric(txtKn.Text))
            {
                // Covers may be zero but not negative, unlike the dimensions above, so "0" passes
                // and "-1" fails.
                float v = Convert.ToSingle(txtKn.Text);
                if (v < 0)
                {
                    ret = false;
                    err.SetError(txtKn, "0以上の数値を入力して下さい。");
                }
            }
            else
            {
                ret = false;
                err.SetError(txtKn, "0以上の数値を入力して下さい。");
            }

            // 形状が矩形の時
            if (cboShape.Text == "矩形")
            {
                // かぶり厚さe
                if (Information.IsNumeric(txtKe.Text))
                {
                    float w = Convert.ToSingle(txtKe.Text);
                    if (w < 0)
                    {
                        ret = false;
                        err.SetError(txtKe, "0以上の数値を入力して下さい。");
                    }
                }
                else
                {
                    ret = false;
                    err.SetError(txtKe, "0以上の数値を入力して下さい。");
                }

                // かぶり厚さs
                if (Information.IsNumeric(txtKs.Text))
                {
                    float x = Convert.ToSingle(txtKs.Text);
                    if (x < 0)
                    {
                        ret = false;
                        err.SetError(txtKs, "0以上の数値を入力して下さい。");
                    }
                }
                else
                {
                    ret = false;
                    err.SetError(txtKs, "0以上の数値を入力して下さい。");
                }

                // かぶり厚さw
                if (Information.IsNumeric(txtKw.Text))
                {

                    float y = Convert.ToSingle(txtKw.Text);
                    if (y < 0)
                    {
                        ret = false;
                        err.SetError(txtKw, "0以上の数値を入力して下さい。");
                    }
                }
                else
                {
                    ret = false;
                    err.SetError(txtKw, "0以上の数値を入力して下さい。");
                }
            }

            // Fc
            if (cboFc.Text != string.Empty)
            {
                // An empty Fc text passes. Otherwise the text must be "FC" plus a numeric suffix:
                // "FC21" passes, while "FC" (length 2) and "Fc24" (the comparison is
                // case-sensitive) both fail.
                if (cboFc.Text.Length > 2)
                {
                    if (cboFc.Text.Substring(0, 2) == "FC" && Information.IsNumeric(cboFc.Text.Substring(2)))
                    {
                    }
                    else
                    {
                        ret = false;
                        err.SetError(cboFc, "「FCxx」という形式で入力して下さい。");
                    }
                }
                else
                {
                    ret = false;
                    err.SetError(cboFc, "「FCxx」という形式で入力して下さい。");
                }
            }

            // 柱主筋統一
            if (cboMainBar.SelectedIndex == -1)
            {
                ret = false;
                err.SetError(cboMainBar, "選択して下さい。");
            }

            // 柱主筋強度統一
            if (cboMainStrength.SelectedIndex == -1)
            {
                ret = false;
                err.SetError(cboMainStrength, "選択して下さい。");
            }

            // 隅肉厚
            if (cboCorner.SelectedIndex != -1)
            {
                // When 無 is selected the interval text box is not checked at all; otherwise it
                // must be numeric and zero or more.
                if (cboCorner.Text != "無")
                {
                    // 隅肉厚
                    if (Information.IsNumeric(txtInterval.Text))
                    {
                        float ci = Convert.ToSingle(txtInterval.Text);
                        if (ci < 0)
                        {
                            ret = false;
                            err.SetError(txtInterval, "0以上の数値を入力して下さい。");
                        }
                    }
                    else
                    {
                        ret = false;
                        err.SetError(txtInterval, "0以上の数値を入力して下さい。");
                    }
                }
            }
            else
            {
                ret = false;
                err.SetError(cboCorner, "選択して下さい。");
            }

            // 帯筋径
            if (cboBandBar.Text == string.Empty)
            {
                ret = false;
                err.SetError(cboBandBar, "選択して下さい。");
            }

            // 帯筋強度
            if (cboBandStrength.Text == string.Empty)
            {
                ret = false;
                err.SetError(cboBandStrength, "選択して下さい。");
            }

            // 帯筋種類
            if (cboBandShape.SelectedIndex == -1)
            {
                ret = false;
                err.SetError(cboBandShape, "選択して下さい。");
            }

            // 帯筋配筋数のいずれかが2を超える時
            if (!(nudBBandX.Value <= 2 && nudBBandY.Value <= 2 && nudTBandX.Value <= 2 && nudTBandY.Value <= 2))
            {
                // 2分割タイプ(柱中子筋形状)
                if (cboCoreShape.SelectedIndex == -1)
                {
                    ret = false;
                    err.SetError(cboCoreShape, "選択して下さい。");
                }
            }

            // 中子筋本数のいずれかが1以上の時
            if (!(nudBSpacingX.Value <= 0 && nudBSpacingY.Value <= 0 && nudTSpacingX.Value <= 0 && nudTSpacingY.Value <= 0))
            {
                // 中子筋径
                if (cboSpacingBar.SelectedIndex == -1)
                {
                    ret = false;
                    err.SetError(cboSpacingBar, "選択して下さい。");
                }
                // 中子筋強度
                if (cboSpacingStrength.SelectedIndex == -1)
                {
                    ret = false;
                    err.SetError(cboSpacingStrength, "選択して下さい。");
                }
                // 中子筋種類
                if (cboSpacingShape.SelectedIndex == -1)
                {
                    ret = false;
                    err.SetError(cboSpacingShape, "選択して下さい。");
                }
            }

            // 形状が矩形の時
            if (cboShape.Text == "矩形")
            {
                // X方向主筋数1
                if (nudBMainX1.Value < 2)
                {
                    ret = false;
                    err.SetError(nudBMainX1, "2以上の数値を入力して下さい。");
                }

                // Y方向主筋数1
                if (nudBMainY1.Value < 2)
                {
                    ret = false;
                    err.SetError(nudBMainY1, "2以上の数値を入力して下さい。");
                }

                // 帯筋X方向配筋数
                if (2 <= nudBBandX.Value & nudBBandX.Value <= 6)
                {
                    // Keeps the X tie count no larger than the Y main bar count: BandX − 2 must
                    // not exceed MainY1 − 2. With MainY1 = 4, BandX = 4 gives 2 ≤ 2 and passes,
                    // while BandX = 5 gives 3 > 2 and fails.
                    int z = (int)nudBMainY1.Value;
                    int xim = (int)nudBBandX.Value - 2;
                    if (xim > z - 2)
                    {
                        ret = false;
                        err.SetError(nudBBandX, "Y方向主筋数-2本以下として下さい。");
                        // Failures on tie inputs switch tabBase to page 1 so the flagged control
                        // is visible. When several tab-switching checks fail, the last one
                        // assigned decides the page shown.
                        tabBase.SelectedIndex = 1;
                    }
                }
                else
                {
                    ret = false;
                    err.SetError(nudBBandX, "2～6の数値を入力して下さい。");
                    tabBase.SelectedIndex = 1;
                }

                // 帯筋Y方向配筋数
                if (2 <= nudBBandY.Value & nudBBandY.Value <= 6)
                {
                    // Mirrors the X rule: BandY must not exceed the X main bar count, so MainX1 =
                    // 3 allows BandY up to 3.
                    int z = (int)nudBMainX1.Value;
                    int yim = (int)nudBBandY.Value - 2;
                    if (yim > z - 2)
                    {
                        ret = false;
                        err.SetError(nudBBandY, "X方向主筋数-2本以下として下さい。");
                        tabBase.SelectedIndex = 1;
                    }
                }
                else
                {
                    ret = false;
                    err.SetError(nudBBandY, "2～6の数値を入力して下さい。");
                    tabBase.SelectedIndex = 1;
                }
            }
            // 形状が矩形以外の時
            else
            {
                // X方向主筋数1
                if (nudBMainX1.Value < 4)
                {
                    ret = false;
                    err.SetError(nudBMainX1, "4以上の数値を入力して下さい。");
                }

                // 帯筋X方向配筋数
                if (2 <= nudBBandX.Value & nudBBandX.Value <= 4)
                {
                }
                else
                {
                    ret = false;
                    err.SetError(nudBBandX, "2～4の数値を入力して下さい。");
                    tabBase.SelectedIndex = 1;
                }
            }

            // 柱帯筋ピッチ
            if (Information.IsNumeric(txtBBandPitch.Text))
            {
                // The base tie pitch must be strictly positive; any failure here moves tabBase to
                // page 1.
                float z = Convert.ToSingle(txtBBandPitch.Text);
                if (z <= 0)
                {
                    ret = false;
                    err.SetError(txtBBandPitch, "0より大きい数値を入力して下さい。");
                    tabBase.SelectedIndex = 1;
                }
            }
            else
            {
                ret = false;
                err.SetError(txtBBandPitch, "0より大きい数値を入力して下さい。");
                tabBase.SelectedIndex = 1;
            }
            // 柱中子筋ピッチb
            if (nudBSpacingX.Value > 0 || nudBSpacingY.Value > 0)
            {
                if (Information.IsNumeric(txtBSpacingPitch.Text))
                {
                    float z = Convert.ToSingle(txtBSpacingPitch.Text);
                    if (z <= 0)
                    {
                        ret = false;
                        err.SetError(txtBSpacingPitch, "0より大きい数値を入力して下さい。");
                        tabBase.SelectedIndex = 2;
                    }
                }
                else
                {
                    ret = false;
                    err.SetError(txtBSpacingPitch, "0より大きい数値を入力して下さい。");
                    tabBase.SelectedIndex = 2;
                }
            }

            // 柱頭部と柱脚部の配筋が違うとき
            if (!chkIsSameBarArrangement.Checked)
            {
                // X方向主筋数1
                if (nudTMainX1.Value < 2)
                {
                    ret = false;
                    err.SetError(nudTMainX1, "2以上の数値を入力して下さい。");
                }

                // Y方向主筋数1
                if (nudTMainY1.Value < 2)
                {
                    ret = false;
                    err.SetError(nudTMainY1, "2以上の数値を入力して下さい。");
                }

                // 形状が矩形の時
                if (cboShape.Text == "矩形")
                {
                    // 帯筋X方向配筋数
                    if (2 <= nudTBandX.Value & nudTBandX.Value <= 6)
                    {
                        // Same rule as the base: the top X tie count must not exceed the top Y
                        // main bar count, for example MainY1 = 3 allows BandX up to 3.
                        int z = (int)nudTMainY1.Value;
                        int xim = (int)nudTBandX.Value - 2;
                        if (xim > z - 2)
                        {
                            ret = false;
                            err.SetError(nudTBandX, "Y方向主筋数-2本以下として下さい。");
                            tabTop.SelectedIndex = 1;
                        }
                    }
                    else
                    {
                        ret = false;
                        err.SetError(nudTBandX, "2～6の数値を入力して下さい。");
                        tabTop.SelectedIndex = 1;
                    }

                    // 帯筋Y方向配筋数
                    if (2 <= nudTBandY.Value & nudTBandY.Value <= 6)
                    {
                        // The top Y tie count must not exceed the top X main bar count, as in the
                        // base check.
                        int z = (int)nudTMainX1.Value;
                        int yim = (int)nudTBandY.Value - 2;
                        if (yim > z - 2)
                        {
                            ret = false;
                            err.SetError(nudTBandY, "X方向主筋数-2本以下として下さい。");
                            tabTop.SelectedIndex = 1;
                        }
                    }
                    else
                    {
                        ret = false;
                        err.SetError(nudTBandY, "2～6の数値を入力して下さい。");
                        tabTop.SelectedIndex = 1;
                    }
                }
                else
                {
                    // 帯筋X方向配筋数
                    if (2 <= nudTBandX.Value & nudTBandX.Value <= 4)
                    {
                    }
                    else
                    {
                        ret = false;
                        err.SetError(nudTBandX, "2～4の数値を入力して下さい。");
                        tabTop.SelectedIndex = 1;
                    }
                }

                // 柱帯筋ピッチ
                if (Information.IsNumeric(textBox3.Text))
                {
                    // textBox3 holds the top tie pitch, which must be strictly positive, and
                    // failures select tabTop page 1.
                    float z = Convert.ToSingle(textBox3.Text);
                    if (z <= 0)
                    {
                        ret = false;
                        err.SetError(textBox3, "0より大きい数値を入力して下さい。");
                        tabTop.SelectedIndex = 1;
                    }
                }
                else
                {
                    ret = false;
                    err.SetError(textBox3, "0より大きい数値を入力して下さい。");
                    tabTop.SelectedIndex = 1;
                }
                // 柱中子筋ピッチ(柱頭)
                if (nudTSpacingX.Value > 0 || nudTSpacingY.Value > 0)
                {
                    if (Information.IsNumeric(txtTSpacingPitch.Text))
                    {
                        float z = Convert.ToSingle(txtTSpacingPitch.Text);
                        if (z <= 0)
                        {
                            ret = false;
                            err.SetError(txtTSpacingPitch, "0より大きい数値を入力して下さい。");
                            tabTop.SelectedIndex = 2;
                        }
                    }
                    else
                    {
                        ret = false;
                        err.SetError(txtTSpacingPitch, "0より大きい数値を入力して下さい。");
                        tabTop.SelectedIndex = 2;
                    }
                }
            }
            // Returns false if any check failed; by then every failing control carries its own
            // error message.
            return ret;
        }

        /// <summary>
        /// 使用中のリソースを解放する
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is created only when the designer adds components that need it, so it can
            // be null; it is released only on an explicit Dispose, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base Form call must still run so that the window handle and child controls are
            // released.
            base.Dispose(disposing);
        }
    }
}
