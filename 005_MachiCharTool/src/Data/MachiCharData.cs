/*
 * Root of the machichara XML document and the root object handed to every child Validation. The
 * constructor leaves optional parts null so XmlSerializer omits them, and seeds the NoChild
 * condition entries. Cloning round-trips through XmlSerializer with Event left out, then clones
 * Event separately.
 */
namespace MachiCharTool.Data
{
	using System.Xml.Serialization;

	using MachiCharTool.Common;
	using MachiCharTool.Messages;
	using MachiCharTool.Exceptions;

	[XmlRoot("machichara")]
	public class MachiCharData : SerializeDataBase
	{
		[XmlElement("header")]
		public HeaderData Header { get; set; }

		[XmlElement("content")]
		public ContentData Content { get; set; }

		[XmlElement("event")]
		public EventData Event { get; set; }

		[XmlElement("data")]
		public DetailData Detail { get; set; }

		[XmlElement("voice_data")]
		public VoiceData VoiceData { get; set; }

		[XmlElement("phone")]
		public string Phone { get; set; }
		/// <summary>
		/// XmlSerializer's ShouldSerialize naming convention: phone is written only while
		/// PhoneExport is true.
		/// </summary>
		public bool ShouldSerializePhone() { return PhoneExport; }

		[XmlElement("systemcode")]
		public string Systemcode { get; set; }

		/// <summary>
		/// PhoneをXMLにシリアライズするかどうかの判断用。
		/// </summary>
		public bool PhoneExport = true;

		/// <summary>
		/// PhoneExport自体はシリアライズしない
		/// </summary>
		public bool ShouldSerializePhoneExport() { return false; }

		/// <summary>
		/// インスタンス初期化時にシリアライズしない値も初期化してる
		/// </summary>
		public MachiCharData()
		{
			Header = new HeaderData();
			Content = null;
			Event = new EventData();
			Detail = new DetailData();
			Phone = "";

			// 省略時にElementを作成してしまうため
			// Nullをセットしておく
			Event.Startup = null;
			Event.Recognizing = null;
			Event.Processing = null;
			Event.ConversationList = null;
			this.VoiceData = null;

			// Adds the NoChild range to the new DetailData's ConditionData; calling it again
			// without ResetNoChildCondition adds a second set.
			AddNoChildCondition();
		}

		/// <summary>
		/// NoChild分のConditionDataを作成し直す
		/// </summary>
		public void ResetNoChildCondition()
		{
			// Remove first, then add, so the NoChild range ends up present exactly once;
			// conditions with other serials are kept.
			Detail.ConditionData.RemoveAll( IsNoChildCondition );

			AddNoChildCondition();
		}

		/// <summary>
		/// NoChild分のConditionDataかどうかを判定する
		/// </summary>
		private bool IsNoChildCondition( ConditionData cond )
		{
			// SerialNo must parse as an int or int.Parse throws. The range is half-open: with
			// bounds 10 and 13, serials 10, 11 and 12 match and 13 does not.
			if( ( int.Parse(cond.SerialNo) >= (int)MachiCharDef.DetailData.NoChildSerial )&&
				( int.Parse(cond.SerialNo) < (int)MachiCharDef.DetailData.StaticSerial ) )
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// NoChild分のConditionData追加
		/// </summary>
		public void AddNoChildCondition()
		{
			for(int i=(int)MachiCharDef.DetailData.NoChildSerial; i<(int)MachiCharDef.DetailData.StaticSerial; ++i)
			{
				ConditionData noChild = new ConditionData();
				noChild.SerialNo = i.ToString();
				Detail.ConditionData.Add( noChild );
			}
		}

		/// <summary>
		/// みちまちデータを深いコピーのクローンを作成する。
		/// </summary>
		/// <returns>ディープコピーされたみちまちデータ</returns>
		public MachiCharData DeepClone()
		{
			// XmlElement属性となるEventは
			// シリアライズ／デシリアライズしたオブジェクトがnullの場合、
			// XMLにシリアライズされないため、フラグを作成する
			this.EventSpecified = false;
			// While EventSpecified is false, XmlSerializer's Specified convention leaves event out
			// of the round trip, so the clone's Event is not read from the stream and is replaced
			// below.
			MachiCharData clone = (MachiCharData)base.Clone();
			// Restore the flag on the original; the clone is set true too so it serializes event
			// normally.
			this.EventSpecified = true;
			clone.EventSpecified = true;

			// EventXmlを更新
			clone.Event = (Event != null) ? (EventData)Event.Clone() : null;

			return clone;
		}

		/// <summary>
		/// 親クラスのClone部分をオーバーライド
		/// </summary>
		/// <returns>今回はMachiCharDataを返す</returns>
		public override object Clone()
		{
			// Routes every Clone call on this type to DeepClone; DeepClone calls base.Clone, which
			// keeps this from recursing.
			return DeepClone();
		}

		/// <summary>
		/// Eventオブジェクトが有効か無効かのフラグ。
		/// Xmlテキストから作成する場合など、XmlElement(省略時にNULLになる属性)はnullかどうかで有効性を判断する
		/// </summary>
		[XmlIgnoreAttribute]
		public bool EventSpecified = false;

		#region Validation

		/// <summary>
		/// [みちまちデータ]チェック
		/// </summary>
		public void Validation( MachiCharData root, ErrorChecker checker )
		{
			Header.Validation( root, checker );
			Event.Validation( root, checker );
			Detail.Validation( root, checker );
			VoiceData.Validation( root, checker );
		}

		/// <summary>
		/// [みちまちデータ]チェック
		/// </summary>
		public void Validation( MachiCharData root, ErrorChecker checker, bool isContainsVoiceData )
		{
			if( isContainsVoiceData == true )
			{
				this.Validation( root, checker );
			}
			else
			{
				Header.Validation( root, checker );
				// Without voice data, VoiceData is not validated and Event.Validation receives
				// false.
				Event.Validation( root, checker, false );
				Detail.Validation( root, checker );
			}
		}
		#endregion
	}
}
