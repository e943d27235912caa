/*
 * Shows the application name, product version and company name in a small fixed dialog with a
 * single OK button, which Enter and Esc both trigger.
 */
using System.Windows.Forms;
using Message = MachiCharTool.Messages.Message;

namespace MachiCharTool.Forms
{
    /// <summary>
    /// バージョン情報フォーム
    /// </summary>
    public class FormVersion : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormVersion()
        {
            Label lblVersion = new Label();
            lblVersion.Dock = DockStyle.Fill;
            lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // ProductVersion and CompanyName come from the attributes of the running application's
            // assembly.
            lblVersion.Text = Message.APPLICATION_NAME + "\r\nVersion " + Application.ProductVersion + "\r\n" + Application.CompanyName;

            Button btnOK = new Button();
            btnOK.Dock = DockStyle.Bottom;
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;

            this.Controls.Add(lblVersion);
            this.Controls.Add(btnOK);
            this.AcceptButton = btnOK;
            // One button serves as both accept and cancel, so Enter and Esc both close the dialog
            // with DialogResult.OK.
            this.CancelButton = btnOK;
            this.ClientSize = new System.Drawing.Size(300, 130);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Application.ProductName;
            this.Icon = MachiCharTool.Properties.Resources.old_machichartoolicon;
        }
    }
}
