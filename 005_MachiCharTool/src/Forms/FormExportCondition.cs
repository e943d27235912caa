/*
 * Dialog whose OK button copies two checkbox choices into public fields for the caller:
 * includesVoiceData, and drmVersion 3 if the size box is checked or else 2. Cancel leaves the
 * defaults of true and 3.0.
 */
using System;
using System.Windows.Forms;

namespace MachiCharTool.Forms {
	/// <summary>
	/// エクスポート時に、ボイスデータ等開発環境に依存するデータも含めるかを選択するフォーム。
	/// </summary>
	public partial class FormExportCondition : Form {
		public double drmVersion = 3.0;
		public bool includesVoiceData = true;

		public FormExportCondition() {
			InitializeComponent();
			this.pBox_Icon.Image = System.Drawing.SystemIcons.Question.ToBitmap();
		}
		/// <summary>
		/// Forces the voice-data box off and locks it before display, so OK then yields
		/// includesVoiceData false.
		/// </summary>
		public void DisablecBox_VoiceData() {
			this.cBox_VoiceData.Checked = false;
			this.cBox_VoiceData.Enabled = false;
		}
		private void btn_OK_Click(object sender, EventArgs e) {
			if(this.cBox_VoiceData.Checked) {
				this.includesVoiceData = true;
			} else {
				this.includesVoiceData = false;
			}
			if(this.cBox_NWUD.Checked) {
				this.drmVersion = 3;
			} else {
				this.drmVersion = 2;
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
