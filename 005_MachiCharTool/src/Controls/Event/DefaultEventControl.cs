/*
 * Edits one BaseData setting (mascot, popup, speed, enable flag) that belongs to the caller.
 * Assigning EditData copies its values into the checkbox, number box, labels and preview through
 * Redraw. Each user edit writes straight back into that same object and then raises DataChanged.
 * Redraw raises a loading flag around its own control updates, so the CheckedChanged and
 * ValueChanged handlers ignore the echoes it causes. A chosen mascot is checked against the
 * character's mascot list in DataManager before it is stored, while a chosen popup is stored as
 * picked.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MachiCharTool.Common;
using MachiCharTool.Data;
using Message = MachiCharTool.Messages.Message;

namespace MachiCharTool.Controls.Event
{
	/// <summary>
	/// スライド、固定、ランダムの設定1つ分（マスコット、速度）を編集するコントロール
	/// </summary>
	public class DefaultEventControl : UserControl
	{
		#region メンバ変数
		/// <summary>ソースデータ</summary>
		private EventPanel.BaseData editData = null;

		/// <summary>表示中は変更を通知しない</summary>
		private bool loading = false;

		/// <summary>有効チェックを表示するか</summary>
		private bool isVisibleEnable = true;
		#endregion

		/// <summary>値変更イベント</summary>
		public event EventHandler DataChanged;

		/// <summary>
		/// 編集用データ（nullなら表示を変えない）
		/// </summary>
		public EventPanel.BaseData EditData
		{
			get { return this.editData; }
			set
			{
				// A null value is stored but leaves the controls showing the previous data, and
				// the checkbox and speed handlers then stop writing.
				this.editData = value;
				if (this.editData != null) this.Redraw();
			}
		}

		/// <summary>有効チェックの表示（状態側のチェックで有効を決める時は非表示）</summary>
		internal bool IsVisibleEnable
		{
			// Kept in isVisibleEnable as well because SetEnabled treats a hidden checkbox as
			// "always enabled".
			set { this.chkEnable.Visible = this.isVisibleEnable = value; }
		}

		/// <summary>ポップアップ選択の表示</summary>
		internal bool IsVisiblePopup
		{
			set { this.lblTitlePopup.Visible = this.lblPopup.Visible = this.btnPopupRefer.Visible = value; }
		}

		public DefaultEventControl()
		{
			InitializeComponent();
			// Popup selection starts hidden; EventControl turns it back on.
			this.IsVisiblePopup = false;
		}

		/// <summary>
		/// 表示コントロールの変更
		/// </summary>
		/// <param name="bEventChange">変更イベントならtrue（条件の一覧を置くためプレビューを隠す）</param>
		public void DispControlSetting(bool bEventChange)
		{
			this.pnlAnimation.Visible = !bEventChange;
		}

		#region イベントハンドラ
		private void chkEnable_CheckedChanged(object sender, EventArgs e)
		{
			// Skips changes caused by Redraw itself and changes made before any data is attached.
			if (this.loading || this.editData == null) return;
			this.editData.Enable = this.chkEnable.Checked;
			// 速度は表示している値で始める
			if (this.editData.Enable && this.editData.Type != EventPanel.BaseDataType.Fix && this.editData.Speed == null)
				this.editData.Speed = (int)this.numSpeed.Value;
			this.SetEnabled();
			this.RaiseDataChanged();
		}

		private void numSpeed_ValueChanged(object sender, EventArgs e)
		{
			if (this.loading || this.editData == null) return;
			this.editData.Speed = (int)this.numSpeed.Value;
			this.RaiseDataChanged();
		}

		private void btnMascotRefer_Click(object sender, EventArgs e)
		{
			// The dialog opens on the current mascot number; on Cancel, or when the image check
			// fails, editData is left unchanged.
			using (Dialogs.MascotSelectDialog dialog = new Dialogs.MascotSelectDialog(this.editData.MascotData))
			{
				if (MachiCharMethod.ShowFormDialog(dialog) != DialogResult.OK) return;
				// A negative SerialNo passes the check, so clearing the mascot is allowed for
				// every type.
				if (!this.IsNecessaryMascotData(dialog.SerialNo)) return;
				this.editData.MascotData = dialog.SerialNo;
				// Redraw refreshes the number label and the preview before listeners are told.
				this.Redraw();
				this.RaiseDataChanged();
			}
		}

		private void btnPopupRefer_Click(object sender, EventArgs e)
		{
			using (Dialogs.PopupSelectDialog dialog = new Dialogs.PopupSelectDialog(this.editData.PopupData))
			{
				if (MachiCharMethod.ShowFormDialog(dialog) != DialogResult.OK) return;
				this.editData.PopupData = dialog.SerialNo;
				this.Redraw();
				this.RaiseDataChanged();
			}
		}
		#endregion

		#region メソッド
		private void RaiseDataChanged()
		{
			if (this.DataChanged != null) this.DataChanged(this, new EventArgs());
		}

		private void Redraw()
		{
			// loading stays true until the end, so the Checked and Value assignments below neither
			// write back into editData nor raise DataChanged.
			this.loading = true;
			this.chkEnable.Checked = this.editData.Enable;
			// 速度はスライドとランダムだけ
			this.lblTitleSpeed.Visible = this.numSpeed.Visible = this.editData.Type != EventPanel.BaseDataType.Fix;
			// A missing speed shows as 100. A stored speed above the box's Maximum (200, set in
			// InitializeComponent) is clamped, e.g. 250 shows as 200, because NumericUpDown throws
			// on a value above Maximum. Since loading is set, the clamped value is not written
			// back.
			this.numSpeed.Value = Math.Min(this.numSpeed.Maximum, this.editData.Speed ?? 100);
			// Numbers show with two digits, e.g. 3 as "03"; the unset value -1 shows as "--".
			this.lblMascot.Text = 0 <= this.editData.MascotData ? this.editData.MascotData.ToString("00") : "--";
			this.lblPopup.Text = 0 <= this.editData.PopupData ? this.editData.PopupData.ToString("00") : "--";
			MascotData mascot = FindMascot(this.editData.MascotData);
			// The preview plays the mascot's center animation images; an unknown mascot or one
			// without center animation clears it.
			this.pnlAnimation.FileNames = mascot != null && mascot.AnimationInfo.center != null ? mascot.AnimationInfo.center.ImageList.ToArray() : null;
			this.SetEnabled();
			this.loading = false;
		}

		/// <summary>
		/// 有効チェックがある時はチェックに合わせて入力を切り替える
		/// </summary>
		private void SetEnabled()
		{
			// With the checkbox hidden the inputs stay enabled whatever Enable holds, leaving
			// enablement to the parent, as in EventControl.
			bool enable = !this.isVisibleEnable || this.editData.Enable;
			this.btnMascotRefer.Enabled = this.numSpeed.Enabled = this.btnPopupRefer.Enabled = enable;
		}

		private static MascotData FindMascot(int serialNo)
		{
			// Mascots are matched on their two-digit serial text, so serialNo 5 looks for "05"; no
			// match gives null.
			return DataManager.Instance.EditCharData.Detail.MascotData.FirstOrDefault(x => x.SerialNo == serialNo.ToString("00"));
		}

		/// <summary>
		/// 設定に要る画像がマスコットにあるか（固定は中央、スライドとランダムは左右）
		/// </summary>
		private bool IsNecessaryMascotData(int serialNo)
		{
			// A negative number means "no mascot" and needs no images.
			if (serialNo < 0) return true;
			MascotData mascot = FindMascot(serialNo);
			bool isFix = this.editData.Type == EventPanel.BaseDataType.Fix;
			// Fix needs at least one center image; Slide and Random need both left and right
			// images. A mascot that is not found also fails, and the error box then names the
			// missing images for the type.
			if (mascot != null && (isFix
				? mascot.AnimationInfo.center != null && 0 < mascot.AnimationInfo.center.ImageList.Count
				: mascot.AnimationInfo.left != null && 0 < mascot.AnimationInfo.left.ImageList.Count
					&& mascot.AnimationInfo.right != null && 0 < mascot.AnimationInfo.right.ImageList.Count))
			{
				return true;
			}
			MachiCharMethod.ShowMessageBox(isFix ? Message.ERRMSG_EV_NO_FIX_IMAGE : Message.ERRMSG_EV_NO_SLIDE_IMAGE, Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
			return false;
		}
		#endregion

		#region コンポーネント デザイナで生成されたコード
		private System.ComponentModel.IContainer components = null;
		private CheckBox chkEnable;
		private Label lblTitleMascot;
		private Label lblMascot;
		private Button btnMascotRefer;
		private Label lblTitleSpeed;
		private NumericUpDown numSpeed;
		private Label lblTitlePopup;
		private Label lblPopup;
		private Button btnPopupRefer;
		private VoiceEvent.AnimationPanel pnlAnimation;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
				this.components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DefaultEventControl));
			this.chkEnable = new System.Windows.Forms.CheckBox();
			this.lblTitleMascot = new System.Windows.Forms.Label();
			this.lblMascot = new System.Windows.Forms.Label();
			this.btnMascotRefer = new System.Windows.Forms.Button();
			this.lblTitleSpeed = new System.Windows.Forms.Label();
			this.numSpeed = new System.Windows.Forms.NumericUpDown();
			this.lblTitlePopup = new System.Windows.Forms.Label();
			this.lblPopup = new System.Windows.Forms.Label();
			this.btnPopupRefer = new System.Windows.Forms.Button();
			this.pnlAnimation = new MachiCharTool.Controls.VoiceEvent.AnimationPanel();
			((System.ComponentModel.ISupportInitialize)(this.numSpeed)).BeginInit();
			this.SuspendLayout();
			resources.ApplyResources(this.chkEnable, "chkEnable");
			this.chkEnable.Name = "chkEnable";
			this.chkEnable.UseVisualStyleBackColor = true;
			this.chkEnable.CheckedChanged += new System.EventHandler(this.chkEnable_CheckedChanged);
			resources.ApplyResources(this.lblTitleMascot, "lblTitleMascot");
			this.lblTitleMascot.Name = "lblTitleMascot";
			this.lblMascot.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.lblMascot, "lblMascot");
			this.lblMascot.Name = "lblMascot";
			resources.ApplyResources(this.btnMascotRefer, "btnMascotRefer");
			this.btnMascotRefer.Name = "btnMascotRefer";
			this.btnMascotRefer.UseVisualStyleBackColor = true;
			this.btnMascotRefer.Click += new System.EventHandler(this.btnMascotRefer_Click);
			resources.ApplyResources(this.lblTitleSpeed, "lblTitleSpeed");
			this.lblTitleSpeed.Name = "lblTitleSpeed";
			resources.ApplyResources(this.numSpeed, "numSpeed");
			this.numSpeed.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
			this.numSpeed.Name = "numSpeed";
			this.numSpeed.ValueChanged += new System.EventHandler(this.numSpeed_ValueChanged);
			resources.ApplyResources(this.lblTitlePopup, "lblTitlePopup");
			this.lblTitlePopup.Name = "lblTitlePopup";
			this.lblPopup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.lblPopup, "lblPopup");
			this.lblPopup.Name = "lblPopup";
			resources.ApplyResources(this.btnPopupRefer, "btnPopupRefer");
			this.btnPopupRefer.Name = "btnPopupRefer";
			this.btnPopupRefer.UseVisualStyleBackColor = true;
			this.btnPopupRefer.Click += new System.EventHandler(this.btnPopupRefer_Click);
			this.pnlAnimation.BackColor = System.Drawing.Color.Transparent;
			this.pnlAnimation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlAnimation.FileNames = null;
			this.pnlAnimation.IsDoAnimation = false;
			resources.ApplyResources(this.pnlAnimation, "pnlAnimation");
			this.pnlAnimation.Name = "pnlAnimation";
			this.pnlAnimation.TabStop = false;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.chkEnable);
			this.Controls.Add(this.lblTitleMascot);
			this.Controls.Add(this.lblMascot);
			this.Controls.Add(this.btnMascotRefer);
			this.Controls.Add(this.lblTitleSpeed);
			this.Controls.Add(this.numSpeed);
			this.Controls.Add(this.lblTitlePopup);
			this.Controls.Add(this.lblPopup);
			this.Controls.Add(this.btnPopupRefer);
			this.Controls.Add(this.pnlAnimation);
			this.Name = "DefaultEventControl";
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this.numSpeed)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
