/*
 * Defines the event types that get their validation and XML mapping from CommonEvent,
 * VoiceCommonEvent, CommonDefaultEvent and DuplicatedCommonEvent. Each overrides GetEventType to
 * supply the heading under which its errors are reported. Most types return a fixed message
 * constant, while the conversation, information, unread-mail and shake events build a numbered
 * heading from their own attribute or count. The information and unread-mail events check their
 * key value first and only then run the inherited validation with the popup flag set to true. The
 * shake event adds its own ID, URL and intent checks around the inherited two-argument validation.
 * The conversation, information and unread-mail headings parse or dereference their key directly,
 * so they throw when that key is empty, non-numeric or null.
 */
using System.Xml.Serialization;

namespace MachiCharTool.Data
{
    /// <summary>
    /// 会話イベントクラス
    /// </summary>
    public class ConversationEvent : VoiceCommonEvent
    {
        /// <summary>
        /// XMLの<event>要素に対応する属性。
        /// 会話の番号
        /// </summary>
        [XmlAttribute("event")]
        public string EventNo { get; set; }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public ConversationEvent()
        {
            // EventNo starts empty, which int.Parse in GetEventType rejects with a FormatException
            // until the attribute is read or set.
            EventNo = string.Empty;
        }

        /// <summary>
        /// イベントタイプ文字列の取得
        /// </summary>
        /// <returns>イベントタイプ文字列</returns>
        public override string GetEventType()
        {
            // EventNo "3" gives "03" and "12" stays "12". Leading zeros or surrounding spaces are
            // normalised by the parse, so "007" becomes "07", and a non-numeric value throws.
            return string.Format(MachiCharTool.Messages.Message.ERRDLG_PREFIX_CONVERSATIONEVENT_N, int.Parse(EventNo).ToString("00"));
        }
    }

    /// <summary>
    /// アラームイベントクラス
    /// </summary>
    public class AlarmEvent : CommonEvent
    {
        /// <summary>
        /// イベントタイプ文字列の取得
        /// </summary>
        /// <returns>イベントタイプ文字列</returns>
        public override string GetEventType()
        {
            // Alarm events carry no number, so the heading is the constant alone and all
            // validation is inherited.
            return MachiCharTool.Messages.Message.ERRDLG_PREFIX_ALERMEVENT;
        }
    }

    /// <summary>
    /// 情報通知イベントクラス
    /// </summary>
    public class InformationEvent : CommonEvent
    {
        /// <summary>
        /// XMLの<event>要素に対応する属性。
        /// フォルダ番号
        /// </summary>
        [XmlAttribute("action")]
        public string ActionNo { get; set; }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public InformationEvent()
        {
            // Starting empty means an information event with no action attribute fails the first
            // check in Validation.
            ActionNo = string.Empty;
        }

        /// <summary>
        /// バリデーション
        /// </summary>
        /// <param name="root">ルート</param>
        /// <param name="checker">チェック</param>
        /// <param name="bChildEvent">子供のイベント</param>
        /// <param name="requiresPopup">ポップアップが必要か</param>
        public override void Validation(MachiCharData root, Exceptions.ErrorChecker checker, bool bChildEvent, bool requiresPopup)
        {
            // The checks nest so that the inherited validation runs only for a present,
            // well-formed ActionNo; an empty value reports the no-value message and stops there.
            // The base call passes true for requiresPopup whatever the caller passed in.
            if (!checker.IsError(
                    () => string.IsNullOrEmpty(ActionNo),
                    new Exceptions.TopicInfo(Messages.Message.ERRDLG_PREFIX_INFORMENTIONEVENT, Messages.ErrorMessage.ERRDLGMSG_NO_VALUE)))
            {
                if (!checker.IsError(
                    () => !Common.ErrorCheckUtil.CheckIdFormat(ActionNo),
                    new Exceptions.TopicInfo(MachiCharTool.Messages.Message.ERRDLG_PREFIX_INFORMENTIONEVENT, Messages.ErrorMessage.ERRDLGMSG_INCALID_VALUE)))
                {
                    base.Validation(root, checker, bChildEvent, true);
                }
            }
        }

