/*
 * A list panel for the mascot entries held in DataManager's current character data. It shows up to
 * 100 MascotItem entries, and selecting one opens a new MascotEdit on that entry's data. When that
 * editor saves, the saved copy replaces the entry with the same serial number, or is inserted so
 * the list stays in serial order. New entries get the smallest unused serial number. Adding stops
 * at 100, counting one pending unsaved edit. Deleting is refused while the serial number is used
 * by an event or a voice event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using MachiCharTool.Common;
using MachiCharTool.Data;
using Message = MachiCharTool.Messages.Message;

namespace MachiCharTool.Controls.Mascot
{
	/// <summary>
	/// マスコットパネルクラス.
	/// </summary>
	public class MascotPanel : PanelBase
	{
#region フィールド
		/// <summary>
		/// 選択中のマスコットアイテム.
		/// </summary>
		private MascotItem EditItem;

		/// <summary>
		/// デザイナ用コンテナ.
		/// </summary>
		private IContainer components = null;
#endregion

#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MascotPanel()
		{
			// Designerによる初期化処理
			this.InitializeComponent();
		}
#endregion

		/// <summary>
		/// 編集中のマスコットデータ一覧.
		/// </summary>
		private List<MascotData> MascotList
		{
			get { return DataManager.Instance.EditCharData.Detail.MascotData; }
		}

#region イベントハンドラ
		/// <summary>
		/// 編集フォームにて保存ボタンが押された時のイベントハンドラ
		/// </summary>
		private void editForm_SaveEvent(object sender, EventArgs e)
		{
			// Saves are ignored if no item is selected.
			if (EditItem == null) return;

			MascotData data = (sender as MascotEdit).EditData;
			EditItem.EditData = data;

			// 同じ番号があれば置き換え、なければ番号順の位置に追加する
			int serial = int.Parse(data.SerialNo);
			// Serial numbers are compared as integers, so "5" and "05" match. A SerialNo that is
			// not numeric makes int.Parse throw.
			int index = MascotList.FindIndex(tmpData => serial == int.Parse(tmpData.SerialNo));
			if (0 <= index)
			{
				MascotList[index] = data;
			}
			else
			{
				// Inserts before the first larger serial number. For example, with serials 00, 01,
				// 03, saving 02 finds index 2 and inserts there. If no serial is larger, FindIndex
				// gives -1 and the data is appended.
				index = MascotList.FindIndex(tmpData => serial < int.Parse(tmpData.SerialNo));
				MascotList.Insert(index < 0 ? MascotList.Count : index, data);
			}
		}
#endregion

#region メソッド
		/// <summary>
		/// 変更チェック処理
		/// </summary>
		public override bool IsModified()
		{
			bool retValue = false;
			// The result is true if any open MascotEdit has unsaved changes.
			foreach (Control cnt in GetEditControl())
			{
				if (cnt is MascotEdit)
				{
					retValue |= (cnt as MascotEdit).ModifiedFlag;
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
			foreach (Control cnt in GetEditControl())
			{
				if (cnt is MascotEdit)
				{
					// The compound &= still calls DataSaveNotify on every editor even after one
					// fails, and the result is false if any of them failed.
					ret &= (cnt as MascotEdit).DataSaveNotify();
				}
			}
			return ret;
		}

		/// <summary>
		/// 初期データ作成
		/// </summary>
		protected override void CreateInitialData()
		{
			if (this.DesignMode != true)
			{
				// The edit area is set up before the items are created and selected.
				InitEditControl();
				CreateResetData(0);

				// マスコットは100件までなのでページ移動はしない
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
			if (this.DesignMode != true)
			{
				// Shows at most the first 100 entries.
				int setCount = Math.Min(100, MascotList.Count);
				for (int loopCnt = 0; loopCnt < setCount; loopCnt++)
				{
					this.AddItem(new MascotItem() { EditData = MascotList[loopCnt] });
				}

				if (0 < setCount)
				{
					// Sorting and selecting only happen when there is at least one item.
					base.SortItems();
					base.SelectItem(0);
				}
				else
				{
					// With no items there is nothing to delete.
					this.ChangeStateDelBtn(false);
				}
			}
		}

		/// <summary>
		/// 次ページが存在するか判定
		/// </summary>
		protected override bool HasNextPage()
		{
			return this.BaseHasNextPage<MascotData>(MascotList, 0);
		}

		/// <summary>
		/// このページを表示するに当たり、もっと表示する必要があるかどうか。
		/// </summary>
		protected override bool NeedNextPage(int pageCnt)
		{
			// For example, with pageCnt 0 this is true only when the list has more than 100
			// entries.
			return MascotList.Count > 100 * (pageCnt + 1);
		}

		/// <summary>
		/// 他セルが選択されたときに発生するイベント
		/// </summary>
		/// <param name="index">選択した行位置</param>
		protected override void OnSelectionChanged(int index)
		{
			// Each selection builds a new editor. Its EditData setter copies the item's data, so
			// the list entry changes only through editForm_SaveEvent.
			EditItem = GetContentAt(index) as MascotItem;
			MascotEdit editForm = new MascotEdit() { EditData = EditItem.EditData };
			editForm.SaveEvent += new EventHandler(this.editForm_SaveEvent);
			base.SetEditControl(editForm);
		}

		/// <summary>
		/// 新規データ登録（空いている一番小さい番号）
		/// </summary>
		protected override Control NewContent()
		{
			int serial = 0;
			// Finds the smallest unused number. For example, with 00, 01 and 03 in use the loop
			// stops at 2, which becomes "02" through the "00" format.
			while (MascotList.Exists(tmpData => serial == int.Parse(tmpData.SerialNo)))
			{
				serial++;
			}
			return new MascotItem() { EditData = new MascotData() { SerialNo = serial.ToString("00") } };
		}

		/// <summary>
		/// 行数表示文字列取得
		/// </summary>
		protected override String GetContentName()
		{
			return Message.MASCOT_CONTENT_NAME;
		}

		/// <summary>
		/// コメント取得
		/// </summary>
		protected override String GetComment()
		{
			return Message.MASCOT_COMMENT;
		}

		/// <summary>
		/// 追加上限チェック（編集中の新規データも1件と数える）
		/// </summary>
		protected override bool IsMaxCount()
		{
			// A pending unsaved edit counts as one entry. For example, 99 stored entries plus a
			// modified editor gives 100 and refuses the add.
			if (100 <= MascotList.Count + (IsModified() ? 1 : 0))
			{
				MachiCharMethod.ShowMessageBox(Message.ERRMSG_MC_ADD_MASCOT, Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return true;
			}
			return false;
		}

		/// <summary>
		/// 削除前の前処理（イベントで使用中のマスコットは削除できない）
		/// </summary>
		/// <param name="serialNo">削除するマスコットの番号</param>
		/// <returns>true:削除する false:削除しない</returns>
		public override bool IsDeleteOk(int serialNo)
		{
			// The serial number must be free in both the event data and the voice event data.
			if (DataManager.Instance.IsUsedByEvent(serialNo) || DataManager.Instance.IsUsedByVoiceEvent(serialNo))
			{
				MachiCharMethod.ShowMessageBox(Message.ERRMSG_MC_USED_IMAGE, Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MascotPanel));
			this.SuspendLayout();
			// 
			// MascotPanel
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "MascotPanel";
			this.ResumeLayout(false);
		}
#endregion
	}
}
