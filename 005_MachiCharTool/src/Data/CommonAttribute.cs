/*
 * Validates the mascot and popup IDs shared by the entry classes derived from it, with BaseCommon
 * adding a priority. Validation checks the mascot ID in gated steps, then the popup ID, which is
 * required or optional depending on popupMust. Every message label is built by formatting
 * GetDataType() with the one-based two-digit index. A subclass that overrides GetDataType
 * therefore relabels all messages without touching the checks.
 */
using System.Xml.Serialization;
using MachiCharTool.Common;
using MachiCharTool.Messages;
using MachiCharTool.Exceptions;

namespace MachiCharTool.Data
{
    public class CommonAttribute
    {
        [XmlElement("mascot_id", Order = 1)]
        public string MascotId { get; set; }

        [XmlElement("popup_id", Order = 2)]
        public string PopupId { get; set; }

        public CommonAttribute()
        {
            this.MascotId = string.Empty;
            this.PopupId = string.Empty;
        }

        public virtual void Validation(MachiCharData root, ErrorChecker checker, int index, string prefix)
        {
            // The four-argument entry point makes the popup ID mandatory.
            this.Validation(root, checker, index, prefix, true);
        }

        public virtual void Validation(MachiCharData root, ErrorChecker checker, int index, string prefix, bool popupMust)
        {
            // The empty check runs only when the format and 0 to 99 range check passes, and the
            // picture lookup runs only when the ID is non-empty.
            if (false == checker.IsError(() => {
                return ((false == ErrorCheckUtil.CheckIdFormat(this.MascotId)) || (false == ErrorCheckUtil.CheckIntRange(this.MascotId, 0, 99, true)));
            }, new TopicInfo(prefix, string.Format(ErrorMessage.ERRDLGMSG_INVALID_VALUE_MASCOT_FIX, string.Format(GetDataType(), (index + 1).ToString("00"))))))
            {
                if (false == checker.IsError(() => { return string.IsNullOrEmpty(this.MascotId); }, new TopicInfo(prefix, string.Format(Message.ERRMSG_EV_ANY_BASE_FIX, string.Format(GetDataType(), (index + 1).ToString("00"))))))
                {
                    // マスコットIDの画像チェック
                    checker.ErrorCheck(() => {
                        return (false == ErrorCheckUtil.CheckNotBlankPictureFix(root, this.MascotId));
                    }, new TopicInfo(prefix, string.Format(ErrorMessage.ERRDLGMSG_NO_IMAGE_FIX, string.Format(GetDataType(), (index + 1).ToString("00")))));
                }
            }

            // Set when a required popup ID is missing, so that case gets one message and skips the
            // format and picture checks.
            bool popupBaseErrored = false;
            if (popupMust)
            {
                popupBaseErrored = checker.IsError(() => { return string.IsNullOrEmpty(this.PopupId); }, new TopicInfo(prefix, string.Format(Message.ERRMSG_EV_ANY_POPUP, string.Format(GetDataType(), (index + 1).ToString("00")))));
            }
            // With popupMust false, an empty popup ID is accepted and nothing else is checked. A
            // non-empty one is always format-checked and then looked up in root.
            if ((false == string.IsNullOrEmpty(this.PopupId)) && (false == popupBaseErrored))
            {
                if (false == checker.IsError(() => {
                    return (false == ErrorCheckUtil.CheckIdFormat(this.PopupId));
                }, new TopicInfo(prefix, string.Format(ErrorMessage.ERRDLGMSG_INVALID_VALUE_POPUP, string.Format(GetDataType(), (index + 1).ToString("00"))))))
                {
                    // POPUPIDの画像チェック
                    checker.ErrorCheck(() => {
                        return (false == ErrorCheckUtil.ChekcPopupData(root, this.PopupId));
                    }, new TopicInfo(prefix, string.Format(ErrorMessage.ERRDLGMSG_NO_IMAGE_POPUP, string.Format(GetDataType(), (index + 1).ToString("00")))));
                }
            }
        }

        /// <summary>
        /// Format string that takes the two-digit index, for example 03 for index 2.
        /// </summary>
        public virtual string GetDataType()
        {
            return MachiCharTool.Messages.Message.EV_CMB_BASE_PREFIX_N;
        }
    }

    public class BaseCommon : CommonAttribute
    {
        [XmlElement("priority", Order = 3)]
        public string Priority { get; set; }

        public BaseCommon()
        {
            this.Priority = null;
        }
    }
}
