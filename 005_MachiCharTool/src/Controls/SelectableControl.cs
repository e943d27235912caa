/*
 * Base for list items that can be selected. IsSelected switches the background color. Clicks on
 * the control and on child controls are forwarded to the ItemClick delegate. Up and Down are
 * treated as input keys, so they reach OnKeyDown and are forwarded to ItemKeyDown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MachiCharTool.Controls
{
    /// <summary>
    /// リストで選択できるアイテムのベースクラス
    /// </summary>
    public class SelectableControl : UserControl
    {
        /// <summary>
        /// 選択状態
        /// </summary>
        private bool isSelected;

        /// <summary>
        /// アイテムがクリックされた時に呼び出すハンドラ
        /// </summary>
        public EventHandler ItemClick { get; set; }

        /// <summary>
        /// アイテム内でキーが押された時に呼び出すハンドラ
        /// </summary>
        public KeyEventHandler ItemKeyDown { get; set; }

        /// <summary>
        /// 選択状態（選択中は背景色を変える）
        /// </summary>
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                isSelected = value;
                // LightSkyBlue when selected, White otherwise, which matches the constructor's
                // default.
                BackColor = value ? Color.LightSkyBlue : Color.White;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SelectableControl()
        {
            BackColor = Color.White;
        }

        /// <summary>
        /// 子コントロールのクリックも自身のクリックとして扱う
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // Each control added to the item is hooked together with the children it already has.
            HookClick(e.Control);
        }

        /// <summary>
        /// コントロールとその子孫のクリックをアイテムクリックへ転送する
        /// </summary>
        protected void HookClick(Control control)
        {
            // The recursion covers only children present at hook time. Children added later to a
            // nested control are not hooked.
            control.Click += (s, e) => OnClick(e);
            foreach (Control child in control.Controls)
            {
                HookClick(child);
            }
        }

        /// <summary>
        /// クリック時の処理
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (null != ItemClick)
            {
                ItemClick(this, e);
            }
        }

        /// <summary>
        /// 上下キーを入力キーとして扱う
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            // Without this, Up and Down would be used for focus navigation and would not reach
            // OnKeyDown.
            return keyData == Keys.Up || keyData == Keys.Down || base.IsInputKey(keyData);
        }

        /// <summary>
        /// キー押下時の処理
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (null != ItemKeyDown)
            {
                ItemKeyDown(this, e);
            }
        }
    }
}
