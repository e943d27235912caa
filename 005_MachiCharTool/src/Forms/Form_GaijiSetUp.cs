/*
 * Registers the end-user-defined character font that sits beside the program as the current user's
 * default EUDC font for code page 932, then shows whether this worked. The work runs in the Load
 * handler, so it happens once per form instance, just before the form first appears. Any exception
 * becomes the failure text instead of leaving the form.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Message = MachiCharTool.Messages.Message;

namespace MachiCharTool.Forms
{
    /// <summary>
    /// 外字設定フォーム
    /// </summary>
    public class Form_GaijiSetUp : Form
    {
        /// <summary>プログラムと同じフォルダにある外字フォントファイル名</summary>
        private const string EUDC_FONT_FILE = "EUDC.tte";

        private Label lblResult = new Label();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Form_GaijiSetUp()
        {
            lblResult.Dock = DockStyle.Fill;
            lblResult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            Button btnOK = new Button();
            btnOK.Dock = DockStyle.Bottom;
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;

            this.Controls.Add(lblResult);
            this.Controls.Add(btnOK);
            this.AcceptButton = btnOK;
            this.ClientSize = new System.Drawing.Size(360, 110);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Application.ProductName;
            this.Icon = MachiCharTool.Properties.Resources.old_machichartoolicon;
            this.Load += new EventHandler(Form_GaijiSetUp_Load);
        }

        /// <summary>
        /// 外字フォントをユーザーのシステム既定外字（コードページ932）に登録し、結果を表示する
        /// </summary>
        private void Form_GaijiSetUp_Load(object sender, EventArgs e)
        {
            try
            {
                // BaseDirectory is the program's own folder, so the font file must sit beside the
                // executable.
                string fontPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, EUDC_FONT_FILE);
                if (!File.Exists(fontPath))
                {
                    // This is thrown only to reach the shared failure branch below, with the
                    // missing path as its message.
                    throw new FileNotFoundException(fontPath);
                }
                // CreateSubKey opens the key under HKEY_CURRENT_USER, creating it if it is
                // missing; the using block closes it again.
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"EUDC\932"))
                {
                    // The value stores the full absolute path of the font file.
                    key.SetValue("SystemDefaultEUDCFont", fontPath);
                }
                lblResult.Text = Message.MSG_SETTING_EXCHAR;
            }
            catch (Exception)
            {
                lblResult.Text = Message.ERRMSG_SETTING_EXCHAR;
            }
        }
    }
}
