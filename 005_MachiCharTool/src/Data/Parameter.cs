/*
 * Holds the voice settings speed, pitch, volume, id and password as strings, with defaults taken
 * from MachiCharDef.VoiceParameterDefault. Copy builds a new instance with the same five values.
 * Validation skips any field that is null or empty. Each present numeric field gets four checks in
 * a row: normal width, numeric format, range between the [0] and [1] entries of its
 * VoiceParameteMinMax array, and a pattern check. The password gets a trimmed byte-length check
 * and an alphanumeric check.
 */
namespace MachiCharTool.Data
{
	using System;
	using System.Xml.Serialization;

	using MachiCharTool.Common;
	using MachiCharTool.Messages;
	using MachiCharTool.Exceptions;

	public class Parameter
	{
		/// <summary>話速</summary>
		[XmlElement( "speed", Order = 1 )]
		public string Speed { get; set; }

		/// <summary>高さ</summary>
		[XmlElement( "pitch", Order = 2 )]
		public string Pitch { get; set; }

		/// <summary>音量</summary>
		[XmlElement( "volume", Order = 3 )]
		public string Volume { get; set; }

		/// <summary>キャラクターID</summary>
		[XmlElement( "id", Order = 4 )]
		public string Id { get; set; }

		/// <summary>パスワード</summary>
		[XmlElement( "password", Order = 5 )]
		public string Password { get; set; }

		public Parameter()
		{
			// F2 gives two decimal places, so a default of 1 is stored as "1.00"; Id uses plain
			// ToString.
			this.Speed = MachiCharDef.VoiceParameterDefault.Speed.ToString( "F2" );
			this.Pitch = MachiCharDef.VoiceParameterDefault.Pitch.ToString( "F2" );
			this.Volume = MachiCharDef.VoiceParameterDefault.Volume.ToString( "F2" );
			this.Id = MachiCharDef.VoiceParameterDefault.Id.ToString();
			this.Password = "";
		}

		public Parameter Copy()
		{
			// Strings are immutable, so copying the references gives a fully independent
			// Parameter.
			return new Parameter()
				{
					Speed = this.Speed,
					Pitch = this.Pitch,
					Volume = this.Volume,
					Id = this.Id,
					Password = this.Password,
				};
		}

