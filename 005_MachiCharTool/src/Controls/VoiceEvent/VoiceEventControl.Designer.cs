namespace MachiCharTool.Controls.VoiceEvent
{
    partial class VoiceEventControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VoiceEventControl));
            this.boxPreview = new System.Windows.Forms.GroupBox();
            this.pnlAnimation = new MachiCharTool.Controls.VoiceEvent.AnimationPanel();
            this.btnMascotRefer = new System.Windows.Forms.Button();
            this.lblMascot = new System.Windows.Forms.Label();
            this.lblTitleMascot = new System.Windows.Forms.Label();
            this.boxPreview.SuspendLayout();
            this.SuspendLayout();
            // 
            // boxPreview
            // 
            this.boxPreview.Controls.Add(this.pnlAnimation);
            resources.ApplyResources(this.boxPreview, "boxPreview");
            this.boxPreview.ForeColor = System.Drawing.Color.Black;
            this.boxPreview.Name = "boxPreview";
            this.boxPreview.TabStop = false;
            // 
            // pnlAnimation
            // 
            this.pnlAnimation.BackColor = System.Drawing.Color.Transparent;
            this.pnlAnimation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlAnimation.FileNames = null;
            this.pnlAnimation.IsDoAnimation = false;
            resources.ApplyResources(this.pnlAnimation, "pnlAnimation");
            this.pnlAnimation.Name = "pnlAnimation";
            this.pnlAnimation.TabStop = false;
            // 
            // btnMascotRefer
            // 
            resources.ApplyResources(this.btnMascotRefer, "btnMascotRefer");
            this.btnMascotRefer.ForeColor = System.Drawing.Color.Black;
            this.btnMascotRefer.Name = "btnMascotRefer";
            this.btnMascotRefer.UseVisualStyleBackColor = true;
            this.btnMascotRefer.Click += new System.EventHandler(this.btnMascotRefer_Click);
            // 
            // lblMascot
            // 
            this.lblMascot.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblMascot, "lblMascot");
            this.lblMascot.Name = "lblMascot";
            // 
            // lblTitleMascot
            // 
            resources.ApplyResources(this.lblTitleMascot, "lblTitleMascot");
            this.lblTitleMascot.ForeColor = System.Drawing.Color.Black;
            this.lblTitleMascot.Name = "lblTitleMascot";
            // 
            // VoiceEventControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.boxPreview);
            this.Controls.Add(this.btnMascotRefer);
            this.Controls.Add(this.lblMascot);
            this.Controls.Add(this.lblTitleMascot);
            this.Name = "VoiceEventControl";
            resources.ApplyResources(this, "$this");
            this.boxPreview.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox boxPreview;
        private AnimationPanel pnlAnimation;
        private System.Windows.Forms.Button btnMascotRefer;
        private System.Windows.Forms.Label lblMascot;
        private System.Windows.Forms.Label lblTitleMascot;
    }
}
