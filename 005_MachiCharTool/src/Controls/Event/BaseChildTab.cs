/*
 * Edits one state's base event through an enable check box and three DefaultEventControl parts on
 * tabs: index 0 is slide, 1 is fix and 2 is random. EditData pushes a data object into the check
 * box and the parts through ShowData. While it does, the loading flag keeps the resulting change
 * events from writing back. User edits then flow from the check box or a part into OnEnableChanged
 * or OnPartChanged, which derived classes can override, and out through DataChanged.
 * TabDisplayMode and IsRequired change how data is written, so set them before EditData.
 */
using System;
using System.Windows.Forms;

namespace MachiCharTool.Controls.Event
{
	/// <summary>
	/// 状態1つ分（天候、充電状態など）の基本イベントを編集するコントロール
	/// </summary>
	public class BaseChildTab : UserControl
	{
		/// <summary>表示の種類</summary>
		public enum EnumTabDisplayMode
		{
			/// <summary>スライド、固定、ランダム</summary>
			Normal,
			/// <summary>固定のみ</summary>
			FixOnly,
			/// <summary>固定のみ（ポップアップ付き）</summary>
			FixPopup
		}

		#region メンバ変数
		/// <summary>ソースデータ</summary>
		private EventPanel.DuplicateDefaultBaseData editData = null;

		/// <summary>表示中は変更を通知しない</summary>
		protected bool loading = false;

		/// <summary>表示の種類</summary>
		private EnumTabDisplayMode tabDisplayMode = EnumTabDisplayMode.Normal;

		/// <summary>必ず有効な状態か</summary>
		protected bool isRequired = false;
		#endregion

		/// <summary>値変更イベント（EditData の設定では発生しない）</summary>
		public event EventHandler DataChanged;

		/// <summary>
		/// 表示の種類
		/// </summary>
		public EnumTabDisplayMode TabDisplayMode
		{
			get { return this.tabDisplayMode; }
			set
			{
				this.tabDisplayMode = value;
				// Pages are rebuilt from the pages array each time, so switching modes never loses
				// a page: Normal shows all three, and the other modes show only the fix page.
				this.tabParts.TabPages.Clear();
				if (value == EnumTabDisplayMode.Normal) this.tabParts.TabPages.AddRange(this.pages);
				else this.tabParts.TabPages.Add(this.pages[1]);
				// 固定のみの時は状態の有効チェックで固定も有効にする
				this.parts[1].IsVisibleEnable = value == EnumTabDisplayMode.Normal;
				// The fix part shows its popup setting only in FixPopup mode.
				this.parts[1].IsVisiblePopup = value == EnumTabDisplayMode.FixPopup;
			}
		}

		/// <summary>必ず有効な状態なら有効チェックを隠す</summary>
		internal bool IsRequired
		{
			set
			{
				this.isRequired = value;
				// A required state cannot be switched off, so its check box is hidden, and
				// EditData forces the state on.
				this.chkEnable.Visible = !value;
			}
		}

		/// <summary>
		/// 編集用データ
		/// </summary>
		public EventPanel.DuplicateDefaultBaseData EditData
		{
			get { return this.editData; }
			set
			{
				this.editData = value;
				// A null value is stored, but the controls keep showing the previous data.
				if (value == null) return;
				// This writes Enable as true into the data before it is shown, and also
				// MascotFix.Enable outside Normal mode. The hidden check box then appears checked
				// and the data agrees with it.
				if (this.isRequired) this.OnEnableChanged(true);
				this.ShowData(value.Enable, value.MascotSlide, value.MascotFix, value.MascotRandom);
			}
		}

		public BaseChildTab()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 表示コントロールの変更
		/// </summary>
		/// <param name="bEventChange">変更イベントならtrue</param>
		public void DispControlSetting(bool bEventChange)
		{
			// The flag is passed to all three parts; CommonEventEdit calls this with false for its
			// base tabs.
			foreach (DefaultEventControl part in this.parts) part.DispControlSetting(bEventChange);
		}

		#region イベントハンドラ
		private void chkEnable_CheckedChanged(object sender, EventArgs e)
		{
			// ShowData sets Checked itself, and this guard keeps that from writing back or raising
			// DataChanged.
			if (this.loading) return;
			this.OnEnableChanged(this.chkEnable.Checked);
			// Disabling the tabs blocks editing the parts of a disabled state; the parts' data is
			// left as it is.
			this.tabParts.Enabled = this.chkEnable.Checked;
			this.RaiseDataChanged();
		}

