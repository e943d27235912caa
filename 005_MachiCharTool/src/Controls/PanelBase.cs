/*
 * Provides a base editing panel that shows a paged list of item containers (lstMascot) beside an
 * edit area (pnlEdit), while subclasses supply the content through virtual hooks. Clicks, arrow
 * keys, add, delete and page buttons all go through the same guard: if IsModified reports unsaved
 * edits, a Yes/No/Cancel prompt either saves through SaveNotify, discards (removing an unsaved new
 * item with DelItem) or aborts. SelectedIndex, PageIndex and dicControlItem are shared by every
 * handler. ListReset rebuilds a page by disposing the containers, calling CreateResetData (which
 * is expected to refill the list through AddItem), selecting the first item and updating the page
 * buttons through HasNextPage. DelItem also removes the matching record, by serial number, from
 * the DataManager lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using MachiCharTool.Common;
using MachiCharTool.Controls.Condition;
using MachiCharTool.Controls.Mascot;
using MachiCharTool.Controls.Popup;
using MachiCharTool.Messages;
using Message = MachiCharTool.Messages.Message;
using MachiCharTool.Data;

namespace MachiCharTool.Controls
{
    /// <summary>
    /// 編集画面ベースクラス
    /// </summary>
    public class PanelBase : TabItemControl
    {
        #region メンバ変数
        /// <summary>
        /// アイテムとしてリストに追加しているフォームのリスト
        /// </summary>
        private Dictionary<ControlContainer, Control> dicControlItem;

        /// <summary>
        /// 現在選ばれているアイテムのインデックス
        /// </summary>
        private int SelectedIndex;

        /// <summary>
        /// 現在見ているページ
        /// </summary>
        private int PageIndex;
        #endregion

        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PanelBase()
            : base()
        {
            // フォームのイニシャライズ
            InitializeComponent();

            // メンバ変数を初期化
            this.dicControlItem = new Dictionary<ControlContainer, Control>();
            // -1 means no item is selected; the handlers test for it before they use it as an
            // index into lstMascot.Items.
            this.SelectedIndex = -1;
            // Pages are counted from 0; the previous button only acts above 0, and BaseHasNextPage
            // treats each page as 100 entries.
            this.PageIndex = 0;
        }
        #endregion

        #region ロード処理
        /// <summary>
        /// ロード時の処理
        /// </summary>
        private void PanelBase_Load(object sender, EventArgs e)
        {
            // リストのタイトルを設定
            this.lstMascot.Title = GetContentName();

            // 説明書きを設定
            this.lblComment.Text = "  " + GetComment();


            // 開始時はデータが1つ以上あれば必ず最初のデータを選択状態にする
            if (0 != lstMascot.Items.Count)
            {
                // Initialize may already have selected an item before Load runs, so that
                // container's flag is cleared first and only one container stays highlighted.
                if (-1 != SelectedIndex)
                {
                    //選択を解除
                    (lstMascot.Items[SelectedIndex] as ControlContainer).IsSelected = false;
                }
                // OnSelectionChanged lets the subclass show item 0 in the edit area.
                this.SelectedIndex = 0;
                (lstMascot.Items[SelectedIndex] as ControlContainer).IsSelected = true;
                OnSelectionChanged(SelectedIndex);
            }
        }
        #endregion
        
        #region イベント処理
        /// <summary>
        /// アイテムがクリックされた時の処理
        /// </summary>
        /// <param name="sender">SelectableControl（ControlContainerクラス型）</param>
        /// <param name="e">空引数</param>
        private void cont_Click(object sender, EventArgs e)
        {
            // クリックされた時はフォーカスを優先させる
            (sender as ControlContainer).Focus();

            // The clicked container's position within the current page; it is compared with
            // SelectedIndex and becomes the new selection.
            int nClkPos = lstMascot.Items.IndexOf(sender as ControlContainer);

            // Clicking the item that is already selected does nothing, so no save prompt appears.
            if (nClkPos != SelectedIndex)
            {
                // 編集中の状態変化チェック
                if (IsModified())
                {
                    // Cancel aborts the move; Yes continues only if SaveNotify returns true; No
                    // discards the edits and also removes the item being left if it was never
                    // stored.
                    DialogResult result = MachiCharMethod.ShowMessageBox(
                        string.Format(Message.MSG_CONFIRM_MODIFY_KIND, GetContentName()),
                        Message.MSG_TITLE_CONFIRMATION, MessageBoxButtons.YesNoCancel,
                        MessageBoxIcon.Question);

                    if (result == DialogResult.Cancel)
                    {
                        // フォーカス移動処理の完全キャンセル
                        return;
                    }
                    else if (result == DialogResult.Yes)
                    {
                        // 保存を試行させて、失敗したら移動を無効にする
                        if (!SaveNotify())
                        {
                            // フォーカス移動処理の完全キャンセル
                            return;
                        }
                    }
                    else
                    {
                        // 編集中の新規データの場合は削除
                        if (IsNewContent())
                        {
                            // DelItem removes the container at SelectedIndex, which is the item
                            // being left, not the clicked one.
                            DelItem();

                            // 削除で位置がずれる場合は位置を調整
                            if (nClkPos > SelectedIndex)
                            {
                                // Removing an item above the clicked one shifts it up. For
                                // example, with an unsaved item selected at 2 and a click on 5,
                                // the clicked container moves to 4, so nClkPos becomes 4. A click
                                // above the removed item needs no change.
                                nClkPos--;
                            }
                        }
                    }
                }

                // 選択を解除
                if (-1 != SelectedIndex)
                {
                    (lstMascot.Items[SelectedIndex] as ControlContainer).IsSelected = false;
                }

                // フォーカス移動処理を継続
                (sender as ControlContainer).IsSelected = true;
                // SelectedIndex is updated only after the old container has been deselected,
                // because that step uses the old index to find it.
                SelectedIndex = nClkPos;
                // The subclass loads the newly selected item into the edit area.
                OnSelectionChanged(SelectedIndex);
            }
        }

        /// <summary>
        /// アイテム内でキーが押された際の処理
        /// </summary>
        /// <param name="sender">SelectableControl（ControlContainerクラス型）</param>
        /// <param name="e">KeyPressEvents</param>
        private void cont_KeyDown(object sender, KeyEventArgs e)
        {
            // 上下の矢印キー以外は処理をとばす
            if (!(e.KeyCode == Keys.Up || e.KeyCode == Keys.Down))
            {
                // Any key other than Up or Down is left to the container.
                return;
            }

            // 選択状態でないならリストにフォーカスを当てて「←→」ボタンでの移動を許可する
            if (!(sender as SelectableControl).IsSelected)
            {
                // A container that is not selected does not move the selection; focus goes back to
                // the list control instead.
                lstMascot.ReFocus(null, null);
                return;
            }

            ControlContainer child = sender as ControlContainer;
            // childnum is the index of the container that received the key; count limits the Down
            // move.
            int childnum = lstMascot.Items.IndexOf(child);
            int count = lstMascot.Items.Count;

            // 新たなアイテムへ移動する
            if (e.KeyCode == Keys.Up)
            {
                // 一つ前のアイテムが有効な場合は移動する
                if (0 < childnum)
                {
                    // The move reuses cont_Click with null EventArgs, so keyboard moves get the
                    // same unsaved-changes prompt. Up on index 0 does nothing; it does not move to
                    // the previous page.
                    cont_Click(lstMascot.Items[childnum - 1] as ControlContainer, null);
                }
            }
            else
            {
                // 一つ次のアイテムが有効な場合は移動する
                if (childnum + 1 < count)
                {
                    // Down on the last container does nothing; pages change only through the page
                    // buttons.
                    cont_Click(lstMascot.Items[(childnum + 1)] as ControlContainer, null);
                }
            }
        }

        /// <summary>
        /// 「＋」ボタンがクリックされた時の処理
        /// </summary>
        /// <param name="sender">ボタン</param>
        /// <param name="e">イベント引数</param>
        private void addButtonClick(object sender, EventArgs e)
        {
            // 最大数上限値の制限をクリア
            if (IsMaxCount())
            {
                // When the subclass reports its limit is reached, the add button does nothing,
                // without any message.
                return;
            }

            // 編集中のチェック
            if (IsModified())
            {
                // This is the same prompt as in cont_Click; choosing No removes an unsaved new
                // item first, so it is not left behind when another item is added.
                DialogResult result = MachiCharMethod.ShowMessageBox(
                    string.Format(Message.MSG_CONFIRM_MODIFY_KIND, GetContentName()),
                    Message.MSG_TITLE_CONFIRMATION, MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Question);

                if (result == DialogResult.Cancel)
                {
                    // 今回の追加処理を無効にする
                    return;
                }
                else if (result == DialogResult.Yes)
                {
                    // 保存を試行させて、失敗したら追加を無効にする
                    if (!SaveNotify())
                    {
                        // 今回の追加処理を無効にする
                        return;
                    }
                }
                else
                {
                    // 編集中の新規データの場合は削除
                    if (IsNewContent())
                    {
                        DelItem();
                    }
                }
            }

            // 前提条件をクリア
            Control newPanel = NewContent();
            // The list is rebuilt for the page the subclass names before the new container is
            // appended, so the new container is the last one until SortItems runs.
            this.PageIndex = GetAddPage(newPanel);
            ListReset(this.PageIndex);
            AddItem(newPanel);

            // リスト表示更新
            OnDataChanged(null);
            // ListReset selected item 0, so every container's selection flag is cleared before the
            // new item is selected.
            foreach (Control item in lstMascot.Items)
            {
                (item as ControlContainer).IsSelected = false;
            }

            // 新規追加したアイテムを選択する
            int selIndex = int.Parse((lstMascot.Items[lstMascot.Items.Count - 1] as ControlContainer).Information);
            // The new item's Information (its serial) decides where it lands after sorting. If the
            // page already holds more than 100 containers and the new serial is larger than the
            // one before it, the item is taken to be at index 100.
            if (lstMascot.Items.Count > 100
                && int.Parse((lstMascot.Items[lstMascot.Items.Count - 2] as ControlContainer).Information) < selIndex)
            {
                // Index 100 is the slot right after a full page of 100 entries.
                selIndex = 100;
            }
            else
            {
                // Otherwise the serial modulo 100 is used as the index, so serial 237 selects
                // index 37 after sorting.
                selIndex = selIndex % 100;
            }
            // Sorting by numeric Information puts the new container at the position computed
            // above.
            SortItems();
            // SelectItem also enables the delete button, which Initialize or DelItem may have
            // disabled.
            SelectItem(selIndex);
        }

        /// <summary>
        /// 削除ボタンが押下された時の処理
        /// </summary>
        /// <param name="sender">削除ボタン</param>
        /// <param name="e">イベント引数</param>
        private void delButtonClick(object sender, EventArgs e)
        {
            // SelectedIndexが初期化されている場合は無効
            if (-1 == this.SelectedIndex || !(lstMascot.Items[this.SelectedIndex] is ControlContainer))
            {
                // With nothing selected there is nothing to delete.
                return;
            }

            // The serial number comes from the EditData of the content control, not from the
            // container's Information.
            Control panel = (lstMascot.Items[this.SelectedIndex] as ControlContainer).Content;
            int nSerial = 0;

            // マスコットデータの場合
            if (panel is MascotItem)
            {
                // SerialNo is a string; int.Parse throws if it is not numeric.
                nSerial = int.Parse((panel as MascotItem).EditData.SerialNo);
            }
            // ポップアップデータの場合
            else if (panel is PopupItem)
            {
                nSerial = int.Parse((panel as PopupItem).EditData.SerialNo);
            }
            // 反応条件データの場合
            else if (panel is ConditionItem)
            {
                nSerial = int.Parse((panel as ConditionItem).EditData.SerialNo);
            }
            else
            {
                // 該当しなければ処理を返す
                return;
            }

            // The subclass may veto the delete; the base version returns false, so without an
            // override this button never deletes.
            if (!IsDeleteOk(nSerial))
            {
                return;
            }

            // メッセージボックスを表示
            if (DialogResult.Yes != MachiCharMethod.ShowMessageBox(
                MachiCharDef.MsgBoxMsg_Delete,
                Message.MSG_TITLE_CONFIRMATION, MessageBoxButtons.YesNo,
                MessageBoxIcon.Question))
            {
                // Only an explicit Yes goes on to DelItem.
                return;
            }

            // 削除
            DelItem();
        }

        /// <summary>
        /// 「前へ戻る」ボタンの処理
        /// </summary>
        /// <param name="sender">ボタン</param>
        /// <param name="e">イベント引数</param>
        private void prevViewButtonClick(object sender, EventArgs e)
        {
            // On page 0 the previous button does nothing.
            if (0 < this.PageIndex)
            {
                // 編集中の状態変化チェック
                if (IsModified())
                {
                    // This is the same save/discard/cancel prompt as for item clicks.
                    DialogResult result = MachiCharMethod.ShowMessageBox(
                        string.Format(Message.MSG_CONFIRM_MODIFY_KIND, GetContentName()),
                        Message.MSG_TITLE_CONFIRMATION, MessageBoxButtons.YesNoCancel,
                        MessageBoxIcon.Question);

                    if (result == DialogResult.Cancel)
                    {
                        // フォーカス移動処理の完全キャンセル
                        return;
                    }
                    else if (result == DialogResult.Yes)
                    {
                        // 保存を試行させて、失敗したら移動を無効にする
                        if (!SaveNotify())
                        {
                            // フォーカス移動処理の完全キャンセル
                            return;
                        }
                    }
                    else
                    {
                        // 編集中の新規データの場合は削除
                        if (IsNewContent())
                        {
                            DelItem();
                        }
                    }
                }


                // ページ数を更新してリストの表示内容を更新する
                this.PageIndex--;
                // ListReset shows the earlier page and selects its first item.
                ListReset(this.PageIndex);
            }
        }

        /// <summary>
        /// 「次へ進む」ボタンの処理
        /// </summary>
        /// <param name="sender">ボタン</param>
        /// <param name="e">イベント引数</param>
        private void nextViewButtonClick(object sender, EventArgs e)
        {
            // The base HasNextPage returns true; subclasses usually answer through
            // BaseHasNextPage.
            if (HasNextPage())
            {
                // 編集中の状態変化チェック
                if (IsModified())
                {
                    // This is the same save/discard/cancel prompt as for item clicks.
                    DialogResult result = MachiCharMethod.ShowMessageBox(
                        string.Format(Message.MSG_CONFIRM_MODIFY_KIND, GetContentName()),
                        Message.MSG_TITLE_CONFIRMATION, MessageBoxButtons.YesNoCancel,
                        MessageBoxIcon.Question);

                    if (result == DialogResult.Cancel)
                    {
                        // フォーカス移動処理の完全キャンセル
                        return;
                    }
                    else if (result == DialogResult.Yes)
                    {
                        // 保存を試行させて、失敗したら移動を無効にする
                        if (!SaveNotify())
                        {
                            // フォーカス移動処理の完全キャンセル
                            return;
                        }
                    }
                    else
                    {
                        // 編集中の新規データの場合は削除
                        if (IsNewContent())
                        {
                            DelItem();
                        }
                    }
                }


                // ページ数を更新してリストの表示内容を更新する
                if (NeedNextPage(this.PageIndex))
                {
                    // If NeedNextPage returns false, PageIndex stays the same and ListReset only
                    // redisplays the current page.
                    this.PageIndex++;
                }
                ListReset(this.PageIndex);
            }
        }

        /// <summary>
        /// ユーザーコントロールからデータ変更イベントがきた場合
        /// 親クラスにイベントを流す
        /// </summary>
        /// <param name="sender">ユーザーコントロール</param>
        /// <param name="e">イベント引数</param>
        private void pnl_DataChanged(object sender, EventArgs e)
        {
            // Edits in the hosted editor are passed on through this panel's own OnDataChanged,
            // with null event arguments.
            OnDataChanged(null);
        }
        #endregion

        #region 派生クラスで定義すべきメソッド
        /// <summary>
        /// 派生クラスに合ったフォームを生成し返すメソッド（抽象メソッド的働き）
        /// </summary>
        protected virtual Control NewContent()
        {
            // The base version returns null; subclasses return the editor control for a new item.
            return null;
        }

        /// <summary>
        /// 新規データ追加時の最大上限値を超えているかどうかを返却するメソッド
        /// </summary>
        protected virtual bool IsMaxCount()
        {
            // Returning true stops addButtonClick before any prompt.
            return false;
        }

        /// <summary>
        /// コンテンツの名前を返却するメソッド
        /// </summary>
        protected virtual string GetContentName()
        {
            // Used as the list title and inserted into the confirmation message.
            return "";
        }

        /// <summary>
        /// 説明書きを返却するメソッド
        /// </summary>
        protected virtual string GetComment()
        {
            // Shown in lblComment after two leading spaces.
            return "";
        }

        /// <summary>
        /// 編集できる状態になった際に最初に選ばれるアイテムを生成するメソッド
        /// </summary>
        protected virtual void CreateInitialData()
        {
        }

        /// <summary>
        /// 新たなアイテムが選ばれた際の処理を記述するメソッド
        /// </summary>
        /// <param name="index">選ばれたアイテムのインデックス</param>
        protected virtual void OnSelectionChanged(int index)
        {
        }

        /// <summary>
        /// 現在編集中のアイテムが保存されているかどうか調べるメソッド
        /// </summary>
        /// <returns>保存されていない場合はTrue</returns>
        public virtual bool IsModified()
        {
            // The base version reports no changes, so the save prompts never appear unless a
            // subclass overrides it.
            return false;
        }

        /// <summary>
        /// 指定したアイテムを削除してよいかどうかを返却するメソッド
        /// </summary>
        /// <param name="serialNo">削除対象のシリアル番号</param>
        /// <returns>削除してよい場合はTrue</returns>
        public virtual bool IsDeleteOk(int serialNo)
        {
            // The base version refuses every delete.
            return false;
        }

        /// <summary>
        /// 編集中の新規作成アイテムかどうかを返却するメソッド
        /// </summary>
        /// <returns>新規作成状態の場合はTrue</returns>
        private bool IsNewContent()
        {
            // Checks the container at SelectedIndex, which is the item about to be left or
            // replaced.
            if (lstMascot.Items[this.SelectedIndex] is ControlContainer)
            {
                Control panel = (lstMascot.Items[SelectedIndex] as ControlContainer).Content;

                // An item counts as new when its editor's serial has no matching record in the
                // DataManager list of its kind.
                string strSerial = string.Empty;
                if (panel is MascotItem)
                {
                    // ●マスコットデータの場合
                    strSerial = (panel as MascotItem).EditData.SerialNo;

                    // SingleOrDefault throws if two stored records share the same serial.
                    if (null == DataManager.Instance.EditCharData.Detail.MascotData
                                .Where(x => x.SerialNo == strSerial)
                                .SingleOrDefault())
                    {
                        //データ元に登録されていないなら編集中の新規データ
                        return true;
                    }
                }
                else if (panel is PopupItem)
                {
                    // ●ポップアップデータの場合
                    strSerial = (panel as PopupItem).EditData.SerialNo;

                    if (null == DataManager.Instance.EditCharData.Detail.PopupData
                                .Where(x => x.SerialNo == strSerial)
                                .SingleOrDefault())
                    {
                        //データ元に登録されていないなら編集中の新規データ
                        return true;
                    }
                }
                else if (panel is ConditionItem)
                {
                    // ●反応条件データの場合
                    strSerial = (panel as ConditionItem).EditData.SerialNo;

                    if (null == DataManager.Instance.EditCharData.Detail.ConditionData
                                .Where(x => x.SerialNo == strSerial)
                                .SingleOrDefault())
                    {
                        // データ元に登録されていないなら編集中の新規データ
                        return true;
                    }
                }
            }
            // Any other content, or a non-container item, is treated as already stored.
            return false;
        }

        /// <summary>
        /// 編集中のデータバインド内容を保存する
        /// </summary>
        /// <returns>エラー判定結果（エラーならfalse,正常ならtrue）</returns>
        public virtual bool SaveNotify()
        {
            // The base version reports success, so a Yes answer always lets the action go ahead.
            return true;
        }

        /// <summary>
        /// 新たなアイテムが追加される位置を判別する
        /// </summary>
        /// <param name="cont">追加するアイテム</param>
        /// <returns>データ増加の結果移動させるページ</returns>
        protected virtual int GetAddPage(Control cont)
        {
            // The base version always adds on page 0.
            return 0;
        }

        /// <summary>
        /// 要求されたページのアイテムを抽出し、リストに登録する
        /// </summary>
        protected virtual void CreateResetData(int viewPageIndex)
        {
        }

        /// <summary>
        /// 次のページを開く際に、データソースに次のページがあるかどうかを返却する
        /// </summary>
        /// <returns>次のページがある場合は true</returns>
        protected virtual bool HasNextPage()
        {
            // With the base version, SetPageBtn always enables the next button.
            return true;
        }

        /// <summary>
        /// 編集ページよりアイテムの追加削除前後で、ページ移動を判断する
        /// </summary>
        /// <param name="pageCnt">現在のページ数</param>
        /// <returns>次のページに移動する必要がある場合は true</returns>
        /// <remarks>削除前に使用するとページロスが発生する可能性あり</remarks>
        protected virtual bool NeedNextPage(int pageCnt)
        {
            // The base version always moves to the next page.
            return true;
        }
        #endregion

        #region メンバ関数
        /// <summary>
        /// イニシャライズメソッド
        /// </summary>
        public void Initialize()
        {

            // The list and the edit area are hidden while they are rebuilt, and shown again at the
            // end.
            lstMascot.Visible = false;

            pnlEdit.Visible = false;


            this.SelectedIndex = -1;
            // Change handlers are detached so that CreateInitialData and the first selection raise
            // no DataChanged; they are restored before the panel is shown again.
            EventHandler savedDataChanged = DataChanged;
            DataChanged = null;

            // A new dictionary replaces the old container-to-content map.
            this.dicControlItem = new Dictionary<ControlContainer, Control>();
            // The loop runs from the last index down, which stays valid even if disposing an item
            // takes it out of Items.
            for (int i = lstMascot.Items.Count - 1; 0 <= i; i--)
            {
                lstMascot.Items[i].Dispose();
            }

            // The delete button stays disabled until SelectItem enables it again.
            lstMascot.ChangeStateDelbtn(false);

            // The subclass fills the list here, normally through AddItem.
            CreateInitialData();
            this.PageIndex = 0;

            // 開始時はデータが1つ以上あれば必ず最初のデータを選択状態にする
            if (0 < lstMascot.Items.Count)
            {
                (lstMascot.Items[SelectedIndex] as ControlContainer).IsSelected = false;
                // The first item is selected and shown, as in Load.
                this.SelectedIndex = 0;
                (lstMascot.Items[SelectedIndex] as ControlContainer).IsSelected = true;
                OnSelectionChanged(SelectedIndex);
            }

            // The page buttons are set for page 0.
            SetPageBtn(this.PageIndex);

            // The saved change handlers are restored.
            DataChanged = savedDataChanged;

            lstMascot.Visible = true;

            pnlEdit.Visible = true;
        }

        /// <summary>
        /// フォームを生成しリストに追加する
        /// </summary>
        /// <param name="content">生成したいリンク先のフォームコントロール</param>
        public void AddItem(Control content)
        {
            // info becomes the container's Information, which SortItems and addButtonClick later
            // parse as an integer.
            string info;
            if (content is MascotItem)
            {
                info = (content as MascotItem).EditData.SerialNo;
            }
            else if (content is PopupItem)
            {
                info = (content as PopupItem).EditData.SerialNo;
            }
            else if (content is ConditionItem)
            {
                info = (content as ConditionItem).EditData.SerialNo;
            }
            else
            {
                // Content of any other type is labelled with the current count in two digits, for
                // example "03", which still parses as a number.
                info = lstMascot.Items.Count.ToString("00");
            }
            // ●コンテナにフォームコントロールを乗せてコンテナの情報を編集
            ControlContainer container = new ControlContainer()
            {
                IsVisibleInformation = true,
                Information = info,
                Content = content,
                TabStop = false
            };

            // ●追加したフォームを連想配列に保存
            dicControlItem[container] = content;

            // ●イベントを連携
            container.ItemClick += new EventHandler(this.cont_Click);
            // Both mouse clicks and key presses on the container go through this panel's selection
            // logic.
            container.ItemKeyDown += new KeyEventHandler(this.cont_KeyDown);

            // ●新しくできたアイテムをListに追加
            lstMascot.Items.Add(container);
        }

        /// <summary>
        /// アイテムの情報を見てリストを並べ替えるメソッド
        /// </summary>
        public void SortItems()
        {
            // The items are copied to an array before the list is cleared. OrderBy is stable, so
            // items with equal numbers keep their order; int.Parse throws on non-numeric
            // Information.
            var collection = lstMascot.Items.Cast<ControlContainer>().ToArray();
            lstMascot.Items.Clear();
            lstMascot.Items.AddRange(
                collection.OrderBy(
                cc => int.Parse(cc.Information)
                ).ToArray()
            );
        }

        /// <summary>
        /// 指定したアイテムを外部から強制的に選択状態にするときにコールする
        /// </summary>
        /// <param name="index">選択したいインデックス</param>
        public void SelectItem(int index)
        {
            (lstMascot.Items[index] as ControlContainer).IsSelected = true;
            // Unlike cont_Click, this does not clear the previous selection flag; addButtonClick
            // clears every flag before calling it.
            this.SelectedIndex = index;
            OnSelectionChanged(SelectedIndex);
            // Enables delete, since an item is now selected.
            lstMascot.ChangeStateDelbtn(true);
        }

        /// <summary>
        /// 現在表示されているアイテムを削除する
        /// </summary>
        public void DelItem()
        {
            // DelItem acts on SelectedIndex, so callers must have a valid selection.
            if (lstMascot.Items[this.SelectedIndex] is ControlContainer)
            {
                ControlContainer container = lstMascot.Items[this.SelectedIndex] as ControlContainer;
                // The content is read before the container is removed, because it is needed to
                // find the stored record.
                Control panel = container.Content;

                // SelectedIndexが初期化されている場合は無効
                if (-1 != this.SelectedIndex)
                {
                    container.IsSelected = false;
                }
                // The container leaves both the map and the visible list.
                dicControlItem.Remove(container);
                lstMascot.Items.Remove(container);

                string strSerial = string.Empty;
                if (panel is MascotItem)
                {
                    // ●マスコットデータの場合
                    strSerial = (panel as MascotItem).EditData.SerialNo;
                    // The record is looked up by serial; an unsaved new item has none, and then
                    // only its container is removed.
                    var delData
                        = (from w in DataManager.Instance.EditCharData.Detail.MascotData
                           where w.SerialNo == strSerial
                           select w).SingleOrDefault();

                    if (null != delData)
                    {
                        // When this was the last container on the page, the record is removed and
                        // the page is worked out again.
                        if (0 == lstMascot.Items.Count)
                        {
                            DataManager.Instance.EditCharData.Detail.MascotData.Remove(delData);
                            // If records remain and HasNextPage says there is nothing after this
                            // page, PageIndex steps back one page; ListReset then shows that page.
                            if (0 < DataManager.Instance.EditCharData.Detail.MascotData.Count)
                            {
                                // 後ろから抜いた場合はページ数を変更して再表示する
                                if (!this.HasNextPage())
                                {
                                    PageIndex--;
                                }
                                ListReset(this.PageIndex);
                            }
                            else
                            {
                                // When no records remain, the list is replaced with a new empty
                                // one.
                                DataManager.Instance.EditCharData.Detail.MascotData = new List<MascotData>();
                            }
                        }
                        else
                        {
                            // Other containers remain on the page, so only the record is removed.
                            DataManager.Instance.EditCharData.Detail.MascotData.Remove(delData);
                        }
                    }
                }
                else if (panel is PopupItem)
                {
                    // ●ポップアップデータの場合
                    strSerial = (panel as PopupItem).EditData.SerialNo;
                    // Popup records follow the same steps as mascot records.
                    var delData
                        = (from w in DataManager.Instance.EditCharData.Detail.PopupData
                           where w.SerialNo == strSerial
                           select w).SingleOrDefault();

                    if (null != delData)
                    {
                        if (0 == lstMascot.Items.Count)
                        {
                            DataManager.Instance.EditCharData.Detail.PopupData.Remove(delData);
                            if (0 < DataManager.Instance.EditCharData.Detail.PopupData.Count)
                            {
                                // 後ろから抜いた場合はページ数を変更して再表示する
                                if (!this.HasNextPage())
                                {
                                    PageIndex--;
                                }
                                ListReset(this.PageIndex);
                            }
                            else
                            {
                                DataManager.Instance.EditCharData.Detail.PopupData = new List<PopupData>();
                            }
                        }
                        else
                        {
                            DataManager.Instance.EditCharData.Detail.PopupData.Remove(delData);
                        }
                    }
                }
                else if (panel is ConditionItem)
                {
                    // ●反応条件テキストデータの場合
                    strSerial = (panel as ConditionItem).EditData.SerialNo;
                    // Condition records follow the same steps as mascot records.
                    var delData
                        = (from w in DataManager.Instance.EditCharData.Detail.ConditionData
                           where w.SerialNo == strSerial
                           select w).SingleOrDefault();

                    if (null != delData)
                    {
                        if (0 == lstMascot.Items.Count)
                        {
                            DataManager.Instance.EditCharData.Detail.ConditionData.Remove(delData);
                            if (0 < DataManager.Instance.EditCharData.Detail.ConditionData.Count)
                            {
                                // 後ろから抜いた場合はページ数を変更して再表示する
                                if (!this.HasNextPage())
                                {
                                    PageIndex--;
                                }
                                ListReset(this.PageIndex);
                            }
                            else
                            {
                                // After the condition list is emptied, AddNoChildCondition is also
                                // called on the edited character data.
                                DataManager.Instance.EditCharData.Detail.ConditionData = new List<ConditionData>();
                                DataManager.Instance.EditCharData.AddNoChildCondition();
                            }
                        }
                        else
                        {
                            DataManager.Instance.EditCharData.Detail.ConditionData.Remove(delData);
                        }
                    }

                }
                else
                {
                    // 該当しなければ処理を返す
                    return;
                }

                // If containers remain, the selection moves to a valid neighbour.
                if (lstMascot.Items.Count != 0)
                {
                    // 削除時に要素数を超えたインデックスだった場合は数を戻す
                    if (SelectedIndex >= lstMascot.Items.Count)
                    {
                        // For example, removing the selected last item of 5 leaves 4 items, so the
                        // index becomes 3.
                        SelectedIndex = lstMascot.Items.Count - 1;
                    }
                    if (lstMascot.Items[SelectedIndex] is ControlContainer)
                    {
                        // 数を戻した場合は選択状態にして表示更新する
                        (lstMascot.Items[SelectedIndex] as ControlContainer).IsSelected = true;
                        // The remaining item is selected and loaded into the edit area.
                        OnSelectionChanged(SelectedIndex);
                    }
                }
                else
                {
                    // それでも要素数が0なら削除しておく
                    SelectedIndex = -1;
                    // With the page empty, the editor is cleared and delete is disabled.
                    pnlEdit.Controls.Clear();
                    lstMascot.ChangeStateDelbtn(false);
                }

                // リスト表示更新
                OnDataChanged(null);
            }
        }

        /// <summary>
        /// リストにあるaddボタンの可否状態を変更できる
        /// </summary>
        /// <param name="bEnable">有効化されるかどうか</param>
        public void ChangeStateAddBtn(bool bEnable)
        {
            // These wrappers let subclasses and callers control the list's buttons without
            // reaching lstMascot directly.
            this.lstMascot.ChangeStateAddbtn(bEnable);
        }

        /// <summary>
        /// リストにあるdeleteボタンの可否状態を変更できる
        /// </summary>
        /// <param name="bEnable">有効化されるかどうか</param>
        public void ChangeStateDelBtn(bool bEnable)
        {
            this.lstMascot.ChangeStateDelbtn(bEnable);
        }

        /// <summary>
        /// リストにある「次へ進む」ボタンの表示状態を変更できる
        /// </summary>
        /// <param name="bVisible">表示・非表示状態</param>
        public void ChangeStateVisibleNextViewButton(bool bVisible)
        {
            this.lstMascot.IsVisibleNextViewButton = bVisible;
        }

        /// <summary>
        /// リストにある「前へ戻る」ボタンの表示状態を変更できる
        /// </summary>
        /// <param name="bVisible">表示・非表示状態</param>
        public void ChangeStateVisiblePrevViewButton(bool bVisible)
        {
            this.lstMascot.IsVisiblePrevViewButton = bVisible;
        }

        /// <summary>
        /// パネルの中にあるユーザーコントロールを変更できる
        /// </summary>
        /// <param name="control">セットするユーザーコントロール</param>
        protected void SetEditControl(Control control)
        {
            // ●パネルが保持しているデータを破棄
            pnlEdit.Controls.Cast<Control>().ToList().ForEach(c => c.Dispose());
            // The existing editors are disposed, then removed. A TabItemControl editor has its
            // DataChanged set to pnl_DataChanged, replacing any earlier handler.
            pnlEdit.Controls.Clear();

            // ●データ変更イベントの転送
            if (control is TabItemControl)
            {
                (control as TabItemControl).DataChanged = new EventHandler(pnl_DataChanged);
            }

            // ●新たなユーザーコントロールを登録
            pnlEdit.Controls.Add(control);
        }

        /// <summary>
        /// パネルの中にあるユーザーコントロールのあつまりを見るだけできる
        /// </summary>
        protected Control.ControlCollection GetEditControl()
        {
            // This returns the live collection of pnlEdit, not a copy.
            return pnlEdit.Controls;
        }

        /// <summary>
        /// パネルの中にあるユーザーコントロールを取り除く
        /// </summary>
        protected void InitEditControl()
        {
            // Clear removes the controls without disposing them; Refresh then repaints the panel.
            pnlEdit.Controls.Clear();

            // Clear関数だけだと前回のカスタマイズが残っている為意味がない・・
            pnlEdit.Refresh();
        }

        /// <summary>
        /// リストに登録したアイテムの数を返す
        /// </summary>
        protected int GetNumOfContent()
        {
            // The count covers the current page only.
            return lstMascot.Items.Count;
        }

        /// <summary>
        /// 指定した番のアイテムを見つけて内包フォームを返却する
        /// </summary>
        protected Control GetContentAt(int index)
        {
            // The lookup throws if the item at index is not a container registered through
            // AddItem.
            return dicControlItem[lstMascot.Items[index] as ControlContainer];
        }

        /// <summary>
        /// リスト表示を生成からし直す
        /// </summary>
        /// <param name="viewPageIndex"></param>
        private void ListReset(int viewPageIndex)
        {
            // The panel is hidden while the page is rebuilt, as in Initialize.
            lstMascot.Visible = false;

            pnlEdit.Visible = false;

            // Resets the selection before the containers are disposed.
            this.SelectedIndex = -1;
            for (int i = lstMascot.Items.Count - 1; 0 <= i; i--)
            {
                lstMascot.Items[i].Dispose();
            }
            // The map is cleared rather than replaced, unlike in Initialize.
            dicControlItem.Clear();

            // The subclass adds the containers for the requested page.
            CreateResetData(viewPageIndex);

            // リセット時はデータが1つ以上あれば必ず最初のデータを選択状態にする
            if (0 < lstMascot.Items.Count)
            {
                (lstMascot.Items[SelectedIndex] as ControlContainer).IsSelected = false;
                // The first item of the rebuilt page is selected.
                this.SelectedIndex = 0;
                (lstMascot.Items[SelectedIndex] as ControlContainer).IsSelected = true;
                // The subclass loads item 0 into the edit area.
                OnSelectionChanged(SelectedIndex);
            }

            // The page buttons follow the requested page index, not PageIndex.
            SetPageBtn(viewPageIndex);

            lstMascot.Visible = true;

            pnlEdit.Visible = true;
        }

        /// <summary>
        /// ページ位置に応じてページ移動ボタンの状態を変更するメソッド
        /// </summary>
        /// <param name="pageCnt">現在のページ数</param>
        private void SetPageBtn(int pageCnt)
        {
            // Previous is enabled only beyond page 0.
            if (0 < pageCnt)
            {
                lstMascot.IsEnablePrevViewButton = true;
            }
            else
            {
                lstMascot.IsEnablePrevViewButton = false;
            }
            // Next follows the subclass's HasNextPage.
            if (HasNextPage())
            {
                lstMascot.IsEnableNextViewButton = true;
            }
            else
            {
                lstMascot.IsEnableNextViewButton = false;
            }
        }

        /// <summary>
        /// HasNextPageの検証処理
        /// </summary>
        protected bool BaseHasNextPage<T>(List<T> chkDetailData, int noChildDataNum)
        {
            // This is a helper for subclass HasNextPage overrides; a null list means there is no
            // next page. noChildDataNum is subtracted from the record count before comparing.
            if (null!=chkDetailData)
            {
                // 抜けている分を含めてアイテム数をカウントする
                // （ページ数の増加と減少のタイミングにラグがあるため）
                if (100 <= lstMascot.Items.Count)
                {
                    // リストが満杯で管理データがリストに収まらないなら次に進む
                    if (chkDetailData.Count - noChildDataNum <= 100 * (this.PageIndex + 1))
                    {
                        // With a full page of 100 or more containers, a next page exists only if
                        // the records exceed 100*(PageIndex+1). For example, on page 0 with 150
                        // records the result is true, and with 100 records it is false.
                        return false;
                    }
                }
                else
                {
                    // リストに満杯までリストを回復した時、管理データ0件で逃げ切れるなら次へ行かない
                    if (chkDetailData.Count - noChildDataNum - lstMascot.Items.Count + 100 <= 100 * (this.PageIndex + 1))
                    {
                        // With fewer than 100 containers, the empty slots are counted as if they
                        // were filled. For example, page 1 showing 50 of 150 records gives
                        // 150-50+100=200 ≤ 200, so the result is false.
                        return false;
                    }
                }
                // Records remain beyond this page.
                return true;
            }
            // A null list is treated as having no next page.
            return false;
        }
        #endregion

        #region Winフォーム デザイナで生成されたコード
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblComment;
        /// <summary>
        /// The paged list of ControlContainer items, with the add, delete and page buttons that are
        /// wired in InitializeComponent.
        /// </summary>
        private ControlList lstMascot;
        private System.Windows.Forms.TableLayoutPanel pnlMascot;
        /// <summary>
        /// The edit area that hosts the selected item's editor; it is public, so code outside the
        /// class can reach it.
        /// </summary>
        public System.Windows.Forms.Panel pnlEdit;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the list items are disposed in
            // Initialize and ListReset.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelBase));
            this.pnlMascot = new System.Windows.Forms.TableLayoutPanel();
            this.lstMascot = new ControlList();
            this.pnlEdit = new System.Windows.Forms.Panel();
            this.lblComment = new System.Windows.Forms.Label();
            this.pnlMascot.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMascot
            // 
            resources.ApplyResources(this.pnlMascot, "pnlMascot");
            this.pnlMascot.Controls.Add(this.lstMascot, 0, 1);
            this.pnlMascot.Controls.Add(this.pnlEdit, 1, 0);
            this.pnlMascot.Controls.Add(this.lblComment, 0, 0);
            this.pnlMascot.Name = "pnlMascot";
            // 
            // lstMascot
            // 
            this.lstMascot.BackgroundImage = global::MachiCharTool.Properties.Resources.HeaderBar;
            resources.ApplyResources(this.lstMascot, "lstMascot");
            this.lstMascot.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstMascot.Conner = new System.Windows.Forms.Padding(0);
            this.lstMascot.IsEnableNextViewButton = true;
            this.lstMascot.IsEnablePrevViewButton = true;
            this.lstMascot.IsVisibleAddButton = true;
            this.lstMascot.IsVisibleDelButton = true;
            this.lstMascot.IsVisibleNextViewButton = true;
            this.lstMascot.IsVisiblePrevViewButton = true;
            this.lstMascot.Name = "lstMascot";
            this.lstMascot.AddButtonClick += new System.EventHandler(this.addButtonClick);
            this.lstMascot.DelButtonClick += new System.EventHandler(this.delButtonClick);
            this.lstMascot.PrevViewClick += new System.EventHandler(this.prevViewButtonClick);
            this.lstMascot.NextViewClick += new System.EventHandler(this.nextViewButtonClick);
            // 
            // pnlEdit
            // 
            resources.ApplyResources(this.pnlEdit, "pnlEdit");
            this.pnlEdit.Name = "pnlEdit";
            this.pnlMascot.SetRowSpan(this.pnlEdit, 2);
            // 
            // lblComment
            // 
            resources.ApplyResources(this.lblComment, "lblComment");
            this.lblComment.Name = "lblComment";
            // 
            // PanelBase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnlMascot);
            this.Name = "PanelBase";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.PanelBase_Load);
            this.pnlMascot.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
