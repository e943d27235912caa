/*
 * Decides whether to run setup or an uninstall form. Main looks up the first installed product
 * related to a fixed upgrade code and reads its version string through msi.dll. For version 1.0.0
 * or 1.1.0 it shows UninstallForm with that product code and stops. Otherwise it starts msiexec on
 * setup.msi.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace MachiCharSetup
{
    static class Program
    {
        /// <summary>
        /// Upgrade code passed to MsiEnumRelatedProducts; index 0 means only the first related
        /// product is examined.
        /// </summary>
        const string cyvoDexUpgradeCode = "{31CBECBC-B644-4E42-ABE1-AAB096F8E80F}";

        [DllImport("msi.dll")]
        static extern uint MsiEnumRelatedProducts(
              string lpUpgradeCode,
              uint dwReserved,
              uint iProductIndex,
              System.Text.StringBuilder lpProductBuf);

        [DllImport("msi.dll")]
        static extern uint MsiGetProductInfo(
              string szProduct,
              string szProperty,
              System.Text.StringBuilder lpValueBuf,
              ref uint pcchValueBuf);
            
        /// <summary>
        /// このアプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Joined at compile time to setupjp, the relative folder handed to msiexec.
            const string setupFolder = "setup" + "jp";

            System.Text.StringBuilder productCode = new System.Text.StringBuilder(
                    1024);
            MsiEnumRelatedProducts(cyvoDexUpgradeCode, 0, 0, productCode);
            String pcString = productCode.ToString();
            // Buffer capacity in characters, passed by reference so MsiGetProductInfo reads the
            // size and writes back the value length.
            UInt32 pi_len = 100;
            System.Text.StringBuilder version = new System.Text.StringBuilder(
                    (int)pi_len);
            MsiGetProductInfo(pcString, "VersionString", version, ref pi_len);
            String versionString = version.ToString();
            // Only these two exact strings divert to uninstalling; any other text falls through to
            // installation.
            if(versionString.Equals("1.0.0") || versionString.Equals("1.1.0")) {
                UninstallForm uninstallForm = new UninstallForm();
                // Run blocks until the form closes, then Main returns without starting setup.
                uninstallForm.ProductCode = pcString;
                Application.Run(uninstallForm);
                return;
            }

            ProcessStartInfo psi = new ProcessStartInfo(
                    "msiexec.exe", "/i " + setupFolder + "\\setup.msi " +
                    "DISABLEADVTSHORTCUTS=1");
            // Launch failures are swallowed and msiexec is not waited on, so Main ends right after
            // starting it.
            try {
                Process.Start(psi);
            } catch {
            }
        }
    }
}
