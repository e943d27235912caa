/*
 * Builds the event, phrase and parameter voice panels on an STA thread, each on its own page of a
 * tab control, then checks that the parameter panel's password box starts out masked.
 */
namespace MachiChar.Tests
{
    using System.Windows.Forms;
    using MachiCharTool.Controls.VoiceEvent;
    using MachiCharTool.Controls.VoiceParameter;
    using MachiCharTool.Controls.VoicePhrase;
    using Xunit;

    public class VoicePanelTests
    {
        [Fact]
        public void TheVoicePanelsAreBuiltAsTheMainWindowBuildsThem()
        {
            Ui.Run(() =>
            {
                // Disposing the tab control also disposes the pages and panels it holds.
                using (var tabs = new TabControl())
                {
                    // Kept in a variable so its password box can be looked up after it is placed.
                    var parameter = new VoiceParameter();
                    foreach (Control panel in new Control[] { new VoiceEventPanel(), new VoicePhrasePanel(), parameter })
                    {
                        var page = new TabPage();
                        page.Controls.Add(panel);
                        tabs.TabPages.Add(page);
                    }
                    // The password is masked before any project is shown.
                    Assert.Equal('*', ((TextBox)parameter.Controls["txtPassword"]).PasswordChar);
                }
            });
        }
    }
}