		private void part_DataChanged(object sender, EventArgs e)
		{
			if (this.loading) return;
			// sender is one of the three parts, so the index is 0 for slide, 1 for fix or 2 for
			// random.
			this.OnPartChanged(Array.IndexOf(this.parts, sender));
			this.RaiseDataChanged();
		}
		#endregion

		#region メソッド
		/// <summary>
		/// 状態の有効/無効をデータへ反映する
		/// </summary>
		protected virtual void OnEnableChanged(bool enable)
		{
			this.editData.Enable = enable;
			// Outside Normal mode, the fix part's Enable is kept equal to the state's Enable, so
			// turning the state off also turns the fix part off in the data.
			if (this.tabDisplayMode != EnumTabDisplayMode.Normal) this.editData.MascotFix.Enable = enable;
		}

		/// <summary>
		/// スライド(0)、固定(1)、ランダム(2)の変更をデータへ反映する
		/// </summary>
		protected virtual void OnPartChanged(int index)
		{
		}

		/// <summary>
		/// It is protected so derived tabs can report changes they make themselves.
		/// </summary>
		protected void RaiseDataChanged()
		{
			if (this.DataChanged != null) this.DataChanged(this, new EventArgs());
		}

		/// <summary>
		/// データを表示する
		/// </summary>
		protected void ShowData(bool enable, EventPanel.BaseData slide, EventPanel.BaseData fix, EventPanel.BaseData random)
		{
			// The loading flag stays set while every part receives its data, so neither handler
			// reacts. tabParts.Enabled is set here directly because the check box handler is
			// skipped.
			this.loading = true;
			this.chkEnable.Checked = enable;
			this.tabParts.Enabled = enable;
			// The part order is fixed by InitializeComponent: slide, fix, random.
			this.parts[0].EditData = slide;
			this.parts[1].EditData = fix;
			this.parts[2].EditData = random;
			this.loading = false;
		}
		#endregion

		#region コンポーネント デザイナで生成されたコード
		private System.ComponentModel.IContainer components = null;
		private CheckBox chkEnable;
		protected TabControl tabParts;
		protected TabPage[] pages;
		protected DefaultEventControl[] parts;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
				this.components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the check box, then three parts and tab pages in a loop over the names Slide,
		/// Fix and Random; each control's name and resource key derive from its name. The tab
		/// control is added before the check box, so the check box docks at the top first and the
		/// tabs fill the rest.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseChildTab));
			string[] names = { "Slide", "Fix", "Random" };
			EventPanel.BaseDataType[] types = { EventPanel.BaseDataType.Slide, EventPanel.BaseDataType.Fix, EventPanel.BaseDataType.Random };
			this.chkEnable = new System.Windows.Forms.CheckBox();
			this.tabParts = new System.Windows.Forms.TabControl();
			this.pages = new TabPage[names.Length];
			this.parts = new DefaultEventControl[names.Length];
			this.SuspendLayout();
			resources.ApplyResources(this.chkEnable, "chkEnable");
			this.chkEnable.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkEnable.Name = "chkEnable";
			this.chkEnable.UseVisualStyleBackColor = true;
			this.chkEnable.CheckedChanged += new System.EventHandler(this.chkEnable_CheckedChanged);
			this.tabParts.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabParts.Name = "tabParts";
			for (int i = 0; i < names.Length; i++)
			{
				this.parts[i] = new DefaultEventControl();
				this.parts[i].Dock = System.Windows.Forms.DockStyle.Fill;
				this.parts[i].Name = "ctrl" + names[i];
				this.parts[i].DataChanged += new System.EventHandler(this.part_DataChanged);
				this.pages[i] = new TabPage();
				resources.ApplyResources(this.pages[i], "tab" + names[i]);
				this.pages[i].Name = "tab" + names[i];
				this.pages[i].UseVisualStyleBackColor = true;
				this.pages[i].Controls.Add(this.parts[i]);
			}
			this.tabParts.TabPages.AddRange(this.pages);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.tabParts);
			this.Controls.Add(this.chkEnable);
			this.Name = "BaseChildTab";
			resources.ApplyResources(this, "$this");
			this.ResumeLayout(false);
		}
		#endregion
	}
}
