namespace MachiCharTool.Data
{
	using System.Xml.Serialization;

	using MachiCharTool.Common;
	using MachiCharTool.Messages;
	using MachiCharTool.Exceptions;

	/// <summary>
	/// Xmlデータ定数
	/// </summary>
	public class XmlConstData
	{
		///<summary>GIF形式</summary>
		public const string IMAGE_FORMAT_GIF = "00";
		///<summary>PNG形式</summary>
		public const string IMAGE_FORMAT_PNG = "01";
		///<summary>WEBP形式</summary>
		public const string IMAGE_FORMAT_WEBP = "02";

		/// <summary>春</summary>
		public const int SEASON_SPRING = 1;
		/// <summary>夏</summary>
		public const int SEASON_SUMMER = 2;
		/// <summary>秋</summary>
		public const int SEASON_AUTUMN = 3;
		/// <summary>冬</summary>
		public const int SEASON_WINTER = 4;

		/// <summary>日曜日</summary>
		public const int WEEK_SUNDAY = 1;
		/// <summary>月曜日</summary>
		public const int WEEK_MONDAY = 2;
		/// <summary>火曜日</summary>
		public const int WEEK_TUESDAY = 3;
		/// <summary>水曜日</summary>
		public const int WEEK_WEDNESDAY = 4;
		/// <summary>木曜日</summary>
		public const int WEEK_THURSDAY = 5;
		/// <summary>金曜日</summary>
		public const int WEEK_FRIDAY = 6;
		/// <summary>土曜日</summary>
		public const int WEEK_SATURDAY = 7;
	}
}
