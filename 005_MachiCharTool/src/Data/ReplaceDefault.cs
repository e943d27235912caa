/*
 * Holds a replace entry's slide, fix and random alternatives plus a priority. The outer Validation
 * demands at least one alternative and validates each one present under a shared label. That label
 * defaults to the replace prefix with the one-based two-digit index. Each alternative checks its
 * mascot ID and its condition ID list; slide and random also check a speed in 0 to 200. The inner
 * classes expose four-argument overloads that build the same default label themselves.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using MachiCharTool.Common;
using MachiCharTool.Messages;
using MachiCharTool.Exceptions;

namespace MachiCharTool.Data
{
    public class ReplaceDefault
    {
        /// <summary>
        /// Each alternative is optional on its own, but Validation requires at least one.
        /// </summary>
        [XmlElement("slide", Order = 1)]
        public SlideRep slideData { get; set; }

        [XmlElement("fix", Order = 2)]
        public FixRep fixData { get; set; }

        [XmlElement("random", Order = 3)]
        public RandomRep randomData { get; set; }

        /// <summary>
        /// Priority is serialized but not checked by Validation.
        /// </summary>
        [XmlElement("priority", Order = 4)]
        public string Priority { get; set; }

        public ReplaceDefault()
        {
            this.slideData = null;
            this.fixData = null;
            this.randomData = null;
            this.Priority = null;
        }

        public void Validation(MachiCharData root, ErrorChecker checker, int index, string prefix)
        {
            // Index 4 labels the messages with 05 in the replace prefix format.
            this.Validation(root, checker, index, prefix, string.Format(Message.EV_CMB_REP_PREFIX_N, (index + 1).ToString("00")));
        }

        /// <summary>
        /// targetData is the label every nested message is formatted with, letting a caller name
        /// the entry its own way.
        /// </summary>
        public void Validation(MachiCharData root, ErrorChecker checker, int index, string prefix, string targetData)
        {
            // When all three alternatives are missing, this reports one error and skips the rest.
            // Any that are present are each validated, so several can be set at once.
            if (!checker.IsError(() => {
                return null == this.slideData && null == this.fixData && null == this.randomData;
            }, new TopicInfo(prefix, string.Format(Message.ERRMSG_EV_ANY_BASE_ENABLE, targetData))))
            {
                if (null != this.slideData)
                {
                    this.slideData.Validation(root, checker, index, prefix, targetData);
                }

                if (null != this.fixData)
                {
                    this.fixData.Validation(root, checker, index, prefix, targetData);
                }

                if (null != this.randomData)
                {
                    this.randomData.Validation(root, checker, index, prefix, targetData);
                }
            }
        }

        /// <summary>
        /// Slide alternative: a mascot ID, an optional speed and a condition ID list, serialized in
        /// that element order.
        /// </summary>
        public class SlideRep
        {
            [XmlElement("mascot_id", Order = 1)]
            public string MascotId { get; set; }

            [XmlElement("speed", Order = 2)]
            public int? Speed { get; set; }

            /// <summary>
            /// XmlSerializer calls this by naming convention, so a null speed omits the speed
            /// element instead of writing an empty one.
            /// </summary>
            public bool ShouldSerializeSpeed()
            { return Speed.HasValue; }

            [XmlElement("condition_id", Order = 3)]
            public List<string> ConditionIdList { get; set; }

            /// <summary>
            /// The list starts empty rather than null, so Validation can read Count without a null
            /// check. A missing speed stays null and is reported by Validation.
            /// </summary>
            public SlideRep()
            {
                this.MascotId = string.Empty;
                this.ConditionIdList = new List<string>();
                this.Speed = null;
            }

            public void Validation(MachiCharData root, ErrorChecker checker, int index, string prefix)
            {
                this.Validation(root, checker, index, prefix, string.Format(Message.EV_CMB_REP_PREFIX_N, (index + 1).ToString("00")));
            }

            public void Validation(MachiCharData root, ErrorChecker checker, int index, string prefix, string targetData)
            {
                // The checks chain: format and 0 to 99 range, then emptiness, then a slide picture
                // lookup in root. Each runs only when IsError returned false for the one before.
                if (false == checker.IsError(() => {
                    return ((false == ErrorCheckUtil.CheckIdFormat(this.MascotId)) || (false == ErrorCheckUtil.CheckIntRange(this.MascotId, 0, 99, true)));
                }, new TopicInfo(prefix, string.Format(ErrorMessage.ERRDLGMSG_INVALID_VALUE_MASCOT_SLIDE, targetData))))
                {
                    if (false == checker.IsError(() => { return string.IsNullOrEmpty(this.MascotId); }, new TopicInfo(prefix, string.Format(Message.ERRMSG_EV_ANY_BASE_SLIDE, targetData))))
                    {
                        // マスコットIDの画像チェック
                        checker.ErrorCheck(() => {
                            return (false == ErrorCheckUtil.CheckNotBlankPictureSide(root, this.MascotId));
                        }, new TopicInfo(prefix, string.Format(ErrorMessage.ERRDLGMSG_NO_IMAGE_SLIDE, targetData)));
                    }
                }

                // Every ID is checked for format and range and, if that passes, for existence in
                // root. Messages carry the one-based position, so the third ID reads 3.
                for (int i = 0; i < this.ConditionIdList.Count; i++)
                {
                    if (false == checker.IsError(() => {
                        return ((false == ErrorCheckUtil.CheckIdFormat(this.ConditionIdList[i])) || (false == ErrorCheckUtil.CheckIntRange(this.ConditionIdList[i], 0, 99, true)));
                    }, new TopicInfo(prefix, string.Format(ErrorMessage.ERRDLGMSG_INVALID_VALUE_CONDITION_SLIDE, targetData, (i + 1)))))
                    {
                        checker.ErrorCheck(() => { return (false == ErrorCheckUtil.ExistsConditionData(root, this.ConditionIdList[i])); }, new TopicInfo(prefix, string.Format(Message.ERRMSG_COND_SLIDE_NOT_EXIST, targetData, (i + 1))));
                    }
                }

                // This runs after the loop, which does nothing for an empty list, so an empty list
                // yields only this error.
                checker.ErrorCheck(() => { return 0 >= this.ConditionIdList.Count; }, new TopicInfo(prefix, string.Format(Message.ERRMSG_EV_ANY_REP_SLIDE, targetData)));

                // Speed must be present before its range is read, because .Value on a null int?
                // throws InvalidOperationException.
                if (false == checker.IsError(() => {
                    return (false == this.Speed.HasValue);
                }, new TopicInfo(prefix, string.Format(ErrorMessage.ERRDLGMSG_NO_VALUE_SPEED_SLIDE, targetData))))
                {
                    checker.ErrorCheck(() => {
                        // Accepts 0 through 200 inclusive: 200 passes, while 201 and -1 fail.
                        return ((0 > this.Speed.Value) || (200 < this.Speed.Value));
                    }, new TopicInfo(prefix, string.Format(ErrorMessage.ERRDLGMSG_INVALID_VALUE_SPEED_SLIDE, targetData)));
                }
            }
        }

        /// <summary>
        /// Fix alternative: a mascot ID and a condition ID list, with no speed.
        /// </summary>
        public class FixRep
        {
            [XmlElement("mascot_id", Order = 1)]
            public string MascotId { get; set; }

            [XmlElement("condition_id", Order = 2)]
            public List<string> ConditionIdList { get; set; }

            public FixRep()
            {
                this.MascotId = string.Empty;
                this.ConditionIdList = new List<string>();
            }

            /// <summary>
            /// The four-argument form labels messages with the replace prefix and one-based index,
            /// for example 01 for index 0.
            /// </summary>
            public void Validation(MachiCharData root, ErrorChecker checker, int index, string prefix)
            {
                this.Validation(root, checker, index, prefix, string.Format(Message.EV_CMB_REP_PREFIX_N, (index + 1).ToString("00")));
            }

            public void Validation(MachiCharData root, ErrorChecker checker, int index, string prefix, string message)
            {
                // Same gated mascot checks as the slide alternative, but with the fix picture
                // lookup and fix messages.
                if (false == checker.IsError(() => {
                    return ((false == ErrorCheckUtil.CheckIdFormat(this.MascotId)) || (false == ErrorCheckUtil.CheckIntRange(this.MascotId, 0, 99, true)));
                }, new TopicInfo(prefix, string.Format(ErrorMessage.ERRDLGMSG_INVALID_VALUE_MASCOT_FIX, message))))
                {
                    if (false == checker.IsError(() => { return string.IsNullOrEmpty(this.MascotId); }, new TopicInfo(prefix, string.Format(Message.ERRMSG_EV_ANY_BASE_FIX, message))))
                    {
                        // マスコットIDの画像チェック
                        checker.ErrorCheck(() => {
                            return (false == ErrorCheckUtil.CheckNotBlankPictureFix(root, this.MascotId));
                        }, new TopicInfo(prefix, string.Format(ErrorMessage.ERRDLGMSG_NO_IMAGE_FIX, message)));
                    }
                }

                // Condition IDs are checked one by one. The loop captures i, so each lambda must
                // run before the loop advances.
                for (int i = 0; i < this.ConditionIdList.Count; i++)
                {
                    if (false == checker.IsError(() => {
                        return ((false == ErrorCheckUtil.CheckIdFormat(this.ConditionIdList[i])) || (false == ErrorCheckUtil.CheckIntRange(this.ConditionIdList[i], 0, 99, true)));
                    }, new TopicInfo(prefix, string.Format(ErrorMessage.ERRDLGMSG_INVALID_VALUE_CONDITION_FIX, message, (i + 1)))))
                    {
                        checker.ErrorCheck(() => { return (false == ErrorCheckUtil.ExistsConditionData(root, this.ConditionIdList[i])); }, new TopicInfo(prefix, string.Format(Message.ERRMSG_COND_FIX_NOT_EXIST, message, (i + 1))));
                    }
                }

                // An empty list skips the loop and reports only this error.
                checker.ErrorCheck(() => { return 0 >= this.ConditionIdList.Count; }, new TopicInfo(prefix, string.Format(Message.ERRMSG_EV_ANY_REP_FIX, message)));
            }
        }

        /// <summary>
        /// Random alternative: the same fields and speed range as the slide alternative, with
        /// random messages.
        /// </summary>
        public class RandomRep
        {
            [XmlElement("mascot_id", Order = 1)]
            public string MascotId { get; set; }

            [XmlElement("speed", Order = 2)]
            public int? Speed { get; set; }

            public bool ShouldSerializeSpeed()
            { return Speed.HasValue; }

            [XmlElement("condition_id", Order = 3)]
            public List<string> ConditionIdList { get; set; }

            public RandomRep()
            {
                this.MascotId = string.Empty;
                this.ConditionIdList = new List<string>();
                this.Speed = null;
            }

            public void Validation(MachiCharData root, ErrorChecker checker, int index, string prefix)
            {
                this.Validation(root, checker, index, prefix, string.Format(Message.EV_CMB_REP_PREFIX_N, (index + 1).ToString("00")));
            }

            public void Validation(MachiCharData root, ErrorChecker checker, int index, string prefix, string message)
            {
                if (false == checker.IsError(() => {
                    return ((false == ErrorCheckUtil.CheckIdFormat(this.MascotId)) || (false == ErrorCheckUtil.CheckIntRange(this.MascotId, 0, 99, true)));
                }, new TopicInfo(prefix, string.Format(ErrorMessage.ERRDLGMSG_INVALID_VALUE_MASCOT_RANDOM, message))))
                {
                    // The result is not used as a gate here, so once the format check has passed,
                    // the picture lookup below also runs when the ID is empty.
                    checker.IsError(() => { return string.IsNullOrEmpty(this.MascotId); }, new TopicInfo(prefix, string.Format(Message.ERRMSG_EV_ANY_BASE_RANDOM, message)));

                    // マスコットIDの画像チェック
                    checker.ErrorCheck(() => {
                        // Uses the same picture lookup and missing-image message as the slide
                        // alternative.
                        return (false == ErrorCheckUtil.CheckNotBlankPictureSide(root, this.MascotId));
                    }, new TopicInfo(prefix, string.Format(ErrorMessage.ERRDLGMSG_NO_IMAGE_SLIDE, message)));
                }

                // Each ID gets the format and range check, then the existence lookup, and is
                // reported by its one-based position.
                for (int i = 0; i < this.ConditionIdList.Count; i++)
                {
                    if (false == checker.IsError(() => {
                        return ((false == ErrorCheckUtil.CheckIdFormat(this.ConditionIdList[i])) || (false == ErrorCheckUtil.CheckIntRange(this.ConditionIdList[i], 0, 99, true)));
                    }, new TopicInfo(prefix, string.Format(ErrorMessage.ERRDLGMSG_INVALID_VALUE_CONDITION_RANDOM, message, (i + 1)))))
                    {
                        checker.ErrorCheck(() => { return (false == ErrorCheckUtil.ExistsConditionData(root, this.ConditionIdList[i])); }, new TopicInfo(prefix, string.Format(Message.ERRMSG_COND_RANDOM_NOT_EXIST, message, (i + 1))));
                    }
                }

                // As in the other alternatives, an empty list is reported once after the loop.
                checker.ErrorCheck(() => { return 0 >= this.ConditionIdList.Count; }, new TopicInfo(prefix, string.Format(Message.ERRMSG_EV_ANY_REP_RANDOM, message)));
                
                // The presence check guards the range check, so a missing speed reports one error
                // and never reads Value.
                if (false == checker.IsError(() => {
                    return (false == this.Speed.HasValue);
                }, new TopicInfo(prefix, string.Format(ErrorMessage.ERRDLGMSG_NO_VALUE_SPEED_RANDOM, message))))
                {
                    checker.ErrorCheck(() => {
                        return ((0 > this.Speed.Value) || (200 < this.Speed.Value));
                    }, new TopicInfo(prefix, string.Format(ErrorMessage.ERRDLGMSG_INVALID_VALUE_SPEED_RANDOM, message)));
                }
            }
        }
    }
}
