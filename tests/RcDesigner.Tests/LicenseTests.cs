/*
 * Opens the license key dialog, types a key and presses OK and then Cancel through PerformClick. A
 * refused key leaves a message in lblResult, keeps the form visible and leaves Cancel true;
 * pressing Cancel then disposes the form, and Cancel is still true.
 */
using System.Windows.Forms;
using RcDesigner;
using Xunit;

namespace RcDesigner.Tests
{
    /// <summary>
    /// ﾗｲｾﾝｽｷｰ入力(frmLicenseKey)。入力したｷｰはLicenseKeyでﾁｪｯｸされ、拒否されるとﾌｫｰﾑは開いたまま
    /// </summary>
    public class LicenseTests
    {
        [Fact]
        public void EnteredKeyIsRefusedTheDialogStaysOpenAndCancelEndsIt()
        {
            using (var frm = new frmLicenseKey())
            {
                frm.SerialCode = "02FC-0000-0001";
                frm.Show();
                frm.Controls["txtLicenseKey"].Text = "ABCD-EFGH-IJKL-MNOP";

                ((Button)frm.Controls["btnOk"]).PerformClick();

                Assert.Equal("ﾗｲｾﾝｽｷｰが正しくありません。", frm.Controls["lblResult"].Text);
                Assert.True(frm.Visible);
                Assert.True(frm.Cancel);

                ((Button)frm.Controls["btnCancel"]).PerformClick();

                Assert.True(frm.IsDisposed);
                Assert.True(frm.Cancel);
            }
        }
    }
}
