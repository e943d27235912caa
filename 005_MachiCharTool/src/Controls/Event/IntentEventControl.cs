/*
 * Edits the six string properties named in Names on an IntentData object in place, with one text
 * box per name, and reads and writes each property by reflection. Setting EditData fills the boxes
 * before attaching the object, so the TextChanged events raised by filling neither write back nor
 * raise DataChanged.
 */
using System;
using System.Windows.Forms;

namespace MachiCharTool.Controls.Event
{
	/// <summary>
	/// シェイク時に起動するIntentを編集するコントロール
	/// </summary>
	public class IntentEventControl : UserControl
	{
		/// <summary>項目名（IntentData のプロパティ名）</summary>
		private static readonly string[] Names = { "PackageName", "ClassName", "Action", "Data", "Category", "Type" };

		/// <summary>ソースデータ（呼び出し元と同じオブジェクトを編集する）</summary>
		private EventPanel.IntentData editData = null;

		private TextBox[] textBoxes;

		/// <summary>値変更イベント</summary>
		public event EventHandler DataChanged;

		/// <summary>
		/// 編集用データ
		/// </summary>
		public EventPanel.IntentData EditData
		{
			get { return this.editData; }
			set
			{
				this.editData = null;
				for (int i = 0; i < Names.Length; i++)
				{
					// Each entry in Names must match an IntentData property exactly, or
					// GetProperty returns null and this line throws.
					this.textBoxes[i].Text = value == null ? null : (string)typeof(EventPanel.IntentData).GetProperty(Names[i]).GetValue(value, null);
				}
				this.editData = value;
			}
		}

		public IntentEventControl()
		{
			InitializeComponent();
		}

		private void textBox_TextChanged(object sender, EventArgs e)
		{
			if (this.editData == null) return;
			// The textBoxes and Names arrays share indexes because InitializeComponent creates the
			// boxes in the order of Names.
			int i = Array.IndexOf(this.textBoxes, sender);
			typeof(EventPanel.IntentData).GetProperty(Names[i]).SetValue(this.editData, this.textBoxes[i].Text, null);
			if (this.DataChanged != null) this.DataChanged(this, new EventArgs());
		}

		#region コンポーネント デザイナで生成されたコード
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
				this.components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IntentEventControl));
			this.SuspendLayout();
			this.textBoxes = new TextBox[Names.Length];
			for (int i = 0; i < Names.Length; i++)
			{
				Label label = new Label();
				resources.ApplyResources(label, "lbl" + Names[i]);
				label.Name = "lbl" + Names[i];
				this.textBoxes[i] = new TextBox();
				resources.ApplyResources(this.textBoxes[i], "txt" + Names[i]);
				this.textBoxes[i].Name = "txt" + Names[i];
				this.textBoxes[i].TextChanged += new System.EventHandler(this.textBox_TextChanged);
				this.Controls.Add(label);
				this.Controls.Add(this.textBoxes[i]);
			}
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Name = "IntentEventControl";
			resources.ApplyResources(this, "$this");
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
