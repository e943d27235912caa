/*
 * Shows one given emoji bitmap as the image of an ordinary button, sized 25 by 25 pixels when
 * created.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ControlLibrary.Forms
{
    /// <summary>
    /// 絵文字画像を1つ表示するボタン。
    /// </summary>
    public class EmojiButton : Button
    {
        /// <param name="emoji">表示する絵文字画像</param>
        public EmojiButton(Bitmap emoji)
        {
            Image = emoji;
            Size = new Size(25, 25);
        }
    }
}
