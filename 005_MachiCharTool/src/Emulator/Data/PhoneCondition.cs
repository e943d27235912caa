/*
 * Converts a phone display's pixel resolution and diagonal size in inches into the pixel sizes the
 * emulator uses for the home mascot, the popup window and the voice screen layout. Every property
 * is computed on each read from Pix_DispSize and Inch_DispSize, mostly by passing a dp value to
 * CalcDpSize. CalcDpSize scales that value by the density implied by the diagonal and the aspect
 * ratio; nothing is cached. Orientation is chosen by comparing height and width, and some portrait
 * popup measures also depend on WidthOvers360dp. Several voice-screen values are built from other
 * properties here, so changing one constant can shift others.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MachiCharTool.Emulator.Data
{
    /// <summary>
    /// 端末情報
    /// </summary>
    public class PhoneCondition
    {
        /// <summary>
        /// 端末解像度
        /// </summary>
        public Size Pix_DispSize { get; set; }

        /// <summary>
        /// 端末画面の対角線インチ数
        /// </summary>
        public double Inch_DispSize { get; set; }

        /// <summary>
        /// Phoneマスコットサイズ
        /// </summary>
        public Size MascotSize_HOME
        {
            get
            {
                int size;

                // Height >= Width counts as portrait, so a square display gets the 72dp size and
                // only a wider-than-tall display gets 96dp.
                if (Pix_DispSize.Height >= Pix_DispSize.Width)
                    size = CalcDpSize(72);
                else
                    size = CalcDpSize(96);

                return new Size(size, size);
            }
        }
        /// <summary>
        /// Voiceマスコットサイズ
        /// </summary>
        public Size MascotSize_Voice
        {
            get
            {
                int size;

                if (Pix_DispSize.Height >= Pix_DispSize.Width)
                    size = CalcDpSize(66);
                else
                    size = CalcDpSize(132);

                return new Size(size, size);
            }
        }

        /// <summary>
        /// ポップアップ・ウィンドウのサイズ
        /// </summary>
        public Size PopupSize
        {
            get
            {
                int width, height;
                // Portrait popups have two sizes picked by WidthOvers360dp: 270x90dp when the
                // screen is at least 360dp wide, otherwise 248x82dp. Landscape always uses
                // 360x120dp.
                if (Pix_DispSize.Height >= Pix_DispSize.Width)
                {
                    if (WidthOvers360dp())
                    {
                        width = CalcDpSize(270);
                        height = CalcDpSize(90);
                    }
                    else
                    {
                        width = CalcDpSize(248);
                        height = CalcDpSize(82);
                    }
                }
                else
                {
                    width = CalcDpSize(360);
                    height = CalcDpSize(120);
                }
                return new Size(width, height);
            }
        }
        /// <summary>
        /// ポップアップ・ウィンドウの縮小サイズ
        /// </summary>
        public Size PopupMiniSize
        {
            get
            {
                int size;

                if (Pix_DispSize.Height >= Pix_DispSize.Width)
                    size = CalcDpSize(36);
                else
                    size = CalcDpSize(48);

                return new Size(size, size);
            }
        }

        /// <summary>
        /// メッセージ文字サイズ
        /// </summary>
        public int PopupTextSize
        {
            get
            {
                int size;
                if (Pix_DispSize.Height >= Pix_DispSize.Width)
                {
                    if (WidthOvers360dp())
                    {
                        // CalcDpSize takes a float, so the half-dp text size 14.5 is scaled before
                        // the result is truncated to int.
                        size = CalcDpSize(14.5f);
                    }
                    else
                    {
                        size = CalcDpSize(14);
                    }
                }
                else
                    size = CalcDpSize(19);
                return size;
            }
        }
        /// <summary>
        /// メッセージ可能横幅
        /// </summary>
        public int PopupTextAreaWidth
        {
            get
            {
                int width;

                // Each width equals the matching popup width minus twice PopupTextAreaX:
                // 270−2×20=230, 248−2×18=212, and 360−2×27=306.
                if (Pix_DispSize.Height >= Pix_DispSize.Width)
                {
                    if (WidthOvers360dp())
                    {
                        width = CalcDpSize(230);
                    }
                    else
                    {
                        width = CalcDpSize(212);
                    }
                }
                else
                    width = CalcDpSize(306);

                return width;
            }
        }
        /// <summary>
        /// メッセージ表示位置X
        /// </summary>
        public int PopupTextAreaX
        {
            get
            {
                int x;
                if (Pix_DispSize.Height >= Pix_DispSize.Width)
                {
                    if (WidthOvers360dp())
                    {
                        x = CalcDpSize(20);
                    }
                    else
                    {
                        x = CalcDpSize(18);
                    }
                }
                else
                    x = CalcDpSize(27);
                return x;
            }
        }

        /// <summary>
        /// ポップアップ・ウィンドウのアイコンサイズ(32dp)
        /// </summary>
        public int IconSize
        {
            get
            {
                return CalcDpSize(32);
            }
        }

        /// <summary>
        /// アクションバーに表示する文字のサイズ
        /// </summary>
        public int ActionBarTextSize
        {
            get
            {
                return CalcDpSize(16);
            }
        }

        /// <summary>
        /// メッセージサイズ
        /// </summary>
        public int TextSize
        {
            get
            {
                return CalcDpSize(16);
            }
        }

        /// <summary>
        /// Voiceのマスコット左右のマージン幅
        /// </summary>
        public int VoiceMascotMarginWidth
        {
            get
            {
                return CalcDpSize(15);
            }
        }

        /// <summary>
        /// VoiceのマスコットからメッセージまでのMarginLeft
        /// </summary>
        public int MessageMarginWidth
        {
            get
            {
                // Here the test is the strict Width < Height, so a square display takes the
                // landscape branch, unlike the properties that test Height >= Width;
                // ActionBarHeight, MascotMarginBottom and the other strict checks behave the same
                // way.
                if (Pix_DispSize.Width < Pix_DispSize.Height)
                {
                    return (CalcDpSize(15));
                }
                else
                {
                    // In landscape, half the extra width, (W−H)/2, is added. For 1920x1080 at 5
                    // inches that is 420 plus CalcDpSize(15)=41, giving 461px.
                    return ((Pix_DispSize.Width - Pix_DispSize.Height) / 2) + CalcDpSize(15);
                }
            }
        }
        /// <summary>
        /// Voiceのメッセージから下のMargin
        /// </summary>
        public int MessageMarginBottom
        {
            get
            {
                if (Pix_DispSize.Width < Pix_DispSize.Height)
                {
                    // Portrait margin is the screen height left after the voice mascot, bottom
                    // bar, one message gap and the mascot's bottom margin. For 1080x1920 at 5
                    // inches: 1920−181−212−22−27 = 1478px.
                    return Pix_DispSize.Height - MascotSize_Voice.Height - BottomBarHeight - MessageHeightMargin - MascotMarginBottom;
                }
                else
                {
                    // Landscape ignores the mascot size and subtracts a fixed 78dp along with the
                    // bottom bar.
                    return Pix_DispSize.Height - BottomBarHeight - CalcDpSize(78);
                }
            }
        }
        /// <summary>
        /// VoiceのメッセージからメッセージのMargin
        /// </summary>
        public int MessageHeightMargin
        {
            get
            {
                return CalcDpSize(8);
            }
        }
        /// <summary>
        /// メッセージの最大幅
        /// </summary>
        public int MaxMessageWidth
        {
            get
            {
                if (Pix_DispSize.Width < Pix_DispSize.Height)
                {
                    // Portrait allows 75 percent of the width left after both side margins. For
                    // 1080px wide at 5 inches, (1080−2×41)×0.75 = 748.5, truncated to 748.
                    return (int)((Pix_DispSize.Width - (MessageMarginWidth * 2)) * 0.75);
                }
                else
                {
                    return (int)((Pix_DispSize.Width - (MessageMarginWidth * 2)) * 0.8);
                }
            }
        }
        /// <summary>
        /// メッセージの最小幅
        /// </summary>
        public int MinMessageWidth
        {
            get
            {
                if (Pix_DispSize.Width < Pix_DispSize.Height)
                {
                    // Uses the same base width as MaxMessageWidth, taking 50 percent in portrait
                    // and 60 percent in landscape; the cast truncates toward zero.
                    return (int)((Pix_DispSize.Width - (MessageMarginWidth * 2)) * 0.5);
                }
                else
                {
                    return (int)((Pix_DispSize.Width - (MessageMarginWidth * 2)) * 0.6);
                }
            }
        }
        /// <summary>
        /// 先頭絵文字の大きさ
        /// </summary>
        public int BeginningSize
        {
            get
            {
                return CalcDpSize(39);
            }
        }
        /// <summary>
        /// 先頭絵文字から下の余白
        /// </summary>
        public int BeginningMarginBottom
        {
            get
            {
                return CalcDpSize(12);
            }
        }
        /// <summary>
        /// 先頭絵文字の左の余白
        /// </summary>
        public int BeginningMarginLeft
        {
            get
            {
                return CalcDpSize(15);
            }
        }
        /// <summary>
        /// 先頭絵文字の右の余白
        /// </summary>
        public int BeginningMarginRight
        {
            get
            {
                return CalcDpSize(3); ;
            }
        }
        /// <summary>
        /// メッセージサイズ
        /// </summary>
        public int BeginningTextSize
        {
            get
            {
                return CalcDpSize(18);
            }
        }
        /// <summary>
        /// Voiceのマスコット下余白
        /// </summary>
        public int MascotMarginBottom
        {
            get
            {
                if (Pix_DispSize.Width < Pix_DispSize.Height)
                {
                    return CalcDpSize(10);
                }
                else
                {
                    return CalcDpSize(12);
                }
            }
        }
        /// <summary>
        /// iConsierアイコンの右端からの距離
        /// </summary>
        public int IConcierIconRight
        {
            get
            {
                return CalcDpSize(88);
            }
        }
        /// <summary>
        /// Voiceのアクションバーの高さ
        /// </summary>
        public int ActionBarHeight
        {
            get
            {
                if (Pix_DispSize.Width < Pix_DispSize.Height)
                {
                    return CalcDpSize(48);
                }
                else
                {
                    return CalcDpSize(56);
                }
            }
        }
        /// <summary>
        /// Voiceのボトムバーの高さ
        /// </summary>
        public int BottomBarHeight
        {
            get
            {
                return CalcDpSize(77);
            }
        }
        /// <summary>
        /// Voiceのボトムバーのボタン幅
        /// </summary>
        public int BottomBarButtonWidth
        {
            get
            {
                return CalcDpSize(72);
            }
        }
        /// <summary>
        /// Voiceのボトムバーのボタンの左右のマージン
        /// </summary>
        public int BottomBarButtonMargin
        {
            get
            {
                if (Pix_DispSize.Width < Pix_DispSize.Height)
                {
                    return CalcDpSize(9);
                }
                else
                {
                    return CalcDpSize(60);
                }
            }
        }
        /// <summary>
        /// Voiceのボトムバーのボタンの文字サイズ
        /// </summary>
        public int BottomBarTextSize
        {
            get
            {
                return CalcDpSize(12);
            }
        }

        /// <summary>
        /// Voiceのボトムバーのマイクアイコン幅
        /// </summary>
        public int BottomBarMikeWidth
        {
            get
            {
                return CalcDpSize(114);
            }
        }
        /// <summary>
        /// Voiceのボトムバーの音量アイコン幅
        /// </summary>
        public int BottomBarLevelWidth
        {
            get
            {
                return CalcDpSize(21);
            }
        }

        /// <summary>
        /// Stores only the raw pixel size and diagonal. Every size property is recomputed from
        /// these on each read, so updating either setter changes all later results.
        /// </summary>
        public PhoneCondition(int dispWidth, int dispHeight, double dispInch)
        {
            Pix_DispSize = new Size(dispWidth, dispHeight);
            Inch_DispSize = dispInch;
        }

        /// <summary>
        /// Converts dp to pixels. widthInches is the physical width in inches, found from the diagonal
        /// and the aspect ratio. For example, 1080x1920 at 5 inches gives a width of about 2.45
        /// inches and about 441 px per inch, so 72dp becomes (int)(441/160*72) = 198px.
        /// </summary>
        private int CalcDpSize(float objSize)
        {
            // Width and height must be nonzero and the diagonal positive for a finite result.
            // Rotating the display does not change the density: 1920x1080 at 5 inches gives a
            // ratio of 0.5625, a width of about 4.36 inches and the same 441px per inch as
            // portrait.
            double aspectRatio = (double)Pix_DispSize.Height / (double)Pix_DispSize.Width;
            double widthInches = Math.Sqrt((Inch_DispSize * Inch_DispSize) / ((aspectRatio * aspectRatio) + 1));
            // The final cast truncates, so 15dp at about 441px per inch (41.3px) becomes 41.
            return (int)((double)Pix_DispSize.Width / widthInches / 160d * objSize);
        }

        /// <summary>
        /// WidthのdpがオーバーしているかをBoolで返す。
        /// </summary>
        private bool WidthOvers360dp()
        {
            double aspectRatio = (double)Pix_DispSize.Height / (double)Pix_DispSize.Width;
            double widthInches = Math.Sqrt((Inch_DispSize * Inch_DispSize) / ((aspectRatio * aspectRatio) + 1));
            double screenDensity = (double)Pix_DispSize.Width / widthInches;
            // Width in dp, px ÷ density × 160, reduces to 160 × widthInches, so only the physical
            // width decides. 1080x1920 at 5 inches gives about 2.45 × 160 = 392dp and returns
            // true; any width from 2.25 inches up does the same.
            int dpSize = (int)(160 / screenDensity * (double)Pix_DispSize.Width);
            if (dpSize < 360)
            {
                return false;
            }
            return true;
        }

    }
}
