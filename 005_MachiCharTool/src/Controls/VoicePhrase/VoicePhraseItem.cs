using System.Drawing;
using System.Windows.Forms;

namespace MachiCharTool.Controls.VoicePhrase
{
    /// <summary>
    /// Item of the voice phrase category list
    /// </summary>
    public class VoicePhraseItem : UserControl
    {
        /// <summary>Category name label</summary>
        private Label lblName = new Label() { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, BackColor = Color.Transparent };

        /// <summary>Edit data</summary>
        private VoicePhrasePanel.VoiceSetting editData;

        /// <summary>Edit data</summary>
        public VoicePhrasePanel.VoiceSetting EditData
        {
            get { return this.editData; }
            set
            {
                this.editData = value;
                this.lblName.Text = this.editData.Type.Name;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="type">Voice phrase data type</param>
        public VoicePhraseItem(VoicePhrasePanel.DataType type)
        {
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.lblName);
            // The panel fills the patterns right after construction, so it is never null.
            this.EditData = new VoicePhrasePanel.VoiceSetting(type);
        }
    }
}
