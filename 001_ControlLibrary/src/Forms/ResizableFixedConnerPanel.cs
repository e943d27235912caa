/*
 * Keeps an unscaled background image and corner padding. Whenever either one or the size
 * percentage changes, it builds a scaled bitmap and scaled padding and passes them to the base
 * panel. The Current properties read back those scaled values.
 */
using System.Windows.Forms;
using System.Drawing;
using ControlLibrary.Forms;

namespace ControlLibrary.Forms
{
    public class ResizableFixedConnerPanel : FixedConnerPanel
    {
        private Image backgroundImage;
        public Image BackgroundImage
        {
            get { return backgroundImage; }
            set
            {
                if (backgroundImage == value)
                    return;
                backgroundImage = value;
                UpdateImage();
            }
        }

        private Padding conner = Padding.Empty;
        public Padding Conner
        {
            get { return conner; }
            set
            {
                if (conner == value)
                    return;
                conner = value;
                UpdateImage();
            }
        }

        /// <summary>
        /// Percentage applied to both the image and the corners; 100 leaves them at their original
        /// size.
        /// </summary>
        public int sizePercentage = 100;

        public int SizePercentage
        {
            get { return sizePercentage; }
            set
            {
                if (sizePercentage == value)
                    return;
                sizePercentage = value;
                UpdateImage();
            }
        }

        /// <summary>
        /// Returns the scaled bitmap the base panel draws, not the image assigned to
        /// BackgroundImage.
        /// </summary>
        public new Image CurrentBackgroundImage
        {
            get
            {
                return base.BackgroundImage;
            }
        }


        public new Padding CurrentConner
        {
            get
            {
                return base.Conner;
            }
        }

        private void UpdateImage()
        {
            if (backgroundImage == null)
            {
                base.BackgroundImage = null;
                return;
            }

            // Integer division truncates, so Max keeps each side at least one pixel; for example,
            // a 50-pixel height at 1% gives 0, which becomes 1.
            Bitmap scaledBackgroundImage = new Bitmap(backgroundImage, System.Math.Max(1, backgroundImage.Width * sizePercentage / 100), System.Math.Max(1, backgroundImage.Height * sizePercentage / 100));
            base.BackgroundImage = scaledBackgroundImage;

            if (conner != Padding.Empty)
            {
                // Corners scale by the same percentage to stay aligned with the scaled image; for
                // example, Left 3 at 50% becomes 1.
                Padding scaledConner = new Padding(
                    conner.Left * sizePercentage / 100, conner.Top * sizePercentage / 100,
                    conner.Right * sizePercentage / 100, conner.Bottom * sizePercentage / 100);
                base.Conner = scaledConner;
            }
            else
            {
                base.Conner = Padding.Empty;
            }

            // Repaints with the new image and corners.
            this.Invalidate();
        }
    }
}
