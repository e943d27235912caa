/*
 * Opens a generated project in the main window, switches to its Mascot, Popup or Condition tab,
 * and drives the list and edit panels through private fields and directly invoked handlers. Tab<T>
 * writes images and a project file to a fresh temp folder, builds the window, selects the tab and
 * hands the panel, its list and the folder to each test body. Do records the text of each modal
 * form a step opens and answers them in order, and Pick fills a file dialog. Detail reads back
 * what the panels saved into DataManager's edited project, and refusals are compared with strings
 * from the tool's Message resources.
 */
namespace MachiChar.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Resources;
    using System.Windows.Forms;
    using MachiCharTool.Controls;
    using MachiCharTool.Controls.Condition;
    using MachiCharTool.Controls.Mascot;
    using MachiCharTool.Controls.Popup;
    using MachiCharTool.Data;
    using MachiCharTool.Forms;
    using Xunit;

    /// <summary>The Mascot, Popup and Condition tabs of the main window: list, add, edit, save, delete and their checks.</summary>
    public class PanelTests
    {
        /// <summary>
        /// DeclaredOnly limits GetField to fields declared on that exact type, which is why Get
        /// climbs the base types itself. Static is left out, so only instance members are found.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly;

        /// <summary>
        /// Expectations come from the tool's own resource table rather than literal text, so they
        /// match whichever culture the ResourceManager resolves.
        /// </summary>
        private static string Msg(string key) => new ResourceManager("MachiCharTool.Messages.Message", typeof(PanelBase).Assembly).GetString(key);

        /// <summary>A field of <paramref name="o"/> or of one of its base classes.</summary>
        private static T Get<T>(object o, string field)
        {
            // The loop ends only by returning: it starts at the runtime type and climbs toward
            // object, so a field declared on a base class such as PanelBase is found from a
            // MascotPanel instance.
            for (Type t = o.GetType(); ; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, Any);
                if (f != null) return (T)f.GetValue(o);
            }
        }

        private static void Click(object o, string button) => Get<Button>(o, button).PerformClick();

        /// <summary>
        /// Read anew on every use, so after an open or a save it shows the data the panels
        /// currently hold.
        /// </summary>
        private static MachiCharTool.Data.DetailData Detail => DataManager.Instance.EditCharData.Detail;

        private static readonly Action<Form> Yes = Ui.Press(DialogResult.Yes), Ok = Ui.Press(DialogResult.OK);

        /// <summary>Runs <paramref name="action"/>, answering the modal forms it opens in turn (Cancel once answers run out); returns what each said.</summary>
        private static List<string> Do(Action action, params Action<Form>[] answers)
        {
            var said = new List<string>();
            // After the Add, said.Count is the 1-based position of this form, so the nth form gets
            // answers[n-1]. With two answers, for example, the third form falls through to Cancel.
            Ui.Answer(action, f =>
            {
                // Forms that have a msgbox_text field report that text; any other form, such as a
                // file dialog, reports its title.
                said.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f) ?? f.Text);
                (said.Count <= answers.Length ? answers[said.Count - 1] : Ui.Press(DialogResult.Cancel))(f);
            });
            return said;
        }

        /// <summary>Answers a file dialog by typing the path and pressing Open.</summary>
        private static Action<Form> Pick(string path) => f =>
        {
            // Combo boxes that only allow picking from a list are skipped, leaving the one that
            // takes typed text; the dialog's accept button then confirms it.
            All(f).OfType<ComboBox>().First(c => c.DropDownStyle != ComboBoxStyle.DropDownList).Text = path;
            ((Button)f.AcceptButton).PerformClick();
        };

        /// <summary>
        /// Depth first, with each control listed before its children, so controls nested in panels
        /// of a dialog are reached.
        /// </summary>
        private static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        /// <summary>Drops a file on a control as Explorer would.</summary>
        private static void Drop(Control target, string file) => typeof(Control).GetMethod("OnDragDrop", Any).Invoke(target,
            new object[] { new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { file }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });

        /// <summary>Selects the list row showing <paramref name="serial"/> as a click on it would.</summary>
        private static void Select(ControlList list, string serial)
        {
            // Single throws unless exactly one row shows the serial, so a duplicate or missing
            // serial fails the test here.
            var row = list.Items.Cast<ControlContainer>().Single(c => c.Information == serial);
            // The row's own click handler is called with the row as sender, so the panel reacts
            // exactly as it would to a mouse click.
            row.ItemClick(row, EventArgs.Empty);
        }

        /// <summary>
        /// Serials in the order the list shows them, for comparing with an expected array.
        /// </summary>
        private static string[] Rows(ControlList list) => list.Items.Cast<ControlContainer>().Select(c => c.Information).ToArray();

        /// <summary>
        /// Opens a PNG project (mascots, popups and conditions 00 and 01; the 00s used by events) in the main window,
        /// shows the tab holding <paramref name="field"/> and works on it; <c>dir</c> holds the images, bad.gif is a GIF.
        /// </summary>
        private static void Tab<T>(string field, Action<T, ControlList, string> body) where T : PanelBase
        {
            // A new GUID-named folder for each call, so tests never see each other's images or
            // project.
            string dir = Path.Combine(Path.GetTempPath(), "panels" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            foreach (string name in new[] { "m00.png", "m01.png", "p00.png", "p01.png", "new.png", "bad.gif" })
            {
                // Every image is a blank 90x30 bitmap; only the extension decides the encoding, so
                // bad.gif really is GIF-encoded.
                using (var bmp = new Bitmap(90, 30))
                {
                    bmp.Save(Path.Combine(dir, name), name.EndsWith("gif") ? ImageFormat.Gif : ImageFormat.Png);
                }
            }
            string project = Path.Combine(dir, "p.mcnp");
            // Images are named relative to the project. Mascot 00 and popup 00 are used by events
            // and condition 00 by the default replace, while each 01 is unused and may be deleted.
            File.WriteAllText(project, @"<?xml version=""1.0"" encoding=""utf-8""?>
<machichara>
  <header><version>4.4</version><title>T</title><format>01</format></header>
  <event>
    <default><base><fix><mascot_id>00</mascot_id></fix></base><replace><fix><mascot_id>00</mascot_id><condition_id>00</condition_id></fix></replace></default>
    <information action=""00""><base><mascot_id>00</mascot_id><popup_id>00</popup_id></base></information>
  </event>
  <data>
    <mascot id=""00""><animation><center><image>m00.png</image></center></animation></mascot>
    <mascot id=""01""><animation><center><image>m01.png</image></center></animation></mascot>
    <popup id=""00""><image>p00.png</image><color>#000000</color></popup>
    <popup id=""01""><image>p01.png</image><color>#000000</color></popup>
    <condition id=""00""><week>2</week></condition>
    <condition id=""01""><season>1</season></condition>
  </data>
</machichara>");
            Ui.Run(() =>
            {
                FormMachiChar form = null;
                // Any form shown while the project loads gets Do's default answer.
                Do(() => { form = new FormMachiChar(project); form.Show(); Ui.Pump(); });
                try
                {
                    T panel = Get<T>(form, field);
                    // The panel field's Parent is its TabPage; pumping afterwards lets the tab lay
                    // out before the checks.
                    Get<TabControl>(form, "tabTool").SelectedTab = (TabPage)panel.Parent;
                    Ui.Pump();
                    // The list field has the same name on all three panel types, so this one
                    // lookup serves every tab.
                    var list = Get<ControlList>(panel, "lstMascot");
                    // Rows built while the tab was hidden still start right of their number label.
                    Assert.All(list.Items.Cast<ControlContainer>(), c => Assert.Equal(30, c.Content.Left));
                    body(panel, list, dir);
                }
                finally { Do(() => form.Close(), Ui.Press(DialogResult.No)); form.Dispose(); }
            });
        }

        [Fact]
        public void MascotTabAddsDroppedImagesAndRefusesNonPngOrUsedMascots()
        {
            Tab<MascotPanel>("pnlMascot", (panel, list, dir) =>
            {
                Assert.Equal(new[] { "00", "01" }, Rows(list));

                // A new mascot gets the first free number; a dropped image is kept once saved.
                Click(list, "btnAdd");
                // After Add, the edit area holds a single new MascotEdit as its first control.
                var edit = (MascotEdit)panel.pnlEdit.Controls[0];
                var center = Get<ImageSelectBox>(edit, "boxCenter");
                Drop(center, Path.Combine(dir, "new.png"));
                // The GIF is refused with one message and leaves the PNG dropped just before it in
                // place.
                Assert.Equal(new[] { Msg("ERRMSG_NOT_PNG_FILE") }, Do(() => Drop(center, Path.Combine(dir, "bad.gif")), Ok));
                Assert.True(panel.IsModified());
                Click(edit, "btnSave");
                Assert.False(panel.IsModified());
                // 00 and 01 are taken, so the new mascot is numbered 02.
                Assert.Equal(new[] { "00", "01", "02" }, Detail.MascotData.Select(m => m.SerialNo));
                // The saved image list holds the full path of the dropped file.
                Assert.Equal(Path.Combine(dir, "new.png"), Detail.MascotData[2].AnimationInfo.center.ImageList.Single());
                // Only the center box was filled, so the right animation stays null.
                Assert.Null(Detail.MascotData[2].AnimationInfo.right);

                // Nothing to save is refused.
                Select(list, "01");
                // Selecting another row puts a fresh edit control in pnlEdit, so it is fetched
                // again.
                var second = Get<ImageSelectBox>(panel.pnlEdit.Controls[0], "boxCenter");
                Get<ListView>(second, "lstFile").Items[0].Selected = true;
                // Removing the box's only image asks first; Yes confirms it.
                Do(() => Click(second, "btnDelete"), Yes);
                Assert.Equal(new[] { Msg("ERRMSG_MC_NO_IMAGE") }, Do(() => Click(panel.pnlEdit.Controls[0], "btnSave"), Ok));

                // Mascot 00 is used by the default event and stays; 02 goes after the confirmation.
                Do(() => Select(list, "00"), Ui.Press(DialogResult.No));
                // The earlier No kept the pending edit from being saved. Deleting 00 is refused
                // because the default event shows it.
                Assert.Equal(new[] { Msg("ERRMSG_MC_USED_IMAGE") }, Do(() => Click(list, "btnDel"), Ok));
                // 02 is used by no event, so after Yes it leaves the data.
                Do(() => { Select(list, "02"); Click(list, "btnDel"); }, Yes);
                Assert.Equal(new[] { "00", "01" }, Detail.MascotData.Select(m => m.SerialNo));
            });
        }

        [Fact]
        public void PopupTabAddsAChosenImageWithTextAndRefusesNonPngOrUsedPopups()
        {
            Tab<PopupPanel>("pnlPopup", (panel, list, dir) =>
            {
                Assert.Equal(new[] { "00", "01" }, Rows(list));

                Click(list, "btnAdd");
                var edit = (PopupEdit)panel.pnlEdit.Controls[0];
                // A new popup with no image cannot be saved.
                Assert.Equal(new[] { Msg("ERRMSG_POP_NO_IMAGE") }, Do(() => Click(edit, "btnSave"), Ok));
                // The results include the dialog's title as well as the refusal, hence Contains
                // rather than Equal.
                Assert.Contains(Msg("ERRMSG_NOT_PNG_FILE"), Do(() => Click(edit, "btnRefer"), Pick(Path.Combine(dir, "bad.gif")), Ok));
                Do(() => Click(edit, "btnRefer"), Pick(Path.Combine(dir, "new.png")));
                Get<TextBox>(edit, "txtText").Text = "Hi";
                Click(edit, "btnSave");
                PopupData saved = Detail.PopupData[2];
                // The colour was never set and is saved as #000000; the serial is 02, the first
                // number free.
                Assert.Equal(new[] { "02", Path.Combine(dir, "new.png"), "#000000", "Hi" }, new[] { saved.SerialNo, saved.Image, saved.Color, saved.Text });

                // Popup 00 is shown by the information event and stays.
                Assert.Equal(new[] { Msg("ERRMSG_POP_USED_IMAGE") }, Do(() => { Select(list, "00"); Click(list, "btnDel"); }, Ok));
                // Still three popups: the refused delete removed nothing.
                Assert.Equal(3, Detail.PopupData.Count);
            });
        }

        [Fact]
        public void ConditionTabSavesSetValuesAndRefusesEmptyOrUsedConditions()
        {
            Tab<ConditionPanel>("pnlCondition", (panel, list, dir) =>
            {
                Assert.Equal(new[] { "00", "01" }, Rows(list));

                Click(list, "btnAdd");
                var edit = (ConditionEdit)panel.pnlEdit.Controls[0];
                // A condition with nothing set is refused.
                Assert.Equal(new[] { Msg("ERRMSG_COND_ANY_SETTING") }, Do(() => Click(edit, "btnSave"), Ok));
                Get<ComboBox>(edit, "cmbMonth").SelectedIndex = 2;
                // The assertion below shows an index equals the value stored, so this is month 2,
                // day 30: a date February never has.
                Get<ComboBox>(edit, "cmbDay").SelectedIndex = 30;
                Assert.Equal(new[] { Msg("ERRMSG_COND_INVALID_DATE") }, Do(() => Click(edit, "btnSave"), Ok));
                Get<ComboBox>(edit, "cmbDay").SelectedIndex = 3;
                Get<ComboBox>(edit, "cmbWeek").SelectedIndex = 7;
                Get<CheckBox>(edit, "chkTime").Checked = true;
                Get<DateTimePicker>(edit, "dtpStart").Value = DateTime.Today.AddHours(9);
                // An end of 08:00 before a start of 09:00 is refused as a time range.
                Get<DateTimePicker>(edit, "dtpEnd").Value = DateTime.Today.AddHours(8);
                Assert.Equal(new[] { Msg("ERRMSG_COND_INVALID_TIME") }, Do(() => Click(edit, "btnSave"), Ok));
                Get<DateTimePicker>(edit, "dtpEnd").Value = DateTime.Today.AddHours(17).AddMinutes(30);
                Click(edit, "btnSave");
                ConditionData saved = Detail.ConditionData.Single(c => c.SerialNo == "02");
                // Times are stored as four-digit hour-minute strings, and fields never set (year,
                // season) stay null.
                Assert.Equal(new object[] { null, 2, 3, null, 7, "0900", "1730" },
                    new object[] { saved.Year, saved.Month, saved.Day, saved.Season, saved.Week, saved.StartTime, saved.EndTime });

                // Condition 00 is used by a replacement of the default event and stays; 01 goes.
                Assert.Equal(new[] { Msg("ERRMSG_COND_USED_IMAGE") }, Do(() => { Select(list, "00"); Click(list, "btnDel"); }, Ok));
                Do(() => { Select(list, "01"); Click(list, "btnDel"); }, Yes);
                // The list keeps its order after 01 goes, showing 00 and then 02.
                Assert.Equal(new[] { "00", "02" }, Rows(list));
                Assert.DoesNotContain(Detail.ConditionData, c => c.SerialNo == "01");
            });
        }
    }
}
