/*
 * Exercises the Event tab of the main window by clicking its buttons through reflection, answering
 * the modal forms those clicks raise, and then checking the project as saved to disk. Tab writes a
 * throwaway project with two mascots, one popup, one condition and three events, opens it, and
 * switches to the Event tab. It then runs the test body, saves through the File menu, and reads
 * the saved file back through DataManager. Do records each modal form's text and hands it the next
 * scripted answer, falling back to Cancel when the answers run out. Select and Choose click list
 * rows by their title or serial. Part picks one of a state tab's three editors.
 */
namespace MachiChar.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Resources;
    using System.Windows.Forms;
    using MachiCharTool.Controls;
    using MachiCharTool.Controls.Event;
    using MachiCharTool.Data;
    using MachiCharTool.Forms;
    using Xunit;

    /// <summary>The Event tab of the main window: its list of kinds, its editors and what they save.</summary>
    public class EventPanelTests
    {
        /// <summary>
        /// Flags for public and private instance members, used for fields and for the protected
        /// grid method.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Expected texts are read from the tool's message resources by key, so assertions compare
        /// with exactly what the tool shows.
        /// </summary>
        private static string Msg(string key) => new ResourceManager("MachiCharTool.Messages.Message", typeof(EventPanel).Assembly).GetString(key);

        /// <summary>
        /// Walks from the runtime type up through BaseType with DeclaredOnly, so private fields
        /// declared on a base editor class are found too. A name no class declares ends with t null
        /// after object, and the call on it throws NullReferenceException.
        /// </summary>
        private static T Get<T>(object o, string field)
        {
            for (Type t = o.GetType(); ; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, Any | BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(o);
            }
        }

        private static void Click(object o, string button) => Get<Button>(o, button).PerformClick();

        /// <summary>
        /// Every descendant depth-first, each control before its own children, so First finds the
        /// outermost match.
        /// </summary>
        private static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        /// <summary>
        /// Read anew on each use, so it always reflects the project currently being edited.
        /// </summary>
        private static EventData Event => DataManager.Instance.EditCharData.Event;

        private static readonly Action<Form> Ok = Ui.Press(DialogResult.OK);

        /// <summary>Runs <paramref name="action"/>, answering the modal forms it opens in turn; returns all their texts.</summary>
        private static string Do(Action action, params Action<Form>[] answers)
        {
            var said = new List<string>();
            Ui.Answer(action, f =>
            {
                // Each entry is the private msgbox_text value, empty when the form lacks it,
                // followed by Ui.Texts of the form.
                said.Add(f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f) + Ui.Texts(f));
                (said.Count <= answers.Length ? answers[said.Count - 1] : Ui.Press(DialogResult.Cancel))(f);
            });
            // Newlines join all texts, so Assert.Contains finds one dialog's message even when
            // several forms appeared.
            return string.Join("\n", said);
        }

        /// <summary>Answers a mascot or popup dialog by clicking the row <paramref name="serial"/> and OK.</summary>
        private static Action<Form> Choose(string serial) => f =>
        {
            // First throws when no row's Information equals serial. ItemClick is called with the
            // row itself as sender, as a click on it would be.
            var row = All(f).OfType<ControlContainer>().First(c => c.Information == serial);
            row.ItemClick(row, EventArgs.Empty);
            All(f).OfType<Button>().First(b => b.Name == "btnOK").PerformClick();
        };

        /// <summary>Clicks the row of the event list (or of a nested list) titled <paramref name="name"/>.</summary>
        private static TabItemControl Select(EventPanel panel, string name)
        {
            // Matches the first row anywhere in the nested lists whose trimmed text equals name;
            // the editor that the click opens is read as the first control of pnlEdit.
            var row = All(Get<ControlList>(panel, "eventControlList")).OfType<ControlContainer>().First(c => Ui.Texts(c).Trim() == name);
            row.ItemClick(row, EventArgs.Empty);
            return (TabItemControl)Get<Panel>(panel, "pnlEdit").Controls[0];
        }

        /// <summary>The slide (0), fix (1) or random (2) editor of a state tab.</summary>
        private static DefaultEventControl Part(BaseChildTab tab, int index) => Get<DefaultEventControl[]>(tab, "parts")[index];

        /// <summary>
        /// Opens a project (mascot 00 with all frames, 01 with front frames only, popup 00, condition 00, a default
        /// event, information 00 and shake 001) in the main window, shows the Event tab, runs <paramref name="body"/>,
        /// saves the project and returns it read back.
        /// </summary>
        private static MachiCharData Tab(Action<EventPanel> body)
        {
            string dir = Path.Combine(Path.GetTempPath(), "events" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // Five blank 90×30 PNGs: mascot 00 uses the centre, right and left frames, mascot 01
            // only a centre frame, and the popup uses p.png.
            foreach (string name in new[] { "mc.png", "ml.png", "mr.png", "m1.png", "p.png" })
            {
                using (var bmp = new Bitmap(90, 30)) bmp.Save(Path.Combine(dir, name), System.Drawing.Imaging.ImageFormat.Png);
            }
            string project = Path.Combine(dir, "p.mcnp");
            File.WriteAllText(project, @"<?xml version=""1.0"" encoding=""utf-8""?>
<machichara>
  <header><version>4.4</version><title>T</title><format>01</format></header>
  <event>
    <default><base><fix><mascot_id>00</mascot_id></fix></base></default>
    <information action=""00""><base><mascot_id>00</mascot_id><popup_id>00</popup_id></base></information>
    <shake id=""001""><base><fix><mascot_id>00</mascot_id></fix></base><intent><extra><key>k</key><value>v</value><format>string</format></extra></intent></shake>
  </event>
  <data>
    <mascot id=""00""><animation><center><image>mc.png</image></center><right><image>mr.png</image></right><left><image>ml.png</image></left></animation></mascot>
    <mascot id=""01""><animation><center><image>m1.png</image></center></animation></mascot>
    <popup id=""00""><image>p.png</image><color>#000000</color></popup>
    <condition id=""00""><week>2</week></condition>
  </data>
</machichara>");
            Ui.Run(() =>
            {
                FormMachiChar form = null;
                // No answers are given, so every form raised while opening gets Cancel.
                Do(() => { form = new FormMachiChar(project); form.Show(); Ui.Pump(); });
                // The finally closes the window with No and disposes it even when the body or the
                // save assertion fails.
                try
                {
                    EventPanel panel = Get<EventPanel>(form, "pnlEvent");
                    // The Event tab is selected through the page that holds the panel.
                    Get<TabControl>(form, "tabTool").SelectedTab = (TabPage)panel.Parent;
                    Ui.Pump();
                    body(panel);
                    // Saving must raise the save message; OK dismisses it, and a later form would
                    // get Cancel.
                    Assert.Contains(Msg("MSG_SAVE_FILE"), Do(() => Get<ToolStripMenuItem>(form, "itemSaveFile").PerformClick(), Ok));
                }
                finally { Do(() => form.Close(), Ui.Press(DialogResult.No)); form.Dispose(); }
            });
            // The project is parsed again from disk, so the tests check what was written rather
            // than the edited data in memory.
            return DataManager.Instance.CreateMachiCharDataFromProject(project);
        }

        [Fact]
        public void EventTabListsTheKindsAndSavesDefaultCommonInformationChargeAndWeatherEvents()
        {
            MachiCharData saved = Tab(panel =>
            {
                var list = Get<ControlList>(panel, "eventControlList");
                // Nested lists are compared by Title and plain rows by their trimmed text, in the
                // order the event list shows them.
                Assert.Equal(new[] { "DEFAULT", "ALARM", "INFORMATION", "SCHEDULE", "ABSENCE", "UNREAD", "RECEIVED", "EVACUATING", "EVACUATED",
                    "WEATHER", "HEADSET", "CHARGE", "BATTERY_TEMPERATURE", "ILLUMINANCE", "SCREEN_ON", "SHAKE", "ENCIRCLED" }.Select(x => Msg("EV_LBL_TYPE_" + x)),
                    list.Items.Cast<Control>().Select(c => c is ControlList ? ((ControlList)c).Title : Ui.Texts(c).Trim()));

                // Default: a slide needs a mascot with side frames.
                var edit = (CommonEventEdit)Select(panel, Msg("EV_LBL_TYPE_DEFAULT"));
                // First state tab, editor 0, the slide editor per Part.
                DefaultEventControl slide = Part(Get<BaseChildTab[]>(edit, "baseTabs")[0], 0);
                Get<CheckBox>(slide, "chkEnable").Checked = true;
                // Mascot 01 has no side frames, so choosing it for the slide raises the
                // slide-image error, answered OK. Mascot 00 then goes through with no further
                // dialog.
                Assert.Contains(Msg("ERRMSG_EV_NO_SLIDE_IMAGE"), Do(() => Click(slide, "btnMascotRefer"), Choose("01"), Ok));
                Do(() => Click(slide, "btnMascotRefer"), Choose("00"));
                Get<NumericUpDown>(slide, "numSpeed").Value = 50;
                Click(edit, "btnSave");

                // Alarm: a new base entry needs a mascot and a popup before it saves.
                edit = (CommonEventEdit)Select(panel, Msg("EV_LBL_TYPE_ALARM"));
                Click(edit, "btnAddDefaultData");
                // Saving the new alarm entry before it has a mascot or popup raises the popup
                // error, whose label is the base prefix followed by 01.
                string refused = Do(() => Click(edit, "btnSave"), Ok);
                Assert.Contains(string.Format(Msg("ERRMSG_EV_ANY_POPUP"), Msg("EV_CMB_BASE_PREFIX") + "01"), refused);
                // Editor 1 of the first state tab is the fix editor.
                DefaultEventControl fix = Part(Get<BaseChildTab[]>(edit, "baseTabs")[0], 1);
                Do(() => Click(fix, "btnMascotRefer"), Choose("00"));
                Do(() => Click(fix, "btnPopupRefer"), Choose("00"));
                Click(edit, "btnSave");
                // True right after a save; below, with the new information entry's picks still
                // unsaved, it is false.
                Assert.True(panel.IsContinueSelectChange(false));

                // Information: "+" adds number 01, whose editor saves under that number.
                Click(All(list).OfType<ControlList>().First(), "btnAdd");
                edit = (CommonEventEdit)Get<Panel>(panel, "pnlEdit").Controls[0];
                Click(edit, "btnAddDefaultData");
                fix = Part(Get<BaseChildTab[]>(edit, "baseTabs")[0], 1);
                Do(() => Click(fix, "btnMascotRefer"), Choose("00"));
                Do(() => Click(fix, "btnPopupRefer"), Choose("00"));
                Assert.False(panel.IsContinueSelectChange(false));
                Click(edit, "btnSave");

                // Charge: the middle level is always on; full stays off.
                edit = (CommonEventEdit)Select(panel, Msg("EV_LBL_TYPE_CHARGE"));
                Click(edit, "btnAddDefaultData");
                // The third state tab and its second parts tab are shown before the fix editor of
                // that state is enabled and given mascot 00.
                Get<TabControl>(edit, "tabCtrlBaseData").SelectedIndex = 2;
                Get<TabControl>(Get<BaseChildTab[]>(edit, "baseTabs")[2], "tabParts").SelectedIndex = 1;
                fix = Part(Get<BaseChildTab[]>(edit, "baseTabs")[2], 1);
                Get<CheckBox>(fix, "chkEnable").Checked = true;
                Do(() => Click(fix, "btnMascotRefer"), Choose("00"));
                Click(edit, "btnSave");

                // Weather: a sunny entry with a front mascot.
                var weather = (WeatherEventEdit)Select(panel, Msg("EV_LBL_TYPE_WEATHER"));
                Click(weather, "btnAddDefaultData");
                BaseChildTab sunny = Get<BaseChildTab>(weather, "tabBaseSunny");
                Get<CheckBox>(sunny, "chkEnable").Checked = true;
                Do(() => Click(Part(sunny, 1), "btnMascotRefer"), Choose("00"));
                Click(weather, "btnSave");
            });
            EventData ev = saved.Event;
            // The default keeps the fix mascot it was loaded with and gains a slide with mascot 00
            // at speed 50.
            Assert.Equal(new object[] { "00", 50, "00" }, new object[] { ev.Default.BaseDataList[0].slideData.MascotId, ev.Default.BaseDataList[0].slideData.Speed, ev.Default.BaseDataList[0].fixData.MascotId });
            Assert.Equal(new[] { "00", "00" }, new[] { ev.Alarm.BaseDataList[0].MascotId, ev.Alarm.BaseDataList[0].PopupId });
            Assert.Equal(new[] { "00", "01" }, ev.InformationList.Select(x => x.ActionNo));
            Assert.Equal("00", ev.InformationList[1].BaseDataList[0].PopupId);
            Assert.Equal("00", ev.Charge.BaseDataList[0].Middle.fixData.MascotId);
            // The state left untouched is saved as null, not as an empty entry.
            Assert.Null(ev.Charge.BaseDataList[0].Full);
            Assert.Equal("00", ev.Weather.BaseDataList[0].Sunny.MascotId);
            // Likewise, only the sunny state was enabled, so rain is saved as null.
            Assert.Null(ev.Weather.BaseDataList[0].Rain);
        }

        [Fact]
        public void ShakeEventSavesItsIntentAndRefusesADuplicateId()
        {
            MachiCharData saved = Tab(panel =>
            {
                // Viewing the shake event and leaving it asks nothing; a row the user deletes is a change.
                Select(panel, Msg("EV_LBL_SHAKE") + ":001");
                // Do with no answers returns an empty string only if leaving the viewed shake
                // event opened no form.
                Assert.Equal("", Do(() => Select(panel, Msg("EV_LBL_TYPE_DEFAULT"))));
                var shake = (ShakeEventEdit)Select(panel, Msg("EV_LBL_SHAKE") + ":001");
                var extra = Get<DataGridView>(Get<ExtraEventControl>(shake, "ctrlExtra"), "viewExtra");
                extra.Rows[0].Selected = true;
                // ProcessDeleteKey is protected, so reflection calls it as a Delete key press on
                // the selected row, removing the only extra row.
                typeof(DataGridView).GetMethod("ProcessDeleteKey", Any).Invoke(extra, new object[] { Keys.Delete });
                // After the row deletion, leaving the editor would have unsaved changes.
                Assert.False(panel.IsContinueSelectChange(false));
                All(Get<IntentEventControl>(shake, "ctrlIntent")).OfType<TextBox>().First(t => t.Name == "txtPackageName").Text = "com.example";
                Click(shake, "btnSave");

                // A new shake event takes the first free id; taking 001 instead is refused.
                Click(All(Get<ControlList>(panel, "eventControlList")).OfType<ControlList>().Last(), "btnAdd");
                shake = (ShakeEventEdit)Get<Panel>(panel, "pnlEdit").Controls[0];
                Assert.Equal("000", Get<ComboBox>(shake, "cmbShakeNo").Text);
                // Index 1 is 001, the existing id, so saving is refused; index 2 gives the 002
                // that the saved list later shows.
                Get<ComboBox>(shake, "cmbShakeNo").SelectedIndex = 1;
                Assert.Contains(Msg("ERRMSG_EV_ALREADY_EXIST_SHAKE"), Do(() => Click(shake, "btnSave"), Ok));
                Get<ComboBox>(shake, "cmbShakeNo").SelectedIndex = 2;
                Click(shake, "btnAddDefaultData");
                // The shake editor's slide part sits in its ShakeEventBaseTab, not in a parts
                // array; its speed is left as shown, which saves as 100.
                var slide = Get<DefaultEventControl>(Get<ShakeEventBaseTab>(shake, "tabCtrlBaseData"), "ctrlDefaultEventSlide");
                Get<CheckBox>(slide, "chkEnable").Checked = true;
                Do(() => Click(slide, "btnMascotRefer"), Choose("00"));
                Click(shake, "btnSave");
            });
            Assert.Equal(new[] { "001", "002" }, saved.Event.ShakeEventList.Select(x => x.ShakeId));
            // The deleted row leaves Extra empty or null, both counted as zero here.
            Assert.Equal(new object[] { "com.example", 0 }, new object[] { saved.Event.ShakeEventList[0].Intent.PackageName, saved.Event.ShakeEventList[0].Intent.Extra?.Count ?? 0 });
            Assert.Equal(new object[] { "00", 100 }, new object[] { saved.Event.ShakeEventList[1].BaseDataList[0].Slide.MascotId, saved.Event.ShakeEventList[1].BaseDataList[0].Slide.Speed });
        }
    }
}
