/*
 * Shared UI helpers: dialogs and message boxes are parented to TargetForm when it is set, and are
 * ownerless otherwise. The remaining helpers turn ConditionData date and time fields into display
 * strings, test whether a date condition has passed, and parse stored colour strings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MachiCharTool.Data;

namespace MachiCharTool.Common
{
    /// <summary>
    /// アプリケーション共通の処理
    /// </summary>
    public static class MachiCharMethod
    {
        /// <summary>ダイアログの親となるフォームを取得設定する</summary>
        public static Form TargetForm { get; set; }

        /// <summary>
        /// メッセージボックスを表示する（親はTargetForm）
        /// </summary>
        public static DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return ShowMessageBox(TargetForm, text, caption, buttons, icon);
        }

        /// <summary>
        /// メッセージボックスを表示する
        /// </summary>
        public static DialogResult ShowMessageBox(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // A null owner, such as a TargetForm that was never set, uses the ownerless overload.
            if (owner == null)
            {
                return MessageBox.Show(text, caption, buttons, icon);
            }
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }

        /// <summary>
        /// フォームをモーダル表示する（親はTargetForm）
        /// </summary>
        public static DialogResult ShowFormDialog(Form form)
        {
            return TargetForm == null ? form.ShowDialog() : form.ShowDialog(TargetForm);
        }

        /// <summary>
        /// ファイルダイアログを表示する（親はTargetForm）
        /// </summary>
        public static DialogResult ShowFileDialog(CommonDialog dialog)
        {
            return TargetForm == null ? dialog.ShowDialog() : dialog.ShowDialog(TargetForm);
        }

        /// <summary>
        /// 年月日の条件が過去の日付かどうかを判定する。年の無い条件は毎年訪れるので過去ではない
        /// </summary>
        public static bool IsPastDateCondition(int? year, int? month, int? day)
        {
            // With no year the date recurs every year, so it is never past.
            if (year == null)
            {
                return false;
            }
            DateTime today = DateTime.Today;
            // Year only: the condition is past only when its year is before the current one. A day
            // given without a month is ignored on this path.
            if (month == null)
            {
                return year < today.Year;
            }
            if (day == null)
            {
                // Year and month: both sides are moved to the first of the month, so the current
                // month does not count as past even after its first day.
                return new DateTime((int)year, (int)month, 1) < new DateTime(today.Year, today.Month, 1);
            }
            // A full date is past only when it is strictly before today. new DateTime throws
            // ArgumentOutOfRangeException for impossible dates such as month 2, day 30.
            return new DateTime((int)year, (int)month, (int)day) < today;
        }

        /// <summary>
        /// 条件の日付表示文字列（yyyy/mm/dd、未設定は**）を作成する
        /// </summary>
        public static string CreateDateString(ConditionData condData)
        {
            // When all three parts are unset the result is an empty string, which ConditionItem
            // then drops from its line.
            if (condData.Year == null && condData.Month == null && condData.Day == null)
            {
                return string.Empty;
            }
            return string.Format("{0}/{1}/{2}",
                condData.Year == null ? "****" : ((int)condData.Year).ToString("0000"),
                condData.Month == null ? "**" : ((int)condData.Month).ToString("00"),
                condData.Day == null ? "**" : ((int)condData.Day).ToString("00"));
        }

        /// <summary>
        /// 条件の時間表示文字列（開始～終了）を時、分に分けて作成する
        /// </summary>
        public static void CreateTimeString(ConditionData condData, out string hour, out string minute)
        {
            hour = string.Empty;
            minute = string.Empty;
            if (string.IsNullOrEmpty(condData.StartTime) || string.IsNullOrEmpty(condData.EndTime))
            {
                return;
            }
            // Both times are read as HHmm and must have at least four characters. For example,
            // 0930 and 1800 give hour 09-18 and minute 30-00; if either time is missing, both
            // outputs stay empty.
            hour = condData.StartTime.Substring(0, 2) + "-" + condData.EndTime.Substring(0, 2);
            minute = condData.StartTime.Substring(2, 2) + "-" + condData.EndTime.Substring(2, 2);
        }

        /// <summary>
        /// 色文字列（#RRGGBB、Color [色名]）から色を取得する
        /// </summary>
        public static Color GetColorData(string color)
        {
            if (string.IsNullOrEmpty(color))
            {
                return Color.Black;
            }
            // This is the form Color.ToString produces for a named colour, e.g. Color [Red].
            // Substring(7) drops the prefix and TrimEnd removes the bracket, leaving Red.
            if (color.StartsWith("Color ["))
            {
                return Color.FromName(color.Substring(7).TrimEnd(']'));
            }
            return ColorTranslator.FromHtml(color);
        }
    }
}
