namespace MachiCharTool.Controls.Event
{
    partial class ShakeEventEdit
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShakeEventEdit));
            this.boxEdit = new System.Windows.Forms.GroupBox();
            this.cmbShakeNo = new System.Windows.Forms.ComboBox();
            this.lblTitleShake = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabDefaultPage = new System.Windows.Forms.TabPage();
            this.boxDefaultEvent = new System.Windows.Forms.GroupBox();
            this.tabCtrlBaseData = new ShakeEventBaseTab();
            this.btnDelDefaultData = new System.Windows.Forms.Button();
            this.btnAddDefaultData = new System.Windows.Forms.Button();
            this.cmbDefaultData = new System.Windows.Forms.ComboBox();
            this.lblDefaultData = new System.Windows.Forms.Label();
            this.boxChangeEvent = new System.Windows.Forms.GroupBox();
            this.tabCtrlReplaceData = new ShakeEventReplaceTab();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDelChangeEvent = new System.Windows.Forms.Button();
            this.btnAddChangeEvent = new System.Windows.Forms.Button();
            this.cmbChangeEvent = new System.Windows.Forms.ComboBox();
            this.lblChangeEvent = new System.Windows.Forms.Label();
            this.tabOtherPage = new System.Windows.Forms.TabPage();
            this.lblInstallUrlCount = new System.Windows.Forms.Label();
            this.lblBrowserUrlCount = new System.Windows.Forms.Label();
            this.lblBrowserUrl = new System.Windows.Forms.Label();
            this.txtBrowserUrl = new System.Windows.Forms.TextBox();
            this.lblInstallUrl = new System.Windows.Forms.Label();
            this.txtInstallUrl = new System.Windows.Forms.TextBox();
            this.boxIntent = new System.Windows.Forms.GroupBox();
            this.ctrlExtra = new ExtraEventControl();
            this.ctrlIntent = new IntentEventControl();
            this.btnSave = new System.Windows.Forms.Button();
            this.boxEdit.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabDefaultPage.SuspendLayout();
            this.boxDefaultEvent.SuspendLayout();
            this.boxChangeEvent.SuspendLayout();
            this.tabOtherPage.SuspendLayout();
            this.boxIntent.SuspendLayout();
            this.SuspendLayout();
            // 
            // boxEdit
            // 
            this.boxEdit.Controls.Add(this.cmbShakeNo);
            this.boxEdit.Controls.Add(this.lblTitleShake);
            this.boxEdit.Controls.Add(this.tabControl1);
            this.boxEdit.Controls.Add(this.btnSave);
            resources.ApplyResources(this.boxEdit, "boxEdit");
            this.boxEdit.ForeColor = System.Drawing.Color.Black;
            this.boxEdit.Name = "boxEdit";
            this.boxEdit.TabStop = false;
            // 
            // cmbShakeNo
            // 
            this.cmbShakeNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShakeNo.FormattingEnabled = true;
            resources.ApplyResources(this.cmbShakeNo, "cmbShakeNo");
            this.cmbShakeNo.Name = "cmbShakeNo";
            this.cmbShakeNo.SelectedIndexChanged += new System.EventHandler(this.cmbShakeId_SelectedIndexChanged);
            // 
            // lblTitleShake
            // 
            this.lblTitleShake.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblTitleShake, "lblTitleShake");
            this.lblTitleShake.Name = "lblTitleShake";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabDefaultPage);
            this.tabControl1.Controls.Add(this.tabOtherPage);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabDefaultPage
            // 
            this.tabDefaultPage.Controls.Add(this.boxDefaultEvent);
            this.tabDefaultPage.Controls.Add(this.boxChangeEvent);
            resources.ApplyResources(this.tabDefaultPage, "tabDefaultPage");
            this.tabDefaultPage.Name = "tabDefaultPage";
            this.tabDefaultPage.UseVisualStyleBackColor = true;
            // 
            // boxDefaultEvent
            // 
            this.boxDefaultEvent.Controls.Add(this.tabCtrlBaseData);
            this.boxDefaultEvent.Controls.Add(this.btnDelDefaultData);
            this.boxDefaultEvent.Controls.Add(this.btnAddDefaultData);
            this.boxDefaultEvent.Controls.Add(this.cmbDefaultData);
            this.boxDefaultEvent.Controls.Add(this.lblDefaultData);
            this.boxDefaultEvent.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.boxDefaultEvent, "boxDefaultEvent");
            this.boxDefaultEvent.Name = "boxDefaultEvent";
            this.boxDefaultEvent.TabStop = false;
            // 
            // tabCtrlBaseData
            // 
            this.tabCtrlBaseData.BackColor = System.Drawing.Color.Transparent;
            this.tabCtrlBaseData.EditData = null;
            resources.ApplyResources(this.tabCtrlBaseData, "tabCtrlBaseData");
            this.tabCtrlBaseData.Name = "tabCtrlBaseData";
            // 
            // btnDelDefaultData
            // 
            this.btnDelDefaultData.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.btnDelDefaultData, "btnDelDefaultData");
            this.btnDelDefaultData.Name = "btnDelDefaultData";
            this.btnDelDefaultData.UseVisualStyleBackColor = true;
            this.btnDelDefaultData.Click += new System.EventHandler(this.btnDelDefaultData_Click);
            // 
            // btnAddDefaultData
            // 
            this.btnAddDefaultData.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.btnAddDefaultData, "btnAddDefaultData");
            this.btnAddDefaultData.Name = "btnAddDefaultData";
            this.btnAddDefaultData.UseVisualStyleBackColor = true;
            this.btnAddDefaultData.Click += new System.EventHandler(this.btnAddDefaultData_Click);
            // 
            // cmbDefaultData
            // 
            this.cmbDefaultData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDefaultData.FormattingEnabled = true;
            resources.ApplyResources(this.cmbDefaultData, "cmbDefaultData");
            this.cmbDefaultData.Name = "cmbDefaultData";
            this.cmbDefaultData.SelectedIndexChanged += new System.EventHandler(this.cmbDefaultData_SelectedIndexChanged);
            // 
            // lblDefaultData
            // 
            resources.ApplyResources(this.lblDefaultData, "lblDefaultData");
            this.lblDefaultData.ForeColor = System.Drawing.Color.Black;
            this.lblDefaultData.Name = "lblDefaultData";
            // 
            // boxChangeEvent
            // 
            this.boxChangeEvent.Controls.Add(this.tabCtrlReplaceData);
            this.boxChangeEvent.Controls.Add(this.btnDown);
            this.boxChangeEvent.Controls.Add(this.btnUp);
            this.boxChangeEvent.Controls.Add(this.btnDelChangeEvent);
            this.boxChangeEvent.Controls.Add(this.btnAddChangeEvent);
            this.boxChangeEvent.Controls.Add(this.cmbChangeEvent);
            this.boxChangeEvent.Controls.Add(this.lblChangeEvent);
            this.boxChangeEvent.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.boxChangeEvent, "boxChangeEvent");
            this.boxChangeEvent.Name = "boxChangeEvent";
            this.boxChangeEvent.TabStop = false;
            // 
            // tabCtrlReplaceData
            // 
            this.tabCtrlReplaceData.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuBar;
            this.tabCtrlReplaceData.BackColor = System.Drawing.Color.Transparent;
            this.tabCtrlReplaceData.EditData = null;
            resources.ApplyResources(this.tabCtrlReplaceData, "tabCtrlReplaceData");
            this.tabCtrlReplaceData.Name = "tabCtrlReplaceData";
            // 
            // btnDown
            // 
            resources.ApplyResources(this.btnDown, "btnDown");
            this.btnDown.Image = global::MachiCharTool.Properties.Resources.down;
            this.btnDown.Name = "btnDown";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            resources.ApplyResources(this.btnUp, "btnUp");
            this.btnUp.Image = global::MachiCharTool.Properties.Resources.up;
            this.btnUp.Name = "btnUp";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDelChangeEvent
            // 
            this.btnDelChangeEvent.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.btnDelChangeEvent, "btnDelChangeEvent");
            this.btnDelChangeEvent.Name = "btnDelChangeEvent";
            this.btnDelChangeEvent.UseVisualStyleBackColor = true;
            this.btnDelChangeEvent.Click += new System.EventHandler(this.btnDelChangeEvent_Click);
            // 
            // btnAddChangeEvent
            // 
            this.btnAddChangeEvent.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.btnAddChangeEvent, "btnAddChangeEvent");
            this.btnAddChangeEvent.Name = "btnAddChangeEvent";
            this.btnAddChangeEvent.UseVisualStyleBackColor = true;
            this.btnAddChangeEvent.Click += new System.EventHandler(this.btnAddChangeEvent_Click);
            // 
            // cmbChangeEvent
            // 
            this.cmbChangeEvent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChangeEvent.FormattingEnabled = true;
            resources.ApplyResources(this.cmbChangeEvent, "cmbChangeEvent");
            this.cmbChangeEvent.Name = "cmbChangeEvent";
            this.cmbChangeEvent.SelectedIndexChanged += new System.EventHandler(this.cmbChangeEvent_SelectedIndexChanged);
            // 
            // lblChangeEvent
            // 
            resources.ApplyResources(this.lblChangeEvent, "lblChangeEvent");
            this.lblChangeEvent.ForeColor = System.Drawing.Color.Black;
            this.lblChangeEvent.Name = "lblChangeEvent";
            // 
            // tabOtherPage
            // 
            this.tabOtherPage.Controls.Add(this.lblInstallUrlCount);
            this.tabOtherPage.Controls.Add(this.lblBrowserUrlCount);
            this.tabOtherPage.Controls.Add(this.lblBrowserUrl);
            this.tabOtherPage.Controls.Add(this.txtBrowserUrl);
            this.tabOtherPage.Controls.Add(this.lblInstallUrl);
            this.tabOtherPage.Controls.Add(this.txtInstallUrl);
            this.tabOtherPage.Controls.Add(this.boxIntent);
            resources.ApplyResources(this.tabOtherPage, "tabOtherPage");
            this.tabOtherPage.Name = "tabOtherPage";
            this.tabOtherPage.UseVisualStyleBackColor = true;
            // 
            // lblInstallUrlCount
            // 
            resources.ApplyResources(this.lblInstallUrlCount, "lblInstallUrlCount");
            this.lblInstallUrlCount.Name = "lblInstallUrlCount";
            // 
            // lblBrowserUrlCount
            // 
            resources.ApplyResources(this.lblBrowserUrlCount, "lblBrowserUrlCount");
            this.lblBrowserUrlCount.Name = "lblBrowserUrlCount";
            // 
            // lblBrowserUrl
            // 
            resources.ApplyResources(this.lblBrowserUrl, "lblBrowserUrl");
            this.lblBrowserUrl.Name = "lblBrowserUrl";
            // 
            // txtBrowserUrl
            // 
            resources.ApplyResources(this.txtBrowserUrl, "txtBrowserUrl");
            this.txtBrowserUrl.Name = "txtBrowserUrl";
            this.txtBrowserUrl.TextChanged += new System.EventHandler(this.txtBrowserUrl_TextChanged);
            // 
            // lblInstallUrl
            // 
            resources.ApplyResources(this.lblInstallUrl, "lblInstallUrl");
            this.lblInstallUrl.Name = "lblInstallUrl";
            // 
            // txtInstallUrl
            // 
            resources.ApplyResources(this.txtInstallUrl, "txtInstallUrl");
            this.txtInstallUrl.Name = "txtInstallUrl";
            this.txtInstallUrl.TextChanged += new System.EventHandler(this.txtInstallUrl_TextChanged);
            // 
            // boxIntent
            // 
            this.boxIntent.Controls.Add(this.ctrlExtra);
            this.boxIntent.Controls.Add(this.ctrlIntent);
            this.boxIntent.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.boxIntent, "boxIntent");
            this.boxIntent.Name = "boxIntent";
            this.boxIntent.TabStop = false;
            // 
            // ctrlExtra
            // 
            resources.ApplyResources(this.ctrlExtra, "ctrlExtra");
            this.ctrlExtra.Name = "ctrlExtra";
            // 
            // ctrlIntent
            // 
            this.ctrlIntent.EditData = null;
            resources.ApplyResources(this.ctrlIntent, "ctrlIntent");
            this.ctrlIntent.Name = "ctrlIntent";
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // ShakeEventEdit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.boxEdit);
            this.Name = "ShakeEventEdit";
            this.boxEdit.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabDefaultPage.ResumeLayout(false);
            this.boxDefaultEvent.ResumeLayout(false);
            this.boxDefaultEvent.PerformLayout();
            this.boxChangeEvent.ResumeLayout(false);
            this.boxChangeEvent.PerformLayout();
            this.tabOtherPage.ResumeLayout(false);
            this.tabOtherPage.PerformLayout();
            this.boxIntent.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.GroupBox boxChangeEvent;
        private ShakeEventReplaceTab tabCtrlReplaceData;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDelChangeEvent;
        private System.Windows.Forms.Button btnAddChangeEvent;
        private System.Windows.Forms.ComboBox cmbChangeEvent;
        private System.Windows.Forms.Label lblChangeEvent;
        private System.Windows.Forms.GroupBox boxEdit;
        private System.Windows.Forms.ComboBox cmbShakeNo;
        private System.Windows.Forms.Label lblTitleShake;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabDefaultPage;
        private System.Windows.Forms.TabPage tabOtherPage;
        private System.Windows.Forms.GroupBox boxDefaultEvent;
        private ShakeEventBaseTab tabCtrlBaseData;
        private System.Windows.Forms.Button btnDelDefaultData;
        private System.Windows.Forms.Button btnAddDefaultData;
        private System.Windows.Forms.ComboBox cmbDefaultData;
        private System.Windows.Forms.Label lblDefaultData;
        private System.Windows.Forms.Label lblBrowserUrl;
        private System.Windows.Forms.TextBox txtBrowserUrl;
        private System.Windows.Forms.Label lblInstallUrl;
        private System.Windows.Forms.TextBox txtInstallUrl;
        private System.Windows.Forms.GroupBox boxIntent;
        private ExtraEventControl ctrlExtra;
        private IntentEventControl ctrlIntent;
        private System.Windows.Forms.Label lblBrowserUrlCount;
        private System.Windows.Forms.Label lblInstallUrlCount;
    }
}
