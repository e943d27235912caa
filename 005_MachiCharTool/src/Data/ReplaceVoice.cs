/*
 * Holds an optional fix element whose FixRepVoice type reuses the base voice mascot checks and
 * adds a condition ID list. Validation does nothing when fix is absent. Otherwise the mascot ID is
 * checked as in FixBaseVoice, each condition ID is checked for format, range and existence in
 * root, and an empty list is reported once. GetDataType returns the replace prefix, but Validation
 * does not call it.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using MachiCharTool.Common;
using MachiCharTool.Messages;
using MachiCharTool.Exceptions;

namespace MachiCharTool.Data
{
    public class ReplaceVoice
    {
        [XmlElement("fix", Order = 2)]
        public FixRepVoice fixData { get; set; }

        public ReplaceVoice()
        {
            this.fixData = null;
        }

        public void Validation(MachiCharData root, ErrorChecker checker, int index, string prefix)
        {
            if (null != this.fixData)
            {
                this.fixData.Validation(root, checker, index, prefix);
            }
        }

        public string GetDataType()
        {
            return MachiCharTool.Messages.Message.EV_CMB_REP_PREFIX_N;
        }

        /// <summary>
        /// Inherits MascotId and the mascot checks. XmlSerializer writes the inherited mascot_id
        /// before condition_id.
        /// </summary>
        public class FixRepVoice : BaseVoice.FixBaseVoice
        {
            [XmlElement("condition_id", Order = 2)]
            public List<string> ConditionIdList { get; set; }

            public FixRepVoice()
            {
                this.ConditionIdList = new List<string>();
            }

            public override void Validation(MachiCharData root, ErrorChecker checker, int index, string prefix)
            {
                // The inherited checks label their messages with the base prefix and no index. The
                // condition messages below use the replace prefix with the one-based two-digit
                // index.
                base.Validation(root, checker, index, prefix);

                for (int i = 0; i < this.ConditionIdList.Count; i++)
                {
                    if (false == checker.IsError(() => {
                        return ((false == ErrorCheckUtil.CheckIdFormat(this.ConditionIdList[i])) || (false == ErrorCheckUtil.CheckIntRange(this.ConditionIdList[i], 0, 99, true)));
                    }, new TopicInfo(prefix, string.Format(ErrorMessage.ERRDLGMSG_INVALID_VALUE_CONDITION_FIX, string.Format(MachiCharTool.Messages.Message.EV_CMB_REP_PREFIX_N, (index + 1).ToString("00")), (i + 1)))))
                    {
                        checker.ErrorCheck(() => { return (false == ErrorCheckUtil.ExistsConditionData(root, this.ConditionIdList[i])); }, new TopicInfo(prefix, string.Format(Message.ERRMSG_COND_FIX_NOT_EXIST, string.Format(MachiCharTool.Messages.Message.EV_CMB_REP_PREFIX_N, (index + 1).ToString("00")), (i + 1))));
                    }
                }

                checker.ErrorCheck(() => { return 0 >= this.ConditionIdList.Count; }, new TopicInfo(prefix, string.Format(Message.ERRMSG_EV_ANY_REP_FIX, string.Format(MachiCharTool.Messages.Message.EV_CMB_REP_PREFIX_N, (index + 1).ToString("00")))));
            }
        }
    }
}
