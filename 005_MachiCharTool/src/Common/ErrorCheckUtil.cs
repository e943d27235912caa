/*
 * Static validators for user input and for the files and cross-references held in MachiCharData;
 * each returns true when the value passes. Many string checks let null or empty pass and leave
 * required-field rules to the caller. IsUrl, IsUrlScheme, CheckShakeIdFormat and the parse and
 * RegExp checks reject empty input. Header and image reads catch their own failures instead of
 * throwing. ImageErrCheck runs several checks per image through a checker object and skips the
 * rest once a file is found missing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using MachiCharTool.Data;
using MachiCharTool.Exceptions;
using MachiCharTool.Messages;

namespace MachiCharTool.Common
{
    /// <summary>
    /// 入力値のチェック処理。いずれも正しい場合にtrueを返す
    /// </summary>
    public static class ErrorCheckUtil
    {
        /// <summary>ポップアップ文字列の最大行数</summary>
        private const int PopTextMaxLines = 3;
        /// <summary>ポップアップ文字列の最大文字数（改行を除く）</summary>
        private const int PopTextMaxStrings = 60;
        /// <summary>定型文テキストの最大文字数</summary>
        private const int PhraseTextMaxLength = 200;

        #region 文字列チェック
        /// <summary>
        /// Shift_JISでのバイト数が上限以下か
        /// </summary>
        public static bool IsByteLength(string text, int maxByte)
        {
            // Shift_JIS counts half-width kana as 1 byte and full-width characters as 2, so "ｱｱ"
            // is 2 bytes and "ああ" is 4. A maxByte of 0 or less rejects every non-empty text.
            return string.IsNullOrEmpty(text) || Encoding.GetEncoding("Shift_JIS").GetByteCount(text) <= maxByte;
        }

        /// <summary>
        /// 半角文字（ASCII、半角カナ）だけか
        /// </summary>
        public static bool IsNormalWidth(string text)
        {
            // Accepts U+0000–U+007E and the half-width kana range U+FF61–U+FF9F; U+007F and
            // full-width characters fail. Example: "ｱbc" passes and "あ" fails.
            return string.IsNullOrEmpty(text) || text.All(c => c <= '\u007e' || ('\uff61' <= c && c <= '\uff9f'));
        }

        /// <summary>
        /// 半角英数字だけか
        /// </summary>
        public static bool IsNormalWidthAlphaNumeric(string text)
        {
            // $ also matches before one final newline, so "ab\n" passes as well.
            return string.IsNullOrEmpty(text) || Regex.IsMatch(text, "^[0-9A-Za-z]+$");
        }

        /// <summary>
        /// 制御文字を含むか（含む場合にtrue）
        /// </summary>
        public static bool containControlCode(string text)
        {
            // char.IsControl includes CR, LF and tab, so any multi-line text is reported as
            // containing control codes.
            return !string.IsNullOrEmpty(text) && text.Any(char.IsControl);
        }

        /// <summary>
        /// URLに使える文字だけか
        /// </summary>
        public static bool IsUrlFormat(string text)
        {
            // Allows only URI characters and %. \z anchors the true end, so a trailing newline
            // fails, and "a b" fails on the space.
            return string.IsNullOrEmpty(text) || Regex.IsMatch(text, @"^[A-Za-z0-9\-._~:/?#\[\]@!$&'()*+,;=%]+\z");
        }

        /// <summary>
        /// http、httpsのURLか
        /// </summary>
        public static bool IsUrl(string text)
        {
            return !string.IsNullOrEmpty(text) && Regex.IsMatch(text, "^https?://.+$");
        }

        /// <summary>
        /// スキーム付きのURIか
        /// </summary>
        public static bool IsUrlScheme(string text)
        {
            // The scheme is a letter followed by letters, digits, +, . or -, then a colon and at
            // least one more character. "mailto:x" passes, while ":x" and "1a:x" fail.
            return !string.IsNullOrEmpty(text) && Regex.IsMatch(text, "^[A-Za-z][A-Za-z0-9+.\\-]*:.+$");
        }

        /// <summary>
        /// 定型文テキストが最大文字数以下か
        /// </summary>
        public static bool CheckPhraseTextLength(string text)
        {
            // Length counts UTF-16 code units, so a character outside the Basic Multilingual Plane
            // counts as 2.
            return string.IsNullOrEmpty(text) || text.Length <= PhraseTextMaxLength;
        }

        /// <summary>
        /// ポップアップ文字列が最大行数以下か
        /// </summary>
        public static bool CheckPopTextLines(string text)
        {
            // CRLF is folded to LF first, so a Windows line break counts once. A trailing break
            // adds an empty line, so "a\nb\nc\n" counts as 4 lines and fails.
            return string.IsNullOrEmpty(text) || text.Replace("\r\n", "\n").Split('\n').Length <= PopTextMaxLines;
        }

        /// <summary>
        /// ポップアップ文字列が最大文字数以下か
        /// </summary>
        /// <param name="strCount">改行を除いた文字数</param>
        public static bool CheckPopTextStrings(string text, out int strCount)
        {
            // CR and LF are removed separately, so lone ones are excluded too; null or empty gives
            // 0 and passes.
            strCount = string.IsNullOrEmpty(text) ? 0 : text.Replace("\r", string.Empty).Replace("\n", string.Empty).Length;
            return strCount <= PopTextMaxStrings;
        }
        #endregion

        #region 数値チェック
        /// <summary>
        /// IDが2桁の半角数字か（空は別にチェックするのでtrue）
        /// </summary>
        public static bool CheckIdFormat(string id)
        {
            // Requires exactly two digits: "01" passes, while "1" and "123" fail.
            return string.IsNullOrEmpty(id) || Regex.IsMatch(id, "^[0-9]{2}$");
        }

        /// <summary>
        /// シェイクIDが3桁以下の半角数字か
        /// </summary>
        public static bool CheckShakeIdFormat(string id)
        {
            // Here empty fails; leading zeros are allowed, so "007" passes.
            return !string.IsNullOrEmpty(id) && Regex.IsMatch(id, "^[0-9]{1,3}$");
        }

        /// <summary>
        /// 整数値が範囲内か
        /// </summary>
        /// <param name="allowEmpty">空を許可するか</param>
        public static bool CheckIntRange(string value, int min, int max, bool allowEmpty)
        {
            int num;
            if (string.IsNullOrEmpty(value))
            {
                // allowEmpty alone decides the result for null or empty, before any parsing.
                return allowEmpty;
            }
            // NumberStyles.Integer allows surrounding spaces and a leading sign, so " -5 " parses.
            // Values outside the int range fail TryParse and therefore fail the check.
            return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out num) && CheckIntRange(num, min, max);
        }

        /// <summary>
        /// 整数値が範囲内か
        /// </summary>
        public static bool CheckIntRange(int value, int min, int max)
        {
            // Both bounds are inclusive; if min is greater than max, every value fails.
            return min <= value && value <= max;
        }

        /// <summary>
        /// 整数として解釈できるか
        /// </summary>
        public static bool CheckIntFormat(string value)
        {
            int num;
            // TryParse returns false for null or empty, so both fail here.
            return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out num);
        }

        /// <summary>
        /// 半角数字だけか
        /// </summary>
        public static bool CheckIntRegExp(string value)
        {
            // Signs and spaces fail here, and there is no length limit, so a digit string too long
            // for int still passes.
            return value != null && Regex.IsMatch(value, "^[0-9]+$");
        }

        /// <summary>
        /// 小数として解釈できるか
        /// </summary>
        public static bool CheckFloatFormat(string value)
        {
            float num;
            // NumberStyles.Float accepts a sign, a decimal point and an exponent, so "1e3" passes,
            // but thousands separators fail.
            return float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out num);
        }

        /// <summary>
        /// 小数点以下2桁までの半角数字か
        /// </summary>
        public static bool CheckFloatRegExp(string value)
        {
            // At least one digit is needed before the point: "0.5" and "12.25" pass, while ".5",
            // "1." and "1.234" fail.
            return value != null && Regex.IsMatch(value, @"^[0-9]+(\.[0-9]{1,2})?$");
        }

        /// <summary>
        /// 小数値が範囲内か（境界値を含む）
        /// </summary>
        public static bool CheckFloatRange(string value, float min, float max)
        {
            float num;
            // Example: with min 0 and max 1, "1.0" passes and "1.01" fails. "NaN" parses but fails
            // both comparisons.
            return float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out num) && min <= num && num <= max;
        }
        #endregion

        #region 条件チェック（未設定はtrue）
        public static bool CheckCondYearFormat(int? year)
        {
            // Comparisons with a null int? are false, so only the explicit null test lets an unset
            // year pass.
            return year == null || (1 <= year && year <= 9999);
        }

        public static bool CheckCondMonthFormat(int? month)
        {
            return month == null || (1 <= month && month <= 12);
        }

        public static bool CheckCondDayFormat(int? day)
        {
            return day == null || (1 <= day && day <= 31);
        }

        /// <summary>
        /// 年月日の組み合わせが存在する日付か（年が無い場合は閏年とみなす）
        /// </summary>
        public static bool CheckCondDateFormat(int? year, int? month, int? day)
        {
            // Returns true when the date can't be judged: month or day is unset, or year or month
            // is already out of range. Those cases are left to their own checks.
            if (month == null || day == null || !CheckCondYearFormat(year) || !CheckCondMonthFormat(month))
            {
                return true;
            }
            // Year 2000 is a leap year, so 29 February passes when no year is set. With a non-leap
            // year, day 29 of month 2 fails.
            return day <= DateTime.DaysInMonth(year ?? 2000, (int)month);
        }

        public static bool CheckCondSeasonFormat(int? season)
        {
            // The range is only as valid as the XmlConstData constants, which must run from spring
            // up to winter.
            return season == null || (XmlConstData.SEASON_SPRING <= season && season <= XmlConstData.SEASON_WINTER);
        }

        public static bool CheckCondWeekFormat(int? week)
        {
            return week == null || (XmlConstData.WEEK_SUNDAY <= week && week <= XmlConstData.WEEK_SATURDAY);
        }

        /// <summary>
        /// 開始時間と終了時間が両方とも設定されているか、両方とも未設定か
        /// </summary>
        public static bool CheckCondTimeFormat(string startTime, string endTime)
        {
            // Passes when both times are empty or both are set; exactly one set fails.
            return string.IsNullOrEmpty(startTime) == string.IsNullOrEmpty(endTime);
        }

        /// <summary>
        /// 時間（HHmm）が0000～2359か
        /// </summary>
        public static bool CheckCondTimeRange(string time)
        {
            // Four digits, with hour at most 23 and minute at most 59: "2359" passes, while "2400"
            // and "1260" fail. int.Parse is reached only after the pattern has matched.
            return string.IsNullOrEmpty(time) ||
                (Regex.IsMatch(time, "^[0-9]{4}$") && int.Parse(time.Substring(0, 2)) <= 23 && int.Parse(time.Substring(2, 2)) <= 59);
        }

        /// <summary>
        /// 開始時間が終了時間以前か
        /// </summary>
        public static bool CheckCondTimeValid(string startTime, string endTime)
        {
            // The ordinal string comparison orders times correctly only because valid times are
            // four zero-padded digits. Equal times pass.
            return string.IsNullOrEmpty(startTime) || string.IsNullOrEmpty(endTime) || string.CompareOrdinal(startTime, endTime) <= 0;
        }
        #endregion

        #region ファイルチェック
        /// <summary>
        /// ファイル名がASCII文字だけか
        /// </summary>
        public static bool CheckPicMultibyteFileName(string path)
        {
            // Any character above U+007E fails, including half-width kana that IsNormalWidth
            // accepts.
            return Path.GetFileName(path).All(c => c <= '\u007e');
        }

        /// <summary>
        /// 画像形式がフォーマット（0:GIF、1:PNG）どおりか
        /// </summary>
        public static bool CheckPicFormat(int format, string path)
        {
            // Any format other than 0 is checked as PNG. Each branch compares the file's first
            // bytes with that format's fixed signature, and an unreadable or too-short file fails.
            return format == 0 ? StartsWith(path, 0x47, 0x49, 0x46, 0x38) : StartsWith(path, 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A);
        }

        /// <summary>
        /// 音声形式がフォーマット（0:MP3）どおりか
        /// </summary>
        public static bool CheckVoiceFormat(int format, string path)
        {
            // Passes on either the three-byte header tag or a first byte of 0xFF followed by a
            // byte with its top three bits set. A short or unreadable file gives fewer bytes and
            // fails both tests.
            byte[] head = ReadHead(path, 3);
            return head.SequenceEqual(new byte[] { 0x49, 0x44, 0x33 }) || (head.Length == 3 && head[0] == 0xFF && (head[1] & 0xE0) == 0xE0);
        }

        /// <summary>
        /// GIFファイルか（拡張子で判定するので出力用のファイル名だけでもよい）
        /// </summary>
        public static bool IsGIF(string path)
        {
            // Only the extension matters, compared case-insensitively, so ".GIF" passes and the
            // file need not exist.
            return string.Equals(Path.GetExtension(path), ".gif", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// GIFファイルならば読み込めるアニメーションGIFか（GIF以外はtrue）
        /// </summary>
        public static bool IsValidAnimationGifFormat(string path)
        {
            // Files without the GIF signature, including unreadable ones, pass here; their format
            // errors are left to CheckPicFormat.
            if (!CheckPicFormat(0, path))
            {
                return true;
            }
            try
            {
                using (Image img = LoadImage(path))
                {
                    // Passes when GDI+ loads the file with at least one time frame; a load failure
                    // is caught and fails.
                    return 0 < img.GetFrameCount(FrameDimension.Time);
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 画像の縦横比（横/縦）が指定どおりか
        /// </summary>
        public static bool CheckAspectRatio(string path, double ratio)
        {
            try
            {
                using (Image img = LoadImage(path))
                {
                    // Tolerance is 0.01. For ratio 0.75, 300×400 gives 0.75 and passes, 301×400
                    // gives 0.7525 and passes, and 310×400 gives 0.775 and fails.
                    return Math.Abs((double)img.Width / img.Height - ratio) < 0.01;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 同じファイル名で別の画像が登録されていないか（出力時にファイル名で格納するため）
        /// </summary>
        public static bool CheckDuplicateImage(MachiCharData root, string path)
        {
            // path may already be in the list. Exact matches are ignored, so only a different path
            // with the same file name counts as a duplicate.
            return IsUniqueFileName(GetImageList(root), path);
        }

        /// <summary>
        /// 同じファイル名で別の音声が登録されていないか
        /// </summary>
        public static bool CheckDuplicateVoice(MachiCharData root, string path)
        {
            // The voice paths of every set fixed-phrase list are gathered into one list and
            // compared the same way as images.
            return IsUniqueFileName(GetPhraseLists(root).SelectMany(x => x).Select(x => x.Voice).ToList(), path);
        }
        #endregion

        #region 参照チェック
        /// <summary>
        /// マスコットが存在し、左右の画像があるか
        /// </summary>
        public static bool CheckNotBlankPictureSide(MachiCharData root, string mascotId)
        {
            MascotData mascot = FindMascot(root, mascotId);
            // ?. and ?? 0 turn a missing side into zero images, so the check fails instead of
            // throwing.
            return mascot != null && 0 < (mascot.AnimationInfo.left?.ImageList.Count ?? 0) && 0 < (mascot.AnimationInfo.right?.ImageList.Count ?? 0);
        }

        /// <summary>
        /// マスコットが存在し、正面の画像があるか
        /// </summary>
        public static bool CheckNotBlankPictureFix(MachiCharData root, string mascotId)
        {
            MascotData mascot = FindMascot(root, mascotId);
            return mascot != null && 0 < (mascot.AnimationInfo.center?.ImageList.Count ?? 0);
        }

        /// <summary>
        /// 条件が存在するか
        /// </summary>
        public static bool ExistsConditionData(MachiCharData root, string conditionId)
        {
            // SerialNo is compared with ordinal ==, so IDs must match exactly, including case.
            return root.Detail.ConditionData.Any(x => x.SerialNo == conditionId);
        }

        /// <summary>
        /// ポップアップが存在し、画像があるか
        /// </summary>
        public static bool ChekcPopupData(MachiCharData root, string popupId)
        {
            // Fails both for a missing popup and for a popup with that SerialNo but no image.
            return root.Detail.PopupData.Any(x => x.SerialNo == popupId && !string.IsNullOrEmpty(x.Image));
        }

        /// <summary>
        /// マスコット画像リストの各画像をチェックする
        /// </summary>
        public static void ImageErrCheck(string serialNo, List<string> imageList, string title, MachiCharData root, ErrorChecker checker)
        {
            // Any header format other than GIF selects the PNG checks.
            int format = root.Header.Format == XmlConstData.IMAGE_FORMAT_GIF ? 0 : 1;
            foreach (string image in imageList)
            {
                // When the missing-file check reports an error, continue skips that image's other
                // checks, since each of them would read the missing file.
                if (checker.IsError(() => !File.Exists(image), new TopicInfo(title, string.Format(Message.ERRMSG_FIND_FILE, image))))
                {
                    continue;
                }
                // All the remaining checks run, so one image can add several errors.
                checker.ErrorCheck(() => !CheckPicMultibyteFileName(image), new TopicInfo(title, Message.ERRMSG_MULTIBYTE_FILE_NAME));
                checker.ErrorCheck(() => !CheckPicFormat(format, image), new TopicInfo(title, format == 0 ? Message.ERRMSG_NOT_GIF_FILE : Message.ERRMSG_NOT_PNG_FILE));
                checker.ErrorCheck(() => !IsValidAnimationGifFormat(image), new TopicInfo(title, string.Format(ErrorMessage.ERRDLGMSG_INVALID_ANIMATIONGIF, image)));
                // Compared against every image in root, this list included. Two entries with the
                // same path do not conflict, but two paths with the same file name do.
                checker.ErrorCheck(() => !CheckDuplicateImage(root, image), new TopicInfo(title, string.Format(ErrorMessage.ERRDLGMSG_DUPLICATE_FILE, image)));
            }
        }
        #endregion

        /// <summary>
        /// データ中の全画像パスを取得する
        /// </summary>
        internal static List<string> GetImageList(MachiCharData root)
        {
            // Thumbnail and background may be null or empty; IsUniqueFileName skips such entries.
            List<string> list = new List<string> { root.Header.ThumbnailImage, root.Header.BackgroundImage };
            list.AddRange(root.Detail.MascotData.SelectMany(GetImageLists).SelectMany(x => x));
            list.AddRange(root.Detail.PopupData.Select(x => x.Image));
            return list;
        }

        /// <summary>
        /// マスコットの設定されている向きの画像リストを取得する
        /// </summary>
        internal static IEnumerable<List<string>> GetImageLists(MascotData mascot)
        {
            MascotData.Animation anim = mascot.AnimationInfo;
            // Returns an empty sequence for a mascot with no animation info and drops unset
            // directions, so no null list is returned.
            return anim == null ? new List<string>[0] :
                new[] { anim.center?.ImageList, anim.right?.ImageList, anim.left?.ImageList }.Where(x => x != null);
        }

        /// <summary>
        /// 定型文の設定されているリストを取得する
        /// </summary>
        internal static IEnumerable<List<FixedPhrase.CommonData>> GetPhraseLists(MachiCharData root)
        {
            // An unset voice data or fixed-phrase block yields an empty sequence, and unset phrase
            // lists are filtered out.
            FixedPhrase phrase = root.VoiceData == null ? null : root.VoiceData.FixedPhrase;
            return phrase == null ? new List<FixedPhrase.CommonData>[0] :
                new[] { phrase.Startup, phrase.Undetected, phrase.Unrecognizable, phrase.Interpreted,
                    phrase.ReplaceStartup, phrase.LockscreenDisplay, phrase.TimerExpireAnnouncement, phrase.TimerExpireRinging }.Where(x => x != null);
        }

        private static bool IsUniqueFileName(List<string> list, string path)
        {
            string name = Path.GetFileName(path);
            // Compares file names only, ignoring case: "a\x.PNG" and "b\X.png" conflict, but the
            // exact same path is excluded by the ordinal x != path.
            return !list.Any(x => !string.IsNullOrEmpty(x) && x != path && string.Equals(Path.GetFileName(x), name, StringComparison.OrdinalIgnoreCase));
        }

        private static MascotData FindMascot(MachiCharData root, string mascotId)
        {
            // Mascots without AnimationInfo count as not found, so callers can read it without a
            // null test. The first match wins when a SerialNo repeats.
            return root.Detail.MascotData.FirstOrDefault(x => x.SerialNo == mascotId && x.AnimationInfo != null);
        }

        private static Image LoadImage(string path)
        {
            // Loading from an in-memory copy leaves the file unlocked once this returns. The
            // stream stays open because GDI+ may read it for the image's lifetime.
            return Image.FromStream(new MemoryStream(File.ReadAllBytes(path)));
        }

        private static byte[] ReadHead(string path, int length)
        {
            try
            {
                using (FileStream fs = File.OpenRead(path))
                {
                    byte[] buf = new byte[length];
                    // Read may return fewer bytes than asked, so only those actually read are
                    // kept; a 2-byte file asked for 3 gives 2.
                    return buf.Take(fs.Read(buf, 0, length)).ToArray();
                }
            }
            catch (Exception)
            {
                // Any open or read failure gives an empty array, which matches no signature.
                return new byte[0];
            }
        }

        private static bool StartsWith(string path, params byte[] head)
        {
            // SequenceEqual also compares lengths, so a file shorter than the signature fails.
            return ReadHead(path, head.Length).SequenceEqual(head);
        }
    }
}
