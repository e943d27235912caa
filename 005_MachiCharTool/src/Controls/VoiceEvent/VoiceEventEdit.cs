/*
 * Edits one voice event. It shows the event name, a number list for conversation events, and one
 * VoiceEventControl per line. The EditData setter rebuilds these controls from value.Copy() and
 * clears the modified flag. A line edit or a committed number choice sets the flag and raises
 * DataChanged. DataSaveNotify refuses a conversation number taken by another conversation;
 * otherwise it raises SaveEvent so the caller can read EditData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MachiCharTool.Common;
using Message = MachiCharTool.Messages.Message;

namespace MachiCharTool.Controls.VoiceEvent
{
    /// <summary>
    /// 音声イベントの編集画面（会話の行ごとにマスコットを選ぶ）
    /// </summary>
    public class VoiceEventEdit : TabItemControl
    {
        /// <summary>イベント名</summary>
        private Label lblTitle = new Label() { Dock = DockStyle.Top };
        /// <summary>会話番号（会話イベントのみ）</summary>
        private ComboBox cmbEventNo = new ComboBox() { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
        /// <summary>行ごとの編集コントロールを並べるパネル</summary>
        private FlowLayoutPanel pnlLines = new FlowLayoutPanel() { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
        /// <summary>保存ボタン</summary>
        private Button btnSave = new Button() { Dock = DockStyle.Bottom, Text = Message.BTN_SAVE };

        /// <summary>編集中のデータ（元データのコピー）</summary>
        private VoiceEventPanel.EventSetting editData;
        /// <summary>編集前の会話番号</summary>
        private int? defaultEventNo;
        /// <summary>他の会話イベントが使用している番号</summary>
        private List<int> presetList = new List<int>();
        /// <summary>変更フラグ</summary>
        private bool modified;

        /// <summary>保存通知</summary>
        public event EventHandler SaveEvent;

        /// <summary>
        /// 未保存の変更があるか
        /// </summary>
        public bool isModified { get { return this.modified; } }

        /// <summary>
        /// 使用済みの会話番号
        /// </summary>
        public List<int> PresetList
        {
            // ToList stores a separate list, so later changes to the caller's list do not affect
            // the duplicate check.
            set { this.presetList = value.ToList(); }
        }

        /// <summary>
        /// 編集するデータ。コピーを編集し、保存通知の後で呼び出し元が受け取る
        /// </summary>
        public VoiceEventPanel.EventSetting EditData
        {
            get { return this.editData; }
            set
            {
                this.editData = value.Copy();
                // This keeps the number as loaded, before the null-to-0 step below. An unnumbered
                // conversation therefore saves as 0 != null, and 0 is checked against PresetList.
                this.defaultEventNo = this.editData.EventTypeNo;
                this.lblTitle.Text = this.editData.EventType.Name;
                this.cmbEventNo.Visible = this.IsConversation;
                if (this.IsConversation)
                {
                    // As with the shake number, an unnumbered conversation starts at 00.
                    this.cmbEventNo.SelectedIndex = this.editData.EventTypeNo ?? 0;
                    // The combo index is written back, so the data holds 0 instead of null. The
                    // combo holds items 00 to 99 only.
                    this.editData.EventTypeNo = this.cmbEventNo.SelectedIndex;
                }
                // Every event shows at least one line, as CreateChildItem does for conversations.
                if (this.editData.BaseDataList.Count <= 0) this.editData.BaseDataList.Add(new VoiceEventPanel.BaseData());

                this.pnlLines.Controls.Clear();
                foreach (VoiceEventPanel.BaseData data in this.editData.BaseDataList)
                {
                    // Each line control edits the BaseData object that sits in
                    // editData.BaseDataList, so its changes reach editData directly.
                    VoiceEventControl control = new VoiceEventControl() { EditData = data };
                    control.DataChanged += this.Data_Changed;
                    this.pnlLines.Controls.Add(control);
                }
                // Cleared last, so loading the data never counts as a change.
                this.modified = false;
            }
        }

        /// <summary>
        /// 会話イベントか
        /// </summary>
        private bool IsConversation { get { return this.editData.EventType == VoiceEventPanel.EventType.CONVERSATION; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public VoiceEventEdit()
        {
            this.Dock = DockStyle.Fill;
            // The items are "00" to "99", so SelectedIndex equals the conversation number.
            this.cmbEventNo.Items.AddRange(Enumerable.Range(0, 100).Select(x => x.ToString("00")).ToArray());
            // The Fill panel is added first. WinForms docks the last-added controls first, so the
            // button, title and combo take their edges and the lines panel fills the rest.
            this.Controls.Add(this.pnlLines);
            this.Controls.Add(this.cmbEventNo);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnSave);
            // SelectionChangeCommitted fires only on user choices, not when SelectedIndex is set
            // in code, so the EditData setter does not trigger this.
            this.cmbEventNo.SelectionChangeCommitted += (s, e) => { this.editData.EventTypeNo = this.cmbEventNo.SelectedIndex; this.Data_Changed(s, e); };
            // The button ignores the result; a refused save only shows the error message.
            this.btnSave.Click += (s, e) => this.DataSaveNotify();
        }

        /// <summary>
        /// データ変更時の処理
        /// </summary>
        private void Data_Changed(object sender, EventArgs e)
        {
            this.modified = true;
            // The null argument is replaced with EventArgs.Empty in the base class.
            OnDataChanged(null);
        }

        /// <summary>
        /// 編集内容を保存する
        /// </summary>
        /// <returns>true:保存した、false:会話番号が重複しているため保存しない</returns>
        public bool DataSaveNotify()
        {
            // The list holds this conversation's own stored number too, so only a changed number
            // can clash.
            if (this.IsConversation && this.editData.EventTypeNo != this.defaultEventNo
                && this.presetList.Contains(this.editData.EventTypeNo.Value))
            {
                MachiCharMethod.ShowMessageBox(Message.ERRMSG_EV_ALREADY_EXIST_EVENTTYPENO, Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // On a clash SaveEvent is not raised and the modified flag keeps its value, so the
                // edit stays pending.
                return false;
            }
            if (this.SaveEvent != null) this.SaveEvent(this, new EventArgs());
            // Cleared only after the save handlers have run.
            this.modified = false;
            return true;
        }
    }
}
