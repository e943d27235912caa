/*
 * An abstract base for the emulator's image controls. It holds an image, text with its font, brush
 * and area, a ZOrder and a BaseSize, and paints them itself. OnPaint stretches Image over the
 * client area and then writes Text inside TextArea. A control that has an image and a ZOrder of 10
 * gets that image at 70 percent opacity and no text.
 */
using MachiCharTool.Messages;
using Message = MachiCharTool.Messages.Message;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace MachiCharTool.Emulator.Controls
{
    /// <summary>
    /// 画像コントロールクラス
    /// </summary>
    public abstract class ImageControl : UserControl
    {
        #region プロパティ

        /// <summary>
        /// 画像を指定する
        /// </summary>
        public Image Image { get; set; }

        /// <summary>
        /// 表示するテキスト
        /// </summary>
        public override string Text { get; set; }

        /// <summary>
        /// テキストが入る範囲
        /// </summary>
        public Rectangle TextArea { get; set; }

        /// <summary>
        /// テキストのフォント情報
        /// </summary>
        public Font Font;

        /// <summary>
        /// テキストの塗りブラシ
        /// </summary>
        public Brush Brush;

        /// <summary>
        /// ZOrder
        /// </summary>
        public int ZOrder { get; set; }

        /// <summary>
        /// 作成時のサイズ
        /// </summary>
        public Size BaseSize { get; set; }

        /// <summary>
        /// コンポーネント
        /// </summary>
        private IContainer components = null;

        #endregion プロパティ

        #region コンストラクタ
        public ImageControl()
        {
            InitializeComponent();
            // The size text is parsed with float.Parse, so it must be a number in the current
            // culture's format.
            Font = new Font(Message.POPUP_FONTFAMILY, float.Parse(Message.POPUP_FONTSIZE_ITEM),FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            Brush = new SolidBrush(Color.Black);

            //ダブルバッファリングの有効化
            this.DoubleBuffered = true;
            this.BackColor = System.Drawing.Color.Transparent;
            // TextArea stays empty until a subclass or caller sets one.
            TextArea = new Rectangle(0, 0, 0, 0);
        }
        #endregion コンストラクタ

        /// <summary>
        /// コントロールの描画処理
        /// </summary>
        /// <param name="e">描画オブジェクト</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;         
            //コントロールに画像がある場合
            if (Image != null)
            {

                // ZOrder 10 draws the image translucent and returns, so Text is not drawn for such
                // a control.
                if (ZOrder == 10)
                {
                    //RGBの射影変換
                    ColorMatrix matrix = new ColorMatrix();
                    matrix.Matrix00 = 1;
                    matrix.Matrix11 = 1;
                    matrix.Matrix22 = 1;
                    // Only alpha is scaled: 0.7 times 255 gives about 178, while red, green and
                    // blue pass through unchanged.
                    matrix.Matrix33 = 0.7F;
                    matrix.Matrix44 = 1;
                    ImageAttributes attributes = new ImageAttributes();
                    attributes.SetColorMatrix(matrix);

                    g.DrawImage(
                        Image,
                        this.ClientRectangle,
                        0,
                        0,
                        Image.Width,
                        Image.Height,
                        GraphicsUnit.Pixel,
                        attributes);
                    return;
                }
                // The image is stretched to the client size, whatever its own size is.
                g.DrawImage(Image, this.ClientRectangle);
            }
            // Text is drawn over the image and laid out inside TextArea rather than over the whole
            // control.
            if (Text != null)
            {
                g.DrawString(Text, Font, Brush, TextArea);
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
            this.SuspendLayout();
            // 
            // ImageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Name = "ImageControl";
            this.ResumeLayout(false);
        }
    }

}
