/*
 * A user control that paints its own content: an optional icon centred in the area above a
 * one-line label, and the control's Text in a strip along the bottom. Every property setter and
 * the text and enabled change handlers call Invalidate. The next OnPaint then lays everything out
 * again from the current size, font and margins.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ControlLibrary.Forms
{
    /// <summary>
    /// アイコン画像の下にラベルを表示するボタン。
    /// </summary>
    public class ImageButton : UserControl
    {
        private Image imageIcon;
        private Color labelColor = SystemColors.ControlText;
        private Padding labelMargin = Padding.Empty;
        private bool labelVisible = true;

        public ImageButton()
        {
            // ResizeRedraw repaints everything on resize, because the icon position and label
            // width depend on Width and Height. Double buffering keeps these full repaints from
            // flickering.
            SetStyle(ControlStyles.ResizeRedraw, true);
            DoubleBuffered = true;
        }

        /// <summary>
        /// アイコン画像
        /// </summary>
        [Category("拡張プロパティ")]
        public Image ImageIcon
        {
            get { return imageIcon; }
            set { imageIcon = value; Invalidate(); }
        }

        /// <summary>
        /// ラベルの文字色
        /// </summary>
        [Category("拡張プロパティ")]
        public Color LabelColor
        {
            get { return labelColor; }
            set { labelColor = value; Invalidate(); }
        }

        /// <summary>
        /// ラベルの余白
        /// </summary>
        [Category("拡張プロパティ")]
        public Padding LabelMargin
        {
            get { return labelMargin; }
            set { labelMargin = value; Invalidate(); }
        }

        /// <summary>
        /// ラベルを表示するかどうか
        /// </summary>
        [Category("拡張プロパティ")]
        public bool LabelVisible
        {
            get { return labelVisible; }
            set { labelVisible = value; Invalidate(); }
        }

        /// <summary>
        /// Text is painted by OnPaint rather than by a child control, so a text change needs its
        /// own repaint.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        /// <summary>
        /// アイコンを上側の中央に、ラベルを下端に描画する。
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Height of the bottom label strip; it is 0 when hidden, so the icon is centred in the
            // whole control. Example: a 12-pixel font with margins of 2 above and 2 below gives
            // 16.
            int labelHeight = labelVisible ? Font.Height + labelMargin.Vertical : 0;

            if (imageIcon != null)
            {
                // The icon is drawn at its own pixel size. With Height 60, labelHeight 16 and a
                // 32-pixel icon, its top is (60-16-32)/2 = 6. A control smaller than the icon
                // gives negative offsets, and the icon is clipped.
                e.Graphics.DrawImage(imageIcon,
                    (Width - imageIcon.Width) / 2,
                    (Height - labelHeight - imageIcon.Height) / 2,
                    imageIcon.Width,
                    imageIcon.Height);
            }

            if (labelVisible)
            {
                Rectangle labelRect = new Rectangle(
                    labelMargin.Left,
                    Height - labelHeight + labelMargin.Top,
                    Width - labelMargin.Horizontal,
                    Font.Height);
                // The text is centred in the strip. A disabled control uses the system grey text
                // colour instead of LabelColor.
                TextRenderer.DrawText(e.Graphics, Text, Font, labelRect,
                    Enabled ? labelColor : SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
    }
}
