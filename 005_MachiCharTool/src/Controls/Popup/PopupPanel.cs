using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using MachiCharTool.Common;
using MachiCharTool.Data;
using MachiCharTool.Messages;
using Message = MachiCharTool.Messages.Message;

namespace MachiCharTool.Controls.Popup
{
	/// <summary>
	/// ポップアップパネルクラス.
	/// </summary>
	public class PopupPanel : PanelBase
	{
#region フィールド
		/// <summary>
		/// 編集中のキャラデータ.
		/// </summary>
		private MachiCharData CharData;

		/// <summary>
		/// 選択中のポップアップアイテム.
		/// </summary>
		private PopupItem EditItem;

		/// <summary>
		/// ポップアップ編集画面で選択されているEmojiInputControl.
		/// </summary>
		private Control emojiInputControlPopup = null;

		/// <summary>
		/// デザイナ用コンテナ.
		/// </summary>
		private IContainer components = null;

#endregion

#region プロパティ
		/// <summary>
		/// ポップアップ編集画面で選択されているEmojiInputControl.
		/// </summary>
		public Control EmojiInputControlPopup
		{
			get
			{
				return this.emojiInputControlPopup;
			}
			private set
			{
				this.emojiInputControlPopup = value;

				// confirmation
				if (this.ChangeEmojiInput_popup != null)
				{
					// evnet
					this.ChangeEmojiInput_popup(this, new EventArgs());
				}
			}
		}
#endregion

#region イベント

		/// <summary>
		/// ポップアップ文章の編集画面でユーザーによって
		/// 編集する文章のEmojiInputControlが選択されたとき
		/// に発生するイベント
		/// </summary>
		public event EventHandler ChangeEmojiInput_popup;

#endregion

#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public PopupPanel()
		{
			// Designerによる初期化処理
			this.InitializeComponent();

			// 基本データを取得
			CharData = DataManager.Instance.EditCharData;
		}
#endregion

#region イベントハンドラ
		/// <summary>
		/// 編集フォームにて保存ボタンが押された時のイベントハンドラ
		/// </summary>
		/// <param name="sender">呼んだフォーム</param>
		/// <param name="e">イベント引数</param>
		private void editForm_SaveEvent(object sender,EventArgs e)
		{
			// 編集したポップアップアイテムがなければ
			if(EditItem == null) return;

			// データの更新
			PopupEdit editForm = sender as PopupEdit;
			// Replaces the item's data with the form's copy before writing it back, so the list
			// row and the stored popup point at the same object.
			EditItem.EditData = editForm.EditData;

			// ポップアップデータを更新する
			SavePopupData(editForm.EditData);
		}

		/// <summary>
		/// ポップアップ編集画面で編集するテキストが複数ある場合
		/// ユーザーによって編集するテキストが選択されたときの
		/// イベントハンドラ
		/// sender(PopupEdit) → (this)EmojiInputControlPopup
		/// </summary>
		/// <param name="sender">PopupEdit</param>
		/// <param name="e">イベント引数</param>
		private void editForm_ChangeEmojiInput(object sender, EventArgs e)
		{
			// The backing field is set directly, and the event is raised here instead of through
			// the property's private setter. The two paths notify in the same way.
			this.emojiInputControlPopup =
					(sender as PopupEdit).EmojiInputControlPopupEdit;

			// confirmation
			if (this.ChangeEmojiInput_popup != null)
			{
				// evnet
				this.ChangeEmojiInput_popup(this, new EventArgs());
			}
		}
#endregion

#region メソッド
		/// <summary>
		/// 全データ取得用メソッド
		/// </summary>
		/// <returns>選択中の行セルのデーター</returns>
		public List<PopupData> GetAllData()
		{
			List<PopupData> retList = new List<PopupData>();
			for (int i=0; i<GetNumOfContent(); i++)
			{
				PopupItem item = GetContentAt(i) as PopupItem;
				retList.Add(item.EditData);
			}
			return retList;
		}

		/// <summary>
		/// 変更チェック処理
		/// </summary>
		public override bool IsModified()
		{
			bool retValue = false;
			foreach(Control cnt in GetEditControl())
			{
				if(cnt is PopupEdit)
				{
					// True if any open edit form has unsaved changes. With no PopupEdit present
					// this returns false.
					retValue |= (cnt as PopupEdit).ModifiedFlag;
				}
			}
			return retValue;
		}

		/// <summary>
		/// 保存ボタンが押されたときに呼ばれるメソッド
		/// </summary>
		public override bool SaveNotify()
		{
			bool ret = true;
			foreach(Control cnt in GetEditControl())
			{
				if(cnt is PopupEdit)
				{
					// Every form is asked to save even after one fails. The result is true only if
					// all of them succeed.
					ret &= (cnt as PopupEdit).DataSaveNotify();
				}
			}
			return ret;
		}

