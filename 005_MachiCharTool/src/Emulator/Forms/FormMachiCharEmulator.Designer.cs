namespace MachiCharTool.Emulator.Forms
{
    partial class FormMachiCharEmulator
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMachiCharEmulator));
            this.panelTop = new System.Windows.Forms.Panel();
            this.btnPanel = new System.Windows.Forms.Button();
            this.lblCurrentState = new System.Windows.Forms.Label();
            this.panelCondition = new System.Windows.Forms.Panel();
            this.panelBasic = new MachiCharTool.Emulator.Controls.ConditionPanelBasic();
            this.panelEvent = new MachiCharTool.Emulator.Controls.ConditionPanelEvent();
            this.scrollPanel = new MachiCharTool.Emulator.Controls.CustomAutoScrollPanel();
            this.mockPanel = new MachiCharTool.Emulator.Controls.EmulatorMockPanel();
            this.panelTop.SuspendLayout();
            this.panelCondition.SuspendLayout();
            this.scrollPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.lblCurrentState);
            this.panelTop.Controls.Add(this.btnPanel);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1000, 32);
            // 
            // btnPanel
            // 
            this.btnPanel.Location = new System.Drawing.Point(6, 4);
            this.btnPanel.Name = "btnPanel";
            this.btnPanel.Size = new System.Drawing.Size(110, 24);
            this.btnPanel.TabIndex = 0;
            this.btnPanel.UseVisualStyleBackColor = true;
            this.btnPanel.Click += new System.EventHandler(this.btnPanel_Click);
            // 
            // lblCurrentState
            // 
            this.lblCurrentState.AutoSize = true;
            this.lblCurrentState.Location = new System.Drawing.Point(126, 10);
            this.lblCurrentState.Name = "lblCurrentState";
            // 
            // panelCondition
            // 
            this.panelCondition.AutoScroll = true;
            this.panelCondition.Controls.Add(this.panelEvent);
            this.panelCondition.Controls.Add(this.panelBasic);
            this.panelCondition.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelCondition.Name = "panelCondition";
            this.panelCondition.Size = new System.Drawing.Size(640, 648);
            this.panelCondition.TabIndex = 1;
            // 
            // panelBasic
            // 
            this.panelBasic.Location = new System.Drawing.Point(6, 0);
            this.panelBasic.Name = "panelBasic";
            this.panelBasic.TabIndex = 0;
            // 
            // panelEvent
            // 
            this.panelEvent.Location = new System.Drawing.Point(312, 0);
            this.panelEvent.Name = "panelEvent";
            this.panelEvent.TabIndex = 1;
            // 
            // scrollPanel
            // 
            this.scrollPanel.AutoScroll = true;
            this.scrollPanel.Controls.Add(this.mockPanel);
            this.scrollPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollPanel.Name = "scrollPanel";
            this.scrollPanel.TabIndex = 2;
            // 
            // mockPanel
            // 
            this.mockPanel.Location = new System.Drawing.Point(0, 0);
            this.mockPanel.Name = "mockPanel";
            // 
            // FormMachiCharEmulator
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1000, 680);
            this.Controls.Add(this.scrollPanel);
            this.Controls.Add(this.panelCondition);
            this.Controls.Add(this.panelTop);
            this.Name = "FormMachiCharEmulator";
            resources.ApplyResources(this, "$this");
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMachiCharEmulator_FormClosing);
            this.Load += new System.EventHandler(this.FormMachiCharEmulator_Load);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelCondition.ResumeLayout(false);
            this.scrollPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Button btnPanel;
        private System.Windows.Forms.Label lblCurrentState;
        private System.Windows.Forms.Panel panelCondition;
        private MachiCharTool.Emulator.Controls.ConditionPanelBasic panelBasic;
        private MachiCharTool.Emulator.Controls.ConditionPanelEvent panelEvent;
        private MachiCharTool.Emulator.Controls.CustomAutoScrollPanel scrollPanel;
        private MachiCharTool.Emulator.Controls.EmulatorMockPanel mockPanel;
    }
}
