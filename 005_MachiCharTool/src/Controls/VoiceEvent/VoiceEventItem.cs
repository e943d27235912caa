using System.Drawing;
using System.Windows.Forms;

namespace MachiCharTool.Controls.VoiceEvent
{
    /// <summary>
    /// 音声イベント一覧の固定イベント項目（イベント名を表示する）
    /// </summary>
    public class VoiceEventItem : UserControl
    {
        /// <summary>イベント名ラベル</summary>
        private Label lblEventName = new Label() { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, BackColor = Color.Transparent };

        /// <summary>イベント設定</summary>
        private VoiceEventPanel.EventSetting editData;

        /// <summary>
        /// イベント設定
        /// </summary>
        public VoiceEventPanel.EventSetting EditData
        {
            get { return this.editData; }
            set
            {
                this.editData = value;
                this.lblEventName.Text = this.editData.EventType.Name;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="type">イベントタイプ</param>
        public VoiceEventItem(VoiceEventPanel.EventType type)
        {
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.lblEventName);
            // The caller adds lines to EditData right after construction, so it is never null.
            this.EditData = new VoiceEventPanel.EventSetting(type);
        }
    }
}
