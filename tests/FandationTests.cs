/*
 * Tests the Base tab on its own Form, with no main window. OnTab resets shared singletons before
 * each body: project data, the target form, four title-history lists and a phone list that names
 * P1 twice. It also gives the body a lookup of the tab's direct child controls by name. The tests
 * check that ReinitDisp copies the project header into the controls and that edits write straight
 * back. They also check that blank optional items become null, that an over-long title or a
 * control character is refused, and that saved histories can be read back and deleted.
 */
namespace MachiChar.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using ControlLibrary.Forms;
    using MachiCharTool;
    using MachiCharTool.Common;
    using MachiCharTool.Controls.Fandation;
    using MachiCharTool.Data;
    using Xunit;

    public class FandationTests
    {
        /// <summary>Shows the Base tab on a form over a new project and two phone models, then runs <paramref name="body"/>.</summary>
        private static void OnTab(Action<Fandation, Func<string, Control>> body)
        {
            Ui.Run(() =>
            {
                // The settings file goes to a folder of its own, not the user's.
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()));
                DataManager.Instance.EditCharData = new MachiCharData();
                MachiCharMethod.TargetForm = null;   // a main window of an earlier test is gone
                Settings s = Settings.Instance;
                // Clearing these four history lists keeps histories of earlier tests out of those
                // read back here.
                s.TitleMachiCharName = s.TitleCFDContentsID = s.TitleCFDFileID = s.TitleSite = null;
                // P1 appears twice so the phone combo can be checked to list each model once.
                DataManager.Instance.PhoneDataList = new List<PhoneData> { new PhoneData { Name = "P1" }, new PhoneData { Name = "P2" }, new PhoneData { Name = "P1" } };
                using (var form = new Form())
                {
                    var tab = new Fandation();
                    form.Controls.Add(tab);
                    form.Show();
                    // Controls[name] searches only the tab's direct children and returns null for
                    // a missing name.
                    body(tab, name => tab.Controls[name]);
                }
            });
        }

        [Fact]
        public void ReinitDispShowsTheProjectHeaderAndThePhoneList()
        {
            OnTab((tab, c) =>
            {
                HeaderData header = DataManager.Instance.EditCharData.Header;
                header.Title = "Title";
                header.CfdId = new Cfdid { Contents = "abc", File = "def" };
                header.Url = "http://a.jp/";
                header.Format = XmlConstData.IMAGE_FORMAT_GIF;
                // An empty but non-null Expandable shows as a checked box.
                header.Expandable = "";
                DataManager.Instance.EditCharData.Phone = "P2";

                tab.ReinitDisp();

                Assert.Equal(new[] { "Title", "abc", "def", "http://a.jp/" }, new[] { "cmbTitle", "cmbCfdContents", "cmbCfdFile", "cmbSite" }.Select(n => c(n).Text));
                Assert.True(((RadioButton)c("rdoGif")).Checked);
                Assert.True(((CheckBox)c("chkExpandable")).Checked);
                var phone = (ComboBox)c("cmbPhone");
                // Skip(1) passes the leading unset entry; the duplicate P1 shows once.
                Assert.Equal(new[] { "P1", "P2" }, phone.Items.Cast<string>().Skip(1));   // after the unset entry, each model once
                Assert.Equal("P2", phone.Text);
            });
        }

        [Fact]
        public void EditsAreWrittenIntoTheProjectAndBlankOptionalItemsStayNull()
        {
            OnTab((tab, c) =>
            {
                tab.ReinitDisp();
                int changed = 0;
                tab.DataChanged += (s, e) => changed++;
                HeaderData header = DataManager.Instance.EditCharData.Header;

                c("cmbTitle").Text = "New";
                c("cmbCfdContents").Text = "id";
                c("cmbSite").Text = "http://a.jp/";
                ((ComboBox)c("cmbPhone")).SelectedIndex = 1;
                // Only the contents part was typed, so the file part holds an empty string.
                Assert.Equal(new[] { "New", "id", "", "http://a.jp/", "P1" },
                    new[] { header.Title, header.CfdId.Contents, header.CfdId.File, header.Url, DataManager.Instance.EditCharData.Phone });

                c("cmbCfdContents").Text = "";
                c("cmbSite").Text = "";
                // Clearing the contents leaves both parts blank, so the whole CfdId becomes null.
                Assert.Null(header.CfdId);
                Assert.Null(header.Url);
                // Four edits, one phone choice and two clears would give seven; the count is six.
                Assert.Equal(6, changed);
            });
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ATooLongOrControlCharacterTitleIsRefused(bool tooLong)
        {
            OnTab((tab, c) =>
            {
                tab.ReinitDisp();
                c("cmbTitle").Text = "Old";
                // One character over MaxLen_Contents, or a tab inside the text.
                string text = tooLong ? new string('a', MachiCharDef.BaseItemCtrlMaxLen.MaxLen_Contents + 1) : "a\tb";

                var shown = Ui.Answer(() => { c("cmbTitle").Text = text; Ui.Pump(); }, Ui.Press(DialogResult.OK));

                // Exactly one form appears, and the combo and the header both keep the previous
                // title Old.
                Assert.Single(shown);
                Assert.Equal("Old", c("cmbTitle").Text);
                Assert.Equal("Old", DataManager.Instance.EditCharData.Header.Title);
            });
        }

        [Fact]
        public void HistoriesAreSavedReadBackAndDeleted()
        {
            OnTab((tab, c) =>
            {
                tab.ReinitDisp();
                c("cmbTitle").Text = "Saved title";
                c("cmbSite").Text = "http://a.jp/";

                tab.SaveHistory();
                // These lists are cleared in memory before a second tab is built, so the histories
                // it shows must come from what SaveHistory stored.
                Settings.Instance.TitleMachiCharName = Settings.Instance.TitleSite = null;
                using (var other = new Fandation())
                {
                    other.ReinitDisp();
                    Assert.Equal(new[] { "Saved title" }, ((HistoryComboBox)other.Controls["cmbTitle"]).Histories);
                    Assert.Equal(new[] { "http://a.jp/" }, ((HistoryComboBox)other.Controls["cmbSite"]).Histories);
                }

                tab.DeleteHistory();
                // Load rereads the stored settings, so an empty list shows that the deletion was
                // stored and not only cleared in memory.
                Settings.Instance.Load();
                Assert.Empty(Settings.Instance.TitleMachiCharName);
                Assert.Empty(((HistoryComboBox)c("cmbTitle")).Histories);
            });
        }
    }
}
