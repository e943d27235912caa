/*
 * Shows one charge event setting as a text label. Assigning Data stores the setting and writes its
 * EventType as text into the label, and reading Data returns the stored setting. The constructor
 * runs InitializeComponent, which creates the label and applies resources for layout and
 * appearance, so the label exists before Data can be set.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Drawing = System.Drawing;

namespace MachiCharTool.Controls.Event
{
    /// <summary>チャージイベントを表すコントロール</summary>
    public class ChargeEventItem : UserControl
    {
        /// <summary>イベント設定</summary>
        private EventPanel.ChargeEventSetting data;
        /// <summary>必要なデザイナ変数</summary>
        private IContainer components;
        /// <summary>イベント名ラベル</summary>
        private Label lblEventName;

        /// <summary>チャージイベント設定</summary>
        internal EventPanel.ChargeEventSetting Data
        {
            set
            {
                this.data = value;

                // The label text is set only here, when Data is assigned.
                this.lblEventName.Text = this.data.EventType.ToString();
            }
            get
            {
                // Returns whatever was last assigned.
                return this.data;
            }
        }

        /// <summary>コンストラクタ</summary>
        public ChargeEventItem()
        {
            // Must run first, because Data's setter writes to the label this creates.
            this.InitializeComponent();
        }

        /// <summary>使用中のリソースをすべてクリーンアップします。</summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only when disposing is true.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            // The base call also disposes child controls such as the label.
            base.Dispose(disposing);
        }

        /// <summary>デザイナ サポートに必要なメソッドです。</summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ChargeEventItem));
            this.lblEventName = new Label();
            this.SuspendLayout();
            // 
            // lblEventName
            // 
            this.lblEventName.AccessibleDescription = null;
            this.lblEventName.AccessibleName = null;
            resources.ApplyResources(this.lblEventName, "lblEventName");
            this.lblEventName.Name = "lblEventName";
            // 
            // ChargeEventItem
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = Color.Transparent;
            this.BackgroundImage = null;
            this.Controls.Add(this.lblEventName);
            this.Name = "ChargeEventItem";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
