/*
 * Describes the event section of a character settings document as classes that XmlSerializer reads
 * and writes, together with the checks run on that data. EventData holds one member per event
 * kind, most of them optional and left null when absent. Its Validation walks those members in a
 * fixed order, handing the root MachiCharData and one shared ErrorChecker to each part. The base
 * classes for default, common, voice and duplicated events each hold a base list and an optional
 * replace list, cap both at 99 entries and pass each entry its index and the label from
 * GetEventType. ConditionData checks its own id, date and time fields against the same checker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using MachiCharTool.Messages;
using MachiCharTool.Common;
using MachiCharTool.Exceptions;

namespace MachiCharTool.Data
{
    /// <summary>
    /// One condition entry keyed by the id attribute; every criterion is nullable so that an unset
    /// criterion is left out of the XML rather than written as a default value.
    /// </summary>
    public class ConditionData
    {
        #region プロパティ
        [XmlAttribute("id")]
        public string SerialNo { get; set; }

        /// <summary>
        /// The ShouldSerializeXxx methods follow the XmlSerializer convention: when one returns
        /// false the matching element is omitted, so a null Year, Month, Day, Season or Week
        /// produces no element at all.
        /// </summary>
        [XmlElement("year", Order = 1)]
        public int? Year { get; set; }
        public bool ShouldSerializeYear()
        {
            return Year != null;
        }

        [XmlElement("month", Order = 2)]
        public int? Month { get; set; }
        public bool ShouldSerializeMonth()
        {
            return Month != null;
        }

        [XmlElement("day", Order = 3)]
        public int? Day { get; set; }
        public bool ShouldSerializeDay()
        {
            return Day != null;
        }

        [XmlElement("season", Order = 4)]
        public int? Season { get; set; }
        public bool ShouldSerializeSeason()
        {
            return Season != null;
        }

        [XmlElement("week", Order = 5)]
        public int? Week { get; set; }
        public bool ShouldSerializeWeek()
        {
            return Week != null;
        }

        /// <summary>
        /// StartTime and EndTime need no ShouldSerialize method because XmlSerializer already omits
        /// an element for a null string.
        /// </summary>
        [XmlElement("start_time", Order = 6)]
        public string StartTime { get; set; }

        [XmlElement("end_time", Order = 7)]
        public string EndTime { get; set; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Starts with an empty id and every criterion null, which is the state the no-setting
        /// check in Validation reports unless the id falls in the range described there.
        /// </summary>
        public ConditionData()
        {
            this.SerialNo = string.Empty;
            this.Year = null;
            this.Month = null;
            this.Day = null;
            this.Season = null;
            this.Week = null;
            this.StartTime = null;
            this.EndTime = null;
        }
        #endregion

        #region 共通メソッド
        /// <summary>
        /// Runs every check on this condition against the shared checker; each delegate returns
        /// true when its case is faulty, and the TopicInfo pairs a bracketed label with the message
        /// to show.
        /// </summary>
        public void Validation(MachiCharData root, ErrorChecker checker)
        {
            // Label for messages about this entry: the content name followed directly by the id
            // inside one pair of brackets, so id 3 gives [name3]. The id checks that follow use
            // the name alone because the id itself may be missing or malformed.
            String IdCondPrefix = string.Format("[{0}{1}]", Message.COND_CONTENT_NAME, this.SerialNo);

            // ID入力チェック
            checker.IsError(delegate ()
            {
                return string.IsNullOrEmpty(this.SerialNo);
            }, new TopicInfo(string.Format("[{0}]", Message.COND_CONTENT_NAME), ErrorMessage.ERRDLGMSG_NO_VALUE));

            // ID形式チェック
            checker.ErrorCheck(delegate ()
            {
                // An empty id is already reported by the presence check above, so this format
                // check returns false for it instead of adding a second message for the same
                // field.
                if (!string.IsNullOrEmpty(this.SerialNo))
                {
                    return !ErrorCheckUtil.CheckIdFormat(this.SerialNo);
                }
                else
                {
                    return false;
                }
            }, new TopicInfo(string.Format("[{0}]", Message.COND_CONTENT_NAME), ErrorMessage.ERRDLGMSG_INCALID_VALUE));

            // ID範囲チェック
            checker.ErrorCheck(delegate ()
            {
                // The id is checked against the bounds 0 and 99.
                return !ErrorCheckUtil.CheckIntRange(this.SerialNo, 0, 99, true);
            }, new TopicInfo(string.Format("[{0}]", Message.COND_CONTENT_NAME), ErrorMessage.ERRDLGMSG_RANGE_COND));

            //設定なしチェック
            checker.ErrorCheck(delegate ()
            {
                // Reports an entry whose seven criteria are all null, except when the id parses as
                // an integer that is at least NoChildSerial and below StaticSerial; only such ids
                // may carry no criteria. A non-numeric id with no criteria is therefore always
                // reported.
                int id;
                return this.Year == null && this.Month == null && this.Day == null && this.Season == null &&
                    this.Week == null && this.StartTime == null && this.EndTime == null &&
                    (!int.TryParse(this.SerialNo, out id) || id < (int)MachiCharDef.DetailData.NoChildSerial || !(id < (int)MachiCharDef.DetailData.StaticSerial));
            }, new TopicInfo(IdCondPrefix, Message.ERRMSG_COND_ANY_SETTING));

            // 年形式チェック
            checker.ErrorCheck(delegate ()
            {
                return !ErrorCheckUtil.CheckCondYearFormat(this.Year);
            }, new TopicInfo(IdCondPrefix + string.Format("[{0}]", Message.LBL_YEAR), ErrorMessage.ERRDLGMSG_INVALID_FORMAT_STRING));

            // 月形式チェック
            checker.ErrorCheck(delegate ()
            {
                return !ErrorCheckUtil.CheckCondMonthFormat(this.Month);
            }, new TopicInfo(IdCondPrefix + string.Format("[{0}]", Message.LBL_MONTH), ErrorMessage.ERRDLGMSG_INVALID_FORMAT_STRING));

            // 日形式チェック
            checker.ErrorCheck(delegate ()
            {
                return !ErrorCheckUtil.CheckCondDayFormat(this.Day);
            }, new TopicInfo(IdCondPrefix + string.Format("[{0}]", Message.LBL_DAY), ErrorMessage.ERRDLGMSG_INVALID_FORMAT_STRING));

            // 日付形式チェック
            checker.ErrorCheck(delegate ()
            {
                // Besides the single-field checks, year, month and day are also checked together,
                // so a combination that is invalid as a whole gets its own message.
                return !ErrorCheckUtil.CheckCondDateFormat(this.Year, this.Month, this.Day);
            }, new TopicInfo(IdCondPrefix, Message.ERRMSG_COND_INVALID_DATE));

            // 季節形式チェック
            checker.ErrorCheck(delegate ()
            {
                return !ErrorCheckUtil.CheckCondSeasonFormat(this.Season);
            }, new TopicInfo(IdCondPrefix + string.Format("[{0}]", Message.CMB_SEASON_TITLE), ErrorMessage.ERRDLGMSG_INVALID_FORMAT_STRING));

            // 週形式チェック
            checker.ErrorCheck(delegate ()
            {
                return !ErrorCheckUtil.CheckCondWeekFormat(this.Week);
            }, new TopicInfo(IdCondPrefix + string.Format("[{0}]", Message.CMB_WEEK_TITLE), ErrorMessage.ERRDLGMSG_INVALID_FORMAT_STRING));

            // 時間形式チェック
            checker.ErrorCheck(delegate ()
            {
                // The time checks go from the presence of the start and end pair, to the range of
                // each value alone, to how the two relate to each other.
                return !ErrorCheckUtil.CheckCondTimeFormat(this.StartTime, this.EndTime);
            }, new TopicInfo(IdCondPrefix + string.Format("[{0}]", Message.LBL_CONDITION_TIME), ErrorMessage.ERRDLGMSG_NO_VALUE));

            // 開始時間範囲チェック
            checker.ErrorCheck(delegate ()
            {
                return !ErrorCheckUtil.CheckCondTimeRange(this.StartTime);
            }, new TopicInfo(IdCondPrefix + string.Format("[{0}]", Message.LBL_COND_START_TIME), ErrorMessage.ERRDLGMSG_INCALID_VALUE));

            // 終了時間範囲チェック
            checker.ErrorCheck(delegate ()
            {
                return !ErrorCheckUtil.CheckCondTimeRange(this.EndTime);
            }, new TopicInfo(IdCondPrefix + string.Format("[{0}]", Message.LBL_COND_END_TIME), ErrorMessage.ERRDLGMSG_INCALID_VALUE));

            // 時間範囲関係チェック
            checker.ErrorCheck(delegate ()
            {
                return !ErrorCheckUtil.CheckCondTimeValid(this.StartTime, this.EndTime);
            }, new TopicInfo(IdCondPrefix, Message.ERRMSG_COND_INVALID_TIME));
        }
        #endregion
    }

    /// <summary>
    /// Root of the event section; each property maps to one child element in the sequence fixed by
    /// the Order values, and list properties repeat their element once per item.
    /// </summary>
    public class EventData : SerializeDataBase
    {
        #region プロパティ
        [XmlElement("default", Order = 1)]
        public DefaultEvent Default { get; set; }

        [XmlElement("startup", Order = 2)]
        public StartupEvent Startup { get; set; }

        [XmlElement("recognizing", Order = 3)]
        public RecognizingEvent Recognizing { get; set; }

        [XmlElement("processing", Order = 4)]
        public ProcessingEvent Processing { get; set; }

        /// <summary>
        /// Conversation entries appear as repeated sibling conversation elements; Validation
        /// requires their EventNo values to be unique.
        /// </summary>
        [XmlElement("conversation", Order = 5)]
        public List<ConversationEvent> ConversationList { get; set; }

        [XmlElement("alarm", Order = 6)]
        public AlarmEvent Alarm { get; set; }

        [XmlElement("information", Order = 7)]
        public List<InformationEvent> InformationList { get; set; }

        [XmlElement("today", Order = 8)]
        public ScheduleEvent Schedule { get; set; }

        [XmlElement("missed_call", Order = 9)]
        public AbsenceEvent Absence { get; set; }

        [XmlElement("unread_mail", Order = 10)]
        public List<UnreadMailEvent> UnreadMailList { get; set; }

        [XmlElement("receive_mail", Order = 11)]
        public ReceiveMailEvent ReceiveMail { get; set; }

        [XmlElement("evacuating", Order = 12)]
        public EvacuatingEvent Evacuating { get; set; }

        [XmlElement("evacuated", Order = 13)]
        public EvacuatedEvent Evacuated { get; set; }

        [XmlElement("weather", Order = 14)]
        public WeatherEvent Weather { get; set; }

        [XmlElement("headset", Order = 15)]
        public HeadsetEvent Headset { get; set; }

        [XmlElement("charge", Order = 16)]
        public ChargeEvent Charge { get; set; }

        [XmlElement("battery_temperature", Order = 17)]
        public BatteryTemperatureEvent BatteryTemperature { get; set; }

        [XmlElement("illuminance", Order = 18)]
        public IlluminanceEvent Illuminance { get; set; }

        [XmlElement("screen_on", Order = 19)]
        public ScreenOnEvent ScreenOn { get; set; }

        [XmlElement("shake", Order = 20)]
        public List<ShakeEvent> ShakeEventList { get; set; }
        /// <summary>
        /// Follows the XmlSerializer XxxSpecified convention for ShakeEventList, is kept out of the
        /// XML itself by XmlIgnore, and is switched by Clone.
        /// </summary>
        [XmlIgnore]
        public bool ShakeEventListSpecified;

        [XmlElement("encircled", Order = 21)]
        public EncircledEvent Encircled { get; set; }

        #endregion

        #region コンストラクタ
        /// <summary>
        /// Only Default and the conversation and information lists are created here; every other
        /// event starts null so that an element absent from the file stays absent after a save, and
        /// each is validated only when present.
        /// </summary>
        public EventData() : base()
        {
            this.Default = new DefaultEvent();
            this.ConversationList = new List<ConversationEvent>();
            this.InformationList = new List<InformationEvent>();

            this.Startup = null;
            this.Recognizing = null;
            this.Processing = null;
            this.Alarm = null;
            this.Schedule = null;
            this.Absence = null;
            this.UnreadMailList = null;
            this.ReceiveMail = null;
            this.Evacuating = null;
            this.Evacuated = null;
            this.Weather = null;
            this.Encircled = null;
            this.Headset = null;
            this.ScreenOn = null;
            this.Charge = null;
            this.BatteryTemperature = null;
            this.Illuminance = null;
            this.ShakeEventList = null;
        }
        #endregion

        #region 共通メソッド
        /// <summary>
        /// Validates with the voice events included.
        /// </summary>
        public void Validation(MachiCharData root, ErrorChecker checker)
        {
            this.Validation(root, checker, true);
        }

        /// <summary>
        /// Walks the events in a fixed order through one checker. Default is validated without a
        /// null check; Startup, Recognizing, Processing and the conversation list only when
        /// isContainsVoiceData is true; every other event only when non-null. Alarm, Schedule,
        /// Absence and ReceiveMail pass false then true to their child checks, while Evacuating,
        /// Evacuated, ScreenOn and Encircled pass false twice.
        /// </summary>
        public void Validation(MachiCharData root, ErrorChecker checker, bool isContainsVoiceData)
        {
            this.Default.Validation(root, checker);

            if (isContainsVoiceData)
            {
                if (this.Startup != null)
                {
                    this.Startup.Validation(root, checker, false);
                }

                if (this.Recognizing != null)
                {
                    this.Recognizing.Validation(root, checker, false);
                }

                if (this.Processing != null)
                {
                    this.Processing.Validation(root, checker, false);
                }

                if (this.ConversationList != null)
                {
                    // 会話イベント個数チェック
                    checker.ErrorCheck(() => this.ConversationList.Count > 100, new TopicInfo(Message.ERRDLG_PREFIX_CONVERSATIONEVENT, string.Format(ErrorMessage.ERRDLGMSG_VALUE_LIMITOVER, Message.EV_LBL_TYPE_INFORMATION)));

                    // More than 100 conversation events is reported once. Inside the loop an event
                    // counts as a duplicate when any entry in the list shares its EventNo; with
                    // two events both numbered 5 the check fires at both indexes, so each of the
                    // pair gets a message. Each event is then validated with true as its child
                    // flag.
                    for (int i = 0; i < this.ConversationList.Count; i++)
                    {
                        // 発生原因(ID)重複チェック
                        checker.ErrorCheck(() => this.ConversationList.Where(x => x.EventNo == this.ConversationList[i].EventNo).Count() > 1,
                            new TopicInfo(this.ConversationList[i].GetEventType(), string.Format(ErrorMessage.ERRDLGMSG_REPEAT_INFO, this.ConversationList[i].EventNo)));

                        this.ConversationList[i].Validation(root, checker, true);
                    }
                }
            }

            if (this.Alarm != null)
            {
                this.Alarm.Validation(root, checker, false, true);
            }

            if (this.Schedule != null)
            {
                this.Schedule.Validation(root, checker, false, true);
            }

            if (this.Absence != null)
            {
                this.Absence.Validation(root, checker, false, true);
            }

            if (this.UnreadMailList != null)
            {
                // 個数チェック
                checker.ErrorCheck(() => this.UnreadMailList.Count > 100, new TopicInfo(Message.ERRDLG_PREFIX_UNREADMAINEVENT, string.Format(ErrorMessage.ERRDLGMSG_VALUE_LIMITOVER, Message.EV_LBL_TYPE_UNREAD)));

                // For each unread-mail entry, a threshold, when present, must lie between 0 and
                // 65535 and must not repeat. Nullable equality treats two missing thresholds as
                // equal, so two entries without one are reported as duplicates with an empty
                // number in the message; a present value is shown with two digits, 7 as 07.
                for (int i = 0; i < this.UnreadMailList.Count; i++)
                {
                    // 未読件数値範囲チェック
                    checker.IsError(() => this.UnreadMailList[i].UnreadCnt.HasValue && !ErrorCheckUtil.CheckIntRange(this.UnreadMailList[i].UnreadCnt.Value, 0, 65535),
                        new TopicInfo(Message.ERRDLG_PREFIX_UNREADMAINEVENT, ErrorMessage.ERRDLGMSG_RANGE_MAIL));

                    // 発生原因(ID)重複チェック
                    checker.IsError(() => (this.UnreadMailList.Where(x => x.UnreadCnt == this.UnreadMailList[i].UnreadCnt).Count() > 1),
                        new TopicInfo(Message.ERRDLG_PREFIX_UNREADMAINEVENT, string.Format(ErrorMessage.ERRDLGMSG_REPEAT_MAIL, this.UnreadMailList[i].UnreadCnt.HasValue ? this.UnreadMailList[i].UnreadCnt.Value.ToString("00") : string.Empty)));

                    this.UnreadMailList[i].Validation(root, checker, true, true);
                }
            }

            if (this.ReceiveMail != null)
            {
                this.ReceiveMail.Validation(root, checker, false, true);
            }

            if (this.Evacuating != null)
            {
                this.Evacuating.Validation(root, checker, false, false);
            }

            if (this.Evacuated != null)
            {
                this.Evacuated.Validation(root, checker, false, false);
            }

            if (this.Headset != null)
            {
                this.Headset.Validation(root, checker);
            }

            if (this.Charge != null)
            {
                this.Charge.Validation(root, checker);
            }

            if (this.BatteryTemperature != null)
            {
                this.BatteryTemperature.Validation(root, checker);
            }

            if (this.Illuminance != null)
            {
                this.Illuminance.Validation(root, checker);
            }

            if (this.ShakeEventList != null)
            {
                // 個数チェック
                checker.ErrorCheck(() => this.ShakeEventList.Count > 1000, new TopicInfo(Message.ERRDLG_PREFIX_SHAKEEVENT, string.Format(ErrorMessage.ERRDLGMSG_VALUE_LIMITOVER, Message.EV_LBL_TYPE_SHAKE)));

                // Shake ids must lie between 0 and 999 and be unique, which allows at most 1000
                // entries, the same figure as the count limit checked before the loop.
                for (int i = 0; i < this.ShakeEventList.Count; i++)
                {
                    // 値範囲チェック
                    checker.IsError(() => !ErrorCheckUtil.CheckIntRange(this.ShakeEventList[i].ShakeId, 0, 999, true),
                        new TopicInfo(Message.ERRDLG_PREFIX_INFORMENTIONEVENT, ErrorMessage.ERRDLGMSG_RANGE_SHAKE));

                    // 番号重複チェック
                    checker.IsError(() => (this.ShakeEventList.Where(x => x.ShakeId == this.ShakeEventList[i].ShakeId).Count() > 1),
                        new TopicInfo(Message.ERRDLG_PREFIX_SHAKEEVENT, string.Format(ErrorMessage.ERRDLGMSG_REPEAT_SHAKE, this.ShakeEventList[i].ShakeId)));

                    this.ShakeEventList[i].Validation(root, checker);
                }
            }

            if (this.ScreenOn != null)
            {
                this.ScreenOn.Validation(root, checker, false, false);
            }

            if (this.Encircled != null)
            {
                this.Encircled.Validation(root, checker, false, false);
            }

            if (this.Weather != null)
            {
                this.Weather.Validation(root, checker);
            }

            if (this.InformationList != null)
            {
                // 個数チェック
                checker.ErrorCheck(() => this.InformationList.Count > 53, new TopicInfo(Message.ERRDLG_PREFIX_INFORMENTIONEVENT, string.Format(ErrorMessage.ERRDLGMSG_VALUE_LIMITOVER, Message.EV_LBL_TYPE_INFORMATION)));

                // ActionNo values must lie between 0 and 52, so only 53 distinct numbers exist,
                // matching the count limit of 53 before the loop; a repeated ActionNo is reported
                // once for each entry that carries it.
                for (int i = 0; i < this.InformationList.Count; i++)
                {
                    // 値範囲チェック
                    checker.IsError(() => !ErrorCheckUtil.CheckIntRange(this.InformationList[i].ActionNo, 0, 52, true),
                        new TopicInfo(Message.ERRDLG_PREFIX_INFORMENTIONEVENT, ErrorMessage.ERRDLGMSG_RANGE_INFO));

                    // 番号重複チェック
                    checker.ErrorCheck(() => (this.InformationList.Where(x => x.ActionNo == this.InformationList[i].ActionNo).Count() > 1),
                        new TopicInfo(Message.ERRDLG_PREFIX_INFORMENTIONEVENT, string.Format(ErrorMessage.ERRDLGMSG_REPEAT_INFO, this.InformationList[i].ActionNo)));

                    this.InformationList[i].Validation(root, checker, true, true);
                }
            }
        }

        /// <summary>
        /// Clears ShakeEventListSpecified on this object only while base.Clone runs, then sets it
        /// true on both this object and the clone. A non-empty shake list on the clone is then
        /// replaced by a new list of per-item clones, so the two objects hold separate ShakeEvent
        /// instances; for a null or empty list the clone keeps whatever base.Clone gave it.
        /// </summary>
        public override object Clone()
        {
            this.ShakeEventListSpecified = false;
            EventData clone = (EventData)base.Clone();
            this.ShakeEventListSpecified = true;
            clone.ShakeEventListSpecified = true;
            if (this.ShakeEventList != null && this.ShakeEventList.Count > 0)
            {
                clone.ShakeEventList = new List<ShakeEvent>();
                foreach (ShakeEvent se in this.ShakeEventList)
                {
                    clone.ShakeEventList.Add((ShakeEvent)se.Clone());
                }
            }
            return clone;
        }
        #endregion
    }

    #region デフォルト共通クラス
    /// <summary>
    /// Base and replace lists for the default event; the base list starts empty and the replace
    /// list null, so no replace element is written until entries are added.
    /// </summary>
    public class CommonDefaultEvent : SerializeDataBase
    {
        #region プロパティ
        [XmlElement("base", Order = 1)]
        public List<BaseDefault> BaseDataList { get; set; }

        [XmlElement("replace", Order = 2)]
        public List<ReplaceDefault> ReplaceDataList { get; set; }
        #endregion

        #region コンストラクタ
        public CommonDefaultEvent()
            : base()
        {
            this.BaseDataList = new List<BaseDefault>();
            this.ReplaceDataList = null;
        }
        #endregion

        #region 共通メソッド
        /// <summary>
        /// Caps the base list at 99 entries and validates each entry with its index and the event
        /// label. The replace list is examined only when it has entries; then the base list must
        /// not be empty and the replace list is capped at 99 as well. An empty base list with a
        /// null or empty replace list raises nothing here.
        /// </summary>
        public void Validation(MachiCharData root, ErrorChecker checker)
        {
            // 基本設定個数チェック
            checker.ErrorCheck(() => this.BaseDataList.Count > 99, new TopicInfo(this.GetEventType(), string.Format(ErrorMessage.ERRDLGMSG_VALUE_LIMITOVER, Message.EV_CMB_BASE_PREFIX)));

            for (int i = 0; i < this.BaseDataList.Count; i++)
            {
                this.BaseDataList[i].Validation(root, checker, i, this.GetEventType());
            }

            if (this.ReplaceDataList != null && this.ReplaceDataList.Count > 0)
            {
                // 基本音声設定空白チェック
                checker.ErrorCheck(() => this.BaseDataList.Count <= 0, new TopicInfo(this.GetEventType(), Message.ERRMSG_EV_BLANK_BASE));

                // 置き換え音声設定個数チェック
                checker.ErrorCheck(() => this.ReplaceDataList.Count > 99, new TopicInfo(this.GetEventType(), string.Format(ErrorMessage.ERRDLGMSG_VALUE_LIMITOVER, Message.EV_CMB_REP_PREFIX)));

                for (int i = 0; i < this.ReplaceDataList.Count; i++)
                {
                    this.ReplaceDataList[i].Validation(root, checker, i, this.GetEventType());
                }
            }
        }

        /// <summary>
        /// Label used as the prefix of every message from this class; the base returns an empty
        /// string and subclasses return their own prefix.
        /// </summary>
        public virtual string GetEventType()
        {
            return string.Empty;
        }
        #endregion
    }
    #endregion

    #region 共通クラス
    /// <summary>
    /// Event settings with an optional threshold element, written only when UnreadCnt is set, plus
    /// base and replace lists.
    /// </summary>
    public class CommonEvent : SerializeDataBase
    {
        #region プロパティ
        [XmlElement("threshold", Order = 1)]
        public int? UnreadCnt { get; set; }
        public bool ShouldSerializeUnreadCnt()
        {
            return this.UnreadCnt != null;
        }

        [XmlElement("base", Order = 2)]
        public List<BaseCommon> BaseDataList { get; set; }

        [XmlElement("replace", Order = 3)]
        public List<ReplaceCommon> ReplaceDataList { get; set; }
        #endregion

        #region コンストラクタ
        public CommonEvent()
            : base()
        {
            this.BaseDataList = new List<BaseCommon>();
            this.ReplaceDataList = null;
        }
        #endregion

        #region 共通メソッド
        /// <summary>
        /// bChildEvent decides when an empty base list is reported: for a child event always, for a
        /// top-level event only when the replace list has at least one entry. A top-level event
        /// with no base entries and a null replace list passes, while a child event with no base
        /// entries fails even with no replace list. requiresPopup is passed on only to the base
        /// entries.
        /// </summary>
        public virtual void Validation(MachiCharData root, ErrorChecker checker, bool bChildEvent, bool requiresPopup)
        {
            // 基本音声設定空白チェック
            checker.IsError(() => (!bChildEvent && this.BaseDataList.Count <= 0 && this.ReplaceDataList != null && this.ReplaceDataList.Count > 0) || (bChildEvent && this.BaseDataList.Count <= 0), new TopicInfo(this.GetEventType(), Message.ERRMSG_EV_BLANK_BASE));

            // 基本音声設定個数チェック
            checker.ErrorCheck(() => this.BaseDataList.Count > 99, new TopicInfo(this.GetEventType(), string.Format(ErrorMessage.ERRDLGMSG_VALUE_LIMITOVER, Message.EV_CMB_BASE_PREFIX)));

            for (int i = 0; i < this.BaseDataList.Count; i++)
            {
                this.BaseDataList[i].Validation(root, checker, i, this.GetEventType(), requiresPopup);
            }

            // Unlike CommonDefaultEvent, the replace list is checked whenever it is non-null, even
            // when empty; the empty-base case was already handled by the first check.
            if (this.ReplaceDataList != null)
            {
                // 置き換え設定個数チェック
                checker.IsError(() => this.ReplaceDataList.Count > 99, new TopicInfo(this.GetEventType(), string.Format(ErrorMessage.ERRDLGMSG_VALUE_LIMITOVER, Message.EV_CMB_REP_PREFIX)));

                for (int i = 0; i < this.ReplaceDataList.Count; i++)
                {
                    this.ReplaceDataList[i].Validation(root, checker, i, this.GetEventType());
                }
            }
        }

        public virtual string GetEventType()
        {
            return string.Empty;
        }
        #endregion
    }
    #endregion

    #region 音声有りイベント共通クラス
    /// <summary>
    /// Base and replace lists for events that carry voice data; its Validation checks counts and
    /// entries only and reports nothing for an empty base list.
    /// </summary>
    public class VoiceCommonEvent : SerializeDataBase
    {
        #region プロパティ
        [XmlElement("base", Order = 1)]
        public List<BaseVoice> BaseDataList { get; set; }

        [XmlElement("replace", Order = 2)]
        public List<ReplaceVoice> ReplaceDataList { get; set; }
        #endregion

        #region コンストラクタ
        public VoiceCommonEvent()
            : base()
        {
            this.BaseDataList = new List<BaseVoice>();
            this.ReplaceDataList = null;
        }
        #endregion

        #region 共通メソッド
        /// <summary>
        /// Both lists are null-checked before use, so a null list is skipped instead of being
        /// counted.
        /// </summary>
        public virtual void Validation(MachiCharData root, ErrorChecker checker, bool bChildEvent)
        {
            // 基本音声設定個数チェック
            if (this.BaseDataList != null)
            {
                checker.IsError(() => this.BaseDataList.Count > 99, new TopicInfo(this.GetEventType(), string.Format(ErrorMessage.ERRDLGMSG_VALUE_LIMITOVER, Message.EV_CMB_BASE_PREFIX)));

                for (int i = 0; i < this.BaseDataList.Count; i++)
                {
                    this.BaseDataList[i].Validation(root, checker, i, this.GetEventType());
                }
            }

            if (this.ReplaceDataList != null)
            {
                // 置き換え設定個数チェック
                checker.IsError(() => this.ReplaceDataList.Count > 99, new TopicInfo(this.GetEventType(), string.Format(ErrorMessage.ERRDLGMSG_VALUE_LIMITOVER, Message.EV_CMB_REP_PREFIX)));

                for (int i = 0; i < this.ReplaceDataList.Count; i++)
                {
                    this.ReplaceDataList[i].Validation(root, checker, i, this.GetEventType());
                }
            }
        }

        public virtual string GetEventType()
        {
            return string.Empty;
        }
        #endregion
    }
    #endregion

    #region 重複イベント共通クラス
    /// <summary>
    /// Generic base for events whose entries derive from BaseDuplicated and ReplaceDuplicated; the
    /// constraints let Validation call the same index-and-label Validation on each entry whatever
    /// the concrete types are.
    /// </summary>
    public class DuplicatedCommonEvent<Tbase, Treplace> : SerializeDataBase
                                    where Tbase : BaseDuplicated where Treplace : ReplaceDuplicated
    {
        #region プロパティ
        [XmlElement("base", Order = 1)]
        public List<Tbase> BaseDataList { get; set; }

        [XmlElement("replace", Order = 2)]
        public List<Treplace> ReplaceDataList { get; set; }
        #endregion

        #region コンストラクタ
        public DuplicatedCommonEvent()
            : base()
        {
            this.BaseDataList = new List<Tbase>();
            this.ReplaceDataList = null;
        }
        #endregion

        #region 共通メソッド
        /// <summary>
        /// Same rules as CommonDefaultEvent: at most 99 entries per list, and an empty base list is
        /// reported only when replace entries exist.
        /// </summary>
        public void Validation(MachiCharData root, ErrorChecker checker)
        {
            // 基本音声設定個数チェック
            checker.ErrorCheck(() => this.BaseDataList.Count > 99, new TopicInfo(this.GetEventType(), string.Format(ErrorMessage.ERRDLGMSG_VALUE_LIMITOVER, Message.EV_CMB_BASE_PREFIX)));

            for (int i = 0; i < this.BaseDataList.Count; i++)
            {
                this.BaseDataList[i].Validation(root, checker, i, this.GetEventType());
            }

            if (this.ReplaceDataList != null && this.ReplaceDataList.Count > 0)
            {
                // 基本音声設定空白チェック
                checker.ErrorCheck(() => this.BaseDataList.Count <= 0, new TopicInfo(this.GetEventType(), Message.ERRMSG_EV_BLANK_BASE));

                // 置き換え音声設定個数チェック
                checker.ErrorCheck(() => this.ReplaceDataList.Count > 99, new TopicInfo(this.GetEventType(), string.Format(ErrorMessage.ERRDLGMSG_VALUE_LIMITOVER, Message.EV_CMB_REP_PREFIX)));

                for (int i = 0; i < this.ReplaceDataList.Count; i++)
                {
                    this.ReplaceDataList[i].Validation(root, checker, i, this.GetEventType());
                }
            }
        }

        public virtual string GetEventType()
        {
            return string.Empty;
        }
        #endregion
    }
    #endregion

    #region デフォルトイベントクラス
    /// <summary>
    /// Each subclass below only supplies the prefix that labels its messages; data and checks come
    /// from its base class.
    /// </summary>
    public class DefaultEvent : CommonDefaultEvent
    {
        public override string GetEventType()
        {
            return Message.ERRDLG_PREFIX_DEFAULTEVENT;
        }
    }
    #endregion

    #region 起動イベントクラス
    /// <summary>
    /// Startup, Recognizing and Processing share VoiceCommonEvent and are validated by EventData
    /// only when voice data is included.
    /// </summary>
    public class StartupEvent : VoiceCommonEvent
    {
        public override string GetEventType()
        {
            return Message.ERRDLG_PREFIX_STARTUPEVENT;
        }
    }
    #endregion

    #region 音声認識開始イベントクラス
    public class RecognizingEvent : VoiceCommonEvent
    {
        public override string GetEventType()
        {
            return Message.ERRDLG_PREFIX_RECOGNIZINGEVENT;
        }
    }
    #endregion

    #region 認識処理中イベントクラス
    public class ProcessingEvent : VoiceCommonEvent
    {
        public override string GetEventType()
        {
            return Message.ERRDLG_PREFIX_PROCESSINGEVENT;
        }
    }
    #endregion
}
