using System.Windows.Forms;

namespace RcDesigner
{
    /// <summary>
    /// アプリケーション構成クラス
    /// </summary>
    /// <remarks>
    /// Newer Windows Forms SDKs generate this class; on net48 it is written here and does the same
    /// start-up settings (high-DPI mode and the default font do not exist on net48).
    /// </remarks>
    internal static class ApplicationConfiguration
    {
        /// <summary>
        /// 視覚スタイルとテキスト描画の既定値を設定する
        /// </summary>
        public static void Initialize()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
