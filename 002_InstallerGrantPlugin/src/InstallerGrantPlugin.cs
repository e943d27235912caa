/*
 * Grants the local "users" account full control of the file named by the installer's File
 * parameter, after the base install runs, by reading that file's access control list, adding an
 * allow rule and writing it back.
 */
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

namespace InstallerGrantPlugin
{
    [RunInstallerAttribute(true)]
    public class InstallerGrantPlugin : Installer
    {
        public override void Install(IDictionary stateSaver)
        {
			base.Install(stateSaver);

			string target = this.Context.Parameters["File"];

			FileSystemAccessRule permission = 
				new FileSystemAccessRule(
					new NTAccount("users"), 
					FileSystemRights.FullControl
					, AccessControlType.Allow
				);
			FileSecurity accessControl = File.GetAccessControl( target );
			// AddAccessRule changes only this in-memory copy, and the file is unchanged until
			// SetAccessControl on the next line writes it back.
			accessControl.AddAccessRule( permission );
			File.SetAccessControl( target, accessControl );
        }
    }
}
