/*
 * Models the header element and validates it against the whole MachiCharData root. Properties
 * serialize in their Order values. The constructor fills version, title and format, and leaves
 * cfdid, both images, url and expandable null so they are left out of the XML until set.
 * Validation runs in a fixed order: the optional Cfdid, title length, thumbnail checks, background
 * checks, the format code, then the optional URL. Each image's file checks run only after IsError
 * finds the file present, and root goes to the duplicate-image check.
 */
namespace MachiCharTool.Data
{
	using System;
	using System.Xml.Serialization;
	using MachiCharTool;
	using MachiCharTool.Common;
	using MachiCharTool.Exceptions;
	using MachiCharTool.Messages;


	public class HeaderData : SerializeDataBase
	{
		[XmlElement("version", Order=1)]
		public string Version { get; set; }

		/// <summary>
		/// Null by default; while null the element is omitted and Validation skips the Cfdid
		/// checks.
		/// </summary>
		[XmlElement("cfdid", Order=2)]
		public Cfdid CfdId{ get; set; }

		[XmlElement("title", Order=3)]
		public string Title { get; set; }

		[XmlElement("thumbnail_image", Order=4)]
		public string ThumbnailImage{ get; set; }

		[XmlElement("background_image", Order=5)]
		public string BackgroundImage{ get; set; }

		[XmlElement("format", Order=6)]
		public string Format { get; set; }

		[XmlElement("url", Order=7)]
		public string Url{ get; set; }

		/// <summary>
		/// Order jumps from 7 to 10; XmlSerializer only needs the values to rise, so expandable is
		/// still written last.
		/// </summary>
		[XmlElement("expandable", Order=10)]
		public string Expandable{ get; set; }

		public HeaderData()
		{
			// Format starts as the PNG code, one of the only two values the format check accepts.
			Version = "4.4";
			Title = "";
			Format = XmlConstData.IMAGE_FORMAT_PNG;
			CfdId = null;

			ThumbnailImage = null;
			BackgroundImage = null;
			Url = null;
			Expandable = null;
		}

