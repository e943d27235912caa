/*
 * Holds the mascot, popup and condition lists and validates them as a group. Validation walks the
 * three lists in a fixed order. For each list it flags more than 100 entries, then lets every
 * entry validate itself against the shared root data and error checker, then flags serial numbers
 * used by two or more entries in the same list. All findings go to the one ErrorChecker passed in,
 * each tagged by a TopicInfo that carries a title and a message.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using MachiCharTool.Exceptions;
using MachiCharTool.Common;

using MessageXML = MachiCharTool.Messages.Message;
using ErrorMessageXML = MachiCharTool.Messages.ErrorMessage;

namespace MachiCharTool.Data
{
    /// <summary>
    /// machiChara.cfgに登録する情報を管理するデータ構造
    /// </summary>
    public class DetailData : SerializeDataBase
    {

        /// <summary>
        /// マスコット情報
        /// </summary>
        [XmlElement("mascot", Order = 1)]
        public List<MascotData> MascotData { get; set; }

        /// <summary>
        /// ポップアップ挙動情報
        /// </summary>
        [XmlElement("popup", Order = 2)]
        public List<PopupData> PopupData { get; set; }

        /// <summary>
        /// 条件設定情報
        /// </summary>
        [XmlElement("condition", Order = 3)]
        public List<ConditionData> ConditionData { get; set; }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public DetailData()
        {
            // Each list starts empty, so a freshly built object validates with zero entries and
            // raises no count or duplicate errors.
            MascotData = new List<MascotData>();
            PopupData = new List<PopupData>();
            ConditionData = new List<ConditionData>();
        }

        public void Validation(MachiCharData root, ErrorChecker checker)
        {
            // The null-conditional count treats a null list as 0, so only 101 or more entries trip
            // the limit.
            checker.IsError(() => (MascotData?.Count ?? 0) > 100, new TopicInfo("", string.Format(ErrorMessageXML.ERRDLGMSG_VALUE_LIMITOVER, MessageXML.MASCOT_CONTENT_NAME)));
            if (MascotData != null)
            {
                foreach (var item in MascotData)
                {
                    item.Validation(root, checker);
                }
            }
            // For ids "1", "1", "2", the count is 2 at index 0 and at index 1, so the check fires
            // once per repeated occurrence, while "2" counts 1 and passes. Empty ids are skipped
            // here because each entry's own Validation already reports them.
            for (int i = 0; i < MascotData.Count; ++i)
            {
                if (!string.IsNullOrEmpty(MascotData[i].SerialNo))
                {
                    checker.IsError(() => 2 <= MascotData.Where(x => { return x.SerialNo == MascotData[i].SerialNo; }).Count()
                    , new TopicInfo(MessageXML.TITLE_MASCOT_NO, string.Format(MessageXML.ERRMSG_OVERLAP_SERIAL_NO, MascotData[i].SerialNo)));
                }
            }
            checker.IsError(() => (PopupData?.Count ?? 0) > 100, new TopicInfo("", string.Format(ErrorMessageXML.ERRDLGMSG_VALUE_LIMITOVER, MessageXML.POPUP_CONTENT_NAME)));
            if(PopupData != null)
            {
                foreach (var item in PopupData)
                {
                    item.Validation(root, checker);
                }
            }
            for (int i = 0; i < PopupData.Count; ++i)
            {
                if (!string.IsNullOrEmpty(PopupData[i].SerialNo))
                {
                    checker.IsError(() => 2 <= PopupData.Where(x => { return x.SerialNo == PopupData[i].SerialNo; }).Count()
                    , new TopicInfo(MessageXML.TITLE_POPUP_NO, string.Format(MessageXML.ERRMSG_OVERLAP_SERIAL_NO, PopupData[i].SerialNo)));
                }
            }
            // Conditions go through the same limit, per-entry and duplicate-id steps as mascots
            // and popups, reported under the condition titles.
            checker.IsError(() => (ConditionData?.Count ?? 0) > 100, new TopicInfo("", string.Format(ErrorMessageXML.ERRDLGMSG_VALUE_LIMITOVER, MessageXML.COND_CONTENT_NAME)));            if(ConditionData != null) {
                foreach (var item in ConditionData)
                {
                    item.Validation(root, checker);
                }
            }
            for (int i = 0; i < ConditionData.Count; ++i)
            {
                if(!string.IsNullOrEmpty(ConditionData[i].SerialNo))
                {
                    checker.IsError(() => 2 <= ConditionData.Where(x => { return x.SerialNo == ConditionData[i].SerialNo; }).Count()
                    , new TopicInfo(MessageXML.TITLE_COND_NO, string.Format(MessageXML.ERRMSG_OVERLAP_SERIAL_NO, ConditionData[i].SerialNo)));
                }
            }
        }
    }
}
