/*
 * Describes one popup entry, made up of an id, an image file, a color and an optional text, and
 * checks it in Validation. The id gets the same empty, format and 0 to 99 range tests as mascot
 * ids. The image must be named and must exist on disk before its name, format, animation, aspect
 * ratio and duplicate use across the root data are checked. The text is checked only when present,
 * and the color must be set.
 */
using System.IO;
using System.Xml.Serialization;

using MessageXML = MachiCharTool.Messages.Message;
using ErrorMessageXML = MachiCharTool.Messages.ErrorMessage;
using MachiCharTool.Exceptions;
using MachiCharTool.Common;

namespace MachiCharTool.Data
{
    /// <summary>
    /// ポップアップ挙動情報を管理するデータ構造
    /// </summary>
    public class PopupData
    {
        /// <summary>
        /// 通し番号
        /// </summary>
        [XmlAttribute("id")]
        public string SerialNo { get; set; }

        /// <summary>
        /// 画像ファイル名
        /// </summary>
        [XmlElement("image", Order = 1)]
        public string Image { get; set; }

        /// <summary>
        /// 画像カラー
        /// </summary>
        [XmlElement("color", Order = 2)]
        public string Color { get; set; }

        /// <summary>
        /// テロップ文
        /// </summary>
        [XmlElement("text", Order = 3)]
        public string Text { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PopupData()
        {
            // Image starts empty and Color starts null, so a new popup reports both as missing
            // until they are filled, while a null Text is allowed.
            SerialNo = string.Empty;
            Image = string.Empty;
            Color = null;
            Text = null;
        }

        public void Validation(MachiCharData root, ErrorChecker checker)
        {
            var ImageTitle = $"[{MessageXML.POPUP_CONTENT_NAME}{SerialNo}][{ErrorMessageXML.ERROR_TITLE_POP_IMAGE}]";
            var TextTitle = $"[{MessageXML.POPUP_CONTENT_NAME}{SerialNo}][{ErrorMessageXML.ERROR_TITLE_POP_TEXT}]";
            var ColorTitle = $"[{MessageXML.POPUP_CONTENT_NAME}{SerialNo}][{ErrorMessageXML.ERROR_TITLE_POP_COLOR}]";

            checker.IsError(() => string.IsNullOrEmpty(SerialNo), new TopicInfo($"[{MessageXML.POPUP_CONTENT_NAME}]", ErrorMessageXML.ERRDLGMSG_NO_VALUE));
            checker.ErrorCheck(() => !string.IsNullOrEmpty(SerialNo) && !ErrorCheckUtil.CheckIdFormat(SerialNo), new TopicInfo($"[{MessageXML.POPUP_CONTENT_NAME}]", ErrorMessageXML.ERRDLGMSG_INCALID_VALUE));
            checker.ErrorCheck(() => !ErrorCheckUtil.CheckIntRange(SerialNo, 0, 99, true), new TopicInfo($"[{MessageXML.POPUP_CONTENT_NAME}]", ErrorMessageXML.ERRDLGMSG_RANGE_POPUP));
            checker.IsError(() => string.IsNullOrEmpty(Image), new TopicInfo(ImageTitle, ErrorMessageXML.ERRDLGMSG_NO_VALUE));
            // IsError returns whether its condition held, so when the file is missing the
            // remaining image checks are skipped rather than run on a path that does not exist.
            if (!checker.IsError(() => !File.Exists(Image), new TopicInfo(ImageTitle, string.Format(MessageXML.ERRMSG_FIND_FILE, Image))))
            {
                // The header format picks the expected image type: 0 when it equals the GIF
                // constant and 1 for any other value. A value of 0 also selects the not-GIF
                // message in the format check below instead of the not-PNG one.
                int format = root.Header.Format == XmlConstData.IMAGE_FORMAT_GIF ? 0 : 1;
                checker.ErrorCheck(() => !ErrorCheckUtil.CheckPicMultibyteFileName(Image), new TopicInfo(ImageTitle, MessageXML.ERRMSG_MULTIBYTE_FILE_NAME));
                checker.ErrorCheck(() => !ErrorCheckUtil.CheckPicFormat(format, Image), format == 0 ? new TopicInfo(ImageTitle, MessageXML.ERRMSG_NOT_GIF_FILE) : new TopicInfo(ImageTitle, MessageXML.ERRMSG_NOT_PNG_FILE));
                checker.ErrorCheck(() => !ErrorCheckUtil.IsValidAnimationGifFormat(Image), new TopicInfo(ImageTitle, string.Format(ErrorMessageXML.ERRDLGMSG_INVALID_ANIMATIONGIF, Image)));
                checker.ErrorCheck(() => !ErrorCheckUtil.CheckAspectRatio(Image, 3.0), new TopicInfo(ImageTitle, MessageXML.ERRMSG_ASPECT_RATIO_POP));
                checker.ErrorCheck(() => !ErrorCheckUtil.CheckDuplicateImage(root, Image), new TopicInfo(ImageTitle, string.Format(ErrorMessageXML.ERRDLGMSG_DUPLICATE_FILE, Image)));
            }
            if (!string.IsNullOrEmpty(Text))
            {
                checker.ErrorCheck(() => !ErrorCheckUtil.CheckPopTextLines(Text), new TopicInfo(TextTitle, MessageXML.ERRMSG_POP_LINE_OVER));
                int strCount;
                // The length check runs before the call because its out count is needed to format
                // the message; a count of 40, for example, is placed into the over-length text.
                // The lambda then only returns the stored result.
                bool errStrings = !ErrorCheckUtil.CheckPopTextStrings(Text, out strCount);
                checker.ErrorCheck(() => errStrings, new TopicInfo(TextTitle, string.Format(MessageXML.ERRMSG_POP_STR_OVER, strCount)));
            }
            checker.IsError(() => string.IsNullOrEmpty(Color), new TopicInfo(ColorTitle, ErrorMessageXML.ERRDLGMSG_NO_VALUE));
        }
    }
}