		/// <summary>
		/// [Header情報]チェック
		/// </summary>
		/// <param name="root">みちまちデータ</param>
		/// <param name="checker">チェックオブジェクト</param>
		public void Validation( MachiCharData root, ErrorChecker checker )
		{
			// ----- 20130325 追加
			if( CfdId != null )
			{
				// Cfdid checks are registered before any of the header's own checks.
				CfdId.Validation( root, checker );
			}

			//	[コンテンツ名],タイトル部文字列サイズ
			//	512byte以下
			checker.ErrorCheck(
				() =>
				{
					// Title has no empty guard and is always checked. The message receives half
					// the byte limit and the limit itself, so a limit of 512 would read as 256 and
					// 512.
					if( ErrorCheckUtil.IsByteLength( Title, MachiCharDef.BaseItemCtrlMaxLen.MaxLen_Contents ) == false )
					{
						return true;
					}

					return false;
				},
				new TopicInfo( Message.ERRDLG_PREFIX_BASE + string.Format( "[{0}]", Message.ERRDLG_PREFIX_MACHICHAR ),
						string.Format( Message.ERRMSG_FAND_STR_OVER_F, Message.ERRDLG_PREFIX_MACHICHAR, MachiCharDef.BaseItemCtrlMaxLen.MaxLen_Contents / 2, MachiCharDef.BaseItemCtrlMaxLen.MaxLen_Contents ) )
				);

			#region サムネイル情報
			//	[サムネイル情報]
			if( string.IsNullOrEmpty( ThumbnailImage ) == false )
			{
				// ファイルが存在するかチェックする
				if( checker.IsError(
					() =>
					{
						// ファイルが存在するかチェックする
						if( System.IO.File.Exists( ThumbnailImage ) == false )
						{
							return true;
						}

						return false;
					},
					new TopicInfo( Message.ERRDLG_PREFIX_BASE + string.Format( "[{0}]", Message.ERRDLG_PREFIX_THUMUBNAIL ),
							string.Format( ErrorMessage.ERRDLGMSG_NOTFOUND_FILE, ThumbnailImage ) ) ) == false )
				{
					//	[サムネイル情報],ファイル名に全角文字チェック
					checker.ErrorCheck(
						() =>
						{
							// Reached only when the existence check reported no error, so a
							// missing thumbnail yields that one error and none of the checks in
							// this block.
							if( ErrorCheckUtil.CheckPicMultibyteFileName( ThumbnailImage ) == false )
							{
								return true;
							}

							return false;
						},
						 new TopicInfo( Message.ERRDLG_PREFIX_BASE + string.Format( "[{0}]", Message.ERRDLG_PREFIX_THUMUBNAIL ),
								Message.ERRMSG_MULTIBYTE_FILE_NAME )
						);

					//	[サムネイル情報]gifまたはpng
					checker.ErrorCheck(
						() =>
						{
							// Format indices 0 and 1 are tried in turn; an error is raised only
							// when the file matches neither.
							if( ErrorCheckUtil.CheckPicFormat( 0, ThumbnailImage ) == false && ErrorCheckUtil.CheckPicFormat( 1, ThumbnailImage ) == false )
							{
								return true;
							}

							return false;
						},
						new TopicInfo( Message.ERRDLG_PREFIX_BASE + string.Format( "[{0}]", Message.ERRDLG_PREFIX_THUMUBNAIL ),
								Message.ERRMSG_NOT_GIF_OR_PNG_FILE )
						);

					// [サムネイル情報] アニメーションGIFチェック
					checker.ErrorCheck(
						() =>
						{
							// Run for every existing thumbnail, not only GIF files; what counts as
							// valid is decided inside IsValidAnimationGifFormat.
							if( ErrorCheckUtil.IsValidAnimationGifFormat( ThumbnailImage ) == false )
							{
								return true;
							}

							return false;
						},
						new TopicInfo( Message.ERRDLG_PREFIX_BASE + string.Format( "[{0}]", Message.ERRDLG_PREFIX_THUMUBNAIL ),
								string.Format( ErrorMessage.ERRDLGMSG_INVALID_ANIMATIONGIF, ThumbnailImage ) )
						);

					//	[サムネイル情報],縦横比チェック
					checker.ErrorCheck(
						() =>
						{
							// The thumbnail is held to a ratio of 1d, while the background passes
							// a different constant.
							if( ErrorCheckUtil.CheckAspectRatio( ThumbnailImage, 1d ) == false )
							{
								return true;
							}

							return false;
						},
						new TopicInfo( Message.ERRDLG_PREFIX_BASE + string.Format( "[{0}]", Message.ERRDLG_PREFIX_THUMUBNAIL ),
								Message.ERRMSG_ASPECT_RATIO_THUM )
						);

					//	[サムネイル情報],画像重複登録チェック
					checker.ErrorCheck(
						() =>
						{
							// The whole root is passed so the duplicate test covers the full
							// document rather than this header alone.
							if( ErrorCheckUtil.CheckDuplicateImage( root, ThumbnailImage ) == false )
							{
								return true;
							}

							return false;
						},
						new TopicInfo( Message.ERRDLG_PREFIX_BASE + string.Format( "[{0}]", Message.ERRDLG_PREFIX_THUMUBNAIL ),
								string.Format( ErrorMessage.ERRDLGMSG_DUPLICATE_FILE, ThumbnailImage ) ) );
				}
			}

			#endregion

			#region 背景画像情報
			//	[背景画像情報]
			if( string.IsNullOrEmpty( BackgroundImage ) == false )
			{
				// ファイルが存在するかチェックする
				if( checker.IsError(
					() =>
					{
						// ファイルが存在するかチェックする
						if( System.IO.File.Exists( BackgroundImage ) == false )
						{
							return true;
						}

						return false;
					},
					new TopicInfo( Message.ERRDLG_PREFIX_BASE + string.Format( "[{0}]", Message.ERRDLG_PREFIX_BACK ),
							string.Format( ErrorMessage.ERRDLGMSG_NOTFOUND_FILE, BackgroundImage ) ) ) == false )
				{
					//	[背景画像情報],ファイル名に全角文字チェック
					checker.ErrorCheck(
						() =>
						{
							// Same gate as the thumbnail: these checks run only for a background
							// file that exists.
							if( ErrorCheckUtil.CheckPicMultibyteFileName( BackgroundImage ) == false )
							{
								return true;
							}

							return false;
						},
						 new TopicInfo( Message.ERRDLG_PREFIX_BASE + string.Format( "[{0}]", Message.ERRDLG_PREFIX_BACK ),
								Message.ERRMSG_MULTIBYTE_FILE_NAME ) );

					//	[背景画像情報],gifまたはpng
					checker.ErrorCheck(
						() =>
						{
							if( ErrorCheckUtil.CheckPicFormat( 0, BackgroundImage ) == false && ErrorCheckUtil.CheckPicFormat( 1, BackgroundImage ) == false )
							{
								return true;
							}

							return false;
						},
						new TopicInfo( Message.ERRDLG_PREFIX_BASE + string.Format( "[{0}]", Message.ERRDLG_PREFIX_BACK ), Message.ERRMSG_NOT_GIF_OR_PNG_FILE ) );

					//	[背景画像情報] アニメーションGIFチェック
					checker.ErrorCheck(
						() =>
						{
							if( ErrorCheckUtil.IsValidAnimationGifFormat( BackgroundImage ) == false )
							{
								return true;
							}

							return false;
						},
						new TopicInfo( Message.ERRDLG_PREFIX_BASE + string.Format( "[{0}]", Message.ERRDLG_PREFIX_BACK ),
								string.Format( ErrorMessage.ERRDLGMSG_INVALID_ANIMATIONGIF, BackgroundImage ) )
						);

					//	[背景画像情報],縦横比チェック
					checker.ErrorCheck(
						() =>
						{
							// The expected ratio here is the literal as given, not the thumbnail's
							// 1d; keep each in step with its own message constant.
							if( ErrorCheckUtil.CheckAspectRatio( BackgroundImage, 1.0666666666666667 ) == false )
							{
								return true;
							}

							return false;
						},
						new TopicInfo( Message.ERRDLG_PREFIX_BASE + string.Format( "[{0}]", Message.ERRDLG_PREFIX_BACK ),
								Message.ERRMSG_ASPECT_RATIO_BACK ) );

					//	[背景画像情報],画像重複登録チェック
					checker.ErrorCheck(
						() =>
						{
							if( ErrorCheckUtil.CheckDuplicateImage( root, BackgroundImage ) == false )
							{
								return true;
							}

							return false;
						},
						new TopicInfo( Message.ERRDLG_PREFIX_BASE + string.Format( "[{0}]", Message.ERRDLG_PREFIX_BACK ),
								string.Format( ErrorMessage.ERRDLGMSG_DUPLICATE_FILE, BackgroundImage ) )
						);
				}
			}
			#endregion

			//	-- 有効値チェック
			checker.ErrorCheck(
				() =>
				{
					// Format must equal IMAGE_FORMAT_GIF or IMAGE_FORMAT_PNG exactly; any other
					// string, including IMAGE_FORMAT_WEBP, null or empty, is an error.
					if( (XmlConstData.IMAGE_FORMAT_GIF != Format) && (XmlConstData.IMAGE_FORMAT_PNG != Format) )
					{
						return true;
					}
				
					return false;
				},
				new TopicInfo( Message.ERRDLG_PREFIX_BASE + string.Format( "[{0}]", Message.ERRDLG_PREFIX_PICDATAFLAG ),
						ErrorMessage.ERRDLGMSG_INCALID_VALUE )
				);
			
			#region サイトURL
			//	サイトURLチェック
			if( string.IsNullOrEmpty( Url ) == false )
			{
				//	[サイトURL]文字列サイズ
				checker.ErrorCheck(
					//	URL
					() =>
					{
						// URL checks run only for a non-empty Url; the length check is always
						// registered, independent of the character checks below.
						if( ErrorCheckUtil.IsByteLength( Url, MachiCharDef.BaseItemCtrlMaxLen.MaxLen_Site ) == false )
						{
							return true;
						}

						return false;
					},
					new TopicInfo( Message.ERRDLG_PREFIX_BASE + string.Format( "[{0}]", Message.ERRDLG_PREFIX_CPSITE ),
							string.Format( Message.ERRMSG_FAND_STR_OVER_H, Message.ERRDLG_PREFIX_CPSITE, MachiCharDef.BaseItemCtrlMaxLen.MaxLen_Site ) )
					);
			
				//	[サイトURL]禁止文字チェック
				if( ErrorCheckUtil.IsNormalWidth( Url ) == false )
				{
					// IsNormalWidth is evaluated here, outside the lambda, and the lambda just
					// returns true, so the error is registered only when the test has already
					// failed.
					checker.ErrorCheck(
						() =>
						{
							return true;
						},
						new TopicInfo( Message.ERRDLG_PREFIX_BASE + string.Format( "[{0}]", Message.ERRDLG_PREFIX_CPSITE ),
								string.Format( Message.ERRMSG_FAND_PROHIBITSTR_H, Message.ERRDLG_PREFIX_CPSITE ) )
						);
				}
				else
				{
					//	[サイトURL]フォーマットチェック
					if( ErrorCheckUtil.IsUrlFormat( Url ) == false )
					{
						// Format is checked only for URLs that passed the character test, so one
						// URL never gets both the prohibited-character and the format error.
						checker.ErrorCheck(
							() =>
							{
								return true;
							},
							new TopicInfo( Message.ERRDLG_PREFIX_BASE + string.Format( "[{0}]", Message.ERRDLG_PREFIX_CPSITE ),
									string.Format( Message.ERRMSG_FAND_PROHIBITSTR_C, Message.ERRDLG_PREFIX_CPSITE ) )
							);
					}
				}
			}
			#endregion Url
		}

	}
}
