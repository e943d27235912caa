/*
 * Shows one tab per entry in Names, and each tab holds an event editor and a condition checklist.
 * The last three tabs also hold an enable check box. Each part of ShakeRepEventData is reached by
 * reflection on its name. The tab index, the index into Names, and the indexes of controls and
 * lists are therefore the same, while checks is offset by 3. Setting EditData loads every editor
 * and check box with loading set and then rebuilds the checklists. Any later edit in an editor,
 * check box or list writes into the bound data and raises DataChanged with that data as the
 * sender.
 */
using System;
using System.Windows.Forms;

namespace MachiCharTool.Controls.Event
{
	/// <summary>
	/// 揺らされた時の変更イベントを編集するコントロール（状態ごとに条件を選ぶ）
	/// </summary>
	public class ShakeEventReplaceTab : UserControl
	{
		#region メンバ変数
		/// <summary>ShakeRepEventData の要素名（タブの並び順）</summary>
		private static readonly string[] Names = { "RepSlide", "RepFix", "RepRandom", "Remove", "Evacuating", "Evacuated" };

		/// <summary>ソースデータ</summary>
		private EventPanel.ShakeRepEventData editData = null;

		/// <summary>表示中は変更を通知しない</summary>
		private bool loading = false;
		#endregion

		/// <summary>値変更イベント</summary>
		public event EventHandler DataChanged;

		/// <summary>
		/// 編集用データ（nullは無視）
		/// </summary>
		public EventPanel.ShakeRepEventData EditData
		{
			get { return this.editData; }
			set
			{
				// A null value keeps the previous data and display.
				if (value == null) return;
				this.editData = value;
				this.loading = true;
				for (int i = 0; i < Names.Length; i++)
				{
					this.controls[i].EditData = this.Part(i).RepData;
					// Only tabs 3 to 5 have a check box, and it is stored at checks[i - 3].
					if (3 <= i) this.checks[i - 3].Checked = this.Part(i).Enable;
				}
				this.SetEnabled();
				this.loading = false;
				this.UpdateEventView();
			}
		}

		public ShakeEventReplaceTab()
		{
			InitializeComponent();
			// At this point all three check boxes are unchecked, and their editors are given that
			// state.
			this.SetEnabled();
		}

		#region メソッド
		/// <summary>
		/// 表示コントロールの変更
		/// </summary>
		/// <param name="bEventChange">変更イベントならtrue</param>
		public void DispControlSetting(bool bEventChange)
		{
			for (int i = 0; i < Names.Length; i++)
			{
				this.controls[i].DispControlSetting(bEventChange);
				// InitializeComponent creates the controls from index 3 onward as EventControl, so
				// the cast holds there.
				if (3 <= i) ((EventControl)this.controls[i]).HidePopup();
			}
		}

		/// <summary>
		/// 条件一覧の使用可否
		/// </summary>
		public void ChangeEnableGridCondition(bool enable)
		{
			foreach (CheckedListBox list in this.lists) list.Enabled = enable;
		}

		/// <summary>
		/// 条件一覧を作り直し、選べるようにする
		/// </summary>
		public void UpdateEventView()
		{
			if (this.editData == null) return;
			this.ChangeEnableGridCondition(true);
			this.loading = true;
			for (int i = 0; i < Names.Length; i++) EventPanel.SetConditions(this.lists[i], this.Part(i).ConditionList);
			this.loading = false;
		}

		private EventPanel.RepEventData Part(int index)
		{
			// Each name must match a ShakeRepEventData property whose value is a RepEventData.
			return (EventPanel.RepEventData)typeof(EventPanel.ShakeRepEventData).GetProperty(Names[index]).GetValue(this.editData, null);
		}

		/// <summary>
		/// 消失、避難の編集可否をチェックに合わせる
		/// </summary>
		private void SetEnabled()
		{
			for (int i = 0; i < this.checks.Length; i++) ((EventControl)this.controls[i + 3]).ChangeStateSetting(this.checks[i].Checked);
		}

