/*
 * Base for the tab editor controls: a subclass calls OnDataChanged, which invokes whatever
 * delegate the owner stored in DataChanged, with the control itself as sender.
 */
using System;
using System.Windows.Forms;

namespace MachiCharTool.Controls
{
    /// <summary>
    /// タブに載せる編集コントロールのベースクラス
    /// </summary>
    public class TabItemControl : UserControl
    {
        /// <summary>
        /// データ変更時に呼び出すハンドラ（外部から代入される）
        /// </summary>
        public EventHandler DataChanged { get; set; }

        /// <summary>
        /// データ変更を通知する
        /// </summary>
        /// <param name="e">イベント引数（null可）</param>
        protected virtual void OnDataChanged(EventArgs e)
        {
            if (null != DataChanged)
            {
                // A null argument becomes EventArgs.Empty, so a handler never receives null; with
                // no handler assigned the call does nothing.
                DataChanged(this, e ?? EventArgs.Empty);
            }
        }
    }
}
