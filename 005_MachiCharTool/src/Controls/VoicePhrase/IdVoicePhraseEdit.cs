namespace MachiCharTool.Controls.VoicePhrase
{
    /// <summary>
    /// Edit control of the replace startup phrases, which carry an id and may be added or deleted
    /// </summary>
    public class IdVoicePhraseEdit : VoicePhraseEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public IdVoicePhraseEdit()
        {
            this.gridPattern.Columns["Id"].Visible = true;
            this.gridPattern.AllowUserToAddRows = true;
            this.gridPattern.AllowUserToDeleteRows = true;
        }
    }
}
