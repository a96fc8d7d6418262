using System.Drawing;

namespace RcDesigner.Properties
{
    /// <summary>
    /// ﾘｿｰｽクラス(ﾂｰﾙﾊﾞｰの画像)
    /// </summary>
    /// <remarks>
    /// The toolbar images of frmDesigner are not in the first commit: each is a blank 16x16
    /// placeholder made on request.
    /// </remarks>
    internal static class Resources
    {
        /// <summary>空の画像を作成する</summary>
        private static Bitmap Blank() { return new Bitmap(16, 16); }

        internal static Bitmap New { get { return Blank(); } }
        internal static Bitmap Open { get { return Blank(); } }
        internal static Bitmap STB { get { return Blank(); } }
        internal static Bitmap Save { get { return Blank(); } }
        internal static Bitmap Overwrite { get { return Blank(); } }
        internal static Bitmap Print { get { return Blank(); } }
        internal static Bitmap Info { get { return Blank(); } }
        internal static Bitmap Elevation { get { return Blank(); } }
        internal static Bitmap _3Dim { get { return Blank(); } }
        internal static Bitmap Drawing { get { return Blank(); } }
        internal static Bitmap Sigma { get { return Blank(); } }
        internal static Bitmap Triangle { get { return Blank(); } }
        internal static Bitmap Zoom { get { return Blank(); } }
        internal static Bitmap Undo1 { get { return Blank(); } }
        internal static Bitmap Redo1 { get { return Blank(); } }
    }
}
