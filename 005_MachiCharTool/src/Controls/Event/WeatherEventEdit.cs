/*
 * Edits one weather-conditioned conversation setting, made of a list of base entries and a list of
 * replacement entries, where each entry holds one sub-setting per weather (sunny, cloudy, rain,
 * heavy rain, snow, thunder) shown in its own child tab. Assigning EditData copies the incoming
 * setting, fills both numbered combo boxes and loads the first entry of each list into the tabs.
 * Picking a combo entry loads that entry into the tabs, and a DataChanged from any tab writes that
 * tab's data back into the entry at the combo's current index and marks the control modified. Base
 * entries are edited directly in the copied setting, while replacement entries live in a separate
 * working list that is written into the setting only when DataSave passes validation. A successful
 * save raises SaveEvent and clears the modified flag; a failed one lists the errors in a dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MachiCharTool.Common;
using MachiCharTool.Data;
using MachiCharTool.Forms;
using MachiCharTool.Messages;
using Message = MachiCharTool.Messages.Message;

namespace MachiCharTool.Controls.Event
{
	/// <summary>
	/// 特殊会話_天候用コントロール
	/// </summary>
	public partial class WeatherEventEdit : TabItemControl
	{
		#region メンバー変数

		/// <summary>データ変更フラグ</summary>
		private bool modifiedFlag = false;

		/// <summary>変更イベント一時リスト</summary>
		private List<EventPanel.WeatherRepEventData> CurrentRepList = new List<EventPanel.WeatherRepEventData>();

		#endregion

		#region イベント

		/// <summary>
		/// 保存通知イベント
		/// </summary>
		public event EventHandler SaveEvent;

		#endregion

		#region アクセサ

		/// <summary>
		/// データ
		/// </summary>
		private EventPanel.WeatherEventSetting editData;

		/// <summary>
		/// データ変更フラグ
		/// </summary>
		public bool ModifiedFlag
		{
			// True from the first edit after EditData was assigned until a DataSave that passes
			// validation; assigning EditData resets it to false.
			get { return this.modifiedFlag; }
		}

		/// <summary>
		/// 現在編集中のデータ
		/// </summary>
		public EventPanel.WeatherEventSetting EditData
		{
			// Returns the working copy, not the object that was assigned; base-entry edits land in
			// it at once, but replacement entries reach its ReplaceEventList only on a successful
			// save.
			get { return this.editData; }
			set
			{
				// A null value is ignored, so the previous data and UI stay as they were.
				if (value == null)
					return;

				// データのコピーを作ってUIへ反映する
				this.editData = value.Copy();

				// 初期化用としてイベントを解除しておく
				this.tabBaseSunny.DataChanged -= new EventHandler(this.tabBaseSunny_DataChanged);
				// All twelve tab handlers are detached while the new data is loaded into the tabs,
				// so loading cannot run the write-back handlers, which index lists by the combo
				// selection and set modifiedFlag.
				this.tabBaseCloudy.DataChanged -= new EventHandler(this.tabBaseCloudy_DataChanged);
				this.tabBaseRain.DataChanged -= new EventHandler(this.tabBaseRain_DataChanged);
				this.tabBaseHeavyRain.DataChanged -= new EventHandler(this.tabBaseHeavyRain_DataChanged);
				this.tabBaseSnow.DataChanged -= new EventHandler(this.tabBaseSnow_DataChanged);
				this.tabBaseThunder.DataChanged -= new EventHandler(this.tabBaseThunder_DataChanged);
				this.tabReplaceSunny.DataChanged -= new EventHandler(this.tabReplaceSunny_DataChanged);
				this.tabReplaceCloudy.DataChanged -= new EventHandler(this.tabReplaceCloudy_DataChanged);
				this.tabReplaceRain.DataChanged -= new EventHandler(this.tabReplaceRain_DataChanged);
				this.tabReplaceHeavyRain.DataChanged -= new EventHandler(this.tabReplaceHeavyRain_DataChanged);
				this.tabReplaceSnow.DataChanged -= new EventHandler(this.tabReplaceSnow_DataChanged);
				this.tabReplaceThunder.DataChanged -= new EventHandler(this.tabReplaceThunder_DataChanged);

				// 基本イベントリストの要素が0じゃない場合
				if (this.editData.BaseDataList != null && this.editData.BaseDataList.Count != 0)
				{
					// 基本イベントコンボボックスの更新
					this.UpdateDefaultComboBox();

					// 先頭の基本イベントを表示する。
					this.cmbDefaultData.SelectedIndex = 0;
				}
				// 要素が0の場合
				else
				{
					/* 初期化 */
					this.btnDelDefaultData.Enabled = false;
					// With no base entries the combo and delete button are disabled and the tabs
					// and priority box hidden; btnAddDefaultData_Click turns them back on.
					this.cmbDefaultData.Enabled = false;
					this.tabCtrlBaseData.Visible = false;
					this.chkDefaultPriority.Visible = false;
				}

				// 変更イベントリストのクリア
				this.CurrentRepList.Clear();

				// 変更イベントリストの要素が0じゃない場合
				if (this.editData.ReplaceEventList != null && this.editData.ReplaceEventList.Count != 0)
				{
					// 一時リストへ変更イベントの設定を登録する
					foreach (EventPanel.WeatherRepEventData data in this.editData.ReplaceEventList)
					{
						// Each weather sub-setting is copied on its own, so edits in the working
						// list leave editData.ReplaceEventList untouched until DataSave replaces
						// its contents.
						var repEvent = new EventPanel.WeatherRepEventData();
						repEvent.Sunny = data.Sunny.Copy();
						repEvent.Cloudy = data.Cloudy.Copy();
						repEvent.Rain = data.Rain.Copy();
						repEvent.HeavyRain = data.HeavyRain.Copy();
						repEvent.Snow = data.Snow.Copy();
						repEvent.Thunder = data.Thunder.Copy();
						repEvent.Priority = data.Priority;
						this.CurrentRepList.Add(repEvent);
					}

					// 変更イベントコンボボックスの更新
					this.UpdateChangeEventComboBox();

					// 先頭の変更イベントを表示する。
					this.tabReplaceSunny.EditData = this.CurrentRepList[0].Sunny;
					// The tabs get the first entry's data directly, and setting the selection
					// below then also hands the same objects over through
					// cmbChangeEvent_SelectedIndexChanged.
					this.tabReplaceCloudy.EditData = this.CurrentRepList[0].Cloudy;
					this.tabReplaceRain.EditData = this.CurrentRepList[0].Rain;
					this.tabReplaceHeavyRain.EditData = this.CurrentRepList[0].HeavyRain;
					this.tabReplaceSnow.EditData = this.CurrentRepList[0].Snow;
					this.tabReplaceThunder.EditData = this.CurrentRepList[0].Thunder;

					// 選択イベントへ反映する
					cmbChangeEvent.SelectedIndex = 0;
				}
				// 要素が0の場合
				else
				{
					// 初期化
					this.btnDelChangeEvent.Enabled = false;
					// An empty working list leaves nothing to select, move or delete, so those
					// controls are disabled and the tabs hidden until btnAddChangeEvent_Click adds
					// an entry.
					this.btnUp.Enabled = false;
					this.btnDown.Enabled = false;
					this.cmbChangeEvent.Enabled = false;
					this.tabCtrlReplaceData.Visible = false;
					this.chkChangePriority.Visible = false;
				}

				/* データを閲覧できる状態にする */
				// データ追加ボタンを使用不可にする
				if (DataManager.Instance.EditCharData.Detail.ConditionData.Count < 1)
					this.btnAddChangeEvent.Enabled = false;

				// 変更イベントの有無に応じてGridの「条件」列を使用可にする
				if (0 < CurrentRepList.Count)
				{
					// The condition column of every replace tab follows whether any replacement
					// entry exists: enabled here for one or more entries, disabled in the else
					// branch for none.
					this.tabReplaceSunny.ChangeEnableGridCondition(true);
					this.tabReplaceCloudy.ChangeEnableGridCondition(true);
					this.tabReplaceRain.ChangeEnableGridCondition(true);
					this.tabReplaceHeavyRain.ChangeEnableGridCondition(true);
					this.tabReplaceSnow.ChangeEnableGridCondition(true);
					this.tabReplaceThunder.ChangeEnableGridCondition(true);
				}
				else
				{
					this.tabReplaceSunny.ChangeEnableGridCondition(false);
					this.tabReplaceCloudy.ChangeEnableGridCondition(false);
					this.tabReplaceRain.ChangeEnableGridCondition(false);
					this.tabReplaceHeavyRain.ChangeEnableGridCondition(false);
					this.tabReplaceSnow.ChangeEnableGridCondition(false);
					this.tabReplaceThunder.ChangeEnableGridCondition(false);
				}

				/* 優先度関連 */
				this.chkDefaultPriority.Visible = this.editData.EventType.HasPriority ? this.chkDefaultPriority.Visible : false;
				// Without HasPriority both priority boxes are hidden; with it each keeps the
				// visibility set above, so a box hidden because its list is empty stays hidden.
				this.chkChangePriority.Visible = this.editData.EventType.HasPriority ? this.chkChangePriority.Visible : false;

				// Loading a new setting counts as unmodified, and the flag is reset before the
				// handlers come back.
				this.modifiedFlag = false;

				// 逆初期化
				this.tabBaseSunny.DataChanged += new EventHandler(this.tabBaseSunny_DataChanged);
				this.tabBaseCloudy.DataChanged += new EventHandler(this.tabBaseCloudy_DataChanged);
				this.tabBaseRain.DataChanged += new EventHandler(this.tabBaseRain_DataChanged);
				this.tabBaseHeavyRain.DataChanged += new EventHandler(this.tabBaseHeavyRain_DataChanged);
				this.tabBaseSnow.DataChanged += new EventHandler(this.tabBaseSnow_DataChanged);
				this.tabBaseThunder.DataChanged += new EventHandler(this.tabBaseThunder_DataChanged);
				this.tabReplaceSunny.DataChanged += new EventHandler(this.tabReplaceSunny_DataChanged);
				this.tabReplaceCloudy.DataChanged += new EventHandler(this.tabReplaceCloudy_DataChanged);
				this.tabReplaceRain.DataChanged += new EventHandler(this.tabReplaceRain_DataChanged);
				this.tabReplaceHeavyRain.DataChanged += new EventHandler(this.tabReplaceHeavyRain_DataChanged);
				this.tabReplaceSnow.DataChanged += new EventHandler(this.tabReplaceSnow_DataChanged);
				this.tabReplaceThunder.DataChanged += new EventHandler(this.tabReplaceThunder_DataChanged);
			}
		}

		#endregion

		#region コンストラクタ

		/// <summary>
		/// Base tabs are set up with DispControlSetting(false) and replace tabs with true, then all
		/// twelve DataChanged handlers are attached; the EditData setter detaches and reattaches
		/// exactly this set, so a handler added here must be added there too.
		/// </summary>
		public WeatherEventEdit()
		{
			InitializeComponent();

			// コントロールの初期化
			this.tabBaseSunny.DispControlSetting(false);
			this.tabBaseCloudy.DispControlSetting(false);
			this.tabBaseRain.DispControlSetting(false);
			this.tabBaseHeavyRain.DispControlSetting(false);
			this.tabBaseSnow.DispControlSetting(false);
			this.tabBaseThunder.DispControlSetting(false);
			this.tabReplaceSunny.DispControlSetting(true);
			this.tabReplaceCloudy.DispControlSetting(true);
			this.tabReplaceRain.DispControlSetting(true);
			this.tabReplaceHeavyRain.DispControlSetting(true);
			this.tabReplaceSnow.DispControlSetting(true);
			this.tabReplaceThunder.DispControlSetting(true);

			// 各項目のデータ変更イベント登録
			this.tabBaseSunny.DataChanged += new EventHandler(this.tabBaseSunny_DataChanged);
			this.tabBaseCloudy.DataChanged += new EventHandler(this.tabBaseCloudy_DataChanged);
			this.tabBaseRain.DataChanged += new EventHandler(this.tabBaseRain_DataChanged);
			this.tabBaseHeavyRain.DataChanged += new EventHandler(this.tabBaseHeavyRain_DataChanged);
			this.tabBaseSnow.DataChanged += new EventHandler(this.tabBaseSnow_DataChanged);
			this.tabBaseThunder.DataChanged += new EventHandler(this.tabBaseThunder_DataChanged);
			this.tabReplaceSunny.DataChanged += new EventHandler(this.tabReplaceSunny_DataChanged);
			this.tabReplaceCloudy.DataChanged += new EventHandler(this.tabReplaceCloudy_DataChanged);
			this.tabReplaceRain.DataChanged += new EventHandler(this.tabReplaceRain_DataChanged);
			this.tabReplaceHeavyRain.DataChanged += new EventHandler(this.tabReplaceHeavyRain_DataChanged);
			this.tabReplaceSnow.DataChanged += new EventHandler(this.tabReplaceSnow_DataChanged);
			this.tabReplaceThunder.DataChanged += new EventHandler(this.tabReplaceThunder_DataChanged);
		}

		#endregion

		#region イベントハンドラ

		/// <summary>
		/// Writes the sunny tab's data into the base entry at the combo's selected index; this
		/// relies on the combo items being in the same order as BaseDataList, which
		/// UpdateDefaultComboBox keeps by numbering them 1 to Count. The other base handlers do the
		/// same for their own weather.
		/// </summary>
		private void tabBaseSunny_DataChanged(object sender, EventArgs e)
		{
			// データへの反映
			this.editData.BaseDataList[cmbDefaultData.SelectedIndex].Sunny = tabBaseSunny.EditData;

			this.modifiedFlag = true;
			// Every edit handler ends the same way: set the flag, then raise the inherited change
			// notification with null arguments.
			OnDataChanged(null);
		}

		private void tabBaseCloudy_DataChanged(object sender, EventArgs e)
		{
			// データへの反映
			this.editData.BaseDataList[cmbDefaultData.SelectedIndex].Cloudy = this.tabBaseCloudy.EditData;

			this.modifiedFlag = true;
			OnDataChanged(null);
		}

		private void tabBaseRain_DataChanged(object sender, EventArgs e)
		{
			// データへの反映
			this.editData.BaseDataList[cmbDefaultData.SelectedIndex].Rain = this.tabBaseRain.EditData;

			this.modifiedFlag = true;
			OnDataChanged(null);
		}

		private void tabBaseHeavyRain_DataChanged(object sender, EventArgs e)
		{
			// データへの反映
			this.editData.BaseDataList[cmbDefaultData.SelectedIndex].HeavyRain = this.tabBaseHeavyRain.EditData;

			this.modifiedFlag = true;
			OnDataChanged(null);
		}

		private void tabBaseSnow_DataChanged(object sender, EventArgs e)
		{
			// データへの反映
			this.editData.BaseDataList[cmbDefaultData.SelectedIndex].Snow = this.tabBaseSnow.EditData;

			this.modifiedFlag = true;
			OnDataChanged(null);
		}

		private void tabBaseThunder_DataChanged(object sender, EventArgs e)
		{
			// データへの反映
			this.editData.BaseDataList[cmbDefaultData.SelectedIndex].Thunder = this.tabBaseThunder.EditData;

			this.modifiedFlag = true;
			OnDataChanged(null);
		}

		/// <summary>
		/// Replace handlers write into CurrentRepList, not editData, so their edits stay in the
		/// working list until DataSave copies it.
		/// </summary>
		private void tabReplaceSunny_DataChanged(object sender, EventArgs e)
		{
			// データへの反映
			this.CurrentRepList[cmbChangeEvent.SelectedIndex].Sunny = this.tabReplaceSunny.EditData;

			this.modifiedFlag = true;
			OnDataChanged(null);
		}

		private void tabReplaceCloudy_DataChanged(object sender, EventArgs e)
		{
			// データへの反映
			this.CurrentRepList[cmbChangeEvent.SelectedIndex].Cloudy = this.tabReplaceCloudy.EditData;

			this.modifiedFlag = true;
			OnDataChanged(null);
		}

		private void tabReplaceRain_DataChanged(object sender, EventArgs e)
		{
			// データへの反映
			this.CurrentRepList[cmbChangeEvent.SelectedIndex].Rain = this.tabReplaceRain.EditData;

			this.modifiedFlag = true;
			OnDataChanged(null);
		}

		private void tabReplaceHeavyRain_DataChanged(object sender, EventArgs e)
		{
			// データへの反映
			this.CurrentRepList[cmbChangeEvent.SelectedIndex].HeavyRain = this.tabReplaceHeavyRain.EditData;

			this.modifiedFlag = true;
			OnDataChanged(null);
		}

		private void tabReplaceSnow_DataChanged(object sender, EventArgs e)
		{
			// データへの反映
			this.CurrentRepList[cmbChangeEvent.SelectedIndex].Snow = this.tabReplaceSnow.EditData;

			this.modifiedFlag = true;
			OnDataChanged(null);
		}

		private void tabReplaceThunder_DataChanged(object sender, EventArgs e)
		{
			// データへの反映
			this.CurrentRepList[cmbChangeEvent.SelectedIndex].Thunder = this.tabReplaceThunder.EditData;

			this.modifiedFlag = true;
			OnDataChanged(null);
		}

		private void cmbDefaultData_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The guard leaves the tabs untouched when the index lies past the end of
			// BaseDataList, for example index 3 with three entries, or when that entry is null.
			int selectIndex = cmbDefaultData.SelectedIndex;
			if (this.editData.BaseDataList.Count < (selectIndex + 1)
				|| this.editData.BaseDataList[selectIndex] == null)
			{
				return;
			}

			// UIへ反映する
			this.tabBaseSunny.EditData = this.editData.BaseDataList[selectIndex].Sunny;
			this.tabBaseCloudy.EditData = this.editData.BaseDataList[selectIndex].Cloudy;
			this.tabBaseRain.EditData = this.editData.BaseDataList[selectIndex].Rain;
			this.tabBaseHeavyRain.EditData = this.editData.BaseDataList[selectIndex].HeavyRain;
			this.tabBaseSnow.EditData = this.editData.BaseDataList[selectIndex].Snow;
			this.tabBaseThunder.EditData = this.editData.BaseDataList[selectIndex].Thunder;

			// The priority handler is detached around the assignment so that showing an entry's
			// state is not recorded as an edit; a null Priority shows unchecked, any string,
			// including an empty one, shows checked.
			this.chkDefaultPriority.CheckedChanged -= new EventHandler(this.chkDefaultPriority_CheckedChanged);
			this.chkDefaultPriority.Checked = this.editData.BaseDataList[selectIndex].Priority != null ? true : false;
			this.chkDefaultPriority.CheckedChanged += new EventHandler(this.chkDefaultPriority_CheckedChanged);
		}

		private void btnAddDefaultData_Click(object sender, EventArgs e)
		{
			if (!this.IsAddDefaultData())
				return;

			// Each call builds a fresh object holding a disabled Fix-type MascotFix, so the six
			// weathers below never share one instance.
			Func<EventPanel.DuplicateDefaultBaseData> func = () =>
			{
				var dullicate = new EventPanel.DuplicateDefaultBaseData();

				EventPanel.BaseData dummyData = new EventPanel.BaseData();
				dummyData.Enable = false;
				dummyData.Type = EventPanel.BaseDataType.Fix;
				dullicate.MascotFix = dummyData;

				return dullicate;
			};

			var eData = new EventPanel.WeatherBaseData();
			eData.Sunny = func();
			eData.Cloudy = func();
			eData.Rain = func();
			eData.HeavyRain = func();
			eData.Snow = func();
			eData.Thunder = func();

			// The new entry goes to the end; UpdateDefaultComboBox renumbers the labels and,
			// together with the SelectedIndex set below, selects it, which loads it into the tabs
			// through cmbDefaultData_SelectedIndexChanged.
			this.editData.BaseDataList.Add(eData);

			// 基本イベントコンボボックスの更新
			this.UpdateDefaultComboBox();

			// 基本イベントの有効化
			this.btnDelDefaultData.Enabled = true;
			// Re-enables what the empty-list branches in the EditData setter or
			// UpdateDefaultComboBox turned off.
			this.cmbDefaultData.Enabled = true;

			// 選択されているものを更新する
			this.cmbDefaultData.SelectedIndex = this.editData.BaseDataList.Count - 1;

			// 初期化
			this.tabCtrlBaseData.Visible = true;

			/* 優先度項目の可視/不可視化 */
			this.chkDefaultPriority.Visible = this.editData.EventType.HasPriority;

			this.modifiedFlag = true;
			OnDataChanged(null);
		}

		private void btnDelDefaultData_Click(object sender, EventArgs e)
		{
			// 削除しますか？
			if (MachiCharMethod.ShowMessageBox(
				MachiCharDef.MsgBoxMsg_Delete,
				Message.MSG_TITLE_CONFIRMATION,
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return;
			}

			// Removes the entry at the current selection; UpdateDefaultComboBox then selects the
			// new last entry, or disables and hides the base controls when none is left. Example:
			// deleting entry 02 of three leaves labels 01 and 02 with 02 selected, which now holds
			// the former 03.
			this.editData.BaseDataList.RemoveAt(cmbDefaultData.SelectedIndex);

			// 基本イベントコンボボックスの更新
			this.UpdateDefaultComboBox();

			this.modifiedFlag = true;
			OnDataChanged(null);
		}

		/// <summary>
		/// Moves the selected replacement entry one place toward the front, in the working list and
		/// in the combo, then renumbers labels and keeps the moved entry selected. Example: with
		/// four entries and index 2 selected, the entry moves to index 1, and after renumbering
		/// index 1 is labeled 02 again.
		/// </summary>
		private void btnUp_Click(object sender, EventArgs e)
		{
			// 1項目しかない場合は処理しない
			if (this.cmbChangeEvent.Items.Count < 2) return;

			// 前回の選択位置
			int index = this.cmbChangeEvent.SelectedIndex;

			// 許可範囲内か判定
			if (0 < index)
			{
				// リストを1つ先に挿入し、元位置は削除
				var work = this.CurrentRepList[index];
				// Removing at index and inserting at index - 1 swaps the entry with its previous
				// neighbour.
				this.CurrentRepList.RemoveAt(index);
				this.CurrentRepList.Insert(index - 1, work);

				// 上と入れ替え
				object text = this.cmbChangeEvent.Items[index];
				this.cmbChangeEvent.Items.RemoveAt(index);
				this.cmbChangeEvent.Items.Insert(index - 1, text);

				// イベント番号連番指定
				UpdateChangeEventComboBox();

				// 入れ替え後の位置指定
				this.cmbChangeEvent.SelectedIndex = index - 1;
				// UpdateChangeEventComboBox sets no selection, so the moved position is selected
				// here and the combo is given focus.
				this.cmbChangeEvent.Select();

				this.modifiedFlag = true;
				OnDataChanged(null);
			}
		}

		/// <summary>
		/// Works like btnUp_Click toward the end; the last entry (index Count - 1) and no selection
		/// (-1) are left where they are.
		/// </summary>
		private void btnDown_Click(object sender, EventArgs e)
		{
			// 1項目しかない場合は処理しない
			if (this.cmbChangeEvent.Items.Count < 2) return;

			// 前回の位置
			int index = this.cmbChangeEvent.SelectedIndex;

			// 許可範囲内か判定
			if (0 <= index && index < cmbChangeEvent.Items.Count - 1)
			{
				// リストを1つ後に挿入し、元位置は削除
				var work = this.CurrentRepList[index];
				this.CurrentRepList.RemoveAt(index);
				this.CurrentRepList.Insert(index + 1, work);

				// 下と入れ替え
				object text = this.cmbChangeEvent.Items[index];
				this.cmbChangeEvent.Items.RemoveAt(index);
				this.cmbChangeEvent.Items.Insert(index + 1, text);

				// イベント番号連番指定
				this.UpdateChangeEventComboBox();

				// 入れ替え後の位置指定
				this.cmbChangeEvent.SelectedIndex = index + 1;
				this.cmbChangeEvent.Select();

				this.modifiedFlag = true;
				OnDataChanged(null);
			}
		}

		private void btnAddChangeEvent_Click(object sender, EventArgs e)
		{
			if (!this.IsAddChangeEvent())
				return;

			// Builds a set of three disabled slots typed Slide, Fix and Random; dummyData gets a
			// new object before each slot, so the three slots are separate objects, and each
			// weather below gets its own set.
			Func<EventPanel.DuplicateDefaultRepEventData> func = () =>
			{
				var dullicate = new EventPanel.DuplicateDefaultRepEventData();

				EventPanel.RepEventData dummyData = new EventPanel.RepEventData();
				dummyData.RepData = new EventPanel.BaseData();
				dummyData.RepData.Enable = false;
				dummyData.RepData.Type = EventPanel.BaseDataType.Slide;
				dullicate.RepSlide = dummyData;

				dummyData = new EventPanel.RepEventData();
				dummyData.RepData = new EventPanel.BaseData();
				dummyData.RepData.Enable = false;
				dummyData.RepData.Type = EventPanel.BaseDataType.Fix;
				dullicate.RepFix = dummyData;

				dummyData = new EventPanel.RepEventData();
				dummyData.RepData = new EventPanel.BaseData();
				dummyData.RepData.Enable = false;
				dummyData.RepData.Type = EventPanel.BaseDataType.Random;
				dullicate.RepRandom = dummyData;

				return dullicate;
			};

			var eData = new EventPanel.WeatherRepEventData();
			eData.Sunny = func();
			eData.Cloudy = func();
			eData.Rain = func();
			eData.HeavyRain = func();
			eData.Snow = func();
			eData.Thunder = func();

			// Appended to the working list only; editData sees it after a successful save.
			this.CurrentRepList.Add(eData);

			// 変更イベントコンボボックスの更新
			this.UpdateChangeEventComboBox();

			// 変更イベントの有効化
			this.btnDelChangeEvent.Enabled = true;
			this.btnUp.Enabled = true;
			this.btnDown.Enabled = true;
			this.cmbChangeEvent.Enabled = true;

			// 選択されているものを更新する
			this.tabCtrlReplaceData.Visible = true;
			// Selecting the new last entry fires cmbChangeEvent_SelectedIndexChanged; the tabs
			// then also receive the entry through EditData and refresh with UpdateEventView below.
			this.cmbChangeEvent.SelectedIndex = this.CurrentRepList.Count - 1;
			this.chkChangePriority.Visible = this.editData.EventType.HasPriority;

			// UIへ反映する
			this.tabReplaceSunny.EditData = this.CurrentRepList[cmbChangeEvent.SelectedIndex].Sunny;
			this.tabReplaceCloudy.EditData = this.CurrentRepList[cmbChangeEvent.SelectedIndex].Cloudy;
			this.tabReplaceRain.EditData = this.CurrentRepList[cmbChangeEvent.SelectedIndex].Rain;
			this.tabReplaceHeavyRain.EditData = this.CurrentRepList[cmbChangeEvent.SelectedIndex].HeavyRain;
			this.tabReplaceSnow.EditData = this.CurrentRepList[cmbChangeEvent.SelectedIndex].Snow;
			this.tabReplaceThunder.EditData = this.CurrentRepList[cmbChangeEvent.SelectedIndex].Thunder;
			// Each replace tab redraws its view after its data was assigned.
			this.tabReplaceSunny.UpdateEventView();
			this.tabReplaceCloudy.UpdateEventView();
			this.tabReplaceRain.UpdateEventView();
			this.tabReplaceHeavyRain.UpdateEventView();
			this.tabReplaceSnow.UpdateEventView();
			this.tabReplaceThunder.UpdateEventView();

			this.modifiedFlag = true;
			OnDataChanged(null);
		}

		private void btnDelChangeEvent_Click(object sender, EventArgs e)
		{
			// 削除しますか？
			if (MachiCharMethod.ShowMessageBox(
				MachiCharDef.MsgBoxMsg_Delete,
				Message.MSG_TITLE_CONFIRMATION,
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return;
			}

			// 選択されたものを削除する
			this.CurrentRepList.RemoveAt(this.cmbChangeEvent.SelectedIndex);

			// 変更イベントコンボボックスの更新
			this.UpdateChangeEventComboBox();

			// 変更イベントが存在しているかどうかを判定
			if (this.cmbChangeEvent.Items.Count < 1)
			{
				// Mirrors the empty branch of the EditData setter.
				this.cmbChangeEvent.Enabled = false;
				this.btnDelChangeEvent.Enabled = false;
				this.btnUp.Enabled = false;
				this.btnDown.Enabled = false;

				// 初期化
				this.tabCtrlReplaceData.Visible = false;
				this.chkChangePriority.Visible = false;
			}
			else
			{
				this.cmbChangeEvent.Enabled = true;
				this.btnDelChangeEvent.Enabled = true;
				this.btnUp.Enabled = true;
				this.btnDown.Enabled = true;

				// 選択されているものを更新する
				this.tabReplaceSunny.Visible = true;
				// Selecting the last entry loads it into the tabs through
				// cmbChangeEvent_SelectedIndexChanged.
				this.cmbChangeEvent.SelectedIndex = this.CurrentRepList.Count - 1;
				this.chkChangePriority.Visible = this.editData.EventType.HasPriority;
			}

			this.modifiedFlag = true;
			OnDataChanged(null);
		}

		/// <summary>
		/// Hands each weather's sub-setting of the selected entry to its tab with
		/// ChangeChargeRepEventData, then shows the entry's priority with the checkbox handler
		/// detached so the display is not recorded as an edit.
		/// </summary>
		private void cmbChangeEvent_SelectedIndexChanged(object sender, EventArgs e)
		{
			// UIへ反映する
			var eData = this.CurrentRepList[cmbChangeEvent.SelectedIndex];
			this.tabReplaceSunny.ChangeChargeRepEventData(eData.Sunny);
			this.tabReplaceCloudy.ChangeChargeRepEventData(eData.Cloudy);
			this.tabReplaceRain.ChangeChargeRepEventData(eData.Rain);
			this.tabReplaceHeavyRain.ChangeChargeRepEventData(eData.HeavyRain);
			this.tabReplaceSnow.ChangeChargeRepEventData(eData.Snow);
			this.tabReplaceThunder.ChangeChargeRepEventData(eData.Thunder);

			this.chkChangePriority.CheckedChanged -= new EventHandler(this.chkChangePriority_CheckedChanged);
			this.chkChangePriority.Checked = eData.Priority != null ? true : false;
			this.chkChangePriority.CheckedChanged += new EventHandler(this.chkChangePriority_CheckedChanged);
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			// The boolean result is not used here; failures already show their dialog inside
			// DataSave.
			DataSave();
		}

		private void chkDefaultPriority_CheckedChanged(object sender, EventArgs e)
		{
			// Checked stores an empty string and unchecked stores null, the encoding the selection
			// handlers read back; with no selection (-1) nothing is written.
			if (this.cmbDefaultData.SelectedIndex != -1)
			{
				// データへの反映
				this.editData.BaseDataList[cmbDefaultData.SelectedIndex].Priority = this.chkDefaultPriority.Checked ? string.Empty : null;
				this.modifiedFlag = true;
				OnDataChanged(null);
			}
		}

		private void chkChangePriority_CheckedChanged(object sender, EventArgs e)
		{
			// Same encoding as the base priority box, applied to the selected entry of the working
			// list.
			if (this.cmbChangeEvent.SelectedIndex != -1)
			{
				// データへの反映
				this.CurrentRepList[this.cmbChangeEvent.SelectedIndex].Priority = this.chkChangePriority.Checked ? string.Empty : null;
				this.modifiedFlag = true;
				OnDataChanged(null);
			}
		}

		#endregion

		#region メソッド

		/// <summary>
		/// 基本イベントコンボボックスのUI更新
		/// </summary>
		private void UpdateDefaultComboBox()
		{
			// リスト初期化
			this.cmbDefaultData.Items.Clear();

			// コンボボックスの更新
			if (0 < this.editData.BaseDataList.Count)
			{
				// 連番をもとにアイテムを作成
				string[] items = (Enumerable.Range(1, this.editData.BaseDataList.Count)).Select(x => MachiCharDef.BaseDataPrefix + x.ToString("00")).ToArray();

				// データを基本イベントへ反映
				this.cmbDefaultData.Items.AddRange(items);
				// Labels are the prefix plus a two-digit number, so three entries give prefix01,
				// prefix02 and prefix03, and the last one is selected. Since the combo is Sorted,
				// two-digit numbers with the cap of 99 in IsAddDefaultData keep alphabetical order
				// equal to list order, which the index-based handlers rely on.
				this.cmbDefaultData.SelectedIndex = this.cmbDefaultData.Items.Count - 1;
			}
			// 存在しない場合
			else
			{
				/* 初期化 */
				this.btnDelDefaultData.Enabled = false;
				// Reached after the last base entry is deleted; mirrors the empty branch of the
				// EditData setter.
				this.cmbDefaultData.Enabled = false;
				this.tabCtrlBaseData.Visible = false;
				this.chkDefaultPriority.Visible = false;
			}
		}

		/// <summary>
		/// 変更イベントコンボボックスのUI更新
		/// </summary>
		private void UpdateChangeEventComboBox()
		{
			// リスト初期化
			this.cmbChangeEvent.Items.Clear();

			// 連番をもとにアイテムを作成
			string[] items = (Enumerable.Range(1, this.CurrentRepList.Count)).Select(x => MachiCharDef.EventPrefix + x.ToString("00")).ToArray();

			// データを変更イベントリストへ反映
			this.cmbChangeEvent.Items.AddRange(items);
		}

		/// <summary>
		/// 保存処理
		/// </summary>
		/// <returns>true:正常 / false:異常</returns>
		private bool DataSave()
		{
			// エラー判定
			var errorMsgList = new List<string>();
			// On any validation error the messages are listed in a dialog and false is returned,
			// without copying data, raising SaveEvent or clearing modifiedFlag.
			if (!this.IsSaveData(ref errorMsgList))
			{
				// エラーリスト表示ダイアログ
				var dialog = new Form_ErrorItem(Form_ErrorItem.Type.Type_Save, errorMsgList);
				MachiCharMethod.ShowFormDialog(dialog);

				return false;
			}

			if (this.editData.ReplaceEventList != null)
			{
				// 変更イベント情報を親へ返す
				this.editData.ReplaceEventList.Clear();
				// The setting's list now holds the same entry objects as the working list, so
				// after a save, edits to an existing entry show in editData at once, while adds,
				// deletes and moves wait for the next save. If ReplaceEventList is null, the
				// working list is not stored.
				this.editData.ReplaceEventList.AddRange(this.CurrentRepList);
			}

			// 保存通知
			if (SaveEvent != null)
				SaveEvent(this, new EventArgs());

			// Cleared only after the SaveEvent handlers have run.
			this.modifiedFlag = false;

			return true;
		}

		/// <summary>
		/// 基本イベントの追加判定処理
		/// </summary>
		/// <returns>true:追加可能 / false:追加不可能</returns>
		private bool IsAddDefaultData()
		{
			// 99 is the upper bound: with 99 entries no more can be added, which keeps every label
			// at two digits.
			if (99 <= this.editData.BaseDataList.Count)
			{
				// 選択件数以上登録できません。
				MachiCharMethod.ShowMessageBox(
					Message.ERRMSG_EV_ADD_BASEDATA,
					Message.MSG_TITLE_ERROR,
					MessageBoxButtons.OK,
					MessageBoxIcon.Hand);

				return false;
			}

			return true;
		}

		/// <summary>
		/// 変更イベントの追加判定処理
		/// </summary>
		/// <returns>true:追加可能 / false:追加不可能</returns>
		private bool IsAddChangeEvent()
		{
			// Same cap of 99 for the working list of replacement entries.
			if (99 <= this.CurrentRepList.Count)
			{
				// 選択件数以上登録できません。
				MachiCharMethod.ShowMessageBox(
					Message.ERRMSG_EV_ADD_REPDATA,
					Message.MSG_TITLE_ERROR,
					MessageBoxButtons.OK,
					MessageBoxIcon.Hand);

				return false;
			}

			return true;
		}

		/// <summary>
		/// 保存時のチェック処理
		/// </summary>
		/// <param name="MsgLst">エラーメッセージリスト</param>
		/// <returns>true:正常 / false:異常</returns>
		private bool IsSaveData(ref List<string> MsgLst)
		{
			// Collects every error instead of stopping at the first, so the dialog can list them
			// all; bRet becomes false as soon as any message is added.
			bool bRet = true;

			/* 基本イベントが存在しない場合 */
			if (this.editData.BaseDataList.Count <= 0
				 && 0 < this.CurrentRepList.Count)
			{
				// Replacement entries require at least one base entry; no entries at all passes
				// this check.
				MsgLst.Add(Message.ERRMSG_EV_BLANK_BASE);
				bRet = false;
			}

			/* 基本イベント */
			int num = 1;
			string imformation;
			// num counts entries from 1 so a message names an entry by the same label as the
			// combo; for example, the second entry is reported as prefix02.
			foreach (EventPanel.WeatherBaseData baseData in this.editData.BaseDataList)
			{
				/* 起動条件が1つも存在しない場合 */
				if (!baseData.Sunny.Enable
					&& !baseData.Cloudy.Enable
					&& !baseData.Rain.Enable
					&& !baseData.HeavyRain.Enable
					&& !baseData.Snow.Enable
					&& !baseData.Thunder.Enable)
				{
					// 基本イベントxxに、天候のうち1つ以上を有効にしてください。
					imformation = MachiCharDef.BaseDataPrefix + num.ToString("00");
					// An entry with all six weathers disabled gets this one message, and none of
					// the per-weather checks below runs for it, since each needs Enable.
					MsgLst.Add(string.Format(Message.ERRMSG_EV_ANY_WEATHER_ENABLE, imformation));
					bRet = false;
				}

				/* 晴れ基本イベント情報  */
				if (baseData.Sunny.Enable)
				{
					// 晴れ　基本イベント設定xx
					imformation = string.Format(
						ErrorMessage.ERRDLGMSG_WEATHER_SUNNY,
						MachiCharDef.BaseDataPrefix + num.ToString("00"));

					// The context string combines the weather's message text with the entry label
					// and is passed on, so a failure is reported for that weather and entry.
					this.CheckDefaultBaseData(ref MsgLst, baseData.Sunny, imformation, ref bRet);
				}
				/* 曇り基本イベント情報  */
				if (baseData.Cloudy.Enable)
				{
					// 曇り　基本イベント設定xx
					imformation = string.Format(
						ErrorMessage.ERRDLGMSG_WEATHER_CLOUDY,
						MachiCharDef.BaseDataPrefix + num.ToString("00"));

					this.CheckDefaultBaseData(ref MsgLst, baseData.Cloudy, imformation, ref bRet);
				}
				/* 雨基本イベント情報  */
				if (baseData.Rain.Enable)
				{
					// 雨　基本イベント設定xx
					imformation = string.Format(
						ErrorMessage.ERRDLGMSG_WEATHER_RAIN,
						MachiCharDef.BaseDataPrefix + num.ToString("00"));

					this.CheckDefaultBaseData(ref MsgLst, baseData.Rain, imformation, ref bRet);
				}
				/* 大雨基本イベント情報  */
				if (baseData.HeavyRain.Enable)
				{
					// 大雨　基本イベント設定xx
					imformation = string.Format(
						ErrorMessage.ERRDLGMSG_WEATHER_HEAVYRAIN,
						MachiCharDef.BaseDataPrefix + num.ToString("00"));

					this.CheckDefaultBaseData(ref MsgLst, baseData.HeavyRain, imformation, ref bRet);
				}
				/* 雪基本イベント情報  */
				if (baseData.Snow.Enable)
				{
					// 雪　基本イベント設定xx
					imformation = string.Format(
						ErrorMessage.ERRDLGMSG_WEATHER_SNOW,
						MachiCharDef.BaseDataPrefix + num.ToString("00"));

					this.CheckDefaultBaseData(ref MsgLst, baseData.Snow, imformation, ref bRet);
				}
				/* 雷基本イベント情報  */
				if (baseData.Thunder.Enable)
				{
					// 雷　基本イベント設定xx
					imformation = string.Format(
						ErrorMessage.ERRDLGMSG_WEATHER_THUNDER,
						MachiCharDef.BaseDataPrefix + num.ToString("00"));

					this.CheckDefaultBaseData(ref MsgLst, baseData.Thunder, imformation, ref bRet);
				}

				num++;
			}

			/* 変更イベント */
			num = 1;
			// Validates the working list rather than editData.ReplaceEventList, because unsaved
			// replacement entries live only there.
			foreach (EventPanel.WeatherRepEventData repData in this.CurrentRepList)
			{
				/* 起動条件が1つも存在しない場合 */
				if (!repData.Sunny.Enable
					&& !repData.Cloudy.Enable
					&& !repData.Rain.Enable
					&& !repData.HeavyRain.Enable
					&& !repData.Snow.Enable
					&& !repData.Thunder.Enable)
				{
					// 変更イベントxxに、天候のうち1つ以上を有効にしてください。
					imformation = MachiCharDef.EventPrefix + num.ToString("00");
					MsgLst.Add(string.Format(Message.ERRMSG_EV_ANY_WEATHER_ENABLE, imformation));
					bRet = false;
				}

				/* 晴れ変更イベント情報  */
				if (repData.Sunny.Enable)
				{
					// 晴れ　変更イベント設定xx
					imformation = string.Format(
						ErrorMessage.ERRDLGMSG_WEATHER_SUNNY,
						MachiCharDef.EventPrefix + num.ToString("00"));

					this.CheckDefaultRepEventData(ref MsgLst, repData.Sunny, imformation, ref bRet);
				}
				/* 曇り変更イベント情報  */
				if (repData.Cloudy.Enable)
				{
					// 曇り　変更イベント設定xx
					imformation = string.Format(
						ErrorMessage.ERRDLGMSG_WEATHER_CLOUDY,
						MachiCharDef.EventPrefix + num.ToString("00"));

					this.CheckDefaultRepEventData(ref MsgLst, repData.Cloudy, imformation, ref bRet);
				}
				/* 雨変更イベント情報  */
				if (repData.Rain.Enable)
				{
					// 雨　変更イベント設定xx
					imformation = string.Format(
						ErrorMessage.ERRDLGMSG_WEATHER_RAIN,
						MachiCharDef.EventPrefix + num.ToString("00"));

					this.CheckDefaultRepEventData(ref MsgLst, repData.Rain, imformation, ref bRet);
				}
				/* 大雨変更イベント情報  */
				if (repData.HeavyRain.Enable)
				{
					// 大雨　変更イベント設定xx
					imformation = string.Format(
						ErrorMessage.ERRDLGMSG_WEATHER_HEAVYRAIN,
						MachiCharDef.EventPrefix + num.ToString("00"));

					this.CheckDefaultRepEventData(ref MsgLst, repData.HeavyRain, imformation, ref bRet);
				}
				/* 雪変更イベント情報  */
				if (repData.Snow.Enable)
				{
					// 雪　変更イベント設定xx
					imformation = string.Format(
						ErrorMessage.ERRDLGMSG_WEATHER_SNOW,
						MachiCharDef.EventPrefix + num.ToString("00"));

					this.CheckDefaultRepEventData(ref MsgLst, repData.Snow, imformation, ref bRet);
				}
				/* 雷変更イベント情報  */
				if (repData.Thunder.Enable)
				{
					// 雷　変更イベント設定xx
					imformation = string.Format(
						ErrorMessage.ERRDLGMSG_WEATHER_THUNDER,
						MachiCharDef.EventPrefix + num.ToString("00"));

					this.CheckDefaultRepEventData(ref MsgLst, repData.Thunder, imformation, ref bRet);
				}

				num++;
			}

			return bRet;
		}

		/// <summary>
		/// 基本イベントが有効な場合のエラー判定
		/// </summary>
		/// <param name="MsgLst"></param>
		/// <param name="baseData"></param>
		/// <param name="targetData"></param>
		/// <param name="bRet"></param>
		private void CheckDefaultBaseData(ref List<string> MsgLst, EventPanel.DefaultBaseData baseData, string targetData, ref bool bRet)
		{
			/* 固定基本イベント(スロット：マスコット)の判定 */
			if (baseData.MascotFix.Enable
				&& baseData.MascotFix.MascotData < 0)
			{
				// Only an enabled Fix-type mascot slot with a negative MascotData fails; the
				// message is built from targetData, which names the weather and entry.
				MsgLst.Add(string.Format(Message.ERRMSG_EV_ANY_BASE_FIX, targetData));
				bRet = false;
				return;
			}

		}

		/// <summary>
		/// 変更イベントが有効な場合のエラー判定
		/// </summary>
		/// <param name="MsgLst"></param>
		/// <param name="repData"></param>
		/// <param name="targetData"></param>
		/// <param name="bRet"></param>
		private void CheckDefaultRepEventData(ref List<string> MsgLst, EventPanel.DefaultRepEventData repData, string targetData, ref bool bRet)
		{
			/* 固定変更イベント(条件)の判定 */
			if (repData.RepFix.Enable
				&& repData.RepFix.ConditionList.Count <= 0)
			{
				// The two checks are independent, so one weather can add two messages, one for an
				// empty condition list and one for a negative MascotData.
				MsgLst.Add(string.Format(Message.ERRMSG_EV_ANY_REP_FIX, targetData));
				bRet = false;
			}

			/* 固定変更イベント(スロット：マスコット)の判定 */
			if (repData.RepFix.Enable
				&& repData.RepFix.RepData.MascotData < 0)
			{
				MsgLst.Add(string.Format(Message.ERRMSG_EV_ANY_BASE_FIX, targetData));
				bRet = false;
			}
		}

		/// <summary>
		/// 変更前にデータ保存を促す
		/// </summary>
		/// <returns>true:最新の編集データとして更新 / false:失敗</returns>
		public bool DataSaveNotify()
		{
			// Public entry point for callers that need pending edits stored first; it returns
			// DataSave's result, which is false when validation fails.
			return DataSave();
		}

		#endregion
	}
}
