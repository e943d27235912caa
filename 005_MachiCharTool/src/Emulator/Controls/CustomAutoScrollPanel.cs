/*
 * Returns the current AutoScrollPosition from ScrollToControl, so focusing a child control never
 * makes the panel scroll to it.
 */
namespace MachiCharTool.Emulator.Controls {
    using System.Drawing;
    using System.Windows.Forms;

    public partial class CustomAutoScrollPanel : UserControl {
        public CustomAutoScrollPanel() {
            this.InitializeComponent();
        }

        protected override Point ScrollToControl(Control activeControl) {
            return base.AutoScrollPosition;
        }
    }
}
