/*
 * Combines a docked text box with a narrow button that opens a context menu just below the
 * control. Choosing a menu item copies its caption into the text box. Text, the selection and
 * TextChanged are forwarded to the inner text box, so callers can use the composite like one text
 * box. Only items added through ItemsAdd or ItemsInsert get the click handler; items added
 * straight to Items appear in the menu but do nothing when chosen.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ControlLibrary.Forms
{
    /// <summary>
    /// 入力欄とドロップダウンの選択肢を持つテキストボックス。
    /// 選択肢をクリックすると、その文字列が入力欄に入る。
    /// </summary>
    public class SelectableTextBox : UserControl
    {
        private readonly TextBox textBox = new TextBox { Dock = DockStyle.Fill };
        private readonly Button dropButton = new Button { Dock = DockStyle.Right, Width = 18, Text = "▼", TabStop = false };
        private readonly ContextMenuStrip dropDown = new ContextMenuStrip();

        public SelectableTextBox()
        {
            // Adding the text box before the button makes the button dock first, so Fill only
            // takes the space left of it.
            Controls.Add(textBox);
            Controls.Add(dropButton);
            // Sets the control to the single-line height of the inner text box.
            Height = textBox.PreferredHeight;

            // 入力欄の変更をこのコントロールの TextChanged として通知する
            textBox.TextChanged += (sender, e) => OnTextChanged(e);
            // The offset is relative to this control, so the menu opens at its lower-left corner,
            // directly under the input field.
            dropButton.Click += (sender, e) => dropDown.Show(this, 0, Height);
        }

        /// <summary>
        /// 選択肢の一覧
        /// </summary>
        [Browsable(false)]
        public ToolStripItemCollection Items
        {
            get { return dropDown.Items; }
        }

        /// <summary>
        /// 入力欄の文字列
        /// </summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            // The value lives only in the inner text box. The attributes let the designer show and
            // save it through this override.
            get { return textBox.Text; }
            set { textBox.Text = value; }
        }

        /// <summary>
        /// 入力欄の選択開始位置
        /// </summary>
        [Browsable(false)]
        public int SelectionStart
        {
            get { return textBox.SelectionStart; }
            set { textBox.SelectionStart = value; }
        }

        /// <summary>
        /// 入力欄の選択文字数
        /// </summary>
        [Browsable(false)]
        public int SelectionLength
        {
            get { return textBox.SelectionLength; }
            set { textBox.SelectionLength = value; }
        }

        /// <summary>
        /// 選択肢を末尾に追加する。
        /// </summary>
        /// <param name="text">選択肢の文字列</param>
        public void ItemsAdd(string text)
        {
            Items.Add(new ToolStripMenuItem(text, null, Item_Click));
        }

        /// <summary>
        /// 選択肢を指定位置に挿入する。
        /// </summary>
        /// <param name="index">挿入位置</param>
        /// <param name="text">選択肢の文字列</param>
        public void ItemsInsert(int index, string text)
        {
            Items.Insert(index, new ToolStripMenuItem(text, null, Item_Click));
        }

        /// <summary>
        /// 選択肢がクリックされたら、その文字列を入力欄に入れる。
        /// </summary>
        private void Item_Click(object sender, EventArgs e)
        {
            // The clicked item's caption replaces the whole text. This also raises TextChanged
            // through the forwarding handler set in the constructor.
            Text = ((ToolStripItem)sender).Text;
        }
    }
}
