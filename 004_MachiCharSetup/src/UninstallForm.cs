/*
 * A fixed dialog that asks the user to uninstall the installed product and then run setup again.
 * The caller must set ProductCode before showing it, because the uninstall button passes it
 * straight to msiexec.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace MachiCharSetup
{
    /// <summary>
    /// 旧バージョン(1.0.0, 1.1.0)は上書きインストールできないため、先にアンインストールするよう促す画面です。
    /// </summary>
    public class UninstallForm : Form
    {
        Label messageLabel;
        cyvoDexSeparator separator;
        Button uninstallButton;
        Button cancelButton;

        /// <summary>
        /// アンインストールする製品のプロダクトコード。生成後、表示前に設定されます。
        /// </summary>
        public string ProductCode { get; set; }

        public UninstallForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// msiexec で旧バージョンをアンインストールし、この画面を閉じます。
        /// </summary>
        private void uninstallButton_Click(object sender, EventArgs e)
        {
            try {
                // msiexec /x uninstalls the product with this code. The dialog closes whether or
                // not the process starts, and it does not wait for the uninstall to finish.
                Process.Start("msiexec.exe", "/x " + ProductCode);
            } catch {
            }
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.messageLabel = new Label();
            this.separator = new cyvoDexSeparator();
            this.uninstallButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            this.messageLabel.Location = new Point(12, 12);
            this.messageLabel.Size = new Size(360, 60);
            this.messageLabel.Text = "以前のバージョンがインストールされています。\n"
                    + "アンインストールしてから、もう一度セットアップを実行してください。";
            this.separator.Location = new Point(0, 80);
            this.separator.Size = new Size(384, 8);
            this.uninstallButton.Location = new Point(176, 96);
            this.uninstallButton.Size = new Size(110, 25);
            this.uninstallButton.Text = "アンインストール";
            this.uninstallButton.Click += new EventHandler(this.uninstallButton_Click);
            this.cancelButton.Location = new Point(292, 96);
            this.cancelButton.Size = new Size(80, 25);
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            this.AcceptButton = this.uninstallButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(384, 133);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.separator);
            this.Controls.Add(this.uninstallButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "セットアップ";
            this.ResumeLayout(false);
        }
    }
}
