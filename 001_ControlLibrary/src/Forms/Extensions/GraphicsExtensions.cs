/*
 * Draws part of an image into a destination rectangle as nine cells: the four corners keep their
 * pixel size, the edge strips stretch along one axis, and the centre stretches both ways. The edge
 * widths are first shrunk in proportion when the destination is too small for them. Four cut
 * positions per axis are then built for the source and for the destination, and each of the nine
 * matching cell pairs is drawn with one DrawImage call.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace ControlLibrary.Forms.Extensions
{
    /// <summary>
    /// Graphics の拡張メソッド
    /// </summary>
    public static class GraphicsExtensions
    {
        /// <summary>
        /// 画像の端を固定幅のまま、中央部分だけを引き延ばして描画する(9分割描画)。
        /// </summary>
        /// <param name="g">描画先</param>
        /// <param name="image">画像</param>
        /// <param name="destRect">描画先の領域</param>
        /// <param name="srcRect">画像の描画元の領域</param>
        /// <param name="fixedEdge">固定する端の幅(画像のピクセル数)</param>
        public static void DrawImageFixedEdge(this Graphics g, Image image, Rectangle destRect, Rectangle srcRect, Padding fixedEdge)
        {
            // 描画先が端の合計より小さい場合は、端の幅を比率で縮める
            int left = fixedEdge.Left, right = fixedEdge.Right, top = fixedEdge.Top, bottom = fixedEdge.Bottom;
            // Example: edges of 10 and 30 with a 20-pixel-wide target give left = 20*10/40 = 5 and
            // right = 15. The two edge cells then fill the width exactly and the centre column is
            // empty.
            if (left + right > destRect.Width)
            {
                left = destRect.Width * left / (left + right);
                right = destRect.Width - left;
            }
            if (top + bottom > destRect.Height)
            {
                top = destRect.Height * top / (top + bottom);
                bottom = destRect.Height - top;
            }

            // Source cuts use the unscaled fixedEdge. When the edges were shrunk above, the full
            // source corners are squeezed into the smaller destination cells.
            int[] srcX = { srcRect.Left, srcRect.Left + fixedEdge.Left, srcRect.Right - fixedEdge.Right, srcRect.Right };
            int[] srcY = { srcRect.Top, srcRect.Top + fixedEdge.Top, srcRect.Bottom - fixedEdge.Bottom, srcRect.Bottom };
            int[] dstX = { destRect.Left, destRect.Left + left, destRect.Right - right, destRect.Right };
            int[] dstY = { destRect.Top, destRect.Top + top, destRect.Bottom - bottom, destRect.Bottom };

            // 画像の外周が透けないように、外側は折り返して補間する
            using (ImageAttributes attributes = new ImageAttributes())
            {
                // TileFlipXY makes interpolation at a cell's border sample mirrored pixels instead
                // of transparent ones, so the seams between cells stay solid.
                attributes.SetWrapMode(WrapMode.TileFlipXY);
                for (int y = 0; y < 3; y++)
                {
                    for (int x = 0; x < 3; x++)
                    {
                        Rectangle dst = Rectangle.FromLTRB(dstX[x], dstY[y], dstX[x + 1], dstY[y + 1]);
                        Rectangle src = Rectangle.FromLTRB(srcX[x], srcY[y], srcX[x + 1], srcY[y + 1]);
                        // Empty or inverted cells are skipped. This covers the centre column after
                        // shrinking and a source narrower than its fixed edges.
                        if (dst.Width > 0 && dst.Height > 0 && src.Width > 0 && src.Height > 0)
                        {
                            g.DrawImage(image, dst, src.X, src.Y, src.Width, src.Height, GraphicsUnit.Pixel, attributes);
                        }
                    }
                }
            }
        }
    }
}
