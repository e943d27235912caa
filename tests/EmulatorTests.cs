/*
 * Drives the emulator window through the main window and uses reflection to reach private fields
 * and protected mouse handlers. Each test goes through MainWindow, which saves the current
 * phone-settings file, writes one that lists only P1, and builds a throwaway project with two
 * solid-colour images. It then opens the main window inside Ui.Run, runs the test body, and
 * afterwards restores or deletes the settings file. Open clicks the emulator menu item, checks the
 * exact dialog texts it produced, and returns the emulator form if one is open. Shown and Middle
 * find the single image control in the frame and check its colour by sampling the rendered centre
 * pixel.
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
    using MachiCharTool.Data;
    using MachiCharTool.Emulator.Controls;
    using MachiCharTool.Emulator.Forms;
    using MachiCharTool.Forms;
    using Xunit;

    /// <summary>The emulator window previews the character.</summary>
    public class EmulatorTests
    {
        /// <summary>
        /// Reads a field by name from the object's runtime type, public or not, with no
        /// DeclaredOnly walk, so private fields declared on a base class are not found; a missing
        /// name makes GetField return null and GetValue then throws NullReferenceException.
        /// </summary>
        static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);

        /// <summary>
        /// Calls a protected handler of Control such as OnMouseDown by reflection, so overrides and
        /// subscribers run as if the mouse had acted; the event always carries one click at (0,0),
        /// which is why the drag test moves Cursor.Position before each call.
        /// </summary>
        static void Raise(Control c, string handler, MouseButtons button) =>
            typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(c, new object[] { new MouseEventArgs(button, 1, 0, 0, 0) });

        /// <summary>Runs <paramref name="action"/>, pressing OK on each dialog; returns their texts.</summary>
        static List<string> Said(Action action)
        {
            // One entry per form, in the order the forms appeared.
            var said = new List<string>();
            Ui.Answer(action, f =>
            {
                // Message boxes keep their text in a private msgbox_text field; a form without
                // that field, or with it null, is recorded by its caption instead.
                said.Add(f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f) as string ?? f.Text);
                // Setting DialogResult on a modal form closes it, which lets the action that
                // opened it carry on.
                f.DialogResult = DialogResult.OK;
            });
            return said;
        }

        /// <summary>
        /// With phone "P1" in the phone settings, opens the main window on a project for
        /// <paramref name="phone"/> whose red mascot shows for its default event and for an
        /// information event with a blue popup, whose replacement row needs condition "00".
        /// </summary>
        static void MainWindow(string phone, Action<FormMachiChar> body)
        {
            // The path combines the common application data folder with the tool assembly's
            // company attribute; writing only P1 here is what makes the P2 project's emulator
            // launch fail in the last test.
            string saved = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                typeof(FormMachiChar).Assembly.GetCustomAttribute<AssemblyCompanyAttribute>().Company + "\\MachiCharTool\\MachiCharPhoneSetting.csv");
            // The existing bytes are kept so the outer finally can put them back; null means no
            // file existed and it is deleted instead.
            byte[] before = File.Exists(saved) ? File.ReadAllBytes(saved) : null;
            File.WriteAllText(saved, "P1,480,800,4.0\r\n");
            string dir = Path.Combine(Path.GetTempPath(), "emulator" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "img"));
            // A 120×160 red mascot frame and a 240×80 blue popup, each filled with one colour, so
            // any pixel inside an image shows which image was drawn.
            foreach (var (name, w, h, c) in new[] { ("m00", 120, 160, Color.Red), ("pop00", 240, 80, Color.Blue) })
            {
                using (var bmp = new Bitmap(w, h))
                {
                    // The Graphics is disposed before Save, so the fill is finished when the PNG
                    // is written.
                    using (var g = Graphics.FromImage(bmp)) g.Clear(c);
                    bmp.Save(Path.Combine(dir, "img", name + ".png"), ImageFormat.Png);
                }
            }
            string project = Path.Combine(dir, "sample.mcnp");
            // Image paths are relative to the project folder, and only the phone element varies
            // between tests; the replace row ties mascot 00 and popup 00 to condition 00.
            File.WriteAllText(project, $@"<?xml version=""1.0"" encoding=""utf-8""?>
<machichara>
  <header><version>4.4</version><title>Sample</title><format>01</format></header>
  <event>
    <default><base><fix><mascot_id>00</mascot_id></fix></base></default>
    <information action=""00""><base><mascot_id>00</mascot_id><popup_id>00</popup_id></base>
      <replace><mascot_id>00</mascot_id><popup_id>00</popup_id><condition_id>00</condition_id></replace></information>
  </event>
  <data>
    <mascot id=""00""><animation><center><image>img/m00.png</image></center></animation></mascot>
    <popup id=""00""><image>img/pop00.png</image><color>#000000</color><text>Hello</text></popup>
    <condition id=""00""><week>2</week></condition>
  </data>
  <phone>{phone}</phone>
</machichara>");
            try
            {
                Ui.Run(() =>
                {
                    FormMachiChar main = null;
                    // main is assigned inside the lambda so that the body and the cleanup below
                    // both reach the same window.
                    Ui.Answer(() => { main = new FormMachiChar(project); main.Show(); Ui.Pump(); }, Ui.Press(DialogResult.Cancel));
                    try { body(main); }
                    finally
                    {
                        // ToList copies OpenForms first, because closing a form removes it from
                        // that collection while it is being enumerated.
                        Application.OpenForms.OfType<FormMachiCharEmulator>().ToList().ForEach(f => f.Close());
                        // The emulator windows are closed before the main window. Because this
                        // runs in the finally, the window is closed and disposed even when the
                        // body fails an assertion.
                        Ui.Answer(() => main.Close(), Ui.Press(DialogResult.No));
                        main.Dispose();
                    }
                });
            }
            finally
            {
                // Puts back the user's phone settings, or removes the file the test created.
                if (before != null) File.WriteAllBytes(saved, before); else File.Delete(saved);
            }
        }

        /// <summary>Tools ▸ Emulator, which says <paramref name="said"/>; returns the emulator window open then.</summary>
        static FormMachiCharEmulator Open(FormMachiChar main, params string[] said)
        {
            // The recorded texts must match the expected ones exactly and in order, so Open(main)
            // with no texts fails if any dialog appears.
            Assert.Equal(said, Said(() => { Field<ToolStripMenuItem>(main, "itemExecuteEmu").PerformClick(); Ui.Pump(); }));
            // Yields null when launching was refused and throws if two emulator windows are open,
            // so a repeated Open must reuse the existing window.
            return Application.OpenForms.OfType<FormMachiCharEmulator>().SingleOrDefault();
        }

        static EmulatorControl Emulator(Form form) => Field<EmulatorControl>(form, "emulator");

        /// <summary>The colour of the emulator's frame at the middle of <paramref name="c"/> placed at <paramref name="at"/>.</summary>
        static int Middle(Form form, Control c, Point at)
        {
            // Renders the whole emulator control to a bitmap of its size. at is in emulator
            // coordinates: a 120×160 control at (10,20) is sampled at (70,100).
            using (var frame = new Bitmap(Emulator(form).Width, Emulator(form).Height))
            {
                Emulator(form).DrawToBitmap(frame, new Rectangle(Point.Empty, frame.Size));
                return frame.GetPixel(at.X + c.Width / 2, at.Y + c.Height / 2).ToArgb();
            }
        }

        /// <summary>
        /// mascotControls holds groups of image controls; Single().Single() requires exactly one
        /// group with exactly one control and throws otherwise.
        /// </summary>
        static ImageControl Shown(Form form) => Field<List<ImageControl[]>>(Emulator(form), "mascotControls").Single().Single();

        [Fact]
        public void HomeAndForcedRunsShowTheMascotFromTheProjectsImages()
        {
            MainWindow("P1", main =>
            {
                var form = Open(main);
                var basic = Field<ConditionPanelBasic>(form, "panelBasic");
                basic.btnExecEmulate.PerformClick();
                var mascot = Assert.IsType<MascotImageControl>(Shown(form));
                Assert.Equal(Color.Red.ToArgb(), Middle(form, mascot, mascot.Location));

                // Weather, which this project lacks, shows the default mascot.
                Field<RadioButton>(basic, "rdoWeather").Checked = true;
                // The weather run must show no dialog at all.
                Assert.Empty(Said(() => basic.btnExecEmulate.PerformClick()));
                Assert.IsType<MascotImageControl>(Shown(form));

                // Forced run of the information event's replacement row, whose condition is listed.
                var panel = Field<ConditionPanelEvent>(form, "panelEvent");
                Field<ComboBox>(panel, "cmbEventKind").SelectedIndex = 8;
                var rows = Field<DataGridView>(panel, "gridEventList");
                rows.Rows[rows.Rows.Count - 1].Selected = true;
                // Checking btnCondDisp fills gridCondition with the selected row's conditions; its
                // first cell ending in 00 ties the row to condition 00.
                Field<CheckBox>(panel, "btnCondDisp").Checked = true;
                Assert.EndsWith("00", (string)Field<DataGridView>(panel, "gridCondition").Rows[0].Cells[0].Value);
                panel.btnForceExecEmulate.PerformClick();
                // The frame shows the balloon group's red mascot and blue popup.
                var balloon = Shown(form);
                // The forced run shows one control that holds the mascot and the popup as
                // children; Single fails if either is missing or doubled.
                var mini = balloon.Controls.OfType<MascotImageControl>().Single();
                var popup = balloon.Controls.OfType<PopupImageControl>().Single();
                // Child locations are relative to the group control, so the group's location is
                // added to get emulator coordinates.
                Assert.Equal(Color.Red.ToArgb(), Middle(form, mini, balloon.Location + (Size)mini.Location));
                Assert.Equal(Color.Blue.ToArgb(), Middle(form, popup, balloon.Location + (Size)popup.Location));
            });
        }

        [Fact]
        public void DragAndTheFlickMenuMoveTheMascot()
        {
            MainWindow("P1", main =>
            {
                var form = Open(main);
                Field<ConditionPanelBasic>(form, "panelBasic").btnExecEmulate.PerformClick();
                var emulator = Emulator(form);
                var mascot = (MascotImageControl)Shown(form);
                Point start = mascot.Location;
                // Pressing 10,10 inside the mascot and moving to 50,40 inside its start position
                // is a move of (40,30), which the assertion expects as the mascot's new offset.
                Cursor.Position = emulator.PointToScreen(start + new Size(10, 10));
                Raise(emulator, "OnMouseDown", MouseButtons.Left);
                Cursor.Position = emulator.PointToScreen(start + new Size(50, 40));
                Raise(emulator, "OnMouseMove", MouseButtons.Left);
                Raise(emulator, "OnMouseUp", MouseButtons.Left);
                Assert.Equal(start + new Size(40, 30), mascot.Location);

                // A right click opens the flick menu; "right" slides the mascot to the right edge.
                Raise(emulator, "OnMouseClick", MouseButtons.Right);
                Assert.True(mascot.ContextMenuStrip.Visible);
                mascot.ContextMenuStrip.Items[2].PerformClick();
                mascot.ContextMenuStrip.Close();
                Ui.Pump(50);
                Assert.Equal(mascot.MovableArea.Right, mascot.Location.X);
            });
        }

        [Fact]
        public void AChangedProjectReloadsAndAnUnlistedPhoneIsRefused()
        {
            MainWindow("P1", main =>
            {
                var form = Open(main);
                // The event is added straight to the data the main window edits, not through its
                // controls, so only a reload can make the emulator list it.
                var info = new InformationEvent { ActionNo = "05" };
                info.BaseDataList.Add(new BaseCommon { MascotId = "00", PopupId = "00" });
                DataManager.Instance.EditCharData.Event.InformationList.Add(info);
                // The second Open must raise no dialog and return the same window, whose
                // information combo then lists the added number after 00.
                Assert.Same(form, Open(main));
                Assert.Equal(new object[] { "00", "05" }, Field<ComboBox>(Field<ConditionPanelBasic>(form, "panelBasic"), "cmbInfoNo").Items.Cast<object>());
            });
            MainWindow("P2", main =>
            {
                // The expected text comes from the tool's own message resources, so the assertion
                // follows whatever wording they hold.
                string refused = new ResourceManager("MachiCharTool.Messages.Message", typeof(FormMachiChar).Assembly).GetString("EMU_ERR_NOT_FOUND_TARGET_MODEL");
                // With P2 not in the settings file, the only dialog is that message and no
                // emulator window is left open.
                Assert.Null(Open(main, refused));
            });
        }
    }
}
