/*
 * Shows a fixed-size dialog with a message and a file size in kilobytes; the caller supplies the
 * size through SetLabel, and OK or Enter closes the dialog.
 */
using System.Windows.Forms;
using Message = MachiCharTool.Messages.Message;

namespace MachiCharTool.Forms
{
    /// <summary>
    /// 出力ファイルサイズ確認フォーム
    /// </summary>
    public class FormConfirmFileSize : Form
    {
        private Label lblSize = new Label();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormConfirmFileSize()
        {
            lblSize.Dock = DockStyle.Fill;
            lblSize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            Button btnOK = new Button();
            btnOK.Dock = DockStyle.Bottom;
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;

            // The label is added before the button; docking lays out the control added last first,
            // so the button takes the bottom strip and the label fills the rest.
            this.Controls.Add(lblSize);
            this.Controls.Add(btnOK);
            this.AcceptButton = btnOK;
            this.ClientSize = new System.Drawing.Size(300, 110);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Message.TITLE_SIZE_SETTING;
        }

        /// <summary>
        /// ファイルサイズを表示する
        /// </summary>
        /// <param name="fileSize">ファイルサイズ（バイト）</param>
        public void SetLabel(double fileSize)
        {
            // The byte count is divided by 1024 and shown with thousands separators and one
            // decimal place: 1536000 bytes gives "1,500.0 KB".
            lblSize.Text = Message.MSG_SIZE_SETTING + "\r\n" + (fileSize / 1024).ToString("#,0.0") + " KB";
        }
    }
}
