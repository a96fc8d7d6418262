using System.Windows.Forms;

namespace RcDesigner
{
    /// <summary>
    /// ST-Bridge選択ﾌｫｰﾑクラス
    /// </summary>
    /// <remarks>
    /// LoadStb only declares and disposes a variable of this type; nothing shows it, so the type
    /// alone is kept.
    /// </remarks>
    public class frmStbSelect : Form
    {
    }
}
