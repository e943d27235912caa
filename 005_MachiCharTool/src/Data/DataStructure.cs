/*
 * Describes character phrase data that is read and written as XML and checks it for errors, along
 * with plain data types and enums for mascot animation. FixedPhrase holds eight lists of
 * CommonData entries. Its Validation walks each list and passes that list's PhraseType to
 * CommonData.Validation, which picks an error prefix from the type and reports each problem to the
 * shared ErrorChecker. The entry checks cover text length and whether the voice file exists; only
 * if it does are the file's format, name and duplication across root checked, and ReplaceStartup
 * entries also get Id range and uniqueness checks. MascotDataType only groups data holders and
 * enums and has no logic.
 */
using System;
using System.Drawing;
using System.Collections.Generic;

namespace MachiCharTool.Data {

    /// <summary>
    /// 定型文関連
    /// </summary>
    public class FixedPhrase {

        /// <summary>
        /// XmlElement on a List property, with no XmlArray wrapper, writes each entry as a repeated
        /// &lt;startup&gt; element directly under the parent, and Order fixes the element sequence
        /// 1 through 8 across the eight lists.
        /// </summary>
        [System.Xml.Serialization.XmlElement("startup", Order = 1)]
        public List<CommonData> Startup { get; set; }

        [System.Xml.Serialization.XmlElement("undetected", Order = 2)]
        public List<CommonData> Undetected { get; set; }

        [System.Xml.Serialization.XmlElement("unrecognizable", Order = 3)]
        public List<CommonData> Unrecognizable { get; set; }

        [System.Xml.Serialization.XmlElement("interpreted", Order = 4)]
        public List<CommonData> Interpreted { get; set; }

        [System.Xml.Serialization.XmlElement("replace_startup", Order = 5)]
        public List<CommonData> ReplaceStartup { get; set; }

        [System.Xml.Serialization.XmlElement("lockscreen_display", Order = 6)]
        public List<CommonData> LockscreenDisplay { get; set; }

        [System.Xml.Serialization.XmlElement("timer_expire_announcement", Order = 7)]
        public List<CommonData> TimerExpireAnnouncement { get; set; }

        [System.Xml.Serialization.XmlElement("timer_expire_ringing", Order = 8)]
        public List<CommonData> TimerExpireRinging { get; set; }


        /// <summary>
        /// Every list starts empty rather than null, so a new instance can be filled and serialized
        /// at once; the setters can still assign null, which is why Validation tests each list
        /// before iterating it.
        /// </summary>
        public FixedPhrase() {
            this.Startup = new List<CommonData>();
            this.Undetected = new List<CommonData>();
            this.Unrecognizable = new List<CommonData>();
            this.Interpreted = new List<CommonData>();
            this.ReplaceStartup = new List<CommonData>();
            this.LockscreenDisplay = new List<CommonData>();
            this.TimerExpireAnnouncement = new List<CommonData>();
            this.TimerExpireRinging = new List<CommonData>();
        }


        /// <summary>
        /// 妥当性のチェックを行う
        /// </summary>
        public void Validation(MachiCharData root, Exceptions.ErrorChecker checker) {

            // それぞれの定型文に対して妥当性チェックを行う
            if (this.Startup != null) foreach (CommonData common in this.Startup) { common.Validation(root, checker, PhraseType.Startup); };
            // Each list is validated with its own PhraseType, so CommonData.Validation can choose
            // the matching error prefix and apply the Id rules that only ReplaceStartup entries
            // get.
            if (this.Undetected != null) foreach (CommonData common in this.Undetected) { common.Validation(root, checker, PhraseType.Undetected); };
            if (this.Unrecognizable != null) foreach (CommonData common in this.Unrecognizable) { common.Validation(root, checker, PhraseType.Unrecognizable); };
            if (this.Interpreted != null) foreach (CommonData common in this.Interpreted) { common.Validation(root, checker, PhraseType.Interpreted); };
            if (this.ReplaceStartup != null) foreach (CommonData common in this.ReplaceStartup) { common.Validation(root, checker, PhraseType.ReplaceStartup); };
            if (this.LockscreenDisplay != null) foreach (CommonData common in this.LockscreenDisplay) { common.Validation(root, checker, PhraseType.LockscreenDisplay); };
            if (this.TimerExpireAnnouncement != null) foreach (CommonData common in this.TimerExpireAnnouncement) { common.Validation(root, checker, PhraseType.TimerExpireAnnouncement); };
            if (this.TimerExpireRinging != null) foreach (CommonData common in this.TimerExpireRinging) { common.Validation(root, checker, PhraseType.TimerExpireRinging); };

        }


