namespace MachiCharTool.Controls.Fandation
{
    partial class Fandation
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Fandation));
            this.lblTitle = new System.Windows.Forms.Label();
            this.cmbTitle = new ControlLibrary.Forms.HistoryComboBox();
            this.lblTitleCount = new System.Windows.Forms.Label();
            this.lblCfdContents = new System.Windows.Forms.Label();
            this.cmbCfdContents = new ControlLibrary.Forms.HistoryComboBox();
            this.lblCfdContentsCount = new System.Windows.Forms.Label();
            this.lblCfdFile = new System.Windows.Forms.Label();
            this.cmbCfdFile = new ControlLibrary.Forms.HistoryComboBox();
            this.lblCfdFileCount = new System.Windows.Forms.Label();
            this.lblSite = new System.Windows.Forms.Label();
            this.cmbSite = new ControlLibrary.Forms.HistoryComboBox();
            this.lblSiteCount = new System.Windows.Forms.Label();
            this.lblThumbnail = new System.Windows.Forms.Label();
            this.txtThumbnail = new System.Windows.Forms.TextBox();
            this.btnThumbnail = new System.Windows.Forms.Button();
            this.lblBackground = new System.Windows.Forms.Label();
            this.txtBackground = new System.Windows.Forms.TextBox();
            this.btnBackground = new System.Windows.Forms.Button();
            this.lblFormat = new System.Windows.Forms.Label();
            this.rdoGif = new System.Windows.Forms.RadioButton();
            this.rdoPng = new System.Windows.Forms.RadioButton();
            this.chkExpandable = new System.Windows.Forms.CheckBox();
            this.lblPhone = new System.Windows.Forms.Label();
            this.cmbPhone = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // lblTitle
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            // cmbTitle
            resources.ApplyResources(this.cmbTitle, "cmbTitle");
            this.cmbTitle.Name = "cmbTitle";
            // lblTitleCount
            resources.ApplyResources(this.lblTitleCount, "lblTitleCount");
            this.lblTitleCount.Name = "lblTitleCount";
            // lblCfdContents
            resources.ApplyResources(this.lblCfdContents, "lblCfdContents");
            this.lblCfdContents.Name = "lblCfdContents";
            // cmbCfdContents
            resources.ApplyResources(this.cmbCfdContents, "cmbCfdContents");
            this.cmbCfdContents.Name = "cmbCfdContents";
            // lblCfdContentsCount
            resources.ApplyResources(this.lblCfdContentsCount, "lblCfdContentsCount");
            this.lblCfdContentsCount.Name = "lblCfdContentsCount";
            // lblCfdFile
            resources.ApplyResources(this.lblCfdFile, "lblCfdFile");
            this.lblCfdFile.Name = "lblCfdFile";
            // cmbCfdFile
            resources.ApplyResources(this.cmbCfdFile, "cmbCfdFile");
            this.cmbCfdFile.Name = "cmbCfdFile";
            // lblCfdFileCount
            resources.ApplyResources(this.lblCfdFileCount, "lblCfdFileCount");
            this.lblCfdFileCount.Name = "lblCfdFileCount";
            // lblSite
            resources.ApplyResources(this.lblSite, "lblSite");
            this.lblSite.Name = "lblSite";
            // cmbSite
            resources.ApplyResources(this.cmbSite, "cmbSite");
            this.cmbSite.Name = "cmbSite";
            // lblSiteCount
            resources.ApplyResources(this.lblSiteCount, "lblSiteCount");
            this.lblSiteCount.Name = "lblSiteCount";
            // lblThumbnail
            resources.ApplyResources(this.lblThumbnail, "lblThumbnail");
            this.lblThumbnail.Name = "lblThumbnail";
            // txtThumbnail
            resources.ApplyResources(this.txtThumbnail, "txtThumbnail");
            this.txtThumbnail.Name = "txtThumbnail";
            this.txtThumbnail.TextChanged += new System.EventHandler(this.Data_Changed);
            // btnThumbnail
            resources.ApplyResources(this.btnThumbnail, "btnThumbnail");
            this.btnThumbnail.Name = "btnThumbnail";
            this.btnThumbnail.UseVisualStyleBackColor = true;
            this.btnThumbnail.Click += new System.EventHandler(this.btnRefer_Click);
            // lblBackground
            resources.ApplyResources(this.lblBackground, "lblBackground");
            this.lblBackground.Name = "lblBackground";
            // txtBackground
            resources.ApplyResources(this.txtBackground, "txtBackground");
            this.txtBackground.Name = "txtBackground";
            this.txtBackground.TextChanged += new System.EventHandler(this.Data_Changed);
            // btnBackground
            resources.ApplyResources(this.btnBackground, "btnBackground");
            this.btnBackground.Name = "btnBackground";
            this.btnBackground.UseVisualStyleBackColor = true;
            this.btnBackground.Click += new System.EventHandler(this.btnRefer_Click);
            // lblFormat
            resources.ApplyResources(this.lblFormat, "lblFormat");
            this.lblFormat.Name = "lblFormat";
            // rdoGif
            resources.ApplyResources(this.rdoGif, "rdoGif");
            this.rdoGif.Name = "rdoGif";
            this.rdoGif.CheckedChanged += new System.EventHandler(this.Data_Changed);
            // rdoPng
            resources.ApplyResources(this.rdoPng, "rdoPng");
            this.rdoPng.Name = "rdoPng";
            this.rdoPng.CheckedChanged += new System.EventHandler(this.Data_Changed);
            // chkExpandable
            resources.ApplyResources(this.chkExpandable, "chkExpandable");
            this.chkExpandable.Name = "chkExpandable";
            this.chkExpandable.CheckedChanged += new System.EventHandler(this.Data_Changed);
            // lblPhone
            resources.ApplyResources(this.lblPhone, "lblPhone");
            this.lblPhone.Name = "lblPhone";
            // cmbPhone
            resources.ApplyResources(this.cmbPhone, "cmbPhone");
            this.cmbPhone.Name = "cmbPhone";
            this.cmbPhone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPhone.SelectedIndexChanged += new System.EventHandler(this.Data_Changed);
            // Fandation
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.cmbTitle);
            this.Controls.Add(this.lblTitleCount);
            this.Controls.Add(this.lblCfdContents);
            this.Controls.Add(this.cmbCfdContents);
            this.Controls.Add(this.lblCfdContentsCount);
            this.Controls.Add(this.lblCfdFile);
            this.Controls.Add(this.cmbCfdFile);
            this.Controls.Add(this.lblCfdFileCount);
            this.Controls.Add(this.lblSite);
            this.Controls.Add(this.cmbSite);
            this.Controls.Add(this.lblSiteCount);
            this.Controls.Add(this.lblThumbnail);
            this.Controls.Add(this.txtThumbnail);
            this.Controls.Add(this.btnThumbnail);
            this.Controls.Add(this.lblBackground);
            this.Controls.Add(this.txtBackground);
            this.Controls.Add(this.btnBackground);
            this.Controls.Add(this.lblFormat);
            this.Controls.Add(this.rdoGif);
            this.Controls.Add(this.rdoPng);
            this.Controls.Add(this.chkExpandable);
            this.Controls.Add(this.lblPhone);
            this.Controls.Add(this.cmbPhone);
            this.Name = "Fandation";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private ControlLibrary.Forms.HistoryComboBox cmbTitle;
        private System.Windows.Forms.Label lblTitleCount;
        private System.Windows.Forms.Label lblCfdContents;
        private ControlLibrary.Forms.HistoryComboBox cmbCfdContents;
        private System.Windows.Forms.Label lblCfdContentsCount;
        private System.Windows.Forms.Label lblCfdFile;
        private ControlLibrary.Forms.HistoryComboBox cmbCfdFile;
        private System.Windows.Forms.Label lblCfdFileCount;
        private System.Windows.Forms.Label lblSite;
        private ControlLibrary.Forms.HistoryComboBox cmbSite;
        private System.Windows.Forms.Label lblSiteCount;
        private System.Windows.Forms.Label lblThumbnail;
        private System.Windows.Forms.TextBox txtThumbnail;
        private System.Windows.Forms.Button btnThumbnail;
        private System.Windows.Forms.Label lblBackground;
        private System.Windows.Forms.TextBox txtBackground;
        private System.Windows.Forms.Button btnBackground;
        private System.Windows.Forms.Label lblFormat;
        private System.Windows.Forms.RadioButton rdoGif;
        private System.Windows.Forms.RadioButton rdoPng;
        private System.Windows.Forms.CheckBox chkExpandable;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.ComboBox cmbPhone;
    }
}
