/*
 * Shows a picker over the edited character's popup data, 100 entries per page, and reports the
 * chosen entry's serial number. The constructor takes a starting serial, the Load handler opens
 * the page that holds it, and dataView fills the list: a blank item at position 0, then that
 * page's PopupItem rows, then it reselects the row whose serial matches. The paging handlers
 * dispose the current items and call dataView again. selectedIndex (position in the list) and
 * serialNo (data key) are kept in step through GetPopupSerialNo, and SerialNo is the value to read
 * after an OK result.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MachiCharTool.Controls;
using MachiCharTool.Controls.BlankItem;
using MachiCharTool.Controls.Popup;
using MachiCharTool.Data;
using MachiCharTool.Messages;
using Message = MachiCharTool.Messages.Message;

#endregion

namespace MachiCharTool.Dialogs
{
	public class PopupSelectDialog : Form
	{
		/// <summary>
		/// Position in lstPopup.Items, where 0 is the blank item; -1 when there is no popup data to
		/// select.
		/// </summary>
		private int selectedIndex;
		/// <summary>
		/// Serial of the chosen entry; becomes -1 when the selected item is not a PopupItem.
		/// </summary>
		private int serialNo = -1;
		/// <summary>
		/// Zero-based page number; page n covers PopupData indices 100*n to 100*n+99.
		/// </summary>
		private int pageIndex;

		private IContainer components;
		private ControlList lstPopup;
		private Button btnOK;
		private Button btnCancel;

		public int SelectedIndex { get { return selectedIndex; } }
		public int SerialNo { get { return serialNo; } }

		#region constructor
		public PopupSelectDialog(int initialSerialNo)
		{
			InitializeComponent();
			serialNo = initialSerialNo;
			Icon = Properties.Resources.old_machichartoolicon;
			lstPopup.IsVisibleNextViewButton = false;
			lstPopup.IsVisiblePrevViewButton = false;
		}
		#endregion

		/// <summary>
		/// ポップアップ表示名フォーム_ロード
		/// </summary>
		private void PopupSelectDialog_Load(object sender, EventArgs e)
		{
			// Finds the starting serial in the full list to pick its page; a match at index 150
			// opens page 1, and no match opens page 0.
			int index = DataManager.Instance.EditCharData.Detail.PopupData.FindIndex((tmpData) => { return serialNo == int.Parse(tmpData.SerialNo); });
			if (0 <= index)
			{
				pageIndex = index / 100;
			}
			else
			{
				pageIndex = 0;
			}

			//表示切替
			this.dataView();
			// Widens the form and the list by 7 pixels once the items have been added.
			this.Size = new Size(this.Width + 7, this.Height);
			this.lstPopup.Size = new Size(this.lstPopup.Width + 7, this.lstPopup.Height);
		}

		/// <summary>
		/// 前ページへ
		/// </summary>
		private void btnPrevView_Click(object sender, EventArgs e)
		{
			if (0 < this.pageIndex)
			{
				this.pageIndex--;
				//表示切替
				this.lstPopup.Visible = false;
				// Reset to 0 so that AddBlank moves it to 1, which selects the new page's first
				// row unless a row there matches serialNo.
				this.selectedIndex = 0;

				// Frees the old page's items before dataView adds the new ones; counting down
				// keeps the remaining indices valid if disposal removes an item from Items.
				for (int i = this.lstPopup.Items.Count - 1; 0 <= i; i--)
				{
					this.lstPopup.Items[i].Dispose();
				}

				this.dataView();
				this.lstPopup.Visible = true;
			}
		}

		/// <summary>
		/// 次ページへ
		/// </summary>
		private void btnNextView_Click(object sender, EventArgs e)
		{
			if (this.hasNextPage(this.pageIndex))
			{
				this.pageIndex++;
				//表示切替
				this.lstPopup.Visible = false;
				this.selectedIndex = 0;

				for (int i = this.lstPopup.Items.Count - 1; 0 <= i; i--)
				{
					this.lstPopup.Items[i].Dispose();
				}

				this.dataView();
				this.lstPopup.Visible = true;
			}
		}

		#region コントロールリストイベント
		private void cont_Click(object sender, EventArgs e)
		{
			ControlContainer sel = (ControlContainer)sender;
			sel.Focus();

			int index = this.lstPopup.Items.IndexOf(sel);

			// Clicking the row that is already selected changes nothing.
			if (index != this.selectedIndex)
			{
				((ControlContainer)this.lstPopup.Items[this.selectedIndex]).IsSelected = false;
				sel.IsSelected = true;
				this.selectedIndex = index;
				// Selecting the blank row (index 0) sets serialNo to -1, because its content is
				// not a PopupItem.
				this.serialNo = this.GetPopupSerialNo();
			}
		}

		private void cont_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
			{
				// An arrow key on an unselected item gives focus back to the list instead of
				// moving the selection.
				if (!((SelectableControl)sender).IsSelected)
				{
					this.lstPopup.ReFocus(null, null);
				}
				else
				{
					ControlContainer sel = (ControlContainer)sender;
					int index = this.lstPopup.Items.IndexOf(sel);

					if (e.KeyCode == Keys.Up)
					{
						if (0 < index)
						{
							// Moves the selection through the click handler, which does not use
							// the event arguments, so null is passed.
							this.cont_Click(this.lstPopup.Items[index - 1], null);
						}
					}
					else
					{
						if (index + 1 < this.lstPopup.Items.Count)
						{
							this.cont_Click(this.lstPopup.Items[index + 1], null);
						}
					}
				}
			}
		}
		#endregion

		private void btnOK_Click(object sender, EventArgs e)
		{
			//OK
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			//Cansel
			DialogResult = DialogResult.Cancel;
			Close();
		}

		#region PublicMethod

		/// <summary>
		/// ブランクのリストアイテムの追加
		/// </summary>
		public void AddBlank()
		{
			Font blankFont = new Font(this.Font.Name, this.Font.Size + 2, FontStyle.Regular);
			string blankMessage = string.Format(Message.LBL_BLANK_NODATA, Message.POPUP_CONTENT_NAME);

			// With data present, the blank row shows a larger bold message; otherwise it shows the
			// no-data message with the content name.
			if (0 < DataManager.Instance.EditCharData.Detail.PopupData.Count)
			{
				blankFont = new Font(this.Font.Name, this.Font.Size + 4, FontStyle.Bold);
				blankMessage = Message.LBL_BLANK_EXISTDATA;
			}

			BlankData blankData = new BlankData()
			{
				Font = blankFont,
				Text = blankMessage
			};

			ControlContainer container = new ControlContainer()
			{
				IsVisibleInformation = false,
				Information = string.Empty,
				Content = new BlankItem() { Data = blankData },
				IsSelected = false,
				TabStop = false
			};

			container.AdjustContentCenter();

			if (0 < DataManager.Instance.EditCharData.Detail.PopupData.Count)
			{
				container.ItemClick += new EventHandler(this.cont_Click);
				container.ItemKeyDown += new KeyEventHandler(this.cont_KeyDown);

				// Moves the default selection past the blank row to the first data row. With no
				// data, the -1 below stops dataView from selecting anything.
				if (this.selectedIndex == 0)
				{
					this.selectedIndex++;
				}
			}
			else
			{
				this.selectedIndex = -1;
			}

			this.lstPopup.Items.Add(container);
		}

		/// <summary>
		/// Itemの追加
		/// </summary>
		private void AddItem(Control content)
		{
			ControlContainer container = new ControlContainer()
			{
				IsVisibleInformation = true,
				Information = ((PopupItem)content).EditData.SerialNo,
				Content = content,
				IsSelected = false,
				TabStop = false
			};

			container.ItemClick += new EventHandler(this.cont_Click);
			container.ItemKeyDown += new KeyEventHandler(this.cont_KeyDown);
			this.lstPopup.Items.Add(container);
		}

		public int GetPopupSerialNo()
		{
			// Returns -1 for an index past the end, for the blank row, or for a serial that does
			// not parse as an integer.
			if (this.selectedIndex < this.lstPopup.Items.Count)
			{
				if (this.lstPopup.Items[this.selectedIndex] is ControlContainer)
				{
					ControlContainer cont = (ControlContainer)this.lstPopup.Items[this.selectedIndex];

					if (cont.Content is PopupItem)
					{
						PopupItem pop = (PopupItem)cont.Content;
						int output = 0;

						if(int.TryParse(pop.EditData.SerialNo,out output))
						{
							return output;
						}
					}
				}
			}
			return -1;
		}
		#endregion

		#region PrivateMethod
		/// <summary>
		/// 表示データ取得処理
		/// </summary>
		private void dataView()
		{
			//リストアイテムの作成
			this.AddBlank();

			//データが存在する場合、Itemの追加
			if (DataManager.Instance.EditCharData.Detail.PopupData != null && 0 < DataManager.Instance.EditCharData.Detail.PopupData.Count)
			{
				int cntMax = 0;
				// Caps the loop at the page end or at the list end; with 250 entries, page 1 adds
				// indices 100 to 199 and page 2 adds 200 to 249.
				if ((100 * (this.pageIndex + 1)) < DataManager.Instance.EditCharData.Detail.PopupData.Count)
				{
					cntMax = 100 * (this.pageIndex + 1);
				}
				else
				{
					cntMax = DataManager.Instance.EditCharData.Detail.PopupData.Count;
				}

				for (int i = 100 * this.pageIndex; i < cntMax; i++)
				{
					this.AddItem(new PopupItem() { EditData = DataManager.Instance.EditCharData.Detail.PopupData[i] });
				}
			}

			//以前選択したものを選択状態にする
			for (int i = 1; i < this.lstPopup.Items.Count; i++)
			{
				int serial = 0;

				if (this.lstPopup.Items[i] is ControlContainer)
				{
					ControlContainer cont = (ControlContainer)this.lstPopup.Items[i];

					if (cont.Content is PopupItem)
					{
						PopupItem pop = (PopupItem)cont.Content;

						if (int.TryParse(pop.EditData.SerialNo, out serial))
						{
							if (serial == this.serialNo)
							{
								this.selectedIndex = i;
								break;
							}
						}
					}
				}
			}

			//ListBoxItemの選択と選択用フラグの設定
			if (0 < this.lstPopup.Items.Count && this.selectedIndex != -1)
			{
				((ControlContainer)this.lstPopup.Items[this.selectedIndex]).Select();
				((ControlContainer)this.lstPopup.Items[this.selectedIndex]).IsSelected = true;
				// Reads the serial back from the selected row, so if no row matched, serialNo
				// becomes the serial of the default row.
				this.serialNo = this.GetPopupSerialNo();
			}

			if (0 < this.pageIndex)
			{
				this.lstPopup.IsEnablePrevViewButton = true;
			}
			else
			{
				this.lstPopup.IsEnablePrevViewButton = false;
			}

			if (this.hasNextPage(pageIndex))
			{
				this.lstPopup.IsEnableNextViewButton = true;
			}
			else
			{
				this.lstPopup.IsEnableNextViewButton = false;
			}
		}

		/// <summary>
		/// 次ページの有無
		/// </summary>
		private bool hasNextPage(int pageCnt)
		{
			// Checks whether any entry lies past the given page; with 250 entries, page 1 returns
			// true (250 > 200) and page 2 returns false (250 <= 300).
			pageCnt++;
			if (DataManager.Instance.EditCharData.Detail.PopupData == null || DataManager.Instance.EditCharData.Detail.PopupData.Count <= (100 * pageCnt))
			{
				return false;
			}

			return true;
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

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PopupSelectDialog));
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lstPopup = new MachiCharTool.Controls.ControlList();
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
			// lstPopup
			// 
			resources.ApplyResources(this.lstPopup, "lstPopup");
			this.lstPopup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lstPopup.Conner = new System.Windows.Forms.Padding(0);
			this.lstPopup.IsEnableNextViewButton = true;
			this.lstPopup.IsEnablePrevViewButton = true;
			this.lstPopup.IsVisibleAddButton = false;
			this.lstPopup.IsVisibleDelButton = false;
			this.lstPopup.IsVisibleNextViewButton = true;
			this.lstPopup.IsVisiblePrevViewButton = true;
			this.lstPopup.Name = "lstPopup";
			this.lstPopup.PrevViewClick += new System.EventHandler(this.btnPrevView_Click);
			this.lstPopup.NextViewClick += new System.EventHandler(this.btnNextView_Click);
			// 
			// PopupSelectDialog
			// 
			this.AcceptButton = this.btnOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lstPopup);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PopupSelectDialog";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.PopupSelectDialog_Load);
			this.ResumeLayout(false);
		}
	}
}