        /// <summary>
        /// 定型文の種類を表す列挙体
        /// </summary>
        public enum PhraseType {
            /// <summary>
            /// The members follow the same sequence as the XML Order of the FixedPhrase lists, with
            /// Startup 0 matching Order 1 and TimerExpireRinging 7 matching Order 8.
            /// </summary>
            Startup = 0,
            Undetected = 1,
            Unrecognizable = 2,
            Interpreted = 3,
            ReplaceStartup = 4,
            LockscreenDisplay = 5,
            TimerExpireAnnouncement = 6,
            TimerExpireRinging = 7
        }


        /// <summary>
        /// 定型文のセリフデータを保持するクラス
        /// </summary>
        public class CommonData {

            /// <summary>
            /// Event and Id are public fields serialized as XML attributes; the constructor leaves
            /// them null, and the Id checks in Validation treat null the same as empty.
            /// </summary>
            [System.Xml.Serialization.XmlAttribute("event")]
            public string Event;

            [System.Xml.Serialization.XmlAttribute("id")]
            public string Id;

            [System.Xml.Serialization.XmlElement("text", Order=1)]
            public string Text { get; set; }

            [System.Xml.Serialization.XmlElement("voice", Order=2)]
            public string Voice { get; set; }


            /// <summary>
            /// Text and Voice default to empty strings, so an entry whose elements are absent
            /// passes the null-or-empty guards in Validation and is skipped by the text and voice
            /// checks.
            /// </summary>
            public CommonData() {
                this.Text = string.Empty;
                this.Voice = string.Empty;
            }

            //コピー 
            public CommonData Copy() {
                // Builds a separate CommonData carrying the Text, Voice and Id strings; strings
                // are immutable, so reassigning them on the copy leaves the original unchanged.
                return new CommonData {
                    Text = this.Text,
                    Voice = this.Voice,
                    Id = this.Id
                };
            }


            /// <summary>
            /// 妥当性のチェックを行う
            /// </summary>
            public void Validation(MachiCharData root, Exceptions.ErrorChecker checker, PhraseType type) {

                // The prefix labels every reported topic with the phrase kind; for the two timer
                // kinds it comes from the voice-data label texts, and a value outside the enum
                // leaves it empty.
                string prefix = string.Empty;
                switch (type) {
                    case PhraseType.Startup: prefix = Messages.Message.ERRDLG_PREFIX_PHRASE_STARTUP; break;
                    case PhraseType.Undetected: prefix = Messages.Message.ERRDLG_PREFIX_PHRASE_UNDETECTED; break;
                    case PhraseType.Unrecognizable: prefix = Messages.Message.ERRDLG_PREFIX_PHRASE_UNRECOGNIZABLE; break;
                    case PhraseType.Interpreted: prefix = Messages.Message.ERRDLG_PREFIX_PHRASE_INTERPRETED; break;
                    case PhraseType.ReplaceStartup: prefix = Messages.Message.ERRDLG_PREFIX_PHRASE_REPLACE_STARTUP; break;
                    case PhraseType.LockscreenDisplay: prefix = Messages.Message.ERRDLG_PREFIX_PHRASE_LOCKSCREEN_DISPLAY; break;
                    case PhraseType.TimerExpireAnnouncement: prefix = Messages.Message.EV_LBL_VOICEDATA_TIMER_EXPIRE_ANNOUNCEMENT; break;
                    case PhraseType.TimerExpireRinging: prefix = Messages.Message.EV_LBL_VOICEDATA_TIMER_EXPIRE_RINGING; break;
                }

                // テキストの文字数が上限を越えていないか
                if (!string.IsNullOrEmpty(this.Text)) checker.ErrorCheck(() => !Common.ErrorCheckUtil.CheckPhraseTextLength(this.Text), new Exceptions.TopicInfo(prefix, string.Format(Messages.Message.ERRMSG_VOICE_CHAR_OVER, 200)));

                // 指定された音声ファイルが見つからなければエラーとして報告
                if (!string.IsNullOrEmpty(this.Voice) && !checker.IsError(() => !System.IO.File.Exists(this.Voice), new Exceptions.TopicInfo(prefix, string.Format(Messages.Message.ERRMSG_FIND_FILE, this.Voice)))) {

                    // 音声ファイルの形式
                    int format = 0;
                    // These three checks run only when IsError returns false for the missing-file
                    // condition, that is, when the file exists; each reports on its own, so one
                    // file can add several topics.
                    checker.ErrorCheck(() => !Common.ErrorCheckUtil.CheckVoiceFormat(format, this.Voice), new Exceptions.TopicInfo(prefix, Messages.Message.ERRMSG_NOT_MP3_FILE));

                    // マルチバイト文字を含むファイル名でないかのチェック
                    checker.ErrorCheck(() => !Common.ErrorCheckUtil.CheckPicMultibyteFileName(this.Voice), new Exceptions.TopicInfo(prefix, Messages.Message.ERRMSG_MULTIBYTE_SOUND_FILE_NAME));

                    // ファイル名が重複していないかのチェック
                    checker.ErrorCheck(() => !Common.ErrorCheckUtil.CheckDuplicateVoice(root, this.Voice), new Exceptions.TopicInfo(prefix, string.Format(Messages.ErrorMessage.ERRDLGMSG_DUPLICATE_FILE, this.Voice)));

                }


                // A non-empty Id must parse into range and be unique, while an empty Id is
                // accepted only on a blank entry. The uniqueness search counts every entry in
                // root's ReplaceStartup list with an equal Id, including this entry when it
                // belongs to that list. With Ids "100", "100" and "250", each "100" entry finds 2
                // matches and reports an error. The range and duplicate checks run independently,
                // so an out-of-range duplicate reports twice.
                if (type == PhraseType.ReplaceStartup) {
                    if (!string.IsNullOrEmpty(this.Id)) {
                        // tmpOut receives the parsed Id; the check accepts 100 through 999
                        // inclusive, so "100" and "999" pass, while "99", "1000" and non-numeric
                        // text such as "abc" fail.
                        int tmpOut = 0;

                        // 端末での使用が100‾999の範囲らしいので、ここでチェックを行う
                        checker.ErrorCheck(
                            () => !(int.TryParse(this.Id, out tmpOut) && (100 <= tmpOut && tmpOut < 1000)),
                            new Exceptions.TopicInfo(
                                prefix,
                                string.Format(Messages.Message.ERRMSG_VOICE_ILLEGAL_ID)
                                )
                        );

                        // 置き換えのIDがダブってないかをチェック
                        List<CommonData> resultList = root.VoiceData.FixedPhrase.ReplaceStartup.FindAll((searchData) => this.Id.Equals(searchData.Id));

                        // 検索の結果が1つを超えた時点でIDがダブっているので、エラーを表示する
                        checker.ErrorCheck(
                            () => 1 < resultList.Count,
                            new Exceptions.TopicInfo(
                                prefix,
                                string.Format(Messages.Message.ERRMSG_VOICE_ILLEGAL_ID)
                                )
                        );



                    } else {

                        // 置き換えのIDが空っぽの場合は、テキストか音声ファイルが入っていればエラー
                        checker.ErrorCheck(
                            () => !string.IsNullOrEmpty(this.Text) || !string.IsNullOrEmpty(this.Voice),
                            new Exceptions.TopicInfo(
                                prefix,
                                string.Format(Messages.ErrorMessage.ERRDLGMSG_NO_ID, Messages.Message.EV_LBL_VOICEDATA_REPLACE_STARTUP)
                                )
                        );

                    }


                }


            }

        }

    }



