/*
 * Keeps a list of previously entered strings and validates every text change. OnTextChanged checks
 * the new text against byte-length, width, control-code and URL rules. A failure records
 * ErrorCode, raises TextOverflowedEvent and restores the last accepted text kept in OldText. A
 * pass stores the Shift_JIS byte count, updates OldText and raises TextChangedEvent. AddHistory
 * moves the current text to the top of Items, dropping a duplicate and, when capped, the last
 * entry.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;

using ControlLibrary.Common;

namespace ControlLibrary.Forms
{
    /// <summary>
    ///  入力された文字列を保存しておく機能を追加するコンボボックス。
    /// </summary>
    public partial class HistoryComboBox : SelectableTextBox
    {
        /// <summary>
        /// This flag is set after a rejected edit and cleared about 100 ms later by a background
        /// thread. While it is true, OnTextChanged ignores every change, including the one caused
        /// by restoring OldText.
        /// </summary>
        private bool IMEChainBlock = false;

        public enum ErrorCodeList
        {
            Non,
            TextsizeOver,
            NotAlphaNumeric,
            ExistLineFeed,
            NotURL,
            CtrlCode,
        };

        public bool URLType = false;

        /// <summary>
        /// Holds an ErrorCodeList value as an int and is reset to Non at the start of each
        /// validated change.
        /// </summary>
        public int ErrorCode = 0;

        public string[] Histories
        {
            get
            {
                // Each entry is read as a ToolStripItem's Text, in list order, so index 0 is the
                // entry AddHistory inserted last.
                return (from ToolStripItem item in Items select item.Text).ToArray();
            }

            set
            {
                // A null or empty array leaves the current items untouched instead of clearing
                // them.
                if (value != null)
                {
                    if (value.Count() != 0)
                    {
                        Items.Clear();
                        foreach (var text in value)
                        {
                            ItemsAdd(text);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 履歴の最大個数
        /// </summary>
        public int MaxHistoryCount { get; set; }

        public int MaxTextByte { get; set; }
        public int TextByte { get; private set; }

        public bool AllowMultiByte = true;

        public HistoryComboBox()
            : base()
        {
            InitializeComponent();

            this.TextChanged += OnTextChanged;
        }

        private string OldText = string.Empty;

        /// <summary>
        /// 履歴領域にアイテムを追加する。すでにアイテムがある場合は一番上に持ってくる。
        /// </summary>
        public void AddHistory()
        {
            //空の場合は登録しない
            if (Text == "")
            {
                return;
            }

            // Only the first matching entry is removed. Text is saved and written back around the
            // removal so the current text survives it.
            for (int i = 0; i < Histories.Count(); i++)
            {
                //すでここに登録されているアイテムに同名が存在する場合
                if (Histories[i].Equals(this.Text))
                {
                    //登録されている文章を一旦変数に保存
                    string txt = Text;
                    //そのアイテムを削除
                    Items.RemoveAt(i);
                    //変数に保存しておいた文章でテキストボックスのテキストを上書き
                    Text = txt;

                    break;
                }
            }

            //アイテムの数が許容最大値以上の場合、一番したのアイテムを削除(0 以下は上限なし)
            if (0 < MaxHistoryCount && MaxHistoryCount <= Histories.Count())
            {
                Items.RemoveAt(Items.Count - 1);
            }

            //最上位の要素にアイテムを追加
            ItemsInsert(0, Text);
        }

        protected void OnTextChanged(object sender, EventArgs e)
        {
            // The caret is read before any early return so the revert below can place it relative
            // to where the edit happened.
            int caretPosition = this.SelectionStart;

            if (IMEChainBlock)
            {
                return;
            }

            ErrorCode = (int)ErrorCodeList.Non;

            if (!string.IsNullOrEmpty(Text))
            {
                // The checks run in order and only the first failure is recorded. The URL rule
                // applies only when URLType is set, and the width rule only when AllowMultiByte is
                // false.
                if (!ErrorChecker.IsByteLength(Text, MaxTextByte))
                {
                    ErrorCode = (int)ErrorCodeList.TextsizeOver;
                }
                else if (!AllowMultiByte && !ErrorChecker.IsNormalWidth(Text))
                {
                    ErrorCode = (int)ErrorCodeList.NotAlphaNumeric;
                }
                else if (ErrorChecker.containControlCode(Text))
                {
                    ErrorCode = (int)ErrorCodeList.CtrlCode;
                }
                else if (URLType && !ErrorChecker.IsUrlFormat(Text))
                {
                    ErrorCode = (int)ErrorCodeList.NotURL;
                }
            }

            //エラーがある場合は保存された文字列へ戻す
            if (ErrorCode != (int)ErrorCodeList.Non)
            {
                //テキストボックスのiMEの暗黙入力エラー再発防止
                ControlChangeEvent();

                //文字列入力エラーの通知を発行
                NotifyTextOverflowed();

                //一時的にイベント停止
                EventHandler tmp = TextChangedEvent;
                // Detaching TextChangedEvent keeps subscribers from hearing about the revert as a
                // normal change.
                TextChangedEvent = null;

                //元の文章に戻す
                this.Text = OldText;

                //一時的にイベント再開
                TextChangedEvent = tmp;

                // The caret moves one place left of where it was after the rejected edit, so for
                // example 5 becomes 4, and it never goes below 0.
                this.SelectionStart = Math.Max(caretPosition - 1, 0);
                this.SelectionLength = 0;

                return;
            }

            //バイト数保存
            Encoding enc = Encoding.GetEncoding("Shift_JIS");
            // TextByte and OldText change only when text passes validation, which keeps them
            // matched to the last accepted value.
            TextByte = enc.GetByteCount(Text);

            //元も文章を保存しておくためのストック
            OldText = Text;

            //文字列が正常に保存された通知を発行
            NotifyTextChanged();
        }

        public EventHandler TextChangedEvent;
        public EventHandler TextOverflowedEvent;

        /// <summary>
        /// 文字列変更通知イベントに続く処理
        /// </summary>
        public void NotifyTextChanged()
        {
            if(TextChangedEvent != null)
            {
                this.TextChangedEvent(this, new EventArgs());
            }
        }
        /// <summary>
        /// 文字列入力エラー通知イベントに続く処理
        /// </summary>
        public void NotifyTextOverflowed()
        {
            if (TextOverflowedEvent != null)
            {
                this.TextOverflowedEvent(this, new EventArgs());
            }
        }

        /// <summary>
        /// テキストボックスのiMEの暗黙入力エラー再発防止
        /// </summary>
        private void ControlChangeEvent()
        {
            IMEChainBlock = true;

            new Thread(() =>
            {
                Thread.Sleep(100);
                IMEChainBlock = false;
                return;
            }).Start();
        }
    }
}
