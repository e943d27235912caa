/*
 * Shows one conversation of the voice event list as a selectable row whose only content is a
 * label; assigning EditData stores the setting and rewrites the label from its event number.
 */
using System.Drawing;
using System.Windows.Forms;
using Message = MachiCharTool.Messages.Message;

namespace MachiCharTool.Controls.VoiceEvent
{
    /// <summary>
    /// 会話イベント一覧の項目（会話番号を表示する）
    /// </summary>
    public class VoiceEventItemChild : SelectableControl
    {
        /// <summary>会話番号ラベル</summary>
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
                // Value must not be null, since its EventTypeNo is read; an EventTypeNo of 7 gives
                // the caption followed by ":07".
                this.editData = value;
                // A conversation without a number yet shows "--", as an unset mascot does.
                this.lblEventName.Text = Message.EV_LBL_CONVERSATION + ":"
                    + (this.editData.EventTypeNo == null ? "--" : this.editData.EventTypeNo.Value.ToString("00"));
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public VoiceEventItemChild()
        {
            // EditData is not set here, so the label stays blank and the getter returns null until
            // a caller assigns it.
            this.Controls.Add(this.lblEventName);
        }
    }
}
