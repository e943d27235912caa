namespace MachiCharTool.Controls
{
    partial class ImageSelectBox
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageSelectBox));
            this.btnRefer = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.tipSelDir = new System.Windows.Forms.ToolTip(this.components);
            this.lstFile = new System.Windows.Forms.ListView();
            this.columnHeader = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // btnRefer
            // 
            this.btnRefer.AccessibleDescription = null;
            this.btnRefer.AccessibleName = null;
            resources.ApplyResources(this.btnRefer, "btnRefer");
            this.btnRefer.BackgroundImage = null;
            this.btnRefer.Font = null;
            this.btnRefer.Name = "btnRefer";
            this.tipSelDir.SetToolTip(this.btnRefer, resources.GetString("btnRefer.ToolTip"));
            this.btnRefer.UseVisualStyleBackColor = true;
            this.btnRefer.Click += new System.EventHandler(this.btnRefer_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleDescription = null;
            this.btnDelete.AccessibleName = null;
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.BackgroundImage = null;
            this.btnDelete.Font = null;
            this.btnDelete.Name = "btnDelete";
            this.tipSelDir.SetToolTip(this.btnDelete, resources.GetString("btnDelete.ToolTip"));
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnUp
            // 
            this.btnUp.AccessibleDescription = null;
            this.btnUp.AccessibleName = null;
            resources.ApplyResources(this.btnUp, "btnUp");
            this.btnUp.BackgroundImage = null;
            this.btnUp.Font = null;
            this.btnUp.Image = global::MachiCharTool.Properties.Resources.up;
            this.btnUp.Name = "btnUp";
            this.tipSelDir.SetToolTip(this.btnUp, resources.GetString("btnUp.ToolTip"));
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.AccessibleDescription = null;
            this.btnDown.AccessibleName = null;
            resources.ApplyResources(this.btnDown, "btnDown");
            this.btnDown.BackgroundImage = null;
            this.btnDown.Font = null;
            this.btnDown.Image = global::MachiCharTool.Properties.Resources.down;
            this.btnDown.Name = "btnDown";
            this.tipSelDir.SetToolTip(this.btnDown, resources.GetString("btnDown.ToolTip"));
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // lstFile
            // 
            this.lstFile.AccessibleDescription = null;
            this.lstFile.AccessibleName = null;
            resources.ApplyResources(this.lstFile, "lstFile");
            this.lstFile.BackgroundImage = null;
            this.lstFile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader});
            this.lstFile.FullRowSelect = true;
            this.lstFile.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstFile.HideSelection = false;
            this.lstFile.Name = "lstFile";
            this.lstFile.ShowItemToolTips = true;
            this.lstFile.TileSize = new System.Drawing.Size(MASCOT_LIST_WIDTH_MIN, 14);
            this.tipSelDir.SetToolTip(this.lstFile, resources.GetString("lstFile.ToolTip"));
            this.lstFile.UseCompatibleStateImageBehavior = false;
            this.lstFile.View = System.Windows.Forms.View.Details;
            this.lstFile.SelectedIndexChanged += new System.EventHandler(this.lstFile_SelectedIndexChanged);
            // 
            // columnHeader
            // 
            resources.ApplyResources(this.columnHeader, "columnHeader");
            // 
            // ImageSelectBox
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.lstFile);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnRefer);
            this.Name = "ImageSelectBox";
            this.tipSelDir.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.ImageSelectBox_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.ImageSelectBox_DragEnter);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnRefer;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.ToolTip tipSelDir;
        private System.Windows.Forms.ListView lstFile;
        public System.Windows.Forms.ColumnHeader columnHeader;
    }
}