		/// <summary>
		/// 初期データ作成
		/// </summary>
		protected override void CreateInitialData()
		{
			// nothing to do when designing
			if (this.DesignMode != true)
			{
				// InitView
				InitEditControl();

				// init element
				CharData = DataManager.Instance.EditCharData;
				if( (null != CharData.Detail.PopupData)
					&& (0 < CharData.Detail.PopupData.Count))
				{
					// Shows at most the first 100 popups. Paging to later entries goes through
					// CreateResetData.
					int setCount = 0;
					// index
					if (100 < CharData.Detail.PopupData.Count)
					{
						setCount = 100;
					}
					else
					{
						setCount = CharData.Detail.PopupData.Count;
					}

					for (int loopCnt = 0; loopCnt < setCount; loopCnt++)
					{
						// add item
						this.AddItem(
							new PopupItem()
							{
								EditData = CharData.Detail.PopupData[loopCnt]
							});
					}

					// Sort
					base.SortItems();

					// have item
					base.SelectItem(0);

					// active or deactivate
					base.ChangeStateDelBtn(true);
				}
				else
				{
					// active or deactivate
					this.ChangeStateDelBtn(false);
				}

				// deactivate
				base.ChangeStateVisibleNextViewButton(false);
				base.ChangeStateVisiblePrevViewButton(false);
			}
		}

		/// <summary>
		/// 初期（リセット用）データ作成
		/// </summary>
		/// <param name="viewPageIndex">表示したいページのインデックス</param>
		protected override void CreateResetData(int viewPageIndex)
		{
			// nothing to do when designing
			if (this.DesignMode != true)
			{
				// init element
				if ((null != CharData.Detail.PopupData)
					&& (0 < CharData.Detail.PopupData.Count))
				{
					int setCount = 0;
					// index
					if (100 * (viewPageIndex + 1) <
						CharData.Detail.PopupData.Count)
					{
						setCount = 100 * (viewPageIndex + 1);
					}
					else
					{
						setCount = CharData.Detail.PopupData.Count;
					}

					for (int loopCnt = 100 * viewPageIndex;
						loopCnt < setCount; loopCnt++)
					{
						// add item
						this.AddItem(
							new PopupItem()
							{
								EditData = CharData.Detail.PopupData[loopCnt]
							});
					}

					//Sort
					base.SortItems();

					// have item
					base.SelectItem(0);

					// active or deactivate
					base.ChangeStateDelBtn(true);
				}
				else
				{
					// active or deactivate
					this.ChangeStateDelBtn(false);
				}
			}
		}

		/// <summary>
		/// 次ページが存在するか判定
		/// </summary>
		/// <returns>true:存在する,false：存在しない</returns>
		protected override bool HasNextPage()
		{
			// 上位クラスのメソッドを呼ぶ。
			return this.BaseHasNextPage<PopupData>(CharData.Detail.PopupData, 0);
		}

		/// <summary>
		/// このページを表示するに当たり、もっと表示する必要があるかどうか。
		/// </summary>
		protected override bool NeedNextPage(int pageCnt)
		{
			// True only when entries exist past this page's last slot. With exactly 200 entries,
			// page 1 returns false.
			if (this.CharData.Detail.PopupData.Count > 100 * (pageCnt + 1))
			{
				// true = 当該ページのmax個目以上にまだ存在する場合
				return true;
			}

			// false
			return false;
		}

		/// <summary>
		/// 他セルが選択されたときに発生するイベント
		/// </summary>
		/// <param name="index">選択した行位置</param>
		protected override void OnSelectionChanged(int index)
		{
			// A new PopupEdit is built for each selection, with handlers attached to it. The old
			// form is replaced through SetEditControl.
			PopupItem item = GetContentAt(index) as PopupItem;
			EditItem = item;
			PopupEdit editForm =
					new PopupEdit() { EditData = item.EditData };
			editForm.ChangeEmojiInput_popupEdit += this.editForm_ChangeEmojiInput;
			editForm.SaveEvent += new EventHandler(this.editForm_SaveEvent);

			// InitView
			base.SetEditControl(editForm);
		}

		/// <summary>
		/// Looks up the popup by its numeric serial rather than by list position, so "05" and "5"
		/// count as the same entry. A serial that int.Parse can't read throws here.
		/// </summary>
		private void SavePopupData(PopupData popData)
		{
			// insert location search
			int tmpSerialNum = int.Parse(popData.SerialNo);
			// index
			var insertIndex = CharData.Detail.PopupData.FindIndex(
				tmpData =>
					(tmpSerialNum == int.Parse(tmpData.SerialNo)));
			if (0 <= insertIndex)
			{
				// update
				this.CharData.Detail.PopupData[insertIndex] = popData;
			}
			else
			{
				// add
				this.CharData.Detail.PopupData.Insert(tmpSerialNum, popData);
				// Nothing reads insertIndex after this point. A new popup goes in at the list
				// index equal to its serial, which keeps the list ordered only while serials below
				// it fill positions 0..serial-1. NewContent hands out serials that way.
				insertIndex = tmpSerialNum;
			}
		}

