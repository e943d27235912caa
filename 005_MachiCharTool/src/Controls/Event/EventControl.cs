/*
 * Reuses DefaultEventControl for settings whose enablement the parent decides: the enable checkbox
 * is hidden, so SetEnabled keeps the inputs on, and popup selection is shown unless HidePopup is
 * called.
 */
using System;

namespace MachiCharTool.Controls.Event
{
	/// <summary>
	/// マスコットとポップアップの設定1つ分を編集するコントロール（有効/無効は親が決める）
	/// </summary>
	public class EventControl : DefaultEventControl
	{
		public EventControl()
		{
			this.IsVisibleEnable = false;
			this.IsVisiblePopup = true;
		}

		/// <summary>
		/// 編集の可否を切り替える
		/// </summary>
		public void ChangeStateSetting(bool enable)
		{
			this.Enabled = enable;
		}

		/// <summary>
		/// ポップアップを持たないイベントではポップアップ選択を隠す
		/// </summary>
		public void HidePopup()
		{
			this.IsVisiblePopup = false;
		}
	}
}
