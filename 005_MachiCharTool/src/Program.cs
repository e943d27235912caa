/*
 * Starts the application. A first argument beginning with /u= launches msiexec to uninstall the
 * given code and then exits. Otherwise the UI culture is limited to Japanese or English, and the
 * main form runs with the first argument or null. Any exception reaching the UI thread shows a
 * generic error and then ends the process.
 */
namespace MachiCharTool
{
    using System;
    using System.Diagnostics;
    using System.Globalization;
    using System.Threading;
    using System.Windows.Forms;
    using MachiCharTool.Common;
    using MachiCharTool.Forms;
    using MachiCharTool.Messages;
    using Message = MachiCharTool.Messages.Message;

    /// <summary>
    /// エントリークラス。
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// メイン。
        /// </summary>
        /// <param name="args">引数リスト。</param>
        [STAThread]
        private static void Main(string[] args)
        {
            // アンインストールを呼び出した場合。コマンドラインから
            // /u={x.x.x.x} でアンインストールする
            if (0 < args.Length && args[0].StartsWith("/u="))
            {
                // Splitting on '=' puts the text after /u= in array[1], which is passed to msiexec
                // /x. For /u= with nothing after it, that text is an empty string.
                string[] array = args[0].Split('=');
                ProcessStartInfo psi = new ProcessStartInfo(
                    "msiexec.exe", string.Format("/x {0}", array[1]));

                try
                {
                    // Launch failures are swallowed, and Main then returns without opening any
                    // window.
                    Process.Start(psi);
                }
                catch
                {
                    // 失敗してもなにもしない
                }

                return;
            }

            // 実行環境が日本語以外の言語を対応していない場合は英語に切り替える
            if ((!Thread.CurrentThread.CurrentUICulture.Name.StartsWith("ja")) && (!Thread.CurrentThread.CurrentUICulture.Name.StartsWith("en")))
            {
                // A culture whose name starts with neither ja nor en, such as fr-FR, falls back to
                // neutral English. Passing false ignores user overrides of that culture.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en", false);
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Registered before Application.Run so that exceptions on the UI message loop reach
            // this handler instead of the default dialog.
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);

            // メインフォームの表示
            Application.Run(new FormMachiChar(args.Length != 0 ? args[0] : null));
        }

        /// <summary>
        /// 予期しない例外を捕捉してエラーメッセージを表示する
        /// </summary>
        /// <param name="sender">通知イベント送信元</param>
        /// <param name="e">例外のイベントが入った構造体</param>
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // The finally block calls Environment.Exit(-1) whether the message box succeeds or
            // throws. The process therefore always ends with exit code -1 after an unhandled
            // UI-thread exception.
            try
            {
                MachiCharMethod.ShowMessageBox(Message.ERRMSG_UNKNOWN, Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                // アプリケーションの強制終了
                Environment.Exit(-1);
            }
        }
    }
}
