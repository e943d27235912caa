// Stand-in of the .NET Framework's InstallUtil.exe hosting the installer custom actions (002, 003) on
// Linux, where Mono's installutil.exe never sets Installer.Context, rejects /File=... and calls Install
// for /u. Usage: mono stubs/out/installutil.exe [/u] [/Key=Value ...] Assembly.dll
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Linq;
using System.Reflection;

static class InstallUtil
{
    static int Main(string[] args)
    {
        try {
            var context = new InstallContext(null, args.Where(a => a.Contains("=")).Select(a => a.TrimStart('/', '-')).ToArray());
            foreach (Type type in Assembly.LoadFrom(args.Last()).GetTypes()) {
                var run = (RunInstallerAttribute)Attribute.GetCustomAttribute(type, typeof(RunInstallerAttribute));
                if (run == null || !run.RunInstaller) continue;
                var installer = (Installer)Activator.CreateInstance(type);
                installer.Context = context;
                var state = new Hashtable();
                if (args.Contains("/u")) installer.Uninstall(state);
                else { installer.Install(state); installer.Commit(state); }
            }
            return 0;
        } catch (Exception e) {
            Console.WriteLine(e);
            return 1;
        }
    }
}
