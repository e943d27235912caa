/*
 * Edits a list of key, value and format triples in a three-column grid and raises DataChanged when
 * the user changes a cell or removes a row. Setting EditData rebuilds the rows with notifications
 * held back. Reading it builds new ExtraData objects from the rows, so callers get fresh objects
 * rather than the ones they set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MachiCharTool.Controls.Event
{
	/// <summary>
	/// Intentのその他の値（Key、値、フォーマット）の一覧を編集するコントロール
	/// </summary>
	public class ExtraEventControl : UserControl
	{
		/// <summary>表示中は変更を通知しない</summary>
		private bool loading = false;

		/// <summary>値変更イベント</summary>
		public event EventHandler DataChanged;

		/// <summary>
		/// 編集用データ（一覧の行から作る。行がなければnull）
		/// </summary>
		public List<EventPanel.IntentData.ExtraData> EditData
		{
			get
			{
				List<EventPanel.IntentData.ExtraData> list = this.viewExtra.Rows.Cast<DataGridViewRow>().Where(x => !x.IsNewRow)
					.Select(x => new EventPanel.IntentData.ExtraData { Key = (string)x.Cells[0].Value, Value = (string)x.Cells[1].Value, Format = (string)x.Cells[2].Value })
					.ToList();
				// An empty grid gives null rather than an empty list, so callers see "no extras"
				// as null.
				return 0 < list.Count ? list : null;
			}
			set
			{
				// While loading is true, the handlers below ignore the row removals and cell
				// events raised by the rebuild.
				this.loading = true;
				this.viewExtra.Rows.Clear();
				// A null value is treated as an empty list, which leaves the grid with only its
				// new-row line.
				foreach (EventPanel.IntentData.ExtraData extra in value ?? new List<EventPanel.IntentData.ExtraData>())
				{
					this.viewExtra.Rows.Add(extra.Key, extra.Value, extra.Format);
				}
				this.loading = false;
			}
		}

		public ExtraEventControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// This handles both cell edits and genuine row deletions, and it is silenced only by the
		/// loading flag.
		/// </summary>
		private void viewExtra_Changed(object sender, EventArgs e)
		{
			if (this.loading) return;
			if (this.DataChanged != null) this.DataChanged(this, new EventArgs());
		}

		private void viewExtra_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
		{
			// 末尾の新規行は一覧の作り直しや破棄で外れるだけなので、変更とはしない
			if (e.RowIndex < this.viewExtra.Rows.Count) viewExtra_Changed(sender, e);
		}

		#region コンポーネント デザイナで生成されたコード
		private System.ComponentModel.IContainer components = null;
		private DataGridView viewExtra;
		private DataGridViewTextBoxColumn columnKey;
		private DataGridViewTextBoxColumn columnValue;
		private DataGridViewTextBoxColumn columnFormat;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
				this.components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtraEventControl));
			this.viewExtra = new System.Windows.Forms.DataGridView();
			this.columnKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.columnValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.columnFormat = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.viewExtra)).BeginInit();
			this.SuspendLayout();
			resources.ApplyResources(this.columnKey, "columnKey");
			this.columnKey.Name = "columnKey";
			resources.ApplyResources(this.columnValue, "columnValue");
			this.columnValue.Name = "columnValue";
			resources.ApplyResources(this.columnFormat, "columnFormat");
			this.columnFormat.Name = "columnFormat";
			this.viewExtra.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.columnKey, this.columnValue, this.columnFormat });
			this.viewExtra.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.viewExtra.RowHeadersWidth = 24;
			resources.ApplyResources(this.viewExtra, "viewExtra");
			this.viewExtra.Name = "viewExtra";
			this.viewExtra.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.viewExtra_Changed);
			this.viewExtra.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.viewExtra_RowsRemoved);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.viewExtra);
			this.Name = "ExtraEventControl";
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this.viewExtra)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
