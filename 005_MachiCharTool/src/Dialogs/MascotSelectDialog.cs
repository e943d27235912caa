/*
 * Modal mascot picker. Load adds a "none" row followed by one row per mascot and selects the row
 * for the serial number given to the constructor. Clicks and Up/Down keys go through cont_Click,
 * which moves the highlight and updates serialNo. The caller reads SerialNo after OK; -1 means
 * none.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MachiCharTool.Controls;
using MachiCharTool.Controls.BlankItem;
using MachiCharTool.Controls.Mascot;
using MachiCharTool.Data;
using Message = MachiCharTool.Messages.Message;

#endregion

namespace MachiCharTool.Dialogs
{
	/// <summary>
	/// マスコットを選択するダイアログ（先頭の行は「なし」）
	/// </summary>
	public class MascotSelectDialog : Form
	{
		/// <summary>
		/// -1 means no row is highlighted yet, so the first cont_Click has nothing to unselect.
		/// </summary>
		private int selectedIndex = -1;
		private int serialNo = -1;

		private IContainer components;
		private ControlList lstMascot;
		private Button btnOK;
		private Button btnCancel;

		/// <summary>
		/// 選択されたマスコットの番号（なしは-1）
		/// </summary>
		public int SerialNo { get { return serialNo; } }

		#region constructor
		public MascotSelectDialog(int initialSerialNo)
		{
			InitializeComponent();
			// Set before Load runs, so Load can use it to preselect a row.
			serialNo = initialSerialNo;
			Icon = Properties.Resources.old_machichartoolicon;
			// マスコットは100件までなのでページ移動はしない
			lstMascot.IsVisibleNextViewButton = false;
			lstMascot.IsVisiblePrevViewButton = false;
		}
		#endregion

		/// <summary>
		/// マスコット選択フォーム_ロード
		/// </summary>
		private void MascotSelectDialog_Load(object sender, EventArgs e)
		{
			// With no mascots, the blank row shows a smaller regular-weight message in place of
			// the bold one.
			bool hasData = 0 < DataManager.Instance.EditCharData.Detail.MascotData.Count;
			BlankData blankData = hasData
				? new BlankData() { Font = new Font(this.Font.Name, this.Font.Size + 4, FontStyle.Bold), Text = Message.LBL_BLANK_EXISTDATA }
				: new BlankData() { Font = new Font(this.Font.Name, this.Font.Size + 2, FontStyle.Regular), Text = string.Format(Message.LBL_BLANK_NODATA, Message.MASCOT_CONTENT_NAME) };
			// An empty information string hides the information label for the blank row.
			this.AddItem(new BlankItem() { Data = blankData }, string.Empty).AdjustContentCenter();

			foreach (MascotData data in DataManager.Instance.EditCharData.Detail.MascotData)
			{
				this.AddItem(new MascotItem() { EditData = data }, data.SerialNo);
			}

			// 以前選択したものを選択状態にする（無ければ「なし」）
			int index = DataManager.Instance.EditCharData.Detail.MascotData.FindIndex(tmpData => serialNo == int.Parse(tmpData.SerialNo));
			// Mascot i sits at list index i + 1. FindIndex returns -1 when no serial matches, so
			// +1 falls back to the "none" row at 0.
			this.cont_Click(this.lstMascot.Items[index + 1], null);
		}

		#region コントロールリストイベント
		private void cont_Click(object sender, EventArgs e)
		{
			ControlContainer sel = (ControlContainer)sender;
			sel.Focus();

			int index = this.lstMascot.Items.IndexOf(sel);
			// Clicking the row that is already selected only refocuses it.
			if (index != this.selectedIndex)
			{
				if (0 <= this.selectedIndex)
				{
					((ControlContainer)this.lstMascot.Items[this.selectedIndex]).IsSelected = false;
				}
				sel.IsSelected = true;
				this.selectedIndex = index;
				// Selecting the blank row yields -1, because only MascotItem contents carry a serial.
				this.serialNo = sel.Content is MascotItem ? int.Parse(((MascotItem)sel.Content).EditData.SerialNo) : -1;
			}
		}

		private void cont_KeyDown(object sender, KeyEventArgs e)
		{
			// A key press on a row that is not selected only returns focus to the list.
			if (!((SelectableControl)sender).IsSelected)
			{
				this.lstMascot.ReFocus(null, null);
				return;
			}

			// Up gives -1 and Down +1. Any other key gives 0 and re-selects the same row, which
			// cont_Click ignores.
			int index = this.lstMascot.Items.IndexOf((Control)sender) + (e.KeyCode == Keys.Up ? -1 : e.KeyCode == Keys.Down ? 1 : 0);
			// At either end of the list the move is ignored, so the selection stops there.
			if (0 <= index && index < this.lstMascot.Items.Count)
			{
				this.cont_Click(this.lstMascot.Items[index], null);
			}
		}
		#endregion

		private void btnOK_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Itemの追加
		/// </summary>
		private ControlContainer AddItem(Control content, string information)
		{
			// Information doubles as the visibility switch: it is empty only for the blank row.
			ControlContainer container = new ControlContainer()
			{
				IsVisibleInformation = 0 < information.Length,
				Information = information,
				Content = content,
				IsSelected = false,
				TabStop = false
			};
			// Every row shares these two handlers, so clicks and arrow keys on any row use the
			// same selection logic.
			container.ItemClick += new EventHandler(this.cont_Click);
			container.ItemKeyDown += new KeyEventHandler(this.cont_KeyDown);
			this.lstMascot.Items.Add(container);
			return container;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// AcceptButton and CancelButton map Enter to OK and Escape to Cancel; sizes and texts come
		/// from the form's resources.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MascotSelectDialog));
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lstMascot = new MachiCharTool.Controls.ControlList();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lstMascot
			// 
			resources.ApplyResources(this.lstMascot, "lstMascot");
			this.lstMascot.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lstMascot.Conner = new System.Windows.Forms.Padding(0);
			this.lstMascot.IsVisibleAddButton = false;
			this.lstMascot.IsVisibleDelButton = false;
			this.lstMascot.Name = "lstMascot";
			// 
			// MascotSelectDialog
			// 
			this.AcceptButton = this.btnOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lstMascot);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MascotSelectDialog";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.MascotSelectDialog_Load);
			this.ResumeLayout(false);
		}
	}
}
