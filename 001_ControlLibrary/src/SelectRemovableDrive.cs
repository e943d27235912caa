/*
 * A modal dialog that lists removable drives reporting ready, plus a file name box. After an OK
 * result, the caller reads the chosen target with GetFullPath. The list is filled once, in the
 * constructor, and OnShown closes the dialog straight away with an error when the list is empty.
 * OK sets DialogResult.OK only after several checks pass: a drive is selected, a file name is
 * given, the drive's folder still exists, and the user agrees to overwrite any existing file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using ControlLibrary.Messages;
using Message = ControlLibrary.Messages.Message;

namespace ControlLibrary
{
    /// <summary>
    /// 出力先のリムーバブルドライブとファイル名を選択するダイアログ。
    /// </summary>
    public class SelectRemovableDrive : Form
    {
        private readonly ListView lstDrive = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
        private readonly TextBox txtFileName = new TextBox { Dock = DockStyle.Fill };
        private readonly Button btnOK = new Button { Text = "OK" };
        private readonly Button btnCancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel };

        public SelectRemovableDrive()
        {
            Text = "出力先ドライブの選択";
            ClientSize = new Size(320, 240);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            AcceptButton = btnOK;
            CancelButton = btnCancel;

            lstDrive.Columns.Add(Message.COLUMN_DRIVE, 100);
            lstDrive.Columns.Add(Message.COLUMN_VOLUMELABEL, 200);
            // Drives are enumerated only here, so a drive inserted after the dialog opens does not
            // appear.
            foreach (DriveInfo drive in DriveInfo.GetDrives().Where(d => d.DriveType == DriveType.Removable && d.IsReady))
            {
                lstDrive.Items.Add(new ListViewItem(new[] { drive.Name, drive.VolumeLabel }));
            }

            // Docked controls are laid out in reverse order of adding. The buttons, added last,
            // sit at the very bottom, the file name panel sits above them, and the list fills the
            // rest.
            Panel pnlFileName = new Panel { Dock = DockStyle.Bottom, Height = 28, Padding = new Padding(3) };
            pnlFileName.Controls.Add(txtFileName);
            pnlFileName.Controls.Add(new Label { Text = Message.COLUMN_FILENAME, Dock = DockStyle.Left, AutoSize = true });
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32, FlowDirection = FlowDirection.RightToLeft };
            pnlButtons.Controls.Add(btnCancel);
            pnlButtons.Controls.Add(btnOK);
            Controls.Add(lstDrive);
            Controls.Add(pnlFileName);
            Controls.Add(pnlButtons);

            btnOK.Click += btnOK_Click;
        }

        /// <summary>
        /// 選択されたドライブに入力されたファイル名を付けたパスを返す。
        /// </summary>
        public string GetFullPath()
        {
            // Drive names end with a separator, such as E:\, so Combine gives a path at the drive
            // root. This needs a selected item; btnOK_Click checks for one before calling it.
            return Path.Combine(lstDrive.SelectedItems[0].Text, txtFileName.Text.Trim());
        }

        /// <summary>
        /// リムーバブルドライブが無い場合は、エラーを表示して閉じる。
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Running on first display lets the message box be owned by this visible window.
            // Closing a modal dialog this way gives the caller a Cancel result.
            if (lstDrive.Items.Count == 0)
            {
                MessageBox.Show(this, ErrorMessage.ERRMSG_NOT_FOUND_REMOVEABLE, Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string error = null;
            // Checks run in order and only the first failure is shown. The folder test catches a
            // drive removed after the list was filled.
            if (lstDrive.SelectedItems.Count == 0)
            {
                error = ErrorMessage.ERRMSG_NOT_SELECT_TARGET;
            }
            else if (txtFileName.Text.Trim() == string.Empty)
            {
                error = ErrorMessage.ERRMSG_BLANK_FILENAME;
            }
            else if (!Directory.Exists(lstDrive.SelectedItems[0].Text))
            {
                error = ErrorMessage.ERRMSG_NOT_FOUND_DRIVE;
            }

            if (error != null)
            {
                MessageBox.Show(this, error, Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // 同名のファイルがある場合は上書きの確認をする
            if (File.Exists(GetFullPath())
                && MessageBox.Show(this, string.Format(Message.CONFIRM_OVERWRITE, GetFullPath()), Message.MSG_TITLE_CONFIRM,
                       MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                // Answering No keeps the dialog open so another name can be entered.
                return;
            }

            // Setting DialogResult closes the modal form. btnOK has no DialogResult of its own, so
            // the error paths above leave the dialog open.
            DialogResult = DialogResult.OK;
        }
    }
}
