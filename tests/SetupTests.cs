namespace MachiChar.Tests
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;
    using MachiCharSetup;
    using Xunit;

    /// <summary>
    /// The setup launcher (004) on the stand-ins of msi.dll and msiexec.exe, and the installer custom
    /// actions (002, 003) in the stand-in of InstallUtil (all in stubs/, built by stubs/build.sh).
    /// </summary>
    public class SetupTests : IDisposable
    {
        const string Upgrade = "{31CBECBC-B644-4E42-ABE1-AAB096F8E80F}", Code = "{11111111-2222-3333-4444-555555555555}";
        static readonly string Stubs = Path.Combine(Path.GetDirectoryName(Here()), "..", "stubs");
        readonly string dir = Path.Combine(Path.GetTempPath(), "setup-" + Guid.NewGuid().ToString("N"));

        static string Here([CallerFilePath] string path = "") => path;

        static SetupTests()
        {
            Environment.SetEnvironmentVariable("PATH", Stubs + ":" + Environment.GetEnvironmentVariable("PATH"));
            // The launcher finds the msi.dll stand-in beside its exe, here the test runner's shadow copy of it.
            File.Copy(Path.Combine(Stubs, "out", "libmsi.so"),
                Path.Combine(Path.GetDirectoryName(typeof(UninstallForm).Assembly.Location), "libmsi.so"), true);
        }

        public SetupTests()
        {
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("MSI_PRODUCTS", P("products"));
            Environment.SetEnvironmentVariable("MSIEXEC_LOG", P("log"));
        }

        public void Dispose() => Directory.Delete(dir, true);

        string P(string name) => Path.Combine(dir, name);

        /// <summary>
        /// Runs the launcher's Main with <paramref name="products"/> installed; each UninstallForm it shows is passed
        /// to <paramref name="answer"/> (by default closed). Returns the msiexec command lines run.
        /// </summary>
        string Launch(string products, Action<UninstallForm> answer = null)
        {
            File.WriteAllText(P("products"), products);
            Ui.Run(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) => Application.OpenForms.OfType<UninstallForm>().Where(f => f.Visible).ToList().ForEach(answer ?? (f => f.Close()));
                timer.Start();
                typeof(UninstallForm).Assembly.EntryPoint.Invoke(null, null);
                timer.Dispose();
            });
            for (int i = 0; i < 100 && !File.Exists(P("log")); i++) Thread.Sleep(50);
            return File.ReadAllText(P("log"));
        }

        /// <summary>Runs the InstallUtil stand-in in the temp folder; returns its exit code and output.</summary>
        (int, string) InstallUtil(params string[] args)
        {
            var start = new ProcessStartInfo("mono", string.Join(" ", new[] { Path.Combine(Stubs, "out", "installutil.exe") }.Concat(args).Select(a => "\"" + a + "\"")))
            { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true };
            using (var process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return (process.ExitCode, output);
            }
        }

        [Fact]
        public void LauncherOffersToUninstallVersion110()
        {
            string shown = null;
            string log = Launch(Upgrade + " " + Code + " 1.1.0\n", f =>
            {
                shown = f.ProductCode;
                f.Controls.OfType<Button>().Single(b => b.Text == "アンインストール").PerformClick();
            });
            Assert.Equal(Code, shown);
            Assert.Equal("/x " + Code + "\n", log);
            Assert.Equal("", File.ReadAllText(P("products")));
        }

        [Fact]
        public void LauncherRunsSetupUnlessVersion100Or110IsInstalled()
        {
            // Mono's argument splitting drops the backslash of setupjp\setup.msi.
            Assert.Equal("/i setupjpsetup.msi DISABLEADVTSHORTCUTS=1\n", Launch(Upgrade + " " + Code + " 1.2.0\n"));
            File.Delete(P("log"));
            Assert.Equal("/i setupjpsetup.msi DISABLEADVTSHORTCUTS=1\n", Launch(""));
        }

        [Fact]
        public void UninstallOf003DeletesOnlyTheToolsConfigFiles()
        {
            // Under Mono c:\users is a relative name, and the profile's tool folder one name holding backslashes.
            string tool = P(@"c:\users/alice\AppData\Roaming\JALRETOR\MachiCharTool");
            Directory.CreateDirectory(P(@"c:\users/alice"));
            Directory.CreateDirectory(tool);
            foreach (string name in new[] { "MachiCharTool.config", "lastFile.config", "notes.txt" })
                File.WriteAllText(Path.Combine(tool, name), "");
            var (code, output) = InstallUtil("/u", typeof(InstallerUtility.InstallerCustomAction).Assembly.Location);
            Assert.True(code == 0, output);
            Assert.Equal(new[] { "notes.txt" }, Directory.GetFiles(tool).Select(Path.GetFileName));
        }

        [Fact]
        public void InstallOf002ReadsItsFileParameterUpToTheAclStep()
        {
            // Under Mono File.GetAccessControl throws PlatformNotSupportedException for any path.
            var (code, output) = InstallUtil("/File=" + P("target.txt"), typeof(InstallerGrantPlugin.InstallerGrantPlugin).Assembly.Location);
            Assert.Equal(1, code);
            Assert.StartsWith("System.PlatformNotSupportedException", output);
            Assert.Contains("InstallerGrantPlugin.InstallerGrantPlugin.Install", output);
        }
    }
}
