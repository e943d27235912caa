/*
 * Builds the frame data that the emulator plays for one event, leaving the playback controls and
 * background to subclasses. CreateImageList first stores the character data and emulation
 * condition in the shared Common.EventDataReader via ReadMachiCharDataPrepare. It then picks one
 * virtual Read method by condition.Event and returns its result as an array. Each Read method here
 * returns an empty list, so an event type produces frames only where a subclass overrides its
 * reader. Voice events fall back to the voice default mascot when no matching conversation entry
 * exists, and encircled events get their still images drawn over a circle. Any exception while
 * reading shows an error dialog and yields an empty array.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;

using MachiCharTool.Data;
using MachiCharTool.Emulator.Controls;
using MachiCharTool.Emulator.Data;
using MachiCharTool.Messages;

namespace MachiCharTool.Emulator.Creator
{
    /// <summary>
    /// コントロール作成者の抽象クラス
    /// </summary>
    public abstract class ControlCreator
    {
        /// <summary>
        /// 再生に必要なコントロールの一覧を返します。
        /// </summary>
        /// <param name="condition">条件</param>
        /// <param name="data">キャラデータ</param>
        /// <returns>再生に必要なコントロールの一覧</returns>
        public abstract List<ImageControl> GetControlList(EmulateCondition condition, MachiCharData data);

        /// <summary>
        /// 再生に必要な背景コントロールを返します。
        /// </summary>
        /// <param name="condition">条件</param>
        /// <param name="data">キャラデータ</param>
        /// <returns>再生に必要な背景コントロール</returns>
        public abstract StaticImageControl GetBackGround(EmulateCondition condition, MachiCharData data);

        /// <summary>
        /// マスコットの通常データを返します。
        /// </summary>
        public virtual List<MascotDataType.EventData> ReadDefaultEventData() { return new List<MascotDataType.EventData>(); }

        /// <summary>マスコットの既定データを返します。</summary>
        public virtual List<MascotDataType.EventData> ReadDefaultMascot() { return new List<MascotDataType.EventData>(); }

        /// <summary>
        /// ボイス制御用マスコットの通常データを返します。
        /// </summary>
        public virtual List<MascotDataType.EventData> ReadVoiceDefaultMascot() { return new List<MascotDataType.EventData>(); }

        /// <summary>メール イベントデータを返します。</summary>
        /// <returns>メール イベントデータ</returns>
        public virtual List<MascotDataType.EventData> ReadReceiveMailEventData() { return new List<MascotDataType.EventData>(); }

        /// <summary>充電イベントデータを返します。</summary>
        public virtual List<MascotDataType.EventData> ReadChargeEventData(ChargeEvent chargeEvent) { return new List<MascotDataType.EventData>(); }

        /// <summary>電池温度イベントデータを返します。</summary>
        public virtual List<MascotDataType.EventData> ReadBatteryTemperatureEventData(BatteryTemperatureEvent batterytemperatureEvent) { return new List<MascotDataType.EventData>(); }

        /// <summary>照度イベントデータを返します。</summary>
        public virtual List<MascotDataType.EventData> ReadIlluminanceEventData(IlluminanceEvent illuminanceEvent) { return new List<MascotDataType.EventData>(); }

        /// <summary>シェイクイベントデータを返します。</summary>
        public virtual List<MascotDataType.EventData> ReadShakeEventData(List<ShakeEvent> shakeEventDataList) { return new List<MascotDataType.EventData>(); }

        /// <summary>天気イベントデータを返します。</summary>
        public virtual List<MascotDataType.EventData> ReadWeatherEventData(WeatherEvent weatherEvent) { return new List<MascotDataType.EventData>(); }

        /// <summary>ボイスイベントデータを返します。</summary>
        public virtual List<MascotDataType.EventData> ReadVoiceEvent(VoiceCommonEvent commonEvent) { return new List<MascotDataType.EventData>(); }

        /// <summary>共通のイベントデータを返します。</summary>
        public virtual List<MascotDataType.EventData> ReadCommonEventData(CommonEvent commonEvent) { return new List<MascotDataType.EventData>(); }

        /// <summary>ヘッドセット接続イベントのイベントデータを返します。</summary>
        public virtual List<MascotDataType.EventData> ReadCommonDefaultEventData(CommonDefaultEvent commonDefaultEvent) { return new List<MascotDataType.EventData>(); }

        /// <summary>イベントデータ読込の対象データと条件を設定します。</summary>
        protected void ReadMachiCharDataPrepare(EmulateCondition condition, MachiCharData data)
        {
            // These are static, shared values, so each call replaces whatever an earlier emulation
            // left. Several cases in CreateImageList read TargetEmuData back instead of the data
            // parameter, so this has to run before the switch.
            Common.EventDataReader.TargetEmuData = data;
            Common.EventDataReader.Condition = condition;

            // Clearing both values first means APP emulation never inherits the date of an earlier
            // non-APP run.
            Common.EventDataReader.DateCondition = null;
            Common.EventDataReader.TimeCondition = null;

            // In APP mode the reader is left with no date or time condition. Every other mode
            // filters by the condition's date.
            if (condition.Emulation == EmulateCondition.EmulationType.APP)
            {
                return;
            }

            // The same condition.Date value is given to both the date and the time condition.
            Common.EventDataReader.DateCondition = condition.Date;
            Common.EventDataReader.TimeCondition = condition.Date;
        }

        /// <summary>
        /// 通常の音声制御かどうかを判定します。
        /// </summary>
        /// <param name="condition">条件</param>
        /// <returns>通常の音声制御だった場合はtrue</returns>
        protected bool IsVoiceEvent(EmulateCondition condition)
        {
            // Twelve event types count as voice events. LOCKSCREEN_DISPLAY,
            // TIMER_EXPIRE_ANNOUNCEMENT and TIMER_EXPIRE_RINGING are among them but have no case
            // in CreateImageList, so for those it returns an empty array.
            if ((condition.Event == EmulateCondition.EventType.STARTUP)
                || (condition.Event == EmulateCondition.EventType.ACCEPT)
                || (condition.Event == EmulateCondition.EventType.RECOGNIZING)
                || (condition.Event == EmulateCondition.EventType.INTERPRETING)
                || (condition.Event == EmulateCondition.EventType.MACHICHARREAD)
                || (condition.Event == EmulateCondition.EventType.UNDETECTED)
                || (condition.Event == EmulateCondition.EventType.UNRECOGNIZABLE)
                || (condition.Event == EmulateCondition.EventType.INTERPRETED)
                || (condition.Event == EmulateCondition.EventType.REPLACE_STARTUP)
                || (condition.Event == EmulateCondition.EventType.LOCKSCREEN_DISPLAY)
                || (condition.Event == EmulateCondition.EventType.TIMER_EXPIRE_ANNOUNCEMENT)
                || (condition.Event == EmulateCondition.EventType.TIMER_EXPIRE_RINGING))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 通知画像に丸囲み文字を上書きした静止画情報を生成します。
        /// </summary>
        /// <param name="basePtnList">丸囲み文字を出力するイベントデータのリスト</param>
        protected void CreateEncircledImageList(ref List<MascotDataType.EventData> basePtnList)
        {
            // The event data objects are changed in place. Only the STAY direction's images are
            // replaced, and other directions keep their original frames.
            foreach (MascotDataType.EventData baseEventData in basePtnList)
            {
                foreach (MascotDataType.MascotData baseMascotData in baseEventData.mascotDataList)
                {
                    //各画像ファイルを丸囲み文字付きファイルに更新
                    for (int lp = 0; lp < baseMascotData.images[MascotDataType.HorizontalDirectionType.STAY].Count; lp++)
                    {
                        // 丸囲み画像の上に元の画像を描画する
                        Image orgImage = baseMascotData.images[MascotDataType.HorizontalDirectionType.STAY][lp];
                        // The slot now holds the circle image, and the original frame is kept in
                        // orgImage so it can be painted on top.
                        baseMascotData.images[MascotDataType.HorizontalDirectionType.STAY][lp] = Properties.Resources.encircled;
                        Graphics gra = Graphics.FromImage(baseMascotData.images[MascotDataType.HorizontalDirectionType.STAY][lp]);
                        // The original is stretched to the circle image's full width and height.
                        // For example, a 48x48 frame drawn onto a 64x64 circle covers all of it,
                        // and the circle stays visible only through the frame's transparent
                        // pixels.
                        gra.DrawImage(orgImage, 0, 0, baseMascotData.images[MascotDataType.HorizontalDirectionType.STAY][lp].Width, baseMascotData.images[MascotDataType.HorizontalDirectionType.STAY][lp].Height);
                        // The Graphics is released after each frame, so no drawing surface is held
                        // between loop passes.
                        gra.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// 実行データ作成ルーチン
        /// </summary>
        /// <param name="condition">条件</param>
        /// <param name="data">キャラデータ</param>
        /// <returns>イベントデータ配列</returns>
        protected MascotDataType.EventData[] CreateImageList(EmulateCondition condition, MachiCharData data)
        {
            // 読込対象データと条件を設定する
            ReadMachiCharDataPrepare(condition, data);

            // Starts as an empty list so that the Count checks in the voice fallback cases have a
            // list to work on.
            List<MascotDataType.EventData> basePtnList = new List<MascotDataType.EventData>();
            // Exceptions from the readers and from the lookups below are all handled by the single
            // catch at the end. For example, First() throws when no entry matches.
            try
            {
                // infoNo, declared in the INFORMATION case, is shared by the whole switch block,
                // which is why later cases assign to it without declaring it.
                switch (condition.Event)
                {
                    // The default (idle) pattern needs no event-specific input.
                    case EmulateCondition.EventType.DEFAULT:
                        basePtnList = ReadDefaultEventData();
                        break;

                    case EmulateCondition.EventType.ALARM:
                        // ALARM, SCHEDULE, ABSENCE, ENCIRCLED, RECEIVED, INFORMATION, EVACUATING,
                        // EVACUATED and SCREEN_ON all go through the same common-event reader,
                        // each with its own member of data.Event.
                        basePtnList = ReadCommonEventData(data.Event.Alarm);
                        break;

                    case EmulateCondition.EventType.SCHEDULE:
                        basePtnList = ReadCommonEventData(data.Event.Schedule);
                        break;

                    case EmulateCondition.EventType.ABSENCE:
                        basePtnList = ReadCommonEventData(data.Event.Absence);
                        break;

                    case EmulateCondition.EventType.ENCIRCLED:
                        basePtnList = ReadCommonEventData(data.Event.Encircled);
                        // The overlay runs on whatever the common reader returned. With an empty
                        // list it changes nothing.
                        CreateEncircledImageList(ref basePtnList);
                        break;

                    case EmulateCondition.EventType.RECEIVED:
                        basePtnList = ReadCommonEventData(data.Event.ReceiveMail);
                        break;

                    case EmulateCondition.EventType.UNREAD:
                        // Unread mail takes no event argument, unlike RECEIVED, which passes
                        // data.Event.ReceiveMail.
                        basePtnList = ReadReceiveMailEventData();
                        break;

                    case EmulateCondition.EventType.INFORMATION:
                        string infoNo = condition.EventNumber;
                        // The information entry is chosen by matching ActionNo against the
                        // condition's event number. If nothing matches, First() throws and the
                        // catch reports an emulation error.
                        basePtnList = ReadCommonEventData(data.Event.InformationList.Where(x => x.ActionNo == infoNo).First());
                        break;

                    case EmulateCondition.EventType.EVACUATING:
                        basePtnList = ReadCommonEventData(data.Event.Evacuating);
                        break;

                    case EmulateCondition.EventType.EVACUATED:
                        basePtnList = ReadCommonEventData(data.Event.Evacuated);
                        break;

                    case EmulateCondition.EventType.STARTUP:
                        basePtnList = ReadVoiceEvent(data.Event.Startup);
                        break;

                    case EmulateCondition.EventType.ACCEPT:
                        // ACCEPT plays the same startup voice data as STARTUP.
                        basePtnList = ReadVoiceEvent(data.Event.Startup);
                        break;

                    case EmulateCondition.EventType.RECOGNIZING:
                        basePtnList = ReadVoiceEvent(data.Event.Recognizing);
                        break;

                    case EmulateCondition.EventType.INTERPRETING:
                        basePtnList = ReadVoiceEvent(data.Event.Processing);
                        break;

                    case EmulateCondition.EventType.MACHICHARREAD:
                        // The conversation entry is chosen by EventNo. An empty list or a number
                        // with no match passes null, leaving it to the override to decide what a
                        // missing conversation plays.
                        if (data.Event.ConversationList.Count > 0)
                        {
                            infoNo = condition.EventNumber;
                            if (data.Event.ConversationList.Where(x => x.EventNo == infoNo).Count() > 0)
                            {
                                basePtnList = ReadVoiceEvent(data.Event.ConversationList.Where(x => x.EventNo == infoNo).First());
                            }
                            else
                            {
                                basePtnList = ReadVoiceEvent(null);
                            }
                        }
                        else
                        {
                            basePtnList = ReadVoiceEvent(null);
                        }
                        break;

                    case EmulateCondition.EventType.UNDETECTED:
                        // Undetected speech uses the fixed conversation number "99". The loop only
                        // checks that the entry exists, and First() then fetches it.
                        infoNo = 99.ToString();
                        foreach (ConversationEvent convData in data.Event.ConversationList)
                        {
                            if (convData.EventNo == infoNo)
                            {
                                basePtnList = ReadVoiceEvent(data.Event.ConversationList.Where(x => x.EventNo == infoNo).First());
                                break;
                            }
                        }
                        // The fallback runs both when no "99" entry exists and when its reader
                        // returns no frames. For example, an entry found but yielding an empty
                        // list still ends in the voice default mascot. A null from ReadVoiceEvent
                        // would throw here and land in the catch.
                        if (basePtnList.Count == 0)
                        {
                            basePtnList = ReadVoiceDefaultMascot();
                        }
                        break;

                    case EmulateCondition.EventType.UNRECOGNIZABLE:
                        // Same lookup-and-fallback as UNDETECTED, but with conversation number
                        // "98".
                        infoNo = 98.ToString();
                        foreach (ConversationEvent convData in data.Event.ConversationList)
                        {
                            if (convData.EventNo == infoNo)
                            {
                                basePtnList = ReadVoiceEvent(data.Event.ConversationList.Where(x => x.EventNo == infoNo).First());
                                break;
                            }
                        }
                        if (basePtnList.Count == 0)
                        {
                            basePtnList = ReadVoiceDefaultMascot();
                        }
                        break;

                    case EmulateCondition.EventType.INTERPRETED:
                        // Same lookup-and-fallback again, with conversation number "97".
                        infoNo = 97.ToString();
                        foreach (ConversationEvent convData in data.Event.ConversationList)
                        {
                            if (convData.EventNo == infoNo)
                            {
                                basePtnList = ReadVoiceEvent(data.Event.ConversationList.Where(x => x.EventNo == infoNo).First());
                                break;
                            }
                        }
                        if (basePtnList.Count == 0)
                        {
                            basePtnList = ReadVoiceDefaultMascot();
                        }
                        break;

                    case EmulateCondition.EventType.REPLACE_STARTUP:
                        // The flag becomes true when any replace entry of the startup data has a
                        // condition ID from 100 to 199. For example, "150" qualifies, but "99" and
                        // "200" do not.
                        bool ids_exist = false;
                        if (data.Event.Startup != null)
                        {
                            foreach (ReplaceVoice rep in data.Event.Startup.ReplaceDataList)
                            {
                                foreach (string id in rep.fixData.ConditionIdList)
                                {
                                    // int.Parse throws on a non-numeric ID, which ends in the
                                    // catch. The break leaves only the inner loop, but once set
                                    // the flag stays true.
                                    if ((100 <= int.Parse(id)) && int.Parse(id) < 200)
                                    {
                                        ids_exist = true;
                                        break;
                                    }
                                }
                            }
                        }

                        // ■ replaceVoiceで実行（100～199のみ）
                        if (ids_exist)
                        {
                            // With no qualifying ID, or no startup data at all, the voice default
                            // mascot is used instead of the startup voice event.
                            basePtnList = ReadVoiceEvent(data.Event.Startup);
                        }
                        else
                        {
                            basePtnList = ReadVoiceDefaultMascot();
                        }
                        break;

                    case EmulateCondition.EventType.HEADSET:
                        // TargetEmuData was set to data by ReadMachiCharDataPrepare, so this reads
                        // the same object as data.Event.Headset.
                        basePtnList = ReadCommonDefaultEventData(Common.EventDataReader.TargetEmuData.Event.Headset);
                        break;

                    case EmulateCondition.EventType.SCREEN_ON:
                        basePtnList = ReadCommonEventData(data.Event.ScreenOn);
                        break;

                    case EmulateCondition.EventType.CHARGE:
                        // The charge, battery temperature, illuminance, shake and weather readers
                        // each get their own typed event section from the shared target data.
                        basePtnList = ReadChargeEventData(Common.EventDataReader.TargetEmuData.Event.Charge);
                        break;
                    case EmulateCondition.EventType.BATTERY_TEMPERATURE:
                        basePtnList = ReadBatteryTemperatureEventData(Common.EventDataReader.TargetEmuData.Event.BatteryTemperature);
                        break;
                    case EmulateCondition.EventType.ILLUMINANCE:
                        basePtnList = ReadIlluminanceEventData(Common.EventDataReader.TargetEmuData.Event.Illuminance);
                        break;
                    case EmulateCondition.EventType.SHAKE:
                        basePtnList = ReadShakeEventData(Common.EventDataReader.TargetEmuData.Event.ShakeEventList);
                        break;
                    case EmulateCondition.EventType.WEATHER:
                        basePtnList = ReadWeatherEventData(Common.EventDataReader.TargetEmuData.Event.Weather);
                        // Event types with no case above leave basePtnList as the empty list
                        // created before the try.
                        break;
                }
            }
            catch
            {
                // Any partial result is thrown away, so a failed read plays nothing rather than a
                // half-built pattern.
                basePtnList = new List<MascotDataType.EventData>();
                System.Windows.Forms.MessageBox.Show(Message.EMU_ERR_EXEC_EMULATE, Message.MSG_TITLE_ERROR,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

            // A reader may return null, and in that case an empty array is returned
            // instead of throwing.
            if (basePtnList != null)
            {
                // Converts the list into a new array for the caller. A null list returns an empty
                // array instead.
                return basePtnList.ToArray();
            }
            return new MascotDataType.EventData[] { };
        }
    }
}
