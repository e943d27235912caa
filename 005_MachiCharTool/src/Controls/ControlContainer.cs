/*
 * Wraps one control as a row of a list, with an optional 30-pixel number label at the left edge.
 * Setting Content, toggling the label, calling AdjustContentCenter or moving the row into a new
 * parent each ends in LayoutContent. LayoutContent places the control and resizes the row to fit
 * it. Centering is one-way: once requested it stays on, and it only takes effect while the row has
 * a parent whose width can be measured.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MachiCharTool.Controls
{
    /// <summary>
    /// リストの1行。番号表示とアイテムのコントロールを乗せる
    /// </summary>
    public class ControlContainer : SelectableControl
    {
        /// <summary>
        /// 番号表示の幅
        /// </summary>
        private const int InformationWidth = 30;

        /// <summary>
        /// 番号表示ラベル
        /// </summary>
        private Label lblInformation;

        /// <summary>
        /// 番号表示の表示設定（ラベルのVisibleは親が隠れている間falseを返す）
        /// </summary>
        private bool isVisibleInformation = true;

        /// <summary>
        /// 乗せているコントロール
        /// </summary>
        private Control content;

        /// <summary>
        /// コントロールを中央寄せにするかどうか
        /// </summary>
        private bool isCenter;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ControlContainer()
        {
            // The label is fixed at 30 by 20 at the top-left, and LayoutContent later changes only
            // its height to match the content.
            lblInformation = new Label()
            {
                Location = new Point(0, 0),
                Size = new Size(InformationWidth, 20),
                TextAlign = ContentAlignment.MiddleCenter,
                BackColor = Color.Transparent
            };
            Controls.Add(lblInformation);
            // Zero margin lets rows placed in a flow layout sit directly against each other.
            Margin = new Padding(0);
        }

        /// <summary>
        /// 番号表示の文字列
        /// </summary>
        public string Information
        {
            get { return lblInformation.Text; }
            set { lblInformation.Text = value; }
        }

        /// <summary>
        /// 番号表示の表示状態
        /// </summary>
        public bool IsVisibleInformation
        {
            get { return isVisibleInformation; }
            set
            {
                isVisibleInformation = value;
                // The field is written as well as the label because LayoutContent takes the
                // content offset from the field, so the offset stays right even while the row is
                // hidden.
                lblInformation.Visible = value;
                LayoutContent();
            }
        }

        /// <summary>
        /// 乗せるコントロール
        /// </summary>
        public Control Content
        {
            get { return content; }
            set
            {
                if (null != content)
                {
                    // The old control is detached first, so the row holds at most one content
                    // control; assigning null just empties the row and keeps its last size.
                    Controls.Remove(content);
                }
                content = value;
                if (null != content)
                {
                    Controls.Add(content);
                }
                LayoutContent();
            }
        }

        /// <summary>
        /// 乗せたコントロールを横方向の中央に置く
        /// </summary>
        public void AdjustContentCenter()
        {
            // Nothing turns centering off again, so every later layout keeps centering.
            isCenter = true;
            LayoutContent();
        }

        /// <summary>
        /// リストに載った時に中央寄せならリストの幅に合わせる
        /// </summary>
        protected override void OnParentChanged(System.EventArgs e)
        {
            base.OnParentChanged(e);
            // Centering needs the parent's width, so layout is redone whenever the row is moved
            // into or out of a parent.
            LayoutContent();
        }

        /// <summary>
        /// 番号表示とコントロールを並べ、自身の大きさを合わせる
        /// </summary>
        private void LayoutContent()
        {
            // Content starts after the 30-pixel label when the label is shown, else at 0; with no
            // content, nothing is moved or resized.
            int left = isVisibleInformation ? InformationWidth : 0;
            if (null != content)
            {
                // When not centered, the row is exactly as wide as label plus content, e.g. 30 +
                // 200 = 230.
                int width = left + content.Width;
                if (isCenter && null != Parent)
                {
                    // A centered row spans the parent's client width less a vertical scroll bar,
                    // so it still fits when the list scrolls. For example, client 400 and bar 17
                    // give width 383, and a 200-wide control gets left (383 - 200) / 2 = 91. The
                    // label width is not reserved in this case.
                    width = Parent.ClientSize.Width - SystemInformation.VerticalScrollBarWidth;
                    left = (width - content.Width) / 2;
                }
                content.Location = new Point(left, 0);
                // The row's height follows the content's height, and the label's height does too.
                Size = new Size(width, content.Height);
                lblInformation.Height = content.Height;
            }
        }
    }
}
