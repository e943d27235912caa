/*
 * Adds a condition checklist to each page of BaseChildTab and binds the pages to the slide, fixed
 * and random parts of a DuplicateDefaultRepEventData. ChangeChargeRepEventData stores the object,
 * marks it enabled when isRequired is set, passes the three RepData objects to ShowData and then
 * refills the checklists. A check made by the user writes the chosen conditions back into the
 * matching part and raises DataChanged.
 */
using System;
using System.Windows.Forms;

namespace MachiCharTool.Controls.Event
{
	/// <summary>
	/// 状態1つ分（天候、充電状態など）の変更イベントを編集するコントロール（設定ごとに条件を選ぶ）
	/// </summary>
	public class ReplaceChildTab : BaseChildTab
	{
		/// <summary>ソースデータ</summary>
		private EventPanel.DuplicateDefaultRepEventData editData = null;

		/// <summary>スライド、固定、ランダムの条件一覧</summary>
		private CheckedListBox[] lstConditions;

		/// <summary>
		/// 編集用データ
		/// </summary>
		public new EventPanel.DuplicateDefaultRepEventData EditData
		{
			get { return this.editData; }
			set { this.ChangeChargeRepEventData(value); }
		}

		public ReplaceChildTab()
		{
			// There is one checklist per base page, and Part maps indexes 0, 1 and 2 to slide,
			// fixed and random, so any index of 2 or more maps to random.
			this.lstConditions = new CheckedListBox[this.pages.Length];
			for (int i = 0; i < this.pages.Length; i++)
			{
				this.lstConditions[i] = new CheckedListBox { Dock = DockStyle.Right, Width = 130, CheckOnClick = true, IntegralHeight = false };
				this.lstConditions[i].ItemCheck += new ItemCheckEventHandler(this.lstConditions_ItemCheck);
				this.pages[i].Controls.Add(this.lstConditions[i]);
			}
		}

		/// <summary>
		/// 表示する変更イベントを切り替える（DataChanged は発生しない）
		/// </summary>
		public void ChangeChargeRepEventData(EventPanel.DuplicateDefaultRepEventData data)
		{
			this.editData = data;
			// A null value unbinds the data but leaves the previous display as it is.
			if (data == null) return;
			if (this.isRequired) this.OnEnableChanged(true);
			this.ShowData(data.Enable, data.RepSlide.RepData, data.RepFix.RepData, data.RepRandom.RepData);
			this.UpdateEventView();
		}

		/// <summary>
		/// 条件一覧を作り直し、選べるようにする
		/// </summary>
		public void UpdateEventView()
		{
			if (this.editData == null) return;
			this.ChangeEnableGridCondition(true);
			// The loading flag stops lstConditions_ItemCheck from writing back while SetConditions
			// refills the lists.
			this.loading = true;
			for (int i = 0; i < this.lstConditions.Length; i++)
			{
				EventPanel.SetConditions(this.lstConditions[i], this.Part(i).ConditionList);
			}
			this.loading = false;
		}

		/// <summary>
		/// 条件一覧の使用可否
		/// </summary>
		public void ChangeEnableGridCondition(bool enable)
		{
			foreach (CheckedListBox list in this.lstConditions) list.Enabled = enable;
		}

		private void lstConditions_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (this.loading || this.editData == null) return;
			// ItemCheck fires before the box's checked state changes, so GetConditions is also
			// given the event args that carry the new state.
			this.Part(Array.IndexOf(this.lstConditions, sender)).ConditionList = EventPanel.GetConditions((CheckedListBox)sender, e);
			this.RaiseDataChanged();
		}

		protected override void OnEnableChanged(bool enable)
		{
			this.editData.Enable = enable;
			// Outside Normal display mode, the fixed part follows the overall flag too, with its
			// own flag and its RepData flag set to the same value.
			if (this.TabDisplayMode != EnumTabDisplayMode.Normal) this.editData.RepFix.Enable = this.editData.RepFix.RepData.Enable = enable;
		}

		protected override void OnPartChanged(int index)
		{
			// The part's enable flag is copied up from its RepData, which the page editor changes.
			this.Part(index).Enable = this.Part(index).RepData.Enable;
		}

		private EventPanel.RepEventData Part(int index)
		{
			return index == 0 ? this.editData.RepSlide : index == 1 ? this.editData.RepFix : this.editData.RepRandom;
		}
	}
}
