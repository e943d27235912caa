/*
 * Draws a horizontal etched line. A Label with a sunken 3D border is built once. On each resize it
 * is parented to this control and stretched across the control's full width, 2 pixels high, at its
 * vertical middle.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace MachiCharSetup
{
    public class cyvoDexSeparator: Control
    {

        Label label;
        private System.ComponentModel.IContainer components = null;

        public cyvoDexSeparator()
        {
            InitializeComponent();
            initLabel();
        }

        public cyvoDexSeparator(System.ComponentModel.IContainer container)
        {
            // Adds this control to the designer container, which disposes what it holds.
            container.Add(this);

            InitializeComponent();
            initLabel();
        }

        private void initLabel()
        {
            label = new Label();
            label.AutoSize = false;
            label.BorderStyle = BorderStyle.Fixed3D;
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);

            // The label gets its parent only here, so nothing is drawn before the first resize.
            label.Parent = this;
            label.Left = 0;
            // Half the height, truncated; Height 25 gives Top 12.
            label.Top = (int)(this.Height / 2.0);
            label.Width = this.Width;
            label.Height = 2;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
