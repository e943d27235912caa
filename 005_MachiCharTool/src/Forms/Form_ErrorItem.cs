/*
 * Lists error messages, one per line, in a read-only scrolling text box under a heading chosen by
 * the error type, with one close button. Only Type_Open gets its own heading; the other three
 * types share one, and the type has no other effect here.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Message = MachiCharTool.Messages.Message;

namespace MachiCharTool.Forms
{
    /// <summary>
    /// エラー項目一覧フォーム
    /// </summary>
    public class Form_ErrorItem : Form
    {
        /// <summary>
        /// エラーの種類
        /// </summary>
        public enum Type
        {
            /// <summary>プロジェクトファイルを開く</summary>
            Type_Open,
            /// <summary>出力・エミュレータ実行前の入力チェック</summary>
            Type_ErrInf,
            /// <summary>機種定義のインポート</summary>
            Type_Import,
            /// <summary>保存前の入力チェック</summary>
            Type_Save,
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="type">エラーの種類</param>
        /// <param name="messages">エラー内容（1行1件）</param>
        public Form_ErrorItem(Type type, List<string> messages)
        {
            Label lblComment = new Label();
            lblComment.Dock = DockStyle.Top;
            lblComment.Height = 30;
            lblComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // Every type other than Type_Open falls through to the general error heading.
            lblComment.Text = type == Type.Type_Open ? Message.MSG_ERROR_FAILED_OPEN : Message.MSG_ERROR_OCCUR;

            TextBox txtError = new TextBox();
            txtError.Dock = DockStyle.Fill;
            txtError.Multiline = true;
            txtError.ReadOnly = true;
            // With word wrap off and both scroll bars on, a long message stays on one line and is
            // reached by scrolling.
            txtError.WordWrap = false;
            txtError.ScrollBars = ScrollBars.Both;
            // The list is copied to an array: an empty list shows an empty box, and a null list
            // throws here.
            txtError.Lines = messages.ToArray();

            Button btnClose = new Button();
            btnClose.Dock = DockStyle.Bottom;
            btnClose.Text = Message.BTN_CLOSE;
            btnClose.DialogResult = DialogResult.Cancel;

            // The filling text box is added first, so it is docked last and takes the space
            // between the top label and the bottom button.
            this.Controls.Add(txtError);
            this.Controls.Add(lblComment);
            this.Controls.Add(btnClose);
            // Esc triggers the close button, so both routes return DialogResult.Cancel.
            this.CancelButton = btnClose;
            this.ClientSize = new System.Drawing.Size(520, 300);
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Message.MSG_TITLE_ERROR;
            this.Icon = MachiCharTool.Properties.Resources.old_machichartoolicon;
        }
    }
}
