namespace MachiCharTool.Emulator.Controls {
    using System.ComponentModel;
    using System.Windows.Forms;

    using Messages;

    public partial class ImageControlContainer {
        private IContainer components = null;

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
