/*
 * Edits one ShakeBaseData through six tabs: three DefaultEventControl editors for the slide, fix
 * and random members, and three EventControl editors, each with an enable checkbox, for Remove,
 * Evacuating and Evacuated. Assigning EditData hands each member to its editor and mirrors the
 * three Enable flags onto the checkboxes. When an editor reports a change, its handler copies that
 * editor's EditData back into the shared ShakeBaseData and raises this control's DataChanged with
 * that object as sender. Checkbox changes write the Enable flag, switch the matching editor and
 * report only real changes. EditData must be set before any editor or checkbox change arrives,
 * because every handler writes into it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using static MachiCharTool.Controls.Event.EventPanel;


namespace MachiCharTool.Controls.Event
{
	/// <summary>
	/// 揺らされた時の状態を編集するコントロール
	/// </summary>
	public class ShakeEventBaseTab : UserControl
	{
		#region メンバ変数
		/// <summary>ソースデータ</summary>
		private ShakeBaseData editData = null;

		#endregion

		#region 親/子間通信用
		/// <summary>値変更イベント</summary>
		public event EventHandler DataChanged;
		#endregion

		#region プロパティ
		/// <summary>
		/// 編集用データ
		/// </summary>
		public ShakeBaseData EditData
		{
			// Returns the same object the handlers write into, so a parent holding it sees each
			// edit without reading it again.
			get { return this.editData; }
			set 
			{
				// A null value is ignored and the previous data and editors stay as they were, so
				// once set, editData never goes back to null through this setter.
				if( value == null )
					return;

				// The constructor has already attached one handler per editor. Removing them first
				// keeps any DataChanged an editor raises while taking its new data from being
				// written back or forwarded. The matching += lines below restore exactly one
				// subscription each, because -= with a new delegate of the same target and method
				// removes the equal one.
				this.editData = value;

				// DataChanged無効
				this.ctrlDefaultEventSlide.DataChanged -= new EventHandler(this.ctrlDefaultEventSlide_DataChanged);
				this.ctrlDefaultEventFix.DataChanged -= new EventHandler(this.ctrlDefaultEventFix_DataChanged);
				this.ctrlDefaultEventRandom.DataChanged -= new EventHandler(this.ctrlDefaultEventRandom_DataChanged);
				this.ctrlEventRemove.DataChanged -= new EventHandler(this.ctrlEventRemove_DataChanged);
				this.ctrlEventEvacuating.DataChanged -= new EventHandler(this.ctrlEventEvacuating_DataChanged);
				this.ctrlEventEvacuated.DataChanged -= new EventHandler(this.ctrlEventEvacuated_DataChanged);

				// データ代入
				this.ctrlDefaultEventFix.EditData = value.MascotFix;
				this.ctrlDefaultEventSlide.EditData = value.MascotSlide;
				this.ctrlDefaultEventRandom.EditData = value.MascotRandom;
				this.ctrlEventRemove.EditData = value.Remove;
				this.ctrlEventEvacuating.EditData = value.Evacuating;
				this.ctrlEventEvacuated.EditData = value.Evacuated;

				// The checkbox handlers stay attached; showing the loaded Enable flag only switches
				// the editors and raises no DataChanged.
				this.SetEnabled();

				// DataChanged有効
				this.ctrlDefaultEventSlide.DataChanged += new EventHandler(this.ctrlDefaultEventSlide_DataChanged);
				this.ctrlDefaultEventFix.DataChanged += new EventHandler(this.ctrlDefaultEventFix_DataChanged);
				this.ctrlDefaultEventRandom.DataChanged += new EventHandler(this.ctrlDefaultEventRandom_DataChanged);
				this.ctrlEventRemove.DataChanged += new EventHandler(this.ctrlEventRemove_DataChanged);
				this.ctrlEventEvacuating.DataChanged += new EventHandler(this.ctrlEventEvacuating_DataChanged);
				this.ctrlEventEvacuated.DataChanged += new EventHandler(this.ctrlEventEvacuated_DataChanged);
			}
		}
		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ShakeEventBaseTab()
		{
			// InitializeComponent also attaches the three checkbox CheckedChanged handlers, before
			// editData exists.
			InitializeComponent();

			// The three default-event editors start with the false display flag, the same flag
			// that DispControlSetting passes down later.
			this.ctrlDefaultEventSlide.DispControlSetting(false);
			this.ctrlDefaultEventFix.DispControlSetting(false);
			this.ctrlDefaultEventRandom.DispControlSetting(false);

			// editData is still null here, so SetEnabled takes its else branch and disables the
			// three EventControl editors without touching the checkboxes.
			this.SetEnabled();

			// DataChanged有効
			this.ctrlDefaultEventSlide.DataChanged += new EventHandler(this.ctrlDefaultEventSlide_DataChanged);
			this.ctrlDefaultEventFix.DataChanged += new EventHandler(this.ctrlDefaultEventFix_DataChanged);
			this.ctrlDefaultEventRandom.DataChanged += new EventHandler(this.ctrlDefaultEventRandom_DataChanged);
			this.ctrlEventRemove.DataChanged += new EventHandler(this.ctrlEventRemove_DataChanged);
			this.ctrlEventEvacuating.DataChanged += new EventHandler(this.ctrlEventEvacuating_DataChanged);
			this.ctrlEventEvacuated.DataChanged += new EventHandler(this.ctrlEventEvacuated_DataChanged);
		}
		#endregion

		#region イベント
		#region private(内部)
		/// <summary>
		/// スライドイベントの編集後ステータス
		/// </summary>
		private void ctrlDefaultEventSlide_DataChanged(object sender, EventArgs e)
		{
			// データセット
			this.editData.MascotSlide = this.ctrlDefaultEventSlide.EditData;

			// The sender is the whole ShakeBaseData, not this control, so listeners receive the
			// edited data; every handler below follows the same pattern.
			if (this.DataChanged != null)
				this.DataChanged(this.editData, e);
		}

		/// <summary>
		/// 固定イベントの編集後ステータス
		/// </summary>
		private void ctrlDefaultEventFix_DataChanged(object sender, EventArgs e)
		{
			// データセット
			this.editData.MascotFix = this.ctrlDefaultEventFix.EditData;

			if (this.DataChanged != null)
				this.DataChanged(this.editData, e);
		}

		/// <summary>
		/// ランダムイベントの編集後ステータス
		/// </summary>
		private void ctrlDefaultEventRandom_DataChanged(object sender, EventArgs e)
		{
			// データセット
			this.editData.MascotRandom = this.ctrlDefaultEventRandom.EditData;

			if (this.DataChanged != null)
				this.DataChanged(this.editData, e);
		}

		#region 各ステータス
		/// <summary>
		/// 消失開始
		/// </summary>
		private void ctrlEventRemove_DataChanged(object sender, EventArgs e)
		{
			// データセット
			this.editData.Remove = this.ctrlEventRemove.EditData;

			if (this.DataChanged != null)
				this.DataChanged(this.editData, e);
		}

		/// <summary>
		/// 避難開始
		/// </summary>
		private void ctrlEventEvacuating_DataChanged(object sender, EventArgs e)
		{
			// データセット
			this.editData.Evacuating = this.ctrlEventEvacuating.EditData;

			if (this.DataChanged != null)
				this.DataChanged(this.editData, e);
		}

		/// <summary>
		/// 避難完了
		/// </summary>
		private void ctrlEventEvacuated_DataChanged(object sender, EventArgs e)
		{
			// データセット
			this.editData.Evacuated = this.ctrlEventEvacuated.EditData;

			if (this.DataChanged != null)
				this.DataChanged(this.editData, e);
		}
		#endregion
		#endregion
		#endregion

		#region メソッド
		#region public
		/// <summary>
		/// チェックの有効/無効ステータスを設定する
		/// </summary>
		private void chkEnableRemove_CheckedChanged(object sender, EventArgs e)
		{
			// Example: the user clears the box while Remove.Enable is true. changed is true, the
			// flag becomes false, the editor is switched off and DataChanged is raised. When
			// SetEnabled loads Enable = true into a cleared box, the event still fires, but
			// changed is false, so only the editor switches.
			bool bEnable = this.chkEnableRemove.Checked;

			// The Enable flag is kept in the data and the editor state is changed together, so the
			// saved flag and the shown state match. Only a real change of the flag is reported.
			bool changed = this.editData.Remove.Enable != bEnable;
			this.editData.Remove.Enable = bEnable;
			this.ctrlEventRemove.ChangeStateSetting(bEnable);

			if( changed && this.DataChanged != null )
				this.DataChanged(this.editData, e);
		}

		/// <summary>
		/// チェックの有効/無効ステータスを設定する
		/// </summary>
		private void chkEnableEvacuating_CheckedChanged(object sender, EventArgs e)
		{
			// Same steps as the Remove handler, applied to the Evacuating member and its editor.
			bool bEnable = this.chkEnableEvacuating.Checked;

			bool changed = this.editData.Evacuating.Enable != bEnable;
			this.editData.Evacuating.Enable = bEnable;
			this.ctrlEventEvacuating.ChangeStateSetting(bEnable);

			if( changed && this.DataChanged != null )
				this.DataChanged(this.editData, e);
		}

		/// <summary>
		/// チェックの有効/無効ステータスを設定する
		/// </summary>
		private void chkEnableEvacuated_CheckedChanged(object sender, EventArgs e)
		{
			// Same steps as the Remove handler, applied to the Evacuated member and its editor.
			bool bEnable = this.chkEnableEvacuated.Checked;

			bool changed = this.editData.Evacuated.Enable != bEnable;
			this.editData.Evacuated.Enable = bEnable;
			this.ctrlEventEvacuated.ChangeStateSetting(bEnable);

			if( changed && this.DataChanged != null )
				this.DataChanged(this.editData, e);
		}

		/// <summary>
		/// 可能、不可能の設定を行う
		/// </summary>
		private void SetEnabled()
		{
			// With data, the editors are switched only indirectly. Assigning Checked reaches
			// ChangeStateSetting through the CheckedChanged handlers, which WinForms raises only
			// when the new value differs from the current one.
			if( this.editData != null )
			{
				this.chkEnableRemove.Checked = this.editData.Remove.Enable;
				this.chkEnableEvacuating.Checked = this.editData.Evacuating.Enable;
				this.chkEnableEvacuated.Checked = this.editData.Evacuated.Enable;
			}
			else
			{
				// Without data, the checkboxes are left as they are and only the three editors are
				// disabled.
				this.ctrlEventRemove.ChangeStateSetting(false);
				this.ctrlEventEvacuating.ChangeStateSetting(false);
				this.ctrlEventEvacuated.ChangeStateSetting(false);
			}
		}

		/// <summary>
		/// 表示コントロールの変更
		/// </summary>
		/// <param name="bEventChange">イベント実装ならtrue</param>
		public void DispControlSetting(bool bEventChange)
		{
			// The flag goes only to the three default-event editors. The three EventControl
			// editors take no flag and only have their popups hidden.
			this.ctrlDefaultEventSlide.DispControlSetting(bEventChange);
			this.ctrlDefaultEventFix.DispControlSetting(bEventChange);
			this.ctrlDefaultEventRandom.DispControlSetting(bEventChange);
			this.ctrlEventEvacuated.HidePopup();
			this.ctrlEventEvacuating.HidePopup();
			this.ctrlEventRemove.HidePopup();
		}
		#endregion
		#endregion

		#region コードVisual Studioデザイナで生成されたコード
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Tabs one to three each hold a DefaultEventControl. Tabs four to six each hold an enable
		/// checkbox and the EventControl it switches.
		/// </summary>
		private TabControl tabCtrlBaseData;
		private TabPage tabBaseSlide;
		private DefaultEventControl ctrlDefaultEventSlide;
		private TabPage tabBaseFix;
		private DefaultEventControl ctrlDefaultEventFix;
		private System.Windows.Forms.TabPage tabBaseRandom;
		private DefaultEventControl ctrlDefaultEventRandom;
		private System.Windows.Forms.TabPage tabBaseRemove;
		private System.Windows.Forms.TabPage tabBaseEvacuating;
		private System.Windows.Forms.TabPage tabBaseEvacuated;
		private EventControl ctrlEventRemove;
		private EventControl ctrlEventEvacuating;
		private EventControl ctrlEventEvacuated;
		private System.Windows.Forms.CheckBox chkEnableRemove;
		private System.Windows.Forms.CheckBox chkEnableEvacuating;
		private System.Windows.Forms.CheckBox chkEnableEvacuated;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true</param>
		protected override void Dispose(bool disposing)
		{
			// components is disposed only when disposing is true. The child controls added to
			// Controls are disposed by base.Dispose.
			if( disposing && this.components != null )
				this.components.Dispose();

			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShakeEventBaseTab));
            this.tabCtrlBaseData = new System.Windows.Forms.TabControl();
            this.tabBaseSlide = new System.Windows.Forms.TabPage();
            this.ctrlDefaultEventSlide = new MachiCharTool.Controls.Event.DefaultEventControl();
            this.tabBaseFix = new System.Windows.Forms.TabPage();
            this.ctrlDefaultEventFix = new MachiCharTool.Controls.Event.DefaultEventControl();
            this.tabBaseRandom = new System.Windows.Forms.TabPage();
            this.ctrlDefaultEventRandom = new MachiCharTool.Controls.Event.DefaultEventControl();
            this.tabBaseRemove = new System.Windows.Forms.TabPage();
            this.chkEnableRemove = new System.Windows.Forms.CheckBox();
            this.ctrlEventRemove = new MachiCharTool.Controls.Event.EventControl();
            this.tabBaseEvacuating = new System.Windows.Forms.TabPage();
            this.chkEnableEvacuating = new System.Windows.Forms.CheckBox();
            this.ctrlEventEvacuating = new MachiCharTool.Controls.Event.EventControl();
            this.tabBaseEvacuated = new System.Windows.Forms.TabPage();
            this.chkEnableEvacuated = new System.Windows.Forms.CheckBox();
            this.ctrlEventEvacuated = new MachiCharTool.Controls.Event.EventControl();
            this.tabCtrlBaseData.SuspendLayout();
            this.tabBaseSlide.SuspendLayout();
            this.tabBaseFix.SuspendLayout();
            this.tabBaseRandom.SuspendLayout();
            this.tabBaseRemove.SuspendLayout();
            this.tabBaseEvacuating.SuspendLayout();
            this.tabBaseEvacuated.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabCtrlBaseData
            // 
            this.tabCtrlBaseData.Controls.Add(this.tabBaseSlide);
            this.tabCtrlBaseData.Controls.Add(this.tabBaseFix);
            this.tabCtrlBaseData.Controls.Add(this.tabBaseRandom);
            this.tabCtrlBaseData.Controls.Add(this.tabBaseRemove);
            this.tabCtrlBaseData.Controls.Add(this.tabBaseEvacuating);
            this.tabCtrlBaseData.Controls.Add(this.tabBaseEvacuated);
            resources.ApplyResources(this.tabCtrlBaseData, "tabCtrlBaseData");
            this.tabCtrlBaseData.Name = "tabCtrlBaseData";
            this.tabCtrlBaseData.SelectedIndex = 0;
            // 
            // tabBaseSlide
            // 
            this.tabBaseSlide.BackColor = System.Drawing.Color.White;
            this.tabBaseSlide.Controls.Add(this.ctrlDefaultEventSlide);
            resources.ApplyResources(this.tabBaseSlide, "tabBaseSlide");
            this.tabBaseSlide.Name = "tabBaseSlide";
            this.tabBaseSlide.UseVisualStyleBackColor = true;
            // 
            // ctrlDefaultEventSlide
            // 
            this.ctrlDefaultEventSlide.EditData = null;
            resources.ApplyResources(this.ctrlDefaultEventSlide, "ctrlDefaultEventSlide");
            this.ctrlDefaultEventSlide.Name = "ctrlDefaultEventSlide";
            // 
            // tabBaseFix
            // 
            this.tabBaseFix.BackColor = System.Drawing.Color.White;
            this.tabBaseFix.Controls.Add(this.ctrlDefaultEventFix);
            resources.ApplyResources(this.tabBaseFix, "tabBaseFix");
            this.tabBaseFix.Name = "tabBaseFix";
            this.tabBaseFix.UseVisualStyleBackColor = true;
            // 
            // ctrlDefaultEventFix
            // 
            this.ctrlDefaultEventFix.EditData = null;
            resources.ApplyResources(this.ctrlDefaultEventFix, "ctrlDefaultEventFix");
            this.ctrlDefaultEventFix.Name = "ctrlDefaultEventFix";
            // 
            // tabBaseRandom
            // 
            this.tabBaseRandom.BackColor = System.Drawing.Color.White;
            this.tabBaseRandom.Controls.Add(this.ctrlDefaultEventRandom);
            resources.ApplyResources(this.tabBaseRandom, "tabBaseRandom");
            this.tabBaseRandom.Name = "tabBaseRandom";
            this.tabBaseRandom.UseVisualStyleBackColor = true;
            // 
            // ctrlDefaultEventRandom
            // 
            this.ctrlDefaultEventRandom.EditData = null;
            resources.ApplyResources(this.ctrlDefaultEventRandom, "ctrlDefaultEventRandom");
            this.ctrlDefaultEventRandom.Name = "ctrlDefaultEventRandom";
            // 
            // tabBaseRemove
            // 
            this.tabBaseRemove.Controls.Add(this.chkEnableRemove);
            this.tabBaseRemove.Controls.Add(this.ctrlEventRemove);
            resources.ApplyResources(this.tabBaseRemove, "tabBaseRemove");
            this.tabBaseRemove.Name = "tabBaseRemove";
            this.tabBaseRemove.UseVisualStyleBackColor = true;
            // 
            // chkEnableRemove
            // 
            resources.ApplyResources(this.chkEnableRemove, "chkEnableRemove");
            this.chkEnableRemove.Name = "chkEnableRemove";
            this.chkEnableRemove.UseVisualStyleBackColor = true;
            this.chkEnableRemove.CheckedChanged += new System.EventHandler(this.chkEnableRemove_CheckedChanged);
            // 
            // ctrlEventRemove
            // 
            this.ctrlEventRemove.EditData = null;
            resources.ApplyResources(this.ctrlEventRemove, "ctrlEventRemove");
            this.ctrlEventRemove.Name = "ctrlEventRemove";
            // 
            // tabBaseEvacuating
            // 
            this.tabBaseEvacuating.Controls.Add(this.chkEnableEvacuating);
            this.tabBaseEvacuating.Controls.Add(this.ctrlEventEvacuating);
            resources.ApplyResources(this.tabBaseEvacuating, "tabBaseEvacuating");
            this.tabBaseEvacuating.Name = "tabBaseEvacuating";
            this.tabBaseEvacuating.UseVisualStyleBackColor = true;
            // 
            // chkEnableEvacuating
            // 
            resources.ApplyResources(this.chkEnableEvacuating, "chkEnableEvacuating");
            this.chkEnableEvacuating.Name = "chkEnableEvacuating";
            this.chkEnableEvacuating.UseVisualStyleBackColor = true;
            this.chkEnableEvacuating.CheckedChanged += new System.EventHandler(this.chkEnableEvacuating_CheckedChanged);
            // 
            // ctrlEventEvacuating
            // 
            this.ctrlEventEvacuating.EditData = null;
            resources.ApplyResources(this.ctrlEventEvacuating, "ctrlEventEvacuating");
            this.ctrlEventEvacuating.Name = "ctrlEventEvacuating";
            // 
            // tabBaseEvacuated
            // 
            this.tabBaseEvacuated.Controls.Add(this.chkEnableEvacuated);
            this.tabBaseEvacuated.Controls.Add(this.ctrlEventEvacuated);
            resources.ApplyResources(this.tabBaseEvacuated, "tabBaseEvacuated");
            this.tabBaseEvacuated.Name = "tabBaseEvacuated";
            this.tabBaseEvacuated.UseVisualStyleBackColor = true;
            // 
            // chkEnableEvacuated
            // 
            resources.ApplyResources(this.chkEnableEvacuated, "chkEnableEvacuated");
            this.chkEnableEvacuated.Name = "chkEnableEvacuated";
            this.chkEnableEvacuated.UseVisualStyleBackColor = true;
            this.chkEnableEvacuated.CheckedChanged += new System.EventHandler(this.chkEnableEvacuated_CheckedChanged);
            // 
            // ctrlEventEvacuated
            // 
            this.ctrlEventEvacuated.EditData = null;
            resources.ApplyResources(this.ctrlEventEvacuated, "ctrlEventEvacuated");
            this.ctrlEventEvacuated.Name = "ctrlEventEvacuated";
            // 
            // ShakeEventBaseTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tabCtrlBaseData);
            this.Name = "ShakeEventBaseTab";
            this.tabCtrlBaseData.ResumeLayout(false);
            this.tabBaseSlide.ResumeLayout(false);
            this.tabBaseFix.ResumeLayout(false);
            this.tabBaseRandom.ResumeLayout(false);
            this.tabBaseRemove.ResumeLayout(false);
            this.tabBaseRemove.PerformLayout();
            this.tabBaseEvacuating.ResumeLayout(false);
            this.tabBaseEvacuating.PerformLayout();
            this.tabBaseEvacuated.ResumeLayout(false);
            this.tabBaseEvacuated.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
