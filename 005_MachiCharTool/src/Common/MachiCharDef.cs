/*
 * Holds the application-wide constants: title-bar and combo-box strings taken from Message, layout
 * and zoom tables, a shared Random, the condition serial-number bounds, input length limits, and
 * voice-parameter defaults and ranges. All members are static and read in place, and the elements
 * of the readonly arrays can still be changed by callers.
 */
using System;
using MachiCharTool.Messages;

namespace MachiCharTool.Common
{
    /// <summary>
    /// アプリケーション共通の定数定義
    /// </summary>
    public static class MachiCharDef
    {
        /// <summary>タイトルバー（新規作成時）</summary>
        public static readonly string AppTitleNew = Message.APPLICATION_NAME + " - " + Message.NEW_MAKING;
        /// <summary>タイトルバー（ファイル読込時）{0}:ファイルパス</summary>
        public static readonly string AppTitleLoad = Message.APPLICATION_NAME + " - {0}";
        /// <summary>基本データのコンボボックス接頭辞</summary>
        public static readonly string BaseDataPrefix = Message.EV_CMB_BASE_PREFIX;
        /// <summary>差替えイベントのコンボボックス接頭辞</summary>
        public static readonly string EventPrefix = Message.EV_CMB_REP_PREFIX;
        /// <summary>削除確認メッセージ</summary>
        public static readonly string MsgBoxMsg_Delete = Message.MSG_CONFIRM_DEL;
        /// <summary>GIFファイル参照フィルタ</summary>
        public static readonly string REFER_GIFFILE_FILTER = Message.GIF_FILE;
        /// <summary>PNGファイル参照フィルタ</summary>
        public static readonly string REFER_PNGFILE_FILTER = Message.PNG_FILE;
        /// <summary>機種設定一覧の列幅（機種名、横、縦、インチ）</summary>
        public static readonly int[] LoadPhoneColumnsWidth = { 160, 80, 80, 80 };
        /// <summary>エミュレータの表示倍率（%）</summary>
        public static readonly int[] MagnificationItems = { 50, 75, 100, 150, 200 };
        /// <summary>共通の乱数</summary>
        public static readonly Random RandomObject = new Random();

        /// <summary>
        /// 条件データの通し番号。NoChildSerial以上StaticSerial未満が親子条件なしの番号
        /// </summary>
        public enum DetailData
        {
            /// <summary>
            /// Both bounds are 100, so the no-child range NoChildSerial &lt;= n &lt; StaticSerial
            /// is empty. ConditionPanel therefore derives a NoChildCount of 0 from them and filters
            /// no conditions out.
            /// </summary>
            NoChildSerial = 100,
            StaticSerial = 100,
        }

        /// <summary>基本設定の入力最大長（バイト）</summary>
        public static class BaseItemCtrlMaxLen
        {
            public const int MaxLen_Contents = 512;
            public const int MaxLen_Site = 1024;
            public const int MaxLen_CFDContents = 64;
            public const int MaxLen_CFDFile = 64;
        }

        /// <summary>シェイクイベントの入力最大長（バイト）</summary>
        public static class ShakeItemCtrlMaxLen
        {
            public const int MaxLen_BrowserURL = 1024;
            public const int MaxLen_InstallURL = 1024;
        }

        /// <summary>音声パラメータの初期値</summary>
        public static class VoiceParameterDefault
        {
            /// <summary>
            /// The 1.00 defaults lie inside the VoiceParameteMinMax ranges (0.50 to 2.00, or 0.01
            /// to 2.00 for Volume). Id is a float constant whose default 0 equals the lower Id
            /// bound.
            /// </summary>
            public const float Speed = 1.00f;
            public const float Pitch = 1.00f;
            public const float Volume = 1.00f;
            public const float Id = 0;
        }

        /// <summary>音声パラメータの最小値、最大値</summary>
        public static class VoiceParameteMinMax
        {
            /// <summary>
            /// Each array is { minimum, maximum }, with index 0 the lower bound and index 1 the
            /// upper. For example, Speed accepts 0.50 to 2.00 and Id accepts 0 to 999.
            /// </summary>
            public static readonly float[] Speed = { 0.50f, 2.00f };
            public static readonly float[] Pitch = { 0.50f, 2.00f };
            public static readonly float[] Volume = { 0.01f, 2.00f };
            public static readonly float[] Id = { 0, 999 };
        }
    }
}
