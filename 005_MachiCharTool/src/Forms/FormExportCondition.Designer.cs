using System.Drawing;
using System.Windows.Forms;

namespace MachiCharTool.Forms {
	partial class FormExportCondition {
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.cBox_VoiceData = new CheckBox();
			this.cBox_NWUD = new CheckBox();
			this.btn_OK = new Button();
			this.btn_Cancel = new Button();
			this.lbl_Description = new Label();
			this.pBox_Icon = new PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pBox_Icon)).BeginInit();
			this.SuspendLayout();
			// 
			// cBox_VoiceData
			// 
			this.cBox_VoiceData.AutoSize = true;
			this.cBox_VoiceData.Checked = true;
			this.cBox_VoiceData.CheckState = CheckState.Checked;
			this.cBox_VoiceData.Location = new Point(81, 66);
			this.cBox_VoiceData.Name = "cBox_VoiceData";
			this.cBox_VoiceData.Size = new Size(174, 16);
			this.cBox_VoiceData.TabIndex = 0;
			this.cBox_VoiceData.Text = "ボイスデータ・エクストラを含める";
			this.cBox_VoiceData.UseVisualStyleBackColor = true;
			// 
			// cBox_NWUD
			// 
			this.cBox_NWUD.AutoSize = true;
			this.cBox_NWUD.Checked = true;
			this.cBox_NWUD.CheckState = CheckState.Checked;
			this.cBox_NWUD.Location = new Point(81, 88);
			this.cBox_NWUD.Name = "cBox_NWUD";
			this.cBox_NWUD.Size = new Size(176, 16);
			this.cBox_NWUD.TabIndex = 1;
			this.cBox_NWUD.Text = "kcaサイズの増加を許可する";
			this.cBox_NWUD.UseVisualStyleBackColor = true;
			// 
			// btn_OK
			// 
			this.btn_OK.Location = new Point(161, 123);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new Size(80, 24);
			this.btn_OK.TabIndex = 2;
			this.btn_OK.Text = "OK";
			this.btn_OK.UseVisualStyleBackColor = true;
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.DialogResult = DialogResult.Cancel;
			this.btn_Cancel.Location = new Point(247, 123);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new Size(80, 24);
			this.btn_Cancel.TabIndex = 3;
			this.btn_Cancel.Text = "キャンセル";
			this.btn_Cancel.UseVisualStyleBackColor = true;
			// 
			// lbl_Description
			// 
			this.lbl_Description.AutoSize = true;
			this.lbl_Description.Location = new Point(16, 21);
			this.lbl_Description.Name = "lbl_Description";
			this.lbl_Description.Size = new Size(439, 12);
			this.lbl_Description.TabIndex = 4;
			this.lbl_Description.Text = "ボイスデータ・エクストラを含めずにエクスポートすると、再度インポートする際は各設定の初期化が必要です。";
			// 
			// pBox_Icon
			// 
			this.pBox_Icon.Location = new Point(18, 57);
			this.pBox_Icon.Name = "pBox_Icon";
			this.pBox_Icon.Size = new Size(53, 53);
			this.pBox_Icon.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pBox_Icon.TabIndex = 5;
			this.pBox_Icon.TabStop = false;
			// 
			// FormExportCondition
			// 
			this.AcceptButton = this.btn_OK;
			this.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = Color.White;
			this.CancelButton = this.btn_Cancel;
			this.ClientSize = new Size(469, 167);
			this.Controls.Add(this.pBox_Icon);
			this.Controls.Add(this.lbl_Description);
			this.Controls.Add(this.btn_Cancel);
			this.Controls.Add(this.btn_OK);
			this.Controls.Add(this.cBox_NWUD);
			this.Controls.Add(this.cBox_VoiceData);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormExportCondition";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "エクスポート条件";
			((System.ComponentModel.ISupportInitialize)(this.pBox_Icon)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.ComponentModel.IContainer components = null;
		private CheckBox cBox_VoiceData;
		private CheckBox cBox_NWUD;
		private Button btn_OK;
		private Button btn_Cancel;
		private Label lbl_Description;
		private PictureBox pBox_Icon;
	}
}