		/// <summary>
		/// パラメータチェック
		/// </summary>
		/// <param name="root">みちまちデータ</param>
		/// <param name="checker">チェックオブジェクト</param>
		public void Validation( MachiCharData root, ErrorChecker checker )
		{
			// 話速
			if( string.IsNullOrEmpty( Speed ) == false )
			{
				//	[話速]禁止文字・半角以外チェック
				checker.ErrorCheck(
					() =>
					{
						// These lambdas return false when the helper succeeds and true otherwise;
						// as elsewhere, true means error.
						if( ErrorCheckUtil.IsNormalWidth( Speed ) == true )
						{
							return false;
						}

						return true;
					},
					new TopicInfo( Message.ERRDLG_PREFIX_PARAMETER_SPEED, ErrorMessage.ERRDLGMSG_INCALID_VALUE )
				);

				// [話速]数値チェック
				checker.ErrorCheck(
					() =>
					{
						// Format, range and pattern checks are each registered regardless of
						// whether the earlier ones passed.
						if( ErrorCheckUtil.CheckFloatFormat( Speed ) == true )
						{
							return false;
						}

						return true;
					},
					new TopicInfo( Message.ERRDLG_PREFIX_PARAMETER_SPEED, ErrorMessage.ERRDLGMSG_INCALID_VALUE )
				);

				// [話速]数値範囲チェック
				checker.ErrorCheck(
					() =>
					{
						// Speed[0] is passed as the lower bound and Speed[1] as the upper bound.
						if( ErrorCheckUtil.CheckFloatRange( Speed, MachiCharDef.VoiceParameteMinMax.Speed[ 0 ], MachiCharDef.VoiceParameteMinMax.Speed[ 1 ] ) == true )
						{
							return false;
						}

						return true;
					},
					new TopicInfo( Message.ERRDLG_PREFIX_PARAMETER_SPEED, ErrorMessage.ERRDLGMSG_INCALID_VALUE )
				);

				// [話速]数値チェック
				checker.ErrorCheck(
					() =>
					{
						// This pattern check reports ERRDLGMSG_INVALID_FORMAT_STRING, while the
						// three checks before it share ERRDLGMSG_INCALID_VALUE.
						if( ErrorCheckUtil.CheckFloatRegExp( Speed ) == true )
						{
							return false;
						}

						return true;
					},
					new TopicInfo( Message.ERRDLG_PREFIX_PARAMETER_SPEED, ErrorMessage.ERRDLGMSG_INVALID_FORMAT_STRING )
				);
			}

			// 高さ
			if( string.IsNullOrEmpty( Pitch ) == false )
			{
				//	[高さ]禁止文字・半角以外チェック
				checker.ErrorCheck(
					() =>
					{
						// Pitch and Volume repeat the Speed sequence with their own bounds and
						// message prefix.
						if( ErrorCheckUtil.IsNormalWidth( Pitch ) == true )
						{
							return false;
						}

						return true;
					},
					new TopicInfo( Message.ERRDLG_PREFIX_PARAMETER_PITCH, ErrorMessage.ERRDLGMSG_INCALID_VALUE )
				);

				// [高さ]数値チェック
				checker.ErrorCheck(
					() =>
					{
						if( ErrorCheckUtil.CheckFloatFormat( Pitch ) == true )
						{
							return false;
						}

						return true;
					},
					new TopicInfo( Message.ERRDLG_PREFIX_PARAMETER_PITCH, ErrorMessage.ERRDLGMSG_INCALID_VALUE )
				);

				// [高さ]数値範囲チェック
				checker.ErrorCheck(
					() =>
					{
						if( ErrorCheckUtil.CheckFloatRange( Pitch, MachiCharDef.VoiceParameteMinMax.Pitch[ 0 ], MachiCharDef.VoiceParameteMinMax.Pitch[ 1 ] ) == true )
						{
							return false;
						}

						return true;
					},
					new TopicInfo( Message.ERRDLG_PREFIX_PARAMETER_PITCH, ErrorMessage.ERRDLGMSG_INCALID_VALUE )
				);

				// [高さ]数値チェック
				checker.ErrorCheck(
					() =>
					{
						if( ErrorCheckUtil.CheckFloatRegExp( Pitch ) == true )
						{
							return false;
						}

						return true;
					},
					new TopicInfo( Message.ERRDLG_PREFIX_PARAMETER_PITCH, ErrorMessage.ERRDLGMSG_INVALID_FORMAT_STRING )
				);
			}

			// 音量
			if( string.IsNullOrEmpty( Volume ) == false )
			{
				//	[音量]禁止文字・半角以外チェック
				checker.ErrorCheck(
					() =>
					{
						if( ErrorCheckUtil.IsNormalWidth( Volume ) == true )
						{
							return false;
						}

						return true;
					},
					new TopicInfo( Message.ERRDLG_PREFIX_PARAMETER_VOLUME, ErrorMessage.ERRDLGMSG_INCALID_VALUE )
				);

				// [音量]数値チェック
				checker.ErrorCheck(
					() =>
					{
						if( ErrorCheckUtil.CheckFloatFormat( Volume ) == true )
						{
							return false;
						}

						return true;
					},
					new TopicInfo( Message.ERRDLG_PREFIX_PARAMETER_VOLUME, ErrorMessage.ERRDLGMSG_INCALID_VALUE )
				);

				// [音量]数値範囲チェック
				checker.ErrorCheck(
					() =>
					{
						if( ErrorCheckUtil.CheckFloatRange( Volume, MachiCharDef.VoiceParameteMinMax.Volume[ 0 ], MachiCharDef.VoiceParameteMinMax.Volume[ 1 ] ) == true )
						{
							return false;
						}

						return true;
					},
					new TopicInfo( Message.ERRDLG_PREFIX_PARAMETER_VOLUME, ErrorMessage.ERRDLGMSG_INCALID_VALUE )
				);

				// [音量]数値チェック
				checker.ErrorCheck(
					() =>
					{
						if( ErrorCheckUtil.CheckFloatRegExp( Volume ) == true )
						{
							return false;
						}

						return true;
					},
					new TopicInfo( Message.ERRDLG_PREFIX_PARAMETER_VOLUME, ErrorMessage.ERRDLGMSG_INVALID_FORMAT_STRING )
				);
			}

			// 話者ID
			if( string.IsNullOrEmpty( Id ) == false )
			{
				//	[話者ID]禁止文字・半角以外チェック
				checker.ErrorCheck(
					() =>
					{
						if( ErrorCheckUtil.IsNormalWidth( Id ) == true )
						{
							return false;
						}

						return true;
					},
					new TopicInfo( Message.ERRDLG_PREFIX_PARAMETER_ID, ErrorMessage.ERRDLGMSG_INCALID_VALUE )
				);

				// [話者ID]数値チェック
				checker.ErrorCheck(
					() =>
					{
						// The id uses the integer format and pattern helpers, but its range goes
						// through CheckFloatRange with the Id bounds.
						if( ErrorCheckUtil.CheckIntFormat( Id ) == true )
						{
							return false;
						}

						return true;
					},
					new TopicInfo( Message.ERRDLG_PREFIX_PARAMETER_ID, ErrorMessage.ERRDLGMSG_INCALID_VALUE )
				);

				// [話者ID]数値範囲チェック
				checker.ErrorCheck(
					() =>
					{
						if( ErrorCheckUtil.CheckFloatRange( Id, MachiCharDef.VoiceParameteMinMax.Id[ 0 ], MachiCharDef.VoiceParameteMinMax.Id[ 1 ] ) == true )
						{
							return false;
						}

						return true;
					},
					new TopicInfo( Message.ERRDLG_PREFIX_PARAMETER_ID, ErrorMessage.ERRDLGMSG_INCALID_VALUE )
				);

				// [話者ID]数値チェック
				checker.ErrorCheck(
					() =>
					{
						if( ErrorCheckUtil.CheckIntRegExp( Id ) == true )
						{
							return false;
						}

						return true;
					},
					new TopicInfo( Message.ERRDLG_PREFIX_PARAMETER_ID, ErrorMessage.ERRDLGMSG_INVALID_FORMAT_STRING )
				);
			}

			// パスワード
			if( string.IsNullOrEmpty( Password ) == false )
			{
				// [パスワード]文字列サイズチェック
				checker.ErrorCheck(
					() =>
					{
						// The password is trimmed before measuring, so surrounding spaces neither
						// count toward the 16-byte limit nor fail the alphanumeric test. A
						// whitespace-only password passes the guard and is checked as an empty
						// string.
						if( ErrorCheckUtil.IsByteLength( Password.Trim(), 16 ) == false )
						{
							return true;
						}

						return false;
					},
					new TopicInfo( Message.ERRDLG_PREFIX_PARAMETER_PASSWORD, ErrorMessage.ERRDLGMSG_PASSWORD_STR_OVER ) );

				// [パスワード]英数字以外
				checker.ErrorCheck(
					() =>
					{
						// Anything other than half-width letters and digits after trimming is
						// reported, with the password prefix in the message text.
						if( ErrorCheckUtil.IsNormalWidthAlphaNumeric( Password.Trim() ) == false )
						{
							return true;
						}

						return false;
					},
					new TopicInfo( Message.ERRDLG_PREFIX_PARAMETER_PASSWORD, string.Format( Message.ERRMSG_FAND_PROHIBITSTR_HAN, Message.ERRDLG_PREFIX_PASSWORD ) ) );
			}
		}
	}
}
