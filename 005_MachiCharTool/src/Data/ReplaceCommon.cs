/*
 * Extends the common mascot and popup checks with a required list of condition IDs and a priority.
 * Validation first runs the inherited checks with the popup ID optional. It then requires at least
 * one condition ID and checks each one's format, range and existence in root.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using MachiCharTool.Common;
using MachiCharTool.Messages;
using MachiCharTool.Exceptions;

namespace MachiCharTool.Data
{
    public class ReplaceCommon : CommonAttribute
    {
        [XmlElement("condition_id", Order = 3)]
        public List<string> ConditionIdList { get; set; }

        [XmlElement("priority", Order = 4)]
        public string Priority { get; set; }

        public ReplaceCommon()
        {
            this.ConditionIdList = new List<string>();
            this.Priority = null;
        }

        public override void Validation(MachiCharData root, ErrorChecker checker, int index, string prefix)
        {
            base.Validation(root, checker, index, prefix, false);

            // An empty list gives one error and skips the loop. Otherwise each ID is reported by
            // its one-based position, so the first is 1.
            if (false == checker.IsError(() => { return 0 >= this.ConditionIdList.Count; }, new TopicInfo(prefix, string.Format(Message.ERRMSG_EV_ANY_REP_FIX, string.Format(GetDataType(), (index + 1).ToString("00"))))))
            {
                for (int i = 0; i < this.ConditionIdList.Count; i++)
                {
                    // The lambda captures the shared loop variable i, so it is correct only if
                    // IsError runs it before the loop advances.
                    if (false == checker.IsError(() => {
                        return ((false == ErrorCheckUtil.CheckIdFormat(this.ConditionIdList[i])) || (false == ErrorCheckUtil.CheckIntRange(this.ConditionIdList[i], 0, 99, true)));
                    }, new TopicInfo(prefix, string.Format(ErrorMessage.ERRDLGMSG_INVALID_VALUE_CONDITION_FIX, string.Format(Message.EV_CMB_REP_PREFIX_N, (index + 1).ToString("00")), (i + 1)))))
                    {
                        checker.ErrorCheck(() => { return (false == ErrorCheckUtil.ExistsConditionData(root, this.ConditionIdList[i])); }, new TopicInfo(prefix, string.Format(Message.ERRMSG_COND_FIX_NOT_EXIST, string.Format(Message.EV_CMB_REP_PREFIX_N, (index + 1).ToString("00")), (i + 1))));
                    }
                }
            }
        }

        /// <summary>
        /// Relabels every inherited message with the replace prefix.
        /// </summary>
        public override string GetDataType()
        {
            return MachiCharTool.Messages.Message.EV_CMB_REP_PREFIX_N;
        }
    }
}
