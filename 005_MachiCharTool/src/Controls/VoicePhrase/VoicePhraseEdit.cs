using System;
using System.Linq;
using System.Windows.Forms;
using static MachiCharTool.Data.FixedPhrase;
using Message = MachiCharTool.Messages.Message;

namespace MachiCharTool.Controls.VoicePhrase
{
    /// <summary>
    /// Edit control of the phrase patterns (text and voice file of each pattern)
    /// </summary>
    public class VoicePhraseEdit : TabItemControl, IVoicePhraseEdit
    {
        /// <summary>Category name</summary>
        protected Label lblTitle = new Label() { Dock = DockStyle.Top };
        /// <summary>Pattern grid (columns Id, Text, Voice)</summary>
        protected DataGridView gridPattern = new DataGridView()
        {
            Dock = DockStyle.Fill,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            RowHeadersVisible = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
        };
        /// <summary>Save button</summary>
        private Button btnSave = new Button() { Dock = DockStyle.Bottom, Text = Message.BTN_SAVE };

        /// <summary>Edit data (a copy of the item's data)</summary>
        private VoicePhrasePanel.VoiceSetting editData;
        /// <summary>Modified flag</summary>
        private bool modified;
        /// <summary>Emoji input control</summary>
        private Control emojiInputControl;

        /// <summary>Event handler for saving</summary>
        public event EventHandler SaveEvent;
        /// <summary>Event handler for changing emoji input control</summary>
        public event EventHandler ChangeEmojiInput_voicePhraseEdit;

        /// <summary>
        /// Constructor
        /// </summary>
        public VoicePhraseEdit()
        {
            this.Dock = DockStyle.Fill;
            this.gridPattern.Columns.Add("Id", "ID");
            this.gridPattern.Columns.Add("Text", "Text");
            this.gridPattern.Columns.Add("Voice", "Voice file");
            this.gridPattern.Columns["Id"].Visible = false;
            this.Controls.Add(this.gridPattern);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnSave);
            this.gridPattern.CellValueChanged += (s, e) => { this.modified = true; this.OnDataChanged(null); };
            this.gridPattern.EditingControlShowing += (s, e) =>
            {
                // The cell's text box is the target of the emoji input.
                this.emojiInputControl = e.Control;
                if (this.ChangeEmojiInput_voicePhraseEdit != null) this.ChangeEmojiInput_voicePhraseEdit(this, new EventArgs());
            };
            this.btnSave.Click += (s, e) => this.DataSaveNotify();
        }

        /// <summary>Edit data. The editor works on a copy, which the panel takes on the save event.</summary>
        public VoicePhrasePanel.VoiceSetting EditData
        {
            get { return this.editData; }
            set
            {
                this.editData = value.Copy();
                this.lblTitle.Text = this.editData.Type.Name;
                this.gridPattern.Rows.Clear();
                foreach (CommonData data in this.editData.Pattern)
                {
                    this.gridPattern.Rows.Add(data.Id, data.Text, data.Voice);
                }
                this.modified = false;
            }
        }

        /// <summary>Check whether the data has changed or not</summary>
        public bool isModified { get { return this.modified; } }

        /// <summary>Emoji input control</summary>
        public Control EmojiInputControlVoicePhraseEdit { get { return this.emojiInputControl; } }

        /// <summary>
        /// Save the patterns of the grid and notify the panel
        /// </summary>
        /// <returns>always true</returns>
        public bool DataSaveNotify()
        {
            this.gridPattern.EndEdit();
            this.editData.Pattern = this.gridPattern.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => new CommonData
                {
                    Id = (string)r.Cells["Id"].Value,
                    Text = (string)r.Cells["Text"].Value ?? string.Empty,
                    Voice = (string)r.Cells["Voice"].Value ?? string.Empty
                }).ToList();
            if (this.SaveEvent != null) this.SaveEvent(this, new EventArgs());
            this.modified = false;
            return true;
        }

        /// <summary>
        /// Stop the voice playback. This editor does not play voices, so there is nothing to stop.
        /// </summary>
        public void StopPlaying()
        {
        }
    }
}
