using System;
using System.Drawing;
using System.Windows.Forms;

namespace RcDesigner {
    /// <summary>
    /// 部材フォーム(柱、壁開口)のｺﾝﾄﾛｰﾙ配置とｽﾃｰﾀｽﾊﾞｰ表示
    /// </summary>
    /// <remarks>
    /// A control's status-bar message is kept in its Tag, so one handler pair serves every
    /// control of a form instead of a switch on the control names.
    /// </remarks>
    internal static class FormLayout {
        /// <summary>
        /// ｺﾝﾄﾛｰﾙを配置する(高さ20)
        /// </summary>
        /// <param name="parent">配置先</param>
        /// <param name="c">ｺﾝﾄﾛｰﾙ</param>
        /// <param name="name">名前</param>
        /// <param name="text">表示文字列</param>
        /// <param name="x">X</param>
        /// <param name="y">Y</param>
        /// <param name="width">幅</param>
        /// <param name="message">ｽﾃｰﾀｽﾊﾞｰのﾒｯｾｰｼﾞ(無い場合null)</param>
        public static T Add<T>(Control parent, T c, string name, string text, int x, int y, int width, string message) where T : Control {
            c.Name = name;
            c.Text = text;
            c.Location = new Point(x, y);
            c.Size = new Size(width, 20);
            c.Tag = message;
            Control ctl = c;
            if (ctl is Label) ((Label)ctl).TextAlign = ContentAlignment.MiddleLeft;
            else if (ctl is TextBox) ((TextBox)ctl).TextAlign = HorizontalAlignment.Right;
            else if (ctl is ComboBox) ((ComboBox)ctl).DropDownStyle = ComboBoxStyle.DropDownList;
            parent.Controls.Add(c);
            return c;
        }

        /// <summary>
        /// ﾒｯｾｰｼﾞを持つｺﾝﾄﾛｰﾙ(ｸﾞﾙｰﾌﾟ内を含む)にﾏｳｽが乗った時、ｽﾃｰﾀｽﾊﾞｰに表示する
        /// </summary>
        /// <param name="parent">フォーム</param>
        /// <param name="sl">ｽﾃｰﾀｽﾊﾞｰのﾗﾍﾞﾙ</param>
        public static void AddMessageHandler(Control parent, ToolStripStatusLabel sl) {
            foreach (Control c in parent.Controls) {
                AddMessageHandler(c, sl);
                if (c.Tag is string) {
                    c.MouseEnter += delegate { sl.Text = c.Tag.ToString(); };
                    c.MouseLeave += delegate { sl.Text = string.Empty; };
                }
            }
        }
    }
}
