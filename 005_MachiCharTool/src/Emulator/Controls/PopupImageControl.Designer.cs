namespace MachiCharTool.Emulator.Controls {
    using System.ComponentModel;

    public partial class PopupImageControl {
        private IContainer components = null;

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
