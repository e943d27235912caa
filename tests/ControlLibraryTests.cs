namespace MachiChar.Tests
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using ControlLibrary.Forms;
    using Xunit;

    public class ControlLibraryTests
    {
        /// <summary>Shows a HistoryComboBox on a form, lets <paramref name="body"/> work on it, then closes the form.</summary>
        private static void OnForm(Action<HistoryComboBox> body)
        {
            Ui.Run(() =>
            {
                using (var form = new Form())
                {
                    var combo = new HistoryComboBox();
                    form.Controls.Add(combo);
                    form.Show();
                    body(combo);
                }
            });
        }

        [Theory]
        [InlineData(4, true, false, "abあ", 0)]                // 4 Shift_JIS bytes: accepted
        [InlineData(4, true, false, "abあい", 1)]              // 6 bytes: TextsizeOver
        [InlineData(0, true, false, "ａｂｃｄｅｆｇｈ", 0)]    // 0 = no limit
        [InlineData(0, false, false, "abあ", 2)]               // full width not allowed: NotAlphaNumeric
        [InlineData(0, true, false, "a\tb", 5)]                // CtrlCode
        [InlineData(0, true, true, "http://a b", 4)]           // NotURL
        [InlineData(0, true, true, "https://a.jp/b?c=1&d=%20", 0)]
        public void RejectedTextRollsBack(int maxTextByte, bool allowMultiByte, bool urlType, string text, int error)
        {
            OnForm(combo =>
            {
                combo.MaxTextByte = maxTextByte;
                combo.AllowMultiByte = allowMultiByte;
                combo.URLType = urlType;
                int reported = 0;
                combo.TextOverflowedEvent += (s, e) => reported = combo.ErrorCode;
                combo.Text = "ab";

                combo.Text = text;

                Assert.Equal(error, reported);
                Assert.Equal(error == 0 ? text : "ab", combo.Text);
            });
        }

        [Fact]
        public void HistoryKeepsNewestFirstUpToItsMaximum()
        {
            OnForm(combo =>
            {
                combo.AddHistory();
                combo.Text = "x";
                combo.AddHistory();  // the default maximum (0) is no limit
                Assert.Equal(new[] { "x" }, combo.Histories);

                combo.MaxHistoryCount = 3;
                foreach (string text in new[] { "a", "b", "c", "a", "d" })
                {
                    combo.Text = text;
                    combo.AddHistory();
                }
                Assert.Equal(new[] { "d", "a", "c" }, combo.Histories);

                combo.Items[2].PerformClick();
                Assert.Equal("c", combo.Text);
            });
        }

        [Fact]
        public void StretchedPanelKeepsItsEdgeWidths()
        {
            // 9x9 image, each 3x3 cell in its own colour; edges of 3 pixels stay 3 wide when stretched to 30x20.
            var image = new Bitmap(9, 9);
            Color[] colors = { Color.Red, Color.Lime, Color.Blue, Color.Yellow, Color.Cyan, Color.Magenta, Color.Black, Color.White, Color.Gray };
            for (int x = 0; x < 9; x++)
                for (int y = 0; y < 9; y++)
                    image.SetPixel(x, y, colors[y / 3 * 3 + x / 3]);
            var panel = new FixedConnerPanel { BackgroundImage = image, BackgroundImageLayout = ImageLayout.Stretch, Conner = new Padding(3), Size = new Size(30, 20) };
            var drawn = new Bitmap(30, 20);
            Ui.Run(() => panel.DrawToBitmap(drawn, new Rectangle(0, 0, 30, 20)));

            // Probes inside each part, clear of the soft seams between them; a plain stretch would show the corner colours at x=8, x=21 and y=6.
            Point[] probes = { new Point(2, 2), new Point(8, 1), new Point(21, 1), new Point(27, 2), new Point(1, 6), new Point(15, 10), new Point(28, 13), new Point(2, 17), new Point(15, 18), new Point(27, 17) };
            int[] cells = { 0, 1, 1, 2, 3, 4, 5, 6, 7, 8 };
            for (int i = 0; i < probes.Length; i++)
                Assert.Equal(colors[cells[i]].ToArgb(), drawn.GetPixel(probes[i].X, probes[i].Y).ToArgb());
        }
    }
}
