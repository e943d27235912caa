/*
 * List panel for the character's reaction conditions; it works directly on DataManager's condition
 * list. Selecting an item opens a new ConditionEdit for it, and that editor's SaveEvent writes the
 * saved ConditionData back into the list. The entry with the same serial number is replaced, or
 * the data is inserted in serial order. New items take the lowest free serial and enter the list
 * only when saved. Up to 100 conditions are listed, and paging is hidden.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using MachiCharTool.Common;
using MachiCharTool.Data;
using Message = MachiCharTool.Messages.Message;

namespace MachiCharTool.Controls.Condition
{
	/// <summary>
	/// 反応条件パネルクラス.
	/// </summary>
	public class ConditionPanel : PanelBase
	{
#region フィールド
		/// <summary>
		/// 選択中の反応条件アイテム.
		/// </summary>
		private ConditionItem EditItem;

		/// <summary>
		/// デザイナ用コンテナ.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// 親子条件なし（NoChild）の反応条件の数.
		/// </summary>
		private const int NoChildCount = (int)MachiCharDef.DetailData.StaticSerial - (int)MachiCharDef.DetailData.NoChildSerial;
#endregion

#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ConditionPanel()
		{
			// Designerによる初期化処理
			this.InitializeComponent();
		}
#endregion

		/// <summary>
		/// 編集中の反応条件データ一覧.
		/// </summary>
		private List<ConditionData> ConditionList
		{
			// Returns the live list, so changes made here alter the character data itself.
			get { return DataManager.Instance.EditCharData.Detail.ConditionData; }
		}

		/// <summary>
		/// 一覧に表示する反応条件（NoChildの反応条件を除く）.
		/// </summary>
		private List<ConditionData> UserConditionList
		{
			get
			{
				// Serials are parsed as integers and must be numeric. With both bounds at 100, no
				// entry is filtered out.
				return ConditionList.FindAll(tmpData => int.Parse(tmpData.SerialNo) < (int)MachiCharDef.DetailData.NoChildSerial
					|| (int)MachiCharDef.DetailData.StaticSerial <= int.Parse(tmpData.SerialNo));
			}
		}

#region イベントハンドラ
		/// <summary>
		/// 編集フォームにて保存ボタンが押された時のイベントハンドラ
		/// </summary>
		private void editForm_SaveEvent(object sender, EventArgs e)
		{
			if (EditItem == null) return;

			// Reading EditData after the save returns the newly built object.
			ConditionData data = (sender as ConditionEdit).EditData;
			EditItem.EditData = data;

			// 同じ番号があれば置き換え、なければ番号順の位置に追加する
			int serial = int.Parse(data.SerialNo);
			int index = ConditionList.FindIndex(tmpData => serial == int.Parse(tmpData.SerialNo));
			if (0 <= index)
			{
				ConditionList[index] = data;
			}
			else
			{
				// Keeps the list in ascending order. For example, with serials 00, 01 and 03,
				// saving 02 inserts it at index 2; a serial above all others is appended.
				index = ConditionList.FindIndex(tmpData => serial < int.Parse(tmpData.SerialNo));
				ConditionList.Insert(index < 0 ? ConditionList.Count : index, data);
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
			foreach (Control cnt in GetEditControl())
			{
				if (cnt is ConditionEdit)
				{
					// Any editor with unsaved changes marks the whole panel as modified.
					retValue |= (cnt as ConditionEdit).ModifiedFlag;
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
				if (cnt is ConditionEdit)
				{
					// &= still calls DataSaveNotify on every editor after a failure, so each may
					// show its own error. The result is true only if all of them succeed.
					ret &= (cnt as ConditionEdit).DataSaveNotify();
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
				InitEditControl();
				CreateResetData(0);

				// 反応条件は100件までなのでページ移動はしない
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
				List<ConditionData> list = UserConditionList;
				// At most 100 items are added, matching the limit in IsMaxCount.
				int setCount = Math.Min(100, list.Count);
				for (int loopCnt = 0; loopCnt < setCount; loopCnt++)
				{
					this.AddItem(new ConditionItem() { EditData = list[loopCnt] });
				}

				if (0 < setCount)
				{
					base.SortItems();
					base.SelectItem(0);
				}
				else
				{
					// With nothing listed there is nothing to delete, so the delete button is
					// disabled.
					this.ChangeStateDelBtn(false);
				}
			}
		}

		/// <summary>
		/// 次ページが存在するか判定
		/// </summary>
		protected override bool HasNextPage()
		{
			return this.BaseHasNextPage<ConditionData>(ConditionList, NoChildCount);
		}

		/// <summary>
		/// このページを表示するに当たり、もっと表示する必要があるかどうか。
		/// </summary>
		protected override bool NeedNextPage(int pageCnt)
		{
			// For example, with 250 conditions and pageCnt 1, 250 - 0 > 200, so another page is
			// needed.
			return ConditionList.Count - NoChildCount > 100 * (pageCnt + 1);
		}

		/// <summary>
		/// 他セルが選択されたときに発生するイベント
		/// </summary>
		/// <param name="index">選択した行位置</param>
		protected override void OnSelectionChanged(int index)
		{
			// The index must hold a ConditionItem, or the next line fails. Each selection builds a
			// fresh editor subscribed to the save handler.
			EditItem = GetContentAt(index) as ConditionItem;
			ConditionEdit editForm = new ConditionEdit() { EditData = EditItem.EditData };
			editForm.SaveEvent += new EventHandler(this.editForm_SaveEvent);
			base.SetEditControl(editForm);
		}

		/// <summary>
		/// 新規データ登録（空いている一番小さい番号）
		/// </summary>
		protected override Control NewContent()
		{
			// Picks the lowest unused serial; for example, if 00, 01 and 03 are taken, it gives
			// 02. ToString("00") pads to at least two digits.
			int serial = 0;
			while (ConditionList.Exists(tmpData => serial == int.Parse(tmpData.SerialNo)))
			{
				serial++;
			}
			// The data is not added to ConditionList here. ConditionEdit's EditData looks it up in
			// that list to set its modified flag.
			return new ConditionItem() { EditData = new ConditionData() { SerialNo = serial.ToString("00") } };
		}

		/// <summary>
		/// 行数表示文字列取得
		/// </summary>
		protected override String GetContentName()
		{
			return Message.COND_CONTENT_NAME;
		}

		/// <summary>
		/// コメント取得
		/// </summary>
		protected override String GetComment()
		{
			return Message.COND_COMMENT;
		}

		/// <summary>
		/// 追加上限チェック（編集中の新規データも1件と数える）
		/// </summary>
		protected override bool IsMaxCount()
		{
			// Unsaved changes in any editor count as one more entry. For example, 99 stored
			// conditions plus a pending edit make 100, and the add is refused.
			if (100 <= ConditionList.Count - NoChildCount + (IsModified() ? 1 : 0))
			{
				MachiCharMethod.ShowMessageBox(Message.ERRMSG_COND_ADD_DATA, Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return true;
			}
			return false;
		}

		/// <summary>
		/// 削除前の前処理（イベントのcondition_idで使用中の反応条件は削除できない）
		/// </summary>
		/// <param name="serialNo">削除する反応条件の番号</param>
		/// <returns>true:削除する false:削除しない</returns>
		public override bool IsDeleteOk(int serialNo)
		{
			// Asks DataManager.IsUsed about key condition_id, with a filter that accepts every
			// match. A true answer blocks the deletion and shows an error box.
			if (DataManager.Instance.IsUsed(serialNo, "condition_id", e => true))
			{
				MachiCharMethod.ShowMessageBox(Message.ERRMSG_COND_USED_IMAGE, Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ConditionPanel));
			this.SuspendLayout();
			// 
			// ConditionPanel
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "ConditionPanel";
			this.ResumeLayout(false);
		}
#endregion
	}
}
