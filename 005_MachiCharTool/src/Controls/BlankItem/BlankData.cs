using System.Drawing;

namespace MachiCharTool.Controls.BlankItem
{
    /// <summary>
    /// ブランクアイテムに表示する内容
    /// </summary>
    public class BlankData
    {
        /// <summary>
        /// 表示フォント
        /// </summary>
        public Font Font { get; set; }

        /// <summary>
        /// 表示文字列
        /// </summary>
        public string Text { get; set; }
    }
}
