/*
 * One-line list item for a reaction condition. Assigning EditData joins the date string, season
 * name, weekday name and HH:mm time span with spaces, skipping empty parts. The Season and Dow
 * tables also fill ConditionEdit's combo boxes, so index 0 is the unset entry and a stored value
 * indexes them directly.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MachiCharTool.Common;
using MachiCharTool.Data;
using Message = MachiCharTool.Messages.Message;

namespace MachiCharTool.Controls.Condition
{
	/// <summary>
	/// 反応条件のリストアイテム（設定内容を1行で表示）.
	/// </summary>
	public class ConditionItem : UserControl
	{
		/// <summary>
		/// 季節の表示名（1:春～4:冬、0は未設定）.
		/// </summary>
		public static string[] Season = { Message.CMB_SEASON_TITLE, Message.CMB_SEASON_SPRING, Message.CMB_SEASON_SUMMER, Message.CMB_SEASON_AUTUMN, Message.CMB_SEASON_WINTER };

		/// <summary>
		/// 曜日の表示名（1:日～7:土、0は未設定）.
		/// </summary>
		public static string[] Dow = { Message.CMB_WEEK_TITLE, Message.CMB_WEEK_SUN, Message.CMB_WEEK_MON, Message.CMB_WEEK_TUE, Message.CMB_WEEK_WED, Message.CMB_WEEK_THU, Message.CMB_WEEK_FRI, Message.CMB_WEEK_SAT };

		/// <summary>
		/// 設定内容.
		/// </summary>
		private Label lblText;

		/// <summary>
		/// 表示中の反応条件データ.
		/// </summary>
		private ConditionData editData;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ConditionItem()
		{
			lblText = new Label() { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
			Controls.Add(lblText);
			BackColor = Color.Transparent;
			Size = new Size(230, 30);
		}

		/// <summary>
		/// 反応条件データ.
		/// </summary>
		public ConditionData EditData
		{
			get { return editData; }
			set
			{
				editData = value;
				List<string> texts = new List<string>() { MachiCharMethod.CreateDateString(value) };
				texts.Add(null == value.Season ? string.Empty : Season[(int)value.Season]);
				texts.Add(null == value.Week ? string.Empty : Dow[(int)value.Week]);
				if (null != value.StartTime && null != value.EndTime)
				{
					// For example, 0900 and 1730 become 09:00-17:30.
					texts.Add(value.StartTime.Insert(2, ":") + "-" + value.EndTime.Insert(2, ":"));
				}
				lblText.Text = string.Join(" ", texts.FindAll(text => 0 < text.Length));
			}
		}
	}
}