    /// <summary>
    /// マスコットデータのタイプ
    /// </summary>
    public class MascotDataType {

        /// <summary>
        /// EventData only wraps an array of MascotData, which is not initialized here and stays
        /// null until assigned.
        /// </summary>
        public class EventData {
            public MascotData[] mascotDataList;
        }

        /// <summary>
        /// images maps each horizontal direction to its list of Image objects; the dictionary is
        /// created with the object, so callers can add entries without a null check, while
        /// popupImage stays null until assigned.
        /// </summary>
        public class MascotData {
            public ActionType type;
            public PopupData popupImage;
            public float speed;
            public Dictionary<HorizontalDirectionType, List<Image>> images = new Dictionary<HorizontalDirectionType, List<Image>>();
        }

        public class MessageData {
            public string message;
            public bool isMascotMessage = true;
            public MessageData(string message, bool mascot) {
                this.message = message;
                this.isMascotMessage = mascot;
            }
        }

        public enum ActionType {
            SLIDE, FIX, RANDOM, NONCHANGE
        }

        /// <summary>
        /// 退避イベントの種類（EVACUATE_EVENTTYPEと同じ値）
        /// </summary>
        public enum TestEventType {
            /// <summary>
            /// Each member takes the numeric value of its EVACUATE_EVENTTYPE counterpart, so
            /// EVACUATING is 0, EVACUATED is 1 and ENCIRCLED is 2, and a cast between the two enums
            /// maps FLICK, BACK and REMOVE one to one.
            /// </summary>
            EVACUATING = EVACUATE_EVENTTYPE.FLICK, EVACUATED = EVACUATE_EVENTTYPE.BACK, ENCIRCLED = EVACUATE_EVENTTYPE.REMOVE
        }

        /// <summary>
        /// 退避アニメーションの種類
        /// </summary>
        public enum EVACUATE_EVENTTYPE {
            FLICK, BACK, REMOVE
        }

        /// <summary>
        /// HorizontalDirectionType and VerticalDirectionType each declare their own STAY, which
        /// does not clash because enum members are scoped to their type; HorizontalDirectionType is
        /// the key type of MascotData.images.
        /// </summary>
        public enum HorizontalDirectionType {
            LEFT, RIGHT, STAY
        }

        public enum VerticalDirectionType {
            UP, DOWN, STAY
        }

    }

}
