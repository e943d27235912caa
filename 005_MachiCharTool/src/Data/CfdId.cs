/*
 * Holds the two strings of a cfdid element, Contents and File, written as contents then file, and
 * checks them during validation. Validation registers four checks with the ErrorChecker: byte
 * length and prohibited characters for Contents, then the same pair for File. Each check is
 * reported under its own field prefix and message. The root argument is accepted but not read
 * here.
 */
namespace MachiCharTool.Data
{
	using System.Xml.Serialization;

	using MachiCharTool.Common;
	using MachiCharTool.Messages;
	using MachiCharTool.Exceptions;

	/// <summary>
	/// CfdId
	/// </summary>
	/// <remarks>20130325 v4.0対応追加</remarks>
	public class Cfdid
	{
		[XmlElement("contents", Order=1)]
		public string Contents { get; set; }

		[XmlElement("file", Order=2)]
		public string File { get; set; }

		/// <summary>
		/// Both fields start as empty strings rather than null, so a fresh instance serializes
		/// empty elements and hands real strings to the checks.
		/// </summary>
		public Cfdid()
		{
			Contents = "";
			File = "";
		}

		/// <summary>
		/// [CFDハッシュ値]チェック
		/// </summary>
		/// <param name="root">みちまちデータ</param>
		/// <param name="checker">チェックオブジェクト</param>
		public void Validation( MachiCharData root, ErrorChecker checker )
		{
			// コンテンツID
			checker.ErrorCheck(
				() =>
				{
					// Each lambda returns true to signal an error, so the helper's false (value
					// over MaxLen_CFDContents bytes) becomes a reported error.
					if( ErrorCheckUtil.IsByteLength( Contents, MachiCharDef.BaseItemCtrlMaxLen.MaxLen_CFDContents ) == false )
					{
						return true;
					}

					return false;
				},
				new TopicInfo( Message.ERRDLG_PREFIX_BASE + string.Format( "[{0}]", Message.ERRDLG_PREFIX_CFDCONTENTS ),
						string.Format( Message.ERRMSG_FAND_STR_OVER_H, Message.ERRDLG_PREFIX_CFDCONTENTS, MachiCharDef.BaseItemCtrlMaxLen.MaxLen_CFDContents ) )
				);
			//	[コンテンツID]禁止文字チェック
			checker.ErrorCheck(
				() =>
				{
					// No condition links this check to the length check above; each ErrorCheck
					// call is made regardless of the others.
					if( ErrorCheckUtil.IsNormalWidth(Contents) == false )
					{
						return true;
					}
					return false;
				},
				new TopicInfo( Message.ERRDLG_PREFIX_BASE + string.Format( "[{0}]", Message.ERRDLG_PREFIX_CFDCONTENTS ),
						 string.Format( Message.ERRMSG_FAND_PROHIBITSTR_H, Message.ERRDLG_PREFIX_CFDCONTENTS ) )
				);

			// 認可ファイル
			checker.ErrorCheck(
				() =>
				{
					if( ErrorCheckUtil.IsByteLength( File, MachiCharDef.BaseItemCtrlMaxLen.MaxLen_CFDFile ) == false )
					{
						return true;
					}

					return false;
				},
				new TopicInfo( Message.ERRDLG_PREFIX_BASE + string.Format( "[{0}]", Message.ERRDLG_PREFIX_CFDFILE ),
						string.Format( Message.ERRMSG_FAND_STR_OVER_H, Message.ERRDLG_PREFIX_CFDFILE, MachiCharDef.BaseItemCtrlMaxLen.MaxLen_CFDFile ) )
				);

			//	[認可ファイル]禁止文字チェック
			checker.ErrorCheck(
				() =>
				{
					if( ErrorCheckUtil.IsNormalWidth(File) == false )
					{
						return true;
					}
					return false;
				},
				new TopicInfo( Message.ERRDLG_PREFIX_BASE + string.Format( "[{0}]", Message.ERRDLG_PREFIX_CFDFILE ),
						 string.Format( Message.ERRMSG_FAND_PROHIBITSTR_H, Message.ERRDLG_PREFIX_CFDFILE ) )
				);
		}
	}
}
