namespace MachiCharTool.Controls.VoicePhrase
{
    /// <summary>
    /// Edit control of the voice-only categories (lock screen display and timer expiry)
    /// </summary>
    public class VoiceEdit : VoicePhraseEdit
    {
        /// <summary>
        /// Constructor for the lock screen display
        /// </summary>
        public VoiceEdit()
            : this(VoicePhrasePanel.DataType.LOCKSCREEN_DISPLAY)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="type">Voice phrase data type shown as the title</param>
        public VoiceEdit(VoicePhrasePanel.DataType type)
        {
            this.lblTitle.Text = type.Name;
            this.gridPattern.Columns["Text"].Visible = false;
        }
    }
}