		private void RaiseDataChanged()
		{
			// The sender is the edited data object, not this control.
			if (this.DataChanged != null) this.DataChanged(this.editData, new EventArgs());
		}
		#endregion

		#region イベントハンドラ
		private void control_DataChanged(object sender, EventArgs e)
		{
			if (this.loading) return;
			// スライド、固定、ランダムは各コントロールの有効チェックに合わせる
			int index = Array.IndexOf(this.controls, sender);
			// For the first three tabs, the part's flag follows the editor's own RepData flag. The
			// last three are driven by their check boxes in check_CheckedChanged.
			if (index < 3) this.Part(index).Enable = this.Part(index).RepData.Enable;
			this.RaiseDataChanged();
		}

		private void check_CheckedChanged(object sender, EventArgs e)
		{
			// SetEnabled runs before the loading test, so the editors follow their check boxes
			// even while data is being loaded.
			this.SetEnabled();
			if (this.loading) return;
			EventPanel.RepEventData part = this.Part(Array.IndexOf(this.checks, sender) + 3);
			// Both flags are set together so they always agree for these three parts.
			part.Enable = part.RepData.Enable = ((CheckBox)sender).Checked;
			this.RaiseDataChanged();
		}

		private void list_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (this.loading) return;
			this.Part(Array.IndexOf(this.lists, sender)).ConditionList = EventPanel.GetConditions((CheckedListBox)sender, e);
			this.RaiseDataChanged();
		}
		#endregion

		#region コンポーネント デザイナで生成されたコード
		private System.ComponentModel.IContainer components = null;
		private TabControl tabCtrlReplaceData;
		private DefaultEventControl[] controls;
		private CheckBox[] checks;
		private CheckedListBox[] lists;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
				this.components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShakeEventReplaceTab));
			this.tabCtrlReplaceData = new System.Windows.Forms.TabControl();
			this.controls = new DefaultEventControl[Names.Length];
			this.checks = new CheckBox[3];
			this.lists = new CheckedListBox[Names.Length];
			this.SuspendLayout();
			this.tabCtrlReplaceData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabCtrlReplaceData.Name = "tabCtrlReplaceData";
			for (int i = 0; i < Names.Length; i++)
			{
				TabPage page = new TabPage();
				resources.ApplyResources(page, "tab" + Names[i]);
				page.Name = "tab" + Names[i];
				page.UseVisualStyleBackColor = true;
				this.controls[i] = i < 3 ? new DefaultEventControl() : new EventControl();
				this.controls[i].Dock = System.Windows.Forms.DockStyle.Fill;
				this.controls[i].Name = "ctrl" + Names[i];
				this.controls[i].DataChanged += new System.EventHandler(this.control_DataChanged);
				page.Controls.Add(this.controls[i]);
				if (3 <= i)
				{
					this.checks[i - 3] = new CheckBox();
					resources.ApplyResources(this.checks[i - 3], "chkEnable");
					this.checks[i - 3].Dock = System.Windows.Forms.DockStyle.Top;
					this.checks[i - 3].Name = "chkEnable" + Names[i];
					this.checks[i - 3].CheckedChanged += new System.EventHandler(this.check_CheckedChanged);
					page.Controls.Add(this.checks[i - 3]);
				}
				this.lists[i] = new CheckedListBox { Dock = DockStyle.Right, Width = 130, CheckOnClick = true, IntegralHeight = false, Name = "lstCondition" + Names[i] };
				this.lists[i].ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.list_ItemCheck);
				page.Controls.Add(this.lists[i]);
				this.tabCtrlReplaceData.TabPages.Add(page);
			}
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.tabCtrlReplaceData);
			this.Name = "ShakeEventReplaceTab";
			resources.ApplyResources(this, "$this");
			this.ResumeLayout(false);
		}
		#endregion
	}
}