        /// <summary>
        /// イベントタイプ文字列の取得
        /// </summary>
        /// <returns>イベントタイプ文字列</returns>
        public override string GetEventType()
        {
            // ActionNo "5" is shown as "05"; an empty or non-numeric value makes int.Parse throw.
            return string.Format(MachiCharTool.Messages.Message.ERRDLG_PREFIX_INFORMENTIONEVENT_N, int.Parse(ActionNo).ToString("00"));
        }
    }

    /// <summary>
    /// スケジュールイベントクラス
    /// </summary>
    public class ScheduleEvent : CommonEvent
    {
        /// <summary>
        /// イベントタイプ文字列の取得
        /// </summary>
        /// <returns>イベントタイプ文字列</returns>
        public override string GetEventType()
        {
            return MachiCharTool.Messages.Message.ERRDLG_PREFIX_SCHEDULEEVENT;
        }
    }

    /// <summary>
    /// 不在ポップ通知イベントクラス
    /// </summary>
    public class AbsenceEvent : CommonEvent
    {
        /// <summary>
        /// イベントタイプ文字列の取得
        /// </summary>
        /// <returns>イベントタイプ文字列</returns>
        public override string GetEventType()
        {
            return MachiCharTool.Messages.Message.ERRDLG_PREFIX_ABSENCEEVENT;
        }
    }

    /// <summary>
    /// 未読メール通知イベントクラス
    /// </summary>
    public class UnreadMailEvent : CommonEvent
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public UnreadMailEvent()
        {
            // UnreadCnt is inherited and nullable. Leaving it null makes Validation report an
            // error and makes GetEventType throw when it reads .Value.
            UnreadCnt = null;
        }