		/// <summary>
		/// 新規データ登録
		/// </summary>
		/// <returns>PopupDataControl</returns>
		protected override Control NewContent()
		{
			// ポップアップデータ作成
			PopupData newPopData = new PopupData();

			// シリアルNo.作成
			int newSerial = 0;
			int tmpSerial = 0;

			// loop
			int loopCnt = 0;
			int max = CharData.Detail.PopupData.Count;
			// Scans the list in order for the first gap in the serials. With serials 00,01,03 the
			// loop stops at 03 and gives 2. With 00,01,02 it runs to the end and gives 3. This
			// relies on PopupData being sorted by serial with no duplicates.
			while (loopCnt < max)
			{
				// serial no.
				tmpSerial = int.Parse(CharData.Detail.PopupData[loopCnt].SerialNo);

				// comparison
				if (newSerial < tmpSerial)
				{
						// give a loop termination
						break;
				}

				// count up
				++newSerial;

				// count up
				++loopCnt;
			}

			// Pads the serial to two digits, so 2 becomes "02". Values of 100 or more come out as
			// three digits.
			newPopData.SerialNo = newSerial.ToString("00");

			// リターン作成
			return new PopupItem()
			{
				EditData = newPopData
			};
		}

		/// <summary>
		/// 新規データ追加時に表示すべきページを返す
		/// </summary>
		/// <param name="cont">追加したデータ</param>
		/// <returns>表示すべきページの(0)からのインデックス</returns>
		protected override int GetAddPage(Control cont)
		{
			int returnPage = 0;

			// 最大表示数をもとにして現在リストビューに表示されているページの
			// 最大件数を取得し、追加データ(シリアルNo)より小さければ次のページ

			// 追加データ
			int newNo = int.Parse((cont as PopupItem).EditData.SerialNo);

			// 情報取得
			for (int loopCnt = 100;
				loopCnt < this.CharData.Detail.PopupData.Count;loopCnt += 100)
			{
				// Takes the serial of the first entry on each later page, at indexes 100, 200 and
				// so on. The new popup belongs on the first page whose successor starts above its
				// serial. With 250 entries and a new serial of 150, the loop checks index 100 and
				// then index 200.
				if (newNo < int.Parse(this.CharData.Detail.PopupData[loopCnt].SerialNo))
				{
					return returnPage;
				}

				returnPage++;
			}

			return returnPage;
		}

		/// <summary>
		/// 行数表示文字列取得
		/// </summary>
		/// <returns>行数表示文字列</returns>
		protected override String GetContentName()
		{
			// 各サブクラスにてオーバーライドすることによって、
			// 「セグメント」や「ポップアップ」などの文字列を返す。
			return Message.POPUP_CONTENT_NAME;
		}

		/// <summary>
		/// コメント取得
		/// </summary>
		/// <returns>コメント</returns>
		protected override String GetComment()
		{
			// パネルのコメント文字列
			return Message.POPUP_COMMENT;
		}

		/// <summary>
		/// 追加上限チェック
		/// </summary>
		protected override bool IsMaxCount()
		{
			int checkval = 0;

			// 変更情報がある場合、１加算
			if(IsModified())
			{
				checkval = 1;
			}

			// An unsaved edit in the open form counts as one pending entry. With 99 stored popups
			// and a modified form, this reaches 100 and refuses the add.
			if (100 <= CharData.Detail.PopupData.Count + checkval)
			{
				MachiCharMethod.ShowMessageBox(
					Message.ERRMSG_POP_ADD_POPUP,
					Message.MSG_TITLE_ERROR,
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
				return true;
			}

			return false;
		}

		/// <summary>
		/// 削除前の前処理
		/// </summary>
		/// <param name="serialNo">削除するポップアップのシリアル番号</param>
		/// <returns>true:削除する false:削除しない</returns>
		public override bool IsDeleteOk(int serialNo)
		{
			// The value is the popup's serial number, compared with popup_id in the events.
			if(DataManager.Instance.IsPopupSetByEvent(serialNo))
			{
				// 使用中のため削除できない
				MachiCharMethod.ShowMessageBox(
					Message.ERRMSG_POP_USED_IMAGE,
					Message.MSG_TITLE_ERROR,
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
				return false;
			}
			return true;
		}
#endregion

#region デザイナ
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッド
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(PopupPanel));
			this.SuspendLayout();
			// 
			// PopupPanel
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Name = "PopupPanel";
			this.ResumeLayout(false);
		}
#endregion
	}
}
