/*
 * Builds a panel with a header strip holding a title plus previous, next, add and delete buttons,
 * above a white, vertically scrolling area that holds the items. The header buttons only raise the
 * matching public events. The owner decides what adding, deleting or paging means, and drives the
 * buttons' enabled and visible states through the properties and methods. Items can be added bare,
 * wrapped in a ControlContainer, or as a nested ControlList, and each is sized from the width and
 * height passed in.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ControlLibrary.Forms;

namespace MachiCharTool.Controls
{
    /// <summary>
    /// タイトルと追加・削除・ページ移動ボタンを持つアイテムのリスト
    /// </summary>
    public class ControlList : FixedConnerPanel
    {
        /// <summary>
        /// ヘッダーの高さ
        /// </summary>
        private const int HeaderHeight = 24;

        private Label lblTitle;
        private Button btnAdd;
        private Button btnDel;
        private Button btnPrevView;
        private Button btnNextView;
        private FlowLayoutPanel pnlItems;

        /// <summary>
        /// 「＋」ボタンがクリックされた時に発生します。
        /// </summary>
        public event EventHandler AddButtonClick;

        /// <summary>
        /// 「－」ボタンがクリックされた時に発生します。
        /// </summary>
        public event EventHandler DelButtonClick;

        /// <summary>
        /// 「前へ戻る」ボタンがクリックされた時に発生します。
        /// </summary>
        public event EventHandler PrevViewClick;

        /// <summary>
        /// 「次へ進む」ボタンがクリックされた時に発生します。
        /// </summary>
        public event EventHandler NextViewClick;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ControlList()
        {
            // The item area stacks items in a single column because wrapping is off, and it
            // scrolls when they overflow.
            pnlItems = new FlowLayoutPanel()
            {
                Dock = DockStyle.Fill,
                FlowDirection = FlowDirection.TopDown,
                WrapContents = false,
                AutoScroll = true,
                BackColor = Color.White
            };
            Panel pnlHeader = new Panel() { Dock = DockStyle.Top, Height = HeaderHeight, BackColor = Color.Transparent };
            lblTitle = new Label() { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, BackColor = Color.Transparent };
            // Each lambda reads its event only when the button is clicked, so handlers attached
            // after construction are still called.
            btnPrevView = CreateButton("◀", (s, e) => Raise(PrevViewClick));
            btnNextView = CreateButton("▶", (s, e) => Raise(NextViewClick));
            btnAdd = CreateButton("+", (s, e) => Raise(AddButtonClick));
            btnDel = CreateButton("-", (s, e) => Raise(DelButtonClick));
            // Docking runs from the last-added control backward, so btnDel takes the right edge
            // first. Then +, ▶ and ◀ line up to its left, and the title fills what remains.
            pnlHeader.Controls.AddRange(new Control[] { lblTitle, btnPrevView, btnNextView, btnAdd, btnDel });
            // The header is added after the item panel, so it is docked first and takes the top 24
            // pixels; the Fill panel then gets the rest.
            Controls.Add(pnlItems);
            Controls.Add(pnlHeader);
        }

        /// <summary>
        /// リストのタイトル
        /// </summary>
        public string Title
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }

        /// <summary>
        /// リストのアイテム
        /// </summary>
        public Control.ControlCollection Items
        {
            // This is the flow panel's live collection, so adding or removing here changes what
            // the list shows and its scroll range.
            get { return pnlItems.Controls; }
        }

        /// <summary>
        /// 「次へ進む」ボタンの有効状態
        /// </summary>
        public bool IsEnableNextViewButton
        {
            get { return btnNextView.Enabled; }
            set { btnNextView.Enabled = value; }
        }

        /// <summary>
        /// 「前へ戻る」ボタンの有効状態
        /// </summary>
        public bool IsEnablePrevViewButton
        {
            get { return btnPrevView.Enabled; }
            set { btnPrevView.Enabled = value; }
        }

        /// <summary>
        /// 「＋」ボタンの表示状態
        /// </summary>
        public bool IsVisibleAddButton
        {
            // Add and delete have separate switches: these properties control visibility, and
            // ChangeStateAddbtn and ChangeStateDelbtn control enabling.
            get { return btnAdd.Visible; }
            set { btnAdd.Visible = value; }
        }

        /// <summary>
        /// 「－」ボタンの表示状態
        /// </summary>
        public bool IsVisibleDelButton
        {
            get { return btnDel.Visible; }
            set { btnDel.Visible = value; }
        }

        /// <summary>
        /// 「次へ進む」ボタンの表示状態
        /// </summary>
        public bool IsVisibleNextViewButton
        {
            get { return btnNextView.Visible; }
            set { btnNextView.Visible = value; }
        }

        /// <summary>
        /// 「前へ戻る」ボタンの表示状態
        /// </summary>
        public bool IsVisiblePrevViewButton
        {
            get { return btnPrevView.Visible; }
            set { btnPrevView.Visible = value; }
        }

        /// <summary>
        /// 「＋」ボタンの有効状態を変更する
        /// </summary>
        public void ChangeStateAddbtn(bool enable)
        {
            btnAdd.Enabled = enable;
        }

        /// <summary>
        /// 「－」ボタンの有効状態を変更する
        /// </summary>
        public void ChangeStateDelbtn(bool enable)
        {
            btnDel.Enabled = enable;
        }

        /// <summary>
        /// リストにフォーカスを戻す
        /// </summary>
        public void ReFocus(object sender, EventArgs e)
        {
            // It has the EventHandler signature so it can be attached directly to another
            // control's event to send focus back to the item area.
            pnlItems.Focus();
        }

        /// <summary>
        /// コントロールをコンテナに乗せて追加する
        /// </summary>
        /// <returns>追加したコンテナ</returns>
        public ControlContainer AddContainerItem(Control content, int width, int height)
        {
            // The content is sized before it is wrapped because the container takes its own size
            // from the content. With the number label hidden, the container ends up exactly width
            // by height, e.g. 200 by 40.
            content.Size = new Size(width, height);
            ControlContainer container = new ControlContainer() { IsVisibleInformation = false, Content = content, TabStop = false };
            // The container is returned after it is in the list, so a caller can set Information
            // or call AdjustContentCenter while the parent width is known.
            Items.Add(container);
            return container;
        }

        /// <summary>
        /// 入れ子のリストを追加する
        /// </summary>
        /// <returns>追加したリスト</returns>
        public ControlList AddListItem(string title, int width, int height)
        {
            // The nested list has its own header, buttons and events, so callers wire its events
            // on the returned object; zero margin keeps it flush with its neighbours.
            ControlList list = new ControlList() { Title = title, Size = new Size(width, height), Margin = new Padding(0) };
            Items.Add(list);
            return list;
        }

        /// <summary>
        /// コントロールをそのまま追加する
        /// </summary>
        public void AddItem(Control item, int width, int height)
        {
            // Unlike AddContainerItem, the control keeps its own margin and gets no number label.
            item.Size = new Size(width, height);
            Items.Add(item);
        }

        /// <summary>
        /// ヘッダーのボタンを生成する
        /// </summary>
        private Button CreateButton(string text, EventHandler click)
        {
            // The buttons are square, as wide as the header is high, and kept out of the tab
            // order.
            Button button = new Button() { Text = text, Dock = DockStyle.Right, Width = HeaderHeight, TabStop = false };
            button.Click += click;
            return button;
        }

        /// <summary>
        /// イベントを発生させる
        /// </summary>
        private void Raise(EventHandler handler)
        {
            // Nothing is raised when there are no subscribers; the sender is always this list.
            if (null != handler)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
