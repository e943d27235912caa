/*
 * Holds an optional fix element whose mascot ID is validated through ErrorChecker.
 * FixBaseVoice.Validation checks that ID in three gated steps: format and 0 to 99 range, then
 * emptiness, then a picture lookup in root. Each step reports under the base prefix label.
 * BaseVoice's own Validation overloads do no checking, and the four-argument one just forwards
 * with popupMust set to true.
 */
using System.Xml.Serialization;
using MachiCharTool.Common;
using MachiCharTool.Messages;
using MachiCharTool.Exceptions;

namespace MachiCharTool.Data
{
    public class BaseVoice
    {
        [XmlElement("fix", Order = 1)]
        public FixBaseVoice fixData { get; set; }

        public BaseVoice()
        {
            // XmlSerializer omits a null member, so an unset fix element is left out of the
            // output.
            this.fixData = null;
        }

        public virtual void Validation(MachiCharData root, ErrorChecker checker, int index, string prefix)
        {
            this.Validation(root, checker, index, prefix, true);
        }

        /// <summary>
        /// An override of this overload also serves the four-argument call, which always passes
        /// popupMust as true.
        /// </summary>
        public virtual void Validation(MachiCharData root, ErrorChecker checker, int index, string prefix, bool popupMust)
        {
        }

        public virtual string GetDataType()
        {
            return Message.EV_CMB_BASE_PREFIX;
        }

        public class FixBaseVoice
        {
            [XmlElement("mascot_id", Order = 1)]
            public string MascotId { get; set; }

            public FixBaseVoice()
            {
                this.MascotId = string.Empty;
            }

            public virtual void Validation(MachiCharData root, ErrorChecker checker, int index, string prefix)
            {
                // Each step runs only when IsError returned false for the step before, so a
                // malformed ID yields one message rather than three.
                if (false == checker.IsError(() => {
                    return ((false == ErrorCheckUtil.CheckIdFormat(this.MascotId)) || (false == ErrorCheckUtil.CheckIntRange(this.MascotId, 0, 99, true)));
                }, new TopicInfo(prefix, string.Format(ErrorMessage.ERRDLGMSG_INVALID_VALUE_MASCOT_FIX, Message.EV_CMB_BASE_PREFIX))))
                {
                    if (false == checker.IsError(() => { return string.IsNullOrEmpty(this.MascotId); }, new TopicInfo(prefix, string.Format(Message.ERRMSG_EV_ANY_BASE_FIX, Message.EV_CMB_BASE_PREFIX))))
                    {
                        // マスコットIDの画像チェック
                        checker.ErrorCheck(() => {
                            return (false == ErrorCheckUtil.CheckNotBlankPictureFix(root, this.MascotId));
                        }, new TopicInfo(prefix, string.Format(ErrorMessage.ERRDLGMSG_NO_IMAGE_FIX, Message.EV_CMB_BASE_PREFIX)));
                    }
                }
            }
        }
    }
}
