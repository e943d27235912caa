namespace MachiCharTool.Emulator.Controls {
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class DynamicImageControl {
        private IContainer components = null;

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