        /// <summary>
        /// バリデーション
        /// </summary>
        /// <param name="root">ルート</param>
        /// <param name="checker">チェック</param>
        /// <param name="bChildEvent">子供のイベント</param>
        /// <param name="requiresPopup">ポップアップが必要か</param>
        public override void Validation(MachiCharData root, Exceptions.ErrorChecker checker, bool bChildEvent, bool requiresPopup)
        {
            // A missing count is the only case checked here, reported with the limit-over message
            // filled with EV_CMB_REP_PREFIX. Any present count goes straight on to the inherited
            // validation.
            bool isError = checker.IsError(
                () => UnreadCnt == null,
                new Exceptions.TopicInfo(Messages.Message.ERRDLG_PREFIX_UNREADMAINEVENT, string.Format(Messages.ErrorMessage.ERRDLGMSG_VALUE_LIMITOVER, Messages.Message.EV_CMB_REP_PREFIX)));
            if (!isError)
            {
                if (!isError)
                {
                    // As with information events, the base call passes true for requiresPopup
                    // regardless of the argument.
                    base.Validation(root, checker, bChildEvent, true);
                }
            }
        }

		
        /// <summary>
        /// イベントタイプ文字列の取得
        /// </summary>
        /// <returns>イベントタイプ文字列</returns>
        public override string GetEventType()
        {
            // A count of 3 shows as "03". Because .Value is read directly, this must not be called
            // while UnreadCnt is null.
            return string.Format(MachiCharTool.Messages.Message.ERRDLG_PREFIX_UNREADMAINEVENT_N, UnreadCnt.Value.ToString("00"));
        }
    }

    /// <summary>
    /// メール受信通知イベントクラス
    /// </summary>
    public class ReceiveMailEvent : CommonEvent
    {
        /// <summary>
        /// イベントタイプ文字列の取得
        /// </summary>
        /// <returns>イベントタイプ文字列</returns>
        public override string GetEventType()
        {
            return MachiCharTool.Messages.Message.ERRDLG_PREFIX_RECEIVEMAILEVENT;
        }
    }

    /// <summary>
    /// 避難指示発令通知イベントクラス
    /// </summary>
    public class EvacuatingEvent : CommonEvent
    {
        /// <summary>
        /// イベントタイプ文字列の取得
        /// </summary>
        /// <returns>イベントタイプ文字列</returns>
        public override string GetEventType()
        {
            return MachiCharTool.Messages.Message.ERRDLG_PREFIX_EVACUATINGEVENT;
        }
    }

    /// <summary>
    /// 避難指示解除通知イベントクラス
    /// </summary>
    public class EvacuatedEvent : CommonEvent
    {
        /// <summary>
        /// イベントタイプ文字列の取得
        /// </summary>
        /// <returns>イベントタイプ文字列</returns>
        public override string GetEventType()
        {
            return MachiCharTool.Messages.Message.ERRDLG_PREFIX_EVACUATEDEVENT;
        }
    }

    /// <summary>
    /// イヤホン接続、切断通知イベントクラス
    /// </summary>
    public class HeadsetEvent : CommonDefaultEvent
    {
        /// <summary>
        /// イベントタイプ文字列の取得
        /// </summary>
        /// <returns>イベントタイプ文字列</returns>
        public override string GetEventType()
        {
            // HeadsetEvent derives from CommonDefaultEvent rather than CommonEvent, so its
            // inherited validation and XML shape come from that base.
            return MachiCharTool.Messages.Message.ERRDLG_PREFIX_HEADSETEVENT;
        }
    }

    /// <summary>
    /// 充電状況通知イベントクラス
    /// </summary>
    public class ChargeEvent : DuplicatedCommonEvent<BaseCharge, ReplaceCharge>
    {
        /// <summary>
        /// イベントタイプ文字列の取得
        /// </summary>
        /// <returns>イベントタイプ文字列</returns>
        public override string GetEventType()
        {
            // The generic arguments name the base and replace part types given to
            // DuplicatedCommonEvent. The illuminance, battery temperature, shake and weather
            // events follow the same pattern, each with its own pair.
            return MachiCharTool.Messages.Message.ERRDLG_PREFIX_CHARGEEVENT;
        }
    }

    /// <summary>
    /// 照度通知イベントクラス
    /// </summary>
    public class IlluminanceEvent : DuplicatedCommonEvent<BaseIlluminance, ReplaceIlluminance>
    {
        /// <summary>
        /// イベントタイプ文字列の取得
        /// </summary>
        /// <returns>イベントタイプ文字列</returns>
        public override string GetEventType()
        {
            return MachiCharTool.Messages.Message.ERRDLG_PREFIX_ILLUMINANCEEVENT;
        }
    }

    /// <summary>
    /// バッテリー温度状況通知イベントクラス
    /// </summary>
    public class BatteryTemperatureEvent : DuplicatedCommonEvent<BaseBatteryTemperature, ReplaceBatteryTemperature>
    {
        /// <summary>
        /// イベントタイプ文字列の取得
        /// </summary>
        /// <returns>イベントタイプ文字列</returns>
        public override string GetEventType()
        {
            return MachiCharTool.Messages.Message.ERRDLG_PREFIX_BATTERY_TEMPERATUREEVENT;
        }
    }

	/// <summary>
	/// スクリーンオンイベントクラス.
	/// </summary>
	public class ScreenOnEvent : CommonEvent
	{
		/// <summary>
		/// イベントタイプ文字列の取得
		/// </summary>
		/// <returns>イベントタイプ文字列</returns>
		public override string GetEventType()
		{
			// Screen-on events add nothing beyond the heading; validation and XML mapping come
			// from CommonEvent.
			return MachiCharTool.Messages.Message.ERRDLG_PREFIX_SCREEN_ONEVENT;
		}
	}
	
    /// <summary>
    /// シェイクイベントクラス
    /// </summary>
    public class ShakeEvent : DuplicatedCommonEvent<BaseShake, ReplaceShake>
    {
        /// <summary>
        /// XMLの<event>要素に対応する属性。
        /// シェイクID
        /// </summary>
        [XmlAttribute("id")]
        public string ShakeId { get; set; }

        /// <summary>
        /// XMLの<browser_url>要素に対応する要素。
        /// ブラウザURL
        /// </summary>
        [XmlElement("browser_url", Order = 3)]
        public string BrowserUrl { get; set; }

        /// <summary>
        /// XMLの<intent>要素に対応する要素。
        /// インテント
        /// </summary>
        [XmlElement("intent", Order = 4)]
        public IntentShake Intent { get; set; }

        /// <summary>
        /// XMLの<install_url>要素に対応する要素。
        /// インストールURL
        /// </summary>
        [XmlElement("install_url", Order = 5)]
        public string InstallUrl { get; set; }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public ShakeEvent()
        {
            // ShakeId starts empty, so a new shake event fails the no-value check, while
            // GetEventType still formats the empty ID into its heading without throwing.
            ShakeId = string.Empty;
        }

        /// <summary>
        /// バリデーション
        /// </summary>
        /// <param name="root">ルート</param>
        /// <param name="checker">チェック</param>
        public void Validation(MachiCharData root, Exceptions.ErrorChecker checker)
        {
            // Only the ID checks gate the inherited validation. An empty or badly formatted
            // ShakeId skips base.Validation, but the URL and intent checks below still run.
            if (!checker.IsError(
                    () => string.IsNullOrEmpty(ShakeId),
                    new Exceptions.TopicInfo(Messages.Message.ERRDLG_PREFIX_SHAKEEVENT, Messages.ErrorMessage.ERRDLGMSG_NO_VALUE)))
            {
                if (!checker.IsError(
                    () => !Common.ErrorCheckUtil.CheckShakeIdFormat(ShakeId),
                    new Exceptions.TopicInfo(Messages.Message.ERRDLG_PREFIX_SHAKEEVENT, Messages.ErrorMessage.ERRDLGMSG_INCALID_VALUE)))
                {
                    // This method is declared without override and calls the base's two-argument
                    // Validation, unlike the four-argument overrides used by the information and
                    // unread-mail events.
                    base.Validation(root, checker);
                }
            }

            // An empty or null BrowserUrl is optional and skips every URL check. For a present URL
            // the byte-length check always runs, outside the width branch, so one URL can report
            // both an over-length error and a character error.
            if (!string.IsNullOrEmpty(BrowserUrl))
            {
                checker.IsError(
                    () => !Common.ErrorCheckUtil.IsByteLength(BrowserUrl, Common.MachiCharDef.ShakeItemCtrlMaxLen.MaxLen_BrowserURL),
                    new Exceptions.TopicInfo(GetEventType(), string.Format(Messages.Message.ERRMSG_FAND_STR_OVER_H, Messages.ErrorMessage.ERRDLGMSG_SHAKE_BROWSERURL, Common.MachiCharDef.ShakeItemCtrlMaxLen.MaxLen_BrowserURL)));
                // A value with characters that are not normal width is reported through IsError
                // with an always-true predicate, and the format and URL tests are skipped.
                // Otherwise both the format test and the IsUrl test run, and each may add its own
                // error.
                if (!Common.ErrorCheckUtil.IsNormalWidth(BrowserUrl))
                {
                    checker.IsError(
                        () => true,
                        new Exceptions.TopicInfo(GetEventType(), string.Format(Messages.Message.ERRMSG_FAND_PROHIBITSTR_H, Messages.ErrorMessage.ERRDLGMSG_SHAKE_BROWSERURL)));
                }
                else
                {
                    checker.IsError(
                            () => !Common.ErrorCheckUtil.IsUrlFormat(BrowserUrl),
                            new Exceptions.TopicInfo(GetEventType(), string.Format(Messages.Message.ERRMSG_FAND_PROHIBITSTR_C, Messages.ErrorMessage.ERRDLGMSG_SHAKE_BROWSERURL)));

                    checker.IsError(
                            () => !Common.ErrorCheckUtil.IsUrl(BrowserUrl),
                            new Exceptions.TopicInfo(GetEventType(), string.Format(Messages.Message.ERRMSG_BASE_INVALID_URL, Messages.ErrorMessage.ERRDLGMSG_SHAKE_BROWSERURL)));
                }
            }

            // Intent is optional; when present it is validated with this event's numbered heading
            // passed in.
            if (Intent != null)
            {
                Intent.Validation(root, checker, GetEventType());
            }

            // InstallUrl follows the same steps as BrowserUrl with its own length limit, but its
            // last test is IsUrlScheme rather than IsUrl.
            if (!string.IsNullOrEmpty(InstallUrl))
            {
                checker.IsError(
                    () => !Common.ErrorCheckUtil.IsByteLength(InstallUrl, Common.MachiCharDef.ShakeItemCtrlMaxLen.MaxLen_InstallURL),
                    new Exceptions.TopicInfo(GetEventType(), string.Format(Messages.Message.ERRMSG_FAND_STR_OVER_H, Messages.ErrorMessage.ERRDLGMSG_SHAKE_INSTALLURL, Common.MachiCharDef.ShakeItemCtrlMaxLen.MaxLen_InstallURL)));
                if (!Common.ErrorCheckUtil.IsNormalWidth(InstallUrl))
                {
                    checker.IsError(
                            () => true,
                            new Exceptions.TopicInfo(GetEventType(), string.Format(Messages.Message.ERRMSG_FAND_PROHIBITSTR_H, Messages.ErrorMessage.ERRDLGMSG_SHAKE_INSTALLURL)));
                }
                else
                {
                    checker.IsError(
                            () => !Common.ErrorCheckUtil.IsUrlFormat(InstallUrl),                            
                            new Exceptions.TopicInfo(GetEventType(), string.Format(Messages.Message.ERRMSG_FAND_PROHIBITSTR_C, Messages.ErrorMessage.ERRDLGMSG_SHAKE_INSTALLURL)));
                    checker.IsError(
                            () => !Common.ErrorCheckUtil.IsUrlScheme(InstallUrl),
                            new Exceptions.TopicInfo(GetEventType(), string.Format(Messages.Message.ERRMSG_BASE_INVALID_URL, Messages.ErrorMessage.ERRDLGMSG_SHAKE_INSTALLURL)));
                }
            }
        }

        /// <summary>
        /// イベントタイプ文字列の取得
        /// </summary>
        /// <returns>イベントタイプ文字列</returns>
        public override string GetEventType()
        {
            // ShakeId is inserted as-is rather than parsed, so this heading can be built for an
            // empty or non-numeric ID without an exception.
            return string.Format(MachiCharTool.Messages.Message.ERRDLG_PREFIX_SHAKEEVENT_N, ShakeId);
        }
    }

    /// <summary>
    /// 囲まれが発生通知イベントクラス
    /// </summary>
    public class EncircledEvent : CommonEvent
    {
        /// <summary>
        /// イベントタイプ文字列の取得
        /// </summary>
        /// <returns>イベントタイプ文字列</returns>
        public override string GetEventType()
        {
            return MachiCharTool.Messages.Message.ERRDLG_PREFIX_ENCIRCLEDEVENT;
        }
    }

    /// <summary>
    /// 天気イベントクラス
    /// </summary>
    public class WeatherEvent : DuplicatedCommonEvent<BaseWeather, ReplaceWeather>
    {
        /// <summary>
        /// イベントタイプ文字列の取得
        /// </summary>
        /// <returns>イベントタイプ文字列</returns>
        public override string GetEventType()
        {
            // Weather events pair BaseWeather with ReplaceWeather and add nothing here beyond the
            // heading.
            return MachiCharTool.Messages.Message.ERRDLG_PREFIX_WEATHEREVENT;
        }
    }
}
