/*
 * Draws the label's text itself with anti-aliased rendering, placed according to TextAlign.
 * OnPaint measures the text, works out a top-left point from the vertical and horizontal parts of
 * the alignment, and draws the string there in ForeColor without calling the base painting.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace ControlLibrary.Forms
{
    /// <summary>
    /// アンチエイリアスをかけた状態で文字列を表示できるラベル
    /// </summary>
    public class AntiAliasLabel : Label
    {
        public AntiAliasLabel() : base()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // This measured size drives both alignment switches. The offsets are never clamped, so
            // text larger than the label gets negative coordinates and, when centred, is clipped
            // on both sides.
            SizeF sizef = e.Graphics.MeasureString(this.Text, this.Font);

            float x = 0;
            float y = 0;

            //垂直方向の位置の決定
            switch (this.TextAlign)
            {
                //上揃え
                case ContentAlignment.TopLeft:
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopRight:
                    y = 0;
                    break;
                //中央揃え
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.MiddleRight:
                    // For example, a label 30 pixels high with text 12 pixels high gives y = 15 -
                    // 6 = 9.
                    y = Height / 2f - sizef.Height / 2f;
                    break;
                //下揃え
                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomRight:
                    y = Height - sizef.Height;
                    break;
            }

            //水平方向の位置の決定
            switch (this.TextAlign)
            {
                //左揃え
                case ContentAlignment.TopLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.BottomLeft:
                    x = 0;
                    break;
                //中央揃え
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:
                    x = Width / 2f - sizef.Width / 2f;
                    break;
                //右揃え
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    // For example, a label 100 pixels wide with text 40 pixels wide starts the
                    // text at x = 60.
                    x = Width - sizef.Width;
                    break;
            }

            // The hint is set just before drawing, so it affects only DrawString and not the
            // earlier MeasureString call.
            e.Graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
            e.Graphics.DrawString(this.Text, this.Font, new SolidBrush(this.ForeColor), new PointF(x, y));
        }
    }
}
