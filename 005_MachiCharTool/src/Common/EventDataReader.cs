/*
 * Turns the character data in TargetEmuData into ready-to-draw mascot entries for the emulator:
 * loaded image frames keyed by direction, a speed, a motion type and an optional popup. Callers
 * must set TargetEmuData, Condition, DateCondition and TimeCondition first, because every builder
 * reads these static properties directly. AddEmulatorPatternData resolves a mascot id to animation
 * image lists, loadFiles reads the frames, and the Create methods wrap them into MascotData
 * arrays. ReadDefaultEventData does the same work over whole default lists. IsMatchCondition
 * judges condition id lists, and several methods change the entries they are given in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MachiCharTool.Data;
using static MachiCharTool.Data.MascotDataType;
using MachiCharTool.Emulator.Data;
using MachiCharTool.Messages;
using System.Drawing;
using System.Drawing.Imaging;
using MascotData = MachiCharTool.Data.MascotDataType.MascotData;
using EventData = MachiCharTool.Data.MascotDataType.EventData;

namespace MachiCharTool.Common
{
    /// <summary>
    /// Holds no state beyond the four static properties, so every caller in the process shares one
    /// target and one set of conditions, and changing them between calls changes what the next call
    /// builds.
    /// </summary>
    internal static class EventDataReader
    {
        /// <summary>エミュレートターゲットデータを取得設定する</summary> 
        public static MachiCharData TargetEmuData { get; set; }

        /// <summary>抽選条件の年を取得設定する</summary> 
        public static DateTime? DateCondition { get; set; }

        /// <summary>抽選条件の時分を取得設定する</summary> 
        public static DateTime? TimeCondition { get; set; }

        /// <summary>エミュレート条件を取得設定する</summary> 
        public static EmulateCondition Condition { get; set; }

        /// <summary>
        /// デフォルトイベントの表示するデータのリストを取得する。
        /// </summary>
        /// <returns>EventDataのList</returns>
        public static List<EventData> ReadDefaultEventData()
        {
            // Result list with one EventData per chosen default entry, each carrying the
            // MascotData built from that entry's slide, fixData and random paths. Replace defaults
            // are handled first, and base defaults follow unless the replace stage has already
            // returned.
            List<EventData> eventDatas = new List<EventData>();
            // Replace entries picked for display: one entry for FORCE with REPLACE, at most one
            // for HOME, and for APP this variable is replaced by the stored replace list itself.
            List<ReplaceDefault> replaceDefaultList = new List<ReplaceDefault>();
            List<BaseDefault> baseDefaultList = null;

            // FORCE with REPLACE shows the entry chosen by DataNumber, which is one-based:
            // DataNumber 1 reads index 0. A DataNumber of 0, or one above the list size, throws.
            if (EmulateCondition.EmulationType.FORCE == Condition.Emulation &&
                EmulateCondition.DataType.REPLACE == Condition.Data)
            {
                // ReplaceDefault is a reference type, so the path removal and speed scaling below
                // change the stored entry and stay in effect for later reads of the same data.
                ReplaceDefault replaceDefaultData = TargetEmuData.Event.Default.ReplaceDataList[Condition.DataNumber - 1];
                // Keeps only the path that matches the chosen action by setting the other two to
                // null; an action outside these three cases leaves every path in place.
                switch (Condition.Action)
                {
                    case EmulateCondition.ActionType.FIX:
                        replaceDefaultData.randomData = null;
                        replaceDefaultData.slideData = null;
                        break;
                    case EmulateCondition.ActionType.SLIDE:
                        replaceDefaultData.fixData = null;
                        replaceDefaultData.randomData = null;
                        // Speed is scaled here and truncated to a whole number: 40 at
                        // magnification 1.5 gives 60, and 45 at 0.5 gives 22.5, stored as 22. The
                        // builder loop below copies this speed without multiplying it again.
                        replaceDefaultData.slideData.Speed = (int)(replaceDefaultData.slideData.Speed *
                            Condition.Magnification);
                        break;
                    case EmulateCondition.ActionType.RANDOM:
                        replaceDefaultData.fixData = null;
                        replaceDefaultData.slideData = null;
                        replaceDefaultData.randomData.Speed = (int)(replaceDefaultData.randomData.Speed *
                           Condition.Magnification);
                        break;
                }
                // Adds the same object that was just trimmed, so the builder loop sees only the
                // kept path.
                replaceDefaultList.Add(TargetEmuData.Event.Default.ReplaceDataList[Condition.DataNumber - 1]);
            }
            else if (EmulateCondition.EmulationType.HOME == Condition.Emulation)
            {
                //通常条件パスを置き換えデフォルトのリストから取得する。
                foreach (ReplaceDefault replaceDefault in TargetEmuData.Event.Default.ReplaceDataList)
                {
                    // Same test as IsMatchConditionDefData: an entry qualifies when at least one
                    // of its present paths has a condition list that holds.
                    if ((replaceDefault.slideData != null &&
                        IsMatchCondition(replaceDefault.slideData.ConditionIdList)) ||
                        (replaceDefault.fixData != null &&
                        IsMatchCondition(replaceDefault.fixData.ConditionIdList)) ||
                        (replaceDefault.randomData != null &&
                        IsMatchCondition(replaceDefault.randomData.ConditionIdList)))
                    {
                        //抽選条件を満たしていれば、リストに追加。
                        if (replaceDefault.slideData != null)
                        {
                            // Scaling writes back into the stored path, as in the FORCE branch, so
                            // the builder loop must not multiply again; the fixData path is not
                            // scaled here.
                            replaceDefault.slideData.Speed = (int)(replaceDefault.slideData.Speed *
                                Condition.Magnification);
                        }
                        if (replaceDefault.randomData != null)
                        {
                            replaceDefault.randomData.Speed = (int)(replaceDefault.randomData.Speed *
                                Condition.Magnification);
                        }
                        replaceDefaultList.Add(replaceDefault);
                        // Stops at the first qualifying entry in list order, so later entries
                        // whose conditions also hold are ignored.
                        break;
                    }
                }
            }
            else if (EmulateCondition.EmulationType.APP == Condition.Emulation)
            {
                // APP takes every replace entry without scaling any speed. The builder loop below
                // still drops paths whose conditions fail, and base defaults are appended
                // afterwards as well.
                replaceDefaultList = TargetEmuData.Event.Default.ReplaceDataList;
            }

            // 置き換えデフォルトがあったとき
            if (replaceDefaultList.Count != 0)
            {
                foreach (ReplaceDefault replaceDefaultData in replaceDefaultList)
                {
                    EventData eventData = new EventData();
                    List<MascotData> mascotDataList = new List<MascotData>();
                    // One pattern object is shared by the entry's three paths, so each
                    // AddEmulatorPatternData call below overwrites what the previous path stored.
                    EmulatorPatternData emuPatternData = new EmulatorPatternData();
                    // Under FORCE the condition list is not consulted, so the trimmed entry always
                    // shows its remaining path. Under HOME and APP only paths whose conditions
                    // hold are built.
                    if (replaceDefaultData.slideData != null &&
                        (IsMatchCondition(replaceDefaultData.slideData.ConditionIdList) ||
                        EmulateCondition.EmulationType.FORCE == Condition.Emulation))
                    {
                        MascotData mascot = new MascotData();
                        AddEmulatorPatternData(EmulatorPatternData.PatternType.MOVE,
                            replaceDefaultData.slideData.MascotId,
                            replaceDefaultData.slideData.Speed, null, ref emuPatternData);
                        // The nested initializer calls Add on the images collection that a new
                        // MascotData already carries, placing the left-facing and right-facing
                        // frame lists under their direction keys.
                        mascot = new MascotData
                        {
                            images = {
                                    {HorizontalDirectionType.LEFT,
                                        loadFiles(emuPatternData.Mascot.AnimationInfo.left.ImageList)},
                                    {HorizontalDirectionType.RIGHT,
                                        loadFiles(emuPatternData.Mascot.AnimationInfo.right.ImageList)}
                                },
                            speed = emuPatternData.Speed
                        };
                        // Default-list mascots never carry a popup.
                        mascot.popupImage = null;
                        mascot.type = ActionType.SLIDE;
                        mascotDataList.Add(mascot);
                    }
                    // The fixData path uses only the center animation, stored under the STAY key.
                    if (replaceDefaultData.fixData != null &&
                        (IsMatchCondition(replaceDefaultData.fixData.ConditionIdList) ||
                        EmulateCondition.EmulationType.FORCE == Condition.Emulation))
                    {
                        MascotData mascot = new MascotData();
                        // A STAY lookup passes no speed, so the pattern speed falls back to 36 and
                        // is used unscaled.
                        AddEmulatorPatternData(EmulatorPatternData.PatternType.STAY,
                            replaceDefaultData.fixData.MascotId, null, null, ref emuPatternData);
                        mascot = new MascotData
                        {
                            images = {
                                    {HorizontalDirectionType.STAY,
                                    loadFiles(emuPatternData.Mascot.AnimationInfo.center.ImageList)}
                                },
                            speed = emuPatternData.Speed
                        };
                        mascot.popupImage = null;
                        mascot.type = ActionType.FIX;
                        mascotDataList.Add(mascot);
                    }
                    // The random path is built like the slide path, with left and right frames and
                    // the speed copied as stored.
                    if (replaceDefaultData.randomData != null &&
                        (IsMatchCondition(replaceDefaultData.randomData.ConditionIdList) ||
                        EmulateCondition.EmulationType.FORCE == Condition.Emulation))
                    {
                        MascotData mascot = new MascotData();
                        AddEmulatorPatternData(EmulatorPatternData.PatternType.RANDOM,
                            replaceDefaultData.randomData.MascotId,
                            replaceDefaultData.randomData.Speed, null, ref emuPatternData);
                        mascot = new MascotData
                        {
                            images = {
                                {HorizontalDirectionType.LEFT,
                                    loadFiles(emuPatternData.Mascot.AnimationInfo.left.ImageList)},
                                {HorizontalDirectionType.RIGHT,
                                    loadFiles(emuPatternData.Mascot.AnimationInfo.right.ImageList)}
                                },
                            speed = emuPatternData.Speed
                        };
                        mascot.popupImage = null;
                        mascot.type = ActionType.RANDOM;
                        mascotDataList.Add(mascot);
                    }

                    // An entry whose paths were all skipped still adds an EventData, holding an
                    // empty mascot array.
                    eventData.mascotDataList = mascotDataList.ToArray<MascotData>();
                    eventDatas.Add(eventData);
                }

                // FORCE and HOME stop here once a replace entry was built. APP continues, so its
                // result holds the replace entries followed by every base entry.
                if (Condition.Emulation != EmulateCondition.EmulationType.APP)
                {
                    return eventDatas;
                }
            }

            //基本条件パスをリストに追加する。
            baseDefaultList = new List<BaseDefault>();
            // FORCE reads the base entry with the same one-based DataNumber and trims it the same
            // way, but leaves its speeds alone because the base builder applies the magnification
            // itself. For an emulation value other than FORCE, HOME or APP, the base list stays
            // empty and the method returns an empty result.
            if (EmulateCondition.EmulationType.FORCE == Condition.Emulation)
            {
                BaseDefault baseDefaultData = TargetEmuData.Event.Default.BaseDataList[Condition.DataNumber - 1];
                switch (Condition.Action)
                {
                    case EmulateCondition.ActionType.FIX:
                        baseDefaultData.randomData = null;
                        baseDefaultData.slideData = null;
                        break;
                    case EmulateCondition.ActionType.SLIDE:
                        baseDefaultData.fixData = null;
                        baseDefaultData.randomData = null;
                        break;
                    case EmulateCondition.ActionType.RANDOM:
                        baseDefaultData.fixData = null;
                        baseDefaultData.slideData = null;
                        break;
                }
                baseDefaultList.Add(baseDefaultData);
            }
            else if ((Condition.Emulation == EmulateCondition.EmulationType.HOME) ||
                     (Condition.Emulation == EmulateCondition.EmulationType.APP))
            {
                // HOME and APP take every base entry, and no condition is checked on this route.
                baseDefaultList = TargetEmuData.Event.Default.BaseDataList;
            }

            //基本データパスリストにパターンデータを挿入してeventDataに格納する。
            foreach (BaseDefault baseDefList in baseDefaultList)
            {
                EventData eventData = new EventData();
                List<MascotData> mascotDataList = new List<MascotData>();
                EmulatorPatternData emuPatternData = new EmulatorPatternData();
                // Base paths are built whenever they are present, with no condition check.
                if (baseDefList.slideData != null)
                {
                    MascotData mascot = new MascotData();
                    AddEmulatorPatternData(EmulatorPatternData.PatternType.MOVE,
                        baseDefList.slideData.MascotId,
                        baseDefList.slideData.Speed, null, ref emuPatternData);
                    // Frames are added to the collection that a new MascotData already holds; if
                    // the MOVE lookup failed on this fresh pattern object, reading AnimationInfo
                    // here throws.
                    mascot.images.Add(HorizontalDirectionType.LEFT,
                        loadFiles(emuPatternData.Mascot.AnimationInfo.left.ImageList));
                    mascot.images.Add(HorizontalDirectionType.RIGHT,
                        loadFiles(emuPatternData.Mascot.AnimationInfo.right.ImageList));
                    // Base speeds are scaled at build time rather than in the stored data: a
                    // pattern speed of 36 at magnification 1.5 gives 54.
                    mascot.speed = emuPatternData.Speed * Condition.Magnification;
                    mascot.popupImage = null;
                    mascot.type = ActionType.SLIDE;
                    mascotDataList.Add(mascot);
                }
                if (baseDefList.fixData != null)
                {
                    MascotData mascot = new MascotData();
                    AddEmulatorPatternData(EmulatorPatternData.PatternType.STAY,
                        baseDefList.fixData.MascotId, null, null, ref emuPatternData);
                    mascot.images.Add(HorizontalDirectionType.STAY,
                        loadFiles(emuPatternData.Mascot.AnimationInfo.center.ImageList));
                    // Unlike the replace fixData path, the base fixData speed is multiplied, so
                    // the default 36 at magnification 2 gives 72.
                    mascot.speed = emuPatternData.Speed * Condition.Magnification;
                    mascot.popupImage = null;
                    mascot.type = ActionType.FIX;
                    mascotDataList.Add(mascot);
                }
                if (baseDefList.randomData != null)
                {
                    MascotData mascot = new MascotData();
                    AddEmulatorPatternData(EmulatorPatternData.PatternType.RANDOM,
                        baseDefList.randomData.MascotId,
                        baseDefList.randomData.Speed, null, ref emuPatternData);
                    mascot.images.Add(HorizontalDirectionType.LEFT,
                        loadFiles(emuPatternData.Mascot.AnimationInfo.left.ImageList));
                    mascot.images.Add(HorizontalDirectionType.RIGHT,
                        loadFiles(emuPatternData.Mascot.AnimationInfo.right.ImageList));
                    mascot.speed = emuPatternData.Speed * Condition.Magnification;
                    mascot.popupImage = null;
                    mascot.type = ActionType.RANDOM;
                    mascotDataList.Add(mascot);
                }

                eventData.mascotDataList = mascotDataList.ToArray<MascotData>();
                eventDatas.Add(eventData);
            }
            // For APP the order is replace entries first, then base entries.
            return eventDatas;
        }

        /// <summary>
        /// 評価をする
        /// </summary>
		/// <param name="conditionList">conditionリスト</param>
        /// <returns>評価結果</returns>
        public static bool IsMatchCondition(List<string> conditionList)
        {
            // Starts false, so an empty list, or a list holding only ids in the skipped serial
            // range, never matches. The result is an OR over conditions, each one an AND over its
            // fields: with ids A and B, if A fails its month check and B passes all six checks,
            // the list matches.
            bool ret = false;

            foreach (string conditionId in conditionList)
            {
                // 条件の取得
                ConditionData condData = TargetEmuData.Detail.ConditionData.Where(x => x.SerialNo == conditionId).SingleOrDefault();
                // An id that is absent from the detail conditions makes the whole list fail at
                // once, even if an earlier id already matched. SingleOrDefault throws if two
                // conditions share the id.
                if (condData == null)
                {
                    return false;
                }
                // Serial numbers from NoChildSerial up to, but not including, StaticSerial neither
                // match nor fail; they leave the result unchanged. int.Parse throws for a serial
                // that is not a plain integer.
                if ((int)MachiCharDef.DetailData.NoChildSerial <= int.Parse(condData.SerialNo) && int.Parse(condData.SerialNo) < (int)MachiCharDef.DetailData.StaticSerial)
                {
                    //何もしない
                }
                else
                {
                    // Each check returns true when its field is unset or when the date or time
                    // property it needs is null. A condition with no fields therefore always
                    // passes, and so does every date field when DateCondition is null.
                    bool condCheck = true;
                    condCheck &= CheckRepCondition_Year(condData);
                    condCheck &= CheckRepCondition_Month(condData);
                    condCheck &= CheckRepCondition_Day(condData);
                    condCheck &= CheckRepCondition_Week(condData);
                    condCheck &= CheckRepCondition_Season(condData);
                    condCheck &= CheckRepCondition_Time(condData);
                    ret |= condCheck;
                }
            }

            return ret;
        }

        /// <summary>
        /// データクラスの条件を評価する
        /// </summary>
		/// <param name="replaceDefault">データクラス</param>
        /// <returns>評価結果</returns>
        public static bool IsMatchConditionDefData(ReplaceDefault replaceDefault)
        {
            // True when at least one present path has a condition list that holds. Paths are tried
            // in slide, fixData, random order, and evaluation stops at the first match. An entry
            // with all three paths null returns false.
            if ((replaceDefault.slideData != null &&
                 IsMatchCondition(replaceDefault.slideData.ConditionIdList)) ||
                (replaceDefault.fixData != null &&
                 IsMatchCondition(replaceDefault.fixData.ConditionIdList)) ||
                (replaceDefault.randomData != null &&
                 IsMatchCondition(replaceDefault.randomData.ConditionIdList)))
            {
                // 条件一致
                return true;
            }
            // 条件不一致
            return false;
        }

        /// <summary>
        /// リストにパターンデータを追加する。
        /// </summary>
        /// <param name="type">パターンタイプ</param>
        /// <param name="mascotId">マスコットID</param>
        /// <param name="speed">速度</param>
        /// <param name="popupId">ポップアップID</param>
        /// <param name="patternData">イベントデータリスト</param>
        public static void AddEmulatorPatternData(EmulatorPatternData.PatternType type,
                                   string mascotId, int? speed,
                                   string popupId, ref EmulatorPatternData patternData)
        {
            //idからmascotデータをコピー
            MachiCharTool.Data.MascotData inMascot = TargetEmuData.Detail.MascotData.Where(
                x => x.SerialNo == mascotId).SingleOrDefault<MachiCharTool.Data.MascotData>();
            // Every early return leaves patternData untouched. Callers then read its Mascot, which is
            // still null on a fresh EmulatorPatternData, or which still holds data from an earlier
            // call on the same object.
            if (inMascot == null)
            {
                return;
            }

            // All writes to patternData come after the last lookup, so the mascot, its needed
            // animation and any popup must all be found before anything is stored.
            MachiCharTool.Data.MascotData.Animation anim = new MachiCharTool.Data.MascotData.Animation();
            // Moving patterns (MOVE and RANDOM) need both the left and the right animation. Every
            // other type, STAY and POPUP included, needs only the center one.
            if (type == EmulatorPatternData.PatternType.MOVE ||
                type == EmulatorPatternData.PatternType.RANDOM)
            {
                if (inMascot.AnimationInfo.left == null || inMascot.AnimationInfo.right == null)
                {
                    return;
                }
                // New left and right wrappers are created, but they hold the same image path lists
                // as the detail data.
                anim.left = new MachiCharTool.Data.MascotData.Animation.Left { ImageList = inMascot.AnimationInfo.left.ImageList };
                anim.right = new MachiCharTool.Data.MascotData.Animation.Right { ImageList = inMascot.AnimationInfo.right.ImageList };
            }
            else
            {
                if (inMascot.AnimationInfo.center == null)
                {
                    return;
                }
                // The center animation object is shared with the detail data rather than wrapped.
                anim.center = inMascot.AnimationInfo.center;
            }

            //idからpopupデータを取得
            PopupData inPopup = null;
            // A null or empty popupId means no popup, and Popup ends up null. A non-empty id that
            // matches nothing aborts the call, just as a missing mascot does.
            if (!string.IsNullOrEmpty(popupId))
            {
                inPopup = TargetEmuData.Detail.PopupData.Where(
                    x => x.SerialNo == popupId).SingleOrDefault<PopupData>();
                if (inPopup == null)
                {
                    return;
                }
            }

            // Mascot is a new object carrying only AnimationInfo; no other field of the detail
            // mascot is carried over.
            patternData.Mascot = new MachiCharTool.Data.MascotData();
            patternData.Pattern = type;
            patternData.Mascot.AnimationInfo = anim;
            // The popup is copied field by field, so later edits, such as ConvertPopupData filling
            // in text, change the copy and not the detail popup.
            patternData.Popup = (inPopup == null) ? null : new PopupData
            {
                SerialNo = inPopup.SerialNo,
                Image = inPopup.Image,
                Color = inPopup.Color,
                Text = inPopup.Text,
            };
            // A missing speed falls back to 36. The callers in this class pass null for STAY and
            // POPUP patterns, so those always get 36.
            patternData.Speed = (speed != null) ? (int)speed : 36;
        }

        /// <summary>
        /// 通常マスコットのポップアップを表示するデータを設定する。
        /// </summary>
        /// <param name="commonEv">イベントクラス</param>
        /// <param name="patternData">設定を展開するクラス</param>
        public static void SetPopupData(CommonEvent commonEv, ref EmulatorPatternData patternData)
        {
            // The default popup comes from the first base entry of the information event whose
            // ActionNo is "00". First throws if that event has no base entries or if no detail
            // popup has its PopupId.
            InformationEvent infoEvent = GetInformationDefBaseData();
            string popupSerialNo = infoEvent.BaseDataList.First().PopupId;
            PopupData popupData = TargetEmuData.Detail.PopupData.Where(
                x => x.SerialNo == popupSerialNo).First<PopupData>();
            // A copy is edited below so that the detail popup stays unchanged.
            PopupData pop = new PopupData
            {
                SerialNo = popupData.SerialNo,
                Image = popupData.Image,
                Color = popupData.Color,
                Text = popupData.Text,
            };
            // Alarm, schedule and information events use the default popup with its text cleared.
            if (commonEv is AlarmEvent || commonEv is ScheduleEvent || commonEv is InformationEvent)
            {
                //ノーポップアップのみ使用
                pop.Text = string.Empty;
            }
            else
            {
                // Other events get a black colour and a fixed message for received mail, absence
                // or unread mail; any other event type keeps the default popup's text.
                pop.Color = Color.Black.ToString();
                if (commonEv is ReceiveMailEvent)
                {
                    pop.Text = Message.EMU_DEF_MSG_RECEIVEDMAIL;
                }
                else if (commonEv is AbsenceEvent)
                {
                    pop.Text = Message.EMU_DEF_MSG_ABSENCE;
                }
                else if (commonEv is UnreadMailEvent)
                {
                    pop.Text = Message.EMU_DEF_MSG_UNREAD;
                }
            }

            // Must run after AddEmulatorPatternData, because it merges these defaults into the
            // Popup that call set, which is null when no popup id was given.
            patternData.Popup = ConvertPopupData(commonEv, pop, patternData.Popup);
        }

        /// <summary>
        /// 置き換えデフォルトのマスコットデータを作成して返す
        /// </summary>
        /// <param name="repData">置き換えデフォルトクラス</param>
        /// <returns>MascotData配列</returns>
        public static MascotData[] CreateReplaceDefaultMascotData(ReplaceDefault repData)
        {
            // Builds one MascotData for each present path of a single replace entry, in slide,
            // fixData, random order. Unlike ReadDefaultEventData, it checks no conditions and does
            // not change the entry.
            List<MascotData> ret = new List<MascotData>();
            EmulatorPatternData targetData = new EmulatorPatternData();

            //スライドパスをmascotData配列に追加する
            if (repData.slideData != null)
            {
                MascotData data = new MascotData();
                AddEmulatorPatternData(    // EmulatorPatternDataにPatternデータ追加
                    EmulatorPatternData.PatternType.MOVE, repData.slideData.MascotId,
                    repData.slideData.Speed, null,
                    ref targetData);
                // Slide and random speeds are multiplied by Magnification here, so a stored speed
                // of 40 at 1.5 gives 60, while the fixData path below keeps the unscaled 36.
                data = new MascotData
                {
                    images = {
                        {HorizontalDirectionType.LEFT, loadFiles(targetData.Mascot.AnimationInfo.left.ImageList)},
                        {HorizontalDirectionType.RIGHT, loadFiles(targetData.Mascot.AnimationInfo.right.ImageList)}
                    },
                    speed = targetData.Speed * Condition.Magnification
                };

                data.popupImage = null;
                data.type = ActionType.SLIDE;

                ret.Add(data);
            }

            //静止パスをmascotData配列に追加する
            if (repData.fixData != null)
            {
                MascotData data = new MascotData();
                AddEmulatorPatternData(    // EmulatorPatternDataにPatternデータ追加
                    EmulatorPatternData.PatternType.STAY, repData.fixData.MascotId,
                    null, null,
                    ref targetData);
                // The fixData speed is not multiplied; AddEmulatorPatternData gives 36 because no
                // speed is passed.
                data = new MascotData
                {
                    images = {
                        {HorizontalDirectionType.STAY, loadFiles(targetData.Mascot.AnimationInfo.center.ImageList)}
                    },
                    speed = targetData.Speed
                };

                data.popupImage = null;
                data.type = ActionType.FIX;

                ret.Add(data);
            }

            //ランダムパスをmascotData配列に追加する
            if (repData.randomData != null)
            {
                MascotData data = new MascotData();
                AddEmulatorPatternData(    // EmulatorPatternDataにPatternデータ追加
                    EmulatorPatternData.PatternType.RANDOM, repData.randomData.MascotId,
                    repData.randomData.Speed, null,
                    ref targetData);
                data = new MascotData
                {
                    images = {
                        {HorizontalDirectionType.LEFT,
                            loadFiles(targetData.Mascot.AnimationInfo.left.ImageList)},
                        {HorizontalDirectionType.RIGHT,
                            loadFiles(targetData.Mascot.AnimationInfo.right.ImageList)}
                    },
                    speed = targetData.Speed * Condition.Magnification
                };

                data.popupImage = null;
                data.type = ActionType.RANDOM;

                ret.Add(data);
            }

            return ret.ToArray();
        }

        /// <summary>
        /// 基本条件のマスコットデータを作成して返す
        /// </summary>
        /// <param name="defBase">置き換えデフォルトクラス</param>
        /// <returns>MascotData配列</returns>
        public static MascotData[] CreateBaseDefaultMascotData(BaseDefault defBase)
        {
            //アニメーションの作成
            List<MascotData> ret = new List<MascotData>();
            // Same layout as the replace version, except that every path, fixData included, has
            // its speed multiplied by Magnification.
            EmulatorPatternData targetData = new EmulatorPatternData();

            //スライドパスをmascotData配列に追加する
            if (defBase.slideData != null)
            {
                MascotData data = new MascotData();
                AddEmulatorPatternData(     // EmulatorPatternDataにPatternデータ追加
                    EmulatorPatternData.PatternType.MOVE, defBase.slideData.MascotId,
                    defBase.slideData.Speed, null,
                    ref targetData);
                // Reading the left and right frames assumes the MOVE lookup succeeded on this
                // pattern object.
                data.images.Add(HorizontalDirectionType.LEFT,
                    loadFiles(targetData.Mascot.AnimationInfo.left.ImageList));
                data.images.Add(HorizontalDirectionType.RIGHT,
                    loadFiles(targetData.Mascot.AnimationInfo.right.ImageList));
                data.speed = targetData.Speed * Condition.Magnification;
                data.popupImage = null;
                data.type = ActionType.SLIDE;

                ret.Add(data);
            }

            //静止パスをmascotData配列に追加する
            if (defBase.fixData != null)
            {
                MascotData data = new MascotData();
                AddEmulatorPatternData(     // EmulatorPatternDataにPatternデータ追加
                    EmulatorPatternData.PatternType.STAY, defBase.fixData.MascotId,
                    null, null,
                    ref targetData);
                data.images.Add(HorizontalDirectionType.STAY,
                    loadFiles(targetData.Mascot.AnimationInfo.center.ImageList));
                data.speed = targetData.Speed * Condition.Magnification;
                data.popupImage = null;
                data.type = ActionType.FIX;

                ret.Add(data);
            }

            //ランダムパスをmascotData配列に追加する
            if (defBase.randomData != null)
            {
                MascotData data = new MascotData();
                AddEmulatorPatternData(     // EmulatorPatternDataにPatternデータ追加
                    EmulatorPatternData.PatternType.RANDOM, defBase.randomData.MascotId,
                    defBase.randomData.Speed, null,
                    ref targetData);
                data.images.Add(HorizontalDirectionType.LEFT,
                    loadFiles(targetData.Mascot.AnimationInfo.left.ImageList));
                data.images.Add(HorizontalDirectionType.RIGHT,
                    loadFiles(targetData.Mascot.AnimationInfo.right.ImageList));
                data.speed = targetData.Speed * Condition.Magnification;
                data.popupImage = null;
                data.type = ActionType.RANDOM;

                ret.Add(data);
            }

            return ret.ToArray();
        }

        /// <summary>
        /// 指定した置き換え通常のマスコットデータを作成して返す
        /// </summary>
        /// <param name="repData">置き換え通常クラス</param>
        /// <param name="commonEvent">通常イベントクラス</param>
        /// <returns>MascotData配列</returns>
        public static MascotData[] CreateReplaceCommonMascotData(ReplaceCommon repData,
            CommonEvent commonEvent)
        {
            // Always returns exactly one static mascot built from the center animation, with the
            // popup merged from the event's defaults.
            List<MascotData> mascotDataList = new List<MascotData>();
            MascotData mascotData = new MascotData();
            EmulatorPatternData targetData = new EmulatorPatternData();

            // EmulatorPatternDataにPatternデータ追加
            AddEmulatorPatternData(
                EmulatorPatternData.PatternType.POPUP, repData.MascotId,
                null, repData.PopupId,
                ref targetData);
            // Once the replace popup has been copied into targetData, SetPopupData fills in text
            // and image from the default information popup according to the event type.
            SetPopupData(commonEvent, ref targetData);

            mascotData.images.Add(HorizontalDirectionType.STAY,
                loadFiles(targetData.Mascot.AnimationInfo.center.ImageList));
            // Speed is not scaled; POPUP lookups pass no speed, so this is 36.
            mascotData.speed = targetData.Speed;

            // In APP emulation the popup is still built but is not attached to the mascot.
            if (Condition.Emulation != EmulateCondition.EmulationType.APP)
            {
                mascotData.popupImage = targetData.Popup;
            }
            mascotData.type = ActionType.FIX;

            mascotDataList.Add(mascotData);

            return mascotDataList.ToArray();
        }

        /// <summary>
        /// 指定した基本条件の通常のマスコットデータを作成して返す
        /// </summary>
        /// <param name="baseData">基本通常クラス</param>
        /// <param name="commonEvent">通常イベントクラス</param>
        /// <returns>MascotData配列</returns>
        public static MascotData[] CreateBaseCommonMascotData(BaseCommon baseData,
            CommonEvent commonEvent)
        {
            // Same steps as the replace common builder, except that the mascot and popup ids come
            // from a base entry.
            List<MascotData> mascotDataList = new List<MascotData>();
            MascotData mascotData = new MascotData();
            EmulatorPatternData targetData = new EmulatorPatternData();

            // EmulatorPatternDataにPatternデータ追加
            AddEmulatorPatternData(
                EmulatorPatternData.PatternType.POPUP, baseData.MascotId,
                null, baseData.PopupId,
                ref targetData);
            SetPopupData(commonEvent, ref targetData);

            mascotData.images.Add(HorizontalDirectionType.STAY,
                loadFiles(targetData.Mascot.AnimationInfo.center.ImageList));
            mascotData.speed = targetData.Speed;

            if (Condition.Emulation != EmulateCondition.EmulationType.APP)
            {
                mascotData.popupImage = targetData.Popup;
            }
            mascotData.type = ActionType.FIX;

            mascotDataList.Add(mascotData);

            return mascotDataList.ToArray();
        }
        /// <summary>
        /// 置き換え揺れ（通常）マスコットデータを作成して返す
        /// </summary>
        /// <param name="repData">置き換え揺れ（通常）クラス</param>
        /// <returns>MascotData配列</returns>
        public static MascotData[] CreateReplaceShakeCommonMascotData(
            ReplaceShake.ReplaceShakeCommon repData)
        {
            // A null entry gives an empty array; otherwise the result is one static mascot at the
            // unscaled default speed.
            List<MascotData> ret = new List<MascotData>();
            EmulatorPatternData targetData = new EmulatorPatternData();
            if (repData != null)
            {
                MascotData data = new MascotData();
                // EmulatorPatternDataにPatternデータ追加
                AddEmulatorPatternData(
                    EmulatorPatternData.PatternType.STAY, repData.MascotId,
                    null, null,
                    ref targetData);

                data = new MascotData
                {
                    images = {
                        {HorizontalDirectionType.STAY,
                        loadFiles(targetData.Mascot.AnimationInfo.center.ImageList)}
                    },
                    speed = targetData.Speed
                };
                data.popupImage = null;
                data.type = ActionType.FIX;

                ret.Add(data);
            }
            return ret.ToArray();
        }
        /// <summary>
        /// 基本条件揺れ（通常）マスコットデータを作成して返す
        /// </summary>
        /// <param name="baseShake">基本条件揺れ（通常）クラス</param>
        /// <returns>MascotData配列</returns>
        public static MascotData[] CreateBaseShakeCommonMascotData(
            BaseShake.BaseShakeCommon baseShake)
        {
            //アニメーションの作成
            List<MascotData> ret = new List<MascotData>();
            // Same as the replace shake builder, except that the speed is multiplied by
            // Magnification.
            EmulatorPatternData targetData = new EmulatorPatternData();
            if (baseShake != null)
            {
                //静止パスをmascotData配列に追加する
                MascotData data = new MascotData();
                AddEmulatorPatternData(    // EmulatorPatternDataにPatternデータ追加
                    EmulatorPatternData.PatternType.STAY, baseShake.MascotId,
                    null, null,
                    ref targetData);
                data.images.Add(HorizontalDirectionType.STAY,
                    loadFiles(targetData.Mascot.AnimationInfo.center.ImageList));
                data.speed = targetData.Speed * Condition.Magnification;
                data.popupImage = null;
                data.type = ActionType.FIX;
                ret.Add(data);
            }

            return ret.ToArray();
        }
        /// <summary>
        /// 置き換え天気マスコットデータを作成して返す
        /// </summary>
        /// <param name="repData">置き換え天気クラス</param>
        /// <returns>MascotData配列</returns>
        public static MascotData[] CreateReplaceWeatherMascotData(
            ReplaceWeatherElement repData)
        {
            // A null element, which the weather converters return for an unknown index, gives an
            // empty array; otherwise the result is one static mascot with unscaled speed.
            List<MascotData> ret = new List<MascotData>();
            EmulatorPatternData targetData = new EmulatorPatternData();
            if (repData != null)
            {
                //静止パスをmascotData配列に追加する
                MascotData data = new MascotData();
                AddEmulatorPatternData(    // EmulatorPatternDataにPatternデータ追加
                    EmulatorPatternData.PatternType.STAY, repData.MascotId,
                    null, null,
                    ref targetData);

                data = new MascotData
                {
                    images = {
                        {HorizontalDirectionType.STAY,
                        loadFiles(targetData.Mascot.AnimationInfo.center.ImageList)}
                    },
                    speed = targetData.Speed
                };
                data.popupImage = null;
                data.type = ActionType.FIX;
                ret.Add(data);
            }

            return ret.ToArray();
        }
        /// <summary>
        /// 基本条件天気マスコットデータを作成して返す
        /// </summary>
        /// <param name="baseData">基本条件天気クラス</param>
        /// <returns>MascotData配列</returns>
        public static MascotData[] CreateBaseWeatherMascotData(
            BaseWeatherElement baseData)
        {
            //アニメーションの作成
            List<MascotData> ret = new List<MascotData>();
            // Same as the replace weather builder, but the speed is scaled by Magnification.
            EmulatorPatternData targetData = new EmulatorPatternData();
            if (baseData != null)
            {
                //静止パスをmascotData配列に追加する
                MascotData data = new MascotData();
                AddEmulatorPatternData(    // EmulatorPatternDataにPatternデータ追加
                    EmulatorPatternData.PatternType.STAY, baseData.MascotId,
                    null, null,
                    ref targetData);
                data.images.Add(HorizontalDirectionType.STAY,
                    loadFiles(targetData.Mascot.AnimationInfo.center.ImageList));
                data.speed = targetData.Speed * Condition.Magnification;
                data.popupImage = null;
                data.type = ActionType.FIX;
                ret.Add(data);
            }

            return ret.ToArray();
        }
        /// <summary>
        /// 置き換え音声マスコットデータを作成して返す
        /// </summary>
        /// <param name="repData">置き換え音声クラス</param>
        /// <returns>MascotData配列</returns>
        public static MascotData[] CreateReplaceVoiceMascotData(ReplaceVoice repData)
        {
            // Only the fixData path of the voice entry is used, and neither repData nor its
            // fixData is checked for null before being read.
            List<MascotData> mascotDataList = new List<MascotData>();
            MascotData mascotData = new MascotData();
            EmulatorPatternData targetData = new EmulatorPatternData();

            // EmulatorPatternDataにPatternデータ追加
            AddEmulatorPatternData(
                EmulatorPatternData.PatternType.STAY, repData.fixData.MascotId,
                null, null,
                ref targetData);

            mascotData.images.Add(HorizontalDirectionType.STAY,
                loadFiles(targetData.Mascot.AnimationInfo.center.ImageList));
            mascotData.speed = targetData.Speed;

            mascotData.popupImage = null;
            mascotData.type = ActionType.FIX;

            mascotDataList.Add(mascotData);

            return mascotDataList.ToArray();
        }
        /// <summary>
        /// 基本条件音声マスコットデータを作成して返す
        /// </summary>
        /// <param name="baseData">基本音声クラス</param>
        /// <returns>MascotData配列</returns>
        public static MascotData[] CreateBaseVoiceMascotData(BaseVoice baseData)
        {
            // Same as the replace voice builder, reading the fixData path of a base entry, with
            // unscaled speed.
            List<MascotData> mascotDataList = new List<MascotData>();
            MascotData mascotData = new MascotData();
            EmulatorPatternData targetData = new EmulatorPatternData();

            // EmulatorPatternDataにPatternデータ追加
            AddEmulatorPatternData(
                EmulatorPatternData.PatternType.STAY, baseData.fixData.MascotId,
                null, null,
                ref targetData);

            mascotData.images.Add(HorizontalDirectionType.STAY,
                loadFiles(targetData.Mascot.AnimationInfo.center.ImageList));
            mascotData.speed = targetData.Speed;

            mascotData.popupImage = null;
            mascotData.type = ActionType.FIX;

            mascotDataList.Add(mascotData);

            return mascotDataList.ToArray();
        }
        /// <summary>
        /// 置き換えデフォルトのデータをエミュレート条件に合わせて方解変換して返す
        /// </summary>
        /// <param name="repDefault">置き換えデフォルトデータクラス</param>
        /// <returns>条件に合わせたデータクラス</returns>
        public static ReplaceDefault ConvertReplaceDefData(ReplaceDefault repDefault)
        {
            // Trims the given entry in place to the one path that matches Condition.Action and
            // returns the same object, with nothing copied; an action outside these cases leaves
            // it unchanged.
            switch (Condition.Action)
            {
                //アクションに応じてパターン置き換え
                case EmulateCondition.ActionType.FIX:
                    repDefault.randomData = null;
                    repDefault.slideData = null;
                    break;
                case EmulateCondition.ActionType.SLIDE:
                    repDefault.fixData = null;
                    repDefault.randomData = null;
                    break;
                case EmulateCondition.ActionType.RANDOM:
                    repDefault.fixData = null;
                    repDefault.slideData = null;
                    break;
            }

            return repDefault;
        }
        /// <summary>
        /// 置き換えデフォルトのデータをホームの条件に合わせて変換して返す
        /// </summary>
        /// <param name="replaceDefault">置き換えデフォルトデータクラス</param>
        /// <returns>条件に合わせたデータクラス</returns>
        public static ReplaceDefault ConvertReplaceDefDataToHome(ReplaceDefault replaceDefault)
        {
            // Drops each path whose condition list fails, editing the entry in place. An entry
            // whose paths all fail comes back with all three null, which
            // CreateReplaceDefaultMascotData turns into an empty array.
            if (replaceDefault.slideData != null &&
                    !IsMatchCondition(replaceDefault.slideData.ConditionIdList))
            {
                replaceDefault.slideData = null;
            }
            if (replaceDefault.fixData != null &&
                    !IsMatchCondition(replaceDefault.fixData.ConditionIdList))
            {
                replaceDefault.fixData = null;
            }
            if (replaceDefault.randomData != null &&
                    !IsMatchCondition(replaceDefault.randomData.ConditionIdList))
            {
                replaceDefault.randomData = null;
            }

            return replaceDefault;
        }
        /// <summary>
        /// 基本条件のデータをエミュレート条件に合わせて変換して返す
        /// </summary>
        /// <param name="defaultdata">基本条件データクラス</param>
        /// <returns>条件に合わせたデータクラス</returns>
        public static BaseDefault ConvertBaseDefData(BaseDefault defaultdata)
        {
            // Same trimming as ConvertReplaceDefData, applied in place to a base entry.
            switch (Condition.Action)
            {
                //アクションに応じてパターン置き換え
                case EmulateCondition.ActionType.FIX:
                    defaultdata.randomData = null;
                    defaultdata.slideData = null;
                    break;
                case EmulateCondition.ActionType.SLIDE:
                    defaultdata.fixData = null;
                    defaultdata.randomData = null;
                    break;
                case EmulateCondition.ActionType.RANDOM:
                    defaultdata.fixData = null;
                    defaultdata.slideData = null;
                    break;
            }

            return defaultdata;
        }
        /// <summary>
        /// 置き換え残量データをエミュレート条件に合わせて変換して返す
        /// </summary>
        /// <param name="replaceData">置き換え残量データクラス</param>
        /// <param name="chargeIndex">残量状態</param>
        /// <returns>条件に合わせた置き換えデフォルトデータクラス</returns>
        public static ReplaceDefault ConvertReplaceChargeData(
            ReplaceCharge replaceData, int chargeIndex)
        {
            // Any index outside 0 to 3 returns null. The chosen entry is returned as it is, not
            // copied, so trimming it afterwards changes the stored charge data.
            ReplaceDefault repDefault = null;
            switch (chargeIndex)
            {
                //満充電
                case 0:
                    repDefault = replaceData.Full;
                    break;
                //充分
                case 1:
                    repDefault = replaceData.Sufficient;
                    break;
                //中程度
                case 2:
                    repDefault = replaceData.Middle;
                    break;
                //低い
                case 3:
                    repDefault = replaceData.Low;
                    break;
            }

            return repDefault;
        }
        /// <summary>
        /// 基本条件の残量データをエミュレート条件に合わせて変換して返す
        /// </summary>
        /// <param name="baseData">基本条件残量データクラス</param>
        /// <param name="chargeIndex">残量状態</param>
        /// <returns>条件に合わせた基本条件データクラス</returns>
        public static BaseDefault ConvertBaseChargeData(BaseCharge baseData, int chargeIndex)
        {
            // As in the replace version, indexes 0 to 3 select an entry and any other index gives
            // null.
            BaseDefault defaultdata = null;
            switch (chargeIndex)
            {
                //満充電
                case 0:
                    defaultdata = baseData.Full;
                    break;
                //充分
                case 1:
                    defaultdata = baseData.Sufficient;
                    break;
                //中程度
                case 2:
                    defaultdata = baseData.Middle;
                    break;
                //低い
                case 3:
                    defaultdata = baseData.Low;
                    break;
            }

            return defaultdata;
        }
        /// <summary>
        /// 置き換えバッテリー温度データをエミュレート条件に合わせて返す
        /// </summary>
        /// <param name="replaceData">置き換えバッテリー温度データクラス</param>
        /// <param name="batteryTemperatureIndex">バッテリー温度状態</param>
        /// <returns>条件に合わせた置き換えデフォルトデータクラス</returns>
        public static ReplaceDefault ConvertReplaceBatteryTemperatureData(
            ReplaceBatteryTemperature replaceData, int batteryTemperatureIndex)
        {
            ReplaceDefault repDefault = null;
            // Only index 0 selects an entry; every other index returns null.
            if (batteryTemperatureIndex == 0)
            {
                //低い
                repDefault = replaceData.Low;
            }

            return repDefault;
        }
        /// <summary>
        /// 基本条件のバッテリー温度データをエミュレート条件に合わせて変換して返す
        /// </summary>
        /// <param name="baseData">基本条件バッテリー温度データクラス</param>
        /// <param name="batteryTemperatureIndex">バッテリー温度状態</param>
        /// <returns>条件に合わせた基本条件データクラス</returns>
        public static BaseDefault ConvertBaseBatteryTemperatureData(
            BaseBatteryTemperature baseData, int batteryTemperatureIndex)
        {
            BaseDefault defaultdata = null;
            // Only index 0 selects an entry; every other index returns null.
            if (batteryTemperatureIndex == 0)
            {
                //低い
                defaultdata = baseData.Low;
            }

            return defaultdata;
        }
        /// <summary>
        /// 置き換え照度データをエミュレート条件に合わせて変換して返す
        /// </summary>
        /// <param name="replaceData">置き換え照度データクラス</param>
        /// <param name="illuminanceIndex">照度状態</param>
        /// <returns>条件に合わせた置き換えデフォルトデータクラス</returns>
        public static ReplaceDefault ConvertReplaceIlluminanceData(
            ReplaceIlluminance replaceData, int illuminanceIndex)
        {
            ReplaceDefault repDefault = null;
            // Indexes 0 and 1 select the high and the low entry; any other index returns null.
            switch (illuminanceIndex)
            {
                //明るい
                case 0:
                    repDefault = replaceData.High;
                    break;
                //暗い
                case 1:
                    repDefault = replaceData.Low;
                    break;
            }

            return repDefault;
        }
        /// <summary>
        /// 基本条件の照度データをエミュレート条件に合わせて変換して返す
        /// </summary>
        /// <param name="baseData">基本条件照度データクラス</param>
        /// <param name="illuminanceIndex">照度状態</param>
        /// <returns>条件に合わせた基本条件データクラス</returns>
        public static BaseDefault ConvertBaseIlluminanceData(
            BaseIlluminance baseData, int illuminanceIndex)
        {
            BaseDefault defaultdata = null;
            // Indexes 0 and 1 select the high and the low entry; any other index returns null.
            switch (illuminanceIndex)
            {
                //明るい
                case 0:
                    defaultdata = baseData.High;
                    break;
                //暗い
                case 1:
                    defaultdata = baseData.Low;
                    break;
            }

            return defaultdata;
        }
        /// <summary>
        /// 置き換え揺れデータをエミュレート条件に合わせて変換して返す
        /// </summary>
        /// <param name="replaceData">置き換え揺れデータクラス</param>
        /// <returns>条件に合わせた置き換えデフォルトデータクラス</returns>
        public static ReplaceDefault ConvertReplaceShakeData(ReplaceShake replaceData)
        {
            // Wraps the shake entry's three paths in a new ReplaceDefault so the default builders
            // and converters can be reused. Setting the wrapper's fields to null leaves the shake
            // entry's own fields intact, but the path objects themselves are shared.
            return new ReplaceDefault
            {
                slideData = replaceData.Slide,
                fixData = replaceData.Fix,
                randomData = replaceData.Random
            };
        }
        /// <summary>
        /// 基本条件の揺れデータをエミュレート条件に合わせて変換して返す
        /// </summary>
        /// <param name="baseData">基本条件揺れデータクラス</param>
        /// <returns>条件に合わせた置き換えデフォルトデータクラス</returns>
        public static BaseDefault ConvertBaseShakeData(BaseShake baseData)
        {
            // Wraps the base shake paths in a new BaseDefault; nulling the wrapper's fields leaves
            // baseData's fields intact, while the path objects are shared.
            return new BaseDefault
            {
                slideData = baseData.Slide,
                fixData = baseData.Fix,
                randomData = baseData.Random
            };
        }
        /// <summary>
        /// 置き換え天気データをエミュレート条件に合わせて変換して返す
        /// </summary>
        /// <param name="replaceData">置き換え天気データクラス</param>
        /// <param name="weatherIndex">天気状態</param>
        /// <returns>条件に合わせた置き換えデフォルトデータクラス</returns>
        public static ReplaceWeatherElement ConvertReplaceWeatherData(
            ReplaceWeather replaceData, int weatherIndex)
        {
            ReplaceWeatherElement replaceWeathEle = null;
            // Indexes 0 to 5 select the weather entries in the order shown; any other index
            // returns null, which the weather builders turn into an empty array.
            switch (weatherIndex)
            {
                //晴れ
                case 0:
                    replaceWeathEle = replaceData.Sunny;
                    break;
                //曇り
                case 1:
                    replaceWeathEle = replaceData.Cloudy;
                    break;
                //雨
                case 2:
                    replaceWeathEle = replaceData.Rain;
                    break;
                //豪雨
                case 3:
                    replaceWeathEle = replaceData.HeavyRain;
                    break;
                //雪
                case 4:
                    replaceWeathEle = replaceData.Snow;
                    break;
                //雷雨
                case 5:
                    replaceWeathEle = replaceData.Thunder;
                    break;
            }

            return replaceWeathEle;
        }
        /// <summary>
        /// 基本条件の天気データをエミュレート条件に合わせて変換して返す
        /// </summary>
        /// <param name="baseData">基本条件天気データクラス</param>
        /// <param name="weatherIndex">天気状態</param>
        /// <returns>条件に合わせた基本条件データクラス</returns>
        public static BaseWeatherElement ConvertBaseWeatherData(BaseWeather baseData,
            int weatherIndex)
        {
            BaseWeatherElement weatherElement = null;
            // Indexes 0 to 5 select the weather entries in the order shown; any other index
            // returns null.
            switch (weatherIndex)
            {
                //晴れ
                case 0:
                    weatherElement = baseData.Sunny;
                    break;
                //曇り
                case 1:
                    weatherElement = baseData.Cloudy;
                    break;
                //雨
                case 2:
                    weatherElement = baseData.Rain;
                    break;
                //豪雨
                case 3:
                    weatherElement = baseData.HeavyRain;
                    break;
                //雪
                case 4:
                    weatherElement = baseData.Snow;
                    break;
                //雷雨
                case 5:
                    weatherElement = baseData.Thunder;
                    break;
            }

            return weatherElement;
        }
        /// <summary>
        /// ポップアップデータを必要な内容を埋めて返す
        /// </summary>
        /// <param name="commonEv">イベントクラス</param>
        /// <param name="defPop">デフォルトのポップアップデータクラス</param>
        /// <param name="targetPopup">置き換えを行う対象のポップアップデータクラス</param>
        /// <returns>ポップアップデータクラス</returns>
        private static PopupData ConvertPopupData(CommonEvent commonEv,
                                                  PopupData defPop, PopupData targetPopup)
        {
            //Mail以外の場合
            if (commonEv is AlarmEvent || commonEv is ScheduleEvent ||
                commonEv is InformationEvent)
            {
                //ノーポップアップのみ使用
                if (targetPopup != null)
                {
                    // When called from SetPopupData, defPop.Text is empty for these events, so an
                    // existing popup keeps its image and colour but loses its text.
                    targetPopup.Text = defPop.Text;
                }
                else
                {
                    // Without a popup of its own, the event uses the default copy whole.
                    targetPopup = defPop;
                }
            }
            else
            {
                // For the remaining events, a missing popup takes the default whole, while an
                // existing one only has a blank text or image filled in, and its colour is kept.
                if (targetPopup == null)
                {
                    //nullの場合は通常表示のデフォルトから持ってくる
                    targetPopup = defPop;
                }
                //内容がなければ通常表示のデフォルトから持ってくる
                else
                {
                    if (string.IsNullOrEmpty(targetPopup.Text))
                    {
                        targetPopup.Text = defPop.Text;
                    }
                    if (string.IsNullOrEmpty(targetPopup.Image))
                    {
                        targetPopup.Image = defPop.Image;
                    }
                }
            }

            return targetPopup;
        }
        /// <summary>
        /// 処理中マスコットのデータを取得する。
        /// </summary>
        /// <returns>BaseData</returns>
        private static InformationEvent GetInformationDefBaseData()
        {
            // Throws InvalidOperationException when no information event has ActionNo "00";
            // SetPopupData depends on this entry existing.
            return TargetEmuData.Event.InformationList.Where(
                x => x.ActionNo == "00").First<InformationEvent>();
        }

        /// <summary>
        /// 置き換え条件年を評価する
        /// </summary>
		/// <param name="condData">条件データ</param>
        /// <returns>評価結果</returns>
        private static bool CheckRepCondition_Year(ConditionData condData)
        {
            // Passes when the condition sets no year or DateCondition is null; otherwise the two
            // years must be equal.
            bool ret = true;

            // 年の評価
            if (condData.Year != null)
            {
                if (DateCondition != null)
                {
                    ret &= DateCondition.Value.Year == condData.Year;
                }
            }
            return ret;
        }

        /// <summary>
        /// 置き換え条件月を評価する
        /// </summary>
		/// <param name="condData">条件データ</param>
        /// <returns>評価結果</returns>
        private static bool CheckRepCondition_Month(ConditionData condData)
        {
            // Same rule for the month: an unset field or a null DateCondition passes, and
            // otherwise the months must be equal.
            bool ret = true;

            // 月の評価
            if (condData.Month != null)
            {
                if (DateCondition != null)
                {
                    ret &= DateCondition.Value.Month == condData.Month;
                }
            }
            return ret;
        }

        /// <summary>
        /// 置き換え条件日を評価する
        /// </summary>
		/// <param name="condData">条件データ</param>
        /// <returns>評価結果</returns>
        private static bool CheckRepCondition_Day(ConditionData condData)
        {
            // Same rule for the day of the month, compared as a plain number.
            bool ret = true;

            // 日の評価
            if (condData.Day != null)
            {
                if (DateCondition != null)
                {
                    ret &= DateCondition.Value.Day == condData.Day;
                }
            }
            return ret;
        }

        /// <summary>
        /// 置き換え条件曜日を評価する
        /// </summary>
		/// <param name="condData">条件データ</param>
        /// <returns>評価結果</returns>
        private static bool CheckRepCondition_Week(ConditionData condData)
        {
            // The emulated date's weekday is mapped to the matching XmlConstData week constant,
            // which is then compared with the condition's stored week value.
            bool ret = true;

            // 曜日の評価
            if (condData.Week != null)
            {
                if (DateCondition != null)
                {
                    DateTime defaultTime = DateCondition.Value;
                    switch (defaultTime.DayOfWeek)
                    {
                        case DayOfWeek.Sunday: ret &= XmlConstData.WEEK_SUNDAY == condData.Week.Value; break;
                        case DayOfWeek.Monday: ret &= XmlConstData.WEEK_MONDAY == condData.Week.Value; break;
                        case DayOfWeek.Tuesday: ret &= XmlConstData.WEEK_TUESDAY == condData.Week.Value; break;
                        case DayOfWeek.Wednesday: ret &= XmlConstData.WEEK_WEDNESDAY == condData.Week.Value; break;
                        case DayOfWeek.Thursday: ret &= XmlConstData.WEEK_THURSDAY == condData.Week.Value; break;
                        case DayOfWeek.Friday: ret &= XmlConstData.WEEK_FRIDAY == condData.Week.Value; break;
                        case DayOfWeek.Saturday: ret &= XmlConstData.WEEK_SATURDAY == condData.Week.Value; break;
                        default: ret = false; break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 置き換え条件季節を評価する
        /// </summary>
		/// <param name="condData">条件データ</param>
        /// <returns>評価結果</returns>
        private static bool CheckRepCondition_Season(ConditionData condData)
        {
            bool ret = true;

            // 季節の評価
            if (condData.Season != null)
            {
                if (DateCondition != null)
                {
                    DateTime defaultTime = DateCondition.Value;

                    // Months are grouped into seasons: March to May, June to August, September to
                    // November, and December with January and February.
                    switch (defaultTime.Month)
                    {
                        case 3:
                        case 4:
                        case 5: ret &= XmlConstData.SEASON_SPRING == condData.Season.Value; break; // 春
                        case 6:
                        case 7:
                        case 8: ret &= XmlConstData.SEASON_SUMMER == condData.Season.Value; break; // 夏
                        case 9:
                        case 10:
                        case 11: ret &= XmlConstData.SEASON_AUTUMN == condData.Season.Value; break; // 秋
                        case 1:
                        case 2:
                        case 12: ret &= XmlConstData.SEASON_WINTER == condData.Season.Value; break; // 冬
                        default: ret = false; break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 置き換え条件時間を評価する
        /// </summary>
		/// <param name="condData">条件データ</param>
        /// <returns>評価結果</returns>
        private static bool CheckRepCondition_Time(ConditionData condData)
        {
            // Passes unless both a start and an end time are set, TimeCondition is not null, and
            // the emulated time lies outside the range. A condition with only one bound is not
            // checked.
            bool ret = true;

            // 時間の評価
            if (!string.IsNullOrEmpty(condData.StartTime) &&
                !string.IsNullOrEmpty(condData.EndTime))
            {
                if (TimeCondition != null)
                {
                    // Builds an HHmm string from the emulated time: 9:05 becomes "0905", which
                    // parses to 905.
                    string evalTime = string.Format("{0:D2}{1:D2}",
                                                TimeCondition.Value.Hour,
                                                TimeCondition.Value.Minute); // 判定時刻
                    // Bounds are inclusive and compared as numbers, so with start "0900" and end
                    // "1800" the time 905 matches and 1801 does not. A start greater than its end
                    // matches no time, and int.Parse throws on a bound that is not numeric.
                    if (int.Parse(condData.StartTime) <= int.Parse(evalTime) &&
                        int.Parse(evalTime) <= int.Parse(condData.EndTime))
                    {
                    }
                    else
                    {
                        ret &= false;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 指定されたファイルパスのリストからすべての画像Imageを生成して返す。
        /// </summary>
        /// <param name="fileList">ファイルパスのリスト</param>
        /// <returns>読み込んだ画像Image</returns>
        public static List<Image> loadFiles(List<string> fileList)
        {
            // A null list returns null, not an empty list.
            if (fileList == null)
            {
                return null;
            }
            List<Image> images = new List<Image>();
            // The first file is loaded and its format tested before the count is checked, so an
            // empty list throws here. The animated-GIF route is taken only for a single GIF that
            // also passes ErrorCheckUtil's check; a GIF that fails it, or several files, are
            // loaded as plain images.
            if (ControlLibrary.Common.ImageLoader.LoadFromFile(fileList[0]).RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Gif) && fileList.Count == 1 && ErrorCheckUtil.IsValidAnimationGifFormat(fileList[0]))
            {
                //アニメーションGIF
                Image img = Image.FromFile(fileList[0]);
                // Frames are counted and selected along the image's first frame dimension.
                FrameDimension dim = new FrameDimension(img.FrameDimensionsList[0]);
                int numberOfFrames = img.GetFrameCount(dim);

                for (int i = 0; i < numberOfFrames; ++i)
                {
                    // SelectActiveFrame changes the loaded image in place, so each frame is copied
                    // into a new Bitmap before the next one is selected.
                    img.SelectActiveFrame(dim, i);
                    images.Add(new Bitmap(img));
                }

                return images;
            }
            else
            {
                // Each file becomes one image, in list order.
                foreach (string fileName in fileList)
                {
                    images.Add(ControlLibrary.Common.ImageLoader.LoadFromFile(fileName));
                }
            }

            return images;
        }
    }
}
