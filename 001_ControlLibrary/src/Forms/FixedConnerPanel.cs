/*
 * Paints a panel background from its own BackgroundImage property, laid out according to the
 * inherited BackgroundImageLayout. OnPaintBackground lets the base class paint first and then
 * draws the image over it. The image is placed centred, at the origin, or tiled, or, for Stretch
 * and Zoom, drawn through the DrawImageFixedEdge extension with the Conner padding as its edge
 * widths. The constructor turns on resize redrawing and double buffering so the size-dependent
 * layouts repaint on every resize.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Security.Permissions;

using ControlLibrary.Forms.Extensions;

namespace ControlLibrary.Forms
{
    /// <summary>
    /// 拡張Panel
    /// BackGroundImageを引き延ばしした場合にフチの固定幅を持つ機能追加。
    /// </summary>
    public class FixedConnerPanel: Panel
    {
        public FixedConnerPanel()
        {
            // Without ResizeRedraw only newly exposed areas would repaint, which would leave stale
            // Center, Stretch, Zoom and Tile output after a resize.
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserPaint, true);
            DoubleBuffered = true;
        }

        /// <summary>
        /// This property is declared here, so the image painted below is its value and is read
        /// separately from the base class's BackgroundImage.
        /// </summary>
        public Image BackgroundImage
        {
            get;
            set;
        }

        [Description("端の固定幅を設定します。")]
        [DefaultValue(new int[] { 5,5,5,5 })]
        [Browsable(true)]
        [Category("拡張プロパティ")]
        public Padding Conner
        {
            get;
            set;
        }


        /// <summary>
        /// コントロールの背景を描画するときに発生します。
        /// </summary>
        /// <param name="e">イベントデータを格納している PaintEventArgs</param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Image bImage = this.BackgroundImage;

            // The base background is painted first so that the image lands on top of it.
            base.OnPaintBackground(e);

            if (bImage != null)
            {
                switch (BackgroundImageLayout)
                {
                    case ImageLayout.Center:
                        // Integer halves centre the image. A 200-pixel-wide panel with a 50-pixel
                        // image gives x = 100 - 25 = 75, and an image larger than the panel gets a
                        // negative offset.
                        g.DrawImage(bImage,
                            new Rectangle(
                                this.Width / 2 - bImage.Width / 2,
                                this.Height / 2 - bImage.Height / 2,
                                bImage.Width,
                                bImage.Height));
                        break;

                    case ImageLayout.None:
                        g.DrawImage(bImage, new Rectangle(0, 0, bImage.Width, bImage.Height));
                        break;

                    case ImageLayout.Stretch:
                        // The destination is the whole client area and the source is the whole
                        // image. Conner's four sides are copied into a new Padding for the call.
                        g.DrawImageFixedEdge(
                            bImage,
                            new Rectangle(new Point(0, 0), this.Size),
                            new Rectangle(new Point(0, 0), bImage.Size),
                            new Padding(Conner.Left, Conner.Top, Conner.Right, Conner.Bottom));
                        break;

                    case ImageLayout.Tile:
                        // The counts round up so the last column and row cover the remainder. A
                        // 250-pixel panel with a 100-pixel image draws 3 columns, with the third
                        // clipped at the edge.
                        int xCount = (int)Math.Ceiling((decimal)this.Width / (decimal)bImage.Width);
                        int yCount = (int)Math.Ceiling((decimal)this.Height / (decimal)bImage.Height);

                        for (int x = 0; x < xCount; x++)
                        {
                            for (int y = 0; y < yCount; y++)
                            {
                                g.DrawImage(bImage,
                                    new Rectangle(x * bImage.Width, y * bImage.Height, bImage.Width, bImage.Height));
                            }
                        }
                        break;

                    case ImageLayout.Zoom:
                        // The scale follows the side that reaches the panel edge first, so the
                        // whole image fits inside the panel and is letterboxed instead of clipped.
                        float k = 1.0f;

                        //縦と横のサイズをよせる
                        if ((long)bImage.Width * this.Height > (long)this.Width * bImage.Height)
                        {
                            //幅に合わせる
                            k = (float)this.Width / (float)bImage.Width;
                        }
                        else
                        {
                            //高さに合わせる
                            k = (float)this.Height / (float)bImage.Height;
                        }

                        // The result is truncated to whole pixels. For example, a 50×80 image in a
                        // 100×160 panel uses k = 2 and becomes 100×160.
                        int wSize = (int)(bImage.Width * k);
                        int hSize = (int)(bImage.Height * k);

                        // The scaled rectangle starts at the panel's top-left corner, so any
                        // unused space falls to the right or below the image.
                        g.DrawImageFixedEdge(
                            bImage,
                            new Rectangle(0, 0, wSize, hSize),
                            new Rectangle(new Point(0, 0), bImage.Size),
                            new Padding(Conner.Left, Conner.Top, Conner.Right, Conner.Bottom));
                        break;

                }
            }
        }

    }
}
