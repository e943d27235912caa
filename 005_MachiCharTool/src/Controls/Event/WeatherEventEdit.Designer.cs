namespace MachiCharTool.Controls.Event
{
	partial class WeatherEventEdit
	{
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeatherEventEdit));
			this.boxEdit = new System.Windows.Forms.GroupBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.boxWeatherBaseEvent = new System.Windows.Forms.GroupBox();
			this.chkDefaultPriority = new System.Windows.Forms.CheckBox();
			this.btnDelDefaultData = new System.Windows.Forms.Button();
			this.btnAddDefaultData = new System.Windows.Forms.Button();
			this.tabCtrlBaseData = new System.Windows.Forms.TabControl();
			this.tabPageBaseSunny = new System.Windows.Forms.TabPage();
			this.tabBaseSunny = new BaseChildTab();
			this.tabPageBaseCloudy = new System.Windows.Forms.TabPage();
			this.tabBaseCloudy = new BaseChildTab();
			this.tabPageBaseRain = new System.Windows.Forms.TabPage();
			this.tabBaseRain = new BaseChildTab();
			this.tabPageBaseHeavyRain = new System.Windows.Forms.TabPage();
			this.tabBaseHeavyRain = new BaseChildTab();
			this.tabPageBaseSnow = new System.Windows.Forms.TabPage();
			this.tabBaseSnow = new BaseChildTab();
			this.tabPageBaseThunder = new System.Windows.Forms.TabPage();
			this.tabBaseThunder = new BaseChildTab();
			this.cmbDefaultData = new System.Windows.Forms.ComboBox();
			this.lblDefaultData = new System.Windows.Forms.Label();
			this.boxWeatherReplaceEvent = new System.Windows.Forms.GroupBox();
			this.chkChangePriority = new System.Windows.Forms.CheckBox();
			this.btnDelChangeEvent = new System.Windows.Forms.Button();
			this.btnAddChangeEvent = new System.Windows.Forms.Button();
			this.tabCtrlReplaceData = new System.Windows.Forms.TabControl();
			this.tabPageReplaceSunny = new System.Windows.Forms.TabPage();
			this.tabReplaceSunny = new ReplaceChildTab();
			this.tabpageReplaceCloudy = new System.Windows.Forms.TabPage();
			this.tabReplaceCloudy = new ReplaceChildTab();
			this.tabpageReplaceRain = new System.Windows.Forms.TabPage();
			this.tabReplaceRain = new ReplaceChildTab();
			this.tabpageReplaceHeavyRain = new System.Windows.Forms.TabPage();
			this.tabReplaceHeavyRain = new ReplaceChildTab();
			this.tabpageReplaceSnow = new System.Windows.Forms.TabPage();
			this.tabReplaceSnow = new ReplaceChildTab();
			this.tabpageReplaceThunder = new System.Windows.Forms.TabPage();
			this.tabReplaceThunder = new ReplaceChildTab();
			this.btnDown = new System.Windows.Forms.Button();
			this.btnUp = new System.Windows.Forms.Button();
			this.cmbChangeEvent = new System.Windows.Forms.ComboBox();
			this.lblChangeEvent = new System.Windows.Forms.Label();
			this.boxEdit.SuspendLayout();
			this.boxWeatherBaseEvent.SuspendLayout();
			this.tabCtrlBaseData.SuspendLayout();
			this.tabPageBaseSunny.SuspendLayout();
			this.tabPageBaseCloudy.SuspendLayout();
			this.tabPageBaseRain.SuspendLayout();
			this.tabPageBaseHeavyRain.SuspendLayout();
			this.tabPageBaseSnow.SuspendLayout();
			this.tabPageBaseThunder.SuspendLayout();
			this.boxWeatherReplaceEvent.SuspendLayout();
			this.tabCtrlReplaceData.SuspendLayout();
			this.tabPageReplaceSunny.SuspendLayout();
			this.tabpageReplaceCloudy.SuspendLayout();
			this.tabpageReplaceRain.SuspendLayout();
			this.tabpageReplaceHeavyRain.SuspendLayout();
			this.tabpageReplaceSnow.SuspendLayout();
			this.tabpageReplaceThunder.SuspendLayout();
			this.SuspendLayout();
			// 
			// boxEdit
			// 
			this.boxEdit.Controls.Add(this.btnSave);
			this.boxEdit.Controls.Add(this.boxWeatherBaseEvent);
			this.boxEdit.Controls.Add(this.boxWeatherReplaceEvent);
			resources.ApplyResources(this.boxEdit, "boxEdit");
			this.boxEdit.ForeColor = System.Drawing.Color.Black;
			this.boxEdit.Name = "boxEdit";
			this.boxEdit.TabStop = false;
			// 
			// btnSave
			// 
			resources.ApplyResources(this.btnSave, "btnSave");
			this.btnSave.Name = "btnSave";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// boxWeatherBaseEvent
			// 
			this.boxWeatherBaseEvent.Controls.Add(this.chkDefaultPriority);
			this.boxWeatherBaseEvent.Controls.Add(this.btnDelDefaultData);
			this.boxWeatherBaseEvent.Controls.Add(this.btnAddDefaultData);
			this.boxWeatherBaseEvent.Controls.Add(this.tabCtrlBaseData);
			this.boxWeatherBaseEvent.Controls.Add(this.cmbDefaultData);
			this.boxWeatherBaseEvent.Controls.Add(this.lblDefaultData);
			this.boxWeatherBaseEvent.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.boxWeatherBaseEvent, "boxWeatherBaseEvent");
			this.boxWeatherBaseEvent.Name = "boxWeatherBaseEvent";
			this.boxWeatherBaseEvent.TabStop = false;
			// 
			// chkDefaultPriority
			// 
			resources.ApplyResources(this.chkDefaultPriority, "chkDefaultPriority");
			this.chkDefaultPriority.Name = "chkDefaultPriority";
			this.chkDefaultPriority.UseVisualStyleBackColor = true;
			this.chkDefaultPriority.CheckedChanged += new System.EventHandler(this.chkDefaultPriority_CheckedChanged);
			// 
			// btnDelDefaultData
			// 
			resources.ApplyResources(this.btnDelDefaultData, "btnDelDefaultData");
			this.btnDelDefaultData.ForeColor = System.Drawing.Color.Black;
			this.btnDelDefaultData.Name = "btnDelDefaultData";
			this.btnDelDefaultData.UseVisualStyleBackColor = true;
			this.btnDelDefaultData.Click += new System.EventHandler(this.btnDelDefaultData_Click);
			// 
			// btnAddDefaultData
			// 
			resources.ApplyResources(this.btnAddDefaultData, "btnAddDefaultData");
			this.btnAddDefaultData.ForeColor = System.Drawing.Color.Black;
			this.btnAddDefaultData.Name = "btnAddDefaultData";
			this.btnAddDefaultData.UseVisualStyleBackColor = true;
			this.btnAddDefaultData.Click += new System.EventHandler(this.btnAddDefaultData_Click);
			// 
			// tabCtrlBaseData
			// 
			this.tabCtrlBaseData.Controls.Add(this.tabPageBaseSunny);
			this.tabCtrlBaseData.Controls.Add(this.tabPageBaseCloudy);
			this.tabCtrlBaseData.Controls.Add(this.tabPageBaseRain);
			this.tabCtrlBaseData.Controls.Add(this.tabPageBaseHeavyRain);
			this.tabCtrlBaseData.Controls.Add(this.tabPageBaseSnow);
			this.tabCtrlBaseData.Controls.Add(this.tabPageBaseThunder);
			resources.ApplyResources(this.tabCtrlBaseData, "tabCtrlBaseData");
			this.tabCtrlBaseData.Name = "tabCtrlBaseData";
			this.tabCtrlBaseData.SelectedIndex = 0;
			// 
			// tabPageBaseSunny
			// 
			this.tabPageBaseSunny.Controls.Add(this.tabBaseSunny);
			resources.ApplyResources(this.tabPageBaseSunny, "tabPageBaseSunny");
			this.tabPageBaseSunny.Name = "tabPageBaseSunny";
			this.tabPageBaseSunny.UseVisualStyleBackColor = true;
			// 
			// tabBaseSunny
			// 
			this.tabBaseSunny.BackColor = System.Drawing.Color.Transparent;
			this.tabBaseSunny.EditData = null;
			resources.ApplyResources(this.tabBaseSunny, "tabBaseSunny");
			this.tabBaseSunny.Name = "tabBaseSunny";
			this.tabBaseSunny.TabDisplayMode = BaseChildTab.EnumTabDisplayMode.FixOnly;
			// 
			// tabPageBaseCloudy
			// 
			this.tabPageBaseCloudy.Controls.Add(this.tabBaseCloudy);
			resources.ApplyResources(this.tabPageBaseCloudy, "tabPageBaseCloudy");
			this.tabPageBaseCloudy.Name = "tabPageBaseCloudy";
			this.tabPageBaseCloudy.UseVisualStyleBackColor = true;
			// 
			// tabBaseCloudy
			// 
			this.tabBaseCloudy.BackColor = System.Drawing.Color.Transparent;
			this.tabBaseCloudy.EditData = null;
			resources.ApplyResources(this.tabBaseCloudy, "tabBaseCloudy");
			this.tabBaseCloudy.Name = "tabBaseCloudy";
			this.tabBaseCloudy.TabDisplayMode = BaseChildTab.EnumTabDisplayMode.FixOnly;
			// 
			// tabPageBaseRain
			// 
			this.tabPageBaseRain.Controls.Add(this.tabBaseRain);
			resources.ApplyResources(this.tabPageBaseRain, "tabPageBaseRain");
			this.tabPageBaseRain.Name = "tabPageBaseRain";
			this.tabPageBaseRain.UseVisualStyleBackColor = true;
			// 
			// tabBaseRain
			// 
			this.tabBaseRain.BackColor = System.Drawing.Color.Transparent;
			this.tabBaseRain.EditData = null;
			resources.ApplyResources(this.tabBaseRain, "tabBaseRain");
			this.tabBaseRain.Name = "tabBaseRain";
			this.tabBaseRain.TabDisplayMode = BaseChildTab.EnumTabDisplayMode.FixOnly;
			// 
			// tabPageBaseHeavyRain
			// 
			this.tabPageBaseHeavyRain.Controls.Add(this.tabBaseHeavyRain);
			resources.ApplyResources(this.tabPageBaseHeavyRain, "tabPageBaseHeavyRain");
			this.tabPageBaseHeavyRain.Name = "tabPageBaseHeavyRain";
			this.tabPageBaseHeavyRain.UseVisualStyleBackColor = true;
			// 
			// tabBaseHeavyRain
			// 
			this.tabBaseHeavyRain.BackColor = System.Drawing.Color.Transparent;
			this.tabBaseHeavyRain.EditData = null;
			resources.ApplyResources(this.tabBaseHeavyRain, "tabBaseHeavyRain");
			this.tabBaseHeavyRain.Name = "tabBaseHeavyRain";
			this.tabBaseHeavyRain.TabDisplayMode = BaseChildTab.EnumTabDisplayMode.FixOnly;
			// 
			// tabPageBaseSnow
			// 
			this.tabPageBaseSnow.Controls.Add(this.tabBaseSnow);
			resources.ApplyResources(this.tabPageBaseSnow, "tabPageBaseSnow");
			this.tabPageBaseSnow.Name = "tabPageBaseSnow";
			this.tabPageBaseSnow.UseVisualStyleBackColor = true;
			// 
			// tabBaseSnow
			// 
			this.tabBaseSnow.BackColor = System.Drawing.Color.Transparent;
			this.tabBaseSnow.EditData = null;
			resources.ApplyResources(this.tabBaseSnow, "tabBaseSnow");
			this.tabBaseSnow.Name = "tabBaseSnow";
			this.tabBaseSnow.TabDisplayMode = BaseChildTab.EnumTabDisplayMode.FixOnly;
			// 
			// tabPageBaseThunder
			// 
			this.tabPageBaseThunder.Controls.Add(this.tabBaseThunder);
			resources.ApplyResources(this.tabPageBaseThunder, "tabPageBaseThunder");
			this.tabPageBaseThunder.Name = "tabPageBaseThunder";
			this.tabPageBaseThunder.UseVisualStyleBackColor = true;
			// 
			// tabBaseThunder
			// 
			this.tabBaseThunder.BackColor = System.Drawing.Color.Transparent;
			this.tabBaseThunder.EditData = null;
			resources.ApplyResources(this.tabBaseThunder, "tabBaseThunder");
			this.tabBaseThunder.Name = "tabBaseThunder";
			this.tabBaseThunder.TabDisplayMode = BaseChildTab.EnumTabDisplayMode.FixOnly;
			// 
			// cmbDefaultData
			// 
			this.cmbDefaultData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cmbDefaultData, "cmbDefaultData");
			this.cmbDefaultData.FormattingEnabled = true;
			this.cmbDefaultData.Name = "cmbDefaultData";
			this.cmbDefaultData.Sorted = true;
			this.cmbDefaultData.SelectedIndexChanged += new System.EventHandler(this.cmbDefaultData_SelectedIndexChanged);
			// 
			// lblDefaultData
			// 
			resources.ApplyResources(this.lblDefaultData, "lblDefaultData");
			this.lblDefaultData.ForeColor = System.Drawing.Color.Black;
			this.lblDefaultData.Name = "lblDefaultData";
			// 
			// boxWeatherReplaceEvent
			// 
			resources.ApplyResources(this.boxWeatherReplaceEvent, "boxWeatherReplaceEvent");
			this.boxWeatherReplaceEvent.Controls.Add(this.chkChangePriority);
			this.boxWeatherReplaceEvent.Controls.Add(this.btnDelChangeEvent);
			this.boxWeatherReplaceEvent.Controls.Add(this.btnAddChangeEvent);
			this.boxWeatherReplaceEvent.Controls.Add(this.tabCtrlReplaceData);
			this.boxWeatherReplaceEvent.Controls.Add(this.btnDown);
			this.boxWeatherReplaceEvent.Controls.Add(this.btnUp);
			this.boxWeatherReplaceEvent.Controls.Add(this.cmbChangeEvent);
			this.boxWeatherReplaceEvent.Controls.Add(this.lblChangeEvent);
			this.boxWeatherReplaceEvent.ForeColor = System.Drawing.Color.Black;
			this.boxWeatherReplaceEvent.Name = "boxWeatherReplaceEvent";
			this.boxWeatherReplaceEvent.TabStop = false;
			// 
			// chkChangePriority
			// 
			resources.ApplyResources(this.chkChangePriority, "chkChangePriority");
			this.chkChangePriority.Name = "chkChangePriority";
			this.chkChangePriority.UseVisualStyleBackColor = true;
			this.chkChangePriority.CheckedChanged += new System.EventHandler(this.chkChangePriority_CheckedChanged);
			// 
			// btnDelChangeEvent
			// 
			resources.ApplyResources(this.btnDelChangeEvent, "btnDelChangeEvent");
			this.btnDelChangeEvent.ForeColor = System.Drawing.Color.Black;
			this.btnDelChangeEvent.Name = "btnDelChangeEvent";
			this.btnDelChangeEvent.UseVisualStyleBackColor = true;
			this.btnDelChangeEvent.Click += new System.EventHandler(this.btnDelChangeEvent_Click);
			// 
			// btnAddChangeEvent
			// 
			resources.ApplyResources(this.btnAddChangeEvent, "btnAddChangeEvent");
			this.btnAddChangeEvent.ForeColor = System.Drawing.Color.Black;
			this.btnAddChangeEvent.Name = "btnAddChangeEvent";
			this.btnAddChangeEvent.UseVisualStyleBackColor = true;
			this.btnAddChangeEvent.Click += new System.EventHandler(this.btnAddChangeEvent_Click);
			// 
			// tabCtrlReplaceData
			// 
			this.tabCtrlReplaceData.Controls.Add(this.tabPageReplaceSunny);
			this.tabCtrlReplaceData.Controls.Add(this.tabpageReplaceCloudy);
			this.tabCtrlReplaceData.Controls.Add(this.tabpageReplaceRain);
			this.tabCtrlReplaceData.Controls.Add(this.tabpageReplaceHeavyRain);
			this.tabCtrlReplaceData.Controls.Add(this.tabpageReplaceSnow);
			this.tabCtrlReplaceData.Controls.Add(this.tabpageReplaceThunder);
			resources.ApplyResources(this.tabCtrlReplaceData, "tabCtrlReplaceData");
			this.tabCtrlReplaceData.Name = "tabCtrlReplaceData";
			this.tabCtrlReplaceData.SelectedIndex = 0;
			// 
			// tabPageReplaceSunny
			// 
			this.tabPageReplaceSunny.Controls.Add(this.tabReplaceSunny);
			resources.ApplyResources(this.tabPageReplaceSunny, "tabPageReplaceSunny");
			this.tabPageReplaceSunny.Name = "tabPageReplaceSunny";
			this.tabPageReplaceSunny.UseVisualStyleBackColor = true;
			// 
			// tabReplaceSunny
			// 
			this.tabReplaceSunny.BackColor = System.Drawing.Color.Transparent;
			this.tabReplaceSunny.EditData = null;
			resources.ApplyResources(this.tabReplaceSunny, "tabReplaceSunny");
			this.tabReplaceSunny.Name = "tabReplaceSunny";
			this.tabReplaceSunny.TabDisplayMode = ReplaceChildTab.EnumTabDisplayMode.FixOnly;
			// 
			// tabpageReplaceCloudy
			// 
			this.tabpageReplaceCloudy.Controls.Add(this.tabReplaceCloudy);
			resources.ApplyResources(this.tabpageReplaceCloudy, "tabpageReplaceCloudy");
			this.tabpageReplaceCloudy.Name = "tabpageReplaceCloudy";
			this.tabpageReplaceCloudy.UseVisualStyleBackColor = true;
			// 
			// tabReplaceCloudy
			// 
			this.tabReplaceCloudy.BackColor = System.Drawing.Color.Transparent;
			this.tabReplaceCloudy.EditData = null;
			resources.ApplyResources(this.tabReplaceCloudy, "tabReplaceCloudy");
			this.tabReplaceCloudy.Name = "tabReplaceCloudy";
			this.tabReplaceCloudy.TabDisplayMode = ReplaceChildTab.EnumTabDisplayMode.FixOnly;
			// 
			// tabpageReplaceRain
			// 
			this.tabpageReplaceRain.Controls.Add(this.tabReplaceRain);
			resources.ApplyResources(this.tabpageReplaceRain, "tabpageReplaceRain");
			this.tabpageReplaceRain.Name = "tabpageReplaceRain";
			this.tabpageReplaceRain.UseVisualStyleBackColor = true;
			// 
			// tabReplaceRain
			// 
			this.tabReplaceRain.BackColor = System.Drawing.Color.Transparent;
			this.tabReplaceRain.EditData = null;
			resources.ApplyResources(this.tabReplaceRain, "tabReplaceRain");
			this.tabReplaceRain.Name = "tabReplaceRain";
			this.tabReplaceRain.TabDisplayMode = ReplaceChildTab.EnumTabDisplayMode.FixOnly;
			// 
			// tabpageReplaceHeavyRain
			// 
			this.tabpageReplaceHeavyRain.Controls.Add(this.tabReplaceHeavyRain);
			resources.ApplyResources(this.tabpageReplaceHeavyRain, "tabpageReplaceHeavyRain");
			this.tabpageReplaceHeavyRain.Name = "tabpageReplaceHeavyRain";
			this.tabpageReplaceHeavyRain.UseVisualStyleBackColor = true;
			// 
			// tabReplaceHeavyRain
			// 
			this.tabReplaceHeavyRain.BackColor = System.Drawing.Color.Transparent;
			this.tabReplaceHeavyRain.EditData = null;
			resources.ApplyResources(this.tabReplaceHeavyRain, "tabReplaceHeavyRain");
			this.tabReplaceHeavyRain.Name = "tabReplaceHeavyRain";
			this.tabReplaceHeavyRain.TabDisplayMode = ReplaceChildTab.EnumTabDisplayMode.FixOnly;
			// 
			// tabpageReplaceSnow
			// 
			this.tabpageReplaceSnow.Controls.Add(this.tabReplaceSnow);
			resources.ApplyResources(this.tabpageReplaceSnow, "tabpageReplaceSnow");
			this.tabpageReplaceSnow.Name = "tabpageReplaceSnow";
			this.tabpageReplaceSnow.UseVisualStyleBackColor = true;
			// 
			// tabReplaceSnow
			// 
			this.tabReplaceSnow.BackColor = System.Drawing.Color.Transparent;
			this.tabReplaceSnow.EditData = null;
			resources.ApplyResources(this.tabReplaceSnow, "tabReplaceSnow");
			this.tabReplaceSnow.Name = "tabReplaceSnow";
			this.tabReplaceSnow.TabDisplayMode = ReplaceChildTab.EnumTabDisplayMode.FixOnly;
			// 
			// tabpageReplaceThunder
			// 
			this.tabpageReplaceThunder.Controls.Add(this.tabReplaceThunder);
			resources.ApplyResources(this.tabpageReplaceThunder, "tabpageReplaceThunder");
			this.tabpageReplaceThunder.Name = "tabpageReplaceThunder";
			this.tabpageReplaceThunder.UseVisualStyleBackColor = true;
			// 
			// tabReplaceThunder
			// 
			this.tabReplaceThunder.BackColor = System.Drawing.Color.Transparent;
			this.tabReplaceThunder.EditData = null;
			resources.ApplyResources(this.tabReplaceThunder, "tabReplaceThunder");
			this.tabReplaceThunder.Name = "tabReplaceThunder";
			this.tabReplaceThunder.TabDisplayMode = ReplaceChildTab.EnumTabDisplayMode.FixOnly;
			// 
			// btnDown
			// 
			resources.ApplyResources(this.btnDown, "btnDown");
			this.btnDown.Image = global::MachiCharTool.Properties.Resources.down;
			this.btnDown.Name = "btnDown";
			this.btnDown.UseVisualStyleBackColor = true;
			this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
			// 
			// btnUp
			// 
			resources.ApplyResources(this.btnUp, "btnUp");
			this.btnUp.Image = global::MachiCharTool.Properties.Resources.up;
			this.btnUp.Name = "btnUp";
			this.btnUp.UseVisualStyleBackColor = true;
			this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
			// 
			// cmbChangeEvent
			// 
			this.cmbChangeEvent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cmbChangeEvent, "cmbChangeEvent");
			this.cmbChangeEvent.FormattingEnabled = true;
			this.cmbChangeEvent.Name = "cmbChangeEvent";
			this.cmbChangeEvent.Sorted = true;
			this.cmbChangeEvent.SelectedIndexChanged += new System.EventHandler(this.cmbChangeEvent_SelectedIndexChanged);
			// 
			// lblChangeEvent
			// 
			resources.ApplyResources(this.lblChangeEvent, "lblChangeEvent");
			this.lblChangeEvent.ForeColor = System.Drawing.Color.Black;
			this.lblChangeEvent.Name = "lblChangeEvent";
			// 
			// WeatherEventEdit
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.boxEdit);
			this.Name = "WeatherEventEdit";
			this.boxEdit.ResumeLayout(false);
			this.boxWeatherBaseEvent.ResumeLayout(false);
			this.boxWeatherBaseEvent.PerformLayout();
			this.tabCtrlBaseData.ResumeLayout(false);
			this.tabPageBaseSunny.ResumeLayout(false);
			this.tabPageBaseCloudy.ResumeLayout(false);
			this.tabPageBaseRain.ResumeLayout(false);
			this.tabPageBaseHeavyRain.ResumeLayout(false);
			this.tabPageBaseSnow.ResumeLayout(false);
			this.tabPageBaseThunder.ResumeLayout(false);
			this.boxWeatherReplaceEvent.ResumeLayout(false);
			this.boxWeatherReplaceEvent.PerformLayout();
			this.tabCtrlReplaceData.ResumeLayout(false);
			this.tabPageReplaceSunny.ResumeLayout(false);
			this.tabpageReplaceCloudy.ResumeLayout(false);
			this.tabpageReplaceRain.ResumeLayout(false);
			this.tabpageReplaceHeavyRain.ResumeLayout(false);
			this.tabpageReplaceSnow.ResumeLayout(false);
			this.tabpageReplaceThunder.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox boxEdit;
		private System.Windows.Forms.GroupBox boxWeatherReplaceEvent;
		private System.Windows.Forms.Button btnDown;
		private System.Windows.Forms.Button btnUp;
		private System.Windows.Forms.Button btnDelChangeEvent;
		private System.Windows.Forms.Button btnAddChangeEvent;
		private System.Windows.Forms.ComboBox cmbChangeEvent;
		private System.Windows.Forms.Label lblChangeEvent;
		private System.Windows.Forms.GroupBox boxWeatherBaseEvent;
		private System.Windows.Forms.Button btnDelDefaultData;
		private System.Windows.Forms.Button btnAddDefaultData;
		private System.Windows.Forms.ComboBox cmbDefaultData;
		private System.Windows.Forms.Label lblDefaultData;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.TabControl tabCtrlReplaceData;
		private System.Windows.Forms.TabPage tabPageReplaceSunny;
		private ReplaceChildTab tabReplaceSunny;
		private System.Windows.Forms.TabPage tabpageReplaceCloudy;
		private ReplaceChildTab tabReplaceCloudy;
		private System.Windows.Forms.TabPage tabpageReplaceRain;
		private ReplaceChildTab tabReplaceRain;
		private System.Windows.Forms.TabPage tabpageReplaceHeavyRain;
		private ReplaceChildTab tabReplaceHeavyRain;
		private System.Windows.Forms.TabControl tabCtrlBaseData;
		private System.Windows.Forms.TabPage tabPageBaseSunny;
		private System.Windows.Forms.TabPage tabPageBaseCloudy;
		private BaseChildTab tabBaseCloudy;
		private System.Windows.Forms.TabPage tabPageBaseRain;
		private BaseChildTab tabBaseRain;
		private System.Windows.Forms.TabPage tabPageBaseHeavyRain;
		private BaseChildTab tabBaseHeavyRain;
		private System.Windows.Forms.CheckBox chkDefaultPriority;
		private System.Windows.Forms.CheckBox chkChangePriority;
		private System.Windows.Forms.TabPage tabPageBaseSnow;
		private BaseChildTab tabBaseSnow;
		private System.Windows.Forms.TabPage tabPageBaseThunder;
		private BaseChildTab tabBaseThunder;
		private System.Windows.Forms.TabPage tabpageReplaceSnow;
		private ReplaceChildTab tabReplaceSnow;
		private System.Windows.Forms.TabPage tabpageReplaceThunder;
		private ReplaceChildTab tabReplaceThunder;
		private BaseChildTab tabBaseSunny;
	}
}
