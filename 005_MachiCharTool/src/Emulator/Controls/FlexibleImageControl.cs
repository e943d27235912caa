/*
 * An image control whose nine-patch background grows to fit its text. Setting ImageStream keeps
 * the source bitmap and its nine-patch padding. ResizeImageToText then measures Text within
 * MaxWidth, sizes the control to the text plus the image's fixed edges, rebuilds the displayed
 * image, and scales the size, font and TextArea by the magnification. FillImageToControlSize
 * instead redraws the source to the control's current size. The public Image is read-only here,
 * and new images are set through base.Image.
 */
using ControlLibrary.Common;
using ControlLibrary.Forms.Extensions;
using MachiCharTool.Emulator.Data;
using MachiCharTool.Messages;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Windows.Forms;

namespace MachiCharTool.Emulator.Controls
{
    /// <summary>
    /// 文字列にあわせてサイズを変更する画像コントロールクラス
    /// </summary>
    public class FlexibleImageControl : ImageControl
    {
        /// <summary>
        /// 表示する描画
        /// </summary>
        private Bitmap displayImage = null;

        /// <summary>
        /// 9パッチ画像用パディング
        /// </summary>
        private Padding padding;

        /// <summary>
        /// コンポーネント
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 最大許可幅
        /// </summary>
        public int MaxWidth { get; set; }

        /// <summary>
        /// 最小許可幅
        /// </summary>
        public int MinWidth { get; set; }

        /// <summary>
        /// テキストのサイズ
        /// </summary>
        public int TextSize { get; set; }

        /// <summary>
        /// 画像要素
        /// </summary>
        public new Image Image
        {
            get { return base.Image; }
        }

        /// <summary>
        /// 画像ストリーム
        /// </summary>
        public Stream ImageStream
        {
            set
            {
                // The padding and the bitmap both come from the same stream. displayImage stays
                // the untouched source that every later redraw starts from.
                padding = ImageLoader.SearchNinePatchPadding(value).Value;
                displayImage = new Bitmap(value);
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FlexibleImageControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 9パッチの設定に基づき、現在のコントロールのサイズでイメージをリロードする
        /// </summary>
        public void FillImageToControlSize()
        {
            if (displayImage != null) 
            {
                Size max;
                max = new Size();
                // Each axis of max takes the larger of the control and the source, so the source
                // is never drawn shrunk. A 50×20 control with a 40×30 source gives 50×30, and the
                // part beyond the control's size falls outside newImage.
                if (this.Size.Height < displayImage.Size.Height)
                {
                    max.Height = displayImage.Size.Height;
                }
                else
                {
                    max.Height = this.Size.Height;
                }

                if (this.Size.Width < displayImage.Size.Width)
                {
                    max.Width = displayImage.Size.Width;
                }
                else
                {
                    max.Width = this.Size.Width;
                }
                 
                var newImage = new Bitmap(this.Size.Width, this.Size.Height);
                
                Graphics.FromImage(newImage).DrawImageFixedEdge(displayImage, new Rectangle(0, 0, max.Width, max.Height), new Rectangle(new Point(0, 0), displayImage.Size), padding);
                base.Image = newImage;
            }
        }
        
        /// <summary>
        /// 文字にあわせて、画像をリロードする
        /// </summary>
        /// <param name="magnification">拡大率</param>
        public void ResizeImageToText(float magnification)
        {
            // Without a source image or text, the control is left as it is.
            if (displayImage != null && Text != null)
            {
                Graphics g = Graphics.FromImage(displayImage);
                int leftPadding = padding.Left;
                int rightPadding = padding.Right;
                // padding.Left and padding.Right are used as x positions, and the right edge is
                // displayImage.Width − rightPadding wide. The swap makes leftPadding the smaller
                // of the two.
                if (leftPadding > rightPadding)
                {
                    leftPadding = padding.Right;
                    rightPadding = padding.Left;
                }
                // The text may use MaxWidth less both fixed edges. With a 60-pixel image, left 10
                // and right 50, the edges take 10 + 10, so a MaxWidth of 200 leaves 180.
                SizeF size = g.MeasureString(Text, Font, MaxWidth-leftPadding - (displayImage.Width - rightPadding));

                // A MaxWidth narrower than the source image leaves the control unchanged, even
                // though the text was already measured.
                if (MaxWidth < displayImage.Size.Width)
                {
                    return;
                }
                // Continuing the example with MinWidth 100, 80 pixels remain for text: 50-pixel
                // text gives a width of 100, and 120-pixel text gives 140. The height is the text
                // height plus the top and bottom edges.
                if ((MinWidth - (leftPadding + (displayImage.Width - rightPadding))) > size.Width)
                {
                    this.Size = new Size(MinWidth, (int)size.Height + padding.Top + (displayImage.Height - padding.Bottom));
                }
                else
                {
                    this.Size = new Size((int)size.Width + leftPadding + (displayImage.Width - rightPadding), (int)size.Height + padding.Top + (displayImage.Height - padding.Bottom));
                }
                var newImage = new Bitmap(this.Size.Width, this.Size.Height);
                var ng = Graphics.FromImage(newImage);
                // A source larger than the control on both axes is scaled down whole; otherwise
                // the fixed-edge drawing stretches it.
                if (displayImage.Width > this.Width && displayImage.Height > this.Height)
                {
                    ng.DrawImage(displayImage, new Rectangle(0, 0, this.Width, this.Height));
                }
                else
                {
                    ng.DrawImageFixedEdge(displayImage, new Rectangle(0, 0, this.Size.Width, this.Size.Height), new Rectangle(new Point(0, 0), displayImage.Size), padding);
                }
                
                // Only now is everything scaled: the size and padding by the magnification, and
                // the font is rebuilt in pixels, so a 9-point font at 2.0 becomes 18 pixels.
                this.Size = new Size((int)(this.Size.Width * magnification), (int)(this.Size.Height * magnification));
                var scaledPadding = new Padding((int)(leftPadding * magnification), (int)(padding.Top * magnification), (int)(rightPadding * magnification), (int)(padding.Bottom * magnification));
                Font = new Font(Font.Name, Font.Size * magnification, GraphicsUnit.Pixel);
                size = new SizeF(size.Width * magnification, size.Height * magnification);
                // TextArea starts at the scaled top-left padding, and its width adds one pixel
                // before the measured width is truncated.
                TextArea = new Rectangle(scaledPadding.Left, scaledPadding.Top, (int)(size.Width + 1.0f), (int)size.Height);
                base.Image = newImage;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
