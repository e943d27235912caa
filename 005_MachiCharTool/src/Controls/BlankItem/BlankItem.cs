/*
 * A fixed-size, 200 by 40, transparent list item whose single centred label shows the font and
 * text of the assigned BlankData.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MachiCharTool.Controls.BlankItem
{
    /// <summary>
    /// 選択ダイアログの「なし」を表すリストアイテム
    /// </summary>
    public class BlankItem : UserControl
    {
        /// <summary>
        /// 表示ラベル
        /// </summary>
        private Label lblText;

        /// <summary>
        /// 表示内容
        /// </summary>
        private BlankData data;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BlankItem()
        {
            lblText = new Label() { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, BackColor = Color.Transparent };
            Controls.Add(lblText);
            BackColor = Color.Transparent;
            Size = new Size(200, 40);
        }

        /// <summary>
        /// 表示内容（フォントと文字列）
        /// </summary>
        public BlankData Data
        {
            get { return data; }
            set
            {
                data = value;
                // Font and text are copied into the label only at assignment, so later changes to
                // the BlankData object are not shown. A null value throws here.
                lblText.Font = value.Font;
                lblText.Text = value.Text;
            }
        }
    }
}
