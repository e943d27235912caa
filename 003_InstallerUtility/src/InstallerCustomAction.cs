/*
 * Removes the tool's leftover per-user .config files when the product is uninstalled. After the
 * base uninstall, it lists every profile folder under the system's user-profile root, then lists
 * the .config files in each profile's roaming application-data folder for the tool, and deletes
 * them. Both listing steps choose their paths by OS major version and swallow any exception.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Configuration.Install;
using System.IO;

namespace InstallerUtility
{
    /// <summary>
    /// RunInstaller(true) lets install tools that scan this assembly, such as InstallUtil, create
    /// this class and call it.
    /// </summary>
    [RunInstaller(true)]
    public class InstallerCustomAction : Installer
    {
        /// <summary>
        /// Uninstaller(アンインストール独自動作)
        /// </summary>
        public override void Uninstall(IDictionary savedState)
        {
            base.Uninstall(savedState);

            // アンインストール時に足形ちゃんツールの設定ファイル(.config)を削除する
            string[] AllUserDirs = null;
            // Any failure here, such as a missing root folder or denied access, leaves AllUserDirs
            // null, and the per-user cleanup is skipped.
            try
            {
                if (6 <= System.Environment.OSVersion.Version.Major)
                {
                    // Windows Vista, Windows 7
                    AllUserDirs = Directory.GetDirectories(@"c:\users", @"*");
                }
                else
                {
                    // Windows XP, Windows Server 2003
                    AllUserDirs = Directory.GetDirectories(@"c:\documents and settings", @"*");
                }
            }
            catch (Exception)
            {
            }
            if (AllUserDirs != null)
            {
                foreach (string UserDir in AllUserDirs)
                {
                    string[] ConfigFiles = null;
                    // A profile without the tool's folder throws here; the exception is swallowed
                    // and ConfigFiles stays null, so the loop moves on to the next profile.
                    try
                    {
                        if (6 <= System.Environment.OSVersion.Version.Major)
                        {
                            // Windows Vista, Windows 7
                            ConfigFiles = Directory.GetFiles(UserDir + @"\AppData\Roaming\JALRETOR\MachiCharTool", @"*.config");
                        }
                        else
                        {
                            // Windows XP, Windows Server 2003
                            ConfigFiles = Directory.GetFiles(UserDir + @"\Application Data\JALRETOR\MachiCharTool", @"*.config");
                        }
                    }
                    catch (Exception)
                    {
                    }
                    if (ConfigFiles != null)
                    {
                        // 個々のユーザの配下にある設定ファイルを削除する
                        foreach (string ConfigFile in ConfigFiles)
                        {
                            // Only files directly in that folder are deleted, because GetFiles
                            // searches no subfolders by default.
                            File.Delete(ConfigFile);
                        }
                    }
                }
            }
        }
    }
}
