using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace ControlLibrary.Common
{
    /// <summary>
    /// 入力文字列のチェック
    /// </summary>
    internal static class ErrorChecker
    {
        private static readonly Encoding ShiftJis = Encoding.GetEncoding("Shift_JIS");

        /// <summary>
        /// Shift_JIS でのバイト数が上限以内かどうか。上限が 0 以下の場合は制限なし。
        /// </summary>
        /// <param name="text">文字列</param>
        /// <param name="maxByte">最大バイト数</param>
        internal static bool IsByteLength(string text, int maxByte)
        {
            return maxByte <= 0 || ShiftJis.GetByteCount(text) <= maxByte;
        }

        /// <summary>
        /// すべて半角文字かどうか。
        /// </summary>
        /// <param name="text">文字列</param>
        internal static bool IsNormalWidth(string text)
        {
            return text.All(c => c <= '\u007E' || ('\uFF61' <= c && c <= '\uFF9F'));
        }

        /// <summary>
        /// 制御文字(改行、タブを含む)が含まれているかどうか。
        /// </summary>
        /// <param name="text">文字列</param>
        internal static bool containControlCode(string text)
        {
            return text.Any(char.IsControl);
        }

        /// <summary>
        /// URLに使用できる文字だけでできているかどうか。
        /// </summary>
        /// <param name="text">文字列</param>
        internal static bool IsUrlFormat(string text)
        {
            return Regex.IsMatch(text, @"^[A-Za-z0-9\-._~:/?#\[\]@!$&'()*+,;=%]*\z");
        }
    }
}
