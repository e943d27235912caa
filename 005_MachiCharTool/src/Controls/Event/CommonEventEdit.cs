/*
 * Edits one event setting on a private copy. The setting holds a list of base entries and an
 * ordered list of change-event entries, and each entry has one sub-entry per state of the event
 * type. Assigning EditData copies the setting, builds one BaseChildTab and one ReplaceChildTab per
 * state, and fills two combo boxes; choosing an entry in a combo box loads its per-state data into
 * those tabs. Edits from the tabs, the number, the priority boxes and the list buttons mark the
 * copy modified. Saving runs IsSaveData, which collects every error message, before raising
 * SaveEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MachiCharTool.Common;
using MachiCharTool.Data;
using MachiCharTool.Forms;
using Message = MachiCharTool.Messages.Message;

namespace MachiCharTool.Controls.Event
{
	/// <summary>
	/// 天候、シェイク以外のイベント（デフォルト、ヘッドセット、充電状態など状態を持つもの、マスコットとポップアップのもの）を編集するコントロール
	/// </summary>
	public class CommonEventEdit : TabItemControl
	{
		#region メンバー変数
		/// <summary>データ変更フラグ</summary>
		private bool modifiedFlag = false;

		/// <summary>表示中は変更にしない</summary>
		private bool loading = false;

		/// <summary>データ</summary>
		private EventPanel.ChargeEventSetting editData;

		/// <summary>読込時の番号</summary>
		private int? defaultNo;

		/// <summary>他の子イベントが使っている番号</summary>
		private List<int> presetList = new List<int>();

		/// <summary>状態ごとの基本イベントのタブ</summary>
		private BaseChildTab[] baseTabs = new BaseChildTab[0];

		/// <summary>状態ごとの変更イベントのタブ</summary>
		private ReplaceChildTab[] replaceTabs = new ReplaceChildTab[0];
		#endregion

		/// <summary>保存通知イベント</summary>
		public event EventHandler SaveEvent;

		#region アクセサ
		/// <summary>データ変更フラグ</summary>
		public bool ModifiedFlag
		{
			get { return this.modifiedFlag; }
		}

		/// <summary>使用中の番号（情報、未読メールの重複チェック用）</summary>
		public List<int> PresetList
		{
			// The list is copied, so later changes to the caller's list do not affect the
			// duplicate check.
			set { this.presetList = new List<int>(value); }
		}

		/// <summary>
		/// 現在編集中のデータ（設定時はコピーを編集する）
		/// </summary>
		public EventPanel.ChargeEventSetting EditData
		{
			get { return this.editData; }
			set
			{
				if (value == null) return;
				// Edits go to a copy, so this control does not modify the object passed in.
				this.editData = value.Copy();
				// The number at load time is remembered so that IsSaveData lets the setting keep
				// its own number even when that number is in PresetList.
				this.defaultNo = this.editData.No;
				EventPanel.EventType type = this.editData.EventType;
				this.boxEdit.Text = type.Name;
				// State tabs must exist before the combo boxes are filled, because selecting an
				// entry loads its States into them.
				this.CreateStateTabs(type);

				// 番号は情報、未読メールだけ
				this.loading = true;
				// The number field is shown only for types whose MaxCount is above 0.
				this.lblTitleNo.Visible = this.numNo.Visible = 0 < type.MaxCount;
				this.lblTitleNo.Text = type.ChildLabel + ":";
				// Maximum is set before Value because NumericUpDown rejects a Value outside its
				// current range. A missing No shows as 0, and the loading flag keeps this
				// assignment from writing back into the data.
				this.numNo.Maximum = type.MaxNo;
				this.numNo.Value = this.editData.No ?? 0;
				this.loading = false;

				this.chkDefaultPriority.Visible = this.chkChangePriority.Visible = type.HasPriority;
				// Selecting the first entry of each list runs the combo handlers, which load the
				// tabs.
				this.UpdateDefaultComboBox(0);
				this.UpdateChangeEventComboBox(0);
				// 条件がなければ変更イベントは追加できない
				this.btnAddChangeEvent.Enabled = 0 < DataManager.Instance.EditCharData.Detail.ConditionData.Count;
				// The flag is cleared last so that a freshly loaded setting counts as unmodified.
				this.modifiedFlag = false;
			}
		}
		#endregion

		public CommonEventEdit()
		{
			InitializeComponent();
		}

		#region イベントハンドラ
		private void numNo_ValueChanged(object sender, EventArgs e)
		{
			if (this.loading) return;
			// NumericUpDown values are decimal; the cast stores the whole number.
			this.editData.No = (int)this.numNo.Value;
			this.SetModified();
		}

		/// <summary>
		/// Every state tab raises this when the user edits it.
		/// </summary>
		private void tab_DataChanged(object sender, EventArgs e)
		{
			this.SetModified();
		}

		private void cmbDefaultData_SelectedIndexChanged(object sender, EventArgs e)
		{
			// entry.States[i] feeds state tab i, so each entry must hold one state per tab;
			// btnAddDefaultData creates entries that way.
			EventPanel.ChargeBaseData entry = this.editData.BaseDataList[this.cmbDefaultData.SelectedIndex];
			for (int i = 0; i < this.baseTabs.Length; i++) this.baseTabs[i].EditData = entry.States[i];
			// The priority box is set under loading so that doing so neither writes into the entry
			// nor marks the setting modified.
			this.loading = true;
			this.chkDefaultPriority.Checked = entry.Priority != null;
			this.loading = false;
		}

		private void cmbChangeEvent_SelectedIndexChanged(object sender, EventArgs e)
		{
			EventPanel.ChargeRepEventData entry = this.editData.ReplaceEventList[this.cmbChangeEvent.SelectedIndex];
			// Change events use the same per-state mapping, passed through
			// ReplaceChildTab.ChangeChargeRepEventData.
			for (int i = 0; i < this.replaceTabs.Length; i++) this.replaceTabs[i].ChangeChargeRepEventData(entry.States[i]);
			this.loading = true;
			this.chkChangePriority.Checked = entry.Priority != null;
			this.loading = false;
		}

		private void chkDefaultPriority_CheckedChanged(object sender, EventArgs e)
		{
			if (this.loading || this.cmbDefaultData.SelectedIndex < 0) return;
			// Priority is tracked only as null versus non-null: checking stores an empty string
			// and unchecking stores null. A negative index, meaning nothing is selected, is
			// ignored.
			this.editData.BaseDataList[this.cmbDefaultData.SelectedIndex].Priority = this.chkDefaultPriority.Checked ? string.Empty : null;
			this.SetModified();
		}

		private void chkChangePriority_CheckedChanged(object sender, EventArgs e)
		{
			if (this.loading || this.cmbChangeEvent.SelectedIndex < 0) return;
			this.editData.ReplaceEventList[this.cmbChangeEvent.SelectedIndex].Priority = this.chkChangePriority.Checked ? string.Empty : null;
			this.SetModified();
		}

		private void btnAddDefaultData_Click(object sender, EventArgs e)
		{
			// The cap of 99 matches the two-digit numbers, 01 to 99, shown in the combo box.
			if (99 <= this.editData.BaseDataList.Count)
			{
				MachiCharMethod.ShowMessageBox(Message.ERRMSG_EV_ADD_BASEDATA, Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			EventPanel.ChargeBaseData entry = new EventPanel.ChargeBaseData();
			// One empty state per state tab keeps the States count equal to the tab count.
			for (int i = 0; i < this.baseTabs.Length; i++) entry.States.Add(new EventPanel.DuplicateDefaultBaseData());
			this.editData.BaseDataList.Add(entry);
			// The new entry is selected, which loads its empty states into the tabs.
			this.UpdateDefaultComboBox(this.editData.BaseDataList.Count - 1);
			this.SetModified();
		}

		private void btnDelDefaultData_Click(object sender, EventArgs e)
		{
			if (MachiCharMethod.ShowMessageBox(MachiCharDef.MsgBoxMsg_Delete, Message.MSG_TITLE_CONFIRMATION, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			// This runs only after a Yes. The delete button is disabled when the list is empty, so
			// an entry is selected here.
			int index = this.cmbDefaultData.SelectedIndex;
			this.editData.BaseDataList.RemoveAt(index);
			// The entry before the deleted one is selected; deleting the first gives -1, which is
			// clamped to 0. For example, with three entries, deleting index 2 selects 1 and
			// deleting index 0 selects the new first entry. If the list becomes empty, nothing is
			// selected and the tabs are hidden.
			this.UpdateDefaultComboBox(index - 1);
			this.SetModified();
		}

		private void btnAddChangeEvent_Click(object sender, EventArgs e)
		{
			if (99 <= this.editData.ReplaceEventList.Count)
			{
				MachiCharMethod.ShowMessageBox(Message.ERRMSG_EV_ADD_REPDATA, Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			EventPanel.ChargeRepEventData entry = new EventPanel.ChargeRepEventData();
			for (int i = 0; i < this.replaceTabs.Length; i++) entry.States.Add(new EventPanel.DuplicateDefaultRepEventData());
			this.editData.ReplaceEventList.Add(entry);
			this.UpdateChangeEventComboBox(this.editData.ReplaceEventList.Count - 1);
			this.SetModified();
		}

		private void btnDelChangeEvent_Click(object sender, EventArgs e)
		{
			if (MachiCharMethod.ShowMessageBox(MachiCharDef.MsgBoxMsg_Delete, Message.MSG_TITLE_CONFIRMATION, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			int index = this.cmbChangeEvent.SelectedIndex;
			this.editData.ReplaceEventList.RemoveAt(index);
			// Reselection works the same way as for base entries.
			this.UpdateChangeEventComboBox(index - 1);
			this.SetModified();
		}

		private void btnUpDown_Click(object sender, EventArgs e)
		{
			// 変更イベントを1つ上（下）と入れ替える
			int index = this.cmbChangeEvent.SelectedIndex;
			// btnUp moves the entry one place toward the start, and btnDown moves it one place
			// toward the end.
			int target = index + (sender == this.btnUp ? -1 : 1);
			// Nothing happens with no selection or at either end; for example, Up on index 0 gives
			// target -1.
			if (index < 0 || target < 0 || this.editData.ReplaceEventList.Count <= target) return;
			EventPanel.ChargeRepEventData entry = this.editData.ReplaceEventList[index];
			this.editData.ReplaceEventList.RemoveAt(index);
			// Remove-then-insert swaps neighbours: moving index 2 up removes it and inserts it at
			// 1, so the former entry 1 becomes 2. The moved entry stays selected.
			this.editData.ReplaceEventList.Insert(target, entry);
			this.UpdateChangeEventComboBox(target);
			this.SetModified();
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			this.DataSaveNotify();
		}
		#endregion

		#region メソッド
		private void SetModified()
		{
			this.modifiedFlag = true;
			// The change is also passed on through the base class's OnDataChanged.
			OnDataChanged(null);
		}

		/// <summary>
		/// 種類の状態ごとにタブを作る
		/// </summary>
		private void CreateStateTabs(EventPanel.EventType type)
		{
			// The old state tabs are dropped with their pages and replaced by new arrays sized to
			// the type's state count.
			this.tabCtrlBaseData.TabPages.Clear();
			this.tabCtrlReplaceData.TabPages.Clear();
			this.baseTabs = new BaseChildTab[type.StateNames.Length];
			this.replaceTabs = new ReplaceChildTab[type.StateNames.Length];
			for (int i = 0; i < type.StateNames.Length; i++)
			{
				// TabDisplayMode and IsRequired are set in the initializer, before any EditData
				// reaches the tab. Only the state whose index equals type.RequiredState is marked
				// required.
				this.baseTabs[i] = new BaseChildTab { Dock = DockStyle.Fill, TabDisplayMode = type.Mode, IsRequired = i == type.RequiredState };
				// Base tabs are set up with false, and change-event tabs with true.
				this.baseTabs[i].DispControlSetting(false);
				this.baseTabs[i].DataChanged += new EventHandler(this.tab_DataChanged);
				this.replaceTabs[i] = new ReplaceChildTab { Dock = DockStyle.Fill, TabDisplayMode = type.Mode, IsRequired = i == type.RequiredState };
				this.replaceTabs[i].DispControlSetting(true);
				this.replaceTabs[i].DataChanged += new EventHandler(this.tab_DataChanged);
				TabPage basePage = new TabPage(type.StateNames[i]) { UseVisualStyleBackColor = true };
				basePage.Controls.Add(this.baseTabs[i]);
				this.tabCtrlBaseData.TabPages.Add(basePage);
				TabPage replacePage = new TabPage(type.StateNames[i]) { UseVisualStyleBackColor = true };
				replacePage.Controls.Add(this.replaceTabs[i]);
				this.tabCtrlReplaceData.TabPages.Add(replacePage);
			}
		}

		/// <summary>
		/// 基本イベントコンボボックスを作り直し、指定の位置を選ぶ
		/// </summary>
		private void UpdateDefaultComboBox(int select)
		{
			int count = this.editData.BaseDataList.Count;
			this.cmbDefaultData.Items.Clear();
			// Labels are the prefix plus a two-digit number starting at 01, e.g. the third entry
			// gets the prefix plus "03".
			this.cmbDefaultData.Items.AddRange(Enumerable.Range(1, count).Select(x => MachiCharDef.BaseDataPrefix + x.ToString("00")).ToArray());
			// With an empty list, the combo box, delete button and priority box are disabled and
			// the tabs are hidden.
			this.cmbDefaultData.Enabled = this.btnDelDefaultData.Enabled = this.chkDefaultPriority.Enabled = this.tabCtrlBaseData.Visible = 0 < count;
			// The requested index is clamped into 0..count-1, e.g. 5 with three entries gives 2
			// and -1 gives 0. Because the items were just cleared, assigning the index selects
			// anew and the handler reloads the tabs.
			if (0 < count) this.cmbDefaultData.SelectedIndex = Math.Max(0, Math.Min(select, count - 1));
		}

		/// <summary>
		/// 変更イベントコンボボックスを作り直し、指定の位置を選ぶ
		/// </summary>
		private void UpdateChangeEventComboBox(int select)
		{
			int count = this.editData.ReplaceEventList.Count;
			this.cmbChangeEvent.Items.Clear();
			this.cmbChangeEvent.Items.AddRange(Enumerable.Range(1, count).Select(x => MachiCharDef.EventPrefix + x.ToString("00")).ToArray());
			// The up and down buttons are also disabled when the list is empty.
			this.cmbChangeEvent.Enabled = this.btnDelChangeEvent.Enabled = this.btnUp.Enabled = this.btnDown.Enabled
				= this.chkChangePriority.Enabled = this.tabCtrlReplaceData.Visible = 0 < count;
			if (0 < count) this.cmbChangeEvent.SelectedIndex = Math.Max(0, Math.Min(select, count - 1));
		}

		/// <summary>
		/// 保存時のチェック処理
		/// </summary>
		private bool IsSaveData(List<string> msgList)
		{
			EventPanel.EventType type = this.editData.EventType;
			// Messages are appended to the caller's list, which may already hold entries; success
			// means this call added none.
			int count = msgList.Count;
			// 変更イベントがある時と子イベントは基本イベントが必要
			if (this.editData.BaseDataList.Count <= 0 && (0 < this.editData.ReplaceEventList.Count || 0 < type.MaxCount))
				msgList.Add(Message.ERRMSG_EV_BLANK_BASE);

			for (int i = 0; i < this.editData.BaseDataList.Count; i++)
			{
				string prefix = MachiCharDef.BaseDataPrefix + (i + 1).ToString("00");
				List<EventPanel.DuplicateDefaultBaseData> states = this.editData.BaseDataList[i].States;
				// For illuminance, each base entry needs at least one enabled state.
				if (type == EventPanel.EventType.ILLUMINANCE && !states.Any(x => x.Enable))
					msgList.Add(string.Format(Message.ERRMSG_EV_HIGH_OR_LOW_ILLUMINANCE_ENABLE, prefix));
				for (int j = 0; j < states.Count; j++)
				{
					// Disabled states are skipped entirely.
					if (!states[j].Enable) continue;
					// Each base part is wrapped in a RepEventData so that CheckParts can check
					// base and change events the same way; passing false skips the condition
					// check.
					EventPanel.RepEventData[] parts = new[] { states[j].MascotSlide, states[j].MascotFix, states[j].MascotRandom }
						.Select(x => new EventPanel.RepEventData { Enable = x.Enable, RepData = x }).ToArray();
					// type.StateFormats[j] turns the entry prefix into the label used in messages,
					// so the type needs one format per state.
					this.CheckParts(msgList, parts, string.Format(type.StateFormats[j], prefix), false);
				}
			}
			for (int i = 0; i < this.editData.ReplaceEventList.Count; i++)
			{
				string prefix = MachiCharDef.EventPrefix + (i + 1).ToString("00");
				List<EventPanel.DuplicateDefaultRepEventData> states = this.editData.ReplaceEventList[i].States;
				for (int j = 0; j < states.Count; j++)
				{
					if (!states[j].Enable) continue;
					this.CheckParts(msgList, new[] { states[j].RepSlide, states[j].RepFix, states[j].RepRandom }, string.Format(type.StateFormats[j], prefix), true);
				}
			}

			// 他の子イベントが使っている番号は使えない（読込時の番号はそのまま使える）
			if (0 < type.MaxCount && this.presetList.Contains(this.editData.No ?? -1) && this.defaultNo != this.editData.No)
				msgList.Add(type == EventPanel.EventType.INFORMATION ? Message.ERRMSG_EV_ALREADY_EXIST_INFONO : Message.ERRMSG_EV_ALREADY_EXIST_UNREAD);
			// This is true only when this call added no message.
			return msgList.Count == count;
		}

		/// <summary>
		/// スライド、固定、ランダムの設定を確認する
		/// </summary>
		private void CheckParts(List<string> msgList, EventPanel.RepEventData[] parts, string target, bool isReplace)
		{
			// Both message arrays are indexed by part position, so parts must come in the order
			// slide, fix, random.
			string[] baseMessages = { Message.ERRMSG_EV_ANY_BASE_SLIDE, Message.ERRMSG_EV_ANY_BASE_FIX, Message.ERRMSG_EV_ANY_BASE_RANDOM };
			string[] repMessages = { Message.ERRMSG_EV_ANY_REP_SLIDE, Message.ERRMSG_EV_ANY_REP_FIX, Message.ERRMSG_EV_ANY_REP_RANDOM };
			// At least one of the three parts must be enabled.
			if (!parts.Any(x => x.Enable))
				msgList.Add(string.Format(Message.ERRMSG_EV_ANY_BASE_ENABLE, target));
			for (int i = 0; i < parts.Length; i++)
			{
				if (!parts[i].Enable) continue;
				// Each enabled change-event part needs at least one condition.
				if (isReplace && parts[i].ConditionList.Count <= 0)
					msgList.Add(string.Format(repMessages[i], target));
				// A negative MascotData is reported as an error for that part.
				if (parts[i].RepData.MascotData < 0)
					msgList.Add(string.Format(baseMessages[i], target));
				// Popup data is required only for base parts, and only when the event type
				// requires a popup.
				if (!isReplace && this.editData.EventType.RequiresPopup && parts[i].RepData.PopupData < 0)
					msgList.Add(string.Format(Message.ERRMSG_EV_ANY_POPUP, target));
			}
		}

		/// <summary>
		/// 保存する（エラーがあれば一覧を表示して保存しない）
		/// </summary>
		/// <returns>true:保存した / false:エラー</returns>
		public bool DataSaveNotify()
		{
			List<string> msgList = new List<string>();
			// When there are errors, all messages are shown together and nothing is saved; the
			// modified flag stays set.
			if (!this.IsSaveData(msgList))
			{
				MachiCharMethod.ShowFormDialog(new Form_ErrorItem(Form_ErrorItem.Type.Type_Save, msgList));
				return false;
			}
			// The modified flag is cleared only after the SaveEvent handlers return.
			if (SaveEvent != null)
				SaveEvent(this, new EventArgs());
			this.modifiedFlag = false;
			return true;
		}
		#endregion

		#region コンポーネント デザイナで生成されたコード
		private System.ComponentModel.IContainer components = null;
		private GroupBox boxEdit;
		private Label lblTitleNo;
		private NumericUpDown numNo;
		private GroupBox boxBaseEvent;
		private Label lblDefaultData;
		private ComboBox cmbDefaultData;
		private Button btnAddDefaultData;
		private Button btnDelDefaultData;
		private CheckBox chkDefaultPriority;
		private TabControl tabCtrlBaseData;
		private GroupBox boxReplaceEvent;
		private Label lblChangeEvent;
		private ComboBox cmbChangeEvent;
		private Button btnAddChangeEvent;
		private Button btnDelChangeEvent;
		private Button btnUp;
		private Button btnDown;
		private CheckBox chkChangePriority;
		private TabControl tabCtrlReplaceData;
		private Button btnSave;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout and texts come from the resources, and each handler is wired here. btnUp and
		/// btnDown share btnUpDown_Click, which tells them apart by sender.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommonEventEdit));
			this.boxEdit = new System.Windows.Forms.GroupBox();
			this.lblTitleNo = new System.Windows.Forms.Label();
			this.numNo = new System.Windows.Forms.NumericUpDown();
			this.boxBaseEvent = new System.Windows.Forms.GroupBox();
			this.lblDefaultData = new System.Windows.Forms.Label();
			this.cmbDefaultData = new System.Windows.Forms.ComboBox();
			this.btnAddDefaultData = new System.Windows.Forms.Button();
			this.btnDelDefaultData = new System.Windows.Forms.Button();
			this.chkDefaultPriority = new System.Windows.Forms.CheckBox();
			this.tabCtrlBaseData = new System.Windows.Forms.TabControl();
			this.boxReplaceEvent = new System.Windows.Forms.GroupBox();
			this.lblChangeEvent = new System.Windows.Forms.Label();
			this.cmbChangeEvent = new System.Windows.Forms.ComboBox();
			this.btnAddChangeEvent = new System.Windows.Forms.Button();
			this.btnDelChangeEvent = new System.Windows.Forms.Button();
			this.btnUp = new System.Windows.Forms.Button();
			this.btnDown = new System.Windows.Forms.Button();
			this.chkChangePriority = new System.Windows.Forms.CheckBox();
			this.tabCtrlReplaceData = new System.Windows.Forms.TabControl();
			this.btnSave = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numNo)).BeginInit();
			this.boxEdit.SuspendLayout();
			this.boxBaseEvent.SuspendLayout();
			this.boxReplaceEvent.SuspendLayout();
			this.SuspendLayout();
			// 
			// boxEdit
			// 
			this.boxEdit.Controls.Add(this.lblTitleNo);
			this.boxEdit.Controls.Add(this.numNo);
			this.boxEdit.Controls.Add(this.boxBaseEvent);
			this.boxEdit.Controls.Add(this.boxReplaceEvent);
			this.boxEdit.Controls.Add(this.btnSave);
			resources.ApplyResources(this.boxEdit, "boxEdit");
			this.boxEdit.ForeColor = System.Drawing.Color.Black;
			this.boxEdit.Name = "boxEdit";
			this.boxEdit.TabStop = false;
			resources.ApplyResources(this.lblTitleNo, "lblTitleNo");
			this.lblTitleNo.Name = "lblTitleNo";
			resources.ApplyResources(this.numNo, "numNo");
			this.numNo.Name = "numNo";
			this.numNo.ValueChanged += new System.EventHandler(this.numNo_ValueChanged);
			// 
			// boxBaseEvent
			// 
			this.boxBaseEvent.Controls.Add(this.lblDefaultData);
			this.boxBaseEvent.Controls.Add(this.cmbDefaultData);
			this.boxBaseEvent.Controls.Add(this.btnAddDefaultData);
			this.boxBaseEvent.Controls.Add(this.btnDelDefaultData);
			this.boxBaseEvent.Controls.Add(this.chkDefaultPriority);
			this.boxBaseEvent.Controls.Add(this.tabCtrlBaseData);
			resources.ApplyResources(this.boxBaseEvent, "boxBaseEvent");
			this.boxBaseEvent.ForeColor = System.Drawing.Color.Black;
			this.boxBaseEvent.Name = "boxBaseEvent";
			this.boxBaseEvent.TabStop = false;
			resources.ApplyResources(this.lblDefaultData, "lblDefaultData");
			this.lblDefaultData.Name = "lblDefaultData";
			this.cmbDefaultData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cmbDefaultData, "cmbDefaultData");
			this.cmbDefaultData.Name = "cmbDefaultData";
			this.cmbDefaultData.SelectedIndexChanged += new System.EventHandler(this.cmbDefaultData_SelectedIndexChanged);
			resources.ApplyResources(this.btnAddDefaultData, "btnAddDefaultData");
			this.btnAddDefaultData.Name = "btnAddDefaultData";
			this.btnAddDefaultData.UseVisualStyleBackColor = true;
			this.btnAddDefaultData.Click += new System.EventHandler(this.btnAddDefaultData_Click);
			resources.ApplyResources(this.btnDelDefaultData, "btnDelDefaultData");
			this.btnDelDefaultData.Name = "btnDelDefaultData";
			this.btnDelDefaultData.UseVisualStyleBackColor = true;
			this.btnDelDefaultData.Click += new System.EventHandler(this.btnDelDefaultData_Click);
			resources.ApplyResources(this.chkDefaultPriority, "chkDefaultPriority");
			this.chkDefaultPriority.Name = "chkDefaultPriority";
			this.chkDefaultPriority.UseVisualStyleBackColor = true;
			this.chkDefaultPriority.CheckedChanged += new System.EventHandler(this.chkDefaultPriority_CheckedChanged);
			resources.ApplyResources(this.tabCtrlBaseData, "tabCtrlBaseData");
			this.tabCtrlBaseData.Name = "tabCtrlBaseData";
			// 
			// boxReplaceEvent
			// 
			this.boxReplaceEvent.Controls.Add(this.lblChangeEvent);
			this.boxReplaceEvent.Controls.Add(this.cmbChangeEvent);
			this.boxReplaceEvent.Controls.Add(this.btnAddChangeEvent);
			this.boxReplaceEvent.Controls.Add(this.btnDelChangeEvent);
			this.boxReplaceEvent.Controls.Add(this.btnUp);
			this.boxReplaceEvent.Controls.Add(this.btnDown);
			this.boxReplaceEvent.Controls.Add(this.chkChangePriority);
			this.boxReplaceEvent.Controls.Add(this.tabCtrlReplaceData);
			resources.ApplyResources(this.boxReplaceEvent, "boxReplaceEvent");
			this.boxReplaceEvent.ForeColor = System.Drawing.Color.Black;
			this.boxReplaceEvent.Name = "boxReplaceEvent";
			this.boxReplaceEvent.TabStop = false;
			resources.ApplyResources(this.lblChangeEvent, "lblChangeEvent");
			this.lblChangeEvent.Name = "lblChangeEvent";
			this.cmbChangeEvent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cmbChangeEvent, "cmbChangeEvent");
			this.cmbChangeEvent.Name = "cmbChangeEvent";
			this.cmbChangeEvent.SelectedIndexChanged += new System.EventHandler(this.cmbChangeEvent_SelectedIndexChanged);
			resources.ApplyResources(this.btnAddChangeEvent, "btnAddChangeEvent");
			this.btnAddChangeEvent.Name = "btnAddChangeEvent";
			this.btnAddChangeEvent.UseVisualStyleBackColor = true;
			this.btnAddChangeEvent.Click += new System.EventHandler(this.btnAddChangeEvent_Click);
			resources.ApplyResources(this.btnDelChangeEvent, "btnDelChangeEvent");
			this.btnDelChangeEvent.Name = "btnDelChangeEvent";
			this.btnDelChangeEvent.UseVisualStyleBackColor = true;
			this.btnDelChangeEvent.Click += new System.EventHandler(this.btnDelChangeEvent_Click);
			resources.ApplyResources(this.btnUp, "btnUp");
			this.btnUp.Image = global::MachiCharTool.Properties.Resources.up;
			this.btnUp.Name = "btnUp";
			this.btnUp.UseVisualStyleBackColor = true;
			this.btnUp.Click += new System.EventHandler(this.btnUpDown_Click);
			resources.ApplyResources(this.btnDown, "btnDown");
			this.btnDown.Image = global::MachiCharTool.Properties.Resources.down;
			this.btnDown.Name = "btnDown";
			this.btnDown.UseVisualStyleBackColor = true;
			this.btnDown.Click += new System.EventHandler(this.btnUpDown_Click);
			resources.ApplyResources(this.chkChangePriority, "chkChangePriority");
			this.chkChangePriority.Name = "chkChangePriority";
			this.chkChangePriority.UseVisualStyleBackColor = true;
			this.chkChangePriority.CheckedChanged += new System.EventHandler(this.chkChangePriority_CheckedChanged);
			resources.ApplyResources(this.tabCtrlReplaceData, "tabCtrlReplaceData");
			this.tabCtrlReplaceData.Name = "tabCtrlReplaceData";
			// 
			// btnSave
			// 
			resources.ApplyResources(this.btnSave, "btnSave");
			this.btnSave.Name = "btnSave";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// CommonEventEdit
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.boxEdit);
			this.Name = "CommonEventEdit";
			((System.ComponentModel.ISupportInitialize)(this.numNo)).EndInit();
			this.boxEdit.ResumeLayout(false);
			this.boxBaseEvent.ResumeLayout(false);
			this.boxReplaceEvent.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
