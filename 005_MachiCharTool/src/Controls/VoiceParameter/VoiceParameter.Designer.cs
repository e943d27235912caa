namespace MachiCharTool.Controls.VoiceParameter
{
    partial class VoiceParameter
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VoiceParameter));
            this.lblComment = new System.Windows.Forms.Label();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.lblSpeedRange = new System.Windows.Forms.Label();
            this.lblPitch = new System.Windows.Forms.Label();
            this.lblPitchRange = new System.Windows.Forms.Label();
            this.lblVolume = new System.Windows.Forms.Label();
            this.lblVolumeRange = new System.Windows.Forms.Label();
            this.lblId = new System.Windows.Forms.Label();
            this.lblIdRange = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblPasswordRequired = new System.Windows.Forms.Label();
            this.txtSpeed = new System.Windows.Forms.NumericUpDown();
            this.txtPitch = new System.Windows.Forms.NumericUpDown();
            this.txtVolume = new System.Windows.Forms.NumericUpDown();
            this.txtId = new System.Windows.Forms.NumericUpDown();
            this.lblCountPassword = new System.Windows.Forms.Label();
            this.showPasswordCheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPitch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtId)).BeginInit();
            this.SuspendLayout();
            // 
            // lblComment
            // 
            this.lblComment.AccessibleDescription = null;
            this.lblComment.AccessibleName = null;
            resources.ApplyResources(this.lblComment, "lblComment");
            this.lblComment.Font = null;
            this.lblComment.Name = "lblComment";
            // 
            // lblSpeed
            // 
            this.lblSpeed.AccessibleDescription = null;
            this.lblSpeed.AccessibleName = null;
            resources.ApplyResources(this.lblSpeed, "lblSpeed");
            this.lblSpeed.Font = null;
            this.lblSpeed.Name = "lblSpeed";
            // 
            // lblSpeedRange
            // 
            this.lblSpeedRange.AccessibleDescription = null;
            this.lblSpeedRange.AccessibleName = null;
            resources.ApplyResources(this.lblSpeedRange, "lblSpeedRange");
            this.lblSpeedRange.Font = null;
            this.lblSpeedRange.Name = "lblSpeedRange";
            // 
            // lblPitch
            // 
            this.lblPitch.AccessibleDescription = null;
            this.lblPitch.AccessibleName = null;
            resources.ApplyResources(this.lblPitch, "lblPitch");
            this.lblPitch.Font = null;
            this.lblPitch.Name = "lblPitch";
            // 
            // lblPitchRange
            // 
            this.lblPitchRange.AccessibleDescription = null;
            this.lblPitchRange.AccessibleName = null;
            resources.ApplyResources(this.lblPitchRange, "lblPitchRange");
            this.lblPitchRange.Font = null;
            this.lblPitchRange.Name = "lblPitchRange";
            // 
            // lblVolume
            // 
            this.lblVolume.AccessibleDescription = null;
            this.lblVolume.AccessibleName = null;
            resources.ApplyResources(this.lblVolume, "lblVolume");
            this.lblVolume.Font = null;
            this.lblVolume.Name = "lblVolume";
            // 
            // lblVolumeRange
            // 
            this.lblVolumeRange.AccessibleDescription = null;
            this.lblVolumeRange.AccessibleName = null;
            resources.ApplyResources(this.lblVolumeRange, "lblVolumeRange");
            this.lblVolumeRange.Font = null;
            this.lblVolumeRange.Name = "lblVolumeRange";
            // 
            // lblId
            // 
            this.lblId.AccessibleDescription = null;
            this.lblId.AccessibleName = null;
            resources.ApplyResources(this.lblId, "lblId");
            this.lblId.Font = null;
            this.lblId.Name = "lblId";
            // 
            // lblIdRange
            // 
            this.lblIdRange.AccessibleDescription = null;
            this.lblIdRange.AccessibleName = null;
            resources.ApplyResources(this.lblIdRange, "lblIdRange");
            this.lblIdRange.Font = null;
            this.lblIdRange.Name = "lblIdRange";
            // 
            // lblPassword
            // 
            this.lblPassword.AccessibleDescription = null;
            this.lblPassword.AccessibleName = null;
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.Font = null;
            this.lblPassword.Name = "lblPassword";
            // 
            // txtPassword
            // 
            this.txtPassword.AccessibleDescription = null;
            this.txtPassword.AccessibleName = null;
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.BackgroundImage = null;
            this.txtPassword.Name = "txtPassword";
            // 
            // lblPasswordRequired
            // 
            this.lblPasswordRequired.AccessibleDescription = null;
            this.lblPasswordRequired.AccessibleName = null;
            resources.ApplyResources(this.lblPasswordRequired, "lblPasswordRequired");
            this.lblPasswordRequired.ForeColor = System.Drawing.Color.Red;
            this.lblPasswordRequired.Name = "lblPasswordRequired";
            // 
            // txtSpeed
            // 
            this.txtSpeed.AccessibleDescription = null;
            this.txtSpeed.AccessibleName = null;
            resources.ApplyResources(this.txtSpeed, "txtSpeed");
            this.txtSpeed.DecimalPlaces = 2;
            this.txtSpeed.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.txtSpeed.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            131072});
            this.txtSpeed.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            131072});
            this.txtSpeed.Name = "txtSpeed";
            this.txtSpeed.Value = new decimal(new int[] {
            100,
            0,
            0,
            131072});
            // 
            // txtPitch
            // 
            this.txtPitch.AccessibleDescription = null;
            this.txtPitch.AccessibleName = null;
            resources.ApplyResources(this.txtPitch, "txtPitch");
            this.txtPitch.DecimalPlaces = 2;
            this.txtPitch.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.txtPitch.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            131072});
            this.txtPitch.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            131072});
            this.txtPitch.Name = "txtPitch";
            this.txtPitch.Value = new decimal(new int[] {
            100,
            0,
            0,
            131072});
            // 
            // txtVolume
            // 
            this.txtVolume.AccessibleDescription = null;
            this.txtVolume.AccessibleName = null;
            resources.ApplyResources(this.txtVolume, "txtVolume");
            this.txtVolume.DecimalPlaces = 2;
            this.txtVolume.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.txtVolume.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            131072});
            this.txtVolume.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.txtVolume.Name = "txtVolume";
            this.txtVolume.Value = new decimal(new int[] {
            100,
            0,
            0,
            131072});
            // 
            // txtId
            // 
            this.txtId.AccessibleDescription = null;
            this.txtId.AccessibleName = null;
            resources.ApplyResources(this.txtId, "txtId");
            this.txtId.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.txtId.Name = "txtId";
            this.txtId.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblCountPassword
            // 
            this.lblCountPassword.AccessibleDescription = null;
            this.lblCountPassword.AccessibleName = null;
            resources.ApplyResources(this.lblCountPassword, "lblCountPassword");
            this.lblCountPassword.Font = null;
            this.lblCountPassword.Name = "lblCountPassword";
            // 
            // showPasswordCheckBox
            // 
            this.showPasswordCheckBox.AccessibleDescription = null;
            this.showPasswordCheckBox.AccessibleName = null;
            resources.ApplyResources(this.showPasswordCheckBox, "showPasswordCheckBox");
            this.showPasswordCheckBox.BackgroundImage = null;
            this.showPasswordCheckBox.Font = null;
            this.showPasswordCheckBox.Name = "showPasswordCheckBox";
            this.showPasswordCheckBox.UseVisualStyleBackColor = true;
            this.showPasswordCheckBox.CheckedChanged += new System.EventHandler(this.showPasswordCheckBox_CheckedChanged);
            // 
            // VoiceParameter
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = null;
            this.Controls.Add(this.showPasswordCheckBox);
            this.Controls.Add(this.lblCountPassword);
            this.Controls.Add(this.txtId);
            this.Controls.Add(this.txtVolume);
            this.Controls.Add(this.txtPitch);
            this.Controls.Add(this.txtSpeed);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPasswordRequired);
            this.Controls.Add(this.lblIdRange);
            this.Controls.Add(this.lblVolumeRange);
            this.Controls.Add(this.lblPitchRange);
            this.Controls.Add(this.lblSpeedRange);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.lblId);
            this.Controls.Add(this.lblVolume);
            this.Controls.Add(this.lblPitch);
            this.Controls.Add(this.lblSpeed);
            this.Controls.Add(this.lblComment);
            this.Name = "VoiceParameter";
            this.Load += new System.EventHandler(this.VoiceParameter_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPitch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtId)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblComment;
        private System.Windows.Forms.Label lblSpeed;
        private System.Windows.Forms.Label lblSpeedRange;
        private System.Windows.Forms.Label lblPitch;
        private System.Windows.Forms.Label lblPitchRange;
        private System.Windows.Forms.Label lblVolume;
        private System.Windows.Forms.Label lblVolumeRange;
        private System.Windows.Forms.Label lblId;
        private System.Windows.Forms.Label lblIdRange;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblPasswordRequired;
        private System.Windows.Forms.NumericUpDown txtSpeed;
        private System.Windows.Forms.NumericUpDown txtPitch;
        private System.Windows.Forms.NumericUpDown txtVolume;
        private System.Windows.Forms.NumericUpDown txtId;
        private System.Windows.Forms.Label lblCountPassword;
        private System.Windows.Forms.CheckBox showPasswordCheckBox;
    }
}
