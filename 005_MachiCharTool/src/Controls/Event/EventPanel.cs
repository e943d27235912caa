/*
 * Lists every event kind of the edited character, shows an editor for the selected row, and
 * converts between the stored EventData objects and the editor's setting classes. Initialize
 * builds the rows from DataManager's EventData. SelectItem reads the selected event, or one child
 * of a list event, into a new ShakeEventEdit, WeatherEventEdit or CommonEventEdit. That editor's
 * SaveEvent sends the edited setting back through ToShake or ToEvent into the same EventData
 * property. Most stored members are reached by name through reflection, driven by each EventType's
 * Property, StateProps and Mode. selectedItem and editControl always describe the same row, and
 * unsaved edits are checked with IsContinueSelectChange before the selection moves.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MachiCharTool.Common;
using MachiCharTool.Data;
using Message = MachiCharTool.Messages.Message;

namespace MachiCharTool.Controls.Event
{
	/// <summary>
	/// イベント編集画面
	/// </summary>
	public class EventPanel : TabItemControl
	{
		#region メンバ変数

		/// <summary>一覧に並べるイベント種類（データの並び順）</summary>
		private static readonly EventType[] Kinds =
		{
			EventType.DEFAULT, EventType.ALARM, EventType.INFORMATION, EventType.SCHEDULE, EventType.ABSENCE, EventType.UNREAD,
			EventType.RECEIVED, EventType.EVACUATING, EventType.EVACUATED, EventType.WEATHER, EventType.HEADSET, EventType.CHARGE,
			EventType.BATTERY_TEMPERATURE, EventType.ILLUMINANCE, EventType.SCREEN_ON, EventType.SHAKE, EventType.ENCIRCLED
		};

		/// <summary>必要なデザイナ変数です。</summary>
		private System.ComponentModel.IContainer components = null;
		private TableLayoutPanel pnlEvent;
		private ControlList eventControlList;
		private Panel pnlEdit;
		private Label lblComment;

		/// <summary>編集中のコントロール</summary>
		private TabItemControl editControl;

		/// <summary>選択中の項目</summary>
		private SelectableControl selectedItem;

		#endregion

		public EventPanel()
		{
			InitializeComponent();
		}

		#region 公開メソッド

		/// <summary>
		/// データからイベント一覧を作り直す
		/// </summary>
		public void Initialize()
		{
			EventData ev = DataManager.Instance.EditCharData.Event;
			// Both are cleared first so that nothing keeps pointing at a row or editor from before
			// the rebuild.
			editControl = null;
			selectedItem = null;
			eventControlList.Items.Cast<Control>().ToList().ForEach(c => c.Dispose());
			// Rows are created in Kinds order, which is also the order used for keyboard moves.
			foreach (EventType type in Kinds)
			{
				// Kinds without child events (MaxCount 0) become one row whose Tag holds the
				// EventType, which SelectItem and the save handler read back.
				if (type.MaxCount <= 0)
				{
					ControlContainer container = eventControlList.AddContainerItem(new ChargeEventItem { Data = new ChargeEventSetting(type) }, 266, 30);
					container.Tag = type;
					HookItem(container);
					continue;
				}
				// 情報、未読メール、シェイクは番号ごとの子イベントを持つリスト
				ControlList list = eventControlList.AddListItem(type.Name, 262, 40);
				// The list's Tag carries the EventType. Its delete button starts disabled and is
				// turned on only while one of its own rows is selected (see SelectItem).
				list.Tag = type;
				list.IsVisibleNextViewButton = false;
				list.IsVisiblePrevViewButton = false;
				list.ChangeStateDelbtn(false);
				list.AddButtonClick += new EventHandler(ChildList_AddButtonClick);
				list.DelButtonClick += new EventHandler(ChildList_DelButtonClick);
				// The stored child list may be null when no child exists yet;
				// ChildList_AddButtonClick creates it on the first add.
				IList data = (IList)GetValue(ev, type.Property);
				if (data != null)
				{
					foreach (object child in data) AddChildRow(list, type, child);
				}
			}
			// Items[0] is the DEFAULT row because Kinds starts with DEFAULT and DEFAULT has no
			// child list.
			SelectItem((SelectableControl)eventControlList.Items[0]);
		}

		/// <summary>
		/// 選択中のイベントを読み直す
		/// </summary>
		public void ReloadCurrentControl()
		{
			// Re-selecting builds a fresh editor from the stored data, so any unsaved edits are
			// dropped.
			if (selectedItem != null) SelectItem(selectedItem);
		}

		/// <summary>
		/// 選択を変えてよいか
		/// </summary>
		/// <param name="showMessage">false なら確認せず、未保存の編集があれば false を返す</param>
		public bool IsContinueSelectChange(bool showMessage)
		{
			if (!IsModified()) return true;
			if (!showMessage) return false;
			DialogResult result = MachiCharMethod.ShowMessageBox(Message.MSG_EV_MODIFYDATA_SAVE, Message.MSG_TITLE_CONFIRMATION, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			// Yes runs SaveNotify, and a false result from it blocks the change just like Cancel;
			// SaveNotify is not reached after No.
			if (result == DialogResult.Cancel) return false;
			// No は編集を捨てる（次の選択でデータから作り直す）
			return result == DialogResult.No || SaveNotify();
		}

		/// <summary>
		/// 編集中のデータを保存する
		/// </summary>
		/// <returns>false: 保存を中止した</returns>
		public bool SaveNotify()
		{
			// Dispatches on the concrete editor type. With no editor (after Initialize or a
			// delete) there is nothing to save, so the result is true.
			if (editControl is ShakeEventEdit) return ((ShakeEventEdit)editControl).DataSaveNotify();
			if (editControl is WeatherEventEdit) return ((WeatherEventEdit)editControl).DataSaveNotify();
			if (editControl is CommonEventEdit) return ((CommonEventEdit)editControl).DataSaveNotify();
			return true;
		}

		#endregion

		/// <summary>
		/// 編集中のデータが未保存か
		/// </summary>
		private bool IsModified()
		{
			// A missing editor counts as unmodified, so the selection can change without a prompt.
			if (editControl is ShakeEventEdit) return ((ShakeEventEdit)editControl).ModifiedFlag;
			if (editControl is WeatherEventEdit) return ((WeatherEventEdit)editControl).ModifiedFlag;
			if (editControl is CommonEventEdit) return ((CommonEventEdit)editControl).ModifiedFlag;
			return false;
		}

		#region イベントハンドラ

		private void Item_Click(object sender, EventArgs e)
		{
			SelectableControl item = sender as SelectableControl;
			// Clicking the row that is already selected does nothing, so it neither prompts nor
			// rebuilds the editor.
			if (item == null || item.IsSelected) return;
			if (!IsContinueSelectChange(true)) return;
			SelectItem(item);
		}

		private void Item_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down) return;
			// 子リストの行も含めて表示順に上下へ移動する
			List<SelectableControl> rows = new List<SelectableControl>();
			foreach (Control control in eventControlList.Items)
			{
				if (control is ControlList) rows.AddRange(((ControlList)control).Items.Cast<SelectableControl>());
				else rows.Add((SelectableControl)control);
			}
			// rows holds every top-level row and child row in display order. When nothing is
			// selected IndexOf gives -1, so Down lands on row 0 and Up is ignored.
			int index = rows.IndexOf(selectedItem) + (e.KeyCode == Keys.Up ? -1 : 1);
			// Going through Item_Click keeps the unsaved-changes prompt for keyboard moves too.
			if (0 <= index && index < rows.Count) Item_Click(rows[index], e);
		}

		private void ChildList_AddButtonClick(object sender, EventArgs e)
		{
			ControlList list = (ControlList)sender;
			EventType type = (EventType)list.Tag;
			EventData ev = DataManager.Instance.EditCharData.Event;
			IList data = (IList)GetValue(ev, type.Property);
			// A full list is rejected before any prompt about unsaved edits; e.g. INFORMATION
			// refuses a 54th child because its MaxCount is 53.
			if (data != null && type.MaxCount <= data.Count)
			{
				MachiCharMethod.ShowMessageBox(type.AddError, Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if (!IsContinueSelectChange(true)) return;
			if (data == null)
			{
				// The first child creates the list object from the EventData property's own type
				// and stores it there.
				data = (IList)Activator.CreateInstance(typeof(EventData).GetProperty(type.Property).PropertyType);
				SetValue(ev, type.Property, data);
			}
			// 使われていない最小の番号で追加する
			List<int> used = data.Cast<object>().Select(x => GetNo(type, x)).ToList();
			// Numbers 0..MaxNo are tried in order, e.g. existing children 0, 1 and 3 give 2. For
			// every defined kind MaxCount is at most MaxNo + 1, and Count is below MaxCount here,
			// so a free number exists.
			int no = Enumerable.Range(0, type.MaxNo + 1).First(x => !used.Contains(x));
			// The child is created from the list's generic element type.
			object child = Activator.CreateInstance(data.GetType().GetGenericArguments()[0]);
			SetNo(type, child, no);
			data.Add(child);
			if (type == EventType.SHAKE) ev.ShakeEventListSpecified = true;
			AddChildRow(list, type, child);
			OnDataChanged(null);
			// The new row is last in its list and is selected at once, so its editor opens.
			SelectItem((SelectableControl)list.Items[list.Items.Count - 1]);
		}

		private void ChildList_DelButtonClick(object sender, EventArgs e)
		{
			ControlList list = (ControlList)sender;
			// A row's position in the list equals its index in the stored child list, because rows
			// are added in data order and adds and deletes change both at the same index.
			int index = list.Items.IndexOf(selectedItem);
			// Nothing happens unless the selected row belongs to this list.
			if (index < 0) return;
			if (MachiCharMethod.ShowMessageBox(MachiCharDef.MsgBoxMsg_Delete, Message.MSG_TITLE_CONFIRMATION, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return;
			}
			((IList)GetValue(DataManager.Instance.EditCharData.Event, ((EventType)list.Tag).Property)).RemoveAt(index);
			// selectedItem and editControl are cleared, so the deleted child's editor is dropped
			// without a save prompt.
			selectedItem.Dispose();
			selectedItem = null;
			editControl = null;
			// Gives back the 30 pixels that AddChildRow added for this row.
			list.Height -= 30;
			// The next selection is the row before the removed one, clamped to 0: deleting row 0
			// of three selects the new row 0, and deleting row 2 selects row 1.
			OnDataChanged(null);
			// 前の子イベント、子がなくなったら先頭のイベントを選ぶ
			SelectItem((SelectableControl)(0 < list.Items.Count ? list.Items[Math.Max(index - 1, 0)] : eventControlList.Items[0]));
		}

		private void EditControl_SaveEvent(object sender, EventArgs e)
		{
			EventData ev = DataManager.Instance.EditCharData.Event;
			EventType type = (EventType)selectedItem.Tag;
			ControlList list = ChildListOf(selectedItem);
			// index -1 marks a top-level event; otherwise it is the child's position, which is the
			// same in the rows and in the stored list.
			int index = list == null ? -1 : list.Items.IndexOf(selectedItem);
			object data;
			// Each editor's EditData becomes a newly built stored object, which replaces the old
			// one rather than being merged into it.
			if (editControl is ShakeEventEdit) data = ToShake(((ShakeEventEdit)editControl).EditData);
			else if (editControl is WeatherEventEdit) data = ToEvent(type, ((WeatherEventEdit)editControl).EditData, typeof(WeatherEvent));
			else
			{
				// 子イベントはリストの要素の型
				Type eventType = typeof(EventData).GetProperty(type.Property).PropertyType;
				data = ToEvent(type, ((CommonEventEdit)editControl).EditData, index < 0 ? eventType : eventType.GetGenericArguments()[0]);
			}
			if (index < 0)
			{
				// A top-level event may be set to null here when ToEvent finds nothing to store.
				SetValue(ev, type.Property, data);
			}
			else
			{
				// 番号が変わることがあるので子イベントの表示も更新する
				((IList)GetValue(ev, type.Property))[index] = data;
				((ControlContainer)selectedItem).Content.Text = ChildLabel(type, data);
			}
			OnDataChanged(null);
		}

		private void pnlEdit_DataChanged(object sender, EventArgs e)
		{
			OnDataChanged(null);
		}

		#endregion

		#region 内部メソッド

		/// <summary>
		/// 行のクリックとキー操作を登録する
		/// </summary>
		private void HookItem(SelectableControl item)
		{
			item.ItemClick += new EventHandler(Item_Click);
			item.ItemKeyDown += new KeyEventHandler(Item_KeyDown);
		}

		/// <summary>
		/// 子イベントの行を追加する
		/// </summary>
		private void AddChildRow(ControlList list, EventType type, object child)
		{
			// 行ごとにリストを30ピクセル伸ばす
			list.Height += 30;
			// The row is a plain label whose text comes from ChildLabel, e.g. "<ChildLabel>:07".
			Label label = new Label { Text = ChildLabel(type, child), TextAlign = System.Drawing.ContentAlignment.MiddleLeft, BackColor = System.Drawing.Color.Transparent };
			ControlContainer container = list.AddContainerItem(label, 244, 30);
			container.Margin = new Padding(12, 0, 0, 0);
			// The Tag is the list's EventType, so SelectItem can reach the parent property; the
			// 12-pixel left margin indents the row under its list.
			container.Tag = type;
			HookItem(container);
		}

		/// <summary>
		/// 項目を選び、そのイベントの編集コントロールを表示する
		/// </summary>
		private void SelectItem(SelectableControl item)
		{
			// A previous row that has since been disposed is skipped.
			if (selectedItem != null && !selectedItem.IsDisposed) selectedItem.IsSelected = false;
			selectedItem = item;
			item.IsSelected = true;
			EventType type = (EventType)item.Tag;
			EventData ev = DataManager.Instance.EditCharData.Event;
			object data = GetValue(ev, type.Property);
			ControlList parentList = ChildListOf(item);
			// Only the list that owns the selected row gets an active delete button; when a
			// top-level row is selected, every list's delete button is off.
			foreach (ControlList list in eventControlList.Items.OfType<ControlList>()) list.ChangeStateDelbtn(list == parentList);
			List<int> presetList = new List<int>();
			if (parentList != null)
			{
				IList children = (IList)data;
				// For a child row the property holds the whole list: the row's position picks the
				// element, and presetList gathers the numbers of all children, including this one,
				// for the editor.
				data = children[parentList.Items.IndexOf(item)];
				presetList = children.Cast<object>().Select(x => GetNo(type, x)).ToList();
			}

			if (type == EventType.SHAKE)
			{
				ShakeEventEdit edit = new ShakeEventEdit();
				edit.PresetList = presetList;
				edit.SaveEvent += new EventHandler(EditControl_SaveEvent);
				edit.EditData = FromShake((ShakeEvent)data);
				editControl = edit;
			}
			else if (type == EventType.WEATHER)
			{
				WeatherEventEdit edit = new WeatherEventEdit();
				edit.SaveEvent += new EventHandler(EditControl_SaveEvent);
				// Weather uses WeatherEventSetting; every kind other than weather and shake uses
				// ChargeEventSetting.
				edit.EditData = FromEvent(type, data, new WeatherEventSetting(type));
				editControl = edit;
			}
			else
			{
				CommonEventEdit edit = new CommonEventEdit();
				edit.PresetList = presetList;
				edit.SaveEvent += new EventHandler(EditControl_SaveEvent);
				ChargeEventSetting setting = FromEvent(type, data, new ChargeEventSetting(type));
				// For a child row the number is kept in the setting so ToEvent can write it back
				// onto the saved object.
				if (parentList != null) setting.No = GetNo(type, data);
				edit.EditData = setting;
				editControl = edit;
			}
			// 読込時の変更通知は親へ伝えない
			editControl.DataChanged = new EventHandler(pnlEdit_DataChanged);
			// Any previous editor in pnlEdit is disposed before the new one is added.
			pnlEdit.Controls.Cast<Control>().ToList().ForEach(c => c.Dispose());
			pnlEdit.Controls.Add(editControl);
		}

		/// <summary>子イベントの行なら、その行があるリスト</summary>
		private ControlList ChildListOf(SelectableControl item)
		{
			// Returns null for top-level rows.
			return eventControlList.Items.OfType<ControlList>().FirstOrDefault(x => x.Items.Contains(item));
		}

		/// <summary>子イベントの表示名</summary>
		private static string ChildLabel(EventType type, object child)
		{
			// Shake IDs are padded to three digits and the others to two, e.g. shake 7 gives
			// ":007" and information 7 gives ":07".
			return type.ChildLabel + ":" + (type == EventType.SHAKE ? GetNo(type, child).ToString("000") : GetNo(type, child).ToString("00"));
		}

		/// <summary>子イベントの番号（情報:アクション番号、未読メール:件数、シェイク:ID）</summary>
		private static int GetNo(EventType type, object child)
		{
			// Unread uses its nullable count, with null read as -1; information and shake parse
			// their ActionNo or ShakeId text through ToId.
			if (type == EventType.UNREAD) return ((UnreadMailEvent)child).UnreadCnt ?? -1;
			return ToId((string)GetValue(child, type == EventType.SHAKE ? "ShakeId" : "ActionNo"));
		}

		private static void SetNo(EventType type, object child, int no)
		{
			// Writes the number back in its stored form: an int count for unread, three-digit text
			// for a shake ID, and two-digit text for an action number. Every kind other than
			// unread and shake is cast to InformationEvent.
			if (type == EventType.UNREAD) ((UnreadMailEvent)child).UnreadCnt = no;
			else if (type == EventType.SHAKE) ((ShakeEvent)child).ShakeId = no.ToString("000");
			else ((InformationEvent)child).ActionNo = no.ToString("00");
		}

		#endregion

		#region データ変換

		private static object GetValue(object target, string name)
		{
			// Reads a public property by name; a null target or an unknown name gives null instead
			// of throwing.
			var property = target == null ? null : target.GetType().GetProperty(name);
			return property == null ? null : property.GetValue(target, null);
		}

		private static void SetValue(object target, string name, object value)
		{
			// Unknown names are ignored, but target must not be null.
			var property = target.GetType().GetProperty(name);
			if (property != null) property.SetValue(target, value, null);
		}

		/// <summary>IDの文字列を番号にする（未設定は-1）</summary>
		private static int ToId(string id)
		{
			int no;
			// Empty, null or non-numeric text gives -1, e.g. "07" gives 7.
			return int.TryParse(id, out no) ? no : -1;
		}

		private static string ToText(int id)
		{
			// Negative numbers mean "unset" and become null; e.g. 3 gives "03" and 123 gives
			// "123".
			return 0 <= id ? id.ToString("00") : null;
		}

		/// <summary>
		/// 設定1つ分（mascot_id, popup_id, speed, condition_id を持つ要素）を読む
		/// </summary>
		private static RepEventData FromPart(object part, BaseDataType type)
		{
			// With no element, both the wrapper and its BaseData are disabled and keep their
			// defaults: numbers at -1, no speed and an empty condition list.
			RepEventData data = new RepEventData { Enable = part != null };
			data.RepData = new BaseData { Enable = part != null, Type = type };
			if (part == null) return data;
			data.RepData.MascotData = ToId((string)GetValue(part, "MascotId"));
			data.RepData.PopupData = ToId((string)GetValue(part, "PopupId"));
			// A missing Speed stays null, which DefaultEventControl later shows as 100.
			data.RepData.Speed = (int?)GetValue(part, "Speed");
			List<string> conditions = (List<string>)GetValue(part, "ConditionIdList");
			// Condition IDs that do not parse are dropped, e.g. "01", "x", "03" gives 1 and 3.
			if (conditions != null) data.ConditionList = conditions.Select(ToId).Where(x => 0 <= x).ToList();
			return data;
		}

		/// <summary>
		/// 設定1つ分を書く（無効ならnull）
		/// </summary>
		private static object ToPart(bool enable, BaseData data, List<int> conditions, Type partType)
		{
			// A disabled part is written as null, which leaves the element out altogether.
			if (!enable) return null;
			object part = Activator.CreateInstance(partType);
			// ToText turns -1 back into null, so unset numbers leave the stored IDs null.
			SetValue(part, "MascotId", ToText(data.MascotData));
			SetValue(part, "PopupId", ToText(data.PopupData));
			SetValue(part, "Speed", data.Speed);
			// Conditions are written as two-digit text. A null list, as passed for base data,
			// leaves the stored property untouched.
			if (conditions != null) SetValue(part, "ConditionIdList", conditions.Select(x => x.ToString("00")).ToList());
			return part;
		}

		/// <summary>
		/// 状態1つ分（slide/fix/random を持つ要素、または1つの設定だけの要素）を読む
		/// </summary>
		private static void FromState(EventType type, object state, DefaultBaseData baseData, DefaultRepEventData repData)
		{
			// In Normal mode the state holds slideData, fixData and randomData. In any other mode
			// the state itself is the single setting: it is read as the Fix part, and Slide and
			// Random come back disabled.
			bool all = type.Mode == BaseChildTab.EnumTabDisplayMode.Normal;
			RepEventData slide = FromPart(all ? GetValue(state, "slideData") : null, BaseDataType.Slide);
			RepEventData fix = FromPart(all ? GetValue(state, "fixData") : state, BaseDataType.Fix);
			RepEventData random = FromPart(all ? GetValue(state, "randomData") : null, BaseDataType.Random);
			// Callers pass exactly one of baseData and repData, and the non-null one is filled;
			// the state counts as enabled when its element exists.
			if (baseData != null)
			{
				baseData.Enable = state != null;
				baseData.MascotSlide = slide.RepData;
				baseData.MascotFix = fix.RepData;
				baseData.MascotRandom = random.RepData;
			}
			else
			{
				repData.Enable = state != null;
				repData.RepSlide = slide;
				repData.RepFix = fix;
				repData.RepRandom = random;
			}
		}

		/// <summary>
		/// 状態1つ分を書く（無効ならnull）
		/// </summary>
		private static object ToState(EventType type, DefaultBaseData baseData, DefaultRepEventData repData, Type stateType)
		{
			// Base parts are wrapped as RepEventData without conditions, so base and replace
			// states go through the same writing code below.
			RepEventData[] parts = baseData != null
				? new[] { baseData.MascotSlide, baseData.MascotFix, baseData.MascotRandom }.Select(x => new RepEventData { Enable = x.Enable, RepData = x, ConditionList = null }).ToArray()
				: new[] { repData.RepSlide, repData.RepFix, repData.RepRandom };
			// A disabled state is stored as null.
			if (!(baseData != null ? baseData.Enable : repData.Enable)) return null;
			if (type.Mode != BaseChildTab.EnumTabDisplayMode.Normal)
			{
				// Outside Normal mode only the Fix part is written, directly as the state element,
				// even when the Fix part itself is unchecked.
				return ToPart(true, parts[1].RepData, parts[1].ConditionList, stateType);
			}
			object state = Activator.CreateInstance(stateType);
			string[] names = { "slideData", "fixData", "randomData" };
			for (int i = 0; i < names.Length; i++)
			{
				// Each part is built with the declared type of the matching state property, e.g.
				// the type of fixData.
				SetValue(state, names[i], ToPart(parts[i].Enable, parts[i].RepData, parts[i].ConditionList, stateType.GetProperty(names[i]).PropertyType));
			}
			return state;
		}

		/// <summary>
		/// イベントデータを編集用データへ変換する（天候、シェイク以外は ChargeEventSetting、天候は WeatherEventSetting）
		/// </summary>
		private static T FromEvent<T>(EventType type, object ev, T setting)
		{
			// The setting's own lists are filled in place. Their element types differ between
			// ChargeEventSetting (a States list) and WeatherEventSetting (one named property per
			// weather), and SetState handles both.
			IList baseList = (IList)GetValue(setting, "BaseDataList");
			IList repList = (IList)GetValue(setting, "ReplaceEventList");
			// A missing list in the stored event is read as empty.
			foreach (object entry in (IEnumerable)GetValue(ev, "BaseDataList") ?? new object[0])
			{
				object data = Activator.CreateInstance(baseList.GetType().GetGenericArguments()[0]);
				SetValue(data, "Priority", GetValue(entry, "Priority"));
				// One state per StateNames entry. A kind without states has exactly one, read from
				// the entry itself; otherwise each state comes from the entry property named in
				// StateProps. For example, CHARGE reads Full, Sufficient, Middle and Low into
				// States[0] to States[3].
				for (int i = 0; i < type.StateNames.Length; i++)
				{
					DuplicateDefaultBaseData state = new DuplicateDefaultBaseData();
					FromState(type, type.StateProps == null ? entry : GetValue(entry, type.StateProps[i]), state, null);
					SetState(data, type, i, state);
				}
				baseList.Add(data);
			}
			// Replace entries are read from ReplaceDataList in the stored event but stored in
			// ReplaceEventList in the setting.
			foreach (object entry in (IEnumerable)GetValue(ev, "ReplaceDataList") ?? new object[0])
			{
				object data = Activator.CreateInstance(repList.GetType().GetGenericArguments()[0]);
				SetValue(data, "Priority", GetValue(entry, "Priority"));
				for (int i = 0; i < type.StateNames.Length; i++)
				{
					DuplicateDefaultRepEventData state = new DuplicateDefaultRepEventData();
					FromState(type, type.StateProps == null ? entry : GetValue(entry, type.StateProps[i]), null, state);
					SetState(data, type, i, state);
				}
				repList.Add(data);
			}
			return setting;
		}

		/// <summary>
		/// 編集用データをイベントデータへ変換する（基本も変更もなければnull、デフォルトは常に残す）
		/// </summary>
		private static object ToEvent(EventType type, object setting, Type eventType)
		{
			IList baseList = (IList)GetValue(setting, "BaseDataList");
			IList repList = (IList)GetValue(setting, "ReplaceEventList");
			// Kinds other than DEFAULT and the child kinds become null when they have neither base
			// nor replace entries; DEFAULT and every child event are written even when empty.
			if (baseList.Count == 0 && repList.Count == 0 && type != EventType.DEFAULT && type.MaxCount <= 0) return null;
			object ev = Activator.CreateInstance(eventType);
			// The base list is the one on the newly created event, so eventType's constructor must
			// create it. The replace list is built separately and attached only when it is
			// non-empty; otherwise it is stored as null.
			IList evBase = (IList)GetValue(ev, "BaseDataList");
			IList evRep = (IList)Activator.CreateInstance(eventType.GetProperty("ReplaceDataList").PropertyType);
			foreach (object data in baseList)
			{
				evBase.Add(ToEntry(type, data, evBase.GetType().GetGenericArguments()[0], true));
			}
			foreach (object data in repList)
			{
				evRep.Add(ToEntry(type, data, evRep.GetType().GetGenericArguments()[0], false));
			}
			SetValue(ev, "ReplaceDataList", 0 < evRep.Count ? evRep : null);
			ChargeEventSetting charge = setting as ChargeEventSetting;
			// Child events get their number back from No, while top-level settings leave No null.
			if (charge != null && charge.No != null) SetNo(type, ev, charge.No.Value);
			return ev;
		}

		private static object ToEntry(EventType type, object data, Type entryType, bool isBase)
		{
			object entry;
			if (type.StateProps == null)
			{
				// Kinds without states keep the state's fields directly on the entry. A disabled
				// state (null from ToState) still yields an empty entry, so Priority is kept.
				entry = ToState(type, isBase ? (DefaultBaseData)GetState(data, type, 0) : null, isBase ? null : (DefaultRepEventData)GetState(data, type, 0), entryType)
					?? Activator.CreateInstance(entryType);
			}
			else
			{
				entry = Activator.CreateInstance(entryType);
				for (int i = 0; i < type.StateProps.Length; i++)
				{
					object state = GetState(data, type, i);
					// With states, each state becomes its own entry property. The two "as" casts
					// pick whichever of base or replace data this is, and the other cast gives
					// null.
					SetValue(entry, type.StateProps[i], ToState(type, state as DefaultBaseData, state as DefaultRepEventData, entryType.GetProperty(type.StateProps[i]).PropertyType));
				}
			}
			// Priority is copied in both branches.
			SetValue(entry, "Priority", GetValue(data, "Priority"));
			return entry;
		}

		/// <summary>エントリ（天候は名前付き、他はStatesリスト）の状態を読む</summary>
		private static object GetState(object data, EventType type, int index)
		{
			// Setting items with a States list are indexed by position; weather items have no
			// States property, so the index picks a property name from StateProps instead.
			IList states = GetValue(data, "States") as IList;
			return states != null ? states[index] : GetValue(data, type.StateProps[index]);
		}

		private static void SetState(object data, EventType type, int index, object state)
		{
			IList states = GetValue(data, "States") as IList;
			// SetState appends to States, so it must be called in index order starting from an
			// empty list, as FromEvent does.
			if (states != null) states.Add(state);
			else SetValue(data, type.StateProps[index], state);
		}

		/// <summary>
		/// シェイクイベントを編集用データへ変換する
		/// </summary>
		private static ShakeEventSetting FromShake(ShakeEvent ev)
		{
			ShakeEventSetting setting = new ShakeEventSetting();
			int id = ToId(ev.ShakeId);
			// A missing or unparsable ID becomes null rather than -1.
			setting.ShakeId = 0 <= id ? (int?)id : null;
			setting.BrowserUrl = ev.BrowserUrl;
			setting.InstallUrl = ev.InstallUrl;
			foreach (BaseShake data in ev.BaseDataList)
			{
				ShakeBaseData item = new ShakeBaseData();
				for (int i = 0; i < ShakeParts.Length; i++)
				{
					// The six parts are read by a shared index into ShakeParts, ShakeItems and
					// ShakeTypes; e.g. index 3 reads "Remove" as a Fix part. Base parts keep only
					// RepData, so their conditions are not carried over.
					SetValue(item, ShakeItems[i], FromPart(GetValue(data, ShakeParts[i]), ShakeTypes[i]).RepData);
				}
				setting.BaseDataList.Add(item);
			}
			foreach (ReplaceShake data in ev.ReplaceDataList ?? new List<ReplaceShake>())
			{
				ShakeRepEventData item = new ShakeRepEventData();
				for (int i = 0; i < ShakeParts.Length; i++)
				{
					// Replace parts keep the whole RepEventData, conditions included.
					SetValue(item, ShakeRepItems[i], FromPart(GetValue(data, ShakeParts[i]), ShakeTypes[i]));
				}
				setting.ReplaceEventList.Add(item);
			}
			// The presence of an intent is recorded as Enable; ExtraIsEnable records whether an
			// Extra list existed, even an empty one.
			if (ev.Intent != null)
			{
				IntentShake intent = ev.Intent;
				setting.Intent = new IntentData
				{
					Enable = true, PackageName = intent.PackageName, ClassName = intent.ClassName, Action = intent.Action,
					Data = intent.Data, Category = intent.Category, Type = intent.Type, ExtraIsEnable = intent.Extra != null
				};
				foreach (IntentShake.ShakeExtra extra in intent.Extra ?? new List<IntentShake.ShakeExtra>())
				{
					setting.Intent.ExtraDataList.Add(new IntentData.ExtraData { Key = extra.Key, Value = extra.Value, Format = extra.Format });
				}
			}
			return setting;
		}

		/// <summary>
		/// 編集用データをシェイクイベントへ変換する
		/// </summary>
		private static ShakeEvent ToShake(ShakeEventSetting setting)
		{
			ShakeEvent ev = new ShakeEvent();
			// The ID is written as three-digit text, e.g. 7 gives "007"; null stays null.
			ev.ShakeId = setting.ShakeId == null ? null : setting.ShakeId.Value.ToString("000");
			// Empty URLs are stored as null.
			ev.BrowserUrl = string.IsNullOrEmpty(setting.BrowserUrl) ? null : setting.BrowserUrl;
			ev.InstallUrl = string.IsNullOrEmpty(setting.InstallUrl) ? null : setting.InstallUrl;
			foreach (ShakeBaseData item in setting.BaseDataList)
			{
				BaseShake data = new BaseShake();
				for (int i = 0; i < ShakeParts.Length; i++)
				{
					BaseData part = (BaseData)GetValue(item, ShakeItems[i]);
					// Base parts carry no conditions, and each part's Enable decides whether it is
					// written at all.
					SetValue(data, ShakeParts[i], ToPart(part.Enable, part, null, typeof(BaseShake).GetProperty(ShakeParts[i]).PropertyType));
				}
				ev.BaseDataList.Add(data);
			}
			// The replace list is assigned only when there are entries; otherwise it keeps
			// whatever ShakeEvent's constructor gave it.
			if (0 < setting.ReplaceEventList.Count) ev.ReplaceDataList = new List<ReplaceShake>();
			foreach (ShakeRepEventData item in setting.ReplaceEventList)
			{
				ReplaceShake data = new ReplaceShake();
				for (int i = 0; i < ShakeParts.Length; i++)
				{
					RepEventData part = (RepEventData)GetValue(item, ShakeRepItems[i]);
					SetValue(data, ShakeParts[i], ToPart(part.Enable, part.RepData, part.ConditionList, typeof(ReplaceShake).GetProperty(ShakeParts[i]).PropertyType));
				}
				ev.ReplaceDataList.Add(data);
			}
			IntentData intent = setting.Intent;
			if (intent.Enable)
			{
				// Blank strings become null across the whole intent.
				Func<string, string> text = x => string.IsNullOrEmpty(x) ? null : x;
				ev.Intent = new IntentShake
				{
					PackageName = text(intent.PackageName), ClassName = text(intent.ClassName), Action = text(intent.Action),
					Data = text(intent.Data), Category = text(intent.Category), Type = text(intent.Type)
				};
				// Extras are written only when enabled and non-empty. An enabled but empty extra
				// list is not stored, so reading it back sets ExtraIsEnable to false.
				if (intent.ExtraIsEnable && intent.ExtraDataList != null && 0 < intent.ExtraDataList.Count)
				{
					ev.Intent.Extra = intent.ExtraDataList.Select(x => new IntentShake.ShakeExtra { Key = text(x.Key), Value = text(x.Value), Format = text(x.Format) }).ToList();
				}
			}
			return ev;
		}

		/// <summary>シェイクのデータ側の要素名</summary>
		private static readonly string[] ShakeParts = { "Slide", "Fix", "Random", "Remove", "Evacuating", "Evacuated" };
		/// <summary>ShakeBaseData の要素名</summary>
		private static readonly string[] ShakeItems = { "MascotSlide", "MascotFix", "MascotRandom", "Remove", "Evacuating", "Evacuated" };
		/// <summary>ShakeRepEventData の要素名</summary>
		private static readonly string[] ShakeRepItems = { "RepSlide", "RepFix", "RepRandom", "Remove", "Evacuating", "Evacuated" };
		/// <summary>
		/// The four arrays are parallel by index. Remove, Evacuating and Evacuated are typed Fix,
		/// so DefaultEventControl hides their speed and requires center images for them.
		/// </summary>
		private static readonly BaseDataType[] ShakeTypes = { BaseDataType.Slide, BaseDataType.Fix, BaseDataType.Random, BaseDataType.Fix, BaseDataType.Fix, BaseDataType.Fix };

		/// <summary>
		/// 条件の一覧を作り、指定の条件にチェックを付ける
		/// </summary>
		internal static void SetConditions(CheckedListBox list, List<int> conditions)
		{
			list.Items.Clear();
			foreach (ConditionData condition in DataManager.Instance.EditCharData.Detail.ConditionData)
			{
				// Items follow ConditionData order as prefix plus serial text, and an item is
				// checked when its serial's number is in conditions; null conditions leaves every
				// item unchecked.
				list.Items.Add(Message.EV_GRID_COND_PREFIX + condition.SerialNo, conditions != null && conditions.Contains(ToId(condition.SerialNo)));
			}
		}

		/// <summary>
		/// チェックされた条件の番号（ItemCheck 中は変更後の状態）
		/// </summary>
		internal static List<int> GetConditions(CheckedListBox list, ItemCheckEventArgs e)
		{
			// Item i is mapped to ConditionData[i], so the box must have been filled by
			// SetConditions from the same list. During ItemCheck the item being changed still
			// shows its old state, so e.NewValue is used for that item only; e.g. while item 2 is
			// being checked it already counts as checked here.
			List<ConditionData> conditions = DataManager.Instance.EditCharData.Detail.ConditionData;
			return Enumerable.Range(0, list.Items.Count)
				.Where(i => e != null && e.Index == i ? e.NewValue == CheckState.Checked : list.GetItemChecked(i))
				.Select(i => ToId(conditions[i].SerialNo)).ToList();
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventPanel));
			this.pnlEvent = new System.Windows.Forms.TableLayoutPanel();
			this.eventControlList = new MachiCharTool.Controls.ControlList();
			this.pnlEdit = new System.Windows.Forms.Panel();
			this.lblComment = new System.Windows.Forms.Label();
			this.pnlEvent.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlEvent
			// 
			resources.ApplyResources(this.pnlEvent, "pnlEvent");
			this.pnlEvent.Controls.Add(this.eventControlList, 0, 1);
			this.pnlEvent.Controls.Add(this.pnlEdit, 1, 0);
			this.pnlEvent.Controls.Add(this.lblComment, 0, 0);
			this.pnlEvent.Name = "pnlEvent";
			// 
			// eventControlList
			// 
			this.eventControlList.BackgroundImage = global::MachiCharTool.Properties.Resources.HeaderBar;
			resources.ApplyResources(this.eventControlList, "eventControlList");
			this.eventControlList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.eventControlList.Conner = new System.Windows.Forms.Padding(0);
			this.eventControlList.IsVisibleAddButton = false;
			this.eventControlList.IsVisibleDelButton = false;
			this.eventControlList.IsVisibleNextViewButton = false;
			this.eventControlList.IsVisiblePrevViewButton = false;
			this.eventControlList.Name = "eventControlList";
			// 
			// pnlEdit
			// 
			resources.ApplyResources(this.pnlEdit, "pnlEdit");
			this.pnlEdit.Name = "pnlEdit";
			this.pnlEvent.SetRowSpan(this.pnlEdit, 2);
			// 
			// lblComment
			// 
			resources.ApplyResources(this.lblComment, "lblComment");
			this.lblComment.Name = "lblComment";
			// 
			// EventPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.pnlEvent);
			this.Name = "EventPanel";
			resources.ApplyResources(this, "$this");
			this.pnlEvent.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region 内部クラス

		/// <summary>
		/// イベント種類
		/// </summary>
		public class EventType
		{
			/// <summary>種類名</summary>
			public string Name { get; private set; }
			/// <summary>表示優先度を持つか</summary>
			public bool HasPriority { get; private set; }
			/// <summary>EventData のプロパティ名</summary>
			internal string Property { get; private set; }
			/// <summary>状態ごとの編集画面の表示</summary>
			internal BaseChildTab.EnumTabDisplayMode Mode { get; private set; }
			/// <summary>ポップアップ必須か</summary>
			internal bool RequiresPopup { get; private set; }
			/// <summary>状態のタブ名（状態がない種類は種類名1つ）</summary>
			internal string[] StateNames { get; private set; }
			/// <summary>状態のエラー見出し書式</summary>
			internal string[] StateFormats { get; private set; }
			/// <summary>データ側の状態の要素名（状態がない種類はnull）</summary>
			internal string[] StateProps { get; private set; }
			/// <summary>必ず有効な状態（-1:なし）</summary>
			internal int RequiredState { get; private set; }
			/// <summary>子イベントの番号の最大値</summary>
			internal int MaxNo { get; private set; }
			/// <summary>子イベントの最大件数（0:子イベントなし）</summary>
			internal int MaxCount { get; private set; }
			/// <summary>子イベントを追加できない時のメッセージ</summary>
			internal string AddError { get; private set; }
			/// <summary>子イベントの表示名</summary>
			internal string ChildLabel { get; private set; }

			/// <summary>
			/// Kinds built here have one state, named after the kind, at index 0 as RequiredState.
			/// StateProps stays null, which the converters read as "the entry itself is the state".
			/// </summary>
			private EventType(string name, string property, bool hasPriority, BaseChildTab.EnumTabDisplayMode mode, bool requiresPopup)
			{
				Name = name;
				Property = property;
				HasPriority = hasPriority;
				Mode = mode;
				RequiresPopup = requiresPopup;
				StateNames = new[] { name };
				StateFormats = new[] { "{0}" };
				RequiredState = 0;
			}

			/// <summary>状態を持つ種類</summary>
			private EventType(string name, string property, BaseChildTab.EnumTabDisplayMode mode, int requiredState, string[] props, string[] names, string[] formats)
				: this(name, property, true, mode, false)
			{
				// StateProps names the stored properties and StateNames the tab names, in the same
				// order, and the state error headings in StateFormats follow that order too.
				StateProps = props;
				StateNames = names;
				StateFormats = formats;
				RequiredState = requiredState;
			}

			/// <summary>番号ごとの子イベントを持つ種類（シェイク以外は優先度とポップアップを持つ）</summary>
			private EventType(string name, string property, bool requiresPopup, int maxNo, int maxCount, string addError, string childLabel)
				: this(name, property, requiresPopup, BaseChildTab.EnumTabDisplayMode.FixPopup, requiresPopup)
			{
				// A MaxCount above 0 is what makes Initialize give the kind a child list instead
				// of a single row.
				MaxNo = maxNo;
				MaxCount = maxCount;
				AddError = addError;
				ChildLabel = childLabel;
			}

			public override string ToString()
			{
				return Name;
			}

			/// <summary>
			/// DEFAULT is the only kind without a child list that ToEvent writes even when it is
			/// empty.
			/// </summary>
			public static readonly EventType DEFAULT = new EventType(Message.EV_LBL_TYPE_DEFAULT, "Default", false, BaseChildTab.EnumTabDisplayMode.Normal, false);
			public static readonly EventType ALARM = new EventType(Message.EV_LBL_TYPE_ALARM, "Alarm", true, BaseChildTab.EnumTabDisplayMode.FixPopup, true);
			/// <summary>
			/// Information numbers run from 0 to 52, with at most 53 children, so every number can
			/// be in use at once.
			/// </summary>
			public static readonly EventType INFORMATION = new EventType(Message.EV_LBL_TYPE_INFORMATION, "InformationList", true, 52, 53, Message.ERRMSG_EV_ADD_INFOEV, Message.EV_LBL_INFORMATION);
			public static readonly EventType SCHEDULE = new EventType(Message.EV_LBL_TYPE_SCHEDULE, "Schedule", true, BaseChildTab.EnumTabDisplayMode.FixPopup, true);
			public static readonly EventType ABSENCE = new EventType(Message.EV_LBL_TYPE_ABSENCE, "Absence", true, BaseChildTab.EnumTabDisplayMode.FixPopup, true);
			/// <summary>
			/// Unread counts run from 0 to 65535, with at most 100 children.
			/// </summary>
			public static readonly EventType UNREAD = new EventType(Message.EV_LBL_TYPE_UNREAD, "UnreadMailList", true, 65535, 100, Message.ERRMSG_EV_ADD_UNREADEV, Message.EV_LBL_UNREAD);
			public static readonly EventType RECEIVED = new EventType(Message.EV_LBL_TYPE_RECEIVED, "ReceiveMail", true, BaseChildTab.EnumTabDisplayMode.FixPopup, true);
			public static readonly EventType EVACUATING = new EventType(Message.EV_LBL_TYPE_EVACUATING, "Evacuating", true, BaseChildTab.EnumTabDisplayMode.FixPopup, false);
			public static readonly EventType EVACUATED = new EventType(Message.EV_LBL_TYPE_EVACUATED, "Evacuated", true, BaseChildTab.EnumTabDisplayMode.FixPopup, false);
			/// <summary>
			/// Weather has no required state (-1). Its mode is not Normal, so FromState and ToState
			/// treat each weather state as a single Fix setting.
			/// </summary>
			public static readonly EventType WEATHER = new EventType(Message.EV_LBL_TYPE_WEATHER, "Weather", BaseChildTab.EnumTabDisplayMode.FixOnly, -1,
				new[] { "Sunny", "Cloudy", "Rain", "HeavyRain", "Snow", "Thunder" },
				new[] { Message.CMB_WEATHER_SUNNY, Message.CMB_WEATHER_CLOUDY, Message.CMB_WEATHER_RAIN, Message.CMB_WEATHER_HEAVYRAIN, Message.CMB_WEATHER_SNOW, Message.CMB_WEATHER_THUNDER },
				null);
			public static readonly EventType HEADSET = new EventType(Message.EV_LBL_TYPE_HEADSET, "Headset", true, BaseChildTab.EnumTabDisplayMode.Normal, false);
			/// <summary>
			/// RequiredState 2 points at the third state, Middle.
			/// </summary>
			public static readonly EventType CHARGE = new EventType(Message.EV_LBL_TYPE_CHARGE, "Charge", BaseChildTab.EnumTabDisplayMode.Normal, 2,
				new[] { "Full", "Sufficient", "Middle", "Low" },
				new[] { Message.CMB_CHARGE_FULL, Message.CMB_CHARGE_SUFFICIENT, Message.CMB_CHARGE_MIDDLE, Message.CMB_CHARGE_LOW },
				new[] { Messages.ErrorMessage.ERRDLGMSG_CHARGE_FULL, Messages.ErrorMessage.ERRDLGMSG_CHARGE_SUFFICIENT, Messages.ErrorMessage.ERRDLGMSG_CHARGE_MIDDLE, Messages.ErrorMessage.ERRDLGMSG_CHARGE_LOW });
			/// <summary>
			/// The only state, Low, is the required one.
			/// </summary>
			public static readonly EventType BATTERY_TEMPERATURE = new EventType(Message.EV_LBL_TYPE_BATTERY_TEMPERATURE, "BatteryTemperature", BaseChildTab.EnumTabDisplayMode.Normal, 0,
				new[] { "Low" }, new[] { Message.CMB_BATTERYTEMPERATURE_LOW }, new[] { Messages.ErrorMessage.ERRDLGMSG_BATTERY_TEMPERATURE_LOW });
			/// <summary>
			/// Neither illuminance state is required (-1).
			/// </summary>
			public static readonly EventType ILLUMINANCE = new EventType(Message.EV_LBL_TYPE_ILLUMINANCE, "Illuminance", BaseChildTab.EnumTabDisplayMode.Normal, -1,
				new[] { "High", "Low" }, new[] { Message.CMB_ILLUMINANCE_HIGH, Message.CMB_ILLUMINANCE_LOW },
				new[] { Messages.ErrorMessage.ERRDLGMSG_ILLUMINANCE_HIGH, Messages.ErrorMessage.ERRDLGMSG_ILLUMINANCE_LOW });
			public static readonly EventType SCREEN_ON = new EventType(Message.EV_LBL_TYPE_SCREEN_ON, "ScreenOn", true, BaseChildTab.EnumTabDisplayMode.FixPopup, false);
			/// <summary>
			/// Shake IDs run from 0 to 999, with at most 1000 children, and requiresPopup false
			/// also gives shake no priority.
			/// </summary>
			public static readonly EventType SHAKE = new EventType(Message.EV_LBL_TYPE_SHAKE, "ShakeEventList", false, 999, 1000, Message.ERRMSG_EV_ADD_SHAKE, Message.EV_LBL_SHAKE);
			public static readonly EventType ENCIRCLED = new EventType(Message.EV_LBL_TYPE_ENCIRCLED, "Encircled", true, BaseChildTab.EnumTabDisplayMode.FixPopup, false);
		}

		/// <summary>設定の種類</summary>
		public enum BaseDataType { Slide, Fix, Random }

		/// <summary>
		/// 設定1つ分（マスコット、ポップアップ、速度）
		/// </summary>
		public class BaseData
		{
			public bool Enable { get; set; }
			public BaseDataType Type { get; set; }
			/// <summary>マスコット番号（-1:未設定）</summary>
			public int MascotData { get; set; }
			/// <summary>ポップアップ番号（-1:未設定）</summary>
			public int PopupData { get; set; }
			public int? Speed { get; set; }
			/// <summary>
			/// A new setting is Fix, with mascot and popup unset (-1) and no speed.
			/// </summary>
			public BaseData()
			{
				Type = BaseDataType.Fix;
				MascotData = -1;
				PopupData = -1;
			}
			public BaseData Copy()
			{
				// MemberwiseClone is a full copy here because every member is a value type.
				return (BaseData)MemberwiseClone();
			}
		}

		/// <summary>
		/// 変更イベントの設定1つ分
		/// </summary>
		public class RepEventData
		{
			public bool Enable { get; set; }
			public BaseData RepData { get; set; }
			public List<int> ConditionList { get; set; }
			public RepEventData()
			{
				RepData = new BaseData();
				ConditionList = new List<int>();
			}
			public RepEventData Copy()
			{
				// The BaseData and the condition list are copied, so edits to the copy leave the
				// original unchanged.
				return new RepEventData { Enable = Enable, RepData = RepData.Copy(), ConditionList = new List<int>(ConditionList) };
			}
		}

		/// <summary>
		/// シェイクの基本イベント
		/// </summary>
		public class ShakeBaseData
		{
			public BaseData MascotSlide { get; set; }
			public BaseData MascotFix { get; set; }
			public BaseData MascotRandom { get; set; }
			public BaseData Remove { get; set; }
			public BaseData Evacuating { get; set; }
			public BaseData Evacuated { get; set; }
			/// <summary>
			/// Only the first three parts get the Slide and Random types; Remove, Evacuating and
			/// Evacuated stay Fix, matching ShakeTypes.
			/// </summary>
			public ShakeBaseData()
			{
				MascotSlide = new BaseData { Type = BaseDataType.Slide };
				MascotFix = new BaseData();
				MascotRandom = new BaseData { Type = BaseDataType.Random };
				Remove = new BaseData();
				Evacuating = new BaseData();
				Evacuated = new BaseData();
			}
			public ShakeBaseData Copy()
			{
				return new ShakeBaseData
				{
					MascotSlide = MascotSlide.Copy(), MascotFix = MascotFix.Copy(), MascotRandom = MascotRandom.Copy(),
					Remove = Remove.Copy(), Evacuating = Evacuating.Copy(), Evacuated = Evacuated.Copy()
				};
			}
		}

		/// <summary>
		/// シェイクの変更イベント
		/// </summary>
		public class ShakeRepEventData
		{
			public RepEventData RepSlide { get; set; }
			public RepEventData RepFix { get; set; }
			public RepEventData RepRandom { get; set; }
			public RepEventData Remove { get; set; }
			public RepEventData Evacuating { get; set; }
			public RepEventData Evacuated { get; set; }
			public ShakeRepEventData()
			{
				RepSlide = new RepEventData { RepData = new BaseData { Type = BaseDataType.Slide } };
				RepFix = new RepEventData();
				RepRandom = new RepEventData { RepData = new BaseData { Type = BaseDataType.Random } };
				Remove = new RepEventData();
				Evacuating = new RepEventData();
				Evacuated = new RepEventData();
			}
			public ShakeRepEventData Copy()
			{
				return new ShakeRepEventData
				{
					RepSlide = RepSlide.Copy(), RepFix = RepFix.Copy(), RepRandom = RepRandom.Copy(),
					Remove = Remove.Copy(), Evacuating = Evacuating.Copy(), Evacuated = Evacuated.Copy()
				};
			}
		}

		/// <summary>
		/// シェイク時に起動するIntent
		/// </summary>
		public class IntentData
		{
			/// <summary>Intentのその他の値</summary>
			public class ExtraData
			{
				public string Key { get; set; }
				public string Value { get; set; }
				public string Format { get; set; }
				public bool HasData
				{
					// True when any of the three fields is non-empty.
					get { return !string.IsNullOrEmpty(Key) || !string.IsNullOrEmpty(Value) || !string.IsNullOrEmpty(Format); }
				}
			}

			public bool Enable { get; set; }
			public bool ExtraIsEnable { get; set; }
			public string PackageName { get; set; }
			public string ClassName { get; set; }
			public string Action { get; set; }
			public string Data { get; set; }
			public string Category { get; set; }
			public string Type { get; set; }
			public List<ExtraData> ExtraDataList { get; set; }
			public bool HasData
			{
				get
				{
					// Counts as having data when any text field is non-empty, or when extras are
					// enabled and present; Enable itself is not considered.
					return new[] { PackageName, ClassName, Action, Data, Category, Type }.Any(x => !string.IsNullOrEmpty(x))
						|| (ExtraIsEnable && ExtraDataList != null && 0 < ExtraDataList.Count);
				}
			}
			public IntentData()
			{
				ExtraDataList = new List<ExtraData>();
			}
			public IntentData Copy()
			{
				// MemberwiseClone copies the strings and flags, and the extra list is rebuilt so
				// the copy's extras are independent.
				IntentData copy = (IntentData)MemberwiseClone();
				if (ExtraDataList != null) copy.ExtraDataList = ExtraDataList.Select(x => new ExtraData { Key = x.Key, Value = x.Value, Format = x.Format }).ToList();
				return copy;
			}
		}

		/// <summary>
		/// シェイクイベントの設定
		/// </summary>
		public class ShakeEventSetting
		{
			public EventType EventType { get; set; }
			public int? ShakeId { get; set; }
			public List<ShakeBaseData> BaseDataList { get; set; }
			public List<ShakeRepEventData> ReplaceEventList { get; set; }
			public string BrowserUrl { get; set; }
			public string InstallUrl { get; set; }
			public IntentData Intent { get; set; }
			public ShakeEventSetting()
			{
				EventType = EventType.SHAKE;
				BaseDataList = new List<ShakeBaseData>();
				ReplaceEventList = new List<ShakeRepEventData>();
				Intent = new IntentData();
			}
			public ShakeEventSetting Copy()
			{
				// EventType is not copied; the constructor sets it to SHAKE.
				return new ShakeEventSetting
				{
					ShakeId = ShakeId, BrowserUrl = BrowserUrl, InstallUrl = InstallUrl, Intent = Intent.Copy(),
					BaseDataList = BaseDataList.Select(x => x.Copy()).ToList(),
					ReplaceEventList = ReplaceEventList.Select(x => x.Copy()).ToList()
				};
			}
		}

		/// <summary>
		/// 状態1つ分の基本イベント（スライド、固定、ランダム）
		/// </summary>
		public class DefaultBaseData
		{
			public bool Enable { get; set; }
			public BaseData MascotSlide { get; set; }
			public BaseData MascotFix { get; set; }
			public BaseData MascotRandom { get; set; }
			public DefaultBaseData()
			{
				MascotSlide = new BaseData { Type = BaseDataType.Slide };
				MascotFix = new BaseData();
				MascotRandom = new BaseData { Type = BaseDataType.Random };
			}
		}

		/// <summary>
		/// Adds a deep Copy to DefaultBaseData; FromEvent creates this subtype for each state.
		/// </summary>
		public class DuplicateDefaultBaseData : DefaultBaseData
		{
			public DuplicateDefaultBaseData Copy()
			{
				return new DuplicateDefaultBaseData { Enable = Enable, MascotSlide = MascotSlide.Copy(), MascotFix = MascotFix.Copy(), MascotRandom = MascotRandom.Copy() };
			}
		}

		/// <summary>
		/// 状態1つ分の変更イベント（スライド、固定、ランダム）
		/// </summary>
		public class DefaultRepEventData
		{
			public bool Enable { get; set; }
			public RepEventData RepSlide { get; set; }
			public RepEventData RepFix { get; set; }
			public RepEventData RepRandom { get; set; }
			public DefaultRepEventData()
			{
				RepSlide = new RepEventData { RepData = new BaseData { Type = BaseDataType.Slide } };
				RepFix = new RepEventData();
				RepRandom = new RepEventData { RepData = new BaseData { Type = BaseDataType.Random } };
			}
		}

		/// <summary>
		/// Adds a deep Copy to DefaultRepEventData; FromEvent creates this subtype for each replace
		/// state.
		/// </summary>
		public class DuplicateDefaultRepEventData : DefaultRepEventData
		{
			public DuplicateDefaultRepEventData Copy()
			{
				return new DuplicateDefaultRepEventData { Enable = Enable, RepSlide = RepSlide.Copy(), RepFix = RepFix.Copy(), RepRandom = RepRandom.Copy() };
			}
		}

		/// <summary>
		/// 天候の基本イベント
		/// </summary>
		public class WeatherBaseData
		{
			public DuplicateDefaultBaseData Sunny { get; set; }
			public DuplicateDefaultBaseData Cloudy { get; set; }
			public DuplicateDefaultBaseData Rain { get; set; }
			public DuplicateDefaultBaseData HeavyRain { get; set; }
			public DuplicateDefaultBaseData Snow { get; set; }
			public DuplicateDefaultBaseData Thunder { get; set; }
			public string Priority { get; set; }
			public WeatherBaseData Copy()
			{
				return new WeatherBaseData
				{
					Sunny = Sunny.Copy(), Cloudy = Cloudy.Copy(), Rain = Rain.Copy(), HeavyRain = HeavyRain.Copy(),
					Snow = Snow.Copy(), Thunder = Thunder.Copy(), Priority = Priority
				};
			}
		}

		/// <summary>
		/// 天候の変更イベント
		/// </summary>
		public class WeatherRepEventData
		{
			public DuplicateDefaultRepEventData Sunny { get; set; }
			public DuplicateDefaultRepEventData Cloudy { get; set; }
			public DuplicateDefaultRepEventData Rain { get; set; }
			public DuplicateDefaultRepEventData HeavyRain { get; set; }
			public DuplicateDefaultRepEventData Snow { get; set; }
			public DuplicateDefaultRepEventData Thunder { get; set; }
			public string Priority { get; set; }
		}

		/// <summary>
		/// 天候イベントの設定
		/// </summary>
		public class WeatherEventSetting
		{
			public EventType EventType { get; set; }
			public List<WeatherBaseData> BaseDataList { get; set; }
			public List<WeatherRepEventData> ReplaceEventList { get; set; }
			public WeatherEventSetting(EventType type)
			{
				EventType = type;
				BaseDataList = new List<WeatherBaseData>();
				ReplaceEventList = new List<WeatherRepEventData>();
			}
			public WeatherEventSetting Copy()
			{
				WeatherEventSetting copy = new WeatherEventSetting(EventType) { BaseDataList = BaseDataList.Select(x => x.Copy()).ToList() };
				copy.ReplaceEventList.AddRange(ReplaceEventList);
				return copy;
			}
		}

		/// <summary>
		/// 状態ごとの基本イベント（状態がない種類は1つ）
		/// </summary>
		public class ChargeBaseData
		{
			/// <summary>
			/// Holds one element per EventType.StateNames entry, in that order, appended by
			/// SetState during FromEvent.
			/// </summary>
			public List<DuplicateDefaultBaseData> States { get; set; }
			public string Priority { get; set; }
			public ChargeBaseData()
			{
				States = new List<DuplicateDefaultBaseData>();
			}
			public ChargeBaseData Copy()
			{
				return new ChargeBaseData() { States = States.Select(x => x.Copy()).ToList(), Priority = Priority };
			}
		}

		/// <summary>
		/// 状態ごとの変更イベント（状態がない種類は1つ）
		/// </summary>
		public class ChargeRepEventData
		{
			public List<DuplicateDefaultRepEventData> States { get; set; }
			public string Priority { get; set; }
			public ChargeRepEventData()
			{
				States = new List<DuplicateDefaultRepEventData>();
			}
			public ChargeRepEventData Copy()
			{
				return new ChargeRepEventData() { States = States.Select(x => x.Copy()).ToList(), Priority = Priority };
			}
		}

		/// <summary>
		/// 天候、シェイク以外のイベントの設定
		/// </summary>
		public class ChargeEventSetting
		{
			public EventType EventType { get; set; }
			/// <summary>子イベントの番号（情報:アクション番号、未読メール:件数）</summary>
			public int? No { get; set; }
			public List<ChargeBaseData> BaseDataList { get; set; }
			public List<ChargeRepEventData> ReplaceEventList { get; set; }
			public ChargeEventSetting(EventType type)
			{
				EventType = type;
				BaseDataList = new List<ChargeBaseData>();
				ReplaceEventList = new List<ChargeRepEventData>();
			}
			public ChargeEventSetting Copy()
			{
				return new ChargeEventSetting(EventType)
				{
					No = No,
					BaseDataList = BaseDataList.Select(x => x.Copy()).ToList(),
					ReplaceEventList = ReplaceEventList.Select(x => x.Copy()).ToList()
				};
			}
		}

		#endregion
	}
}
