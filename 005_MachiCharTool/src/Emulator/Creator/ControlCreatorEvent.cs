/*
 * Builds the emulator controls and mascot animation data used when an event is played back.
 * GetControlList sorts condition.Event into four layouts: a lone mascot for the basic events, a
 * horizontally centred lone mascot for the evacuation, encircled, screen-on and weather events, a
 * voice layout handed to ControlCreatorVoice, and otherwise a container that pairs a popup with
 * the mascot. GetBackGround sizes a fixed resource image to the display. The Read methods take
 * their data and settings from EventDataReader.TargetEmuData and EventDataReader.Condition. Where
 * they pick an entry they use the one-based DataNumber in ReplaceDataList or BaseDataList, and
 * they fall back to default readers, some of which can return null, when an event is null or
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using MachiCharTool.Common;
using MachiCharTool.Data;
using MachiCharTool.Emulator.Controls;
using MachiCharTool.Emulator.Data;
using MachiCharTool.Properties;
using static MachiCharTool.Data.MascotDataType;
using EventData = MachiCharTool.Data.MascotDataType.EventData;
using MascotData = MachiCharTool.Data.MascotDataType.MascotData;


namespace MachiCharTool.Emulator.Creator {
    /// <summary>
    /// イベント
    /// </summary>
    class ControlCreatorEvent : ControlCreator {

        #region Publicメソッド

        /// --------------------------------------------------
        /// <summary>
        /// エミュレータ画面に表示するコントロールリストを返す
        /// </summary>
        /// <param name="condition">エミュレート条件</param>
        /// <param name="data">表示データ</param>
        /// <returns>エミュレータ画面に表示するコントロールリスト</returns>
        /// <remarks>
        /// </remarks>
        /// --------------------------------------------------
        public override List<ImageControl> GetControlList(EmulateCondition condition, MachiCharData data) {

            // Result list; the voice branch replaces it with the list built by
            // ControlCreatorVoice, and every other branch adds exactly one control.
            List<ImageControl> controlList = new List<ImageControl>();
            // The image list is built once here and handed to whichever controls the chosen branch
            // creates, so all of them animate from the same event data.
            EventData[] imageList = CreateImageList(condition, data);

            // 通常イベントの場合のみ下部にキャラクターを表示する、その他はリアクション画像を形成
            if (condition.Event == EmulateCondition.EventType.DEFAULT
                || condition.Event == EmulateCondition.EventType.HEADSET
                || condition.Event == EmulateCondition.EventType.CHARGE
                || condition.Event == EmulateCondition.EventType.BATTERY_TEMPERATURE
                || condition.Event == EmulateCondition.EventType.ILLUMINANCE
                || condition.Event == EmulateCondition.EventType.SHAKE) {
                //----------------
                // 画像コントロール
                //----------------
                MascotImageControl mascot = new MascotImageControl(false);
                // The on-screen size is the phone's home mascot size times Magnification,
                // truncated to int; for example 100x120 at magnification 1.5 becomes 150x180.
                mascot.Size = new Size((int)(condition.Magnification * condition.PhoneCondition.MascotSize_HOME.Width),
                    (int)(condition.Magnification * condition.PhoneCondition.MascotSize_HOME.Height));
                // The movable area is the display minus the mascot size, scaled, so the mascot's
                // top-left corner keeps the whole mascot on screen; for example a display width of
                // 720 and a mascot width of 100 at magnification 0.5 give a width of 310.
                mascot.MovableArea = new Rectangle(0, 0,
                    (int)((condition.PhoneCondition.Pix_DispSize.Width - condition.PhoneCondition.MascotSize_HOME.Width) * condition.Magnification),
                    (int)((condition.PhoneCondition.Pix_DispSize.Height - condition.PhoneCondition.MascotSize_HOME.Height) * condition.Magnification));
                // All interaction is switched off here, so the mascot only plays the event
                // animation and cannot be clicked, dragged or switched to another animation.
                mascot.IsClickable = false;
                mascot.IsChangableAnimation = false;
                mascot.IsDraggable = false;
                mascot.IsDragging = false;
                // The mascot receives the event's image list, which the animation is then built
                // from.
                mascot.SetImageData(imageList);

                // 強制再生で移動では無い場合、画面中央(左右)にキャラクター表示
                if (condition.Emulation == EmulateCondition.EmulationType.FORCE && !condition.IsMoveAction) {
                    // Half of the width left over beside the mascot centres it horizontally; for
                    // example (720 - 100) / 2 = 310, which becomes 155 at magnification 0.5.
                    float addLeft = (condition.PhoneCondition.Pix_DispSize.Width - condition.PhoneCondition.MascotSize_HOME.Width) / 2;
                    addLeft *= condition.Magnification;
                    // The vertical position is one scaled mascot height below the top, taken from
                    // the Size that was already set above.
                    mascot.LocationF = new PointF(addLeft, mascot.Size.Height);//Locationを変更したあと
                } else {
                    // For any other emulation type, or when IsMoveAction is set, the mascot starts
                    // at the left edge, at the same height as in the forced case.
                    mascot.LocationF = new PointF(0, mascot.Size.Height);//Locationを変更したあと
                }

                // The mascot is added on its own, with no container or popup, in this branch.
                controlList.Add(mascot);

            } else if(condition.Event == EmulateCondition.EventType.EVACUATING
                || condition.Event == EmulateCondition.EventType.EVACUATED
                || condition.Event == EmulateCondition.EventType.ENCIRCLED
                || condition.Event == EmulateCondition.EventType.SCREEN_ON
                || condition.Event == EmulateCondition.EventType.WEATHER){

                //----------------
                // 画像コントロール
                //----------------
                MascotImageControl mascot = new MascotImageControl(false);
                // The size uses the same scaling as in the first branch, but no MovableArea is set
                // here because the mascot cannot be dragged.
                mascot.Size = new Size((int)(condition.Magnification * condition.PhoneCondition.MascotSize_HOME.Width),
                        (int)(condition.Magnification * condition.PhoneCondition.MascotSize_HOME.Height));
                mascot.IsClickable = false;
                mascot.IsChangableAnimation = false;
                mascot.IsDraggable = false;
                mascot.IsDragging = false;
                mascot.SetImageData(imageList);

                // Unlike the first branch, these events always centre the mascot horizontally,
                // whatever the emulation type.
                float addLeft = (condition.PhoneCondition.Pix_DispSize.Width - condition.PhoneCondition.MascotSize_HOME.Width) / 2;
                addLeft *= condition.Magnification;

                // ENCIRCLED puts the mascot flush with the bottom of the display; for example a
                // display height of 1280 and a mascot height of 120 at magnification 0.5 give a
                // top of 580.
                if (condition.Event == EmulateCondition.EventType.ENCIRCLED) {
                    float addTop = condition.PhoneCondition.Pix_DispSize.Height - condition.PhoneCondition.MascotSize_HOME.Height;
                    addTop *= condition.Magnification;
                    mascot.LocationF = new PointF(addLeft, addTop);//Locationを変更したあと
                } else {
                    // The other events in this group use the same vertical position as the first
                    // branch: one scaled mascot height below the top.
                    mascot.LocationF = new PointF(addLeft, mascot.Size.Height);//Locationを変更したあと
                }

                // A single mascot control is returned for this group of events.
                controlList.Add(mascot);

            } else if(IsVoiceEvent(condition)) {
                //会話イベント
                ControlCreatorVoice Voice = new ControlCreatorVoice();
                // Voice events get their whole control list from ControlCreatorVoice, built from
                // the same condition, data and image list, and that list replaces the empty one
                // created above.
                controlList = Voice.CreateImageControl(condition, data, imageList);

            } else {

                //----------------
                // 各種コントロール
                //----------------
                MascotImageControl mascot = new MascotImageControl(false);
                // In this layout the popup and the mascot are children of one container, and only
                // the container goes into the returned list.
                PopupImageControl popupImage = new PopupImageControl();
                ImageControlContainer container = new ImageControlContainer();

                mascot.Size = new Size((int)(condition.Magnification * condition.PhoneCondition.MascotSize_HOME.Width),
                    (int)(condition.Magnification * condition.PhoneCondition.MascotSize_HOME.Height));

                // Both popup sizes are scaled from the phone settings; the popup starts maximized,
                // so its Size is set to the maximized size.
                popupImage.MaximizedPopupSize = new Size((int)(condition.Magnification * condition.PhoneCondition.PopupSize.Width),
                    (int)(condition.Magnification * condition.PhoneCondition.PopupSize.Height));
                popupImage.MinimizedPopupSize = new Size((int)(condition.Magnification * condition.PhoneCondition.PopupMiniSize.Width),
                    (int)(condition.Magnification * condition.PhoneCondition.PopupMiniSize.Height));
                popupImage.Size = popupImage.MaximizedPopupSize;
                // The font keeps the popup's current family and style, and its pixel size is the
                // scaled PopupTextSize truncated to int; for example 24 at magnification 0.5 gives
                // 12 px.
                popupImage.Font = new Font(popupImage.Font.FontFamily, (int)(condition.Magnification * condition.PhoneCondition.PopupTextSize), popupImage.Font.Style, GraphicsUnit.Pixel);
                // The text area starts at the scaled PopupTextAreaX, runs the full popup height
                // from the top, and has the scaled PopupTextAreaWidth as its width.
                popupImage.TextArea = new Rectangle((int)(condition.PhoneCondition.PopupTextAreaX * condition.Magnification), 0, 
                        (int)(condition.PhoneCondition.PopupTextAreaWidth * condition.Magnification), popupImage.Size.Height);

                // When maximized, the container holds the popup and the mascot side by side, so
                // its width is their sum and its height is the popup height; for example a 400x200
                // popup and a 100x120 mascot at magnification 1 give 500x200.
                container.MaximizedSize = new Size((int)(condition.Magnification * (condition.PhoneCondition.MascotSize_HOME.Width + condition.PhoneCondition.PopupSize.Width)),
                    (int)(condition.Magnification * condition.PhoneCondition.PopupSize.Height));
                // The minimized size is one and a half mascot widths by one mascot height;
                // multiplying before dividing keeps integer precision, so a width of 150 gives 150
                // * 3 / 2 = 225.
                container.MinimizedSize = new Size(mascot.Size.Width * 3 / 2, mascot.Size.Height);
                container.Size = container.MaximizedSize;

                // While maximized, the container may move only as far as keeps the popup and the
                // mascot inside the display.
                container.MovableAreaWhileMaximized = new Rectangle(0, 0,
                    (int)((condition.PhoneCondition.Pix_DispSize.Width - condition.PhoneCondition.PopupSize.Width - condition.PhoneCondition.MascotSize_HOME.Width) * condition.Magnification),
                    (int)((condition.PhoneCondition.Pix_DispSize.Height - condition.PhoneCondition.PopupSize.Height) * condition.Magnification));
                // While minimized, the limit uses the mini popup width and the mascot height
                // instead of the full popup size.
                container.MovableAreaWhileMinimized = new Rectangle(0, 0,
                    (int)((condition.PhoneCondition.Pix_DispSize.Width - condition.PhoneCondition.PopupMiniSize.Width - condition.PhoneCondition.MascotSize_HOME.Width) * condition.Magnification),
                    (int)((condition.PhoneCondition.Pix_DispSize.Height - condition.PhoneCondition.MascotSize_HOME.Height) * condition.Magnification));
                // The starting movable area matches the maximized state that container.Size was
                // set to above.
                container.MovableArea = container.MovableAreaWhileMaximized;

                // Every interaction is turned off for all three controls; the mascot also cannot
                // be evacuated, and the popup and the container cannot be flicked.
                mascot.IsClickable = false;
                mascot.IsChangableAnimation = false;
                mascot.IsDraggable = false;
                mascot.IsEvacuatable = false;
                popupImage.IsClickable = false;
                popupImage.IsChangableAnimation = false;
                popupImage.IsDraggable = false;
                popupImage.IsFlickable = false;
                container.IsDraggable = false;
                container.IsChangableAnimation = false;
                container.IsClickable = false;
                container.IsFlickable = false;

                // The mascot and the popup both receive the same image list.
                mascot.SetImageData(imageList);
                popupImage.SetImageData(imageList);

                // AddTop centres the mascot vertically against the popup; for example (200 - 120)
                // / 2 = 40 at magnification 1.
                float AddTop = ((condition.PhoneCondition.PopupSize.Height - condition.PhoneCondition.MascotSize_HOME.Height) / 2) * condition.Magnification;
                // The mascot sits just right of the popup, and the popup is placed at the
                // container's origin.
                mascot.LocationF = new PointF(popupImage.Size.Width, AddTop);//Locationを変更したあと
                popupImage.Location = new Point(0, 0);
                container.LocationF = new Point(0, mascot.Size.Width);//Locationを変更したあと

                // Both children are added before SetContainer is called, so when the mascot is
                // linked to its container, the container already holds the mascot and the popup.
                container.Controls.Add(mascot);
                container.Controls.Add(popupImage);

                // The mascot is given a reference to the container that now holds it.
                mascot.SetContainer(container);

                controlList.Add(container);
            }

            // Every branch returns a list; only the voice branch's content comes from another
            // creator.
            return controlList;
        }

        /// --------------------------------------------------
        /// <summary>
        /// 背景画像を返す
        /// </summary>
        /// <param name="condition">エミュレート条件</param>
        /// <param name="data">表示データ</param>
        /// <returns>背景画像コントロール</returns>
        /// <remarks>
        /// </remarks>
        /// --------------------------------------------------
        public override StaticImageControl GetBackGround(EmulateCondition condition, MachiCharData data) {
            // 背景画像
            Image background = Resources.redDoor_hd;

            // コントロールを作成
            StaticImageControl backgroundControl = new StaticImageControl();
            // The background is always anchored at the top-left corner of the emulated screen.
            backgroundControl.Location = new Point(0, 0);
            // The aspect value is overwritten in both branches below, so its starting value of 1
            // is never used.
            double aspect = 1;// 背景画像のアスペクト比
            // In portrait, where width is less than height, the background height fills the
            // display and its width follows the image ratio; for example a 1000x2000 image on a
            // 720x1280 display gives a ratio of 0.5 and a width of 640.
            if (condition.PhoneCondition.Pix_DispSize.Width < condition.PhoneCondition.Pix_DispSize.Height) {
                // 画面幅の方が高さよりも小さい場合、（画面の高さ）×アスペクト比で調整
                aspect = (double)background.Width / background.Height;
                backgroundControl.Height = condition.PhoneCondition.Pix_DispSize.Height;
                backgroundControl.Width = (int)(aspect * condition.PhoneCondition.Pix_DispSize.Height);
            } else {
                // 逆のパターンなので、上の処理の逆
                aspect = (double)background.Height / background.Width;
                backgroundControl.Width = condition.PhoneCondition.Pix_DispSize.Width;
                backgroundControl.Height = (int)(aspect * condition.PhoneCondition.Pix_DispSize.Width);
            }

            // Magnification is applied after the fit to the display, so the value is truncated to
            // int twice: once in the fit and once here.
            backgroundControl.Height = (int)(backgroundControl.Height * condition.Magnification);
            backgroundControl.Width = (int)(backgroundControl.Width * condition.Magnification);
            // The same resource image is assigned to the control; only the control's size changes,
            // and the image is not resized here.
            backgroundControl.Image = background;

            // zオーダー最背面
            backgroundControl.ZOrder = ZOrder.ZORDER_LEVEL1;

            if (backgroundControl == null) {
                return null;
            }

            return backgroundControl;
        }

        /// --------------------------------------------------
        /// <summary>
        /// デフォルトアクションのマスコットデータを返す
        /// </summary>
        /// <returns>デフォルトアクションのマスコットデータ</returns>
        /// <remarks>
        /// </remarks>
        /// --------------------------------------------------
        public override List<EventData> ReadDefaultEventData() {

            // Returns null when the data has no Default event with base data, so callers of the
            // event readers must handle a null list.
            if (EventDataReader.TargetEmuData.Event.Default != null && EventDataReader.TargetEmuData.Event.Default.BaseDataList.Count > 0) {
                // Both checks have passed at this point, so ReadCommonDefaultEventData takes its
                // data path and does not call back into this method.
                return ReadCommonDefaultEventData(EventDataReader.TargetEmuData.Event.Default);
            }

            return null;
        }

        /// --------------------------------------------------
        /// <summary>
        /// 汎用イベントのマスコットデータを返す
        /// ※スリープ復帰で未読があり時で使用
        /// </summary>
        /// <param name="commonEvent">汎用イベント</param>
        /// <returns>汎用イベントのマスコットデータ</returns>
        /// <remarks>
        /// </remarks>
        /// --------------------------------------------------
        public override List<EventData> ReadCommonEventData(CommonEvent commonEvent) {

            // A null or empty event falls back to ReadDefaultMascot, which can return null; the
            // caller receives that null as it is.
            if (commonEvent == null || commonEvent.BaseDataList.Count == 0) {
                //デフォルトアクションのマスコットデータを返す
                return ReadDefaultMascot();
            }

            // The list holds at most one EventData, built from the single entry that DataNumber
            // selects.
            List<EventData> preList = new List<EventData>();
            // DataNumber is one-based, so a DataNumber of 1 reads index 0; it must lie between 1
            // and the chosen list's count.
            if (EmulateCondition.DataType.REPLACE == EventDataReader.Condition.Data) {
                ReplaceCommon tempData = commonEvent.ReplaceDataList[EventDataReader.Condition.DataNumber - 1];
                EventData eventdata = new EventData();
                eventdata.mascotDataList = EventDataReader.CreateReplaceCommonMascotData(tempData, commonEvent);
                preList.Add(eventdata);

            } else {

                BaseCommon tempData = commonEvent.BaseDataList[EventDataReader.Condition.DataNumber - 1];
                // A null base entry leaves the list empty, and an empty list, not null, is
                // returned.
                if (tempData != null) {
                    EventData eventdata = new EventData();
                    eventdata.mascotDataList = EventDataReader.CreateBaseCommonMascotData(tempData, commonEvent);
                    preList.Add(eventdata);
                }
            }

            return preList;

        }

        /// --------------------------------------------------
        /// <summary>
        /// メール受信イベントのマスコットデータを返す
        /// </summary>
        public override List<EventData> ReadReceiveMailEventData() {

            //未読メールのアクションリストから未読数が一番近いアクションを検索する
            /// 考え方
            /// なしNo＝0
            /// 未読数＝メール受信数
            /// 条件：Max(x | x <= なしNo)
            UnreadMailEvent selectedMail = null;
            // EventNumber holds the emulated unread count as text; int.Parse throws
            // FormatException if it is not an integer.
            int emuUnreadNum = int.Parse(EventDataReader.Condition.EventNumber);
            if (EventDataReader.TargetEmuData.Event.UnreadMailList != null) {
                // The loop keeps the entry with the largest UnreadCnt that does not exceed the
                // emulated count, and on a tie the first such entry stays; for example with counts
                // 0, 3 and 5 and an emulated count of 4, the entry with 3 is chosen.
                foreach (UnreadMailEvent unreadMail in EventDataReader.TargetEmuData.Event.UnreadMailList) {
                    if (unreadMail.UnreadCnt <= emuUnreadNum) {

                        if (selectedMail != null && !(selectedMail.UnreadCnt < unreadMail.UnreadCnt)) {
                            continue;
                        }
                        selectedMail = unreadMail;
                    }
                }
            }

            // If no entry qualifies, or the list is null, selectedMail stays null, and
            // ReadCommonEventData then falls back to the default mascot.
            return ReadCommonEventData(selectedMail);
        }

        /// --------------------------------------------------
        /// <summary>
        /// コミュニケーションイベント(会話)のマスコットデータを返す
        /// </summary>
        /// <param name="commonEvent">会話イベント</param>
        /// <returns>会話イベントのマスコットデータ</returns>
        /// <remarks>
        /// </remarks>
        /// --------------------------------------------------
        public override List<EventData> ReadVoiceEvent(VoiceCommonEvent commonEvent) {

            // A null or empty conversation falls back to ReadVoiceDefaultMascot, which either
            // finds the "00" conversation or builds the fixed image.
            if (commonEvent == null || commonEvent.BaseDataList.Count == 0) {
                //デフォルトアクションのマスコットデータを返す
                return ReadVoiceDefaultMascot();
            }

            // The entry is chosen with the same one-based DataNumber rule as for common events,
            // and the list always holds one EventData here.
            List<EventData> list = new List<EventData>();
            if (EmulateCondition.DataType.REPLACE == EventDataReader.Condition.Data) {
                EventData eventdata = new EventData();
                eventdata.mascotDataList = EventDataReader.CreateReplaceVoiceMascotData(commonEvent.ReplaceDataList[EventDataReader.Condition.DataNumber - 1]);
                list.Add(eventdata);
            } else {
                EventData eventdata = new EventData();
                eventdata.mascotDataList = EventDataReader.CreateBaseVoiceMascotData(commonEvent.BaseDataList[EventDataReader.Condition.DataNumber - 1]);
                list.Add(eventdata);
            }

            return list;
        }

        /// --------------------------------------------------
        /// <summary>
        /// 会話イベントのデフォルトアクションのマスコットデータを返す
        /// ※除去・避難関連
        /// </summary>
        /// <returns>デフォルトアクションのマスコットデータ</returns>
        /// <remarks>
        ///  1.会話情報イベントの00のデータ(デフォルトアクションの会話情報)を探す
        ///  2.見つからない場合は固定画像のデータを返す
        /// </remarks>
        /// --------------------------------------------------
        public override List<EventData> ReadVoiceDefaultMascot() {

            // The lookup returns the first conversation whose EventNo is "00" and which has base
            // data, so ReadVoiceEvent does not come back here.
            if (EventDataReader.TargetEmuData.Event.ConversationList.Count > 0) {
                // The event number is compared as the string "00"; entries that are null or have
                // no base data are skipped.
                foreach (ConversationEvent conversationEvent in EventDataReader.TargetEmuData.Event.ConversationList) {
                    if (conversationEvent != null && conversationEvent.EventNo.Equals("00") && conversationEvent.BaseDataList.Count > 0) {
                        //会話情報の00を探す
                        return ReadVoiceEvent(conversationEvent);
                    }
                }
            }

            // No usable "00" conversation was found, so a fixed fallback is built, which means
            // this method never returns null.
            List<EventData> list = new List<EventData>();

            EventData eventdata = new EventData();

            List<MascotData> MascotList = new List<MascotData>();

            MascotData mascotData = new MascotData();

            List<Image> imagelist1 = new List<Image>();

            // The fallback is a still image: speed 0, action type FIX, no popup, and one frame
            // stored under the STAY direction.
            mascotData.speed = 0;
            imagelist1.Add(Resources.smartphone_no_active);
            // Only the STAY direction gets an image list here; no other direction has an entry.
            mascotData.images.Add(HorizontalDirectionType.STAY, imagelist1);

            mascotData.popupImage = null;
            mascotData.type = ActionType.FIX;

            MascotList.Add(mascotData);
            // The single mascot entry is turned into the array form that mascotDataList uses.
            eventdata.mascotDataList = MascotList.ToArray();
            list.Add(eventdata);
            return list;

        }

        /// --------------------------------------------------
        /// <summary>
        /// 汎用デフォルトアクションのマスコットデータを返す
        /// </summary>
        /// <param name="commonDefaultEvent">汎用デフォルトアクション</param>
        /// <returns>汎用デフォルトアクションのマスコットデータ</returns>
        /// <remarks>
        /// </remarks>
        /// --------------------------------------------------
        public override List<EventData> ReadCommonDefaultEventData(CommonDefaultEvent commonDefaultEvent) {

            // Null or empty data falls back to ReadDefaultEventData, which passes the Default
            // event back here only when it has base data.
            if (commonDefaultEvent == null || commonDefaultEvent.BaseDataList.Count == 0) {
                return ReadDefaultEventData();
            }

            // The list holds one EventData built from the DataNumber entry; the raw entry first
            // goes through the matching Convert method and then into the matching Create method.
            List<EventData> preList = new List<EventData>();
            if (EmulateCondition.DataType.REPLACE == EventDataReader.Condition.Data) {
                // In replace mode the raw entry is converted with ConvertReplaceDefData before the
                // mascot data is created from it.
                ReplaceDefault tempData = EventDataReader.ConvertReplaceDefData(commonDefaultEvent.ReplaceDataList[EventDataReader.Condition.DataNumber - 1]);
                EventData eventdata = new EventData();
                eventdata.mascotDataList = EventDataReader.CreateReplaceDefaultMascotData(tempData);
                preList.Add(eventdata);
            } else {
                // In base mode the entry goes through the base conversion and creation pair
                // instead.
                BaseDefault tempData = EventDataReader.ConvertBaseDefData(commonDefaultEvent.BaseDataList[EventDataReader.Condition.DataNumber - 1]);
                EventData eventdata = new EventData();
                eventdata.mascotDataList = EventDataReader.CreateBaseDefaultMascotData(tempData);
                preList.Add(eventdata);
            }

            return preList;
        }

        /// --------------------------------------------------
        /// <summary>
        /// 充電形状イベントのマスコットデータを返す
        /// </summary>
        /// <param name="chargeEvent">充電形状イベント</param>
        /// <returns>充電形状イベントのマスコットデータ</returns>
        /// <remarks>
        /// </remarks>
        /// --------------------------------------------------
        public override List<EventData> ReadChargeEventData(ChargeEvent chargeEvent) {

            if (chargeEvent == null || chargeEvent.BaseDataList.Count == 0) {
                // A null or empty charge event falls back to the default action, and the result
                // can be null.
                return ReadDefaultEventData();
            }

            List<EventData> preList = new List<EventData>();
            if (EmulateCondition.DataType.REPLACE == EventDataReader.Condition.Data) {
                // ChargeIndex selects the charge state from the entry; the result then goes
                // through the same default conversion and creation steps as
                // ReadCommonDefaultEventData.
                ReplaceDefault tempData = EventDataReader.ConvertReplaceChargeData(chargeEvent.ReplaceDataList[EventDataReader.Condition.DataNumber - 1],
                    EventDataReader.Condition.ChargeIndex);
                tempData = EventDataReader.ConvertReplaceDefData(tempData);
                EventData eventdata = new EventData();
                eventdata.mascotDataList = EventDataReader.CreateReplaceDefaultMascotData(tempData);
                preList.Add(eventdata);
            } else {
                // The base path runs the same three steps, with ChargeIndex selecting the charge
                // state.
                BaseDefault tempData = EventDataReader.ConvertBaseChargeData(chargeEvent.BaseDataList[EventDataReader.Condition.DataNumber - 1],
                EventDataReader.Condition.ChargeIndex);
                tempData = EventDataReader.ConvertBaseDefData(tempData);
                EventData eventdata = new EventData();
                eventdata.mascotDataList = EventDataReader.CreateBaseDefaultMascotData(tempData);
                preList.Add(eventdata);
            }

            return preList;
        }

        /// --------------------------------------------------
        /// <summary>
        /// バッテリー温度状態イベントのマスコットデータを返す
        /// </summary>
        /// <param name="batterytemperatureEvent">バッテリー温度状態イベント</param>
        /// <returns>バッテリー温度状態イベントのマスコットデータ</returns>
        /// <remarks>
        /// </remarks>
        /// --------------------------------------------------
        public override List<EventData> ReadBatteryTemperatureEventData(BatteryTemperatureEvent batterytemperatureEvent) {

            if (batterytemperatureEvent == null || batterytemperatureEvent.BaseDataList.Count == 0) {
                // A null or empty battery temperature event falls back to the default action, and
                // the result can be null.
                return ReadDefaultEventData();
            }

            List<EventData> preList = new List<EventData>();
            if (EmulateCondition.DataType.REPLACE == EventDataReader.Condition.Data) {
                // BatteryTemperatureIndex selects the temperature state; the rest of the steps
                // match the charge event.
                ReplaceDefault tempData = EventDataReader.ConvertReplaceBatteryTemperatureData(batterytemperatureEvent.ReplaceDataList[EventDataReader.Condition.DataNumber - 1],
                    EventDataReader.Condition.BatteryTemperatureIndex);
                tempData = EventDataReader.ConvertReplaceDefData(tempData);
                EventData eventdata = new EventData();
                eventdata.mascotDataList = EventDataReader.CreateReplaceDefaultMascotData(tempData);
                preList.Add(eventdata);
            } else {
                // The base path selects the temperature state with the same index before the
                // default conversion.
                BaseDefault tempData = EventDataReader.ConvertBaseBatteryTemperatureData(batterytemperatureEvent.BaseDataList[EventDataReader.Condition.DataNumber - 1],
                    EventDataReader.Condition.BatteryTemperatureIndex);
                tempData = EventDataReader.ConvertBaseDefData(tempData);
                EventData eventdata = new EventData();
                eventdata.mascotDataList = EventDataReader.CreateBaseDefaultMascotData(tempData);
                preList.Add(eventdata);
            }

            return preList;
        }

        /// --------------------------------------------------
        /// <summary>
        /// 照度状態イベントのマスコットデータを返す
        /// </summary>
        /// <param name="illuminanceEvent">照度状態イベント</param>
        /// <returns>照度状態イベントのマスコットデータ</returns>
        /// <remarks>
        /// </remarks>
        /// --------------------------------------------------
        public override List<EventData> ReadIlluminanceEventData(IlluminanceEvent illuminanceEvent) {

            if (illuminanceEvent == null || illuminanceEvent.BaseDataList.Count == 0) {
                // A null or empty illuminance event falls back to the default action, and the
                // result can be null.
                return ReadDefaultEventData();
            }

            List<EventData> preList = new List<EventData>();
            if (EmulateCondition.DataType.REPLACE == EventDataReader.Condition.Data) {
                // IlluminanceIndex selects the illuminance state; the result is then converted and
                // created as default-action data.
                ReplaceDefault tempData = EventDataReader.ConvertReplaceIlluminanceData(illuminanceEvent.ReplaceDataList[EventDataReader.Condition.DataNumber - 1],
                    EventDataReader.Condition.IlluminanceIndex);
                tempData = EventDataReader.ConvertReplaceDefData(tempData);
                EventData eventdata = new EventData();
                eventdata.mascotDataList = EventDataReader.CreateReplaceDefaultMascotData(tempData);
                preList.Add(eventdata);
            } else {
                // The base path uses the same index and the same default conversion steps.
                BaseDefault tempData = EventDataReader.ConvertBaseIlluminanceData(illuminanceEvent.BaseDataList[EventDataReader.Condition.DataNumber - 1],
                    EventDataReader.Condition.IlluminanceIndex);
                tempData = EventDataReader.ConvertBaseDefData(tempData);
                EventData eventdata = new EventData();
                eventdata.mascotDataList = EventDataReader.CreateBaseDefaultMascotData(tempData);
                preList.Add(eventdata);
            }

            return preList;
        }

        /// --------------------------------------------------
        /// <summary>
        /// シェイクイベントのマスコットデータを返す
        /// </summary>
        /// <param name="shakeEventDataList">シェイクイベントのリスト</param>
        /// <returns>シェイクイベントのマスコットデータ</returns>
        /// <remarks>
        /// </remarks>
        /// --------------------------------------------------
        public override List<EventData> ReadShakeEventData(List<ShakeEvent> shakeEventDataList) {

            ShakeEvent shakeEventData = null;

            // The shake event is looked up in TargetEmuData by Condition.ShakeID, and the lookup
            // runs only when that list exists and is not empty.
            if(EventDataReader.TargetEmuData.Event.ShakeEventList !=null && EventDataReader.TargetEmuData.Event.ShakeEventList.Count >0){
                shakeEventData = EventDataReader.TargetEmuData.Event.ShakeEventList.Where(x => x.ShakeId.Equals(EventDataReader.Condition.ShakeID)).First();
            }

            // When no shake data is usable, the fallback depends on IsDefaultAction:
            // ReadDefaultEventData for a default action, ReadDefaultMascot otherwise, and either
            // can return null.
            if (shakeEventData == null || shakeEventData.BaseDataList.Count == 0) {
                if(EventDataReader.Condition.IsDefaultAction){
                    //デフォルトアクションのマスコットデータを返す
                    return ReadDefaultEventData();
                }else{
                    //デフォルトアクションのマスコットデータを返す
                    return ReadDefaultMascot();
                }
            }

            List<EventData> preList = new List<EventData>();
            if (EmulateCondition.DataType.REPLACE == EventDataReader.Condition.Data) {

                // Replace mode has two paths: the default action goes through the shake and
                // default conversions, and any other action takes one of the entry's sub-actions.
                if (EventDataReader.Condition.IsDefaultAction) {
                    ReplaceDefault tempData = EventDataReader.ConvertReplaceShakeData(shakeEventData.ReplaceDataList[EventDataReader.Condition.DataNumber - 1]);
                    tempData = EventDataReader.ConvertReplaceDefData(tempData);
                    EventData eventdata = new EventData();
                    eventdata.mascotDataList = EventDataReader.CreateReplaceDefaultMascotData(tempData);
                    preList.Add(eventdata);

                } else {
                    ReplaceShake.ReplaceShakeCommon ShakeActionData = null;

                    // Condition.Action chooses the Remove, Evacuating or Evacuated sub-action; any
                    // other Action value leaves ShakeActionData null, and null is what is passed
                    // on.
                    switch (EventDataReader.Condition.Action) {

                        case EmulateCondition.ActionType.REMOVE:
                            ShakeActionData = shakeEventData.ReplaceDataList[EventDataReader.Condition.DataNumber - 1].Remove;
                            break;
                        case EmulateCondition.ActionType.EVACUATING:
                            ShakeActionData = shakeEventData.ReplaceDataList[EventDataReader.Condition.DataNumber - 1].Evacuating;
                            break;
                        case EmulateCondition.ActionType.EVACUATED:
                            ShakeActionData = shakeEventData.ReplaceDataList[EventDataReader.Condition.DataNumber - 1].Evacuated;
                            break;
                    }

                    EventData eventdata = new EventData();
                    eventdata.mascotDataList = EventDataReader.CreateReplaceShakeCommonMascotData(ShakeActionData);
                    preList.Add(eventdata);
                }
            } else {

                // Base mode mirrors replace mode: the default action goes through the base shake
                // and default conversions.
                if (EventDataReader.Condition.IsDefaultAction) {
                    BaseDefault tempData = EventDataReader.ConvertBaseShakeData(shakeEventData.BaseDataList[EventDataReader.Condition.DataNumber - 1]);
                    tempData = EventDataReader.ConvertBaseDefData(tempData);
                    EventData eventdata = new EventData();
                    eventdata.mascotDataList = EventDataReader.CreateBaseDefaultMascotData(tempData);
                    preList.Add(eventdata);

                } else {
                    BaseShake.BaseShakeCommon shakeActionData = null;

                    // The same Action rule applies to base data; any other value passes null to
                    // CreateBaseShakeCommonMascotData.
                    switch (EventDataReader.Condition.Action) {

                        case EmulateCondition.ActionType.REMOVE:
                            shakeActionData = shakeEventData.BaseDataList[EventDataReader.Condition.DataNumber - 1].Remove;
                            break;
                        case EmulateCondition.ActionType.EVACUATING:
                            shakeActionData = shakeEventData.BaseDataList[EventDataReader.Condition.DataNumber - 1].Evacuating;
                            break;
                        case EmulateCondition.ActionType.EVACUATED:
                            shakeActionData = shakeEventData.BaseDataList[EventDataReader.Condition.DataNumber - 1].Evacuated;
                            break;
                    }

                    EventData eventdata = new EventData();
                    eventdata.mascotDataList = EventDataReader.CreateBaseShakeCommonMascotData(shakeActionData);
                    preList.Add(eventdata);
                }


            }

            // A single EventData is returned, whichever of the four mode and action combinations
            // ran.
            return preList;
        }

        /// --------------------------------------------------
        /// <summary>
        /// 天気イベントのマスコットデータを返す
        /// </summary>
        /// <param name="weatherEvent">天気イベント</param>
        /// <returns>天気イベントのマスコットデータ</returns>
        /// <remarks>
        /// </remarks>
        /// --------------------------------------------------
        public override List<EventData> ReadWeatherEventData(WeatherEvent weatherEvent) {

            // A null or empty weather event falls back to the default action, and the result can
            // be null.
            if (weatherEvent == null || weatherEvent.BaseDataList.Count == 0) {
                return ReadDefaultEventData();
            }

            List<EventData> preList = new List<EventData>();
            if (EmulateCondition.DataType.REPLACE == EventDataReader.Condition.Data) {
                // WeatherIndex selects the weather element; unlike charge, temperature and
                // illuminance data, it has its own element type and creator and skips the default
                // conversion step.
                ReplaceWeatherElement tempData = EventDataReader.ConvertReplaceWeatherData(weatherEvent.ReplaceDataList[EventDataReader.Condition.DataNumber - 1],
                    EventDataReader.Condition.WeatherIndex);
                EventData eventdata = new EventData();
                eventdata.mascotDataList = EventDataReader.CreateReplaceWeatherMascotData(tempData);
                preList.Add(eventdata);
            } else {
                // The base path likewise uses its own weather element type and creator.
                BaseWeatherElement tempData = EventDataReader.ConvertBaseWeatherData(weatherEvent.BaseDataList[EventDataReader.Condition.DataNumber - 1],
                    EventDataReader.Condition.WeatherIndex);
                EventData eventdata = new EventData();
                eventdata.mascotDataList = EventDataReader.CreateBaseWeatherMascotData(tempData);
                preList.Add(eventdata);
            }

            return preList;
        }

        /// --------------------------------------------------
        /// <summary>
        /// デフォルト画像を返す
        /// ※会話イベント以外用
        /// </summary>
        /// <returns>デフォルト画像</returns>
        /// <remarks>
        ///  情報通知イベントから行動番号＝00のデータを探す
        ///  見つからない場合はnullを返す
        /// </remarks>
        /// --------------------------------------------------
        public override List<EventData> ReadDefaultMascot() {
            // Returns the first information event whose ActionNo is "00" and that has base data;
            // null when there is none, which every caller passes on unchanged.
            if (EventDataReader.TargetEmuData.Event.InformationList.Count > 0) {
                // The action number is compared as the string "00", and entries that are null or
                // have no base data are skipped.
                foreach (InformationEvent infomationEvent in EventDataReader.TargetEmuData.Event.InformationList) {
                    if (infomationEvent != null && infomationEvent.ActionNo.Equals("00") && infomationEvent.BaseDataList.Count > 0) {
                        // The event passed on has base data, so ReadCommonEventData reads it and
                        // does not fall back into this method.
                        return ReadCommonEventData(infomationEvent);
                    }
                }
            }
            return null;
        }

        #endregion

    }
}
