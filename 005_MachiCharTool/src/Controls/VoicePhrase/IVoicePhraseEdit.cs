using System;
using System.Windows.Forms;

namespace MachiCharTool.Controls.VoicePhrase
{
    /// <summary>
    /// Edit control of a voice phrase category
    /// </summary>
    public interface IVoicePhraseEdit
    {
        /// <summary>Edit data</summary>
        VoicePhrasePanel.VoiceSetting EditData { get; set; }
        /// <summary>Whether there are unsaved changes</summary>
        bool isModified { get; }
        /// <summary>Handler called when the data changes</summary>
        EventHandler DataChanged { get; set; }
        /// <summary>Emoji input control</summary>
        Control EmojiInputControlVoicePhraseEdit { get; }
        /// <summary>Raised when the edit data is saved</summary>
        event EventHandler SaveEvent;
        /// <summary>Raised when the emoji input control changes</summary>
        event EventHandler ChangeEmojiInput_voicePhraseEdit;
        /// <summary>Save the edit data</summary>
        bool DataSaveNotify();
        /// <summary>Stop the voice playback</summary>
        void StopPlaying();
    }
}
