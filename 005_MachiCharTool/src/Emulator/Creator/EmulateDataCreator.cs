/*
 * Builds what the emulator shows and plays from an emulation condition and character data: an
 * audio player for voice-type emulations, sets of image controls, and a background control. The
 * emulation type picks which ControlCreator subclass does the work (Home, App, Voice or Event). In
 * FORCE mode the event decides between the voice and home backgrounds. CreateAudioPlayer picks a
 * fixed-phrase list by event and chooses one entry by FixedPhraseIndex, falling back to embedded
 * WAV resources when the entry resolves to DEFAULT. In FORCE mode with a voice event,
 * CreateControls writes DEFAULT into the Voice of empty fixed-phrase entries of the passed data,
 * so later CreateAudioPlayer calls on the same data see those entries as having a voice.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using MachiCharTool.Data;
using MachiCharTool.Emulator.Data;
using MachiCharTool.Emulator.Controls;
using MachiCharTool.Common;

namespace MachiCharTool.Emulator.Creator
{
    /// <summary>
    /// エミュレータのデータを作成するクラス
    /// </summary>
    public class EmulateDataCreator
    {
        // 固定値
        private const string DEFAULT = "default";

        /// <summary>
        /// 再生用のAudioPlayerを作成する
        /// </summary>
        /// <param name="condition">エミュレート条件</param>
        /// <returns>AudioPlayerのインスタンス</returns>
        public MachiCharTool.Common.AudioPlayer CreateAudioPlayer(EmulateCondition condition, MachiCharData data)
        {
            // ボイスファイル
            if (condition.Emulation == EmulateCondition.EmulationType.VOICE
                || condition.Emulation == EmulateCondition.EmulationType.FORCE)
            {
                // Only eight events have a fixed-phrase list here; the chosen list is read
                // directly from data, with no copy.
                List<MachiCharTool.Data.FixedPhrase.CommonData> list = null;

                if (condition.Event == EmulateCondition.EventType.STARTUP)
                {
                    list = data.VoiceData.FixedPhrase.Startup;
                }
                else if (condition.Event == EmulateCondition.EventType.UNRECOGNIZABLE)
                {
                    list = data.VoiceData.FixedPhrase.Unrecognizable;
                }
                else if (condition.Event == EmulateCondition.EventType.INTERPRETED)
                {
                    list = data.VoiceData.FixedPhrase.Interpreted;
                }
                else if (condition.Event == EmulateCondition.EventType.UNDETECTED)
                {
                    list = data.VoiceData.FixedPhrase.Undetected;
                }
                else if (condition.Event == EmulateCondition.EventType.REPLACE_STARTUP)
                {
                    list = data.VoiceData.FixedPhrase.ReplaceStartup;
                }
                else if (condition.Event == EmulateCondition.EventType.LOCKSCREEN_DISPLAY)
                {
                    list = data.VoiceData.FixedPhrase.LockscreenDisplay;
                }
                else if (condition.Event == EmulateCondition.EventType.TIMER_EXPIRE_ANNOUNCEMENT)
                {
                    list = data.VoiceData.FixedPhrase.TimerExpireAnnouncement;
                }
                else if (condition.Event == EmulateCondition.EventType.TIMER_EXPIRE_RINGING)
                {
                    list = data.VoiceData.FixedPhrase.TimerExpireRinging;
                }
                else
                {
                    // Any other event, such as ACCEPT or SHAKE, gets no player even in VOICE or
                    // FORCE emulation.
                    return null;
                }

                // Each entry with a Voice contributes that path. An entry without a voice but with
                // text contributes DEFAULT. In FORCE an entry with neither also contributes
                // DEFAULT, while in VOICE such an entry is skipped. The condition below therefore
                // reduces to "has text or is FORCE", and in VOICE skipped entries shift the
                // positions FixedPhraseIndex maps onto.
                List<string> audioList = new List<string>();
                foreach (MachiCharTool.Data.FixedPhrase.CommonData fix in list)
                {
                    if (string.IsNullOrEmpty(fix.Voice) == false)
                    {
                        audioList.Add(fix.Voice);
                    }
                    else if (string.IsNullOrEmpty(fix.Text) == false
                        || (string.IsNullOrEmpty(fix.Text) == true && EmulateCondition.EmulationType.FORCE == condition.Emulation))
                    {
                        audioList.Add(DEFAULT);
                    }
                }

                string path;
                // No usable entries, including an empty list, means the built-in sound for the
                // event is used.
                if (audioList.Count == 0)
                {
                    // default
                    path = DEFAULT;
                }
                else
                {
                    // The modulo wraps the index around the candidates: with 3 candidates and
                    // FixedPhraseIndex 4, 4 % 3 = 1 selects the second one.
                    path = audioList[condition.FixedPhraseIndex % audioList.Count];
                }

                // 音声かデフォルトか確認
                AudioPlayer audio;
                // A DEFAULT path plays an embedded WAV resource; any other path is treated as an
                // MP3 file.
                if (path.Equals(DEFAULT))
                {
                    // Only the two timer events loop their sound; every other event plays once.
                    if (IsVoiceRepeatEvent(condition) == true)
                    {
                        audio = new WAVEPlayer(true);
                    }
                    else
                    {
                        audio = new WAVEPlayer(false);
                    }

                    // The path is an embedded resource name rather than a file path.
                    // REPLACE_STARTUP reuses the startup sound, and both timer events share
                    // timer.wav.
                    if (condition.Event == EmulateCondition.EventType.STARTUP)
                    {
                        audio.AudioPath = "MachiCharTool.Resources.startup.wav";
                    }
                    else if (condition.Event == EmulateCondition.EventType.UNRECOGNIZABLE)
                    {
                        audio.AudioPath = "MachiCharTool.Resources.unrecognizable.wav";
                    }
                    else if (condition.Event == EmulateCondition.EventType.INTERPRETED)
                    {
                        audio.AudioPath = "MachiCharTool.Resources.interpreted.wav";
                    }
                    else if (condition.Event == EmulateCondition.EventType.UNDETECTED)
                    {
                        audio.AudioPath = "MachiCharTool.Resources.undetected.wav";
                    }
                    else if (condition.Event == EmulateCondition.EventType.REPLACE_STARTUP)
                    {
                        audio.AudioPath = "MachiCharTool.Resources.startup.wav";
                    }
                    else if (condition.Event == EmulateCondition.EventType.LOCKSCREEN_DISPLAY)
                    {
                        // Lock screen display has no built-in sound, so a DEFAULT result yields no
                        // player and the WAVEPlayer just created is dropped.
                        return null;
                    }
                    else if (condition.Event == EmulateCondition.EventType.TIMER_EXPIRE_ANNOUNCEMENT)
                    {
                        audio.AudioPath = "MachiCharTool.Resources.timer.wav";
                    }
                    else if (condition.Event == EmulateCondition.EventType.TIMER_EXPIRE_RINGING)
                    {
                        audio.AudioPath = "MachiCharTool.Resources.timer.wav";
                    }
                }
                else
                {
                    if (IsVoiceRepeatEvent(condition) == true)
                    {
                        // The second argument is this class's own type name, the same on both
                        // branches.
                        audio = new MP3Player(true, GetType().Name);
                    }
                    else
                    {
                        audio = new MP3Player(false, GetType().Name);
                    }
                    // The path is the entry's Voice string exactly as stored in data, which may be
                    // the DEFAULT written by CreateControls.
                    audio.AudioPath = path;
                }

                return audio;
            }

            // HOME and APP emulations never produce audio.
            return null;
        }

        /// <summary>
        /// 貼り付け用のImageControl配列を作成する
        /// </summary>
        /// <param name="condition">エミュレート条件</param>
        /// <returns>配列の配列</returns>
        public List<ImageControl[]> CreateControls(EmulateCondition condition, MachiCharData data)
        {
            // The creator is chosen per emulation type and used only within this call.
            ControlCreator creator;
            // Each array is one set of controls laid out together. Only a HOME shake with several
            // IDs produces more than one.
            List<ImageControl[]> retAry = new List<ImageControl[]>();

            // HOME and VOICE sort controls by ascending ZOrder, so lower values come first. APP
            // and FORCE keep the order the creator returned.
            if (condition.Emulation == EmulateCondition.EmulationType.HOME)
            {
                creator = new ControlCreatorHome();
                // Produces one array per shake ID, in list order. condition.ShakeID is overwritten
                // on the caller's object and is left at the last ID once the loop ends. With a
                // null or empty list, a single array is built with whatever ShakeID the condition
                // already holds.
                if (condition.Event == EmulateCondition.EventType.SHAKE && condition.ShakeIDList != null && condition.ShakeIDList.Count > 0)
                {
                    // 連番の場合は、シェイクアニメを連続再生してるように見せかける
                    foreach (string shakeID in condition.ShakeIDList)
                    {
                        // それぞれのシェイクに設定
                        condition.ShakeID = shakeID;

                        // 画像を作成
                        retAry.Add(creator.GetControlList(condition, data).OrderBy(x => x.ZOrder).ToArray());
                    }
                }
                else
                {
                    // 作成
                    retAry.Add(creator.GetControlList(condition, data).OrderBy(x => x.ZOrder).ToArray());
                }

                return retAry;
            }
            else if (condition.Emulation == EmulateCondition.EmulationType.APP)
            {
                creator = new ControlCreatorApp();
                // Unlike HOME and VOICE, the APP controls are not sorted by ZOrder.
                retAry.Add(creator.GetControlList(condition, data).ToArray());
                return retAry;
            }
            else if (condition.Emulation == EmulateCondition.EmulationType.VOICE)
            {
                creator = new ControlCreatorVoice();
                retAry.Add(creator.GetControlList(condition, data).OrderBy(x => x.ZOrder).ToArray());
                return retAry;
            }
            else if (condition.Emulation == EmulateCondition.EmulationType.FORCE)
            {
                // The patching below runs only for voice events and changes the caller's data in
                // place, so its effect persists after this call.
                if (IsVoiceEvent(condition))
                {
                    // Startup, Undetected, Interpreted, Unrecognizable and ReplaceStartup all
                    // follow the same rule: an entry gets DEFAULT only when both Text and Voice
                    // are empty.
                    if (data.VoiceData.FixedPhrase.Startup.Count != 0)
                    {
                        for (int i = 0; i < data.VoiceData.FixedPhrase.Startup.Count; i++)
                        {
                            MachiCharTool.Data.FixedPhrase.CommonData common = data.VoiceData.FixedPhrase.Startup[i];
                            if (string.IsNullOrEmpty(common.Text) == true && string.IsNullOrEmpty(common.Voice) == true)
                            {
                                // Writing DEFAULT makes CreateAudioPlayer treat the entry as a
                                // voice entry whose path is DEFAULT, which resolves to the
                                // built-in WAV.
                                common.Voice = DEFAULT;
                            }
                        }
                    }
                    if (data.VoiceData.FixedPhrase.Undetected.Count != 0)
                    {
                        for (int i = 0; i < data.VoiceData.FixedPhrase.Undetected.Count; i++)
                        {
                            MachiCharTool.Data.FixedPhrase.CommonData common = data.VoiceData.FixedPhrase.Undetected[i];
                            if (string.IsNullOrEmpty(common.Text) == true && string.IsNullOrEmpty(common.Voice) == true)
                            {
                                common.Voice = DEFAULT;
                            }
                        }
                    }

                    if (data.VoiceData.FixedPhrase.Interpreted.Count != 0)
                    {
                        for (int i = 0; i < data.VoiceData.FixedPhrase.Interpreted.Count; i++)
                        {
                            MachiCharTool.Data.FixedPhrase.CommonData common = data.VoiceData.FixedPhrase.Interpreted[i];
                            if (string.IsNullOrEmpty(common.Text) == true && string.IsNullOrEmpty(common.Voice) == true)
                            {
                                common.Voice = DEFAULT;
                            }
                        }
                    }

                    if (data.VoiceData.FixedPhrase.Unrecognizable.Count != 0)
                    {
                        for (int i = 0; i < data.VoiceData.FixedPhrase.Unrecognizable.Count; i++)
                        {
                            MachiCharTool.Data.FixedPhrase.CommonData common = data.VoiceData.FixedPhrase.Unrecognizable[i];
                            if (string.IsNullOrEmpty(common.Text) == true && string.IsNullOrEmpty(common.Voice) == true)
                            {
                                common.Voice = DEFAULT;
                            }
                        }
                    }

                    if (data.VoiceData.FixedPhrase.ReplaceStartup.Count != 0)
                    {
                        for (int i = 0; i < data.VoiceData.FixedPhrase.ReplaceStartup.Count; i++)
                        {
                            MachiCharTool.Data.FixedPhrase.CommonData common = data.VoiceData.FixedPhrase.ReplaceStartup[i];
                            if (string.IsNullOrEmpty(common.Text) == true && string.IsNullOrEmpty(common.Voice) == true)
                            {
                                common.Voice = DEFAULT;
                            }
                        }
                    }

                    // The lock screen list uses a looser rule: any entry without a voice gets
                    // DEFAULT, even if it has text. The two timer lists are never patched here.
                    if (data.VoiceData.FixedPhrase.LockscreenDisplay.Count != 0)
                    {
                        for (int i = 0; i < data.VoiceData.FixedPhrase.LockscreenDisplay.Count; i++)
                        {
                            MachiCharTool.Data.FixedPhrase.CommonData common = data.VoiceData.FixedPhrase.LockscreenDisplay[i];
                            if (string.IsNullOrEmpty(common.Voice) == true)
                            {
                                common.Voice = DEFAULT;
                            }
                        }
                    }
                }

                // 強制モードではイベントも表示する
                creator = new ControlCreatorEvent();
                // FORCE always uses the event creator, whether or not the event is a voice event,
                // and keeps its control order unsorted.
                retAry.Add(creator.GetControlList(condition, data).ToArray());
                return retAry;
            }
            else
            {
                // Any emulation type outside the four handled ones is rejected with an
                // ArgumentException carrying no message.
                throw new ArgumentException();
            }
        }

        /// <summary>
        /// 背景を作成する
        /// </summary>
        /// <param name="condition">エミュレート条件</param>
        /// <returns>背景のコントロール</returns>
        public StaticImageControl CreateBackGround(EmulateCondition condition, MachiCharData data)
        {
            // Each emulation type gets the same creator here as in CreateControls, except FORCE,
            // which borrows the voice or home creator.
            if (condition.Emulation == EmulateCondition.EmulationType.HOME)
            {
                ControlCreator creator = new ControlCreatorHome();
                return creator.GetBackGround(condition, data);
            }
            else if (condition.Emulation == EmulateCondition.EmulationType.APP)
            {
                ControlCreator creator = new ControlCreatorApp();
                return creator.GetBackGround(condition, data);
            }
            else if (condition.Emulation == EmulateCondition.EmulationType.VOICE)
            {
                ControlCreator creator = new ControlCreatorVoice();
                return creator.GetBackGround(condition, data);
            }
            else if (condition.Emulation == EmulateCondition.EmulationType.FORCE)
            {
                // The voice background applies for the twelve events IsVoiceEvent accepts. Any
                // other event, such as SHAKE, falls back to the home background.
                if (IsVoiceEvent(condition))
                {
                    ControlCreator creator = new ControlCreatorVoice();
                    return creator.GetBackGround(condition, data);
                }
                else
                {
                    // 強制の場合は、ホームを背景にする
                    ControlCreator creator = new ControlCreatorHome();
                    return creator.GetBackGround(condition, data);
                }
            }
            
            // This point is reached only for an unhandled emulation type, which yields no
            // background instead of an exception as in CreateControls.
            return null;
        }

        #region 音声エミュレート条件判定
        /// <summary>
        /// 音声ファイルを必要とするエミュレートイベント判定を行う
        /// </summary>
        /// <param name="condition">エミュレート条件</param>
        /// <returns>true:要、false:不要</returns>
        private bool IsVoiceEvent(EmulateCondition condition)
        {
            // True for twelve events. ACCEPT, RECOGNIZING, INTERPRETING and MACHICHARREAD count as
            // voice events here even though CreateAudioPlayer has no fixed-phrase list for them.
            // The result is used only by the FORCE branches of CreateControls and
            // CreateBackGround.
            bool ret = false;

            // 音声ファイルとエミュレートイベントを照合して返す
            if (condition.Event == EmulateCondition.EventType.STARTUP
                || condition.Event == EmulateCondition.EventType.ACCEPT
                || condition.Event == EmulateCondition.EventType.RECOGNIZING
                || condition.Event == EmulateCondition.EventType.INTERPRETING
                || condition.Event == EmulateCondition.EventType.MACHICHARREAD
                || condition.Event == EmulateCondition.EventType.UNDETECTED
                || condition.Event == EmulateCondition.EventType.UNRECOGNIZABLE
                || condition.Event == EmulateCondition.EventType.INTERPRETED
                || condition.Event == EmulateCondition.EventType.REPLACE_STARTUP
                || condition.Event == EmulateCondition.EventType.LOCKSCREEN_DISPLAY
                || condition.Event == EmulateCondition.EventType.TIMER_EXPIRE_ANNOUNCEMENT
                || condition.Event == EmulateCondition.EventType.TIMER_EXPIRE_RINGING)
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// 音声ファイルを繰り返し再生するかの判断を行う
        /// </summary>
        /// <param name="condition">エミュレート条件</param>
        /// <returns>true:繰り返し再生、false:一回再生</returns>
        private bool IsVoiceRepeatEvent(EmulateCondition condition)
        {
            // True only for the two timer events. It decides whether the WAV or MP3 player
            // repeats, and is checked only after a path has been chosen.
            bool ret = false;

            // 音声ファイルとエミュレートイベントを照合して返す
            if (condition.Event == EmulateCondition.EventType.TIMER_EXPIRE_ANNOUNCEMENT
                || condition.Event == EmulateCondition.EventType.TIMER_EXPIRE_RINGING)
            {
                ret = true;
            }

            return ret;
        }
        #endregion
    }
}
