namespace MachiChar.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Ionic.Zip;
    using MachiCharTool.Data;
    using MachiCharTool.Forms;
    using Xunit;

    /// <summary>The main window's menu and toolbar jobs, through FormMachiChar as Program creates it, on projects written here.</summary>
    public class MainFormTests
    {
        private static readonly Assembly Tool = typeof(FormMachiChar).Assembly;
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        private static string Msg(string key, string table = "Message") => new ResourceManager("MachiCharTool.Messages." + table, Tool).GetString(key);

        private static string Repo([CallerFilePath] string file = "") => Path.GetDirectoryName(Path.GetDirectoryName(file));

        private static T Get<T>(object o, string field) => (T)o.GetType().GetField(field, Any).GetValue(o);

        private static void Click(Form form, string item) => Get<ToolStripMenuItem>(form, item).PerformClick();

        /// <summary>A left click on a toolbar button.</summary>
        private static void Press(Control button) =>
            typeof(Control).GetMethod("OnClick", Any).Invoke(button, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });

        private static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        /// <summary>Runs <paramref name="action"/>, answering the modal forms it opens with <paramref name="answers"/> in turn
        /// (Cancel once they run out); returns what each said (a message box's text, else the form's texts).</summary>
        private static List<string> Do(Action action, params Action<Form>[] answers)
        {
            var said = new List<string>();
            int next = 0;
            Ui.Answer(action, f =>
            {
                said.Add((string)f.GetType().GetField("msgbox_text", Any)?.GetValue(f) ?? f.Text + "|" + Ui.Texts(f));
                (next < answers.Length ? answers[next++] : Ui.Press(DialogResult.Cancel))(f);
            });
            return said;
        }

        private static readonly Action<Form> Yes = Ui.Press(DialogResult.Yes), No = Ui.Press(DialogResult.No), Ok = Ui.Press(DialogResult.OK);

        /// <summary>Answers a file dialog by typing the path and pressing Open/Save.</summary>
        private static Action<Form> Pick(string path) => f =>
        {
            All(f).OfType<ComboBox>().First(c => c.DropDownStyle != ComboBoxStyle.DropDownList).Text = path;
            ((Button)f.AcceptButton).PerformClick();
        };

        /// <summary>Writes a project that passes every export check (PNG format, one mascot, popup and condition) in a new folder.</summary>
        private static string Project(string title = "Sample", string thumbnail = "img/thumb.png")
        {
            string dir = Path.Combine(Path.GetTempPath(), "mainform" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "img"));
            foreach (var (name, w, h, color) in new[] { ("thumb", 96, 96, Color.Red), ("m00", 120, 160, Color.Green), ("pop00", 240, 80, Color.Blue) })
                using (var bmp = new Bitmap(w, h))
                {
                    Graphics.FromImage(bmp).Clear(color);
                    bmp.Save(Path.Combine(dir, "img", name + ".png"), System.Drawing.Imaging.ImageFormat.Png);
                }
            string path = Path.Combine(dir, "sample.mcnp");
            File.WriteAllText(path, $@"<?xml version=""1.0"" encoding=""utf-8""?>
<machichara>
  <header><version>4.4</version><title>{title}</title><thumbnail_image>{thumbnail}</thumbnail_image><format>01</format></header>
  <event>
    <default><base><fix><mascot_id>00</mascot_id></fix></base></default>
    <information action=""00""><base><mascot_id>00</mascot_id><popup_id>00</popup_id></base></information>
  </event>
  <data>
    <mascot id=""00""><animation><center><image>img/m00.png</image></center></animation></mascot>
    <popup id=""00""><image>img/pop00.png</image><color>#000000</color><text>Hello</text></popup>
    <condition id=""00""><week>2</week></condition>
  </data>
  <phone>ModelA</phone>
</machichara>");
            return path;
        }

        /// <summary>Starts MachiCharTool's Main with <paramref name="args"/>, answering its messages with Cancel; <paramref name="whileOpen"/>
        /// works on the main window once it shows. Returns the messages.</summary>
        private static List<string> Start(string[] args, Action<FormMachiChar> whileOpen = null)
        {
            var said = new List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                if (box != null)
                {
                    said.Add((string)box.GetType().GetField("msgbox_text", Any).GetValue(box));
                    box.DialogResult = DialogResult.Cancel;
                    return;
                }
                var form = Application.OpenForms.OfType<FormMachiChar>().FirstOrDefault(f => f.Visible);
                if (form == null) return;
                timer.Stop();
                whileOpen(form);
                form.Close();
            };
            timer.Start();
            Tool.GetType("MachiCharTool.Program").GetMethod("Main", Any).Invoke(null, new object[] { args });
            timer.Dispose();
            return said;
        }

        /// <summary>The user's settings (histories), recent files and phone list, which the jobs write.</summary>
        private static readonly string[] UserFiles =
        {
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "JALRETOR", "MachiCharTool", "MachiCharTool.config"),
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "JALRETOR\\MachiCharTool\\lastFile.config"),
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "JALRETOR\\MachiCharTool\\MachiCharPhoneSetting.csv"),
        };

        /// <summary>Runs <paramref name="body"/>; the user's files and input histories come back afterwards.</summary>
        private static void Kept(Action body)
        {
            var kept = UserFiles.Select(f => File.Exists(f) ? File.ReadAllBytes(f) : null).ToList();
            var s = MachiCharTool.Settings.Instance;
            var histories = (s.TitleMachiCharName, s.TitleCFDContentsID, s.TitleCFDFileID, s.TitleSite);
            try { body(); }
            finally
            {
                for (int i = 0; i < UserFiles.Length; i++)
                    if (kept[i] != null) File.WriteAllBytes(UserFiles[i], kept[i]); else File.Delete(UserFiles[i]);
                (s.TitleMachiCharName, s.TitleCFDContentsID, s.TitleCFDFileID, s.TitleSite) = histories;
                MachiCharTool.Common.MachiCharMethod.TargetForm = null;
            }
        }

        /// <summary>Shows the main window as Program creates it and works on it.</summary>
        private static void Window(string arg, Action<FormMachiChar> body) => Kept(() => Ui.Run(() =>
        {
            FormMachiChar form = null;
            Do(() => { form = new FormMachiChar(arg); form.Show(); Ui.Pump(); });
            try { body(form); }
            finally { Do(() => form.Close(), No); form.Dispose(); }
        }));

        [Fact]
        public void StartCommandOpensTheWindowWithFiveTabsOrRunsTheUninstaller()
        {
            string project = Project();
            Kept(() => Ui.Run(() => Start(new[] { project }, form =>
            {
                Assert.Equal(5, Get<TabControl>(form, "tabTool").TabPages.Count);
                Assert.Contains(project, form.Text);
            })));

            string log = Path.GetTempFileName(), products = Path.GetTempFileName();
            File.WriteAllText(products, "{CODE-1}\n{CODE-2}\n");
            Environment.SetEnvironmentVariable("MSIEXEC_LOG", log);
            Environment.SetEnvironmentVariable("MSI_PRODUCTS", products);
            Environment.SetEnvironmentVariable("PATH", Path.Combine(Repo(), "stubs") + ":" + Environment.GetEnvironmentVariable("PATH"));
            Ui.Run(() => Start(new[] { "/u={CODE-1}" }));
            for (int i = 0; i < 50 && File.ReadAllText(log) == ""; i++) System.Threading.Thread.Sleep(100);
            Assert.Equal("/x {CODE-1}", File.ReadAllText(log).Trim());
            Assert.Equal("{CODE-2}", File.ReadAllText(products).Trim());

            // A start path that does not exist is refused with its message, leaving a new project.
            string missing = project + ".gone";
            Kept(() => Ui.Run(() => Assert.Equal(new[] { string.Format(Msg("ERRMSG_FIND_FILE"), missing) },
                Start(new[] { missing }, form => Assert.DoesNotContain(missing, form.Text)))));
        }

        [Fact]
        public void FileJobsOpenSaveRecentDropNewAndExit()
        {
            string project = Project(), copy = Path.Combine(Path.GetDirectoryName(project), "copy.mcnp");
            string broken = Project(thumbnail: "img/none.png");
            Window(null, form =>
            {
                // Open through the dialog; an invalid project is refused with its error list.
                Do(() => Press(form.btnOpen), Pick(project));
                Assert.Contains(project, form.Text);
                List<string> said = Do(() => Click(form, "itemOpenFile"), Pick(broken), Ok);
                Assert.Contains("none.png", said[1]);
                Assert.Contains(project, form.Text);

                // Save As writes a project that opens again; Save overwrites it.
                Assert.Equal(Msg("MSG_SAVE_FILE"), Do(() => Click(form, "itemSaveFileAs"), Pick(copy), Ok)[1]);
                Assert.Contains(copy, form.Text);
                Assert.Contains("<title>Sample</title>", File.ReadAllText(copy));
                Assert.Equal(new[] { Msg("MSG_SAVE_FILE") }, Do(() => Press(form.btnSave), Ok));

                // New, then the recent files (newest first) and a dropped project; only a single .mcnp is taken.
                Click(form, "itemNewFile");
                Assert.DoesNotContain(copy, form.Text);
                var recent = Get<ToolStripMenuItem>(form, "itemRecentFiles").DropDownItems;
                Assert.Equal(copy, recent[0].Tag);
                Do(() => recent[0].PerformClick());
                Assert.Contains(copy, form.Text);
                var drop = new DataObject(DataFormats.FileDrop, new[] { project, copy });
                var args = new DragEventArgs(drop, 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
                form.GetType().GetMethod("OnDragEnter", Any).Invoke(form, new object[] { args });
                Assert.Equal(DragDropEffects.None, args.Effect);
                drop.SetData(DataFormats.FileDrop, new[] { project });
                form.GetType().GetMethod("OnDragDrop", Any).Invoke(form, new object[] { args });
                Assert.Contains(project, form.Text);

                // A recent file that is gone is refused.
                File.Delete(copy);
                Assert.Equal(new[] { string.Format(Msg("ERRMSG_FIND_FILE"), copy) },
                    Do(() => Get<ToolStripMenuItem>(form, "itemRecentFiles").DropDownItems.Cast<ToolStripItem>().First(i => copy.Equals(i.Tag)).PerformClick()));

                // Exit asks to save an edited new project; Yes, then cancelling its Save As dialog, keeps the window.
                Click(form, "itemNewFile");
                Get<Control>(Get<Control>(form, "fandation"), "cmbTitle").Text = "Edited";
                Assert.Equal(Msg("MSG_CONFIRM_SAVE"), Do(() => Click(form, "itemExit"), Yes)[0]);
                Assert.True(form.Visible);
            });
        }

        /// <summary>Types <paramref name="text"/> into a cell of row 1 or below through the grid's editor, then leaves the cell.</summary>
        private static void Type(DataGridView grid, int row, int column, string text)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.CurrentCell = grid.Rows[0].Cells[0];
        }

        [Fact]
        public void PhoneSettingImportsSavesAndReachesTheBaseTab()
        {
            string dir = Path.GetDirectoryName(Project()), good = Path.Combine(dir, "good.csv"), bad = Path.Combine(dir, "bad.csv"), exported = Path.Combine(dir, "out.csv");
            File.WriteAllText(good, "ModelA,480,854,4.0\r\nModelB,720,1280,4.7\r\nModelC,800,1280,7.0\r\n");
            File.WriteAllText(bad, "ModelA,480,854,4.0\r\nModelB,0,1280\r\n");
            Window(null, form =>
            {
                File.Delete(UserFiles[2]);
                Action<Form> import(string csv) => f =>
                {
                    Get<TextBox>(f, "txtFile").Text = csv;
                    Get<Button>(f, "btnImport").PerformClick();
                };
                // The dialog is worked on after the answer returns, so that the forms it opens get answered in turn.
                int rowsAfterBad = -1, rowsAfterGood = -1;
                int[] widths = null;
                List<string> said = Do(() => Click(form, "itemPhoneSetting"), f => f.BeginInvoke(new Action(() =>
                {
                    var grid = Get<DataGridView>(f, "viewSetting");
                    import(bad)(f);
                    rowsAfterBad = grid.Rows.Count;
                    import(good)(f);
                    rowsAfterGood = grid.Rows.Count;
                    if (rowsAfterGood != 4) { f.DialogResult = DialogResult.Cancel; return; }  // asserted below
                    widths = grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Width).ToArray();
                    Type(grid, 1, 0, "ModelA");  // a name twice: the save is refused with the error list
                    Get<Button>(f, "btnSave").PerformClick();
                    Type(grid, 1, 0, "ModelB");
                    Type(grid, 1, 1, "540");
                    Get<Button>(f, "btnSave").PerformClick();
                    Get<Button>(f, "btnExport").PerformClick();
                    f.DialogResult = DialogResult.Cancel;
                })), Ok, Ok, Ok, Pick(exported), Ok);
                Assert.Equal(1, rowsAfterBad);  // only the new-row line
                Assert.Equal(4, rowsAfterGood);
                Assert.Equal(new[] { 160, 80, 80, 80 }, widths);
                Assert.Contains(Msg("ERROR_DATA_ILLEGAL", "ErrorMessage").Replace("{0}", "2"), said[1]);
                Assert.Contains(Msg("ERROR_MODEL_NAME", "ErrorMessage").Replace("{0}", "2"), said[2]);
                Assert.Equal("ModelA,480,854,4.0\r\nModelB,540,1280,4.7\r\nModelC,800,1280,7.0\r\n", File.ReadAllText(UserFiles[2]));
                Assert.Equal(File.ReadAllText(UserFiles[2]), File.ReadAllText(exported));
                Assert.Equal(new[] { "ModelA", "ModelB", "ModelC" }, DataManager.Instance.PhoneDataList.Select(p => p.Name));
                Assert.Contains("ModelC", Get<ComboBox>(Get<Control>(form, "fandation"), "cmbPhone").Items.Cast<string>());

                // Opened again on the saved list, the dialog lists every phone.
                int rowsSaved = -1;
                Do(() => Click(form, "itemPhoneSetting"), f => { rowsSaved = Get<DataGridView>(f, "viewSetting").Rows.Count; f.DialogResult = DialogResult.Cancel; });
                Assert.Equal(4, rowsSaved);

                // Delete history asks first.
                Assert.Equal(new[] { Msg("MSG_CONFIRM_DEL_HISTORY") }, Do(() => Click(form, "itemRecevtDelete"), Ok));
            });
        }

        [Fact]
        public void ExportWritesThePackageOrListsWhatIsMissing()
        {
            string project = Project(), empty = Project(title: ""), package = Path.Combine(Path.GetDirectoryName(project), "out.mcn");
            Window(empty, form =>
            {
                // An empty title stops the export with its error in the list.
                List<string> said = Do(() => Press(form.btnExport), No, Ok);
                Assert.Contains(string.Format(Msg("ERRMSG_BASE_BLANK_ITEM"), Msg("ERRDLG_PREFIX_MACHICHAR")), said[1]);
                Assert.False(File.Exists(package));

                // A complete project, converted to WebP.
                Do(() => Click(form, "itemOpenFile"), Pick(project));
                said = Do(() => Click(form, "itemExportData"), Yes, Ok, Pick(package), Ok);
                Assert.Equal(Msg("MSG_OUTPUT_FILE"), said.Last());
                using (var zip = ZipFile.Read(package))
                {
                    Assert.Equal("mapping.xml", zip[0].FileName);
                    Assert.Contains(zip, e => e.FileName == "thumb.webp");
                    Assert.Contains(zip, e => e.FileName == "machichara/m00.webp");
                    using (var reader = new StreamReader(zip["mapping.xml"].OpenReader()))
                        Assert.Contains("<format>02</format>", reader.ReadToEnd());
                }

                // A mascot and a popup named .gif are copied as they are, and mapping.xml names them so.
                string gif = Project(), dir = Path.GetDirectoryName(gif), gifPackage = Path.Combine(dir, "gif.mcn");
                foreach (string name in new[] { "m00", "pop00" })
                    File.Move(Path.Combine(dir, "img", name + ".png"), Path.Combine(dir, "img", name + ".gif"));
                File.WriteAllText(gif, File.ReadAllText(gif).Replace("0.png", "0.gif"));
                Do(() => Click(form, "itemOpenFile"), Pick(gif));
                Assert.Equal(Msg("MSG_OUTPUT_FILE"), Do(() => Click(form, "itemExportData"), Yes, Ok, Pick(gifPackage), Ok).Last());
                using (var zip = ZipFile.Read(gifPackage))
                using (var reader = new StreamReader(zip["mapping.xml"].OpenReader()))
                {
                    string mapping = reader.ReadToEnd();
                    Assert.All(new[] { "machichara/m00.gif", "machichara/pop00.gif" }, name => Assert.Contains(zip, e => e.FileName == name));
                    Assert.Contains("m00.gif<", mapping);
                    Assert.Contains("pop00.gif<", mapping);
                }

                // To a removable drive: none is found here, and the dialog says so.
                said = Do(() => Press(form.btnPhone), No, f => { }, Ok);
                Assert.Equal(new ResourceManager("ControlLibrary.Messages.ErrorMessage", typeof(ControlLibrary.SelectRemovableDrive).Assembly)
                    .GetString("ERRMSG_NOT_FOUND_REMOVEABLE"), said.Last());
            });
        }

        [Fact]
        public void ToolsAndHelpJobs()
        {
            Window(null, form =>
            {
                Assert.Contains(Msg("MSG_SETTING_EXCHAR"), Do(() => Click(form, "itemExCharSetting"), Ok)[0]);
                using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"EUDC\932"))
                    Assert.True(File.Exists((string)key.GetValue("SystemDefaultEUDCFont")));

                Assert.Contains(Msg("APPLICATION_NAME"), Do(() => Click(form, "itemVersion"), Ok)[0]);
            });
            // Help opens the file PATH_HELP_START names beside the program (Mono cannot shell-open a document, so only the file is checked here).
            Assert.True(File.Exists(AppDomain.CurrentDomain.BaseDirectory + Msg("PATH_HELP_START").Replace('\\', Path.DirectorySeparatorChar)));
        }
    }
}
