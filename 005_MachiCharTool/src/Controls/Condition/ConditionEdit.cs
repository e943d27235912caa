/*
 * Edit screen for one reaction condition. EditData loads a ConditionData into combo boxes and time
 * pickers, and any change marks the screen modified. DataSaveNotify validates the input, builds a
 * new ConditionData and raises SaveEvent so the owning panel can store it. Combo indexes stand for
 * the stored numbers, with index 0 meaning unset.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using MachiCharTool.Common;
using MachiCharTool.Data;
using Message = MachiCharTool.Messages.Message;

namespace MachiCharTool.Controls.Condition
{
	/// <summary>
	/// 反応条件編集画面クラス（年、月、日、季節、曜日、時間帯）.
	/// </summary>
	public class ConditionEdit : TabItemControl
	{
#region フィールド
		/// <summary>
		/// 編集中の反応条件データ（保存されるまで元データとは別のコピー）.
		/// </summary>
		private ConditionData editData;

		/// <summary>
		/// 未保存の変更があるかどうか.
		/// </summary>
		private bool modifiedFlag;

		/// <summary>
		/// デザイナ用コンテナ.
		/// </summary>
		private IContainer components = null;
#endregion

		/// <summary>
		/// 保存されたときに発生するイベント.
		/// </summary>
		public event EventHandler SaveEvent;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ConditionEdit()
		{
			this.InitializeComponent();
			this.lblYear.Text = Message.LBL_YEAR;
			this.lblMonth.Text = Message.LBL_MONTH;
			this.lblDay.Text = Message.LBL_DAY;
			this.chkTime.Text = Message.LBL_CONDITION_TIME;
			this.lblStart.Text = Message.LBL_COND_START_TIME;
			this.lblEnd.Text = Message.LBL_COND_END_TIME;
			// The year combo stays editable so any year can be typed. Its list offers the unset
			// label plus the current year and the next nine, ten years in all.
			AddNumbers(this.cmbYear, Message.LBL_EVERY_YEAR, DateTime.Today.Year, DateTime.Today.Year + 9);
			AddNumbers(this.cmbMonth, Message.LBL_EVERY_MONTH, 1, 12);
			// Index 0 is the unset entry, so month and day indexes equal their numbers; for
			// example, index 5 is the 5th.
			AddNumbers(this.cmbDay, "--", 1, 31);
			this.cmbSeason.Items.AddRange(ConditionItem.Season);
			this.cmbWeek.Items.AddRange(ConditionItem.Dow);
		}

#region プロパティ
		/// <summary>
		/// 編集する反応条件データ.
		/// 設定時は画面に表示し、保存後に取得すると保存した内容が返る.
		/// </summary>
		public ConditionData EditData
		{
			get { return this.editData; }
			set
			{
				this.editData = value;
				// The assignments below can fire Modified through the designer-wired events, which
				// sets modifiedFlag, so the flag is recomputed after them. The year is set through
				// Text because a stored year may lie outside the listed range.
				this.cmbYear.Text = null == value.Year ? Message.LBL_EVERY_YEAR : value.Year.ToString();
				this.cmbMonth.SelectedIndex = value.Month ?? 0;
				this.cmbDay.SelectedIndex = value.Day ?? 0;
				this.cmbSeason.SelectedIndex = value.Season ?? 0;
				this.cmbWeek.SelectedIndex = value.Week ?? 0;
				this.chkTime.Checked = null != value.StartTime;
				this.dtpStart.Value = ToTime(value.StartTime);
				this.dtpEnd.Value = ToTime(value.EndTime);
				// 未登録（新規）のデータは保存されるまで変更ありとする
				this.modifiedFlag = !DataManager.Instance.EditCharData.Detail.ConditionData.Contains(value);
			}
		}

		/// <summary>
		/// 未保存の変更があるかどうか.
		/// </summary>
		public bool ModifiedFlag
		{
			get { return this.modifiedFlag; }
		}
#endregion

#region イベントハンドラ
		/// <summary>
		/// 編集されたとき.
		/// </summary>
		private void Modified(object sender, EventArgs e)
		{
			// The time pickers follow the checkbox. The flag is also set by programmatic changes;
			// EditData corrects it afterwards.
			this.dtpStart.Enabled = this.chkTime.Checked;
			this.dtpEnd.Enabled = this.chkTime.Checked;
			this.modifiedFlag = true;
			this.OnDataChanged(null);
		}

		/// <summary>
		/// 保存ボタン.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			this.DataSaveNotify();
		}
#endregion

#region メソッド
		/// <summary>
		/// 入力内容をチェックして保存し、保存イベントを発生させる.
		/// </summary>
		/// <returns>エラー判定結果（エラーならfalse,正常ならtrue）</returns>
		public bool DataSaveNotify()
		{
			int year;
			bool isYear = int.TryParse(this.cmbYear.Text, out year);
			// Month, day, season and week are taken straight from combo indexes, with index 0
			// becoming null. Times are stored as HHmm, e.g. 09:30 becomes 0930, and only while the
			// checkbox is ticked.
			ConditionData data = new ConditionData()
			{
				SerialNo = this.editData.SerialNo,
				Year = isYear ? year : (int?)null,
				Month = 0 < this.cmbMonth.SelectedIndex ? this.cmbMonth.SelectedIndex : (int?)null,
				Day = 0 < this.cmbDay.SelectedIndex ? this.cmbDay.SelectedIndex : (int?)null,
				Season = 0 < this.cmbSeason.SelectedIndex ? this.cmbSeason.SelectedIndex : (int?)null,
				Week = 0 < this.cmbWeek.SelectedIndex ? this.cmbWeek.SelectedIndex : (int?)null,
				StartTime = this.chkTime.Checked ? this.dtpStart.Value.ToString("HHmm") : null,
				EndTime = this.chkTime.Checked ? this.dtpEnd.Value.ToString("HHmm") : null
			};

			string message = null;
			// The checks run in order and the first failure wins. Typed year text that is not
			// empty, not the every-year label and not an integer (e.g. abc) is an invalid date.
			// Empty text is read as every year.
			if (!isYear && this.cmbYear.Text != Message.LBL_EVERY_YEAR && 0 < this.cmbYear.Text.Length)
			{
				message = Message.ERRMSG_COND_INVALID_DATE;
			}
			else if (null == data.Year && null == data.Month && null == data.Day && null == data.Season && null == data.Week && null == data.StartTime)
			{
				// At least one setting is required. EndTime is not tested because it is null
				// exactly when StartTime is.
				message = Message.ERRMSG_COND_ANY_SETTING;
			}
			else if (!ErrorCheckUtil.CheckCondYearFormat(data.Year) || !ErrorCheckUtil.CheckCondDateFormat(data.Year, data.Month, data.Day))
			{
				message = Message.ERRMSG_COND_INVALID_DATE;
			}
			else if (!ErrorCheckUtil.CheckCondTimeValid(data.StartTime, data.EndTime))
			{
				message = Message.ERRMSG_COND_INVALID_TIME;
			}
			// On error nothing is stored: editData and modifiedFlag keep their previous values.
			if (null != message)
			{
				MachiCharMethod.ShowMessageBox(message, Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			// editData now points to a new object, and the list entry is replaced only when a
			// SaveEvent handler stores it. SaveEvent is raised after this assignment, so the
			// handler reads the new data.
			this.editData = data;
			this.modifiedFlag = false;
			if (this.SaveEvent != null)
			{
				this.SaveEvent(this, new EventArgs());
			}
			this.OnDataChanged(null);
			return true;
		}

		/// <summary>
		/// 先頭の項目（未設定）と数値の項目をコンボボックスに追加する.
		/// </summary>
		private static void AddNumbers(ComboBox cmb, string first, int from, int to)
		{
			// For example, from 1 to 12 adds 13 items, with first at index 0.
			cmb.Items.Add(first);
			for (int i = from; i <= to; i++)
			{
				cmb.Items.Add(i.ToString());
			}
		}

		/// <summary>
		/// 時間の文字列（HHmm）を今日の時刻に変換する（nullは0時）.
		/// </summary>
		private static DateTime ToTime(string time)
		{
			// Expects HHmm: 0930 becomes today at 09:30, and null gives midnight.
			return null == time ? DateTime.Today : DateTime.Today.AddHours(int.Parse(time.Substring(0, 2))).AddMinutes(int.Parse(time.Substring(2, 2)));
		}
#endregion

#region デザイナ
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private Label lblYear;
		private ComboBox cmbYear;
		private Label lblMonth;
		private ComboBox cmbMonth;
		private Label lblDay;
		private ComboBox cmbDay;
		private ComboBox cmbSeason;
		private ComboBox cmbWeek;
		private CheckBox chkTime;
		private Label lblStart;
		private DateTimePicker dtpStart;
		private Label lblEnd;
		private DateTimePicker dtpEnd;
		private Button btnSave;

		/// <summary>
		/// デザイナ サポートに必要なメソッド
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ConditionEdit));
			this.lblYear = new System.Windows.Forms.Label();
			this.cmbYear = new System.Windows.Forms.ComboBox();
			this.lblMonth = new System.Windows.Forms.Label();
			this.cmbMonth = new System.Windows.Forms.ComboBox();
			this.lblDay = new System.Windows.Forms.Label();
			this.cmbDay = new System.Windows.Forms.ComboBox();
			this.cmbSeason = new System.Windows.Forms.ComboBox();
			this.cmbWeek = new System.Windows.Forms.ComboBox();
			this.chkTime = new System.Windows.Forms.CheckBox();
			this.lblStart = new System.Windows.Forms.Label();
			this.dtpStart = new System.Windows.Forms.DateTimePicker();
			this.lblEnd = new System.Windows.Forms.Label();
			this.dtpEnd = new System.Windows.Forms.DateTimePicker();
			this.btnSave = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblYear
			// 
			resources.ApplyResources(this.lblYear, "lblYear");
			this.lblYear.Name = "lblYear";
			// 
			// cmbYear
			// 
			resources.ApplyResources(this.cmbYear, "cmbYear");
			this.cmbYear.Name = "cmbYear";
			this.cmbYear.TextChanged += new System.EventHandler(this.Modified);
			// 
			// lblMonth
			// 
			resources.ApplyResources(this.lblMonth, "lblMonth");
			this.lblMonth.Name = "lblMonth";
			// 
			// cmbMonth
			// 
			resources.ApplyResources(this.cmbMonth, "cmbMonth");
			this.cmbMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMonth.Name = "cmbMonth";
			this.cmbMonth.SelectedIndexChanged += new System.EventHandler(this.Modified);
			// 
			// lblDay
			// 
			resources.ApplyResources(this.lblDay, "lblDay");
			this.lblDay.Name = "lblDay";
			// 
			// cmbDay
			// 
			resources.ApplyResources(this.cmbDay, "cmbDay");
			this.cmbDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDay.Name = "cmbDay";
			this.cmbDay.SelectedIndexChanged += new System.EventHandler(this.Modified);
			// 
			// cmbSeason
			// 
			resources.ApplyResources(this.cmbSeason, "cmbSeason");
			this.cmbSeason.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSeason.Name = "cmbSeason";
			this.cmbSeason.SelectedIndexChanged += new System.EventHandler(this.Modified);
			// 
			// cmbWeek
			// 
			resources.ApplyResources(this.cmbWeek, "cmbWeek");
			this.cmbWeek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbWeek.Name = "cmbWeek";
			this.cmbWeek.SelectedIndexChanged += new System.EventHandler(this.Modified);
			// 
			// chkTime
			// 
			resources.ApplyResources(this.chkTime, "chkTime");
			this.chkTime.Name = "chkTime";
			this.chkTime.UseVisualStyleBackColor = true;
			this.chkTime.CheckedChanged += new System.EventHandler(this.Modified);
			// 
			// lblStart
			// 
			resources.ApplyResources(this.lblStart, "lblStart");
			this.lblStart.Name = "lblStart";
			// 
			// dtpStart
			// 
			resources.ApplyResources(this.dtpStart, "dtpStart");
			this.dtpStart.CustomFormat = "HH:mm";
			this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpStart.Name = "dtpStart";
			this.dtpStart.ShowUpDown = true;
			this.dtpStart.ValueChanged += new System.EventHandler(this.Modified);
			// 
			// lblEnd
			// 
			resources.ApplyResources(this.lblEnd, "lblEnd");
			this.lblEnd.Name = "lblEnd";
			// 
			// dtpEnd
			// 
			resources.ApplyResources(this.dtpEnd, "dtpEnd");
			this.dtpEnd.CustomFormat = "HH:mm";
			this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpEnd.Name = "dtpEnd";
			this.dtpEnd.ShowUpDown = true;
			this.dtpEnd.ValueChanged += new System.EventHandler(this.Modified);
			// 
			// btnSave
			// 
			resources.ApplyResources(this.btnSave, "btnSave");
			this.btnSave.Name = "btnSave";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// ConditionEdit
			// 
			this.Controls.Add(this.lblYear);
			this.Controls.Add(this.cmbYear);
			this.Controls.Add(this.lblMonth);
			this.Controls.Add(this.cmbMonth);
			this.Controls.Add(this.lblDay);
			this.Controls.Add(this.cmbDay);
			this.Controls.Add(this.cmbSeason);
			this.Controls.Add(this.cmbWeek);
			this.Controls.Add(this.chkTime);
			this.Controls.Add(this.lblStart);
			this.Controls.Add(this.dtpStart);
			this.Controls.Add(this.lblEnd);
			this.Controls.Add(this.dtpEnd);
			this.Controls.Add(this.btnSave);
			this.Name = "ConditionEdit";
			resources.ApplyResources(this, "$this");
			this.ResumeLayout(false);
		}
#endregion
	}
}
