/*
 * Edits one shake event setting on a private copy of the data it is given. The EditData setter
 * fills every sub-control from that copy and then re-validates it. Base data entries and replace
 * events each have their own combo box, and the selected entry is edited in a sub-control. When a
 * sub-control raises DataChanged, its value is written back into editData, or into CurrentRepList
 * for replace events; modifiedFlag is set and OnDataChanged(null) is called. Replace events stay
 * in CurrentRepList until DataSave validates everything with IsSaveData, copies them into
 * editData.ReplaceEventList and raises SaveEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MachiCharTool.Common;
using MachiCharTool.Data;
using MachiCharTool.Messages;
using MachiCharTool.Forms;
using static MachiCharTool.Controls.Event.EventPanel;
using System.Text;
using Message = MachiCharTool.Messages.Message;

namespace MachiCharTool.Controls.Event
{
    public partial class ShakeEventEdit : TabItemControl
    {
        /// <summary>
        /// Raised by DataSave only after validation passes and the replace events have been copied
        /// into editData, so listeners can read a complete EditData.
        /// </summary>
        public event EventHandler SaveEvent;

        #region プロパティ

        /// <summary>
        /// True after any edit, or right after loading data that fails IsSaveData. Cleared by the
        /// EditData setter when the loaded data is valid, and by a successful DataSave.
        /// </summary>
        public bool ModifiedFlag
        {
            get
            {
                return modifiedFlag;
            }
        }
        
        /// <summary>
        /// Shake id as it was when EditData was loaded. IsSaveData uses it so that the setting's
        /// own id in presetList is not reported as a duplicate.
        /// </summary>
        private int? DefaultShakeId;

        /// <summary>
        /// Working list of replace events. Combo box index i of cmbChangeEvent always refers to
        /// element i. Adding, removing and reordering change only this list until DataSave writes
        /// it into editData.ReplaceEventList.
        /// </summary>
        private List<ShakeRepEventData> CurrentRepList = new List<ShakeRepEventData> ();

        private bool modifiedFlag;

        private ShakeEventSetting editData;

        /// <summary>
        /// The setter copies the elements into the existing list instead of replacing the field, so
        /// presetList is never reassigned. A null value throws in the foreach.
        /// </summary>
        public List<int> PresetList
        {
            set
            {
                presetList.Clear();
                foreach (var item in value)
                {
                    presetList.Add(item);
                }
            }
            get
            {
                return presetList;
            }
        }
        private List<int> presetList = new List<int>();

        /// <summary>
        /// A null value is ignored and the previous data stays in place. Otherwise the control
        /// stores value.Copy(), not value itself. Load EditData after construction and before the
        /// user edits, because every handler writes into editData.
        /// </summary>
        public ShakeEventSetting EditData
        {
            get
            {
                return editData;
            }
            set
            {
                if (value == null)
                {
                    return;
                }

                // Sub-control handlers are detached next, so filling the controls below does not
                // write back into editData or mark the data modified.
                editData = value.Copy();

                //設定時にデータ変更イベントを無効化する.
                tabCtrlBaseData.DataChanged -= tabCtrlBaseData_DataChanged;
                tabCtrlReplaceData.DataChanged -= tabCtrlReplaceData_DataChanged;
                ctrlIntent.DataChanged -= ctrlIntent_DataChanged;
                ctrlExtra.DataChanged -= ctrlExtra_DataChanged;

                //ShakeId.
                DefaultShakeId = editData.ShakeId;

                // A null or empty base list disables selection and hides the base editor.
                if (editData.BaseDataList != null && editData.BaseDataList.Count != 0)
                {
                    //デフォルトコンボボックスの設定
                    UpdateDefaultComboBox();
                    // UpdateDefaultComboBox has already selected the last entry. This line moves
                    // the selection to the first entry, which fires
                    // cmbDefaultData_SelectedIndexChanged and loads that entry into
                    // tabCtrlBaseData. For example, with 3 entries, entry 3 is loaded first, then
                    // entry 1.
                    cmbDefaultData.SelectedIndex = 0;
                }
                else
                {
                    //コンボボックスとボタンを無効化
                    btnDelDefaultData.Enabled = false;
                    cmbDefaultData.Enabled = false;
                    tabCtrlBaseData.Visible = false;
                }

                //リプレイスリストの再生成
                CurrentRepList.Clear();
                if (editData.ReplaceEventList != null && editData.ReplaceEventList.Count != 0)
                {
                    CurrentRepList.AddRange(editData.ReplaceEventList);

                    //変更イベントコンボボックスの設定
                    UpdateChangeEventComboBox();
                    // UpdateChangeEventComboBox selects nothing, so the first replace event is
                    // pushed into the editor here. Setting the index then keeps the combo box in
                    // step with it.
                    tabCtrlReplaceData.EditData = CurrentRepList[0];
                    cmbChangeEvent.SelectedIndex = 0;
                }
                else
                {
                    //コンボボックスとボタンを無効化
                    btnDelChangeEvent.Enabled = false;
                    btnUp.Enabled = false;
                    btnDown.Enabled = false;
                    cmbChangeEvent.Enabled = false;
                    tabCtrlReplaceData.Visible = false;
                }

                //BrowserURLとInstallURLの表示
                txtBrowserUrl.Text = editData.BrowserUrl;
                txtInstallUrl.Text = editData.InstallUrl;

                //Intent分割
                ctrlIntent.EditData = editData.Intent;
                // Intent and its extra list go to two separate controls, and editData.Intent is
                // assumed non-null here.
                ctrlExtra.EditData = editData.Intent.ExtraDataList;

                //条件データが無ければ追加ボタンを無効化
                if (DataManager.Instance.EditCharData.Detail.ConditionData.Count < 1)
                {
                    // Adding a replace event requires at least one condition in the current
                    // character data.
                    btnAddChangeEvent.Enabled = false;
                }

                //表示ＩＤの反映
                if (editData.ShakeId != null)
                {
                    // The combo items are the ids 0..MaxNo in order, so the id is used directly as
                    // the index. When the index changes, cmbShakeId_SelectedIndexChanged fires and
                    // sets modifiedFlag. A null id becomes 0 this way. The flag is overwritten
                    // just below.
                    cmbShakeNo.SelectedIndex = (int)editData.ShakeId;
                }
                else
                {
                    cmbShakeNo.SelectedIndex = 0;
                }

                // Conditions in the replace editor's grid can be edited only when at least one
                // replace event exists.
                if (0 < CurrentRepList.Count)
                {
                    tabCtrlReplaceData.ChangeEnableGridCondition(true);
                }
                else
                {
                    tabCtrlReplaceData.ChangeEnableGridCondition(false);
                }

                // The loaded data is re-validated and the messages are discarded. Data that would
                // fail saving is marked modified at once, so it is treated as unsaved; valid data
                // starts unmodified.
                List<String> MsgLst = new List<String>();
                if (IsSaveData(ref MsgLst) == false)
                {
                    modifiedFlag = true;
                    OnDataChanged(null);
                }
                else
                {
                    modifiedFlag = false;
                }

                //設定時にイベントを再登録.
                tabCtrlBaseData.DataChanged += new EventHandler(tabCtrlBaseData_DataChanged);
                // Because each handler was removed first, re-adding it here leaves exactly one
                // subscription per sub-control.
                tabCtrlReplaceData.DataChanged += new EventHandler(tabCtrlReplaceData_DataChanged);
                ctrlIntent.DataChanged += new EventHandler(ctrlIntent_DataChanged);
                ctrlExtra.DataChanged += new EventHandler(ctrlExtra_DataChanged);
            }
        }

        #endregion プロパティ

        public ShakeEventEdit()
        {
            // InitCmbShakeId must fill cmbShakeNo before EditData sets its SelectedIndex.
            InitializeComponent();
            InitCmbShakeId();
            DispControlSetting();

            // Subscribed once here. The EditData setter only removes these handlers and adds them
            // back.
            tabCtrlBaseData.DataChanged += new EventHandler(tabCtrlBaseData_DataChanged);
            tabCtrlReplaceData.DataChanged += new EventHandler(tabCtrlReplaceData_DataChanged);
            ctrlIntent.DataChanged += new EventHandler(ctrlIntent_DataChanged);
            ctrlExtra.DataChanged += new EventHandler(ctrlExtra_DataChanged);
        }

        #region Eventハンドラ

        //編集フォーム 基本EditData更新
        private void tabCtrlBaseData_DataChanged(object sender, EventArgs e)
        {
            // Writes the edited base entry back at the position currently selected in
            // cmbDefaultData.
            editData.BaseDataList[cmbDefaultData.SelectedIndex] = tabCtrlBaseData.EditData;
            modifiedFlag = true;
            OnDataChanged(null);
        }

        //編集フォーム 変更EditData更新
        private void tabCtrlReplaceData_DataChanged(object sender, EventArgs e)
        {
            // Writes the edited replace event back into the working list, not into editData; it
            // reaches editData only on save.
            CurrentRepList[cmbChangeEvent.SelectedIndex] = tabCtrlReplaceData.EditData;
            modifiedFlag = true;
            OnDataChanged(null);
        }

        //編集フォーム Intent変更通知
        private void ctrlIntent_DataChanged(object sender, EventArgs e)
        {
            // Intent is enabled exactly when the intent control reports that it has data.
            editData.Intent = ctrlIntent.EditData;
            editData.Intent.Enable = editData.Intent.HasData;

            //EDIT_DATAにExtraだけ後でいれて上げる.
            if (ctrlExtra.EditData != null)
            {
                editData.Intent.ExtraDataList = ctrlExtra.EditData;
            }
            modifiedFlag = true;
            OnDataChanged(null);
        }

        //編集フォーム Extra変更通知
        private void ctrlExtra_DataChanged(object sender, EventArgs e)
        {
            editData.Intent.ExtraDataList = ctrlExtra.EditData;
            // A non-empty extra list turns on ExtraIsEnable in both ctrlIntent and editData, and
            // turns on Intent.Enable. An empty or null list turns off ExtraIsEnable only, leaving
            // Intent.Enable unchanged.
            if(editData.Intent.ExtraDataList != null && editData.Intent.ExtraDataList.Count > 0)
            {
                ctrlIntent.EditData.ExtraIsEnable = true;
                editData.Intent.ExtraIsEnable = true;
                editData.Intent.Enable = true;
            }
            else
            {
                ctrlIntent.EditData.ExtraIsEnable = false;
                editData.Intent.ExtraIsEnable = false;
            }

            modifiedFlag = true;
            OnDataChanged(null);
        }

        //Shake番号切り替え
        private void cmbShakeId_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index equals the shake id, because InitCmbShakeId adds the ids 0..MaxNo in
            // order.
            editData.ShakeId = cmbShakeNo.SelectedIndex;
            modifiedFlag = true;
            OnDataChanged(null);
        }

        //デフォルトチェンジイベント発生
        //編集フォームに反映
        private void cmbDefaultData_SelectedIndexChanged(object sender, EventArgs e)
        {
            //対象のTabを取得.
            int NowIndex = cmbDefaultData.SelectedIndex;

            // Skips an index past the end of the list. For example, with 2 entries, NowIndex 2
            // gives 2 < 3 and returns. Null entries are not loaded either.
            if (editData.BaseDataList.Count < (NowIndex + 1))
            {
                return;
            }
            if (editData.BaseDataList[NowIndex] == null)
            {
                return;
            }

            tabCtrlBaseData.EditData = editData.BaseDataList[NowIndex];
        }

        //デフォルトデータ追加ボタン
        private void btnAddDefaultData_Click(object sender, EventArgs e)
        {
            // Rejects the add once 99 entries exist and shows an error.
            if (IsAddDefaultData() == false)
            {
                return;
            }
            // A new entry has Fix, Random and Slide all disabled. It therefore fails CheckBaseData
            // until one of them is enabled.
            editData.BaseDataList.Add(new ShakeBaseData
            {
                MascotFix = new BaseData { Enable = false, Type = BaseDataType.Fix },
                MascotRandom = new BaseData { Enable = false, Type = BaseDataType.Random },
                MascotSlide = new BaseData { Enable = false, Type = BaseDataType.Slide },
            });

            //更新
            UpdateDefaultComboBox();
            btnDelDefaultData.Enabled = true;
            cmbDefaultData.Enabled = true;

            //追加したインデックスを選択（コンボボックスインデックス変動イベントが発動して、編集フォームに値が入る）
            cmbDefaultData.SelectedIndex = editData.BaseDataList.Count - 1;
            tabCtrlBaseData.Visible = true;
            modifiedFlag = true;
            OnDataChanged(null);
        }

        //デフォルトデータ削除ボタン
        private void btnDelDefaultData_Click(object sender, EventArgs e)
        {
            // Nothing is deleted unless the user answers Yes.
            if(MachiCharMethod.ShowMessageBox(MachiCharDef.MsgBoxMsg_Delete, Message.MSG_TITLE_CONFIRMATION, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }
            //対象のTabを削除.
            editData.BaseDataList.RemoveAt(cmbDefaultData.SelectedIndex);

            //更新.
            UpdateDefaultComboBox();

            modifiedFlag = true;
            OnDataChanged(null);
        }

        //変更イベント、チェンジイベント発生
        //EditDataを編集フォームに反映.
        private void cmbChangeEvent_SelectedIndexChanged(object sender, EventArgs e)
        {
            //編集フォームに反映.
            tabCtrlReplaceData.EditData = CurrentRepList[cmbChangeEvent.SelectedIndex];
        }

        //変更イベント、上へボタン
        private void btnUp_Click(object sender, EventArgs e)
        {
            //データが2未満なら無意味
            if (cmbChangeEvent.Items.Count < 2)
            {
                return;
            }

            //今のインデックス番号取得.
            int NowIndex = cmbChangeEvent.SelectedIndex;
            // The first entry cannot move up. For example, NowIndex 2 moves that event to index 1,
            // and the event at 1 shifts to 2.
            if (0 < NowIndex)
            {
                //上に入れ替え.
                //ShakeEventのほうも変えていく.
                ShakeRepEventData moved = CurrentRepList[NowIndex];
                CurrentRepList.RemoveAt(NowIndex);
                CurrentRepList.Insert(NowIndex - 1, moved);

                //テキストの入れ替え.
                object ObjText = cmbChangeEvent.Items[NowIndex];
                cmbChangeEvent.Items.RemoveAt(NowIndex);
                cmbChangeEvent.Items.Insert(NowIndex - 1, ObjText);

                //入れ替え.
                UpdateChangeEventComboBox();
                // Reselecting the moved event fires cmbChangeEvent_SelectedIndexChanged, which
                // loads it into the editor, and Select() returns focus to the combo box.
                cmbChangeEvent.SelectedIndex = NowIndex - 1;
                cmbChangeEvent.Select();
                modifiedFlag = true;
                OnDataChanged(null);
            }
        }

        //変更イベント、下へボタン
        private void btnDown_Click(object sender, EventArgs e)
        {
            //データが2未満なら無意味.
            if (cmbChangeEvent.Items.Count < 2)
            {
                return;
            }

            //今のインデックス番号取得.
            int NowIndex = cmbChangeEvent.SelectedIndex;
            // The last entry cannot move down. For example, with 3 events, NowIndex 2 fails 2 < 2
            // and nothing happens.
            if (0 <= NowIndex && NowIndex < cmbChangeEvent.Items.Count - 1)
            {
                //下に入れ替え.
                //ShakeEventのほうも変えていく.
                ShakeRepEventData moved = CurrentRepList[NowIndex];
                CurrentRepList.RemoveAt(NowIndex);
                CurrentRepList.Insert(NowIndex + 1, moved);

                //テキストの入れ替え.
                object ObjText = cmbChangeEvent.Items[NowIndex];
                cmbChangeEvent.Items.RemoveAt(NowIndex);
                cmbChangeEvent.Items.Insert(NowIndex + 1, ObjText);

                //入れ替え.
                UpdateChangeEventComboBox();
                cmbChangeEvent.SelectedIndex = NowIndex + 1;
                cmbChangeEvent.Select();
                modifiedFlag = true;
                OnDataChanged(null);
            }
        }

        //変更イベント、追加ボタン
        private void btnAddChangeEvent_Click(object sender, EventArgs e)
        {
            // Rejects the add once 99 replace events exist.
            if (IsAddChangeEvent() == false)
            {
                return;
            }

            //追加.
            ShakeRepEventData Data = new ShakeRepEventData();

            Data.RepFix = new RepEventData();
            Data.RepFix.RepData = new BaseData();
            Data.RepFix.RepData.Enable = false;
            Data.RepFix.RepData.Type = BaseDataType.Fix;
            Data.RepFix.Enable = false;

            Data.RepSlide = new RepEventData();
            Data.RepSlide.RepData = new BaseData();
            Data.RepSlide.RepData.Enable = false;
            Data.RepSlide.RepData.Type = BaseDataType.Slide;
            Data.RepSlide.Enable = false;

            Data.RepRandom = new RepEventData();
            Data.RepRandom.RepData = new BaseData();
            Data.RepRandom.RepData.Enable = false;
            Data.RepRandom.RepData.Type = BaseDataType.Random;
            Data.RepRandom.Enable = false;

            CurrentRepList.Add(Data);

            //更新.
            UpdateChangeEventComboBox();
            btnDelChangeEvent.Enabled = true;
            btnUp.Enabled = true;
            btnDown.Enabled = true;
            cmbChangeEvent.Enabled = true;
            tabCtrlReplaceData.Visible = true;

            //追加したインデックスを選択（コンボボックスインデックス変動イベントが発動して、編集フォームに値が入る）
            //CurrentListが最後に追加されているので、件数が最後のインデックスに設定.
            cmbChangeEvent.SelectedIndex = CurrentRepList.Count - 1;
            // Refreshes the replace editor after the new event has been loaded by the selection
            // change.
            tabCtrlReplaceData.UpdateEventView();
            modifiedFlag = true;
            OnDataChanged(null);
        }

        //変更イベント、削除ボタンが押下されたとき.
        private void btnDelChangeEvent_Click(object sender, EventArgs e)
        {
            if(MachiCharMethod.ShowMessageBox(MachiCharDef.MsgBoxMsg_Delete, Message.MSG_TITLE_CONFIRMATION, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }
            //対象のTabを削除.
            CurrentRepList.RemoveAt(cmbChangeEvent.SelectedIndex);

            //更新.
            UpdateChangeEventComboBox();

            //変更イベントが無くなったら、他の操作を無効化.
            if (cmbChangeEvent.Items.Count < 1)
            {
                cmbChangeEvent.Enabled = false;
                btnDelChangeEvent.Enabled = false;
                btnUp.Enabled = false;
                btnDown.Enabled = false;
                tabCtrlReplaceData.Visible = false;
            }
            else
            {
                cmbChangeEvent.Enabled = true;
                btnDelChangeEvent.Enabled = true;
                btnUp.Enabled = true;
                btnDown.Enabled = true;
                tabCtrlReplaceData.Visible = true;
                //最後のインデックスを選択.
                cmbChangeEvent.SelectedIndex = CurrentRepList.Count - 1;
            }

            modifiedFlag = true;
            OnDataChanged(null);
        }

        //保存ボタンが押下されたとき.
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The bool result of DataSave is ignored. On failure DataSave has already shown the
            // error dialog.
            DataSave();
        }

        /// <summary>
        /// BrowserURL 文字数チェック
        /// </summary>
        private void txtBrowserUrl_TextChanged(object sender, EventArgs e)
        {
            // Runs on every change. Non-empty text that fails HasError is reverted to the last
            // accepted editData.BrowserUrl. The handler is detached during the revert so that
            // setting Text does not run this check again. Empty text is accepted without checks.
            int maxByte = MachiCharDef.ShakeItemCtrlMaxLen.MaxLen_BrowserURL;
            if ((String.IsNullOrEmpty(txtBrowserUrl.Text) == false) && HasError(txtBrowserUrl, Message.ERRDLG_PREFIX_BROWSERURL, maxByte))
            {
                txtBrowserUrl.TextChanged -= txtBrowserUrl_TextChanged;
                txtBrowserUrl.Text = editData.BrowserUrl;
                txtBrowserUrl.TextChanged += new EventHandler(this.txtBrowserUrl_TextChanged);
            }else
            {
                modifiedFlag = true;
                OnDataChanged(null);
            }
                //残り文字数の表示
                Encoding ENCODE = Encoding.GetEncoding("Shift_JIS");
                this.lblBrowserUrlCount.Text = string.Format(Message.CAP_FAND_PERMIT_STR_CNT_H, maxByte - ENCODE.GetByteCount(this.txtBrowserUrl.Text));
            
            // Stores the text now in the box. After a rejected edit this is the reverted value, so
            // editData never holds rejected text.
            editData.BrowserUrl = this.txtBrowserUrl.Text;
        }

        /// <summary>
        /// Same checks, revert and byte count as txtBrowserUrl_TextChanged, using the install URL
        /// limit and its stored value.
        /// </summary>
        private void txtInstallUrl_TextChanged(object sender, EventArgs e)
        {
            int maxByte = MachiCharDef.ShakeItemCtrlMaxLen.MaxLen_InstallURL;
            if ((String.IsNullOrEmpty(txtInstallUrl.Text) == false) && HasError(txtInstallUrl, Message.ERRDLG_PREFIX_INSTALLURL, maxByte))
            {
                txtInstallUrl.TextChanged -= txtInstallUrl_TextChanged;
                txtInstallUrl.Text = editData.InstallUrl;
                txtInstallUrl.TextChanged += new EventHandler(this.txtInstallUrl_TextChanged);
            }else
            {
                modifiedFlag = true;
                OnDataChanged(null);
            }
            //残り文字数の表示
            Encoding ENCODE = Encoding.GetEncoding("Shift_JIS");
            this.lblInstallUrlCount.Text = string.Format(Message.CAP_FAND_PERMIT_STR_CNT_H, maxByte - ENCODE.GetByteCount(this.txtInstallUrl.Text));
            
            editData.InstallUrl = txtInstallUrl.Text;
        }

        #endregion Eventハンドラ

        #region メソッド

        /// <summary>
        /// デフォルト変更イベントリストの更新を行います
        /// </summary>
        private void UpdateDefaultComboBox()
        {
            // Rebuilds the labels as BaseDataPrefix plus a two-digit position, for example 3
            // entries give prefix01 to prefix03, and selects the last one. The cap of 99 keeps the
            // numbers at two digits. The empty case disables the controls but does not enable them
            // again.
            cmbDefaultData.Items.Clear();
            if (0 < editData.BaseDataList.Count)
            {
                //デフォルト追加
                cmbDefaultData.Items.AddRange(
                    Enumerable.Range(1, editData.BaseDataList.Count)
                    .Select(x => MachiCharDef.BaseDataPrefix + x.ToString("00"))
                    .ToArray());

                cmbDefaultData.SelectedIndex = cmbDefaultData.Items.Count - 1;
            }
            else
            {
                btnDelDefaultData.Enabled = false;
                cmbDefaultData.Enabled = false;
                tabCtrlBaseData.Visible = false;
            }
        }

        /// <summary>
        /// 変更イベントリストの更新を行います
        /// </summary>
        private void UpdateChangeEventComboBox()
        {
            //更新.
            cmbChangeEvent.Items.Clear();
            // Rebuilds the labels as EventPrefix plus a two-digit position. No item is selected
            // afterwards, so callers set SelectedIndex themselves.
            cmbChangeEvent.Items.AddRange(
                Enumerable.Range(1, CurrentRepList.Count)
                .Select(x => MachiCharDef.EventPrefix + x.ToString("00"))
                .ToArray()
                );
        }

        /// <summary>
        /// コントロール画面の表示を変更します。
        /// </summary>
        public void DispControlSetting()
        {
            cmbShakeNo.Visible = true;
            lblTitleShake.Visible = true;
            lblTitleShake.Text = Message.EV_LBL_SHAKE + @":";

            // The base editor gets false and the replace editor gets true.
            tabCtrlBaseData.DispControlSetting(false);
            tabCtrlReplaceData.DispControlSetting(true);
        }

        /// <summary>
        /// ShakeIdのコンボボックスを初期化する.
        /// </summary>
        private void InitCmbShakeId()
        {
            // The upper bound is inclusive, giving MaxNo + 1 items, each shown as three digits;
            // for example, 7 is shown as "007".
            for (int i = 0; i <= EventType.SHAKE.MaxNo; i++)
            {
                cmbShakeNo.Items.Add(i.ToString("000"));
            }
        }

        /// <summary>
        /// 編集グリフォームの値を右メニュー（グリットリスト）に反映する.
        /// エラーメッセージが発生する場合は、編集グリフォームに値を表示して、保存しない.
        /// </summary>
        private bool DataSave()
        {
            // Messages from every failed check are gathered, so the dialog lists all problems at
            // once.
            List<String> MsgLst = new List<String>();

            //エラーチェック.
            if (IsSaveData(ref MsgLst) == false)
            {
                Common.MachiCharMethod.ShowFormDialog(new Forms.Form_ErrorItem(Forms.Form_ErrorItem.Type.Type_Save, MsgLst));
                return false;
            }

            // If ReplaceEventList is null, the working replace events are not written back.
            if (editData.ReplaceEventList != null)
            {
                editData.ReplaceEventList.Clear();
                editData.ReplaceEventList.AddRange(CurrentRepList);
            }

            if (SaveEvent != null)
            {
                SaveEvent(this, new EventArgs());
            }

            modifiedFlag = false;
            return true;
        }

        /// <summary>
        /// データを追加できるかチェックを行います
        /// </summary>
        private Boolean IsAddDefaultData()
        {
            // Caps the list at 99 entries, which keeps the two-digit labels from
            // UpdateDefaultComboBox in range.
            if(99 <= editData.BaseDataList.Count)
            {
                Common.MachiCharMethod.ShowMessageBox(Message.ERRMSG_EV_ADD_BASEDATA, Message.MSG_TITLE_ERROR, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;   
        }

        /// <summary>
        /// データを追加できるかチェックを行います
        /// </summary>
        private Boolean IsAddChangeEvent()
        {
            // Same 99 cap for replace events, matching their two-digit labels.
            if (99 <= CurrentRepList.Count)
            {
                Common.MachiCharMethod.ShowMessageBox(Message.ERRMSG_EV_ADD_REPDATA, Message.MSG_TITLE_ERROR, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// データを保存できるかチェックを行います
        /// </summary>
        private Boolean IsSaveData(ref List<String> MsgLst)
        {
            // Does not stop at the first failure: each check adds its message and sets RetVal to
            // false.
            Boolean RetVal = true;

            // Having no base data is an error for SHAKE events, and for any event that has replace
            // events.
            if (0 >= editData.BaseDataList.Count)
            {
                if(editData.EventType == EventType.SHAKE
                    || CurrentRepList.Count > 0)
                {
                    MsgLst.Add(Message.ERRMSG_EV_BLANK_BASE);
                    RetVal = false;
                }
            }

            // Numbers start at 1 with the same prefix and format as the combo box labels, so a
            // message names the entry the user sees.
            int i = 1;
            foreach (ShakeBaseData baseData in editData.BaseDataList)
            {
                String TargetData = MachiCharDef.BaseDataPrefix + i.ToString("00");
                CheckBaseData(ref MsgLst, baseData, TargetData, ref RetVal);
                i++;
            }

            i = 1;
            foreach (ShakeRepEventData repData in CurrentRepList)
            {
                String TargetData = MachiCharDef.EventPrefix + i.ToString("00");
                CheckRepEventData(ref MsgLst, repData, TargetData, ref RetVal);
                i++;
            }

            // Browser URLs are checked with IsUrl and install URLs with IsUrlScheme; both are
            // skipped when empty.
            if(!string.IsNullOrEmpty(editData.BrowserUrl))
            {
                if(!ErrorCheckUtil.IsUrl(editData.BrowserUrl))
                {
                    MsgLst.Add(string.Format(Message.ERRMSG_BASE_INVALID_URL, Message.ERRDLG_PREFIX_BROWSERURL));
                    RetVal = false;
                }
            }

            // Extras are checked only when they are enabled. Each extra without data is reported
            // by its 1-based three-digit position, for example the first extra is "001".
            if(editData.Intent.ExtraIsEnable && editData.Intent.ExtraDataList != null
                && editData.Intent.ExtraDataList.Count > 0)
            {
                for (int j = 0; j < editData.Intent.ExtraDataList.Count; j++)
				{
                    EventPanel.IntentData.ExtraData extra = editData.Intent.ExtraDataList[j];
                    if(editData.Intent.ExtraIsEnable && !extra.HasData)
                    {
                        MsgLst.Add(string.Format(Message.ERRMSG_EV_EXTRA, (j+1).ToString("000")));
                        RetVal = false;
                    }
				}
                
            }

            if(!string.IsNullOrEmpty(editData.InstallUrl))
            {
                if(!ErrorCheckUtil.IsUrlScheme(editData.InstallUrl))
                {
                    MsgLst.Add(string.Format(Message.ERRMSG_BASE_INVALID_URL, Message.ERRDLG_PREFIX_INSTALLURL));
                    RetVal = false;
                }
            }
            
            // An id already in presetList is an error only if it differs from the id that was
            // loaded. For example, with presets {1, 2} and a loaded id of 2, keeping 2 passes but
            // changing it to 1 fails.
            if(presetList.Contains((int)editData.ShakeId))
            {
                if(DefaultShakeId != editData.ShakeId)
                {
                    MsgLst.Add(Message.ERRMSG_EV_ALREADY_EXIST_SHAKE);
                    RetVal = false;
                }
            }
            
            return RetVal;
        }

        /// <summary>
        /// 一度も有効になっていない項目がないか確認
        /// </summary>
        private void CheckBaseData(ref List<String> MsgLst, ShakeBaseData baseData, string targetData, ref Boolean bRet)
        {
            // At least one of Slide, Fix or Random must be enabled. Each enabled part, including
            // Remove, Evacuating and Evacuated, must have a MascotData of 0 or more.
            if (!baseData.MascotSlide.Enable
                    && !baseData.MascotFix.Enable
                    && !baseData.MascotRandom.Enable)
            {
                MsgLst.Add(string.Format(Message.ERRMSG_EV_ANY_BASE_ENABLE, targetData));
                bRet = false;
            }

            if (baseData.MascotSlide.Enable && baseData.MascotSlide.MascotData < 0)
            {
                MsgLst.Add(string.Format(Message.ERRMSG_EV_ANY_BASE_SLIDE, targetData));
                bRet = false;
            }

            if (baseData.MascotFix.Enable && baseData.MascotFix.MascotData < 0)
            {
                MsgLst.Add(string.Format(Message.ERRMSG_EV_ANY_BASE_FIX, targetData));
                bRet = false;
            }

            if (baseData.MascotRandom.Enable && baseData.MascotRandom.MascotData < 0)
            {
                MsgLst.Add(string.Format(Message.ERRMSG_EV_ANY_BASE_RANDOM, targetData));
                bRet = false;
            }

            if (baseData.Remove.Enable && baseData.Remove.MascotData < 0)
            {
                MsgLst.Add(string.Format(Message.ERRMSG_EV_ANY_REMOVE, targetData));
                bRet = false;
            }

            if (baseData.Evacuating.Enable && baseData.Evacuating.MascotData < 0)
            {
                MsgLst.Add(string.Format(Message.ERRMSG_EV_ANY_EVACUATING, targetData));
                bRet = false;
            }

            if (baseData.Evacuated.Enable && baseData.Evacuated.MascotData < 0)
            {
                MsgLst.Add(string.Format(Message.ERRMSG_EV_ANY_EVACUATED, targetData));
                bRet = false;
            }

            return;
        }

        /// <summary>
        /// 一度も有効になっていない項目がないか確認.
        /// </summary>
        private void CheckRepEventData(ref List<String> MsgLst, ShakeRepEventData repData, string targetData, ref Boolean bRet)
        {
            // Same rule as CheckBaseData. Here every enabled part must also hold at least one
            // condition in its ConditionList.
            if (!repData.RepSlide.Enable
                    && !repData.RepFix.Enable
                    && !repData.RepRandom.Enable)
            {
                MsgLst.Add(string.Format(Message.ERRMSG_EV_ANY_BASE_ENABLE, targetData));
                bRet = false;
            }

            if (repData.RepSlide.Enable && repData.RepSlide.ConditionList.Count <= 0)
            {
                MsgLst.Add(string.Format(Message.ERRMSG_EV_ANY_REP_SLIDE, targetData));
                bRet = false;
            }

            if (repData.RepSlide.Enable && repData.RepSlide.RepData.MascotData < 0)
            {
                MsgLst.Add(string.Format(Message.ERRMSG_EV_ANY_BASE_SLIDE, targetData));
                bRet = false;
            }

            if (repData.RepFix.Enable && repData.RepFix.ConditionList.Count <= 0)
            {
                MsgLst.Add(string.Format(Message.ERRMSG_EV_ANY_REP_FIX, targetData));
                bRet = false;
            }

            if (repData.RepFix.Enable && repData.RepFix.RepData.MascotData < 0)
            {
                MsgLst.Add(string.Format(Message.ERRMSG_EV_ANY_BASE_FIX, targetData));
                bRet = false;
            }

            if (repData.RepRandom.Enable && repData.RepRandom.ConditionList.Count <= 0)
            {
                MsgLst.Add(string.Format(Message.ERRMSG_EV_ANY_REP_RANDOM, targetData));
                bRet = false;
            }

            if (repData.RepRandom.Enable && repData.RepRandom.RepData.MascotData < 0)
            {
                MsgLst.Add(string.Format(Message.ERRMSG_EV_ANY_BASE_RANDOM, targetData));
                bRet = false;
            }

            if (repData.Remove.Enable && repData.Remove.ConditionList.Count <= 0)
            {
                MsgLst.Add(string.Format(Message.ERRMSG_EV_ANY_REP_REMOVE, targetData));
                bRet = false;
            }

            if (repData.Remove.Enable && repData.Remove.RepData.MascotData < 0)
            {
                MsgLst.Add(string.Format(Message.ERRMSG_EV_ANY_REMOVE, targetData));
                bRet = false;
            }

            if (repData.Evacuating.Enable && repData.Evacuating.ConditionList.Count <= 0)
            {
                MsgLst.Add(string.Format(Message.ERRMSG_EV_ANY_REP_EVACUATING, targetData));
                bRet = false;
            }

            if (repData.Evacuating.Enable && repData.Evacuating.RepData.MascotData < 0)
            {
                MsgLst.Add(string.Format(Message.ERRMSG_EV_ANY_EVACUATING, targetData));
                bRet = false;
            }

            if (repData.Evacuated.Enable && repData.Evacuated.ConditionList.Count <= 0)
            {
                MsgLst.Add(string.Format(Message.ERRMSG_EV_ANY_REP_EVACUATED, targetData));
                bRet = false;
            }

            if (repData.Evacuated.Enable && repData.Evacuated.RepData.MascotData < 0)
            {
                MsgLst.Add(string.Format(Message.ERRMSG_EV_ANY_EVACUATED, targetData));
                bRet = false;
            }
            
            return;
        }

        /// <summary>
        /// 文字数制限と禁止文字をチェックする
        /// </summary>
        /// <param name="txtBox">チェックする文字列</param>
        /// <param name="ControlName">項目名</param>
        /// <param name="maxTextByte">最大文字数</param>
        /// <returns>true:エラー有、false:エラー無し</returns>
        private bool HasError(TextBox txtBox, string ControlName, int maxTextByte)
        {
            // Each condition assigns hasError, and the else-if chain stops at the first failing
            // check. Only one dialog is shown, in this order: byte length, prohibited characters,
            // control codes, then URL format. Returns true when an error was found.
            bool hasError = false;
            //文字数チェック
            if (hasError = !ErrorCheckUtil.IsByteLength(txtBox.Text, maxTextByte))
            {
                MachiCharMethod.ShowMessageBox(string.Format(Message.ERRMSG_FAND_STR_OVER_H, ControlName, maxTextByte), Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // 禁止記号チェック
            else if (hasError = !ErrorCheckUtil.IsNormalWidth(txtBox.Text))
            {
                MachiCharMethod.ShowMessageBox(string.Format(Message.ERRMSG_FAND_PROHIBITSTR_H, ControlName), Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // 制御文字チェック
            else if (hasError = ErrorCheckUtil.containControlCode(txtBox.Text))
            {
                MachiCharMethod.ShowMessageBox(Message.ERRMSG_FAND_CONTROL_CODE, Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // URLとして扱う文字列に禁止語句チェック
            else if (hasError = !ErrorCheckUtil.IsUrlFormat(txtBox.Text))
            {
                MachiCharMethod.ShowMessageBox(string.Format(Message.ERRMSG_FAND_PROHIBITSTR_C, ControlName), Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return hasError;
        }

        /// <summary>
        /// 保存情報を広域のグリッドリストに反映する.
        /// </summary>
        public bool DataSaveNotify()
        {
            // Entry point for callers outside the control. It runs the same validation, error
            // dialog and SaveEvent as the Save button.
            return DataSave();
        }

        #endregion メソッド
    }
}
