namespace MachiCharTool.Emulator.Controls
{
	partial class ConditionPanelEvent
	{
		/// <summary>
		/// 必要なデザイナ変数です。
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

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConditionPanelEvent));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.boxTargetEvent = new System.Windows.Forms.GroupBox();
			this.cmbShakeId = new System.Windows.Forms.ComboBox();
			this.cmbDuplicatedKind = new System.Windows.Forms.ComboBox();
			this.cmbChildNo = new System.Windows.Forms.ComboBox();
			this.cmbEventKind = new System.Windows.Forms.ComboBox();
			this.cmbVoicePattern = new System.Windows.Forms.ComboBox();
			this.cmbActionKind = new System.Windows.Forms.ComboBox();
			this.boxEventList = new System.Windows.Forms.GroupBox();
			this.lblEventList = new System.Windows.Forms.Label();
			this.btnCondDisp = new System.Windows.Forms.CheckBox();
			this.gridCondition = new System.Windows.Forms.DataGridView();
			this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.gridEventList = new System.Windows.Forms.DataGridView();
			this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.boxForceExecEmulate = new System.Windows.Forms.GroupBox();
			this.btnForceExecEmulate = new System.Windows.Forms.Button();
			this.boxTargetEvent.SuspendLayout();
			this.boxEventList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridCondition)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridEventList)).BeginInit();
			this.boxForceExecEmulate.SuspendLayout();
			this.SuspendLayout();
			// 
			// boxTargetEvent
			// 
			this.boxTargetEvent.AccessibleDescription = null;
			this.boxTargetEvent.AccessibleName = null;
			resources.ApplyResources(this.boxTargetEvent, "boxTargetEvent");
			this.boxTargetEvent.BackgroundImage = null;
			this.boxTargetEvent.Controls.Add(this.cmbShakeId);
			this.boxTargetEvent.Controls.Add(this.cmbDuplicatedKind);
			this.boxTargetEvent.Controls.Add(this.cmbChildNo);
			this.boxTargetEvent.Controls.Add(this.cmbEventKind);
			this.boxTargetEvent.Controls.Add(this.cmbVoicePattern);
			this.boxTargetEvent.Controls.Add(this.cmbActionKind);
			this.boxTargetEvent.Font = null;
			this.boxTargetEvent.Name = "boxTargetEvent";
			this.boxTargetEvent.TabStop = false;
			// 
			// cmbShakeId
			// 
			this.cmbShakeId.AccessibleDescription = null;
			this.cmbShakeId.AccessibleName = null;
			resources.ApplyResources(this.cmbShakeId, "cmbShakeId");
			this.cmbShakeId.BackgroundImage = null;
			this.cmbShakeId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbShakeId.Font = null;
			this.cmbShakeId.FormattingEnabled = true;
			this.cmbShakeId.Name = "cmbShakeId";
			this.cmbShakeId.SelectedIndexChanged += new System.EventHandler(this.cmbShakeId_SelectedIndexChanged);
			// 
			// cmbDuplicatedKind
			// 
			this.cmbDuplicatedKind.AccessibleDescription = null;
			this.cmbDuplicatedKind.AccessibleName = null;
			resources.ApplyResources(this.cmbDuplicatedKind, "cmbDuplicatedKind");
			this.cmbDuplicatedKind.BackgroundImage = null;
			this.cmbDuplicatedKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDuplicatedKind.Font = null;
			this.cmbDuplicatedKind.FormattingEnabled = true;
			this.cmbDuplicatedKind.Name = "cmbDuplicatedKind";
			this.cmbDuplicatedKind.SelectedIndexChanged += new System.EventHandler(this.cmbDuplicatedKind_SelectedIndexChanged);
			// 
			// cmbChildNo
			// 
			this.cmbChildNo.AccessibleDescription = null;
			this.cmbChildNo.AccessibleName = null;
			resources.ApplyResources(this.cmbChildNo, "cmbChildNo");
			this.cmbChildNo.BackgroundImage = null;
			this.cmbChildNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbChildNo.Font = null;
			this.cmbChildNo.FormattingEnabled = true;
			this.cmbChildNo.Name = "cmbChildNo";
			this.cmbChildNo.SelectedIndexChanged += new System.EventHandler(this.cmbChildNo_SelectedIndexChanged);
			// 
			// cmbEventKind
			// 
			this.cmbEventKind.AccessibleDescription = null;
			this.cmbEventKind.AccessibleName = null;
			resources.ApplyResources(this.cmbEventKind, "cmbEventKind");
			this.cmbEventKind.BackgroundImage = null;
			this.cmbEventKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbEventKind.Font = null;
			this.cmbEventKind.FormattingEnabled = true;
			this.cmbEventKind.Name = "cmbEventKind";
			this.cmbEventKind.SelectedIndexChanged += new System.EventHandler(this.cmbEventKind_SelectedIndexChanged);
			// 
			// cmbVoicePattern
			// 
			this.cmbVoicePattern.AccessibleDescription = null;
			this.cmbVoicePattern.AccessibleName = null;
			resources.ApplyResources(this.cmbVoicePattern, "cmbVoicePattern");
			this.cmbVoicePattern.BackgroundImage = null;
			this.cmbVoicePattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbVoicePattern.Font = null;
			this.cmbVoicePattern.FormattingEnabled = true;
			this.cmbVoicePattern.Name = "cmbVoicePattern";
			// 
			// cmbActionKind
			// 
			this.cmbActionKind.AccessibleDescription = null;
			this.cmbActionKind.AccessibleName = null;
			resources.ApplyResources(this.cmbActionKind, "cmbActionKind");
			this.cmbActionKind.BackgroundImage = null;
			this.cmbActionKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbActionKind.Font = null;
			this.cmbActionKind.FormattingEnabled = true;
			this.cmbActionKind.Name = "cmbActionKind";
			this.cmbActionKind.SelectedIndexChanged += new System.EventHandler(this.cmbActionKind_SelectedIndexChanged);
			// 
			// boxEventList
			// 
			this.boxEventList.AccessibleDescription = null;
			this.boxEventList.AccessibleName = null;
			resources.ApplyResources(this.boxEventList, "boxEventList");
			this.boxEventList.BackgroundImage = null;
			this.boxEventList.Controls.Add(this.lblEventList);
			this.boxEventList.Controls.Add(this.btnCondDisp);
			this.boxEventList.Controls.Add(this.gridCondition);
			this.boxEventList.Controls.Add(this.gridEventList);
			this.boxEventList.Font = null;
			this.boxEventList.Name = "boxEventList";
			this.boxEventList.TabStop = false;
			// 
			// lblEventList
			// 
			this.lblEventList.AccessibleDescription = null;
			this.lblEventList.AccessibleName = null;
			resources.ApplyResources(this.lblEventList, "lblEventList");
			this.lblEventList.Font = null;
			this.lblEventList.Name = "lblEventList";
			// 
			// btnCondDisp
			// 
			this.btnCondDisp.AccessibleDescription = null;
			this.btnCondDisp.AccessibleName = null;
			resources.ApplyResources(this.btnCondDisp, "btnCondDisp");
			this.btnCondDisp.BackColor = System.Drawing.Color.Transparent;
			this.btnCondDisp.BackgroundImage = null;
			this.btnCondDisp.Font = null;
			this.btnCondDisp.Name = "btnCondDisp";
			this.btnCondDisp.UseVisualStyleBackColor = false;
			this.btnCondDisp.CheckedChanged += new System.EventHandler(this.btnCondDisp_CheckedChanged);
			// 
			// gridCondition
			// 
			this.gridCondition.AccessibleDescription = null;
			this.gridCondition.AccessibleName = null;
			this.gridCondition.AllowUserToAddRows = false;
			this.gridCondition.AllowUserToDeleteRows = false;
			this.gridCondition.AllowUserToResizeRows = false;
			resources.ApplyResources(this.gridCondition, "gridCondition");
			this.gridCondition.BackgroundImage = null;
			this.gridCondition.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.gridCondition.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Column8,
			this.Column3,
			this.Column4,
			this.Column5,
			this.Column6,
			this.Column7});
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.gridCondition.DefaultCellStyle = dataGridViewCellStyle1;
			this.gridCondition.Font = null;
			this.gridCondition.MultiSelect = false;
			this.gridCondition.Name = "gridCondition";
			this.gridCondition.ReadOnly = true;
			this.gridCondition.RowHeadersVisible = false;
			this.gridCondition.RowTemplate.Height = 21;
			this.gridCondition.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gridCondition.StandardTab = true;
			// 
			// Column8
			// 
			resources.ApplyResources(this.Column8, "Column8");
			this.Column8.Name = "Column8";
			this.Column8.ReadOnly = true;
			this.Column8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// Column3
			// 
			resources.ApplyResources(this.Column3, "Column3");
			this.Column3.Name = "Column3";
			this.Column3.ReadOnly = true;
			this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// Column4
			// 
			resources.ApplyResources(this.Column4, "Column4");
			this.Column4.Name = "Column4";
			this.Column4.ReadOnly = true;
			this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// Column5
			// 
			resources.ApplyResources(this.Column5, "Column5");
			this.Column5.Name = "Column5";
			this.Column5.ReadOnly = true;
			this.Column5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// Column6
			// 
			resources.ApplyResources(this.Column6, "Column6");
			this.Column6.Name = "Column6";
			this.Column6.ReadOnly = true;
			this.Column6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// Column7
			// 
			resources.ApplyResources(this.Column7, "Column7");
			this.Column7.Name = "Column7";
			this.Column7.ReadOnly = true;
			this.Column7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// gridEventList
			// 
			this.gridEventList.AccessibleDescription = null;
			this.gridEventList.AccessibleName = null;
			this.gridEventList.AllowUserToAddRows = false;
			this.gridEventList.AllowUserToDeleteRows = false;
			this.gridEventList.AllowUserToResizeColumns = false;
			this.gridEventList.AllowUserToResizeRows = false;
			resources.ApplyResources(this.gridEventList, "gridEventList");
			this.gridEventList.BackgroundImage = null;
			this.gridEventList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.gridEventList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Column1,
			this.Column2});
			this.gridEventList.Font = null;
			this.gridEventList.MultiSelect = false;
			this.gridEventList.Name = "gridEventList";
			this.gridEventList.RowHeadersVisible = false;
			this.gridEventList.RowTemplate.Height = 21;
			this.gridEventList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gridEventList.StandardTab = true;
			this.gridEventList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gridEventList_CellMouseClick);
			this.gridEventList.SelectionChanged += new System.EventHandler(this.gridEventList_SelectionChanged);
			// 
			// Column1
			// 
			resources.ApplyResources(this.Column1, "Column1");
			this.Column1.Name = "Column1";
			this.Column1.ReadOnly = true;
			this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// Column2
			// 
			resources.ApplyResources(this.Column2, "Column2");
			this.Column2.Name = "Column2";
			this.Column2.ReadOnly = true;
			this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// boxForceExecEmulate
			// 
			this.boxForceExecEmulate.AccessibleDescription = null;
			this.boxForceExecEmulate.AccessibleName = null;
			resources.ApplyResources(this.boxForceExecEmulate, "boxForceExecEmulate");
			this.boxForceExecEmulate.BackgroundImage = null;
			this.boxForceExecEmulate.Controls.Add(this.btnForceExecEmulate);
			this.boxForceExecEmulate.Font = null;
			this.boxForceExecEmulate.Name = "boxForceExecEmulate";
			this.boxForceExecEmulate.TabStop = false;
			// 
			// btnForceExecEmulate
			// 
			this.btnForceExecEmulate.AccessibleDescription = null;
			this.btnForceExecEmulate.AccessibleName = null;
			resources.ApplyResources(this.btnForceExecEmulate, "btnForceExecEmulate");
			this.btnForceExecEmulate.BackgroundImage = null;
			this.btnForceExecEmulate.Font = null;
			this.btnForceExecEmulate.Name = "btnForceExecEmulate";
			this.btnForceExecEmulate.UseVisualStyleBackColor = true;
			this.btnForceExecEmulate.EnabledChanged += new System.EventHandler(this.btnForceExecEmulate_EnabledChanged);
			// 
			// ConditionPanelEvent
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.boxForceExecEmulate);
			this.Controls.Add(this.boxEventList);
			this.Controls.Add(this.boxTargetEvent);
			this.Font = null;
			this.Name = "ConditionPanelEvent";
			this.Load += new System.EventHandler(this.PanelEventEmulate_Load);
			this.boxTargetEvent.ResumeLayout(false);
			this.boxEventList.ResumeLayout(false);
			this.boxEventList.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridCondition)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridEventList)).EndInit();
			this.boxForceExecEmulate.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox boxTargetEvent;
		private System.Windows.Forms.ComboBox cmbEventKind;
		private System.Windows.Forms.ComboBox cmbActionKind;
		private System.Windows.Forms.ComboBox cmbVoicePattern;
		private System.Windows.Forms.GroupBox boxEventList;
		private System.Windows.Forms.DataGridView gridEventList;
		private System.Windows.Forms.DataGridView gridCondition;
		private System.Windows.Forms.GroupBox boxForceExecEmulate;
		private System.Windows.Forms.CheckBox btnCondDisp;
		private System.Windows.Forms.ComboBox cmbChildNo;
		public System.Windows.Forms.Button btnForceExecEmulate;
		private System.Windows.Forms.Label lblEventList;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
		private System.Windows.Forms.ComboBox cmbDuplicatedKind;
		private System.Windows.Forms.ComboBox cmbShakeId;
	}
}
