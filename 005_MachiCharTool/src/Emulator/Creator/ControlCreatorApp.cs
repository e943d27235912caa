/*
 * Builds the app-emulator preview: one mascot control that can be clicked, dragged and flicked,
 * and a background image control, both sized from the phone's display size, its bars and the
 * magnification. GetControlList goes through every EmulateCondition.EventType and keeps those that
 * isAppTargetEvent does not exclude. For each kept type it sets condition.Event and collects the
 * inherited CreateImageList results into the mascot. The Read*EventData overrides turn event
 * definitions, mostly from EventDataReader.TargetEmuData, into flat EventData lists, replace
 * entries before base entries, with null parts skipped by the addRepEventData/addBaseEventData
 * helpers. GetControlList and GetBackGround use the same fitting calculation, so the mascot's
 * movable area lines up with the background rectangle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using MachiCharTool.Common;
using MachiCharTool.Data;
using MachiCharTool.Emulator.Controls;
using MachiCharTool.Emulator.Data;

namespace MachiCharTool.Emulator.Creator
{
    /// <summary>
    /// アプリエミュ起動時のプレビュー用マスコットを制作するックラス
    /// </summary>
    class ControlCreatorApp : ControlCreator
    {
        /// <summary>
        /// エミュ表示コンポーネントのリストを取得
        /// </summary>
        /// <param name="condition">エミュレータ表示条件</param>
        /// <param name="data">マチキャラデータ</param>
        /// <returns>エミュ表示コンポーネントのリスト</returns>
        public override List<ImageControl> GetControlList(EmulateCondition condition, MachiCharData data)
        {
            List<ImageControl> lst = new List<ImageControl>();

            // The constructor flag is true exactly when the header's Expandable value is non-null.
            MascotImageControl mascot = new MascotImageControl(data.Header.Expandable != null);
            MachiCharTool.Data.MascotDataType.EventData[] mascotImagelList = new MachiCharTool.Data.MascotDataType.EventData[0] ;

            List<MachiCharTool.Data.MascotDataType.EventData> setList = new List<MachiCharTool.Data.MascotDataType.EventData>() ;
            // Enum.GetValues returns the values in order of their underlying value, so the
            // collected images follow that order; condition.Event is overwritten on each pass and
            // is left at the last enumerated value after the loop, which the caller's condition
            // object keeps.
            foreach (EmulateCondition.EventType type in Enum.GetValues(typeof(EmulateCondition.EventType)))
            {
                condition.Event = type;
                // condition.Event has just been set to the current type, so CreateImageList gets
                // the condition for that type; excluded types add nothing.
                if (isAppTargetEvent(condition.Event))
                {
                    foreach (var e in CreateImageList(condition, data))
                    {
                        setList.Add(e);
                    }
                }
            }
            // The collected lists replace the empty array created above, so with no target types
            // the mascot gets an empty array rather than null.
            mascotImagelList = setList.ToArray();

            mascot.IsClickable = true;
            mascot.IsChangableAnimation = true;
            mascot.IsDraggable = true;
            mascot.IsEvacuatable = true;
            mascot.IsFlickable = true;

            // The mascot size is the home mascot size scaled by the magnification and truncated,
            // e.g. 1.5 × (100, 80) gives (150, 120); BaseSize then takes a copy of this Size
            // value.
            mascot.Size = new Size((int)(condition.Magnification * condition.PhoneCondition.MascotSize_HOME.Width), (int)(condition.Magnification * condition.PhoneCondition.MascotSize_HOME.Height));
            mascot.BaseSize = mascot.Size;


            // The background is loaded the same way as in GetBackGround, falling back to the
            // bundled noImage_hd resource when the path is null or empty, so both methods compute
            // sizes from the same image dimensions.
            string BackImgFile = data.Header.BackgroundImage;
            Image backImg;

            if (!string.IsNullOrEmpty(BackImgFile))
            {
                backImg = ControlLibrary.Common.ImageLoader.LoadFromFile(BackImgFile);
            }
            else
            {
                backImg = Properties.Resources.noImage_hd;
            }

            // The ratio is image height over image width, e.g. a 1000×1500 image gives 1.5.
            double ratio = (double)backImg.Height / (double)backImg.Width;

            Size movableSize = new Size(0, 0);
            Size backSize = new Size();
            Point movablePoint;

            // The test checks whether the image scaled to the display width would be shorter than
            // the display height. If so, the image fills the width and is centred vertically.
            // Otherwise it fills the height between the action bar and the bottom bar. With a
            // 1080×1920 display and ratio 1.5, 1080 × 1.5 = 1620 < 1920, so the first branch runs.
            if ((condition.PhoneCondition.Pix_DispSize.Width * ratio) < condition.PhoneCondition.Pix_DispSize.Height)
            {
                // In this branch backSize stays in unmagnified display pixels, and the
                // magnification is applied in the expressions below.
                backSize.Width = condition.PhoneCondition.Pix_DispSize.Width;
                backSize.Height = (int)(ratio * condition.PhoneCondition.Pix_DispSize.Width);
                // Continuing the example with magnification 0.5 and a 150×120 mascot: width 540 −
                // 150 = 390, height (int)(1.5 × 1080 × 0.5) − 120 = 810 − 120 = 690.
                movableSize.Width = (int)(condition.PhoneCondition.Pix_DispSize.Width * condition.Magnification) - mascot.Size.Width;
                movableSize.Height = (int)(ratio * condition.PhoneCondition.Pix_DispSize.Width * condition.Magnification) - mascot.Size.Height;
                // The vertical offset centres the background in the magnified display: (int)(0.5 ×
                // 1920) / 2 = 480 minus (int)(0.5 × 1620 / 2) = 405 gives y = 75, the same y that
                // GetBackGround gives the background.
                movablePoint = new Point(0, (int)(condition.Magnification * condition.PhoneCondition.Pix_DispSize.Height) / 2 - (int)(condition.Magnification * backSize.Height / 2.0f));
            }
            else
            {
                // ratio is reused here as a scale factor, the usable height divided by the image
                // height. Example: display height 1920, bottom bar 120, action bar 100, image
                // 1000×2500 gives (1920 − 120 − 100) / 2500 = 0.68.
                ratio = (float)(condition.PhoneCondition.Pix_DispSize.Height - condition.PhoneCondition.BottomBarHeight - condition.PhoneCondition.ActionBarHeight) / (float)backImg.Height;

                // Unlike the first branch, backSize is already magnified here: with magnification
                // 0.5 it becomes (int)(1000 × 0.68 × 0.5) = 340 wide and (int)(2500 × 0.68 × 0.5)
                // = 850 high.
                backSize.Height = (int)(backImg.Height * ratio * condition.Magnification);
                backSize.Width = (int)(backImg.Width * ratio * condition.Magnification);
                // Continuing the example with a 150×120 mascot, the movable size is 190 wide and
                // 730 high.
                movableSize.Height = backSize.Height - mascot.Size.Height;
                movableSize.Width = backSize.Width - mascot.Size.Width;
                // The area is centred horizontally, (540 − 340) / 2 = 100, and starts just below
                // the magnified action bar, 100 × 0.5 = 50.
                movablePoint = new Point((int)((condition.PhoneCondition.Pix_DispSize.Width * condition.Magnification - backSize.Width) / 2.0f), (int)(condition.PhoneCondition.ActionBarHeight * condition.Magnification));
            }

            // The rectangle's width and height are the background's less the mascot's, placed at
            // the background's top-left corner.
            mascot.MovableArea = new Rectangle(movablePoint, movableSize);
            // The starting location is the area's left edge, pushed down by one mascot height,
            // e.g. (0, 75 + 120 = 195) in the width-fit example.
            mascot.LocationF = new PointF((float)movablePoint.X, (float)(movablePoint.Y + mascot.Size.Height));
            mascot.SetImageData(mascotImagelList);
            // The creator itself is passed along so the mascot can build its evacuate images
            // through this class's overrides.
            mascot.SetEvacuateImageData(data, this);

            lst.Add(mascot);
            return lst;
        }

        /// <summary>
        /// エミュ表示用背景画像コンポーネント
        /// </summary>
        /// <param name="condition">エミュレータ表示条件</param>
        /// <param name="data">マチキャラデータ</param>
        /// <returns>エミュ表示用背景画像コンポーネント</returns>
        public override StaticImageControl GetBackGround(EmulateCondition condition, MachiCharData data)
        {
            string BackImgFile = data.Header.BackgroundImage;
            Image backImg;

            if (!string.IsNullOrEmpty(BackImgFile))
            {
                backImg = ControlLibrary.Common.ImageLoader.LoadFromFile(BackImgFile);
            }
            else
            {
                backImg = Properties.Resources.noImage_hd;
            }

            // The black back colour shows wherever the scaled image does not cover the control.
            StaticImageControl pictureBox = new StaticImageControl();
            pictureBox.BackColor = Color.Black;

            //画像とエミュ器の比率
            double ratio = (double)backImg.Height / (double)backImg.Width;

            int x = 0, y = 0;


            // This is the same width-fit versus height-fit test as in GetControlList; keep the two
            // in step, or the mascot's movable area will drift off the background.
            if ((condition.PhoneCondition.Pix_DispSize.Width * ratio) < condition.PhoneCondition.Pix_DispSize.Height)
            {
                pictureBox.Width = (int)(condition.PhoneCondition.Pix_DispSize.Width * condition.Magnification);
                pictureBox.Height = (int)(ratio * condition.PhoneCondition.Pix_DispSize.Width * condition.Magnification);
                // The image is centred vertically in the magnified display: in the 1080×1920,
                // ratio 1.5, magnification 0.5 example, 480 − 810 / 2 = 75.
                y = (int)(condition.Magnification * condition.PhoneCondition.Pix_DispSize.Height / 2.0f) - (pictureBox.Height / 2);
            }
            else
            {
                // The scale factor is the height between the bars over the image height, as in
                // GetControlList.
                ratio = (float)(condition.PhoneCondition.Pix_DispSize.Height - condition.PhoneCondition.BottomBarHeight - condition.PhoneCondition.ActionBarHeight) / (float)backImg.Height;

                pictureBox.Height = (int)(backImg.Height * ratio * condition.Magnification);
                pictureBox.Width = (int)(backImg.Width * ratio * condition.Magnification);

                // In height-fit mode the image starts directly below the magnified action bar.
                y = (int)(condition.Magnification * condition.PhoneCondition.ActionBarHeight);
            }
            // The horizontal centring covers both branches; in width-fit mode the control is as
            // wide as the magnified display, so x is 0.
            x = (int)((condition.Magnification * condition.PhoneCondition.Pix_DispSize.Width - pictureBox.Width) / 2.0f);

            pictureBox.Image = backImg;
            // The background is given ZORDER_LEVEL1.
            pictureBox.ZOrder = ZOrder.ZORDER_LEVEL1;
            pictureBox.Location = new Point(x, y);

            return pictureBox == null ? null : pictureBox;
        }

        /// <summary>
        /// デフォルトイベントデータを読み込む
        /// </summary>
        public override List<MascotDataType.EventData> ReadDefaultEventData()
        {
            // Returns null, not an empty list, when the target data has no Default event, so
            // callers must handle null here.
            if (EventDataReader.TargetEmuData.Event.Default != null)
            {
                return ReadCommonDefaultEventData(EventDataReader.TargetEmuData.Event.Default);
            }
            return null;
        }

        /// <summary>
        /// 共通イベントデータを読み込む
        /// </summary>
        public override List<MascotDataType.EventData> ReadCommonEventData(CommonEvent commonEvent)
        {
            // A missing event or one with no base entries falls back to ReadDefaultMascot, which
            // in this class yields an empty list.
            if (commonEvent == null || commonEvent.BaseDataList.Count == 0)
            {
                return ReadDefaultMascot();
            }

            List<MascotDataType.EventData> eventDataList = new List<MascotDataType.EventData>();
            // Each replace entry becomes its own EventData, added before all base entries; the
            // common event is passed along with each entry.
            foreach (ReplaceCommon repData in commonEvent.ReplaceDataList)
            {
                eventDataList.Add(new MascotDataType.EventData() { mascotDataList = EventDataReader.CreateReplaceCommonMascotData(repData, commonEvent) });
            }
            foreach (BaseCommon baseData in commonEvent.BaseDataList)
            {
                // Null base entries are skipped, so the result can have fewer items than the base
                // list.
                if (baseData != null)
                {
                    eventDataList.Add(new MascotDataType.EventData() { mascotDataList = EventDataReader.CreateBaseCommonMascotData(baseData, commonEvent) });
                }
            }
            return eventDataList;
        }

        /// <summary>
        /// 未読メールイベントデータを読み込む
        /// </summary>
        public override List<MascotDataType.EventData> ReadReceiveMailEventData()
        {
            List<MascotDataType.EventData> eventDataList = new List<MascotDataType.EventData>();
            if (EventDataReader.TargetEmuData.Event.UnreadMailList != null)
            {
                // Each unread-mail event goes through ReadCommonEventData, which in this class
                // always returns a list, so AddRange gets no null from it.
                foreach (UnreadMailEvent mailEvent in EventDataReader.TargetEmuData.Event.UnreadMailList)
                {
                    eventDataList.AddRange(ReadCommonEventData(mailEvent));
                }
            }
            return eventDataList;
        }

        /// <summary>
        /// 共通デフォルトイベントデータを読み込む
        /// </summary>
        public override List<MascotDataType.EventData> ReadCommonDefaultEventData(CommonDefaultEvent commonDefaultEvent)
        {
            // Without base entries the result is empty even if replace entries exist.
            if (commonDefaultEvent == null || commonDefaultEvent.BaseDataList.Count == 0)
            {
                return new List<MascotDataType.EventData>();
            }

            List<MascotDataType.EventData> eventDataList = new List<MascotDataType.EventData>();
            foreach (ReplaceDefault repData in commonDefaultEvent.ReplaceDataList)
            {
                addRepEventData(repData, ref eventDataList);
            }
            foreach (BaseDefault baseData in commonDefaultEvent.BaseDataList)
            {
                addBaseEventData(baseData, ref eventDataList);
            }
            return eventDataList;
        }

        /// <summary>
        /// 充電イベントデータを読み込む
        /// </summary>
        public override List<MascotDataType.EventData> ReadChargeEventData(ChargeEvent chargeEvent)
        {
            if (chargeEvent == null || chargeEvent.BaseDataList.Count == 0)
            {
                return new List<MascotDataType.EventData>();
            }

            List<MascotDataType.EventData> eventDataList = new List<MascotDataType.EventData>();
            // Each entry adds up to four items in the order Full, Sufficient, Middle, Low; null
            // levels are skipped by the helpers. For example, one replace entry with only Full and
            // Low plus one complete base entry gives 2 + 4 = 6 items.
            foreach (ReplaceCharge repData in chargeEvent.ReplaceDataList)
            {
                addRepEventData(repData.Full, ref eventDataList);
                addRepEventData(repData.Sufficient, ref eventDataList);
                addRepEventData(repData.Middle, ref eventDataList);
                addRepEventData(repData.Low, ref eventDataList);
            }
            foreach (BaseCharge baseData in chargeEvent.BaseDataList)
            {
                addBaseEventData(baseData.Full, ref eventDataList);
                addBaseEventData(baseData.Sufficient, ref eventDataList);
                addBaseEventData(baseData.Middle, ref eventDataList);
                addBaseEventData(baseData.Low, ref eventDataList);
            }
            return eventDataList;
        }

        /// <summary>
        /// 電池温度イベントデータを読み込む
        /// </summary>
        public override List<MascotDataType.EventData> ReadBatteryTemperatureEventData(BatteryTemperatureEvent batterytemperatureEvent)
        {
            if (batterytemperatureEvent == null || batterytemperatureEvent.BaseDataList.Count == 0)
            {
                return new List<MascotDataType.EventData>();
            }

            List<MascotDataType.EventData> eventDataList = new List<MascotDataType.EventData>();
            // Only the Low level is read for battery temperature, for both replace and base
            // entries.
            foreach (ReplaceBatteryTemperature repData in batterytemperatureEvent.ReplaceDataList)
            {
                addRepEventData(repData.Low, ref eventDataList);
            }
            foreach (BaseBatteryTemperature baseData in batterytemperatureEvent.BaseDataList)
            {
                addBaseEventData(baseData.Low, ref eventDataList);
            }
            return eventDataList;
        }

        /// <summary>
        /// 照度イベントデータを読み込む
        /// </summary>
        public override List<MascotDataType.EventData> ReadIlluminanceEventData(IlluminanceEvent illuminanceEvent)
        {
            if (illuminanceEvent == null || illuminanceEvent.BaseDataList.Count == 0)
            {
                return new List<MascotDataType.EventData>();
            }

            List<MascotDataType.EventData> eventDataList = new List<MascotDataType.EventData>();
            // Each illuminance entry adds High, then Low, skipping null levels.
            foreach (ReplaceIlluminance repData in illuminanceEvent.ReplaceDataList)
            {
                addRepEventData(repData.High, ref eventDataList);
                addRepEventData(repData.Low, ref eventDataList);
            }
            foreach (BaseIlluminance baseData in illuminanceEvent.BaseDataList)
            {
                addBaseEventData(baseData.High, ref eventDataList);
                addBaseEventData(baseData.Low, ref eventDataList);
            }
            return eventDataList;
        }

        /// <summary>
        /// シェイクイベントデータを読み込む
        /// </summary>
        public override List<MascotDataType.EventData> ReadShakeEventData(List<ShakeEvent> shakeEventDataList)
        {
            // The shake events come from EventDataReader.TargetEmuData, not from the
            // shakeEventDataList parameter; an empty or null list gives an empty result.
            if (EventDataReader.TargetEmuData.Event.ShakeEventList == null || EventDataReader.TargetEmuData.Event.ShakeEventList.Count <= 0)
            {
                return new List<MascotDataType.EventData>();
            }

            List<MascotDataType.EventData> eventDataList = new List<MascotDataType.EventData>();
            foreach (ShakeEvent shakeEvent in EventDataReader.TargetEmuData.Event.ShakeEventList)
            {
                // For each shake event, replace entries come before base entries. Each entry adds
                // its converted main data, then Remove, Evacuating and Evacuated. The helper
                // overload is picked by the compile-time type of each part.
                foreach (ReplaceShake repData in shakeEvent.ReplaceDataList)
                {
                    addRepEventData(EventDataReader.ConvertReplaceShakeData(repData), ref eventDataList);
                    addRepEventData(repData.Remove, ref eventDataList);
                    addRepEventData(repData.Evacuating, ref eventDataList);
                    addRepEventData(repData.Evacuated, ref eventDataList);
                }
                foreach (BaseShake baseData in shakeEvent.BaseDataList)
                {
                    addBaseEventData(EventDataReader.ConvertBaseShakeData(baseData), ref eventDataList);
                    addBaseEventData(baseData.Remove, ref eventDataList);
                    addBaseEventData(baseData.Evacuating, ref eventDataList);
                    addBaseEventData(baseData.Evacuated, ref eventDataList);
                }
            }
            return eventDataList;
        }

        /// <summary>
        /// デフォルトマスコットを読み込む
        /// </summary>
        public override List<MascotDataType.EventData> ReadDefaultMascot()
        {
            // A new empty list is returned on each call, so callers may add to it without
            // affecting others.
            return new List<MascotDataType.EventData>();
        }

        /// <summary>
        /// Each non-null part adds exactly one EventData wrapping its mascot data list; null parts
        /// add nothing.
        /// </summary>
        private void addBaseEventData(BaseDefault baseData, ref List<MascotDataType.EventData> eventDataList)
        {
            if (baseData != null)
            {
                MascotDataType.EventData eventData = new MascotDataType.EventData();
                eventData.mascotDataList = EventDataReader.CreateBaseDefaultMascotData(baseData);
                eventDataList.Add(eventData);
            }
        }

        private void addRepEventData(ReplaceDefault repData, ref List<MascotDataType.EventData> eventDataList)
        {
            if (repData != null)
            {
                MascotDataType.EventData eventData = new MascotDataType.EventData();
                eventData.mascotDataList = EventDataReader.CreateReplaceDefaultMascotData(repData);
                eventDataList.Add(eventData);
            }
        }

        /// <summary>
        /// This overload and the one below handle the shake sub-parts, using the shake-specific
        /// EventDataReader builders.
        /// </summary>
        private void addBaseEventData(BaseShake.BaseShakeCommon baseData, ref List<MascotDataType.EventData> eventDataList)
        {
            if (baseData != null)
            {
                MascotDataType.EventData eventData = new MascotDataType.EventData();
                eventData.mascotDataList = EventDataReader.CreateBaseShakeCommonMascotData(baseData);
                eventDataList.Add(eventData);
            }
        }

        private void addRepEventData(ReplaceShake.ReplaceShakeCommon repData, ref List<MascotDataType.EventData> eventDataList)
        {
            if (repData != null)
            {
                MascotDataType.EventData eventData = new MascotDataType.EventData();
                eventData.mascotDataList = EventDataReader.CreateReplaceShakeCommonMascotData(repData);
                eventDataList.Add(eventData);
            }
        }

        /// <summary>
        /// アプリエミュで表示対象となるイベントか判定
        /// </summary>
        /// <param name="type">イベント種別</param>
        /// <returns>対象ならtrue</returns>
        private bool isAppTargetEvent(EmulateCondition.EventType type)
        {
            bool isTarget = false;
            // The listed event types are left out of the app preview; any other value, including
            // enum values added later, counts as a target.
            switch (type)
            {
                case EmulateCondition.EventType.INFORMATION:
                case EmulateCondition.EventType.ENCIRCLED:
                case EmulateCondition.EventType.STARTUP:
                case EmulateCondition.EventType.ACCEPT:
                case EmulateCondition.EventType.RECOGNIZING:
                case EmulateCondition.EventType.INTERPRETING:
                case EmulateCondition.EventType.MACHICHARREAD:
                case EmulateCondition.EventType.UNDETECTED:
                case EmulateCondition.EventType.UNRECOGNIZABLE:
                case EmulateCondition.EventType.INTERPRETED:
                case EmulateCondition.EventType.REPLACE_STARTUP:
                case EmulateCondition.EventType.LOCKSCREEN_DISPLAY:
                case EmulateCondition.EventType.TIMER_EXPIRE_ANNOUNCEMENT:
                case EmulateCondition.EventType.TIMER_EXPIRE_RINGING:
                case EmulateCondition.EventType.WEATHER:
                    isTarget = false;
                    break;
                default:
                    isTarget = true;
                    break;
            }
            return isTarget;
        }
    }
}
